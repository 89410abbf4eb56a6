using EMR.GetManager.GetTreatmentBO;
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
    public class EmrViewerGetManager : ManagerBase
    {
        /// <summary>
        /// Param chua thong tin phan hoi ket qua.
        /// </summary>
        /// <param name="param">Param chua thong tin phan hoi ket qua.</param>
        public EmrViewerGetManager(CommonParam param)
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
                // The treatment business serves viewer rows when T is EMR_VIEWER or
                // List<EMR_VIEWER>.
                GetTreatmentBusiness behavior = new GetTreatmentBusiness();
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
                // The same null check as Get. A null input never reaches the business object.
                if (!IsNotNull(data))
                    throw new ArgumentNullException("data");
                GetTreatmentBusiness behavior = new GetTreatmentBusiness();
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
