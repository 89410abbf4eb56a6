/*
 * Builds an EmrOfflineSignSO query object from the filter fields of an EMR_OFFLINE_SIGN filter.
 * The constructor prepares an empty predicate list and an order processor. Query then appends one
 * lambda for each filter value that is set, copies the list into the result, and resolves the
 * order field and direction. If any step throws, the error is logged and the predicates are
 * replaced by a single match on NEGATIVE_ID.
 */
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EMR.GetManager.GetDocumentBO.EmrOfflineSign.Ev
{
    public class EmrOfflineSignFilterQuery : EmrOfflineSignFilter
    {
        public EmrOfflineSignFilterQuery()
            : base()
        {
            // Query only appends to this list, so it must exist before Query runs. It starts
            // empty, so a filter with nothing set produces no predicates.
            this.listExpression = new List<Expression<Func<EMR_OFFLINE_SIGN, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }
        #region EF Query
        internal EmrOfflineSignSO Query()
        {
            EmrOfflineSignSO result = new EmrOfflineSignSO();
            try
            {
                #region EXPRESSION
                // Each lambda captures this, so the filter values are read when the expression is
                // evaluated, not when it is added. Changing a field after Query therefore changes
                // what the stored predicate tests.
                if (this.ID.HasValue)
                {
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                // The plain FROM and TO bounds are inclusive and the __GREATER and __LESS ones are
                // strict. A row whose CREATE_TIME equals the bound passes CREATE_TIME_FROM but
                // fails CREATE_TIME_FROM__GREATER. Both may be set at once, which adds two
                // predicates.
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                }

                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                }

                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                }

                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
                }

                // Null or empty strings add no predicate. A non-empty string must match exactly.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                // A list that is not null but empty still adds a Contains predicate, which no row
                // satisfies. Such a filter yields no rows instead of no filtering.
                if (this.IDs != null)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.SIGN_ID.HasValue)
                {
                    this.listExpression.Add(o => o.SIGN_ID == this.SIGN_ID.Value);
                }
                if (this.SIGN_IDs != null)
                {
                    this.listExpression.Add(o => this.SIGN_IDs.Contains(o.SIGN_ID));
                }

                if (this.SIGN_STT_ID.HasValue)
                {
                    this.listExpression.Add(o => o.SIGN_STT_ID == this.SIGN_STT_ID.Value);
                }
                if (this.SIGN_STT_IDs != null)
                {
                    this.listExpression.Add(o => this.SIGN_STT_IDs.Contains(o.SIGN_STT_ID));
                }

                if (this.TDL_DOCUMENT_ID.HasValue)
                {
                    this.listExpression.Add(o => o.TDL_DOCUMENT_ID == this.TDL_DOCUMENT_ID.Value);
                }
                if (this.TDL_DOCUMENT_IDs != null)
                {
                    this.listExpression.Add(o => this.TDL_DOCUMENT_IDs.Contains(o.TDL_DOCUMENT_ID));
                }

                // AddRange copies the predicates into the result's own list, so clearing that list
                // in the catch block leaves listExpression unchanged.
                result.listEmrOfflineSignExpression.AddRange(this.listExpression);

                #endregion

                #region ORDER
                // Ordering is resolved after the predicates are copied. An exception here still
                // reaches the catch block, which discards those predicates.
                result.OrderField = OrderProcess.GetOrderField<EMR_OFFLINE_SIGN>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
                #endregion
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first drops any predicates copied before the failure, so only the
                // fallback predicate remains.
                result.listEmrOfflineSignExpression.Clear();
                result.listEmrOfflineSignExpression.Add(o => o.ID == NEGATIVE_ID);//Tra ve trong
            }
            return result;
        }
        #endregion
    }
}
