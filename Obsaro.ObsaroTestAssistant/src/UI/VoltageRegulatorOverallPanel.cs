/*
 * Presents one overall test of a voltage regulator apparatus in a bound grid, runs it, and passes
 * its results to the expert system. OnLoad builds the grid layout and captions. ResyncToModel
 * refreshes the model and then rebinds row 3 to the first OverallTest, rebuilding the display-row
 * map and circuit descriptions that the run path relies on. Running converts the selected grid
 * rows into test indices and display labels for OverallTestPlan.TestSequencer. Editing the
 * correction factor starts KbRun. Its output comes back through KbProcessResults into
 * KbUpdateRatings, which writes the rating and message onto test 0 and refreshes the grid while
 * KbRunner is disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using CysaRo;
using CysaRo.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.SFRA6DataModel.util;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// [Overall/Test] Provides the input values and displays the results for the Overall Insulation tests.
    /// </summary>
    public class VoltageRegulatorOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        #region Constants
        // Numeric constants for grid layout

        // General constants
        protected const int RFIRST = 3;												// First row of key data entry section	
        protected const int BSIZ = 5;				// Size of the test banner grid cell at (3, 4)      
        protected const int RHDR1 = 1;              // Row number of standard column header row #1. 
        protected const int RHDR2 = 2;              // Row number of standard column header row #2. 

        // Column
        protected const int CBANR = 2;              // Banner is in this column.
        protected const int CCONN = 2;              // Circuit Connections start in this column.
        protected const int CRSLT = 7;              // Test results are in this column.  (Must be 7 for other panels)
        protected const int CNUMS = 2;              // Numbers start in this column.
        protected const int CHVHK = 3;              // High Voltage Hook start column.
        protected const int CMEAS = 4;              // The Measurement part starts in this column.
        protected const int CTSTV = 5;              // Test voltage column.
        protected const int CVLTS = 7;              // Test Voltage start column.
        protected const int CAMPS = 8;              // Current
        protected const int CWATS = 9;              // Watts
        protected const int CCORR = 10;             // Correction Factor
        protected const int CPPFM = 11;             // %PF measured ... std 2007 spec auto.
        protected const int CPPFC = 12;             // %PF corrected ... std 2007 spec auto.
        protected const int CCAPT = 13;             // Capacitance
        protected const int RALL = 3;				// "all" row for tests that do not have per-winding results.
        protected const int CNOTES = 20;             // In-line notes comment column
        protected const int CNOTESBUTTON = 21;        // In-line notes "button" column

        // column index values for Banners
        protected const int CIMAGE = 1;             // [1]*picture
        protected const int CSBUTTON = 2;           // [2]Setup
        protected const int CEXPSYS = 15;           // [15]Expert System Banner
        protected const int CEXBUTTON = 16;         // [16]Expert System banner button column       
        protected const int CTESTRATEING = 17;      // [17]TEST RATING
        protected const int CTESTRICON = 18;        // [18]Test Rating Icons

        // column ranges
        protected const int CESFIRST = 15;          // [15]Expert System Banner First column
        protected const int CESLAST = 18;           // [18]Expert System Banner Last column

        // Display rows - displayed on the grid but will not be selected.
        private const int ROW1 = 3;                  // Row that indicates the first data row of this panel.
        private const int ROW2 = 4;
        private const int ROW3 = 5;
        private const int ROW4 = 6;
        private const int ROW5 = 8;
        private const int ROW6 = 9;
        private const int ROW7 = 10;
        private const int ROW8 = 11;
        private const int ROW9 = 13;
        private const int ROW10 = 14;
        private const int ROW11 = 15;
        private const int ROW12 = 16;
        private const int ROW13 = 19;

        private const int RINVISIBLE1 = 7;
        private const int RINVISIBLE2 = 12;
        private const int RINVISIBLE3 = 17;
        #endregion

        #region Class Members

        // This array identifies the mapping between the grid rows and the display rows. The non-selectable rows such
        // as table banners, column banners, and invisible rows are not tracked, and the array contains -1 entries
        // in the locations corresponding to the grid rows containing these unselectable rows. 
        private int[] m_iSelectableDisplayRowToGridRowMapping = null;

        // The array len equals the number of tests, and each element of the array can be assigned one of the 
        // ECircuitDescription values.  
        private ECircuitDescription[] m_eTestRowCircuits = null;

        // This variable indicates the greatest display row number. This is standard information that is present
        // in similar grids. This variable is initialized to a constant value in the fills grids code, so we look
        // for it here.
        private int m_iLastDisplayRowNumber;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only grid on the panel, created in InitializeComment; every row, column and binding
        /// constant above indexes into it.
        /// </summary>
        private BoundGrid grid1;

        #endregion Class Members

        #region Constructor

        public VoltageRegulatorOverallPanel()
        {
            // InitializeComponent must run first because it creates grid1; subscribing before it
            // would dereference a null field.
            InitializeComponent();
            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);

            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Shows the RunTest dialog in single-row mode with the current display-to-grid map. An OK
        /// result starts the same path as the Run button.
        /// </summary>
        public override void F2RunTest()
        {
            RunTest runTest = new RunTest(grid1, ERowSelectionMode.Single, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
            // The result is read before the dialog is disposed, so disposing cannot affect the
            // choice made.
            DialogResult d = runTest.ShowDialog();
            runTest.Dispose();
            // RunButton_Clicked never reads its sender or event arguments, so passing nulls is
            // enough.
            if (d == DialogResult.OK)
                RunButton_Clicked(null,null);
        }

        #endregion

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            // Layout and captions are set before the table banners are expanded and the run button
            // state is computed, and all of this happens before base.OnLoad runs.
            InitializeGrid();
            InitializeGridLiterals();
            base.ExpandTableBanners(new StyledGrid[] { grid1 });
            SetRunButtonEnabled(grid1);
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // The base layout runs first so DoNewLayoutOneGrid sizes the grid against the panel's
            // updated bounds.
            base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
        }

        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // Keeps the Run button's enabled state in step with the selection after every
            // selection change.
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Runs the selected tests only if both the old-session check and the kV validation pass;
        /// either check returning false ends the click with nothing run.
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            if (!TestOldSession())
                return;
            if (!ValidateRows())
                return;

            // Display rows are captured before the sequencer runs so the same rows can be
            // highlighted again afterwards.
            List<int> selectedDisplayRows = GetSelectedRowsForTest(grid1, RFIRST);	// Extract the test numbers.

            // Both this array and GridRowToDisplayRow walk grid1.SelectedRows in the same order,
            // so position i in each refers to the same row; for grid row 3 they hold test 0 and
            // label 1.
            int[] selectedGridRows = GetSelectedRowsForTest();
            OverallTestPlan vrTestPlan = new OverallTestPlan(m_oModel, m_eTestRowCircuits);
            // TestCompleted is raised only when the sequencer reports success; a false result
            // still re-highlights the rows and refreshes the Run button.
            if (vrTestPlan.TestSequencer(selectedGridRows, m_oModel.CurrentSessionApparatus.OverallTests, this.GridRowToDisplayRow()))
                DtaDispatcher.TestCompleted();

            HighLightSelectedRows(grid1, selectedDisplayRows, RFIRST);
            SetRunButtonEnabled(grid1);
        }
        #endregion
        #region Kb Support

        /// <summary>
        /// Callback for an expert system run; the type and tag are ignored and only the output text
        /// is used.
        /// </summary>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
            KbUpdateRatings(sOutput);
        }

        public void KbRun()
        {
            // While KbUpdateRatings has KbRunner disabled, this call does nothing, so a refresh it
            // triggers cannot start another run. This panel is passed as the owner and again as
            // the listener that receives KbProcessResults.
            if (KbRunner.Enabled)
                KbRunner.SingletonInstance.RunExpertSystem(this, EKb.VoltageRegulator, KbGetInputData(), this);
        }

        #endregion

        #region Grid Utility Methods
        /// <summary>
        ///  This is the calling method to resync view to model.
        /// </summary>
        protected override void ResyncToModel()
        {
            // The model reference is re-read from the dispatcher before anything else, because the
            // grid resync and the expert system run both read m_oModel.
            m_oModel = DtaDispatcher.Model;
            UpdateDateBrowser();
            base.ResyncSingleGridToModel(grid1, true);
            TestRunKb(true);
        }
        /// <summary>
        /// This updates the user interface based on the latest model information anytime
        /// the active nameplate or test changes.  The following operations take place:
        /// Recalculate unentered measurements and update the view accordingly
        /// Update the view of TCFs and %PFs.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Results are recalculated before the cells are rebound, so the bound cells show
            // up-to-date values.
            Obsaro.ObsaroTestAssistant.Test.OverallTestPlan vrTestPlan = new Obsaro.ObsaroTestAssistant.Test.OverallTestPlan(m_oModel);
            RecalculateResults(vrTestPlan);
            // Assumes the current apparatus is a VoltageRegulator; the cast throws
            // InvalidCastException for any other apparatus type.
            VoltageRegulator VR = (VoltageRegulator)m_oModel.CurrentSessionApparatus;
            m_eTestRowCircuits = VR.GetOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration);
            
            // Update Table heading
            SetupLossFactorHeadings(grid1, CNUMS, CPPFM, CPPFC);

            // Extract the test array in the current apparatus and process them to update
            // the grid view.
            List<OverallTest> TestInfo = m_oModel.CurrentSessionApparatus.OverallTests;

            // With no tests the method returns before clearing selections or rebuilding the map,
            // so the previous bindings and mapping stay in place.
            if (TestInfo.Count == 0)
                return;
            OverallTest Overall = TestInfo[0];

            // Clear off row selections
            DtaLeafPanelBase.ClearRowSelections(oGrid);

            // Mark the row selection check mark images as needed.
            SetRunButtonEnabled(oGrid);
            // Create a map of the non-selectable rows
            // Set up the grid rows.

            this.m_iSelectableDisplayRowToGridRowMapping = new int[TestInfo.Count + 1];

            // Set all entries to -1 and snap out the ones that are occupied.
            for (int r = 0; r < this.m_iSelectableDisplayRowToGridRowMapping.Length; r++)
                this.m_iSelectableDisplayRowToGridRowMapping[r] = -1;

            // Only display row 1 is filled in; any further tests keep -1 entries and no grid row.
            this.m_iSelectableDisplayRowToGridRowMapping[1] = RFIRST; // Display row 1 is Grid Row 3.
            this.m_iLastDisplayRowNumber = 1;

            oGrid.SetCellValue(RFIRST + 0, CNUMS, "1");
            // The two editable inputs, requested kV and correction factor, carry the test's LineId
            // as their binding tag; the measured result cells pass null.
            oGrid.SetDecimalBinding(RFIRST + 0, CTSTV, this, Overall.LineId, Overall, "RequestedTestkV", "0.000");
            // Applied after the binding so the limits attach to the cell that now holds
            // RequestedTestkV.
            Setup_HV_MinMax(oGrid, RFIRST + 0, CTSTV);
            oGrid.SetDecimalBinding(RFIRST + 0, CCORR, this, Overall.LineId, Overall, "CorrectionFactor", "0.00");
            oGrid.SetDecimalBinding(RFIRST + 0, CVLTS, this, null, Overall, "TestkV", "0.000");
            oGrid.SetDecimalBinding(RFIRST + 0, CAMPS, this, null, Overall, "mA", "0.000");
            oGrid.SetDecimalBinding(RFIRST + 0, CWATS, this, null, Overall, "Watts", "0.000");

            SetupLossFactorCells(oGrid, RFIRST + 0, CPPFM, CPPFC, Overall);

            oGrid.SetDecimalBinding(RFIRST + 0, CCAPT, this, null, Overall, "MeasuredCapacitance", "0.0");
            SetupRatingCells(oGrid, RFIRST + 0, CEXPSYS, Overall);
            SetupInlineNoteCells(oGrid, RFIRST + 0, CNOTES, CNOTESBUTTON, Overall);

        }

        /// <summary>
        /// Receives notification of changed cells.
        /// </summary>
        /// <param name="oSrcGrid"></param>
        /// <param name="ixRow"></param>
        /// <param name="ixCol"></param>
        /// <param name="oDataSource"></param>
        /// <param name="sDataMember"></param>
        /// <param name="oTag"></param>
        /// <param name="oNewValue"></param>
        /// <param name="oOldValue"></param>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, Object oNewValue, Object oOldValue)
        {
            // Only a CorrectionFactor edit counts as a model change here; every other member
            // reaches NotifyModelChanged(false) and leaves the selection untouched.
            bool bModelChanged = false;
            bool bAlreadyUpdated = false;
            
            if (sDataMember == "CorrectionFactor")
            {
                bModelChanged = bAlreadyUpdated = true;
                // The correction factor is sent to the expert system as [Temp_Correction], so
                // changing it triggers a new expert system run.
                if (bModelChanged)
                    KbRun();
            }

            NotifyModelChanged(bModelChanged);
            // The edited row is selected again after the change notification so the user stays on
            // the row they edited.
            if (bAlreadyUpdated)
                oSrcGrid.SelectRow(ixRow);
            return;
        }
        #endregion
         
        #region Utility Methods

        /// <summary>
        /// Ensure that the select rows have complete setup information.
        /// </summary>
        /// <returns></returns>
        private bool ValidateRows()
        {
            // A selected test is invalid when RequestedTestkV is still double.MinValue, the unset
            // value, or is 0. One invalid row is enough to block the whole run.
            bool bRetVal = true;
            List<int> badRows = new List<int>();
            foreach (int row in grid1.SelectedRows)
            {
                int testRow = GridRowToTestRow(row);
                OverallTest test = m_oModel.CurrentSessionApparatus.OverallTests[testRow];

                if ((test.RequestedTestkV == double.MinValue) || (test.RequestedTestkV == 0))
                {
                    bRetVal = false;
                    badRows.Add(row);
                }
            }

            if (!bRetVal)
            {
                string sMsg = string.Empty;
                // One message is shown however many rows fail; its row argument, RFIRST - RFIRST +
                // 1, always evaluates to 1.
                System.Windows.Forms.MessageBox.Show(string.Format(SR.TestPlanOverall_OneInvalid, RFIRST-RFIRST+1),
                    CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bRetVal;
        }


        /// <summary>
        /// Reverse lookup in the display-to-grid map. It returns the first display index whose
        /// entry equals the grid row, for example 3 gives 1, and returns -1 when the map is null or
        /// the row is not listed.
        /// </summary>
        private int GetLabelRowNumber(int iGridRow)
        {
            int retVal = -1;

            if (m_iSelectableDisplayRowToGridRowMapping != null)
            {
                for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
                {
                    if (m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow)
                    {
                        retVal = i;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds display labels in grid1.SelectedRows order, matching the order of the test
        /// indices from GetSelectedRowsForTest.
        /// </summary>
        private List<int> GridRowToDisplayRow()
        {
            List<int> rows = new List<int>();

            foreach (int iGridRow in grid1.SelectedRows)
                rows.Add(GetLabelRowNumber(iGridRow));

            return rows;
        }


        /// <summary>
        /// Convert the selected grid row numbers to test numbers. The test number
        /// is three less than the grid row.
        /// </summary>
        /// <param name="iGridRow"></param>
        /// <returns></returns>
        private int GridRowToTestRow(int iGridRow)
        {
            int iTestRow = 0;
            // The test index is the grid row minus RFIRST (3), so grid row 3 is test 0. This must
            // stay in step with the mapping built in ResyncGridToModel, or the wrong OverallTest
            // is read and run.
            iTestRow = iGridRow - RFIRST; // Test 0 = Grid Row 3.
            return iTestRow;
        }

        /// <summary>
        /// Returns an array of integers representing the test numbers of the selected rows.
        /// </summary>
        /// <returns></returns>
        private int[] GetSelectedRowsForTest()
        {            
            // Example: selected grid rows {3} become the test index array {0}.
            int[] retVal = new int[grid1.SelectedRows.Count];

            for(int i = 0; i < grid1.SelectedRows.Count; i++)
                retVal[i] = GridRowToTestRow(grid1.SelectedRows[i]);
            
            return retVal;
        }
        #endregion

        #region Displayed Grid

        /// <summary>
        /// Constructs the initial grid.
        /// </summary>
        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate batch these property changes so the grid is not redrawn
            // after each one.
            grid1.BeginUpdate();
            // Row 0 and column 0 are hidden, and the two frozen rows are the two caption rows
            // RHDR1 and RHDR2, so they stay visible while scrolling.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.UseNewLayoutApproach = true;
            grid1.Rows.FrozenCount = 2;

            // Multiple selection is enabled here, even though F2RunTest opens its dialog in
            // single-row mode.
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            grid1.HeaderRowCount = 2;
            // Sets up the rating columns starting at CEXPSYS and the notes column at CNOTES; the
            // values are bound later by SetupRatingCells and SetupInlineNoteCells during resync.
            ConfigureRatingsColumns(grid1, CNUMS, CEXPSYS, true);
            ConfigureInlineNotesCells(grid1, CNOTES);

            grid1.EndUpdate(false);
        }


        /// <summary>
        /// Fills in all the static literal captions on the grid. 
        /// </summary>
        private void InitializeGridLiterals()
        {
            // Row 1: Section/Core headings
            grid1[RHDR1, CCONN].Text = SR.TestPlanOverall_Setup;
            // These localized captions replace the placeholder texts set in InitializeComponent.
            grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;

            // Row 2: Individual Column captions
            grid1[RHDR2, CNUMS].Text = SR.TestPlanOverall_Num;
            grid1[RHDR2, CHVHK].Text = SR.TestPlanOverall_HiVHook;
            grid1[RHDR2, CMEAS].Text = SR.TestPlanOverall_Measure;
            grid1[RHDR2, CTSTV].Text = SR.Common_TestkV;
            grid1[RHDR2, CCORR].Text = SR.TestPlanOverall_CorrFactor;

            grid1[RHDR2, CVLTS].Text = SR.TestPlanOverall_TestV;
            grid1[RHDR2, CAMPS].Text = SR.TestPlanOverall_Amps;
            grid1[RHDR2, CWATS].Text = SR.TestPlanOverall_Watts;
            grid1[RHDR2, CPPFM].Text = SR.TestPlanOverall_PctPFMeasured;
            grid1[RHDR2, CPPFC].Text = SR.TestPlanOverall_PctPFCorrected;
            grid1[RHDR2, CCAPT].Text = SR.TestPlanOverall_Capacitance;

            // Row 3 - All row data columns
            FillRowNumbers(grid1, RFIRST, CNUMS, 1, 1);
            // The Measure cell of row 3 shows the localized name of EInsulation.Partial, and the
            // high-voltage hook cell shows the localized all text. Both replace the designer
            // placeholders.
            EInsulation eInsulation = EInsulation.Partial;
            grid1[RFIRST + 0, CMEAS].Text = Dta7DataModelLib.Localizer.EnumString(eInsulation.GetType(), eInsulation);   
            grid1[RFIRST + 0, CHVHK].Text = SR.VROverall_All;   

            // And the Expert System Banner
            InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, grid1, false);

            // Standard Notes column
            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);

        }

        #endregion

        #region KB support

        /// <summary>
        /// Builds the expert system input as a series of named variables followed by a record end.
        /// Only test 0 and history slot 0 are used. With no overall tests, KbBuildHistory returns
        /// an empty list and KbHistory[0] throws.
        /// </summary>
        private string KbGetInputData()
        {
            var sNE = new StringBuilder();
            List<OverallTest> o_aOverallTests = m_oModel.CurrentSessionApparatus.OverallTests;
            List<KbHistoryInfo> KbHistory = KbBuildHistory(o_aOverallTests.Count);
            VoltageRegulatorNameplate o_oNameplate = (VoltageRegulatorNameplate)m_oModel.Nameplate;
            VoltageRegulatorLimitsInfo oPFLimits = VoltageRegulatorLimits.GetVoltageRegulatorLimits(ManufacturerTable.MfrCode(o_oNameplate.Mfr), o_oNameplate.Type);
            // A history value still at double.MinValue means no such session exists. In that case
            // the init or prev values are written as null numbers further down.
            var bInitialTestExists = (KbHistory[0].mA_Init != double.MinValue);
            var bPreviousTestExists = (KbHistory[0].mA_Prev != double.MinValue);
            // Limits are looked up by manufacturer code and type. When none are found, PF_Lim_Lo
            // and PF_Lim_Hi are sent as double.MinValue.
            bool bFullLimits = oPFLimits != null;
            // The nameplate counts as complete only when manufacturer and type are non-blank and
            // KV is not double.MinValue.
            bool bNameplateComplete = o_oNameplate != null && !string.IsNullOrWhiteSpace(o_oNameplate.Mfr) && !string.IsNullOrWhiteSpace(o_oNameplate.Type) && o_oNameplate.KV != double.MinValue;
            sNE.AppendLine();
            // The UI culture name is sent so the output can follow the display language.
            KbInputHelper.AddKbVariable(sNE, "[language]", Thread.CurrentThread.CurrentUICulture.Name);
            KbInputHelper.AddKbVariable(sNE, "[LineNo]", 1);
            KbInputHelper.AddKbVariable(sNE, "[Nameplate_complete]", bNameplateComplete);
            KbInputHelper.AddKbVariable(sNE, "[PF_Lim_Exists]", bFullLimits);
            KbInputHelper.AddKbVariable(sNE, "[Init_test_exists]", bInitialTestExists ? "Yes" : "No");
            KbInputHelper.AddKbVariable(sNE, "[Prev_test_exists]", bPreviousTestExists ? "Yes" : "No");
            KbInputHelper.AddKbVariable(sNE, "[PF_Lim_Lo]", bFullLimits ? oPFLimits.PfLo : double.MinValue);
            KbInputHelper.AddKbVariable(sNE, "[PF_Lim_Hi]", bFullLimits ? oPFLimits.PfHi : double.MinValue);
            KbInputHelper.AddKbVariable(sNE, "[Temp_Correction]", o_aOverallTests[0].CorrectionFactor);
            KbInputHelper.AddKbVariable(sNE, "[PFmeas]", o_aOverallTests[0].Pfc);
            KbInputHelper.AddKbVariable(sNE, "[Imeas] ", o_aOverallTests[0].mA);
            if (bInitialTestExists)
            {
                KbInputHelper.AddKbVariable(sNE, "[PF_init]", KbHistory[0].PfcInit);
                KbInputHelper.AddKbVariable(sNE, "[Iinit]", KbHistory[0].mA_Init);
            }
            else
            {
                KbInputHelper.AddKbNullNumber(sNE, "[PF_init]");
                KbInputHelper.AddKbNullNumber(sNE, "[Iinit]");
            }
            if (bPreviousTestExists)
            {
                KbInputHelper.AddKbVariable(sNE, "[PF_prev]", KbHistory[0].PfcPrev);
                KbInputHelper.AddKbVariable(sNE, "[Iprev]", KbHistory[0].mA_Prev);
            }
            else
            {
                KbInputHelper.AddKbNullNumber(sNE, "[PF_prev]");
                KbInputHelper.AddKbNullNumber(sNE, "[Iprev]");   
            }
            KbInputHelper.AddKbRecordEnd(sNE);
            return sNE.ToString();
        }

        /// <summary>
        /// Blank output clears the readouts window and returns without touching the model.
        /// </summary>
        private void KbUpdateRatings(string sKbOutput)
        {
            if (string.IsNullOrWhiteSpace(sKbOutput))
            {
                this.DtaDispatcher.KbReadoutsForm.Clear();
                return;
            }
            // Only the first parsed entry is used: its rating and message are stored on test 0.
            List<KbOutputInfo> oKBOutputList = KbOutputInfo.CrackStandardOutput(sKbOutput);
            m_oModel.CurrentSessionApparatus.OverallTests[0].ExpertSystemRating = oKBOutputList[0].Rating;
            m_oModel.CurrentSessionApparatus.OverallTests[0].ExpertSystemMessage = oKBOutputList[0].Message;
            // While the tester has not rated the test, the entry is marked Ignore before it goes
            // to the readouts window.
            if (m_oModel.CurrentSessionApparatus.OverallTests[0].TesterRating == ETestRatings.Unrated)
                oKBOutputList[0].Ignore = true;
            this.DtaDispatcher.KbReadoutsForm.AddAllEntries(oKBOutputList, false); // No need to do banner name changes if just opening the window

            // KbRunner stays disabled through NotifyModelChanged and the reselection loop, so any
            // KbRun reached during this refresh returns at once. It is re-enabled only at the end.
            KbRunner.Enabled = false;
            // The selection is read before the model-change notification and then each row is
            // selected again.
            List<int> aRowsSelected = grid1.SelectedRows;
            NotifyModelChanged(true);
            for (int ix = 0; ix < aRowsSelected.Count; ix++)
                grid1.SelectRow(aRowsSelected[ix]);
            KbRunner.Enabled = true;
        }

        /// <summary>
        /// Creates one history slot per current test. It then visits every session after the
        /// current index, from the last one back, and updates each slot from the matching test.
        /// Example: with 5 sessions and current index 2, sessions 4 and then 3 are applied.
        /// </summary>
        private List<KbHistoryInfo> KbBuildHistory(int icTests)
        {
            var KBHistoryList = new List<KbHistoryInfo>();
            for (int ix = 0; ix < icTests; ix++)
            {
                KBHistoryList.Add(new KbHistoryInfo());
            }
            for(int nHistoryIx = (m_oModel.DtaSession.Count - 1); nHistoryIx > m_oModel.CurrentDtaSessionIndex; nHistoryIx--)
            {
                List<OverallTest> HistoryOverallTests = m_oModel.DtaSession[nHistoryIx].Apparatus.OverallTests;
                // A history session with more overall tests than icTests would index past the end
                // of KBHistoryList.
                for (int ix = 0; ix < HistoryOverallTests.Count; ix++)
                {
                    KBHistoryList[ix].Update(HistoryOverallTests[ix]);
                }
            }
            return KBHistoryList;
        }

        
        #endregion

        #region Implementation Members

        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            // The parameter is ignored and the key set is always built for Overall. Slot 1 is then
            // replaced with the nameplate's help configuration text, so the base array must have
            // at least two entries.
            string[] asRetVal = base.QuickHelpKeys("Overall");
            asRetVal[1] = ((VoltageRegulatorNameplate)this.m_oModel.Nameplate).HelpConfigToString();
            return asRetVal;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base class still
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SingleClickAlways;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectRowTogglesWhenMultipleSelected;
            this.grid1.ColCount = 21;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 21)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 20, 1, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 15, 2, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 15, 1, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 1, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 5)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(0, 70);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(6);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(14);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(18, 19);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 3, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Connections";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Inputs";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 1, 8);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Test Results";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 15);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Ratings";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 20);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Notes";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle12.StyleInfo.Text = "#";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle13.StyleInfo.Text = "$High Voltage Hook";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Measure";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Test kV";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Test kV";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$mA";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "$Watts";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle20.StyleInfo.Font.Bold = false;
            gridRangeStyle20.StyleInfo.Text = "$TCF";
            gridRangeStyle20.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "%PF Meas.";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "%PF Corr.";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle24.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Expert System";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Tester ";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle27.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 20);
            gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle28.StyleInfo.Text = "";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle29.StyleInfo.Text = "";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.Text = "13";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle31.StyleInfo.Text = "all";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle32.StyleInfo.Text = "CHL";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle33.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle33.StyleInfo.ImageList = null;
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle34.StyleInfo.ImageList = null;
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle35.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle35.StyleInfo.ImageList = null;
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle36.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle37.StyleInfo.ImageList = null;
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle38.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 3, 13);
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle39.StyleInfo.ImageList = null;
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
            gridRangeStyle40.StyleInfo.ImageList = null;
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 15);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle41.StyleInfo.ImageList = null;
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 3, 17);
            gridRangeStyle42.StyleInfo.ImageList = null;
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle42});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColumns | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeOnColumnEdges;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 3;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 48),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 23)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
            this.grid1.Size = new System.Drawing.Size(1016, 177);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 1;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // VoltageRegulatorOverallPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VoltageRegulatorOverallPanel";
            this.Size = new System.Drawing.Size(1089, 516);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Explicit IKbSupport member that exposes the panel's top-level control.
        /// </summary>
        System.Windows.Forms.Control IKbSupport.TopLevelControl
        {
            get { return this.TopLevelControl; }
        }
        #endregion
    }
}
