/*
 * Turns the filter's set properties into LINQ predicates over EMR_FLOW and returns them in an
 * EmrFlowSO, with the order field and direction. Query adds one predicate for each property that
 * holds a value. The returned object carries the predicate list to whoever runs the query. If an
 * exception occurs, the list is replaced by a single predicate on NEGATIVE_ID.
 */
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EMR.GetManager.GetBusinessBO.EmrFlow.Ev
{
    public class EmrFlowFilterQuery : EmrFlowFilter
    {

        public EmrFlowFilterQuery()
            : base()
        {
            // Query appends to this list and never clears it. A second Query call on the same
            // instance also carries the predicates from the first call.
            this.listExpression = new List<Expression<Func<EMR_FLOW, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrFlowSO Query()
        {
            EmrFlowSO result = new EmrFlowSO();
            try
            {
                if (this.ID.HasValue)
                {
                    // Each lambda captures this rather than the current value. The property is
                    // read when the expression runs, so changing the filter after Query changes
                    // what the predicate tests.
                    listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // The FROM bounds are inclusive and the FROM__GREATER bounds are exclusive.
                    // Setting both adds two predicates. For example, CREATE_TIME_FROM = 100 with
                    // CREATE_TIME_TO__LESS = 200 keeps rows where 100 <= CREATE_TIME < 200.
                    listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }

                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }
                 // Only null or empty counts as unset here. A whitespace-only CREATOR still adds
                 // an equality predicate, unlike the __EXACT codes below, which use
                 // IsNullOrWhiteSpace.
                 if (!string.IsNullOrEmpty(CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!string.IsNullOrEmpty(MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!String.IsNullOrEmpty(GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                // Any non-null list adds a Contains predicate, so an empty IDs list matches no row
                // at all.
                if (this.IDs != null)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (this.BUSINESS_ID.HasValue)
                {
                    listExpression.Add(o => o.BUSINESS_ID == this.BUSINESS_ID.Value);
                }
                if (this.BUSINESS_IDs != null)
                {
                    listExpression.Add(o => this.BUSINESS_IDs.Contains(o.BUSINESS_ID));
                }
                if (!string.IsNullOrWhiteSpace(this.FLOW_CODE__EXACT))
                {
                    listExpression.Add(o => o.FLOW_CODE == this.FLOW_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.ROOM_CODE__EXACT))
                {
                    listExpression.Add(o => o.ROOM_CODE == this.ROOM_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.ROOM_TYPE_CODE__EXACT))
                {
                    listExpression.Add(o => o.ROOM_TYPE_CODE == this.ROOM_TYPE_CODE__EXACT);
                }
                if (this.NUM_ORDER__EQUAL.HasValue)
                {
                    listExpression.Add(o => o.NUM_ORDER == this.NUM_ORDER__EQUAL.Value);
                }
                if (this.ID__NOT_EQUAL.HasValue)
                {
                    listExpression.Add(o => o.ID != this.ID__NOT_EQUAL.Value);
                }

                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The property itself is normalised. For example, " Ab " becomes "ab", and the
                    // filter keeps that value after Query. Lower-casing both sides makes the match
                    // case-insensitive.
                    KEY_WORD = KEY_WORD.ToLower().Trim();
                    // A row passes if any one of these ten columns contains the keyword as a
                    // substring.
                    listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(this.KEY_WORD) || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD) || o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.FLOW_CODE.ToLower().Contains(this.KEY_WORD) || o.FLOW_NAME.ToLower().Contains(this.KEY_WORD) || o.ROOM_CODE.ToLower().Contains(this.KEY_WORD) || o.ROOM_NAME.ToLower().Contains(this.KEY_WORD) || o.ROOM_TYPE_CODE.ToLower().Contains(this.KEY_WORD) || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD));
                }

                result.listEmrFlowExpression.AddRange(listExpression);
                // Both values are resolved from the filter's ORDER_FIELD and ORDER_DIRECTION
                // strings by the processor created in the constructor.
                result.OrderField = OrderProcess.GetOrderField<EMR_FLOW>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result.listEmrFlowExpression.Clear();
                // Clearing first removes any predicates added before the failure. The only
                // predicate left is a match on NEGATIVE_ID.
                result.listEmrFlowExpression.Add(o => o.ID == NEGATIVE_ID);

            }

            // A non-null result is returned on both the success and the failure path.
            return result;
        }
    }
}
