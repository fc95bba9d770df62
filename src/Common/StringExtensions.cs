using System;
using System.Net;

namespace Enterprise.Common
{
    public static class StringExtensions
    {
        public static string HtmlEncode(this string value)
        {
            return WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// Ordinal and case-insensitive, so it agrees with StringComparer.OrdinalIgnoreCase; null
        /// equals only null.
        /// </summary>
        public static bool EqualsIgnoreCase(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the text with the length characters at index replaced by value.
        /// </summary>
        public static string Replace(this string text, int index, int length, string value)
        {
            return text.Substring(0, index) + value + text.Substring(index + length);
        }
    }
}
