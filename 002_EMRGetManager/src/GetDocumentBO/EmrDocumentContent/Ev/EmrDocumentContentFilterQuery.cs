/*
 * Turns the optional fields of a document-content filter into a list of LINQ predicates over
 * EMR_DOCUMENT_CONTENT and packs them, with an order field and direction, into an
 * EmrDocumentContentSO. The constructor must run first so the predicate list and order processor
 * exist. Query then adds one predicate for each field that is set and skips the rest. Because
 * listExpression is not cleared at the start of Query, calling it twice on one instance appends
 * the same predicates again.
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

namespace EMR.GetManager.GetDocumentBO.EmrDocumentContent.Ev
{
    public class EmrDocumentContentFilterQuery : EmrDocumentContentFilter
    {

        /// <summary>
        /// Creates the predicate list and the order processor that Query relies on.
        /// </summary>
        public EmrDocumentContentFilterQuery()
            : base()
        {
            this.listExpression = new List<Expression<Func<EMR_DOCUMENT_CONTENT, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrDocumentContentSO Query()
        {
            EmrDocumentContentSO result = new EmrDocumentContentSO();

            try
            {
                if (this.ID.HasValue)
                {
                    // The lambda captures this, not a copy, so the predicate reads this.ID.Value
                    // when it is evaluated; changing ID afterwards changes what it matches.
                    listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // FROM/TO bounds are inclusive and the __GREATER/__LESS forms are exclusive,
                    // and both forms may apply together. For example, CREATE_TIME_FROM=100 and
                    // CREATE_TIME_TO__LESS=200 give 100 <= CREATE_TIME < 200.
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

                // Both null and empty strings are skipped, so an empty CREATOR cannot be used to
                // match rows.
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

                // A null or empty list adds no predicate, so it does not restrict the result at
                // all.
                if (this.IDs != null && this.IDs.Count > 0)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.DOCUMENT_ID.HasValue)
                {
                    listExpression.Add(o => o.DOCUMENT_ID == this.DOCUMENT_ID.Value);
                }

                if (this.DOCUMENT_IDs != null && this.DOCUMENT_IDs.Count > 0)
                {
                    listExpression.Add(o => this.DOCUMENT_IDs.Contains(o.DOCUMENT_ID));
                }


                result.listEmrDocumentContentExpression.AddRange(listExpression);
                // The order field and direction come from OrderProcess.
                result.OrderField = OrderProcess.GetOrderField<EMR_DOCUMENT_CONTENT>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // On any exception the partial predicates are dropped and one ID == NEGATIVE_ID
                // predicate takes their place. Order field and direction stay unset in this case.
                result.listEmrDocumentContentExpression.Clear();
                result.listEmrDocumentContentExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }

    }
}
