/*
 * Every capacitance unit has factor 1, so Adjust returns values unchanged; only the one-decimal
 * "0.0" format differs from the base.
 */
using Obsaro.Infrastructure;
using CysaRo;

namespace Obsaro.Units
{
	public class CapacitanceUnitsConverter : UnitsConverter<EDisplayUnitsCapacitance>
	{
		public static CapacitanceUnitsConverter Instance { get; } = new CapacitanceUnitsConverter();

		public override int Precision( EDisplayUnitsCapacitance eScale )
		{
			return 1;
		}
	}
}
