/*
 * Voltage singleton with the analog "0.00#" format and a factor of 1 for every unit.
 */
using Obsaro.Infrastructure;

namespace Obsaro.Units
{
	public class VoltageUnitsConverter : AnalogUnitsConverter<EDisplayUnitsVoltage>
	{
		public static VoltageUnitsConverter Instance { get; } = new VoltageUnitsConverter();
	}
}
