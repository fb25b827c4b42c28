/*
 * Adds unit handling to a formula holder: values are kept in stored units, formulas yield results
 * in formula units, and the UI reads and writes in display units, with FormulaHolderUnitsBase
 * converting between them through Converter. The generic class takes its converter from the
 * UnitsConverterBase default map. FormulaHolderTime adds a cycles correction, and
 * FormulaHolderPriSec uses a converter assigned from outside. While no formula exists, formula
 * units follow display units.
 */
using System;
using Obsaro.Infrastructure;
using Obsaro.FormulaEngine;
using System.Xml.Serialization;

namespace Obsaro.Units
{
	/// <summary>
	/// An extension of <see cref="FormulaHolder{T}">FormulaHolder</see> that adds unit conversion.
	/// An instance of a <see cref="UnitsConverter{T}">UnitsConverter</see> must be provided in order to present and user
	/// input in different units.  All values are stored in the stored-units and all formulas are calculated in the formula-
	/// units.
	/// </summary>
	/// <typeparam name="T">A type of enum (EnumConverter.ConverterType) that defines the units.</typeparam>
	public partial class FormulaHolderUnits<T> : FormulaHolderUnitsBase
	{
		#region Constructors
		/// <summary>
		/// Used by XML deserialization; the three units fields stay default(T) until the attributes
		/// are read.
		/// </summary>
		public FormulaHolderUnits(  )
		{
			//This is necessary for serialization
			SetDefaultConverter();
		}

		/// <summary>
		/// All three units start out equal, so no conversion happens until the display or formula
		/// units change.
		/// </summary>
		public FormulaHolderUnits( string sName, T eStoredUnits ) : base ( sName )
		{
			SetDefaultConverter();
			m_eStoredUnits = eStoredUnits;
			m_eDisplayUnits = eStoredUnits;
			m_eFormulaUnits = eStoredUnits;
		}
		#endregion

		#region Properties
		public override UnitsConverterBase Converter
		{
			get { return m_oConverter; }
		}

		private void SetDefaultConverter()
		{
			// Returns null for enum types that are not in the map, PelmeTraSecMode among them.
			m_oConverter = UnitsConverterBase.GetDefaultUnitsConverter( typeof( T ) );
		}

		[ XmlIgnore ]
		public UnitsConverter<T> TypedConverter
		{
			get { return (UnitsConverter<T>)Converter; }
		}

		[ XmlIgnore ]
		public override object DisplayUnitsObject
		{
			get { return DisplayUnits; }
			// The value must be a boxed T, or the cast throws.
			set { DisplayUnits = (T)value; }
		}

		[ XmlIgnore ]
		public override object FormulaUnitsObject
		{
			get { return FormulaUnits; }
			set { FormulaUnits = (T)value; }
		}

		[ XmlIgnore ]
		public override object StoredUnitsObject
		{
			get { return StoredUnits; }
		}

        [ XmlIgnore ]
        public T DisplayUnits
		{
			get { return m_eDisplayUnits; }
			// The Units label is replaced only when the converter yields a non-empty symbol.
			// Without a formula, formula units are kept equal to display units, so entered values
			// need no formula conversion.
			set
			{
				m_eDisplayUnits = value;
				if ( TypedConverter != null )
				{
					string sUnitSymbol = TypedConverter.UnitSymbol( m_eDisplayUnits );
					if ( !string.IsNullOrEmpty( sUnitSymbol ) )
					{
						Units = sUnitSymbol;
					}
				}
				if ( !HasFormula )
				{
					m_eFormulaUnits = value;
				}
			}
		}

		[ XmlAttribute( "stored-units" ) ]
		public virtual T StoredUnits
		{
			get { return m_eStoredUnits; }
			set { m_eStoredUnits = value; }
		}

		[ XmlAttribute( "formula-units" ) ]
		public T FormulaUnits
		{
			get { return m_eFormulaUnits; }
			set { m_eFormulaUnits = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Only formula units are copied here; this holder's display and stored units are left as
		/// they are.
		/// </summary>
		public override void CopyFrom(FormulaHolderBase value)
		{
			base.CopyFrom(value);
			if (value is FormulaHolderUnits<T>)
			{
				FormulaUnits = ((FormulaHolderUnits<T>)value).FormulaUnits;
			}
		}

		public override void CopyToClone(FormulaHolderBase value, string symbol)
		{
			base.CopyToClone(value, symbol);
			if (value is FormulaHolderUnits<T>)
			{
				FormulaUnits = ((FormulaHolderUnits<T>)value).FormulaUnits;
			}
		}
		#endregion

		#region Member variables
		T m_eDisplayUnits;
		T m_eStoredUnits;
		T m_eFormulaUnits;

		UnitsConverterBase m_oConverter;
		#endregion

	}//EndClass FormulaHolderUnits


	public class FormulaHolderTime : FormulaHolderUnits<EDisplayUnitsTime>
	{
		#region Constructors
		public FormulaHolderTime()
		{
		}

		public FormulaHolderTime( string sName, EDisplayUnitsTime eStoredUnits )
			:
			base( sName, eStoredUnits )
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Returns the same converter object as the base, typed so that ReferenceFrequency can be
		/// read.
		/// </summary>
		[XmlIgnore]
		public TimeUnitsConverter TypedConverter
		{
			get
			{
				return (TimeUnitsConverter)Converter;
			}
		}
		[XmlIgnore]
		public double CurrentValueInSeconds
		{
			get { return GetCurrentValueInUnits( EDisplayUnitsTime.Seconds ); }
		}

		/// <summary>
		/// Only the setter is replaced. A formula-free negative value switched to Cycles is
		/// multiplied by minus the reference frequency, so -2 at 60 becomes 120.
		/// </summary>
		public override EDisplayUnitsTime StoredUnits
		{
			set
			{
				base.StoredUnits = value;
				//If we are switching from Cycles & the dFreq is Negative then we are working with
				//Angular, not Temproal values.  This is purely a Linear Measure that has been
				//entered in error by the user.
				if (
					( !HasFormula ) &&
					( value == EDisplayUnitsTime.Cycles ) &&
					( CurrentValue < 0 )
					)
				{
					CurrentValue = CurrentValue * -TypedConverter.ReferenceFrequency;
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// The default map has no converter for PelmeTraSecMode, so PSConverter must be assigned. Until
	/// then Converter is null, and the base calls it only when the units it compares differ.
	/// </summary>
	public class FormulaHolderPriSec : FormulaHolderUnits<PelmeTraSecMode>
	{
		#region Constructors
		public FormulaHolderPriSec()
		{
		}

		public FormulaHolderPriSec( string sName, PelmeTraSecMode eStoredUnits )
			:
			base( sName, eStoredUnits )
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// The source's converter is taken only when this holder has none, so an assigned converter
		/// is never replaced.
		/// </summary>
		public override void CopyFrom( FormulaHolderBase value )
		{
			base.CopyFrom( value );
			if ( value is FormulaHolderPriSec && this.PSConverter == null)
			{
				PSConverter = ( (FormulaHolderPriSec)value ).PSConverter;
			}
		}

		public override void CopyToClone( FormulaHolderBase value, string symbol )
		{
			base.CopyToClone( value, symbol );
			if ( value is FormulaHolderPriSec && this.PSConverter == null )
			{
				PSConverter = ( (FormulaHolderPriSec)value ).PSConverter;
			}
		}
		#endregion		

		#region Properties
		public override UnitsConverterBase Converter
		{
			get { return PSConverter; }
		}

		[ XmlIgnore ]
		public PriSecConverter PSConverter { get; set; }

		[ XmlIgnore ]
		public PriSecConverter TypedConverter
		{
			get { return (PriSecConverter)Converter; }
		}

		/// <summary>
		/// Both readouts convert from stored units and skip the converter when the units already
		/// match.
		/// </summary>
		[ XmlIgnore ]
		public double CurrentValueInSecondary
		{
			get { return GetCurrentValueInUnits( PelmeTraSecMode.Secondary ); }
		}

		[ XmlIgnore ]
		public double CurrentValueInPrimary
		{
			get { return GetCurrentValueInUnits( PelmeTraSecMode.Primary ); }
		}
		#endregion
	}
}
