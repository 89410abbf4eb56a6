// Stand-in for the outside Inventec framework (Inventec.Core): only the members this project calls.
using System.Collections.Generic;

namespace Inventec.Core
{
    /// <summary>
    /// Carries paging in (Start, Limit) and the outcome out (HasException, Count, BugCodes) of a call.
    /// </summary>
    public class CommonParam
    {
        public bool HasException { get; set; }
        public int? Start { get; set; }
        public int? Limit { get; set; }
        public int? Count { get; set; }
        public List<string> BugCodes { get; set; } = new List<string>();
    }
}
