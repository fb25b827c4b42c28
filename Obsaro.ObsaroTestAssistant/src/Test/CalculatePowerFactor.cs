/*
 * Derives a measured power factor from watts and milliamps, scaled by a correction factor when one
 * is set; double.MinValue marks absent inputs and unavailable results.
 */
namespace Obsaro.ObsaroTestAssistant.Test
{
  public static class CalculatePowerFactor
  {
    public static void Run(double dCorrectionFactor, double mAmps, double Watts, ref double PFMeasured, ref double PFCalculated)
    {
      if (0.0 < mAmps)
      {
        PFMeasured = Watts * 10.0 / mAmps;
        // With no correction factor, PFCalculated keeps the caller's value.
        if( double.MinValue != dCorrectionFactor )
        {
          PFCalculated = PFMeasured * dCorrectionFactor;
        }
      }
      else
      {
        PFMeasured = double.MinValue;
        PFCalculated = double.MinValue;
      }
    }
  }
}
