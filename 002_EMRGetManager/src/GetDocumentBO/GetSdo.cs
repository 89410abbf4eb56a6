/*
 * Picks the object that serves a document request from the type argument T: watermark types are
 * checked before count types, and the stored entity is handed unchanged to whichever factory is
 * chosen.
 */
using EMR.GetManager.GetDocumentBO.EmrDocument.Sdo.Count;
using EMR.GetManager.GetDocumentBO.EmrDocument.Sdo.Watermark;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO
{
    class GetSdo : BusinessBase
    {
        private object entity;

        internal GetSdo(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;
            try
            {
                if (TypeCollection.EmrDocumentWatermarkSDO.Contains(typeof(T)))
                {
                    result = EmrDocumentGetWatermarkFactory.MakeIGet(param, entity);
                }
                else if (TypeCollection.EmrDocumentCountSDO.Contains(typeof(T)))
                {
                    result = EmrDocumentGetCountFactory.MakeIGet(param, entity);
                }
                else
                {
                    // An unlisted type only logs a warning and returns null, without setting
                    // param.HasException.
                    LogSystem.Warn("Type Do not in TypeCollection - GetDocumentBO." + (this.ClassName ?? "") + LogUtil.TraceData(". Type", typeof(T)));
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // This flag is how a caller can tell a thrown failure apart from an unlisted type,
                // since both return null.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
