/*
 * Routes view lookups by the requested result type T. Only V_EMR_SIGN_ORDER and
 * List<V_EMR_SIGN_ORDER> are recognised, and both go to the sign-order view factory with the
 * stored filter. Any other T, including the sign-template types, logs a warning and returns null.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetSignTempBO
{
    class GetView : BusinessBase
    {
        private object entity;
        internal GetView(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet behavior = null;
            try
            {
                // The EmrSignOrderView collection is the only list checked here, so adding another
                // view type requires a new branch as well as a new collection entry.
                if (TypeCollection.EmrSignOrderView.Contains(typeof(T)))
                {
                    behavior = EmrSignOrder.V.EmrSignOrderGetViewBehaviorFactory.MakeIGet(param, this.entity);
                }
                else
                {
                    Inventec.Common.Logging.LogSystem.Warn("Type Do not in TypeCollection - GetSignTempBO." + this.ClassName + Inventec.Common.Logging.LogUtil.TraceData(". Type", typeof(T)));
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                behavior = null;
            }
            return behavior;
        }
    }
}
