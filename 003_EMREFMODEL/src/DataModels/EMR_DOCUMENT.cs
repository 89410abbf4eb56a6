/*
 * Defines a document record for Entity Framework. Its scalar properties mirror one row's columns,
 * and its virtual navigation properties reach related attachments, content rows, signatures,
 * versions, the treatment, type and group, and other document rows. The constructor fills every
 * collection navigation with an empty set. The four single references stay null until they are
 * assigned or loaded, so callers can add children to a new instance without null checks.
 */
namespace EMR.EFMODEL.DataModels
{
    using System;
    using System.Collections.Generic;

    public partial class EMR_DOCUMENT
    {

        /// <summary>
        /// Every collection property this class declares is set here. A new collection navigation
        /// added below must also be initialised here, or it starts null on instances built with
        /// new.
        /// </summary>
        public EMR_DOCUMENT()
        {
            this.EMR_ATTACHMENT = new HashSet<EMR_ATTACHMENT>();
            this.EMR_DOCUMENT_CONTENT = new HashSet<EMR_DOCUMENT_CONTENT>();
            this.EMR_DOCUMENT1 = new HashSet<EMR_DOCUMENT>();
            this.EMR_OFFLINE_SIGN = new HashSet<EMR_OFFLINE_SIGN>();
            this.EMR_SIGN = new HashSet<EMR_SIGN>();
            this.EMR_VERSION = new HashSet<EMR_VERSION>();
        }

        /// <summary>
        /// ID is a non-nullable long, so an unsaved instance holds 0 until a value is assigned.
        /// </summary>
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
        public string DOCUMENT_CODE { get; set; }
        public string DOCUMENT_NAME { get; set; }
        public string TREATMENT_CODE { get; set; }
        /// <summary>
        /// Unlike most ids here, TREATMENT_ID is a plain long, so it cannot be null and defaults to
        /// 0. Nothing in this class keeps it in step with the EMR_TREATMENT reference.
        /// </summary>
        public long TREATMENT_ID { get; set; }
        public Nullable<long> DOCUMENT_TYPE_ID { get; set; }
        public string HIS_CODE { get; set; }
        public Nullable<short> IS_MULTI_SIGN { get; set; }
        public Nullable<short> IS_CAPTURE { get; set; }
        public string REQUEST_LOGINNAME { get; set; }
        public string REQUEST_USERNAME { get; set; }
        public string HEADER_URL { get; set; }
        public string MERGE_CODE { get; set; }
        public Nullable<decimal> ORIGINAL_HIGH { get; set; }
        /// <summary>
        /// These three counters are nullable, so code that sums or increments them has to treat
        /// null separately from 0.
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
        public Nullable<decimal> VIR_CREATE_MONTH { get; set; }
        public Nullable<decimal> VIR_CREATE_YEAR { get; set; }
        public string CANCEL_REASON { get; set; }
        public string CANCEL_LOGINNAME { get; set; }
        public string CANCEL_USERNAME { get; set; }
        public string DOCUMENT_FILE_TYPE { get; set; }
        public string LAST_JSON_VERSION_URL { get; set; }
        public string LAST_XML_VERSION_URL { get; set; }
        public Nullable<long> APPROVAL_SIGNER_ID { get; set; }
    
        /// <summary>
        /// Because these navigation properties are virtual, Entity Framework can substitute proxy
        /// overrides for lazy loading and change tracking.
        /// </summary>
        public virtual ICollection<EMR_ATTACHMENT> EMR_ATTACHMENT { get; set; }
        public virtual ICollection<EMR_DOCUMENT_CONTENT> EMR_DOCUMENT_CONTENT { get; set; }
        public virtual EMR_TREATMENT EMR_TREATMENT { get; set; }
        public virtual EMR_DOCUMENT_TYPE EMR_DOCUMENT_TYPE { get; set; }
        public virtual EMR_DOCUMENT_GROUP EMR_DOCUMENT_GROUP { get; set; }
        /// <summary>
        /// EMR_DOCUMENT1 and EMR_DOCUMENT2 both have type EMR_DOCUMENT, forming a relation from
        /// this table back to itself. The constructor sets the collection but not the single
        /// reference.
        /// </summary>
        public virtual ICollection<EMR_DOCUMENT> EMR_DOCUMENT1 { get; set; }
        public virtual EMR_DOCUMENT EMR_DOCUMENT2 { get; set; }
        public virtual ICollection<EMR_OFFLINE_SIGN> EMR_OFFLINE_SIGN { get; set; }
        public virtual ICollection<EMR_SIGN> EMR_SIGN { get; set; }
        public virtual ICollection<EMR_VERSION> EMR_VERSION { get; set; }
    }
}
