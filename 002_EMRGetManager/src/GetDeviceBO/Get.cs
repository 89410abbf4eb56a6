/*
 * Routes a device request to the device lookup factory when the requested type T is a device
 * record or a list of them. Any other T is logged as a warning and returns null without marking
 * param.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Linq;

namespace EMR.GetManager.GetDeviceBO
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
                // For example, T of EMR_DEVICE with a string input reaches the code lookup.
                if (TypeCollection.EmrDevice.Contains(typeof(T)))
                {
                    result = EmrDevice.Ev.EmrDeviceGetBehaviorFactory.MakeIGet(param, entity);
                }
                else
                {
                    LogSystem.Warn("Type Do not in TypeCollection - GetDeviceBO." + ClassName + LogUtil.TraceData(". Type", typeof(T)));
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
