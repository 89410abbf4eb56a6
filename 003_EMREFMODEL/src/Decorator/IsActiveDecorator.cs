/*
 * Sets the object's IS_ACTIVE property to 1 by reflection, but only when it is currently null.
 */
using System;
using System.Reflection;

namespace EMR.EFMODEL.Decorator
{
    public class IsActiveDecorator
    {
        public static void Set<RAW>(RAW raw)
        {
            try
            {
                PropertyInfo prop = (typeof(RAW)).GetProperty("IS_ACTIVE");
                // A value that is already set, including 0, is kept. The 1 is boxed as a short, so
                // the property must accept a short.
                if (prop.GetValue(raw) == null)
                {
                    prop.SetValue(raw, (short)1);
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
