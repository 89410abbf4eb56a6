/*
 * Looks up one flow view row by numeric id through the flow DAO. The id is captured at
 * construction and used only when Get runs, and any failure comes back as null.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace EMR.GetManager.GetBusinessBO.EmrFlow.V
{
    class EmrFlowGetViewBehaviorId : BusinessBase, IGet
    {
        private long filter;

        internal EmrFlowGetViewBehaviorId(long id)
            : base()
        {
            this.filter = id;
        }

        internal EmrFlowGetViewBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            V_EMR_FLOW result = null;
            try
            {
                // Only the id and the Query() of a newly built view filter query reach the DAO;
                // param is not passed here, though a failure still sets HasException on it below.
                result = DAO.Base.DAOWorker.EmrFlowDAO.GetViewById(filter, new EmrFlowViewFilterQuery().Query());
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
