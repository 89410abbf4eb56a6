/*
 * Picks the Ev lookup object for a filter by its exact runtime type: Int64 goes to the by-id
 * lookup, List<Int64> to the id-list lookup, String to the by-code lookup and
 * EmrDocumentFilterQuery to the filter-query lookup. Types are compared with ==, so subclasses and
 * other list or collection types match nothing.
 */
using System;
using System.Collections.Generic;
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Common.Logging;
using Inventec.Core;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Ev
{
    class EmrDocumentGetBehaviorFactory
    {
         internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                if (filter.GetType() == typeof(Int64))
                result = new EmrDocumentGetBehaviorId(param, (Int64)filter);
                else if (filter.GetType() == typeof(List<Int64>))
                result = new EmrDocumentGetBehaviorListId(param, (List<Int64>)filter);
                else if (filter.GetType() == typeof(String))
                result = new EmrDocumentGetBehaviorCode(param, filter.ToString());
                else if (filter.GetType() == typeof(EmrDocumentFilterQuery))
                result = new EmrDocumentGetBehaviorFilterQuery(param, (EmrDocumentFilterQuery)filter);

                // Unsupported types are routed to the handler below, which sets bug code 998 and
                // returns null.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.Code998);

                // The null-conditional filter?.GetType() keeps this log call from throwing again
                // when filter itself was null; the message then carries no type name.
                LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + LogUtil.TraceData("filter", filter), ex);
                result = null;
            }
            catch (Exception ex)
            {
                // Any other exception is only logged: no bug code is set and HasException is not
                // touched, yet the caller still gets null.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }

            return result;
        }
    }
}
