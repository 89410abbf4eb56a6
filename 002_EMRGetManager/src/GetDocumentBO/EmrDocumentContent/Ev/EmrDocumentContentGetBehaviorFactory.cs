/*
 * Picks the reader for EMR_DOCUMENT_CONTENT records from the exact runtime type of the filter. A
 * long selects a single-id read, a List<long> a read by id list and an
 * EmrDocumentContentFilterQuery a query read. Each behavior gets the caller's CommonParam, and the
 * caller runs it through IGet.Get.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentContent.Ev
{
    class EmrDocumentContentGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, Object filter)
        {
            IGet result = null;

            try
            {
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrDocumentContentGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrDocumentContentGetBehaviorListId(param, (List<long>)filter);
                }
                //  FilterQuery
                else if (filter.GetType() == typeof(EmrDocumentContentFilterQuery))
                {
                    result = new EmrDocumentContentGetBehaviorFilterQuery(param, (EmrDocumentContentFilterQuery)filter);
                }

                // Reaching this point with no behavior sends the call to the invalid-type path
                // below. For example, a boxed int 7 is not a long and matches no branch.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
               // A null filter also ends here, because filter.GetType() throws
               // NullReferenceException before any branch is tested.
               EMR.UTILITY.BugUtil.SetBugCode(param, EMR.LibraryBug.Bug.Enum.EMR_GET_COMMON_TYPE_INVALID);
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
