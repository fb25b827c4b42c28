/*
 * Current singleton that inherits the analog "0.00#" format and a factor of 1 for every unit.
 */
using Obsaro.Infrastructure;

namespace Obsaro.Units
{
	public class CurrentUnitsConverter : AnalogUnitsConverter<EDisplayUnitsCurrent>
	{
		public static CurrentUnitsConverter Instance { get; } = new CurrentUnitsConverter();
	}
}
