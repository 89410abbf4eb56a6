/*
 * Relative route strings for attachment actions, each built as api/EmrAttachment/ plus an action
 * name with no host part, so callers must supply the base address.
 */
namespace EMR.URI
{
    public class EmrAttachment
    {
        public const string GET = "api/EmrAttachment/Get";
        public const string CREATE = "api/EmrAttachment/Create";
        public const string UPDATE = "api/EmrAttachment/Update";
        public const string LOCK = "api/EmrAttachment/Lock";
        public const string UNLOCK = "api/EmrAttachment/Unlock";
        public const string DELETE = "api/EmrAttachment/Delete";
        public const string CREATE_WITH_FILE = "api/EmrAttachment/CreateWithFile";
    }
}
