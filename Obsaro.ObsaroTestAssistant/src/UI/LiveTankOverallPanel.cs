/*
 * Shows live tank breaker overall tests in one grid, with two header rows, one row per overall
 * test from row RFIRST on, and an optional spacer, heading and rows for miscellaneous tests below
 * them. ResyncToModel reloads the connection table and circuit descriptions before the grid is
 * rebuilt, because row filling, row grouping and selection filtering all read them. Consecutive
 * tests with identical leads form groups whose lead and phase cells are merged vertically.
 * Selecting rows keeps only overall rows that share the first selected row's leads, and running
 * validates requested kV before the test plan sequences the selected rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Grid panel for live tank overall tests; it listens for edited cells to handle requested kV
    /// changes and exposes its top-level control for the KB interface.
    /// </summary>
    public class LiveTankOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        /// <summary>
        /// Grid row of the first test; grid row = RFIRST + zero-based test index, so test 0 is row
        /// 3 and GridRowToTestRow subtracts the same offset.
        /// </summary>
        protected const int RFIRST = 3;
        /// <summary>
        /// The two header rows, frozen by InitializeGrid; row 1 holds section titles and row 2
        /// column titles.
        /// </summary>
        protected const int RHDR1 = 1, RHDR2 = 2;

        /// <summary>
        /// CBANR and CCONN share column 2, which holds both the "Setup" section title and, in the
        /// miscellaneous block, the merged heading row.
        /// </summary>
        protected const int CBANR = 2;
        protected const int CCONN = 2;
        /// <summary>
        /// Same column as CTESTKV; used only for header text.
        /// </summary>
        protected const int CRSLT = 12;
        protected const int CNOTESHDR = 22;

        /// <summary>
        /// Data column layout; the CGAP columns (11, 19, 24) are narrow spacers styled invisible on
        /// every row, and columns 4 through 9 (CHVHK_HV1 to CPHASE) are the ones merged across row
        /// groups.
        /// </summary>
        protected const int CMARKER = 1;
        protected const int CNUMS = 2;
        protected const int CCAPID = 3;
        protected const int CHVHK_HV1 = 4, CHV2 = 5, CLVRD_M1 = 6, CLVBL_M2 = 7, CM3 = 8;
        protected const int CPHASE = 9;
        protected const int CRQSTD_TESTKV = 10;
        protected const int CGAP1 = 11;
        protected const int CTESTKV = 12;
        protected const int CAMPS = 13;
        protected const int CWATTS = 14;
        protected const int CCORR = 15;
        protected const int CPPFM = 16;
        protected const int CPPFC = 17;
        protected const int CCAPT = 18;
        protected const int CGAP2 = 19;
        protected const int CEXPSYS = 20;
        protected const int CEXBUTTON = 21;
        protected const int CTESTRATEING = 22;
        protected const int CTESTRICON = 23;
        protected const int CGAP3 = 24;
        protected const int CNOTES = 25;
        protected const int CNOTESBUTTON = 26;

        /// <summary>
        /// Maps a 1-based display number to its grid row; entry 0 and any unused slots stay -1.
        /// Rebuilt in ResyncGridToModel and passed to the RunTest dialog.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping = null;
        /// <summary>
        /// Highest display number given so far; it counts overall rows and then continues through
        /// the miscellaneous rows.
        /// </summary>
        private int m_iLastDisplayRowNumber = 0;

        /// <summary>
        /// Keyed by zero-based test index + 1. Each list holds: [0] cap id, [1] HV or HV1 lead, [2]
        /// HV2, [3] low voltage red or M1, [4] low voltage blue or M2, [5] M3, [6] phase.
        /// Comparisons start at [1], so the cap id never splits a group.
        /// </summary>
        private Dictionary<int, List<string>> m_oConnections = null;
        /// <summary>
        /// Each inner list holds the grid rows of consecutive tests with matching leads, in
        /// ascending order; CreateCoveredRanges relies on that order to merge from the first to the
        /// last row.
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();

        private List<int> m_cMiscTestSelections = new List<int>();
        /// <summary>
        /// Circuit description per test, indexed by zero-based test index.
        /// </summary>
        private DtaCommon.ECircuitDescription[] m_eCircuits = null;

        public LiveTankOverallPanel() : base()
        {
            this.InitializeComponent();
            // Hooked here so every selection change is filtered and the run button state is
            // refreshed.
            grid1.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(grid1_SelectionChanged);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// Opens the row selection dialog with the current display-to-grid mapping and groups; on
        /// OK it runs through the same path as the Run button, passing null sender and arguments.
        /// </summary>
        public override void F2RunTest()
        {
            RunTest testDialog = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);
            if (testDialog.ShowDialog() == DialogResult.OK)
            {
                this.RunButton_Clicked(null, null);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Grid structure goes first, then header literals, which overwrite designer
            // placeholder texts; banners and the run button state follow, and base loading comes
            // last.
            this.InitializeGrid();
            this.InitializeGridLiterals();
            this.ExpandTableBanners(grid1);
            this.SetRunButtonEnabled(grid1);
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            this.DoNewLayoutOneGrid(grid1);
        }

        /// <summary>
        /// Filters the selection in two passes. First, out-of-range rows are unselected until the
        /// first overall test row is found. Then each later row is unselected if it is out of range
        /// or its leads differ from that first row's. Example with three tests (rows 3 to 5) and
        /// selected rows 1, 4, 6: row 1 is dropped, row 4 sets the reference leads, and row 6 falls
        /// past the last test, so it is dropped too.
        /// </summary>
        private void grid1_SelectionChanged(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventArgs e)
        {
            List<int> cGridRow = grid1.SelectedRows;
            if (cGridRow.Count > 0)
            {
                List<LiveTankOverallTest> cBreakerTests = m_oModel.GetLiveTankBreakerOverallTests();

                //
                // first make sure we only have a selection in the LT Overall grid and not anywhere else.
                //
                int ixFirstValidRow = -1;
                // Stops at the first valid row; rows before it are all unselected.
                for (int i = 0; i < cGridRow.Count; i++)
                {
                    // Header rows and every row past the overall block, including the
                    // miscellaneous rows, count as out of range.
                    if (cGridRow[i] < RFIRST || cGridRow[i] >= (RFIRST + cBreakerTests.Count))
                    {
                        this.grid1.UnSelectRow(cGridRow[i]);
                    }
                    else
                    {
                        ixFirstValidRow = i;
                        break;
                    }

                }

                //
                // then make sure we're selecting the same connections that the first row has
                //
                if (ixFirstValidRow != -1)
                {
                    // Grid row 4 gives test row 1 and connection key 2.
                    int ixTestRow = GridRowToTestRow(cGridRow[ixFirstValidRow]) + 1; // the m_oConnections key is the test index + 1
                    List<string> cConn = m_oConnections[ixTestRow];
                    for (int i = ixFirstValidRow + 1; i < cGridRow.Count; i++)
                    {
                        if (cGridRow[i] < RFIRST || cGridRow[i] >= (RFIRST + cBreakerTests.Count))
                        {
                            this.grid1.UnSelectRow(cGridRow[i]);
                        }
                        else
                        {
                            ixTestRow = GridRowToTestRow(cGridRow[i]) + 1; // the m_oConnections key is the test index + 1
                            List<string> cNewConn = m_oConnections[ixTestRow];
                            // Starts at 1 so cap id differences do not matter; one differing lead
                            // unselects the row.
                            for (int j = 1; j < cNewConn.Count; j++)
                            {
                                if (cNewConn[j] != cConn[j])
                                {
                                    this.grid1.UnSelectRow(cGridRow[i]);
                                    break;
                                }
                            }
                        }

                    }
                }


            }
            // Runs even when nothing is selected so the button follows the filtered selection.
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Runs only when TestOldSession and ValidateRows both pass. Selected rows are taken
        /// relative to RFIRST and handed to the test plan together with the circuit descriptions.
        /// Highlighting and the run button refresh happen whatever the sequencer returns;
        /// TestCompleted is signalled only when it returns true.
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            if (this.TestOldSession())
            {
                if (ValidateRows())
                {
                    DtaSession oSession = m_oModel.CurrentDtaSession;
                    var oTestPlan = new Test.BreakerOverallTestPlan(DtaDispatcher.Model);
                    var cSelectedRows = this.GetSelectedRowsForTest(grid1, RFIRST);
                    var oNameplate = (Obsaro.SFRA6DataModel.LiveTankBreakerNameplate)m_oModel.Nameplate;
                    var cTests = m_oModel.CurrentSessionBreaker.BaseOverallTests;
                    if (oTestPlan.TestSequencer(cSelectedRows, cTests, m_eCircuits, GridRowToDisplayRow(grid1, RFIRST)))
                    {
                        this.DtaDispatcher.TestCompleted();
                    }
                    this.HighLightSelectedRows(this.grid1, cSelectedRows, RFIRST);
                    this.SetRunButtonEnabled(grid1);
                }
            }
        }

        #region KB Methods
        public void KbRun()
        {
        }

        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
        }
        #endregion

        /// <summary>
        /// The connection table and circuits must be rebuilt before ResyncSingleGridToModel,
        /// because the row filling, grouping and lead display all index into them. The nameplate
        /// layout number serves as the bushing count for both lookups.
        /// </summary>
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            this.UpdateDateBrowser();

            int iBushCount = ((LiveTankBreakerNameplate)m_oModel.Nameplate).LiveTankLayout.LayoutNumber;

            m_oConnections = ((LiveTankBreaker)m_oModel.CurrentSessionApparatus).OverallConnections(iBushCount, Test.DTAInstrument.InstrumentConfiguration);

            m_eCircuits = DtaCommon.CircuitFactory.GetLTBOverallCircuitDescriptions(Test.DTAInstrument.InstrumentConfiguration, iBushCount);

            this.ResyncSingleGridToModel(grid1, true);

            TestRunKb(true);
        }

        /// <summary>
        /// Removes the merges built from the current m_cGroups. It has to run before
        /// SetRowGroupings replaces the groups, or the old merged ranges would stay on the grid.
        /// </summary>
        private void RemoveCoveredRanges(BoundGrid oGrid)
        {
            foreach(List<int> lGroup in this.m_cGroups)
            {
                if (lGroup.Count == 0) continue;
                // Columns 4 to 9 span the HV, HV2, M1, M2, M3 and phase cells.
                for (int col = 4; col <= 9; col++)
                {
                    oGrid.CoveredRanges.Remove(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(lGroup[0], col, lGroup[lGroup.Count - 1], col));
                }
            }
        }

        /// <summary>
        /// Merges each group's lead and phase cells vertically from its first to its last row; a
        /// one-row group covers a single row.
        /// </summary>
        private void CreateCoveredRanges(BoundGrid oGrid)
        {
            foreach (List<int> lGroup in this.m_cGroups)
            {
                if (lGroup.Count == 0) continue;
                for (int col = 4; col <= 9; col++)
                {
                    oGrid.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(lGroup[0], col, lGroup[lGroup.Count-1], col));
                }
            }
        }

        /// <summary>
        /// Recalculates results first so the bound cells show current values. It then resets the
        /// grid to its header rows and re-adds one row per overall test, regroups them, and appends
        /// the miscellaneous rows.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            Test.BreakerOverallTestPlan oTestPlan = new BreakerOverallTestPlan(m_oModel);
            this.RecalculateResults(oTestPlan);

            int ixRow = RFIRST;
            int ixTest = 0;
            List<LiveTankOverallTest> cBreakerTests = m_oModel.GetLiveTankBreakerOverallTests();


            this.SetupLossFactorHeadings(grid1, RHDR2, CPPFM, CPPFC);

            //
            // build the index mapping for each selectable row (used in keyboard which row to selection functions)
            //
            m_iSelectableDisplayRowToGridRowMapping = new int[cBreakerTests.Count + 1 + (m_oModel.GetLiveTankBreakerMiscTest().Count + 1)]; // test lines + 1 for header + 1 for header on misc tests
            for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
            {
                m_iSelectableDisplayRowToGridRowMapping[i] = -1;
            }

            DtaLeafPanelBase.ClearRowSelections(grid1);
            SetRunButtonEnabled(grid1);
            // RFIRST - 1 = 2 keeps only the header rows; each test below adds one row.
            this.grid1.RowCount = ixRow - 1;
            m_iLastDisplayRowNumber = 0;

            // Old merges are removed before regrouping and new ones are added only after every row
            // exists.
            RemoveCoveredRanges(grid1);
            HideColumns(grid1, new int[] { CCORR, CPPFC });

            this.SetRowGroupings();

            foreach (LiveTankOverallTest oTest in cBreakerTests)
            {
                // A null entry ends the list, so no test after it gets a row.
                if (oTest == null) break;

                this.grid1.RowCount++;

                m_iLastDisplayRowNumber++;
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixRow;

                // Sets header row labels and column visibility for the instrument mode; the result
                // is the same on every pass.
                SetLeadLabels();


                foreach(int c in new int[] {CGAP1, CGAP2, CGAP3 })
                {
                    this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ixRow, c));
                }

                this.grid1.SetBaseStyle(EGridBaseStyle.ColumnHeader, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ixRow, CNUMS));
                this.grid1.SetBaseStyle(EGridBaseStyle.ColumnHeader, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CTESTKV, ixRow, CCAPT));
                this.grid1.SetBaseStyle(EGridBaseStyle.ColumnHeader, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CCAPID, ixRow, CPHASE));

                grid1[ixRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();
                // For overall rows the display number equals the test index + 1, so it doubles as
                // the connection key.
                oGrid[ixRow, CCAPID].Text = m_oConnections[m_iLastDisplayRowNumber][0];
                // The lead name is always one of the HV names, so
                // DisplayLiveTankBreakerOverallTestLead shows this cell and the HV2 cell in red
                // bold.
                this.DisplayLiveTankBreakerOverallTestLead(grid1, ixRow, CHVHK_HV1, ((DTAInstrument.InstrumentConfiguration == EHVMode.Single) ? Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV : Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1), m_oConnections[m_iLastDisplayRowNumber][1], m_eCircuits[ixTest]);
                this.DisplayLiveTankBreakerOverallTestLead(grid1, ixRow, CHV2, Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2, m_oConnections[m_iLastDisplayRowNumber][2], m_eCircuits[ixTest]);
                oGrid[ixRow, CLVRD_M1].Text = m_oConnections[m_iLastDisplayRowNumber][3];
                oGrid[ixRow, CLVBL_M2].Text = m_oConnections[m_iLastDisplayRowNumber][4];
                oGrid[ixRow, CM3].Text = m_oConnections[m_iLastDisplayRowNumber][5];
                oGrid[ixRow, CPHASE].Text = m_oConnections[m_iLastDisplayRowNumber][6];

                // Binds the editable requested kV to the test; edits come back through
                // CellChanged.
                grid1.SetDecimalBinding(ixRow, CRQSTD_TESTKV, this, null, oTest, "RequestedTestkV", "0.000");
                this.Setup_HV_MinMax(oGrid, ixRow, CRQSTD_TESTKV);
                grid1.SetDecimalBinding(ixRow, CCORR, this, null, oTest, "CorrectionFactor", "0.00");
                grid1.SetDecimalBinding(ixRow, CTESTKV, this, null, oTest, "TestkV", "0.000");
                grid1.SetDecimalBinding(ixRow, CAMPS, this, null, oTest, "mA", "0.000");
                grid1.SetDecimalBinding(ixRow, CWATTS, this, null, oTest, "Watts", "0.000");
                // Loss factor cells go through the shared helper here, while miscellaneous rows
                // bind Pfm and Pfc directly.
                SetupLossFactorCells(oGrid, ixRow, CPPFM, CPPFC, oTest);

                grid1.SetDecimalBinding(ixRow, CCAPT, this, null, oTest, "MeasuredCapacitance", "0.0");
                SetupRatingCells(oGrid, ixRow, CEXPSYS, oTest);
                SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBUTTON, oTest);

                ixRow++;
                ixTest++;
            }
            CreateCoveredRanges(grid1);

            // Miscellaneous rows start right after the last overall row and continue the display
            // numbering.
            this.ShowMiscTestRows(oGrid, ixRow);
        }
        #region ICellChangeListener Members

        /// <summary>
        /// Only RequestedTestkV edits get extra handling. A cancelled voltage dialog restores the
        /// old value in the cell; an accepted one passes true to NotifyModelChanged and selects the
        /// edited row. Every other member passes false.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // This is called when a cell in the grid looses focus.  Do field validation here.

            bool bAnyInvalid = false;
            bool bSetSelection = false;

            if (sDataMember == "RequestedTestkV")
            {
                bool bSuccess = SetVoltagesWizard(oNewValue, oOldValue, ixRow);
                if (!bSuccess)
                {
                    grid1.RefreshBinding(ixRow, ixCol, oOldValue);
                }
                else
                {
                    bAnyInvalid = true;
                    bSetSelection = true;
                }
            }

            this.NotifyModelChanged(bAnyInvalid);

            if (bSetSelection) oSrcGrid.SelectRow(ixRow);
        }



        /// <summary>
        /// Skips the dialog and returns true when there are no groups or only one single-row group.
        /// Otherwise it opens SetVoltagesDialog for all overall tests and returns whether the user
        /// pressed OK.
        /// </summary>
        private bool SetVoltagesWizard(object oNewValue, object oOldValue, int iGridRowNum)
        {
            if (m_cGroups.Count == 0 || (m_cGroups.Count == 1 && m_cGroups[0].Count == 1)) return true; // no groups, just one row...
            bool bSuccess = false;

            List<TestBase> cTests = m_oModel.GetLiveTankBreakerOverallTests().ConvertAll(x => (TestBase)x);
            int line = iGridRowNum - RFIRST + 1; // the line that was modified on the grid
            // The new value must already be a boxed double; any other type throws on this cast.
            double newRating = (double)oNewValue;
            double oldRating = 0;
            // "*" marks a value not set yet and maps to double.MinValue, the same sentinel
            // ValidateRows treats as missing.
            if (oOldValue is string && (string)oOldValue == "*") oldRating = double.MinValue;
            else oldRating = (double)oOldValue;

            double minLimit = Test.DTAInstrument.MinimumHV_kV;
            double maxLimit = Test.DTAInstrument.MaximumHV_kV;

            List<int> cTestIndexes = new List<int>();
            for (int i = 0; i < cTests.Count; i++)
            {
                cTestIndexes.Add(i);
            }

            // An empty RowGroup list is passed, and the using block disposes the dialog after it
            // closes.
            using (SetVoltagesDialog dlg = new SetVoltagesDialog(line, newRating, oldRating, cTests, cTestIndexes, new List<SetVoltagesDialog.RowGroup>(), minLimit, maxLimit))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                bSuccess = (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(this));
            }

            return bSuccess;
        }

        #endregion
        /// <summary>
        /// Hides the dummy row and column 0, freezes the two header rows and allows multiple row
        /// selection, all inside one update batch.
        /// </summary>
        private void InitializeGrid()
        {
            this.grid1.BeginUpdate();
            grid1.HideRows[0] = grid1.HideCols[0] = true;          // hide initial dummy rows/cols

            grid1.UseNewLayoutApproach = true;
            grid1.Rows.FrozenCount = 2;

            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            grid1.HeaderRowCount = 2;

            this.ConfigureRatingsColumns(grid1, RHDR2, CEXPSYS, true);
            this.ConfigureInlineNotesCells(grid1, CNOTES);
            this.grid1.EndUpdate(false);
            return;
        }

        private void InitializeGridLiterals()
        {
            // Localized texts replace the designer's placeholder header texts.
            grid1[RHDR1, CCONN].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Setup;
            grid1[RHDR1, CRSLT].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Results;

            grid1[RHDR2, CNUMS].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Num;
            grid1[RHDR2, CRQSTD_TESTKV].Text = ObsaroTestAssistant.LocalizedStrings.SR.Common_TestkV;
            grid1[RHDR2, CCORR].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_CorrFactor;
            // CRSLT and CTESTKV are both column 12, so this sets the test voltage title.
            grid1[RHDR2, CRSLT].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_TestV;

            grid1[RHDR2, CAMPS].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Amps;
            grid1[RHDR2, CWATTS].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Watts;
            grid1[RHDR2, CPPFM].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_PctPFMeasured;
            grid1[RHDR2, CPPFC].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_PctPFCorrected;
            grid1[RHDR2, CCAPT].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Capacitance;
            grid1[RHDR2, CPHASE].Text = ObsaroTestAssistant.LocalizedStrings.SR.Breaker_Overall_Phase;
            grid1[RHDR2, CCAPID].Text = ObsaroTestAssistant.LocalizedStrings.SR.LiveTankOverall_CapID;
            this.InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, grid1, false);

            this.InitNoteHeaderLiteral(RHDR1,CNOTES, grid1);
        }

        /// <summary>
        /// Sets lead column titles and visibility for the instrument mode. Single shows only HV
        /// with red and blue low voltage leads and hides HV2 and M3. Multi shows HV1, M1 to M3 and
        /// hides HV2. Dual shows every lead column. Any other mode leaves the header unchanged.
        /// </summary>
        private void SetLeadLabels()
        {
            switch (DTAInstrument.InstrumentConfiguration)
            {
                case EHVMode.Single:
                    grid1[RHDR2, CHVHK_HV1].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_HV;
                    grid1[RHDR2, CHV2].Text = "";
                    grid1[RHDR2, CLVRD_M1].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_LowVRed;
                    grid1[RHDR2, CLVBL_M2].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_LowVBlue;
                    grid1[RHDR2, CLVRD_M1].TextColor = Color.Red;
                    grid1[RHDR2, CLVBL_M2].TextColor = Color.Blue;
                    grid1[RHDR2, CM3].Text = "";
                    grid1.HideCols[CHV2] = grid1.HideCols[CM3] = true;
                    break;
                case EHVMode.Multi:
                    grid1[RHDR2, CHVHK_HV1].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_HV1;
                    grid1[RHDR2, CHV2].Text = "";
                    grid1[RHDR2, CLVRD_M1].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_M1;
                    grid1[RHDR2, CLVBL_M2].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_M2;
                    grid1[RHDR2, CLVRD_M1].TextColor = SystemColors.WindowText;
                    grid1[RHDR2, CLVBL_M2].TextColor = SystemColors.WindowText;
                    grid1[RHDR2, CM3].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_M3;
                    grid1.HideCols[CHV2] = true;
                    grid1.HideCols[CM3] = false;
                    break;
                case EHVMode.Dual:
                    grid1[RHDR2, CHVHK_HV1].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_HV1;
                    grid1[RHDR2, CHV2].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_HV2;
                    grid1[RHDR2, CLVRD_M1].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_M1;
                    grid1[RHDR2, CLVBL_M2].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_M2;
                    grid1[RHDR2, CLVRD_M1].TextColor = SystemColors.WindowText;
                    grid1[RHDR2, CLVBL_M2].TextColor = SystemColors.WindowText;
                    grid1[RHDR2, CM3].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_M3;
                    grid1.HideCols[CHV2] = false;
                    grid1.HideCols[CM3] = false;
                    break;
            }
        }

        /// <summary>
        /// Keeps the cell's existing color and weight unless the lead name is one of the HV names,
        /// in which case the label is red and bold.
        /// </summary>
        protected void DisplayLiveTankBreakerOverallTestLead(Syncfusion.Windows.Forms.Grid.GridControl oGrid, int ixRow, int ixColumn, string sLeadName, string sLabel, DtaCommon.ECircuitDescription eCircuit)
        {
            Color oColor = oGrid[ixRow, ixColumn].TextColor;
            bool bBold = oGrid[ixRow, ixColumn].Font.Bold;

            if (sLeadName.Equals(Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV) ||
                sLeadName.Equals(Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1) ||
                sLeadName.Equals(Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2))
            {
                oColor = System.Drawing.Color.Red;
                bBold = true;
            }
            oGrid[ixRow, ixColumn].TextColor = oColor;
            oGrid[ixRow, ixColumn].Font.Bold = bBold;

            oGrid[ixRow, ixColumn].Text = sLabel;
            return;
        }

        /// <summary>
        /// Does nothing when there are no miscellaneous tests. Otherwise it adds a 5-pixel
        /// invisible spacer row and a heading row merged across the full width. Then each test gets
        /// a row that continues the display numbering and mapping from the overall block.
        /// </summary>
        private void ShowMiscTestRows(BoundGrid oGrid, int iCurrentRow)
        {
            List<LiveTankOverallTest> cMiscTests = m_oModel.GetLiveTankBreakerMiscTest();
            int ixRow = iCurrentRow;
            if (cMiscTests.Count > 0)
            {
                oGrid.RowCount++;
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CBANR, ixRow, oGrid.ColCount));
                oGrid.RowHeights[ixRow] = 5;
                ixRow++;

                oGrid.RowCount++;
                oGrid.SetBaseStyle(EGridBaseStyle.TestNameHeader, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ixRow, CBANR));
                oGrid[ixRow, CBANR].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
                oGrid[ixRow, CBANR].Text = ObsaroTestAssistant.LocalizedStrings.SR.LiveTankOverall_MiscHeader;
                oGrid.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CBANR, ixRow, oGrid.ColCount));

                ixRow++;
               
                foreach (LiveTankOverallTest oTest in cMiscTests)
                {
                    oGrid.RowCount++;

                    m_iLastDisplayRowNumber++;
                    m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixRow;

                    oGrid.SetBaseStyle(EGridBaseStyle.ColumnHeader, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CNUMS, ixRow, oGrid.ColCount));

                    foreach (int c in new int[] {CGAP1, CGAP2, CGAP3 })
                    {
                        oGrid.SetBaseStyle(EGridBaseStyle.Invisible, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ixRow, c));
                    }

                    // Merges cap id through the M2 column so the miscellaneous label spans the
                    // lead cells; M3 and phase stay separate.
                    oGrid.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CCAPID, ixRow, CLVBL_M2));

                    oGrid[ixRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();

                    oGrid[ixRow, CCAPID].Text = ObsaroTestAssistant.LocalizedStrings.SR.LiveTankOverall_Misc;
                    oGrid[ixRow, CPHASE].Text = Dta.SessionPreferences.GetPhaseText(oTest.Phase);


                    oGrid.SetDecimalBinding(ixRow, CRQSTD_TESTKV, this, null, oTest, "RequestedTestkV", "0.000");
                    oGrid.SetDecimalBinding(ixRow, CCORR, this, null, oTest, "CorrectionFactor", "0.00");
                    oGrid.SetDecimalBinding(ixRow, CTESTKV, this, null, oTest, "TestkV", "0.000");
                    oGrid.SetDecimalBinding(ixRow, CAMPS, this, null, oTest, "mA", "0.000");
                    oGrid.SetDecimalBinding(ixRow, CWATTS, this, null, oTest, "Watts", "0.000");
                    oGrid.SetDecimalBinding(ixRow, CPPFM, this, null, oTest, "Pfm", "0.000");
                    oGrid.SetDecimalBinding(ixRow, CPPFC, this, null, oTest, "Pfc", "0.000");
                    oGrid.SetDecimalBinding(ixRow, CCAPT, this, null, oTest, "MeasuredCapacitance", "0.0");
                    SetupRatingCells(oGrid, ixRow, CEXPSYS, oTest);
                    SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBUTTON, oTest);

                    ixRow++;
                }

            }
        }

        /// <summary>
        /// Walks tests 1..numTests and puts each run of consecutive tests whose leads match the
        /// run's first test into one group of grid rows. Example with leads A, A, B, B: rows 3 and
        /// 4 form one group, and rows 5 and 6 form another.
        /// </summary>
        private void SetRowGroupings()
        {
            int numTests = m_oModel.GetLiveTankBreakerOverallTests().Count;

            this.m_cGroups.Clear();

            int iTestIdx = 1; // looping variable to control the while loop
            List<int> curGroup = new List<int>();
            bool bDone = false;
            while (!bDone)
            {
                // Each group compares against its starting test only, not the previous member.
                List<string> cConn = m_oConnections[iTestIdx];
                curGroup.Add(iTestIdx + RFIRST - 1); //add the current test to the current group since it is initialized as part of a group
                int j = iTestIdx + 1;
                while (j <= numTests)
                {
                    List<string> cNewConn = m_oConnections[j];
                    bool bFoundMismatch = false;
                    for (int i = 1; i < cNewConn.Count; i++)
                    {
                        if (!cNewConn[i].Equals(cConn[i]))
                        {
                            bFoundMismatch = true;
                            break;
                        }
                    }
                    if (!bFoundMismatch)
                    {
                        curGroup.Add(j + RFIRST - 1);
                        j++;
                        if (j > numTests) bDone = true;
                    }
                    else
                    {
                        // A mismatch closes the group, and the mismatching test starts the next
                        // one.
                        this.m_cGroups.Add(curGroup);
                        curGroup = new List<int>();
                        iTestIdx = j;
                        break;
                    }
                }
                // A lone last test never enters the inner loop; this ends the walk after it is
                // added.
                if (j > numTests)
                {
                    bDone = true;
                }
            }

            // Adds the group still open when the walk ends.
            if (curGroup.Count > 0) this.m_cGroups.Add(curGroup);
        }

        /// <summary>
        /// Checks each selected row's test in BaseOverallTests at index row - RFIRST. A requested
        /// kV of zero or the unset sentinel shows an error naming display number row - 2 (row 3 is
        /// number 1) and stops at that first failure.
        /// </summary>
        private bool ValidateRows()
        {
            bool bValidToRun = true;
            List<BreakerOverallTestBase> cTests = m_oModel.CurrentSessionBreaker.BaseOverallTests;
            foreach (int ixSelectedRow in grid1.SelectedRows)
            {
                BreakerOverallTestBase oTest = cTests[ixSelectedRow - RFIRST];
                if (oTest.RequestedTestkV == double.MinValue || oTest.RequestedTestkV == 0)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(ObsaroTestAssistant.LocalizedStrings.SR.Breaker_Overall_noKv, ObsaroTestAssistant.LocalizedStrings.SR.Common_TestkV, ixSelectedRow - 2), CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    bValidToRun = false;
                }
                if (!bValidToRun) break;
            }

            return bValidToRun;
        }

        /// <summary>
        /// Grid row 3 maps to test 0.
        /// </summary>
        private int GridRowToTestRow(int iRow)
        {
            return iRow - RFIRST;
        }

        /// <summary>
        /// One history entry per test, built in the same order as the tests and labelled with each
        /// test's LineId. UpdateHistory ignores an index past the end, and AnyInitExists is true
        /// once any entry has captured values.
        /// </summary>
        private class LiveTankBreakerHistoryList : List<LiveTankBreakerHistoryInfo>
        {
            public LiveTankBreakerHistoryList(List<LiveTankOverallTest> cTests)
            {
                for (int i = 0; i < cTests.Count; i++)
                {
                    this.Add(new LiveTankBreakerHistoryInfo(cTests[i].LineId));
                }
            }

            internal void UpdateHistory(int ixTest, LiveTankOverallTest oTest)
            {
                if (ixTest < this.Count)
                {
                    this[ixTest].UpdateHistory(oTest);
                }
            }

            internal bool AnyInitExists
            {
                get
                {
                    foreach (LiveTankBreakerHistoryInfo oInfo in this)
                    {
                        if (oInfo.HasInit) return true;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// double.MinValue marks a value not captured yet; HasInit starts false.
        /// </summary>
        private class LiveTankBreakerHistoryInfo
        {
            internal bool HasInit { get; set; }

            internal String ID { get; set; }
            internal Double TestKv { get; set; }
            internal Double maInit { get; set; }
            internal Double WattsInit { get; set; }
            internal Double pfcInit { get; set; }
            internal Double CapInit { get; set; }

            internal LiveTankBreakerHistoryInfo(string sID)
            {
                ID = sID;
                maInit = double.MinValue;
                WattsInit = double.MinValue;
                pfcInit = double.MinValue;
                CapInit = double.MinValue;
            }

            /// <summary>
            /// Captures mA, watts, Pfc and capacitance from the first test whose Pfc is set; later
            /// calls change nothing.
            /// </summary>
            internal void UpdateHistory(LiveTankOverallTest oTest)
            {
                if (oTest.Pfc != double.MinValue)
                {
                    if (!HasInit)
                    {
                        maInit = oTest.mA;
                        WattsInit = oTest.Watts;
                        pfcInit = oTest.Pfc;
                        CapInit = oTest.MeasuredCapacitance;
                        HasInit = true;
                    }
                }
            }
        }

        /// <summary>
        /// For each session index above the current one, counting down from the last, every test in
        /// cTests is offered to its history entry. Each entry keeps only the first values it
        /// captures. When the current session is the last one, no entry captures anything.
        /// </summary>
        private LiveTankBreakerHistoryList KbBuildHistory(List<LiveTankOverallTest> cTests)
        {
            LiveTankBreakerHistoryList cInfos = new LiveTankBreakerHistoryList(cTests);
            for (int ixSession = m_oModel.DtaSession.Count - 1; ixSession > m_oModel.CurrentDtaSessionIndex; ixSession--)
            {
                for (int ixTest = 0; ixTest < cTests.Count; ixTest++)
                {
                    cInfos[ixTest].UpdateHistory(cTests[ixTest]);
                }
            }
            return cInfos;
        }

        /// <summary>
        /// Takes the base keys for "Overall" and replaces slot 3 with the nameplate's layout text,
        /// so the base array needs at least four entries; the parameter is not used.
        /// </summary>
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            string[] sHelpKeys = base.QuickHelpKeys("Overall");

            Obsaro.SFRA6DataModel.LiveTankBreakerNameplate oLiveTankNameplate = (Obsaro.SFRA6DataModel.LiveTankBreakerNameplate)m_oModel.Nameplate;
            sHelpKeys[3] = oLiveTankNameplate.HelpLayoutToString();
            return sHelpKeys;
        }

        #region IKbSupport Members

        /// <summary>
        /// Exposes the control's TopLevelControl through the KB interface.
        /// </summary>
        System.Windows.Forms.Control IKbSupport.TopLevelControl
        {
            get { return this.TopLevelControl; }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The only grid on this panel; every grid method here works on it.
        /// </summary>
        private Obsaro.UI.Grid.BoundGrid grid1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components before base disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ShowCurrentCell;
            this.grid1.ColCount = 26;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 45),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 45),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 45),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 45),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 45),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 45),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 45),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 22)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 20, 2, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 20, 1, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 22, 2, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 1, 18)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(39, 123);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
            gridRangeStyle2.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(11);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(19);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(21);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(23, 24);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(26);
            gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Connections";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 1, 7);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Test Results";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 13);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.Text = "";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 14);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 16, 1, 18);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 19);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 20);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle20.StyleInfo.Text = "$Ratings";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 21, 1, 22);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 24);
            gridRangeStyle22.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 25);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle23.StyleInfo.Text = "$Notes";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$#";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Cap Id";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$High Voltage";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$HV2";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Low Voltage Red";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle29.StyleInfo.Text = "$Low Voltage Blue";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle30.StyleInfo.Text = "$M3";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle31.StyleInfo.Text = "$Phase";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.StyleInfo.Text = "$Requested Test kV";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle33.StyleInfo.Text = "$Test kV";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.StyleInfo.Text = "$mA";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.StyleInfo.Text = "$Watts";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "$Corr Factor";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.StyleInfo.Text = "$%PF Meas.";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle38.StyleInfo.Text = "$%PF Corr.";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle39.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 20);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle40.StyleInfo.Text = "$Expert System";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle41.StyleInfo.Text = "$Tester";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 25);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 12, 4, 18);
            gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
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
            gridRangeStyle42,
            gridRangeStyle43});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | (Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | (Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds | (Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside))))));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 4;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 58)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeDiff;
            this.grid1.Size = new System.Drawing.Size(1197, 224);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 2;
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
            // LiveTankOverallPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Name = "LiveTankOverallPanel";
            this.Size = new System.Drawing.Size(1275, 439);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
