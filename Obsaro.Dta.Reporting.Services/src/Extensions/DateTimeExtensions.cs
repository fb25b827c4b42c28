/*
 * Turns a DateTime into report text as a short date, a short time or the full default form, chosen
 * by Format; DateTime.MinValue marks a missing value and comes out empty.
 */
using System;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    internal static class DateTimeExtensions
    {
        internal enum Format
        {
            Date,
            DateTime,
            Time
        };

        internal static string Report(this DateTime value, Format format)
        {
            if (value == DateTime.MinValue)
                return string.Empty;

            switch (format)
            {
                case Format.Date:
                    return value.ToShortDateString();
                case Format.Time:
                    return value.ToShortTimeString();
                // Format.DateTime and any other value use the full default ToString.
                default:
                    return value.ToString();
            }
        }
    }
}
