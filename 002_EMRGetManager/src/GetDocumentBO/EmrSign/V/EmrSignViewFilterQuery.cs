/*
 * Turns a set of optional criteria on the V_EMR_SIGN view into an EmrSignSO staging object that
 * holds LINQ predicates plus a sort field and direction. Query checks each criterion inherited
 * from EmrSignViewFilter and adds a predicate to listExpression only when that criterion has a
 * value. It then copies the list and the order settings into the staging object. The constructor
 * must run first, because it creates the list and the order processor that Query uses. If building
 * fails, the staging object gets a single predicate on FilterBase.NEGATIVE_ID in place of the
 * partial list.
 */
using Inventec.Backend.MANAGER;
using Inventec.Core;
using Inventec.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using EMR.DAO.Base;
using EMR.DAO.StagingObject;

namespace EMR.GetManager.GetDocumentBO.EmrSign.V
{
    /// <summary>
    /// Adds query building to the filter; the criteria properties, listExpression, OrderProcess and
    /// the order fields all come from EmrSignViewFilter.
    /// </summary>
    public class EmrSignViewFilterQuery : EmrSignViewFilter
    {
        public List<decimal> CURRENT_FLOW_IDS { get; set; }

        /// <summary>
        /// Creates the predicate list and the order processor, which Query writes to and reads
        /// from; without this, Query would fail on a null list or processor.
        /// </summary>
        public EmrSignViewFilterQuery()
        {
            this.listExpression = new List<System.Linq.Expressions.Expression<Func<V_EMR_SIGN, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Builds the staging object from whichever criteria are set; a filter with nothing set
        /// produces no predicates at all. Each lambda captures this, so its values are read from
        /// the filter's properties when the expression is evaluated, not when it is added.
        /// </summary>
        internal EmrSignSO Query()
        {
            var staging = new EmrSignSO();
            try
            {
                if (this.ID.HasValue)
                {
                    listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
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
                // CREATOR, MODIFIER and GROUP_CODE are skipped only when null or empty, so a
                // whitespace-only value such as " " still adds an exact match on " ".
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

                // Any non-null list adds a condition, so an empty IDs list matches no row at all
                // rather than being ignored.
                if (this.IDs != null)
                {
                    listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                if (this.DOCUMENT_ID.HasValue)
                {
                    listExpression.Add(o => o.DOCUMENT_ID == this.DOCUMENT_ID.Value);
                }
                if (this.DOCUMENT_IDs != null)
                {
                    listExpression.Add(o => this.DOCUMENT_IDs.Contains(o.DOCUMENT_ID));
                }
                // Rows whose VERSION_ID is null never match once a version criterion is given. The
                // same holds for FLOW_ID in the flow conditions below.
                if (this.VERSION_ID.HasValue)
                {
                    listExpression.Add(o => o.VERSION_ID.HasValue && o.VERSION_ID == this.VERSION_ID.Value);
                }
                if (this.VERSION_IDs != null)
                {
                    listExpression.Add(o => o.VERSION_ID.HasValue && this.VERSION_IDs.Contains(o.VERSION_ID.Value));
                }
                if (this.FLOW_ID.HasValue)
                {
                    listExpression.Add(o => o.FLOW_ID.HasValue && o.FLOW_ID == this.FLOW_ID.Value);
                }
                if (this.FLOW_IDs != null)
                {
                    listExpression.Add(o => o.FLOW_ID.HasValue && this.FLOW_IDs.Contains(o.FLOW_ID.Value));
                }
                // The date and time bounds below are inclusive at both ends, and a row with a null
                // REJECT or SIGN value is excluded by any bound on that column. For example,
                // SIGN_TIME_FROM = 10 and SIGN_TIME_TO = 20 keep rows with SIGN_TIME 10 through 20
                // only.
                if (this.REJECT_DATE_FROM.HasValue)
                {
                    listExpression.Add(o => o.REJECT_DATE.HasValue && o.REJECT_DATE.Value >= this.REJECT_DATE_FROM);
                }
                if (this.REJECT_DATE_TO.HasValue)
                {
                    listExpression.Add(o => o.REJECT_DATE.HasValue && o.REJECT_DATE.Value <= this.REJECT_DATE_TO);
                }
                if (this.REJECT_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.REJECT_TIME.HasValue && o.REJECT_TIME.Value >= this.REJECT_TIME_FROM);
                }
                if (this.REJECT_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.REJECT_TIME.HasValue && o.REJECT_TIME.Value <= this.REJECT_TIME_TO);
                }
                if (this.SIGN_DATE_FROM.HasValue)
                {
                    listExpression.Add(o => o.SIGN_DATE.HasValue && o.SIGN_DATE.Value >= this.SIGN_DATE_FROM);
                }
                if (this.SIGN_DATE_TO.HasValue)
                {
                    listExpression.Add(o => o.SIGN_DATE.HasValue && o.SIGN_DATE.Value <= this.SIGN_DATE_TO);
                }
                if (this.SIGN_TIME_FROM.HasValue)
                {
                    listExpression.Add(o => o.SIGN_TIME.HasValue && o.SIGN_TIME.Value >= this.SIGN_TIME_FROM);
                }
                if (this.SIGN_TIME_TO.HasValue)
                {
                    listExpression.Add(o => o.SIGN_TIME.HasValue && o.SIGN_TIME.Value <= this.SIGN_TIME_TO);
                }
                // The __EXACT codes are ignored when null, empty or whitespace-only, unlike
                // CREATOR and the other plain codes above.
                if (!string.IsNullOrWhiteSpace(this.DEPARTMENT_CODE__EXACT))
                {
                    listExpression.Add(o => o.DEPARTMENT_CODE == this.DEPARTMENT_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.LOGINNAME__EXACT))
                {
                    listExpression.Add(o => o.LOGINNAME == this.LOGINNAME__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.PATIENT_CODE__EXACT))
                {
                    listExpression.Add(o => o.PATIENT_CODE == this.PATIENT_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.FLOW_CODE__EXACT))
                {
                    listExpression.Add(o => o.FLOW_CODE == this.FLOW_CODE__EXACT);
                }
                // True keeps only rows with a SIGN_TIME, false keeps only rows without one, and
                // null adds no condition.
                if (this.HAS_SIGN_TIME.HasValue)
                {
                    if (this.HAS_SIGN_TIME.Value)
                    {
                        listExpression.Add(o => o.SIGN_TIME.HasValue);
                    }
                    else
                    {
                        listExpression.Add(o => !o.SIGN_TIME.HasValue);
                    }
                }

                // The keyword is lowercased, trimmed and written back to the property, so the
                // caller's filter object is changed. For example, "  Abc " becomes "abc".
                if (!String.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // A row matches when any of these twenty lowercased columns contains the
                    // keyword as a substring. For example, "abc" matches a ROOM_NAME of "XABCY".
                    this.listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.DEPARTMENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.DEPARTMENT_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.FIRST_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.LAST_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.LOGINNAME.ToLower().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.PATIENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.REJECT_REASON.ToLower().Contains(this.KEY_WORD)
                        || o.TITLE.ToLower().Contains(this.KEY_WORD)
                        || o.USERNAME.ToLower().Contains(this.KEY_WORD)
                        || o.VIR_PATIENT_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.FLOW_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.FLOW_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.ROOM_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.ROOM_TYPE_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.ROOM_NAME.ToLower().Contains(this.KEY_WORD)
                        );
                }
                // Copies the collected predicates into the staging object, which is how the
                // conditions leave this method.
                staging.listVEmrSignExpression.AddRange(listExpression);
                // The sort field and direction are set only if every step above succeeded; after
                // an exception they keep whatever values a new EmrSignSO has.
                staging.OrderField = OrderProcess.GetOrderField<V_EMR_SIGN>(this.ORDER_FIELD);
                staging.OrderDirection = OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers always get a staging object
                // back.
                Inventec.Common.Logging.LogSystem.Error(ex);
                // Drops any predicates already copied, so a partly built filter is never returned.
                staging.listVEmrSignExpression.Clear();
                // Leaves a single match on FilterBase.NEGATIVE_ID, so a failed build still carries
                // a condition rather than an empty list that would leave the query unfiltered.
                staging.listVEmrSignExpression.Add(o => o.ID == FilterBase.NEGATIVE_ID);
            }

            return staging;
        }
    }
}
