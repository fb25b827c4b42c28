/*
 * Builds date format strings from the current culture's patterns and formats timestamps with them,
 * so output follows the user's regional settings at the time of the call.
 */
using System;
using System.Globalization;
using Obsaro.Infrastructure;

namespace Obsaro.Util
{
    public static class DateHelper
    {
        /// <summary>
        /// The current culture's date format, with the time to minutes or seconds as asked.
        /// </summary>
        public static string GetDateFormat(ETimestampFormat eFormat)
        {
            DateTimeFormatInfo oInfo = CultureInfo.CurrentCulture.DateTimeFormat;
            switch (eFormat)
            {
                case ETimestampFormat.DateTimeMinutes:
                    return oInfo.ShortDatePattern + " " + oInfo.ShortTimePattern;
                case ETimestampFormat.DateTimeSeconds:
                    // Under en-US, for example, this gives the pattern "M/d/yyyy h:mm:ss tt",
                    // whereas DateTimeMinutes gives "M/d/yyyy h:mm tt".
                    return oInfo.ShortDatePattern + " " + oInfo.LongTimePattern;
                // Any other ETimestampFormat value gives the date alone.
                default:
                    return oInfo.ShortDatePattern;
            }
        }

        public static string GetTimestampString(DateTime oTimestamp, ETimestampFormat eFormat)
        {
            return oTimestamp.ToString(GetDateFormat(eFormat));
        }
    }
}
