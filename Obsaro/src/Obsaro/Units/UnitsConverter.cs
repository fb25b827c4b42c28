using System;
using CysaRo;
using Obsaro.Infrastructure;
using Obsaro.Util;
using Obsaro.Preferences;

namespace Obsaro.Units
{
	/// <summary>
	/// A class that defines how units of a particular enum type are translated between each other.
	/// 
	/// The class is implemented as an abstract class with a single abstract method 
	/// (Precision) that must be defined for each unit scale.  Most of the functions in this class are 
	/// non-virtual because they are not expected to operate differently for standard cases.  
	/// But the virtual functions can be overridden if special cases exist.
	/// 
	/// To add a new unit type, simply extend this abstract class, define the Precision method and 
	/// override UnitsFactor so it knows how to convert units.
	/// </summary>
	/// <typeparam name="T">A type of enum (EnumConverter.ConverterType) that defines the units.</typeparam>
	public abstract class UnitsConverter<T>: UnitsConverterBase
	{
		#region Interface

		#region Methods

		public override string GridFormatString(object oUnits) { return GridFormatString((T)oUnits); }

		public override string FormatString( object oUnits, bool bLongUnits)
		{
			var eScale = (T)oUnits;
			// The result is a composite format, such as "{0} V", for string.Format.
			return "{0} " + (bLongUnits ? LongUnitsSymbol(eScale) : UnitSymbol(eScale));
		}
		#endregion

		#region Properties
		public override Type UnitsType { get { return typeof( T ); } }
		#endregion
		#endregion

		#region Methods (public non-virtuals)

		public double Factor( T eFrom, T eTo )
		{
			double dFrom = UnitsFactor( eFrom );
			if ( dFrom == double.MinValue )
			{
				return double.MinValue; //Factor not defined for requested transformations
			}
			double dTo = UnitsFactor( eTo );
			if ( dTo == double.MinValue )
			{
				return double.MinValue; //Factor not defined for requested transformations
			}
			// A factor is the number of target units per base unit, so converting is dTo/dFrom.
			// For example, ms (1000) to s (1) gives 1/1000 = 0.001.
			return dTo / dFrom;
		}

		public override double Factor( object oFrom, object oTo )
		{
			return Factor( (T)oFrom, (T)oTo );
		}

		/// <summary>
		/// Returns the name of the requested units expressed as T.  For example, UnitName(T.Radians)
		/// would return "Radans."
		/// </summary>
		/// <param name="eScale">Units expressed in the Enum type</param>
		/// <returns>A string that represents that unit name (does not include symbols or factors)</returns>
		public string UnitName( T eScale )
		{
			return CysaRo.CysaRo.Localizer.EnumString( typeof( T ), eScale );
		}

		/// <summary>
		/// Returns the symbol of the requested units expressed as T.
		/// </summary>
		/// <param name="eScale">Units expressed in the Enum type</param>
		/// <returns>A string representing the unit symbol.</returns>
		public virtual string UnitSymbol( T eScale )
		{
			// The symbol comes from the localizer using the "SYMBOL" qualifier, so it can be empty
			// if no entry exists.
			return CysaRo.CysaRo.Localizer.EnumString( typeof( T ), eScale, "SYMBOL" );
		}

		/// <summary>
		/// Returns the long symbol of the requested units expressed as T.
		/// </summary>
		/// <param name="eScale">Units expressed in the Enum type</param>
		/// <returns>A string representing the unit symbol.</returns>
		public virtual string LongUnitsSymbol(T eScale)
		{
			return UnitSymbol( eScale );
		}

		/// <summary>
		/// Creates the Format string appropriate for the display scale
		/// </summary>
		/// <param name="eScale">The display scale to use.</param>
		/// <returns>The Format string</returns>
		public string NumberFormat(T eScale)
		{
			int iPrec = Precision( eScale );
			int iTrunc = Truncate( eScale );
			if ( iPrec == 0 )
			{
				// With zero precision the result is "0", and any truncate count is ignored.
				return "0";
			}
			// Truncate counts how many trailing digits are optional. For example, precision 4 with
			// truncate 1 gives "0.000#", and precision 3 with truncate 1 gives "0.00#". Truncate
			// must not exceed precision, or the string constructor throws.
			return "0." + new string( '0', iPrec - iTrunc ) + new string( '#', iTrunc );
		}

		public virtual string GridFormatString(T eScale)
		{
			return NumberFormat( eScale ) + " " + EscapedFormatString( UnitSymbol( eScale ) );
		}
		
		#endregion

		#region Methods (virtual)
		/// <summary>
		/// The base unit has factor 1. Overrides return how many display units make one base unit.
		/// </summary>
		public virtual double UnitsFactor( T eScale ) { return 1; }
		
		public virtual int Truncate ( T eScale )
		{
			// By default, only 4-decimal scales show their last digit as optional.
			return ( Precision( eScale ) == 4 )
				? 1
				: 0;
		}
		#endregion

		#region Methods (abstract)
		public abstract int Precision ( T eScale );
		#endregion

		/// <summary>
		/// Implementation of UnitsConverterBase.SuppressUnits
		/// </summary>
		public override bool SuppressUnits
		{
			get { return false; }
		}

		protected UnitsConverter() {}
	}
}
