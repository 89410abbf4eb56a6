/*
 * Looks up flow view rows for a list of ids by putting the list into a view filter query's IDs and
 * asking the flow DAO for matching views, with param. A null list skips the DAO call and yields
 * null.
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

namespace EMR.GetManager.GetBusinessBO.EmrFlow.V
{
    class EmrFlowGetViewBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrFlowGetViewBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrFlowGetViewBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<V_EMR_FLOW> result = null;
            try
            {
                // A null list returns null with HasException left untouched, unlike the exception
                // path below.
                if (filter != null)
                {
                    EmrFlowViewFilterQuery contain = new EmrFlowViewFilterQuery();
                    // The caller's list object itself is assigned, not a copy.
                    contain.IDs = filter;
                    result = DAO.Base.DAOWorker.EmrFlowDAO.GetView(contain.Query(), param);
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
