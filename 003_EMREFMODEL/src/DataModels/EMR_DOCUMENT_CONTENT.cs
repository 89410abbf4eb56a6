/*
 * Defines one content row of a document for Entity Framework: raw image bytes with size values and
 * an order number. DOCUMENT_ID and the EMR_DOCUMENT reference tie the row to its parent, matching
 * the parent's EMR_DOCUMENT_CONTENT collection.
 */
namespace EMR.EFMODEL.DataModels
{
    using System;

    public partial class EMR_DOCUMENT_CONTENT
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
        public long DOCUMENT_ID { get; set; }
        public byte[] IMAGE_CONTENT { get; set; }
        public Nullable<decimal> WIDTH { get; set; }
        public Nullable<decimal> HEIGHT { get; set; }
        public Nullable<decimal> IMAGE_HEIGHT { get; set; }
        public Nullable<decimal> IMAGE_WIDTH { get; set; }
        /// <summary>
        /// NUM_ORDER is nullable, so code that sorts content rows by it must decide where null rows
        /// fall.
        /// </summary>
        public Nullable<long> NUM_ORDER { get; set; }
    
        public virtual EMR_DOCUMENT EMR_DOCUMENT { get; set; }
    }
}
