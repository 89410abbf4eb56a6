/*
 * Holds search criteria for EMR_SIGN records as a FilterBase subclass with only settable
 * properties and no methods of its own. Nothing here initializes any member, so every property and
 * listExpression starts null.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrSignFilter : FilterBase
    {
        /// <summary>
        /// Each element is an expression tree that takes an EMR_SIGN and returns bool, so a LINQ
        /// provider can inspect and translate it rather than only run it as a delegate.
        /// </summary>
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_SIGN, bool>>> listExpression;
        public System.String LOGINNAME__EXACT { get; set; }
        public System.String DEPARTMENT_CODE__EXACT { get; set; }
        public System.String PATIENT_CODE__EXACT { get; set; }
        public System.Int64? DOCUMENT_ID { get; set; }
        public System.Int64? VERSION_ID { get; set; }
        public System.Int64? FLOW_ID { get; set; }
        public System.Int64? SIGN_STT_ID { get; set; }
        /// <summary>
        /// These lists sit beside the single Int64? properties above as separate properties, so a
        /// list and its single value can both be set at once.
        /// </summary>
        public List<System.Int64> DOCUMENT_IDs { get; set; }
        public List<System.Int64> VERSION_IDs { get; set; }
        public List<System.Int64> FLOW_IDs { get; set; }
        public List<System.Int64> SIGN_STT_IDs { get; set; }
        public System.Int64? SIGN_TIME_FROM { get; set; }
        public System.Int64? SIGN_TIME_TO { get; set; }
        public System.Int64? SIGN_DATE_FROM { get; set; }
        public System.Int64? SIGN_DATE_TO { get; set; }
        public System.Int64? REJECT_TIME_FROM { get; set; }
        public System.Int64? REJECT_TIME_TO { get; set; }
        public System.Int64? REJECT_DATE_FROM { get; set; }
        public System.Int64? REJECT_DATE_TO { get; set; }
        /// <summary>
        /// Being nullable, this has three states: true, false or null.
        /// </summary>
        public System.Boolean? HAS_SIGN_TIME { get; set; }
    }
}
