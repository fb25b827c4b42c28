/*
 * Binds individual cells of a Syncfusion grid to object properties and formula holders, and
 * manages the popup formula editors those cells can open. Each Set…Binding method builds a
 * GridCellBinding, stores it in the cell style's Tag and pulls the current value through
 * SetupBinding, which also refreshes the formula icon and tooltip. The grid's events then look up
 * that Tag and forward activation, validation, clicks, drop-downs, key presses and clipboard
 * actions to the binding. Formula editing uses a single bar panel or vector panel per grid,
 * guarded by showing flags, backed up before opening and committed or restored when the popup
 * closes up.
 */
using BelreLio;
using Obsaro.FormulaEngine;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using CysaRo.LocalizedStrings;
using Obsaro.Util;
using Obsaro.Metadata;
using System.ComponentModel;
using Obsaro.UI.Formula;

using Syncfusion.ComponentModel;
using System;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Obsaro.Units;
using System.Windows.Forms;
using System.Media;
using System.Collections.Specialized;

namespace Obsaro.UI.Grid
{
    /// <summary>
    /// Grid whose cells carry GridCellBinding objects in their style Tag; every handler below finds
    /// the binding through that Tag, so a cell with no Tag is treated as unbound and skipped.
    /// </summary>
    public class BoundGrid : StyledGrid
    {
        // for enabling / disabling formulas
        protected static bool s_bFormulasEnabled = true;

        #region PropertyGrid Hack

        /// <summary>
        /// Backed by a static field, so turning formulas off applies to every BoundGrid at once; it
        /// gates the '=' key shortcut, right-click formula access and the Edit Formula menu item.
        /// </summary>
        public static bool FormulasEnabled {
            get { return s_bFormulasEnabled; }
            set { s_bFormulasEnabled = value; }
        }

        /// <summary>
        /// True from BasicShowFormulaBar until formulaBar_CloseUp; it stops a second bar popup from
        /// opening and tells CloseAnyFormulaPopup which panel to close.
        /// </summary>
        protected bool m_bFormulaPanelShowing;
        /// <summary>
        /// Same role as the bar flag, but for the vector panel; it is set in
        /// BasicShowVectorFormulaEditor and cleared in formulaVectorPanel_CloseUp.
        /// </summary>
        private bool m_bFormulaVectorPanelShowing;
        /// <summary>
        /// Ensures the top-level form's Deactivate event is subscribed only once, even though both
        /// panels call HookDeactivateEventHandler when they are first created.
        /// </summary>
        private bool m_bDeactivateEventHooked;
        /// <summary>
        /// Set when the current cell starts deactivating and cleared when a bound cell activates;
        /// while it is set, string validation of the current cell is skipped.
        /// </summary>
        private bool m_bIsDeactivating;

        protected FormulaBarPanel m_oFormulaBarPanel;
        protected FormulaVectorPanel m_oFormulaVectorPanel;
        /// <summary>
        /// Vector being edited in the vector panel; it is set when the panel opens and reset to
        /// null on close-up.
        /// </summary>
        private VectorFormula m_oCurrentVector;
        /// <summary>
        /// Column of the left cell of the vector pair being edited; the right cell is always read
        /// as this column plus one.
        /// </summary>
        private int m_iSavedLeftColumn;
        /// <summary>
        /// Display mode of the vector before the panel opened; it is written back on close-up
        /// whether the edit was accepted or cancelled.
        /// </summary>
        private EVectorMode m_eDisplayMode;
        public static Bitmap s_oOkayFormulaIcon;
        public static Bitmap s_oAlertFormulaIcon;
        public static Bitmap s_oWarningFormulaIcon;
        public static Bitmap s_oErrorFormulaIcon;
        public static Bitmap s_oPresentFormulaIcon;
        /// <summary>
        /// Cell whose formula bar is open; formulaBar_CloseUp reads its binding from here rather
        /// than from the current cell.
        /// </summary>
        protected GridStyleInfo m_oCurrentFormulaBindingCell;
        /// <summary>
        /// Rebuilt on every right-click by ShowPopupContextMenu and exposed through
        /// PopupContextMenu so handlers of PopupContextMenuCreated can reach it.
        /// </summary>
        private PopupMenu m_oPopupContextMenu;

        /// <summary>
        /// True while either formula popup is open, which lets owners tell whether this grid
        /// currently has child popups.
        /// </summary>
        public bool HasFormulaPopupChildren {
            get { return m_bFormulaPanelShowing || m_bFormulaVectorPanelShowing; }
        }

        /// <summary>
        /// Copied into every DoubleCellBinding created by SetDecimalBinding as its DefaultValue;
        /// the attribute only tells designers that 0.0 is the default.
        /// </summary>
        [DefaultValue(0.0)]
        public double DefaultDoubleBindingValue { get; set; }

        /// <summary>
        /// Loads the five formula-state icons once for all grids from embedded resources and makes
        /// their cyan pixels transparent so the cell background shows through; a missing resource
        /// would fail type initialization.
        /// </summary>
        static BoundGrid()
        {
            s_oOkayFormulaIcon = new Bitmap( typeof(BoundGrid).Assembly.GetManifestResourceStream( "CysaRo.Images.FormulaIconValid.bmp" ) );
            s_oAlertFormulaIcon = new Bitmap( typeof(BoundGrid).Assembly.GetManifestResourceStream( "CysaRo.Images.FormulaIconAlert.bmp" ) );
            s_oWarningFormulaIcon = new Bitmap( typeof(BoundGrid).Assembly.GetManifestResourceStream( "CysaRo.Images.FormulaIconWarning.bmp" ) );
            s_oErrorFormulaIcon = new Bitmap( typeof(BoundGrid).Assembly.GetManifestResourceStream( "CysaRo.Images.FormulaIconInvalid.bmp" ) );
            s_oPresentFormulaIcon = new Bitmap( typeof(BoundGrid).Assembly.GetManifestResourceStream( "CysaRo.Images.FormulaIconPresent.bmp" ) );
            s_oOkayFormulaIcon.MakeTransparent( Color.Cyan );
            s_oAlertFormulaIcon.MakeTransparent( Color.Cyan );
            s_oWarningFormulaIcon.MakeTransparent( Color.Cyan );
            s_oErrorFormulaIcon.MakeTransparent( Color.Cyan );
            s_oPresentFormulaIcon.MakeTransparent( Color.Cyan );
        }

        #endregion // PropertyGrid Hack

        #region Constructors

        /// <summary>
        /// Subscribes the grid's own events, so each binding receives activation, validation,
        /// click, drop-down and clipboard notifications without the owner wiring anything.
        /// </summary>
        public BoundGrid()
        {
            // need to handle Click due to a bug in Syncfusion (does not shut off row height edit drag if navigate out by clicking a non-editable cell)
            Click += grid_Click;

            // add handlers for various grid events
            CurrentCellActivating += grid_CurrentCellActivating;
            CurrentCellValidateString += grid_CurrentCellValidateString;
            CurrentCellDeactivating += grid_CurrentCellDeactivating;
            CurrentCellDeactivated += grid_CurrentCellDeactivated;
            CurrentCellChanged += grid_CurrentCellChanged;
            CellClick += grid_CellClick;
            CellButtonClicked += grid_CellButtonClicked;
            CurrentCellShowingDropDown += grid_CurrentCellShowingDropDown;
            CurrentCellCloseDropDown += grid_CurrentCellCloseDropDown;
            ClipboardCut += grid_ClipboardCut;
            ClipboardCopy += grid_ClipboardCopy;
            ClipboardPaste += grid_ClipboardPaste;
        }

        #endregion

        /// <summary>
        /// Bound cells that hold a formula get the formula background colour from StylePreferences;
        /// all other cells, including unbound ones, fall back to the base colour.
        /// </summary>
        public override Color GetStandardCellBG( GridStyleInfo oSI )
        {
            // override background behavior for symbol based cells
            GridCellBinding oBinding = oSI.Tag as GridCellBinding;
            if (oBinding == null || !oBinding.IsBound || !oBinding.HasFormula)
                return base.GetStandardCellBG( oSI );
            return Obsaro.Preferences.StylePreferences.GridFormulaCellBackColor;
        }

        #region Data Binding Helpers

        /// <summary>
        /// Closes any active formula popup, optionally accepting the contents.
        /// </summary>
        /// <param name="bAcceptChange">If true, any changes are accepted.</param>
        public void CloseAnyFormulaPopup( bool bAcceptChange )
        {
            // The bar panel is checked first and the method returns after closing it, so at most
            // one popup is closed per call; bAcceptChange is passed through to the panel.
            if (m_bFormulaPanelShowing)
            {
                m_oFormulaBarPanel.ClosePopupAndChildren( bAcceptChange );
                return;
            }
            if (m_bFormulaVectorPanelShowing)
            {
                m_oFormulaVectorPanel.ClosePopupAndChildren( bAcceptChange );
                return;
            }
        }

        /// <summary>
        /// The format is applied after the binding is set up, so the value already pulled into the
        /// cell is displayed with it.
        /// </summary>
        public void SetTextBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormat )
        {
            SetTextBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, false);
            this[ixRow, ixColumn].Format = sFormat;
        }

        public void SetTextBinding(int ixRow, int ixColumn, ICellChangeListener oListener, object oTag
            , object oDataSource, string sDataMember, bool bIsReadOnly = false)
        {
            // Read-only is set before the binding pulls, and PullValue lifts the read-only guard
            // itself, so read-only cells still receive their value.
            GridStyleInfo oSI = this[ixRow, ixColumn];
            oSI.ReadOnly = bIsReadOnly;
            GridCellBinding oBinding = new TextCellBinding(this, oDataSource, sDataMember, oListener, oTag);
            SetupBinding(oSI, oBinding);
        }


        /// <summary>
        /// Type and format are set before the binding is created so the first pulled value is held
        /// as a DateTime and shown as a year-month-day date.
        /// </summary>
        public void SetDateTextBinding( int ixRow, int ixCol, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, bool bIsReadOnly = false)
        {
            this[ixRow, ixCol].CellValueType = typeof(DateTime);
            this[ixRow, ixCol].Format = "yyyy-MM-dd";
            SetTextBinding(ixRow, ixCol, oListener, oTag, oDataSource, sDataMember, bIsReadOnly);
        }

        /// <summary>
        /// Same as SetDateTextBinding but the format also shows hours, minutes and seconds in
        /// 24-hour form.
        /// </summary>
        public void SetDateTimeTextBinding( int ixRow, int ixCol, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, bool bIsReadOnly = false)
        {
            this[ixRow, ixCol].CellValueType = typeof(DateTime);
            this[ixRow, ixCol].Format = "yyyy-MM-dd HH:mm:ss";
            SetTextBinding( ixRow, ixCol, oListener, oTag, oDataSource, sDataMember, bIsReadOnly );
        }

        /// <summary>
        /// An invalid cell shows the error formula icon as its background; a valid one drops the
        /// image and resets its interior to the style default.
        /// </summary>
        public void SetCellValidation( int ixRow, int ixColumn, bool bValid )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            if (! bValid)
                oSI.BackgroundImage = s_oErrorFormulaIcon;
            else
            {
                oSI.BackgroundImage = null;
                oSI.ResetInterior();
            }
        }

        public void SetSymbolBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember)
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            GridCellBinding oBinding = new SymbolCellBinding(this, oDataSource, sDataMember, oListener, oTag);
            SetupBinding(oSI, oBinding);
        }

        /// <summary>
        /// Binds the cell to the holder's Formula property as text, so the cell shows and edits the
        /// formula string rather than its value.
        /// </summary>
        public void SetFormulaTextBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            FormulaHolderBase oFormulaHolder)
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            GridCellBinding oBinding = new FormulaTextCellBinding(this, oFormulaHolder, "Formula", oListener, oTag);
            SetupBinding(oSI, oBinding);
        }

        /// <summary>
        /// Numeric setup comes before SetupBinding so the cell already has a float value type and
        /// format when the bound value is pulled in.
        /// </summary>
        public void SetFloatBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormat )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            GridCellBinding oBinding = new FloatCellBinding(this, oDataSource, sDataMember, oListener, oTag);
            SetupNumeric(oSI, sFormat, typeof (float));
            SetupBinding(oSI, oBinding);
        }

        public void SetDecimalBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormat )
        {
            SetDecimalBinding(ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, sFormat, null);
        }

        /// <summary>
        /// oNoValue is passed to the binding as its NoValue; the DoubleCellBinding receives this
        /// grid's DefaultDoubleBindingValue as its default.
        /// </summary>
        public void SetDecimalBinding(int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormat, object oNoValue )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            DoubleCellBinding oBinding = new DoubleCellBinding(this, oDataSource, sDataMember, oListener, oTag);
            oBinding.DefaultValue = DefaultDoubleBindingValue;
            oBinding.NoValue = oNoValue;
            SetupNumeric(oSI, sFormat, typeof(double));
            SetupBinding(oSI, oBinding);
        }

        /// <summary>
        /// Uses decimal integer display; the overload below can switch the binding to hexadecimal.
        /// </summary>
        public void SetIntegerBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormat )
        {
            SetIntegerBinding(ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, sFormat, false);
        }

        public void SetIntegerBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
             object oDataSource, string sDataMember, string sFormat, bool bIsHex)
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            IntegerCellBinding oBinding = new IntegerCellBinding(this, oDataSource, sDataMember, oListener, oTag);
            oBinding.IsHex = bIsHex;
            SetupNumeric( oSI, sFormat, typeof (int) );
            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// Casts the Tag directly, so the cell must already have a binding; this overrides the
        /// default that binding falls back to.
        /// </summary>
        public void SetDefaultValue( int ixRow, int ixColumn, object oDefault )
        {
            var oBinding = ( GridCellBinding ) this[ixRow, ixColumn].Tag;
            oBinding.DefaultValue = oDefault;
        }

        /// <summary>
        /// Display format comes from the converter for the display units, and the scale factor
        /// converts between display and store units before SetScaledBinding applies it.
        /// </summary>
        public void SetUnitsBinding<T>( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
                                        object oDataSource, string sDataMember, UnitsConverter<T> oConverter,
                                        T eDisplay, T eStore)
        {
            SetScaledBinding(ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                oConverter.GridFormatString(eDisplay), oConverter.Factor(eDisplay, eStore)); 
        }

        /// <summary>
        /// Reads the named property by reflection, expects a FormulaHolderUnits&lt;T&gt;, and
        /// formats the decimal cell with the holder's current display units.
        /// </summary>
        public void SetFormulaUnitsBinding<T>( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
                                        object oDataSource, string sDataMember)
        {
            var oHolder = (FormulaHolderUnits<T>) oDataSource.GetType().GetProperty(sDataMember).GetValue(oDataSource, null);
            SetDecimalBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                oHolder.Converter.GridFormatString( oHolder.DisplayUnits ) );
        }

        /// <summary>
        /// Non-generic form of the units binding for callers that only hold the unit values as
        /// objects.
        /// </summary>
        public void SetUnitsBinding(int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
                                        object oDataSource, string sDataMember, UnitsConverterBase oConverter,
                                        object eDisplay, object eStore)
        {
            SetScaledBinding(ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                oConverter.GridFormatString(eDisplay), oConverter.Factor(eDisplay, eStore));
        }

        /// <summary>
        /// Sets the holder's display units before asking its converter for the format, so the
        /// holder and the cell format agree on units.
        /// </summary>
        public void SetFormulaUnitsBinding(int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
                                        object oDataSource, string sDataMember, object eDisplay)
        {
            var oHolder = (FormulaHolderUnitsBase)oDataSource.GetType().GetProperty(sDataMember).GetValue(oDataSource, null);
            oHolder.DisplayUnitsObject = eDisplay;
            SetDecimalBinding(ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                oHolder.Converter.GridFormatString(eDisplay));
        }

        /// <summary>
        /// Both model and display temperature units go to the binding, which converts between them.
        /// </summary>
        public void SetTemperatureBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, EDisplayUnitsTemperature eModelUnits,
            EDisplayUnitsTemperature eDisplayUnits, string sFormat )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            var oBinding = new TemperatureCellBinding( this, oDataSource, sDataMember, oListener, oTag,
                eModelUnits, eDisplayUnits );
            SetupNumeric( oSI, sFormat, typeof (double) );
            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// The holder's display units are set first, so the format string and the holder's
        /// conversion both use eDisplay.
        /// </summary>
        public void SetFormulaTimeBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, EDisplayUnitsTime eDisplay)
        {
            var oHolder = ( FormulaHolderTime ) oDataSource.GetType().GetProperty( sDataMember ).GetValue( oDataSource, null );
            oHolder.DisplayUnits = eDisplay;

            SetDecimalBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                oHolder.Converter.GridFormatString( eDisplay ) );
        }

        /// <summary>
        /// A non-null sFormat wins over the converter's format; with null the holder's converter
        /// supplies one for eDisplay.
        /// </summary>
        public void SetFormulaPriSecBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, PelmeTraSecMode eDisplay, string sFormat )
        {
            var oHolder = ( FormulaHolderPriSec ) oDataSource.GetType().GetProperty( sDataMember ).GetValue( oDataSource, null );
            oHolder.DisplayUnits = eDisplay;

            SetDecimalBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                sFormat ?? oHolder.Converter.GridFormatString( eDisplay ) );
        }

        /// <summary>
        /// Overload that does not show the reference frequency in the units symbol.
        /// </summary>
        public void SetTimeUnitsBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, ETimeBindingUnits eModelUnits, SessionPreferences oPreferences,
            double dfCyclesRefFreq )
        {
            SetTimeUnitsBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, eModelUnits, oPreferences,
                dfCyclesRefFreq, false );
        }

        /// <summary>
        /// The factor maps the preferences' display time units to the model units; for cycle-based
        /// units it depends on dfCyclesRefFreq.
        /// </summary>
        public void SetTimeUnitsBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, ETimeBindingUnits eModelUnits, SessionPreferences oPreferences,
            double dfCyclesRefFreq, bool bShowRefFreq )
        {
            var dfFactor = TimeUnitsConverter.GetDisplayToModelScaleFactor( oPreferences, eModelUnits, dfCyclesRefFreq );

            var sFormat = GetTimeFormatString( oPreferences, bShowRefFreq, dfCyclesRefFreq );

            SetScaledBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                sFormat, dfFactor );
        }

        /// <summary>
        /// The reference frequency goes into the units symbol only when bShowRefFreq is set,
        /// otherwise 0.0 is passed; the symbol is escaped and placed in slot {0} of the
        /// preferences' time format.
        /// </summary>
        public string GetTimeFormatString( SessionPreferences oPreferences, bool bShowRefFreq, double dfCyclesRefFreq )
        {
            var sTimeUnits = UnitsConverterBase.EscapedFormatString( oPreferences.CurrentTimeUnitsSymbol(
                bShowRefFreq ? dfCyclesRefFreq : 0.0 ) );
            return string.Format( oPreferences.GridBasicFormatStringTime, sTimeUnits );
        }


        /// <summary>
        /// Chooses between a formula time binding using the session's time units and a plain
        /// decimal binding with sFormatString.
        /// </summary>
        public void SetDecimalOrTimeUnitsFormulaBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormatString, SessionPreferences oPreferences, bool bIsTimeUnits)
        {
            if (bIsTimeUnits)
                SetFormulaTimeBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, oPreferences.UnitsTime );
            else
                SetDecimalBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, sFormatString );
        }

        /// <summary>
        /// Percent takes priority over time units. In "0.00 \%" the backslash makes % a literal, so
        /// a stored 12.5 shows as "12.50 %" instead of being multiplied by 100.
        /// </summary>
        public void SetToleranceBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, PelmeTraSecMode eDisplay, SessionPreferences oPreferences,
            bool bIsTimeUnits, bool bIsPercent, string sFormat)
        {
            if (bIsPercent)
                SetDecimalBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, "0.00 \\%" );
            else if (bIsTimeUnits)
                SetFormulaTimeBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, oPreferences.UnitsTime );
            else
                SetFormulaPriSecBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, eDisplay, sFormat );
        }


        /// <summary>
        /// The non-percent, non-time case scales by the reciprocal of the converter's units factor;
        /// a factor of 2 gives a scale of 0.5. Time results always use seconds as the model units.
        /// </summary>
        public void SetToleranceResultBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, PelmeTraSecMode eDisplay, SessionPreferences oPreferences,
            double dfCyclesRefFreq, string sFormatString, PriSecConverter oConverter, bool bIsTimeUnits, bool bIsPercent )
        {
            if (bIsPercent)
                SetDecimalBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, "0.00 \\%" );
            else if (bIsTimeUnits)
            {
                SetTimeUnitsBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, ETimeBindingUnits.Seconds,
                    oPreferences, dfCyclesRefFreq );
            }
            else
                SetScaledBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, 
                    sFormatString, 1.0 / oConverter.UnitsFactor( eDisplay ) );
        }

        /// <summary>
        /// Chooses between a scaled time-units binding and a plain decimal binding, forwarding the
        /// reference-frequency options only in the time case.
        /// </summary>
        public void SetDecimalOrTimeUnitsBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormatString, ETimeBindingUnits eModelUnits, SessionPreferences oPreferences,
            double dfCyclesRefFreq, bool bShowRefFreq, bool bIsTimeUnits)
        {
            if (bIsTimeUnits)
                SetTimeUnitsBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, eModelUnits, oPreferences,
                    dfCyclesRefFreq, bShowRefFreq );
            else
                SetDecimalBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, sFormatString );
        }

        public void SetResistanceUnitsBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember )
        {
            // * 1000 converts kilo-ohm to ohms
            SetScaledBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                "#.0 \\" + SR.EDisplayUnitsResistance_Ohms_SYMBOL, 1000.0 );
        }

        /// <summary>
        /// Scales by 1000 and shows the value with the letters pF as literals, escaped so the
        /// format does not treat them as specifiers.
        /// </summary>
        public void SetCapacitanceUnitsBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember )
        {
            SetScaledBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                "#.0 \\p\\F", 1000.0 );
        }

        /// <summary>
        /// Fixed scale of one million between stored and displayed value, with the caller's format.
        /// </summary>
        public void SetMicroUnitsBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormat )
        {
            SetScaledBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                sFormat, 1.0e6 );
        }

        /// <summary>
        /// Chooses length or rotation units from the session preferences, using both the conversion
        /// factor and the grid format string for the same units type.
        /// </summary>
        public void SetTravelUnitsBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, SessionPreferences oPreferences, bool bIsLinear)
        {
            var dfFactor = oPreferences.UnitsConversionFactor( bIsLinear ? EUnitsType.Length : EUnitsType.Rotation );
            var sFormat = bIsLinear ? oPreferences.GridFormatStringLength : oPreferences.GridFormatStringRotation;
            SetScaledBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, sFormat, dfFactor );
        }

        /// <summary>
        /// Same as SetTravelUnitsBinding but with linear or angular velocity units.
        /// </summary>
        public void SetVelocityUnitsBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, SessionPreferences oPreferences, bool bIsLinear )
        {
            var dfFactor = oPreferences.UnitsConversionFactor( bIsLinear ? EUnitsType.LinearVelocity : EUnitsType.AngularVelocity );
            var sFormat = bIsLinear ? oPreferences.GridFormatStringLinVelocity : oPreferences.GridFormatStringAngVelocity;
            SetScaledBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, sFormat, dfFactor );
        }

        /// <summary>
        /// Common path for all unit bindings: the cell becomes a double-typed numeric cell with the
        /// given format, and the ScaledCellBinding applies dfScaleFactor between stored and shown
        /// values.
        /// </summary>
        public void SetScaledBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormat, double dfScaleFactor )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            var oBinding = new ScaledCellBinding( this, oDataSource, sDataMember, oListener, oTag, dfScaleFactor);
            SetupNumeric( oSI, sFormat, typeof (double) );
            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// The vector's mode and units are set before either half is bound, so both format strings
        /// and holders reflect them; the left column binds FormulaHolder1 and the right column
        /// FormulaHolder2.
        /// </summary>
        public void SetVectorBinding( int ixRow, int ixColumnL, int ixColumnR, ICellChangeListener oListener, object oTag,
            VectorFormula oDataSource, EVectorMode eDisplayMode, PelmeTraSecMode eDisplay )
        {
            oDataSource.DisplayMode = eDisplayMode;
            oDataSource.DisplayUnits = eDisplay;
            SetFormulaPriSecBinding( ixRow, ixColumnL, oListener, oTag,
                oDataSource, "FormulaHolder1", eDisplay, oDataSource.GetFormatString( true, eDisplay ) );
            SetFormulaPriSecBinding( ixRow, ixColumnR, oListener, oTag,
                oDataSource, "FormulaHolder2", eDisplay, oDataSource.GetFormatString(false, eDisplay ) );
        }

        /// <summary>
        /// Sets the min/max validation for vector inputs. eVectorMode can be Polar or Cartesian.
        /// </summary>
        public void SetVectorMinMaxValidation( int ixRow, int ixColL, int ixColR, string sName1, string sName2,
            VectorFormulaImpedance oVector, double dMinMag, double dMaxMag, double dMinCoord,
            double dMaxCoord, EVectorMode eVectorMode, PelmeTraSecMode eUnits )
        {
            // Any mode other than Cartesian is handled as polar: the left cell gets magnitude
            // limits and the right cell an angle range of -360 to 360 degrees.
            if (eVectorMode == EVectorMode.Cartesian)
            {
                SetPriSecMinMaxValidation( ixRow, ixColL, sName1, dMinCoord, dMaxCoord, oVector.FormulaHolder1, eUnits );
                SetPriSecMinMaxValidation( ixRow, ixColR, sName2, dMinCoord, dMaxCoord, oVector.FormulaHolder2, eUnits );
            }
            else
            {
                SetPriSecMinMaxValidation( ixRow, ixColL, sName1, dMinMag, dMaxMag, oVector.FormulaHolder1, eUnits );
                SetMinMaxValidation( ixRow, ixColR, sName2, "°", -360, 360 );
            }
        }

        /// <summary>
        /// The multiplying factor is inverted into a scale for ScaledCellBinding; a factor of 1000
        /// becomes a scale of 0.001.
        /// </summary>
        public void SetMultipliedBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, string sFormat, double dfMultiplyingFactor )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            var oBinding = new ScaledCellBinding( this, oDataSource, sDataMember, oListener, oTag, 1.0 / dfMultiplyingFactor );
            SetupNumeric( oSI, sFormat, typeof (double) );
            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// Only the left half is multiplied; the right half is bound as a plain decimal, and both
        /// use three decimals.
        /// </summary>
        public void SetMultipliedVectorBinding( int ixRow, int ixColumnL, int ixColumnR, ICellChangeListener oListener, object oTag,
            VectorFormula oDataSource, EVectorMode eDisplayMode, double dfMultiplyingFactor )
        {
            oDataSource.DisplayMode = eDisplayMode;
            SetMultipliedBinding( ixRow, ixColumnL, oListener, oTag,
                oDataSource, "FormulaHolder1", "0.000", dfMultiplyingFactor);
            SetDecimalBinding( ixRow, ixColumnR, oListener, oTag,
                oDataSource, "FormulaHolder2", "0.000" );
        }

        /// <summary>
        /// Replaces the holder's formula and returns the previous one, or returns null without
        /// changing anything when the binding has no formula holder.
        /// </summary>
        internal string RefreshFormula( int ixRow, int ixCol, string sFormula )
        {
            GridStyleInfo oSI = this[ixRow, ixCol];
            var oBinding = ( GridCellBinding ) oSI.Tag;

            FormulaHolderBase oHolder = oBinding.FormulaHolder;
            string sOldFormula = null;
            if (oHolder != null)
            {
                sOldFormula = oHolder.Formula;
                oHolder.Formula = sFormula;
                UpdateFormulaHints( oSI );
            }
            return sOldFormula;
        }

        /// <summary>
        /// Pulls the bound value back into the cell and refreshes its icon and tooltip; unbound
        /// cells are left alone.
        /// </summary>
        public void RefreshBinding( int ixRow, int ixColumn )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            var oBinding = oSI.Tag as GridCellBinding;
            if (oBinding != null && oBinding.IsBound)
            {                
                PullValue( oSI, oBinding );
                UpdateFormulaHints( oSI );
            }
        }

        /// <summary>
        /// Writes the value to the cell and pushes it to the bound object. If this cell is the
        /// current cell with an active renderer, the editing control is updated too, so an open
        /// editor does not show the old value.
        /// </summary>
        public void RefreshBinding(int ixRow, int ixColumn, object oValue)
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            GridCellBinding oBinding = oSI.Tag as GridCellBinding;
            if (oBinding != null && oBinding.IsBound)
            {
                oSI.CellValue = oValue;
                oBinding.Push(oSI, oValue);
                if (oBinding.IsFormulaBinding) {
                    UpdateFormulaHints(oSI);
                }
                if (ixRow == CurrentCell.RowIndex && ixColumn == CurrentCell.ColIndex && CurrentCell.Renderer != null)
                     CurrentCell.Renderer.ControlValue = oValue;
            }
        }


        public GridCellBinding GetBinding( int ixRow, int ixCol )
        {
            return this[ixRow, ixCol].Tag as GridCellBinding;
        }
        /// <summary>
        /// Returns the tag supplied when the binding was created, not the cell style's Tag, which
        /// holds the binding itself.
        /// </summary>
        public object GetBindingTag( int ixRow, int ixCol )
        {
            return GetBinding( ixRow, ixCol ).Tag;
        }
        public string GetOldFormula( int ixRow, int ixCol )
        {
            return GetBinding( ixRow, ixCol ).OldFormula;
        }

        /// <summary>
        /// Both range bounds are inclusive, so a range from row 2 to row 3 and column 1 to column 1
        /// clears two cells.
        /// </summary>
        public void ClearBindings( GridRangeInfo oRange )
        {
            for (int iRow = oRange.Top; iRow <= oRange.Bottom; iRow++)
                for (int iCol = oRange.Left; iCol <= oRange.Right; iCol++)
                    ClearBinding( iRow, iCol );
        }

        /// <summary>
        /// Removing the Tag turns the cell unbound for every handler; UpdateFormulaHints then
        /// clears its tooltip because there is no binding.
        /// </summary>
        public void ClearBinding(int ixRow, int ixCol, bool bResetCellType = false)
        {
            var oSI = this[ixRow, ixCol];
            oSI.CellValue = oSI.Tag = null;
            if (bResetCellType)
            {
                oSI.CellType = string.Empty;
            }
            UpdateFormulaHints(oSI);
        }

        /// <summary>
        /// When local editing is allowed, the edit-list entry is appended to the picklist's names
        /// before they become the exclusive combo's choices.
        /// </summary>
        public void SetPicklistBinding( int ixRow, int ixCol, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, Picklist oPicklist, bool bAllowEditLocalValues )
        {
            var cChoices = oPicklist.Names;

            if (bAllowEditLocalValues)
                cChoices.Add( SR.PickList_EditList );

            SetBaseStyle( ixRow, ixCol, EGridBaseStyle.ComboExclusive );
            SetChoiceListBinding( ixRow, ixCol, oListener, oTag, oDataSource, sDataMember, cChoices );
        }

        /// <summary>
        /// The first entry's value becomes the initial value, so the dictionary must contain at
        /// least one entry.
        /// </summary>
        public void SetDictionaryBinding( int ixRow, int ixColumn,
            ICellChangeListener oListener, object oTag, 
            object oDataSource, string sDataMember,
            Dictionary<string, object> oDictionary )
        {
            // we need to transform the dictionary into an array to pass as the data-source
            ArrayList aoChoices = MakeDictionaryDataSource( oDictionary );
            SetChoiceDatasourceBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                aoChoices, "Display", "Value",
                ((DataSourceElement) aoChoices[0]).Value );
        }

        public bool CanHaveDependencies(int ixRow, int ixCol)
        {
            var oBinding = (GridCellBinding) this[ixRow, ixCol].Tag;
            return oBinding.CanHaveDependencies;
        }

        /// <summary>
        /// The cast to IEnumerable selects the overload below instead of this params overload
        /// again.
        /// </summary>
        public void SetEnumBindingList( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
               object oDataSource, string sDataMember, EnumLocalizer oLocalizer, Type oEnumType, string sVariant, 
            params object[] aoUseValues )
        {
            SetEnumBindingList( ixRow, ixColumn, oListener, oTag,
                oDataSource, sDataMember, oLocalizer, oEnumType, sVariant, (IEnumerable)aoUseValues );
        }

        /// <summary>
        /// cList limits the choices to the given enum values; the first resulting choice supplies
        /// the initial value.
        /// </summary>
        public void SetEnumBindingList( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, EnumLocalizer oLocalizer, Type oEnumType, string sVariant,
            IEnumerable cList )
        {
            // we need to transform the enum into an array to pass as the data-source
            ArrayList aoChoices = MakeEnumDataSource( oLocalizer, oEnumType, sVariant, cList );
            SetChoiceDatasourceBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                aoChoices, "Display", "Value",
                ( ( DataSourceElement ) aoChoices[0] ).Value );
        }

        public void SetEnumBinding( int ixRow, int ixColumn,
            ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember,
            EnumLocalizer oLocalizer, Type oEnumType )
        {
            SetEnumBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                oLocalizer, oEnumType, null );
        }

        /// <summary>
        /// As in SetEnumBindingList, the cast selects the IEnumerable overload rather than calling
        /// this one again.
        /// </summary>
        public void SetEnumBinding( int ixRow, int ixColumn,
            ICellChangeListener oListener, object oTag, 
            object oDataSource, string sDataMember, 
            EnumLocalizer oLocalizer, Type oEnumType, string sVariant, 
            params object[] aoRemoveValues )
        {
            SetEnumBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, oLocalizer, oEnumType, sVariant, (IEnumerable)aoRemoveValues );
        }

        /// <summary>
        /// Builds the full list of enum values, removes the unwanted ones and uses the first value
        /// that remains as the initial value, so at least one value must remain.
        /// </summary>
        public void SetEnumBinding( int ixRow, int ixColumn,
            ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember,
            EnumLocalizer oLocalizer, Type oEnumType, string sVariant,
            IEnumerable cRemoveValues )
        {
            ArrayList aoChoices = MakeEnumDataSource( oLocalizer, oEnumType, sVariant );
            if(cRemoveValues != null)
                foreach (var oRemove in cRemoveValues)
                    EnumLocalizer.Remove( aoChoices, oRemove );
            SetChoiceDatasourceBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                aoChoices, "Display", "Value",
                ((DataSourceElement) aoChoices[0]).Value );
        }

        public void SetChoiceListBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, StringCollection cChoices )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            var oBinding = new ComboBoxCellBinding( this, oDataSource, sDataMember, oListener, oTag );
            oSI.ChoiceList = cChoices;
            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// Allowing local values appends the edit-list entry and makes the list non-exclusive, so
        /// typed text is accepted as well as listed choices.
        /// </summary>
        public void SetChoiceListBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag, 
            object oDataSource, string sDataMember, StringCollection cChoices, bool bAllowEditLocalValues )
        {
            if (bAllowEditLocalValues)
                cChoices.Add( SR.PickList_EditList );

            GridStyleInfo oSI = this[ixRow, ixColumn];
            var oBinding = new ComboBoxCellBinding( this, oDataSource, sDataMember, oListener, oTag );
            oSI.ChoiceList = cChoices;
            oSI.ExclusiveChoiceList = ! bAllowEditLocalValues;
            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// Each choice is both the stored value and, through ToString, the displayed text.
        /// </summary>
        public void SetChoiceListBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, object[] aoChoices, object oInitialValue )
        {
            // each choice is shown as its text and stored as itself
            var cDataSource = new List<DataSourceElement>();
            foreach (object oChoice in aoChoices)
                cDataSource.Add( new DataSourceElement( oChoice, oChoice.ToString() ) );
            SetChoiceDatasourceBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember,
                cDataSource, "Display", "Value", oInitialValue );
        }

        /// <summary>
        /// The stored value is the choice's index, so choices "A" and "B" store 0 and 1; no initial
        /// value is set, so the bound value decides the selection.
        /// </summary>
        public void SetChoiceListIndexBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, StringCollection cChoices )
        {
            // we need to transform the choicelist into an array to pass as the data-source
            var cDataSource = new List<DataSourceElement>();
            for(int i = 0; i < cChoices.Count; i++)
                cDataSource.Add(new DataSourceElement( i, cChoices[i]));
            SetChoiceDatasourceBinding( ixRow, ixColumn, oListener, oTag, oDataSource, sDataMember, 
                cDataSource, "Display", "Value", null );
        }

        /// <summary>
        /// The choice data source is set up before SetupBinding, so for a bound cell the pulled
        /// value replaces oInitialValue; the initial value only remains when the binding is not
        /// bound.
        /// </summary>
        public void SetChoiceDatasourceBinding( int ixRow, int ixCol, ICellChangeListener oListener, 
            object oTag, object oDataSource, string sDataMember, object oChoicesDatasource, 
            string sDisplayMember, string sValueMember, object oInitialValue, bool bIsExclusive )
        {
            SetBaseStyle( ixRow, ixCol, bIsExclusive ? EGridBaseStyle.ComboExclusive : EGridBaseStyle.ComboEdit );

            GridStyleInfo oSI = this[ixRow, ixCol];
            // need to clear out any value type that may have been set for a previous binding
            oSI.ResetCellValueType();
            var oBinding = new ComboBoxCellBinding( this, oDataSource, sDataMember, oListener, oTag );

            SetupChoiceCellDatasource( oSI, oChoicesDatasource, sDisplayMember, sValueMember, oInitialValue );
            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// Defaults to an exclusive combo, where only listed choices can be selected.
        /// </summary>
        public void SetChoiceDatasourceBinding( int ixRow, int ixCol, ICellChangeListener oListener,
            object oTag, object oDataSource, string sDataMember, object oChoicesDatasource,
            string sDisplayMember, string sValueMember, object oInitialValue)
        {
            SetChoiceDatasourceBinding( ixRow, ixCol, oListener, oTag, oDataSource, sDataMember,
                oChoicesDatasource, sDisplayMember, sValueMember, oInitialValue, true );
        }

        /// <summary>
        /// The checkbox style is applied before the binding pulls its value into the cell.
        /// </summary>
        public void SetCheckBoxBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            ApplyCheckBoxStyle( oSI );
            var oBinding = new CheckBoxCellBinding( this, oDataSource, sDataMember, oListener, oTag );
            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// Numbers the button from one, so ixItem 0 shows "1"; the binding opens oMenu.
        /// </summary>
        public void SetItemNumberBtnPopup( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            PopupMenu oMenu, int ixItem )
        {
            var oSI = this[ixRow, ixColumn];
            var oBinding = new PopupButtonBinding( this, oListener, oTag, oMenu );
            SetupBinding( oSI, oBinding );

            // style this item as a pushbutton with incrementing numbers for button text
            oSI.CellType = "PushButton";
            oSI.Description = (ixItem + 1).ToString();
        }

        public void SetPopupMenuBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, PopupMenu oMenu )
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            var oBinding = new PopupMenuCellBinding(this, oDataSource, sDataMember, oListener, oTag, oMenu, this);
            SetupBinding( oSI, oBinding );
        }

        public void SetContextMenuBinding(int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, ContextMenu oMenu)
        {
            GridStyleInfo oSI = this[ixRow, ixColumn];
            var oBinding = new ContextMenuCellBinding( this, oDataSource, sDataMember, oListener, oTag, oMenu, this );
            SetupBinding( oSI, oBinding );
        }

        public void SetButtonBinding( int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            object oDataSource, string sDataMember, ECustomCellModel eCustomModel, string sCellClickName,
            params string[] asButtonNames )
        {
            // setup the user-defined cell style
            string sCellSytle = CustomCellModelName( eCustomModel );

            var oSI = this[ixRow, ixColumn];
            var oBinding = new ButtonCellBinding( this, oDataSource, sDataMember, oListener, oTag, sCellClickName, asButtonNames );
            oSI.CellType = sCellSytle;
            oSI.Enabled = true;

            SetupBinding( oSI, oBinding );
        }

        /// <summary>
        /// Button-only overload with no data source, member or cell click name.
        /// </summary>
        public void SetButtonBinding(int ixRow, int ixColumn, ICellChangeListener oListener, object oTag,
            ECustomCellModel eCustomModel, params string[] asButtonNames)
        {
            SetButtonBinding(ixRow, ixColumn, oListener, oTag, null, null, eCustomModel, null, asButtonNames);
        }


        #endregion // Data Binding Helpers

        #region Events and Methods Used Internally

        /// <summary>
        /// Recomputes the formula icon, background colour and tooltip from the binding in the
        /// cell's Tag. A null Tag only clears the tooltip text and leaves the background untouched.
        /// </summary>
        internal void UpdateFormulaHints( GridStyleInfo oSI )
        {
            var oBinding = ( GridCellBinding ) oSI.Tag;
            var oBackImage = GetBackgroundImage( oBinding );

            bool bDoBackgroundImage = oBinding != null && oBinding.NeedsPopupFormulaEditor;
            bool bDoTooltip = oBinding != null && oBinding.FormulaHolder != null;

            // Cells that need the popup editor, other than formula-text cells, get the state icon
            // and formula colour. Other cells with a formula holder get colour and interior reset,
            // and their image is null unless they need the popup editor.
            if (bDoBackgroundImage && ! (oBinding is FormulaTextCellBinding))
            {
                oSI.BackgroundImage = oBackImage;
                oSI.BackColor = StylePreferences.GridFormulaCellBackColor;
            }
            else if (bDoTooltip)
            {
                oSI.BackgroundImage = oBackImage;
                oSI.ResetBackColor();
                oSI.ResetInterior();
            }

            string sSymbol = null;
            string sValue = string.Empty;
            bool bShowTooltip = false;

            if (bDoTooltip)
            {
                FormulaHolderBase oHolder = oBinding.FormulaHolder;

                // A holder's Symbol labels the tip but does not force it on for formula-text
                // cells, since those already show the formula; a ToolTipSymbol always turns the
                // tip on.
                if (!string.IsNullOrEmpty( oHolder.Symbol ))
                {
                    sSymbol = oHolder.Symbol;
                    bShowTooltip = ! (oBinding is FormulaTextCellBinding);
                }
                else if (!string.IsNullOrEmpty(oHolder.ToolTipSymbol))
                {
                    sSymbol = oHolder.ToolTipSymbol;
                    bShowTooltip = true;
                }

                var oUnitsHolder = oHolder as FormulaHolderUnitsBase;
                var bHasUnits = oUnitsHolder != null && oUnitsHolder.Converter != null &&
                    ! oUnitsHolder.Converter.SuppressUnits;
                // Units count as changed when the formula's units differ from the display units;
                // the converter gets that flag when it builds the format for the shown text.
                var bUnitsChanged = oUnitsHolder != null && ! oUnitsHolder.FormulaUnitsObject.Equals(
                    oUnitsHolder.DisplayUnitsObject );

                // With a formula, the tip shows any out-of-range message in parentheses followed
                // by the formula. For example, symbol X, formula a+b and a high-range message M
                // give "X: (M) a+b".
                if (oHolder.HasFormula)
                {
                    switch (oHolder.Status.Code)
                    {
                        // add out-of-range messages to the status tooltip
                        case EFormulaStatus.OutOfRangeLo:
                            sValue = "(" + oHolder.Status.OutOfRangeLoMessage + ") ";
                            break;
                        case EFormulaStatus.OutOfRangeHi:
                            sValue = "(" + oHolder.Status.OutOfRangeHiMessage + ") ";
                            break;
                        default:
                            break;
                    }

                    if ( bHasUnits )
                        sValue += string.Format( oUnitsHolder.Converter.FormatString(
                            oUnitsHolder.FormulaUnitsObject, bUnitsChanged ), oHolder.Formula );
                    else sValue += oHolder.Formula;
                    bShowTooltip = true;

                }
                else if (bHasUnits)
                {
                    sValue = string.Format( oUnitsHolder.Converter.FormatString(
                        oUnitsHolder.StoredUnitsObject, bUnitsChanged ), oHolder.CurrentValueString );
                }
                else
                {
                    sValue = oSI.FormattedText;
                }
            }

            if (bShowTooltip)
            {
                oSI.CellTipText = (sSymbol == null) ? sValue : string.Format("{0}: {1}", sSymbol, sValue);
            }
            else
            {
                oSI.CellTipText = null;
            }
        }

        /// <summary>
        /// The disconnected-formula icon takes precedence over the state icons; None, OK and any
        /// unlisted state all map to the OK icon.
        /// </summary>
        private Image GetBackgroundImage( GridCellBinding oBinding )
        {
            if (oBinding == null || !oBinding.NeedsPopupFormulaEditor)
                return null;
            if (oBinding.IsDisconnectedFormula)
                return s_oPresentFormulaIcon;
            switch (oBinding.GetFormulaState)
            {
                case GridCellBinding.EFormulaState.None:
                case GridCellBinding.EFormulaState.OK:
                    return s_oOkayFormulaIcon;
                case GridCellBinding.EFormulaState.Alert:
                    return s_oAlertFormulaIcon;
                case GridCellBinding.EFormulaState.Warning:
                    return s_oWarningFormulaIcon;
                case GridCellBinding.EFormulaState.Error:
                    return s_oErrorFormulaIcon;
                default:
                    return s_oOkayFormulaIcon;
            }
        }

        /// <summary>
        /// The Tag is assigned first because UpdateFormulaHints reads the binding back from the Tag
        /// rather than from the parameter.
        /// </summary>
        private void SetupBinding( GridStyleInfo oSI, GridCellBinding oBinding )
        {
            oSI.Tag = oBinding;
            PullValue( oSI, oBinding );
            UpdateFormulaHints( oSI );
        }

        /// <summary>
        /// The old value is cleared before the value type changes, so no value from a previous
        /// binding remains in the retyped cell.
        /// </summary>
        private void SetupNumeric( GridStyleInfo oSI, string sFormat, Type oType )
        {
            oSI.Format = sFormat;
            oSI.CellValue = null;
            oSI.CellValueType = oType;
        }

        /// <summary>
        /// The grid's read-only guard is lifted only around Pull, so read-only cells still show
        /// their bound value, and the previous setting is restored afterwards.
        /// </summary>
        private void PullValue( GridStyleInfo oSI, GridCellBinding oBinding )
        {
            if (oBinding != null && oBinding.IsBound)
            {
                bool bIgnoreReadOnly = IgnoreReadOnly;
                IgnoreReadOnly = true;
                oSI.CellValue = oBinding.Pull();
                IgnoreReadOnly = bIgnoreReadOnly;
            }
        }

        /// <summary>
        /// Each key becomes the display text and its entry the stored value, in the dictionary's
        /// enumeration order.
        /// </summary>
        private ArrayList MakeDictionaryDataSource( Dictionary<string, object> cDictionary )
        {
            var aList = new ArrayList();
            foreach (string sKey in cDictionary.Keys)
            {
                var oElem = new DataSourceElement( cDictionary[sKey], sKey );
                aList.Add( oElem );
            }
            return aList;
        }

        /// <summary>
        /// Without a localizer, raw enum names are shown and a null list means every value of the
        /// enum; with a localizer, building the list is left to it.
        /// </summary>
        private ArrayList MakeEnumDataSource( EnumLocalizer oLocalizer, Type oEnum, string sVariant,
            IEnumerable cList = null )
        {
            ArrayList oData;
            if (oLocalizer == null)
            {
                oData = new ArrayList();
                if(cList == null)
                    cList = Enum.GetValues( oEnum );
                foreach (object oValue in cList)
                    oData.Add( new DataSourceElement( oValue, Enum.GetName( oEnum, oValue ) ) );
            }
            else
                oData = oLocalizer.MakeDataSource( oEnum, sVariant, cList);
            return oData;
        
        }

        /// <summary>
        /// Sets ComboBox type, members and data source on the style and enables the cell; a null
        /// initial value leaves the cell value untouched.
        /// </summary>
        private void SetupChoiceCellDatasource( GridStyleInfo oSI, object oDataSource, string sDisplayMember,
                                                string sValueMember, object oInitialValue )
        {
            oSI.ChoiceList = null; // ComboBoxExt does not honor DataSource and uses the ChoiceStringList
            oSI.CellType = "ComboBox";
            oSI.DisplayMember = sDisplayMember;
            oSI.ValueMember = sValueMember;
            oSI.Enabled = true;
            oSI.DataSource = oDataSource;
            if (oInitialValue != null)
                oSI.CellValue = oInitialValue;
        }
       
        #endregion // Events and Methods Used Internally

        #region Event Handling - called from within final derived class (BoundGrid)

        /// <summary>
        /// Read-only cells return before anything is saved; grid_CurrentCellDeactivated returns for
        /// them too, so the saved colour and interior are used only for editable cells.
        /// </summary>
        protected void grid_CurrentCellActivating( object sender, GridCurrentCellActivatingEventArgs e )
        {
            GridStyleInfo oSI = this[e.RowIndex, e.ColIndex];
            var oBinding = oSI.Tag as GridCellBinding;

            if (oSI.ReadOnly)
            {
                // read-only cells are not customized
                return;
            }
            // A single saved colour and interior pair is enough because only one cell is current
            // at a time; the next deactivation restores from it.
            m_oSavedBackColor = oSI.BackColor;
            m_oSavedInterior = oSI.Interior;

            oSI.BackColor = StylePreferences.GridActiveCellBackColor;
         
            if (oBinding == null)
                return;

            // Cleared only when a bound cell activates, so string validation resumes for the new
            // cell.
            m_bIsDeactivating = false;
            
            oBinding.Activate( oSI );
        }

        /// <summary>
        /// Text validation goes through the binding, and cancelling keeps the editor open on the
        /// invalid text.
        /// </summary>
        protected void grid_CurrentCellValidateString( object sender, GridCurrentCellValidateStringEventArgs e )
        {
            if (m_bIsDeactivating)
                return;
            var oSI = this[CurrentCell.RowIndex, CurrentCell.ColIndex];
            GridCellBinding oBinding = GetBinding( CurrentCell.RowIndex, CurrentCell.ColIndex );
            if (oBinding == null)
                return;
            if (! oBinding.ValidateString( oSI, e.Text ))
                e.Cancel = true;
        }

        protected void grid_CurrentCellDeactivating( object sender, CancelEventArgs e )
        {
            m_bIsDeactivating = true;
        }

        /// <summary>
        /// Any open formula popup is closed and its edit accepted before the cell's colours are
        /// restored.
        /// </summary>
        protected void grid_CurrentCellDeactivated( object sender, GridCurrentCellDeactivatedEventArgs e )
        {
            CloseAnyFormulaPopup( true );

            GridStyleInfo oSI = this[e.RowIndex, e.ColIndex];
            if (oSI.ReadOnly)
            {
                // read-only cells are not customized
                return;
            }

            var oBinding = oSI.Tag as GridCellBinding;
            // restore the original backcolor
            oSI.BackColor = oBinding != null && oBinding.IsFormulaBinding && !( oBinding is FormulaTextCellBinding )
                ? oBinding.NeedsPopupFormulaEditor
                    ? StylePreferences.GridFormulaCellBackColor
                    : StylePreferences.GridNormalCellBackColor
                : m_oSavedBackColor;

            // Only restore the saved interior if the cell is not bound or isn't a formula.
            // This prevents a member of a group of mutually exclusive radio buttons from being painted the "deselected" color.
            if (oBinding == null || !oBinding.IsFormulaBinding) oSI.Interior = m_oSavedInterior;

            if (oBinding == null)
                return;

            oBinding.Deactivate( oSI );
        }

        /// <summary>
        /// Forwards every edit change in the current cell to its binding.
        /// </summary>
        private void grid_CurrentCellChanged(object oSender, EventArgs e)
        {
            var oSI = this[CurrentCell.RowIndex, CurrentCell.ColIndex];
            GridCellBinding oBinding = GetBinding( CurrentCell.RowIndex, CurrentCell.ColIndex );
            if (oBinding == null)
                return;
            oBinding.Changed( oSI );
        }

        /// <summary>
        /// The binding decides whether leaving the cell is allowed by setting Cancel on e.
        /// </summary>
        protected override void OnCurrentCellValidating( CancelEventArgs e )
        {
            GridCellBinding oBinding = GetBinding( CurrentCell.RowIndex, CurrentCell.ColIndex );
            if (oBinding == null)
                return;
            oBinding.Validate( CurrentCell, e );
        }

        private void grid_Click( object oSender, EventArgs e )
        {
            // this handler is needed for when user clicks on a non-activeable cell
            // need to manually deactivate the current cell (otherwise cannot squash a row)
            if (CurrentCell == null)
                return;

            // Click carries no coordinates, so the cursor position is converted to client space
            // and then to a cell.
            int ixRow, ixCol;
            Point ptMouse = PointToClient( Cursor.Position );
            PointToRowCol( ptMouse, out ixRow, out ixCol );
            if (!this[ixRow, ixCol].Enabled)
            {
                // Moving to (-1, -1) leaves no current cell, which ends any drag or edit on the
                // previous one.
                if (ixRow != CurrentCell.RowIndex || ixCol != CurrentCell.ColIndex)
                    CurrentCell.MoveTo( -1, -1 );
            }
        }

        private void grid_CellClick( object sender, GridCellClickEventArgs e )
        {
            HandleCellClick( e.RowIndex, e.ColIndex, e.MouseEventArgs );
        }

        /// <summary>
        /// Pending edits in the current cell are confirmed first; if they are rejected, the button
        /// click is dropped.
        /// </summary>
        private void grid_CellButtonClicked( object sender, GridCellButtonClickedEventArgs e )
        {
            if (!ConfirmCurrentChanges( e.RowIndex, e.ColIndex ))
                return;
            var oSI = this[e.RowIndex, e.ColIndex];
            var oBinding = oSI.Tag as GridCellBinding;
            if (oBinding == null)
                return;
            oBinding.Clicked( oSI, e.ButtonIndex );
        }

        private void grid_CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e)
        {
            GridStyleInfo oSI = this[CurrentCell.RowIndex, CurrentCell.ColIndex];
            var oBinding = oSI.Tag as GridCellBinding;
            if (oBinding == null)
                return;
            // Sums column widths up to the column before the current one and row heights through
            // the current row, giving the cell's left edge and bottom edge; widths of 20, 50 and
            // 60 before column 3 give x = 130.
            int x = Model.ColWidths.GetTotal(0, CurrentCell.ColIndex-1);
            int y = Model.RowHeights.GetTotal(0, CurrentCell.RowIndex);
            // When the binding shows its own drop-down, it returns true and the grid's built-in
            // one is cancelled.
            if (oBinding.DropDown(x, y))
                e.Cancel = true;
        }

        private void grid_CurrentCellCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            GridStyleInfo oSI = this[CurrentCell.RowIndex, CurrentCell.ColIndex];
            var oBinding = oSI.Tag as GridCellBinding;
            if (oBinding == null)
                return;
            // Only a drop-down closed with Done passes the selection to the binding; other close
            // types are ignored.
            if (e.PopupCloseType == PopupCloseType.Done)
                oBinding.DropDownSelected(oSI, CurrentCell);
        }

        /// <summary>
        /// The editing control gets a MouseClick handler while it has focus, so clicks inside an
        /// active editor also reach HandleCellClick.
        /// </summary>
        protected override void OnCurrentCellControlGotFocus(ControlEventArgs e)
        {
            base.OnCurrentCellControlGotFocus( e );
            e.Control.MouseClick += currentCellControl_MouseClick;
        }

        protected override void OnCurrentCellControlLostFocus(ControlEventArgs e)
        {
            base.OnCurrentCellControlLostFocus( e );
            // Unsubscribing on focus loss keeps a control from collecting duplicate handlers over
            // repeated focus changes.
            e.Control.MouseClick -= currentCellControl_MouseClick;
        }

        private void currentCellControl_MouseClick(object sender, MouseEventArgs e)
        {
            HandleCellClick(CurrentCell.RowIndex, CurrentCell.ColIndex, e);
        }

        /// <summary>
        /// The base toggle runs first; HandleCheckboxClick may then cancel it and open the formula
        /// editor.
        /// </summary>
        protected override void OnCheckBoxClick(GridCellClickEventArgs e)
        {
            base.OnCheckBoxClick(e);
            HandleCheckboxClick(e); 
        }

        /// <summary>
        /// Only checkbox bindings handle keys here. '=' opens the formula editor when formulas are
        /// enabled and a holder exists, and a space is swallowed when the cell needs the popup
        /// editor so it cannot be toggled directly.
        /// </summary>
        public override void OnCurrentCellKeyPress(KeyPressEventArgs e)
        {
            base.OnCurrentCellKeyPress( e );
            GridStyleInfo oSI = this[CurrentCell.RowIndex, CurrentCell.ColIndex];
            var oBinding = oSI.Tag as CheckBoxCellBinding;
            if (oBinding == null)
                return;

            if (e.KeyChar == '=' && s_bFormulasEnabled && oBinding.FormulaHolder != null)
            {
                e.Handled = true;
                oBinding.ShowFormulaEditor( oSI );
            }
            else if (e.KeyChar == ' ' && oBinding.NeedsPopupFormulaEditor)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The binding may reject the accepted value by cancelling e.
        /// </summary>
        protected override void OnCurrentCellAcceptedChanges(CancelEventArgs e)
        {
            var oBinding = this[CurrentCell.RowIndex, CurrentCell.ColIndex].Tag as GridCellBinding;
            if (oBinding != null)
            {
                oBinding.ValidateAcceptedValue( CurrentCell, e );
            }
        }

        private void grid_ClipboardPaste( object sender, GridCutPasteEventArgs e )
        {
            // the default behavior did not seem useful but the override is required to prevent the base class from
            // doing nothing and ignoring other bound cells on the grid.
        }

        private void grid_ClipboardCopy( object sender, GridCutPasteEventArgs e )
        {
            // * if part of a cell is selected and copied, the default behavior was to put the entire cell contents
            //   on the clipboard, even though the part that was selected is just a substring of the entire displayed
            //   cell value; so here we make the distinction between several scenarios for copying contents.
            string sContent = string.Empty;
            // The && operators group first, so single-cell text comes from the editor either when
            // nothing is selected or when editing with at most one cell selected.
            GridRangeInfo oRange = Selections.Ranges.ActiveRange;

            if (oRange.IsEmpty || GetCurrentCell().IsEditing && oRange.Height == 1 && oRange.Width <= 1)
            {
                sContent = GetCurrentCellCutCopyText();
            }
            else
            {
                // A whole-row selection copies columns 1 to ColCount. Cells are tab-separated
                // within a row and every row ends in CRLF, so a 2x2 range gives
                // "a\tb\r\nc\td\r\n".
                int ixFirstCol = oRange.IsRows ? 1 : oRange.Left;
                int ixLastCol = oRange.IsRows ? ColCount : oRange.Right;
                for (int iRow = oRange.Top; iRow <= oRange.Bottom; iRow++)
                {
                    for (int iCol = ixFirstCol; iCol <= ixLastCol; iCol++)
                    {
                        sContent += this[iRow, iCol].Text;
                        if (iCol != oRange.Right)
                            sContent += "\t";
                    }
                    sContent += "\r\n";
                }
            }

            // Setting Handled and Result stops the grid from overwriting the clipboard with its
            // own copy.
            Clipboard.SetDataObject(new DataObject(sContent));

            // don't let base class handle this event
            e.Handled = true;
            e.Result = true;
        }

        /// <summary>
        /// Only the first range of the cut is cleared. Each editable bound cell gets a null pushed
        /// to its source and is then pulled again, so the cell shows what the source holds
        /// afterwards.
        /// </summary>
        private void grid_ClipboardCut( object sender, GridCutPasteEventArgs e )
        {
            CutPaste.Copy(); // call the standard routine to put the stuff on the clipboard
            e.Handled = true; // don't want the base class to do the goofy delete as well

            if (e.RangeList.Count < 1)
                return;

            // clear out any bound cells by pushing a null
            GridRangeInfo oRange = e.RangeList[0];
            for( int ixCol = oRange.Left; ixCol <= oRange.Right; ixCol++ )
                for( int ixRow = oRange.Top; ixRow <= oRange.Bottom; ixRow++ )
                {
                    GridStyleInfo oSI = this[ixRow, ixCol];
                    var oBinding = oSI.Tag as GridCellBinding;
                    if (!oSI.ReadOnly && oBinding != null && oBinding.IsBound)
                    {
                        // clear out the value, but don't reset its original cell type, provider, etc.
                        RefreshBinding( ixRow, ixCol, null );
                        RefreshBinding( ixRow, ixCol );
                    }
                }
        }

        /// <summary>
        /// Editors that are text boxes yield only their selected text; other renderers yield their
        /// whole control text or value, and no current cell yields an empty string.
        /// </summary>
        private string GetCurrentCellCutCopyText()
        {
            GridCurrentCell oCell = CurrentCell;
            if ( oCell != null)
            {
                GridCellRendererBase oCR = oCell.Renderer;
                if (oCR.Control is GridOriginalTextBoxControl)
                    return ((GridOriginalTextBoxControl) oCR.Control).SelectedText;
                if (oCR.Control is GridTextBoxControl)
                    return ((GridTextBoxControl) oCR.Control).SelectedText;
                if (oCR.HasControlText)
                    return oCR.ControlText;
                if (oCR.HasControlValue)
                    return oCR.ControlValue.ToString();
            }
            return string.Empty;
        }

        protected override void OnPasteCellText(GridPasteCellTextEventArgs e)
        {
            // the Text property is the char string that the grid will display
            // the grid control passes its text through the associated cell type, so we need to do a bit of a
            // song and dance here to try and conform to the grid rules.
            base.OnPasteCellText (e);
            // When the grid's own text conversion has already rejected the text, the binding is
            // not consulted.
            if (e.Cancel)
                return;

            //let the binding try and interpret it as well, and if it still can't understand, beep and fail
            GridStyleInfo oSI = e.Style;
            var oBinding = GetBinding(e.RowIndex, e.ColIndex);
            if (oBinding == null)
                return;

            // need to validate the string differently to include the "N/A" default
            if( !oBinding.ValidateString( oSI, e.Text ) )
            {
                e.Cancel = true;
                return;
            }

            try
            {
                // if the cell is currently being edited, need to end edit so the "raw" text
                // can be written to the control's value
                if (CurrentCell.IsEditing)
                    CurrentCell.EndEdit();

                // Setting Text runs the grid's conversion and stores the result in CellValue,
                // which SaveValue then hands to the binding.
                oSI.Text = e.Text; // have the binding interpret the string (e.g. in polar mode)

                if( CurrentCell.RowIndex == oSI.CellIdentity.RowIndex && CurrentCell.ColIndex == oSI.CellIdentity.ColIndex &&  CurrentCell.Renderer is GridTextBoxCellRenderer)
                    ( ( GridTextBoxCellRenderer ) CurrentCell.Renderer ).TextBox.Text = e.Text;  // also write the text directly to the control for display

                oBinding.SaveValue( oSI, oSI.CellValue); // store the value back in the database

                // The text written back comes from the re-pulled value, so the display matches
                // what the source actually holds.
                e.Text = oSI.GetText( oBinding.Pull() ); // write the display text back out to the cell 
                                                         // (usually this doesn't change, but sometimes it will)
            }
            catch( Exception )
            {
                // couldn't do anything with it, so error
                SystemSounds.Beep.Play();
                e.Cancel = true;
            }
        }

        #endregion // Event Handling

        #region Common Code for Event Handling

        /// <summary>
        /// With Done, the edited formula is committed with the panel's units scale and the hints
        /// refreshed. Any other close restores the Backup taken when the bar opened. The current
        /// cell is then cleared.
        /// </summary>
        protected virtual void formulaBar_CloseUp( object sender, PopupClosedEventArgs e )
        {
            var oSI = m_oCurrentFormulaBindingCell;
            var oBinding = (GridCellBinding) oSI.Tag;
            if (e.PopupCloseType == PopupCloseType.Done)
            {
                string sFormula = m_oFormulaBarPanel.EditableFormula;
                oBinding.CommitFormula(sFormula, m_oFormulaBarPanel.UnitsScale, oSI);
                UpdateFormulaHints( oSI );
            }
            else
            {
                // if they canceled, restore
                oBinding.FormulaHolder.Restore();
            }
            m_bFormulaPanelShowing = false;
            CurrentCell.MoveTo( -1, -1 );
        }

        private void formulaVectorPanel_CloseUp( object sender, PopupClosedEventArgs e )
        {
            // Relies on the current row not changing while the panel is open; the right cell is
            // the saved left column plus one.
            GridStyleInfo oSI_L = this[CurrentCell.RowIndex, m_iSavedLeftColumn];
            GridStyleInfo oSI_R = this[CurrentCell.RowIndex, m_iSavedLeftColumn + 1];
            var oBindingL = ( GridCellBinding ) oSI_L.Tag;
            var oBindingR = ( GridCellBinding ) oSI_R.Tag;
            if (e.PopupCloseType == PopupCloseType.Done)
            {
                // manually reset the formulas in the bindings, otherwise any formulas that are
                // not in the formula panel (e.g. to the other side) will continue to use the
                // latest formulas
                m_oCurrentVector.DisplayMode = m_eDisplayMode;
                // Both halves are rebound to the vector's current holders and refreshed before
                // change events fire, so listeners see updated cells.
                oBindingL.SetFormulaHolder( m_oCurrentVector.FormulaHolder1 );
                oBindingR.SetFormulaHolder( m_oCurrentVector.FormulaHolder2 );
                RefreshBinding( CurrentCell.RowIndex, m_iSavedLeftColumn );
                RefreshBinding( CurrentCell.RowIndex, m_iSavedLeftColumn + 1 );
                oBindingL.FireIfChanged( oSI_L, m_oCurrentVector.OldValue1, m_oCurrentVector.NewValue1 );
                oBindingR.FireIfChanged( oSI_R, m_oCurrentVector.OldValue2, m_oCurrentVector.NewValue2 );
            }
            else
            {
                // if they canceled, restore
                m_oCurrentVector.DisplayMode = m_eDisplayMode;
                // The vector's display mode is reset before Restore, and the bindings are rebound
                // to the restored holders.
                m_oCurrentVector.Restore();
                oBindingL.SetFormulaHolder( m_oCurrentVector.FormulaHolder1 );
                oBindingR.SetFormulaHolder( m_oCurrentVector.FormulaHolder2 );
            }

            m_oCurrentVector = null;
            m_bFormulaVectorPanelShowing = false;
            CurrentCell.MoveTo( -1, -1 );
        }

        /// <summary>
        /// If somebody hits ALT-TAB while editing, any open formula popup is closed
        /// without accepting the edit.
        /// </summary>
        private void TopLevel_Deactivate(object sender, EventArgs e)
        {
            // Form.ActiveForm is null when no form of the application is active, so switching to
            // another application closes the popup without accepting it.
            if (Form.ActiveForm == null)
            {
                CloseAnyFormulaPopup( false ); // if somebody hits ALT-TAB, we don't want an error message
            }
        }

        /// <summary>
        /// Returns at once when the target is already the current cell in the selected row.
        /// Otherwise pending edits must be confirmed, and the edit ends before the current cell
        /// moves to the target.
        /// </summary>
        protected bool ConfirmCurrentChanges(int ixRow, int ixCol)
        {
            if (CurrentCell.RowIndex == ixRow && CurrentCell.ColIndex == ixCol && ixRow == SelectedRow)
                return true;

            if (! CurrentCell.ConfirmChanges())
                return false;

            CurrentCell.EndEdit();
            CurrentCell.MoveTo( ixRow, ixCol );
            return true;
        }

        /// <summary>
        /// Editing is refused when the cell or the grid model is read-only. Vector holders open the
        /// vector panel unless this grid is itself inside a FormulaVectorPanel, which keeps vector
        /// panels from nesting.
        /// </summary>
        internal virtual void ShowFormulaEditor(GridStyleInfo oSI, FormulaHolderBase oFormulaHolder)
        {
            if (oSI.ReadOnly || oSI.GetGridModel().ReadOnly)
                return;
 
            m_oCurrentFormulaBindingCell = oSI;

            if (oFormulaHolder is IFormulaHolderVector && !(Parent is FormulaVectorPanel))
                BasicShowVectorFormulaEditor( oSI, ( IFormulaHolderVector ) oFormulaHolder );
            else
                BasicShowFormulaBar( oSI, oFormulaHolder );
        }

        /// <summary>
        /// Only the first bar is created; later calls reuse it. The holder is backed up before
        /// showing so a cancel can restore it, and focus is requested through BeginInvoke so it is
        /// applied after the popup is shown.
        /// </summary>
        protected void BasicShowFormulaBar( GridStyleInfo oSI, FormulaHolderBase oFormulaHolder )
        {
            if (m_bFormulaPanelShowing)
                return;
            m_bFormulaPanelShowing = true;

            if (m_oFormulaBarPanel == null)
            {
                m_oFormulaBarPanel = new FormulaBarPanel();
                m_oFormulaBarPanel.PopupContainer.CloseUp += formulaBar_CloseUp;
                HookDeactivateEventHandler();
            }
            m_oFormulaBarPanel.SetFormulaHolder( oFormulaHolder );
            oFormulaHolder.Backup();

            Rectangle rect = RangeInfoToRectangle( GridRangeInfo.Cell( oSI.CellIdentity.RowIndex, oSI.CellIdentity.ColIndex ) );
            m_oFormulaBarPanel.ShowPopup( PointToScreen( new Point( rect.Left + 5, rect.Top + 5 ) ) );
            BeginInvoke( new InvokeDelegate( m_oFormulaBarPanel.Focus ) );
        }

        /// <summary>
        /// Saves the vector, its column and its display mode, then backs up the whole vector before
        /// the panel opens; formulaVectorPanel_CloseUp depends on all four.
        /// </summary>
        protected void BasicShowVectorFormulaEditor( GridStyleInfo oSI, IFormulaHolderVector oFormulaHolder )
        {
            if (m_bFormulaVectorPanelShowing)
                return;

            m_bFormulaVectorPanelShowing = true;

            if (m_oFormulaVectorPanel == null)
            {
                m_oFormulaVectorPanel = new FormulaVectorPanel();
                m_oFormulaVectorPanel.PopupContainer.CloseUp += formulaVectorPanel_CloseUp;
                HookDeactivateEventHandler();
            }

            m_oCurrentVector = oFormulaHolder.ParentVector;
            m_iSavedLeftColumn = oSI.CellIdentity.ColIndex;
            m_eDisplayMode = m_oCurrentVector.DisplayMode;
            m_oCurrentVector.Backup();

            Rectangle rect;
            if (!oFormulaHolder.IsRightSideFormula)
            {
                rect = RangeInfoToRectangle( GridRangeInfo.Cell( oSI.CellIdentity.RowIndex, oSI.CellIdentity.ColIndex ) );
                m_oFormulaVectorPanel.InitPopup( oFormulaHolder, oFormulaHolder.IsLeftSideFormula, oSI );
                m_oFormulaVectorPanel.ShowPopup( PointToScreen( new Point( rect.Left + 5, rect.Top + 5 ) ) );
            }
            else
            {
                // get the other side and get its styleinfo
                var ixRow = oSI.CellIdentity.RowIndex;
                // Decrementing the saved column makes it point to the left cell; a right cell in
                // column 5 anchors the panel at column 4, and close-up uses columns 4 and 5.
                var oSI_R = this[ixRow, --m_iSavedLeftColumn];
                rect = RangeInfoToRectangle( GridRangeInfo.Cell( oSI_R.CellIdentity.RowIndex, oSI_R.CellIdentity.ColIndex ) );
                m_oFormulaVectorPanel.InitPopup( oFormulaHolder, ! oFormulaHolder.IsLeftSideFormula, oSI_R );
                m_oFormulaVectorPanel.ShowPopup( PointToScreen( new Point( rect.Left + 5, rect.Top + 5 ) ) );
            }
        }

        /// <summary>
        /// TopLevelControl must be a Form when the first panel is created, since it is cast without
        /// a check.
        /// </summary>
        private void HookDeactivateEventHandler()
        {
            if (!m_bDeactivateEventHooked)
            {
                m_bDeactivateEventHooked = true;
                ((Form)TopLevelControl).Deactivate += TopLevel_Deactivate;
            }
        }

        /// <summary>
        /// Matches Focus, which returns bool, so it can be queued with BeginInvoke.
        /// </summary>
        private delegate bool InvokeDelegate();
        private Color m_oSavedBackColor;
        private BrushInfo m_oSavedInterior;

        /// <summary>
        /// A right-click on any formula binding also opens the editor. When the editor opens, the
        /// checkbox toggle is cancelled and the row is selected if row selection is enabled.
        /// </summary>
        private void HandleCheckboxClick(GridCellClickEventArgs e)
        {
            var oSI = this[e.RowIndex, e.ColIndex];
            var oBinding = oSI.Tag as GridCellBinding;
            if (oBinding == null)
                return;
            bool doFormulaEditor =  oBinding.NeedsPopupFormulaEditor;
            
            // right click on a checkbox should present the formula editor
            if (e.MouseEventArgs.Button == MouseButtons.Right && oBinding.IsFormulaBinding)
                doFormulaEditor = true;

            if (doFormulaEditor)
            {
                if (RowSelectionMode != EGridRowSelectionMode.Disabled)
                {
                    // select the row when clicking on the cell for visual purposes
                    SelectRow( e.RowIndex );
                }

                ShowFormulaEditor( oSI, oBinding.FormulaHolder );
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Right-clicks always show the context menu; the holder is passed only for formula
        /// bindings while formulas are enabled. Other clicks open the editor for an enabled,
        /// editable checkbox that needs it, or reach the binding with button index -1.
        /// </summary>
        private void HandleCellClick( int ixRow, int ixCol, MouseEventArgs e )
        {
            var oSI = this[ixRow, ixCol];
            var oBinding = oSI.Tag as GridCellBinding;

            // right-click always centers context menu
            if (e.Button == MouseButtons.Right)
            {
                var bCanHaveFormula = oBinding != null && oBinding.IsFormulaBinding && s_bFormulasEnabled;
                ShowPopupContextMenu( oSI, bCanHaveFormula ? oBinding.FormulaHolder : null );
                return;
            }

            // other clicks only need special processing if it is a cell that can have a formula
            if (oBinding == null)
                return;

            // this is basically to do buttonedit and buttoneditcombo but not editable or dropdown list styles present the popup
            if (oBinding is CheckBoxCellBinding && oBinding.NeedsPopupFormulaEditor && oSI.Enabled && !oSI.ReadOnly)
                ShowFormulaEditor( oSI, oBinding.FormulaHolder );
            else
                oBinding.Clicked( oSI, -1 );
        }

        public event PopupContextMenuCreatedEventHandler PopupContextMenuCreated;
        public PopupMenu PopupContextMenu { get { return m_oPopupContextMenu; } }
        public event EventHandler QueryPrepareCopyAllGrid;

        /// <summary>
        /// Item 0 is Copy All and item 1, when formulas are enabled, is Edit Formula. Edit Formula
        /// is enabled only for an editable cell with a holder. The bar's Tag carries the cell, and
        /// item 1's Tag carries the holder.
        /// </summary>
        private void ShowPopupContextMenu(GridStyleInfo oSI, FormulaHolderBase oHolder)
        {
            var oContextMenuBar = new ParentBarItem();
            MenuHelper.AddItem( oContextMenuBar, SR.ContextMenu_CopyAll, contextMenu_CopyAll, null );

            m_oPopupContextMenu = new PopupMenu();
            m_oPopupContextMenu.ParentBarItem = oContextMenuBar;
            oContextMenuBar.Tag = oSI;
            if (FormulasEnabled)
            {
                MenuHelper.AddItem( oContextMenuBar, SR.ContextMenu_EditFormula, ContextMenu_ShowFormulaEditor, null );
                oContextMenuBar.Items[1].Enabled = oHolder != null && oSI.Enabled && !oSI.ReadOnly;
                if (oHolder != null)
                    oContextMenuBar.Items[1].Tag = oHolder;
            }

            // there may have been some items added in the base class for custom context menus
            int ixLastMenuItem = m_oPopupContextMenu.ParentBarItem.Items.Count;
            if (PopupContextMenuCreated != null)
                PopupContextMenuCreated( this, new PopupContextMenuCreatedEventArgs( m_oPopupContextMenu, this,
                    oSI.CellIdentity.RowIndex, oSI.CellIdentity.ColIndex ) );

            // if any items were added, stick a separator just above that index
            if( oContextMenuBar.Items.Count > ixLastMenuItem )
                oContextMenuBar.SeparatorIndices.Add( ixLastMenuItem );

            Rectangle rect = RangeInfoToRectangle( GridRangeInfo.Cell( oSI.CellIdentity.RowIndex, oSI.CellIdentity.ColIndex ) );

            m_oPopupContextMenu.Show( this, new Point( 8 + rect.X, 7 + rect.Y ) );
        }

        /// <summary>
        /// Subscribers get a chance to prepare the grid, called with null event args, before the
        /// helper copies the whole grid.
        /// </summary>
        private void contextMenu_CopyAll(object oSender, EventArgs e)
        {
            // copy the entire grid to clipboard as if user selected all and alt-n
            if (QueryPrepareCopyAllGrid != null)
                QueryPrepareCopyAllGrid( this, null );

            GridClipboardHelper.ClipboardCopy( this );
        }

        /// <summary>
        /// Reads the cell from the menu bar's Tag and the holder from the clicked item's Tag; the
        /// item is enabled only when a holder was stored, so the holder cast has a value.
        /// </summary>
        private void ContextMenu_ShowFormulaEditor( object oSender, EventArgs e )
        {
            ShowFormulaEditor( ( GridStyleInfo ) ( ( BarItem ) m_oPopupContextMenu.ParentBarItem ).Tag,
                ( FormulaHolderBase ) ( ( BarItem ) oSender ).Tag );
        }

        #endregion // Common Code for Event Handling
    }
}
