using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using EMR.LibraryBug;
namespace EMR.GetManager.GetSignerBO
{
    /// <summary>
    /// Public entry point for signer lookups.
    /// </summary>
    public class GetSignerBusiness : BusinessBase
    {
        public GetSignerBusiness()
            : base()
        {

        }

        public GetSignerBusiness(CommonParam param)
            : base(param)
        {

        }

        public IGet GetBehavior<T>(object data)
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

        /// <summary>
        /// Convert.ChangeType returns a result that already is T (e.g. a List for List T); a result of
        /// another shape ends in the catch and returns default(T).
        /// </summary>
        public T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IGet behavior = new Get(param, data).Execute<T>();
                // A null behavior gives default(T).
                result = behavior != null ? (T)Convert.ChangeType(behavior.Get(), typeof(T)) : default(T);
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
