using EMR.Filter;

namespace EMR.Filter
{
    public class EmrConfigFilter : FilterBase
    {
        private string keyExact;

        /// <summary>
        /// Stores the key string unaltered; null means no key is set.
        /// </summary>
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
