/*
 * Compares two strings for equality ignoring case and surrounding whitespace, or two integers by
 * plain value.
 */
using System;
using System.CodeDom;
using EntityServices.Utilities;

namespace EntityServices.Utilities
{
    /// <summary>
    /// This class compares two values, ignoring case.
    /// </summary>
    public static class BoolCompare
    {
        public static bool IsEqual(string value1, string value2)
        {
            if (value1 == null && value2 == null) return true;
            // Two nulls count as equal, but null against any string, even an empty one, does not.
            if (value1 == null || value2 == null) return false;

            // Both sides are uppercased and trimmed, so " abc" and "ABC " match.
            return value1?.ToUpper()?.Trim().Equals(value2?.ToUpper()?.Trim()) == true;
        }
        public static bool IsEqual(int value1, int value2)
        {
            return value1 == value2 ? true : false;
        }
    }
}
