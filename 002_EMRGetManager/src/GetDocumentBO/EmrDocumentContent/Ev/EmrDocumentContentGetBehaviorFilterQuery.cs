/*
 * Passes a caller-built EmrDocumentContentFilterQuery to the document-content DAO and returns the
 * resulting EMR_DOCUMENT_CONTENT list as an object.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentContent.Ev
{
    partial class EmrDocumentContentGetBehaviorFilterQuery : BusinessBase, IGet
    {
        /// <summary>
        /// Holds the query handed in by the factory; its Query() result is what the DAO filters on.
        /// </summary>
        private EmrDocumentContentFilterQuery filterQuery;
        internal EmrDocumentContentGetBehaviorFilterQuery(EmrDocumentContentFilterQuery filter)
        {
            filterQuery = filter;
        }

        internal EmrDocumentContentGetBehaviorFilterQuery(CommonParam param, EmrDocumentContentFilterQuery filter)
            : base(param)
        {
            filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT_CONTENT> result = null;
            try
            {
                
                // If filterQuery is null the
                // call throws and the result is null.
                result = DAOWorker.EmrDocumentContentDAO.Get(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Errors are logged, HasException is set on the shared CommonParam and null is
                // returned, so a failure is distinct from an empty list.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
