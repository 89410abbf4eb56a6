/*
 * Holds three plain data classes whose public properties read and write private fields with no
 * checks, conversion or side effects. EMR_SIGN points to one EMR_DOCUMENT, EMR_FLOW and
 * EMR_VERSION and owns a set of EMR_OFFLINE_SIGN items. EMR_SIGNER owns sets of EMR_SIGN_ORDER,
 * EMR_SIGNER_FLOW and EMR_TREATMENT items, and each EMR_SIGNER_FLOW points back to one EMR_SIGNER
 * and one EMR_FLOW. Scalar id fields sit beside the matching object references, and none of this
 * code keeps the two in step, so callers must set both. Constructors start every collection as an
 * empty HashSet, while single references start as null.
 */
namespace EMR.EFMODEL.DataModels
{
    /// <summary>
    /// One signature record tied to a document. Every member is a settable property, so instances
    /// are usually filled by assignment or an object initializer after the parameterless
    /// constructor runs. Nothing is computed from other members: each getter returns exactly what
    /// the last setter stored.
    /// </summary>
    public class EMR_SIGN
    {
        /// <summary>
        /// Non-nullable, so a new instance reports 0 until ID is set; code that treats 0 as "not
        /// yet stored" depends on that default.
        /// </summary>
        private long id;
        /// <summary>
        /// Nullable longs keep "no value" (null) apart from 0. This class never converts these
        /// numbers to or from a date type, so whatever encoding callers use must stay consistent.
        /// </summary>
        private System.Nullable<long> create_time;
        private System.Nullable<long> modify_time;
        private string creator;
        private string modifier;
        private string app_creator;
        private string app_modifier;
        /// <summary>
        /// Flags are stored as short? rather than bool, so null, 0, 1 and any other short are all
        /// kept exactly as given; no setter narrows the range.
        /// </summary>
        private System.Nullable<short> is_active;
        private System.Nullable<short> is_delete;
        private string group_code;
        /// <summary>
        /// Plain long with default 0. It sits beside the EMR_DOCUMENT reference, and setting one
        /// never changes the other.
        /// </summary>
        private long document_id;
        /// <summary>
        /// Non-nullable here but nullable in EMR_SIGNER, so a missing order reads as 0 on a sign
        /// and as null on a signer.
        /// </summary>
        private long num_order;
        private string loginname;
        private string username;
        private string title;
        private string department_code;
        private string department_name;
        /// <summary>
        /// The time and the date of signing are separate fields. Neither is derived from the other,
        /// so updating one leaves the other as it was.
        /// </summary>
        private System.Nullable<long> sign_time;
        private System.Nullable<long> sign_date;
        /// <summary>
        /// The reject time and date follow the same rule as the sign pair. Nothing here clears the
        /// sign fields when reject fields are set, or the reverse.
        /// </summary>
        private System.Nullable<long> reject_time;
        private System.Nullable<long> reject_date;
        private string reject_reason;
        /// <summary>
        /// Nullable id kept apart from the EMR_VERSION reference declared below the constructor;
        /// either can be null while the other is set.
        /// </summary>
        private System.Nullable<long> version_id;
        private string patient_code;
        private string first_name;
        private string last_name;
        private string vir_patient_name;
        private System.Nullable<short> is_signing;
        private string pca_serial;
        /// <summary>
        /// Nullable, unlike FLOW_ID in EMR_SIGNER_FLOW, so a sign may carry no flow id at all. It
        /// is independent of the EMR_FLOW reference.
        /// </summary>
        private System.Nullable<long> flow_id;
        private string room_code;
        private string room_name;
        private string room_type_code;
        private string service_code;
        private string relation_name;
        private string card_code;
        private string relation_people_name;
        private System.Nullable<long> sign_stt_id;
        private string link_code;
        private System.Nullable<long> attempt_number;
        private System.Nullable<short> is_sign_electronic;
        /// <summary>
        /// decimal? keeps the coordinates as exact base-10 values with no rounding on storage. No
        /// unit or page origin is applied here, and null is distinct from 0.
        /// </summary>
        private System.Nullable<decimal> coor_x_rectangle;
        private System.Nullable<decimal> coor_y_rectangle;
        /// <summary>
        /// Page count and page number are stored independently. No check keeps PAGE_NUMBER within
        /// 1..MAX_PAGE_NUMBER.
        /// </summary>
        private System.Nullable<long> max_page_number;
        private System.Nullable<long> page_number;
        private string description;
        private System.Nullable<short> is_sign_board;

        /// <summary>
        /// A pass-through accessor, like every scalar property in this file. A value written is
        /// read back unchanged, with no validation or change notification.
        /// </summary>
        public long ID
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }
        public System.Nullable<long> CREATE_TIME
        {
            get
            {
                return this.create_time;
            }

            set
            {
                this.create_time = value;
            }
        }
        public System.Nullable<long> MODIFY_TIME
        {
            get
            {
                return this.modify_time;
            }

            set
            {
                this.modify_time = value;
            }
        }
        public string CREATOR
        {
            get
            {
                return this.creator;
            }

            set
            {
                this.creator = value;
            }
        }
        public string MODIFIER
        {
            get
            {
                return this.modifier;
            }

            set
            {
                this.modifier = value;
            }
        }
        public string APP_CREATOR
        {
            get
            {
                return this.app_creator;
            }

            set
            {
                this.app_creator = value;
            }
        }
        public string APP_MODIFIER
        {
            get
            {
                return this.app_modifier;
            }

            set
            {
                this.app_modifier = value;
            }
        }
        /// <summary>
        /// Accepts any short. For example, IS_ACTIVE = 2 is stored and read back as 2, because
        /// nothing maps it to a yes/no value.
        /// </summary>
        public System.Nullable<short> IS_ACTIVE
        {
            get
            {
                return this.is_active;
            }

            set
            {
                this.is_active = value;
            }
        }
        public System.Nullable<short> IS_DELETE
        {
            get
            {
                return this.is_delete;
            }

            set
            {
                this.is_delete = value;
            }
        }
        public string GROUP_CODE
        {
            get
            {
                return this.group_code;
            }

            set
            {
                this.group_code = value;
            }
        }
        /// <summary>
        /// Writing DOCUMENT_ID = 42 leaves EMR_DOCUMENT as it was, even if that object describes a
        /// different document; keep the two aligned by hand.
        /// </summary>
        public long DOCUMENT_ID
        {
            get
            {
                return this.document_id;
            }

            set
            {
                this.document_id = value;
            }
        }
        public long NUM_ORDER
        {
            get
            {
                return this.num_order;
            }

            set
            {
                this.num_order = value;
            }
        }
        public string LOGINNAME
        {
            get
            {
                return this.loginname;
            }

            set
            {
                this.loginname = value;
            }
        }
        public string USERNAME
        {
            get
            {
                return this.username;
            }

            set
            {
                this.username = value;
            }
        }
        public string TITLE
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
            }
        }
        public string DEPARTMENT_CODE
        {
            get
            {
                return this.department_code;
            }

            set
            {
                this.department_code = value;
            }
        }
        public string DEPARTMENT_NAME
        {
            get
            {
                return this.department_name;
            }

            set
            {
                this.department_name = value;
            }
        }
        /// <summary>
        /// Stored as assigned. SIGN_DATE is not refreshed when this changes, so a caller that sets
        /// one should set the other in the same step.
        /// </summary>
        public System.Nullable<long> SIGN_TIME
        {
            get
            {
                return this.sign_time;
            }

            set
            {
                this.sign_time = value;
            }
        }
        public System.Nullable<long> SIGN_DATE
        {
            get
            {
                return this.sign_date;
            }

            set
            {
                this.sign_date = value;
            }
        }
        public System.Nullable<long> REJECT_TIME
        {
            get
            {
                return this.reject_time;
            }

            set
            {
                this.reject_time = value;
            }
        }
        public System.Nullable<long> REJECT_DATE
        {
            get
            {
                return this.reject_date;
            }

            set
            {
                this.reject_date = value;
            }
        }
        public string REJECT_REASON
        {
            get
            {
                return this.reject_reason;
            }

            set
            {
                this.reject_reason = value;
            }
        }
        public System.Nullable<long> VERSION_ID
        {
            get
            {
                return this.version_id;
            }

            set
            {
                this.version_id = value;
            }
        }
        public string PATIENT_CODE
        {
            get
            {
                return this.patient_code;
            }

            set
            {
                this.patient_code = value;
            }
        }
        public string FIRST_NAME
        {
            get
            {
                return this.first_name;
            }

            set
            {
                this.first_name = value;
            }
        }
        public string LAST_NAME
        {
            get
            {
                return this.last_name;
            }

            set
            {
                this.last_name = value;
            }
        }
        public string VIR_PATIENT_NAME
        {
            get
            {
                return this.vir_patient_name;
            }

            set
            {
                this.vir_patient_name = value;
            }
        }
        public System.Nullable<short> IS_SIGNING
        {
            get
            {
                return this.is_signing;
            }

            set
            {
                this.is_signing = value;
            }
        }
        public string PCA_SERIAL
        {
            get
            {
                return this.pca_serial;
            }

            set
            {
                this.pca_serial = value;
            }
        }
        public System.Nullable<long> FLOW_ID
        {
            get
            {
                return this.flow_id;
            }

            set
            {
                this.flow_id = value;
            }
        }
        public string ROOM_CODE
        {
            get
            {
                return this.room_code;
            }

            set
            {
                this.room_code = value;
            }
        }
        public string ROOM_NAME
        {
            get
            {
                return this.room_name;
            }

            set
            {
                this.room_name = value;
            }
        }
        public string ROOM_TYPE_CODE
        {
            get
            {
                return this.room_type_code;
            }

            set
            {
                this.room_type_code = value;
            }
        }
        public string SERVICE_CODE
        {
            get
            {
                return this.service_code;
            }

            set
            {
                this.service_code = value;
            }
        }
        public string RELATION_NAME
        {
            get
            {
                return this.relation_name;
            }

            set
            {
                this.relation_name = value;
            }
        }
        public string CARD_CODE
        {
            get
            {
                return this.card_code;
            }

            set
            {
                this.card_code = value;
            }
        }
        public string RELATION_PEOPLE_NAME
        {
            get
            {
                return this.relation_people_name;
            }

            set
            {
                this.relation_people_name = value;
            }
        }
        public System.Nullable<long> SIGN_STT_ID
        {
            get
            {
                return this.sign_stt_id;
            }

            set
            {
                this.sign_stt_id = value;
            }
        }
        public string LINK_CODE
        {
            get
            {
                return this.link_code;
            }

            set
            {
                this.link_code = value;
            }
        }
        /// <summary>
        /// Holds whatever count the caller writes. Nothing here increments it, so a retry counter
        /// must be bumped explicitly.
        /// </summary>
        public System.Nullable<long> ATTEMPT_NUMBER
        {
            get
            {
                return this.attempt_number;
            }

            set
            {
                this.attempt_number = value;
            }
        }
        public System.Nullable<short> IS_SIGN_ELECTRONIC
        {
            get
            {
                return this.is_sign_electronic;
            }

            set
            {
                this.is_sign_electronic = value;
            }
        }
        /// <summary>
        /// Null means no position was given, which differs from a position at 0.
        /// </summary>
        public System.Nullable<decimal> COOR_X_RECTANGLE
        {
            get
            {
                return this.coor_x_rectangle;
            }

            set
            {
                this.coor_x_rectangle = value;
            }
        }
        public System.Nullable<decimal> COOR_Y_RECTANGLE
        {
            get
            {
                return this.coor_y_rectangle;
            }

            set
            {
                this.coor_y_rectangle = value;
            }
        }
        public System.Nullable<long> MAX_PAGE_NUMBER
        {
            get
            {
                return this.max_page_number;
            }

            set
            {
                this.max_page_number = value;
            }
        }
        /// <summary>
        /// Not checked against MAX_PAGE_NUMBER: PAGE_NUMBER = 5 with MAX_PAGE_NUMBER = 3 is stored
        /// as given.
        /// </summary>
        public System.Nullable<long> PAGE_NUMBER
        {
            get
            {
                return this.page_number;
            }

            set
            {
                this.page_number = value;
            }
        }
        public string DESCRIPTION
        {
            get
            {
                return this.description;
            }

            set
            {
                this.description = value;
            }
        }
        public System.Nullable<short> IS_SIGN_BOARD
        {
            get
            {
                return this.is_sign_board;
            }

            set
            {
                this.is_sign_board = value;
            }
        }

        /// <summary>
        /// No initializer and no constructor assignment, so this is null on a new instance until a
        /// caller sets it.
        /// </summary>
        private EMR_DOCUMENT eMR_DOCUMENT;

        /// <summary>
        /// Virtual, so a derived type may override how the reference is read or written. The scalar
        /// DOCUMENT_ID does not follow it.
        /// </summary>
        public virtual EMR_DOCUMENT EMR_DOCUMENT
        {
            get
            {
                return this.eMR_DOCUMENT;
            }

            set
            {
                this.eMR_DOCUMENT = value;
            }
        }

        private EMR_FLOW eMR_FLOW;

        public virtual EMR_FLOW EMR_FLOW
        {
            get
            {
                return this.eMR_FLOW;
            }

            set
            {
                this.eMR_FLOW = value;
            }
        }

        /// <summary>
        /// Backing set for the offline-sign items; the constructor fills it with an empty HashSet.
        /// </summary>
        private System.Collections.Generic.ICollection<EMR.EFMODEL.DataModels.EMR_OFFLINE_SIGN> eMR_OFFLINE_SIGN;

        /// <summary>
        /// The setter replaces the whole set. Assigning null discards the constructor's empty set,
        /// and a later Add on the property would then throw NullReferenceException.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<EMR_OFFLINE_SIGN> EMR_OFFLINE_SIGN
        {
            get
            {
                return this.eMR_OFFLINE_SIGN;
            }

            set
            {
                this.eMR_OFFLINE_SIGN = value;
            }
        }

        /// <summary>
        /// Only the collection is created here. The three single references (document, flow,
        /// version) stay null.
        /// </summary>
        public EMR_SIGN()
        {
            // Goes through the virtual property setter rather than the field, so an override in a
            // derived type runs during construction, before that type's own constructor body. A
            // HashSet drops an item that equals one already present, using the element type's
            // Equals and GetHashCode.
            this.EMR_OFFLINE_SIGN = new System.Collections.Generic.HashSet<EMR_OFFLINE_SIGN>();
        }

        /// <summary>
        /// Declared after the constructor, but with no initializer, so its placement does not
        /// matter; it starts null like the other single references.
        /// </summary>
        private EMR_VERSION eMR_VERSION;

        public virtual EMR_VERSION EMR_VERSION
        {
            get
            {
                return this.eMR_VERSION;
            }

            set
            {
                this.eMR_VERSION = value;
            }
        }
    }

    /// <summary>
    /// One signer's profile, with contact and device details, a stored signature image and display
    /// settings. It owns three collections of related items. As in EMR_SIGN, properties only store
    /// and return values.
    /// </summary>
    public class EMR_SIGNER
    {
        private long id;
        private System.Nullable<long> create_time;
        private System.Nullable<long> modify_time;
        private string creator;
        private string modifier;
        private string app_creator;
        private string app_modifier;
        private System.Nullable<short> is_active;
        private System.Nullable<short> is_delete;
        private string group_code;
        private string loginname;
        private string username;
        private string title;
        private string department_code;
        private string department_name;
        /// <summary>
        /// Nullable here, so an unordered signer reads as null rather than 0.
        /// </summary>
        private System.Nullable<long> num_order;
        /// <summary>
        /// An array is a reference type: the property hands out and keeps the same array object,
        /// not a copy.
        /// </summary>
        private byte[] sign_image;
        private string pca_serial;
        /// <summary>
        /// These identity and contact strings carry no format or length check; empty, null and
        /// malformed text are all stored as given.
        /// </summary>
        private string cmnd_number;
        private string email;
        private string sca_serial;
        private string phone;
        private string hsm_user_code;
        /// <summary>
        /// Nullable long whose allowed values are not limited here; any long or null is kept.
        /// </summary>
        private System.Nullable<long> signature_display_type;
        /// <summary>
        /// The field name differs in spelling and case from its property SIGNALTURE_IMAGE_WIDTH;
        /// keep the two paired if either is renamed. No unit is applied here.
        /// </summary>
        private System.Nullable<decimal> signaltureImageWidth;

        public long ID
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }
        public System.Nullable<long> CREATE_TIME
        {
            get
            {
                return this.create_time;
            }

            set
            {
                this.create_time = value;
            }
        }
        public System.Nullable<long> MODIFY_TIME
        {
            get
            {
                return this.modify_time;
            }

            set
            {
                this.modify_time = value;
            }
        }
        public string CREATOR
        {
            get
            {
                return this.creator;
            }

            set
            {
                this.creator = value;
            }
        }
        public string MODIFIER
        {
            get
            {
                return this.modifier;
            }

            set
            {
                this.modifier = value;
            }
        }
        public string APP_CREATOR
        {
            get
            {
                return this.app_creator;
            }

            set
            {
                this.app_creator = value;
            }
        }
        public string APP_MODIFIER
        {
            get
            {
                return this.app_modifier;
            }

            set
            {
                this.app_modifier = value;
            }
        }
        public System.Nullable<short> IS_ACTIVE
        {
            get
            {
                return this.is_active;
            }

            set
            {
                this.is_active = value;
            }
        }
        public System.Nullable<short> IS_DELETE
        {
            get
            {
                return this.is_delete;
            }

            set
            {
                this.is_delete = value;
            }
        }
        public string GROUP_CODE
        {
            get
            {
                return this.group_code;
            }

            set
            {
                this.group_code = value;
            }
        }
        public string LOGINNAME
        {
            get
            {
                return this.loginname;
            }

            set
            {
                this.loginname = value;
            }
        }
        public string USERNAME
        {
            get
            {
                return this.username;
            }

            set
            {
                this.username = value;
            }
        }
        public string TITLE
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
            }
        }
        public string DEPARTMENT_CODE
        {
            get
            {
                return this.department_code;
            }

            set
            {
                this.department_code = value;
            }
        }
        public string DEPARTMENT_NAME
        {
            get
            {
                return this.department_name;
            }

            set
            {
                this.department_name = value;
            }
        }
        public System.Nullable<long> NUM_ORDER
        {
            get
            {
                return this.num_order;
            }

            set
            {
                this.num_order = value;
            }
        }
        /// <summary>
        /// Because the reference is shared, writing image[0] = 0 on an array that was passed to the
        /// setter also changes what SIGN_IMAGE returns. Copy the array first if the stored image
        /// must stay fixed.
        /// </summary>
        public byte[] SIGN_IMAGE
        {
            get
            {
                return this.sign_image;
            }

            set
            {
                this.sign_image = value;
            }
        }
        public string PCA_SERIAL
        {
            get
            {
                return this.pca_serial;
            }

            set
            {
                this.pca_serial = value;
            }
        }
        public string CMND_NUMBER
        {
            get
            {
                return this.cmnd_number;
            }

            set
            {
                this.cmnd_number = value;
            }
        }
        public string EMAIL
        {
            get
            {
                return this.email;
            }

            set
            {
                this.email = value;
            }
        }
        public string SCA_SERIAL
        {
            get
            {
                return this.sca_serial;
            }

            set
            {
                this.sca_serial = value;
            }
        }
        public string PHONE
        {
            get
            {
                return this.phone;
            }

            set
            {
                this.phone = value;
            }
        }
        public string HSM_USER_CODE
        {
            get
            {
                return this.hsm_user_code;
            }

            set
            {
                this.hsm_user_code = value;
            }
        }
        public System.Nullable<long> SIGNATURE_DISPLAY_TYPE
        {
            get
            {
                return this.signature_display_type;
            }

            set
            {
                this.signature_display_type = value;
            }
        }
        /// <summary>
        /// Exposes the field signaltureImageWidth. Null means no width was given, which differs
        /// from a width of 0.
        /// </summary>
        public System.Nullable<decimal> SIGNALTURE_IMAGE_WIDTH
        {
            get
            {
                return this.signaltureImageWidth;
            }

            set
            {
                this.signaltureImageWidth = value;
            }
        }

        /// <summary>
        /// Backing set for sign-order items. The constructor fills it with an empty HashSet.
        /// </summary>
        private System.Collections.Generic.ICollection<EMR.EFMODEL.DataModels.EMR_SIGN_ORDER> eMR_SIGN_ORDER;

        public virtual System.Collections.Generic.ICollection<EMR_SIGN_ORDER> EMR_SIGN_ORDER
        {
            get
            {
                return this.eMR_SIGN_ORDER;
            }

            set
            {
                this.eMR_SIGN_ORDER = value;
            }
        }

        /// <summary>
        /// Backing set for EMR_SIGNER_FLOW links. Adding an item here does not set that item's
        /// EMR_SIGNER or SIGNER_ID, so both sides must be set by the caller.
        /// </summary>
        private System.Collections.Generic.ICollection<EMR.EFMODEL.DataModels.EMR_SIGNER_FLOW> eMR_SIGNER_FLOW;

        public virtual System.Collections.Generic.ICollection<EMR_SIGNER_FLOW> EMR_SIGNER_FLOW
        {
            get
            {
                return this.eMR_SIGNER_FLOW;
            }

            set
            {
                this.eMR_SIGNER_FLOW = value;
            }
        }

        /// <summary>
        /// Backing set for treatment items, created empty by the constructor. The setter replaces
        /// it whole.
        /// </summary>
        private System.Collections.Generic.ICollection<EMR.EFMODEL.DataModels.EMR_TREATMENT> eMR_TREATMENT;

        public virtual System.Collections.Generic.ICollection<EMR_TREATMENT> EMR_TREATMENT
        {
            get
            {
                return this.eMR_TREATMENT;
            }

            set
            {
                this.eMR_TREATMENT = value;
            }
        }

        /// <summary>
        /// Creates all three collections empty, so callers can Add at once without a null check.
        /// Each assignment runs the virtual setter, so a derived override sees these calls during
        /// construction.
        /// </summary>
        public EMR_SIGNER()
        {
            this.EMR_SIGN_ORDER = new System.Collections.Generic.HashSet<EMR_SIGN_ORDER>();
            this.EMR_SIGNER_FLOW = new System.Collections.Generic.HashSet<EMR_SIGNER_FLOW>();
            this.EMR_TREATMENT = new System.Collections.Generic.HashSet<EMR_TREATMENT>();
        }
    }

    /// <summary>
    /// A link record pairing one signer with one flow, by scalar ids and by object references.
    /// EMR_SIGNER holds a set of these, which lets one signer map to many flows. Nothing here stops
    /// two links from naming the same pair.
    /// </summary>
    public class EMR_SIGNER_FLOW
    {
        private long id;
        private System.Nullable<long> create_time;
        private System.Nullable<long> modify_time;
        private string creator;
        private string modifier;
        private string app_creator;
        private string app_modifier;
        private System.Nullable<short> is_active;
        private System.Nullable<short> is_delete;
        private string group_code;
        /// <summary>
        /// Both ids are non-nullable, so an unset link reads as signer 0 and flow 0 rather than
        /// null.
        /// </summary>
        private long signer_id;
        private long flow_id;

        public long ID
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }
        public System.Nullable<long> CREATE_TIME
        {
            get
            {
                return this.create_time;
            }

            set
            {
                this.create_time = value;
            }
        }
        public System.Nullable<long> MODIFY_TIME
        {
            get
            {
                return this.modify_time;
            }

            set
            {
                this.modify_time = value;
            }
        }
        public string CREATOR
        {
            get
            {
                return this.creator;
            }

            set
            {
                this.creator = value;
            }
        }
        public string MODIFIER
        {
            get
            {
                return this.modifier;
            }

            set
            {
                this.modifier = value;
            }
        }
        public string APP_CREATOR
        {
            get
            {
                return this.app_creator;
            }

            set
            {
                this.app_creator = value;
            }
        }
        public string APP_MODIFIER
        {
            get
            {
                return this.app_modifier;
            }

            set
            {
                this.app_modifier = value;
            }
        }
        public System.Nullable<short> IS_ACTIVE
        {
            get
            {
                return this.is_active;
            }

            set
            {
                this.is_active = value;
            }
        }
        public System.Nullable<short> IS_DELETE
        {
            get
            {
                return this.is_delete;
            }

            set
            {
                this.is_delete = value;
            }
        }
        public string GROUP_CODE
        {
            get
            {
                return this.group_code;
            }

            set
            {
                this.group_code = value;
            }
        }
        /// <summary>
        /// Writing SIGNER_ID does not swap the EMR_SIGNER reference, and setting the reference does
        /// not fill SIGNER_ID.
        /// </summary>
        public long SIGNER_ID
        {
            get
            {
                return this.signer_id;
            }

            set
            {
                this.signer_id = value;
            }
        }
        /// <summary>
        /// Non-nullable, unlike FLOW_ID on EMR_SIGN. Independent of the EMR_FLOW reference below.
        /// </summary>
        public long FLOW_ID
        {
            get
            {
                return this.flow_id;
            }

            set
            {
                this.flow_id = value;
            }
        }

        /// <summary>
        /// Starts null. There is no constructor in this class, so both references need assignment
        /// before use.
        /// </summary>
        private EMR_FLOW eMR_FLOW;

        public virtual EMR_FLOW EMR_FLOW
        {
            get
            {
                return this.eMR_FLOW;
            }

            set
            {
                this.eMR_FLOW = value;
            }
        }

        private EMR_SIGNER eMR_SIGNER;

        /// <summary>
        /// Virtual, like the other references. Setting it does not add this link to that signer's
        /// EMR_SIGNER_FLOW set.
        /// </summary>
        public virtual EMR_SIGNER EMR_SIGNER
        {
            get
            {
                return this.eMR_SIGNER;
            }

            set
            {
                this.eMR_SIGNER = value;
            }
        }
    }
}
