/*
 * Holds five values: a treatment code, a HIS code and three nullable flags. It does not extend
 * FilterBase. Its fields use upper-case names while its properties use Pascal case, the reverse of
 * the other filters here. Each property reads or writes its field directly.
 */
using EMR.Filter;

namespace EMR.Filter
{
    public class EmrDocumentCountByHisCodeFilter
    {
        private string TREATMENT_CODE_EXACT;
        private string HIS_CODE;
        /// <summary>
        /// Each flag is nullable, so an unset value (null) stays distinct from an explicit false.
        /// </summary>
        private bool? HAS_SIGNER;
        private bool? NOT_REJECT;
        private bool? IS_FINISH;

        public string TreatmentCodeExact
        {
            get
            {
                return this.TREATMENT_CODE_EXACT;
            }
            set
            {
                this.TREATMENT_CODE_EXACT = value;
            }
        }

        public string HisCode
        {
            get
            {
                return this.HIS_CODE;
            }
            set
            {
                this.HIS_CODE = value;
            }
        }

        public bool? HasSigner
        {
            get
            {
                return this.HAS_SIGNER;
            }
            set
            {
                this.HAS_SIGNER = value;
            }
        }

        public bool? NotReject
        {
            get
            {
                return this.NOT_REJECT;
            }
            set
            {
                this.NOT_REJECT = value;
            }
        }

        public bool? IsFinish
        {
            get
            {
                return this.IS_FINISH;
            }
            set
            {
                this.IS_FINISH = value;
            }
        }
    }
}
