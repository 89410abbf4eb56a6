/*
 * Carries the query settings for a document view. These are up to five ordering field and
 * direction pairs, a treatment id and id list, a document type id, and five nullable flags for
 * merge, next signer, rejecter, delete, and next signer or no signers. Unlike most filters here,
 * it does not extend FilterBase; it declares its own ordering fields, an order-processor field and
 * a shared constant instead. Every public property reads or writes its backing field directly,
 * with no checks and no default other than null.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrDocumentMergeViewFilter
    {
        /// <summary>
        /// Typed as a list of LINQ expression trees, each taking one V_EMR_DOCUMENT and returning
        /// bool. It starts null.
        /// </summary>
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.V_EMR_DOCUMENT, bool>>> listExpression;
        /// <summary>
        /// Starts null. No property exposes it, so only this class or a subclass can assign it.
        /// </summary>
        protected Inventec.Backend.MANAGER.OrderProcessorBase OrderProcess;
        /// <summary>
        /// Protected, static and read-only, so one value is shared by every instance and subclass
        /// and cannot be reassigned after the type initializes.
        /// </summary>
        protected static readonly long NEGATIVE_ID = -1;
        /// <summary>
        /// This is the first of five ordering pairs: the unnumbered pair, then pairs 1 to 4. Each
        /// pair's field name and direction are separate strings stored as given.
        /// </summary>
        private string orderField;
        private string orderDirection;
        /// <summary>
        /// Nothing links a pair's two halves. A field can be set without its direction or the other
        /// way round, and direction text is not checked against any allowed values.
        /// </summary>
        private string orderField1;
        private string orderDirection1;
        private string orderField2;
        private string orderDirection2;
        private string orderField3;
        private string orderDirection3;
        private string orderField4;
        private string orderDirection4;
        /// <summary>
        /// The single treatment id and TREATMENT_IDs are independent fields, so both can be set at
        /// once and nothing makes them agree.
        /// </summary>
        private long? treatmentId;
        private List<long> treatmentIds;
        private long? documentTypeId;
        /// <summary>
        /// Each flag from here on is nullable, so it can be left unset as well as set to true or
        /// false.
        /// </summary>
        private bool? isMerge;
        private bool? hasNextSigner;
        private bool? hasRejecter;
        /// <summary>
        /// Like the other flags, null here is a separate state from an explicit false.
        /// </summary>
        private bool? isDelete;
        /// <summary>
        /// Set independently of HAS_NEXT_SIGNER; nothing in this class prevents the two flags from
        /// holding conflicting values.
        /// </summary>
        private bool? hasNextSignerOrNotSigners;

        /// <summary>
        /// Reads and writes the unnumbered ordering field. The numbered properties below follow the
        /// same pattern for pairs 1 to 4.
        /// </summary>
        public string ORDER_FIELD
        {
            get
            {
                return this.orderField;
            }
            set
            {
                this.orderField = value;
            }
        }

        public string ORDER_DIRECTION
        {
            get
            {
                return this.orderDirection;
            }
            set
            {
                this.orderDirection = value;
            }
        }

        public string ORDER_FIELD1
        {
            get
            {
                return this.orderField1;
            }
            set
            {
                this.orderField1 = value;
            }
        }

        public string ORDER_DIRECTION1
        {
            get
            {
                return this.orderDirection1;
            }
            set
            {
                this.orderDirection1 = value;
            }
        }

        public string ORDER_FIELD2
        {
            get
            {
                return this.orderField2;
            }
            set
            {
                this.orderField2 = value;
            }
        }

        public string ORDER_DIRECTION2
        {
            get
            {
                return this.orderDirection2;
            }
            set
            {
                this.orderDirection2 = value;
            }
        }

        public string ORDER_FIELD3
        {
            get
            {
                return this.orderField3;
            }
            set
            {
                this.orderField3 = value;
            }
        }

        public string ORDER_DIRECTION3
        {
            get
            {
                return this.orderDirection3;
            }
            set
            {
                this.orderDirection3 = value;
            }
        }

        public string ORDER_FIELD4
        {
            get
            {
                return this.orderField4;
            }
            set
            {
                this.orderField4 = value;
            }
        }

        public string ORDER_DIRECTION4
        {
            get
            {
                return this.orderDirection4;
            }
            set
            {
                this.orderDirection4 = value;
            }
        }

        public long? TREATMENT_ID
        {
            get
            {
                return this.treatmentId;
            }
            set
            {
                this.treatmentId = value;
            }
        }

        /// <summary>
        /// Keeps the caller's list object rather than a copy, so later additions or removals by the
        /// caller show through. A null list and an empty list are both stored unchanged.
        /// </summary>
        public List<long> TREATMENT_IDs
        {
            get
            {
                return this.treatmentIds;
            }
            set
            {
                this.treatmentIds = value;
            }
        }

        public long? DOCUMENT_TYPE_ID
        {
            get
            {
                return this.documentTypeId;
            }
            set
            {
                this.documentTypeId = value;
            }
        }

        public bool? IS_MERGE
        {
            get
            {
                return this.isMerge;
            }
            set
            {
                this.isMerge = value;
            }
        }

        public bool? HAS_NEXT_SIGNER
        {
            get
            {
                return this.hasNextSigner;
            }
            set
            {
                this.hasNextSigner = value;
            }
        }

        public bool? HAS_REJECTER
        {
            get
            {
                return this.hasRejecter;
            }
            set
            {
                this.hasRejecter = value;
            }
        }

        public bool? IS_DELETE
        {
            get
            {
                return this.isDelete;
            }
            set
            {
                this.isDelete = value;
            }
        }

        public bool? HAS_NEXT_SIGNER_OR_NOT_SIGNERS
        {
            get
            {
                return this.hasNextSignerOrNotSigners;
            }
            set
            {
                this.hasNextSignerOrNotSigners = value;
            }
        }
    }
}
