using System;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        ///     Gets the first character of a string, returning an empty string if an issue
        ///     is encountered.
        /// </summary>
        internal static string First(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            return value.Substring(0, 1);
        }

        /// <summary>
        ///     Excludes a specific value returning an empty string if a value is not found
        /// </summary>
        /// <param name="source">       The parent string to extend </param>
        /// <param name="value">        The value we are checking for </param>
        internal static string Exclude(this string source, string value)
        {
            // The source must not be null, since Equals is called on it; a null value simply never
            // matches.
            if (source.Equals(value))
                return string.Empty;

            return source;
        }
    }
}
