/*
 * Writes one non-blank name into both CREATOR and MODIFIER of an object, found by reflection on
 * the type argument RAW.
 */
using System;


namespace EMR.EFMODEL.Decorator
{
    /// <summary>
    /// Class hoac query truyen vao phai co cac truong CREATOR, MODIFIER
    /// </summary>
    public class CreatorDecorator
    {
        public static void Set<RAW>(RAW raw, string creator)
        {
            try
            {
                System.Reflection.PropertyInfo info = typeof(RAW).GetProperty("CREATOR");
                System.Reflection.PropertyInfo info1 = typeof(RAW).GetProperty("MODIFIER");
                // A null, empty or whitespace creator leaves both properties untouched; a missing
                // property makes SetValue throw, which the empty catch swallows.
                if (!String.IsNullOrWhiteSpace(creator))
                {
                    info.SetValue(raw, creator);
                    info1.SetValue(raw, creator);
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
