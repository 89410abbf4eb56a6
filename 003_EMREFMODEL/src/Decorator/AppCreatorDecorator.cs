using System;
using System.Reflection;

namespace EMR.EFMODEL.Decorator
{
    /// <summary>
    /// Class hoac query truyen vao phai co cac truong APP_CREATOR, APP_MODIFIER
    /// </summary>
    public class AppCreatorDecorator
    {
        /// <summary>
        /// Stamps both application fields with the fixed value "EMR". The property lookup is by
        /// name on the static type RAW, not on the runtime type of raw.
        /// </summary>
        public static void Set<RAW>(RAW raw)
        {
            try
            {
                PropertyInfo info = typeof(RAW).GetProperty("APP_CREATOR");
                PropertyInfo info1 = typeof(RAW).GetProperty("APP_MODIFIER");

                // If APP_CREATOR is found but APP_MODIFIER is not, APP_CREATOR is written before
                // the lookup fails and the exception is caught.
                info.SetValue(raw, "EMR");
                info1.SetValue(raw, "EMR");
            }
            catch (Exception ex)
            {
            }
        }
    }
}
