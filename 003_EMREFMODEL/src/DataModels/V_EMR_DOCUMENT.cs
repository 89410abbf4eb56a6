/*
 * Holds one flat record of document, patient, document-type, group and approval-signer values as
 * public auto-properties with no logic, so callers may set fields in any order. Nothing here
 * checks that related fields agree, such as a code matching its name. Unset strings and Nullable
 * values stay null, while the three plain long properties start at 0.
 */
using System;
namespace EMR.EFMODEL.DataModels
{
    /// <summary>
    /// The class declares no constructor, so the default parameterless one lets initializers or
    /// mapping code fill it property by property. It declares no equality, so two instances with
    /// identical values are still unequal under default reference comparison.
    /// </summary>
    public class V_EMR_DOCUMENT
    {
        /// <summary>
        /// ID is a non-nullable long, so an instance never filled in reports 0 rather than null,
        /// and only a test for 0 can spot an unset ID.
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// Time and date values are Nullable&lt;long&gt;, so a missing value is null, not 0.
        /// </summary>
        public Nullable<long> CREATE_TIME { get; set; }
        public Nullable<long> MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string APP_CREATOR { get; set; }
        public string APP_MODIFIER { get; set; }
        /// <summary>
        /// Flags such as IS_ACTIVE and IS_DELETE are Nullable&lt;short&gt; rather than bool, so
        /// null, 0, 1 or any other short can be stored, and no mapping to true or false happens
        /// here.
        /// </summary>
        public Nullable<short> IS_ACTIVE { get; set; }
        public Nullable<short> IS_DELETE { get; set; }
        public string GROUP_CODE { get; set; }
        public string DOCUMENT_CODE { get; set; }
        public string DOCUMENT_NAME { get; set; }
        public string TREATMENT_CODE { get; set; }
        public long TREATMENT_ID { get; set; }
        public Nullable<long> DOCUMENT_TYPE_ID { get; set; }
        public string HIS_CODE { get; set; }
        public Nullable<short> IS_MULTI_SIGN { get; set; }
        public Nullable<short> IS_CAPTURE { get; set; }
        public string REQUEST_LOGINNAME { get; set; }
        public string REQUEST_USERNAME { get; set; }
        public string HEADER_URL { get; set; }
        public string MERGE_CODE { get; set; }
        /// <summary>
        /// ORIGINAL_HIGH, WIDTH and HEIGHT use Nullable&lt;decimal&gt;, which keeps base-10
        /// fractions exact; for example, 29.7 stays 29.7 rather than becoming a nearby double.
        /// </summary>
        public Nullable<decimal> ORIGINAL_HIGH { get; set; }
        /// <summary>
        /// The three COUNT_RESIGN_* counters are independent, and nothing keeps them in line with
        /// SIGNERS or UN_SIGNERS.
        /// </summary>
        public Nullable<long> COUNT_RESIGN_WAIT { get; set; }
        public Nullable<long> COUNT_RESIGN_FAILED { get; set; }
        public Nullable<long> COUNT_RESIGN_SUCCESS { get; set; }
        public Nullable<short> IS_SIGN_PARALLEL { get; set; }
        public string REJECTER { get; set; }
        public string NEXT_SIGNER { get; set; }
        public Nullable<long> NEXT_FLOW_ID { get; set; }
        public string NEXT_ROOM { get; set; }
        public string SIGNERS { get; set; }
        public string UN_SIGNERS { get; set; }
        public Nullable<long> CREATE_DATE { get; set; }
        public string DOCUMENT_NAME_UNSIGN { get; set; }
        public Nullable<long> DOCUMENT_TIME { get; set; }
        public Nullable<long> DOCUMENT_DATE { get; set; }
        public Nullable<long> DOCUMENT_GROUP_ID { get; set; }
        public Nullable<long> ATTACHMENT_COUNT { get; set; }
        public Nullable<long> MAIN_DOCUMENT_ID { get; set; }
        public Nullable<short> HAS_SUB_DOCUMENT { get; set; }
        public string DEPENDENT_CODE { get; set; }
        public string PARENT_DEPENDENT_CODE { get; set; }
        public string HIS_ORDER { get; set; }
        public string PAPER_NAME { get; set; }
        public Nullable<int> RAW_KIND { get; set; }
        public Nullable<decimal> WIDTH { get; set; }
        public Nullable<decimal> HEIGHT { get; set; }
        public Nullable<short> IS_PATIENT_ISSUED { get; set; }
        public string LAST_VERSION_URL { get; set; }
        public Nullable<long> REJECT_TIME { get; set; }
        public Nullable<long> REJECT_DATE { get; set; }
        public string REJECT_REASON { get; set; }
        /// <summary>
        /// VIR_CREATE_MONTH and VIR_CREATE_YEAR are stored apart from CREATE_TIME and CREATE_DATE,
        /// so setting one does not update the others.
        /// </summary>
        public Nullable<decimal> VIR_CREATE_MONTH { get; set; }
        public Nullable<decimal> VIR_CREATE_YEAR { get; set; }
        public string CANCEL_REASON { get; set; }
        public string CANCEL_LOGINNAME { get; set; }
        public string CANCEL_USERNAME { get; set; }
        public string DOCUMENT_FILE_TYPE { get; set; }
        public string LAST_JSON_VERSION_URL { get; set; }
        public string LAST_XML_VERSION_URL { get; set; }
        public Nullable<long> APPROVAL_SIGNER_ID { get; set; }
        public string PATIENT_CODE { get; set; }
        public string FIRST_NAME { get; set; }
        public string LAST_NAME { get; set; }
        public string VIR_PATIENT_NAME { get; set; }
        /// <summary>
        /// DOB, unlike the nullable times around it, defaults to 0 when unset.
        /// </summary>
        public long DOB { get; set; }
        public Nullable<short> IS_HAS_NOT_DAY_DOB { get; set; }
        public string GENDER_CODE { get; set; }
        public string GENDER_NAME { get; set; }
        public string CARD_CODE { get; set; }
        public Nullable<long> STORE_TIME { get; set; }
        public Nullable<long> OUT_TIME { get; set; }
        public string PATIENT_NAME_UNSIGN { get; set; }
        public Nullable<long> OUT_DATE { get; set; }
        public Nullable<decimal> VIR_OUT_MONTH { get; set; }
        public Nullable<decimal> VIR_OUT_YEAR { get; set; }
        public string CURRENT_DEPARTMENT_CODE { get; set; }
        public string CURRENT_DEPARTMENT_NAME { get; set; }
        public string DOCUMENT_TYPE_CODE { get; set; }
        public string DOCUMENT_TYPE_NAME { get; set; }
        public Nullable<short> IS_HAS_ONE { get; set; }
        public Nullable<long> NUM_ORDER { get; set; }
        public Nullable<short> IS_MANDATORY { get; set; }
        public Nullable<short> IS_ALLOW_PATIENT_ISSUE { get; set; }
        public Nullable<short> IS_MEDICAL_PAYMENT_EVIDENCE { get; set; }
        public string DOCUMENT_GROUP_CODE { get; set; }
        public string DOCUMENT_GROUP_NAME { get; set; }
        public Nullable<long> DOCUMENT_GROUP_NUM_ORDER { get; set; }
        public Nullable<long> PARENT_ID { get; set; }
        /// <summary>
        /// The APPROVAL_SIGN_* strings sit beside APPROVAL_SIGNER_ID with no check that they
        /// describe the same signer.
        /// </summary>
        public string APPROVAL_SIGN_LOGINNAME { get; set; }
        public string APPROVAL_SIGN_USERNAME { get; set; }
        public string APPROVAL_SIGN_TITLE { get; set; }
    }
}
