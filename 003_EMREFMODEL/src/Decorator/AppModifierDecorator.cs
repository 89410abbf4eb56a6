using System;
using System.Reflection;


namespace EMR.EFMODEL.Decorator
{
    /// <summary>
    /// Class hoac query truyen vao phai co cac truong APP_MODIFIER
    /// </summary>
    public class AppModifierDecorator
    {
        /// <summary>
        /// Writes the fixed value "EMR" into APP_MODIFIER only, so APP_CREATOR keeps its original
        /// value on updates.
        /// </summary>
        public static void Set<RAW>(RAW raw)
        {
            try
            {
                PropertyInfo info = typeof(RAW).GetProperty("APP_MODIFIER");
                info.SetValue(raw, "EMR");
            }
            catch (Exception ex)
            {
            }
        }
    }
}
