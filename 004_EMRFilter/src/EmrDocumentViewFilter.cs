/*
 * Holds query criteria for rows of the V_EMR_DOCUMENT view as settable properties on a FilterBase
 * subclass. No method here reads them, so whatever consumes the filter decides how each value
 * becomes a condition. Nullable longs and bools let a caller leave a criterion unset. Several
 * criteria come both as a single value and as a list, such as TREATMENT_ID with TREATMENT_IDs.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrDocumentViewFilter : FilterBase
    {
        /// <summary>
        /// Expression trees, unlike compiled delegates, can be translated by a LINQ provider into a
        /// query. Nothing here creates the list, so it stays null until something assigns it.
        /// </summary>
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.V_EMR_DOCUMENT, bool>>> listExpression;
        /// <summary>
        /// Sort settings are four numbered pairs of free-form strings, so nothing here checks that
        /// a field name or direction is valid.
        /// </summary>
        public string ORDER_FIELD1 { get; set; }
        public string ORDER_DIRECTION1 { get; set; }
        public string ORDER_FIELD2 { get; set; }
        public string ORDER_DIRECTION2 { get; set; }
        public string ORDER_FIELD3 { get; set; }
        public string ORDER_DIRECTION3 { get; set; }
        public string ORDER_FIELD4 { get; set; }
        public string ORDER_DIRECTION4 { get; set; }

        public string REJECTER__EXACT { get; set; }
        public string NEXT_SIGNER__EXACT { get; set; }
        public string SIGNERS { get; set; }
        public string CANCEL_LOGINNAME__EXACT { get; set; }
        public bool? IS_REJECTER_NOT_NULL { get; set; }
        public bool? IS_NEXT_SIGNER_NOT_NULL { get; set; }
        public bool? IS_STORE_TIME_NOT_NULL { get; set; }
        public long? TREATMENT_ID { get; set; }
        public long? DOCUMENT_TYPE_ID { get; set; }
        /// <summary>
        /// A list criterion can be null or empty regardless of its single-value counterpart above,
        /// and both may be set at the same time.
        /// </summary>
        public List<long> TREATMENT_IDs { get; set; }
        public List<long> DOCUMENT_TYPE_IDs { get; set; }
        public List<string> CURRENT_DEPARTMENT_CODEs { get; set; }

        public string DOCUMENT_CODE__EXACT { get; set; }
        public string TREATMENT_CODE__EXACT { get; set; }
        public string HIS_CODE__EXACT { get; set; }
        public string DOCUMENT_TYPE_CODE__EXACT { get; set; }
        public string MERGE_CODE__EXACT { get; set; }
        public string PATIENT_CODE__EXACT { get; set; }
        public string VIR_PATIENT_NAME { get; set; }

        public bool? HAS_NEXT_SIGNER { get; set; }
        public bool? HAS_REJECTER { get; set; }
        public bool? HAS_SIGNERS { get; set; }
        public bool? HAS_NEXT_SIGNER_OR_NOT_SIGNERS { get; set; }
        public bool? IS_DELETE { get; set; }

        public string NEXT_ROOM_CODE__NULL_OR_EXACT { get; set; }

        public bool? HAS_HEADER_URL { get; set; }
        public bool? HAS_RESIGN_FAILED { get; set; }
        public bool? HAS_RESIGN_WAITING { get; set; }

        /// <summary>
        /// Date bounds are plain longs rather than DateTime values, so producer and consumer must
        /// agree on the numeric encoding. Nothing here checks that FROM does not exceed TO.
        /// </summary>
        public long? CREATE_DATE_FROM { get; set; }
        public long? CREATE_DATE_TO { get; set; }

        public long? DOCUMENT_DATE_FROM { get; set; }
        public long? DOCUMENT_DATE_TO { get; set; }

        public string KEY_WORD_UNSIGN { get; set; }
        public string DEPENDENT_CODE__EXACT { get; set; }
        public string PARENT_DEPENDENT_CODE__EXACT { get; set; }

        public long? OUT_TIME__FROM { get; set; }
        public long? OUT_TIME__TO { get; set; }

        public long? OUT_DATE__FROM { get; set; }
        public long? OUT_DATE__TO { get; set; }
        public long? OUT_DATE__EQUAL { get; set; }

        public bool? IS_PATIENT_ISSUED { get; set; }
        public bool? IS_ALLOW_PATIENT_ISSUE { get; set; }
        public bool? IS_MEDICAL_PAYMENT_EVIDENCE { get; set; }

        /// <summary>
        /// Year, month and date equality criteria are separate nullable values, so any combination
        /// may be set together, including ones that cannot all match.
        /// </summary>
        public long? OUT_YEAR__EQUAL { get; set; }
        public long? OUT_MONTH__EQUAL { get; set; }
        public long? CREATE_YEAR__EQUAL { get; set; }
        public long? CREATE_MONTH__EQUAL { get; set; }
        public long? CREATE_DATE__EQUAL { get; set; }
    }
}
