/*
 * Resistance units share factor 1 and one decimal. The two reciprocal helpers use the same formula
 * because 1e6/(1e6/x) is x, so 0.5 mhos gives 2,000,000. Zero and the empty marker return
 * double.MinValue.
 */
using Obsaro.Infrastructure;
using CysaRo;

namespace Obsaro.Units
{
	public class ResistanceUnitsConverter : UnitsConverter<EDisplayUnitsResistance>
	{
		public static ResistanceUnitsConverter Instance { get; } = new ResistanceUnitsConverter();

		public override int Precision(EDisplayUnitsResistance eScale)
		{
			return 1;
		}

		public static double MhosToMicroOhms( double dMhos )
		{
			return dMhos != 0 && dMhos != double.MinValue
				? 1000000.0 / dMhos
				: double.MinValue;
		}

		public static double MicroOhmsToMhos( double dMicroOhms )
		{
			return dMicroOhms != 0 && dMicroOhms != double.MinValue
				? 1000000.0 / dMicroOhms
				: double.MinValue;
		}
	}
}
