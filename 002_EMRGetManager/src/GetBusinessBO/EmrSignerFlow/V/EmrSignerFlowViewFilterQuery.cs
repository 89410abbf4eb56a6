/*
 * Turns the filled-in filter properties of a signer-flow view search into a staging object that
 * carries a list of predicates over V_EMR_SIGNER_FLOW plus a sort field and direction. The
 * constructor prepares an empty predicate list and an order processor. Query then appends one
 * predicate per filter value that is set, copies the list into a new EmrSignerFlowSO and resolves
 * the ordering. If anything throws, the staging list is swapped for a single predicate on
 * NEGATIVE_ID.
 */
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EMR.GetManager.GetBusinessBO.EmrSignerFlow.V
{
    /// <summary>
    /// This class implement the query filters in LINQ instruction clause
    /// </summary>
    public partial class EmrSignerFlowViewFilterQuery : EmrSignerFlowViewFilter
    {
        public EmrSignerFlowViewFilterQuery()
            : base()
        {
            // Query appends to this list and copies it into the staging object.
            this.listExpression = new List<Expression<Func<V_EMR_SIGNER_FLOW, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Callers run the returned staging object's predicates and ordering; this method only
        /// builds them and runs no query itself.
        /// </summary>
        internal EmrSignerFlowSO Query()
        {
            var staging = new EmrSignerFlowSO();
            try
            {
                // Each lambda captures this, so filter values are read when the predicate is
                // evaluated, not when it is added.
                if (this.ID.HasValue)
                    listExpression.Add(o => o.ID == this.ID.Value);
                if (this.IS_ACTIVE.HasValue)
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                // The FROM/TO bounds are inclusive and the __GREATER/__LESS bounds are strict. For
                // example, CREATE_TIME_FROM = 5 keeps 5, but CREATE_TIME_FROM__GREATER = 5 drops
                // it.
                if (this.CREATE_TIME_FROM.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                if (this.CREATE_TIME_TO.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                if (this.CREATE_TIME_TO__LESS.HasValue)
                    listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                if (this.MODIFY_TIME_FROM.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                if (this.MODIFY_TIME_TO.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                    listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
                // These checks use IsNullOrEmpty, so a whitespace-only CREATOR still adds an
                // equality filter. The __EXACT fields further down use IsNullOrWhiteSpace and skip
                // such values.
                if (!String.IsNullOrEmpty(this.CREATOR))
                    listExpression.Add(o => o.CREATOR == this.CREATOR);
                if (!String.IsNullOrEmpty(this.MODIFIER))
                    listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                    listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                // Only null skips the ID-list filter. An empty IDs list still adds a Contains
                // predicate that no row satisfies.
                if (this.IDs != null)
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                if (this.FLOW_ID.HasValue)
                    listExpression.Add(o => o.FLOW_ID == this.FLOW_ID.Value);
                if (this.FLOW_IDs != null)
                    listExpression.Add(o => this.FLOW_IDs.Contains(o.FLOW_ID));
                if (this.SIGNER_ID.HasValue)
                    listExpression.Add(o => o.SIGNER_ID == this.SIGNER_ID.Value);
                if (this.SIGNER_IDs != null)
                    listExpression.Add(o => this.SIGNER_IDs.Contains(o.SIGNER_ID));
                if (!String.IsNullOrWhiteSpace(this.BUSINESS_CODE__EXACT))
                    listExpression.Add(o => o.BUSINESS_CODE == this.BUSINESS_CODE__EXACT);
                if (!String.IsNullOrWhiteSpace(this.FLOW_CODE__EXACT))
                    listExpression.Add(o => o.FLOW_CODE == this.FLOW_CODE__EXACT);
                if (!String.IsNullOrWhiteSpace(this.LOGINNAME__EXACT))
                    listExpression.Add(o => o.LOGINNAME == this.LOGINNAME__EXACT);
                if (!String.IsNullOrWhiteSpace(this.ROOM_CODE__EXACT))
                    listExpression.Add(o => o.ROOM_CODE == this.ROOM_CODE__EXACT);
                if (!String.IsNullOrWhiteSpace(this.ROOM_TYPE_CODE__EXACT))
                    listExpression.Add(o => o.ROOM_TYPE_CODE == this.ROOM_TYPE_CODE__EXACT);

                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    // The property itself is overwritten, so after this call the filter holds the
                    // normalized form. For example, " ab " becomes "AB".
                    KEY_WORD = KEY_WORD.ToUpper().Trim();
                    // A row matches when any of the eleven text columns, upper-cased, contains the
                    // keyword. This makes the search case-insensitive.
                    listExpression.Add(o =>
                        o.BUSINESS_CODE.ToUpper().Contains(this.KEY_WORD) ||
                        o.BUSINESS_NAME.ToUpper().Contains(this.KEY_WORD) ||
                        o.CREATOR.ToUpper().Contains(this.KEY_WORD) ||
                        o.FLOW_CODE.ToUpper().Contains(this.KEY_WORD) ||
                        o.FLOW_NAME.ToUpper().Contains(this.KEY_WORD) ||
                        o.MODIFIER.ToUpper().Contains(this.KEY_WORD) ||
                        o.ROOM_CODE.ToUpper().Contains(this.KEY_WORD) ||
                        o.ROOM_NAME.ToUpper().Contains(this.KEY_WORD) ||
                        o.ROOM_TYPE_CODE.ToUpper().Contains(this.KEY_WORD) ||
                        o.LOGINNAME.ToUpper().Contains(this.KEY_WORD) ||
                        o.USERNAME.ToUpper().Contains(this.KEY_WORD)
                        );
                }
                // The staging object receives a copy of the collected predicates along with the
                // ordering resolved from ORDER_FIELD and ORDER_DIRECTION.
                staging.listVEmrSignerFlowExpression.AddRange(listExpression);
                staging.OrderField = OrderProcess.GetOrderField<V_EMR_SIGNER_FLOW>(this.ORDER_FIELD);
                staging.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Predicates added before the failure are discarded, so a partly built filter is
                // never returned.
                staging.listVEmrSignerFlowExpression.Clear();
                // The only remaining predicate is ID equal to NEGATIVE_ID from the base filter,
                // not an unfiltered query.
                staging.listVEmrSignerFlowExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            // The staging object is returned in both cases, so callers get no exception and must
            // rely on the logged error.
            return staging;
        }
    }
}
