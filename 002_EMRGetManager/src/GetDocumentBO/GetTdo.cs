/*
 * Dispatches a read by the generic type argument rather than by the filter's type. Execute<T>
 * returns the patient-document IGet built by EmrDocumentGetPatientFactory when T is listed in
 * TypeCollection.DocumentPatientTDO, and null otherwise. The stored entity is passed on as that
 * factory's filter.
 */
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Linq;
namespace EMR.GetManager.GetDocumentBO
{
    class GetTdo : BusinessBase
    {
        private object entity;

        internal GetTdo(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;

            try
            {
                if (TypeCollection.DocumentPatientTDO.Contains(typeof(T)))
                {
                    result =EmrDocument.Tdo.Patient.EmrDocumentGetPatientFactory.MakeIGet(param, entity);
                }
                else
                {
                    // An unlisted type returns null after this warning, without setting
                    // HasException.
                    LogSystem.Warn("Type Do not in TypeCollection - GetDocumentBO." + (this.ClassName ?? "") + LogUtil.TraceData(". Type", typeof(T)));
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
