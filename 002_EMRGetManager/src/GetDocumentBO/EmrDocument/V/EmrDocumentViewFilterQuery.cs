/*
 * Turns the filter's properties into a list of LINQ predicates over V_EMR_DOCUMENT and up to five
 * sort field/direction pairs, packaged in an EmrDocumentSO for the data layer. Each property that
 * is set adds one or more conditions, and a property left null, empty (or, for some strings,
 * whitespace) adds nothing. The lambdas capture `this`, so they read the filter's property values
 * when the expressions are evaluated, not when they are added. Query changes the object as it
 * runs: it appends to the inherited listExpression and rewrites SIGNERS, KEY_WORD and
 * KEY_WORD_UNSIGN in place. Any exception is logged, and the result is reduced to a single
 * condition matching ID against NEGATIVE_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Inventec.Backend.MANAGER;
using Inventec.Common.Logging;
using EMR.DAO.StagingObject;
using EMR.EFMODEL.DataModels;
using Inventec.Core;
using System.Linq.Expressions;

namespace EMR.GetManager.GetDocumentBO.EmrDocument.V
{
    /// <summary>
    /// Xây dựng các điều kiện lọc, sử dụng để lọc xây dựng biểu thức truy vấn
    /// </summary>
    public class EmrDocumentViewFilterQuery : EMR.Filter.EmrDocumentViewFilter
    {
        /// <summary>
        /// Read only inside the NEXT_SIGNER__EXACT branch of Query. When it is non-null, the search
        /// also matches documents whose NEXT_FLOW_ID is in this list, not only documents naming the
        /// signer directly.
        /// </summary>
        public List<decimal> CURRENT_FLOW_IDS { get; set; }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        public EmrDocumentViewFilterQuery()
        {
            // The list has to exist before Query runs, because Query only appends to it. It is
            // never cleared on success, so a second call to Query on the same object appends a
            // second copy of every condition.
            this.listExpression = new List<Expression<Func<V_EMR_DOCUMENT, bool>>>();
            this.OrderProcess = new OrderProcessorBase();
        }

        /// <summary>
        /// Tạo biểu thức truy vấn tổng hợp từ những điều kiện lọc và các thông tin sắp xếp. 
        /// </summary>
        /// <remarks>Hàm tạo ra 2 loại: 
        ///     1. Biểu thức thực hiện lọc.
        ///     2. Biểu thức thực hiện việc sắp xếp.
        /// </remarks>
        /// <returns>Trả về đối tượng chứa các biểu thức lọc và thông tin sắp xếp</returns>
        internal EmrDocumentSO Query()
        {
            // Created before the try block, so the catch can still return this object with its
            // fallback condition.
            EmrDocumentSO result = new EmrDocumentSO();
            try
            {
                if (this.ID != null)
                {
                    // Reading ID.Value is safe here only because the guard above rules out null.
                    // The same pattern is used for every nullable value filter below.
                    this.listExpression.Add(o => o.ID == this.ID.Value);
                }
                if (this.IS_ACTIVE != null)
                {
                    this.listExpression.Add(o => o.IS_ACTIVE == this.IS_ACTIVE.Value);
                }


                //Tìm kiếm theo thời gian tạo
                if (this.CREATE_TIME_FROM != null)
                {
                    // The four CREATE_TIME bounds can be combined. For example, CREATE_TIME_FROM =
                    // 100 and CREATE_TIME_TO__LESS = 200 keep rows where 100 <= CREATE_TIME < 200.
                    // The plain FROM/TO variants are inclusive, and the __GREATER/__LESS variants
                    // are exclusive.
                    this.listExpression.Add(o => o.CREATE_TIME.Value >= this.CREATE_TIME_FROM.Value);
                }
                if (this.CREATE_TIME_FROM__GREATER != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value > this.CREATE_TIME_FROM__GREATER.Value);
                }
                if (this.CREATE_TIME_TO != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value <= this.CREATE_TIME_TO.Value);
                }
                if (this.CREATE_TIME_TO__LESS != null)
                {
                    this.listExpression.Add(o => o.CREATE_TIME.Value < this.CREATE_TIME_TO__LESS.Value);
                }

                //Tìm kiếm theo thời gian cập nhật
                if (this.MODIFY_TIME_FROM != null)
                {
                    // Uses the same inclusive and exclusive bound scheme as CREATE_TIME, applied
                    // to MODIFY_TIME.
                    this.listExpression.Add(o => o.MODIFY_TIME.Value >= this.MODIFY_TIME_FROM.Value);
                }
                if (this.MODIFY_TIME_FROM__GREATER != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value > this.MODIFY_TIME_FROM__GREATER.Value);
                }
                if (this.MODIFY_TIME_TO != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value <= this.MODIFY_TIME_TO.Value);
                }
                if (this.MODIFY_TIME_TO__LESS != null)
                {
                    this.listExpression.Add(o => o.MODIFY_TIME.Value < this.MODIFY_TIME_TO__LESS.Value);
                }

                // The string filters below are exact, case-sensitive equality checks and are
                // skipped when the value is null or empty.
                if (!String.IsNullOrEmpty(this.CREATOR))
                {
                    this.listExpression.Add(o => o.CREATOR == this.CREATOR);
                }
                if (!String.IsNullOrEmpty(this.MODIFIER))
                {
                    this.listExpression.Add(o => o.MODIFIER == this.MODIFIER);
                }
                if (!String.IsNullOrEmpty(this.GROUP_CODE))
                {
                    this.listExpression.Add(o => o.GROUP_CODE == this.GROUP_CODE);
                }

                if (this.IDs != null)
                {
                    // An empty IDs list is still non-null, so it adds a Contains condition that no
                    // row can satisfy.
                    this.listExpression.Add(o => this.IDs.Contains(o.ID));
                }

                // Selects documents that are waiting for this signer. A separate condition added
                // after the branch also drops documents that have a positive resign-failed count.
                if (!string.IsNullOrEmpty(this.NEXT_SIGNER__EXACT))
                {
                    //nếu chọn tìm việc cần ký
                    if (this.CURRENT_FLOW_IDS != null)
                    {
                        // Three ways to match: the signer is named as NEXT_SIGNER, the next flow
                        // step is one of CURRENT_FLOW_IDS, or the document is signed in parallel
                        // (IS_SIGN_PARALLEL == 1) and the signer appears in UN_SIGNERS. Commas are
                        // added around both values so that only whole entries match. For example,
                        // with UN_SIGNERS "A,B,C", searching "B" checks ",A,B,C," for ",B," and
                        // matches, while searching "A" does not match an entry "AB".
                        this.listExpression.Add(o =>
                            o.NEXT_SIGNER == NEXT_SIGNER__EXACT
                            || (o.NEXT_FLOW_ID != null && this.CURRENT_FLOW_IDS.Contains(o.NEXT_FLOW_ID.Value))
                            || (o.IS_SIGN_PARALLEL != null && o.IS_SIGN_PARALLEL == 1
                            && o.UN_SIGNERS != null && ("," + o.UN_SIGNERS + ",").Contains("," + this.NEXT_SIGNER__EXACT + ",")));
                    }
                    else//tìm theo domain hoặc tìm bệnh nhân
                    {
                        // The same as the branch above, minus the flow-id alternative, because no
                        // CURRENT_FLOW_IDS were supplied.
                        this.listExpression.Add(o => o.NEXT_SIGNER == NEXT_SIGNER__EXACT
                            || (o.IS_SIGN_PARALLEL != null && o.IS_SIGN_PARALLEL == 1
                            && o.UN_SIGNERS != null && ("," + o.UN_SIGNERS + ",").Contains("," + this.NEXT_SIGNER__EXACT + ",")));
                    }
                    // Added for every NEXT_SIGNER__EXACT search. It is the same predicate as
                    // HAS_RESIGN_FAILED = false, so a null count or a count of 0 or less passes.
                    this.listExpression.Add(o => o.COUNT_RESIGN_FAILED == null || o.COUNT_RESIGN_FAILED <= 0);
                }

                if (!string.IsNullOrWhiteSpace(this.NEXT_ROOM_CODE__NULL_OR_EXACT))
                {
                    // Keeps documents with no NEXT_ROOM at all, as well as those whose NEXT_ROOM
                    // equals the given code. A whitespace-only code is treated as unset.
                    this.listExpression.Add(o => o.NEXT_ROOM == null || o.NEXT_ROOM == this.NEXT_ROOM_CODE__NULL_OR_EXACT);
                }

                if (!string.IsNullOrEmpty(REJECTER__EXACT))
                {
                    this.listExpression.Add(o => o.REJECTER == this.REJECTER__EXACT);
                }

                //Tìm kiếm theo Treatment Id
                if (this.TREATMENT_ID != null)
                {
                    this.listExpression.Add(o => o.TREATMENT_ID == this.TREATMENT_ID.Value);
                }

                //Tìm kiếm theo danh sách các TREATMENT_IDs
                if (this.TREATMENT_IDs != null)
                {
                    // An empty TREATMENT_IDs list is non-null and, as with IDs, yields a condition
                    // that matches nothing.
                    this.listExpression.Add(o => this.TREATMENT_IDs.Contains(o.TREATMENT_ID));
                }

                //Tìm kiếm theo danh sách các document_type
                if (this.DOCUMENT_TYPE_ID != null)
                {
                    this.listExpression.Add(o => o.DOCUMENT_TYPE_ID == this.DOCUMENT_TYPE_ID.Value);
                }

                //Tìm kiếm theo danh sách các document_type
                if (this.DOCUMENT_TYPE_IDs != null)
                {
                    // DOCUMENT_TYPE_ID is nullable on the row, so the null check comes before
                    // .Value is read. The single-value filter above compares the nullable column
                    // directly.
                    this.listExpression.Add(o => o.DOCUMENT_TYPE_ID != null && this.DOCUMENT_TYPE_IDs.Contains(o.DOCUMENT_TYPE_ID.Value));
                }

                if (!String.IsNullOrEmpty(SIGNERS))
                {
                    // Upper-cases the property itself, so the comparison below ignores case on
                    // both sides. The caller's SIGNERS value stays upper-cased after Query
                    // returns.
                    this.SIGNERS = this.SIGNERS.ToUpper();
                    this.listExpression.Add(o => o.SIGNERS.ToUpper().Contains(this.SIGNERS));
                }

                if (!String.IsNullOrEmpty(this.KEY_WORD))
                {
                    this.KEY_WORD = this.KEY_WORD.ToUpper();
                    // The keyword is upper-cased and then trimmed, both in place. For example, "
                    // ab1 " becomes "AB1", which is then looked for as a substring in any of the
                    // seven listed columns.
                    this.KEY_WORD = this.KEY_WORD.Trim();
                    this.listExpression.Add(o => o.DOCUMENT_CODE.ToUpper().Contains(this.KEY_WORD) 
                        || o.DOCUMENT_NAME.ToUpper().Contains(this.KEY_WORD) 
                        || o.NEXT_SIGNER.ToUpper().Contains(this.KEY_WORD) 
                        || o.REJECTER.ToUpper().Contains(this.KEY_WORD) 
                        || o.TREATMENT_CODE.ToUpper().Contains(this.KEY_WORD) 
                        || o.PATIENT_CODE.ToUpper().Contains(this.KEY_WORD)
                        || o.VIR_PATIENT_NAME.ToUpper().Contains(this.KEY_WORD));
                }

                //Trường hợp yêu cầu tìm check trường reject xem có tồn tại không
                if (this.IS_REJECTER_NOT_NULL.HasValue)
                {
                    if (this.IS_REJECTER_NOT_NULL.Value)
                    {
                        // This pair treats an empty REJECTER the same as null. HAS_REJECTER
                        // further down checks only for null.
                        this.listExpression.Add(o => !string.IsNullOrEmpty(o.REJECTER));
                    }
                    else
                    {
                        this.listExpression.Add(o => string.IsNullOrEmpty(o.REJECTER));
                    }
                }

                if (this.IS_NEXT_SIGNER_NOT_NULL.HasValue)
                {
                    if (this.IS_NEXT_SIGNER_NOT_NULL.Value)
                    {
                        // Like the REJECTER pair above, this counts an empty NEXT_SIGNER as
                        // absent.
                        this.listExpression.Add(o => !string.IsNullOrEmpty(o.NEXT_SIGNER));
                    }
                    else
                    {
                        this.listExpression.Add(o => string.IsNullOrEmpty(o.NEXT_SIGNER));
                    }
                }

                //Trường hợp cần lọc theo store_time (thời điểm ký)
                if (this.IS_STORE_TIME_NOT_NULL.HasValue)
                {
                    if (this.IS_STORE_TIME_NOT_NULL.Value)
                    {
                        this.listExpression.Add(o => o.STORE_TIME != null);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.STORE_TIME == null);
                    }
                }

                //Trường hợp yêu cầu tìm HAS_NEXT_SIGNER
                if (this.HAS_NEXT_SIGNER.HasValue)
                {
                    if (this.HAS_NEXT_SIGNER.Value)
                    {
                        // "Has a next signer" here also covers documents routed by NEXT_FLOW_ID
                        // with no named signer. The false branch therefore requires both columns
                        // to be null.
                        this.listExpression.Add(o => o.NEXT_SIGNER != null || o.NEXT_FLOW_ID != null);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.NEXT_SIGNER == null && o.NEXT_FLOW_ID == null);
                    }
                }

                if (this.HAS_REJECTER.HasValue)
                {
                    if (this.HAS_REJECTER.Value)
                    {
                        // This checks null only, so a row with an empty-string REJECTER counts as
                        // having a rejecter here but not under IS_REJECTER_NOT_NULL.
                        this.listExpression.Add(o => o.REJECTER != null);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.REJECTER == null);
                    }
                }

                if (this.IS_DELETE.HasValue)
                {
                    if (this.IS_DELETE.Value)
                    {
                        // Only the flag value 1 counts as deleted. The false branch keeps null and
                        // every other value.
                        this.listExpression.Add(o => o.IS_DELETE != null && o.IS_DELETE == 1);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.IS_DELETE == null || o.IS_DELETE != 1);
                    }
                }

                if (!String.IsNullOrEmpty(TREATMENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.TREATMENT_CODE == this.TREATMENT_CODE__EXACT);
                }

                //Tìm kiếm theo HIS_CODE
                if (!String.IsNullOrEmpty(HIS_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.HIS_CODE == this.HIS_CODE__EXACT);
                }

                if (!String.IsNullOrEmpty(DOCUMENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.DOCUMENT_CODE == this.DOCUMENT_CODE__EXACT);
                }

                if (!String.IsNullOrEmpty(DOCUMENT_TYPE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.DOCUMENT_TYPE_CODE == this.DOCUMENT_TYPE_CODE__EXACT);
                }

                if (!String.IsNullOrWhiteSpace(this.MERGE_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.MERGE_CODE == this.MERGE_CODE__EXACT);
                }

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

                if (this.HAS_RESIGN_FAILED.HasValue)
                {
                    if (this.HAS_RESIGN_FAILED.Value)
                    {
                        // A count above 0 means at least one resign attempt failed. The false
                        // branch accepts a null count or a count of 0 or less.
                        this.listExpression.Add(o => o.COUNT_RESIGN_FAILED != null && o.COUNT_RESIGN_FAILED > 0);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.COUNT_RESIGN_FAILED == null || o.COUNT_RESIGN_FAILED <= 0);
                    }
                }

                if (this.HAS_RESIGN_WAITING.HasValue)
                {
                    if (this.HAS_RESIGN_WAITING.Value)
                    {
                        // Uses the same scheme as the resign-failed pair, applied to
                        // COUNT_RESIGN_WAIT.
                        this.listExpression.Add(o => o.COUNT_RESIGN_WAIT != null && o.COUNT_RESIGN_WAIT > 0);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.COUNT_RESIGN_WAIT == null || o.COUNT_RESIGN_WAIT <= 0);
                    }
                }

                if (this.CREATE_DATE_FROM != null)
                {
                    // Rows with a null CREATE_DATE are excluded whenever either CREATE_DATE bound
                    // is given, and both bounds are inclusive.
                    this.listExpression.Add(o => o.CREATE_DATE != null && o.CREATE_DATE >= this.CREATE_DATE_FROM.Value);
                }

                if (this.CREATE_DATE_TO != null)
                {
                    this.listExpression.Add(o => o.CREATE_DATE != null && o.CREATE_DATE <= this.CREATE_DATE_TO.Value);
                }

                if (this.DOCUMENT_DATE_FROM != null)
                {
                    // DOCUMENT_DATE bounds are inclusive, and a null DOCUMENT_DATE never matches
                    // once either bound is set.
                    this.listExpression.Add(o => o.DOCUMENT_DATE != null && o.DOCUMENT_DATE >= this.DOCUMENT_DATE_FROM.Value);
                }

                if (this.DOCUMENT_DATE_TO != null)
                {
                    this.listExpression.Add(o => o.DOCUMENT_DATE != null && o.DOCUMENT_DATE <= this.DOCUMENT_DATE_TO.Value);
                }

                if (!String.IsNullOrWhiteSpace(KEY_WORD_UNSIGN))
                {
                    // The search term is lower-cased, trimmed, passed through UnSignVNese, and
                    // stored back into the property. It is then looked for as a substring of the
                    // lower-cased unsigned document name or patient name.
                    KEY_WORD_UNSIGN = Inventec.Common.String.Convert.UnSignVNese(KEY_WORD_UNSIGN.ToLower().Trim());
                    this.listExpression.Add(o => o.DOCUMENT_NAME_UNSIGN.ToLower().Contains(this.KEY_WORD_UNSIGN)|| o.PATIENT_NAME_UNSIGN.ToLower().Contains(this.KEY_WORD_UNSIGN));
                }

                if (this.HAS_SIGNERS.HasValue)
                {
                    if (this.HAS_SIGNERS.Value)
                    {
                        this.listExpression.Add(o => o.SIGNERS != null);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.SIGNERS == null);
                    }
                }

                if (this.HAS_NEXT_SIGNER_OR_NOT_SIGNERS.HasValue)
                {
                    if (this.HAS_NEXT_SIGNER_OR_NOT_SIGNERS.Value)
                    {
                        // The true branch keeps rows that either have a next signer or have no
                        // signers yet. The false branch is its exact negation: the next signer is
                        // null and the signers are set.
                        this.listExpression.Add(o => o.NEXT_SIGNER != null || o.SIGNERS == null);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.NEXT_SIGNER == null && o.SIGNERS != null);
                    }
                }

                if (!String.IsNullOrEmpty(DEPENDENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.DEPENDENT_CODE == this.DEPENDENT_CODE__EXACT);
                }
                if (!String.IsNullOrEmpty(PARENT_DEPENDENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.PARENT_DEPENDENT_CODE == this.PARENT_DEPENDENT_CODE__EXACT);
                }

                if (this.OUT_TIME__FROM != null)
                {
                    // The OUT_TIME and OUT_DATE bounds are inclusive and compare nullable values
                    // directly. Rows with a null column are excluded by the explicit null check.
                    this.listExpression.Add(o =>o.OUT_TIME != null && o.OUT_TIME >= this.OUT_TIME__FROM);
                }

                if (this.OUT_TIME__TO != null)
                {
                    this.listExpression.Add(o => o.OUT_TIME != null && o.OUT_TIME <= this.OUT_TIME__TO);
                }

                if (this.OUT_DATE__FROM != null)
                {
                    this.listExpression.Add(o => o.OUT_DATE!=null && o.OUT_DATE >= this.OUT_DATE__FROM);
                }

                if (this.OUT_DATE__TO != null)
                {
                    this.listExpression.Add(o => o.OUT_DATE != null && o.OUT_DATE <= this.OUT_DATE__TO);
                }

                if (this.OUT_DATE__EQUAL != null)
                {
                    // Keeps only rows whose OUT_DATE equals the given value exactly, with no
                    // range.
                    this.listExpression.Add(o => o.OUT_DATE != null && o.OUT_DATE == this.OUT_DATE__EQUAL);
                }

                if (this.IS_PATIENT_ISSUED.HasValue)
                {
                    if (this.IS_PATIENT_ISSUED.Value)
                    {
                        // Only the value 1 counts as issued to the patient. The false branch keeps
                        // null and every other value.
                        this.listExpression.Add(o => o.IS_PATIENT_ISSUED == 1);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.IS_PATIENT_ISSUED == null || o.IS_PATIENT_ISSUED != 1);
                    }
                }

                if (this.IS_ALLOW_PATIENT_ISSUE.HasValue)
                {
                    if (this.IS_ALLOW_PATIENT_ISSUE.Value)
                    {
                        // Uses the same 1-means-true convention as IS_PATIENT_ISSUED.
                        this.listExpression.Add(o =>o.IS_ALLOW_PATIENT_ISSUE == 1);
                    }
                    else
                    {
                        this.listExpression.Add(o => o.IS_ALLOW_PATIENT_ISSUE == null || o.IS_ALLOW_PATIENT_ISSUE != 1);
                    }
                }

                // A whitespace-only patient code is treated as unset, so it adds no condition.
                if (!string.IsNullOrWhiteSpace(this.PATIENT_CODE__EXACT))
                {
                    this.listExpression.Add(o => o.PATIENT_CODE == this.PATIENT_CODE__EXACT);
                }

                if (!string.IsNullOrWhiteSpace(this.VIR_PATIENT_NAME))
                {
                    this.listExpression.Add(o => o.VIR_PATIENT_NAME != null && o.VIR_PATIENT_NAME.ToLower().Contains(this.VIR_PATIENT_NAME.ToLower()) || o.VIR_PATIENT_NAME.ToLower().Contains(this.VIR_PATIENT_NAME));
                }

                // Every condition built above is copied into the result's list in the order it was
                // added.
                foreach (var item in listExpression)
                {
                    result.listVEmrDocumentExpression.Add(item);
                }

                // Each of the five ORDER_FIELD/ORDER_DIRECTION pairs is resolved separately
                // through OrderProcess into the matching OrderField/OrderDirection slot of the
                // result.
                result.OrderField = this.OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD);
                result.OrderDirection = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION);

                result.OrderField1 = this.OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD1);
                result.OrderDirection1 = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION1);

                result.OrderField2 = this.OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD2);
                result.OrderDirection2 = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION2);

                result.OrderField3 = this.OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD3);
                result.OrderDirection3 = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION3);

                result.OrderField4 = this.OrderProcess.GetOrderField<V_EMR_DOCUMENT>(this.ORDER_FIELD4);
                result.OrderDirection4 = this.OrderProcess.GetOrderDirection(this.ORDER_DIRECTION4);
            }
            catch (System.Exception e)
            {
                // The error is logged first. The conditions already built are then discarded and
                // replaced by a single ID == NEGATIVE_ID condition. Any sort settings assigned
                // before the failure remain on the result.
                LogSystem.Error(e);
                result.listVEmrDocumentExpression.Clear();
                result.listVEmrDocumentExpression.Add(o => o.ID == NEGATIVE_ID);
            }

            return result;
        }
    }
}
