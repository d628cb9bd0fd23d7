using System;
using System.Globalization;

namespace CytaTro.RoyalDialogs.Utils
{
    public static class SystemUtils
    {
        /// <summary>
        /// True for "true" in any case, or a non-zero whole number.
        /// </summary>
        public static bool IsTrue(string value)
        {
            int number;
            string text = value.Trim();
            return string.Equals(text, bool.TrueString, StringComparison.OrdinalIgnoreCase)
                || (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) && number != 0);
        }

        /// <summary>
        /// Reads the text as a whole number; throws FormatException when it is none.
        /// </summary>
        public static int LikeInt(string value)
        {
            return int.Parse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }
    }

    public static class GeneralUtils
    {
        /// <summary>
        /// Case-insensitive equality.
        /// </summary>
        public static bool StringCompare(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
