/*
 * Relative route strings for EmrViewer actions: the standard routes, GET_VIEW, and an approve and
 * reject pair.
 */
namespace EMR.URI
{
    public class EmrViewer
    {
        public const string GET = "api/EmrViewer/Get";
        public const string GET_VIEW = "api/EmrViewer/GetView";
        public const string CREATE = "api/EmrViewer/Create";
        public const string UPDATE = "api/EmrViewer/Update";
        public const string LOCK = "api/EmrViewer/Lock";
        public const string UNLOCK = "api/EmrViewer/Unlock";
        public const string DELETE = "api/EmrViewer/Delete";
        public const string APPROVE = "api/EmrViewer/Approve";
        /// <summary>
        /// This value shares the Reject action name with EmrSign.REJECT, but its controller segment
        /// differs, so the two constants are not interchangeable.
        /// </summary>
        public const string REJECT = "api/EmrViewer/Reject";
    }
}
