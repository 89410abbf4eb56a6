/*
 * Runs a caller-supplied signer-flow filter query against the signer-flow DAO and returns the
 * matching records as a list. The query object is held from construction and only turned into a
 * query when Get is called.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.Ev
{
    partial class EmrSignerFlowGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrSignerFlowFilterQuery filterQuery;
        internal EmrSignerFlowGetBehaviorFilterQuery(EmrSignerFlowFilterQuery filter)
            : base()
        {
            this.filterQuery = filter;
        }

        internal EmrSignerFlowGetBehaviorFilterQuery(CommonParam param, EmrSignerFlowFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR_SIGNER_FLOW> result = null;
            try
            {
                // A null filterQuery throws at this call and, like any DAO failure, is caught
                // below, giving null with HasException set.
                result = DAO.Base.DAOWorker.EmrSignerFlowDAO.Get(filterQuery.Query(), param);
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
