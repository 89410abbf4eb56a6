/*
 * Chooses which entity factory handles a non-view lookup, based on the requested result type T,
 * and hands it the stored filter object. EmrSignTemp types are tested before EmrSignOrder types. A
 * T in neither list only logs a warning and returns null without setting HasException.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetSignTempBO
{
    class Get : BusinessBase
    {
        private object entity;
        internal Get(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet behavior = null;
            try
            {
                // Both the entity type and its List form are in the collection, so
                // Execute<EMR_SIGN_TEMP> and Execute<List<EMR_SIGN_TEMP>> both pick this factory.
                if (TypeCollection.EmrSignTemp.Contains(typeof(T)))
                {
                    behavior = EmrSignTemp.Ev.EmrSignTempGetBehaviorFactory.MakeIGet(param, this.entity);
                }
                else if (TypeCollection.EmrSignOrder.Contains(typeof(T)))
                {
                    behavior = EmrSignOrder.Ev.EmrSignOrderGetBehaviorFactory.MakeIGet(param, this.entity);
                }
                else
                {
                    Inventec.Common.Logging.LogSystem.Warn("Type Do not in TypeCollection - GetSignTempBO." + this.ClassName + Inventec.Common.Logging.LogUtil.TraceData(". Type", typeof(T)));
                }
                
            }
            catch (Exception ex)
            {
                // Only exceptions that escape the factory reach here. Setting HasException lets a
                // caller see the failure even though a null behavior is all it receives.
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                behavior = null;
            }
            return behavior;
        }
    }
}
