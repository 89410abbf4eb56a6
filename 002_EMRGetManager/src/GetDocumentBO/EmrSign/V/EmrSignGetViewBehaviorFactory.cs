/*
 * Chooses the V_EMR_SIGN view lookup from the filter's exact runtime type: a long id, a List<long>
 * of ids or an EmrSignViewFilterQuery. A plain EmrSignFilterQuery is a different type and matches
 * nothing here, so it, like null or any other type, yields null and a factory bug code.
 */
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrSign.V
{
    class EmrSignGetViewBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrSignGetViewBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrSignGetViewBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrSignViewFilterQuery))
                {
                    result = new EmrSignGetViewBehaviorFilterQuery(param, (EmrSignViewFilterQuery)filter);
                }

                // The throw sends unmatched types into the same handler that a null filter reaches
                // at GetType().
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.FACTORY_NULL_RESULT);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + Inventec.Common.Logging.LogUtil.TraceData("filter", filter), ex);
                result = null;
            }
            catch (Exception ex)
            {
                // Other failures are only logged, and param gets no bug code here.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
