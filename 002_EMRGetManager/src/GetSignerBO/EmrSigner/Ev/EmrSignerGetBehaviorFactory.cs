/*
 * Chooses the EMR_SIGNER reader from the filter's runtime type: long for one id, List<long> for
 * several ids, string for a login name, and EmrSignerFilterQuery for a free query. A filter that
 * matches nothing, or a null filter, marks param with CREATE_BEHAVIOR_FACTORY_ERR, is logged with
 * its type, and returns null.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using EMR.LibraryBug;
using EMR.UTILITY;
using System;
using System.Collections.Generic;
namespace EMR.GetManager.GetSignerBO.EmrSigner.Ev
{
    class EmrSignerGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // Types must match exactly, so an int 3 or a List<int> reaches no branch.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrSignerGetBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrSignerGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    result = new EmrSignerGetBehaviorLoginname(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrSignerFilterQuery))
                {
                    result = new EmrSignerGetBehaviorFilterQuery(param, (EmrSignerFilterQuery)filter);
                }

                // The no-match case is thrown so it lands in the same catch as a null filter.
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
