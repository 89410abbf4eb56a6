/*
 * Plain property bag for rows of a read-only sign view: who signs a document, when it was signed
 * or rejected, the patient's name, and the related flow and room.
 */
using System;
namespace EMR.EFMODEL.DataModels
{
    /// <summary>
    /// Read-only view: a sign slot with the code and name of its flow (null when FLOW_ID is null).
    /// </summary>
    public class V_EMR_SIGN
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
        public long DOCUMENT_ID { get; set; }
        public string LOGINNAME { get; set; }
        public string USERNAME { get; set; }
        public string TITLE { get; set; }
        public string DEPARTMENT_CODE { get; set; }
        public string DEPARTMENT_NAME { get; set; }
        /// <summary>
        /// Signing and rejection each have a time and a date as separate nullable longs, so either
        /// pair can be absent; the class does not derive one value from another.
        /// </summary>
        public Nullable<long> SIGN_TIME { get; set; }
        public Nullable<long> SIGN_DATE { get; set; }
        public Nullable<long> REJECT_TIME { get; set; }
        public Nullable<long> REJECT_DATE { get; set; }
        public string REJECT_REASON { get; set; }
        public Nullable<long> VERSION_ID { get; set; }
        public string PATIENT_CODE { get; set; }
        public string FIRST_NAME { get; set; }
        public string LAST_NAME { get; set; }
        public string VIR_PATIENT_NAME { get; set; }
        /// <summary>
        /// FLOW_ID and VERSION_ID are nullable, unlike DOCUMENT_ID, so a slot need not point at a
        /// flow or a version.
        /// </summary>
        public Nullable<long> FLOW_ID { get; set; }
        public string FLOW_CODE { get; set; }
        public string FLOW_NAME { get; set; }
        public string ROOM_CODE { get; set; }
        public string ROOM_NAME { get; set; }
        public string ROOM_TYPE_CODE { get; set; }
    }
}
