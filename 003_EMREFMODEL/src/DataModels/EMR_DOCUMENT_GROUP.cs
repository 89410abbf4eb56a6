/*
 * Plain property bag for a document group: the ten shared leading columns, a code and name, and
 * columns for ordering and nesting.
 */
namespace EMR.EFMODEL.DataModels
{
    using System;

    public partial class EMR_DOCUMENT_GROUP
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
        public string DOCUMENT_GROUP_CODE { get; set; }
        public string DOCUMENT_GROUP_NAME { get; set; }
        /// <summary>
        /// DummyDecorator sets it to "" and DenyUpdateDecorator leaves it out of updates.
        /// </summary>
        public string VIR_PATH { get; set; }
        /// <summary>
        /// NUM_ORDER and PARENT_ID are nullable, so a group may have no sort position and no
        /// parent; IS_LEAF is a nullable short, not a bool, and nothing here keeps it consistent
        /// with whether other groups name this one as parent.
        /// </summary>
        public Nullable<long> NUM_ORDER { get; set; }
        public Nullable<long> PARENT_ID { get; set; }
        public Nullable<short> IS_LEAF { get; set; }
    }
}
