/*
 * Shows and runs the overall tests of a potential transformer in one grid, with main tests in the
 * upper block and supplemental tests below a header row. ResyncGridToModel reads the nameplate's
 * secondary count and the instrument's HV mode. From these it shows or hides lead columns and
 * supplemental rows, writes the lead and insulation texts, builds selection groups and binds each
 * test entry to a row. It also fills three pieces of shared state: the display-number-to-grid-row
 * array, the per-row circuit array and the connection dictionary. The selection handler, the F2
 * dialog and the run path read them afterwards. A run first checks each selected row's test kV,
 * then uses the first selected row to pick main, Iex or supplemental tests and passes them to the
 * power-factor or excitation sequencer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.IO;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.kb;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Grid panel for the overall tests of a potential transformer. Main tests sit in grid rows 3
    /// to 8, and supplemental tests start at row 11. Which rows, columns, leads and selection
    /// groups are active depends on the nameplate's secondary count and on the instrument's HV
    /// mode.
    /// </summary>
    public class PotentialTransformerOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        #region MODEL-TO-GRID MAPPING

        // Grids are arranged in a grid, so grid row and column indexes are 1-based rather than 0-based
        // VERTICAL MAPPINGS
        protected const int RHDR1 = 1;
        /// <summary>
        /// Second header row, which holds the column titles. InitializeComponent makes it 46 pixels
        /// tall, against 44 for row 1.
        /// </summary>
        protected const int RHDR2 = 2;
        /// <summary>
        /// 10
        /// </summary>
        protected const int RSUPPHEADER = RSUPPLEMENTALFIRST - 1;
        /// <summary>
        /// Same row as RINS_1, the first main test row. Rows 1 and 2 are the header rows.
        /// </summary>
        protected const int RFIRST = 3;

        /// <summary>
        /// 7
        /// </summary>
        protected const int RIEX_FIRST = 7;
        /// <summary>
        /// 8
        /// </summary>
        protected const int RIEX_LAST = 8;

        /// <summary>
        /// 11
        /// </summary>
        protected const int RSUPPLEMENTALFIRST = RINS_7;

        /// <summary>
        /// Freezes both header rows so they stay visible while the test rows scroll.
        /// </summary>
        protected const int RFROZEN = 2;

        // HORIZONTAL MAPPINGS
        protected const int CADD_BUTTON = 1;
        /// <summary>
        /// Column 2 also holds the "#" display numbers (CNUMS). The row 1 "Setup" header is a
        /// covered range spanning columns 2 to 9.
        /// </summary>
        protected const int CSETUP = 2;
        /// <summary>
        /// Shares column 11 with CACTUALKV. The row 1 "Results" header covers columns 11 to 17.
        /// </summary>
        protected const int CRSLT = 11;
        /// <summary>
        /// Equals CSETUP (column 2). The supplemental header in row 10 is a covered range running
        /// from column 2 to column 24.
        /// </summary>
        protected const int CSUPPHEADER = CSETUP;
        /// <summary>
        /// Same column as CADD_BUTTON. InitializeComponent gives column 1 the "Invisible" style in
        /// rows 1 to 15.
        /// </summary>
        protected const int CMARKER = 1;
        protected const int CNUMS = 2;
        protected const int CHV1 = 3;
        protected const int CHV2 = 4;
        protected const int CLV1 = 5;
        protected const int CLV2 = 6;
        protected const int CLV3 = 7;
        protected const int CINS = 8;
        /// <summary>
        /// Editable requested test kV, bound to RequestedTestkV with three decimals. ValidateRows
        /// refuses a run while this is 0 or double.MinValue on any selected row.
        /// </summary>
        protected const int CTESTKV = 9;

        /// <summary>
        /// Columns 10, 18 and 23 are narrow spacer columns that InitializeComponent gives the
        /// "Invisible" style. They separate setup, results, ratings and notes.
        /// </summary>
        protected const int CINVISIBLE2 = CTESTKV + 1;
        /// <summary>
        /// Columns 11 to 17 hold measured values. InitializeComponent makes them ReadOnly in rows 3
        /// to 8 and 11 to 15.
        /// </summary>
        protected const int CACTUALKV = 11;
        protected const int CAMPS = 12;
        protected const int CWATTS = 13;
        /// <summary>
        /// Bound to CorrectionFactor with two decimals, while the kV, mA and Watts cells use three.
        /// </summary>
        protected const int CFACTOR = 14;
        /// <summary>
        /// Measured and corrected loss-factor columns. SetupLossFactorHeadings and
        /// SetupLossFactorCells both take this pair.
        /// </summary>
        protected const int CPPFM = 15;
        protected const int CPPFC = 16;
        protected const int CCAP = 17;

        /// <summary>
        /// Column 18, the spacer between the results and the ratings.
        /// </summary>
        protected const int CINVISIBLE3 = CCAP + 1;
        /// <summary>
        /// Start of the ratings block. ConfigureRatingsColumns and SetupRatingCells are given this
        /// column, and the row 1 ratings header covers columns 19 to 22.
        /// </summary>
        protected const int CEXPSYS = 19;
        /// <summary>
        /// Row 2's Expert System header is a covered range over columns 19 and 20.
        /// </summary>
        protected const int CEXBUTTON = 20;
        /// <summary>
        /// Row 2's tester header is a covered range over columns 21 and 22.
        /// </summary>
        protected const int CRATINGS = 21;
        protected const int CTESTRICON = 22;

        /// <summary>
        /// Column 23, the spacer before the notes.
        /// </summary>
        protected const int CINVISIBLE4 = CTESTRICON + 1;
        /// <summary>
        /// The notes header spans columns 24 and 25 in both header rows.
        /// </summary>
        protected const int CNOTES = 24;
        /// <summary>
        /// InitializeComponent gives column 25 the "Invisible" style in rows 3 to 15.
        /// SetupInlineNoteCells receives it together with CNOTES.
        /// </summary>
        protected const int CNOTESBUTTON = 25;
        private const int NTESTS = 10;

        /// <summary>
        /// Main test rows run from 3 to 8. RINS_5 and RINS_6 are the same rows as RIEX_FIRST and
        /// RIEX_LAST.
        /// </summary>
        protected const int RINS_1 = 3;
        protected const int RINS_2 = RINS_1 + 1;
        protected const int RINS_3 = RINS_2 + 1;
        protected const int RINS_4 = RINS_3 + 1;
        protected const int RINS_5 = RINS_4 + 1;
        protected const int RINS_6 = RINS_5 + 1;

        /// <summary>
        /// Rows 9 and 10 are left out: row 9 is a 7-pixel spacer and row 10 holds the supplemental
        /// header. So the supplemental tests start at row 11, not at RINS_6 + 1.
        /// </summary>
        protected const int RINS_7 = 11;
        protected const int RINS_8 = RINS_7 + 1;
        protected const int RINS_9 = RINS_8 + 1;
        protected const int RINS_10 = RINS_9 + 1;
        /// <summary>
        /// Row 15 is the last grid row, because InitializeComponent sets RowCount to 15.
        /// </summary>
        protected const int RINS_11 = RINS_10 + 1;

        #endregion

        /// <summary>
        /// Shorter aliases for the RINS_ row constants, with the same values.
        /// </summary>
        private const int ROW1 = RINS_1;
        private const int ROW2 = RINS_2;
        private const int ROW3 = RINS_3;
        private const int ROW4 = RINS_4;
        private const int ROW5 = RINS_5;
        private const int ROW6 = RINS_6;

        private const int ROW7 = RINS_7;
        private const int ROW8 = RINS_8;
        private const int ROW9 = RINS_9;
        private const int ROW10 = RINS_10;
        private const int ROW11 = RINS_11;

        /// <summary>
        /// Index is the 1-based display number shown in the "#" column, and the value is the grid
        /// row. Index 0 is never assigned and stays -1.
        /// </summary>
        int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// The highest display number assigned so far, counted across the main, padding and
        /// supplemental rows.
        /// </summary>
        int m_iLastDisplayRowNumber;

        /// <summary>
        /// Keyed by display number (1..6 for the main rows, then 7 and up for the supplemental
        /// rows). Each value lists the lead text for H1, H2/H0, X1, Y1 and Z1, in that order.
        /// </summary>
        private Dictionary<int, string[]> m_oConnections = new Dictionary<int, string[]>();
        /// <summary>
        /// Circuit per test row. The first six entries belong to main rows RINS_1..RINS_6, and the
        /// supplemental rows follow in order.
        /// </summary>
        private ECircuitDescription[] m_eTestRowCircuits;

        /// <summary>
        /// Each inner list holds grid rows, not display numbers. DefineGrouping rebuilds it on
        /// every resync, and the RunTest dialog receives the same list.
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();          // Only selections of the same group are allowed

        #region DESIGN-TIME CODE

        /// <summary>
        /// The call order is designer setup, then grid settings, then the event hookup, so the
        /// selection handler is attached to a grid that is already configured.
        /// </summary>
        public PotentialTransformerOverallPanel() : base()
        {
            InitializeComponent();

            // grid1 is created in InitializeComponent, so this call must come after it.
            InitializeGrid();

            // Hook up the selection changed event so that when the selection is changed we can run our awesome UIChange code
            grid1.SelectionChanged += new GridSelectionChangedEventHandler(grid1_SelectionChanged);

            // Fill docking makes the panel take the whole client area of its parent container.
            this.Dock = DockStyle.Fill;
        }

        private void InitializeGrid()
        {
            // BeginUpdate and the EndUpdate below batch these property changes together.
            grid1.BeginUpdate();
            // Syncfusion's row 0 and column 0 are its own headers. Hiding them is why all row and
            // column constants here start at 1.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // Overrides the designer's false. DoNewLayoutOneGrid in OnLayout relies on this
            // approach.
            grid1.UseNewLayoutApproach = true;
            grid1.Rows.FrozenCount = RFROZEN;
            // Multiple row selection lets users pick several rows at once. grid1_SelectionChanged
            // then narrows the set to a single group.
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            // Two header rows, matching RHDR1 and RHDR2.
            grid1.HeaderRowCount = 2;
            grid1.EndUpdate(false);

        }

        /// <summary>
        /// Replaces the design-time header texts with localized strings. It runs from OnLoad, so
        /// the designer texts are what the grid shows until then.
        /// </summary>
        private void InitializeGridLiterals()
        {
            grid1[RHDR1, CSETUP].Text = SR.TestPlanObsaroDC_Setup;
            grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;
            grid1[CSUPPHEADER, CSETUP].Text = SR.TestPlanPotentialTransformer_SupplementTests;

            grid1[RHDR2, CNUMS].Text = SR.TestPlanOverall_Num;
            grid1[RHDR2, CHV1].Text = SR.TestPlanPotentialTransformer_H1;
            grid1[RHDR2, CHV2].Text = SR.TestPlanPTOverall_H2H0; // H2 or H0
            grid1[RHDR2, CLV1].Text = SR.TestPlanPotentialTransformer_X1;
            grid1[RHDR2, CLV2].Text = SR.TestPlanPotentialTransformer_Y1;
            grid1[RHDR2, CLV3].Text = SR.TestPlanPotentialTransformer_Z1;
            grid1[RHDR2, CINS].Text = SR.TestPlanPTOverall_InsulationSystem;
            grid1[RHDR2, CTESTKV].Text = SR.Common_TestkV;

            // CRSLT is column 11, the same cell as CACTUALKV, so this is the heading of the
            // measured-voltage column.
            grid1[RHDR2, CRSLT].Text = SR.TestPlanPTOverall_V;
            grid1[RHDR2, CFACTOR].Text = SR.TestPlanPTOverall_TCF;
            grid1[RHDR2, CAMPS].Text = SR.TestPlanPTOverall_I;
            grid1[RHDR2, CWATTS].Text = SR.TestPlanPTOverall_Loss;
            grid1[RHDR2, CPPFM].Text = SR.TestPlanPTOverall_MeasuredPF;
            grid1[RHDR2, CPPFC].Text = SR.TestPlanPTOverall_CorrectedPF;
            grid1[RHDR2, CCAP].Text = SR.TestPlanPTOverall_Capacitance;

            // These helpers fill the ratings and notes headers and set up their columns, starting
            // from the given row and column.
            InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, grid1, false);
            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
            ConfigureRatingsColumns(grid1, RHDR2, CEXPSYS, true);
            ConfigureInlineNotesCells(grid1, CNOTES);
        }
        #endregion

        public override void F2RunTest()
        {
            DialogResult f2Ret;
            // The dialog gets the same row mapping and groups as this panel. The test runs only on
            // OK, after the dialog has been disposed.
            using (RunTest runTest = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups))
            {
                // Modal: execution waits here until the dialog closes.
                f2Ret = runTest.ShowDialog();
            }

            if (f2Ret == DialogResult.OK)
            {
                // RunButton_Clicked does not use sender or e, so null is passed. It works from the
                // grid's current selection.
                RunButton_Clicked(null, null);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The literals go in before the banners are expanded and before the Run button state
            // is set.
            InitializeGridLiterals();
            base.ExpandTableBanners(new StyledGrid[] { grid1 });
            // Sets the Run button from the current selection before base.OnLoad raises the Load
            // event.
            SetRunButtonEnabled(grid1);

            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Runs after the base layout, so the grid is sized against the panel's final bounds.
            DoNewLayoutOneGrid(grid1);
        }

        // Determine what rows are allowed to be selected at any one time
        private void grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // SelectedRows holds grid row numbers, not display numbers.
            List<int> cSelectedRows = grid1.SelectedRows;
            if (cSelectedRows.Count > 0)
            {
                // -1 in both means no selected row has been found in a group yet.
                int iGroupIdx = -1;
                int iWhichGroup = -1;

                // Pare down to the first selection made group
                for (int iIdx = 0; iIdx < cSelectedRows.Count; iIdx++)
                {
                    // Selected rows in no group that come before the first grouped row are
                    // unselected one by one. The scan stops at the first grouped row, which
                    // becomes the anchor.
                    iWhichGroup = FindGrouping(cSelectedRows[iIdx]);
                    if (iWhichGroup != -1)
                    {
                        iGroupIdx = iIdx;
                        break;
                    }
                    else
                        grid1.UnSelectRow(cSelectedRows[iIdx]);
                }

                // If no selected row belongs to a group, every selected row was unselected in the
                // loop above.
                if (iGroupIdx != -1)
                {
                    int iSelectedLabelRow = GetLabelRowNumber(cSelectedRows[iGroupIdx]);
                    // The label row is the display number, which is also the key used when
                    // SetConnections filled m_oConnections.
                    string[] strConnectors = m_oConnections[iSelectedLabelRow];
                    // Verify the remaining selections are the same group and the same connections are being made
                    for (int iIdx = iGroupIdx + 1; iIdx < cSelectedRows.Count; iIdx++)
                    {
                        int iGroupCheckIdx = FindGrouping(cSelectedRows[iIdx]);
                        // A row from a different group is dropped even when its leads match the
                        // anchor's leads.
                        if (iGroupCheckIdx == -1 || iGroupCheckIdx != iWhichGroup)
                            grid1.UnSelectRow(cSelectedRows[iIdx]);
                        else
                        {
                            int iLabelRow = GetLabelRowNumber(cSelectedRows[iIdx]);
                            // Rows whose display number is above the connection count stay
                            // selected without any lead comparison.
                            if (iLabelRow <= m_oConnections.Count)
                            {
                                string[] strConnectorsCheck = m_oConnections[iLabelRow];
                                // Leads are compared position by position, so both arrays are
                                // expected to have the same column layout.
                                for (int iLeadIdx = 0; iLeadIdx < strConnectorsCheck.Length; iLeadIdx++)
                                {
                                    // Example: if this row's H1 lead text differs from the
                                    // anchor's H1 text, the row is unselected and its remaining
                                    // leads are not compared.
                                    if (strConnectorsCheck[iLeadIdx] != strConnectors[iLeadIdx])
                                    {
                                        grid1.UnSelectRow(cSelectedRows[iIdx]);
                                        break;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // Refreshed after the pruning, so it sees only the rows that are still selected.
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Reverse lookup from grid row to display number. Returns -1 before the mapping is built
        /// or when the row is not mapped.
        /// </summary>
        private int GetLabelRowNumber(int iGridRow)
        {
            // Null before the first resync, so -1 is returned then.
            if (m_iSelectableDisplayRowToGridRowMapping != null)
            {
                // Linear scan that returns the first index holding the row. Index 0 always holds
                // -1.
                for (int iLabelIdx = 0; iLabelIdx < m_iSelectableDisplayRowToGridRowMapping.Length; iLabelIdx++)
                {
                    if (m_iSelectableDisplayRowToGridRowMapping[iLabelIdx] == iGridRow)
                        return (iLabelIdx);
                }
            }

            return (-1);
        }

        #region CELLCHANGED EVENT HANDLING

        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            // A failed session check or a missing test kV ends the run before any test list is
            // read.
            if (!TestOldSession())
                return;

            if (!ValidateRows())
                return;

            // Captured before the run so the same rows can be highlighted again afterwards.
            List<int> listUnderTestIndexes = GetSelectedRowsForTest(grid1, 3);

            // All three stay null if none of the branches below matches, and the method returns
            // before using them.
            List<int> listTestprogramRow = null;
            List<PotentialTransformerOverallTest> liTtestData = null;
            List<int> displayRow = null;
            // The first selected row decides the test type. The selection handler keeps every
            // selected row in one group, and no group mixes main, Iex and supplemental rows.
            // Example: row 5 is main, row 7 is Iex, and row 11 is supplemental. Rows 9 and 10
            // match none of these, so the method returns.
            bool bIsMain = grid1.SelectedRows.Count > 0 && grid1.SelectedRows[0] >= RFIRST && grid1.SelectedRows[0] < RIEX_FIRST;
            bool bIsIex = grid1.SelectedRows.Count > 0 && grid1.SelectedRows[0] >= RIEX_FIRST && grid1.SelectedRows[0] <= RIEX_LAST;
            bool bIsSupplemental = grid1.SelectedRows.Count > 0 && grid1.SelectedRows[0] >= RSUPPLEMENTALFIRST; //  >= RINS_7

            // Main rows and Iex rows both take their tests from the overall list, while
            // supplemental rows use their own list.
            if (bIsMain || bIsIex)
            {
                listTestprogramRow = GetSelectedRowsForTest(grid1, 3);
                liTtestData = m_oModel.GetPotentialTransformerOverallTestList();
                displayRow = GridRowToDisplayRow(grid1, 3);
            }
            else if (bIsSupplemental)
            {
                listTestprogramRow = GetSelectedRowsForTest(grid1, RSUPPLEMENTALFIRST);
                liTtestData = m_oModel.GetPotentialTransformerSupplementalTestList();
                displayRow = GridRowToDisplayRow(grid1, 5);
            }
            else
                return;

            // The cast throws InvalidCastException if the session's nameplate is not a
            // PotentialTransformerNameplate.
            PotentialTransformerNameplate oNameplate = (PotentialTransformerNameplate)m_oModel.Nameplate;
            ENumSecondaries iSecondaries = oNameplate.NumSecondaries;

            // Built on DtaDispatcher.Model, the same model that ResyncToModel copies into
            // m_oModel.
            PotentialTransformerOverallTestPlan oTest = new PotentialTransformerOverallTestPlan(DtaDispatcher.Model);

            bool bTestCompleted;
            // Main and supplemental rows both use the power-factor sequencer. Only the Iex rows (7
            // and 8) use the excitation sequencer.
            if (bIsMain || bIsSupplemental) // Power Factor, or Supplemental
                bTestCompleted = oTest.TestSequencer_PF(listTestprogramRow, liTtestData, GetCircuits(bIsSupplemental, iSecondaries), displayRow);
            else
                bTestCompleted = oTest.TestSequencer_IEX(listTestprogramRow, liTtestData, GetCircuits(bIsSupplemental, iSecondaries), displayRow);

            if (bTestCompleted)
            {
                // The dispatcher is notified only when the sequencer reports completion. The
                // highlight and Run button refresh below happen either way.
                this.DtaDispatcher.TestCompleted();
            }

            // Reapplies the highlighting to the rows captured before the run.
            HighLightSelectedRows(grid1, listUnderTestIndexes, 3);
            SetRunButtonEnabled(grid1);
        }
        #endregion

        /// <summary>
        /// Empty body: calling this IKbSupport member does nothing in this panel.
        /// </summary>
        public void KbRun()
        {
        }

        /// <summary>
        /// Empty body: results passed to this panel are not processed here.
        /// </summary>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
        }

        protected override void ResyncToModel()
        {
            // The model is refreshed first because ResyncGridToModel reads m_oModel.
            m_oModel = DtaDispatcher.Model;
            // The date browser is updated before the grid is rebuilt.
            UpdateDateBrowser();
            ResyncSingleGridToModel(grid1, true);

            // Called only after the grid has been rebuilt for the new model.
            TestRunKb(true);
        }

        /// <summary>
        /// Builds the selection groups: only rows in the same group can be run together, and rows
        /// in no group cannot stay selected. In Multidevice mode, main rows 1 to 4, the two Iex
        /// rows and all visible supplemental rows each form one group. The other modes mostly use
        /// one row per group.
        /// </summary>
        private void DefineGrouping(ENumSecondaries eSecondaries)
        {
            // Cleared first, so no groups from the previous layout remain.
            m_cGroups.Clear();

            switch (eSecondaries)
            {
                case ENumSecondaries.Two: // 2 Secondaries
                    // An HV mode that matches no case leaves m_cGroups empty, and then every
                    // selection is cleared.
                    switch (DTAInstrument.InstrumentConfiguration)
                    {
                        case EHVMode.SingleDevice:
                        // With two secondaries, SingleDevice and Combined share one layout of
                        // eight groups. Only rows 3 and 4 share a group.
                        case EHVMode.Combined:
                            {
                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_1, RINS_2 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_3 });

                                // H2
                                m_cGroups.Add(new List<int>() { RINS_4 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_5 });

                                // Y1
                                m_cGroups.Add(new List<int>() { RINS_6 });

                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_7 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_8 });

                                // H2
                                m_cGroups.Add(new List<int>() { RINS_9 });

                                break;
                            }
                        // Rows 3 to 6 form one group, rows 7 and 8 a second, and supplemental rows
                        // 11 to 13 a third, so up to four main tests can be selected together.
                        case EHVMode.Multidevice:
                            {
                                // H1H2
                                m_cGroups.Add(new List<int>() { RINS_1, RINS_2, RINS_3, RINS_4 });

                                // X1Y1
                                m_cGroups.Add(new List<int>() { RINS_5, RINS_6 });

                                // H1H2
                                m_cGroups.Add(new List<int>() { RINS_7, RINS_8, RINS_9 });

                                break;
                            }
                    }
                    // The outer switch has no default case. A secondary count other than Zero,
                    // Two, Three or Four leaves m_cGroups empty.
                    break;
                // Zero secondaries uses the same layout as Four here, in ResyncGridToModel and in
                // SetInsulation.
                case ENumSecondaries.Zero:
                case ENumSecondaries.Four:
                    switch (DTAInstrument.InstrumentConfiguration)
                    {
                        // One group per row, except rows 3 and 4, which share one. Supplemental
                        // rows 11 to 14 each stand alone.
                        case EHVMode.SingleDevice:
                            {
                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_1, RINS_2 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_3 });

                                // H2
                                m_cGroups.Add(new List<int>() { RINS_4 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_5 });

                                // Y1
                                m_cGroups.Add(new List<int>() { RINS_6 });

                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_7 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_8 });

                                // H2
                                m_cGroups.Add(new List<int>() { RINS_9 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_10 });

                                break;
                            }
                        // Differs from SingleDevice only in the supplemental block, where rows 11
                        // and 12 form one group.
                        case EHVMode.Combined:
                            {
                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_1, RINS_2 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_3 });

                                // H2
                                m_cGroups.Add(new List<int>() { RINS_4 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_5 });

                                // Y1
                                m_cGroups.Add(new List<int>() { RINS_6 });

                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_7, RINS_8 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_9 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_10 });

                                break;
                            }
                        // Rows 3 to 6, rows 7 and 8, and supplemental rows 11 to 14 form the three
                        // groups.
                        case EHVMode.Multidevice:
                            {
                                // H1H2
                                m_cGroups.Add(new List<int>() { RINS_1, RINS_2, RINS_3, RINS_4 });

                                // X1Y1
                                m_cGroups.Add(new List<int>() { RINS_5, RINS_6 });

                                // H1H2
                                m_cGroups.Add(new List<int>() { RINS_7, RINS_8, RINS_9, RINS_10 });

                                break;
                            }
                    }
                    break;
                case ENumSecondaries.Three:
                    switch (DTAInstrument.InstrumentConfiguration)
                    {
                        // With three secondaries, SingleDevice gives each of rows 5 to 15 its own
                        // group and pairs rows 3 and 4.
                        case EHVMode.SingleDevice:
                            {
                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_1, RINS_2 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_3 });

                                // H2
                                m_cGroups.Add(new List<int>() { RINS_4 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_5 });

                                // Y1
                                m_cGroups.Add(new List<int>() { RINS_6 });

                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_7 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_8 });

                                // H2
                                m_cGroups.Add(new List<int>() { RINS_9 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_10 });

                                // Y1
                                m_cGroups.Add(new List<int>() { RINS_11 });

                                break;
                            }
                        // Combined joins supplemental rows 11, 12 and 13 into one group and leaves
                        // 14 and 15 alone.
                        case EHVMode.Combined:
                            {
                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_1, RINS_2 });

                                // H1
                                m_cGroups.Add(new List<int>() { RINS_3 });

                                // H2
                                m_cGroups.Add(new List<int>() { RINS_4 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_5 });

                                // Y1
                                m_cGroups.Add(new List<int>() { RINS_6 });

                                // H1+H2
                                m_cGroups.Add(new List<int>() { RINS_7, RINS_8, RINS_9 });

                                // X1
                                m_cGroups.Add(new List<int>() { RINS_10 });

                                // Y1
                                m_cGroups.Add(new List<int>() { RINS_11 });

                                break;
                            }
                        // The supplemental group covers all five rows, 11 to 15.
                        case EHVMode.Multidevice:
                            {
                                // H1H2
                                m_cGroups.Add(new List<int>() { RINS_1, RINS_2, RINS_3, RINS_4 });

                                // X1Y1
                                m_cGroups.Add(new List<int>() { RINS_5, RINS_6 });

                                // H1H2
                                m_cGroups.Add(new List<int>() { RINS_7, RINS_8, RINS_9, RINS_10, RINS_11 });

                                break;
                            }
                    }
                    break;
            }
        }

        /// <summary>
        /// Order matters. m_eTestRowCircuits and m_oConnections must be loaded before
        /// SetConnections reads them, and the groups must exist before any selection is evaluated.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            PotentialTransformerOverallTestPlan oTest = new PotentialTransformerOverallTestPlan(m_oModel);
            // Results are recalculated before any cell is bound, so the bound cells show the
            // updated values.
            RecalculateResults(oTest);

            // Fills the loss-factor headings in header row 2 over columns 15 and 16.
            SetupLossFactorHeadings(grid1, RHDR2, CPPFM, CPPFC);

            PotentialTransformerNameplate oNameplate = (PotentialTransformerNameplate)m_oModel.Nameplate;
            ENumSecondaries iSecondaries = oNameplate.NumSecondaries;
            EWindingLine eWinding = oNameplate.WindingLine;

            // On a line-side winding the second HV column is labelled H0; otherwise it is labelled
            // H2.
            grid1[RHDR2, CHV2].Text = eWinding == EWindingLine.lineSide ? SR.TestPlanPTOverall_H0_Cap : SR.TestPlanPTOverall_H2_Cap;

            // There is no default branch. An unlisted secondary count leaves the columns, rows,
            // width and m_eTestRowCircuits as the previous resync set them, and the circuit array
            // stays null on the first resync.
            switch (iSecondaries)
            {
                case ENumSecondaries.Two:
                    grid1.HideCols[CLV1] = false;  // Show X1
                    grid1.HideCols[CLV2] = true;   // Hide Y1
                    grid1.HideCols[CLV3] = true;   // Hide Z1

                    // The insulation column widens as more secondaries are named in its text: 120
                    // for two, 140 for zero or four, and 160 for three.
                    grid1.ColWidths[CINS] = 120;

                    // Visible supplemental rows: three for Two, four for Zero or Four, and five
                    // for Three.
                    grid1.HideRows[RINS_7] = false;
                    grid1.HideRows[RINS_8] = false;
                    grid1.HideRows[RINS_9] = false;
                    grid1.HideRows[RINS_10] = true;
                    grid1.HideRows[RINS_11] = true;

                    // The circuit list for this test is chosen for the current HV mode.
                    // GetCircuits later slices it into six main entries followed by the
                    // supplemental entries.
                    m_eTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.PotentialTransformer, ETest.PotentialTransformerOLP, DTAInstrument.InstrumentConfiguration);
                    break;
                case ENumSecondaries.Zero:
                case ENumSecondaries.Four:
                    grid1.HideCols[CLV1] = false;  // Show X1
                    grid1.HideCols[CLV2] = false;  // Show Y1
                    grid1.HideCols[CLV3] = true;   // Hide Z1

                    grid1.ColWidths[CINS] = 140;

                    grid1.HideRows[RINS_7] = false;
                    grid1.HideRows[RINS_8] = false;
                    grid1.HideRows[RINS_9] = false;
                    grid1.HideRows[RINS_10] = false;
                    grid1.HideRows[RINS_11] = true;

                    // Zero and Four secondaries share one circuit list.
                    m_eTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.PotentialTransformer, ETest.PotentialTransformerOLP4, DTAInstrument.InstrumentConfiguration);
                    break;
                case ENumSecondaries.Three:
                    grid1.HideCols[CLV1] = false;  // Show X1
                    grid1.HideCols[CLV2] = false;  // Show Y1
                    grid1.HideCols[CLV3] = false;  // Show Z1

                    grid1.ColWidths[CINS] = 160;


                    grid1.HideRows[RINS_7] = false;
                    grid1.HideRows[RINS_8] = false;
                    grid1.HideRows[RINS_9] = false;
                    grid1.HideRows[RINS_10] = false;
                    grid1.HideRows[RINS_11] = false;

                    // Three secondaries use their own circuit list, which covers five supplemental
                    // rows.
                    m_eTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.PotentialTransformer, ETest.PotentialTransformerOLP5, DTAInstrument.InstrumentConfiguration);
                    break;
            }

            // SetConnections looks up keys 1 to 6 and then 7 onward, one for each supplemental
            // row. A missing key throws KeyNotFoundException there.
            m_oConnections = ((PotentialTransformer)m_oModel.CurrentSessionApparatus).OverallTestConnections(DTAInstrument.InstrumentConfiguration, iSecondaries);

            SetConnections(iSecondaries);
            SetInsulation(iSecondaries);
            // Groups are rebuilt after the lead texts are written and before any selection is
            // evaluated.
            DefineGrouping(iSecondaries);

            // Set up a vector which can map a selectable row label to the actual grid row number
            m_iSelectableDisplayRowToGridRowMapping = new int[(Math.Max(m_oModel.GetPotentialTransformerOverallTestList().Count, RINS_6 - RINS_1 + 1) + 1 + m_oModel.GetPotentialTransformerSupplementalTestList().Count + 1)];
            for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
            {
                // -1 marks a slot with no grid row. GetLabelRowNumber returns -1 in the same case.
                m_iSelectableDisplayRowToGridRowMapping[i] = -1;
            }

            // Clear all the selected rows
            ClearRowSelections(grid1);

            // Set the Run button state
            SetRunButtonEnabled(grid1);

            // Assumes the overall test list is in grid order: entry 0 goes to row 3, entry 1 to
            // row 4, and so on.
            int iCurrentRow = RFIRST;
            // Display numbering restarts at 1 on each resync.
            m_iLastDisplayRowNumber = 0;

            foreach (PotentialTransformerOverallTest oTestPlan in m_oModel.GetPotentialTransformerOverallTestList())
            {
                m_iLastDisplayRowNumber++;
                // Example: the first entry gets display number 1 and grid row 3.
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iCurrentRow;

                // Labels
                oGrid[iCurrentRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();

                // Setup_HV_MinMax runs right after the binding, so the limits apply to the freshly
                // bound test-kV cell.
                oGrid.SetDecimalBinding(iCurrentRow, CTESTKV, this, null, oTestPlan, "RequestedTestkV", "0.000");
                Setup_HV_MinMax(oGrid, iCurrentRow, CTESTKV);

                oGrid.SetDecimalBinding(iCurrentRow, CACTUALKV, this, null, oTestPlan, "TestkV", "0.000");
                oGrid.SetDecimalBinding(iCurrentRow, CFACTOR, this, null, oTestPlan, "CorrectionFactor", "0.00");
                oGrid.SetDecimalBinding(iCurrentRow, CAMPS, this, null, oTestPlan, "mA", "0.000");
                oGrid.SetDecimalBinding(iCurrentRow, CWATTS, this, null, oTestPlan, "Watts", "0.000");

                // The Iex rows (7 and 8) have no loss-factor or capacitance cells.
                if (iCurrentRow != RIEX_FIRST && iCurrentRow != RIEX_LAST) // No %PF or Cap in Iex rows
                {
                    SetupLossFactorCells(oGrid, iCurrentRow, CPPFM, CPPFC, oTestPlan);
                    oGrid.SetDecimalBinding(iCurrentRow, CCAP, this, null, oTestPlan, "MeasuredCapacitance", "0.0");
                }

                // Every main row, including the Iex rows, gets rating and inline-note cells.
                SetupRatingCells(oGrid, iCurrentRow, CEXPSYS, oTestPlan);

                SetupInlineNoteCells(oGrid, iCurrentRow, CNOTES, CNOTESBUTTON, oTestPlan);

                iCurrentRow++;
            }

            // make up victories to get us to the right number of rows
            for (int iIdx = m_iLastDisplayRowNumber; iIdx < RINS_6 - RINS_1 + 1; iIdx++)
            {
                m_iLastDisplayRowNumber++;
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iCurrentRow;

                oGrid[iCurrentRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();

                iCurrentRow++;
            }

            // With at most six main entries iCurrentRow is 9 here. With more, the supplemental
            // block starts further down.
            ShowSupplementalTestRows(oGrid, iCurrentRow);
        }

        private void ShowSupplementalTestRows(BoundGrid oGrid, int iCurrentRow)
        {
            // now do the supplemental tests
            List<PotentialTransformerOverallTest> liTtestData = m_oModel.GetPotentialTransformerSupplementalTestList();

            // The + 2 skips the spacer row and the supplemental header. Example: with 6 main tests
            // iCurrentRow is 3+6 = 9, so the first supplemental test lands on row 11 (RINS_7).
            int iCurrDispRow = iCurrentRow + 2;

            // Display numbers carry on from the main rows. With six main rows the first
            // supplemental row is number 7, matching the key SetConnections uses for it.
            foreach (PotentialTransformerOverallTest oTestPlan in liTtestData)
            {
                m_iLastDisplayRowNumber++;
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iCurrDispRow;
                // Labels
                oGrid[iCurrDispRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();

                oGrid.SetDecimalBinding(iCurrDispRow, CTESTKV, this, null, oTestPlan, "RequestedTestkV", "0.000");
                Setup_HV_MinMax(oGrid, iCurrDispRow, CTESTKV);

                oGrid.SetDecimalBinding(iCurrDispRow, CACTUALKV, this, null, oTestPlan, "TestkV", "0.000");
                oGrid.SetDecimalBinding(iCurrDispRow, CFACTOR, this, null, oTestPlan, "CorrectionFactor", "0.00");
                oGrid.SetDecimalBinding(iCurrDispRow, CAMPS, this, null, oTestPlan, "mA", "0.000");
                oGrid.SetDecimalBinding(iCurrDispRow, CWATTS, this, null, oTestPlan, "Watts", "0.000");
                // Unlike the Iex rows, every supplemental row gets loss-factor and capacitance
                // cells.
                SetupLossFactorCells(oGrid, iCurrDispRow, CPPFM, CPPFC, oTestPlan);
                oGrid.SetDecimalBinding(iCurrDispRow, CCAP, this, null, oTestPlan, "MeasuredCapacitance", "0.0");

                SetupRatingCells(oGrid, iCurrDispRow, CEXPSYS, oTestPlan);

                SetupInlineNoteCells(oGrid, iCurrDispRow, CNOTES, CNOTESBUTTON, oTestPlan);

                // Rows advance one per list entry. ResyncGridToModel hides the rows beyond the
                // count for this secondary layout.
                iCurrDispRow++;
            }
        }

        #region BoundControl Setup

        /// <summary>
        /// Called for an edit in a bound cell. It notifies the model change and ends by refreshing
        /// the Run button state.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bValueChanged = false;
            bool bSelectRow = false;

            // update the display.
            NotifyModelChanged(bValueChanged);

            // Select the row that was changed
            if (bSelectRow)
                grid1.SelectRow(ixRow);

            SetRunButtonEnabled(grid1);
        }
        #endregion

        /// <summary>
        /// Sets up the test lead text for the main and supplemental rows.
        /// </summary>
        /// <param name="eSecondaries">The number of secondaries</param>
        private void SetConnections(ENumSecondaries eSecondaries)
        {
            // Main rows always use the six non-supplemental circuits.
            ECircuitDescription[] eCircuits = GetCircuits(false, eSecondaries);
            // iRow is the display-number key into m_oConnections. It runs 1 to 6 over the main
            // rows and continues from 7 over the supplemental rows, the same keys the selection
            // handler looks up.
            int iRow = 1;

            for (int i = 0; i < 6; i++)
            {
                // H1, H2/H0 and X1 leads are written for every secondary count, because
                // ResyncGridToModel shows the X1 column in each layout.
                DisplayTestLead(grid1, RINS_1 + i, CHV1, m_oConnections[iRow][0], eCircuits[i]);
                DisplayTestLead(grid1, RINS_1 + i, CHV2, m_oConnections[iRow][1], eCircuits[i]);
                DisplayTestLead(grid1, RINS_1 + i, CLV1, m_oConnections[iRow][2], eCircuits[i]);

                // Y1 leads are written only when the Y1 column is shown (zero, three or four
                // secondaries), and Z1 leads only for three secondaries.
                if (eSecondaries == ENumSecondaries.Zero || eSecondaries == ENumSecondaries.Three || eSecondaries == ENumSecondaries.Four)
                    DisplayTestLead(grid1, RINS_1 + i, CLV2, m_oConnections[iRow][3], eCircuits[i]);

                if (eSecondaries == ENumSecondaries.Three)
                    DisplayTestLead(grid1, RINS_1 + i, CLV3, m_oConnections[iRow][4], eCircuits[i]);

                iRow++;
            }

            // Switches to the supplemental slice. Its index i restarts at 0 while iRow keeps
            // counting.
            eCircuits = GetCircuits(true, eSecondaries);
            // The same count decides how many circuits GetCircuits copies, so the rows and the
            // circuits stay aligned.
            int iCount = PotentialTransformer.GetSupplementalRowCount(eSecondaries);

            // Example: if GetSupplementalRowCount returns 5, rows 11 to 15 are filled from keys 7
            // to 11.
            for (int i = 0; i < iCount; i++)
            {
                DisplayTestLead(grid1, RINS_7 + i, CHV1, m_oConnections[iRow][0], eCircuits[i]);
                DisplayTestLead(grid1, RINS_7 + i, CHV2, m_oConnections[iRow][1], eCircuits[i]);
                DisplayTestLead(grid1, RINS_7 + i, CLV1, m_oConnections[iRow][2], eCircuits[i]);

                if (eSecondaries == ENumSecondaries.Zero || eSecondaries == ENumSecondaries.Three || eSecondaries == ENumSecondaries.Four)
                    DisplayTestLead(grid1, RINS_7 + i, CLV2, m_oConnections[iRow][3], eCircuits[i]);

                if (eSecondaries == ENumSecondaries.Three)
                    DisplayTestLead(grid1, RINS_7 + i, CLV3, m_oConnections[iRow][4], eCircuits[i]);

                iRow++;
            }
        }

        /// <summary>
        /// Only the rows that are visible for the given count get new text. Rows 7 and 8 always
        /// read as Iex.
        /// </summary>
        private void SetInsulation(ENumSecondaries eSecondaries)
        {
            switch (eSecondaries)
            {
                case ENumSecondaries.Two:
                    grid1[RINS_1, CINS].Text = SR.TestPlanPTOverall_H1H2HX;
                    grid1[RINS_2, CINS].Text = SR.TestPlanPTOverall_H1H2HX;
                    grid1[RINS_3, CINS].Text = SR.TestPlanPTOverall_H112HX;
                    grid1[RINS_4, CINS].Text = SR.TestPlanPTOverall_H212HX;
                    grid1[RINS_5, CINS].Text = SR.TestPlanPTOverall_IEX;
                    grid1[RINS_6, CINS].Text = SR.TestPlanPTOverall_IEX;

                    grid1[RINS_7, CINS].Text = SR.TestPlanPTOverall_HX;
                    grid1[RINS_8, CINS].Text = SR.TestPlanPTOverall_H1;
                    grid1[RINS_9, CINS].Text = SR.TestPlanPTOverall_H2;
                    break;
                // Zero and Four secondaries share the texts that include HY but not HZ.
                case ENumSecondaries.Zero:
                case ENumSecondaries.Four:
                    grid1[RINS_1, CINS].Text = SR.TestPlanPTOverall_H1H2HXHY;
                    grid1[RINS_2, CINS].Text = SR.TestPlanPTOverall_H1H2HXHY;
                    grid1[RINS_3, CINS].Text = SR.TestPlanPTOverall_H1HXHY;
                    grid1[RINS_4, CINS].Text = SR.TestPlanPTOverall_H2HYHX;
                    grid1[RINS_5, CINS].Text = SR.TestPlanPTOverall_IEX;
                    grid1[RINS_6, CINS].Text = SR.TestPlanPTOverall_IEX;

                    grid1[RINS_7, CINS].Text = SR.TestPlanPTOverall_HX;
                    grid1[RINS_8, CINS].Text = SR.TestPlanPTOverall_HY;
                    grid1[RINS_9, CINS].Text = SR.TestPlanPTOverall_H1;
                    grid1[RINS_10, CINS].Text = SR.TestPlanPTOverall_H2;
                    break;
                case ENumSecondaries.Three:
                    grid1[RINS_1, CINS].Text = SR.TestPlanPTOverall_H1H2HXHYHZ;
                    grid1[RINS_2, CINS].Text = SR.TestPlanPTOverall_H1H2HXHYHZ;
                    grid1[RINS_3, CINS].Text = SR.TestPlanPTOverall_H112HXHYHZ;
                    grid1[RINS_4, CINS].Text = SR.TestPlanPTOverall_H212HZHYHX;
                    grid1[RINS_5, CINS].Text = SR.TestPlanPTOverall_IEX;
                    grid1[RINS_6, CINS].Text = SR.TestPlanPTOverall_IEX;

                    grid1[RINS_7, CINS].Text = SR.TestPlanPTOverall_HX;
                    grid1[RINS_8, CINS].Text = SR.TestPlanPTOverall_HY;
                    grid1[RINS_9, CINS].Text = SR.TestPlanPTOverall_HZ;
                    grid1[RINS_10, CINS].Text = SR.TestPlanPTOverall_H1;
                    grid1[RINS_11, CINS].Text = SR.TestPlanPTOverall_H2;
                    break;
            }
        }

        /// <summary>
        /// Returns the first group containing the grid row, or -1. In each layout a row belongs to
        /// at most one group.
        /// </summary>
        private int FindGrouping(int iIdx)  // Idx is the selected Row within the grid
        {
            for (int iGroupIdx = 0; iGroupIdx < m_cGroups.Count; iGroupIdx++)
            {
                // Compares grid rows, since m_cGroups holds grid rows.
                if (m_cGroups[iGroupIdx].Contains(iIdx))
                    return (iGroupIdx);
            }

            return (-1);
        }

        /// <summary>
        /// Main rows take entries 0 to 5 of m_eTestRowCircuits. Supplemental rows take the next
        /// GetSupplementalRowCount entries. Array.Copy throws if the source is shorter than that.
        /// </summary>
        private ECircuitDescription[] GetCircuits(bool bSupplemental, ENumSecondaries eSecondaries)
        {
            ECircuitDescription[] circuits;

            if (bSupplemental)
            {
                // Example: with 9 circuits and a supplemental count of 3, the main slice is
                // entries 0 to 5 and this slice is entries 6 to 8.
                int circuitCount = PotentialTransformer.GetSupplementalRowCount(eSecondaries);
                circuits = new ECircuitDescription[circuitCount];
                Array.Copy(m_eTestRowCircuits, (RINS_6 - RINS_1) + 1, circuits, 0, circuitCount);
            }
            else
            {
                circuits = new ECircuitDescription[(RINS_6 - RINS_1) + 1];
                Array.Copy(m_eTestRowCircuits, 0, circuits, 0, (RINS_6 - RINS_1) + 1);
            }

            return circuits;
        }

        private bool ValidateRows()
        {
            bool bAllInputsAreValid = true;

            // Rows are checked in SelectedRows order.
            foreach (int i in grid1.SelectedRows)
            {
                PotentialTransformerOverallTest test = null;
                int index = 0;

                // Relies on the selection handler having removed rows 9 and 10, which belong to no
                // group. With either of them, i - RINS_7 would be negative.
                if (i < RINS_7)
                {
                    // Example: row 3 gives list index 0 and display number 1. Row 11 with 6 main
                    // tests gives supplemental index 0 and display number 7.
                    test = m_oModel.GetPotentialTransformerOverallTestList()[i - RINS_1];
                    index = i - RINS_1 + 1;
                }
                else
                {
                    test = m_oModel.GetPotentialTransformerSupplementalTestList()[i - RINS_7];
                    // Example: row 12 with six main tests gives supplemental index 1 and display
                    // number 8.
                    index = i - RINS_7 + m_oModel.GetPotentialTransformerOverallTestList().Count + 1;
                }

                // Both double.MinValue and 0 count as "no test kV entered".
                if (test.RequestedTestkV == double.MinValue || test.RequestedTestkV == 0)
                {
                    // The message names the test kV column and the display number shown in the "#"
                    // column.
                    MessageBox.Show(string.Format(SR.Breaker_Overall_noKv, SR.Common_TestkV, index), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bAllInputsAreValid = false;
                }

                // Only the first row without a test kV is reported. The loop stops there.
                if (!bAllInputsAreValid)
                    break;
            }

            return bAllInputsAreValid;
        }

        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            // The incoming parameter is ignored. The base is always asked for the "Overall" keys.
            string[] saHelpKeys = base.QuickHelpKeys("Overall");
            // Replaces slot 3 of the base keys with the nameplate configuration, so the base must
            // return at least four keys.
            saHelpKeys[3] = ((PotentialTransformerNameplate)m_oModel.Nameplate).HelpConfigToString();
            return saHelpKeys;
        }

        #region COMPONENT DESIGNER GENERATED CODE

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The panel's only grid, created in InitializeComponent. Every method in the panel reads
        /// and writes it directly.
        /// </summary>
        private Obsaro.UI.Grid.BoundGrid grid1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(true).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal always runs, whether or not the container exists.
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Location = new System.Drawing.Point(65, 40);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 0);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.AllowCellSelectOnly;
            this.grid1.ColCount = 25;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 121),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 89),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 87),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 71),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 22)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 24, 1, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 24, 2, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 19, 1, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 21, 2, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 1, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 10, 24)});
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
            this.grid1.Location = new System.Drawing.Point(0, 116);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(10);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(18);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(22, 23);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 15, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Setup";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Test Results";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 13);
            gridRangeStyle7.StyleInfo.BaseStyle = "";
            gridRangeStyle7.StyleInfo.Text = "";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 19);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Ratings";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 24);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Notes";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle10.StyleInfo.Text = "$#";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle11.StyleInfo.Text = "$H1";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle12.StyleInfo.Text = "$H2/H0";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "$X1";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Y1";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Z1";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "$InsulationSystem";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Test kV";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$kV";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "$mA";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$Watts";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$TCF";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$%PF";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$%PF x TCF";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Cap (pF)";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Expert System";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Tester";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 24);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle28.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle28.StyleInfo.Text = "1";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 8, 3);
            gridRangeStyle29.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle29.StyleInfo.Text = "H1";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 8, 4);
            gridRangeStyle30.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle30.StyleInfo.Text = "H2";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 8, 5);
            gridRangeStyle31.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle31.StyleInfo.Text = "M1";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 8, 6);
            gridRangeStyle32.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle32.StyleInfo.Text = "M2";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 8, 7);
            gridRangeStyle33.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle33.StyleInfo.Text = "M3";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 4, 8);
            gridRangeStyle34.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle34.StyleInfo.Text = "CH1+CH2+CHX+CHY";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 8, 17);
            gridRangeStyle35.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 25, 15, 25);
            gridRangeStyle36.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle37.StyleInfo.Text = "2";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle38.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle38.StyleInfo.Text = "3";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 8);
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle39.StyleInfo.Text = "CH1+CHX";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle40.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle40.StyleInfo.Text = "4";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 8);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle41.StyleInfo.Text = "CH2+CHY";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle42.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.StyleInfo.Text = "5";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 8, 8, 8);
            gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle43.StyleInfo.Text = "Iex";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle44.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle44.StyleInfo.Text = "6";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 9);
            gridRangeStyle45.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 11, 9, 17);
            gridRangeStyle46.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 19, 9, 21);
            gridRangeStyle47.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 24, 9, 25);
            gridRangeStyle48.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle49.StyleInfo.Text = "$Supplemental Tests";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle50.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle50.StyleInfo.Text = "7";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 15, 3);
            gridRangeStyle51.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle51.StyleInfo.Text = "H1";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 4, 15, 4);
            gridRangeStyle52.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle52.StyleInfo.Text = "H2";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 5, 15, 5);
            gridRangeStyle53.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle53.StyleInfo.Text = "M1";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 6, 15, 6);
            gridRangeStyle54.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle54.StyleInfo.Text = "M2";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 7, 15, 7);
            gridRangeStyle55.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle55.StyleInfo.Text = "M3";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 8);
            gridRangeStyle56.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle56.StyleInfo.Text = "CHX";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 11, 15, 17);
            gridRangeStyle57.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle58.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle58.StyleInfo.Text = "8";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 8);
            gridRangeStyle59.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle59.StyleInfo.Text = "CHY";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            gridRangeStyle60.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle60.StyleInfo.Text = "9";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 8);
            gridRangeStyle61.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle61.StyleInfo.Text = "CHZ";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            gridRangeStyle62.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle62.StyleInfo.Text = "10";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 8);
            gridRangeStyle63.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle63.StyleInfo.Text = "CH1";
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
            gridRangeStyle64.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle64.StyleInfo.Text = "11";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 8);
            gridRangeStyle65.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle65.StyleInfo.Text = "CH2";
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
            gridRangeStyle65});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExtendLastCol;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 15;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 44),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 46),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(9, 7)});
            this.grid1.Size = new System.Drawing.Size(1130, 399);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 4;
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
            // PotentialTransformerOverallPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.grid1);
            this.Name = "PotentialTransformerOverallPanel";
            this.Size = new System.Drawing.Size(1156, 568);
            this.Controls.SetChildIndex(this.grid1, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region IKbSupport Members

        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IKbSupport
        /// reference.
        /// </summary>
        Control IKbSupport.TopLevelControl
        {
            // Forwards to the Control's own TopLevelControl property.
            get { return this.TopLevelControl; }
        }

        #endregion
    }
}
