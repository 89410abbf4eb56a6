/*
 * Picks the IGet behaviour for an EMR_DOCUMENT_TYPE read from the runtime type of the filter: a
 * long id, a List<long> of ids, a string code or an EmrDocumentTypeFilterQuery. The caller then
 * invokes Get on the returned object, which shares the same CommonParam. Unsupported filter types
 * give null and set a general-error bug code on the param.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Common.Logging;
using EMR.LibraryBug.Bug;
using EMR.UTILITY;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentType.Ev
{
    class EmrDocumentTypeGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // Types are compared exactly, so a boxed int, a long[] or a subclass of the filter
                // query matches no branch.
                if (filter.GetType() == typeof(Int64))
                {
                    result = new EmrDocumentTypeGetBehaviorId(param, (Int64)filter);
                }
                if (filter.GetType() == typeof(List<Int64>))
                {
                    result = new EmrDocumentTypeGetBehaviorListId(param, (List<Int64>)filter);
                }
                if (filter.GetType() == typeof(string))
                {
                    result = new EmrDocumentTypeGetBehaviorCode(param, filter.ToString());
                }
                if (filter.GetType() == typeof(EmrDocumentTypeFilterQuery))
                {
                    result = new EmrDocumentTypeGetBehaviorFilterQuery(param, (EmrDocumentTypeFilterQuery)filter);
                }

                // Unmatched types are routed into the NullReferenceException handler so they get
                // its bug code and log line. A null filter lands there too, because
                // filter.GetType() throws on null.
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
                // Other failures are only logged, and no bug code is set on the param.
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
