/*
 * Chooses the reader for EMR_DOCUMENT_GROUP records from the exact runtime type of the filter. A
 * long selects a read by one id, a List<long> a read by id list, a string a read by code and an
 * EmrDocumentGroupFilterQuery a query read. Each behavior is built with the caller's CommonParam
 * and is run later through IGet.Get.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentGroup.Ev
{
    class EmrDocumentGroupGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, Object filter)
        {
            IGet result = null;

            try
            {
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrDocumentGroupGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrDocumentGroupGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    // A string is the only type here that selects the code lookup, so a value such
                    // as "G01" is matched by code and not by id.
                    result = new EmrDocumentGroupGetBehaviorCode(param, filter.ToString());
                }
                //  FilterQuery
                else if (filter.GetType() == typeof(EmrDocumentGroupFilterQuery))
                {
                    result = new EmrDocumentGroupGetBehaviorFilterQuery(param, (EmrDocumentGroupFilterQuery)filter);
                }

                // An unmatched type and a null filter, whose GetType call throws, both reach the
                // handler that sets the invalid-type bug code.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
               EMR.UTILITY.BugUtil.SetBugCode(param, EMR.LibraryBug.Bug.Enum.EMR_GET_COMMON_TYPE_INVALID);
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
