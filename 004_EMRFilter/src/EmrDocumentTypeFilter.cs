/*
 * Adds two criteria for document type records to FilterBase: an exact type code and a nullable
 * IS_ALLOW_PATIENT_ISSUE flag. Both are stored through plain properties with no checks.
 */
using EMR.Filter;

namespace EMR.Filter
{
    public class EmrDocumentTypeFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_DOCUMENT_TYPE, bool>>> listExpression;
        private string documentTypeCodeExact;
        /// <summary>
        /// Null leaves the flag unset, which is separate from an explicit false.
        /// </summary>
        private bool? isAllowPatientIssue;

        public string DOCUMENT_TYPE_CODE__EXACT
        {
            get
            {
                return this.documentTypeCodeExact;
            }
            set
            {
                this.documentTypeCodeExact = value;
            }
        }

        public bool? IS_ALLOW_PATIENT_ISSUE
        {
            get
            {
                return this.isAllowPatientIssue;
            }
            set
            {
                this.isAllowPatientIssue = value;
            }
        }
    }
}
