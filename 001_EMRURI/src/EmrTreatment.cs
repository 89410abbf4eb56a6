/*
 * Relative route strings for EmrTreatment actions: the six standard routes plus two more.
 */
namespace EMR.URI
{
    public class EmrTreatment
    {
        public const string GET = "api/EmrTreatment/Get";
        public const string CREATE = "api/EmrTreatment/Create";
        public const string UPDATE = "api/EmrTreatment/Update";
        public const string LOCK = "api/EmrTreatment/Lock";
        public const string UNLOCK = "api/EmrTreatment/Unlock";
        public const string DELETE = "api/EmrTreatment/Delete";
        /// <summary>
        /// CHECK_VIEWER and CREATE_OR_UPDATE are routes found only in this class. CREATE_OR_UPDATE
        /// is a separate path from CREATE and UPDATE.
        /// </summary>
        public const string CHECK_VIEWER = "api/EmrTreatment/CheckViewer";
        public const string CREATE_OR_UPDATE = "api/EmrTreatment/CreateOrUpdate";
    }
}
