/*
 * Picks the signer-flow record lookup that matches the filter's runtime type: long for one id,
 * List<long> for several ids, a signer-flow filter query for a general query. Nothing is read
 * until the returned object's Get runs.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.Ev
{
    class EmrSignerFlowGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // Types must match exactly, so a boxed int such as 5 fits no branch and ends in
                // the invalid-input path.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrSignerFlowGetBehaviorId(param, (long)filter);

                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrSignerFlowGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrSignerFlowFilterQuery))
                {
                    result = new EmrSignerFlowGetBehaviorFilterQuery(param, (EmrSignerFlowFilterQuery)filter);
                }

                // Unmatched input throws here so it shares the handler that a null filter reaches
                // through filter.GetType().
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.INVALID_WRONG_INPUT);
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
