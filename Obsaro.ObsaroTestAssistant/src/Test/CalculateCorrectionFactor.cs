/*
 * Returns a temperature correction factor from a fourth-degree polynomial in the internal
 * temperature, clamped to 0–60, using caller-supplied coefficients. A temperature of
 * double.MinValue means no reading and gives 1.0, as does a negative polynomial result.
 */
using Obsaro.ObsaroTestAssistant.util;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public static class CalculateCorrectionFactor
    {
        public static double Run(TestCoefficients oCoefficients, double dInternalTemp)
        {
            double dCorrectionFactor = 1.0;
            if (dInternalTemp != double.MinValue)
            {
                if (dInternalTemp < 0.0)
                {
                    dInternalTemp = 0.0;
                }
                else if (dInternalTemp > 60.0)
                {
                    dInternalTemp = 60.0;
                }
                // Horner form of Coef4·T⁴ + Coef3·T³ + Coef2·T² + Coef1·T + Coef0; for example, T
                // = 20 with only Coef1 = 0.01 and Coef0 = 1 set gives 1.2.
                dCorrectionFactor = (((oCoefficients.Coef4 * dInternalTemp + oCoefficients.Coef3) * dInternalTemp + oCoefficients.Coef2) * dInternalTemp + oCoefficients.Coef1) * dInternalTemp + oCoefficients.Coef0;               
                if (dCorrectionFactor < 0.0)
                {
                    dCorrectionFactor = 1.0;
                }
            }
 
            return dCorrectionFactor;
        }
    }
}
