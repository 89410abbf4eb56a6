/*
 * Relative route strings for EmrRecordType actions. Each value is api/EmrRecordType/ followed by
 * one of six shared action names.
 */
namespace EMR.URI
{
    public class EmrRecordType
    {
        public const string GET = "api/EmrRecordType/Get";
        public const string CREATE = "api/EmrRecordType/Create";
        public const string UPDATE = "api/EmrRecordType/Update";
        public const string LOCK = "api/EmrRecordType/Lock";
        public const string UNLOCK = "api/EmrRecordType/Unlock";
        public const string DELETE = "api/EmrRecordType/Delete";
    }
}
