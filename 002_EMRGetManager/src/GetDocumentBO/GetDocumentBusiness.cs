/*
 * Public entry point for document-side reads. Each call builds a fresh Get, GetView, GetSdo or
 * GetTdo router sharing this object's param and asks it for an IGet matched to the requested type
 * T. The Behavior methods return that IGet unrun; the others run it and cast its result to T.
 * Flags and bug codes from every layer land on the one shared param.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO
{
    public class GetDocumentBusiness : BusinessBase
    {
        public GetDocumentBusiness()
        {
        }

        public GetDocumentBusiness(CommonParam param)
            : base(param)
        {
        }

        /// <summary>
        /// Returns the lookup without executing it, so the caller decides when the DAO read
        /// happens. It returns null when the router or factory finds no match.
        /// </summary>
        public IGet GetBehavior<T>(object data)
        {
            IGet result = null;
            try
            {
                result = new Get(param, data).Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Runs the lookup at once, so T must match what the lookup returns: List&lt;EMR_SIGN&gt;
        /// for a List&lt;long&gt; of ids, or EMR_SIGN for a single long id.
        /// </summary>
        public T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                IGet executor = new Get(param, data).Execute<T>();
                // Convert.ChangeType returns a non-IConvertible object unchanged only when its
                // runtime type is exactly T, and gives null for a null result with a
                // reference-type T. Any mismatch throws InvalidCastException, which the catch
                // turns into default(T).
                result = executor == null ? default(T) : (T)Convert.ChangeType(executor.Get(), typeof(T));
            }
            catch (Exception ex)
            {
                // This outer catch logs only and does not set HasException on param.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }

        public IGet GetViewBehavior<T>(object data)
        {
            IGet result = null;
            try
            {
                result = new GetView(param, data).Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as Get&lt;T&gt; but routed through GetView, so T must be a view type such
        /// as V_EMR_SIGN or List&lt;V_EMR_SIGN&gt;.
        /// </summary>
        public T GetView<T>(object data)
        {
            T result = default(T);
            try
            {
                IGet executor = new GetView(param, data).Execute<T>();
                result = executor == null ? default(T) : (T)Convert.ChangeType(executor.Get(), typeof(T));
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }

        public IGet GetSdoBehavior<T>(object data)
        {
            IGet result = null;
            try
            {
                result = new GetSdo(param, data).Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// SDO reads follow the same build, run and ChangeType steps, using GetSdo as the router.
        /// </summary>
        public T GetSdo<T>(object data)
        {
            T result = default(T);
            try
            {
                IGet executor = new GetSdo(param, data).Execute<T>();
                result = executor == null ? default(T) : (T)Convert.ChangeType(executor.Get(), typeof(T));
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }

        public IGet GetTdoBehavior<T>(object data)
        {
            IGet result = null;
            try
            {
                result = new GetTdo(param, data).Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

        public T GetTdo<T>(object data)
        {
            T result = default(T);
            try
            {
                IGet executor = new GetTdo(param, data).Execute<T>();
                result = executor == null ? default(T) : (T)Convert.ChangeType(executor.Get(), typeof(T));
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }
}
