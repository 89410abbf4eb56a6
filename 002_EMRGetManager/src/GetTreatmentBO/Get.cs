/*
 * Chooses which factory builds the reader for a non-view entity type T. EMR_TREATMENT types go to
 * the treatment factory and EMR_VIEWER types to the viewer factory. The stored input object is
 * passed along unchanged, and any other T returns null.
 */
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Linq;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetTreatmentBO
{
    class Get : BusinessBase
    {
        private object entity;

        internal Get(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;
            try
            {
                // Membership uses exact Type equality, so T must be the entity itself or List of
                // it.
                if (TypeCollection.EmrTreatment.Contains(typeof(T)))
                {
                    result = EmrTreatment.Ev.EmrTreatmentGetBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrViewer.Contains(typeof(T)))
                {
                    result = EmrViewer.Ev.EmrViewerGetBehaviorFactory.MakeIGet(param, entity);
                }
                else
                {
                    // An unsupported T only logs a warning: HasException stays false, and
                    // GetTreatmentBusiness then returns default(T).
                    LogSystem.Warn("Type Do not in TypeCollection - GetTreatmentBO." + this.ClassName + LogUtil.TraceData(". Type", typeof(T)));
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
