/*
 * String and DateTime extension helpers: a Replace overload whose matching follows a caller-chosen
 * StringComparison, and two invariant-culture timestamp formatters that differ only in
 * fractional-second precision.
 */
using System;
using System.Text;

namespace Flow.Plugin.Consumer.Common
{
    internal static class Extensions
    {
        public static string Replace(this string str, string oldValue, string newValue, StringComparison comparison)
        {
            // A null or empty oldValue returns str unchanged; an empty pattern would match at
            // index 0 with a length of zero, so the loop below would never advance.
            if (string.IsNullOrEmpty(oldValue))
            {
                return str;
            }

            StringBuilder sb = new StringBuilder();

            int previousIndex = 0;
            // Each match copies the text between the previous match end and this match, then
            // newValue, and searching resumes past the match, so inserted text is never rescanned:
            // "aXbx" with "x" to "-" under OrdinalIgnoreCase gives "a-b-".
            int index = str.IndexOf(oldValue, comparison);
            while (index != -1)
            {
                sb.Append(str.Substring(previousIndex, index - previousIndex));
                sb.Append(newValue);
                index += oldValue.Length;

                previousIndex = index;
                index = str.IndexOf(oldValue, index, comparison);
            }
            sb.Append(str.Substring(previousIndex));

            return sb.ToString();
        }

        public static string Escape(this string str)
        {
            return str;
        }

        public static string ToFullDateTimeString(this DateTime self)
        {
            // Seven fractional digits give the full tick resolution, and InvariantCulture keeps
            // the slash and colon separators fixed whatever the current culture.
            return self.ToString("yyyy/MM/dd HH:mm:ss.fffffff", System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string ToMilliSecondDateTimeString(this DateTime self)
        {
            return self.ToString("yyyy/MM/dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
