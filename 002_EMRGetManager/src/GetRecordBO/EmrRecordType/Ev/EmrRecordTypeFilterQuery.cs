/*
 * Turns the filter's optional criteria into LINQ predicates over EMR_RECORD_TYPE and packs them,
 * with the sort field and direction, into an EmrRecordTypeSO staging object. Query appends one
 * predicate to listExpression for each criterion that is set, copies the list into the staging
 * object, then resolves ordering through OrderProcess. listExpression is created once per instance
 * and never cleared on success, so a second Query call adds the same predicates again.
 */
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace EMR.GetManager.GetRecordBO.EmrRecordType.Ev
{
    public partial class EmrRecordTypeFilterQuery : EmrRecordTypeFilter
    {
        public EmrRecordTypeFilterQuery()
        {
            // The predicate list must exist before Query appends to it.
            this.listExpression = new List<Expression<Func<EMR_RECORD_TYPE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrRecordTypeSO Query()
        {
            EmrRecordTypeSO search = new EmrRecordTypeSO();

            try
            {
                if (this.ID != null)
                {
                    // The lambda captures this, so the filter's property values are read when the
                    // expression is evaluated, not when it is added.
                    listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE != null)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM != null)
                {
                    // FROM is inclusive and FROM__GREATER exclusive; if both are set, both
                    // predicates apply and the stricter one decides.
                    listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER != null)
                {
                    listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO != null)
                {
                    listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS != null)
                {
                    listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                }
                if (this.MODIFY_TIME_FROM != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
                }
                // Empty strings count as unset here; a non-empty value must match exactly.
                if (!string.IsNullOrEmpty(this.CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!string.IsNullOrEmpty(this.MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!string.IsNullOrEmpty(this.GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                //IDs
                if (this.IDs != null)
                {
                    // A non-null but empty IDs list still adds a predicate, which no row can
                    // satisfy.
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                //key word
                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The keyword is normalized on the filter itself, so " Abc " becomes "abc" and
                    // is compared with lowercased columns.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // A row matches if any of the seven text columns contains the keyword.
                    listExpression.Add(o =>
                        o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.RECORD_TYPE_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.RECORD_TYPE_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        );
                }

                search.listEmrRecordTypeExpression.AddRange(listExpression);
                // Ordering is resolved after the predicates, against the EMR_RECORD_TYPE entity
                // type.
                search.OrderField = OrderProcess.GetOrderField<EMR_RECORD_TYPE>(this.ORDER_FIELD);
                search.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Any partial predicate list is discarded and replaced by a single match on
                // NEGATIVE_ID.
                search.listEmrRecordTypeExpression.Clear();
                search.listEmrRecordTypeExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            // The staging object is returned even after a failure, carrying the fallback
            // predicate.
            return search;
        }
    }
}
