/*
 * Builds the reader that fetches V_EMR_VIEWER view rows from one of three kinds of input. MakeIGet
 * looks at the filter's runtime type and wraps it in a matching behavior, passing along the
 * caller's CommonParam. A long id yields a single row, while a List<long> of ids or an
 * EmrViewerViewFilterQuery yields a list. Each behavior stores its input and, when Get is called,
 * queries DAOWorker.EmrViewerDAO. Failures never propagate: the factory and the behaviors log the
 * error and return null, and the behaviors also set param.HasException.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.LibraryBug.Bug;
using EMR.UTILITY;
using EMR.SDO;

using Inventec.Backend.MANAGER;
using Inventec.Core;
using EMR.Filter;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetTreatmentBO.EmrViewer.V
{
    class EmrViewerGetViewBehaviorFactory
    {      
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet result = null;
            try
            {
                // The types are compared exactly, so an int id, an array of ids or a subclass of
                // the filter query matches no branch. A null filter throws here and lands in the
                // invalid-input branch.
                if (filter.GetType() == typeof(long))
                {
                    result = new EmrViewerGetViewBehaviorId(param, (long)filter);
                }
                else if (filter.GetType() == typeof(List<long>))
                {
                    result = new EmrViewerGetViewBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrViewerViewFilterQuery))
                {
                    result = new EmrViewerGetViewBehaviorFilterQuery(param, (EmrViewerViewFilterQuery)filter);
                }
                // No branch matched, so the filter's type is unsupported. Throwing here sends this
                // case through the same catch as a null filter.
                if (result == null)
                    throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                // The bug code marks the input as invalid, so the caller gets a reason along with
                // the null behavior.
                BugUtil.SetBugCode(param, EMR.LibraryBug.Bug.Enum.CommonData__GetTreatmentBO__InvalidDataInput);
                // The null-conditional keeps this log line from throwing again when the filter
                // itself was null.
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

    partial class EmrViewerGetViewBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrViewerViewFilterQuery filterQuery;
        /// <summary>
        /// MakeIGet only uses the overload that takes a CommonParam.
        /// </summary>
        internal EmrViewerGetViewBehaviorFilterQuery(EmrViewerViewFilterQuery filter)
            : base()
        {
            this.filterQuery = filter;
        }

        internal EmrViewerGetViewBehaviorFilterQuery(CommonParam param, EmrViewerViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<V_EMR_VIEWER> result = null;
            try
            {
                // With a filter query the result is a list built from whatever conditions the
                // query sets. On failure the result is null, not an empty list.
                result = DAOWorker.EmrViewerDAO.GetView(filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }

    class EmrViewerGetViewBehaviorId : BusinessBase, IGet
    {
        private long filter;
        internal EmrViewerGetViewBehaviorId(long id)
            : base()
        {
            this.filter = id;
        }

        internal EmrViewerGetViewBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        object IGet.Get()
        {
            V_EMR_VIEWER results = null;
            try
            {
                // Looks up by primary key and returns one row or null. The filter query passed
                // here is built fresh with no fields set, and unlike the list paths, param is not
                // passed.
                results = DAOWorker.EmrViewerDAO.GetViewById(filter, new EmrViewerViewFilterQuery().Query());
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                results = null;
            }
            return results;
        }
    }

    class EmrViewerGetViewBehaviorListId : BusinessBase, IGet
    {
        private List<long> filter;
        internal EmrViewerGetViewBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrViewerGetViewBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        object IGet.Get()
        {
            List<V_EMR_VIEWER> results = null;
            try
            {
                // A null list skips the query and returns null. This path is only reachable
                // through this constructor, since MakeIGet never passes null.
                if (filter != null)
                {
                    EmrViewerViewFilterQuery query = new EmrViewerViewFilterQuery();
                    ((FilterBase)query).IDs = filter;
                    results = DAOWorker.EmrViewerDAO.GetView(query.Query(), param);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                results = null;
            }
            return results;
        }
    }
}
