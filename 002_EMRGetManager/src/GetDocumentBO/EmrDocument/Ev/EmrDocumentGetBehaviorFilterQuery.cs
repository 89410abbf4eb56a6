/*
 * Wraps a caller-built document filter query so that a later Get call runs it through the document
 * DAO. It returns the matching EMR_DOCUMENT list, or null after logging when anything throws.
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
    partial class EmrDocumentGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrDocumentFilterQuery filterQuery;
        internal EmrDocumentGetBehaviorFilterQuery(EmrDocumentFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        internal EmrDocumentGetBehaviorFilterQuery(CommonParam param, EmrDocumentFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT> result = null;
            try
            {
                // A null filterQuery makes Query() throw here, and the catch below logs it, sets
                // HasException and returns null.
                result = DAOWorker.EmrDocumentDAO.Get(filterQuery.Query(), param);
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
