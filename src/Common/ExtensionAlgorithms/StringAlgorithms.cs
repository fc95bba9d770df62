using System;
using System.Collections.Generic;

namespace Enterprise.Common.ExtensionAlgorithms
{
    public static class StringAlgorithms
    {
        /// <summary>
        /// Every index at which value occurs, left to right; each search starts after the end of
        /// the previous match, so matches do not overlap.
        /// </summary>
        public static IEnumerable<int> IndexesOf(this string text, string value, StringComparison comparison)
        {
            var index = text.IndexOf(value, comparison);
            while (index >= 0)
            {
                yield return index;
                index = text.IndexOf(value, index + value.Length, comparison);
            }
        }
    }
}
