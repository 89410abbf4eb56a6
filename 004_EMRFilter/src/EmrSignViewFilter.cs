/*
 * Holds search criteria for V_EMR_SIGN records. It has the same shape as the EMR_SIGN filter,
 * except that it adds FLOW_CODE__EXACT and has neither SIGN_STT_ID nor SIGN_STT_IDs.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrSignViewFilter : FilterBase
    {
        /// <summary>
        /// Each element is an expression tree from V_EMR_SIGN to bool, which a LINQ provider can
        /// translate instead of only running it as compiled code.
        /// </summary>
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.V_EMR_SIGN, bool>>> listExpression;
        public System.String LOGINNAME__EXACT { get; set; }
        public System.String DEPARTMENT_CODE__EXACT { get; set; }
        public System.String PATIENT_CODE__EXACT { get; set; }
        public System.String FLOW_CODE__EXACT { get; set; }
        public System.Int64? DOCUMENT_ID { get; set; }
        public System.Int64? VERSION_ID { get; set; }
        public System.Int64? FLOW_ID { get; set; }
        public List<System.Int64> DOCUMENT_IDs { get; set; }
        public List<System.Int64> VERSION_IDs { get; set; }
        public List<System.Int64> FLOW_IDs { get; set; }
        /// <summary>
        /// Each FROM/TO bound is a separate nullable Int64, so either bound can be set without the
        /// other.
        /// </summary>
        public System.Int64? SIGN_TIME_FROM { get; set; }
        public System.Int64? SIGN_TIME_TO { get; set; }
        public System.Int64? SIGN_DATE_FROM { get; set; }
        public System.Int64? SIGN_DATE_TO { get; set; }
        public System.Int64? REJECT_TIME_FROM { get; set; }
        public System.Int64? REJECT_TIME_TO { get; set; }
        public System.Int64? REJECT_DATE_FROM { get; set; }
        public System.Int64? REJECT_DATE_TO { get; set; }
        public System.Boolean? HAS_SIGN_TIME { get; set; }
    }
}
