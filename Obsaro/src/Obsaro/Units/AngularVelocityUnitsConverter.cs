/*
 * Converts angular velocities for display: RadiansPerSecond has factor π/180 and every other unit
 * has 1, so 180 in a factor-1 unit becomes π rad/s.
 */
using Obsaro.Infrastructure;
using CysaRo;

namespace Obsaro.Units
{
	public class AngularVelocityUnitsConverter : UnitsConverter<EDisplayUnitsAngularVelocity>
	{
		public static AngularVelocityUnitsConverter Instance { get; } = new AngularVelocityUnitsConverter();

		public override double UnitsFactor(EDisplayUnitsAngularVelocity eScale)
		{
			return eScale == EDisplayUnitsAngularVelocity.RadiansPerSecond
					   ? 0.017453292519943295
					   : 1;
		}

		public override int Precision(EDisplayUnitsAngularVelocity eScale)
		{
			switch (eScale)
			{
				case EDisplayUnitsAngularVelocity.DegreesPerSecond:
					return 0;
				default:
					return 2;
			}
		}

		/// <summary>
		/// DegreesPerSecond has precision 0, so NumberFormat gives "0" and the backslash-escaped
		/// symbol follows with no space; other units use the base format, which has a space.
		/// </summary>
		public override string GridFormatString(EDisplayUnitsAngularVelocity eScale)
		{
			return eScale == EDisplayUnitsAngularVelocity.DegreesPerSecond
				? NumberFormat( eScale ) + EscapedFormatString( UnitSymbol( eScale ) )
				: base.GridFormatString( eScale );
		}
	}
}
