/*
 * Converts lengths, where Feet and Inches have factors relative to the factor-1 unit: 1000 becomes
 * 3.28 ft or 39.37 in. Feet shows one decimal and the other units show three.
 */
using Obsaro.Infrastructure;
using CysaRo;

namespace Obsaro.Units
{
	public class LengthUnitsConverter : UnitsConverter<EDisplayUnitsLength>
	{
		public static LengthUnitsConverter Instance { get; } = new LengthUnitsConverter();

		public override double UnitsFactor(EDisplayUnitsLength eScale)
		{
			switch (eScale)
			{
				case EDisplayUnitsLength.Feet:
					return 0.0032808398950131237;
				case EDisplayUnitsLength.Inches:
					return 0.03937007874015748;
				default:
					return 1;
			}
		}

		public override int Precision(EDisplayUnitsLength eScale)
		{
			switch (eScale)
			{
				case EDisplayUnitsLength.Feet:
					return 1;
				default:
					return 3;
			}
		}
	}
}
