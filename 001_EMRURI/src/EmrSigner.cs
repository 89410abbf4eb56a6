/*
 * Relative route strings for EmrSigner actions. Besides the six standard routes, it has
 * CREATE_LIST but no list form for update or delete.
 */
namespace EMR.URI
{
    public class EmrSigner
    {
        public const string GET = "api/EmrSigner/Get";
        public const string CREATE = "api/EmrSigner/Create";
        public const string UPDATE = "api/EmrSigner/Update";
        public const string LOCK = "api/EmrSigner/Lock";
        public const string UNLOCK = "api/EmrSigner/Unlock";
        public const string DELETE = "api/EmrSigner/Delete";
        public const string CREATE_LIST = "api/EmrSigner/CreateList";
    }
}
