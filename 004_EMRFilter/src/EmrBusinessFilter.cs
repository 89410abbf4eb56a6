/*
 * Carries one exact business code for matching business records. The property stores it as given,
 * with no trimming or validation, and it stays null until a caller sets it.
 */
using EMR.Filter;

namespace EMR.Filter
{
    public class EmrBusinessFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_BUSINESS, bool>>> listExpression;
        private string businessCodeExact;

        public string BUSINESS_CODE__EXACT
        {
            get
            {
                return this.businessCodeExact;
            }
            set
            {
                this.businessCodeExact = value;
            }
        }
    }
}
