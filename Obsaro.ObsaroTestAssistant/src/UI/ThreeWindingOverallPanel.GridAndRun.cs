/*
 * Drives the grid of overall tests for a three-winding transformer: it writes the fixed labels,
 * hides rows to suit the transformer's winding layout, binds each shown test to its row's cells,
 * limits a multi-row selection to rows that share the same lead connections, and runs the chosen
 * tests. ResyncGridToModel sets up state that the other handlers read later: the selection groups,
 * the circuit descriptions, the connection table, the list of shown test indices and the map from
 * display row to grid row. InitHiddenState must run before that method's fill loop, because the
 * loop binds only the tests it listed. The selection handler, the run button and the voltage
 * wizard all depend on these values being current.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;

#pragma warning disable S1181
#pragma warning disable S3776

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class ThreeWindingOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        /// <summary>
        /// Shows the RunTest dialog over the same grid, row map and groups that the panel uses.
        /// When the dialog closes with OK, it takes the same path as pressing the Run button.
        /// </summary>
        public override void F2RunTest()
        {
            RunTest oRunTestDlg = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);
            if (oRunTestDlg.ShowDialog() == DialogResult.OK)
                RunButton_Clicked(null, null);
        }

        //**********************************
        // PRIVATE METHODS - CONTROL EVENTS
        //**********************************
        protected override void OnLoad(EventArgs e)
        {
            // Banners and literal texts are written before the run button state is worked out and
            // before the base load runs.
            ExpandTableBanners(grid1);

            InitializeGridLiterals();

            SetRunButtonEnabled(grid1);

            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The base layout runs first, so the grid is placed within the bounds the base class
            // has just set.
            DoNewLayoutOneGrid(grid1);
        }

        /// <summary>
        /// Trims the current selection so that only rows that can run together stay selected. Rows
        /// outside every group defined in DefineGrouping are dropped. The first grouped row sets
        /// the reference connection signature, and each later row stays selected only if its
        /// connection array matches that signature at every position.
        /// </summary>
        private void grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            List<int> cSelectedGridRows = grid1.SelectedRows;
            if (cSelectedGridRows.Count > 0)
            {
                // Stays -1 when no selected row belongs to a group, and then the comparison pass
                // below is skipped.
                int ixFirstSelectedGridRow = -1;

                for (int i = 0; i < cSelectedGridRows.Count; i++)
                {
                    // Selected rows that come before the first grouped row are unselected as they
                    // are met.
                    List<int> cGrouping = FindGrouping(cSelectedGridRows[i]);
                    if (cGrouping == null)
                    {
                        grid1.UnSelectRow(cSelectedGridRows[i]);
                    }
                    else
                    {
                        ixFirstSelectedGridRow = i;
                        break;
                    }
                }

                if (ixFirstSelectedGridRow != -1)
                {
                    // Connection keys are looked up as the test row plus one, in text form. For
                    // example, test row 0 is read under key "1".
                    int row = GridRowToTestRow(cSelectedGridRows[ixFirstSelectedGridRow]) + 1;
                    string[] oSelectedSignature = m_oConnections[row.ToString()];

                    for (int i = ixFirstSelectedGridRow + 1; i < cSelectedGridRows.Count; i++)
                    {
                        List<int> cGrouping = FindGrouping(cSelectedGridRows[i]);
                        if (cGrouping == null)
                        {
                            grid1.UnSelectRow(cSelectedGridRows[i]);
                            continue;
                        }

                        int nextRow = GridRowToTestRow(cSelectedGridRows[i]) + 1;

                        string szNextRow = nextRow.ToString();

                        // A row with no connection entry can't be compared, so it is unselected.
                        if (!m_oConnections.ContainsKey(szNextRow))
                        {
                            grid1.UnSelectRow(cSelectedGridRows[i]);
                        }
                        else
                        {
                            string[] oNextConnections = m_oConnections[szNextRow];

                            // A single differing lead position is enough to unselect the row. For
                            // example, if a row's first lead differs from the reference row's
                            // first lead, that row drops out even when its other leads match.
                            for (int j = 0; j < oNextConnections.Length; j++)
                            {
                                if (oNextConnections[j] != oSelectedSignature[j])
                                {
                                    grid1.UnSelectRow(cSelectedGridRows[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The button state is recomputed after trimming, so it reflects the rows that are
            // left.
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Runs only when the old-session check passes and the rows validate. Sender and args are
        /// not read, so F2RunTest passes nulls.
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            if (!TestOldSession())
                return;

            if (ValidateRows())
            {
                // The selected grid rows are captured before the sequence runs, so the same rows
                // can be highlighted again afterwards.
                List<int> cixGridSelectedRows = GetSelectedRowsForTest(grid1, 3);
                int[] ixSelectedTestRows = GetSelectedRowsForTest();

                OverallTestPlan oOverallTestPlan = new OverallTestPlan(DtaDispatcher.Model, m_eTestRowCircuits);
                // The dispatcher is told the test completed only when the sequencer returns true.
                // Highlighting and the button refresh happen in either case.
                if (oOverallTestPlan.TestSequencer(ixSelectedTestRows, m_oModel.CurrentSessionApparatus.OverallTests, GridRowToDisplayRow()))
                    DtaDispatcher.TestCompleted();

                HighLightSelectedRows(grid1, cixGridSelectedRows, 3);

                SetRunButtonEnabled(grid1);
            }
        }

        #region IKbSupport Members

        /// <summary>
        /// Left empty; present only to satisfy the IKbSupport interface.
        /// </summary>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
        }

        /// <summary>
        /// Left empty; present only to satisfy the IKbSupport interface.
        /// </summary>
        public void KbRun()
        {
        }

        #endregion

        //***********************************
        // PRIVATE METHODS - MODEL - GRID
        //***********************************
        protected override void ResyncToModel()
        {
            DataModel oModel = DtaDispatcher.Model;
            // The session is taken as null when there is no model. In that case nothing more is
            // read from m_oModel.
            DtaSession oDtaSession = (oModel == null ? null : oModel.CurrentDtaSession);
            // The fields are assigned even when the model is null, so no earlier model stays
            // cached.
            m_oModel = oModel;
            m_oDtaSession = oDtaSession;
            if (m_oModel == null)
                return;
            // The phase configuration is stored before the grid is rebuilt and the KB run is
            // triggered.
            m_ePhaseConfiguration = m_oModel.TransformerPhaseConfiguration;
            ResyncSingleGridToModel(grid1, true);
            TestRunKb(true);
        }

        /// <summary>
        /// Rebuilds m_cGroups, the sets of grid rows that can be selected together. The numbers are
        /// grid rows: 3-5, 8-10 and 13-15 are the three measurement blocks, and 18 is the single
        /// row labelled in InitializeGridLiterals.
        /// </summary>
        private void DefineGrouping()
        {
            m_cGroups.Clear();

            EHVMode enumTestType = DTAInstrument.InstrumentConfiguration;

            switch (enumTestType)
            {
                // In nominal mode, all ten rows form one group.
                case EHVMode.eNominal:
                    m_cGroups.Add(new List<int> { 3, 4, 5, 8, 9, 10, 13, 14, 15, 18 });
                    break;

                // Medium and high modes split the same rows into four separate groups. Any other
                // mode leaves no groups, so the selection handler unselects every row.
                case EHVMode.eMedium:
                case EHVMode.eHigh:
                    m_cGroups.Add(new List<int> { 3, 4, 5 });
                    m_cGroups.Add(new List<int> { 8, 9, 10 });
                    m_cGroups.Add(new List<int> { 13, 14, 15 });
                    m_cGroups.Add(new List<int> { 18 });
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the whole grid from the model. It recalculates results, resets the groups,
        /// circuit descriptions, row state and connection table, then binds each shown test to its
        /// row. The bushing rows are bound last.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            OverallTestPlan oOverallTestPlan = new OverallTestPlan(m_oModel);
            RecalculateResults(oOverallTestPlan);
            DefineGrouping();

            m_eTestRowCircuits = ((ThreeWindingTransformer)m_oModel.CurrentSessionApparatus).GetOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration);
            SetupLossFactorHeadings(grid1, 2, 13, 14);

            List<OverallTest> cTestsList = m_oModel.CurrentSessionApparatus.OverallTests;
            ClearRowSelections(oGrid);

            m_cTestAtLineNumber.Clear();

            SetRunButtonEnabled(oGrid);

            // Fills m_cixKbRatedTests, the test indices to show. The fill loop below skips any
            // test that is not in this list.
            InitHiddenState(m_oModel.TransformerPhaseConfiguration, ref m_cixKbRatedTests);
            int indexTestList = 0;
            m_iLastDisplayRowNumber = 0;

            // Sized one larger than the test count because display numbers start at 1. Entries
            // left at -1 mark display rows that can't be selected.
            m_iSelectableDisplayRowToGridRowMapping = new int[cTestsList.Count + 1];

            for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
                m_iSelectableDisplayRowToGridRowMapping[i] = -1;

            // Maps a test line key to an array of lead assignments, read at positions 0 to 2 below
            // and compared element by element when rows are selected.
            m_oConnections = ((ThreeWindingTransformer)m_oModel.CurrentSessionApparatus).OverallTestConnections(DTAInstrument.InstrumentConfiguration);

            // Fill values
            for (int i = 3; i <= 38; i++)
                if (!oGrid.RowStyles[i].BaseStyle.Equals("Invisible"))
                {
                    // indexTestList advances once for each visible row, whether or not that row's
                    // test is shown. Visible rows therefore line up one-to-one with the test list,
                    // starting at index 0.
                    if (!m_cixKbRatedTests.Contains(indexTestList))
                    {
                        indexTestList++;
                        continue;
                    }

                    OverallTest oTest = cTestsList[indexTestList];

                    // Display numbers count only the rows that are shown. If grid rows 3, 4, 5 and
                    // 6 are all shown, they are numbered 1 to 4.
                    m_iLastDisplayRowNumber++;
                    oGrid.SetCellValue(i, 2, m_iLastDisplayRowNumber); // row 1st number

                    //Display kV Test voltage line lead assignment discrepancy for listed Test Plan entries
                    switch (i)
                    {
                        // Rows 6, 11 and 16 only get a text in column 3. They have no lead or kV
                        // bindings and get no entry in the selectable row map, so in the example
                        // above mapping[4] stays -1.
                        case 6:
                            oGrid[6, 3].Text = SR.TestPlanOverall_T1MinusT2(1, 2);
                            break;
                        case 11:
                            oGrid[11, 3].Text = SR.TestPlanOverall_T1MinusT2(5, 6);
                            break;
                        case 16:
                            oGrid[16, 3].Text = SR.TestPlanOverall_T1MinusT2(9, 10);
                            break;
                        default:
                            // Lead cells are filled only when the test's line key has a connection
                            // entry. The kV bindings are set either way.
                            if (m_oConnections.ContainsKey(oTest.LineId))
                            {
                                DisplayTestLead(oGrid, i, 3, m_oConnections[oTest.LineId][0], m_eTestRowCircuits[indexTestList]);
                                DisplayTestLead(oGrid, i, 4, m_oConnections[oTest.LineId][1], m_eTestRowCircuits[indexTestList]);
                                DisplayTestLead(oGrid, i, 5, m_oConnections[oTest.LineId][2], m_eTestRowCircuits[indexTestList]);
                            }

                            oGrid.SetDecimalBinding(i, 7, this, oTest.LineId, oTest, "RequestedTestkV", "0.000"); // 7 Test kV
                            Setup_HV_MinMax(oGrid, i, 7);
                            oGrid.SetDecimalBinding(i, 9, this, oTest.LineId, oTest, "TestkV", "0.000"); // 9 Actual kV
                            // Only rows that reach this branch can be selected through the
                            // display-to-grid map. For example, mapping[1] = 3.
                            m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = i;
                            break;
                    }

                    // Correction factor, mA, watts, capacitance, loss factor, rating and note
                    // cells are bound for every shown row, including rows 6, 11 and 16.
                    oGrid.SetDecimalBinding(i, 12, this, oTest.LineId, oTest, "CorrectionFactor", "0.00"); // 12 CF
                    oGrid.SetDecimalBinding(i, 10, this, null, oTest, "mA", "0.000"); // 10 mA
                    oGrid.SetDecimalBinding(i, 11, this, null, oTest, "Watts", "0.000"); // 11 Watts

                    oGrid.SetDecimalBinding(i, 15, this, null, oTest, "MeasuredCapacitance", "0.0");

                    SetupLossFactorCells(oGrid, i, 13, 14, oTest);

                    SetupRatingCells(oGrid, i, 17, oTest);
                    SetupInlineNoteCells(oGrid, i, 22, 23, oTest);

                    // Display numbers rise strictly within one resync and the dictionary is
                    // cleared first, so Add never meets a duplicate key.
                    m_cTestAtLineNumber.Add(m_iLastDisplayRowNumber, oTest);

                    indexTestList++;
                }
            // The bushing rows take fixed tests from the list. This step does not depend on which
            // rows are visible.
            BindBushingCalculation(oGrid, cTestsList);
        }

        /// <summary>
        /// Handles edits from bound cells. A correction factor edit is accepted directly. A
        /// requested kV edit must be confirmed in the voltage wizard first. Any other member still
        /// calls NotifyModelChanged, with false.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            TransformerNameplate nameplate = (TransformerNameplate)m_oModel.Nameplate;
            bool bModelChanged = false;
            bool bSelectRow = false;
            switch (sDataMember)
            {
                case "CorrectionFactor":
                    bModelChanged = true;
                    bSelectRow = true;
                    break;

                case "RequestedTestkV":
                    {
                        // When the wizard is cancelled, the cell is rebound to its old value, so
                        // the grid keeps showing the value the model still holds.
                        if (!SetVoltagesWizard(oNewValue, oOldValue, ixRow))
                        {
                            grid1.RefreshBinding(ixRow, ixCol, oOldValue);
                        }
                        else
                        {
                            bModelChanged = true;
                            bSelectRow = true;
                        }
                    }
                    break;
            }

            // NotifyModelChanged is called on every edit, and is passed true only for an accepted
            // change. The edited row is then selected.
            NotifyModelChanged(bModelChanged);
            if (bSelectRow)
                oSrcGrid.SelectRow(ixRow);
        }

        /// <summary>
        /// Returns true without a dialog when at most one test is shown. Otherwise it opens
        /// SetVoltagesDialog and returns whether it closed with OK.
        /// </summary>
        private bool SetVoltagesWizard(object oNewValue, object oOldValue, int iGridRowNum)
        {
            if (m_cixKbRatedTests.Count <= 1)
                return true;

            bool bResult = false;

            // A list typed as TestBase, holding the overall tests, in the form the dialog takes.
            List<TestBase> cCopy = m_oModel.CurrentSessionApparatus.OverallTests.ConvertAll<TestBase>(delegate (OverallTest x) { return x; });
            int iRowNum = GetLabelRowNumber(iGridRowNum);
            double dNewValue = (double)oNewValue;
            double dOldValue = 0.0;

            // An old value of "*" is passed on as Double.MinValue. Any other old value, and the
            // new value, are cast straight to double.
            if (oOldValue is string && (string)oOldValue == "*")
                dOldValue = Double.MinValue;
            else
                dOldValue = (double)oOldValue;

            // Instrument limits used by the dialog for the allowed voltage range.
            double dMinVoltage = DTAInstrument.MinimumHV_kV;
            double dMaxVoltage = DTAInstrument.MaximumHV_kV;

            // We Display Rows starting with 1, Grid rows are described in SetVoltagesDialog class by the RowGroup.
            List<SetVoltagesDialog.RowGroup> cGridRowNumbers = new List<SetVoltagesDialog.RowGroup> {
                    new SetVoltagesDialog.RowGroup(1, 3),
                    new SetVoltagesDialog.RowGroup(5, 7),
                    new SetVoltagesDialog.RowGroup(9, 11),
                    new SetVoltagesDialog.RowGroup(13, 13)};

            // The display-row groups 1-3, 5-7, 9-11 and 13 leave out display rows 4, 8 and 12.
            // When all rows are shown, those are grid rows 6, 11 and 16, which carry no kV
            // binding.
            using (var dlg = new SetVoltagesDialog(iRowNum, dNewValue, dOldValue, cCopy, m_cixKbRatedTests, cGridRowNumbers, dMinVoltage, dMaxVoltage))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                bResult = DialogResult.OK == dlg.ShowDialog(this);
            }
            return bResult;
        }

        /// <summary>
        /// Sets up the grid structure. BeginUpdate and EndUpdate(false) hold back repainting while
        /// the changes are made.
        /// </summary>
        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            // Row 0 and column 0 are hidden, and the two header rows stay frozen while the grid
            // scrolls.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.UseNewLayoutApproach = true;
            grid1.Rows.FrozenCount = 2;
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;

            grid1.HeaderRowCount = 2;
            grid1.FooterRowCount = 4;
            // Rows 20 to 28 start hidden, before any configuration is known.
            grid1.SetRowHidden(20, 28, true);

            ConfigureRatingsColumns(grid1, RHDR2, CEXPSYS, true);
            ConfigureInlineNotesCells(grid1, CNOTES);

            grid1.EndUpdate(false);
        }

        /// <summary>
        /// Writes the localized headers and row labels. Each FillRowNumbers call numbers a block of
        /// rows: grid rows 3-6 get 1-4, 8-11 get 5-8, 13-16 get 9-12, and row 18 gets 13.
        /// </summary>
        private void InitializeGridLiterals()
        {
            grid1[1, 2].Text = SR.TestPlanOverall_Setup;
            grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;

            grid1[RHDR2, CNUMS].Text = SR.TestPlanOverall_Num;
            grid1[RHDR2, CHV].Text = SR.TestPlanOverall_H1H2H3;
            grid1[RHDR2, CLV].Text = SR.TestPlanOverall_L1L2L3;
            grid1[RHDR2, CTV].Text = SR.TestPlanOverall_T1T2T3;
            grid1[RHDR2, CMEAS].Text = SR.TestPlanOverall_Measure;
            grid1[RHDR2, CREQTSTV].Text = SR.Common_TestkV;

            grid1[RHDR2, CCORR].Text = SR.TestPlanOverall_CorrFactor;

            grid1[RHDR2, CTSTV].Text = SR.TestPlanOverall_TestV;
            grid1[RHDR2, CAMPS].Text = SR.TestPlanOverall_Amps;
            grid1[RHDR2, CWATS].Text = SR.TestPlanOverall_Watts;
            grid1[RHDR2, CPPFM].Text = SR.TestPlanOverall_PctPFMeasured;
            grid1[RHDR2, CPPFC].Text = SR.TestPlanOverall_PctPFCorrected;
            grid1[RHDR2, CCAPT].Text = SR.TestPlanOverall_Capacitance;

            FillRowNumbers(grid1, 3, 2, 1, 4);
            string[] strC1 = { SR.TestPlanOverall_CHCHL, SR.TestPlanOverall_CH, SR.TestPlanOverall_CHLUST, SR.TestPlanOverall_CHL };
            FillTestMeasurementLabels(grid1, 3, 6, strC1);

            FillRowNumbers(grid1, 8, 2, 5, 8);
            string[] strC2 = { SR.TestPlanOverall_CLCLT, SR.TestPlanOverall_CL, SR.TestPlanOverall_CLTUST, SR.TestPlanOverall_CLT };
            FillTestMeasurementLabels(grid1, 8, 6, strC2);

            FillRowNumbers(grid1, 13, 2, 9, 12);
            string[] strC3 = { SR.TestPlanOverall_CTCHT, SR.TestPlanOverall_CT, SR.TestPlanOverall_CHTUST, SR.TestPlanOverall_CHT };
            FillTestMeasurementLabels(grid1, 13, 6, strC3);

            FillRowNumbers(grid1, 18, 2, 13, 13);
            grid1[18, 3].Text = SR.TestPlanOverall_All;

            // The phase blocks start at grid row 20 with number 14. Each block names the phase
            // under test and the phases it is paired with, using the session's phase designations.
            FillRowNumbers(grid1, 20, 2, 14, 22);
            grid1[20, 3].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseA_Designation);
            grid1[20, 4].Text = SR.TestPlanOverall_L1L2L3;
            grid1[20, 5].Text = string.Format(SR.TestPlanOverall_HVPhasesBlueAndTertiary, Dta.SessionPreferences.PhaseB_Designation, Dta.SessionPreferences.PhaseC_Designation);

            grid1[23, 3].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseB_Designation);
            grid1[23, 4].Text = SR.TestPlanOverall_L1L2L3;
            grid1[23, 5].Text = string.Format(SR.TestPlanOverall_HVPhasesBlueAndTertiary, Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseC_Designation);

            grid1[ROW20, 3].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseC_Designation);
            grid1[ROW20, 4].Text = SR.TestPlanOverall_L1L2L3;
            grid1[ROW20, 5].Text = string.Format(SR.TestPlanOverall_HVPhasesBlueAndTertiary, Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseB_Designation);

            string[] strC4 = { SR.TestPlanOverall_CHCHL, SR.TestPlanOverall_CH, SR.TestPlanOverall_CHL };
            FillTestMeasurementLabels(grid1, 20, 6, strC4);
            FillTestMeasurementLabels(grid1, 23, 6, strC4);
            FillTestMeasurementLabels(grid1, ROW20, 6, strC4);

            FillRowNumbers(grid1, 30, 2, 23, ROW24);
            grid1[30, 3].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseA_Designation);
            grid1[30, 4].Text = SR.TestPlanOverall_T1T2T3;
            grid1[30, 5].Text = string.Format(SR.TestPlanOverall_HVPhasesBlueAndLow, Dta.SessionPreferences.PhaseB_Designation, Dta.SessionPreferences.PhaseC_Designation);

            grid1[ROW26, 3].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseB_Designation);
            grid1[ROW26, 4].Text = SR.TestPlanOverall_T1T2T3;
            grid1[ROW26, 5].Text = string.Format(SR.TestPlanOverall_HVPhasesBlueAndLow, Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseC_Designation);

            grid1[ROW29, 3].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseC_Designation);
            grid1[ROW29, 4].Text = SR.TestPlanOverall_T1T2T3;
            grid1[ROW29, 5].Text = string.Format(SR.TestPlanOverall_HVPhasesBlueAndLow, Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseB_Designation);

            string[] strC5 = { SR.TestPlanOverall_CLCHL, SR.TestPlanOverall_CL, SR.TestPlanOverall_CHL };
            FillTestMeasurementLabels(grid1, 30, 6, strC5);
            FillTestMeasurementLabels(grid1, ROW26, 6, strC5);
            FillTestMeasurementLabels(grid1, ROW29, 6, strC5);

            // Row 40 heads the bushing calculation rows. RCALC, CALCCH and row 43 show the winding
            // values with the bushing subtracted.
            grid1[40, 3].Text = SR.TestPlanOverall_WindingHdr;
            grid1[RCALC, 3].Text = SR.TestPlanOverall_CHMinusBush;
            grid1[RCALC, 6].Text = SR.TestPlanOverall_CHPrime;
            grid1[CALCCH, 3].Text = SR.TestPlanOverall_CLMinusBush;
            grid1[CALCCH, 6].Text = SR.TestPlanOverall_CLPrime;
            grid1[43, 3].Text = SR.TestPlanOverall_CTMinusBush;
            grid1[43, 6].Text = SR.TestPlanOverall_CTPrime;

            InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, grid1, false);
            InitNoteHeaderLiteral(RHDR1, CNOTESHDR, grid1);
        }

        /// <summary>
        /// Binds three consecutive grid rows, starting at RCALC, to tests 31, 32 and 33. The list
        /// must hold at least 34 tests, or the index throws.
        /// </summary>
        private void BindBushingCalculation(BoundGrid oGrid, List<OverallTest> cOverallTestList)
        {
            int ixRow = RCALC;    // Row number
            const int BASE = 31;
            for (int i = BASE; i < BASE + 3; i++)
            {
                // Only result cells are bound here; these rows get no lead or kV cells.
                OverallTest oTest = cOverallTestList[i];

                oGrid.SetDecimalBinding(ixRow, 12, this, null, oTest, "CorrectionFactor", "0.00");
                oGrid.SetDecimalBinding(ixRow, 10, this, null, oTest, "mA", "0.000");
                oGrid.SetDecimalBinding(ixRow, 11, this, null, oTest, "Watts", "0.000");

                SetupLossFactorCells(oGrid, ixRow, 13, 14, oTest);

                oGrid.SetDecimalBinding(ixRow, 15, this, null, oTest, "MeasuredCapacitance", "0.0");

                SetupRatingCells(oGrid, ixRow, 17, oTest);
                SetupInlineNoteCells(oGrid, ixRow, 22, 23, oTest);

                ixRow++;
            }
        }

        /// <summary>
        /// Shows every row from 3 to 43, then hides rows again and lists the tests to show, based
        /// on the winding layout. The branch is chosen from MapWindingDetailsToPhaseConfiguration's
        /// result.
        /// </summary>
        private void InitHiddenState(EPhaseConfiguration ePhaseConfiguration, ref List<int> ixTestsToDisplay)
        {
            ixTestsToDisplay.Clear();

            grid1.BeginUpdate();

            grid1.SetRowHidden(3, 43, false);

            switch (MapWindingDetailsToPhaseConfiguration())
            {
                // Single-input layouts show rows 3 to 19 and list tests 0 to 12. These are the 13
                // tests matched to the visible rows by ResyncGridToModel's counter.
                case EPhaseConfiguration.SingleInput:
                case EPhaseConfiguration.SingleInput_Twelve:
                case EPhaseConfiguration.SingleInput_HighLow:
                    grid1.SetRowHidden(20, 38, true);
                    BuildTestIndicesList(ref ixTestsToDisplay, 0, 12);
                    break;

                // These layouts keep only row 3 and test 0, so SetVoltagesWizard accepts kV edits
                // without opening a dialog.
                case EPhaseConfiguration.ThreePhaseWye_ThreePhaseWye:
                case EPhaseConfiguration.ThreePhaseDelta_ThreePhasWye:
                case EPhaseConfiguration.ThreePhaseWye_HighLow:
                    grid1.SetRowHidden(4, 43, true);
                    BuildTestIndicesList(ref ixTestsToDisplay, 0, 0);
                    break;

                // All rows are hidden and no test is listed, so the fill loop binds nothing.
                case EPhaseConfiguration.Unknown:
                case EPhaseConfiguration.ThreePhaseWye_ThreePhaseDelta:
                case EPhaseConfiguration.ThreePhaseDelta_ThreePhaseWye:
                case EPhaseConfiguration.ThreePhaseDelta_ThreePhaseDelta:
                case EPhaseConfiguration.ThreePhaseDelta_HighLow:
                    grid1.SetRowHidden(3, 43, true);
                    break;

                default:
                    m_oLog.Error("OverallPanel.InitHiddenState - unknown EPhaseConfiguration enum");
                    break;
            }
            grid1.EndUpdate();
        }

        /// <summary>
        /// Returns the phase configuration of the first mapping whose HV, LV and TV winding
        /// subtypes all match the nameplate, or SingleInput when none match.
        /// </summary>
        private EPhaseConfiguration MapWindingDetailsToPhaseConfiguration()
        {
            TransformerNameplate oNameplate = (TransformerNameplate)m_oModel.Nameplate;
            for (int i = 0; i < m_cWindingMappings.Length; i++)
                if (oNameplate.HVWindingDetails.WindingSubType == m_cWindingMappings[i].HVWindingSubType && oNameplate.LVWindingDetails.WindingSubType == m_cWindingMappings[i].LVWindingSubType && oNameplate.TVWindingDetails.WindingSubType == m_cWindingMappings[i].TVWindingSubType)
                    return m_cWindingMappings[i].PhaseConfiguration;

            // Default
            return EPhaseConfiguration.SingleInput;
        }

        /// <summary>
        /// Adds every index from first to last, inclusive. For example, 0 and 12 add 13 entries,
        /// and a first index above the last adds none.
        /// </summary>
        private void BuildTestIndicesList(ref List<int> ixTestsToDisplay, int iFirstIdx, int iLastIdx)
        {
            for (int i = iFirstIdx; i <= iLastIdx; i++)
                ixTestsToDisplay.Add(i);
        }
    }
}
