/*
 * Plain property bag for one viewing request: the ten shared leading columns, the treatment,
 * requester and department, and the finish, approval and rejection times.
 */
namespace EMR.EFMODEL.DataModels
{
    using System;

    /// <summary>
    /// A request to view the records of a treatment, with its approval or rejection.
    /// </summary>
    public partial class EMR_VIEWER
    {
        public long ID { get; set; }
        public Nullable<long> CREATE_TIME { get; set; }
        public Nullable<long> MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string APP_CREATOR { get; set; }
        public string APP_MODIFIER { get; set; }
        public Nullable<short> IS_ACTIVE { get; set; }
        public Nullable<short> IS_DELETE { get; set; }
        public string GROUP_CODE { get; set; }
        public long TREATMENT_ID { get; set; }
        public string REQUEST_LOGINNAME { get; set; }
        public string REQUEST_USERNAME { get; set; }
        public string DEPARTMENT_CODE { get; set; }
        public string DEPARTMENT_NAME { get; set; }
        /// <summary>
        /// Required, so EmrViewerFilterQuery compares it without a HasValue test; FINISH_TIME and
        /// APPROVAL_TIME are nullable, and that query's bounds on them drop rows where they are
        /// null.
        /// </summary>
        public long REQUEST_FINISH_TIME { get; set; }
        public Nullable<long> FINISH_TIME { get; set; }
        public Nullable<long> APPROVAL_TIME { get; set; }
        public string APPROVAL_LOGINNAME { get; set; }
        public string APPROVAL_USERNAME { get; set; }
        /// <summary>
        /// Nullable like the other outcome times; EmrViewerFilterQuery offers no criterion on it.
        /// </summary>
        public Nullable<long> REJECT_TIME { get; set; }
    }
}
