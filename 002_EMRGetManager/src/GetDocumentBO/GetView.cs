/*
 * Routes view reads: Execute<T> checks whether T is a document view or sign view type in
 * TypeCollection and passes the stored filter to that view factory. The factory's choice of id,
 * id-list or view filter query depends on the filter's runtime type. Any other T is logged as a
 * warning and returns null.
 */
using EMR.GetManager.GetDocumentBO.EmrDocument.V;
using EMR.GetManager.GetDocumentBO.EmrSign.V;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using EMR.EFMODEL.DataModels;
using System.Linq;

namespace EMR.GetManager.GetDocumentBO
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
                if (TypeCollection.EmrDocumentView.Contains(typeof(T)))
                {
                    result = EmrDocumentGetViewBehaviorFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrSignView.Contains(typeof(T)))
                {
                    result = EmrSignGetViewBehaviorFactory.MakeIGet(param, entity);
                }
                else
                {
                    Inventec.Common.Logging.LogSystem.Warn("Type Do not in TypeCollection - GetDocumentBO." + (this.ClassName ?? "") + Inventec.Common.Logging.LogUtil.TraceData(". Type", typeof(T)));
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // An exception sets HasException and returns null, whereas an unmatched T above
                // leaves param untouched.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
