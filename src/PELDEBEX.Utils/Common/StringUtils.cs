/*
 * Compares two strings ignoring case under the invariant culture; two nulls are equal, while a
 * null and a non-null are not.
 */
using System;

namespace PELDEBEX.Utils.Common
{
    public static class StringUtils
    {
        public static bool EqualsInvariant(string a, string b)
        {
            return String.Equals(a, b, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
