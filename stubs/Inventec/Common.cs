// Stand-in for the outside Inventec framework (Inventec.Common.*): only the members this project calls.
using System;
using System.Globalization;
using System.Text;

namespace Inventec.Common.Logging
{
    public static class LogSystem
    {
        public static void Error(Exception ex)
        {
            Console.Error.WriteLine("ERROR " + ex);
        }

        public static void Error(string message, Exception ex)
        {
            Console.Error.WriteLine("ERROR " + message + " " + ex);
        }

        public static void Warn(string message)
        {
            Console.Error.WriteLine("WARN " + message);
        }

        public static void Info(string message)
        {
            Console.Error.WriteLine("INFO " + message);
        }
    }

    public static class LogUtil
    {
        public static string TraceData(string name, object data)
        {
            return name + ": " + (data == null ? "null" : data.ToString());
        }
    }
}

namespace Inventec.Common.String
{
    public static class Convert
    {
        /// <summary>
        /// Removes Vietnamese diacritics: the marks are split off and dropped, and đ/Đ become d/D.
        /// </summary>
        public static string UnSignVNese(string text)
        {
            if (text == null) return null;
            StringBuilder builder = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    builder.Append(c);
            }
            return builder.ToString().Normalize(NormalizationForm.FormC).Replace('đ', 'd').Replace('Đ', 'D');
        }
    }
}
