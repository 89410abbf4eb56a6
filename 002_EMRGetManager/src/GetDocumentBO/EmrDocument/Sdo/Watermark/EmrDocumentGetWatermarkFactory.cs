/*
 * Builds the IGet that reads document watermark data. Only an argument whose exact type is
 * EmrDocumentWatermarkFilter yields a behavior, which is wrapped in EmrDocumentGetWatermark
 * together with the caller's CommonParam.
 */
using EMR.Filter;
using EMR.UTILITY;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Sdo.Watermark
{
    class EmrDocumentGetWatermarkFactory
    {
        internal static IGet MakeIGet(CommonParam param, Object filter)
        {
            IGet result = null;

            try
            {

                if (filter.GetType() == typeof(EmrDocumentWatermarkFilter))
                {
                    result = new EmrDocumentGetWatermark(param, (EmrDocumentWatermarkFilter)filter);
                }

                // Any other type ends in the NullReferenceException handler, and so does a null
                // filter whose GetType call throws; that handler sets the invalid-type bug code on
                // param and logs the filter.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, EMR.LibraryBug.Bug.Enum.EMR_GET_COMMON_TYPE_INVALID);
                LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + LogUtil.TraceData("filter", filter), ex);
                result = null;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }

    }
}
