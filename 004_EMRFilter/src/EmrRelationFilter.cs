using EMR.Filter.INTERFACE;

namespace EMR.Filter
{
    /// <summary>
    /// Adds a single exact relation code to the FilterBase criteria.
    /// </summary>
    public class EmrRelationFilter : FilterBase
    {
        public string RELATION_CODE__EXACT { get; set; }
    }
}
