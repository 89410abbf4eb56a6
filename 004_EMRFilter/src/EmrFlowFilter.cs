/*
 * Holds query criteria for EMR_FLOW rows on a FilterBase subclass, next to a protected predicate
 * list that starts as null. BUSINESS_ID and BUSINESS_IDs give single and list forms of the same
 * key.
 */
using System.Collections.Generic;


namespace EMR.Filter
{
    public class EmrFlowFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_FLOW, bool>>> listExpression;
        public string FLOW_CODE__EXACT { get; set; }

        public long? BUSINESS_ID { get; set; }
        public List<long> BUSINESS_IDs { get; set; }

        public string ROOM_CODE__EXACT { get; set; }

        public string ROOM_TYPE_CODE__EXACT { get; set; }

        public long? NUM_ORDER__EQUAL { get; set; }

        public long? ID__NOT_EQUAL { get; set; }
    }
}
