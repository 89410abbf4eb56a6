/*
 * Builds the query for EMR_CONFIG rows: each filter property that holds a value becomes one LINQ
 * condition, and the conditions are returned with the ordering in an EmrConfigSO. The constructor
 * sets up the condition list and the order processor that Query needs. Besides the common ID,
 * activity, time and user fields, the filter can match KEY exactly or search a keyword across the
 * text columns, including KEY and VALUE. On an exception Query logs it and returns a single
 * NEGATIVE_ID condition instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetConfigBO.EmrConfig.Ev
{
    public class EmrConfigFilterQuery : EmrConfigFilter
    {
        public EmrConfigFilterQuery()
        {
            // The condition list lives on the instance and only grows during Query.
            this.listExpression = new List<Expression<Func<EMR_CONFIG, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrConfigSO Query()
        {
            EmrConfigSO result = new EmrConfigSO();
            try
            {
                if (this.ID.HasValue)
                {
                    // Each lambda captures this, so a property changed after Query but before the
                    // DAO evaluates the expression changes what is compared.
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // The lower bounds are CREATE_TIME_FROM (>=) and CREATE_TIME_FROM__GREATER
                    // (>); the upper bounds below are TO (<=) and TO__LESS (<). Setting both forms
                    // of one bound adds both conditions.
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }
                // Null or empty skips the condition, but whitespace does not. A MODIFIER of " " is
                // compared exactly.
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }
                // A null list adds nothing; an empty list matches no rows.
                if (this.IDs != null)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                // KEY__EXACT is compared as given, without trimming or case change. A
                // whitespace-only value adds nothing.
                if (!string.IsNullOrWhiteSpace(this.KEY__EXACT))
                {
                    this.listExpression.Add(o => o.KEY == this.KEY__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The filter's KEY_WORD is overwritten with its lowered, trimmed form. For
                    // example, " MaxSize " becomes "maxsize", which is then found inside any
                    // listed column, VALUE included, regardless of case.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    this.listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.KEY.ToLower().Contains(this.KEY_WORD)
                        || o.VALUE.ToLower().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD));
                }

                result.listEmrConfigExpression.AddRange(this.listExpression);
                // The ordering is computed after the conditions are copied. A failure here leaves
                // the copied conditions for the catch to clear.
                result.OrderField = this.OrderProcess.GetOrderField<EMR_CONFIG>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // Logged only: no flag is set and nothing is rethrown, so the caller learns of the
                // failure only through the empty result of the NEGATIVE_ID condition.
                LogSystem.Error(ex);
                // Drop any partly built conditions: the query must match nothing.
                result.listEmrConfigExpression.Clear();
                result.listEmrConfigExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
