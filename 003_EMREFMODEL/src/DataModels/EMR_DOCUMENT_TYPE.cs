/*
 * Plain property bag for a document type: the ten shared leading columns, a code and name, a sort
 * position and several flags.
 */
namespace EMR.EFMODEL.DataModels
{
    using System;

    public partial class EMR_DOCUMENT_TYPE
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
        public string DOCUMENT_TYPE_CODE { get; set; }
        public string DOCUMENT_TYPE_NAME { get; set; }
        /// <summary>
        /// Each flag is a nullable short rather than a bool, so readers compare against stored
        /// numbers and must allow for null, which means no value was set.
        /// </summary>
        public Nullable<short> IS_HAS_ONE { get; set; }
        public Nullable<long> NUM_ORDER { get; set; }
        public Nullable<short> IS_MANDATORY { get; set; }
        public Nullable<short> IS_ALLOW_PATIENT_ISSUE { get; set; }
        public Nullable<short> IS_MEDICAL_PAYMENT_EVIDENCE { get; set; }
    }
}
