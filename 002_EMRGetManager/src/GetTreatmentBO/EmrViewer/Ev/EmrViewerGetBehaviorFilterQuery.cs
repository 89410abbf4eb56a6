/*
 * Runs an EmrViewerFilterQuery built by the caller against the EMR_VIEWER DAO and hands back the
 * list, typed as object, through IGet.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;
using EMR.EFMODEL.DataModels;
namespace EMR.GetManager.GetTreatmentBO.EmrViewer.Ev
{
    partial class EmrViewerGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrViewerFilterQuery filterQuery;
        internal EmrViewerGetBehaviorFilterQuery(EmrViewerFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        /// <summary>
        /// The factory uses this constructor, so the caller's CommonParam is what Get passes to the
        /// DAO and flags on failure.
        /// </summary>
        internal EmrViewerGetBehaviorFilterQuery(CommonParam param, EmrViewerFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_VIEWER> result = null;
            try
            {
                // A null filterQuery throws here. That case, and any DAO failure, ends in the
                // catch with HasException set and null returned.
                result = DAOWorker.EmrViewerDAO.Get(filterQuery.Query(), param);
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
