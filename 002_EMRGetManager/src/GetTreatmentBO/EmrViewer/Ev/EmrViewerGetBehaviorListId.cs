/*
 * Reads the EMR_VIEWER rows whose ids are listed. It copies the list into the IDs of a new
 * EmrViewerFilterQuery and passes that query's Query() to the DAO.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.DAO.Base;
using System;
using System.Collections.Generic;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
namespace EMR.GetManager.GetTreatmentBO.EmrViewer.Ev
{
    class EmrViewerGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;
        internal EmrViewerGetBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrViewerGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_VIEWER> result = null;
            try
            {
                // A null id list skips the query and returns null without setting HasException, so
                // it differs from a failed query.
                if (filter != null)
                {
                    // This local shadows the field: from here on, filter is the query object and
                    // this.filter is still the id list.
                    EmrViewerFilterQuery filter = new EmrViewerFilterQuery();
                    filter.IDs = this.filter;
                    result = DAOWorker.EmrViewerDAO.Get(filter.Query(), param);
                }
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
