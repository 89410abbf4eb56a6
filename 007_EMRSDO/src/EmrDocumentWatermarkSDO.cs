using EMR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace EMR.SDO
{
    /// <summary>
    /// A document and its signs, in sign order, for drawing the watermark. The signs carry their
    /// page and position only when the caller asked for them.
    /// </summary>
    public class EmrDocumentWatermarkSDO
    {
        public V_EMR_DOCUMENT Document { get; set; }
        public List<EMR_SIGN> Signs { get; set; }
    }
}
