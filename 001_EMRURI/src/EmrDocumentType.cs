/*
 * Relative route strings for EmrDocumentType actions, built from the same six action names as
 * EmrDocumentGroup but under the EmrDocumentType controller segment.
 */
namespace EMR.URI
{
    public class EmrDocumentType
    {
        public const string GET = "api/EmrDocumentType/Get";
        public const string CREATE = "api/EmrDocumentType/Create";
        public const string UPDATE = "api/EmrDocumentType/Update";
        public const string LOCK = "api/EmrDocumentType/Lock";
        public const string UNLOCK = "api/EmrDocumentType/Unlock";
        public const string DELETE = "api/EmrDocumentType/Delete";
    }
}
