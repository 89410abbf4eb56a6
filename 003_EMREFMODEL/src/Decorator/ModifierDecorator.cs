/*
 * Writes the modifier string into the object's MODIFIER property, which it finds by reflection on
 * the generic type.
 */
using System;
using System.Reflection;

namespace EMR.EFMODEL.Decorator
{
    public class ModifierDecorator
    {
        public static void Set<RAW>(RAW raw, String modifier)
        {
            try
            {
                // A null modifier is written as null. Errors from a missing or mistyped property
                // are caught.
                PropertyInfo prop = (typeof(RAW)).GetProperty("MODIFIER");
                prop.SetValue(raw, modifier);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
