/*
 * Chooses the view lookup for a filter by its exact runtime type, in the same way as the Ev
 * factory. It adds one case: an EmrDocumentMergeViewFilterQuery goes to the merge lookup, which
 * can collapse merged documents into one row per merge group. An unmatched or null filter gives
 * null together with bug code 998.
 */
using System;
using System.Collections.Generic;
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Common.Logging;
using Inventec.Core;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.V
{
    class EmrDocumentGetViewBehaviorFactory
    {
         internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // If filter is null, the GetType call throws NullReferenceException, which lands
                // in the same handler as an unmatched type.
                if (filter.GetType() == typeof(Int64))
                result = new EmrDocumentGetViewBehaviorId(param, (Int64)filter);
                else if (filter.GetType() == typeof(List<Int64>))
                result = new EmrDocumentGetViewBehaviorListId(param, (List<Int64>)filter);
                else if (filter.GetType() == typeof(String))
                result = new EmrDocumentGetViewBehaviorCode(param, filter.ToString());
                else if (filter.GetType() == typeof(EmrDocumentViewFilterQuery))
                result = new EmrDocumentGetViewBehaviorFilterQuery(param, (EmrDocumentViewFilterQuery)filter);
                else if (filter.GetType() == typeof(EmrDocumentMergeViewFilterQuery))
                result = new EmrDocumentGetViewBehaviorMergeFilterQuery(param, (EmrDocumentMergeViewFilterQuery)filter);

                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                // Code998 is what tells the caller that no lookup object could be built for this
                // filter, as opposed to a lookup that ran and found nothing.
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.Code998);

                LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + LogUtil.TraceData("filter", filter), ex);
                result = null;
            }
            catch (Exception ex)
            {
                // Other exceptions only get logged, with no bug code and no HasException, and
                // still return null.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }

            return result;
        }
    }
}
