/*
 * Adds no criteria to FilterBase, only an expression list typed for device records.
 */
using EMR.Filter;

namespace EMR.Filter
{
    public class EmrDeviceFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_DEVICE, bool>>> listExpression;
    }
}
