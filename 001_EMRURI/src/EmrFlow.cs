/*
 * Relative route strings for EmrFlow actions: the shared single-item set plus GET_VIEW.
 */
namespace EMR.URI
{
    public class EmrFlow
    {
        public const string GET = "api/EmrFlow/Get";
        public const string GET_VIEW = "api/EmrFlow/GetView";
        public const string CREATE = "api/EmrFlow/Create";
        public const string UPDATE = "api/EmrFlow/Update";
        public const string LOCK = "api/EmrFlow/Lock";
        public const string UNLOCK = "api/EmrFlow/Unlock";
        public const string DELETE = "api/EmrFlow/Delete";
        /// <summary>
        /// CREATE_LIST, UPDATE_LIST and DELETE_LIST give a list form of each write action.
        /// EmrSignerFlow repeats this exact set under its own controller segment.
        /// </summary>
        public const string CREATE_LIST = "api/EmrFlow/CreateList";
        public const string UPDATE_LIST = "api/EmrFlow/UpdateList";
        public const string DELETE_LIST = "api/EmrFlow/DeleteList";
    }
}
