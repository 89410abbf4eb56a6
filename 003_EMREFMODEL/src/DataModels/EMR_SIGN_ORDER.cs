namespace EMR.EFMODEL.DataModels
{
    using System;

    /// <summary>
    /// One position in a sign template: a signer (or the patient when IS_PATIENT_SIGN is set).
    /// </summary>
    public partial class EMR_SIGN_ORDER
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
        public long SIGN_TEMP_ID { get; set; }
        public long NUM_ORDER { get; set; }
        public Nullable<long> SIGNER_ID { get; set; }
        public Nullable<short> IS_PATIENT_SIGN { get; set; }
    }
}
