/*
 * Converts times against factor-1 units: Milliseconds has factor 1000 and Cycles has factor
 * ReferenceFrequency, so at 60 a value of 0.5 becomes 30 cycles or 500 ms. ReferenceFrequency sits
 * on the shared singleton and starts at 0.
 */
using Obsaro.Infrastructure;
using Obsaro.Util;
using Obsaro.Preferences;

namespace Obsaro.Units
{
	public class TimeUnitsConverter : UnitsConverter<EDisplayUnitsTime>
	{
		public static TimeUnitsConverter Instance { get; } = new TimeUnitsConverter();

		public double ReferenceFrequency { get; set; }

		public override double UnitsFactor(EDisplayUnitsTime eScale)
		{
			switch (eScale)
			{
				case EDisplayUnitsTime.Milliseconds:
					return 1000;
				case EDisplayUnitsTime.Cycles:
					return ReferenceFrequency;
				default:
					return 1;
			}
		}

		public override int Precision(EDisplayUnitsTime eScale)
		{
			switch (eScale)
			{
				case EDisplayUnitsTime.Milliseconds:
					return 1;
				case EDisplayUnitsTime.Cycles:
					return 2;
				default:
					return 4;
			}
		}

		/// <summary>
		/// Divides the display-units factor by the model-units factor, both taken from TimeHelper
		/// at the same reference frequency.
		/// </summary>
		public static double GetDisplayToModelScaleFactor( SessionPreferences oPreferences, ETimeBindingUnits eModelUnits, double dfCyclesRefFreq )
		{
			return TimeHelper.DisplayTimeUnitsFactor( oPreferences.UnitsTime, dfCyclesRefFreq ) /
				TimeHelper.ModelTimeUnitsFactor( eModelUnits, dfCyclesRefFreq );
		}
	}
}
