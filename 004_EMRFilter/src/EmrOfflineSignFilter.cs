/*
 * Adds criteria for offline-sign records to FilterBase in three pairs: a single nullable id and a
 * list of ids for each of TDL_DOCUMENT_ID, SIGN_ID and SIGN_STT_ID. Each of the six properties
 * reads or writes its own field with no checks, so any mix of them can be set.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrOfflineSignFilter : FilterBase
    {
        /// <summary>
        /// Typed as a list of LINQ expression trees over EMR_OFFLINE_SIGN that return bool. It
        /// starts null.
        /// </summary>
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_OFFLINE_SIGN, bool>>> listExpression;
        private long? tdlDocumentId;
        private long? signId;
        private long? signSttId;
        /// <summary>
        /// The list fields store the assigned list object itself and stay null until set. An empty
        /// list and a null list stay distinct, and duplicate ids are kept as given.
        /// </summary>
        private List<long> tdlDocumentIds;
        private List<long> signIds;
        private List<long> signSttIds;

        public long? TDL_DOCUMENT_ID
        {
            get
            {
                return this.tdlDocumentId;
            }
            set
            {
                this.tdlDocumentId = value;
            }
        }

        public long? SIGN_ID
        {
            get
            {
                return this.signId;
            }
            set
            {
                this.signId = value;
            }
        }

        public long? SIGN_STT_ID
        {
            get
            {
                return this.signSttId;
            }
            set
            {
                this.signSttId = value;
            }
        }

        public List<long> TDL_DOCUMENT_IDs
        {
            get
            {
                return this.tdlDocumentIds;
            }
            set
            {
                this.tdlDocumentIds = value;
            }
        }

        public List<long> SIGN_IDs
        {
            get
            {
                return this.signIds;
            }
            set
            {
                this.signIds = value;
            }
        }

        public List<long> SIGN_STT_IDs
        {
            get
            {
                return this.signSttIds;
            }
            set
            {
                this.signSttIds = value;
            }
        }
    }
}
