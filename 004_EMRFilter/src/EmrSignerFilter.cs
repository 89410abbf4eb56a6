/*
 * Holds criteria for EMR_SIGNER rows. Besides the expression list, it keeps listExpressionSql, a
 * separate list of strings. Login name criteria come in both single and list form.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrSignerFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_SIGNER, bool>>> listExpression;
        protected System.Collections.Generic.List<string> listExpressionSql;
        public string LOGINNAME__EXACT { get; set; }
        public string DEPARTMENT_CODE__EXACT { get; set; }
		public List<string> LOGINNAMEs { get; set; }
    }
}
