using System;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// ScaledTestResults
    /// </summary>
    /// <remarks>
    /// Goal here is to ensure that the VM weill display a value including
    /// its units in a human friendly format, ie. "0.2759 Gigaohm",
    /// "12.75 Megohm", "325.96 Kilohm", etc.
    /// </remarks>
    public class ScaledTestResults
    {
        /// <summary>
        /// Resistance
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        public static string Resistance(
            double dValue)
        {
            // The scaled value and units are computed but discarded; only the formatted string is
            // returned.
            double dScaledValue = 0;
            string sUnits       = String.Empty;
            return ScaledResistance(
                dValue,
                out dScaledValue,
                out sUnits,
                false);
        }
        /// <summary>
        /// Resistance
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dScaledValue"></param>
        /// <param name="sUnits"></param>
        /// <returns></returns>
        public static string Resistance(
            double dValue,
            out double dScaledValue,
            out string sUnits)
        {
            // Scaling may go up to gigaohms; the caller also receives the scaled number and its
            // unit symbol.
            return ScaledResistance(
                dValue,
                out dScaledValue,
                out sUnits,
                false);
        }
        /// <summary>
        /// ResistanceWithOhmsAsUpperLimit
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        public static string ResistanceWithOhmsAsUpperLimit(
            double dValue)
        {
            // Scaling never goes above ohms, so large values stay in ohms, e.g. 2,500,000 gives
            // "2500000.000" followed by the ohm symbol.
            double dScaledValue = 0;
            string sUnits = String.Empty;
            return ScaledResistance(
                dValue,
                out dScaledValue,
                out sUnits,
                true);
        }
        /// <summary>
        /// ResistanceWithOhmsAsUpperLimit
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="dScaledValue"></param>
        /// <param name="sUnits"></param>
        /// <returns></returns>
        public static string ResistanceWithOhmsAsUpperLimit(
            double dValue,
            out double dScaledValue,
            out string sUnits)
        {
            // Same as the overload above, but the scaled number and unit symbol are also handed
            // back.
            return ScaledResistance(
                dValue,
                out dScaledValue,
                out sUnits,
                true);
        }
        /// <summary>
        /// ScaledResistance
        /// </summary>
        /// <param name="dValue">
        /// Value to convert
        /// </param>
        /// <param name="dScaledValue">
        /// Converted dValue
        /// </param>
        /// <param name="sUnits">
        /// The resistance units used for the conversion.
        /// </param>
        /// <param name="bOhmsIsUpperLimit">
        /// TRUE - Do not scale to units larger than ohms.
        /// FALSE - Allow scaling up to gigaohms.
        /// </param>
        /// <returns>
        /// A human friendly format of the value including
        /// its converted units.
        /// </returns>
        private static string ScaledResistance(
            double dValue,
            out double dScaledValue,
            out string sUnits,
            bool bOhmsIsUpperLimit)
        {
            // Resistance Unit Notes:
            // Gigaohm "Giga" == 10^9 (1 billion) (1,000,000,000) 
            // Megohm   "Mega" == 10^6 (1 million)     (1,000,000)   
            // Kilohm   "Kilo" == 10^3 (1 thousand)        (1,000)                
            // Ohm     "Unit" == 10^0 (1)                      (1)
            // Milliohm "Milli" == 10^-3 (1/1000)      (0.001)             
            // Microohm "Micro" == 10^-6 (1/1000000)   (0.000001)        
            // Nanoohm  "Nano" == 10^-9 (1/1000000000) (0.000000001)    
            // Picoohm  "Pico" == 10^-12 (1/1000000000000) (0.000000000001)
            string[] sUnit = new string[]
            { SR.EOhmUnits_GigaOhms_SYM,
              SR.EOhmUnits_MegOhms_SYM,
              SR.EOhmUnits_KiloOhms_SYM,
              SR.EOhmUnits_Ohms_SYM,
              SR.EOhmUnits_MilliOhms_SYM,
              SR.EOhmUnits_MicroOhms_SYM,
              SR.EOhmUnits_NanoOhms_SYM,
              SR.EOhmUnits_PicoOhms_SYM };

            // Initialize outputs.
            dScaledValue = dValue;
            // Outputs are set before the early returns, so the special cases below leave the
            // unscaled value and an empty unit, except for zero.
            sUnits       = String.Empty;

            // Sanity check the value to scale.
            if (dValue == Double.MinValue)
                return "*";
            else if (Double.IsInfinity(dValue) || Double.IsNaN(dValue))
                return dValue.ToString();
            else if (dValue == 0)
            {
                // Zero is handled here because the downscaling loop would otherwise multiply 0 up
                // to picoohms.
                sUnits = SR.EOhmUnits_Ohms_SYM;
                return String.Format("0 {0}", SR.EOhmUnits_Ohms_SYM);
            }

            // Is this a negative value?
            Boolean bIsNegativeValue = dValue < 0;

            // Start our scaling with the absolute value.
            dValue = Math.Abs(dValue);

            // Index is pointing at "Ohms". Moving to larger units
            // decreases the index, moving to smaller units
            // increases the index.
            int iIndex = 3;

            // If OhmIsUpperLimit is TRUE, the value is never scaled
            // to units larger than ohms. If OhmIsUpperLimit is FALSE,
            // scaling can go beyond Ohms units.
            if (!bOhmsIsUpperLimit)
            {
                // Scale toward larger units (up to gigaohms).
                // Continue while:
                //     1) We haven't reached gigaohms and
                //     2) The scaled value is greater than 1000.
                while ((iIndex > 0) && (dValue > 1000))
                {
                    // Move to the next larger unit.
                    dValue /= 1000;

                    // Decrease unit index.
                    iIndex -= 1;
                }
            }

            // Scale toward smaller units (down to pico-ohms).
            // Continue while:
            //     1) The scaled value is less than one unit (0.x) and
            //     2) We haven't reached pico-ohms.
            while ((dValue < 1) && (iIndex < sUnit.Length - 1))
            {
                // Move to the next smaller unit.
                dValue *= 1000;

                // Increase unit index.
                iIndex += 1;
            }

            // Set the units
            dValue = (bIsNegativeValue) ? dValue *= -1 : dValue *= 1;
            // Always three decimals: 1500 gives "1.500" with the kilohm symbol, and 0.00025 gives
            // "250.000" with the microohm symbol. A value that is still below 1 after reaching
            // picoohms is shown in picoohms.
            String sValue = String.Format("{0:F3} {1}", dValue, sUnit[iIndex]);

            // The returned scaled value carries the original sign, e.g. -1500 gives -1.5 kilohms.
            dScaledValue = dValue;
            sUnits       = sUnit[iIndex];

            // Return the converted value.
            return sValue;
        }

    } // End class ScaledTestResults
}
