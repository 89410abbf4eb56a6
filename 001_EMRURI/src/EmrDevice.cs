/*
 * Relative route strings for EmrDevice actions. Unlike most sibling classes, it uses REGISTER and
 * REMOVE where others use CREATE and DELETE, and it has no UPDATE.
 */
namespace EMR.URI
{
    public class EmrDevice
    {
        public const string GET = "api/EmrDevice/Get";
        public const string REGISTER = "api/EmrDevice/Register";
        public const string REMOVE = "api/EmrDevice/Remove";
        public const string LOCK = "api/EmrDevice/Lock";
        public const string UNLOCK = "api/EmrDevice/Unlock";
    }
}
