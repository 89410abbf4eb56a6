using System.Collections.Generic;

namespace EMR.Filter
{
    /// <summary>
    /// Criteria shared by every filter: id, active flag, audit columns and time ranges, keyword
    /// and ordering. Null leaves a criterion unset.
    /// </summary>
    public class FilterBase
    {
        /// <summary>
        /// No row has this id; a query that failed to build matches it alone, so it finds nothing.
        /// </summary>
        protected static readonly long NEGATIVE_ID = -1;
        protected Inventec.Backend.MANAGER.OrderProcessorBase OrderProcess;
        public System.Int64? ID { get; set; }
        public List<System.Int64> IDs { get; set; }
        public System.Int16? IS_ACTIVE { get; set; }
        public System.Int64? CREATE_TIME_FROM { get; set; }
        public System.Int64? CREATE_TIME_FROM__GREATER { get; set; }
        public System.Int64? CREATE_TIME_TO { get; set; }
        public System.Int64? CREATE_TIME_TO__LESS { get; set; }
        public System.Int64? MODIFY_TIME_FROM { get; set; }
        public System.Int64? MODIFY_TIME_FROM__GREATER { get; set; }
        public System.Int64? MODIFY_TIME_TO { get; set; }
        public System.Int64? MODIFY_TIME_TO__LESS { get; set; }
        public System.String CREATOR { get; set; }
        public System.String MODIFIER { get; set; }
        public System.String GROUP_CODE { get; set; }
        public System.String KEY_WORD { get; set; }
        public System.String ORDER_FIELD { get; set; }
        public System.String ORDER_DIRECTION { get; set; }
    }
}
