/*
 * Relative route strings for EmrConfig actions, following the api/Controller/Action pattern used
 * by every class in this namespace.
 */
namespace EMR.URI
{
    public class EmrConfig
    {
        public const string GET = "api/EmrConfig/Get";
        public const string CREATE = "api/EmrConfig/Create";
        public const string UPDATE = "api/EmrConfig/Update";
        public const string LOCK = "api/EmrConfig/Lock";
        public const string UNLOCK = "api/EmrConfig/Unlock";
        public const string DELETE = "api/EmrConfig/Delete";
        /// <summary>
        /// RESET_ALL and UPDATE_LIST add two actions to the six shared ones. Callers pick up an
        /// edited value only after they are rebuilt, because const text is inlined.
        /// </summary>
        public const string RESET_ALL = "api/EmrConfig/ResetAll";
        public const string UPDATE_LIST = "api/EmrConfig/UpdateList";
    }
}
