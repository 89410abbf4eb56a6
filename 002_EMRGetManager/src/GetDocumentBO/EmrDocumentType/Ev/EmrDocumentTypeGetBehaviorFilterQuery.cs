/*
 * Runs a caller-built EmrDocumentTypeFilterQuery against the EMR_DOCUMENT_TYPE DAO and returns the
 * matching rows as a list. It is the behaviour the factory picks for a filter-query filter. Errors
 * are logged, flagged on CommonParam and give null.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentType.Ev
{
    partial class EmrDocumentTypeGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrDocumentTypeFilterQuery filterQuery;
        internal EmrDocumentTypeGetBehaviorFilterQuery(EmrDocumentTypeFilterQuery filter)
        {
            this.filterQuery = filter;
        }

        internal EmrDocumentTypeGetBehaviorFilterQuery(CommonParam param, EmrDocumentTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_DOCUMENT_TYPE> result = null;
            try
            {
                // A null filterQuery throws here and ends in the catch, so the result is null with
                // HasException set.
                result = DAOWorker.EmrDocumentTypeDAO.Get(filterQuery.Query(), param);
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
