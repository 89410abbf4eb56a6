
/*
 * Declares only a predicate list for EMR_RECORD_TYPE and adds no criteria properties.
 */
namespace EMR.Filter
{
    public class EmrRecordTypeFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_RECORD_TYPE, bool>>> listExpression;

    }
}
