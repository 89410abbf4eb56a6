/*
 * Plain property bag for a treatment: the ten shared leading columns, then patient identity,
 * diagnosis, admission and discharge, storage and current department data, held as codes, names
 * and numeric times. It has no behaviour; code-and-name pairs and other related columns are only
 * stored side by side, and nothing here keeps them in step.
 */
namespace EMR.EFMODEL.DataModels
{
    using System;

    /// <summary>
    /// A treatment with its patient data; documents and viewer requests refer to it by TREATMENT_ID.
    /// </summary>
    public partial class EMR_TREATMENT
    {
        public long ID { get; set; }
        public Nullable<long> CREATE_TIME { get; set; }
        public Nullable<long> MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string APP_CREATOR { get; set; }
        public string APP_MODIFIER { get; set; }
        public Nullable<short> IS_ACTIVE { get; set; }
        public Nullable<short> IS_DELETE { get; set; }
        public string GROUP_CODE { get; set; }
        public string TREATMENT_CODE { get; set; }
        public string PATIENT_CODE { get; set; }
        /// <summary>
        /// The name is held in four columns; the class only stores them, so a writer must set
        /// whichever forms its readers use.
        /// </summary>
        public string FIRST_NAME { get; set; }
        public string LAST_NAME { get; set; }
        public string VIR_PATIENT_NAME { get; set; }
        public string PATIENT_NAME_UNSIGN { get; set; }
        /// <summary>
        /// DOB is a required long; IS_HAS_NOT_DAY_DOB is a separate nullable short flag stored next
        /// to it.
        /// </summary>
        public long DOB { get; set; }
        public Nullable<short> IS_HAS_NOT_DAY_DOB { get; set; }
        public string GENDER_CODE { get; set; }
        public string GENDER_NAME { get; set; }
        public string CARD_CODE { get; set; }
        public string HEIN_CARD_NUMBER { get; set; }
        public string ICD_CODE { get; set; }
        public string ICD_NAME { get; set; }
        public string ICD_SUB_CODE { get; set; }
        public string ICD_TEXT { get; set; }
        public string PATIENT_TYPE_CODE { get; set; }
        public string TREATMENT_TYPE_CODE { get; set; }
        public string HEIN_TREATMENT_TYPE_CODE { get; set; }
        public string BRANCH_CODE { get; set; }
        public string IN_CODE { get; set; }
        public string END_CODE { get; set; }
        public string OUT_CODE { get; set; }
        public string TREATMENT_RESULT_CODE { get; set; }
        public string TREATMENT_END_TYPE_CODE { get; set; }
        /// <summary>
        /// IN_TIME and IN_DATE are required, while the clinical-in, out and store times are all
        /// nullable, so a treatment can exist with only its admission times set.
        /// </summary>
        public long IN_TIME { get; set; }
        public long IN_DATE { get; set; }
        public Nullable<long> CLINICAL_IN_TIME { get; set; }
        public Nullable<long> OUT_TIME { get; set; }
        public Nullable<long> OUT_DATE { get; set; }
        /// <summary>
        /// These two are nullable decimals, unlike the long time columns around them.
        /// </summary>
        public Nullable<decimal> VIR_OUT_MONTH { get; set; }
        public Nullable<decimal> VIR_OUT_YEAR { get; set; }
        public string STORE_CODE { get; set; }
        public Nullable<long> STORE_TIME { get; set; }
        public Nullable<long> STORE_DATE { get; set; }
        public string DATA_STORE_CODE { get; set; }
        public string DATA_STORE_NAME { get; set; }
        public string CURRENT_DEPARTMENT_CODE { get; set; }
        public string CURRENT_DEPARTMENT_NAME { get; set; }
        /// <summary>
        /// Key behind EMR_SIGNER.EMR_TREATMENT.
        /// </summary>
        public Nullable<long> SIGNER_ID { get; set; }
    }
}
