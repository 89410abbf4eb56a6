/*
 * Public entry for record reads. GetBehavior<T> returns the chosen IGet without running it, while
 * Get<T> runs it and converts the object result to T. Any failure gives null or default(T).
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using EMR.LibraryBug;
namespace EMR.GetManager.GetRecordBO
{
    public class GetRecordBusiness : BusinessBase
    {
        public GetRecordBusiness()
            : base()
        {

        }

        public GetRecordBusiness(CommonParam param)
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

        public T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IGet behavior = new Get(param, data).Execute<T>();
                // Convert.ChangeType returns the value unchanged when it already is a T, and a
                // null result stays null. A list result asked for as a single EMR_RECORD_DATA
                // throws, and the catch returns default(T).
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
