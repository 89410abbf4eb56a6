using System.Collections.Generic;

namespace EMR.Filter
{
    /// <summary>
    /// Versions can be looked up only by document.
    /// </summary>
    public class EmrVersionFilter : FilterBase
    {
        public System.Int64? DOCUMENT_ID { get; set; }
        public List<System.Int64> DOCUMENT_IDs { get; set; }
    }
}
