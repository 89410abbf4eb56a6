/*
 * Fetches view rows for a list of ids. It puts the ids into the IDs of a fresh
 * EmrDocumentViewFilterQuery and runs a list query with the caller's param. Exceptions are logged,
 * set HasException and return null.
 */
using EMR.EFMODEL.DataModels;
using Inventec.Core;
using Inventec.Backend.MANAGER;
using System;
using System.Collections.Generic;
using EMR.DAO.Base;
using EMR.Filter;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.V
{
    class EmrDocumentGetViewBehaviorListId : BusinessBase, IGet
    {
        private List<Int64> filter;
        internal EmrDocumentGetViewBehaviorListId(List<Int64> ids) : base()
        {
            this.filter = ids;
        }
        internal EmrDocumentGetViewBehaviorListId(CommonParam param, List<Int64> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<V_EMR_DOCUMENT> result = null;
            try
            {
                // A null list skips the query and returns null without setting HasException, which
                // looks the same to a caller as an empty outcome.
                if (filter != null)
                {
                    // This local named filter hides the field, so the id list is read through
                    // this.filter.
                    EmrDocumentViewFilterQuery filter = new EmrDocumentViewFilterQuery();
                    filter.IDs = this.filter;
                    result = DAOWorker.EmrDocumentDAO.GetView(filter.Query(), param);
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
