/*
 * Runs a caller-supplied signer-flow view filter query through the signer-flow DAO's view read and
 * returns the matching view rows as a list. The filter is stored at construction and converted
 * with Query() only inside Get.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.V
{
    partial class EmrSignerFlowGetViewBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrSignerFlowViewFilterQuery filterQuery;
        internal EmrSignerFlowGetViewBehaviorFilterQuery(EmrSignerFlowViewFilterQuery filter)
            : base()
        {
            this.filterQuery = filter;
        }

        internal EmrSignerFlowGetViewBehaviorFilterQuery(CommonParam param, EmrSignerFlowViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<V_EMR_SIGNER_FLOW> result = null;
            try
            {
                // Any exception here, including one from a null filterQuery, is logged and yields
                // null with HasException set on param.
                result = DAO.Base.DAOWorker.EmrSignerFlowDAO.GetView(filterQuery.Query(), param);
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
