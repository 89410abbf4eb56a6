/*
 * Holds search criteria for EMR_TREATMENT records as a FilterBase subclass made only of settable
 * properties. There are eighteen strings with an __EXACT suffix, seven FROM/TO pairs of nullable
 * Int64 values and one list of treatment codes. No member is initialized, so all of them start
 * null.
 */
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrTreatmentFilter : FilterBase
    {
        /// <summary>
        /// Each element is an expression tree from EMR_TREATMENT to bool, in the form a LINQ
        /// provider can translate.
        /// </summary>
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_TREATMENT, bool>>> listExpression;
        /// <summary>
        /// Each of the eighteen __EXACT strings from here down to CURRENT_DEPARTMENT_CODE__EXACT is
        /// a reference type and defaults to null when left unset.
        /// </summary>
        public System.String TREATMENT_CODE__EXACT { get; set; }
        public System.String PATIENT_CODE__EXACT { get; set; }
        public System.String GENDER_CODE__EXACT { get; set; }
        public System.String CARD_CODE__EXACT { get; set; }
        public System.String HEIN_CARD_NUMBER__EXACT { get; set; }
        public System.String PATIENT_TYPE_CODE__EXACT { get; set; }
        public System.String TREATMENT_TYPE_CODE__EXACT { get; set; }
        public System.String HEIN_TREATMENT_TYPE_CODE__EXACT { get; set; }
        public System.String BRANCH_CODE__EXACT { get; set; }
        public System.String ICD_CODE__EXACT { get; set; }
        public System.String IN_CODE__EXACT { get; set; }
        public System.String END_CODE__EXACT { get; set; }
        public System.String OUT_CODE__EXACT { get; set; }
        public System.String TREATMENT_RESULT_CODE__EXACT { get; set; }
        public System.String TREATMENT_END_TYPE_CODE__EXACT { get; set; }
        public System.String STORE_CODE__EXACT { get; set; }
        public System.String DATA_STORE_CODE__EXACT { get; set; }
        public System.String CURRENT_DEPARTMENT_CODE__EXACT { get; set; }
        public System.Int64? IN_TIME_FROM { get; set; }
        public System.Int64? IN_TIME_TO { get; set; }
        public System.Int64? IN_DATE_FROM { get; set; }
        public System.Int64? IN_DATE_TO { get; set; }
        /// <summary>
        /// CLINICAL_IN has only a TIME pair, while IN, OUT and STORE each have both a TIME pair and
        /// a DATE pair.
        /// </summary>
        public System.Int64? CLINICAL_IN_TIME_FROM { get; set; }
        public System.Int64? CLINICAL_IN_TIME_TO { get; set; }
        public System.Int64? OUT_TIME_FROM { get; set; }
        public System.Int64? OUT_TIME_TO { get; set; }
        public System.Int64? OUT_DATE_FROM { get; set; }
        public System.Int64? OUT_DATE_TO { get; set; }
        public System.Int64? STORE_TIME_FROM { get; set; }
        public System.Int64? STORE_TIME_TO { get; set; }
        public System.Int64? STORE_DATE_FROM { get; set; }
        public System.Int64? STORE_DATE_TO { get; set; }
        /// <summary>
        /// Unlike the id lists in the other filters, this list holds strings rather than Int64
        /// values, and TREATMENT_CODE__EXACT above is its single-value counterpart.
        /// </summary>
        public List<System.String> TREATMENT_CODEs { get; set; }
    }
}
