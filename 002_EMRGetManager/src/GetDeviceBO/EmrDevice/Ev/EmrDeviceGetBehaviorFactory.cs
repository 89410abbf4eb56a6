/*
 * Chooses how to read device records from the filter's runtime type: long for one id, List<long>
 * for several, a string for a lookup by code, and a device filter query for a general query. Only
 * the lookup object is built; reading waits for its Get.
 */
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug;
using EMR.UTILITY;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDeviceBO.EmrDevice.Ev
{
    class EmrDeviceGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // Type tests are exact, so a boxed int such as 7 matches nothing and reaches the
                // invalid-input path.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrDeviceGetBehaviorId(param, (long)filter);

                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrDeviceGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(String))
                {
                    result = new EmrDeviceGetBehaviorCode(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrDeviceFilterQuery))
                {
                    result = new EmrDeviceGetBehaviorFilterQuery(param, (EmrDeviceFilterQuery)filter);
                }

                // This throw and a null filter's failure at GetType both reach the
                // INVALID_WRONG_INPUT handler.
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
