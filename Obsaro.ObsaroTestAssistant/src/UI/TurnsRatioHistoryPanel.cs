/*
 * Shows the turns ratio test history of one winding pair in a single grid, with one row for each
 * session of the dispatcher's model that has a test at the chosen position. A combo in the
 * selection row lists the 1-based test positions "1" to N, where N is the largest number of tests
 * any session holds for the pair, and each shown row binds the fields of the test at that
 * position. The constructor builds the grid, fixes column visibility and header text from the
 * apparatus type, and sets up the selection row. Each ResyncToModel then drops the data rows and
 * rebuilds them from the model. m_cTestSelection and m_sCurrentDesignation carry the list and the
 * choice between resyncs, and CellChanged either records a new choice or, from a row's button,
 * selects that session and switches to the matching test tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.IO;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Shows the turns ratio test history of one winding pair.
	/// </summary>
    public class TurnsRatioHistoryPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created by InitializeComponent with 30 columns and 15 rows; ResyncTestGridToModel cuts
        /// it back to the first 6 rows before adding data rows.
        /// </summary>
        private BoundGrid gridHistory;

        const int CDSP = 2;

        /// <summary>
        /// SetupSelectionRow gives this cell the Label style, while the descriptor text itself is
        /// written to column CSELECTROW inside the same covered range.
        /// </summary>
        const int CSELDESC = 24;
        /// <summary>
        /// The designation combo starts here; ResyncTestGridToModel binds the designation list to
        /// this cell and writes the current choice into it.
        /// </summary>
        const int CSELCB = 26;

        // Table Banner Info.

        protected const int RTABLEBANNER = 1;
		/// <summary>
		/// Row 2 holds the descriptor text in column CSELECTROW and the designation combo in column
		/// CSELCB.
		/// </summary>
		protected const int RSELECTROW = 2;
		protected const int CTABLEBANNER = 2;
		protected const int CSELECTROW = 2;

        // Test Data
        protected const int RTESTDATAHDR1 = 4;      // First header row.
		protected const int RTESTDATAHDR2 = 5;	    // Second header row.
    	/// <summary>
    	/// Row 6 is the lower half of the merged header cells, so data starts at row 7.
    	/// </summary>
    	protected const int RFIRST = 7;			    // First data row in grid.
    	/// <summary>
    	/// Column 1 holds each data row's history button. The designer styles the whole column
    	/// Invisible, so ResyncTestGridToModel restyles each data-row cell before binding the
    	/// button.
    	/// </summary>
    	protected const int CFIRST = 1;			    // First column in the grid.

    	protected const int CTESTDATABNR = 2;       // Test Data banner and sub-header
        /// <summary>
        /// InitializeGridLiterals writes the Inputs and Results labels at CINPT and CRSLT in row
        /// RTESTDATAHDR1. The designer covers row 4 from column 3 to 12 and from 14 to 22, so each
        /// label spans its column group.
        /// </summary>
        protected const int CINPT = 3;              // Inputs banner

	    protected const int CRSLT = 14;	            // First result set column.


        /// <summary>
        /// Columns 2 to 12 are inputs. Each header in row 5 is covered down to row 6, and the
        /// apparatus type decides which of them are hidden and which get bound.
        /// </summary>
        protected const int CDATE = 2;
    	protected const int CTAP1 = 3;
    	protected const int CWINDINGID = 4;
    	protected const int CNPV1 = 5;
    	protected const int CTAP2 = 6;
    	protected const int CNPV2 = 7;
    	protected const int CNPAMPS1 = 8;
    	protected const int CTAP3 = 9;
    	protected const int CNPAMPS2 = 10;
        protected const int CVAR = 11;
        protected const int CTESTKV = 12;
        /// <summary>
        /// CGAP1, CGAP2 and CGAP3 are 4-pixel spacer columns. The designer merges each of them down
        /// the data rows.
        /// </summary>
        protected const int CGAP1 = 13;
    	/// <summary>
    	/// InitializeGrid always hides both limit columns, yet ResyncTestGridToModel still binds
    	/// them for every row.
    	/// </summary>
    	protected const int CMINLIMIT = 14;
    	protected const int CMAXLIMIT = 15;
    	protected const int CCALC = 16;
    	/// <summary>
    	/// The second and third ratio and deviation columns are shown or hidden together by
    	/// HidePhaseControlsForSinglePhase.
    	/// </summary>
    	protected const int CRATIO1 = 17;
    	protected const int CRATIO2 = 18;
    	protected const int CRATIO3 = 19;
    	protected const int CDEVIATION1 = 20;
    	protected const int CDEVIATION2 = 21;
    	protected const int CDEVIATION3 = 22;
        protected const int CGAP2 = 23;
        /// <summary>
        /// Ratings start here: the header is covered over columns 24 to 25, and
        /// ConfigureRatingsColumns and SetupHistoryPanelRatingCells are both given this column.
        /// </summary>
        protected const int CEXPSYS = 24;
        protected const int CEXBUTTON = 25;
        protected const int CTESTRATING = 26;
        protected const int CTESTRICON = 27;
        protected const int CGAP3 = 28;
        /// <summary>
        /// Notes use column 29 for the text and 30 for its button; the designer covers both under
        /// one header.
        /// </summary>
        protected const int CNOTES = 29;
        protected const int CNOTESBUTTON = 30;


        /// <summary>
        /// The winding pair that this panel applies to
        /// </summary>
        private EWindingPairs m_eWindingPair = EWindingPairs.HighToTertiary;

        /// <summary>
        /// Indicates if this is a voltage regulator test
        /// </summary>
        private bool m_bIsVRegulator;

        /// <summary>
        /// This is replaced, not cleared, on each resync that finds history.
        /// </summary>
        private StringCollection m_cTestSelection = new StringCollection();
        /// <summary>
        /// This holds a 1-based row number as text. It stays empty until the first resync that
        /// finds tests.
        /// </summary>
        private string m_sCurrentDesignation = string.Empty;

        
        /// <summary>
        /// Chains with bIsVReg false, so InitializeHistoryGrid receives bEnableKbRating as true.
        /// </summary>
        public TurnsRatioHistoryPanel(EWindingPairs eWindingPair)
            : this(eWindingPair, false)
        {
        }

        public TurnsRatioHistoryPanel(EWindingPairs eWindingPair, bool bIsVReg)
		{
            // Both fields are set before InitializeComponent because InitializeGrid reads
            // m_bIsVRegulator. The winding pair is read later by every resync and by CellChanged.
            m_eWindingPair = eWindingPair;
            m_bIsVRegulator = bIsVReg;

			// The grid is created here, so this must come before InitializeGrid and
			// InitializeGridLiterals. Both of those also read DtaDispatcher.Model, which must
			// already be available.
			InitializeComponent();

			// The following user interface gets its data from the grid and not the other way around
            InitializeGrid();
            InitializeGridLiterals();

			// Fill docking lets the parent size the panel; OnLayout then lays the grid out inside
			// it.
			Dock = System.Windows.Forms.DockStyle.Fill;
		}

		#region Override methods
        /// <summary>
        /// Banner expansion and the drop-down handler are set up at load time, after the
        /// constructor has written the banner and header text.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ExpandTableBanners(new StyledGrid[] { gridHistory });
            gridHistory.CurrentCellShowingDropDown += new GridCurrentCellShowingDropDownEventHandler(gridHistory_CurrentCellShowingDropDown);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Runs on every layout pass, so the grid is re-laid out whenever the panel changes
            // size.
            DoNewLayoutSingleSimpleGrid(gridHistory);
        }

        /// <summary>
        /// Widens a drop-down list to the full width of the covered range that holds the current
        /// cell.
        /// </summary>
        private void gridHistory_CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e)
        {
            GridCurrentCell currentCell = gridHistory.CurrentCell;
            // The selector combo is a covered range spanning columns 26 to 30. With the designer
            // widths that is 90 + 38 + 4 + 87 + 21 = 240 pixels.
            GridRangeInfo rangeInfo = gridHistory.CoveredRanges.FindRange(currentCell.RowIndex, currentCell.ColIndex);

            // For a cell outside every covered range, FindRange returns GridRangeInfo.Empty, and
            // such drop-downs keep their own size.
            if (rangeInfo != GridRangeInfo.Empty)
            {
                // GetTotal sums the column widths from Left through Right, both included.
                int newWidth = gridHistory.ColWidths.GetTotal(rangeInfo.Left, rangeInfo.Right);

                // The list is only ever widened to match the covered cells, never narrowed.
                if (newWidth > e.Size.Width)
                {
                    e.Size = new Size(newWidth, e.Size.Height);
                }
            }
        }

        /// <summary>
        /// Used to update the UI controls on form so that the display matches the current
        /// array of measurements.
        /// This method should not perform any updates to the model data.
        /// </summary>
        protected override void ResyncToModel()
        {
            // The cached model is refreshed first because ResyncTestGridToModel and
            // HidePhaseControlsForSinglePhase read m_oModel rather than the dispatcher.
            m_oModel = DtaDispatcher.Model;

            ResyncSingleGridToModel(gridHistory, true);

            // InitializeGridLiterals sets the Winding ID text once. This line re-labels it on
            // every resync, so Zerg shows a phase label instead.
            gridHistory[RTESTDATAHDR2, CWINDINGID].Text = ( m_oModel.ApparatusType == EApparatus.Zerg ? SR.TestPlanDR_PhaseID : SR.TestPlanDR_WindingID );
        }

        /// <summary>
        /// Updates grid data from the current model.  Called when a new test is selected, by
        /// ResyncingGridToModel, and when resizing is needed but data hasn't needed to change
        /// </summary>
        /// <param name="oGrid">Grid to update</param>
        /// <param name="bResize">true to resize the columns to autofit the contents
        /// and preserve user column resizing changes</param>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bResize)
        {
            // Forwards unchanged; bResize arrives as bPreserveColumnWidths.
            ResyncTestGridToModel(oGrid, bResize);
        }

		/// <summary>
		/// Rebuilds the data rows in four steps: drop the old rows, rebuild the designation list,
		/// restore the choice in the combo, then add one row for each session with a test at that
		/// position. Example: sessions holding 2, 0 and 3 tests give designations "1" to "3". With
		/// "3" chosen, only session index 2 qualifies; it lands on grid row 7 and its button
		/// carries 2.
		/// </summary>
		protected void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			int ixTestRow = RFIRST;		// The first measurement row in the grid.

			// RFIRST - 1 = 6 keeps the banner, selection and both header rows and drops every data
			// row. Each session then appends exactly one row with RowCount++, so RowCount stays
			// equal to ixTestRow.
			oGrid.RowCount = ixTestRow - 1;	// Blow away all rows

		    // Sessions are walked in list order, so grid rows follow the model's session order.
		    IList<DtaSession> cSessions = m_oModel.DtaSession;
            int iMax = cSessions.Count;

            // With no sessions the selector row is left as it was.
            if (iMax == 0)
            {
                return;     // No history available
            }

            // Replaces the collection that the combo was bound to before; the binding below points
            // the combo at this new one.
            m_cTestSelection = TestRows(cSessions);

            // No session has a turns ratio test for this pair. The message goes into the combo
            // cell, and the data rows are already gone.
            if (m_cTestSelection.Count == 0)
            {
                oGrid.SetCellValue(CSELECTROW, CSELCB, SR.TestHist_NoTurnsRatioTests);
                return;
            }

            // The cell gets the combo style before the list is bound to it.
            oGrid.SetBaseStyle(CSELECTROW, CSELCB, EGridBaseStyle.ComboBox);
            // This rebinding uses the member "Designation", which is the name CellChanged switches
            // on. The earlier binding in SetupSelectionRow uses an empty member and a collection
            // that has since been replaced.
            oGrid.SetChoiceListBinding(CSELECTROW, CSELCB, this, null, null, "Designation", m_cTestSelection);
            
            // The choice survives resyncs. It defaults to the first designation, "1", while
            // nothing has been chosen yet or the chosen row is no longer in the list.
            if (m_sCurrentDesignation.Length == 0 || !m_cTestSelection.Contains(m_sCurrentDesignation))
            {
                m_sCurrentDesignation = m_cTestSelection[0];
            }

            // Writing the value makes the combo show the current choice; a pick by the user comes
            // back through CellChanged as member "Designation".
            oGrid.SetCellValue(CSELECTROW, CSELCB, m_sCurrentDesignation);

            // This runs on every resync and sets the four phase columns from Is3Phase alone. It
            // overrides whatever InitializeGrid hid for them by apparatus type.
            HidePhaseControlsForSinglePhase();

            // Turns the designation text back into a number. For "2", ixLimitLines is 2 and the
            // row reads the test at list index 1.
            int ixLimitLines = Convert.ToInt16(m_sCurrentDesignation);       // Base 1

            for (int ixValue = 0; ixValue < iMax; ixValue++)
            {
                DtaSession oSession = cSessions[ixValue];
                // Asks for the same per-pair list that TestRows counted, so N in the designation
                // list matches the longest of these lists.
                IList<TurnsRatioTest> cRatioTestList = m_oModel.GetTurnsRatioTestList(oSession, m_eWindingPair);

                // Only sessions that have a test at the selected 1-based row get a grid row. For
                // example, with row "4" selected, a session holding 3 tests is skipped.
                if (cRatioTestList.Count == 0 || cRatioTestList.Count < ixLimitLines)
                {
                    continue;   // There should be never more rows in a session than in the limit line set.
                }

                // The row must exist before any style or binding is set on ixTestRow.
                oGrid.RowCount++;

                // The test-row style covers columns CDATE to CNOTES, which includes the three gap
                // columns.
                oGrid.SetBaseStyle(EGridBaseStyle.ApparatusTestRowGrid, GridRangeInfo.Cells(ixTestRow, CDATE, ixTestRow, CNOTES) );
                // The gap cells are set after the row-wide style, which also covers them.
                oGrid.SetBaseStyle(EGridBaseStyle.ApparatusTestResultExpertSys, GridRangeInfo.Cell(ixTestRow, CGAP1) );
                oGrid.SetBaseStyle(EGridBaseStyle.ApparatusTestResultExpertSys, GridRangeInfo.Cell(ixTestRow, CGAP2));
                oGrid.SetBaseStyle(EGridBaseStyle.ApparatusTestResultExpertSys, GridRangeInfo.Cell(ixTestRow, CGAP3));

                // The button cell is styled here because the designer marks column 1 Invisible.
                oGrid.SetBaseStyle(ixTestRow, CFIRST, EGridBaseStyle.ApparatusTestResultExpertSys);

                // The button is bound with the session index, not the grid row. Sessions skipped
                // above leave gaps, so the two differ, and CellChanged passes this index back to
                // SelectDtaSession.
                oGrid.SetButtonBinding(ixTestRow, CFIRST, this, ixValue, null, null, ECustomCellModel.HistoryButton, null, "MOVE" );
                oGrid.SetCellTipText(ixTestRow, CFIRST, SR.TestPlanHist_ShowTestForDate);
                // Column 1 is 26 pixels wide in the designer, so long text is cut with an
                // ellipsis.
                oGrid.SetTextTrimming(ixTestRow, CFIRST, StringTrimming.EllipsisCharacter);

                // Format and display session date
                oGrid.SetCellValue(ixTestRow, CDATE, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

                // Index ixLimitLines - 1 is always in range here because the check above skipped
                // every list shorter than ixLimitLines.
                RatioFields rfLine = cRatioTestList[ixLimitLines - 1].RatioFields;

                // Which input columns get bound depends on the apparatus type. Columns not bound
                // for a type stay empty even when InitializeGrid left them visible.
                switch (DtaDispatcher.Model.ApparatusType)
                {
                    // ZergTrailer binds none of the input columns CTAP1 to CVAR, even though
                    // InitializeGrid hides none of them for this type.
                    case EApparatus.ZergTrailer:
                        break;

                    case EApparatus.Zerg:
                    case EApparatus.SinglePhaseBreaker:
                        // These types show the winding tap in CTAP3, next to the nameplate amps
                        // columns.
                        oGrid.SetTextBinding(ixTestRow, CWINDINGID, this, null, rfLine, "WindingId", false);
                        oGrid.SetDecimalBinding(ixTestRow, CNPAMPS1, this, null, rfLine, "NPAmp1", "0.0");
                        oGrid.SetTextBinding(ixTestRow, CTAP3, this, null, rfLine, "WindingTap", false);
                        oGrid.SetDecimalBinding(ixTestRow, CNPAMPS2, this, null, rfLine, "NPAmp2", "0.0");
                        break;

                    case EApparatus.Zx:
                    case EApparatus.TapChangerDrive:
                        // These types show the winding tap in CTAP2, next to the nameplate voltage
                        // columns.
                        oGrid.SetTextBinding(ixTestRow, CWINDINGID, this, null, rfLine, "WindingId", false);
                        oGrid.SetDecimalBinding(ixTestRow, CNPV1, this, null, rfLine, "NPVolt1", "0.0");
                        oGrid.SetTextBinding(ixTestRow, CTAP2, this, null, rfLine, "WindingTap", false);
                        oGrid.SetDecimalBinding(ixTestRow, CNPV2, this, null, rfLine, "NPVolt2", "0.0");
                        break;

                    case EApparatus.MTO:
                    case EApparatus.MTO_DER:
                    case EApparatus.MTO_Limited:
                    case EApparatus.MTO_Full:
                    case EApparatus.AVTM:
                        // These types bind two tap positions with their nameplate voltages, the
                        // columns InitializeGrid leaves visible for them.
                        oGrid.SetTextBinding(ixTestRow, CTAP1, this, null, rfLine, "TapPosition1", false);
                        oGrid.SetDecimalBinding(ixTestRow, CNPV1, this, null, rfLine, "NPVolt1", "0.0");
                        oGrid.SetTextBinding(ixTestRow, CTAP2, this, null, rfLine, "TapPosition2", false);
                        oGrid.SetDecimalBinding(ixTestRow, CNPV2, this, null, rfLine, "NPVolt2", "0.0");
                        break;

                    case EApparatus.DVPCalculator:
                        // DVPCalculator binds only the second tap and voltage plus the manual var
                        // value.
                        oGrid.SetTextBinding(ixTestRow, CTAP2, this, null, rfLine, "TapPosition2", false);
                        oGrid.SetDecimalBinding(ixTestRow, CNPV2, this, null, rfLine, "NPVolt2", "0.0");
                        oGrid.SetTextBinding(ixTestRow, CVAR, this, null, rfLine, "VarManual", false);
                        break;

                    default:
                        break;
                }

                // Test kV and all result columns below are bound for every apparatus type,
                // including ZergTrailer and the default case.
                oGrid.SetDecimalBinding(ixTestRow, CTESTKV, this, null, rfLine, "RequestedTestkV", "0.000");

                // The limit columns are hidden, but they are still bound.
                oGrid.SetDecimalBinding(ixTestRow, CMINLIMIT, this, null, rfLine, "MinLimit", "0.000");
                oGrid.SetDecimalBinding(ixTestRow, CMAXLIMIT, this, null, rfLine, "MaxLimit", "0.000");
                oGrid.SetDecimalBinding(ixTestRow, CCALC, this, null, rfLine, "CalculatedRatio", "0.000");
                oGrid.SetDecimalBinding(ixTestRow, CRATIO1, this, null, rfLine, "Ratio1", "0.000");
                oGrid.SetDecimalBinding(ixTestRow, CRATIO2, this, null, rfLine, "Ratio2", "0.000");
                oGrid.SetDecimalBinding(ixTestRow, CRATIO3, this, null, rfLine, "Ratio3", "0.000");
                oGrid.SetDecimalBinding(ixTestRow, CDEVIATION1, this, null, rfLine, "Deviation1", "0.000");
                oGrid.SetDecimalBinding(ixTestRow, CDEVIATION2, this, null, rfLine, "Deviation2", "0.000");
                oGrid.SetDecimalBinding(ixTestRow, CDEVIATION3, this, null, rfLine, "Deviation3", "0.000");

                // Rating cells begin at CEXPSYS and note cells at CNOTES, the same columns
                // InitializeHistoryGrid configured.
                SetupHistoryPanelRatingCells(oGrid, ixTestRow, CEXPSYS, rfLine);
                SetupInlineNoteCells(oGrid, ixTestRow, CNOTES, CNOTESBUTTON, rfLine);

                // Advances only for sessions that got a row, which keeps ixTestRow equal to
                // RowCount + 1.
                ixTestRow++;
            }
		}

        /// <summary>
        /// Called by the grid to indicate that a bound cell has changed.
        /// </summary>
        /// <param name="oTag">Changed cell's Tag.</param>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Set only for the button path, so the tab switch below runs after the model has been
            // notified.
            bool bMoveToTest = false;

            switch (sDataMember)
            {
                case "Designation":
                    // The combo list is a StringCollection, so the new value arrives as a string.
                    string sNewDesig = (string)oNewValue;

                    // Only a changed value is stored, but an equal pick still reaches the resync
                    // notice below.
                    if (m_sCurrentDesignation != sNewDesig)
                    {
                        m_sCurrentDesignation = sNewDesig;      // User selected a new designation
                    }

                    break;

                case "MOVE":
            	    // The tag is the session index boxed by SetButtonBinding in
            	    // ResyncTestGridToModel, not the grid row.
            	    int ixValue = (int)oTag;
				    m_oModel.SelectDtaSession(ixValue);
                    // The session navigator is rebuilt after the selection so that it reflects the
                    // newly selected session.
                    this.DtaDispatcher.InitializeSessionNavigator();
                    bMoveToTest = true;
                    break;

            }

            // This runs for both members, although a designation pick only changes
            // m_sCurrentDesignation.
            NotifyModelResync(true);	// We made changes to the model, notify global listeners

            // The tab switch happens only after the new session is selected and the resync notice
            // has gone out.
            if (bMoveToTest)
            {
                // HT opens the HV tab only for Zerg; HX and XT open test plan inner tabs; any
                // other winding pair stays on this panel.
                switch (m_eWindingPair)
                {
                    case EWindingPairs.HighToTertiary:
                        // The tab choice depends on the model's current apparatus type.
                        if (m_oModel.ApparatusType == EApparatus.Zerg)
                        {
                            DtaDispatcher.TabSelector.SelectTab(ETestNames.HVTurnsRatioTest);
                        }
                        else
                        {
                            DtaDispatcher.TabSelector.SelectTab(ETestNames.TurnsRatioTest);
                        }
                        break;
                    case EWindingPairs.HighToLow:
                        DtaDispatcher.TabSelector.ShowTestPlanInnerTab(EDtaTestPlanTabs.TurnsRatioHT);
                        break;
                    case EWindingPairs.LowToTertiary:
                        DtaDispatcher.TabSelector.ShowTestPlanInnerTab(EDtaTestPlanTabs.TurnsRatioLT);
                        break;
                    default:
                        break;
                }

            }
        }

        #endregion Override methods



		#region Initialize routines

		/// <summary>
		/// Sets up frozen headers and drop-down size, applies the shared history-grid setup, then
		/// hides input and phase columns by apparatus type. Everything runs inside one BeginUpdate
		/// and EndUpdate pair.
		/// </summary>
		private void InitializeGrid()
		{
			// Batches all the column hiding below into one update.
			gridHistory.BeginUpdate();
	
			// Hide the Gridcontrol rowheader and colheader
			gridHistory.Rows.Hidden[0] = gridHistory.Cols.Hidden[0] = true;
            // Overrides the designer's false; DoNewLayoutSingleSimpleGrid in OnLayout then lays
            // out this grid.
            gridHistory.UseNewLayoutApproach = true;

			/////////
			// Define Banners (frozen headers below, table banners scroll with data).
			//
			gridHistory.Rows.FrozenCount = RTESTDATAHDR2 + 1;			// Lock the headers.
			// Rows up to RTESTDATAHDR2 count as headers, which matches RFIRST - 1 = 6, the number
			// of rows that ResyncTestGridToModel keeps.
			gridHistory.HeaderRowCount = RTESTDATAHDR2 + 1;
			// Replaces the designer's -1, so drop-down lists show up to 40 rows.
			gridHistory.DropDownRowCount = 40;

			/////////
			// Hide all the columns for different apparatus types.
            InitializeHistoryGrid(!m_bIsVRegulator);

			// Column visibility is fixed here from the apparatus type at construction time.
			// ZergTrailer and ThreePhaseBreaker keep every column.
			EApparatus eApp = DtaDispatcher.Model.ApparatusType;

			// Each case hides the input columns that ResyncTestGridToModel does not bind for that
			// type.
			switch (eApp)
			{
				case EApparatus.MTO:
				case EApparatus.MTO_DER:
				case EApparatus.MTO_Limited:
				case EApparatus.MTO_Full:
                case EApparatus.AVTM:
					// MTO-family and AVTM keep both tap and nameplate voltage pairs, which are the
					// columns they bind.
					gridHistory.HideCols[CWINDINGID] = true;
					gridHistory.HideCols[CNPAMPS1] = true;
					gridHistory.HideCols[CTAP3] = true;
					gridHistory.HideCols[CNPAMPS2] = true;
					gridHistory.HideCols[CVAR] = true;
					break;
				case EApparatus.Zerg:
					// Zerg keeps winding ID, amps and CTAP3, matching its bindings.
					gridHistory.HideCols[CTAP1] = true;
					gridHistory.HideCols[CNPV1] = true;
					gridHistory.HideCols[CTAP2] = true;
					gridHistory.HideCols[CNPV2] = true;
					gridHistory.HideCols[CVAR] = true;
					break;
				case EApparatus.ZergTrailer:
					break;
				case EApparatus.ThreePhaseBreaker:
					break;
				case EApparatus.SinglePhaseBreaker:
					gridHistory.HideCols[CTAP1] = true;
					gridHistory.HideCols[CNPV1] = true;
					gridHistory.HideCols[CTAP2] = true;
					gridHistory.HideCols[CNPV2] = true;
					gridHistory.HideCols[CRATIO2] = true;
					gridHistory.HideCols[CRATIO3] = true;
					gridHistory.HideCols[CDEVIATION2] = true;
					gridHistory.HideCols[CDEVIATION3] = true;
					gridHistory.HideCols[CVAR] = true;
					break;
				case EApparatus.DVPCalculator:
					// DVPCalculator keeps CTAP2, CNPV2 and CVAR, the three input columns it binds.
					gridHistory.HideCols[CTAP1] = true;
					gridHistory.HideCols[CNPV1] = true;
					gridHistory.HideCols[CTAP3] = true;
					gridHistory.HideCols[CWINDINGID] = true;
					gridHistory.HideCols[CNPAMPS1] = true;
					gridHistory.HideCols[CNPAMPS2] = true;
					break;
				case EApparatus.Zx:
					// Zx keeps winding ID, CTAP2 and the voltage columns, and also hides the
					// second and third ratio and deviation columns.
					gridHistory.HideCols[CTAP1] = true;
					gridHistory.HideCols[CNPAMPS1] = true;
					gridHistory.HideCols[CTAP3] = true;
					gridHistory.HideCols[CNPAMPS2] = true;
					gridHistory.HideCols[CRATIO2] = true;
					gridHistory.HideCols[CRATIO3] = true;
					gridHistory.HideCols[CDEVIATION2] = true;
					gridHistory.HideCols[CDEVIATION3] = true;
					gridHistory.HideCols[CVAR] = true;
					break;
				case EApparatus.TapChangerDrive:
					// TapChangerDrive hides the same input columns as Zx but leaves all three
					// ratio and deviation columns.
					gridHistory.HideCols[CTAP1] = true;
					gridHistory.HideCols[CNPAMPS1] = true;
					gridHistory.HideCols[CTAP3] = true;
					gridHistory.HideCols[CNPAMPS2] = true;
					gridHistory.HideCols[CVAR] = true;
					break;
				default:
                    break;
			}

			// Regardless of apparatus type, don't show these.
			gridHistory.HideCols[CMINLIMIT] = true;
			gridHistory.HideCols[CMAXLIMIT] = true;

			// Pairs with the BeginUpdate at the start of this method.
			gridHistory.EndUpdate();
		}

        /// <summary>
        /// Repeats the header hiding, layout mode, drop-down size and frozen count done in
        /// InitializeGrid, then sets up the ratings and notes columns. The rating setup depends on
        /// bEnableKbRating, which is the inverse of m_bIsVRegulator.
        /// </summary>
        private void InitializeHistoryGrid(bool bEnableKbRating)
        {
            // Hide the Gridcontrol rowheader and colheader
            gridHistory.HideRows[0] = gridHistory.HideCols[0] = true;

            gridHistory.UseNewLayoutApproach = true;
            gridHistory.DropDownRowCount = 40;

            /////////
            // Define Banners
            //
            gridHistory.Rows.FrozenCount = RTESTDATAHDR2 + 1;

            // Rating columns are configured from row RTESTDATAHDR2 + 1 = 6 at column CEXPSYS = 24.
            ConfigureRatingsColumns(gridHistory, RTESTDATAHDR2 + 1, CEXPSYS, bEnableKbRating);
            ConfigureInlineNotesCells(gridHistory, CNOTES);
        }

        /// <summary>
        /// Writes the banner, both header rows and the selection row text. Several of these cells
        /// already carry designer text, which is replaced here.
        /// </summary>
        private void InitializeGridLiterals()
        {
            EApparatus eApp = DtaDispatcher.Model.ApparatusType;

            // These two types hide the second and third ratio and deviation columns, so their
            // first columns take unnumbered labels.
            if ((eApp == EApparatus.Zx) || (eApp == EApparatus.SinglePhaseBreaker))
            {
                // The unnumbered labels go only on the first ratio and deviation columns, since
                // the other two are hidden for these types.
                gridHistory[RTESTDATAHDR2, CRATIO1].Text = SR.TestPlanDR_RatioLabel;
                gridHistory[RTESTDATAHDR2, CDEVIATION1].Text = SR.TestPlanDR_PercentDeviationLabel;
            }
            else
            {
                // The numbered labels overwrite the designer's shared "Ratio" text on columns 17
                // to 19 and its "%Dev" labels on 20 to 22.
                gridHistory[RTESTDATAHDR2, CRATIO1].Text = SR.TestPlanDR_Ratio(1);
                gridHistory[RTESTDATAHDR2, CRATIO2].Text = SR.TestPlanDR_Ratio(2);
                gridHistory[RTESTDATAHDR2, CRATIO3].Text = SR.TestPlanDR_Ratio(3);
                gridHistory[RTESTDATAHDR2, CDEVIATION1].Text = SR.TestPlanDR_PercentDeviation(1);
                gridHistory[RTESTDATAHDR2, CDEVIATION2].Text = SR.TestPlanDR_PercentDeviation(2);
                gridHistory[RTESTDATAHDR2, CDEVIATION3].Text = SR.TestPlanDR_PercentDeviation(3);
            }

            // CFIRST + 1 is column 2, the start of the banner range that covers columns 2 to 30.
            gridHistory[RTABLEBANNER, CFIRST + 1].Text = SR.TestPlanHist_Banner(SR.TestPlanHist_TurnsRatio);

			gridHistory[RTESTDATAHDR1, CINPT].Text = SR.TestPlanDR_Inputs;
			gridHistory[RTESTDATAHDR1, CRSLT].Text = SR.TestPlanDR_Results;

			gridHistory[RTESTDATAHDR2, CDATE].Text = SR.TestPlanHist_Date;
			gridHistory[RTESTDATAHDR2, CWINDINGID].Text = SR.TestPlanDR_WindingID;
			gridHistory[RTESTDATAHDR2, CTAP1].Text = SR.TestPlanTR_Tap;
			gridHistory[RTESTDATAHDR2, CNPV1].Text = SR.TestPlanDR_NPVolts;
			gridHistory[RTESTDATAHDR2, CTAP2].Text = SR.TestPlanTR_Tap;
			gridHistory[RTESTDATAHDR2, CNPV2].Text = SR.TestPlanDR_NPVolts;
			gridHistory[RTESTDATAHDR2, CNPAMPS1].Text = SR.TestPlanDR_NameplateAmps;
			gridHistory[RTESTDATAHDR2, CTAP3].Text = SR.TestPlanDR_Tap;
			gridHistory[RTESTDATAHDR2, CNPAMPS2].Text = SR.TestPlanDR_NameplateAmps;
            gridHistory[RTESTDATAHDR2, CVAR].Text = SR.TestPlanDR_Var;
            gridHistory[RTESTDATAHDR2, CTESTKV].Text = SR.Common_TestkV;

			gridHistory[RTESTDATAHDR2, CMINLIMIT].Text = SR.TestPlanDR_MinLimit;
			gridHistory[RTESTDATAHDR2, CMAXLIMIT].Text = SR.TestPlanDR_MaxLimit;
			gridHistory[RTESTDATAHDR2, CCALC].Text = SR.TestPlanDR_Cal;

            // Both section headers go in row RTESTDATAHDR1, above the columns that
            // InitializeHistoryGrid configured.
            InitExpertSectionHeaderLiterals(RTESTDATAHDR1, CEXPSYS, gridHistory, false);
            InitNoteHeaderLiteral(RTESTDATAHDR1, CNOTES, gridHistory);

            // Runs last, after the other header cells are written, with the descriptor cell and
            // combo columns of the selection row.
            SetupSelectionRow( CSELDESC, CSELCB,SR.TestPlanHist_TestRow );
		}

        private void SetupSelectionRow(int ixColSelDescStart, int ixColSelCBStart, string rowDescriptor)
        {
            // The descriptor cell covers columns 2 to 25 and the combo covers columns 26 to
            // CNOTESBUTTON. Columns 29 and 30 are also covered together in the designer, so this
            // range must stay consistent with that.
            gridHistory.CoveredRanges.AddRange(new GridRangeInfo[] 
            {
                GridRangeInfo.Cells(RSELECTROW, CSELECTROW, RSELECTROW, ixColSelCBStart-1),
                GridRangeInfo.Cells(RSELECTROW, ixColSelCBStart, RSELECTROW, CNOTESBUTTON)
            });

            // Only the CSELDESC cell gets the Label style; the combo cell gets a read-only combo
            // style on the next line.
            gridHistory.SetBaseStyle(RSELECTROW, ixColSelDescStart, EGridBaseStyle.Label);
            gridHistory.SetBaseStyle(EGridBaseStyle.ComboEditRO, GridRangeInfo.Cells(RSELECTROW, ixColSelCBStart, RSELECTROW, ixColSelCBStart));

            // The descriptor text joins the "display for" text and the row descriptor with one
            // space, in column CSELECTROW.
            gridHistory.SetCellValue(RSELECTROW, CSELECTROW, SR.TestPlanHist_DisplayFor + " " + rowDescriptor);

            // At this point m_cTestSelection is still the empty collection from the field
            // initializer.
            gridHistory.SetChoiceListBinding(RSELECTROW, ixColSelCBStart, this, null, null, "", m_cTestSelection );
        }

        /// <summary>
        /// Generates a list of numbered test designations.  In this case the designations have no meaning
        /// and are 1 based.
        /// </summary>
        /// <param name="cSessionList">List of sessions that must be considered</param>
        /// <returns></returns>
        private StringCollection TestRows(IList<DtaSession> cSessionList)
        {
            // Only the largest test count matters. For counts 2, 0 and 3 the result is "1", "2",
            // "3", and when no session has a test the list is empty.
            int iSessions = cSessionList.Count;
            int iMaxTests = 0;

            StringCollection cDesignations = new StringCollection();
            
            for (int ixSession = 0; ixSession < iSessions; ixSession++ )
            {
                DtaSession oSession = cSessionList[ixSession];
                IList<TurnsRatioTest> cTestList = m_oModel.GetTurnsRatioTestList(oSession, m_eWindingPair);

                if (iMaxTests < cTestList.Count)
                {
                    iMaxTests = cTestList.Count;
                }
            }

            // Starts at 1, so designations are 1-based and none is produced when iMaxTests is 0.
            for (int ixDesg = 1; ixDesg <= iMaxTests; ixDesg++)
            {
                cDesignations.Add(ixDesg.ToString());
            }

            return cDesignations;
        }

        /// <summary>
        /// Hides/Shows the columns that contain phase data depending on whether the model 
        /// is three phase or single phase.
        /// <remarks>The code only works on columns where there is NO horizontal binding
        /// </remarks>
        /// </summary>
        protected void HidePhaseControlsForSinglePhase()
        {
            // These are the second and third ratio and deviation columns; the first of each stays
            // as it is.
            int[] cColControls = new int[] { CRATIO2, CRATIO3, CDEVIATION2, CDEVIATION3 };
            // Reads the cached m_oModel, so ResyncToModel must refresh it before this runs.
            bool isThreePhase = m_oModel.Is3Phase();

            foreach (int ixCol in cColControls)
            {
                // The same flag both hides and shows, so a three-phase model brings back columns
                // that InitializeGrid hid for its apparatus type.
                gridHistory.HideCols[ixCol] = !isThreePhase;
            }

        }

        /// <summary>
        /// Performs initial layout of panel at just below the configuration panel.
        /// </summary>
        private void DoLayout()
        {
            // Layout is suspended so the position and size changes below are applied together.
            SuspendLayout();

            // Width is clamped to at least 20. A 10-pixel grid gives iWid 20, so Left is 5 + (20 -
            // 10) / 2 = 10.
            int iWid = Math.Max(gridHistory.Width, 20);

            gridHistory.Left = 5 + (iWid - gridHistory.Width) / 2;
            gridHistory.Top = 10;

            // The panel is 10 pixels wider than iWid and 5 pixels taller than the grid's bottom
            // edge.
            Width = 10 + iWid;
            Height = 5 + gridHistory.Bottom;

            ResumeLayout(false);
        }

		#endregion Initialize routines


		#region Windows code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on an explicit Dispose, never from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class disposes the child controls, including gridHistory.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.gridHistory = new BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
			this.SuspendLayout();
			// 
			// gridHistory
			// 
			this.gridHistory.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(10));
			this.gridHistory.ClickedOnDisabledCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior)(2));
			this.gridHistory.ColCount = 30;
			this.gridHistory.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 4),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 67),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 4),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 82),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 90),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 38),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(28, 4),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(29, 87),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(30, 21)});
			this.gridHistory.CoveredRanges.AddRange(
                new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 23, 15, 23),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 28, 15, 28),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 6, 3),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 24, 6, 25),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 29, 4, 30),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 29, 6, 30),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 13, 15, 13),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 14, 6, 14),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 15, 6, 15),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 16, 6, 16),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 17, 6, 17),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 18, 6, 18),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 19, 6, 19),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 20, 6, 20),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 21, 6, 21),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 22, 6, 22),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 14, 4, 22),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 8, 6, 8),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 9, 6, 9),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 10, 6, 10),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 12, 6, 12),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 6, 4),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 5, 6, 5),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 6, 6, 6),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 6, 7),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 11, 6, 11),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 30),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 29, 2, 30),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 6, 2),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 12),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 26, 6, 27),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 24, 4, 27)});
			this.gridHistory.DefaultColWidth = 100;
			this.gridHistory.DefaultRowHeight = 23;
			this.gridHistory.DropDownRowCount = -1;
			this.gridHistory.ForceGridToExactSize = false;
			this.gridHistory.ForceVerticalFitToParent = false;
			this.gridHistory.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridHistory.HighlightFrozenLine = false;
			this.gridHistory.HMargin = 10;
			this.gridHistory.HorizontalThumbTrack = true;
			this.gridHistory.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridHistory.HScrollPixel = true;
			this.gridHistory.Location = new System.Drawing.Point(4, 57);
			this.gridHistory.Margin = new System.Windows.Forms.Padding(4);
			this.gridHistory.MaxRows = -1;
			this.gridHistory.Name = "gridHistory";
			this.gridHistory.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gridHistory.Properties.MarkColHeader = false;
			this.gridHistory.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(27);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle3.StyleInfo.Text = "$Test History";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle4.StyleInfo.Text = "$Select Test Row";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 2, 30);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
			gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle7.StyleInfo.Text = "";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.Text = "$Inputs";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 4, 6);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 13);
			gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 14);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.Text = "$Results";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 15);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 18, 4, 19);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 23);
			gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 24);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle15.StyleInfo.Text = "$Ratings";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 26);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 28);
			gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 29);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle18.StyleInfo.Text = "$Notes";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
			gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle19.StyleInfo.Text = "$Date";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
			gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle20.StyleInfo.Text = "$Tap";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle21.StyleInfo.Text = "$Winding ID";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle22.StyleInfo.Text = "$Nameplate Voltage";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle23.StyleInfo.StrictValueType = true;
			gridRangeStyle23.StyleInfo.Text = "$Tap";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
			gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle24.StyleInfo.Text = "$Nameplate Voltage";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 8);
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle25.StyleInfo.Text = "$Nameplate Amps";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 9);
			gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle26.StyleInfo.Text = "$Tap";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 10);
			gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle27.StyleInfo.Text = "$Nameplate Amps";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 11);
			gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle28.StyleInfo.Text = "$Var";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 12);
			gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle29.StyleInfo.Text = "$Test kV";
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 14);
			gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle30.StyleInfo.Text = "$Minimum Limit";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 15);
			gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle31.StyleInfo.Text = "$Maximum Limit";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 16);
			gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle32.StyleInfo.Text = "$Calculated";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 17, 5, 19);
			gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle33.StyleInfo.Text = "$Ratio";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 20);
			gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle34.StyleInfo.Text = "%Dev1";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 21);
			gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle35.StyleInfo.Text = "%Dev2";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 22);
			gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle36.StyleInfo.Text = "%Dev3";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 24);
			gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle37.StyleInfo.Text = "$Expert System";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 26);
			gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle38.StyleInfo.Text = "$Tester";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 29);
			gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle39.StyleInfo.Text = "";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
			gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle40.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle40.StyleInfo.Text = "1";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 15, 12);
			gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 14, 15, 22);
			gridRangeStyle42.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 24, 15, 24);
			gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 26, 15, 26);
			gridRangeStyle44.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 29, 15, 29);
			gridRangeStyle45.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
			gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle46.StyleInfo.Text = "2";
			gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
			gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle47.StyleInfo.Text = "3";
			gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
			gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle48.StyleInfo.Text = "4";
			gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
			gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle49.StyleInfo.Text = "5";
			gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
			gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle50.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle50.StyleInfo.Text = "6";
			gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
			gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle51.StyleInfo.Text = "7";
			gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
			gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle52.StyleInfo.Text = "8";
			gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
			gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle53.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle53.StyleInfo.Text = "9";
			this.gridHistory.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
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
            gridRangeStyle53});
			this.gridHistory.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(70));
			this.gridHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gridHistory.RowCount = 15;
			this.gridHistory.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 23)});
			this.gridHistory.SerializeCellsBehavior = ((Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior)(2));
			this.gridHistory.Size = new System.Drawing.Size(1707, 432);
			this.gridHistory.SizingParent = this;
			this.gridHistory.SmartSizeBox = false;
			this.gridHistory.TabIndex = 2;
			this.gridHistory.ThemesEnabled = true;
			this.gridHistory.UseNewLayoutApproach = false;
			this.gridHistory.UseRightToLeftCompatibleTextBox = true;
			this.gridHistory.VerticalThumbTrack = true;
			this.gridHistory.VMargin = 10;
			this.gridHistory.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridHistory.VScrollPixel = true;
			this.gridHistory.WatermarkString = null;
			this.gridHistory.WrapByColumns = false;
			// 
			// TurnsRatioHistoryPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.gridHistory);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "TurnsRatioHistoryPanel";
			this.Size = new System.Drawing.Size(1904, 598);
			this.Controls.SetChildIndex(this.gridHistory, 0);
			((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
			this.ResumeLayout(false);

        }

		#endregion
        #endregion Windows code
    }
}
