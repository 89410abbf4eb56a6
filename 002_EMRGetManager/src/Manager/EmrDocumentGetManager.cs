/*
 * Public entry point for document reads. Each of the four methods checks its input, creates a
 * fresh GetDocumentBusiness, copies this manager's CommonParam into it, delegates to the matching
 * Get, GetView, GetSdo or GetTdo call, then copies the business object's param info back. They
 * differ only in which delegate they call.
 */
using EMR.GetManager.GetDocumentBO;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.Manager
{
    public class EmrDocumentGetManager: ManagerBase
    {
        public EmrDocumentGetManager(CommonParam param) : base(param)
        {
            
        }

        /// <summary>
        /// Returns whatever GetDocumentBusiness.Get produces for data, cast to T. If any exception
        /// occurs, it logs, sets HasException, and returns default(T). For reference types that is
        /// null and for value types that is zero, so callers should check param.HasException.
        /// </summary>
        public T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                // When IsNotNull rejects data, the ArgumentNullException goes to the catch below,
                // so callers never see it thrown.
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");

                GetDocumentBusiness fu = new GetDocumentBusiness();
                // Copying in first gives the business object this request's context. The copy back
                // on the next lines passes its messages and flags to the caller.
                fu.CopyCommonParamInfoGet(this.param);
                result = fu.Get<T>(data);
                // When the business call throws, this copy back is skipped, so only HasException
                // set in the catch reaches the caller.
                this.CopyCommonParamInfo(fu);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = default(T);
            }
            return result;
        }

        /// <summary>
        /// Same flow as Get, but delegates to GetView.
        /// </summary>
        public T GetView<T>(object data)
        {
            T result = default(T);
            try
            {
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");

                GetDocumentBusiness fu = new GetDocumentBusiness();
                fu.CopyCommonParamInfoGet(this.param);
                result = fu.GetView<T>(data);
                this.CopyCommonParamInfo(fu);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = default(T);
            }
            return result;
        }

        /// <summary>
        /// Same flow as Get, but delegates to GetSdo.
        /// </summary>
        public T GetSdo<T>(object data)
        {
            T result = default(T);
            try
            {
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");

                GetDocumentBusiness fu = new GetDocumentBusiness();
                fu.CopyCommonParamInfoGet(this.param);
                result = fu.GetSdo<T>(data);
                this.CopyCommonParamInfo(fu);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = default(T);
            }
            return result;
        }

        /// <summary>
        /// Same flow as Get, but delegates to GetTdo.
        /// </summary>
        public T GetTdo<T>(object data)
        {
            T result = default(T);
            try
            {
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");

                GetDocumentBusiness fu = new GetDocumentBusiness();
                fu.CopyCommonParamInfoGet(this.param);
                result = fu.GetTdo<T>(data);
                this.CopyCommonParamInfo(fu);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = default(T);
            }
            return result;
        }

    }
}
