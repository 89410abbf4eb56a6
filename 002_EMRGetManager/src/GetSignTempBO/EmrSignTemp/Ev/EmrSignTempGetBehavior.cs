/*
 * Looks up EMR_SIGN_TEMP records through DAOWorker.EmrSignTempDAO from a filter passed as an
 * object. The factory tests the filter's exact runtime type and builds one of four IGet behaviors:
 * an id, a list of ids, a code string or an EmrSignTempFilterQuery. The caller then invokes Get,
 * which returns one EMR_SIGN_TEMP for the id and code lookups and a List<EMR_SIGN_TEMP> otherwise.
 * Every behavior keeps the CommonParam given to the factory. When its query throws, it logs the
 * exception, sets HasException and returns null instead of rethrowing.
 */
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Core;
using System;
using System.Collections.Generic;

namespace EMR.GetManager.GetSignTempBO.EmrSignTemp.Ev
{
    class EmrSignTempGetBehaviorCode : BusinessBase, IGet
    {
        internal EmrSignTempGetBehaviorCode(string code) : base()
        {
            this.filter = code;
        }

        internal EmrSignTempGetBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        string filter;
        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_SIGN_TEMP result = null;
            try
            {
                // The code lookup passes a freshly built EmrSignTempFilterQuery with nothing set
                // here, so only the code decides the match, and param is not handed to the DAO.
                result = DAOWorker.EmrSignTempDAO.GetByCode(this.filter, new EmrSignTempFilterQuery().Query());
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Because a missing row also yields null, this flag is how callers detect that the
                // lookup itself failed.
                param.HasException = true;
                result = null;
            }
            return result;
        }
    }

    class EmrSignTempGetBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet behavior = null;

            try
            {
                // Type tests are exact equality checks, so a boxed int, a List<int> or a subclass
                // of EmrSignTempFilterQuery matches no branch.
                if (filter.GetType() == typeof(long))
                {
                    behavior = new EmrSignTempGetBehaviorId(param, (long)filter);
                }
                //List ID
                else if (filter.GetType() == typeof(List<long>))
                {
                    behavior = new EmrSignTempGetBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    // A direct cast is enough because the enclosing test has already proved the
                    // runtime type is string.
                    behavior = new EmrSignTempGetBehaviorCode(param, (string)filter);
                }
                else if (filter.GetType() == typeof(EmrSignTempFilterQuery))
                {
                    behavior = new EmrSignTempGetBehaviorFilterQuery(param, (EmrSignTempFilterQuery)filter);
                }
                // The throw turns an unsupported filter type into the same bug-code path that a
                // null filter takes.
                if (behavior == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                // A null filter also lands here.
                UTILITY.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.ApiHasExeption);
                // The null-conditional GetType() lets this log line run even when filter is null.
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + Inventec.Common.Logging.LogUtil.TraceData("filter", filter), ex);
                behavior = null;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and null is returned, but no bug code is written
                // to param.
                Inventec.Common.Logging.LogSystem.Error(ex);
                behavior = null;
            }
            return behavior;
        }
    }

    partial class EmrSignTempGetBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrSignTempFilterQuery filterQuery;
        internal EmrSignTempGetBehaviorFilterQuery(EmrSignTempFilterQuery filter) : base()
        {
            this.filterQuery = filter;
        }

        internal EmrSignTempGetBehaviorFilterQuery(CommonParam param, EmrSignTempFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_SIGN_TEMP> result = null;
            try
            {
                // A null filterQuery makes Query() throw, which the catch reports as HasException
                // with a null result. Param is passed to the DAO in this call.
                result = DAOWorker.EmrSignTempDAO.Get(this.filterQuery.Query(), param);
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

    class EmrSignTempGetBehaviorId : BusinessBase, IGet
    {
        internal EmrSignTempGetBehaviorId(long id) : base()
        {
            this.filter = id;
        }

        internal EmrSignTempGetBehaviorId(CommonParam param, long id)
            : base(param)
        {
            this.filter = id;
        }

        long filter;
        object IGet.Get()
        {
            EMR.EFMODEL.DataModels.EMR_SIGN_TEMP result = null;
            try
            {
                // As with the code lookup, a blank filter query is supplied, so only the id
                // narrows the result.
                result = DAOWorker.EmrSignTempDAO.GetById(this.filter, new EmrSignTempFilterQuery().Query());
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

    class EmrSignTempGetBehaviorListId : BusinessBase, IGet
    {
        internal EmrSignTempGetBehaviorListId(List<long> ids)
            : base()
        {
            this.filter = ids;
        }

        internal EmrSignTempGetBehaviorListId(CommonParam param, List<long> ids)
            : base(param)
        {
            this.filter = ids;
        }

        List<long> filter;
        object IGet.Get()
        {
            List<EMR.EFMODEL.DataModels.EMR_SIGN_TEMP> result = null;
            try
            {
                // A null list returns null without querying and without setting HasException.
                if (this.filter != null)
                {
                    EmrSignTempFilterQuery query = new EmrSignTempFilterQuery();
                    // The id list is placed on a new query's IDs, so this behavior uses the same
                    // DAO Get as the filter-query behavior.
                    query.IDs = this.filter;
                    result = DAOWorker.EmrSignTempDAO.Get(query.Query(), param);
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
