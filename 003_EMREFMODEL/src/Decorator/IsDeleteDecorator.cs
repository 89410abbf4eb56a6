/*
 * Sets the object's IS_DELETE property to 0 by reflection, overwriting any value it already had.
 */
using System;
using System.Reflection;

namespace EMR.EFMODEL.Decorator
{
    public class IsDeleteDecorator
    {
        public static void Set<RAW>(RAW raw)
        {
            try
            {
                PropertyInfo prop = (typeof(RAW)).GetProperty("IS_DELETE");
                // Any failure here, such as a missing property or one that is not a short, is
                // caught and ignored.
                prop.SetValue(raw, (short)0);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
