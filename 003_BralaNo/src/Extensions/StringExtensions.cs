/*
 * Tests for a substring under the given comparison. It returns false for a null source, and treats
 * a null search text as empty, so that case matches any non-null source.
 */
using System;

namespace BralaNo.Extensions
{
    public static class StringExtensions
    {
        public static bool ContainText(this string source, string toCheck, StringComparison comp)
        {
            if (source == null)
                return false;
            return source?.IndexOf(toCheck ?? "", comp) >= 0;
        }
    }
}
