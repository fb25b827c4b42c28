/*
 * Converts raw text to numbers and returns the type's MinValue for blank or unparseable input.
 */
using System.Globalization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kHelpers
    {
        public static double StringToDouble(string sDouble)
        {
            double dConversion = double.MinValue;
            // A null argument throws here. Trimming makes text of only whitespace count as blank.
            string sUseable = sDouble.Trim();
            // Parses in the invariant culture with NumberStyles.Any, so " 12.5 " gives 12.5 and
            // "abc" gives MinValue rather than TryParse's 0.
            if (sUseable.Length > 0 && !double.TryParse(sUseable, NumberStyles.Any, CultureInfo.InvariantCulture, out dConversion))
                dConversion = double.MinValue;
            return dConversion;
        }
        public static int StringToInt(string sInt)
        {
            int iConversion = int.MinValue;
            string sUseable = sInt.Trim();
            if (sUseable.Length > 0 && !int.TryParse(sUseable, NumberStyles.Any, CultureInfo.InvariantCulture, out iConversion))
                iConversion = int.MinValue;
            return iConversion;
        }

    }
}
