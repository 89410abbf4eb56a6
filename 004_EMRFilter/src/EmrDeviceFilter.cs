using EMR.Filter;

namespace EMR.Filter
{
    /// <summary>
    /// Declares nothing of its own; all criteria are inherited from FilterBase.
    /// </summary>
    public class EmrDeviceFilter : FilterBase
    {
    }
}
