/*
 * Holds the criteria for selecting attachment records: a nullable document id and a list of
 * document ids. Each is stored and returned by a plain property with no checks.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrAttachmentFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_ATTACHMENT, bool>>> listExpression;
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
        /// Keeps the caller's list object rather than a copy, so later edits to that list show
        /// through here.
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
