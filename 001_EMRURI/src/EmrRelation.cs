/*
 * Relative route strings for EmrRelation actions, giving the six standard routes, each a relative
 * path without a host.
 */
namespace EMR.URI
{
    public class EmrRelation
    {
        public const string GET = "api/EmrRelation/Get";
        public const string CREATE = "api/EmrRelation/Create";
        public const string UPDATE = "api/EmrRelation/Update";
        public const string LOCK = "api/EmrRelation/Lock";
        public const string UNLOCK = "api/EmrRelation/Unlock";
        public const string DELETE = "api/EmrRelation/Delete";
    }
}
