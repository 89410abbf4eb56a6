/*
 * Runs a filtered list query on the document view. When NEXT_SIGNER__EXACT is given, it first
 * turns that login name into signer flow ids through EmrSignerFlowGetUtil and stores them in
 * CURRENT_FLOW_IDS, so Query() builds the query with them. A null filter or any other failure is
 * logged, sets param.HasException and returns null.
 */
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Core;
using System;
using System.Collections.Generic;
using EMR.DAO.Base;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.V
{
    partial class EmrDocumentGetViewBehaviorFilterQuery : Inventec.Backend.MANAGER.BusinessBase, IGet
    {
        private EmrDocumentViewFilterQuery filterQuery;
        internal EmrDocumentGetViewBehaviorFilterQuery(EmrDocumentViewFilterQuery filter)
            : base()
        {
            this.filterQuery = filter;
        }
        internal EmrDocumentGetViewBehaviorFilterQuery(CommonParam param, EmrDocumentViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<V_EMR_DOCUMENT> result = null;
            try
            {
                if (!String.IsNullOrEmpty(filterQuery.NEXT_SIGNER__EXACT))
                {
                    // This overwrites any CURRENT_FLOW_IDS already set on the filter, and it must
                    // run before Query() below is called.
                    filterQuery.CURRENT_FLOW_IDS = GetManager.SqlBO.EmrSignerFlowGetUtil.GetFlowIdByLoginname(filterQuery.NEXT_SIGNER__EXACT);
                }

                // Unlike the single-row lookups, this call passes param to the DAO with the
                // caller's filter.
                result = DAOWorker.EmrDocumentDAO.GetView(filterQuery.Query(), param);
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
