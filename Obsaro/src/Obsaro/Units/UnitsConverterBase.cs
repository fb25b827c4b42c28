using System;
using System.Text;
using Obsaro.Infrastructure;
using Obsaro.Preferences;

namespace Obsaro.Units
{
	/// <summary>
	/// The base abstract class that defines the functions necessary to convert between the different units that
	/// are expressed by an enum.  This class exists only to enable serialization because System.Xml.Serialization
	/// does not translate generic types.  UnitsConverter(T) extends this class and is the actuall class that you 
	/// would use when linking to typed converters.
	/// </summary>
	public abstract class UnitsConverterBase
	{
		#region Methods
		/// <summary>
		/// Maps an enum type to its shared singleton converter. PriSecConverter is deliberately
		/// absent because it needs a ratio provider, so PelmeTraSecMode returns null.
		/// </summary>
		public static UnitsConverterBase GetDefaultUnitsConverter( Type tEnum )
		{
			if ( tEnum == typeof( EDisplayUnitsTime ) )
			{
				return TimeUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsLength ) )
			{
				return LengthUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsRotation ) )
			{
				return RotationUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsLinearVelocity ) )
			{
				return LinearVelocityUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsAngularVelocity ) )
			{
				return AngularVelocityUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsVoltage ) )
			{
				return VoltageUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsCurrent ) )
			{
				return CurrentUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsCapacitance ) )
			{
				return CapacitanceUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsResistance ) )
			{
				return ResistanceUnitsConverter.Instance;
			}
			if ( tEnum == typeof( EDisplayUnitsPower ) )
			{
				return PowerUnitsConverter.Instance;
			}
			return null;
		}

		/// <summary>
		/// Escapes every character, not just the special ones, so unit text such as "%" or "0" is
		/// printed literally instead of being read as a format placeholder. For example, "mV"
		/// becomes "\m\V".
		/// </summary>
		public static string EscapedFormatString( string sFormat )
		{
			// A null symbol yields an empty suffix rather than an exception.
			if ( sFormat == null )
			{
				return String.Empty;
			}
			StringBuilder sbEscaped = new StringBuilder();
			foreach ( char c in sFormat )
			{
				sbEscaped.Append( '\\' );
				sbEscaped.Append( c );
			}
			return sbEscaped.ToString();
		}

		/// <summary>
		/// Convert a value from one type of units to another
		/// </summary>
		/// <param name="oFrom">A value from the enum that identifies its orginal or source units</param>
		/// <param name="dFrom">The value to be converted</param>
		/// <param name="oTo">A value from the enum that identifies the destination units</param>
		/// <returns>The value expressed in the new units</returns>
		public double Adjust( object oFrom, double dFrom, object oTo )
		{
			//The Empty Value is double.MinValue and is the only negative number that is expected.  If we
			//see that value then do nothing
			if ( dFrom == double.MinValue )
			{
				return double.MinValue;
			}
			double dFactor = Factor( oFrom, oTo );
			// An undefined factor also maps to the empty marker rather than to a bogus product.
			return dFactor == double.MinValue ? double.MinValue : dFactor * dFrom;
		}

		public string AdjustToString( object oFrom, double dFrom, object oTo, int iDecimals = 0 )
		{
			double dAdjust = Adjust( oFrom, dFrom, oTo );
			// Empty or unconvertible values are rendered as "*".
			return dAdjust == double.MinValue ? "*" : DoubleExtension.ToString( dAdjust, iDecimals );
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the type of the units that this converter knows how to translate
		/// </summary>
		public abstract Type UnitsType { get; }

		/// <summary>
		/// Returns the Convterion factor needed to turn units of EUnit eFrom into units of
		/// EUnit eTo.  Returns double.MinValue if not defined for the requested conversion.
		/// </summary>
		/// <param name="oFrom">A value from the enum that identifies its orginal or source units</param>
		/// <param name="oTo">A value from the enum that identifies the destination units</param>
		/// <returns>The factor needed to Convert from Source to Destination units </returns>
		public abstract double Factor( object oFrom, object oTo );

		/// <summary>
		/// Gets the format string that can be used to display values in a grid.
		/// </summary>
		public abstract string GridFormatString(object oUnits);

		/// <summary>
		/// Formats the string.
		/// </summary>
		public abstract string FormatString(object oUnits, bool bLongUnits);

		/// <summary>
		/// Applies to some value selections (mostly voltage & current)
		/// where the displayed value is not units at all and instead offers
		/// instead a qualifier which has no units at all
		/// </summary>
		public abstract bool SuppressUnits { get; }
		#endregion
	}
}
