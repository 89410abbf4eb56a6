using Inventec.Core;
using System.Collections.Generic;

namespace EMR.UTILITY
{
    public static class BugUtil
    {
        /// <summary>
        /// Adds the code's name to param.BugCodes once; a null param is ignored.
        /// </summary>
        public static void SetBugCode(CommonParam param, EMR.LibraryBug.Bug.Enum bugCode)
        {
            if (param == null)
            {
                return;
            }
            if (param.BugCodes == null)
            {
                param.BugCodes = new List<string>();
            }
            string code = bugCode.ToString();
            if (!param.BugCodes.Contains(code))
            {
                param.BugCodes.Add(code);
            }
        }
    }
}
