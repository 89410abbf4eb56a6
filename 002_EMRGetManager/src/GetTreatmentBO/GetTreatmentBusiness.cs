using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetTreatmentBO
{
    /// <summary>
    /// Lop nghiep vu lay du lieu theo Treatment
    /// </summary>
    public class GetTreatmentBusiness : BusinessBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GetTreatmentBusiness()
            : base()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="param"></param>
        public GetTreatmentBusiness(CommonParam param)
            : base(param)
        {
        }

        /// <summary>
        /// Lay nghiep vu dua tren Id dau vao
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IGet GetBehavior<T>(Object data)
        {
            // GetBehavior hands the caller the behavior object itself, so the data-store call only
            // runs when the caller invokes Get on it.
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
        /// Lay du lieu dau ra dua tren task duoc sinh ra tu du lieu dau vao
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public T Get<T>(Object data)
        {
            // For a T outside the type lists, Execute returns null and the result is default(T),
            // with no exception.
            T result = default(T);
            try
            {
                IGet Behavior = new Get(param, data).Execute<T>();

                // Convert.ChangeType needs either the exact type or an IConvertible. Lists and
                // entities only pass when Get already returns a T. A null from Get, with T a
                // reference type, comes back as null.
                result = Behavior != null ? (T)Convert.ChangeType(Behavior.Get(), typeof(T)) : default(T);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }



        /// <summary>
        /// Lay nghiep vu dua tren Id dau vao
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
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

        /// <summary>
        /// Lay du lieu dau ra dua tren task duoc sinh ra tu du lieu dau vao
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public T GetView<T>(Object data)
        {
            T result = default(T);
            try
            {
                IGet Behavior = new GetView(param, data).Execute<T>();

                // Same conversion rule as Get<T>. T must be V_EMR_VIEWER or List<V_EMR_VIEWER> to
                // reach the view factory.
                result = Behavior != null ? (T)Convert.ChangeType(Behavior.Get(), typeof(T)) : default(T);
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
