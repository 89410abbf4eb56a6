/*
 * Public entry point for device reads. GetBehavior hands back the chosen lookup object, while Get
 * runs it immediately and converts its result to T. Each call builds a new router over the shared
 * param.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace EMR.GetManager.GetDeviceBO
{
    public class GetDeviceBusiness : BusinessBase
    {
        public GetDeviceBusiness()
            : base()
        {

        }

        public GetDeviceBusiness(CommonParam param)
            : base(param)
        {

        }

        public IGet GetBehavior<T>(Object data)
        {
            IGet result = null;
            try
            {
                result = new Get(param, data).Execute<T>();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public T Get<T>(Object data)
        {
            T result = default(T);
            try
            {
                IGet behavior = new Get(param, data).Execute<T>();
                // A result whose type is not exactly T, such as a device list when T is
                // EMR_DEVICE, fails the conversion and yields default(T).
                result = behavior == null ? default(T) : (T)Convert.ChangeType(behavior.Get(), typeof(T));
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }
}
