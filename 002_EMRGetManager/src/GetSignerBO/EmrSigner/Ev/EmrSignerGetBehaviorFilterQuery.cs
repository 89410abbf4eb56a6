/*
 * Reads EMR_SIGNER rows by building SQL text from the conditions returned by
 * EmrSignerFilterQuery.ToQuery() and running it through the generic SQL DAO. The statement keeps a
 * {0} placeholder for the select list, filled with Count(*) for the total and with * for the rows.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EMR.EFMODEL.DataModels;
namespace EMR.GetManager.GetSignerBO.EmrSigner.Ev
{
    partial class EmrSignerGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrSignerFilterQuery filterQuery;
        internal EmrSignerGetBehaviorFilterQuery(EmrSignerFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        internal EmrSignerGetBehaviorFilterQuery(CommonParam param, EmrSignerFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_SIGNER> result = null;
            try
            {
                var Join = filterQuery.ToQuery();
                var query = "SELECT {0} FROM EMR_SIGNER";
                // Conditions are joined with AND after a single WHERE. With no conditions, the
                // whole table is read.
                if (Join!=null && Join.Count>0)
                {
                    query += " WHERE ";
                    query += string.Join(" AND ", Join); ;
                }
                // The total is counted without the ORDER BY, which a Count(*) query cannot carry.
                var countQuery = query;
                // ORDER BY is added only when both parts are non-blank and pass these patterns.
                // For example, CREATE_TIME with desc gives ORDER BY CREATE_TIME desc, while a
                // field holding a space, or a direction such as DOWN, silently drops the ordering.
                if (!string.IsNullOrWhiteSpace(filterQuery.ORDER_FIELD) && !string.IsNullOrWhiteSpace(filterQuery.ORDER_DIRECTION)
                    && Regex.IsMatch(filterQuery.ORDER_FIELD, "^[A-Za-z_][A-Za-z0-9_.]*$")
                    && Regex.IsMatch(filterQuery.ORDER_DIRECTION, "^(ASC|DESC)$", RegexOptions.IgnoreCase))
                {
                    query += string.Format(" ORDER BY {0} {1}", filterQuery.ORDER_FIELD, filterQuery.ORDER_DIRECTION);
                }
                // Paging needs both values. Start 20 with Limit 10 sets param.Count to the unpaged
                // total and appends OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY. Without both,
                // param.Count is left as it was.
                if (param.Start.HasValue && param.Limit.HasValue)
                {
                    param.Count = DAOWorker.SqlDAO.GetSqlSingle<int>(string.Format(countQuery, "Count(*)"));
                    query += string.Format( " OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", param.Start, param.Limit);
                }
                result = DAOWorker.SqlDAO.GetSql<EMR.EFMODEL.DataModels.EMR_SIGNER>(string.Format(query, "*"));
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
