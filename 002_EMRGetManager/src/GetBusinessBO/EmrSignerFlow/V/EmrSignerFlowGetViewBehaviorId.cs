/*
 * Reads one signer-flow view row by numeric id, keeping the id from construction until Get runs.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.V
{
    class EmrSignerFlowGetViewBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrSignerFlowGetViewBehaviorId(long id)
            : base()
        {
            this.filter = id;
        }

        internal EmrSignerFlowGetViewBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            V_EMR_SIGNER_FLOW result = null;
            try
            {
                // Only the id and a newly built view filter query's Query() go to GetViewById;
                // param is not passed, though a failure still sets HasException on it below.
                result = DAO.Base.DAOWorker.EmrSignerFlowDAO.GetViewById(filter, new EmrSignerFlowViewFilterQuery().Query());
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
