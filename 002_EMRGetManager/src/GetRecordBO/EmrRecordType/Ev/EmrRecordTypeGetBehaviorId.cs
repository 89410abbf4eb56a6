/*
 * Reads one EMR_RECORD_TYPE by its numeric id for the IGet path and returns the entity, or null,
 * as an object.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using System;
namespace EMR.GetManager.GetRecordBO.EmrRecordType.Ev
{
    class EmrRecordTypeGetBehaviorId : BusinessBase, IGet
    {
        private long filter;
        internal EmrRecordTypeGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrRecordTypeGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_RECORD_TYPE result = null;
            try
            {
                // The query argument comes from a new default EmrRecordTypeFilterQuery, not from
                // the caller. param is not passed to GetById, so only the catch writes to it.
                result = DAOWorker.EmrRecordTypeDAO.GetById(this.filter, new EmrRecordTypeFilterQuery().Query());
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
