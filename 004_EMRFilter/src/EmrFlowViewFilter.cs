/*
 * Holds criteria for the V_EMR_FLOW view. It shares its codes and business keys with
 * EmrFlowFilter, adds BUSINESS_CODE__EXACT, and has no NUM_ORDER__EQUAL or ID__NOT_EQUAL.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrFlowViewFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.V_EMR_FLOW, bool>>> listExpression;
        public string FLOW_CODE__EXACT { get; set; }
        public string ROOM_CODE__EXACT { get; set; }
        public string ROOM_TYPE_CODE__EXACT { get; set; }
        public string BUSINESS_CODE__EXACT { get; set; }
        public long? BUSINESS_ID { get; set; }
        public List<long> BUSINESS_IDs { get; set; }
    }
}
