/*
 * Reads one EMR_TREATMENT by its numeric id for the IGet path and returns the entity, or null, as
 * an object.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using System;
namespace EMR.GetManager.GetTreatmentBO.EmrTreatment.Ev
{
    class EmrTreatmentGetBehaviorId : BusinessBase, IGet
    {
        private long filter;
        internal EmrTreatmentGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrTreatmentGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_TREATMENT result = null;
            try
            {
                // The query argument comes from a new default EmrTreatmentFilterQuery, not from
                // the caller. param is not passed to GetById, so only the catch writes to it.
                result = DAOWorker.EmrTreatmentDAO.GetById(this.filter, new EmrTreatmentFilterQuery().Query());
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
