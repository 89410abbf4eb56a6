/*
 * Turns the criteria set on an EmrVersionFilter into a staging object of LINQ predicates over
 * EMR_VERSION rows plus sort settings. Query appends one expression per set criterion to
 * listExpression, copies them into the result and resolves ORDER_FIELD and ORDER_DIRECTION through
 * OrderProcess. Each call appends to the same listExpression, so a second call repeats every
 * predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using EMR.DAO.Base;
using EMR.EFMODEL.DataModels;
using EMR.DAO.StagingObject;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetDocumentBO.EmrVersion.Ev
{
    public class EmrVersionFilterQuery : EmrVersionFilter
    {
        /// <summary>
        /// Query relies on both listExpression and OrderProcess being created here before it runs.
        /// </summary>
        public EmrVersionFilterQuery():base()
        {
            this.listExpression = new List<Expression<Func<EMR_VERSION, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrVersionSO Query()
        {
            EmrVersionSO result = new EmrVersionSO();
            try
            {
                // A nullable criterion adds a predicate only when it has a value. Each lambda
                // reads the property through this, so it uses the value current when the
                // expression is evaluated.
                if (this.ID != null)
                {
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE != null)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }

                // FROM bounds are inclusive and __GREATER bounds are strict. For example,
                // CREATE_TIME_FROM = 100 keeps a row with CREATE_TIME 100, while
                // CREATE_TIME_FROM__GREATER = 100 drops it.
                if (this.CREATE_TIME_FROM__GREATER != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }

                if (this.CREATE_TIME_TO != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }

                if (this.CREATE_TIME_TO__LESS != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }

                if (this.MODIFY_TIME_FROM != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }

                if (this.MODIFY_TIME_FROM__GREATER != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }

                if (this.MODIFY_TIME_TO != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }

                if (this.MODIFY_TIME_TO__LESS != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }

                // Null and empty strings both mean no filter. A non-empty value must match
                // exactly.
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

                // A non-null but empty IDs list still adds a predicate, and Contains on it is
                // false for every row.
                if (this.IDs != null)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.DOCUMENT_ID != null)
                {
                    this.listExpression.Add(o => o.DOCUMENT_ID == this.DOCUMENT_ID.Value);
                }

                if (this.DOCUMENT_IDs != null)
                {
                    this.listExpression.Add(o => this.DOCUMENT_IDs.Contains(o.DOCUMENT_ID));
                }

                result.listEmrVersionExpression.AddRange(this.listExpression);

                result.OrderField = this.OrderProcess.GetOrderField<EMR_VERSION>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing drops any predicates added before the failure, so the result holds only
                // the single test against NEGATIVE_ID, not a partial filter.
                result.listEmrVersionExpression.Clear();
                result.listEmrVersionExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
