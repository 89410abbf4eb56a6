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
    public class EmrSignOrderGetManager : ManagerBase
    {
        /// <summary>
        /// Param chua thong tin phan hoi ket qua.
        /// </summary>
        /// <param name="param">Param chua thong tin phan hoi ket qua.</param>
        public EmrSignOrderGetManager(CommonParam param)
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
                // Null input throws and is caught below, setting HasException and returning
                // default(T).
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");
                // This manager uses the same sign-temp business as the sign-temp manager. Only T
                // decides which data is loaded.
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

        /// <summary>
        /// Lay doi tuong nghiep vu View dua tren task duoc sinh ra tu du lieu dau vao
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public T GetView<T>(Object data)
        {
            T result = default(T);
            try
            {
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");
                GetSignTempBusiness behavior = new GetSignTempBusiness();
                behavior.CopyCommonParamInfoGet(param);
                result = behavior.GetView<T>(data);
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
