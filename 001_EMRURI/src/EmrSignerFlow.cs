/*
 * Relative route strings for EmrSignerFlow actions, with the same fourteen-free action set as
 * EmrFlow: single routes, GET_VIEW, and list writes.
 */
namespace EMR.URI
{
    public class EmrSignerFlow
    {
        public const string GET = "api/EmrSignerFlow/Get";
        public const string GET_VIEW = "api/EmrSignerFlow/GetView";
        public const string CREATE = "api/EmrSignerFlow/Create";
        public const string UPDATE = "api/EmrSignerFlow/Update";
        public const string LOCK = "api/EmrSignerFlow/Lock";
        public const string UNLOCK = "api/EmrSignerFlow/Unlock";
        public const string DELETE = "api/EmrSignerFlow/Delete";
        /// <summary>
        /// The list routes share their action names with EmrFlow. Only the controller segment tells
        /// EmrFlow.CREATE_LIST and EmrSignerFlow.CREATE_LIST apart.
        /// </summary>
        public const string CREATE_LIST = "api/EmrSignerFlow/CreateList";
        public const string UPDATE_LIST = "api/EmrSignerFlow/UpdateList";
        public const string DELETE_LIST = "api/EmrSignerFlow/DeleteList";
    }
}
