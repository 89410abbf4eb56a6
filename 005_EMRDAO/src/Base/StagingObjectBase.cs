using System.Collections.Generic;

namespace EMR.DAO.Base
{
    /// <summary>
    /// What every staging object (SO) carries besides its expression lists: the sort order.
    /// OrderField is a property name of the entity read; OrderDirection is "ASC", "DESC" or null (= ASC).
    /// </summary>
    public class StagingObjectBase
    {
        public string OrderField { get; set; }
        public string OrderDirection { get; set; }

        /// <summary>The sort keys in order of precedence (unset fields included; readers skip them).</summary>
        internal virtual IEnumerable<KeyValuePair<string, string>> Orders()
        {
            yield return new KeyValuePair<string, string>(OrderField, OrderDirection);
        }
    }
}
