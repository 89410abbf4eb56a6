/*
 * Turns the filter values set on an EmrSignOrderFilter into a staging object for reading
 * EMR_SIGN_ORDER rows. Query adds one predicate to the inherited expression list for each filter
 * value that is set, then copies the whole list into the result. It also resolves the order field
 * and direction through the order processor. Unset values add nothing, so an empty filter yields
 * no predicates. If building fails, the result holds only an ID predicate on NEGATIVE_ID instead
 * of a partial filter.
 */
using EMR.DAO.Base;
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EMR.GetManager.GetSignTempBO.EmrSignOrder.Ev
{
    public class EmrSignOrderFilterQuery : EmrSignOrderFilter
    {
        public EmrSignOrderFilterQuery()
        {
            // Query appends to this list, so the constructor must run first; a fresh list per
            // instance keeps predicates from other filter objects out.
            base.listExpression = new List<Expression<Func<EMR_SIGN_ORDER, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Calling Query twice on one instance adds the same predicates again, because
        /// listExpression is never cleared on the normal path.
        /// </summary>
        internal EmrSignOrderSO Query()
        {
            EmrSignOrderSO result = new EmrSignOrderSO();
            try
            {
                #region Common

                if (this.ID.HasValue)
                {
                    // The lambdas capture this, so each filter value is read when the expression
                    // is evaluated, not when it is added; changing the filter after Query changes
                    // the predicates.
                    base.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    base.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                // Inclusive and exclusive bounds are independent, so setting both CREATE_TIME_FROM
                // and CREATE_TIME_FROM__GREATER adds two separate predicates.
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    base.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    base.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    base.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    base.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    base.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    base.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    base.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    base.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }

                // Empty strings count as unset, so these checks cannot select rows whose CREATOR
                // or MODIFIER is empty.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    base.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    base.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                {
                    base.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                #endregion

                #region Other

                // A non-null but empty list still adds a predicate, and Contains on an empty list
                // matches no row.
                if (this.IDs != null)
                {
                    base.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.SIGN_TEMP_ID.HasValue)
                {
                    base.listExpression.Add(o => o.SIGN_TEMP_ID == this.SIGN_TEMP_ID.Value);
                }
                if (this.SIGN_TEMP_IDs != null)
                {
                    base.listExpression.Add(o => this.SIGN_TEMP_IDs.Contains(o.SIGN_TEMP_ID));
                }

                if (this.SIGNER_ID.HasValue)
                {
                    // SIGNER_ID is nullable on the row, so rows without a signer never match
                    // either signer filter.
                    base.listExpression.Add(o => o.SIGNER_ID.HasValue && o.SIGNER_ID.Value == this.SIGNER_ID.Value);
                }
                if (this.SIGNER_IDs != null)
                {
                    base.listExpression.Add(o => o.SIGNER_ID.HasValue && this.SIGNER_IDs.Contains(o.SIGNER_ID.Value));
                }

                if (this.IS_PATIENT_SIGN.HasValue)
                {
                    if (this.IS_PATIENT_SIGN.Value)
                    {
                        this.listExpression.Add(o => o.IS_PATIENT_SIGN.HasValue && o.IS_PATIENT_SIGN.Value == 1);
                    }
                    else
                    {
                        // False selects rows where the flag is null or any value other than 1, for
                        // example 0 or 2.
                        this.listExpression.Add(o => !o.IS_PATIENT_SIGN.HasValue || o.IS_PATIENT_SIGN.Value != 1);
                    }
                }

                if (!string.IsNullOrWhiteSpace(KEY_WORD))
                {
                    // KEY_WORD is overwritten in place, so " Abc " becomes "abc" and the caller
                    // sees that value after Query returns.
                    KEY_WORD = KEY_WORD.ToLower().Trim();
                    // Case-insensitive substring match across five text columns; a hit in any one
                    // of them is enough.
                    listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(this.KEY_WORD) || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD) || o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD));
                }

                #endregion

                result.listEmrSignOrderExpression.AddRange(listExpression);

                result.OrderField = this.OrderProcess.GetOrderField<EMR_SIGN_ORDER>(base.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(base.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result.listEmrSignOrderExpression.Clear();
                // The partial predicate list is dropped and replaced with a single equality on
                // NEGATIVE_ID, so the read runs with that ID check rather than a half-built
                // filter.
                result.listEmrSignOrderExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
