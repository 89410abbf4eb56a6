/*
 * Picks the document counter's constructor by the exact runtime type of the filter. When no type
 * matches, it returns null and sets EMR_GET_COMMON_TYPE_INVALID on param.
 */
using EMR.Filter;
using EMR.UTILITY;
using Inventec.Common.Logging;
using Inventec.Core;
using System;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Sdo.Count
{
    /// <summary>
    /// Builds the document counter; EmrDocumentCountFilter and EmrDocumentCountByHisCodeFilter are
    /// the filter types it accepts.
    /// </summary>
    class EmrDocumentGetCountFactory
    {
        internal static IGet MakeIGet(CommonParam param, Object filter)
        {
            IGet result = null;
            try
            {
                // GetType() == typeof compares exact types, so a subclass of either filter matches
                // neither branch. A null filter throws from GetType() itself.
                if (filter.GetType() == typeof(EmrDocumentCountFilter))
                {
                    result = new EmrDocumentGetCount(param, (EmrDocumentCountFilter)filter);
                }
                else if (filter.GetType() == typeof(EmrDocumentCountByHisCodeFilter))
                {
                    result = new EmrDocumentGetCount(param, (EmrDocumentCountByHisCodeFilter)filter);
                }

                // An unmatched type is sent, as a NullReferenceException, into the catch that sets
                // the bug code, the same place a null filter ends up.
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
                // Any other exception is logged only, with no bug code set.
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
