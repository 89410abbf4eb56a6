/*
 * Reads signer-flow view rows for several ids by putting the id list into a new view filter
 * query's IDs and passing it, with param, to the DAO's view read.
 */
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.V
{
    class EmrSignerFlowGetViewBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrSignerFlowGetViewBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrSignerFlowGetViewBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<V_EMR_SIGNER_FLOW> result = null;
            try
            {
                // With a null list no query runs and null comes back, with HasException left as it
                // was.
                if (filter != null)
                {
                    EmrSignerFlowViewFilterQuery contain = new EmrSignerFlowViewFilterQuery();
                    // The list is shared with the caller by reference, not copied.
                    contain.IDs = filter;
                    result = DAO.Base.DAOWorker.EmrSignerFlowDAO.GetView(contain.Query(), param);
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
