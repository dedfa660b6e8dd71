using System;

namespace GarneLio.GTD.Common.Tools
{
    public static class StringExtensions
    {
        /// <summary>
        /// Compares two strings ignoring case; a null string equals only null.
        /// </summary>
        public static bool LowerCaseEquals(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }
    }
}
