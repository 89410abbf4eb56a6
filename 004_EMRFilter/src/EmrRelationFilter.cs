
/*
 * Holds criteria for EMR_RELATION rows: a predicate list plus a single relation code string.
 */
namespace EMR.Filter
{
    public class EmrRelationFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_RELATION, bool>>> listExpression;
        public string RELATION_CODE__EXACT { get; set; }
    }
}
