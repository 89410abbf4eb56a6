/*
 * Turns the criteria set on an EmrViewerFilter into LINQ predicates over EMR_VIEWER rows. It packs
 * them, with the resolved sort field and direction, into an EmrViewerSO. Query checks the criteria
 * in a fixed order and appends one predicate for each criterion that is set, so a filter with
 * nothing set yields an empty list. Only the keyword criterion joins several columns with OR
 * inside one predicate. Any exception is logged and replaced by one predicate meant to match no
 * row, so the caller gets a result object rather than an exception.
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

namespace EMR.GetManager.GetTreatmentBO.EmrViewer.Ev
{
    public class EmrViewerFilterQuery : EmrViewerFilter
    {
        /// <summary>
        /// Gives each instance its own empty predicate list and its own order processor, which
        /// Query later uses to resolve ORDER_FIELD and ORDER_DIRECTION.
        /// </summary>
        public EmrViewerFilterQuery()
        {
            this.listExpression = new List<Expression<Func<EMR_VIEWER, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Every lambda captures this, so each property is read when the predicate is evaluated or
        /// translated, not when it is added; changing the filter after Query returns changes what
        /// the returned predicates test. The list is never cleared here, so a second call on the
        /// same instance appends each predicate again.
        /// </summary>
        internal EmrViewerSO Query()
        {
            EmrViewerSO result = new EmrViewerSO();
            try
            {
                if (this.ID.HasValue)
                {
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                // CREATE_TIME is nullable and a lifted comparison with null is false, so once any
                // time bound is set, rows with no CREATE_TIME drop out. Inclusive and strict
                // bounds can both be set and both are appended: FROM = 100 with FROM__GREATER =
                // 100 keeps only values above 100.
                if (this.CREATE_TIME_FROM.HasValue)
                {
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
                // These three use IsNullOrEmpty, so a value of only spaces still adds an equality
                // test that must match exactly, whereas the __EXACT criteria below use
                // IsNullOrWhiteSpace and skip such a value.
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
                if (this.TREATMENT_ID.HasValue)
                {
                    this.listExpression.Add(o => o.TREATMENT_ID == this.TREATMENT_ID.Value);
                }
                // If TREATMENT_ID is also set, both predicates are appended; nothing here
                // reconciles a single id with the list.
                if (this.TREATMENT_IDs != null)
                {
                    this.listExpression.Add(o => this.TREATMENT_IDs.Contains(o.TREATMENT_ID));
                }
                if (!string.IsNullOrWhiteSpace(this.REQUEST_LOGINNAME__EXACT))
                {
                    this.listExpression.Add(o => o.REQUEST_LOGINNAME == this.REQUEST_LOGINNAME__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.DEPARTMENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.DEPARTMENT_CODE == this.DEPARTMENT_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.APPROVAL_LOGINNAME__EXACT))
                {
                    this.listExpression.Add(o => o.APPROVAL_LOGINNAME == this.APPROVAL_LOGINNAME__EXACT);
                }
                // REQUEST_FINISH_TIME is a required column, so it is compared directly; the
                // FINISH_TIME and APPROVAL_TIME bounds below test HasValue first, so rows where
                // those are still null never pass a bound on them.
                if (this.REQUEST_FINISH_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.REQUEST_FINISH_TIME >= this.REQUEST_FINISH_TIME_FROM.Value);
                }
                if (this.REQUEST_FINISH_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.REQUEST_FINISH_TIME <= this.REQUEST_FINISH_TIME_TO.Value);
                }
                if (this.FINISH_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.FINISH_TIME.HasValue && o.FINISH_TIME.Value >= this.FINISH_TIME_FROM.Value);
                }
                if (this.FINISH_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.FINISH_TIME.HasValue && o.FINISH_TIME.Value <= this.FINISH_TIME_TO.Value);
                }
                if (this.APPROVAL_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.APPROVAL_TIME.HasValue && o.APPROVAL_TIME.Value >= this.APPROVAL_TIME_FROM.Value);
                }
                if (this.APPROVAL_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.APPROVAL_TIME.HasValue && o.APPROVAL_TIME.Value <= this.APPROVAL_TIME_TO.Value);
                }
                // KEY_WORD is overwritten with its lower-cased, trimmed form before the predicate
                // is built, so the captured value is already normalised: "  ABC " becomes "abc",
                // and a row is kept when any listed column, lower-cased, contains "abc" anywhere.
                // The whitespace check runs first, so the trimmed keyword is never empty.
                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    this.listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.APPROVAL_LOGINNAME.ToLower().Contains(this.KEY_WORD)
                        || o.APPROVAL_USERNAME.ToLower().Contains(this.KEY_WORD)
                        || o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.DEPARTMENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.DEPARTMENT_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.REQUEST_LOGINNAME.ToLower().Contains(this.KEY_WORD)
                        || o.REQUEST_USERNAME.ToLower().Contains(this.KEY_WORD));
                }

                result.listEmrViewerExpression.AddRange(this.listExpression);
                // Resolving the requested field and direction is left to the processor created in
                // the constructor.
                result.OrderField = this.OrderProcess.GetOrderField<EMR_VIEWER>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // If the exception came before the order lines ran, the result keeps whatever
                // order values it was created with.
                LogSystem.Error(ex);
                // Drop any partly built conditions: the query must match nothing.
                result.listEmrViewerExpression.Clear();
                result.listEmrViewerExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
