/*
 * Chooses how to read configuration records from the filter's runtime type: long for one id,
 * List<long> for several, a string for a lookup by key, and a config filter query for a general
 * query. It only builds the lookup object; reading waits for its Get.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetConfigBO.EmrConfig.Ev
{
    class EmrConfigGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrConfigGetBehaviorId(param, (long)filter);

                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrConfigGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(String))
                {
                    result = new EmrConfigGetBehaviorKey(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrConfigFilterQuery))
                {
                    result = new EmrConfigGetBehaviorFilterQuery(param, (EmrConfigFilterQuery)filter);
                }

                // Unmatched types, such as a boxed int, throw here, and a null filter has already
                // thrown at GetType; both land in the handler that sets INVALID_WRONG_INPUT and
                // returns null.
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
