/*
 * Plain property bag for rows of a read-only flow view, carrying the flow's own columns plus its
 * business code and name.
 */
using System;
namespace EMR.EFMODEL.DataModels
{
    /// <summary>
    /// Read-only view: a flow joined with its business.
    /// </summary>
    public class V_EMR_FLOW
    {
        public long ID { get; set; }
        public Nullable<long> CREATE_TIME { get; set; }
        public Nullable<long> MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string APP_CREATOR { get; set; }
        public string APP_MODIFIER { get; set; }
        public Nullable<short> IS_ACTIVE { get; set; }
        public Nullable<short> IS_DELETE { get; set; }
        public string GROUP_CODE { get; set; }
        public string FLOW_CODE { get; set; }
        public string FLOW_NAME { get; set; }
        public long BUSINESS_ID { get; set; }
        /// <summary>
        /// Taken from the business row, so no separate lookup of EMR_BUSINESS is needed for them;
        /// unlike EMR_FLOW, the view has no NUM_ORDER.
        /// </summary>
        public string BUSINESS_CODE { get; set; }
        public string BUSINESS_NAME { get; set; }
        public string ROOM_CODE { get; set; }
        public string ROOM_NAME { get; set; }
        public string ROOM_TYPE_CODE { get; set; }
    }
}
