using EMR.Filter.INTERFACE;

namespace EMR.Filter
{
    /// <summary>
    /// Adds no criteria beyond those inherited from FilterBase.
    /// </summary>
    public class EmrRecordFilter : FilterBase
    {

    }
}
