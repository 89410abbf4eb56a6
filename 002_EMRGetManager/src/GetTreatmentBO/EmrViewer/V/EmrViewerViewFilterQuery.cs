/*
 * Builds a query description for rows of V_EMR_VIEWER from whichever filter properties the caller
 * has set, and returns it as an EmrViewerSO for the data layer to run. Query turns each set
 * property into one predicate expression in listExpression. It then copies that list, plus the
 * resolved sort field and direction, into the returned object. If anything throws while building,
 * the error is logged and the predicates are replaced by a single comparison of ID against
 * NEGATIVE_ID.
 */
using System;
using System.Collections.Generic;
using Inventec.Common.Logging;
using System.Linq;
using EMR.EFMODEL.DataModels;
using EMR.DAO.StagingObject;
using Inventec.Backend.MANAGER;
using System.Linq.Expressions;
using EMR.Filter;

namespace EMR.GetManager.GetTreatmentBO.EmrViewer.V
{
    /// <summary>
    /// The lambdas built here capture this instance, so each filter property is read when an
    /// expression is evaluated or translated, not at the moment Query adds it.
    /// </summary>
    public class EmrViewerViewFilterQuery : EmrViewerViewFilter
    {
        public EmrViewerViewFilterQuery()
             : base()
        {
            // Query appends to this list and never clears it on success, so calling Query twice on
            // one instance adds every predicate a second time.
            this.listExpression = new List<Expression<Func<V_EMR_VIEWER, bool>>>();

            //OrderBy
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Each block below runs only when its filter value is present. An unset property adds
        /// nothing, so an empty filter yields no predicates at all.
        /// </summary>
        internal EmrViewerSO Query()
        {
            EmrViewerSO obj = new EmrViewerSO();
            // Everything from predicate building to order resolution sits inside this try, so a
            // failure at any step falls through to the replacement predicate in the catch.
            try
            {
                #region ExpressionStandard
                //ID
                if (this.ID != null)
                    this.listExpression.Add(o => o.ID == this.ID.Value);

                //IS_ACTIVE
                if (this.IS_ACTIVE != null)
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);

                //CREATE_TIME_FROM---
                if (this.CREATE_TIME_FROM != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                //CREATE_TIME_FROM__GREATER
                if (this.CREATE_TIME_FROM__GREATER != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);

                //CREATE_TIME_TO---
                if (this.CREATE_TIME_TO != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                //CREATE_TIME_TO__LESS
                if (this.CREATE_TIME_TO__LESS != null)
                    this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);

                //MODIFY_TIME_FROM---
                if (this.MODIFY_TIME_FROM != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                //MODIFY_TIME_FROM__GREATER
                if (this.MODIFY_TIME_FROM__GREATER != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);

                //MODIFY_TIME_TO---
                if (this.MODIFY_TIME_TO != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                //MODIFY_TIME_TO__LESS
                if (this.MODIFY_TIME_TO__LESS != null)
                    this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);

                //CREATOR
                if (!String.IsNullOrEmpty(this.CREATOR))
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);

                //MODIFIER
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                //GROUP_CODE
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                //IDs
                if (this.IDs != null)
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));

                //TREATMENT_ID
                if (this.TREATMENT_ID != null)
                    this.listExpression.Add(o => o.TREATMENT_ID == this.TREATMENT_ID.Value);

                //TREATMENT_IDs
                if (this.TREATMENT_IDs != null)
                    this.listExpression.Add(o => this.TREATMENT_IDs.Contains(o.TREATMENT_ID));

                // The __EXACT string filters skip whitespace-only input, while CREATOR, MODIFIER
                // and GROUP_CODE above skip only null or empty. A value of "  " filters on those
                // three but is ignored here.
                if (!String.IsNullOrWhiteSpace(this.APPROVAL_LOGINNAME__EXACT))
                    this.listExpression.Add(o => o.APPROVAL_LOGINNAME == this.APPROVAL_LOGINNAME__EXACT);

                if (!String.IsNullOrWhiteSpace(this.DEPARTMENT_CODE__EXACT))
                    this.listExpression.Add(o => o.DEPARTMENT_CODE == this.DEPARTMENT_CODE__EXACT);

                if (!String.IsNullOrWhiteSpace(this.REQUEST_LOGINNAME__EXACT))
                    this.listExpression.Add(o => o.REQUEST_LOGINNAME == this.REQUEST_LOGINNAME__EXACT);

                // The HasValue check keeps rows with no APPROVAL_TIME out of the range. Setting
                // both FROM and TO adds two predicates that together bound the value.
                if (this.APPROVAL_TIME_FROM != null)
                    this.listExpression.Add(o => o.APPROVAL_TIME.HasValue && o.APPROVAL_TIME.Value >= this.APPROVAL_TIME_FROM.Value);

                if (this.APPROVAL_TIME_TO != null)
                    this.listExpression.Add(o => o.APPROVAL_TIME.HasValue && o.APPROVAL_TIME.Value <= this.APPROVAL_TIME_TO.Value);

                if (this.FINISH_TIME_FROM != null)
                    this.listExpression.Add(o => o.FINISH_TIME.HasValue && o.FINISH_TIME.Value >= this.FINISH_TIME_FROM.Value);

                if (this.FINISH_TIME_TO != null)
                    this.listExpression.Add(o => o.FINISH_TIME.HasValue && o.FINISH_TIME.Value <= this.FINISH_TIME_TO.Value);

                if (this.REQUEST_FINISH_TIME_FROM != null)
                    this.listExpression.Add(o => o.REQUEST_FINISH_TIME >= this.REQUEST_FINISH_TIME_FROM.Value);

                if (this.REQUEST_FINISH_TIME_TO != null)
                    this.listExpression.Add(o => o.REQUEST_FINISH_TIME <= this.REQUEST_FINISH_TIME_TO.Value);
                //DataStoreCode
                if (!string.IsNullOrWhiteSpace(DATA_STORE_CODE__EXACT))
                    listExpression.Add(o => o.DATA_STORE_CODE == this.DATA_STORE_CODE__EXACT);
                //TreatmentCode
                if (!string.IsNullOrWhiteSpace(TREATMENT_CODE__EXACT))
                    listExpression.Add(o => o.TREATMENT_CODE == this.TREATMENT_CODE__EXACT);
                //IsRequest
                if (this.IS_REQUEST != null)
                {
                    // IS_REQUEST true keeps rows that are neither rejected nor approved. False
                    // keeps rows where either time is set, so a rejected-only row passes false but
                    // not true.
                    if (this.IS_REQUEST.Value)
                    {
                        listExpression.Add(o => o.REJECT_TIME == null && o.APPROVAL_TIME == null);
                    }
                    else
                    {
                        listExpression.Add(o => o.REJECT_TIME != null || o.APPROVAL_TIME != null);
                    }
                }

                // IS_APPROVAL looks only at APPROVAL_TIME. Combined with IS_REQUEST true, a value
                // of true here leaves no row that can match both.
                if (this.IS_APPROVAL != null)
                {
                    if (this.IS_APPROVAL.Value)
                    {
                        listExpression.Add(o => o.APPROVAL_TIME != null);
                    }
                    else
                    {
                        listExpression.Add(o => o.APPROVAL_TIME == null);
                    }
                }

                // IS_DIS_APPROVAL looks only at REJECT_TIME, independent of APPROVAL_TIME.
                if (this.IS_DIS_APPROVAL != null)
                {
                    if (this.IS_DIS_APPROVAL.Value)
                    {
                        listExpression.Add(o => o.REJECT_TIME != null);
                    }
                    else
                    {
                        listExpression.Add(o => o.REJECT_TIME == null);
                    }
                }

                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The property itself is overwritten, so "  Abc " becomes "abc" and the
                    // captured lambda sees the lowered value. The column is lowered as well,
                    // making the match case-insensitive.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // A row matches if the keyword appears anywhere in any one of these eleven
                    // columns.
                    listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(KEY_WORD)
                         || o.APP_MODIFIER.ToLower().Contains(KEY_WORD)
                         || o.APPROVAL_LOGINNAME.ToLower().Contains(KEY_WORD)
                         || o.APPROVAL_USERNAME.ToLower().Contains(KEY_WORD)
                         || o.CREATOR.ToLower().Contains(KEY_WORD)
                         || o.DEPARTMENT_CODE.ToLower().Contains(KEY_WORD)
                         || o.DEPARTMENT_NAME.ToLower().Contains(KEY_WORD)
                         || o.GROUP_CODE.ToLower().Contains(KEY_WORD)
                         || o.MODIFIER.ToLower().Contains(KEY_WORD)
                         || o.REQUEST_LOGINNAME.ToLower().Contains(KEY_WORD)
                         || o.REQUEST_USERNAME.ToLower().Contains(KEY_WORD)
                        );
                }
                #endregion

                // The returned object receives the collected predicates; listExpression itself
                // keeps them too.
                obj.listVEmrViewerExpression.AddRange(listExpression);
                //Properties
                obj.OrderField = OrderProcess.GetOrderField<V_EMR_VIEWER>(this.ORDER_FIELD);
                // ORDER_FIELD and ORDER_DIRECTION are passed as given to the order processor
                // created in the constructor, which resolves them.
                obj.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // Logging comes before the list is rebuilt, so the original exception is recorded
                // even though the caller still gets a normal return value.
                LogSystem.Error(ex);
                // Clearing first drops any predicates already copied in, so only the replacement
                // predicate below remains.
                obj.listVEmrViewerExpression.Clear();
                obj.listVEmrViewerExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            // The result is returned on both paths; callers get no exception and only see the
            // replacement predicate in the failure case.
            return obj;
        }
    }
}
