/*
 * Formats double measurements as report text in several forms: free, with fixed decimals, with
 * units, as ohms, as Celsius temperatures, or as loss factors whose decimals follow the provider's
 * preference. Every method treats double.MinValue as a missing reading and prints "*" in its
 * place. The unit, ohm and loss forms build on the two base Report overloads.
 */
using System;
using System.Text;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    internal static class DoubleExtensions
    {
        internal static string Report(this double value)
        {
            if (value == double.MinValue)
                return "*";

            // value.ToString() gives the current culture's shortest form, and it is reformatted to
            // three places only when more than three digits follow a '.', so 1.23456 becomes
            // "1.235" while 1.5 stays "1.5".
            var formattedValue = value.ToString();
            var dIndex = formattedValue.IndexOf(".");
            if (dIndex != -1)
                if (formattedValue.Substring(dIndex + 1).Length > 3)
                    formattedValue = value.ToString("0.000");

            return formattedValue;
        }

        internal static string Report(this double value, int decimals)
        {
            if (value == double.MinValue)
                return "*";

            // Builds a custom pattern such as "0.00" for two decimals; a count of zero or less
            // leaves "0", which rounds to a whole number, so 3.7 gives "4".
            StringBuilder formatter = new StringBuilder("0");
            if (decimals > 0)
                formatter.Append(".");

            for (int i = 0; i < decimals; i++)
                formatter.Append("0");

            return value.ToString(formatter.ToString());
        }

        internal static string Report(this double value, string units)
        {
            if (value == double.MinValue)
                return "*";

            return string.Format("{0} {1}", value.Report(), units);
        }

        /// <summary>
        /// A resistance, reactance or impedance in ohms, whose column header names the unit: the
        /// value alone, as Report gives it ("*" when missing).
        /// </summary>
        internal static string Resistance(this double value)
        {
            return value.Report();
        }

        internal static string Report(this double value, int decimals, string units)
        {
            if (value == double.MinValue)
                return "*";

            return string.Format("{0} {1}", value.Report(decimals), units);
        }

        internal static string ToTemperature(this double temperature)
        {
            if (temperature == double.MinValue)
                return "*";

            // One optional decimal: 21.46 gives "21.5°C" and 20.0 gives "20°C".
            return temperature.ToString("0.#") + "°C";
        }

        internal static string FormatLossDisplay(this double dPfLossDisplay)
        {
            if (dPfLossDisplay == double.MinValue)
                return "*";

            // DF, PF and TD preferences show three decimals, so 0.12345 gives "0.123"; any other
            // preference shows two, giving "0.12".
            switch (DtaReportProvider.LossFactorPreference)
            {
                case DtaReportProvider.ELossFactorDisplay.DF:
                case DtaReportProvider.ELossFactorDisplay.PF:
                case DtaReportProvider.ELossFactorDisplay.TD:
                    return dPfLossDisplay.Report(3);

                default:
                    return dPfLossDisplay.Report(2);
            }
        }
    }
}
