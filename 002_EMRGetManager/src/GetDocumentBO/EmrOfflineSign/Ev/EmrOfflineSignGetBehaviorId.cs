/*
 * Fetches one EMR_OFFLINE_SIGN by numeric id for the factory's long filter, with a new
 * EmrOfflineSignFilterQuery supplying the query. Errors are logged, flagged on CommonParam and
 * return null.
 */
using System;
using Inventec.Core;
using Inventec.Common.Logging;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;

namespace EMR.GetManager.GetDocumentBO.EmrOfflineSign.Ev
{
    class EmrOfflineSignGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrOfflineSignGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrOfflineSignGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_OFFLINE_SIGN result = null;
            try
            {
                // No param is passed to the DAO here, so CommonParam changes only when the catch
                // block runs.
                result = DAOWorker.EmrOfflineSignDAO.GetById(filter, new EmrOfflineSignFilterQuery().Query());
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
