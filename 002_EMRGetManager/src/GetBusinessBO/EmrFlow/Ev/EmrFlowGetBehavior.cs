/*
 * Resolves EMR_FLOW lookups through DAOWorker.EmrFlowDAO. The factory picks an IGet behavior from
 * the filter's exact runtime type: a long, a List<long>, a string code or an EmrFlowFilterQuery.
 * The caller runs that behavior's Get, which returns a single EMR_FLOW for id and code lookups and
 * a List<EMR_FLOW> for the other two. The CommonParam passed to the factory is stored in each
 * behavior. Failures inside Get are logged, recorded in HasException and turned into a null result
 * instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Backend.MANAGER;
using EMR.Filter;
using EMR.DAO.Base;

namespace EMR.GetManager.GetBusinessBO.EmrFlow.Ev
{
    class EmrFlowGetBehaviorCode : BusinessBase, IGet
    {
        internal EmrFlowGetBehaviorCode(string code) : base()
        {
            this.filter = code;
        }

        internal EmrFlowGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        string filter;
        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_FLOW result = null;
            try
            {
                // A freshly constructed EmrFlowFilterQuery carries no conditions set here, so the
                // match rests on the code alone. Param does not reach the DAO in this call.
                result = DAOWorker.EmrFlowDAO.GetByCode(this.filter, new EmrFlowFilterQuery().Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // A caught failure returns null just like a missing row, so this flag is the only
                // signal that the query failed.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }

    class EmrFlowGetBehaviorFactory
    {
        /// <summary>
        /// Matching is by exact runtime type. For example, passing (int)7 fails every test because
        /// a boxed int is not typeof(long), and an object derived from EmrFlowFilterQuery is
        /// rejected the same way.
        /// </summary>
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet behavior = null;

            try
            {
                if (filter.GetType() == typeof(long))
                {
                    behavior = new EmrFlowGetBehaviorId(param, (long)filter);
                }
                //List ID
                else if (filter.GetType() == typeof(List<long>))
                {
                    behavior = new EmrFlowGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    behavior = new EmrFlowGetBehaviorCode(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrFlowFilterQuery))
                {
                    behavior = new EmrFlowGetBehaviorFilterQuery(param, (EmrFlowFilterQuery)filter);
                }
                // Forcing an exception when no branch matched makes an unsupported filter take the
                // same bug-code-and-log route as a null filter.
                if (behavior == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                // A null filter lands here as well, because filter.GetType() in the first test
                // throws a NullReferenceException before any branch runs.
                UTILITY.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.ApiHasExeption);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + Inventec.Common.Logging.LogUtil.TraceData("filter", filter), ex);
                behavior = null;
            }
            catch (Exception ex)
            {
                // Exceptions other than NullReferenceException are only logged, and no bug code is
                // recorded.
                Inventec.Common.Logging.LogSystem.Error(ex);
                behavior = null;
            }
            return behavior;
        }
    }

    partial class EmrFlowGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrFlowFilterQuery filterQuery;
        internal EmrFlowGetBehaviorFilterQuery(EmrFlowFilterQuery filter) : base()
        {
            this.filterQuery = filter;
        }

        internal EmrFlowGetBehaviorFilterQuery(CommonParam param, EmrFlowFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_FLOW> result = null;
            try
            {
                // A null filterQuery throws here and is caught below as a failed query. This call
                // and the list-of-ids call hand param to the DAO.
                result = DAOWorker.EmrFlowDAO.Get(this.filterQuery.Query(), param);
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

    class EmrFlowGetBehaviorId : BusinessBase, IGet
    {
        internal EmrFlowGetBehaviorId(long id) : base()
        {
            this.filter = id;
        }

        internal EmrFlowGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        long filter;
        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_FLOW result = null;
            try
            {
                // The id lookup uses a blank EmrFlowFilterQuery, so no extra conditions narrow the
                // id match.
                result = DAOWorker.EmrFlowDAO.GetById(this.filter, new EmrFlowFilterQuery().Query());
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

    class EmrFlowGetBehaviorListId : BusinessBase, IGet
    {
        internal EmrFlowGetBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrFlowGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        List<long> filter;
        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_FLOW> result = null;
            try
            {
                // When the list is null, no query runs and null comes back with HasException left
                // untouched.
                if (this.filter != null)
                {
                    EmrFlowFilterQuery query = new EmrFlowFilterQuery();
                    // The ids travel through a new query's IDs property, which reuses the DAO's
                    // general Get instead of a separate list method.
                    query.IDs = this.filter;
                    result = DAOWorker.EmrFlowDAO.Get(query.Query(), param);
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
