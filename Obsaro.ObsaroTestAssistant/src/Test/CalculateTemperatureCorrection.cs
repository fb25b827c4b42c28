/*
 * Returns resistance times correction factor, or dTemp unchanged when either input equals the
 * double.MinValue absent-value marker.
 */
namespace Obsaro.ObsaroTestAssistant.Test {
	public static class CalculateTemperatureCorrection {
		public static double Run( double dResistance, double dCorrectionFactor, double dTemp ) {
			double corrub = dTemp;

			if( ( double.MinValue != dResistance ) && ( double.MinValue != dCorrectionFactor ) ) {
				corrub = dResistance * dCorrectionFactor;
			}

			return corrub;
		}
	}
}
