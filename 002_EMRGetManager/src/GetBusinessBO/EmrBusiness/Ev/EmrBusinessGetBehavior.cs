/*
 * Looks up EMR_BUSINESS records through DAOWorker.EmrBusinessDAO from a filter whose type is only
 * known at runtime. The factory checks the filter's exact runtime type and builds the matching
 * IGet behavior: one for a single id, one for a list of ids, one for a code string and one for a
 * prepared filter query. The caller then calls IGet.Get, which runs the query and returns either
 * one entity or a list as a plain object. All four behaviors share the CommonParam given to the
 * factory. On an exception they log it, set param.HasException and return null, so a caller must
 * check the flag as well as the result.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Backend.MANAGER;
using EMR.Filter;
using EMR.DAO.Base;

namespace EMR.GetManager.GetBusinessBO.EmrBusiness.Ev
{
    class EmrBusinessGetBehaviorCode : BusinessBase, IGet
    {
        internal EmrBusinessGetBehaviorCode(string code) : base()
        {
            this.filter = code;
        }

        internal EmrBusinessGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        string filter;
        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_BUSINESS result = null;
            try
            {
                // The code lookup gets a newly built EmrBusinessFilterQuery with nothing set, so
                // only the code selects the row. Param is not handed to the DAO here, unlike in
                // the list queries.
                result = DAOWorker.EmrBusinessDAO.GetByCode(this.filter, new EmrBusinessFilterQuery().Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Null is also the result when nothing matches, so this flag is how a caller tells
                // a failed query from an empty one.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }

    class EmrBusinessGetBehaviorFactory
    {
        /// <summary>
        /// The factory compares GetType() for equality, not assignability, so only exact types
        /// match. A boxed int such as 5 instead of 5L, a List&lt;int&gt;, a long[] or a subclass of
        /// EmrBusinessFilterQuery produces no behavior and ends in the bug-code path below.
        /// </summary>
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet behavior = null;

            try
            {
                if (filter.GetType() == typeof(long))
                {
                    behavior = new EmrBusinessGetBehaviorId(param, (long)filter);
                }
                //List ID
                else if (filter.GetType() == typeof(List<long>))
                {
                    behavior = new EmrBusinessGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    behavior = new EmrBusinessGetBehaviorCode(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrBusinessFilterQuery))
                {
                    behavior = new EmrBusinessGetBehaviorFilterQuery(param, (EmrBusinessFilterQuery)filter);
                }
                // This throw sends an unrecognised filter type into the same handler as a null
                // filter, so both set the ApiHasExeption bug code on param.
                if (behavior == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                // A null filter also ends here.
                UTILITY.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.ApiHasExeption);
                // The null-conditional GetType() keeps this log call from throwing again when
                // filter is null.
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + Inventec.Common.Logging.LogUtil.TraceData("filter", filter), ex);
                behavior = null;
            }
            catch (Exception ex)
            {
                // Any other exception is only logged, and null is returned; unlike the handler
                // above, no bug code is set on param.
                Inventec.Common.Logging.LogSystem.Error(ex);
                behavior = null;
            }
            return behavior;
        }
    }

    partial class EmrBusinessGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrBusinessFilterQuery filterQuery;
        internal EmrBusinessGetBehaviorFilterQuery(EmrBusinessFilterQuery filter) : base()
        {
            this.filterQuery = filter;
        }

        internal EmrBusinessGetBehaviorFilterQuery(CommonParam param, EmrBusinessFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_BUSINESS> result = null;
            try
            {
                // A null filterQuery throws a NullReferenceException here. It is caught below, so
                // the caller sees null with HasException set rather than an exception.
                result = DAOWorker.EmrBusinessDAO.Get(this.filterQuery.Query(), param);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }

    class EmrBusinessGetBehaviorId : BusinessBase, IGet
    {
        internal EmrBusinessGetBehaviorId(long id) : base()
        {
            this.filter = id;
        }

        internal EmrBusinessGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        long filter;
        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_BUSINESS result = null;
            try
            {
                // As in the code lookup, a blank filter query is passed, so the id alone decides
                // the match.
                result = DAOWorker.EmrBusinessDAO.GetById(this.filter, new EmrBusinessFilterQuery().Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }

    class EmrBusinessGetBehaviorListId : BusinessBase, IGet
    {
        internal EmrBusinessGetBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrBusinessGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        List<long> filter;
        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_BUSINESS> result = null;
            try
            {
                // A null id list skips the query entirely and returns null without setting
                // HasException.
                if (this.filter != null)
                {
                    EmrBusinessFilterQuery query = new EmrBusinessFilterQuery();
                    // The ids are wrapped in a new query's IDs, so the list-of-ids path runs the
                    // same DAO Get call as the filter-query behavior.
                    query.IDs = this.filter;
                    result = DAOWorker.EmrBusinessDAO.Get(query.Query(), param);
                }

            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }
}
