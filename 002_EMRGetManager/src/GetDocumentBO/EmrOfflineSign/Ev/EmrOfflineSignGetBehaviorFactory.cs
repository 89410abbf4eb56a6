/*
 * Chooses the IGet behaviour for reading EMR_OFFLINE_SIGN data from the filter's runtime type: a
 * long id, a List<long> of ids or an EmrOfflineSignFilterQuery. There is no string-code branch, so
 * a string filter is rejected. Rejected or null filters give null and set a general-error bug code
 * on the shared CommonParam.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using EMR.LibraryBug.Bug;
using EMR.UTILITY;

namespace EMR.GetManager.GetDocumentBO.EmrOfflineSign.Ev
{
    class EmrOfflineSignGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // The type checks are exact, so a boxed int, a long[] or a derived query type
                // matches no branch.
                if (filter.GetType() == typeof(Int64))
                {
                    result = new EmrOfflineSignGetBehaviorId(param, (Int64)filter);
                }
                if (filter.GetType() == typeof(List<Int64>))
                {
                    result = new EmrOfflineSignGetBehaviorListId(param, (List<Int64>)filter);
                }
                if (filter.GetType() == typeof(EmrOfflineSignFilterQuery))
                {
                    result = new EmrOfflineSignGetBehaviorFilterQuery(param, (EmrOfflineSignFilterQuery)filter);
                }

                // Throwing sends the unmatched case into the same handler as a null filter, whose
                // GetType call has already thrown NullReferenceException.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.GENERAL_ERROR);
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
