/*
 * Adds no criteria to FilterBase, only an expression list typed for EMR_SIGN_TEMP records.
 */
using EMR.Filter;

namespace EMR.Filter
{
    public class EmrSignTempFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_SIGN_TEMP, bool>>> listExpression;
    }
}
