/*
 * Lets the user enter turns-ratio tests by hand for one winding pair, using three bound grids:
 * test-set details, terminal connections, and one row per test with inputs, results, ratings,
 * notes and delete buttons. The constructor shapes the grids once for the model's apparatus type:
 * InitializeComponent builds them, then InitializeGrid hides columns and fills choice lists, then
 * InitializeLiterals writes the headers. On each resync, the model, winding details and TTR helper
 * are refreshed, results are recalculated and every cell is rebound. Edits and the add and delete
 * buttons come back through CellChanged, which updates the model and may refresh and autosave.
 * Expert-system results arrive through KbProcessResults and are copied into the per-test ratings.
 * DoLayout places the grids whenever a grid or the parent changes size.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Reporting.Services;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.IO;
using CysaRo;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// The panel passes itself to every binding call, every button setup and the expert-system run.
	/// Cell edits and expert results therefore come back to its CellChanged and KbProcessResults
	/// methods.
	/// </summary>
	public class ManualTurnsRatioPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
	{
		#region Inner Classes, Constants, Enums
		// binding rows
		private int s_ixRowTestGrid1  =  5;
		/// <summary>
		/// The windings grid has a banner in row 1, column captions in row 2 and a single data row
		/// 3. The designer hides row 0 and column 0.
		/// </summary>
		protected const int RWINDINGSBNR    =  1;
		protected const int RWINDINGSHDR    =  2;
		protected const int RWINDINGS1ST    =  3;

		/// <summary>
		/// The banner shares column 1 with the manufacturer column. The designer's covered range
		/// stretches it across columns 1 to 3.
		/// </summary>
		protected const int CWINDINGSBNR    =  1;
		protected const int CMFG    =  1;
		protected const int CSERIALNUM    =  2;
		protected const int CACCURACY     =  3;


		/// <summary>
		/// The connections grid has a banner in row 1, ratio-group captions in row 2 and two data
		/// rows, 3 and 4. Each group column holds two connections, one per row.
		/// </summary>
		protected const int RCONNECTIONSBNR  =  1;
		protected const int RCONNECTIONSHDR    =  2;
		protected const int RCONNECTIONS1ST  =  3;

		/// <summary>
		/// All three names refer to column 1: the banner cell, the caption cell and the first
		/// connection column.
		/// </summary>
		protected const int CCONNECTIONSBNR =  1;
		protected const int CCON      =  1;
		protected const int CCON1       =  1;
		/// <summary>
		/// Each ratio group in the connections grid spans two columns and two rows. Group n starts
		/// at column 2n-1.
		/// </summary>
		protected const int CCON2       =  3;
		/// <summary>
		/// The third ratio group covers columns 5 and 6, the last two of the six columns the
		/// designer creates.
		/// </summary>
		protected const int CCON3       =  5;


		/// <summary>
		/// The test-data grid has a banner in row 1 and two header rows. Row 4 holds only the add
		/// button. Tests start at row 5, so test index i sits in row 5 + i.
		/// </summary>
		protected const int RTESTDATABNR  =  1;
		protected const int RTESTDATAHDR1 =  2;
		protected const int RTESTDATAHDR2 =  3;
		protected const int RADD    =  4;
		protected const int RTESTDATA   =  5;

		/// <summary>
		/// Column 1 holds the add button. The designer styles this column invisible, and the resync
		/// restyles it on every row.
		/// </summary>
		protected const int CADDBUTTON  = 1;
		protected const int CTESTDATABNR    = 2;
		/// <summary>
		/// CINPT and CRSLT are the columns of the Inputs and Results group headers. They share
		/// values with CTAP1 and CMINLIMIT, where those groups begin.
		/// </summary>
		protected const int CINPT = 4;
		protected const int CRSLT  =16;
		/// <summary>
		/// Test-data columns fall into groups. The number is in column 2, inputs in 4 to 14,
		/// results in 16 to 23, ratings in 25 to 28, notes in 30 and 31, and delete in 32. Columns
		/// 3, 15, 24 and 29 are 4-pixel gaps between the groups.
		/// </summary>
		protected const int CNUM     =  2;
		protected const int CGAP1    =  3;
		/// <summary>
		/// Input columns are shared between apparatus types. For example, column 7 holds
		/// TapPosition2 for transformers and regulators but WindingTap for a PT or double-bushing
		/// CT.
		/// </summary>
		protected const int CTAP1    =  4;
		protected const int CWINDINGID = 5;
		protected const int CNPV1     =  6;
		protected const int CTAP2     =  7;
		protected const int CNPV2     =  8;
		/// <summary>
		/// The amps and third-tap columns are bound only for cable testers and CTs.
		/// InitializeTestDataGrid hides them for every other type it handles.
		/// </summary>
		protected const int CNPAMPS1 =  9;
		protected const int CTAP3  = 10;
		protected const int CNPAMPS2     = 11;
		/// <summary>
		/// Var is bound and shown only for a voltage regulator.
		/// </summary>
		protected const int CVAR = 12;
		protected const int CCALC = 13;
		protected const int CTESTKV = 14;
		protected const int CGAP2     = 15;
		/// <summary>
		/// The minimum and maximum limit columns start the Results group. InitializeTestDataGrid
		/// always hides them, yet ResyncTestGridToModel binds them on every row.
		/// </summary>
		protected const int CMINLIMIT = 16;
		protected const int CMAXLIMIT= 17;
		protected const int CRATIO1  = 18;
		protected const int CRATIO2  = 19;
		protected const int CRATIO3  = 20;
		/// <summary>
		/// There is one deviation column per ratio column: 21 pairs with 18, 22 with 19 and 23 with
		/// 20.
		/// </summary>
		protected const int CDEVIATION1   = 21;
		protected const int CDEVIATION2   = 22;
		protected const int CDEVIATION3   = 23;
		protected const int CGAP3    = 24;
		protected const int CEXPSYS  = 25;
		protected const int CEXBUTTON= 26;
		protected const int CTESTRATING= 27;
		protected const int CTESTRICON = 28;
		protected const int CGAP4     = 29;
		protected const int CNOTEHDR  = 30;
		protected const int CNOTEBUTTON = 31;
		protected const int CDEL = 32;
		#endregion

		#region Instance attributes

		private StringCollection m_cWindings = new StringCollection();
		/// <summary>
		/// Fixed at construction. It selects which tests, connections, ratio windings and winding
		/// details are read from the model.
		/// </summary>
		private EWindingPairs    m_eWindingPair;
		/// <summary>
		/// Filled once in InitializeWindingsGrid, and only for cable testers, PTs, CTs and
		/// double-bushing CTs. It stays empty for every other type. KbRun compares the stored
		/// accuracy with the same two strings.
		/// </summary>
		private StringCollection m_cAccuracyDesignations = new StringCollection();
		/// <summary>
		/// Replaced on every ResyncGridToModel, so its formula type always follows the latest
		/// winding details.
		/// </summary>
		private LVTTRHelper      m_oLVTTRHelper;
		private string[] aWindings = { LocalizedStrings.SR.EWindingLine_LineToLine, LocalizedStrings.SR.EWindingLine_LineToNeutral };
		/// <summary>
		/// The two empty instances are only placeholders. ResyncGridToModel overwrites both from
		/// the model before they are read.
		/// </summary>
		private WindingDetails   m_HVWindingDetails = new WindingDetails();
		private WindingDetails   m_LVWindingDetails = new WindingDetails();

		/// <summary>
		/// When true, the expert-system column is configured as disabled and KbRun does nothing.
		/// </summary>
		private bool m_bIsVRegulator = false;

		/// <summary>
		/// Owns imageList1 and is disposed together with the panel.
		/// </summary>
		private IContainer components;
		private BoundGrid gridWindings;
		private BoundGrid gridConnections;
		private BoundGrid gridTestData;
		private ImageList imageList1;
		#endregion

		#region Properties
		public WindingDetails HVWindingDetails { get { return m_HVWindingDetails; } set { m_HVWindingDetails = value; } }
		public WindingDetails LVWindingDetails { get { return m_LVWindingDetails; } set { m_LVWindingDetails = value; } }
		public LVTTRHelper TTRHelper { get { return m_oLVTTRHelper; } set { m_oLVTTRHelper = value; } }

		/// <summary>
		/// This is an explicit implementation that only forwards to Control.TopLevelControl.
		/// </summary>
		Control IKbSupport.TopLevelControl { get { return this.TopLevelControl; } }
		#endregion

		#region Constructors
		/// <summary>
		/// Builds a panel that is not a voltage regulator.
		/// </summary>
		public ManualTurnsRatioPanel( EWindingPairs eWindingPair )
			: this( eWindingPair, false )
		{
		}
		/// <summary>
		/// DtaDispatcher.Model must already be set when this runs. All three Initialize*Grid
		/// methods and InitializeLiterals read its ApparatusType while the grids are being shaped.
		/// </summary>
		public ManualTurnsRatioPanel( EWindingPairs eWindingPair, bool bIsVReg )
		{
			m_eWindingPair = eWindingPair;
			m_bIsVRegulator = bIsVReg;
				
			// The designer code must create the grids before InitializeGrid and InitializeLiterals
			// address their cells. InitializeGrid also fills the accuracy choices that the
			// windings grid binds later.
			InitializeComponent();
			InitializeGrid();
			InitializeLiterals();

			// This list holds the line-to-line and line-to-neutral choices in that order.
			m_cWindings.AddRange( aWindings );
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Runs once the panel is shown. From here on, each resize of any grid or of the parent
		/// recomputes the layout.
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );
			ExpandTableBanners( gridConnections );
			ExpandTableBanners( gridWindings );
			ExpandTableBanners( gridTestData );

			// ForceVerticalFitToParent, set in InitializeTestDataGrid, sizes against this parent
			// rather than the panel itself.
			gridTestData.SizingParent = this.Parent;

			// Every grid size change triggers DoLayout. This matters most for the test grid, whose
			// height changes as test rows are added or removed.
			gridWindings.SizeChanged += control_SizeChanged;
			gridConnections.SizeChanged += control_SizeChanged;
			gridTestData.SizeChanged += control_SizeChanged;
			// This assumes the panel already has a parent when it loads. The same parent is used
			// as the test grid's sizing parent above.
			this.Parent.SizeChanged += control_SizeChanged;

			// Tests here are entered by hand, so the run button stays disabled.
			SetRunButtonEnabled( false );
			DoLayout();
		}

		/// <summary>
		/// Shared handler for the three grids and the parent. It ignores its arguments and always
		/// performs a full layout.
		/// </summary>
		private void control_SizeChanged( object sender, EventArgs e )
		{
			DoLayout();
		}

		/// <summary>
		/// implementation for compatibility with IKbSupport interface
		/// </summary>
		public void KbRun()
		{
			// Voltage-regulator panels never run the expert system. This matches the expert column
			// being disabled for them in InitializeTestDataGrid.
			if ( !m_bIsVRegulator && KbRunner.Enabled )
			{
				// This value stays at -99 unless the apparatus is one of the four types below and
				// its accuracy text matches one of the two choices.
				double dAccuracy = -99d;

				// These are the same four types that get the accuracy choice list and the visible
				// accuracy column in the windings grid.
				if ( DtaDispatcher.Model.ApparatusType == EApparatus.CableTester
					|| DtaDispatcher.Model.ApparatusType == EApparatus.PotentialTransformer
					|| DtaDispatcher.Model.ApparatusType == EApparatus.CurrentTransformer
					|| DtaDispatcher.Model.ApparatusType == EApparatus.DoubleBushingCurrentTransformer )
				{
					// Accuracy is stored as the localized choice text, so it is compared with the
					// same strings that filled m_cAccuracyDesignations. For example, 0.3 % becomes
					// 0.003.
					TurnsRatioFields turnsRatioFields = m_oModel.CurrentSessionApparatus.TurnsRatioNameplate.TurnsRatioFields;
					// Design Accuracy (0.3 or 1.2 %)
					if ( turnsRatioFields.Accuracy.Equals( SR.TestPlanDR_AccuracyZeroPointThree ) )
						dAccuracy = 0.003;
					else if ( turnsRatioFields.Accuracy.Equals( SR.TestPlanDR_AccuracyOnePointTwo ) )
						dAccuracy = 0.012;

				}

				// The panel is passed both as the expert-system caller and as the result receiver.
				// Results therefore come back through KbProcessResults. The input is built from
				// the current model, the accuracy derived above and the test list for this winding
				// pair.
				KbRunner.SingletonInstance.RunExpertSystem( this, EKb.Ratio, RatioKbHelper.KbGetInputData<TurnsRatioTest>( m_oModel, -99d, dAccuracy, m_oModel.GetTurnsRatioTestList( m_eWindingPair ) ), this );
			}
		}

		/// <summary>
		/// implementation for compatibility with IKbSupport interface
		/// </summary>
		/// <param name="sOutput"></param>
		public void KbProcessResults( EKb eKBType, string sOutput, object oTag )
		{
			// Only the output text is used; the expert-system type and tag are ignored.
			KbUpdateRatings( sOutput );
		}

		/// <summary>
		/// resyncs "absolutely everything"
		/// </summary>
		protected override void ResyncToModel()
		{
			// The model is fetched again first, so the three grid resyncs and the header text
			// below read the current session rather than one captured earlier.
			m_oModel = DtaDispatcher.Model;

			// Each grid is resynced in turn with the flag set to true. Every resync rebuilds the
			// winding details and TTR helper again.
			ResyncSingleGridToModel( gridWindings, true );
			ResyncSingleGridToModel( gridConnections, true );
			ResyncSingleGridToModel( gridTestData, true );

			// This replaces the winding-ID header set in InitializeLiterals, because the model is
			// only known at resync time.
			gridTestData[ RTESTDATAHDR2, CWINDINGID ].Text = (m_oModel.ApparatusType == EApparatus.CableTester 
				? SR.TestPlanDR_PhaseID : SR.TestPlanDR_WindingID);
			
			// The expert system is asked to run only after all three grids reflect the model.
			TestRunKb( true );
		}

		/// <summary>
		/// Resyncs a single grid
		/// </summary>
		/// <param name="oGrid"></param>
		protected override void ResyncGridToModel( BoundGrid oGrid, bool bResize )
		{
			// The winding details and the TTR helper are rebuilt before each grid resync.
			// ResyncTestGridToModel reads TTRHelper and relies on it matching the current model.
			HVWindingDetails = m_oModel.GetHVWindingDetails( m_eWindingPair );
			// HVWindingDetails is set first because LVTTRHelper needs both sides. The helper is
			// constructed from the pair just read.
			LVWindingDetails = m_oModel.GetLVWindingDetails( m_eWindingPair );
			TTRHelper = new LVTTRHelper( HVWindingDetails, LVWindingDetails );

			// A grid that is none of these three only causes the winding details and helper to be
			// rebuilt.
			if ( oGrid == gridTestData )
				ResyncTestGridToModel( oGrid, bResize );
			else if ( oGrid == gridConnections )
				ResyncConnectionsGridToModel( oGrid, bResize );
			else if ( oGrid == gridWindings )
				ResyncWindingsGridToModel( oGrid, bResize );
		}

		/// <summary>
		/// Releases the designer container, and with it the image list, before the base class
		/// cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Grid methods
		/// <summary>
		/// Binds manufacturer and serial number in data row 3 for every apparatus type. The
		/// accuracy combo is bound only for the four types that use it.
		/// </summary>
		protected void ResyncWindingsGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
			// Manufacturer, serial number and accuracy are all read from the current session
			// apparatus's turns-ratio nameplate.
			TurnsRatioFields turnsRatioFields = m_oModel.CurrentSessionApparatus.TurnsRatioNameplate.TurnsRatioFields;
			oGrid.SetTextBinding( RWINDINGS1ST, CMFG, this, null, turnsRatioFields, "Manufacturer", false );
			oGrid.SetTextBinding( RWINDINGS1ST, CSERIALNUM, this, null, turnsRatioFields, "SerialNumber", false );
			// Accuracy is bound only for the types that show the column. InitializeWindingsGrid
			// hides it for the others.
			switch ( DtaDispatcher.Model.ApparatusType )
			{
				case EApparatus.CableTester:
				case EApparatus.PotentialTransformer:
				case EApparatus.CurrentTransformer:
				case EApparatus.DoubleBushingCurrentTransformer:
					oGrid.SetChoiceListBinding( RWINDINGS1ST, CACCURACY, this, null, turnsRatioFields, "Accuracy", m_cAccuracyDesignations );
					// The value is set explicitly after binding so the combo shows the stored
					// accuracy.
					oGrid.SetCellValue( RWINDINGS1ST, CACCURACY, turnsRatioFields.Accuracy );
					break;

			}
		}

		/// <summary>
		/// Steps run in this order: recalculate results, adjust phase columns, set the voltage
		/// headers, trim the rows, then add and bind one row per test. Binding happens after
		/// recalculation so the cells show fresh calculated, limit and deviation values.
		/// </summary>
		protected void ResyncTestGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
			// This list defines the order of the rows. Test i is bound to grid row 5 + i, and
			// CellChanged's delete relies on the same mapping.
			List<TurnsRatioTest> cTurnRatioTestList = m_oModel.GetTurnsRatioTestList( m_eWindingPair );
			ObsaroRatioCapWindingFields oRatioFields2 = m_oModel.GetObsaroRatioWindings( m_eWindingPair ).DRCapWindingFields;

			// Results are recalculated before any binding, so the calculated, limit and deviation
			// cells show values derived from the current nameplate inputs.
			ObsaroRatioTestPlan oObsaroRatioTestPlan = new ObsaroRatioTestPlan( m_oModel, TTRHelper.TurnsRatioFormulaType() );
			oObsaroRatioTestPlan.RecalculateResults( cTurnRatioTestList, m_eWindingPair, oRatioFields2 );

			// This runs on every resync, after the column hiding done once at initialization. For
			// the ratio, deviation and connection columns it touches, its setting is the one that
			// stays.
			HidePhaseControlsForSinglePhase();

			// The voltage column headers depend on which windings make up the pair, so they are
			// rewritten on every resync.
			SetupWindingColumns( oGrid );

			int ixTurnsRatioRow = s_ixRowTestGrid1;
			// This trims the grid back to the four header rows (banner, two headers, add row)
			// before one row per test is re-added. An empty test list leaves only those four rows.
			gridTestData.RowCount = ( ixTurnsRatioRow - 1 );
			int nRecords = cTurnRatioTestList.Count;

			// update the list of rows in table
			if ( nRecords != 0 )
			{
				// RowCount becomes 4 + nRecords. With 3 tests, data occupies rows 5..7 and nRows
				// is 7.
				int nRows = ( gridTestData.RowCount = gridTestData.RowCount + nRecords );
				// The add-button column is set to invisible across every row up to the last test.
				gridTestData.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( 1, CADDBUTTON, nRows, CADDBUTTON ) );

				// The gap columns have no content and are styled invisible.
				gridTestData.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( s_ixRowTestGrid1, CGAP1, nRows, CGAP1 ) );
				gridTestData.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( s_ixRowTestGrid1, CGAP2, nRows, CGAP2 ) );
				gridTestData.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( s_ixRowTestGrid1, CGAP3, nRows, CGAP3 ) );

				gridTestData.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( s_ixRowTestGrid1, CGAP4, nRows, CGAP4 ) );

				// Number cells get the standard style from the first data row down to the last
				// test row.
				gridTestData.SetBaseStyle( EGridBaseStyle.Standard, GridRangeInfo.Cells( s_ixRowTestGrid1, CNUM, nRows, CNUM ) );
					

				// The calculated-ratio cells only get the standard style when the helper reports a
				// defined formula type.
				if ( TTRHelper.TurnsRatioFormulaType() != ETTRRatioType.Undefined )
				{
					// With an undefined formula type, the calculated-ratio cells keep whatever
					// style they had before, but are still bound below.
					gridTestData.SetBaseStyle( EGridBaseStyle.Standard, GridRangeInfo.Cells( s_ixRowTestGrid1, CCALC, nRows, CCALC ) );
				}

				gridTestData.SetBaseStyle( EGridBaseStyle.Standard, GridRangeInfo.Cells( s_ixRowTestGrid1, CNOTEBUTTON, nRows, CNOTEBUTTON ) );
				// The tester-rating column uses the exclusive combo style on every data row.
				gridTestData.SetBaseStyle( EGridBaseStyle.ComboExclusive, GridRangeInfo.Cells( s_ixRowTestGrid1, CTESTRATING, nRows, CTESTRATING ) );

				// Test numbers are 1-based for display. The first test shows 1 in row 5.
				int nTestNum = 0;

				foreach ( TurnsRatioTest oTestData in cTurnRatioTestList )
				{
					RatioFields oRF = oTestData.RatioFields;
					nTestNum++;

					gridTestData[ ixTurnsRatioRow, CNUM ].Text = nTestNum.ToString();

					// Each apparatus binds only the input columns that InitializeTestDataGrid
					// leaves visible for it. A CT binds amps to CNPAMPS1/CNPAMPS2 with its tap in
					// CTAP3. A PT or double-bushing CT binds volts with its tap in CTAP2.
					switch ( DtaDispatcher.Model.ApparatusType )
					{
						// Power and dry-type transformers bind the tap position and nameplate
						// voltage for both windings in columns 4 to 8.
						case EApparatus.TwoWindingTransformer:
						case EApparatus.PowerTransformer3:
						case EApparatus.PowerTransformer3Phase:
						case EApparatus.PowerTransformer3PhaseBank:
						case EApparatus.DryTypeTransformer:
							{
								oGrid.SetTextBinding( ixTurnsRatioRow, CTAP1, this, null, oRF, "TapPosition1", false );
								oGrid.SetDecimalBinding( ixTurnsRatioRow, CNPV1, this, null, oRF, "NPVolt1", "0.0" );
								oGrid.SetTextBinding( ixTurnsRatioRow, CTAP2, this, null, oRF, "TapPosition2", false );
								oGrid.SetDecimalBinding( ixTurnsRatioRow, CNPV2, this, null, oRF, "NPVolt2", "0.0" );
							}
							break;
						case EApparatus.CableTester:
						case EApparatus.CurrentTransformer:
							{
								oGrid.SetTextBinding( ixTurnsRatioRow, CWINDINGID, this, null, oRF, "WindingId", false );
								oGrid.SetDecimalBinding( ixTurnsRatioRow, CNPAMPS1, this, null, oRF, "NPAmp1", "0.0" );
								oGrid.SetTextBinding( ixTurnsRatioRow, CTAP3, this, null, oRF, "WindingTap", false );
								oGrid.SetDecimalBinding( ixTurnsRatioRow, CNPAMPS2, this, null, oRF, "NPAmp2", "0.0" );
							}
							break;
						case EApparatus.PotentialTransformer:
						case EApparatus.DoubleBushingCurrentTransformer:
							{
								oGrid.SetTextBinding( ixTurnsRatioRow, CWINDINGID, this, null, oRF, "WindingId", false );
								oGrid.SetDecimalBinding( ixTurnsRatioRow, CNPV1, this, null, oRF, "NPVolt1", "0.0" );
								oGrid.SetTextBinding( ixTurnsRatioRow, CTAP2, this, null, oRF, "WindingTap", false );
								oGrid.SetDecimalBinding( ixTurnsRatioRow, CNPV2, this, null, oRF, "NPVolt2", "0.0" );
							}
							break;

						// A voltage regulator binds only the second tap and voltage plus Var.
						// CTAP1 and CNPV1 stay unbound for it.
						case EApparatus.VoltageRegulator:
							{
								oGrid.SetTextBinding( ixTurnsRatioRow, CTAP2, this, null, oRF, "TapPosition2", false );
								oGrid.SetDecimalBinding( ixTurnsRatioRow, CNPV2, this, null, oRF, "NPVolt2", "0.0" );
								oGrid.SetTextBinding( ixTurnsRatioRow, CVAR, this, null, oRF, "VarManual", false );
							}
							break;
					}

					// result columns
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CCALC, this, null, oRF, "CalculatedRatio", "0.000" );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CTESTKV, this, null, oRF, "RequestedTestkV", "0.000" );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CMINLIMIT, this, null, oRF, "MinLimit", "0.000" );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CMAXLIMIT, this, null, oRF, "MaxLimit", "0.000" );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CRATIO1, this, null, oRF, "Ratio1", "0.000" );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CRATIO2, this, null, oRF, "Ratio2", "0.000" );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CRATIO3, this, null, oRF, "Ratio3", "0.000" );
					// Deviation cells are restyled per row because rows past the designer's row 13
					// have no style of their own.
					gridTestData.SetBaseStyle( EGridBaseStyle.Standard, GridRangeInfo.Cells( ixTurnsRatioRow, CDEVIATION1, ixTurnsRatioRow, CDEVIATION3 ) );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CDEVIATION1, this, null, oRF, "Deviation1", "0.000" );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CDEVIATION2, this, null, oRF, "Deviation2", "0.000" );
					oGrid.SetDecimalBinding( ixTurnsRatioRow, CDEVIATION3, this, null, oRF, "Deviation3", "0.000" );

					// user rating for test
					SetupRatingCells( oGrid, ixTurnsRatioRow, CEXPSYS, oRF );

					// setup the inline-note constructs
					SetupInlineNoteCells( oGrid, ixTurnsRatioRow, CNOTEHDR, CNOTEBUTTON, oRF );

					// setup the delete button
					SetDeleteButtons( ixTurnsRatioRow, ixTurnsRatioRow, CDEL, oGrid, SR.TestPlan_DeleteTest, "DROP" );

					// Keeps the grid row in step with the test list, so the next test lands one
					// row lower.
					ixTurnsRatioRow++;
				}
			}
		}

		/// <summary>
		/// Binds the twelve connection combos of this winding pair. The choice list depends on the
		/// apparatus type.
		/// </summary>
		protected void ResyncConnectionsGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
			ConnectionFields oFields = DtaDispatcher.Model.GetTurnsRatioConnections( m_eWindingPair ).ConnectionFields;
			StringCollection oList = null;

			switch ( DtaDispatcher.Model.ApparatusType )
			{
				case EApparatus.CableTester:
					// A cable tester picks from terminal numbers 1 to 6. A double-bushing CT gets
					// an empty choice list. Any other apparatus type leaves oList null.
					oList = new StringCollection { "1", "2", "3", "4", "5", "6" };
					break;
				case EApparatus.TwoWindingTransformer:
				case EApparatus.PowerTransformer3:
				case EApparatus.PowerTransformer3Phase:
				case EApparatus.PowerTransformer3PhaseBank:
				case EApparatus.VoltageRegulator:
				case EApparatus.PotentialTransformer:
				case EApparatus.CurrentTransformer:
				case EApparatus.DryTypeTransformer:
					oList = DtaDispatcher.Model.CurrentSessionBushingDesignationsCollection();
					break;
				case EApparatus.DoubleBushingCurrentTransformer:
					oList = new StringCollection();
					break;
			}
			// The twelve connections fill rows 3 and 4 column by column. Connection1/2 go in
			// column 1, 3/4 in column 2, and so on up to 11/12 in column 6.
			oGrid.SetChoiceListBinding( RCONNECTIONS1ST, CCON1, this, null, oFields, "Connection1", oList );
			// After each binding, the stored value is written into the cell so the combo shows it
			// even if it is not one of the current choices.
			oGrid.SetCellValue( RCONNECTIONS1ST, CCON1, oFields.Connection1 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST+1, CCON1, this, null, oFields, "Connection2", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST+1, CCON1, oFields.Connection2 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST, CCON1+1, this, null, oFields, "Connection3", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST, CCON1+1, oFields.Connection3 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST+1, CCON1+1, this, null, oFields, "Connection4", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST+1, CCON1+1, oFields.Connection4 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST, CCON2, this, null, oFields, "Connection5", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST, CCON2, oFields.Connection5 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST+1, CCON2, this, null, oFields, "Connection6", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST+1, CCON2, oFields.Connection6 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST, CCON2+1, this, null, oFields, "Connection7", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST, CCON2+1, oFields.Connection7 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST+1, CCON2+1, this, null, oFields, "Connection8", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST+1, CCON2+1, oFields.Connection8 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST, CCON3, this, null, oFields, "Connection9", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST, CCON3, oFields.Connection9 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST+1, CCON3, this, null, oFields, "Connection10", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST+1, CCON3, oFields.Connection10 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST, CCON3+1, this, null, oFields, "Connection11", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST, CCON3+1, oFields.Connection11 );

			oGrid.SetChoiceListBinding( RCONNECTIONS1ST+1, CCON3+1, this, null, oFields, "Connection12", oList );
			oGrid.SetCellValue( RCONNECTIONS1ST+1, CCON3+1, oFields.Connection12 );
		}
		#endregion

		#region ICellChangeListener Members
		/// <summary>
		/// Receives every bound-cell edit and button press from the three grids. sDataMember is
		/// either the bound property name or the "ADD" and "DROP" tags passed to the button setup.
		/// </summary>
		public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{
			// Read before the switch. The delete branch's index and the add branch's count are
			// worked out against this list.
			List<TurnsRatioTest> tavOldTurnsRatioTestList = m_oModel.GetTurnsRatioTestList( m_eWindingPair );
			bool bUpdate = false;
			bool bSave = false;
			switch ( sDataMember )
			{
				case "ADD":
					{
						// The model adds the new test itself. The grid rows only appear once
						// NotifyModelChanged below refreshes the panel.
						DtaDispatcher.Model.AddTurnsRatioTest( m_eWindingPair );
						int nTests = tavOldTurnsRatioTestList.Count;
						// The new row is RTESTDATA + count - 1, which is the last data row only
						// when the count includes the test just added. With 3 tests that gives 5 +
						// 3 - 1 = 7, the third data row.
						int ixNewRow = RTESTDATA + nTests - 1;

						// Focus goes to column 4, the first input column, in the new row.
						gridTestData.CurrentCell.Activate( ixNewRow, CINPT, GridSetCurrentCellOptions.SetFocus );
						bUpdate = true;
					}
					break;

				case "DROP":
					// The row is highlighted before the confirmation dialog, so the user can see
					// which test is meant.
					HighlightRow( gridTestData, ixRow );
					if ( DialogResult.Yes == MessageBox.Show( SR.TestPlanTR_ConfirmDelete, "", MessageBoxButtons.YesNo ) )
					{
						// Data rows start at RTESTDATA, so grid row 5 maps to test index 0 and row
						// 7 to index 2.
						int ixTurnRatioTest = ixRow - RTESTDATA;
						// Cancelling skips this call, and the test list is left unchanged.
						DtaDispatcher.Model.DeleteTurnsRatioTest( ixTurnRatioTest, m_eWindingPair );
					}
					// The refresh is requested whether or not the user confirmed the delete, so
					// the grid is redrawn after the highlight either way.
					bUpdate = true;
					break;

				// Only nameplate and ratio edits trigger a refresh and autosave. Other edits still
				// notify the model, but without an update.
				case "NPVolt1":
				case "NPVolt2":
				case "NPAmp1":
				case "NPAmp2":
				case "CalculatedRatio":
				case "Ratio1":
				case "Ratio2":
				case "Ratio3":
					bUpdate = true;
					bSave = true;
					break;
				default:
					break;
			}
			// This runs for every cell change. bUpdate only decides whether the grids are
			// refreshed.
			NotifyModelChanged( bUpdate );
			// Autosave runs only after the model has been notified, so the saved data includes the
			// change.
			if ( bSave )
			{
				DtaDispatcher.AutoSave();
			}
		}
		#endregion
		
		#region Miscellaneous Methods

		/// <summary>
		/// Only power transformers, voltage regulators and dry-type transformers are checked. Every
		/// other type returns true without inspecting the winding details. On a failed check the
		/// user is warned and sent to the nameplate tab, and false is returned.
		/// </summary>
		private bool HaveWindingConfigurations()
		{
			// Stays false for every type except power transformers, voltage regulators and
			// dry-type transformers.
			bool bCheckWindings = false;
			// Stays null for types the switch does not list. It is only used on the failed-check
			// path.
			Enum eTab = null;

			switch ( m_oModel.ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				case EApparatus.PowerTransformer3:
				case EApparatus.PowerTransformer3Phase:
				case EApparatus.PowerTransformer3PhaseBank:
				case EApparatus.VoltageRegulator:
					eTab = EDtaApparatusTabs.Nameplate;
					bCheckWindings = true;
					break;
				case EApparatus.DryTypeTransformer:
					eTab = EDtaApparatusTabs.DryTypeTransformerNameplate;
					bCheckWindings = true;
					break;
				case EApparatus.PotentialTransformer:
					eTab = EDtaApparatusTabs.PotentialTransformerNameplate;
					break;
				case EApparatus.CurrentTransformer:
					eTab = EDtaApparatusTabs.CurrentTransformerNameplate;
					break;
			}

			if ( bCheckWindings )
			{
				// Any one of the four Undefined values fails the check. For example, a defined HV
				// subtype with an undefined LV rotation still warns.
				if ( HVWindingDetails.WindingSubType == EWindingSubType.Undefined || LVWindingDetails.WindingSubType == EWindingSubType.Undefined
					|| HVWindingDetails.TerminalRotation == ETerminalRotation.Undefined || LVWindingDetails.TerminalRotation == ETerminalRotation.Undefined )
				{
					MessageBox.Show( SR.TestPlan_PhasorDiagramRequired, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					// Opens the nameplate main tab at the apparatus-specific inner tab, so the
					// user can complete the phasor data.
					DtaDispatcher.MainForm.FindInnerTabPanelBySelectors( EDtaMainTabs.Nameplate, eTab, true );
					return ( false );
				}
			}
			return ( true );
		}

		/// <summary>
		/// Only Accuracy is carried over; every other field of the result keeps its default.
		/// </summary>
		private ObsaroRatioCapWindingFields ConvertTurnsRatioFields( TurnsRatioFields oTRFields )
		{
			ObsaroRatioCapWindingFields oDRCWF = new ObsaroRatioCapWindingFields();

			// The accuracy value is passed through as is, without being checked against the choice
			// list.
			oDRCWF.Accuracy = oTRFields.Accuracy;

			return oDRCWF;
		}

		/// <summary>
		/// Power and dry-type transformers are valid only when neither winding is line-to-neutral.
		/// Every other apparatus type requires both windings to be line-to-neutral.
		/// </summary>
		private bool ValidWindingLines( EWindingLine eHVWindingLine, EWindingLine eLVWindingLine )
		{
			// Starts as valid. Only a matching rule for the apparatus type can turn it false.
			bool bReturn = true;

			EApparatus eApparatus = m_oModel.ApparatusType;

			// 1 or 3 phase power transformers
			if ( eApparatus == EApparatus.TwoWindingTransformer || eApparatus == EApparatus.PowerTransformer3 ||
				eApparatus == EApparatus.PowerTransformer3Phase || eApparatus == EApparatus.PowerTransformer3PhaseBank
				|| eApparatus == EApparatus.DryTypeTransformer)
			{
				// For a two-winding transformer, line-to-line on both sides passes, while
				// line-to-neutral on either side fails.
				if ( eHVWindingLine == EWindingLine.LineToNeutral || eLVWindingLine == EWindingLine.LineToNeutral )
				{
					bReturn = false;
				}
			}
			else
			{
				// For a PT, for example, both windings line-to-neutral passes. Line-to-line on
				// either side fails.
				if ( eHVWindingLine != EWindingLine.LineToNeutral || eLVWindingLine != EWindingLine.LineToNeutral )
				{
					bReturn = false;
				}
			}
			return bReturn;
		}
		#endregion

		/// <summary>
		/// handles an update to the GUI from the KB system
		/// </summary>
		/// <param name="sKbOutput"></param>
		private void KbUpdateRatings( string sKbOutput )
		{
			// Empty or whitespace output clears the readouts and leaves the stored ratings as they
			// are.
			if ( string.IsNullOrWhiteSpace( sKbOutput ) )
			{
				DtaDispatcher.KbReadoutsForm.Clear();
				return;
			}

			// Each parsed entry names a test by its 1-based LineNumber. LineNumber 1 maps to index
			// 0 of the list below, so every number must lie between 1 and the test count.
			List<KbOutputInfo> cStatuses = KbOutputInfo.CrackStandardOutput( sKbOutput );
			List<TurnsRatioTest> tavTurnsRatioTestList = m_oModel.GetTurnsRatioTestList( m_eWindingPair );

			// copy over the ratings from the output to the main data structure
			foreach ( KbOutputInfo oresult in cStatuses )
			{
				RatioFields tavRF = tavTurnsRatioTestList[oresult.LineNumber-1].RatioFields;
				// The expert rating and message are written into the model even for tests the
				// tester has not rated yet.
				tavRF.ExpertSystemRating = oresult.Rating;
				tavRF.ExpertSystemMessage = oresult.Message;
				// The expert rating is still stored for rows the tester has not rated yet; those
				// rows are only flagged Ignore before they reach the readouts form.
				if ( tavRF.TesterRating == ETestRatings.NotTestedYet )
				{
					oresult.Ignore = true;
				}
			}
			// Every parsed entry goes to the readouts form, including those flagged Ignore.
			DtaDispatcher.KbReadoutsForm.AddAllEntries( cStatuses, false );

			// call refresh for grid / data while you remember what had been selected
			KbRunner.Enabled = false;
			// The selection is captured before the refresh and reselected by row index afterwards.
			// This assumes the rows keep their positions.
			List<int> cSelected = gridTestData.SelectedRows;
			// KbRunner is disabled around this refresh, so any KbRun reached during it returns
			// without starting another expert-system run.
			NotifyModelChanged( true );
			// put it back
			for ( int idx = 0; idx < cSelected.Count; ++idx )
				gridTestData.SelectRow( cSelected[ idx ] );
			// Turned back on only after the selection is restored, so later edits can start the
			// expert system again.
			KbRunner.Enabled = true;
		}

		#region Methods to create the grids
		/// <summary>
		/// Performs initial creation of the grids
		/// </summary>
		private void InitializeGrid()
		{
			// The windings grid goes first because it fills m_cAccuracyDesignations.
			// ResyncWindingsGridToModel binds the accuracy combo from that list later.
			InitializeWindingsGrid();
			InitializeConnectionsGrid();
			InitializeTestDataGrid();
		}

		private void InitializeWindingsGrid()
		{
			// Updates are batched so the grid repaints once, at EndUpdate.
			gridWindings.BeginUpdate();

			// Hides the built-in header row and column, so the visible grid starts at row 1,
			// column 1, which the layout constants assume.
			gridWindings.Rows.Hidden[0] =
				gridWindings.Cols.Hidden[0] = true;

			// Sizes the grid to its contents, which DoLayout then reads through Width and Bottom.
			gridWindings.ForceGridToExactSize = true;

			// The accuracy list is filled only for the four types that bind it. The six
			// transformer and regulator types hide the column instead. Any other type gets
			// neither.
			switch ( DtaDispatcher.Model.ApparatusType )
			{
				case EApparatus.CableTester:
				case EApparatus.PotentialTransformer:
				case EApparatus.CurrentTransformer:
				case EApparatus.DoubleBushingCurrentTransformer:
					m_cAccuracyDesignations.Add( SR.TestPlanDR_AccuracyZeroPointThree );
					m_cAccuracyDesignations.Add( SR.TestPlanDR_AccuracyOnePointTwo );
					break;
				case EApparatus.TwoWindingTransformer:
				case EApparatus.PowerTransformer3:
				case EApparatus.PowerTransformer3Phase:
				case EApparatus.PowerTransformer3PhaseBank:
				case EApparatus.VoltageRegulator:
				case EApparatus.DryTypeTransformer:
					gridWindings.HideCols[ CACCURACY ] = true;
					break;
				default:
					break;
			}

			gridWindings.EndUpdate();
		}

		private void InitializeConnectionsGrid()
		{
			gridConnections.BeginUpdate();

			// As with the windings grid, hiding row 0 and column 0 lines up the visible cells with
			// the 1-based constants.
			gridConnections.Rows.Hidden[0] =
				gridConnections.Cols.Hidden[0] = true;

			gridConnections.ForceGridToExactSize = true;

			EApparatus eApparatus = DtaDispatcher.Model.ApparatusType;

			// PT and CT hide connection columns 3..6, leaving only the first ratio group.
			if ( eApparatus == EApparatus.PotentialTransformer ||
				eApparatus == EApparatus.CurrentTransformer )
				for ( int ix = CCON2; ix <= CCON3 + 1; ix++ )
				{
					// Runs for ix 3 through 6, the columns of the second and third ratio groups.
					gridConnections.HideCols[ ix ] = true;
				}
			gridConnections.EndUpdate();
		}

		/// <summary>
		/// do layout of table grid - assumes model correctly loaded
		/// </summary>
		private void InitializeTestDataGrid()
		{
			// All column hiding and rating setup happens in one batched update.
			gridTestData.BeginUpdate();

			gridTestData.Rows.Hidden[0] =
				gridTestData.Cols.Hidden[0] = true;

			// Rows 1..4 (banner, two header rows and the add-row button) stay fixed while data
			// rows scroll.
			gridTestData.Rows.FrozenCount = s_ixRowTestGrid1 - 1;

			// signals grid to expand to fill parent - see resizeGrid() function
			gridTestData.ForceVerticalFitToParent = true;

			// add/delete row
			BuildAddaRowButton( s_ixRowTestGrid1 - 1, gridTestData.RowCount, CADDBUTTON, gridTestData, SR.TestPlan_AddTest, "ADD" );

			// add in the lines to be controlled
			switch ( DtaDispatcher.Model.ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				case EApparatus.PowerTransformer3:
				case EApparatus.PowerTransformer3Phase:
				case EApparatus.PowerTransformer3PhaseBank:
				case EApparatus.DryTypeTransformer:
					// Transformers keep their two tap and voltage input pairs. The winding ID,
					// amps, third tap and Var are hidden.
					gridTestData.HideCols[ CWINDINGID ] =
						gridTestData.HideCols[ CNPAMPS1 ] =
						gridTestData.HideCols[ CTAP3 ] =
						gridTestData.HideCols[ CNPAMPS2 ] =
						gridTestData.HideCols[ CVAR ] = true;
					break;
				// A cable tester keeps the winding ID, the amps and the third tap. Test kV is
				// hidden as well as the voltage inputs.
				case EApparatus.CableTester:
					gridTestData.HideCols[ CTAP1 ] =
						gridTestData.HideCols[ CNPV1 ] =
						gridTestData.HideCols[ CTAP2 ] =
						gridTestData.HideCols[ CNPV2 ] =
						gridTestData.HideCols[ CVAR ] =
						gridTestData.HideCols[ CTESTKV ] = true;
					break;
				// A CT also hides the second and third ratio and deviation columns, leaving a
				// single ratio group.
				case EApparatus.CurrentTransformer:
					gridTestData.HideCols[ CTAP1 ] =
						gridTestData.HideCols[ CNPV1 ] =
						gridTestData.HideCols[ CTAP2 ] =
						gridTestData.HideCols[ CNPV2 ] =
						gridTestData.HideCols[ CRATIO2 ] =
						gridTestData.HideCols[ CRATIO3 ] =
						gridTestData.HideCols[ CDEVIATION2 ] =
						gridTestData.HideCols[ CDEVIATION3 ] =
						gridTestData.HideCols[ CVAR ] =
						gridTestData.HideCols[ CTESTKV ] = true;
					break;
				// A PT keeps the winding ID, the voltages and the second tap. Test kV stays
				// visible here, unlike for a CT.
				case EApparatus.PotentialTransformer:
					gridTestData.HideCols[ CTAP1 ] =
						gridTestData.HideCols[ CNPAMPS1 ] =
						gridTestData.HideCols[ CTAP3 ] =
						gridTestData.HideCols[ CNPAMPS2 ] =
						gridTestData.HideCols[ CRATIO2 ] =
						gridTestData.HideCols[ CRATIO3 ] =
						gridTestData.HideCols[ CDEVIATION2 ] =
						gridTestData.HideCols[ CDEVIATION3 ] =
						gridTestData.HideCols[ CVAR ] = true;
					break;
				case EApparatus.DoubleBushingCurrentTransformer:
					gridTestData.HideCols[ CTAP1 ] =
						gridTestData.HideCols[ CNPAMPS1 ] =
						gridTestData.HideCols[ CTAP3 ] =
						gridTestData.HideCols[ CNPAMPS2 ] =
						gridTestData.HideCols[ CVAR ] = true;
					break;
				// A voltage regulator keeps CTAP2, CNPV2 and CVAR visible, which matches the
				// columns it binds during resync.
				case EApparatus.VoltageRegulator:
					gridTestData.HideCols[ CTAP1 ] =
						gridTestData.HideCols[ CNPV1 ] =
						gridTestData.HideCols[ CTAP3 ] =
						gridTestData.HideCols[ CWINDINGID ] =
						gridTestData.HideCols[ CNPAMPS1 ] =
						gridTestData.HideCols[ CNPAMPS2 ] = true;
					break;
			}
			// The limit columns are always hidden even though they are bound for every row.
			gridTestData.HideCols[ CMINLIMIT ] =
				gridTestData.HideCols[ CMAXLIMIT ] = true;

			// Ratings columns are configured from the add row. The expert column is enabled for
			// every apparatus except a voltage regulator.
			ConfigureRatingsColumns( gridTestData, RADD, CEXPSYS, !m_bIsVRegulator );
			// The note columns start at column 30, the same column SetupInlineNoteCells receives
			// for each row.
			ConfigureInlineNotesCells( gridTestData, CNOTEHDR );

			gridTestData.EndUpdate();
		}

		/// <summary>
		/// Set's initial literals
		/// </summary>
		private void InitializeLiterals()
		{
			// Ratio-group captions go in connections row 2, above columns 1, 3 and 5. Each
			// caption's covered range spans its two columns.
			gridConnections[ RCONNECTIONS1ST-1, CCON1 ].Text = SR.TestPlanDR_Ratio(1);
			gridConnections[ RCONNECTIONS1ST-1, CCON2 ].Text = SR.TestPlanDR_Ratio(2);
			gridConnections[ RCONNECTIONS1ST-1, CCON3 ].Text = SR.TestPlanDR_Ratio(3);

			// PT and CT panels show a single ratio group, so only the first ratio and deviation
			// headers get generic labels.
			switch ( DtaDispatcher.Model.ApparatusType )
			{
				case EApparatus.PotentialTransformer:
				case EApparatus.CurrentTransformer:
					gridTestData[ RTESTDATAHDR2, CRATIO1 ].Text = SR.TestPlanDR_RatioLabel;
					gridTestData[ RTESTDATAHDR2, CDEVIATION1 ].Text = SR.TestPlanDR_PercentDeviationLabel;
					break;
				default:
					gridTestData[ RTESTDATAHDR2, CRATIO1 ].Text = SR.TestPlanDR_Ratio(1);
					gridTestData[ RTESTDATAHDR2, CRATIO2 ].Text = SR.TestPlanDR_Ratio(2);
					gridTestData[ RTESTDATAHDR2, CRATIO3 ].Text = SR.TestPlanDR_Ratio(3);
					gridTestData[ RTESTDATAHDR2, CDEVIATION1 ].Text = SR.TestPlanDR_PercentDeviation(1);
					gridTestData[ RTESTDATAHDR2, CDEVIATION2 ].Text = SR.TestPlanDR_PercentDeviation(2);
					gridTestData[ RTESTDATAHDR2, CDEVIATION3 ].Text = SR.TestPlanDR_PercentDeviation(3);
					break;
			}

			// Windings-grid literals overwrite the designer's placeholder texts in rows 1 and 2.
			gridWindings[ RWINDINGSBNR, CWINDINGSBNR ].Text = SR.TestPlanTR_TestSetBanner;
			gridWindings[ RWINDINGS1ST-1, CMFG ].Text = SR.TestPlanTR_Manufacturer;
			gridWindings[ RWINDINGS1ST-1, CSERIALNUM ].Text = SR.TestPlanTR_SerialNum;
			gridWindings[ RWINDINGS1ST-1, CACCURACY ].Text = SR.TestPlanDR_Accuracy;

			gridConnections[ RCONNECTIONSBNR, CCON ].Text = SR.TestPlanDR_ConnectionsBanner;

			// Only the banner text depends on the apparatus type. Its cell, row 1 column 2, is
			// covered across columns 2 to 31.
			if ( DtaDispatcher.Model.ApparatusType == EApparatus.CableTester )
				gridTestData[ RTESTDATABNR, CNUM ].Text = SR.TestPlanCTTR_Banner;
			else
				gridTestData[ RTESTDATABNR, CNUM ].Text = SR.TestPlanTR_Banner;

			// Row 2, the first header row, holds the Inputs and Results group captions above
			// columns 4 and 16.
			gridTestData[ RTESTDATAHDR2-1, CINPT ].Text = SR.TestPlanDR_Inputs;
			gridTestData[ RTESTDATAHDR2-1, CRSLT ].Text = SR.TestPlanDR_Results;
			gridTestData[ RTESTDATAHDR2, CNUM ].Text = SR.TestPlanDR_Num;
			gridTestData[ RTESTDATAHDR2, CWINDINGID ].Text = SR.TestPlanDR_WindingID; // dont forget to override
			gridTestData[ RTESTDATAHDR2, CTAP1 ].Text = SR.TestPlanTR_Tap;
			gridTestData[ RTESTDATAHDR2, CTAP2 ].Text = SR.TestPlanTR_Tap;
			gridTestData[ RTESTDATAHDR2, CNPAMPS1 ].Text = SR.TestPlanDR_NameplateAmps;
			gridTestData[ RTESTDATAHDR2, CTAP3 ].Text = SR.TestPlanDR_Tap;
			gridTestData[ RTESTDATAHDR2, CNPAMPS2 ].Text = SR.TestPlanDR_NameplateAmps;
			gridTestData[ RTESTDATAHDR2, CVAR ].Text = SR.TestPlanDR_Var;
			gridTestData[ RTESTDATAHDR2, CTESTKV ].Text = SR.Common_TestkV;
			gridTestData[ RTESTDATAHDR2, CMINLIMIT ].Text = SR.TestPlanDR_MinLimit;
			gridTestData[ RTESTDATAHDR2, CMAXLIMIT ].Text = SR.TestPlanDR_MaxLimit;
			gridTestData[ RTESTDATAHDR2, CCALC ].Text = SR.TestPlanDR_Cal;

			// The expert and note group headers also go in the first header row, above columns 25
			// and 30.
			InitExpertSectionHeaderLiterals( RTESTDATAHDR1, CEXPSYS, gridTestData, false );
			InitNoteHeaderLiteral( RTESTDATAHDR1, CNOTEHDR, gridTestData );
		}
		#endregion

		#region hiding/showing phases
		private void HidePhaseControlsForSinglePhase()
		{
			// With a single phase, the second and third ratio, deviation and connection columns
			// are hidden.
			bool b3PhaseOrMore = m_oModel.Is3Phase();

			// On a single-phase model, test columns 19, 20, 22 and 23 and connection columns 3 to
			// 6 are hidden. On a three-phase model they are shown again.
			gridTestData.HideCols[ CRATIO2 ] =
				gridTestData.HideCols[ CRATIO3 ] = !b3PhaseOrMore;
			gridTestData.HideCols[ CDEVIATION2 ] =
				gridTestData.HideCols[ CDEVIATION3 ] = !b3PhaseOrMore;
			gridConnections.HideCols[ CCON2 ] = 
				gridConnections.HideCols[ CCON2 + 1 ] = !b3PhaseOrMore;
			gridConnections.HideCols[ CCON3 ] =
				gridConnections.HideCols[ CCON3 + 1 ] = !b3PhaseOrMore;
		}
		#endregion

		private void SetupWindingColumns( BoundGrid oGrid )
		{
			// Both windings are derived from the pair fixed at construction. Only High or Low as
			// the first winding, and Low or Tertiary as the second, change a header.
			EWinding eWindingNum1 = DataModel.GetWinding1FromWindingPair( m_eWindingPair );
			EWinding eWindingNum2 = DataModel.GetWinding2FromWindingPair( m_eWindingPair );

			switch ( eWindingNum1 )
			{
				case EWinding.High:
					oGrid[ RTESTDATAHDR2, CNPV1 ].Text = SR.TestTTR_HVVoltageHeader;
					break;
				case EWinding.Low:
					oGrid[ RTESTDATAHDR2, CNPV1 ].Text = SR.TestTTR_LVVoltageHeader;
					break;
			}
			switch ( eWindingNum2 )
			{
				case EWinding.Low:
					{
						// The only difference for a voltage regulator is that its second-winding
						// voltage header uses the SV label instead of LV.
						if ( m_oModel.ApparatusType == EApparatus.VoltageRegulator )
							oGrid[ RTESTDATAHDR2, CNPV2 ].Text = SR.TestTTR_SVVoltageHeader;
						else
							oGrid[ RTESTDATAHDR2, CNPV2 ].Text = SR.TestTTR_LVVoltageHeader;
					}
					break;
				case EWinding.Tertiary:
					oGrid[ RTESTDATAHDR2, CNPV2 ].Text = SR.TestTTR_TVVoltageHeader;
					break;
			}
		}
		#region Layout Routine
		/// <summary>
		/// This centres both grid rows in the wider of the two. Windings 342 and connections 445
		/// give a minimum of 797. Test data 1715 gives an overall width of 1725, windings left 5 +
		/// 928/2 = 469, test data left 5 + 10/2 = 10, and a panel width of 1735.
		/// </summary>
		private void DoLayout()
		{
			// Layout is suspended so the position and size changes below are applied together.
			this.SuspendLayout();

			// Worked example for a narrow test grid of width 600 with the same top grids: the
			// minimum is 797 and the overall width 807. The windings sit at 5 + 10/2 = 10, the
			// test grid at 5 + 207/2 = 108, and the panel is 817 wide.
			int nMinWidthForPanel = 10 + gridWindings.Width + gridConnections.Width;
			int nOverallWidth = 10 + Math.Max( gridTestData.Width, nMinWidthForPanel );

			// top gap
			gridConnections.Top = gridWindings.Top = 15;
			// Math.Max keeps the offset at 5 or more even if the top row were wider than the
			// overall width.
			gridWindings.Left = 5 + Math.Max( 0, ( nOverallWidth - nMinWidthForPanel ) / 2 );
			gridConnections.Left = 10 + gridWindings.Right;

			gridTestData.Left = 5 + Math.Max( 0, ( nOverallWidth - gridTestData.Width ) / 2 );
			// The test grid starts 10 pixels below whichever top grid reaches lower.
			gridTestData.Top = 10 + Math.Max( gridWindings.Bottom, gridConnections.Bottom );

			// The panel height follows the test grid. That grid fits itself to the parent, so the
			// panel grows and shrinks with the row count.
			this.Height = 5 + gridTestData.Bottom;
			this.Width = 10 + nOverallWidth; // gap on both sides
			this.ResumeLayout( false );
		}
		#endregion

		#region Quick Help logic
		/// <summary>
		/// generates the set of keys appropriate for quick help, from the top of the
		/// class hierarchy to the bottom
		/// </summary>
		protected override string[] QuickHelpKeys( string sDummyParameter )
		{
			// The base keys are built for the TTR section. Slot 1 is then replaced with the
			// nameplate configuration string, or null for apparatus other than power transformers
			// and regulators. The base array must have at least two entries.
			string[] cKeys = base.QuickHelpKeys( "TTR" );

			// Stays null for every apparatus except the four power-transformer types and the
			// voltage regulator.
			string sType = null;

			switch ( m_oModel.ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				case EApparatus.PowerTransformer3:
				case EApparatus.PowerTransformer3Phase:
				case EApparatus.PowerTransformer3PhaseBank:
					// The nameplate is cast to the type that matches the apparatus, so the model's
					// nameplate must really be of that type.
					sType = ((TransformerNameplate)m_oModel.Nameplate).HelpConfigToString();
					break;
				case EApparatus.VoltageRegulator:
					sType = ((VoltageRegulatorNameplate)m_oModel.Nameplate).HelpConfigToString();
					break;
			}

			// Slot 1 is always overwritten, with null for the remaining apparatus types.
			cKeys[1] = sType;

			return cKeys;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Row and column positions set here must agree with the constants above. For example,
		/// ColCount 32 equals CDEL, and the covered header ranges end at row 4.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle16 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle17 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle18 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle19 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle20 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle21 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle22 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle23 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle24 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle25 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle26 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle27 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle28 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle29 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle30 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle31 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle32 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle33 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle34 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle35 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle36 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle37 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle38 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle39 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle40 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle41 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle42 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle43 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle44 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle45 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle46 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle47 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle48 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle49 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle50 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle51 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle52 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle53 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle54 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle55 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle56 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle57 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle58 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle59 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle60 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle61 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle62 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle63 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle64 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle65 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle66 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle67 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle68 = new GridRangeStyle();
			ComponentResourceManager resources = new ComponentResourceManager( typeof( ManualTurnsRatioPanel ) );
			this.gridWindings = new BoundGrid();
			this.gridConnections = new BoundGrid();
			this.gridTestData = new BoundGrid();
			this.imageList1 = new ImageList( this.components );
			((ISupportInitialize)(this.gridWindings)).BeginInit();
			((ISupportInitialize)(this.gridConnections)).BeginInit();
			((ISupportInitialize)(this.gridTestData)).BeginInit();
			this.SuspendLayout();
			// 
			// gridWindings
			// 
			this.gridWindings.ActivateCurrentCellBehavior = GridCellActivateAction.SelectAll | GridCellActivateAction.ClickOnCell;
			this.gridWindings.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.DoNothing;
			this.gridWindings.ColCount = 3;
			this.gridWindings.ColWidthEntries.AddRange( new GridColWidth[] {
				new GridColWidth( 0, 35 ),
				new GridColWidth( 1, 114 ),
				new GridColWidth( 3, 88 ) } );
			this.gridWindings.CoveredRanges.AddRange( new GridRangeInfo[] {
				GridRangeInfo.Cells( 1, 1, 1, 3 ) } );
			this.gridWindings.DefaultColWidth = 100;
			this.gridWindings.DefaultRowHeight = 23;
			this.gridWindings.ForceGridToExactSize = false;
			this.gridWindings.ForceVerticalFitToParent = false;
			this.gridWindings.ForeColor = SystemColors.ControlText;
			this.gridWindings.HighlightFrozenLine = false;
			this.gridWindings.HMargin = 10;
			this.gridWindings.HorizontalThumbTrack = true;
			this.gridWindings.HScrollBehavior = GridScrollbarMode.Disabled;
			this.gridWindings.HScrollPixel = true;
			this.gridWindings.Location = new Point( 16, 77 );
			this.gridWindings.Margin = new Padding( 4 );
			this.gridWindings.MaxRows = -1;
			this.gridWindings.Name = "gridWindings";
			this.gridWindings.Properties.BackgroundColor = Color.AliceBlue;
			this.gridWindings.Properties.MarkColHeader = false;
			this.gridWindings.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = GridRangeInfo.Cell( 1, 1 );
			gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle1.StyleInfo.Text = "$Test Set";
			gridRangeStyle2.Range = GridRangeInfo.Cell( 2, 1 );
			gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle2.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle3.Range = GridRangeInfo.Cell( 2, 2 );
			gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle3.StyleInfo.Text = "$Serial";
			gridRangeStyle4.Range = GridRangeInfo.Cell( 2, 3 );
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle4.StyleInfo.Font.Bold = true;
			gridRangeStyle4.StyleInfo.Font.Size = 7.5F;
			gridRangeStyle4.StyleInfo.Text = "$%Accuracy";
			gridRangeStyle4.StyleInfo.TextColor = SystemColors.WindowFrame;
			gridRangeStyle5.Range = GridRangeInfo.Cell( 3, 1 );
			gridRangeStyle5.StyleInfo.BaseStyle = "ComboEditRO";
			gridRangeStyle5.StyleInfo.CellType = "TextBox";
			gridRangeStyle6.Range = GridRangeInfo.Cell( 3, 3 );
			gridRangeStyle6.StyleInfo.BaseStyle = "ComboExclusive";
			this.gridWindings.RangeStyles.AddRange( new GridRangeStyle[] {
				gridRangeStyle1,
				gridRangeStyle2,
				gridRangeStyle3,
				gridRangeStyle4,
				gridRangeStyle5,
				gridRangeStyle6 } );
			this.gridWindings.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.AllowDragOutside;
			this.gridWindings.RightToLeft = RightToLeft.No;
			this.gridWindings.RowCount = 3;
			this.gridWindings.RowHeightEntries.AddRange( new GridRowHeight[] {
				new GridRowHeight( 0, 21 ),
				new GridRowHeight( 2, 35 ) } );
			this.gridWindings.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.gridWindings.Size = new Size( 342, 109 );
			this.gridWindings.SizingParent = this;
			this.gridWindings.SmartSizeBox = false;
			this.gridWindings.TabIndex = 0;
			this.gridWindings.ThemesEnabled = true;
			this.gridWindings.UseNewLayoutApproach = false;
			this.gridWindings.UseRightToLeftCompatibleTextBox = true;
			this.gridWindings.VerticalThumbTrack = true;
			this.gridWindings.VMargin = 10;
			this.gridWindings.VScrollBehavior = GridScrollbarMode.Disabled;
			this.gridWindings.VScrollPixel = true;
			this.gridWindings.WatermarkString = null;
			this.gridWindings.WrapByColumns = false;
			// 
			// gridConnections
			// 
			this.gridConnections.ActivateCurrentCellBehavior = GridCellActivateAction.SelectAll | GridCellActivateAction.ClickOnCell;
			this.gridConnections.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.DoNothing;
			this.gridConnections.ColCount = 6;
			this.gridConnections.ColWidthEntries.AddRange( new GridColWidth[] {
				new GridColWidth( 0, 35 ),
				new GridColWidth( 1, 65 ),
				new GridColWidth( 2, 58 ),
				new GridColWidth( 3, 70 ),
				new GridColWidth( 4, 64 ),
				new GridColWidth( 5, 62 ),
				new GridColWidth( 6, 58 ) } );
			this.gridConnections.CoveredRanges.AddRange( new GridRangeInfo[] {
				GridRangeInfo.Cells( 1, 1, 1, 6 ),
				GridRangeInfo.Cells( 2, 1, 2, 2 ),
				GridRangeInfo.Cells( 2, 3, 2, 4 ),
				GridRangeInfo.Cells( 2, 5, 2, 6 ) } );
			this.gridConnections.DefaultColWidth = 100;
			this.gridConnections.DefaultRowHeight = 23;
			this.gridConnections.ForceGridToExactSize = false;
			this.gridConnections.ForceVerticalFitToParent = false;
			this.gridConnections.ForeColor = SystemColors.ControlText;
			this.gridConnections.HighlightFrozenLine = false;
			this.gridConnections.HMargin = 10;
			this.gridConnections.HorizontalThumbTrack = true;
			this.gridConnections.HScrollBehavior = GridScrollbarMode.Disabled;
			this.gridConnections.HScrollPixel = true;
			this.gridConnections.Location = new Point( 595, 77 );
			this.gridConnections.Margin = new Padding( 4 );
			this.gridConnections.MaxRows = -1;
			this.gridConnections.Name = "gridConnections";
			this.gridConnections.Properties.BackgroundColor = Color.AliceBlue;
			this.gridConnections.Properties.MarkColHeader = false;
			this.gridConnections.Properties.MarkRowHeader = false;
			gridRangeStyle7.Range = GridRangeInfo.Cell( 1, 1 );
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle7.StyleInfo.Text = "$Connections";
			gridRangeStyle8.Range = GridRangeInfo.Cell( 2, 1 );
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.Text = "";
			gridRangeStyle9.Range = GridRangeInfo.Cell( 2, 3 );
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.Text = "";
			gridRangeStyle10.Range = GridRangeInfo.Cell( 2, 5 );
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.Text = "";
			gridRangeStyle11.Range = GridRangeInfo.Cells( 3, 1, 4, 6 );
			gridRangeStyle11.StyleInfo.BaseStyle = "ComboEditRO";
			gridRangeStyle11.StyleInfo.CellType = "ComboBox";
			this.gridConnections.RangeStyles.AddRange( new GridRangeStyle[] {
				gridRangeStyle7,
				gridRangeStyle8,
				gridRangeStyle9,
				gridRangeStyle10,
				gridRangeStyle11 } );
			this.gridConnections.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.AllowDragOutside;
			this.gridConnections.RightToLeft = RightToLeft.No;
			this.gridConnections.RowCount = 4;
			this.gridConnections.RowHeightEntries.AddRange( new GridRowHeight[] {
				new GridRowHeight( 0, 21 ) } );
			this.gridConnections.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.gridConnections.Size = new Size( 445, 117 );
			this.gridConnections.SizingParent = this;
			this.gridConnections.SmartSizeBox = false;
			this.gridConnections.TabIndex = 1;
			this.gridConnections.ThemesEnabled = true;
			this.gridConnections.UseNewLayoutApproach = false;
			this.gridConnections.UseRightToLeftCompatibleTextBox = true;
			this.gridConnections.VerticalThumbTrack = true;
			this.gridConnections.VMargin = 10;
			this.gridConnections.VScrollBehavior = GridScrollbarMode.Disabled;
			this.gridConnections.VScrollPixel = true;
			this.gridConnections.WatermarkString = null;
			this.gridConnections.WrapByColumns = false;
			// 
			// gridTestData
			// 
			this.gridTestData.ActivateCurrentCellBehavior = GridCellActivateAction.SelectAll | GridCellActivateAction.ClickOnCell;
			this.gridTestData.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.DoNothing;
			this.gridTestData.ColCount = 32;
			this.gridTestData.ColWidthEntries.AddRange( new GridColWidth[] {
				new GridColWidth( 0, 35 ),
				new GridColWidth( 1, 26 ),
				new GridColWidth( 2, 28 ),
				new GridColWidth( 3, 4 ),
				new GridColWidth( 4, 50 ),
				new GridColWidth( 5, 79 ),
				new GridColWidth( 6, 74 ),
				new GridColWidth( 7, 50 ),
				new GridColWidth( 8, 76 ),
				new GridColWidth( 9, 72 ),
				new GridColWidth( 10, 50 ),
				new GridColWidth( 11, 72 ),
				new GridColWidth( 12, 77 ),
				new GridColWidth( 13, 76 ),
				new GridColWidth( 14, 70 ),
				new GridColWidth( 15, 4 ),
				new GridColWidth( 16, 69 ),
				new GridColWidth( 17, 67 ),
				new GridColWidth( 18, 55 ),
				new GridColWidth( 19, 51 ),
				new GridColWidth( 20, 51 ),
				new GridColWidth( 21, 60 ),
				new GridColWidth( 22, 60 ),
				new GridColWidth( 23, 60 ),
				new GridColWidth( 24, 4 ),
				new GridColWidth( 25, 82 ),
				new GridColWidth( 26, 22 ),
				new GridColWidth( 27, 90 ),
				new GridColWidth( 28, 31 ),
				new GridColWidth( 29, 4 ),
				new GridColWidth( 30, 87 ),
				new GridColWidth( 31, 21 ),
				new GridColWidth( 32, 21 ) } );
			this.gridTestData.CoveredRanges.AddRange( new GridRangeInfo[] {
				GridRangeInfo.Cells( 2, 3, 13, 3 ),
				GridRangeInfo.Cells( 2, 24, 13, 24 ),
				GridRangeInfo.Cells( 2, 29, 13, 29 ),
				GridRangeInfo.Cells( 3, 2, 4, 2 ),
				GridRangeInfo.Cells( 3, 4, 4, 4 ),
				GridRangeInfo.Cells( 1, 2, 1, 31 ),
				GridRangeInfo.Cells( 2, 30, 2, 31 ),
				GridRangeInfo.Cells( 3, 30, 4, 31 ),
				GridRangeInfo.Cells( 2, 15, 13, 15 ),
				GridRangeInfo.Cells( 3, 16, 4, 16 ),
				GridRangeInfo.Cells( 3, 17, 4, 17 ),
				GridRangeInfo.Cells( 3, 18, 4, 18 ),
				GridRangeInfo.Cells( 3, 19, 4, 19 ),
				GridRangeInfo.Cells( 3, 20, 4, 20 ),
				GridRangeInfo.Cells( 3, 21, 4, 21 ),
				GridRangeInfo.Cells( 3, 22, 4, 22 ),
				GridRangeInfo.Cells( 3, 23, 4, 23 ),
				GridRangeInfo.Cells( 2, 16, 2, 23 ),
				GridRangeInfo.Cells( 3, 9, 4, 9 ),
				GridRangeInfo.Cells( 3, 10, 4, 10 ),
				GridRangeInfo.Cells( 3, 11, 4, 11 ),
				GridRangeInfo.Cells( 3, 14, 4, 14 ),
				GridRangeInfo.Cells( 2, 4, 2, 14 ),
				GridRangeInfo.Cells( 3, 5, 4, 5 ),
				GridRangeInfo.Cells( 3, 6, 4, 6 ),
				GridRangeInfo.Cells( 3, 7, 4, 7 ),
				GridRangeInfo.Cells( 3, 8, 4, 8 ),
				GridRangeInfo.Cells( 3, 12, 4, 12 ),
				GridRangeInfo.Cells( 2, 25, 2, 28 ),
				GridRangeInfo.Cells( 3, 27, 4, 28 ),
				GridRangeInfo.Cells( 3, 25, 4, 25 ),
				GridRangeInfo.Cells( 3, 26, 4, 26 ),
				GridRangeInfo.Cells( 3, 13, 4, 13 ) } );
			this.gridTestData.DefaultColWidth = 100;
			this.gridTestData.DefaultRowHeight = 23;
			this.gridTestData.ForceGridToExactSize = false;
			this.gridTestData.ForceVerticalFitToParent = false;
			this.gridTestData.ForeColor = SystemColors.ControlText;
			this.gridTestData.HighlightFrozenLine = false;
			this.gridTestData.HMargin = 10;
			this.gridTestData.HorizontalThumbTrack = true;
			this.gridTestData.HScrollBehavior = GridScrollbarMode.Disabled;
			this.gridTestData.HScrollPixel = true;
			this.gridTestData.Location = new Point( 17, 194 );
			this.gridTestData.Margin = new Padding( 4 );
			this.gridTestData.MaxRows = -1;
			this.gridTestData.Name = "gridTestData";
			this.gridTestData.Properties.BackgroundColor = Color.AliceBlue;
			this.gridTestData.Properties.MarkColHeader = false;
			this.gridTestData.Properties.MarkRowHeader = false;
			gridRangeStyle12.Range = GridRangeInfo.Col( 1 );
			gridRangeStyle12.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle13.Range = GridRangeInfo.Col( 28 );
			gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle14.Range = GridRangeInfo.Col( 32 );
			gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle15.Range = GridRangeInfo.Cell( 1, 2 );
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle15.StyleInfo.Text = "$Test Data";
			gridRangeStyle16.Range = GridRangeInfo.Cell( 2, 2 );
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle17.Range = GridRangeInfo.Cell( 2, 3 );
			gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle18.Range = GridRangeInfo.Cell( 2, 4 );
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle18.StyleInfo.Text = "$Inputs";
			gridRangeStyle19.Range = GridRangeInfo.Cells( 2, 5, 2, 7 );
			gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle20.Range = GridRangeInfo.Cell( 2, 15 );
			gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle21.Range = GridRangeInfo.Cell( 2, 16 );
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle21.StyleInfo.Text = "$Results";
			gridRangeStyle22.Range = GridRangeInfo.Cell( 2, 17 );
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle23.Range = GridRangeInfo.Cells( 2, 19, 2, 20 );
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle24.Range = GridRangeInfo.Cell( 2, 24 );
			gridRangeStyle24.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle25.Range = GridRangeInfo.Cell( 2, 25 );
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle25.StyleInfo.Text = "$Ratings";
			gridRangeStyle26.Range = GridRangeInfo.Cell( 2, 27 );
			gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle27.Range = GridRangeInfo.Cell( 2, 29 );
			gridRangeStyle27.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle28.Range = GridRangeInfo.Cell( 2, 30 );
			gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle28.StyleInfo.Text = "$Notes";
			gridRangeStyle29.Range = GridRangeInfo.Cell( 2, 32 );
			gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle30.Range = GridRangeInfo.Cell( 3, 2 );
			gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle30.StyleInfo.Text = "#";
			gridRangeStyle31.Range = GridRangeInfo.Cell( 3, 4 );
			gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle31.StyleInfo.Text = "$Tap";
			gridRangeStyle32.Range = GridRangeInfo.Cell( 3, 5 );
			gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle32.StyleInfo.Text = "$Winding ID";
			gridRangeStyle33.Range = GridRangeInfo.Cell( 3, 6 );
			gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle33.StyleInfo.Text = "$Nameplate Voltage";
			gridRangeStyle34.Range = GridRangeInfo.Cell( 3, 7 );
			gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle34.StyleInfo.StrictValueType = true;
			gridRangeStyle34.StyleInfo.Text = "$Tap";
			gridRangeStyle35.Range = GridRangeInfo.Cell( 3, 8 );
			gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle35.StyleInfo.Text = "$Nameplate Voltage";
			gridRangeStyle36.Range = GridRangeInfo.Cell( 3, 9 );
			gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle36.StyleInfo.Text = "$Nameplate Amps";
			gridRangeStyle37.Range = GridRangeInfo.Cell( 3, 10 );
			gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle37.StyleInfo.Text = "$Tap";
			gridRangeStyle38.Range = GridRangeInfo.Cell( 3, 11 );
			gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle38.StyleInfo.Text = "$Nameplate Amps";
			gridRangeStyle39.Range = GridRangeInfo.Cell( 3, 12 );
			gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle39.StyleInfo.Text = "$Var";
			gridRangeStyle40.Range = GridRangeInfo.Cell( 3, 13 );
			gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle40.StyleInfo.Text = "$Calculated Ratio";
			gridRangeStyle41.Range = GridRangeInfo.Cell( 3, 14 );
			gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle41.StyleInfo.Text = "$Test kV";
			gridRangeStyle42.Range = GridRangeInfo.Cell( 3, 16 );
			gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle42.StyleInfo.Text = "$Minimum Limit";
			gridRangeStyle43.Range = GridRangeInfo.Cell( 3, 17 );
			gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle43.StyleInfo.Text = "$Maximum Limit";
			gridRangeStyle44.Range = GridRangeInfo.Cells( 3, 18, 3, 20 );
			gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle44.StyleInfo.Text = "$Ratio";
			gridRangeStyle45.Range = GridRangeInfo.Cell( 3, 21 );
			gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle45.StyleInfo.Text = "%Dev1";
			gridRangeStyle46.Range = GridRangeInfo.Cell( 3, 22 );
			gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle46.StyleInfo.Text = "%Dev2";
			gridRangeStyle47.Range = GridRangeInfo.Cell( 3, 23 );
			gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle47.StyleInfo.Text = "%Dev3";
			gridRangeStyle48.Range = GridRangeInfo.Cell( 3, 25 );
			gridRangeStyle48.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle48.StyleInfo.Text = "$Expert System";
			gridRangeStyle49.Range = GridRangeInfo.Cell( 3, 26 );
			gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle50.Range = GridRangeInfo.Cell( 3, 27 );
			gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle50.StyleInfo.Text = "$Tester";
			gridRangeStyle51.Range = GridRangeInfo.Cell( 3, 30 );
			gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle51.StyleInfo.Text = "";
			gridRangeStyle52.Range = GridRangeInfo.Cell( 3, 32 );
			gridRangeStyle52.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle52.StyleInfo.Text = "";
			gridRangeStyle53.Range = GridRangeInfo.Cell( 5, 2 );
			gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle53.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle53.StyleInfo.Text = "1";
			gridRangeStyle54.Range = GridRangeInfo.Cells( 5, 4, 13, 4 );
			gridRangeStyle54.StyleInfo.BaseStyle = "";
			gridRangeStyle55.Range = GridRangeInfo.Cells( 5, 5, 13, 5 );
			gridRangeStyle55.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle56.Range = GridRangeInfo.Cells( 5, 6, 13, 6 );
			gridRangeStyle56.StyleInfo.BaseStyle = "";
			gridRangeStyle57.Range = GridRangeInfo.Cells( 5, 7, 13, 7 );
			gridRangeStyle57.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle58.Range = GridRangeInfo.Cells( 5, 16, 13, 20 );
			gridRangeStyle58.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle59.Range = GridRangeInfo.Cells( 5, 25, 13, 25 );
			gridRangeStyle59.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle60.Range = GridRangeInfo.Cells( 5, 32, 13, 32 );
			gridRangeStyle60.StyleInfo.BaseStyle = "";
			gridRangeStyle60.StyleInfo.CellTipText = "Display Note";
			gridRangeStyle60.StyleInfo.CellType = "TextBox";
			gridRangeStyle60.StyleInfo.Text = "";
			gridRangeStyle61.Range = GridRangeInfo.Cell( 6, 2 );
			gridRangeStyle61.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle61.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle61.StyleInfo.Text = "2";
			gridRangeStyle62.Range = GridRangeInfo.Cell( 7, 2 );
			gridRangeStyle62.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle62.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle62.StyleInfo.Text = "3";
			gridRangeStyle63.Range = GridRangeInfo.Cell( 8, 2 );
			gridRangeStyle63.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle63.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle63.StyleInfo.Text = "4";
			gridRangeStyle64.Range = GridRangeInfo.Cell( 9, 2 );
			gridRangeStyle64.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle64.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle64.StyleInfo.Text = "5";
			gridRangeStyle65.Range = GridRangeInfo.Cell( 10, 2 );
			gridRangeStyle65.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle65.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle65.StyleInfo.Text = "6";
			gridRangeStyle66.Range = GridRangeInfo.Cell( 11, 2 );
			gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle66.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle66.StyleInfo.Text = "7";
			gridRangeStyle67.Range = GridRangeInfo.Cell( 12, 2 );
			gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle67.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle67.StyleInfo.Text = "8";
			gridRangeStyle68.Range = GridRangeInfo.Cell( 13, 2 );
			gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle68.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle68.StyleInfo.Text = "9";
			this.gridTestData.RangeStyles.AddRange( new GridRangeStyle[] {
				gridRangeStyle12,
				gridRangeStyle13,
				gridRangeStyle14,
				gridRangeStyle15,
				gridRangeStyle16,
				gridRangeStyle17,
				gridRangeStyle18,
				gridRangeStyle19,
				gridRangeStyle20,
				gridRangeStyle21,
				gridRangeStyle22,
				gridRangeStyle23,
				gridRangeStyle24,
				gridRangeStyle25,
				gridRangeStyle26,
				gridRangeStyle27,
				gridRangeStyle28,
				gridRangeStyle29,
				gridRangeStyle30,
				gridRangeStyle31,
				gridRangeStyle32,
				gridRangeStyle33,
				gridRangeStyle34,
				gridRangeStyle35,
				gridRangeStyle36,
				gridRangeStyle37,
				gridRangeStyle38,
				gridRangeStyle39,
				gridRangeStyle40,
				gridRangeStyle41,
				gridRangeStyle42,
				gridRangeStyle43,
				gridRangeStyle44,
				gridRangeStyle45,
				gridRangeStyle46,
				gridRangeStyle47,
				gridRangeStyle48,
				gridRangeStyle49,
				gridRangeStyle50,
				gridRangeStyle51,
				gridRangeStyle52,
				gridRangeStyle53,
				gridRangeStyle54,
				gridRangeStyle55,
				gridRangeStyle56,
				gridRangeStyle57,
				gridRangeStyle58,
				gridRangeStyle59,
				gridRangeStyle60,
				gridRangeStyle61,
				gridRangeStyle62,
				gridRangeStyle63,
				gridRangeStyle64,
				gridRangeStyle65,
				gridRangeStyle66,
				gridRangeStyle67,
				gridRangeStyle68 } );
			this.gridTestData.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.AllowDragOutside;
			this.gridTestData.RightToLeft = RightToLeft.No;
			this.gridTestData.RowCount = 13;
			this.gridTestData.RowHeightEntries.AddRange( new GridRowHeight[] {
				new GridRowHeight( 0, 21 ),
				new GridRowHeight( 3, 24 ) } );
			this.gridTestData.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.gridTestData.Size = new Size( 1715, 287 );
			this.gridTestData.SizingParent = this;
			this.gridTestData.SmartSizeBox = false;
			this.gridTestData.TabIndex = 2;
			this.gridTestData.ThemesEnabled = true;
			this.gridTestData.UseNewLayoutApproach = false;
			this.gridTestData.UseRightToLeftCompatibleTextBox = true;
			this.gridTestData.VerticalThumbTrack = true;
			this.gridTestData.VMargin = 10;
			this.gridTestData.VScrollBehavior = GridScrollbarMode.Disabled;
			this.gridTestData.VScrollPixel = true;
			this.gridTestData.WatermarkString = null;
			this.gridTestData.WrapByColumns = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject( "imageList1.ImageStream" )));
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName( 0, "GridBtnEllipsis.bmp" );
			// 
			// ManualTurnsRatioPanel
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add( this.gridTestData );
			this.Controls.Add( this.gridConnections );
			this.Controls.Add( this.gridWindings );
			this.Margin = new Padding( 4 );
			this.Name = "ManualTurnsRatioPanel";
			this.Size = new Size( 1774, 598 );
			this.Controls.SetChildIndex( this.gridWindings, 0 );
			this.Controls.SetChildIndex( this.gridConnections, 0 );
			this.Controls.SetChildIndex( this.gridTestData, 0 );
			((ISupportInitialize)(this.gridWindings)).EndInit();
			((ISupportInitialize)(this.gridConnections)).EndInit();
			((ISupportInitialize)(this.gridTestData)).EndInit();
			this.ResumeLayout( false );
		}
		#endregion
	}
}
