/*
 * Builds search conditions for EMR_TREATMENT rows from the values inherited from
 * EmrTreatmentFilter and returns them, with a resolved sort order, in an EmrTreatmentSO. Besides
 * the audit fields shared with the other filter queries, Query handles a set of exact-match code
 * fields, a list of treatment codes, inclusive ranges over the IN, CLINICAL_IN, OUT and STORE
 * times and dates, and a keyword searched across code, name and department columns. Unset values
 * add nothing. Any exception replaces everything collected with one predicate on NEGATIVE_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using EMR.Filter;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;

namespace EMR.GetManager.GetTreatmentBO.EmrTreatment.Ev
{
    public class EmrTreatmentFilterQuery : EmrTreatmentFilter
    {
        /// <summary>
        /// The list starts empty here and Query only appends, so running Query twice on one
        /// instance repeats every condition.
        /// </summary>
        public EmrTreatmentFilterQuery()
        {
            this.listExpression = new List<Expression<Func<EMR_TREATMENT, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        internal EmrTreatmentSO Query()
        {
            EmrTreatmentSO result = new EmrTreatmentSO();
            try
            {
                if (this.ID.HasValue)
                {
                    // Each lambda captures this rather than the value, so the property is read
                    // when the expression is evaluated, not when it is added.
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE.HasValue)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }
                // FROM and TO include the endpoint; __GREATER and __LESS exclude it. Setting
                // CREATE_TIME_FROM = A and CREATE_TIME_TO__LESS = B keeps A <= CREATE_TIME < B,
                // and both pairs can be combined.
                if (this.CREATE_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.CREATE_TIME < this.CREATE_TIME_TO__LESS.Value);
                }
                if (this.MODIFY_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS.HasValue)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME < this.MODIFY_TIME_TO__LESS.Value);
                }
                // IsNullOrEmpty lets a whitespace-only creator through as an exact match, whereas
                // the __EXACT fields below use IsNullOrWhiteSpace and skip it.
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
                // A null list adds nothing; an empty list matches no rows.
                if (this.IDs != null)
                {
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }
                // Each __EXACT code is skipped when null, empty or whitespace-only; a set value is
                // compared as given, with no trimming or case folding in this code.
                if (!string.IsNullOrWhiteSpace(this.TREATMENT_CODE__EXACT))
                {
                    // TREATMENT_CODE__EXACT and TREATMENT_CODEs can both be set, and each adds its
                    // own condition.
                    this.listExpression.Add(o => o.TREATMENT_CODE == this.TREATMENT_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.PATIENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.PATIENT_CODE == this.PATIENT_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.GENDER_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.GENDER_CODE == this.GENDER_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.CARD_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.CARD_CODE == this.CARD_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.HEIN_CARD_NUMBER__EXACT))
                {
                    this.listExpression.Add(o => o.HEIN_CARD_NUMBER == this.HEIN_CARD_NUMBER__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.PATIENT_TYPE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.PATIENT_TYPE_CODE == this.PATIENT_TYPE_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.TREATMENT_TYPE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.TREATMENT_TYPE_CODE == this.TREATMENT_TYPE_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.HEIN_TREATMENT_TYPE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.HEIN_TREATMENT_TYPE_CODE == this.HEIN_TREATMENT_TYPE_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.BRANCH_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.BRANCH_CODE == this.BRANCH_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.ICD_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.ICD_CODE == this.ICD_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.IN_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.IN_CODE == this.IN_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.END_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.END_CODE == this.END_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.OUT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.OUT_CODE == this.OUT_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.TREATMENT_RESULT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.TREATMENT_RESULT_CODE == this.TREATMENT_RESULT_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.TREATMENT_END_TYPE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.TREATMENT_END_TYPE_CODE == this.TREATMENT_END_TYPE_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.STORE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.STORE_CODE == this.STORE_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.DATA_STORE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.DATA_STORE_CODE == this.DATA_STORE_CODE__EXACT);
                }
                if (!string.IsNullOrWhiteSpace(this.CURRENT_DEPARTMENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.CURRENT_DEPARTMENT_CODE == this.CURRENT_DEPARTMENT_CODE__EXACT);
                }
                // Only null skips this condition; Contains over an empty list is false for every
                // row.
                if (this.TREATMENT_CODEs != null)
                {
                    this.listExpression.Add(o => this.TREATMENT_CODEs.Contains(o.TREATMENT_CODE));
                }
                // IN_TIME and IN_DATE are compared without a HasValue check, and both bounds are
                // inclusive: FROM = A and TO = B keep A <= IN_TIME <= B, while A greater than B
                // leaves no row.
                if (this.IN_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.IN_TIME >= this.IN_TIME_FROM.Value);
                }
                if (this.IN_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.IN_TIME <= this.IN_TIME_TO.Value);
                }
                if (this.IN_DATE_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.IN_DATE >= this.IN_DATE_FROM.Value);
                }
                if (this.IN_DATE_TO.HasValue)
                {
                    this.listExpression.Add(o => o.IN_DATE <= this.IN_DATE_TO.Value);
                }
                // For nullable columns HasValue is tested first, so a row with no CLINICAL_IN_TIME
                // is dropped as soon as either bound is set, not just when it falls outside the
                // range.
                if (this.CLINICAL_IN_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.CLINICAL_IN_TIME.HasValue && o.CLINICAL_IN_TIME.Value >= this.CLINICAL_IN_TIME_FROM.Value);
                }
                if (this.CLINICAL_IN_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.CLINICAL_IN_TIME.HasValue && o.CLINICAL_IN_TIME.Value <= this.CLINICAL_IN_TIME_TO.Value);
                }
                // Same pattern for OUT_TIME and OUT_DATE: setting only OUT_TIME_FROM drops every
                // row whose OUT_TIME is null.
                if (this.OUT_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.OUT_TIME.HasValue && o.OUT_TIME.Value >= this.OUT_TIME_FROM.Value);
                }
                if (this.OUT_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.OUT_TIME.HasValue && o.OUT_TIME.Value <= this.OUT_TIME_TO.Value);
                }
                if (this.OUT_DATE_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.OUT_DATE.HasValue && o.OUT_DATE.Value >= this.OUT_DATE_FROM.Value);
                }
                if (this.OUT_DATE_TO.HasValue)
                {
                    this.listExpression.Add(o => o.OUT_DATE.HasValue && o.OUT_DATE.Value <= this.OUT_DATE_TO.Value);
                }
                // STORE_TIME and STORE_DATE follow the same rule, so any store bound keeps only
                // rows with a non-null value in that column.
                if (this.STORE_TIME_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.STORE_TIME.HasValue && o.STORE_TIME.Value >= this.STORE_TIME_FROM.Value);
                }
                if (this.STORE_TIME_TO.HasValue)
                {
                    this.listExpression.Add(o => o.STORE_TIME.HasValue && o.STORE_TIME.Value <= this.STORE_TIME_TO.Value);
                }
                if (this.STORE_DATE_FROM.HasValue)
                {
                    this.listExpression.Add(o => o.STORE_DATE.HasValue && o.STORE_DATE.Value >= this.STORE_DATE_FROM.Value);
                }
                if (this.STORE_DATE_TO.HasValue)
                {
                    this.listExpression.Add(o => o.STORE_DATE.HasValue && o.STORE_DATE.Value <= this.STORE_DATE_TO.Value);
                }
                if (!string.IsNullOrWhiteSpace(this.KEY_WORD))
                {
                    // Lowercased, then trimmed and written back to the filter: "  Ann " becomes
                    // "ann", the value the predicate reads.
                    this.KEY_WORD = this.KEY_WORD.ToLower().Trim();
                    // A row passes if any of these 18 columns, lowercased, contains the keyword as
                    // a substring; keyword "ann" matches a FIRST_NAME of "Anna".
                    this.listExpression.Add(o => o.APP_CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.APP_MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.CREATOR.ToLower().Contains(this.KEY_WORD)
                        || o.TREATMENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.PATIENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.FIRST_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.LAST_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.VIR_PATIENT_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.IN_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.END_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.OUT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.STORE_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.ICD_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.ICD_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.CURRENT_DEPARTMENT_CODE.ToLower().Contains(this.KEY_WORD)
                        || o.CURRENT_DEPARTMENT_NAME.ToLower().Contains(this.KEY_WORD)
                        || o.MODIFIER.ToLower().Contains(this.KEY_WORD)
                        || o.GROUP_CODE.ToLower().Contains(this.KEY_WORD));
                }

                // Sort settings are resolved after the predicates are copied, so an exception here
                // still reaches the catch, which discards them.
                result.listEmrTreatmentExpression.AddRange(this.listExpression);
                result.OrderField = this.OrderProcess.GetOrderField<EMR_TREATMENT>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);
            }
            catch (Exception ex)
            {
                // Only the predicate list is reset; OrderField and OrderDirection keep any value
                // assigned before the failure.
                LogSystem.Error(ex);
                // Drop any partly built conditions: the query must match nothing.
                result.listEmrTreatmentExpression.Clear();
                result.listEmrTreatmentExpression.Add(o => o.ID == NEGATIVE_ID);
            }
            return result;
        }
    }
}
