/*
 * Turns integers into report text. The first overload blanks int.MinValue as a missing value, and
 * the second blanks any negative unless told to print it; Add just sums two values.
 */
namespace Obsaro.Dta.Reporting.Services.Extensions
{
    internal static class IntegerExtensions
    {
        internal static string Report(this int value)
        {
            if (value == int.MinValue)
                return string.Empty;

            return value.ToString();
        }

        internal static string Report(this int value, bool reportNegativeValues)
        {
            if (!reportNegativeValues && value < 0)
                return string.Empty;

            return value.ToString();
        }

        internal static int Add(this int value, int valueToAdd)
        {
            return value + valueToAdd;
        }
    }
}
