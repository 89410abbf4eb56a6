/*
 * Turns the filter values inherited from EmrDocumentTypeFilter into a list of LINQ predicates over
 * EMR_DOCUMENT_TYPE, along with an order field and direction, all packed into an
 * EmrDocumentTypeSO. The constructor must run first, because it creates the expression list and
 * the order processor that Query uses. Query appends one predicate for each filter value that is
 * set, then copies the list into the result. If anything throws, the error is logged and the
 * result's predicates are replaced by a single ID == NEGATIVE_ID check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Backend.MANAGER; 
using EMR.Filter;
using EMR.DAO.StagingObject;
using Inventec.Common.Logging;
using EMR.EFMODEL.DataModels;
using EMR.DAO.Base;

namespace EMR.GetManager.GetDocumentBO.EmrDocumentType.Ev
{
    public class EmrDocumentTypeFilterQuery : EmrDocumentTypeFilter
    {
        public EmrDocumentTypeFilterQuery()
        {
            // Query appends to this list and never clears it, so calling Query twice on one
            // instance adds every predicate a second time.
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<EMR_DOCUMENT_TYPE, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrDocumentTypeSO Query()
        {
            EmrDocumentTypeSO result = new EmrDocumentTypeSO();
            try
            {
                // A predicate is added only when its value is set; unset nullables and null or
                // empty strings add nothing, so an empty filter produces no predicates.
                if (this.ID.HasValue)
                {
                    listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                // The FROM and TO bounds are inclusive, while __GREATER and __LESS are exclusive;
                // if both kinds are set, both predicates apply.
                if (this.CREATE_TIME_FROM.HasValue)
                {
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

                // A non-null but empty IDs list still adds a Contains predicate, and no row can
                // satisfy it.
                if (this.IDs != null)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                if (!string.IsNullOrWhiteSpace(this.DOCUMENT_TYPE_CODE__EXACT))
                {
                    listExpression.Add(o => o.DOCUMENT_TYPE_CODE == DOCUMENT_TYPE_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // This overwrites KEY_WORD on the filter itself. For example, " AbC " becomes
                    // "abc", which then matches any code or name containing "abc" in any letter
                    // case.
                    KEY_WORD = KEY_WORD.ToLower().Trim();
                    listExpression.Add(o => o.DOCUMENT_TYPE_CODE.ToLower().Contains(KEY_WORD) || o.DOCUMENT_TYPE_NAME.ToLower().Contains(KEY_WORD));
                }

                // IS_ALLOW_PATIENT_ISSUE is a three-way switch: true matches a stored 1, false
                // matches null or any value other than 1 (such as 0), and null adds nothing.
                if (this.IS_ALLOW_PATIENT_ISSUE == true)
                {
                    listExpression.Add(o => o.IS_ALLOW_PATIENT_ISSUE == 1);
                }

                if (this.IS_ALLOW_PATIENT_ISSUE == false)
                {
                    listExpression.Add(o => o.IS_ALLOW_PATIENT_ISSUE.HasValue == false || o.IS_ALLOW_PATIENT_ISSUE != 1);
                }

                result.listEmrDocumentTypeExpression.AddRange(listExpression);

                result.OrderField = OrderProcess.GetOrderField<EMR_DOCUMENT_TYPE>(this.ORDER_FIELD);
                result.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                // Clearing the list removes any predicates added before the exception, so the
                // failed result carries only the NEGATIVE_ID check.
                result.listEmrDocumentTypeExpression.Clear();
                result.listEmrDocumentTypeExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
