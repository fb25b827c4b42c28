/*
 * Converts between secondary values (factor 1) and primary values scaled by the provider's ratio
 * and reduced by its metric prefix. With the power provider, a ratio of 2000 and prefix "k" give a
 * primary factor of 2, so 10 W secondary shows as 20 kW. Formats come from Decimals and
 * TruncateDecimals, and NumberFormat throws if TruncateDecimals exceeds a nonzero Decimals.
 */
using Obsaro.Infrastructure;

namespace Obsaro.Units
{
	public class PriSecConverter : UnitsConverter<PelmeTraSecMode>
	{
		public int Decimals { get; set; }
		public int TruncateDecimals { get; set; }

		public string PrimaryPrefix
		{
			get { return m_oRatio.PrimaryPrefix; }
		}

		public PriSecConverter(IRatioProvider oRatio)
		{
			m_oRatio = oRatio;
		}

		public override bool SuppressUnits
		{
			get { return m_oRatio is NoRatioProvider; }
		}

		public double PSRatio
		{
			get { return m_oRatio.RatioValue; }
		}

		public override double UnitsFactor( PelmeTraSecMode eScale )
		{
			return eScale == PelmeTraSecMode.Primary
				? PSRatio / PrimaryFactor
				: 1;
		}

		public override int Precision(PelmeTraSecMode eScale)
		{
			return Decimals;
		}

		/// <summary>
		/// Implementation of UnitsConverter.Truncate(PelmeTraSecMode)
		/// </summary>
		/// <param name="eScale"></param>
		/// <returns></returns>
		public override int Truncate(PelmeTraSecMode eScale)
		{
			return TruncateDecimals;
		}

		public override string UnitSymbol( PelmeTraSecMode eScale )
		{
			// A null or unrecognised prefix leaves PrimaryFactor at 1; a null prefix also leaves
			// the primary symbol without a prefix.
			if ( ( PrimaryPrefix != null ) &&
				( eScale == PelmeTraSecMode.Primary ) )
			{
				return PrimaryPrefix + m_oRatio.Units;
			}
			return m_oRatio.Units;
		}

		public override string LongUnitsSymbol( PelmeTraSecMode eScale )
		{
			return string.Format("{0} ({1})", UnitSymbol(eScale),
				(eScale == PelmeTraSecMode.Primary
					? CysaRo.LocalizedStrings.SR.PelmeTraSecMode_Primary
					: CysaRo.LocalizedStrings.SR.PelmeTraSecMode_Secondary));
		}

		private int PrimaryFactor
		{
			get
			{
				switch ( PrimaryPrefix )
				{
					case ("k"):
						return 1000;
					case ("M"):
						return 1000000;
					default:
						return 1;
				}
			}
		}
		readonly IRatioProvider m_oRatio;
	}
}
