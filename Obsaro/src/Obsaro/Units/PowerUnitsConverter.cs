/*
 * PercentNominal uses factor 100 / NominalPower, so with NominalPower 500 a value of 250 becomes
 * 50. A NominalPower of 0 yields infinity, not an exception.
 */
using Obsaro.Infrastructure;

namespace Obsaro.Units
{
	public class PowerUnitsConverter : AnalogUnitsConverter<EDisplayUnitsPower>
	{
		public static PowerUnitsConverter Instance { get; } = new PowerUnitsConverter();
		public double NominalPower { get; set; }

		public override double UnitsFactor( EDisplayUnitsPower eScale )
		{
			return eScale == EDisplayUnitsPower.PercentNominal
				? 100.0 / NominalPower
				: 1;
		}
	}
}
