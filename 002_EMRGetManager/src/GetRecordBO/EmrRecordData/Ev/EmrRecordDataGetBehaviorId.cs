/*
 * Reads one EMR_RECORD_DATA by its numeric id for the IGet path and returns the entity, or null,
 * as an object.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using System;
namespace EMR.GetManager.GetRecordBO.EmrRecordData.Ev
{
    class EmrRecordDataGetBehaviorId : BusinessBase, IGet
    {
        private long filter;
        internal EmrRecordDataGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrRecordDataGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_RECORD_DATA result = null;
            try
            {
                // A new default EmrRecordDataFilterQuery supplies the query argument, not anything
                // from the caller. param is not passed here, so only the catch writes to it.
                result = DAOWorker.EmrRecordDataDAO.GetById(this.filter, new EmrRecordDataFilterQuery().Query());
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
