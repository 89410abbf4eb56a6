/*
 * Routes view requests. Only V_EMR_VIEWER or List<V_EMR_VIEWER> as T reaches
 * EmrViewerGetViewBehaviorFactory, which decides from the stored input whether one row or a list
 * comes back. Any other T logs a warning and returns null without setting HasException.
 */
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using EMR.GetManager.GetTreatmentBO.EmrViewer.V;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetTreatmentBO
{
    class GetView : BusinessBase
    {
        private object entity;

        internal GetView(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;
            try
            {
                if (TypeCollection.EmrViewerView.Contains(typeof(T)))
                {
                    result = EmrViewerGetViewBehaviorFactory.MakeIGet(param, entity);
                }
                else
                {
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
