/*
 * Chooses how EMR_ATTACHMENT records are read from the exact runtime type of the filter. A long
 * id, a List<long> of ids and an EmrAttachmentFilterQuery each get their own IGet behavior, which
 * the caller then runs through IGet.Get. Each behavior is built with the caller's CommonParam, so
 * DAO errors and bug codes reach the caller.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrAttachment.Ev
{
    class EmrAttachmentGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, Object filter)
        {
            IGet result = null;

            try
            {
                // These are exact type tests, so a boxed int such as 5, or a subclass of
                // List<long>, matches no branch.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrAttachmentGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrAttachmentGetBehaviorListId(param, (List<long>)filter);
                }
                //  FilterQuery
                else if (filter.GetType() == typeof(EmrAttachmentFilterQuery))
                {
                    result = new EmrAttachmentGetBehaviorFilterQuery(param, (EmrAttachmentFilterQuery)filter);
                }

                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
               // An unmatched type ends here, and so does a null filter, because filter.GetType()
               // throws before any branch; both are reported as an invalid type.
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
