/*
 * Fetches signer-flow records for several ids by placing the id list into a new filter query's IDs
 * and running it through the signer-flow DAO, which also receives param.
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

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.Ev
{
    class EmrSignerFlowGetBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;

        internal EmrSignerFlowGetBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrSignerFlowGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<EMR_SIGNER_FLOW> result = null;
            try
            {
                // A null list returns null without a DAO call and without setting HasException.
                if (filter != null)
                {
                    EmrSignerFlowFilterQuery contain = new EmrSignerFlowFilterQuery();
                    // The caller's list is assigned by reference, so changing it before Get runs
                    // changes which ids are queried.
                    contain.IDs = filter;
                    result = DAO.Base.DAOWorker.EmrSignerFlowDAO.Get(contain.Query(), param);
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
