/*
 * Picks the relation lookup to build from the filter's runtime type: a long id, a List<long> of
 * ids, a string code or an EmrRelationFilterQuery. Any other type, or null, yields null and a
 * factory bug code on param.
 */
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrRelation.Ev
{
    class EmrRelationGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // Types are compared exactly with ==, so a boxed int such as 5 (Int32) or a
                // subclass of the filter query matches no branch.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrRelationGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrRelationGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    result = new EmrRelationGetBehaviorCode(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrRelationFilterQuery))
                {
                    result = new EmrRelationGetBehaviorFilterQuery(param, (EmrRelationFilterQuery)filter);
                }

                // Unmatched types are funnelled into the NullReferenceException handler. That
                // handler also catches a null filter at the first GetType() call and logs the type
                // null-safely.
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
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
