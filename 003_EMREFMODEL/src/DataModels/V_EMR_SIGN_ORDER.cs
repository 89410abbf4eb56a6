/*
 * Holds one record's values as plain auto-properties with no logic: audit fields and flags, a sign
 * template id and order number, an optional signer id, and text such as template code and name,
 * login name, user name, title and department name.
 */
using System;

namespace EMR.EFMODEL.DataModels
{
    public class V_EMR_SIGN_ORDER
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
        /// SIGN_TEMP_ID and NUM_ORDER are non-nullable, so an unset value reads as 0, while
        /// SIGNER_ID may be null.
        /// </summary>
        public Int64 SIGN_TEMP_ID { get; set; }
        public Int64 NUM_ORDER { get; set; }
        public Nullable<Int64> SIGNER_ID { get; set; }
        public Nullable<Int16> IS_PATIENT_SIGN { get; set; }
        public String SIGN_TEMP_CODE { get; set; }
        public String SIGN_TEMP_NAME { get; set; }
        public String LOGINNAME { get; set; }
        public String USERNAME { get; set; }
        public String TITLE { get; set; }
        public String DEPARTMENT_NAME { get; set; }
    }
}
