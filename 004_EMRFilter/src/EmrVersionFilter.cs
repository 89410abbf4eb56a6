/*
 * Holds search criteria for EMR_VERSION records: one optional document id and a list of document
 * ids.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrVersionFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_VERSION, bool>>> listExpression;
        public System.Int64? DOCUMENT_ID { get; set; }
        public List<System.Int64> DOCUMENT_IDs { get; set; }
    }
}
