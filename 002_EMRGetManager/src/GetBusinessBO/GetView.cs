/*
 * Routes a view request to the flow or signer-flow view factory according to the requested type T.
 * Any other T is logged as a warning and yields null without marking param.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Linq;

namespace EMR.GetManager.GetBusinessBO
{
    class GetView : BusinessBase
    {
        Object entity = null;

        internal GetView(CommonParam param, Object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;
            try
            {
                // T may be the single view row type or a list of it; V_EMR_FLOW and
                // List<V_EMR_FLOW> both reach the flow view factory.
                if (TypeCollection.EmrFlowView.Contains(typeof(T)))
                {
                    result = EmrFlow.V.EmrFlowGetViewBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrSignerFlowView.Contains(typeof(T)))
                {
                    result = EmrSignerFlow.V.EmrSignerFlowGetViewBehaviorFactory.MakeIGet(param, entity);
                }
                else
                {
                    LogSystem.Warn("Type Do not in TypeCollection - GetBusinessBO." + ClassName + LogUtil.TraceData(". Type", typeof(T)));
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
