/*
 * Holds one record's values as plain auto-properties with no logic: the shared audit fields, a
 * treatment id, request, approval, reject and finish fields, patient code, names, birth, gender,
 * card and ICD text, and IN, OUT and STORE times and dates.
 */
using System;

namespace EMR.EFMODEL.DataModels
{
    public class V_EMR_VIEWER
    {
        public Int64 ID { get; set; }
        public Nullable<Int64> CREATE_TIME { get; set; }
        public Nullable<Int64> MODIFY_TIME { get; set; }
        public String CREATOR { get; set; }
        public String MODIFIER { get; set; }
        public String APP_CREATOR { get; set; }
        public String APP_MODIFIER { get; set; }
        public Nullable<Int16> IS_ACTIVE { get; set; }
        public Nullable<Int16> IS_DELETE { get; set; }
        public String GROUP_CODE { get; set; }
        /// <summary>
        /// TREATMENT_ID is non-nullable, so an object built without it holds 0 rather than null.
        /// </summary>
        public Int64 TREATMENT_ID { get; set; }
        public String REQUEST_LOGINNAME { get; set; }
        public String REQUEST_USERNAME { get; set; }
        public String DEPARTMENT_CODE { get; set; }
        public String DEPARTMENT_NAME { get; set; }
        /// <summary>
        /// REQUEST_FINISH_TIME is always present as an Int64, whereas FINISH_TIME, APPROVAL_TIME
        /// and REJECT_TIME are nullable and stay null until set.
        /// </summary>
        public Int64 REQUEST_FINISH_TIME { get; set; }
        public Nullable<Int64> FINISH_TIME { get; set; }
        public Nullable<Int64> APPROVAL_TIME { get; set; }
        public String APPROVAL_LOGINNAME { get; set; }
        public String APPROVAL_USERNAME { get; set; }
        public Nullable<Int64> REJECT_TIME { get; set; }
        public String TREATMENT_CODE { get; set; }
        public String PATIENT_CODE { get; set; }
        public String FIRST_NAME { get; set; }
        public String LAST_NAME { get; set; }
        /// <summary>
        /// DOB is a non-nullable Int64 kept beside the separate nullable IS_HAS_NOT_DAY_DOB flag;
        /// this class does not relate the two.
        /// </summary>
        public Int64 DOB { get; set; }
        public Nullable<Int16> IS_HAS_NOT_DAY_DOB { get; set; }
        public String GENDER_CODE { get; set; }
        public String GENDER_NAME { get; set; }
        public String CARD_CODE { get; set; }
        public String HEIN_CARD_NUMBER { get; set; }
        public String ICD_CODE { get; set; }
        public String ICD_NAME { get; set; }
        public String ICD_SUB_CODE { get; set; }
        public String ICD_TEXT { get; set; }

        /// <summary>
        /// IN_TIME and IN_DATE are non-nullable, unlike CLINICAL_IN_TIME and the OUT and STORE
        /// fields below, which may be null.
        /// </summary>
        public Int64 IN_TIME { get; set; }
        public Int64 IN_DATE { get; set; }
        public Nullable<Int64> CLINICAL_IN_TIME { get; set; }
        public Nullable<Int64> OUT_TIME { get; set; }
        public Nullable<Int64> OUT_DATE { get; set; }
        public Nullable<Int64> STORE_TIME { get; set; }
        public Nullable<Int64> STORE_DATE { get; set; }
        public String DATA_STORE_CODE { get; set; }
        public String DATA_STORE_NAME { get; set; }
        public String VIR_PATIENT_NAME { get; set; }
    }
}
