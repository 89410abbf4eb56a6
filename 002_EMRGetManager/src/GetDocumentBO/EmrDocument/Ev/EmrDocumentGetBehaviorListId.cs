/*
 * Turns a list of document ids into a filter query on IDs and returns the matching EMR_DOCUMENT
 * list from the DAO. Failures are logged and reported through param.HasException.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Ev
{
    class EmrDocumentGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrDocumentGetBehaviorListId(List<long> ids)
        {
            this.filter = ids;
        }

        internal EmrDocumentGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT> result = null;

            try
            {
                // A null list skips the query entirely, so Get returns null without logging or
                // setting HasException, unlike the exception path. An empty list is still passed
                // through to IDs.
                if (filter != null)
                {
                    EmrDocumentFilterQuery filterQuery = new EmrDocumentFilterQuery();
                    filterQuery.IDs = filter;
                    result = DAOWorker.EmrDocumentDAO.Get(filterQuery.Query(), param);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
