using System.Collections.Generic;
using EMR.Filter.INTERFACE;

namespace EMR.Filter
{
    /// <summary>
    /// Criteria for signers; LOGINNAMEs stands beside the single exact login name.
    /// </summary>
    public class EmrSignerFilter : FilterBase
    {
        public string LOGINNAME__EXACT { get; set; }
        public string DEPARTMENT_CODE__EXACT { get; set; }
		public List<string> LOGINNAMEs { get; set; }
    }
}
