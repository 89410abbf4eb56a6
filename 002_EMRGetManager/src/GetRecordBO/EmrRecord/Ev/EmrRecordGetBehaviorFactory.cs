/*
 * Turns an untyped filter into the matching EMR_RECORD get behavior: a long gives lookup by id, a
 * List<long> gives lookup by several ids, a string gives lookup by code, and an
 * EmrRecordFilterQuery gives a full query. Every behavior receives the same CommonParam, so errors
 * they record reach the caller.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetRecordBO.EmrRecord.Ev
{
    class EmrRecordGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet behavior = null;
            try
            {
                // Types are compared exactly, so an int, an IList<long> or a subclass of
                // EmrRecordFilterQuery matches no branch. A null filter makes GetType throw
                // NullReferenceException, which takes the same error path as an unmatched type.
                if (filter.GetType() == typeof(long))
                {
                    behavior = new EmrRecordGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    behavior = new EmrRecordGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    behavior = new EmrRecordGetBehaviorCode(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrRecordFilterQuery))
                {
                    behavior = new EmrRecordGetBehaviorFilterQuery(param, (EmrRecordFilterQuery)filter);
                }

                if (behavior == null)
                    throw new NullReferenceException();
            }
            catch (NullReferenceException nex)
            {
                // Sets a bug code on param and returns null. The log line uses filter?.GetType()
                // so it still works when filter itself is null.
                EMR.UTILITY.BugUtil.SetBugCode(param, EMR.LibraryBug.Bug.Enum.O4B3);
                LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + LogUtil.TraceData("filter", filter), nex);
                behavior = null;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                behavior = null;
            }
            return behavior;
        }


    }
}
