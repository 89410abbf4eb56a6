/*
 * Plain property bag for a record type: the ten shared leading columns plus a code and a name.
 */
namespace EMR.EFMODEL.DataModels
{
    using System;

    public partial class EMR_RECORD_TYPE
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
        /// <summary>
        /// The same code-and-name shape as EMR_RELATION and EMR_DEVICE; both are plain strings.
        /// </summary>
        public string RECORD_TYPE_CODE { get; set; }
        public string RECORD_TYPE_NAME { get; set; }
    }
}
