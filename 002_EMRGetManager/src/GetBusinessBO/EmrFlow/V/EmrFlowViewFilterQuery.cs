/*
 * Turns the filter values inherited from EmrFlowViewFilter into an EmrFlowSO holding LINQ
 * predicates over V_EMR_FLOW plus an order field and direction. Each filter value that is set adds
 * one predicate to listExpression; the whole list is then copied into the result, and the ordering
 * is resolved through OrderProcessorBase. If anything throws, the error is logged and the
 * predicate list is replaced by a single match on NEGATIVE_ID.
 */
using EMR.DAO.StagingObject;
using EMR.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Inventec.Backend.MANAGER;
using EMR.EFMODEL.DataModels;

namespace EMR.GetManager.GetBusinessBO.EmrFlow.V
{
    public class EmrFlowViewFilterQuery : EmrFlowViewFilter
    {
        public EmrFlowViewFilterQuery()
        {
            // The predicates added later capture this, so they read the filter's field values when
            // they are evaluated, not when they are added.
            this.listExpression = new List<Expression<Func<V_EMR_FLOW, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrFlowSO Query()
        {
            EmrFlowSO result = new EmrFlowSO();
            try
            {
                if (this.ID.HasValue)
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);

                // The FROM and TO bounds are inclusive and the __GREATER and __LESS bounds are
                // exclusive. Any combination of them may be set, and each one adds its own
                // predicate.
                if (this.CREATE_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                if (this.CREATE_TIME_TO__LESS.HasValue)
                    this.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);

                if (this.MODIFY_TIME_FROM.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                    this.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);

                // A null or empty string skips that filter. A non-empty value must match the
                // column exactly, including case as the store compares it.
                if (!String.IsNullOrEmpty(this.CREATOR))
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);

                // An empty but non-null list still adds a Contains predicate, and that predicate
                // matches no row.
                if (this.IDs != null)
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                if (this.BUSINESS_ID.HasValue)
                    this.listExpression.Add(o => o.BUSINESS_ID == this.BUSINESS_ID.Value);
                if (this.BUSINESS_IDs != null)
                    this.listExpression.Add(o => this.BUSINESS_IDs.Contains(o.BUSINESS_ID));
                // The __EXACT fields use IsNullOrWhiteSpace, so a value of only spaces skips the
                // filter, unlike CREATOR or GROUP_CODE above.
                if (!string.IsNullOrWhiteSpace(this.FLOW_CODE__EXACT))
                    listExpression.Add(o => o.FLOW_CODE == FLOW_CODE__EXACT);
                if (!string.IsNullOrWhiteSpace(this.ROOM_CODE__EXACT))
                    listExpression.Add(o => o.ROOM_CODE == ROOM_CODE__EXACT);
                if (!string.IsNullOrWhiteSpace(this.ROOM_TYPE_CODE__EXACT))
                    listExpression.Add(o => o.ROOM_TYPE_CODE == ROOM_TYPE_CODE__EXACT);
 				if (!string.IsNullOrWhiteSpace(this.BUSINESS_CODE__EXACT))
                    listExpression.Add(o => o.BUSINESS_CODE == BUSINESS_CODE__EXACT);
                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The keyword is normalised in place, so the filter object itself changes, for
                    // example " ab " becomes "AB". Because each column is also upper-cased, the
                    // Contains match ignores case across the nine listed columns.
                    this.KEY_WORD = this.KEY_WORD.ToUpper().Trim();
                    listExpression.Add(o => o.BUSINESS_CODE.ToUpper().Contains(this.KEY_WORD) || o.BUSINESS_NAME.ToUpper().Contains(this.KEY_WORD)
                        || o.CREATOR.ToUpper().Contains(this.KEY_WORD)
                        || o.FLOW_CODE.ToUpper().Contains(this.KEY_WORD)
                        || o.FLOW_NAME.ToUpper().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToUpper().Contains(this.KEY_WORD)
                        || o.ROOM_CODE.ToUpper().Contains(this.KEY_WORD)
                        || o.ROOM_NAME.ToUpper().Contains(this.KEY_WORD)
                        || o.ROOM_TYPE_CODE.ToUpper().Contains(this.KEY_WORD));
                }

                result.listVEmrFlowExpression.AddRange(listExpression);

                // ORDER_FIELD is resolved against the V_EMR_FLOW type, and ORDER_DIRECTION is
                // converted separately.
                result.OrderField = this.OrderProcess.GetOrderField<V_EMR_FLOW>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);

            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Clearing first drops any predicates copied before the failure, so a partial
                // filter is never returned.
                result.listVEmrFlowExpression.Clear();
                result.listVEmrFlowExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
