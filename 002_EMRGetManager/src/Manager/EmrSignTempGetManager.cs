using EMR.GetManager.GetSignTempBO;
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
    public class EmrSignTempGetManager : ManagerBase
    {
        /// <summary>
        /// Param chua thong tin phan hoi ket qua.
        /// </summary>
        /// <param name="param">Param chua thong tin phan hoi ket qua.</param>
        public EmrSignTempGetManager(CommonParam param)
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
                // Null input fails fast here, and the catch marks param.HasException so callers
                // can tell it from an empty result.
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");
                // A fresh business object gets the caller's param copied in. Afterwards its
                // messages and flags are copied back, so errors raised inside reach the caller.
                GetSignTempBusiness behavior = new GetSignTempBusiness();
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
