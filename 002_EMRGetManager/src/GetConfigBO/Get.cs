/*
 * Routes a configuration request to the config lookup factory when the requested type T is a
 * config record or a list of them. Any other T is logged as a warning and returns null.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Linq;

namespace EMR.GetManager.GetConfigBO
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
                // T only selects the family; whether one or many records are read depends on the
                // runtime type of entity.
                if (TypeCollection.EmrConfig.Contains(typeof(T)))
                {
                    result = EmrConfig.Ev.EmrConfigGetBehaviorFactory.MakeIGet(param, entity);
                }
                else
                {
                    LogSystem.Warn("Type Do not in TypeCollection - GetConfigBO." + ClassName + LogUtil.TraceData(". Type", typeof(T)));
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
