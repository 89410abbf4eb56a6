using EMR.GetManager.GetDocumentBO;
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using Inventec.Common.Logging;

namespace EMR.GetManager.Manager
{
    /// <summary>
    /// Lop nghiep vu cua gets
    /// </summary>
    public class EmrDocumentGroupGetManager : ManagerBase
    {
        /// <summary>
        /// Param chua thong tin phan hoi ket qua.
        /// </summary>
        /// <param name="param">Param chua thong tin phan hoi ket qua.</param>
        public EmrDocumentGroupGetManager(CommonParam param)
            : base(param)
        {
        }

        /// <summary>
        /// Lay doi tuong nghiep vu dua tren task duoc sinh ra tu du lieu dau vao
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public T Get<T>(Object data)
        {
            T result = default(T);
            try
            {
                // Null input is turned into an exception so that the catch below marks
                // param.HasException.
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");
                // Param data goes into the business object first and is copied back afterwards,
                // which carries the bug codes out to the caller.
                GetDocumentBusiness behavior = new GetDocumentBusiness();
                behavior.CopyCommonParamInfoGet(param);
                result = behavior.Get<T>(data);
                CopyCommonParamInfo(behavior);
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
