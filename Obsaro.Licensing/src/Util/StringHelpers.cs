using System;

namespace Obsaro.Licensing.Util
{
    /// <summary>
    /// StringHelpers contains convenient helper methods for checking string arguments.
    /// </summary>
    internal class StringHelpers
    {
        /// <summary>
        /// Checks a string for null, empty or whitespace-only values.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string sValue)
        {
            // Null and empty return first, so Trim is never called on null.
            return String.IsNullOrEmpty(sValue) || sValue.Trim().Length == 0;
        }
    }
}
