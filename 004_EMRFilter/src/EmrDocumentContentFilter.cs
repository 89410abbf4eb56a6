/*
 * Has the same two criteria as EmrAttachmentFilter, a nullable document id and a list of document
 * ids. Its expression list is typed for EMR_DOCUMENT_CONTENT instead.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrDocumentContentFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_DOCUMENT_CONTENT, bool>>> listExpression;
        private long? documentId;
        private List<long> documentIds;

        public long? DOCUMENT_ID
        {
            get
            {
                return this.documentId;
            }
            set
            {
                this.documentId = value;
            }
        }

        /// <summary>
        /// Keeps the assigned list object, not a copy. The single id and this list are separate
        /// fields, and nothing reconciles them.
        /// </summary>
        public List<long> DOCUMENT_IDs
        {
            get
            {
                return this.documentIds;
            }
            set
            {
                this.documentIds = value;
            }
        }
    }
}
