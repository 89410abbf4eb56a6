/*
 * Relative route strings for EmrVersion actions. It has five routes and, unlike most siblings, no
 * DELETE.
 */
namespace EMR.URI
{
    public class EmrVersion
    {
        public const string GET = "api/EmrVersion/Get";
        public const string CREATE = "api/EmrVersion/Create";
        public const string UPDATE = "api/EmrVersion/Update";
        public const string LOCK = "api/EmrVersion/Lock";
        public const string UNLOCK = "api/EmrVersion/Unlock";
    }
}
