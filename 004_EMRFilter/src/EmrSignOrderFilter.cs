/*
 * Adds criteria for sign-order records to FilterBase: a SIGN_TEMP id and a signer id, each as a
 * single nullable value and as a list, plus a nullable IS_PATIENT_SIGN flag. The properties pass
 * values straight to their fields.
 */
using EMR.Filter;
using System.Collections.Generic;

namespace EMR.Filter
{
    public class EmrSignOrderFilter : FilterBase
    {
        protected System.Collections.Generic.List<System.Linq.Expressions.Expression<System.Func<EMR.EFMODEL.DataModels.EMR_SIGN_ORDER, bool>>> listExpression;
        private long? signTempId;
        private long? signerId;
        /// <summary>
        /// Lists are held by reference, so changes the caller makes after assignment are visible
        /// here. The single id and its list are not reconciled.
        /// </summary>
        private List<long> signTempIds;
        private List<long> signerIds;
        /// <summary>
        /// Null leaves the flag unset, which is distinct from false.
        /// </summary>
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
