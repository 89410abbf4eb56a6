/*
 * Reads one EMR_VIEWER by its numeric id for the IGet path and returns the entity, or null, as an
 * object.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using System;
namespace EMR.GetManager.GetTreatmentBO.EmrViewer.Ev
{
    class EmrViewerGetBehaviorId : BusinessBase, IGet
    {
        private long filter;
        internal EmrViewerGetBehaviorId(long id)
        {
            this.filter = id;
        }

        internal EmrViewerGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_VIEWER result = null;
            try
            {
                // A new default EmrViewerFilterQuery supplies the query argument, not anything
                // from the caller. param is not passed here, so only the catch writes to it.
                result = DAOWorker.EmrViewerDAO.GetById(this.filter, new EmrViewerFilterQuery().Query());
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
