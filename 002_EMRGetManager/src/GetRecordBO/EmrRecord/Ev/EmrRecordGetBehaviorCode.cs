/*
 * Fetches one EMR_RECORD by its code string through the record DAO, using the query from a fresh,
 * empty EmrRecordFilterQuery as the base query. Any exception is logged, HasException is set on
 * the shared CommonParam, and the caller gets null.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetRecordBO.EmrRecord.Ev
{
    class EmrRecordGetBehaviorCode : BusinessBase, IGet
    {
        private string filter;

        internal EmrRecordGetBehaviorCode(string code)
        {
            filter = code;
        }

        internal EmrRecordGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            filter = code;
        }

        object IGet.Get()
        {
            EMR_RECORD result = null;
            try
            {
                result = DAOWorker.EmrRecordDAO.GetByCode(filter, new EmrRecordFilterQuery().Query());
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Callers must check HasException to tell a failed lookup from a code with no
                // matching record, since both return null.
                param.HasException = true;
                result = null;
            }
            return result;
        }


    }
}
