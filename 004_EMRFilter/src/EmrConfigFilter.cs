/*
 * Carries one exact key string for matching configuration records. The property stores and returns
 * it unchanged, and it stays null until set.
 */
using EMR.Filter;

namespace EMR.Filter
{
    public class EmrConfigFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_CONFIG, bool>>> listExpression;
        private string keyExact;

        public string KEY__EXACT
        {
            get
            {
                return this.keyExact;
            }
            set
            {
                this.keyExact = value;
            }
        }
    }
}
