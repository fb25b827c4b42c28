/*
 * Converts rotations, with Radians at factor π/180 and other units at 1, so 90 becomes about 1.571
 * radians. Degrees show one decimal with the escaped symbol attached without a space; other units
 * show two decimals in the base format.
 */
using Obsaro.Infrastructure;
using CysaRo;
namespace Obsaro.Units
{
	public class RotationUnitsConverter : UnitsConverter<EDisplayUnitsRotation>
	{
		public static RotationUnitsConverter Instance { get; } = new RotationUnitsConverter();

		public override double UnitsFactor(EDisplayUnitsRotation eScale)
		{
			return eScale == EDisplayUnitsRotation.Radians
					   ? 0.017453292519943295
					   : 1;
		}

		public override int Precision(EDisplayUnitsRotation eScale)
		{
			switch (eScale)
			{
				case EDisplayUnitsRotation.Degrees:
					return 1;
				default:
					return 2;
			}
		}

		public override string GridFormatString(EDisplayUnitsRotation eScale)
		{
			return eScale == EDisplayUnitsRotation.Degrees
				? NumberFormat( eScale ) + EscapedFormatString(UnitSymbol(eScale))
				: base.GridFormatString( eScale );
		}
	}
}
