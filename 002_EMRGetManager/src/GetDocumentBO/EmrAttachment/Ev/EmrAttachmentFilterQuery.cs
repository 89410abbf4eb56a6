/*
 * Turns the optional filter values inherited from EmrAttachmentFilter into LINQ predicates over
 * EMR_ATTACHMENT and packs them, with ordering settings, into an EmrAttachmentSO staging object.
 * The constructor prepares an empty predicate list and an order processor. Query then appends one
 * predicate for each filter value that is set, copies the list into the result, and resolves the
 * order field and direction. If any step throws, the error is logged and the predicates are
 * replaced by a single comparison of ID with FilterBase.NEGATIVE_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using EMR.DAO.StagingObject;
using EMR.Filter;
using EMR.EFMODEL.DataModels;

namespace EMR.GetManager.GetDocumentBO.EmrAttachment.Ev
{
    /// <summary>
    /// Business truy vấn xử lý lọc
    /// cho đối tượng EmrAttachment
    /// </summary>
    public class EmrAttachmentFilterQuery : EmrAttachmentFilter
    {
        public EmrAttachmentFilterQuery()
            : base()
        {
            // Both the list and the order processor must be created here because Query uses them
            // without null checks; Query appends to this same list, so each call on one instance
            // adds its predicates again.
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<EMR_ATTACHMENT, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Unset filters add nothing: null values, and null or empty strings for CREATOR, MODIFIER
        /// and GROUP_CODE. A filter with no values set therefore yields an empty predicate list.
        /// </summary>
        internal EmrAttachmentSO Query()
        {
            EmrAttachmentSO result = new EmrAttachmentSO();

            try
            {
                if (this.ID.HasValue)
                {
                    // Each lambda captures this, so the filter value is read when the expression
                    // is evaluated or translated, not when it is added.
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
                    // FROM is inclusive and FROM__GREATER is exclusive; if both are set to 100,
                    // only rows with CREATE_TIME above 100 remain.
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }

                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                }

                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }

                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                }

                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }

                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                }

                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }

                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
                }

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

                // An empty IDs list is not null, so it still adds a Contains predicate that no row
                // can satisfy.
                if (this.IDs != null)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.DOCUMENT_ID.HasValue)
                {
                    this.listExpression.Add(o => o.DOCUMENT_ID == this.DOCUMENT_ID.Value);
                }

                if (this.DOCUMENT_IDs != null)
                {
                    this.listExpression.Add(o => this.DOCUMENT_IDs.Contains(o.DOCUMENT_ID));
                }

                result.listEmrAttachmentExpression.AddRange(this.listExpression);

                // ORDER_FIELD and ORDER_DIRECTION come from the base filter and are translated by
                // the order processor.
                result.OrderField = OrderProcess.GetOrderField<EMR_ATTACHMENT>(ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing first removes any predicates already copied into the result, so a
                // partial filter is never returned.
                result.listEmrAttachmentExpression.Clear();
                result.listEmrAttachmentExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID); // hard code để câu query trả về rỗng 
            }

            return result;
        }
    }
}
