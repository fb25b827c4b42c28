/*
 * Converts linear velocities, with MetersPerSecond at factor 1: 2 m/s becomes 2000 mm/s, 6.56 ft/s
 * or 78.74 in/s.
 */
using Obsaro.Infrastructure;
using CysaRo;

namespace Obsaro.Units
{
	public class LinearVelocityUnitsConverter : UnitsConverter<EDisplayUnitsLinearVelocity>
	{
		public static LinearVelocityUnitsConverter Instance { get; } = new LinearVelocityUnitsConverter();

		public override double UnitsFactor(EDisplayUnitsLinearVelocity eScale)
		{
			switch (eScale)
			{
				case EDisplayUnitsLinearVelocity.FeetPerSecond:
					return 3.280839895013124;
				case EDisplayUnitsLinearVelocity.InchesPerSecond:
					return 39.37007874015748;
				case EDisplayUnitsLinearVelocity.MillimetersPerSecond:
					return 1000;
				default:
					return 1;
			}
		}

		/// <summary>
		/// The formats are "0.000" for m/s, "0.00" for ft/s and "0.0" for every other unit, since
		/// Truncate is 0 below precision 4.
		/// </summary>
		public override int Precision(EDisplayUnitsLinearVelocity eScale)
		{
			switch (eScale)
			{
				case EDisplayUnitsLinearVelocity.MetersPerSecond:
					return 3;
				case EDisplayUnitsLinearVelocity.FeetPerSecond:
					return 2;
				default:
					return 1;
			}
		}
	}
}
