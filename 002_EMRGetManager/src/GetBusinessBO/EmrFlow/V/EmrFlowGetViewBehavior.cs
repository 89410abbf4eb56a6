/*
 * Reads the V_EMR_FLOW view through the view methods of DAOWorker.EmrFlowDAO instead of its table
 * methods. The factory dispatches on the filter's exact runtime type. A string becomes a code
 * lookup returning one V_EMR_FLOW, an EmrFlowViewFilterQuery becomes a list query, and a long or a
 * List<long> goes to the id-based view behaviors. Both Get implementations shown catch their own
 * exceptions, log them, set HasException on the shared param and return null.
 */
using System;
using System.Collections.Generic;
using Inventec.Core;
using Inventec.Backend.MANAGER;
using EMR.EFMODEL.DataModels;
using EMR.DAO.Base;
using EMR.Filter;

namespace EMR.GetManager.GetBusinessBO.EmrFlow.V
{
    //View Code
    class EmrFlowGetViewBehaviorCode : BusinessBase, IGet
    {
        internal EmrFlowGetViewBehaviorCode(string code) : base()
        {
            this.filter = code;
        }

        internal EmrFlowGetViewBehaviorCode(CommonParam param, string code)
            : base(param)
        {
            this.filter = code;
        }

        string filter;
        object IGet.Get()
        {
            V_EMR_FLOW result = null;
            try
            {
                // A blank EmrFlowViewFilterQuery is passed, so only the code selects the view row,
                // and param is not given to the DAO.
                result = DAOWorker.EmrFlowDAO.GetViewByCode(this.filter, new EmrFlowViewFilterQuery().Query());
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
    class EmrFlowGetViewBehaviorFactory
    {
        internal static IGet MakeIGet(CommonParam param, object filter)
        {
            IGet behavior = null;

            try
            {
                // Only exact types are accepted. A plain EmrFlowFilterQuery, the table filter,
                // does not match the EmrFlowViewFilterQuery test below and yields no behavior.
                if (filter.GetType() == typeof(long))
                {
                    behavior = new EmrFlowGetViewBehaviorId(param, (long)filter);
                }
                //List ID
                else if (filter.GetType() == typeof(List<long>))
                {
                    behavior = new EmrFlowGetViewBehaviorListId(param, (List<long>)filter);
                }
                else if (filter.GetType() == typeof(string))
                {
                    behavior = new EmrFlowGetViewBehaviorCode(param, filter.ToString());
                }
                else if (filter.GetType() == typeof(EmrFlowViewFilterQuery))
                {
                    behavior = new EmrFlowGetViewBehaviorFilterQuery(param, (EmrFlowViewFilterQuery)filter);
                }
                // An unmatched type is made to throw so that it shares the bug-code handler with a
                // null filter.
                if (behavior == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                // A null filter reaches this catch too.
                UTILITY.BugUtil.SetBugCode(param, LibraryBug.Bug.Enum.ApiHasExeption);
                // filter?.GetType() keeps this log call from failing a second time when filter is
                // null.
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + filter?.GetType() + Inventec.Common.Logging.LogUtil.TraceData("filter", filter), ex);
                behavior = null;
            }
            catch (Exception ex)
            {
                // Any other exception is logged only, without a bug code, and the factory returns
                // null.
                Inventec.Common.Logging.LogSystem.Error(ex);
                behavior = null;
            }
            return behavior;
        }
    }
    
    partial class EmrFlowGetViewBehaviorFilterQuery : BusinessBase, IGet
    {
        private EmrFlowViewFilterQuery filterQuery;
        internal EmrFlowGetViewBehaviorFilterQuery(EmrFlowViewFilterQuery filter) : base()
        {
            this.filterQuery = filter;
        }

        internal EmrFlowGetViewBehaviorFilterQuery(CommonParam param, EmrFlowViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        object IGet.Get()
        {
            List<V_EMR_FLOW> result = null;
            try
            {
                // If filterQuery is null, Query() throws and the catch turns it into a null result
                // with HasException set.
                result = DAOWorker.EmrFlowDAO.GetView(this.filterQuery.Query(), param);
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
