using EMR.GetManager.GetConfigBO;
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
    public class EmrConfigGetManager : ManagerBase
    {
        /// <summary>
        /// Param chua thong tin phan hoi ket qua.
        /// </summary>
        /// <param name="param">Param chua thong tin phan hoi ket qua.</param>
        public EmrConfigGetManager(CommonParam param)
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
                // Null data throws and is caught below, giving default(T) with HasException set.
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");
                // Messages raised by the config business reach the caller only through the copy
                // back that follows the call.
                GetConfigBusiness behavior = new GetConfigBusiness();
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
