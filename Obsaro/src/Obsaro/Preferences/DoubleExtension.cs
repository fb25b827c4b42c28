using System.Text;

namespace Obsaro.Preferences
{
    /// <summary>
    /// Formatting helpers that treat double.MinValue as a missing value and render it as an empty
    /// string.
    /// </summary>
    public static class DoubleExtension
    {
        /// <summary>
        /// ToString formating number of decimals
        /// </summary>
        /// <param name="decimals">
        /// Number of decimals
        /// </param>
        /// <returns>
        /// Returns a string representation of DOUBLE with dinamic sized decimals. If the value
        /// is double.MinValue it returns an empty string
        /// </returns>
        public static string ToString(this double value, int decimals)
        {

            // double.MinValue marks a missing value, so it becomes an empty string instead of a
            // number.
            if (value == double.MinValue)
            {
                return string.Empty;
            }
            // Builds a fixed-point pattern: 3 decimals gives "0.000", and zero or a negative count
            // gives "0", which rounds to a whole number.
            StringBuilder sb = new StringBuilder("0");
            if (decimals > 0)
                sb.Append(".");
            for (int i = 0; i < decimals; i++)
                sb.Append("0");
            // The current culture supplies the decimal separator, so 1.5 with 1 decimal may print
            // as "1,5".
            return value.ToString(sb.ToString());
        }


        /// <summary>
        /// ToString formating number of decimals
        /// </summary>
        /// <param name="decimals">
        /// Number of decimals
        /// </param>
        /// <returns>
        /// Returns a string representation of LONG with dinamic sized decimals
        /// </returns>
        public static string ToString(this long value, int decimals)
        {
            StringBuilder sb = new StringBuilder("0");
            if (decimals > 0)
                sb.Append(".");
            for (int i = 0; i < decimals; i++)
                sb.Append("0");
            return value.ToString(sb.ToString());
        }

        /// <summary>
        /// Formats a value to report according to the format
        /// </summary>
        /// <param name="value">
        /// Value to be formated
        /// </param>
        /// <param name="format">
        /// Format which has to follow, mask
        /// </param>
        /// <returns>
        /// Returns the string representation for the value, or an empty string if it is double.MinValue
        /// </returns>
        public static string Report(this double value, string format)
        {
            // The same missing-value rule as ToString; every other value is formatted with the
            // caller's format string.
            if (value == double.MinValue)
            {
                return string.Empty;
            }
            return value.ToString(format);
        }
    }
}
