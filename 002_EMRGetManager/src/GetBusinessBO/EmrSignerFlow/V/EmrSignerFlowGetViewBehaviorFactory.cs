/*
 * Chooses the signer-flow view lookup that matches the filter's runtime type: long for one id,
 * List<long> for several, and a signer-flow view filter query for a general query. The returned
 * object does no reading until its Get is called.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.V
{
    class EmrSignerFlowGetViewBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrSignerFlowGetViewBehaviorId(param, (long)filter);

                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrSignerFlowGetViewBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrSignerFlowViewFilterQuery))
                {
                    result = new EmrSignerFlowGetViewBehaviorFilterQuery(param, (EmrSignerFlowViewFilterQuery)filter);
                }

                // A null filter throws at GetType above and an unmatched type throws here; both
                // reach the handler below.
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
