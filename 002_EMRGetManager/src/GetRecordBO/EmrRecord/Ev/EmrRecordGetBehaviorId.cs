/*
 * Fetches one EMR_RECORD by numeric id, using the query from a fresh, empty EmrRecordFilterQuery
 * as the base query. On any exception it logs, sets HasException on param, and returns null.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetRecordBO.EmrRecord.Ev
{
    class EmrRecordGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrRecordGetBehaviorId(long id)
        {
            filter = id;
        }

        internal EmrRecordGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            filter = id;
        }

        object IGet.Get()
        {
            EMR_RECORD result = null;
            try
            {
                // Null here with HasException unset means the call completed without finding a
                // record for that id.
                result = DAOWorker.EmrRecordDAO.GetById(filter, new EmrRecordFilterQuery().Query());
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
