/*
 * Builds a query description for EMR_SIGNER_FLOW records from the values set on this filter,
 * returning a staging object that holds LINQ predicates plus a sort field and direction. The
 * constructor prepares the predicate list and the order processor, and Query relies on both. Query
 * appends one predicate for each filter value that is set, copies the list into the result, and
 * resolves ordering through the order processor. Unset values add nothing, so an empty filter
 * yields no predicates. An exception is logged and the predicate list is reduced to a single ID
 * test against NEGATIVE_ID rather than thrown.
 */
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.Ev
{
    public class EmrSignerFlowFilterQuery : EmrSignerFlowFilter
    {
        public EmrSignerFlowFilterQuery()
        {
            // Query appends to this list and later reads OrderProcess, so both must be created
            // before Query runs.
            listExpression = new List<System.Linq.Expressions.Expression<Func<EMR_SIGNER_FLOW, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Each lambda captures this, so the property values are read when the expression is
        /// evaluated, not when the predicate is added.
        /// </summary>
        internal EmrSignerFlowSO Query()
        {
            EmrSignerFlowSO result = new EmrSignerFlowSO();
            try
            {

                if (this.ID != null)
                {
                    listExpression.Add(o => o.ID == this.ID);
                }
                if (this.IS_ACTIVE != null)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE);
                }
				if (this.CREATE_TIME_FROM != null)
                {
                    // FROM bounds are inclusive (>=) and FROM__GREATER bounds exclusive (>);
                    // setting both adds both conditions.
                    listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM);
                }
                if (this.CREATE_TIME_FROM__GREATER != null)
                {
                    listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER);
                }
                if (this.CREATE_TIME_TO != null)
                {
                    listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO);
                }
                if (this.CREATE_TIME_TO__LESS != null)
                {
                    listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS);
                }
				if (this.MODIFY_TIME_FROM != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM);
                }
                if (this.MODIFY_TIME_FROM__GREATER != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER);
                }
                if (this.MODIFY_TIME_TO != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO);
                }
                if (this.MODIFY_TIME_TO__LESS != null)
                {
                    listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS);
                }
                // IsNullOrEmpty makes an empty CREATOR mean no filter rather than a match on empty
                // values; MODIFIER and GROUP_CODE follow the same rule.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }

                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                if (this.IDs != null)
                {
                    // A non-null but empty IDs list is still added, and Contains on an empty list
                    // matches no row; the same holds for FLOW_IDs and SIGNER_IDs.
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (this.FLOW_ID != null)
                {
                    listExpression.Add(o => o.FLOW_ID == this.FLOW_ID);
                }
                if (this.FLOW_IDs != null)
                {
                    listExpression.Add(o => this.FLOW_IDs.Contains(o.FLOW_ID));
                }
                if (this.SIGNER_ID != null)
                {
                    listExpression.Add(o => o.SIGNER_ID == this.SIGNER_ID);
                }
                if (this.SIGNER_IDs != null)
                {
                    listExpression.Add(o => this.SIGNER_IDs.Contains(o.SIGNER_ID));
                }


                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // The normalized value is written back into KEY_WORD, so the filter object
                    // itself changes; for example "  Admin " becomes "admin".
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // A row matches when either CREATOR or MODIFIER contains the keyword, with
                    // both sides lowercased, so "admin" matches a CREATOR of "ADMIN".
                    listExpression.Add(o => (o.CREATOR.ToLower().Contains(this.KEY_WORD) || o.MODIFIER.ToLower().Contains(this.KEY_WORD))
                        );
                }
                result.listEmrSignerFlowExpression.AddRange(listExpression);
                // The raw ORDER_FIELD and ORDER_DIRECTION values are mapped by the order
                // processor, not here.
                result.OrderField = this.OrderProcess.GetOrderField<EMR_SIGNER_FLOW>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);

            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first discards any predicates already copied, so a partial filter is
                // not returned; only the NEGATIVE_ID test remains.
                result.listEmrSignerFlowExpression.Clear();
            result.listEmrSignerFlowExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
