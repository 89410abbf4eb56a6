/*
 * Reads the FLOW_ID values from V_EMR_SIGNER_FLOW for one login name using a raw SQL query. The
 * two methods differ only in element type, decimal or long. On error they log and return an empty
 * list rather than null.
 */
using EMR.DAO.Base;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.SqlBO
{
    public class EmrSignerFlowGetUtil
    {
        public static List<decimal> GetFlowIdByLoginname(string loginname)
        {
            List<decimal> result = new List<decimal>();
            try
            {
                // The single object array fills :param1 by position, so loginname is sent as a
                // bound value and not concatenated into the SQL.
                result = DAOWorker.SqlDAO.GetSql<decimal>("SELECT FLOW_ID FROM V_EMR_SIGNER_FLOW WHERE LOGINNAME = :param1", new object[] { loginname });

            }
            catch (Exception ex)
            {
                // Failures are not marked on any CommonParam, so an empty list can mean either no
                // flows or a failed query.
                LogSystem.Error(ex);
                result = new List<decimal>();
            }
            return result;
        }

        public static List<long> GetLongFlowIdByLoginname(string loginname)
        {
            List<long> result = new List<long>();
            try
            {
                // Same query as above, but SqlDAO is asked for long elements.
                result = DAOWorker.SqlDAO.GetSql<long>("SELECT FLOW_ID FROM V_EMR_SIGNER_FLOW WHERE LOGINNAME = :param1", new object[] { loginname });

            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = new List<long>();
            }
            return result;
        }
    }
}
