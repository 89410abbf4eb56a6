/*
 * Turns the filter's optional criteria into a staging object for querying the V_EMR_DOCUMENT view.
 * Query adds one predicate to listExpression for each criterion that is set, copies the list into
 * a new EmrDocumentSO and maps up to five order field and direction pairs through OrderProcess. If
 * anything throws, the error is logged and the object is returned with its predicates replaced by
 * one ID check.
 */
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.V
{
    public class EmrDocumentMergeViewFilterQuery : EMR.Filter.EmrDocumentMergeViewFilter
    {
        /// <summary>
        /// Both members are set up here because Query reads them without checking for null.
        /// </summary>
        public EmrDocumentMergeViewFilterQuery()
        {
            this.listExpression = new List<Expression<Func<EMR.EFMODEL.DataModels.V_EMR_DOCUMENT, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Criteria left null add no predicate, so an empty filter gives an object with no
        /// predicates, only the ordering.
        /// </summary>
        internal EmrDocumentSO Query()
        {
            EmrDocumentSO EmrDocumentSO = new EmrDocumentSO();
            try
            {
                if (this.TREATMENT_ID.HasValue)
                {
                    listExpression.Add(o => o.TREATMENT_ID == this.TREATMENT_ID);
                }

                if (this.TREATMENT_IDs != null)
                {
                    // A non-null but empty TREATMENT_IDs still adds a predicate, and Contains on
                    // an empty list matches no rows.
                    listExpression.Add(o => this.TREATMENT_IDs.Contains(o.TREATMENT_ID));
                }

                if (this.DOCUMENT_TYPE_ID.HasValue)
                {
                    listExpression.Add(o => o.DOCUMENT_TYPE_ID == this.DOCUMENT_TYPE_ID);
                }

                // When true, a document has a next step if either a named signer or a flow id is
                // present; the false branch is the exact negation.
                if (this.HAS_NEXT_SIGNER.HasValue)
                {
                    if(this.HAS_NEXT_SIGNER.Value == true)
                    {
                        listExpression.Add(o => o.NEXT_SIGNER != null || o.NEXT_FLOW_ID.HasValue);
                    }
                    else
                    {
                        listExpression.Add(o => o.NEXT_SIGNER == null && !o.NEXT_FLOW_ID.HasValue);
                    }    
                }

                if (this.HAS_REJECTER.HasValue)
                {
                    if (this.HAS_REJECTER.Value == true)
                    {
                        listExpression.Add(o => o.REJECTER != null);
                    }
                    else
                    {
                        listExpression.Add(o => o.REJECTER == null);
                    }
                }
                // Only the stored value 1 counts as deleted, so a null value or any other number
                // falls into the not-deleted branch.
                if (this.IS_DELETE.HasValue)
                {
                    if (this.IS_DELETE.Value == true)
                    {
                        listExpression.Add(o => o.IS_DELETE.HasValue && o.IS_DELETE.Value == 1);
                    }
                    else
                    {
                        listExpression.Add(o => (!o.IS_DELETE.HasValue || o.IS_DELETE.Value != 1));
                    }
                }

                // When true, this also matches documents with no SIGNERS at all, not only those
                // waiting on a next signer.
                if (this.HAS_NEXT_SIGNER_OR_NOT_SIGNERS.HasValue)
                {
                    if (this.HAS_NEXT_SIGNER_OR_NOT_SIGNERS.Value == true)
                    {
                        listExpression.Add(o => o.NEXT_SIGNER != null || o.SIGNERS == null);
                    }
                    else
                    {
                        listExpression.Add(o => o.NEXT_SIGNER == null && o.SIGNERS != null);
                    }
                }

                EmrDocumentSO.listVEmrDocumentExpression.AddRange(listExpression);
                // Each numbered order field is paired with the direction of the same number.
                EmrDocumentSO.OrderField = OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD);
                EmrDocumentSO.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
                EmrDocumentSO.OrderField1 = OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD1);
                EmrDocumentSO.OrderDirection1 = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION1);
                EmrDocumentSO.OrderField2 = OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD2);
                EmrDocumentSO.OrderDirection2 = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION2);
                EmrDocumentSO.OrderField3 = OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD3);
                EmrDocumentSO.OrderDirection3 = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION3);
                EmrDocumentSO.OrderField4 = OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD4);
                EmrDocumentSO.OrderDirection4 = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION4);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // The predicate list is cleared so a partly built filter is not passed on, and
                // only the ID check against the filter's NEGATIVE_ID is left.
                EmrDocumentSO.listVEmrDocumentExpression.Clear();
                EmrDocumentSO.listVEmrDocumentExpression.Add(o => o.ID == EMR.Filter.EmrDocumentMergeViewFilter.NEGATIVE_ID);
            }
            return EmrDocumentSO;
        }
    }
}
