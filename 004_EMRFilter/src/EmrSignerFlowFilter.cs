/*
 * Holds criteria for EMR_SIGNER_FLOW rows. Its two keys, SIGNER_ID and FLOW_ID, each come in
 * single and list form.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrSignerFlowFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_SIGNER_FLOW, bool>>> listExpression;
        public long? SIGNER_ID { get; set; }
        public long? FLOW_ID { get; set; }
		public List<long> SIGNER_IDs { get; set; }
		public List<long> FLOW_IDs { get; set; }
    }
}
