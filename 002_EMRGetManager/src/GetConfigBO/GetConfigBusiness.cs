/*
 * Public entry point for configuration reads. GetBehavior returns the chosen lookup object for
 * later use, while Get runs it at once and converts its result to T.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace EMR.GetManager.GetConfigBO
{
    public class GetConfigBusiness : BusinessBase
    {
        public GetConfigBusiness()
            : base()
        {

        }

        public GetConfigBusiness(CommonParam param)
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
                // The conversion succeeds when the result's type is exactly T or the result is
                // null. A mismatch, such as T of EMR_CONFIG with a List<long> input, ends as
                // default(T).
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
