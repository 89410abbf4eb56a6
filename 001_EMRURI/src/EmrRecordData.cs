/*
 * Relative route strings for EmrRecordData actions, the same six action names as EmrRecord but
 * under the separate api/EmrRecordData/ controller segment.
 */
namespace EMR.URI
{
    public class EmrRecordData
    {
        public const string GET = "api/EmrRecordData/Get";
        public const string CREATE = "api/EmrRecordData/Create";
        public const string UPDATE = "api/EmrRecordData/Update";
        public const string LOCK = "api/EmrRecordData/Lock";
        public const string UNLOCK = "api/EmrRecordData/Unlock";
        public const string DELETE = "api/EmrRecordData/Delete";
    }
}
