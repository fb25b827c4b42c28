/*
 * Shows the turns-ratio results of every stored test session for one winding pair in a single
 * grid, with one block of rows per session. The user picks which test number to show and can press
 * a button to jump to a session. The constructors apply the designer layout, then freeze the
 * header rows and write the literals. ResyncToModel refreshes the model reference and rebuilds the
 * grid; ResyncGridToModel forwards to ResyncTestGridToModel, which clears everything below the
 * headers and adds one block per session that holds the chosen test. Derived classes supply the
 * test lists, property lookups and labels through virtual hooks whose base versions return null or
 * empty, or do nothing. The chosen number (m_sCurrentDesignation) and the offered numbers
 * (m_cTestSelection) are shared between the rebuild and CellChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using Obsaro.Reporting.Services;
using Obsaro.Dta.Reporting.Services;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;
using Obsaro.IO;
using SFRA6DataModel = Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using System.Collections.Specialized;
using System.Collections.Generic;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// A panel base class that also listens for value changes in its bound cells through
    /// CellChanged. Concrete turns-ratio panels derive from it and override the virtual hooks near
    /// the end.
    /// </summary>
    public class TTRHistoryPanelBase : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region Types and Constants

        /// <summary>
        /// Row and column indices into gridHistory. Rows 4 to 7 form the header, with the
        /// designer's covered ranges merging rows 5 to 7, and data starts at row RFIRSTDATA = 8.
        /// CSELCB is the same column as CEXPSYS, so the test-number combo starts above the
        /// expert-system column.
        /// </summary>
        protected const int CDSP = 2;
        /// <summary>
        /// Column of the selection row that gets the RowHeader2 style in SetupSelectionRow.
        /// </summary>
        protected const int CSELDESC = 22;
        protected const int CSELCB = 28;
        /// <summary>
        /// The banner row and the selection row sit above the three header rows.
        /// </summary>
        protected const int RTABLEBANNER = 1;
        protected const int RSELECTROW = 2;

        protected const int CTABLEBANNER = 2;
        protected const int CSELECTROW = 2;

        /// <summary>
        /// The three header rows: group headers, column names and phase sub-headers. RFIRSTDATA - 1
        /// = 7 is both the frozen count and the header row count, so any new header row means
        /// raising RFIRSTDATA.
        /// </summary>
        protected const int RTESTDATAHDR1 = 4;
        protected const int RTESTDATAHDR2 = 5;
        protected const int RTESTDATAHDR3 = 6;
        protected const int RFIRSTDATA = 8;

        // grid columns
        protected const int CPHASE1HDR = 18;
        /// <summary>
        /// Each phase header is the first of a three-column group (ratio, deviation, angle): phase
        /// 1 covers 18 to 20, phase 2 covers 21 to 23 and phase 3 covers 24 to 26.
        /// </summary>
        protected const int CPHASE2HDR = 21;
        protected const int CPHASE3HDR = 24;

        protected const int CFIRST = 1;
        protected const int CTESTDATABNR = 2;
        protected const int CSETUP = 3;
        /// <summary>
        /// Equals CPHASE1_RATIO, so the results group header in row 4 starts over the first phase
        /// column and spans it through column 26.
        /// </summary>
        protected const int CRESULT = 18;

        /// <summary>
        /// Data-column indices, which match the designer's 34 column widths. The gap columns
        /// CTGAP1, CTGAP2 and CTGAP3 (17, 27, 32) are 4 pixels wide and shaded green in every data
        /// row.
        /// </summary>
        protected const int CDATE = 2;
        protected const int CLABEL1 = 3;
        protected const int CHV = 4;
        protected const int CTCWINDING1 = 5;
        protected const int CHV_KV = 6;
        protected const int CHV_KA = 7;
        protected const int CLABEL2 = 8;
        protected const int CTCWINDING2 = 9;
        protected const int CLV = 10;
        protected const int CLV_KV = 11;
        protected const int CLV_KA = 12;
        protected const int CRATIO = 13;
        protected const int CMINLIMIT = 14;
        protected const int CMAXLIMIT = 15;
        protected const int CTESTKV = 16;
        protected const int CTGAP1 = 17;
        protected const int CPHASE1_RATIO = 18;
        protected const int CPHASE1_DEVN = 19;
        protected const int CPHASE1_ANGLE = 20;
        protected const int CPHASE2_RATIO = 21;
        protected const int CPHASE2_DEVN = 22;
        protected const int CPHASE2_ANGLE = 23;
        protected const int CPHASE3_RATIO = 24;
        protected const int CPHASE3_DEVN = 25;
        protected const int CPHASE3_ANGLE = 26;
        protected const int CTGAP2 = 27;
        protected const int CEXPSYS = 28;
        protected const int CEXBUTTON = 29;
        protected const int CRATING = 30;
        protected const int CRATINGICON = 31;
        protected const int CTGAP3 = 32;
        protected const int CNOTES = 33;
        protected const int CNOTESBUTTON = 34;



        #endregion

        #region Initialization

        /// <summary>
        /// Winding pair whose tests this panel shows. It is passed to GetTestList,
        /// TapChangerRowsPerWindingPair and ShowTurnRatioTab.
        /// </summary>
        private SFRA6DataModel.EWindingPairs m_eWindingPair;
        /// <summary>
        /// The parameterless form shows the HighToLow pair; otherwise it is identical to the other
        /// constructor.
        /// </summary>
        public TTRHistoryPanelBase() : base()
        {
            m_eWindingPair = SFRA6DataModel.EWindingPairs.HighToLow;
            //In Visual Studio .NET 2002 or later this call is required by the Win Form Designer.
            InitializeComponent();

            // InitializeGrid calls overridable hooks (ThrowWhenApparatusDoesNotSupportTest,
            // ConfigureColumnVisibility), so derived overrides run here, before the derived
            // constructor body.
            InitializeGrid();
            InitializeLiterals();

            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Same steps as the parameterless constructor, but for the given winding pair. The field
        /// is set first because later setup can read it.
        /// </summary>
        public TTRHistoryPanelBase(SFRA6DataModel.EWindingPairs eWindingPair) : base()
        {
            m_eWindingPair = eWindingPair;
            //In Visual Studio .NET 2002 or later this call is required by the Win Form Designer.
            InitializeComponent();

            InitializeGrid();
            InitializeLiterals();

            this.Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Force grids to their natural height
            ExpandTableBanners(new StyledGrid[] { gridHistory });

            // make sure drop down list will fit in the combo box
            gridHistory.CurrentCellShowingDropDown += new GridCurrentCellShowingDropDownEventHandler(gridHistory_CurrentCellShowingDropDown);
        }

        /// <summary>
        /// Each layout pass re-runs the single-grid layout, so the grid follows panel resizes.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutSingleSimpleGrid(gridHistory);
        }

        /// <summary>
        /// Widens a cell's drop-down list to at least the width of the covered range around the
        /// current cell. For example, if that range's columns sum to 224 pixels and the proposed
        /// list width is 150, the list opens 224 wide. If the cell is not covered, or the list is
        /// already wider, the size is left alone.
        /// </summary>
        void gridHistory_CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e)
        {
            GridCurrentCell currentCell = gridHistory.CurrentCell;

            GridRangeInfo range = gridHistory.CoveredRanges.FindRange(currentCell.RowIndex, currentCell.ColIndex);
            if (range != GridRangeInfo.Empty)
            {
                int totalWidth = gridHistory.ColWidths.GetTotal(range.Left, range.Right);
                if (totalWidth > e.Size.Width)
                {
                    e.Size = new Size(totalWidth, e.Size.Height);
                }
            }
        }

        /// <summary>
        /// Re-reads the dispatcher's model before the derived literals and the grid rebuild,
        /// because both read m_oModel. The true argument asks ResyncSingleGridToModel to keep the
        /// column widths.
        /// </summary>
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;

            CustomInitializeLiterals(gridHistory);

            ResyncSingleGridToModel(gridHistory, true);


        }

        #endregion

        #region Resync Grid

        /// <summary>
        /// Routes the base class's per-grid resync into this panel's rebuild.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
        }

        /// <summary>
        /// Rebuilds everything below the header rows. If there are no sessions it returns with only
        /// the headers left. Otherwise it fills the test-number selector, then the session blocks.
        /// For example, with 3 sessions and 2 rows per winding pair the grid first grows to 7 + 6 =
        /// 13 rows (blocks 8–9, 10–11, 12–13). If only sessions 1 and 3 hold the chosen test, they
        /// fill 8–9 and 10–11, and the row count is trimmed back to 11.
        /// </summary>
        protected void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // clear data rows (they don't fit the expanded row model well)
            oGrid.RowCount = RFIRSTDATA - 1;

            // Get the number of rows per winding pair
            int iRowsPerWindingPair = TapChangerRowsPerWindingPair(m_eWindingPair);

            // we support multiple TestRecords per single SetupRecord
            var cSessionList = m_oModel.DtaSession;
            // An empty session list returns before the selector is refreshed, so the selection row
            // keeps whatever it showed last.
            int nSessionCount = cSessionList.Count;
            if (nSessionCount == 0)
                return;

            // Create the selection list for which test in the session to display
            m_cTestSelection = TestRows(cSessionList);

            // enable test selection only if there is more than one predicted tests in the session
            if (m_cTestSelection.Count != 0)
            {
                // The combo binds with data member "Designation", which is the name CellChanged
                // switches on to record a new choice.
                oGrid.SetBaseStyle(RSELECTROW, CSELCB, EGridBaseStyle.ComboBox);
                oGrid.SetChoiceListBinding(RSELECTROW, CSELCB, this, null, null, "Designation", m_cTestSelection);

                // current designation empty means it's the first time or reset after a test execution;
                // show the first item in the list, as also when the chosen row is no longer listed
                if (m_sCurrentDesignation.Length == 0 || !m_cTestSelection.Contains(m_sCurrentDesignation))
                    m_sCurrentDesignation = m_cTestSelection[0];

                // setup the cell
                oGrid.SetCellValue(RSELECTROW, CSELCB, m_sCurrentDesignation);
            }
            else
            {
                // With no tests in any session the cell becomes a plain label.
                // m_sCurrentDesignation is left as it was, so an empty value later yields nRow =
                // -1 and no session rows.
                oGrid.SetBaseStyle(RSELECTROW, CSELCB, EGridBaseStyle.Standard);
                oGrid.SetCellValue(RSELECTROW, CSELCB, GetNotTestsFoundLabel());
            }

            // Derived classes can reject the apparatus here, before any data rows are added.
            ThrowWhenApparatusDoesNotSupportTest();

            // hide phase results for 1-phase test
            HidePhaseControlsForSinglePhase();

            // set up literals
            InitializePhaseControlLiterals();

            // Sets the tap-changer and voltage column headers for the current winding pair before
            // the rows are filled.
            SetupWindingColumns(oGrid);

            // Add data rows: we know we will have enough for all records in the session + headers
            int ixMax = oGrid.RowCount + (iRowsPerWindingPair * nSessionCount);
            // The upper bound, headers plus every session block. Unused rows are trimmed at the
            // end of the method.
            oGrid.RowCount = ixMax;

            // pick the styles for data area
            oGrid.SetBaseStyle(EGridBaseStyle.Standard, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, CTESTDATABNR, ixMax, CNOTES));
            // The gap columns are repainted green over the whole new data area, since it was
            // restyled to Standard just above.
            oGrid.SetBaseStyle(EGridBaseStyle.Green, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, CTGAP1, ixMax, CTGAP1));
            oGrid.SetBaseStyle(EGridBaseStyle.Green, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, CTGAP2, ixMax, CTGAP2));
            oGrid.SetBaseStyle(EGridBaseStyle.Green, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, CTGAP3, ixMax, CTGAP3));

            // The designation holds a 1-based test number as text, as built by TestRows, and is
            // parsed to an integer here. An empty designation leaves -1.
            int nRow = -1;
            if (m_sCurrentDesignation != string.Empty)
                nRow = Convert.ToInt16(m_sCurrentDesignation);

            // for each TestTurnsRatio within each session..., these will be datarows
            int iDataRow = RFIRSTDATA;
            for (int i = 0; i < nSessionCount; i++)
            {
                var oSession = cSessionList[i];
                // A session is skipped when the chosen number is negative or larger than its test
                // count. Skipped sessions take no rows because iDataRow only advances for shown
                // sessions. Test number n reads entry n - 1 of the list.
                var cProtoTestList = GetTestList(oSession, m_eWindingPair);

                // If the user has requested to see only a particular test, filter out 
                // the rows that don't correspond.
                if (!(nRow > cProtoTestList.Count || nRow < 0))
                {

                    // Calculate the end of the data range
                    int ixDataRowMax = iDataRow + iRowsPerWindingPair - 1;

                    // enable row selectors
                    oGrid.SetBaseStyle(iDataRow, CFIRST, EGridBaseStyle.Green);
                    // The row button carries the session index i as its tag and "MOVE" as its data
                    // member. CellChanged reads both to select that session.
                    oGrid.SetButtonBinding(iDataRow, CFIRST, this, i, null, null, ECustomCellModel.PushButton, null, new string[] { "MOVE" });
                    oGrid.SetCellTipText(iDataRow, CFIRST, SR.TestPlanHist_ShowTestForDate);
                    oGrid.SetTextTrimming(iDataRow, CFIRST, StringTrimming.EllipsisCharacter);

                    // show creation date
                    oGrid.SetCellValue(iDataRow, CDATE, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

                    // NOTE: setting the model covered ranges to "merge" a range of cells will improve performance
                    // as opposed to setting the existing styles covered range which recalculates painting after each change.
                    oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(iDataRow, CDATE, ixDataRowMax, CDATE));


                    // get special test object and its RatioFields
                    // Get the winding related properties of the test (Ratio (aka Turn Ratio), TapChangerReference, MinimumLimit and MaximumLimit)
                    object oTest = cProtoTestList[nRow - 1];
                    // Every binding and lookup below works on this RatioFields object, not on the
                    // test itself. It is also cast to RatedBase for the rating cells, so derived
                    // GetTestProperty results must allow that cast.
                    object oTestProto = GetTestProperty(oTest, "RatioFields");

                    // Poplulate tap changer labels and values.
                    PopulateTapChangers(oGrid, iDataRow, ixDataRowMax, oTestProto, m_eWindingPair);

                    // Populate non-common columns.
                    PopulateTestSpecificResults(oGrid, iDataRow, DtaDispatcher.Model.ApparatusType, oTest, oTestProto);

                    // Restyles the phase result cells of the block's first row as Standard after
                    // the test-specific columns have been populated.
                    oGrid.SetBaseStyle(EGridBaseStyle.Standard, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(iDataRow, CPHASE1_RATIO, iDataRow, CPHASE3_DEVN));

                    // get the string property name of Ratio/TurnRatio/TurnsRatio
                    string sRatioPropName = GetTestPropertyNameString("Ratio");

                    // setup the regular columns for the winding...
                    oGrid.SetDecimalBinding(iDataRow, CRATIO, this, null, oTestProto, sRatioPropName, "0.000");
                    // Limits use the same three-decimal format as the ratio, so all three columns
                    // line up.
                    oGrid.SetDecimalBinding(iDataRow, CMINLIMIT, this, null, oTestProto, "MinLimit", "0.000");
                    oGrid.SetDecimalBinding(iDataRow, CMAXLIMIT, this, null, oTestProto, "MaxLimit", "0.000");

                    // setup root 3 ratio columns for each phase...
                    oGrid.SetDecimalBinding(iDataRow, CPHASE1_RATIO, this, null, oTestProto, "Ratio1", "0.000");
                    oGrid.SetDecimalBinding(iDataRow, CPHASE2_RATIO, this, null, oTestProto, "Ratio2", "0.000");
                    oGrid.SetDecimalBinding(iDataRow, CPHASE3_RATIO, this, null, oTestProto, "Ratio3", "0.000");

                    // setup deviation columns for each phase...
                    oGrid.SetDecimalBinding(iDataRow, CPHASE1_DEVN, this, null, oTestProto, "Deviation1", "0.000");
                    oGrid.SetDecimalBinding(iDataRow, CPHASE2_DEVN, this, null, oTestProto, "Deviation2", "0.000");
                    oGrid.SetDecimalBinding(iDataRow, CPHASE3_DEVN, this, null, oTestProto, "Deviation3", "0.000");

                    // setup angle columns for each phase...
                    oGrid.SetDecimalBinding(iDataRow, CPHASE1_ANGLE, this, null, oTestProto, "Angle1", "0.0");
                    oGrid.SetDecimalBinding(iDataRow, CPHASE2_ANGLE, this, null, oTestProto, "Angle2", "0.0");
                    oGrid.SetDecimalBinding(iDataRow, CPHASE3_ANGLE, this, null, oTestProto, "Angle3", "0.0");


                    // set up Ratings cells: Res Type and Pass/Fail indicators
                    SetupHistoryPanelRatingCells(oGrid, iDataRow, CEXPSYS, (SFRA6DataModel.RatedBase)oTestProto);

                    // set up notes
                    SetupInlineNoteCells(oGrid, iDataRow, CNOTES, CNOTESBUTTON, oTestProto);

                    // create the set of ranges that will be "covered" as we process each winding for each subsequent
                    // test record in this session. Then add to model coveredrange in one go so that painting gets done
                    // "optimally" and not after each new range is added.
                    foreach (int iCol in new int[] { CDATE, CHV, CHV_KV, CHV_KA, CEXPSYS, CRATING })
                    {
                        // Merges each listed column down the whole block so the session shows one
                        // value per column. The label and tap-changer columns are left out so each
                        // tap-changer row keeps its own cells.
                        oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(iDataRow, iCol, ixDataRowMax, iCol));
                    }
                    // Columns CLV (10) through CPHASE3_ANGLE (26) are merged down the block as
                    // well, including the gap column 17.
                    for (int iCol = CLV; iCol <= CPHASE3_ANGLE; iCol++)
                    {
                        oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(iDataRow, iCol, ixDataRowMax, iCol));
                    }

                    // shade the green gaps between rows
                    for (int iRow = iDataRow + 1; iRow <= ixDataRowMax; iRow++)
                    {
                        // Paints the expert-button and rating-icon columns green in the block's
                        // non-first rows.
                        oGrid.SetBaseStyle(EGridBaseStyle.Green, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(iRow, CEXBUTTON));
                        oGrid.SetBaseStyle(EGridBaseStyle.Green, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(iRow, CRATINGICON));
                    }

                    // done with this winding
                    iDataRow += iRowsPerWindingPair;
                }
            }

            // Drops the rows reserved for skipped sessions. If no session matched, this leaves
            // only the header rows.
            oGrid.RowCount = iDataRow - 1;
            // resize columns to fit, if possible
            oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CTCWINDING1));
            oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CTCWINDING2));
        }

        /// <summary>
        /// Handles value changes from bound cells, keyed on the data member name. A new designation
        /// is stored; a "MOVE" button selects that session and refreshes the session navigator.
        /// Every call then ends in NotifyModelResync, and a session jump also switches to the
        /// turns-ratio tab for this panel's winding pair, after the resync.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol,
            object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bUpdateTestView = false;

            switch (sDataMember)
            {
                case "Designation":
                    // The combo's new value is the chosen test number as text. The next rebuild
                    // parses it into nRow.
                    string sSelectedDesignation = (string)oNewValue;
                    if (m_sCurrentDesignation != sSelectedDesignation)
                    {
                        m_sCurrentDesignation = sSelectedDesignation;
                    }
                    break;

                case "MOVE":
                    // The tag is the session index given to SetButtonBinding in
                    // ResyncTestGridToModel.
                    int ixSessionRecord = (int)oTag;

                    // Selects the pressed session in the model so later views show that session.
                    m_oModel.SelectDtaSession(ixSessionRecord);

                    // update session navigation
                    this.DtaDispatcher.InitializeSessionNavigator();

                    // The tab switch waits until after the resync so it runs on the refreshed
                    // model state.
                    bUpdateTestView = true;
                    break;
            }

            // update history panel, possibly others
            // (Note: this changes grid RowCount!)
            NotifyModelResync(true);

            // Runs only for "MOVE"; a designation change just rebuilds the history grid.
            if (bUpdateTestView)
                this.ShowTurnRatioTab(m_eWindingPair);
        }

        #endregion

        #region Setup

        /// <summary>
        /// One-time grid setup, run between BeginUpdate and EndUpdate so the grid is not repainted
        /// after each step.
        /// </summary>
        private void InitializeGrid()
        {
            gridHistory.BeginUpdate();

            // Hides row 0 and column 0 (RTABLEBANNER - 1 and CFIRST - 1).
            gridHistory.Rows.Hidden[RTABLEBANNER - 1] = gridHistory.Cols.Hidden[CFIRST - 1] = true; // hide banner cell

            gridHistory.UseNewLayoutApproach = true;

            // Seven frozen header rows keep rows 1 to 7 in view.
            gridHistory.Rows.FrozenCount = RFIRSTDATA - 1; //freeze past last header line
            gridHistory.HeaderRowCount = RFIRSTDATA - 1;
            // Lists opened from cells show up to 40 entries.
            gridHistory.DropDownRowCount = 40;

            // The true argument enables the knowledge-base rating part of the rating columns.
            InitializeHistoryGrid(true);

            // Gives a derived class its first chance to reject the apparatus, before the column
            // visibility is configured.
            ThrowWhenApparatusDoesNotSupportTest();

            // Derived classes hide or show columns here, after the common setup.
            ConfigureColumnVisibility(gridHistory);

            gridHistory.EndUpdate();
        }

        /// <summary>
        /// Hides the grid's index row and column, repeats the frozen-row settings in the order its
        /// comments require, hides the banner row, and sets up the rating and note columns.
        /// InitializeGrid has already set some of these values; this method sets them again.
        /// </summary>
        private void InitializeHistoryGrid(bool bEnableKbRating)
        {
            // Hides row 0 and column 0 again through HideRows and HideCols.
            gridHistory.HideRows[0] = gridHistory.HideCols[0] = true;

            // ExpandTableBanners() will position the table banners BELOW the respective 
            // column headers which seems wrong always and especially so since we want the table banners
            // not to span over the freeze row lines (and thus coincidentally below the column headers).
            gridHistory.UseNewLayoutApproach = true;

            // I don't know what determins the object hierarchy here but the row/col
            // count change OnSizeChanged invokes OnUpdateVScrollValuesInternal which
            // calls SetToMinRequested which calls SetInnerRectangleBounds which depends on
            // the Number of rows covered by the UnitHeightsHolder which are calculated as
            // the minimum of the rowcount and the visible rows.
            // As I determined we must set the DropDownRowCount of the StyledGrid and 
            // the RowCount of the GridControl BEFORE setting FrozenCount etc.
            gridHistory.DropDownRowCount = 40;

            // With wrong freeze values the list control only displays 36 instead of 40.
            gridHistory.Rows.FrozenCount = RFIRSTDATA - 1; //freeze past last header line

            // hide the table banner row
            gridHistory.HideRows[RTABLEBANNER] = true;

            // RFIRSTDATA - 1 = 7 is passed to the rating setup as the last header row.
            ConfigureRatingsColumns(gridHistory, RFIRSTDATA - 1, CEXPSYS, bEnableKbRating);
            // Prepares the inline note columns starting at CNOTES.
            ConfigureInlineNotesCells(gridHistory, CNOTES);
        }


        /// <summary>
        /// Writes the localized header texts over the texts the designer put in the same cells. It
        /// also builds the selection row. Phase group names are written separately in
        /// InitializePhaseControlLiterals, because they come from session preferences.
        /// </summary>
        private void InitializeLiterals()
        {
            // Row 6 carries each phase's ratio, deviation and angle labels. CPHASE1HDR is the same
            // column as CPHASE1_RATIO.
            gridHistory[RTESTDATAHDR3, CPHASE1HDR].Text = SR.TestTTR_PhaseRatioHeader;
            gridHistory[RTESTDATAHDR3, CPHASE1_DEVN].Text = SR.TestTTR_PhaseDeviationHeader;
            gridHistory[RTESTDATAHDR3, CPHASE1_ANGLE].Text = SR.TestTTR_PhaseAngle;

            gridHistory[RTESTDATAHDR3, CPHASE2_RATIO].Text = SR.TestTTR_PhaseRatioHeader;
            gridHistory[RTESTDATAHDR3, CPHASE2_DEVN].Text = SR.TestTTR_PhaseDeviationHeader;
            gridHistory[RTESTDATAHDR3, CPHASE2_ANGLE].Text = SR.TestTTR_PhaseAngle;

            gridHistory[RTESTDATAHDR3, CPHASE3_RATIO].Text = SR.TestTTR_PhaseRatioHeader;
            gridHistory[RTESTDATAHDR3, CPHASE3_DEVN].Text = SR.TestTTR_PhaseDeviationHeader;
            gridHistory[RTESTDATAHDR3, CPHASE3_ANGLE].Text = SR.TestTTR_PhaseAngle;

            // initialize table banner
            gridHistory[RTABLEBANNER, CTABLEBANNER].Text = SR.TestPlanHist_Banner(SR.TestPlanHist_ObsaroRatio);
            // Row 4 group headers: Setup starts at column 3, and Results starts at column 18.
            gridHistory[RTESTDATAHDR1, CSETUP].Text = SR.TestTTR_SetupHeader;
            gridHistory[RTESTDATAHDR1, CRESULT].Text = SR.TestTTR_ResultsHeader;

            gridHistory[RTESTDATAHDR2, CLABEL1].Text = SR.AppTaps_Label;
            gridHistory[RTESTDATAHDR2, CLABEL2].Text = SR.AppTaps_Label;
            gridHistory[RTESTDATAHDR2, CHV].Text = SR.TestTTR_HVHeader;


            // initialize sub headers for test data columns-------------------------------------------
            gridHistory[RTESTDATAHDR2, CDATE].Text = SR.TestPlanHist_Date;
            gridHistory[RTESTDATAHDR2, CTCWINDING1].Text = SR.AppTaps_DETCName;
            gridHistory[RTESTDATAHDR2, CHV_KV].Text = SR.TestTTR_HVVoltageHeader;
            gridHistory[RTESTDATAHDR2, CTCWINDING2].Text = SR.AppTaps_OLTCName;
            gridHistory[RTESTDATAHDR2, CLV_KV].Text = SR.TestTTR_LVVoltageHeader;
            gridHistory[RTESTDATAHDR2, CHV_KA].Text = SR.TestTTR_HVCurrentHeader;
            gridHistory[RTESTDATAHDR2, CLV].Text = SR.TestTTR_LVHeader;
            gridHistory[RTESTDATAHDR2, CLV_KA].Text = SR.TestTTR_LVCurrentHeader;
            gridHistory[RTESTDATAHDR2, CTESTKV].Text = SR.Common_TestkV;
            gridHistory[RTESTDATAHDR2, CRATIO].Text = SR.TestTTR_RatioHeader;
            gridHistory[RTESTDATAHDR2, CMINLIMIT].Text = SR.TestTTR_MinimumLimit;
            gridHistory[RTESTDATAHDR2, CMAXLIMIT].Text = SR.TestTTR_MaximumLimit;


            // initialize band headers for ratings column
            InitExpertSectionHeaderLiterals(RTESTDATAHDR1, CEXPSYS, gridHistory, false);
            // The expert-system and note group headers also go in row 4, over their own columns.
            InitNoteHeaderLiteral(RTESTDATAHDR1, CNOTES, gridHistory);

            // initialize first row literals
            SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_TestRow);

        }


        /// <summary>
        /// Names the three phase groups in row 5 after the phase designations in the session
        /// preferences, so the headers follow the user's phase naming.
        /// </summary>
        protected void InitializePhaseControlLiterals()
        {
            gridHistory[RTESTDATAHDR2, CPHASE1HDR].Text = SR.Common_Phase(Dta.SessionPreferences.PhaseA_Designation);
            gridHistory[RTESTDATAHDR2, CPHASE2HDR].Text = SR.Common_Phase(Dta.SessionPreferences.PhaseB_Designation);
            gridHistory[RTESTDATAHDR2, CPHASE3HDR].Text = SR.Common_Phase(Dta.SessionPreferences.PhaseC_Designation);

        }


        /// <summary>
        /// Builds the "display for" row: the description spans from CTABLEBANNER up to the combo
        /// column, and the combo spans from ixColSelCBStart onward. The initial binding has an
        /// empty data member, so CellChanged ignores changes made through it; ResyncTestGridToModel
        /// later rebinds the cell with "Designation".
        /// </summary>
        private void SetupSelectionRow(int ixColSelDescStart, int ixColSelCBStart, string rowDescriptor)
        {
            // covered ranges: this is a test data table
            gridHistory.CoveredRanges.AddRange(new GridRangeInfo[] {
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RSELECTROW, CTABLEBANNER, RSELECTROW, ixColSelCBStart - 1),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RSELECTROW, ixColSelCBStart, RSELECTROW, CNOTESBUTTON),
							 });

            // covered ranges: descriptor
            gridHistory.SetBaseStyle(RSELECTROW, ixColSelDescStart, EGridBaseStyle.RowHeader2);
            // Styles only the first column of the combo's span; the covered range makes that style
            // apply to the whole merged cell.
            gridHistory.SetBaseStyle(EGridBaseStyle.TableBannerRight, GridRangeInfo.Cells(RSELECTROW, ixColSelCBStart, RSELECTROW, ixColSelCBStart));
            gridHistory.CoveredRanges.AddRange(new GridRangeInfo[]{
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RSELECTROW, CTABLEBANNER, RSELECTROW, ixColSelCBStart-1),
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RSELECTROW, ixColSelCBStart, RSELECTROW, CRATINGICON),
            });

            // The label is the localized "display for" text, a space, then the row descriptor.
            gridHistory.SetCellValue(RSELECTROW, CTABLEBANNER, SR.TestPlanHist_DisplayFor + " " + rowDescriptor);

            // m_cTestSelection is still empty at construction time, so the list only gets entries
            // after a resync.
            gridHistory.SetChoiceListBinding(RSELECTROW, ixColSelCBStart, this, null, null, "", m_cTestSelection);
        }

        /// <summary>
        /// The tap changer type chooses the name. Types other than DETC and LTC keep the DETC
        /// name.
        /// </summary>
        private string BuildWindingTapChangerHeader(SFRA6DataModel.TapChangerNameplate oTapChangerNameplate, SFRA6DataModel.EWinding eWinding)
        {
            // Starts from the DETC name so tap-changer types other than DETC and LTC keep it.
            string sHeader = SR.AppTaps_DETCName;
            if (oTapChangerNameplate.TapChangerType == SFRA6DataModel.ETapChangerType.DETC)
                sHeader = SR.AppTaps_DETCName;
            else if (oTapChangerNameplate.TapChangerType == SFRA6DataModel.ETapChangerType.LTC)
                sHeader = SR.AppTaps_OLTCName;

            // Adds the winding name on a new line. For example, an LTC on the High winding gives
            // the OLTC name, a line break, then the HV header in parentheses.
            sHeader += this.BuildWindingHeader(eWinding);

            return sHeader;
        }
        /// <summary>
        /// Returns a line break followed by the winding name in parentheses. Winding values other
        /// than High, Tertiary and Low leave sWinding null, which C# concatenates as empty text,
        /// giving "\n()".
        /// </summary>
        private string BuildWindingHeader(SFRA6DataModel.EWinding eWinding)
        {
            string sWinding = null;

            switch (eWinding)
            {
                case SFRA6DataModel.EWinding.High:
                    sWinding = SR.TestTTR_HVHeader;
                    break;
                case SFRA6DataModel.EWinding.Tertiary:
                    sWinding = SR.TestTTR_TVHeader;
                    break;
                case SFRA6DataModel.EWinding.Low:
                    // On an autotransformer the Low winding is labeled with the SV header.
                    if (m_oModel.ApparatusType == EApparatus.Autotransformer)
                        sWinding = SR.TestTTR_SVHeader;
                    else
                        sWinding = SR.TestTTR_LVHeader;
                    break;
            }

            return "\n(" + sWinding + ")";

        }
        // Build a StringCollection of test numbers.
        private StringCollection TestRows(List<Obsaro.SFRA6DataModel.DtaSession> cSessionList)
        {
            // Builds the test numbers offered in the selector, "1" to the largest test count of
            // any session. For example, sessions with 2, 4 and 3 tests give "1" to "4". If every
            // session has no tests, the collection is empty.
            int countOfDisplayableSessions = cSessionList.Count;
            int maxNumberOfTestsPerSession = 0; // start at 0
            StringCollection oTestRows = new StringCollection();

            // get count of max number of tests

            // get test property from session which depends on winding pair
            for (int i = 0; i < countOfDisplayableSessions; i++)
            {
                var oSession = cSessionList[i];
                List<object> oProtoTestList = GetTestList(oSession, m_eWindingPair);
                // Only the maximum matters, so a session with fewer tests than the chosen number
                // is skipped later in ResyncTestGridToModel.
                if (maxNumberOfTestsPerSession < oProtoTestList.Count)
                {
                    maxNumberOfTestsPerSession = oProtoTestList.Count;
                }
            }

            // populate the string collection
            for (int i = 1; i <= maxNumberOfTestsPerSession; i++) //don't start collection at zero
            {
                // Numbers start at 1 because ResyncTestGridToModel reads test n from list index n
                // - 1.
                oTestRows.Add(i.ToString());
            }

            return oTestRows;
        }
        /// <summary>
        /// Shows or hides the phase 2 and phase 3 columns (21 to 26) together, based on the model's
        /// phase count. Phase 1 stays visible either way.
        /// </summary>
        protected void HidePhaseControlsForSinglePhase()
        {
            bool b3Phase = m_oModel.Is3Phase();
            // Runs on every rebuild and sets each column both ways, so switching between a
            // one-phase and a three-phase model restores the columns.
            for (int i = CPHASE2_RATIO; i <= CPHASE3_ANGLE; i++)
            {
                gridHistory.HideCols[i] = !b3Phase;
            }
        }
        /// <summary>
        /// Sizes the panel around the grid. It centres the grid in a width w that is at least the
        /// grid's own width, then makes the panel CLV pixels wider than w and 5 pixels taller than
        /// the grid's bottom edge.
        /// </summary>
        private void DoLayout()
        {
            this.SuspendLayout();

            int widthOfFirstPhase = CPHASE1_ANGLE;

            int w = Math.Max(gridHistory.Width, widthOfFirstPhase);

            // When the grid is wider than widthOfFirstPhase, w equals the grid width and Left is
            // 5. For example, a grid 1841 wide gives Left 5 and a panel width of CLV + 1841.
            gridHistory.Left = 5 + (w - gridHistory.Width) / 2;
            gridHistory.Top = CLV;

            this.Width = CLV + w;
            this.Height = 5 + gridHistory.Bottom;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the two tap-changer columns of one session block. For each winding of the pair, a
        /// winding with no tap changers in the model gets one merged "N/A" cell down the block.
        /// Otherwise PopulateTapChangerRows writes the label and value rows from the test's
        /// tap-changer references, starting at the block's first row.
        /// </summary>
        protected virtual void PopulateTapChangers(BoundGrid oGrid, int ixDataRow, int ixDataRowMax, object oRatioFields, SFRA6DataModel.EWindingPairs eWindingPair)
        {
            // The tap-changer references come from the test's RatioFields through the derived
            // property lookup and are cast to TapChangerReferences.
            var oTapChangerReferences = (SFRA6DataModel.TapChangerReferences)GetTestProperty(oRatioFields, "TapChangers");

            // Get the windings for this winding pair.
            SFRA6DataModel.EWinding eWinding1 = SFRA6DataModel.DataModel.GetWinding1FromWindingPair(eWindingPair);
            SFRA6DataModel.EWinding eWinding2 = SFRA6DataModel.DataModel.GetWinding2FromWindingPair(eWindingPair);

            // Get the tap changers of each winding.
            List<SFRA6DataModel.TapChangerNameplate> TapChangerValuesWinding1 = m_oModel.GetTapChangerListByWinding(eWinding1);
            List<SFRA6DataModel.TapChangerNameplate> TapChangerValuesWinding2 = m_oModel.GetTapChangerListByWinding(eWinding2);

            // The check uses the model's nameplate list for the winding, not the test's
            // references.
            if (TapChangerValuesWinding1.Count == 0)
            {
                oGrid.SetBaseStyle(EGridBaseStyle.Standard, GridRangeInfo.Cell(ixDataRow, CTCWINDING1));
                oGrid.SetCellValue(ixDataRow, CTCWINDING1, SR.Common_NA);
                // Merges the N/A cell over the whole block so the column shows one N/A for the
                // session.
                oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixDataRow, CTCWINDING1, ixDataRowMax, CTCWINDING1));
            }
            else
            {
                // The same references object serves both windings; the winding argument and the
                // target columns tell the helper which part to use.
                PopulateTapChangerRows(oGrid, this, eWindingPair, eWinding1, oTapChangerReferences, ixDataRow,
                    CLABEL1, CTCWINDING1, null);
            }

            if (TapChangerValuesWinding2.Count == 0)
            {
                oGrid.SetBaseStyle(EGridBaseStyle.Standard, GridRangeInfo.Cell(ixDataRow, CTCWINDING2));
                oGrid.SetCellValue(ixDataRow, CTCWINDING2, SR.Common_NA);
                oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixDataRow, CTCWINDING2, ixDataRowMax, CTCWINDING2));
            }
            else
            {
                PopulateTapChangerRows(oGrid, this, eWindingPair, eWinding2, oTapChangerReferences, ixDataRow,
                    CLABEL2, CTCWINDING2, null);
            }
        }

        /// <summary>
        /// Prepares the tap-changer and voltage headers for the current winding pair. If the model
        /// can never support tap changers, it hides both tap-changer columns and returns, which
        /// also leaves the voltage headers unchanged.
        /// </summary>
        protected virtual void SetupWindingColumns(BoundGrid oGrid)
        {
            // if we can't ever support tap changers...
            if (!(DtaDispatcher.Model.CanSupportTapChangers()))
            {
                // ...hide the columns
                oGrid.HideCols[CTCWINDING1] = true;
                oGrid.HideCols[CTCWINDING2] = true;
                return;
            }

            // Get the winding headers for this winding pair
            SFRA6DataModel.EWinding eWinding1 = SFRA6DataModel.DataModel.GetWinding1FromWindingPair(m_eWindingPair);
            SFRA6DataModel.EWinding eWinding2 = SFRA6DataModel.DataModel.GetWinding2FromWindingPair(m_eWindingPair);

            // Get the tap changers for winding1.
            SetupTapChangerWindingHeaders(oGrid, eWinding1,
                RTESTDATAHDR2, CLABEL1, CTCWINDING1);

            // Get the tap changers for winding2.
            SetupTapChangerWindingHeaders(oGrid, eWinding2,
                RTESTDATAHDR2, CLABEL2, CTCWINDING2);

            // Relabels the first voltage column by winding: High uses the SV header on an
            // autotransformer and the HV header otherwise, and Low uses the LV header. Any other
            // winding keeps its current text.
            switch (eWinding1)
            {
                case SFRA6DataModel.EWinding.High:
                    if (m_oModel.ApparatusType == EApparatus.Autotransformer)
                    {
                        oGrid[RTESTDATAHDR2, CHV_KV].Text = SR.TestTTR_SVVoltageHeader;
                    }
                    else
                    {
                        oGrid[RTESTDATAHDR2, CHV_KV].Text = SR.TestTTR_HVVoltageHeader;
                    }
                    break;
                case SFRA6DataModel.EWinding.Low:
                    oGrid[RTESTDATAHDR2, CHV_KV].Text = SR.TestTTR_LVVoltageHeader;
                    break;
            }

            // Relabels the second voltage column: Low uses the LV header and Tertiary uses the TV
            // header. Any other winding keeps its current text.
            switch (eWinding2)
            {
                case SFRA6DataModel.EWinding.Low:
                    oGrid[RTESTDATAHDR2, CLV_KV].Text = SR.TestTTR_LVVoltageHeader;
                    break;
                case SFRA6DataModel.EWinding.Tertiary:
                    oGrid[RTESTDATAHDR2, CLV_KV].Text = SR.TestTTR_TVVoltageHeader;
                    break;
            }

        }

        /// <summary>
        /// Returns one session's tests for the given winding pair. ResyncTestGridToModel and
        /// TestRows read Count on the result and index into it, so a derived class has to return a
        /// list here.
        /// </summary>
        protected virtual List<object> GetTestList(Obsaro.SFRA6DataModel.DtaSession oSession, SFRA6DataModel.EWindingPairs eWindingPair)
        {
            return null;
        }

        #endregion

        #region Virtual functions that must be implemented by the derived classes

        /// <summary>
        /// Called during setup and on every rebuild. An override can throw to stop the panel for an
        /// apparatus that lacks this test.
        /// </summary>
        protected virtual void ThrowWhenApparatusDoesNotSupportTest()
        {
            // do nothing in base class
        }

        /// <summary>
        /// Looks up a named property of a test or of its RatioFields ("RatioFields",
        /// "TapChangers"). The base returns null.
        /// </summary>
        protected virtual object GetTestProperty(object oTest, string sAttrib)
        {
            return null;
        }

        /// <summary>
        /// Maps a property alias such as "Ratio" to the real property name used for binding. The
        /// base returns empty text.
        /// </summary>
        protected virtual string GetTestPropertyNameString(string sAlias)
        {
            return string.Empty;
        }

        /// <summary>
        /// Called after a session button press, once the grid has been rebuilt.
        /// </summary>
        protected virtual void ShowTurnRatioTab(SFRA6DataModel.EWindingPairs eWindingPair)
        {
            //Do nothing in base class
        }

        /// <summary>
        /// Text shown in the selection cell when no session has any test.
        /// </summary>
        protected virtual string GetNotTestsFoundLabel()
        {
            return string.Empty;
        }

        /// <summary>
        /// Called once, near the end of InitializeGrid.
        /// </summary>
        protected virtual void ConfigureColumnVisibility(BoundGrid oGrid)
        {
            // Do nothing in the base class
        }

        /// <summary>
        /// Called on each ResyncToModel, before the grid rebuild.
        /// </summary>
        protected virtual void CustomInitializeLiterals(BoundGrid oGrid)
        {
            // Do nothing in the base class
        }

        /// <summary>
        /// Fills the apparatus-specific columns of a session block's first row, after the tap
        /// changers and before the common ratio bindings.
        /// </summary>
        protected virtual void PopulateTestSpecificResults(BoundGrid oGrid, int ixDataRow, EApparatus eApparatusType, object oTest, object oRatioFields)
        {
            // Do nothing in the base class
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer component container, if there is one, when called with disposing
        /// true, then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        // Required by the Windows Form Designer
        private StringCollection m_cTestSelection = new StringCollection();
        /// <summary>
        /// Test number currently shown, as text. Empty means none has been chosen yet, and the next
        /// rebuild then picks the first offered number.
        /// </summary>
        private string m_sCurrentDesignation = string.Empty;

        /// <summary>
        /// Container for designer-created components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single history grid that every method here builds and fills.
        /// </summary>
        private BoundGrid gridHistory;

        /// <summary>
        /// Designer layout: 34 columns with fixed widths (the gap columns 4 pixels wide), merged
        /// header ranges, and styles with header texts. It also styles a sample data area of rows 8
        /// to 16 with read-only styles and row numbers 1 to 9 in column 2. The first rebuild
        /// truncates the grid to its header rows, so that sample area is replaced, and
        /// InitializeLiterals overwrites most header texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridHistory = new BoundGrid();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // gridHistory
            // 
            this.gridHistory.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridHistory.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.LeaveCursorInPlace;
            this.gridHistory.ColCount = 34;
            this.gridHistory.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 4),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 4),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(28, 86),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(29, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(30, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(31, 32),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(32, 4),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(33, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(34, 21)});
            this.gridHistory.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 27, 16, 27),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 32, 16, 32),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 17, 16, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 33, 4, 34),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 34),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 33, 2, 34),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 28, 4, 31),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 18, 4, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 7, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 7, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 7, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 5, 7, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 6, 7, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 7, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 8, 7, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 9, 7, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 10, 7, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 11, 7, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 12, 7, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 16, 7, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 18, 7, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 19, 7, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 20, 7, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 21, 7, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 22, 7, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 23, 7, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 24, 7, 24),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 25, 7, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 26, 7, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 18, 5, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 21, 5, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 24, 5, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 28, 7, 28),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 29, 7, 29),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 33, 7, 33),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 34, 7, 34),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 30, 7, 31),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 13, 7, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 14, 7, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 15, 7, 15)});
            this.gridHistory.DefaultColWidth = 100;
            this.gridHistory.DefaultRowHeight = 23;
            this.gridHistory.ForceGridToExactSize = false;
            this.gridHistory.ForceVerticalFitToParent = false;
            this.gridHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridHistory.HighlightFrozenLine = false;
            this.gridHistory.HMargin = 10;
            this.gridHistory.HorizontalThumbTrack = true;
            this.gridHistory.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridHistory.HScrollPixel = true;
            this.gridHistory.Location = new System.Drawing.Point(24, 24);
            this.gridHistory.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridHistory.MaxRows = -1;
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridHistory.Properties.MarkColHeader = false;
            this.gridHistory.Properties.MarkRowHeader = false;
            GridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            GridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            GridRangeStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            GridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            GridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            GridRangeStyle2.StyleInfo.Text = "$Test History";
            GridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            GridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
            GridRangeStyle3.StyleInfo.Text = "$Select Test Row";
            GridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 2, 34);
            GridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            GridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
            GridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            GridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            GridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            GridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle7.StyleInfo.Text = "$Setup";
            GridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            GridRangeStyle8.StyleInfo.BaseStyle = "Standard";
            GridRangeStyle8.StyleInfo.Text = "";
            GridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 17);
            GridRangeStyle9.StyleInfo.BaseStyle = "Invisible";
            GridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 18);
            GridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle10.StyleInfo.Text = "$Results";
            GridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 19, 4, 26);
            GridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 27);
            GridRangeStyle12.StyleInfo.BaseStyle = "Invisible";
            GridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 28);
            GridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle13.StyleInfo.Text = "$Ratings";
            GridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 32);
            GridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            GridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 33);
            GridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle15.StyleInfo.Text = "$Notes";
            GridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            GridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle16.StyleInfo.Text = "$Date";
            GridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            GridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle17.StyleInfo.Text = "$Label";
            GridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            GridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle18.StyleInfo.Font.Bold = false;
            GridRangeStyle18.StyleInfo.Font.Size = 7F;
            GridRangeStyle18.StyleInfo.Text = "$HV";
            GridRangeStyle18.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            GridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            GridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle19.StyleInfo.Text = "$DETC";
            GridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            GridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle20.StyleInfo.Text = "$HV\\n[kV]";
            GridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
            GridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle21.StyleInfo.Text = "$HV\\n[kA]";
            GridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 8);
            GridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle22.StyleInfo.Text = "$Label";
            GridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 9);
            GridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle23.StyleInfo.Text = "$OLTC";
            GridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 10);
            GridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle24.StyleInfo.Text = "$LV";
            GridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 11);
            GridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle25.StyleInfo.Text = "$LV\\n[kV]";
            GridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 12);
            GridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle26.StyleInfo.Text = "$LV\\n[kA]";
            GridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 13);
            GridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle27.StyleInfo.Text = "$Ratio [:]";
            GridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 14);
            GridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle28.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            GridRangeStyle28.StyleInfo.Text = "Min Limit [:]";
            GridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 15);
            GridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle29.StyleInfo.Text = "Max Limit [:]";
            GridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 16);
            GridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle30.StyleInfo.Text = "$Test kV";
            GridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 18);
            GridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle31.StyleInfo.Text = "$Phase 1";
            GridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 21);
            GridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle32.StyleInfo.Text = "$Phase 2";
            GridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 24);
            GridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader2";
            GridRangeStyle33.StyleInfo.Text = "$Phase 3";
            GridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 28);
            GridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle34.StyleInfo.Text = "$Expert System";
            GridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 29);
            GridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 30);
            GridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle36.StyleInfo.Text = "$Tester";
            GridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 33, 5, 34);
            GridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle37.StyleInfo.Text = "";
            GridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 18);
            GridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle38.StyleInfo.Text = "$Ratio [:]";
            GridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 19);
            GridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle39.StyleInfo.Text = "$Δ [%]";
            GridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 20);
            GridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle40.StyleInfo.Text = "$∠[°]";
            GridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 21);
            GridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle41.StyleInfo.Text = "$Ratio [:]";
            GridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 22);
            GridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle42.StyleInfo.Text = "$Δ [%]";
            GridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 23);
            GridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle43.StyleInfo.Text = "$∠[°]";
            GridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 24);
            GridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle44.StyleInfo.Text = "$Ratio [:]";
            GridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 25);
            GridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle45.StyleInfo.Text = "$Δ [%]";
            GridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 26);
            GridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
            GridRangeStyle46.StyleInfo.Text = "$∠[°]";
            GridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            GridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle47.StyleInfo.Text = "1";
            GridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 16, 16);
            GridRangeStyle48.StyleInfo.BaseStyle = "ReadOnly";
            GridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 18, 16, 26);
            GridRangeStyle49.StyleInfo.BaseStyle = "ReadOnly";
            GridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 28, 16, 28);
            GridRangeStyle50.StyleInfo.BaseStyle = "ReadOnly";
            GridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 30, 16, 30);
            GridRangeStyle51.StyleInfo.BaseStyle = "ReadOnly";
            GridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 33, 16, 33);
            GridRangeStyle52.StyleInfo.BaseStyle = "ReadOnly";
            GridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            GridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle53.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle53.StyleInfo.Text = "2";
            GridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            GridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle54.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle54.StyleInfo.Text = "3";
            GridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            GridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle55.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle55.StyleInfo.Text = "4";
            GridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            GridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle56.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle56.StyleInfo.Text = "5";
            GridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            GridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle57.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle57.StyleInfo.Text = "6";
            GridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            GridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle58.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle58.StyleInfo.Text = "7";
            GridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
            GridRangeStyle59.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle59.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle59.StyleInfo.Text = "8";
            GridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 2);
            GridRangeStyle60.StyleInfo.BaseStyle = "RowHeader3";
            GridRangeStyle60.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            GridRangeStyle60.StyleInfo.Text = "9";
            this.gridHistory.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            GridRangeStyle1,
            GridRangeStyle2,
            GridRangeStyle3,
            GridRangeStyle4,
            GridRangeStyle5,
            GridRangeStyle6,
            GridRangeStyle7,
            GridRangeStyle8,
            GridRangeStyle9,
            GridRangeStyle10,
            GridRangeStyle11,
            GridRangeStyle12,
            GridRangeStyle13,
            GridRangeStyle14,
            GridRangeStyle15,
            GridRangeStyle16,
            GridRangeStyle17,
            GridRangeStyle18,
            GridRangeStyle19,
            GridRangeStyle20,
            GridRangeStyle21,
            GridRangeStyle22,
            GridRangeStyle23,
            GridRangeStyle24,
            GridRangeStyle25,
            GridRangeStyle26,
            GridRangeStyle27,
            GridRangeStyle28,
            GridRangeStyle29,
            GridRangeStyle30,
            GridRangeStyle31,
            GridRangeStyle32,
            GridRangeStyle33,
            GridRangeStyle34,
            GridRangeStyle35,
            GridRangeStyle36,
            GridRangeStyle37,
            GridRangeStyle38,
            GridRangeStyle39,
            GridRangeStyle40,
            GridRangeStyle41,
            GridRangeStyle42,
            GridRangeStyle43,
            GridRangeStyle44,
            GridRangeStyle45,
            GridRangeStyle46,
            GridRangeStyle47,
            GridRangeStyle48,
            GridRangeStyle49,
            GridRangeStyle50,
            GridRangeStyle51,
            GridRangeStyle52,
            GridRangeStyle53,
            GridRangeStyle54,
            GridRangeStyle55,
            GridRangeStyle56,
            GridRangeStyle57,
            GridRangeStyle58,
            GridRangeStyle59,
            GridRangeStyle60});
            this.gridHistory.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeDisabled)));
            this.gridHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridHistory.RowCount = 16;
            this.gridHistory.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 23)});
            this.gridHistory.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsFormattedText;
            this.gridHistory.Size = new System.Drawing.Size(1841, 321);
            this.gridHistory.SizingParent = this;
            this.gridHistory.SmartSizeBox = false;
            this.gridHistory.TabIndex = 5;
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
            // TTRHistoryPanelBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridHistory);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "TTRHistoryPanelBase";
            this.Size = new System.Drawing.Size(1879, 686);
            this.Controls.SetChildIndex(this.gridHistory, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
