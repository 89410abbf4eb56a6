/*
 * Holds criteria for the V_EMR_SIGNER_FLOW view. It combines the signer and flow keys of
 * EmrSignerFlowFilter with code and login name strings like those in EmrFlowViewFilter and
 * EmrSignerFilter.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrSignerFlowViewFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.V_EMR_SIGNER_FLOW, bool>>> listExpression;
        public string FLOW_CODE__EXACT { get; set; }
        public string BUSINESS_CODE__EXACT { get; set; }
        public string LOGINNAME__EXACT { get; set; }
        public string ROOM_CODE__EXACT { get; set; }
        public string ROOM_TYPE_CODE__EXACT { get; set; }
        /// <summary>
        /// Single and list key forms are separate properties, so a caller may set both at once, and
        /// nothing here reconciles them.
        /// </summary>
        public long? SIGNER_ID { get; set; }
        public long? FLOW_ID { get; set; }
		public List<long> SIGNER_IDs { get; set; }
		public List<long> FLOW_IDs { get; set; }
    }
}
