/*
 * Links typed unit holders to the untyped formula holder: boxed unit values let the current,
 * display and per-unit values convert through the abstract Converter without knowing the enum
 * type.
 */
using System.Xml.Serialization;
using Obsaro.FormulaEngine;

namespace Obsaro.Units
{
	public abstract class FormulaHolderUnitsBase : FormulaHolder<double>
	{
		#region Constructors
		public FormulaHolderUnitsBase(  )
		{
		}

		public FormulaHolderUnitsBase( string sName )
			: base( sName, string.Empty, null )
		{
		}
		#endregion

		#region Properties
		[XmlIgnore]
		public abstract UnitsConverterBase Converter { get; }

		/// <summary>
		/// A formula result is in formula units and is converted to stored units: with formula
		/// units Milliseconds (factor 1000) and stored units of factor 1, a result of 2 becomes
		/// 0.002. The empty marker and equal units skip the converter.
		/// </summary>
		[ XmlAttribute( "current-value" ) ]
		public override double CurrentValue
		{
			get
			{
				double dValue = base.CurrentValue;
				if (
					( !string.IsNullOrEmpty( Formula ) ) && // Empty Formulas can't exist with incompatible units
					( dValue != NumericConversion.DoubleEmptyValue ) && // most likely caused by bad formula, no conversion needed
					( !FormulaUnitsObject.Equals( StoredUnitsObject ) )
					)
				{
					dValue = Converter.Adjust( FormulaUnitsObject, dValue, StoredUnitsObject );
				}
				return dValue;
			}
		}

		[XmlIgnore]
		public abstract object DisplayUnitsObject { get; set; }

		[XmlIgnore]
		public abstract object FormulaUnitsObject { get; set; }

		[XmlIgnore]
		public abstract object StoredUnitsObject { get; }

		[ XmlIgnore ]
		public override string Formula
		{
			get { return base.Formula; }
			set
			{
				// Clearing the formula makes the formula units follow the display units again.
				base.Formula = value;
				if ( !HasFormula )
				{
					FormulaUnitsObject = DisplayUnitsObject;
				}
			}
		}

		[ XmlIgnore ]
		public override double DisplayValue
		{
			get
			{
				if ( !DisplayUnitsObject.Equals( StoredUnitsObject ) )
				{
					return Converter.Adjust( StoredUnitsObject, CurrentValue, DisplayUnitsObject );
				}
				return CurrentValue;
			}
			// Writes base.CurrentValue in stored units: 1 entered in Feet, with stored units of
			// factor 1, becomes 1 / 0.0032808 ≈ 304.8.
			set
			{
				base.CurrentValue = !DisplayUnitsObject.Equals( StoredUnitsObject )
					? Converter.Adjust( DisplayUnitsObject, value, StoredUnitsObject )
					: value;
			}
		}
		#endregion		

		/// <summary>
		/// The value converted from the stored units to eUnits.
		/// </summary>
		public double GetCurrentValueInUnits( object eUnits )
		{
			return eUnits.Equals( StoredUnitsObject ) ? CurrentValue : Converter.Adjust( StoredUnitsObject, CurrentValue, eUnits );
		}
	}
}
