/*
 * Public entry point for sign-template and sign-order reads. Each call builds a Get or GetView
 * router from the stored CommonParam and the filter, and the router picks a behavior from the
 * requested type T. The *Behavior methods return that IGet for the caller to run later. Get<T> and
 * GetView<T> run it at once and convert the result to T. Failures come back as null or default(T),
 * and the details are left in the logs and on param.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetSignTempBO
{
    public class GetSignTempBusiness : BusinessBase
    {
        public GetSignTempBusiness() : base()
        {
        }

        public GetSignTempBusiness(CommonParam param)
            : base(param)
        {
        }

        public IGet GetBehavior<T>(object data)
        {
            IGet result = null;
            try
            {
                // Exceptions raised while building the router or choosing the behavior are logged
                // here without touching HasException. Execute sets that flag itself only for
                // exceptions it catches.
                result = new Get(param, data).Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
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
                // T must match the shape the filter produces. Get<EMR_SIGN_TEMP>(5L) returns the
                // entity. Get<EMR_SIGN_TEMP>(new List<long>{5}) gets a List<EMR_SIGN_TEMP> back,
                // ChangeType throws InvalidCastException, and default(T) is returned. A null
                // result from Get converts to null for a reference T.
                result = behavior == null ? default(T) : (T)Convert.ChangeType(behavior.Get(), typeof(T));
            }
            catch (Exception ex)
            {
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
        public T GetView<T>(object data)
        {
            T result = default(T);
            try
            {
                IGet behavior = new GetView(param, data).Execute<T>();
                // This conversion follows the same rule as Get<T>. Only V_EMR_SIGN_ORDER and its
                // list are routed, and the single form pairs with a long id, while the list form
                // pairs with a List<long> or a view filter query.
                result = behavior == null ? default(T) : (T)Convert.ChangeType(behavior.Get(), typeof(T));
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }

    /// <summary>
    /// These lists let Get and GetView choose a factory from typeof(T). Each list holds an entity
    /// type and its List form, so one routing entry serves both single and list requests.
    /// </summary>
    class TypeCollection
    {
        internal static readonly List<System.Type> EmrSignTemp = new List<Type>
        {
            typeof(EMR.EFMODEL.DataModels.EMR_SIGN_TEMP),
            typeof(List<EMR.EFMODEL.DataModels.EMR_SIGN_TEMP>),
        };

        internal static readonly List<System.Type> EmrSignOrder = new List<Type>
        {
            typeof(EMR.EFMODEL.DataModels.EMR_SIGN_ORDER),
            typeof(List<EMR.EFMODEL.DataModels.EMR_SIGN_ORDER>)
        };
        internal static readonly List<System.Type> EmrSignOrderView = new List<Type>
        {
            typeof(EMR.EFMODEL.DataModels.V_EMR_SIGN_ORDER),
            typeof(List<EMR.EFMODEL.DataModels.V_EMR_SIGN_ORDER>)
        };
    }
}
