/*
 * Joins the sequence with the separator through string.Join, so null elements come out as empty
 * text.
 */
using System.Collections.Generic;

namespace Enterprise.Common.Collections
{
    public static class EnumerableExtensions
    {
        public static string JoinToString(this IEnumerable<string> values, string separator)
        {
            return string.Join(separator, values);
        }
    }
}
