/*
 * Routes a record request to the matching entity family's lookup factory according to the
 * requested result type T, checking the business, flow and signer-flow type sets in turn. The
 * chosen factory then picks the lookup from the runtime type of the stored input object.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Linq;

namespace EMR.GetManager.GetBusinessBO
{
    class Get : BusinessBase
    {
        Object entity = null;

        internal Get(CommonParam param, Object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;
            try
            {
                // The type sets are disjoint, so the order of checks does not change the outcome;
                // T of List<EMR_FLOW>, for example, reaches the flow factory.
                if (TypeCollection.EmrBusiness.Contains(typeof(T)))
                {
                    result = EmrBusiness.Ev.EmrBusinessGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrFlow.Contains(typeof(T)))
                {
                    result = EmrFlow.Ev.EmrFlowGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrSignerFlow.Contains(typeof(T)))
                {
                    result = EmrSignerFlow.Ev.EmrSignerFlowGetBehaviorFactory.MakeIGet(param, entity);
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
