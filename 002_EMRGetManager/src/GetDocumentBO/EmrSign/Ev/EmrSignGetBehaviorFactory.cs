/*
 * Chooses the sign lookup from the filter's exact runtime type: a long id, a List<long> of ids or
 * an EmrSignFilterQuery. No string-code branch exists here, so a string, like any other type or a
 * null filter, ends with null and a factory bug code.
 */
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrSign.Ev
{
    class EmrSignGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrSignGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrSignGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrSignFilterQuery))
                {
                    result = new EmrSignGetBehaviorFilterQuery(param, (EmrSignFilterQuery)filter);
                }

                // Throwing here routes unmatched types through the same handler as a null filter,
                // so both set FACTORY_NULL_RESULT and log the type.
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
                // Other exceptions are only logged; neither a bug code nor HasException is set on
                // this path.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
