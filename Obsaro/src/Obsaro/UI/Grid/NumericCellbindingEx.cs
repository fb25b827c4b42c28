/*
 * Numeric grid cell bindings that convert between model values and cell text, showing a "no value"
 * sentinel as "*". The sentinel is NoValue when set, otherwise the type's MinValue, or -1 for
 * integer targets in the scaled binding. Push maps "*" or DBNull to the sentinel before the base
 * binding stores it, and AdjustValue maps the sentinel back to "*". ValidateString accepts
 * half-typed input such as "-" so typing is not blocked, and Validate and Deactivate clean up such
 * leftovers when editing ends. The temperature and scaled variants add a unit conversion in both
 * directions, so the model keeps its own units.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using BelreLio;
using Obsaro.FormulaEngine;
using Obsaro.Infrastructure;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.UI.Grid
{
	public class DoubleCellBinding : NumericCellBinding
	{
		public DoubleCellBinding( BoundGrid oGrid, Object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag ) : base( oGrid, oDataSource, sDataMember, oListener, oTag ) { m_oDefaultValue = 0.0; }

		/// <summary>
		/// Only a lone minus is cleared here; other partial entries such as "-." or "." are left as
		/// they are.
		/// </summary>
		internal override void Validate( GridCurrentCell oCell, CancelEventArgs e )
		{
			//Cleanup "lost minus sign" issues
			if( oCell.Renderer.ControlText == "-" )
					oCell.Renderer.ControlText = string.Empty;
		}

		public override void Push( GridStyleInfo oSI, object oValue )
		{
			// "*" becomes NoValue if one is set, else the MinValue of a double or float cell; for
			// any other cell type the "*" string is passed on unchanged.
			if( oValue is string && ( ( string )oValue ) == "*" )
			{
				if( NoValue != null )
					oValue = NoValue;
				else  
				{
					if( oSI.CellValueType == typeof( double ) )
						oValue = double.MinValue;
					else if( oSI.CellValueType == typeof( float ) )
						oValue = float.MinValue;
				}
			}

			base.Push( oSI, oValue );
		}

		protected override object AdjustValue( object oValue )
		{
			oValue = base.AdjustValue( oValue );
			// When NoValue is set it must be boxed as the same type as the value, since the
			// unboxing cast throws InvalidCastException otherwise.
			if( ( oValue is double && ( double )oValue == ( NoValue != null ? ( double )NoValue : double.MinValue ) ) ||
			    ( oValue is float && ( float )oValue == ( NoValue != null ? ( float )NoValue : float.MinValue ) ) )
				return "*";

			return oValue;
		}

		public override bool ValidateString( GridStyleInfo oSI, string sText )
		{
			if( !base.ValidateString( oSI, sText ) )
				return false;

			// Only the first character of the culture's separator is used by the filter below, for
			// example ',' in cultures that write 1,5.
			string sDecimal = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			string sNegative = "-";
			char cDecimal = sDecimal[0];
			char cNegative = sNegative[0];
			string sPartial = sNegative + sDecimal;

			sText = sText.Trim();

            double dfValue;
            NumberStyles Style = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;

			// The filter rejects letters, '+', exponents, group separators and inner spaces;
			// Char.IsNumber also admits other Unicode digits, which the parse below then rejects.
			foreach( char c in sText )
			{
				if( !Char.IsNumber( c ) && c != cDecimal && c != cNegative )
					return false;
			}

            // Empty text, "-", "." and "-." are accepted as in-progress states although they don't
            // parse; "1-" passes the filter but fails the parse because only a leading sign is
            // allowed.
            if (sText.Length == 0 || sText.Equals(sPartial) || sText.Equals(sDecimal) || sText.Equals(sNegative) || double.TryParse(sText, Style, NumberFormatInfo.CurrentInfo, out dfValue))
            {
                return true;
            }
			return false;
		}
	}

	public class IntegerCellBinding : NumericCellBinding
	{
		public bool IsHex { get; set; }

		public IntegerCellBinding( BoundGrid oGrid, Object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag ) : base( oGrid, oDataSource, sDataMember, oListener, oTag ) { m_oDefaultValue = 0; }

		/// <summary>
		/// Turns the edited text into an int before the base commit: empty text becomes "*",
		/// unparseable text keeps the current bound value, and anything else becomes the parsed
		/// number.
		/// </summary>
		public override void Deactivate( GridStyleInfo oSI )
		{
			int iValue;
			bool bRestoreLastValidFormula = false;

			//We were formatting the cell invalid/null values and this could fail in case of (-) sign entry
			if( string.IsNullOrEmpty( oSI.Text ) )
				oSI.CellValue = "*";
			else if( !int.TryParse(oSI.Text, NumberStyles.Integer, NumberFormatInfo.CurrentInfo, out iValue) )
			{
				//Oops..., in cases such as "-", this parse call fails, and the underlying object remains unchanged, 
				//hence it has to be restored back to the last valid formula....
				bRestoreLastValidFormula = true;
				oSI.CellValue = this.Pull();
			}
			else
				oSI.CellValue = iValue;

            base.Deactivate(oSI);

			//...and after that it has to be cleaned up in order to prevent user receiving an error message
			if( bRestoreLastValidFormula )
				oSI.CellValue = "*";
		}

		public override void Push( GridStyleInfo oSI, object oValue )
		{
			if( oValue is string && ( ( string )oValue ) == "*" )
			{
				if( NoValue != null )
					oValue = NoValue;
				else 
                {
                    if( oSI.CellValueType == typeof( int ) )
						oValue = int.MinValue;
					else if( oSI.CellValueType == typeof( long ) )
						oValue = long.MinValue;
				}
			}

			base.Push( oSI, oValue );
		}

		protected override object AdjustValue( object oValue )
		{
			oValue = base.AdjustValue( oValue );
			if( ( oValue is int && ( int )oValue == ( NoValue != null ? ( int )NoValue : int.MinValue ) ) ||
			    ( oValue is long && ( long )oValue == ( NoValue != null ? ( long )NoValue : long.MinValue ) ) )
				return "*";

			return oValue;
		}

		public override bool ValidateString( GridStyleInfo oSI, string sText )
		{
			if( !base.ValidateString( oSI, sText ) )
				return false;
			int iValue;
			char cNegative = '-';

			sText = sText.Trim();

            NumberStyles Style;

			foreach( char c in sText )
			{
				if( !Char.IsNumber( c ) && c != cNegative )
                {
                    // With IsHex set, 'a' to 'f' and 'x' in either case also pass the filter.
                    if (!IsHex || !CharIsHexChar(c))
                        return false;
                }
			}

            // HexNumber takes no sign and no "0x" prefix, so "1F" parses to 31, "0x1F" is
            // rejected, and "FFFFFFFF" parses to -1.
            Style = IsHex ? (NumberStyles.HexNumber | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite) : (NumberStyles.Integer);

            if (sText.Length == 0 || sText.Equals(cNegative.ToString()) || int.TryParse(sText, Style, NumberFormatInfo.CurrentInfo, out iValue))
            {
				return true;
			}
			return false;
		}

        private bool CharIsHexChar( char c )
        {
            c = Char.ToLower(c);
            return c == 'x' || ( c >= 'a' && c <= 'f');
        }

		/// <summary>
		/// Pushes only when Object.Equals sees a change, so a boxed int 5 and a boxed long 5 count
		/// as different.
		/// </summary>
		public override void SaveValue( GridStyleInfo oSI, object oNewValue )
		{
			object oPreviousValue = PullExact();

			if( !Object.Equals(oPreviousValue, oNewValue ) )
				Push(oSI, oNewValue );

			// Strings such as "*", and DBNull outside formula bindings, become the numeric
			// sentinel on both sides, so a change from "*" to "*" compares as int.MinValue to
			// int.MinValue and fires nothing.
			if( ( !this.IsFormulaBinding && oNewValue is DBNull ) || oNewValue is string )
			{
				if( oSI.CellValueType == typeof( int ) )
					oNewValue = this.NoValue != null ? (int)this.NoValue : int.MinValue;
				else if( oSI.CellValueType == typeof( long ) )
					oNewValue = this.NoValue != null ? (long)this.NoValue : long.MinValue;
			}

			if( ( !this.IsFormulaBinding && oPreviousValue is DBNull ) || oPreviousValue is string )
			{
				if( oSI.CellValueType == typeof( int ) )
					oPreviousValue = this.NoValue != null ? (int)this.NoValue : int.MinValue;
				else if( oSI.CellValueType == typeof( long ) )
					oPreviousValue = this.NoValue != null ? (long)this.NoValue : long.MinValue;
			}

			this.FireIfChanged( oSI, oPreviousValue, oNewValue );
			this.m_oGrid.UpdateFormulaHints( oSI );
		}
	}

	public class FloatCellBinding : DoubleCellBinding
	{
		public FloatCellBinding(  BoundGrid oGrid, Object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag ) : base( oGrid, oDataSource, sDataMember, oListener, oTag ) { m_oDefaultValue = 0.0F; }
	}

	public class ComplexDisplayParams
	{
		public PelmeTraSecMode PriSecondary { get; set; }
		public EVectorMode Coordinates { get; set; }
	}

	/// <summary>
	/// The model holds values in m_eModelUnits and the grid shows them in m_eDisplayUnits; both
	/// directions go through Celsius.
	/// </summary>
	public class TemperatureCellBinding : DoubleCellBinding
	{
		private EDisplayUnitsTemperature m_eModelUnits;
		private EDisplayUnitsTemperature m_eDisplayUnits;

		public TemperatureCellBinding(BoundGrid oGrid, object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag, EDisplayUnitsTemperature eModelUnits, EDisplayUnitsTemperature eDisplayUnits) : base( oGrid, oDataSource, sDataMember, oListener, oTag )
		{
			this.m_eModelUnits = eModelUnits;
			this.m_eDisplayUnits = eDisplayUnits;
		}

		protected override object AdjustValue(object oValue)
		{
			oValue = base.AdjustValue(oValue);

			if (oValue is double)
			{
				double dTemp = (double)oValue;

				// The sentinel is left unconverted so it still reads as "no value". With a Kelvin
				// model and a Fahrenheit display, 300 becomes 26.85 °C and then 80.33 °F.
				if (dTemp != (NoValue != null ? (double)NoValue : double.MinValue))
					oValue = ConvertFromCelsius(ConvertToCelsius(dTemp, m_eModelUnits), m_eDisplayUnits);
			}

			return oValue;
		}

		public override void Push(GridStyleInfo oSI, object oValue)
		{
			if (oValue is double)
			{
				double dTemp = (double)oValue;

				if (dTemp != (NoValue != null ? (double)NoValue : double.MinValue))
					oValue = ConvertFromCelsius(ConvertToCelsius(dTemp, m_eDisplayUnits), m_eModelUnits);
			}
			else
				oValue = NoValue != null ? NoValue : double.MinValue;

			base.Push(oSI, oValue);
		}

		private double ConvertFromCelsius(double dTemp, EDisplayUnitsTemperature eUnits)
		{
			// Any unit other than Fahrenheit or Kelvin is treated as Celsius and passed through
			// unchanged.
			switch(eUnits)
			{
				case EDisplayUnitsTemperature.Fahrenheit:
					dTemp = ((dTemp * 9.0 / 5.0) + 32.0);
					break;

				case EDisplayUnitsTemperature.Kelvin:
					dTemp += 273.15;
					break;
			}


			return dTemp;
		}

		private double ConvertToCelsius(double dTemp, EDisplayUnitsTemperature eUnits)
		{
			switch( eUnits )
			{
				case EDisplayUnitsTemperature.Fahrenheit:
					dTemp = ( ( dTemp - 32.0 ) * 5.0 / 9.0 );
					break;

				case EDisplayUnitsTemperature.Kelvin:
					dTemp -= 273.15;
					break;
			}


			return dTemp;
		}
	}

	/// <summary>
	/// The model stores the displayed value multiplied by the scale factor; the grid shows the
	/// model value divided by it.
	/// </summary>
	public class ScaledCellBinding : DoubleCellBinding
	{
		private double m_dfScaleFactor;

		private enum EType { Long, Int, Double, Decimal, Unknown };
		private EType m_eTargetType;

		public ScaledCellBinding(BoundGrid oGrid, Object oDataSource, string sDataMember, ICellChangeListener oListener, object oTag, double dfScaleFactor) : base(oGrid, oDataSource, sDataMember, oListener, oTag) {
			m_dfScaleFactor = dfScaleFactor;

			// The target type is fixed once from the value present at construction; null or any
			// other type falls to Unknown, which is handled as double.
			object oValue = GetValue();
			if (oValue is int)
				m_eTargetType = EType.Int;
			else if (oValue is long)
				m_eTargetType = EType.Long;
			else if (oValue is double)
				m_eTargetType = EType.Double;
			else if (oValue is decimal)
				m_eTargetType = EType.Decimal;
			else
				m_eTargetType = EType.Unknown;
		}

		protected override object AdjustValue(object oValue)
		{
			oValue = base.AdjustValue(oValue);
      
			// The base call has already turned a double MinValue or NoValue into "*"; integer
			// targets here use -1 as the default sentinel instead of MinValue.
			if (oValue is string && (string)oValue == "*")
				return oValue;
			else if ((oValue is int && (int)oValue == (NoValue != null ? (int)NoValue : -1)) ||
					(oValue is long && (long)oValue == (NoValue != null ? (long)NoValue : -1L)))
			{
				return "*";
			}

			// With a factor of 1000, an int model value of 2500 is shown as 2.5.
			switch (m_eTargetType)
			{
				case EType.Double:
					return ((double)oValue) / m_dfScaleFactor;
				case EType.Decimal:
					// The decimal is routed through double, so its precision is limited to that of
					// a double.
					return (decimal)(((double)(decimal)oValue) / m_dfScaleFactor);
				case EType.Int:
					return ((int)oValue) / m_dfScaleFactor;
				case EType.Long:
					return ((long)oValue) / m_dfScaleFactor;

				default:
					// For Unknown the value must be a boxed double, or the cast throws
					// InvalidCastException.
					return ((double)oValue) / m_dfScaleFactor;
			}
		}

		public override void Push(GridStyleInfo oSI, object oValue)
		{
      // DBNull stores 0 for double, decimal and unknown targets and the integer sentinel for int
      // and long targets.
      if (oValue == DBNull.Value)
			{
				switch (m_eTargetType)
				{
					case EType.Double:
						base.Push(oSI, 0.0);
						break;
					case EType.Decimal:
						base.Push(oSI, (decimal)0.0);
						return;
					case EType.Int:
						base.Push(oSI, NoValue != null ? (int)NoValue : -1);
						break;
					case EType.Long:
						base.Push(oSI, NoValue != null ? (long)NoValue : -1);
						break;

					default:
						base.Push(oSI, 0.0);
						break;
				}
      }
			else
			{
				// Any non-DBNull value must be a boxed double for this cast to succeed.
				double dValue = ((double)oValue) * m_dfScaleFactor;

				switch (m_eTargetType)
				{
					case EType.Double:
						base.Push(oSI, dValue);
						break;
					case EType.Decimal:
						base.Push(oSI, (decimal)dValue);
						break;
					case EType.Int:
						// Math.Round rounds halves to even, so with a factor of 10 an entry of
						// 0.25 gives 2.5 and is stored as 2.
						base.Push(oSI, (int)Math.Round(dValue));
						break;
					case EType.Long:
						base.Push(oSI, (long)Math.Round(dValue));
						break;

					default:
						base.Push(oSI, dValue);
						break;
				}
			}
		}
		/// <summary>
		/// If the cell held DBNull before the commit, it is refilled afterwards from Pull, so it
		/// shows the bound value instead of staying empty.
		/// </summary>
		public override void Deactivate(GridStyleInfo oSI)
    {
			bool bDBNull = oSI.CellValue == DBNull.Value;

			base.Deactivate(oSI);
			
			if (bDBNull)
				oSI.CellValue = this.Pull();
		}
	}
}
