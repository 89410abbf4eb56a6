/*
 * Reads the V_EMR_SIGN_ORDER view through the view methods of DAOWorker.EmrSignOrderDAO. The
 * factory maps the filter's exact runtime type to one of three behaviors: a long id, a List<long>
 * of ids or an EmrSignOrderViewFilterQuery. Strings and table-side filter queries are not
 * accepted. The id behavior returns a single V_EMR_SIGN_ORDER, and the other two return a
 * List<V_EMR_SIGN_ORDER>. Each Get logs any exception, sets HasException on the shared param and
 * returns null.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetSignTempBO.EmrSignOrder.V
{
    class EmrSignOrderGetViewBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet behavior = null;

            try
            {
                // Exact type equality is required, so for example 12 passed as an int instead of
                // 12L selects no behavior.
                if (filter.GetType() == typeof(long))
                {
                    behavior = new EmrSignOrderGetViewBehaviorId(param, (long)filter);
                }
                //List ID
                else if (filter.GetType() == typeof(List<long>))
                {
                    behavior = new EmrSignOrderGetViewBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrSignOrderViewFilterQuery))
                {
                    behavior = new EmrSignOrderGetViewBehaviorFilterQuery(param, (EmrSignOrderViewFilterQuery)filter);
                }
                // The forced exception routes every unmatched filter into the bug-code handler
                // that also catches a null filter.
                if (behavior == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                // A null filter arrives here as well, since filter.GetType() on null throws a
                // NullReferenceException.
                UTILITY.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.ApiHasExeption);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + Inventec.Common.Logging.LogUtil.TraceData("filter", filter), ex);
                behavior = null;
            }
            catch (Exception ex)
            {
                // Unexpected exceptions of other kinds are logged only, with no bug code recorded.
                Inventec.Common.Logging.LogSystem.Error(ex);
                behavior = null;
            }
            return behavior;
        }
    }

    partial class EmrSignOrderGetViewBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrSignOrderViewFilterQuery filterQuery;
        internal EmrSignOrderGetViewBehaviorFilterQuery(EmrSignOrderViewFilterQuery filter) : base()
        {
            this.filterQuery = filter;
        }

        internal EmrSignOrderGetViewBehaviorFilterQuery(CommonParam param, EmrSignOrderViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<V_EMR_SIGN_ORDER> result = null;
            try
            {
                // Query() on a null filterQuery throws, and the catch below reports it through
                // HasException with a null result.
                result = DAOWorker.EmrSignOrderDAO.GetView(this.filterQuery.Query(), param);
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

    class EmrSignOrderGetViewBehaviorId : BusinessBase, IGet
    {
        internal EmrSignOrderGetViewBehaviorId(long id) : base()
        {
            this.filter = id;
        }

        internal EmrSignOrderGetViewBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        long filter;
        object IGet.Get()
        {
            V_EMR_SIGN_ORDER result = null;
            try
            {
                // A new EmrSignOrderViewFilterQuery with nothing set is used, so the id is the
                // only condition. Param is not passed to this DAO call.
                result = DAOWorker.EmrSignOrderDAO.GetViewById(this.filter, new EmrSignOrderViewFilterQuery().Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Null also means no row was found, so this flag distinguishes a failed read from
                // a missing one.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }

    class EmrSignOrderGetViewBehaviorListId : BusinessBase, IGet
    {
        internal EmrSignOrderGetViewBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrSignOrderGetViewBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        List<long> filter;
        object IGet.Get()
        {
            List<V_EMR_SIGN_ORDER> result = null;
            try
            {
                // With a null list no view query is made, and null is returned without flagging an
                // error.
                if (this.filter != null)
                {
                    EmrSignOrderViewFilterQuery query = new EmrSignOrderViewFilterQuery();
                    // The ids go through a view query's IDs property, so this behavior relies on
                    // the same GetView call as the filter-query behavior.
                    query.IDs = this.filter;
                    result = DAOWorker.EmrSignOrderDAO.GetView(query.Query(), param);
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
