/*
 * Shows and edits breaker insulation resistance data in two stacked bound grids: a small one for
 * the test instrument's manufacturer, serial number and volts, and a larger one with one row per
 * connection. On load the grids get their fixed layout, localized header and row texts, and banner
 * sizing. A resync takes the model from the dispatcher, hides the columns and rows the apparatus
 * type does not use, and then binds each IRFields entry to its grid row, starting at row 3. Edits
 * come back through CellChanged, which recomputes PI when T1 or T2 changes, notifies the model and
 * autosaves.
 */
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using System.Collections.Generic;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// This is the panel for breaker insulation resistance.
	/// </summary>
	public class BreakerInsulationResistancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Subtracting RFIRST from a test grid row gives the IRFields index, so row 3 is entry 0.
		/// Rows 1 and 2 above it hold the banner and the column headers.
		/// </summary>
		protected const int RFIRST = 3;
		protected const int RBANR = 1;
		protected const int RHDR1 = 2;
		//row 3: our first data row

		protected const int CBANR = 1;
		/// <summary>
		/// Shares column 1 with CBANR. Covered ranges merge this column over rows 3 to 11 and rows
		/// 12 to 14, so the Open and Closed labels each span their group.
		/// </summary>
		protected const int CVERTICAL_LABEL = 1;
		/// <summary>
		/// Columns 3 to 7 are the per-row measurement cells that ResyncTestGridToModel binds.
		/// Column 2 holds the read-only connection labels.
		/// </summary>
		protected const int CCONN = 2;
		protected const int CMEGOHMS = 3;
		protected const int CVOLTS = 4;
		protected const int CT1 = 5;
		protected const int CT2 = 6;
		protected const int CPI = 7;
		protected const int CEXPSYS = 8;
		/// <summary>
		/// Covered header ranges make the expert rating span columns 8 and 9 and the tester rating
		/// columns 10 and 11. The Init methods list 9 and 11 (ROPENUST3) to hide the second column
		/// of each pair.
		/// </summary>
		protected const int CRATINGS = 10;

		/// <summary>
		/// Data rows: 3 to 8 are bushings 1 to 6, 9 to 11 the open phases A to C, and 12 to 14 the
		/// closed phases A to C. IRFields holds one entry per row in this order.
		/// </summary>
		protected const int ROPENGND1 = 3;
		protected const int ROPENGND2 = 4;
		protected const int ROPENGND3 = 5;
		protected const int ROPENGND4 = 6;
		protected const int ROPENGND5 = 7;
		protected const int ROPENGND6 = 8;
		protected const int ROPENUST1 = 9;
		protected const int ROPENUST2 = 10;
		protected const int ROPENUST3 = 11;
		protected const int RCLOSED1 = 12;
		protected const int RCLOSED2 = 13;
		protected const int RCLOSED3 = 14;

		/// <summary>
		/// In the manufacturer grid, row 1 is the banner, row 2 the headers and row 3 the only data
		/// row, because RowCount is set to RIDATA.
		/// </summary>
		protected const int RIBANNER = 1;
		protected const int RIHDR = 2;
		protected const int RIDATA = 3;

		/// <summary>
		/// The manufacturer grid has three data columns, because ColCount is set to CIVOLTS. The
		/// banner in row 1 is covered across all three.
		/// </summary>
		protected const int CIBANR = 1;
		protected const int CIMFG = 1;
		protected const int CISERIALNUMBER = 2;
		protected const int CIVOLTS = 3;

		private System.ComponentModel.IContainer components;

		private BoundGrid gridMfg;
		private BoundGrid gridTests;

		/// <summary>
		/// Row numbers in this set get no bindings in ResyncTestGridToModel. The loop there still
		/// advances past them.
		/// </summary>
		private HashSet<int> m_cRowsToHide = new HashSet<int>();

		public BreakerInsulationResistancePanel()
		{
			// The designer layout uses placeholder texts; OnLoad later replaces them with
			// localized strings.
			this.InitializeComponent();

			// Override the border style.
			this.Dock = DockStyle.Fill;

		}
		#region Events

		protected override void OnLoad( EventArgs e)
		{
			// Grid setup comes first, then the literal texts, and then banner expansion, which
			// runs after the texts are in place. base.OnLoad runs last, so Load handlers see fully
			// configured grids.
			InitializeGrid();
			InitializeGridLiterals();
			ExpandTableBanners( gridTests);
			SetRunButtonEnabled( gridTests);
			base.OnLoad( e);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			// The base layout runs first; the two grids are then stacked with gridMfg above
			// gridTests.
			base.OnLayout(e);

			this.DoNewLayoutTwoStackedGrids( this.gridMfg, this.gridTests);
		}
		#endregion



		#region Update Request from Dispatcher Methods
		protected override void ResyncToModel()
		{
			// m_oModel is refreshed before either grid is rebound, because both resync helpers
			// read it.
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel( this.gridMfg, true);
			ResyncSingleGridToModel( this.gridTests, true);
		}

		protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// A grid that is neither gridMfg nor gridTests is left untouched.
			if( oGrid == gridMfg)
				ResyncMfgGridToModel( oGrid, bPreserveColumnWidths);
			else
				if( oGrid == gridTests)
					ResyncTestGridToModel( oGrid, bPreserveColumnWidths);
		}

		private void ResyncMfgGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// All three instrument cells bind to the current session breaker's insulation test
			// object.
			BreakerInsulationTest oBrkIR = m_oModel.CurrentSessionBreaker.InsulationTest;
			// CIBANR and CIMFG are both column 1, so this binds under the manufacturer header.
			oGrid.SetTextBinding( RIDATA, CIBANR, this, null, oBrkIR, "Manufacturer", false);
			oGrid.SetTextBinding( RIDATA, CISERIALNUMBER, this, null, oBrkIR, "SerialNumber", false);
			oGrid.SetDecimalBinding( RIDATA, CIVOLTS, this, null, oBrkIR, "Volts", "0.00");
		}

		private void ResyncTestGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// Each type hides the columns and rows it does not use before the bindings are set. A
			// type not listed here hides nothing.
			switch( m_oModel.ApparatusType)
			{
				// Both air breaker types share InitAirBreaker. It is the only Init method that
				// hides no rows, so the open phase rows 9 to 11 stay visible.
				case EApparatus.AirBlastBreaker:
				case EApparatus.AirMagneticBreaker:
					InitAirBreaker( oGrid);
					break;
				case EApparatus.OilCircuitBreaker:
					InitOilCircuitBreaker( oGrid);
					break;
				case EApparatus.Recloser:
					InitRecloser( oGrid);
					break;
				case EApparatus.SF6DeadTankBreaker:
					InitSF6Breaker( oGrid);
					break;
				case EApparatus.VacuumBreaker:
					InitVacuumBreaker( oGrid);
					break;
			}
			
			List<BreakerInsulationResistanceField> lFields = m_oModel.CurrentSessionBreaker.InsulationTest.IRFields;
			// Starts at row 3, so entry 0 binds to the first bushing row.
			int nModelRow = RFIRST;
			foreach( BreakerInsulationResistanceField oIRData in lFields)
			{
				// Rows in m_cRowsToHide get no new bindings in this pass.
				if( ! m_cRowsToHide.Contains( nModelRow))
				{
					// Each visible row binds the same five members of its IRFields entry, all
					// shown with two decimals.
					oGrid.SetDecimalBinding( nModelRow, CMEGOHMS, this, null, oIRData, "MegOhms", "0.00");
					oGrid.SetDecimalBinding( nModelRow, CVOLTS, this, null, oIRData, "Volts", "0.00");
					oGrid.SetDecimalBinding( nModelRow, CT1, this, null, oIRData, "T1", "0.00");
					oGrid.SetDecimalBinding( nModelRow, CT2, this, null, oIRData, "T2", "0.00");
					oGrid.SetDecimalBinding( nModelRow, CPI, this, null, oIRData, "Pi", "0.00");

					switch( m_oModel.ApparatusType)
					{
						// These three types get no tester rating cells, and their Init methods
						// hide columns 8 to 11.
						case EApparatus.OilCircuitBreaker:
						case EApparatus.SF6DeadTankBreaker:
						case EApparatus.VacuumBreaker:
							break;

						//let the user print a tester rating for these components...
						case EApparatus.AirBlastBreaker:
						case EApparatus.AirMagneticBreaker:
						case EApparatus.Recloser:
							// Only these types get tester rating cells. They are also the types
							// whose Init methods leave the rating columns visible.
							SetupTesterRatingCells( oGrid, nModelRow, CRATINGS, oIRData);
							break;
					}
				}

				// Advance for every entry, even rows left unbound, so the row number keeps
				// matching the IRFields index used in CellChanged.
				++nModelRow;
			}
		}

		/// <summary>
		/// Method is used to notify this listener when a cell has changed in the grid.
		/// </summary>
		public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, 
			string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			// Both flags stay false unless T1 or T2 was edited and both values were valid.
			bool bMustNotifyModel = false;
			bool bAutoSave = false;

			// If the measurements of the T1 and T2 are changed, we have to recalculate the PI.
			if( sDataMember == "T1" ||
				sDataMember == "T2")
			{
				// Grid rows map to IRFields by offset: row 3 (RFIRST) is entry 0 and row 14 is
				// entry 11. This relies on the binding loop in ResyncTestGridToModel advancing one
				// row per entry.
				BreakerInsulationResistanceField oIRField = m_oModel.CurrentSessionBreaker.InsulationTest.IRFields[ixRow-RFIRST];
				// If the T1 or T2 info is invalid, we have to be careful about calculating the PI. Simply
				// return instead of trying to calculate the PI.
				if( oIRField.T1 == double.MinValue ||
					oIRField.T2 == double.MinValue)
					return;

				// Recalculate the PI.
				double dPIRatio = double.MinValue;
				// PI is T2 / T1, e.g. T1 = 50 and T2 = 100 give 2.00. When T1 is zero, the ratio
				// stays double.MinValue and that is stored as Pi.
				if( oIRField.T1 != 0.0)
					dPIRatio = oIRField.T2 / oIRField.T1;

				// A zero ratio (e.g. T1 = -5, T2 = 0) is also stored as double.MinValue.
				if( dPIRatio == 0.0d)
					oIRField.Pi = double.MinValue;
				else
					oIRField.Pi = dPIRatio;

				// A recomputed PI is both reported to the model and autosaved.
				bMustNotifyModel = bAutoSave = true;
			}

			// Edits to other members reach here with false and do not autosave. When T1 or T2 is
			// double.MinValue the method returns before this, so there is neither notification nor
			// autosave.
			NotifyModelChanged( bMustNotifyModel);

			// Save if we should save.
			if( bAutoSave)
				DtaDispatcher.AutoSave();
		}
		#endregion

		#region Grid Initialization Methods
		private void InitializeGrid()
		{
			// BeginUpdate and EndUpdate batch the changes into a single repaint.
			gridMfg.BeginUpdate();
			// Row 0 and column 0 are the grid's own header row and column. The layout uses indices
			// from 1.
			gridMfg.HideRows[0] = gridMfg.HideCols[0] = true;
			// This overrides the designer's false for the manufacturer grid only.
			gridMfg.ForceGridToExactSize = true;
			gridMfg.EndUpdate( false);

			gridTests.BeginUpdate();
			gridTests.HideRows[ 0] = gridTests.HideCols[ 0] = true;
			// This overrides the designer's false, so gridTests uses the layout approach that
			// DoNewLayoutTwoStackedGrids works with.
			gridTests.UseNewLayoutApproach = true;
			ConfigureRatingsColumns( gridTests, CEXPSYS, false);
			// Rows 1 and 2, the banner and the headers, stay fixed while scrolling.
			gridTests.Rows.FrozenCount = RHDR1;
			gridTests.EndUpdate( false);
		}

		private void InitializeGridLiterals()
		{
			// Miscellaneous info.
			gridMfg[ RBANR, CBANR].Text = SR.Breaker_IR_TestInstrument;
			gridMfg[ RIHDR, CIMFG].Text = SR.Breaker_IR_Mfg;
			gridMfg[ RIHDR, CISERIALNUMBER].Text = SR.Breaker_IR_SerialNumber;
			gridMfg[ RIHDR, CIVOLTS].Text = SR.Breaker_IR_Volts;

			// Main info.
			gridTests[ RBANR, CBANR].Text = SR.Breaker_IR_Banner;
			gridTests[ RHDR1, CCONN].Text = SR.Breaker_IR_Connections;
			gridTests[ RHDR1, CMEGOHMS].Text = SR.Breaker_IR_Megohms;
			gridTests[ RHDR1, CVOLTS].Text = SR.Breaker_IR_Volts;
			gridTests[ RHDR1, CT1].Text = SR.Breaker_IR_T1;
			gridTests[ RHDR1, CT2].Text = SR.Breaker_IR_T2;
			gridTests[ RHDR1, CPI].Text = SR.Breaker_IR_PI;
			gridTests[ RHDR1, CEXPSYS].Text = SR.Rtgs_Expert;
			gridTests[ RHDR1, CRATINGS].Text = SR.Rtgs_User;

			// use same labels for in-service and grounded
			gridTests[ RFIRST+0, CCONN].Text = SR.Breaker_IR_Bushing( 1);
			gridTests[ RFIRST+1, CCONN].Text = SR.Breaker_IR_Bushing( 2);
			gridTests[ RFIRST+2, CCONN].Text = SR.Breaker_IR_Bushing( 3);
			gridTests[ RFIRST+3, CCONN].Text = SR.Breaker_IR_Bushing( 4);
			gridTests[ RFIRST+4, CCONN].Text = SR.Breaker_IR_Bushing( 5);
			gridTests[ RFIRST+5, CCONN].Text = SR.Breaker_IR_Bushing( 6);
			// RFIRST+6 and RFIRST+7 are ROPENUST1 and ROPENUST2 (rows 9 and 10).
			gridTests[ RFIRST+6, CCONN].Text = SR.Breaker_IR_Phase( Dta.SessionPreferences.GetPhaseText( EPhaseDesignations.PhaseA));
			gridTests[ RFIRST+7, CCONN].Text = SR.Breaker_IR_Phase( Dta.SessionPreferences.GetPhaseText( EPhaseDesignations.PhaseB));
			gridTests[ ROPENUST3, CCONN].Text = SR.Breaker_IR_Phase( Dta.SessionPreferences.GetPhaseText( EPhaseDesignations.PhaseC));
			// The closed rows 12 to 14 reuse the same phase texts as the open rows 9 to 11.
			gridTests[ RCLOSED1, CCONN].Text = SR.Breaker_IR_Phase( Dta.SessionPreferences.GetPhaseText( EPhaseDesignations.PhaseA));
			gridTests[ RCLOSED2, CCONN].Text = SR.Breaker_IR_Phase( Dta.SessionPreferences.GetPhaseText( EPhaseDesignations.PhaseB));
			gridTests[ RCLOSED3, CCONN].Text = SR.Breaker_IR_Phase( Dta.SessionPreferences.GetPhaseText( EPhaseDesignations.PhaseC));
			// The Open and Closed labels go into the top cell of each covered range in column 1,
			// so each label spans its group.
			gridTests[ RFIRST, CVERTICAL_LABEL].Text = SR.Breaker_IR_Open;
			gridTests[ RCLOSED1, CVERTICAL_LABEL].Text = SR.Breaker_IR_Closed;
		}

		/// <summary>
		/// SF6 dead tank breakers keep only the MegOhms column (3). They lose Volts, T1, T2, PI and
		/// both rating pairs (8–9, 10–11), and also the open phase rows 9 to 11.
		/// </summary>
		private void InitSF6Breaker( BoundGrid oGrid)
		{
			// Hide unneeded fields
			int[] hideCol = new int[] { CVOLTS, 5, 6, CPI, CRATINGS, ROPENUST3, CEXPSYS, 9 };
			int[] hideRows = new int[] { ROPENUST1, ROPENUST2, ROPENUST3 };

			HideColumns( oGrid, hideCol);
			HideRows( oGrid, hideRows);
		}

		/// <summary>
		/// Oil circuit breakers hide MegOhms (column 3) and both rating pairs, but keep Volts, T1,
		/// T2 and PI. So PI recalculation in CellChanged only matters for visible rows of this
		/// type.
		/// </summary>
		private void InitOilCircuitBreaker( BoundGrid oGrid)
		{
			// Hide unneeded fields
			int[] hideCol = new int[] { 3, CRATINGS, ROPENUST3, CEXPSYS, 9 };
			int[] hideRows = new int[] { ROPENUST1, ROPENUST2, ROPENUST3 };

			HideColumns( oGrid, hideCol);
			HideRows( oGrid, hideRows);
		}

		/// <summary>
		/// This hides the same columns and rows as InitSF6Breaker.
		/// </summary>
		private void InitVacuumBreaker( BoundGrid oGrid)
		{
			// Hide unneeded fields
			int[] hideCol = new int[] { CVOLTS, 5, 6, CPI, CRATINGS, ROPENUST3, CEXPSYS, 9 };
			int[] hideRows = new int[] {ROPENUST1, ROPENUST2, ROPENUST3 };

			HideColumns( oGrid, hideCol);
			HideRows( oGrid, hideRows);
		}

		/// <summary>
		/// Air breakers keep MegOhms and the rating columns, which get tester rating cells in
		/// ResyncTestGridToModel.
		/// </summary>
		private void InitAirBreaker( BoundGrid oGrid)
		{
			// Hide unneeded fields
			int[] hideCol = new int[] { CVOLTS, 5, 6, CPI };
			HideColumns( oGrid, hideCol);
		}

		/// <summary>
		/// This hides the same columns as InitAirBreaker and also the open phase rows 9 to 11.
		/// </summary>
		private void InitRecloser(BoundGrid oGrid)
		{
			// Hide unneeded fields
			int[] hideCol = new int[] { CVOLTS, 5, 6, CPI };
			int[] hideRows = new int[] { ROPENUST1, ROPENUST2, ROPENUST3 };
			HideColumns(oGrid, hideCol);
			HideRows(oGrid, hideRows);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			// The container is disposed only on an explicit Dispose, not from a finalizer.
			if( disposing)
			{
				if( components != null)
				{
					components.Dispose();
				}
			}
			// The base class then releases its own resources, including the child grids in
			// Controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeInfo17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridMfg = new Obsaro.UI.Grid.BoundGrid();
			gridTests = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)gridMfg).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridTests).BeginInit();
			SuspendLayout();
			// 
			// gridMfg
			// 
			gridMfg.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
			gridMfg.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ChangeToEnabled;
			gridMfg.ColCount = CIVOLTS;
			gridMfg.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CIMFG, 182),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CISERIALNUMBER, 187),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CIVOLTS, 71)});
			gridMfg.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
			GridRangeInfo.Cells(RBANR, CBANR, RBANR, CIVOLTS)});
			gridMfg.DefaultColWidth = 100;
			gridMfg.DefaultRowHeight = 23;
			gridMfg.ForceGridToExactSize = false;
			gridMfg.ForceVerticalFitToParent = false;
			gridMfg.ForeColor = System.Drawing.SystemColors.ControlText;
			gridMfg.HighlightFrozenLine = false;
			gridMfg.HMargin = 10;
			gridMfg.HorizontalThumbTrack = true;
			gridMfg.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			gridMfg.HScrollPixel = true;
			gridMfg.Location = new System.Drawing.Point(34, 87);
			gridMfg.MaxRows = -1;
			gridMfg.Name = "gridMfg";
			gridMfg.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridMfg.Properties.MarkColHeader = false;
			gridMfg.Properties.MarkRowHeader = false;
			gridRangeInfo1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RBANR, CBANR);
			gridRangeInfo1.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo1.StyleInfo.Text = "$Set Details";
			gridRangeInfo2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RIHDR, CBANR);
			gridRangeInfo2.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo2.StyleInfo.Text = "$Manufacturer";
			gridRangeInfo3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RIHDR, CISERIALNUMBER);
			gridRangeInfo3.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo3.StyleInfo.Text = "$Serial Number";
			gridRangeInfo4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RIHDR, CIVOLTS);
			gridRangeInfo4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo4.StyleInfo.Text = "$Volts";
			gridMfg.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
			gridRangeInfo1,
			gridRangeInfo2,
			gridRangeInfo3,
			gridRangeInfo4});
			gridMfg.ResizeColsBehavior = (GridResizeCellsBehavior)(GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineBounds | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside);
			gridMfg.RightToLeft = System.Windows.Forms.RightToLeft.No;
			gridMfg.RowCount = RIDATA;
			gridMfg.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			gridMfg.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.CellsOnly;
			gridMfg.Size = new System.Drawing.Size(511, 117);
			gridMfg.SizingParent = this;
			gridMfg.SmartSizeBox = false;
			gridMfg.TabIndex = 0;
			gridMfg.ThemesEnabled = true;
			gridMfg.UseNewLayoutApproach = false;
			gridMfg.UseRightToLeftCompatibleTextBox = true;
			gridMfg.VerticalThumbTrack = true;
			gridMfg.VMargin = 10;
			gridMfg.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			gridMfg.VScrollPixel = true;
			gridMfg.WatermarkString = null;
			gridMfg.WrapByColumns = false;
			// 
			// gridTests
			// 
			gridTests.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
			gridTests.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ChangeToEnabled;
			gridTests.ColCount = 11;
			gridTests.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CBANR, 71),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CMEGOHMS, 82),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CVOLTS, 77),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CT1, 87),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CT2, 88),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(CPI, 63),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 31),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(ROPENUST3, 25)});
			gridTests.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
			GridRangeInfo.Cells(RCLOSED1, CVERTICAL_LABEL, RCLOSED3, CVERTICAL_LABEL),
			GridRangeInfo.Cells(RHDR1, CEXPSYS, RHDR1, 9),
			GridRangeInfo.Cells(RBANR, CBANR, RBANR, ROPENUST3),
			GridRangeInfo.Cells(RHDR1, CRATINGS, RHDR1, ROPENUST3),
			GridRangeInfo.Cells(RFIRST, CBANR, ROPENUST3, CVERTICAL_LABEL)});
			gridTests.DefaultColWidth = 100;
			gridTests.DefaultRowHeight = 23;
			gridTests.ForceGridToExactSize = false;
			gridTests.ForceVerticalFitToParent = false;
			gridTests.ForeColor = System.Drawing.SystemColors.ControlText;
			gridTests.HighlightFrozenLine = false;
			gridTests.HMargin = 10;
			gridTests.HorizontalThumbTrack = true;
			gridTests.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			gridTests.HScrollPixel = true;
			gridTests.Location = new System.Drawing.Point(34, 241);
			gridTests.MaxRows = -1;
			gridTests.Name = "gridTests";
			gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridTests.Properties.MarkColHeader = false;
			gridTests.Properties.MarkRowHeader = false;
			gridRangeInfo5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
			gridRangeInfo5.StyleInfo.BaseStyle = "Invisible";
			gridRangeInfo6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(ROPENUST3);
			gridRangeInfo6.StyleInfo.BaseStyle = "Invisible";
			gridRangeInfo7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RBANR, CBANR);
			gridRangeInfo7.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo7.StyleInfo.Text = "$Insulation Resistance";
			gridRangeInfo8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CBANR);
			gridRangeInfo8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CCONN);
			gridRangeInfo9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo9.StyleInfo.Text = "$Connection";
			gridRangeInfo10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CMEGOHMS);
			gridRangeInfo10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo10.StyleInfo.Text = "$MegOhms";
			gridRangeInfo11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CVOLTS);
			gridRangeInfo11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo11.StyleInfo.Text = "$Volts";
			gridRangeInfo12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CT1);
			gridRangeInfo12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo12.StyleInfo.Text = "$T1 (Mohms)";
			gridRangeInfo13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CT2);
			gridRangeInfo13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo13.StyleInfo.Text = "$T2 (Mohms)";
			gridRangeInfo14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CPI);
			gridRangeInfo14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo14.StyleInfo.Text = "PI";
			gridRangeInfo15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CEXPSYS);
			gridRangeInfo15.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo15.StyleInfo.Text = "$Expert System Rating";
			gridRangeInfo16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CRATINGS);
			gridRangeInfo16.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeInfo16.StyleInfo.Text = "$Tester Rating";
			gridRangeInfo17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRST, CBANR, RCLOSED3, CCONN);
			gridRangeInfo17.StyleInfo.BaseStyle = "ReadOnly";
			gridTests.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
			gridRangeInfo5,
			gridRangeInfo6,
			gridRangeInfo7,
			gridRangeInfo8,
			gridRangeInfo9,
			gridRangeInfo10,
			gridRangeInfo11,
			gridRangeInfo12,
			gridRangeInfo13,
			gridRangeInfo14,
			gridRangeInfo15,
			gridRangeInfo16,
			gridRangeInfo17});
			gridTests.ResizeColsBehavior = (GridResizeCellsBehavior)(GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineBounds | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside);
			gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
			gridTests.RowCount = RCLOSED3;
			gridTests.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(RHDR1, 42)});
			gridTests.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.CellsOnly;
			gridTests.Size = new System.Drawing.Size(876, 388);
			gridTests.SizingParent = this;
			gridTests.SmartSizeBox = false;
			gridTests.TabIndex = 3;
			gridTests.ThemesEnabled = true;
			gridTests.UseNewLayoutApproach = false;
			gridTests.UseRightToLeftCompatibleTextBox = true;
			gridTests.VerticalThumbTrack = true;
			gridTests.VMargin = 10;
			gridTests.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			gridTests.VScrollPixel = true;
			gridTests.WatermarkString = null;
			gridTests.WrapByColumns = false;
			// 
			// BreakerInsulationResistancePanel
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(gridTests);
			Controls.Add(gridMfg);
			Name = "BreakerInsulationResistancePanel";
			Size = new System.Drawing.Size(967, 663);
			Controls.SetChildIndex(gridMfg, 0);
			Controls.SetChildIndex(gridTests, 0);
			((System.ComponentModel.ISupportInitialize)gridMfg).EndInit();
			((System.ComponentModel.ISupportInitialize)gridTests).EndInit();
			ResumeLayout(false);

		}
		#endregion
	}
}
