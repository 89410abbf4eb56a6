/*
 * Routes a signer read by the requested type T. When T is in TypeCollection.EmrSigner, the signer
 * factory picks a behavior from the stored filter object. The returned IGet is not run here.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using System;
using System.Linq;
namespace EMR.GetManager.GetSignerBO
{
    class Get : BusinessBase
    {
        private object entity;

        internal Get(CommonParam param,object data)
            : base(param)
        {
            this.entity = data;
        }

        internal IGet Execute<T>()
        {
            IGet result = null;
            try
            {
                // T decides only the family. The filter decides one-versus-list, so T = EMR_SIGNER
                // with a string filter gets the login-name reader.
                if (TypeCollection.EmrSigner.Contains(typeof(T)))
                {
                    result = GetManager.GetSignerBO.EmrSigner.Ev.EmrSignerGetBehaviorFactory.MakeIGet(param, entity);
                }
                
                else
                {
                    // An unlisted T logs a warning and returns null without setting HasException.
                    LogSystem.Warn("Type Do not in TypeCollection - GetSignerBO." + ClassName + LogUtil.TraceData(". Type", typeof(T)));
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
