/*
 * Picks the EMR_RECORD_DATA reader from the runtime type of the filter: a long selects the
 * single-id reader, a List<long> the id-list reader, and an EmrRecordDataFilterQuery the
 * free-query reader. Any other filter, or a null one, returns null and leaves a bug code on param.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.LibraryBug;
using EMR.UTILITY;
using System;
using System.Collections.Generic;
namespace EMR.GetManager.GetRecordBO.EmrRecordData.Ev
{
    class EmrRecordDataGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // Types are compared exactly, so a boxed int such as 5, a List<int> or a long[]
                // matches no branch.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrRecordDataGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrRecordDataGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrRecordDataFilterQuery))
                {
                    result = new EmrRecordDataGetBehaviorFilterQuery(param, (EmrRecordDataFilterQuery)filter);
                }

                // Throwing here sends the no-match case to the catch below, the same catch a null
                // filter reaches when its GetType() throws.
                if (result == null) throw new NullReferenceException();

            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.CREATE_BEHAVIOR_FACTORY_ERR);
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
