/*
 * Relative route strings for EmrDocumentGroup actions: the six Get, Create, Update, Lock, Unlock
 * and Delete routes found in several sibling classes.
 */
namespace EMR.URI
{
    public class EmrDocumentGroup
    {
        public const string GET = "api/EmrDocumentGroup/Get";
        public const string CREATE = "api/EmrDocumentGroup/Create";
        public const string UPDATE = "api/EmrDocumentGroup/Update";
        public const string LOCK = "api/EmrDocumentGroup/Lock";
        public const string UNLOCK = "api/EmrDocumentGroup/Unlock";
        public const string DELETE = "api/EmrDocumentGroup/Delete";
    }
}
