/*
 * Turns the values set on an EMR_DOCUMENT filter into a staging object that carries predicates and
 * sort settings for the data layer. The constructor creates an empty predicate list and an order
 * processor, and Query relies on both. Query checks each optional criterion and, for each one that
 * is set, appends a lambda to listExpression. It then copies the lambdas into the staging object
 * along with the resolved order field and direction. If anything throws along the way, the error
 * is logged and the staging object is left with a single predicate comparing ID to
 * FilterBase.NEGATIVE_ID.
 */
using Inventec.Backend.MANAGER;
using EMR.DAO.StagingObject;
using EMR.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.Ev
{
    public class EmrDocumentFilterQuery : EmrDocumentFilter
    {
        public EmrDocumentFilterQuery()
        {
            // Each instance starts with its own empty list, and Query appends to this same list
            // rather than to a fresh one.
            this.listExpression = new List<Expression<Func<EMR.EFMODEL.DataModels.EMR_DOCUMENT, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrDocumentSO Query()
        {
            var staging = new EmrDocumentSO();
            try
            {
                // The lambdas capture this, not copies of the values. The filter properties are
                // read when the expression is evaluated, so changing them after Query returns
                // changes what the predicates compare against.
                if (this.ID.HasValue)
                {
                    // Both sides are cast to long? so the comparison is between nullable values of
                    // the same type.
                    this.listExpression.Add(o => ((System.Int64?)o.ID) == ((System.Int64?)this.ID.Value));
                }

                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => ((System.Int32?)o.IS_ACTIVE) == ((System.Int32?)this.IS_ACTIVE.Value));
                }

                if (this.CREATE_TIME_FROM.HasValue)
                {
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
                // CREATOR, MODIFIER and GROUP_CODE use IsNullOrEmpty, so a value of " " still adds
                // an exact-match predicate on " ". The code filters below use IsNullOrWhiteSpace
                // and skip it.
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

                // A non-null but empty IDs list still adds a predicate, and Contains on an empty
                // list matches no row.
                if (this.IDs != null)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.TREATMENT_ID.HasValue)
                {
                    this.listExpression.Add(o => ((System.Int64?)o.TREATMENT_ID) == ((System.Int64?)this.TREATMENT_ID.Value));
                }
                if (this.TREATMENT_IDs != null)
                {
                    this.listExpression.Add(o => this.TREATMENT_IDs.Contains(o.TREATMENT_ID));
                }
                if (this.DOCUMENT_TYPE_ID.HasValue)
                {
                    // The HasValue guard keeps rows whose DOCUMENT_TYPE_ID is null out of the
                    // result.
                    this.listExpression.Add(o => o.DOCUMENT_TYPE_ID.HasValue && ((System.Int64?)o.DOCUMENT_TYPE_ID) == ((System.Int64?)this.DOCUMENT_TYPE_ID.Value));
                }
                if (this.DOCUMENT_TYPE_IDs != null)
                {
                    this.listExpression.Add(o => o.DOCUMENT_TYPE_ID.HasValue && this.DOCUMENT_TYPE_IDs.Contains(o.DOCUMENT_TYPE_ID.Value));
                }
                if (this.DOCUMENT_GROUP_ID.HasValue)
                {
                    this.listExpression.Add(o => o.DOCUMENT_GROUP_ID.HasValue && ((System.Int64?)o.DOCUMENT_GROUP_ID) == ((System.Int64?)this.DOCUMENT_GROUP_ID.Value));
                }
                if (this.DOCUMENT_GROUP_IDs != null)
                {
                    this.listExpression.Add(o => o.DOCUMENT_GROUP_ID.HasValue && this.DOCUMENT_GROUP_IDs.Contains(o.DOCUMENT_GROUP_ID.Value));
                }
                if (!String.IsNullOrWhiteSpace(this.DOCUMENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.DOCUMENT_CODE == this.DOCUMENT_CODE__EXACT);
                }
                if (!String.IsNullOrWhiteSpace(this.TREATMENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.TREATMENT_CODE == this.TREATMENT_CODE__EXACT);
                }
                if (!String.IsNullOrWhiteSpace(this.MERGE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.MERGE_CODE == this.MERGE_CODE__EXACT);
                }
                // This is a three-way switch: null adds no predicate, true keeps rows with a
                // HEADER_URL, and false keeps rows without one.
                if (this.HAS_HEADER_URL.HasValue)
                {
                    if (this.HAS_HEADER_URL.Value)
                    {
                        this.listExpression.Add(o => o.HEADER_URL != null);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.HEADER_URL == null);
                    }
                }
                
                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // KEY_WORD is overwritten with its normalized form, so the filter instance
                    // keeps the lowered, trimmed value after the call. For example, "  AbC "
                    // becomes "abc".
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();

                    // A row matches when any of the eight text columns, lowercased, contains the
                    // keyword. With "abc", a DOCUMENT_NAME of "XABCY" matches because it
                    // lowercases to "xabcy".
                    this.listExpression.Add(o => (((o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)) || ((o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)) || ((o.CREATOR.ToLower().Contains(this.KEY_WORD)) || ((o.DOCUMENT_CODE.ToLower().Contains(this.KEY_WORD)) || (((o.DOCUMENT_NAME.ToLower().Contains(this.KEY_WORD)) || ((o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)) || ((o.MODIFIER.ToLower().Contains(this.KEY_WORD)) || (o.TREATMENT_CODE.ToLower().Contains(this.KEY_WORD))))))))))));
                }


                // All collected predicates go into the staging object in one step. The order
                // settings are resolved from ORDER_FIELD and ORDER_DIRECTION through the order
                // processor created in the constructor.
                staging.listEmrDocumentExpression.AddRange(this.listExpression);
                (staging as DAO.Base.StagingObjectBase).OrderField = this.OrderProcess.GetOrderField<EMR.EFMODEL.DataModels.EMR_DOCUMENT>(this.ORDER_FIELD);
                (staging as DAO.Base.StagingObjectBase).OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);

            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clear drops any predicates already copied before the failure, so the staging
                // object carries only the NEGATIVE_ID comparison.
                staging.listEmrDocumentExpression.Clear();
                staging.listEmrDocumentExpression.Add(o => o.ID == EMR.Filter.FilterBase.NEGATIVE_ID);
            }
            // The staging object is returned on both paths, so callers always receive an object
            // and never an exception from this method.
            return staging;
        }
    }
}
