/*
 * Relative route strings for EmrBusiness actions in the api/Controller/Action pattern. Because
 * they are const, their text is copied into each calling assembly at compile time.
 */
namespace EMR.URI
{
    public class EmrBusiness
    {
        public const string GET = "api/EmrBusiness/Get";
        public const string CREATE = "api/EmrBusiness/Create";
        public const string UPDATE = "api/EmrBusiness/Update";
        public const string LOCK = "api/EmrBusiness/Lock";
        public const string UNLOCK = "api/EmrBusiness/Unlock";
        public const string DELETE = "api/EmrBusiness/Delete";
    }
}
