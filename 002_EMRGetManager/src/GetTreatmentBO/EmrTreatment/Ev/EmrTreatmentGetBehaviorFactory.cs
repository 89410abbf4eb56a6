/*
 * Chooses the EMR_TREATMENT reader from the filter's runtime type: long for one id, List<long> for
 * several, string for a code, and EmrTreatmentFilterQuery for a free query. An unmatched or null
 * filter marks param with CREATE_BEHAVIOR_FACTORY_ERR, is logged with its type, and returns null.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.LibraryBug;
using EMR.UTILITY;
using System;
using System.Collections.Generic;
namespace EMR.GetManager.GetTreatmentBO.EmrTreatment.Ev
{
    class EmrTreatmentGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // Exact type equality is used, so an int 7 or a List<int> falls through every
                // branch.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrTreatmentGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrTreatmentGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    result = new EmrTreatmentGetBehaviorCode(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrTreatmentFilterQuery))
                {
                    result = new EmrTreatmentGetBehaviorFilterQuery(param, (EmrTreatmentFilterQuery)filter);
                }

                // The no-match case is turned into this exception so it shares the catch, bug code
                // and log of a null filter.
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
