/*
 * Looks up EMR_SIGN_ORDER records through DAOWorker.EmrSignOrderDAO from a filter given as an
 * object. The factory accepts exactly three runtime types: a long id, a List<long> of ids or an
 * EmrSignOrderFilterQuery. It has no code-string branch, so a string filter gets no behavior. The
 * chosen behavior's Get returns one EMR_SIGN_ORDER for an id and a list for the other two. On
 * failure it logs the exception, sets HasException on the shared param and returns null.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetSignTempBO.EmrSignOrder.Ev
{
    class EmrSignOrderGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet behavior = null;

            try
            {
                // The type tests use GetType() equality, so a boxed int, an int list or a derived
                // filter query matches none of them.
                if (filter.GetType() == typeof(long))
                {
                    behavior = new EmrSignOrderGetBehaviorId(param, (long)filter);
                }
                //List ID
                else if (filter.GetType() == typeof(List<long>))
                {
                    behavior = new EmrSignOrderGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(EmrSignOrderFilterQuery))
                {
                    behavior = new EmrSignOrderGetBehaviorFilterQuery(param, (EmrSignOrderFilterQuery)filter);
                }
                // This throw makes an unsupported type, including a string code, which has no
                // branch here, take the same path as a null filter.
                if (behavior == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                // A null filter reaches this handler as well, because the first GetType() call
                // throws a NullReferenceException.
                UTILITY.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.ApiHasExeption);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + Inventec.Common.Logging.LogUtil.TraceData("filter", filter), ex);
                behavior = null;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged without setting a bug code, and null is returned.
                Inventec.Common.Logging.LogSystem.Error(ex);
                behavior = null;
            }
            return behavior;
        }
    }

    partial class EmrSignOrderGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrSignOrderFilterQuery filterQuery;
        internal EmrSignOrderGetBehaviorFilterQuery(EmrSignOrderFilterQuery filter) : base()
        {
            this.filterQuery = filter;
        }

        internal EmrSignOrderGetBehaviorFilterQuery(CommonParam param, EmrSignOrderFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_SIGN_ORDER> result = null;
            try
            {
                // A null filterQuery fails inside this call and ends as null with HasException
                // set. Param is passed so the DAO can use it.
                result = DAOWorker.EmrSignOrderDAO.Get(this.filterQuery.Query(), param);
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

    class EmrSignOrderGetBehaviorId : BusinessBase, IGet
    {
        internal EmrSignOrderGetBehaviorId(long id) : base()
        {
            this.filter = id;
        }

        internal EmrSignOrderGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        long filter;
        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_SIGN_ORDER result = null;
            try
            {
                // The id lookup receives an EmrSignOrderFilterQuery with nothing set here, so the
                // id alone picks the row.
                result = DAOWorker.EmrSignOrderDAO.GetById(this.filter, new EmrSignOrderFilterQuery().Query());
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

    class EmrSignOrderGetBehaviorListId : BusinessBase, IGet
    {
        internal EmrSignOrderGetBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrSignOrderGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        List<long> filter;
        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_SIGN_ORDER> result = null;
            try
            {
                // A null id list returns null without running a query and without flagging
                // HasException.
                if (this.filter != null)
                {
                    EmrSignOrderFilterQuery query = new EmrSignOrderFilterQuery();
                    // The list of ids is fed through a new query's IDs property, so it shares the
                    // DAO's general Get with the filter-query behavior.
                    query.IDs = this.filter;
                    result = DAOWorker.EmrSignOrderDAO.Get(query.Query(), param);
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
