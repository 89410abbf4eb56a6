/*
 * Holds search criteria for EMR_VIEWER records. It uses login-name and department strings with an
 * __EXACT suffix, a treatment id or list of ids, and three FROM/TO pairs of nullable Int64 values.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrViewerFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_VIEWER, bool>>> listExpression;
        public System.String REQUEST_LOGINNAME__EXACT { get; set; }
        public System.String DEPARTMENT_CODE__EXACT { get; set; }
        public System.String APPROVAL_LOGINNAME__EXACT { get; set; }
        public System.Int64? TREATMENT_ID { get; set; }
        public List<System.Int64> TREATMENT_IDs { get; set; }
        /// <summary>
        /// Each bound is a separate nullable Int64, so a caller can set only FROM or only TO.
        /// </summary>
        public System.Int64? REQUEST_FINISH_TIME_FROM { get; set; }
        public System.Int64? REQUEST_FINISH_TIME_TO { get; set; }
        public System.Int64? FINISH_TIME_FROM { get; set; }
        public System.Int64? FINISH_TIME_TO { get; set; }
        public System.Int64? APPROVAL_TIME_FROM { get; set; }
        public System.Int64? APPROVAL_TIME_TO { get; set; }
    }
}
