/*
 * Chooses the version lookup from the filter's exact runtime type: a long id, a List<long> of ids
 * or an EmrVersionFilterQuery. Anything else, including a string or a null filter, returns null
 * with FACTORY_NULL_RESULT set on param and the type logged.
 */
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrVersion.Ev
{
    class EmrVersionGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // GetType() == needs the exact type, so an int id such as 7 boxes as Int32 and
                // falls through to the null result.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrVersionGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrVersionGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrVersionFilterQuery))
                {
                    result = new EmrVersionGetBehaviorFilterQuery(param, (EmrVersionFilterQuery)filter);
                }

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
                // Failures other than a null reference are only logged and return null without a
                // bug code.
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
