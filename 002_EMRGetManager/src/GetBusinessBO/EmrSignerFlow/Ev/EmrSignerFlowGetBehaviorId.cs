/*
 * Fetches one signer-flow record by numeric id from the signer-flow DAO. The id is captured at
 * construction and read only when Get runs.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.Ev
{
    class EmrSignerFlowGetBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrSignerFlowGetBehaviorId(long id)
            : base()
        {
            this.filter = id;
        }

        internal EmrSignerFlowGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            EMR_SIGNER_FLOW result = null;
            try
            {
                // The DAO gets the id plus a newly built, unmodified filter query; failures are
                // logged, marked on param.HasException and returned as null.
                result = DAO.Base.DAOWorker.EmrSignerFlowDAO.GetById(filter, new EmrSignerFlowFilterQuery().Query());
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
