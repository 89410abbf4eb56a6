using EMR.Filter;

namespace EMR.Filter
{
    /// <summary>
    /// Declares no members of its own; every criterion comes from FilterBase.
    /// </summary>
    public class EmrSignTempFilter : FilterBase
    {
    }
}
