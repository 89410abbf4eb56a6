/*
 * Holds a nullable document id, an exact document code and a nullable IS_INCLUDE_POINT flag. It
 * does not extend FilterBase. Each property reads or writes its field with no checks, and nothing
 * stops the id and the code from both being set.
 */
using EMR.Filter;

namespace EMR.Filter
{
    public class EmrDocumentWatermarkFilter
    {
        private long? documentId;
        private string documentCodeExact;
        private bool? isIncludePoint;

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

        public string DOCUMENT_CODE__EXACT
        {
            get
            {
                return this.documentCodeExact;
            }
            set
            {
                this.documentCodeExact = value;
            }
        }

        public bool? IS_INCLUDE_POINT
        {
            get
            {
                return this.isIncludePoint;
            }
            set
            {
                this.isIncludePoint = value;
            }
        }
    }
}
