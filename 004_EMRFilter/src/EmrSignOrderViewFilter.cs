/*
 * Carries the same criteria as EmrSignOrderFilter: single and list forms of the SIGN_TEMP and
 * signer ids, plus a nullable IS_PATIENT_SIGN flag. Its expression list is typed for
 * V_EMR_SIGN_ORDER instead of EMR_SIGN_ORDER. The two classes share no code, so a change to one is
 * not carried over to the other.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrSignOrderViewFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.V_EMR_SIGN_ORDER, bool>>> listExpression;
        private long? signTempId;
        private long? signerId;
        /// <summary>
        /// Both list properties keep the caller's list object, and null and empty lists are stored
        /// as given.
        /// </summary>
        private List<long> signTempIds;
        private List<long> signerIds;
        private bool? isPatientSign;

        public long? SIGN_TEMP_ID
        {
            get
            {
                return this.signTempId;
            }
            set
            {
                this.signTempId = value;
            }
        }

        public long? SIGNER_ID
        {
            get
            {
                return this.signerId;
            }
            set
            {
                this.signerId = value;
            }
        }

        public List<long> SIGN_TEMP_IDs
        {
            get
            {
                return this.signTempIds;
            }
            set
            {
                this.signTempIds = value;
            }
        }

        public List<long> SIGNER_IDs
        {
            get
            {
                return this.signerIds;
            }
            set
            {
                this.signerIds = value;
            }
        }

        public bool? IS_PATIENT_SIGN
        {
            get
            {
                return this.isPatientSign;
            }
            set
            {
                this.isPatientSign = value;
            }
        }
    }
}
