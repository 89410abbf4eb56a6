/*
 * Public entry point for reading business, flow and signer-flow data, either plain or as views.
 * Each call builds a fresh Get or GetView router over the shared param and input, and that router
 * picks a lookup object. The Behavior methods return that object, while Get and GetView also run
 * it and cast its result to T.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;

namespace EMR.GetManager.GetBusinessBO
{
    public class GetBusinessBusiness : BusinessBase
    {
        public GetBusinessBusiness()
            : base()
        {

        }

        public GetBusinessBusiness(CommonParam param)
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
                // Convert.ChangeType returns the value unchanged when its type is exactly T, so T
                // must match what the lookup returns. For example, T of EMR_SIGNER_FLOW with a
                // List<long> input gets a list back, fails the conversion and ends as default(T).
                result = behavior == null ? default(T) : (T)Convert.ChangeType(behavior.Get(), typeof(T));
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }

        public IGet GetViewBehavior<T>(Object data)
        {
            IGet result = null;
            try
            {
                result = new GetView(param, data).Execute<T>();
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public T GetView<T>(Object data)
        {
            T result = default(T);
            try
            {
                IGet behavior = new GetView(param, data).Execute<T>();
                // The same conversion rule as in Get<T> applies here.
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
