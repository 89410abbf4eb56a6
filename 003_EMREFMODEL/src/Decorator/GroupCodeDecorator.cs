/*
 * Writes the given group code into the object's GROUP_CODE property, which it finds by reflection.
 */
using System;
using System.Reflection;

namespace EMR.EFMODEL.Decorator
{
    public class GroupCodeDecorator
    {
        public static void Set<RAW>(RAW raw, String groupCode)
        {
            try
            {
                // The lookup uses the generic type RAW, not raw's runtime type. If the property is
                // missing, the exception is caught and raw is left unchanged.
                PropertyInfo prop = (typeof(RAW)).GetProperty("GROUP_CODE");
                prop.SetValue(raw, groupCode);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
