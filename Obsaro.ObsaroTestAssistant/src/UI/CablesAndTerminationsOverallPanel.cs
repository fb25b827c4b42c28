/*
 * Shows and edits the overall tests of a cables-and-terminations apparatus as a grid of six
 * connection groups, each with one row per requested voltage. The voltage text box and Apply
 * button check an ascending voltage list, then rebuild the test list, keeping rows whose group and
 * voltage survive. A resync recalculates results, loads circuit descriptions and connection
 * labels, lays out and merges the group label cells, and binds each row's cells to its test
 * object. It then runs the knowledge base, whose output is written back as expert ratings.
 * Selection handling, the run dialog and the test sequencer convert between grid rows, 0-based
 * test indices and 1-based display numbers using the fixed header-row offset.
 */
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Panel = System.Windows.Forms.Panel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Panel for the overall tests of a cables-and-terminations apparatus. The test list is six
    /// connection groups in a row, and each group holds one row per requested voltage. Many methods
    /// divide the test count by 6, so they rely on this group-major layout.
    /// </summary>
    public class CablesAndTerminationsOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        /// <summary>
        /// History of earlier sessions' tests. The key is the three connection labels of a row's
        /// group plus its requested kV, so tests with the same leads and voltage share one entry.
        /// The fourth label is not part of the key.
        /// </summary>
        class CatHistoryDictionary : Dictionary<string, CatHistoryInfo>
        {

            #region Public Methods

            /// <summary>
            /// icRowsPerGroup must be nonzero, because MakeHistoryKey divides by it. cConnections
            /// needs an entry for every group index that ixTest can reach.
            /// </summary>
            public CatHistoryDictionary(int icRowsPerGroup, Dictionary<int, string[]> cConnections)
            {
                // Both values are stored once. The dictionary reference is copied, so if the panel
                // later assigns a new dictionary to its own field, an existing history still reads
                // the old labels.
                m_icRowsPerGroup = icRowsPerGroup;
                m_cConnections = cConnections;
            }

            /// <summary>
            /// The first sighting of a key seeds its entry from this test. Every call, including
            /// the first, then passes the test to UpdateHistory.
            /// </summary>
            internal void Add(int ixTest, CATOverallTest oTest)
            {
                // The key does not include the session a test came from, so the same group and
                // voltage from different sessions land in one entry.
                string sCanHistoryKey = MakeHistoryKey(ixTest, oTest);

                if (!this.ContainsKey(sCanHistoryKey))
                {
                    // The first test seen for a key seeds its entry. KbBuildHistory walks sessions
                    // from the highest index downward, so that is the highest-indexed session
                    // holding the key.
                    this.Add(sCanHistoryKey, new CatHistoryInfo(oTest));
                }

                // UpdateHistory also receives the seeding test, so whatever the entry accumulates
                // includes the first test as well as every later one.
                this[sCanHistoryKey].UpdateHistory(oTest);
            }

            /// <summary>
            /// Example: with 2 voltages there are 2 rows per group, so ixTest 5 gives group 2. The
            /// key is conn[2][0]_conn[2][1]_conn[2][2]_kV, with the kV written by the default
            /// double formatting of the current culture.
            /// </summary>
            internal string MakeHistoryKey(int ixTest, CATOverallTest oTest)
            {
                // Integer division maps a test index to its group under the group-major layout.
                // With 3 rows per group, indices 0–2 give group 0 and indices 6–8 give group 2.
                int ixGroup = ixTest / m_icRowsPerGroup;
                // The kV is written through the {3} placeholder. So 10 and 10.0 produce the same
                // text, while 10 and 10.0001 produce different keys and separate entries.
                return string.Format("{0}_{1}_{2}_{3}",
                    m_cConnections[ixGroup][0], m_cConnections[ixGroup][1], 
                    m_cConnections[ixGroup][2], oTest.RequestedTestkV);
            }

            /// <summary>
            /// Returns null when no earlier session produced this key.
            /// </summary>
            internal CatHistoryInfo GetHistoryForTest(int ixTest, CATOverallTest oTest)
            {
                // Uses the same key as Add, so a lookup matches only when the group's three labels
                // and the formatted kV text both agree with a stored test.
                string sCanHistoryKey = MakeHistoryKey(ixTest, oTest);
                if (!this.ContainsKey(sCanHistoryKey))
                {
                    return null;
                }

                return this[sCanHistoryKey];
            }

            /// <summary>
            /// Takes the highest TestKv over every key that begins with the group's connection
            /// labels, so all voltages count. Returns double.MinValue when nothing matches.
            /// </summary>
            internal double MaxInitTestKVInGroup(int ixGroup, List<CATOverallTest> cTests)
            {
                // Any real TestKv beats the seed in Math.Max, so the seed survives only when no
                // key matched.
                double dMax = double.MinValue;
                // The base is the same three-label prefix MakeHistoryKey writes before the kV, so
                // every voltage stored for this group's leads is scanned.
                string sKeyBase = string.Format("{0}_{1}_{2}", m_cConnections[ixGroup][0], m_cConnections[ixGroup][1],
                    m_cConnections[ixGroup][2]);

                foreach (string sKey in this.Keys)
                {
                    if (sKey.StartsWith(sKeyBase))
                    {
                        dMax = Math.Max(this[sKey].TestKv, dMax);
                    }
                }

                return dMax;
            }
            #endregion Public Methods

            #region Private Fields

            /// <summary>
            /// Rows per group of the layout the history was built for. It turns a test index into a
            /// group number.
            /// </summary>
            private int m_icRowsPerGroup;
            /// <summary>
            /// Group number to connection labels, the dictionary the panel loaded in ConfigureGrid.
            /// </summary>
            private Dictionary<int, string[]> m_cConnections;

            #endregion Private Fields
        }


        #region Public Constructors

        /// <summary>
        /// The designer creates the controls first. Every later step writes to grid1, the text box,
        /// the labels or the button, which stay null until InitializeComponent has run.
        /// </summary>
        public CablesAndTerminationsOverallPanel() : base()
        {
            InitializeComponent();

            InitializeGrid();
            InitializeGridLiterals();
            // Every selection change may unselect rows whose group leads differ from the first
            // selected row's, and then updates the run button.
            this.grid1.SelectionChanged += grid1_SelectionChanged;

            // Sets the voltage delimiter from the current culture before the label text is built.
            // The label then shows the same separator that ValidateVoltages splits on.
            InitVoltageControls();

            // Fills the parent container.
            Dock = DockStyle.Fill;

        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The cast throws InvalidCastException if the current session apparatus is not
        /// CablesAndTerminations.
        /// </summary>
        private CablesAndTerminations CANTApparatus
        {
            get
            {
                // Read on every access, so it follows m_oModel after ResyncToModel reassigns it.
                return (CablesAndTerminations)m_oModel.CurrentSessionApparatus;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The dialog picks rows through the display-to-grid mapping and the group lists. On OK the
        /// run takes the same path as the run button.
        /// </summary>
        public override void F2RunTest()
        {
            // grid1 itself is passed in, and RunButton_Clicked later reads grid1.SelectedRows.
            // Whatever rows are selected on the grid when OK returns are the ones that get run.
            RunTest oDlg = new RunTest(grid1, ERowSelectionMode.Multiple,
                m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);

            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                // Null sender and args are passed, and RunButton_Clicked reads neither of them.
                RunButton_Clicked(null, null);
            }
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Banners are expanded once base loading is done, and the run button is then set from
            // the current selection.
            this.ExpandTableBanners(this.grid1);
            this.SetRunButtonEnabled(grid1);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Each layout pass hands the voltage-entry table and the grid to the base layout
            // helper.
            DoNewLayoutSmallTablePlusGrid(this.tableLayoutPanel1, this.grid1);
        }

        #endregion Protected Methods

        #region Private Fields

        /// <summary>
        /// Row 0 is hidden and rows 1–2 are headers, so the test index is the grid row minus
        /// RFIRSTDATA. Several column constants share values: CBANR/CCONN = 2, CRSLT/CTESTKV = 9,
        /// CRATINGS/CEXPSYS = 16. The literals 7 and 9 used below equal CRQSTTESTKV and CTESTKV.
        /// </summary>
        protected const int RFIRSTDATA = 3, RHDR1 = 1, RHDR2 = 2;
        /// <summary>
        /// Columns 1, 8, 15, 19 and 20 get the Invisible base style in InitializeComponent, so
        /// CMARKER and CTESTRICON sit in invisible-styled columns.
        /// </summary>
        protected const int CBANR = 2, CCONN = 2, CRSLT = 9, CRATINGS = 16,
            CMARKER = 1, CNUMS = 2, CPHASEA = 3, CPHASEB = 4, CPHASEC = 5, CINSULATION = 6, CRQSTTESTKV = 7, CTESTKV = 9,
            CMAMPS = 10, CWATTS = 11, CPPFM = 12, CCAP = 13,  CTIPUP = 14, CEXPSYS = 16, CEXBUTTON = 17,
            CTESTRATEING = 18, CTESTRICON = 19, CNOTES = 21, CNOTESBUTTON = 22;

        /// <summary>
        /// Index is a 1-based display number and the value is its grid row, e.g. display 1 maps to
        /// grid row 3. It goes to the run dialog together with m_iLastDisplayRowNumber.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// Display numbers are 1-based, so index 0 of the mapping array stays unused.
        /// </summary>
        private int m_iLastDisplayRowNumber = 1;
        /// <summary>
        /// Group number to four labels: three phase leads, then the insulation text. ConfigureGrid
        /// loads it, and selection handling and history read it.
        /// </summary>
        private Dictionary<int, string[]> m_cConnections;
        /// <summary>
        /// The voltages in ascending order. GenerateTestRows builds one row per entry per group.
        /// LoadVoltages rewrites it on resync, and ValidateVoltages rewrites it on success.
        /// </summary>
        private List<double> m_cAllVoltages = new List<double>();
        /// <summary>
        /// Six lists of grid rows, one per group. CreateGroupings builds them and they are passed
        /// to the run dialog.
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();
        /// <summary>
        /// Holds the Apply button's tooltip text, set in InitVoltageControls.
        /// </summary>
        private ToolTip oApplyButtonToolTip = new ToolTip();
        /// <summary>
        /// InitVoltageControls replaces this with the culture's list separator.
        /// </summary>
        private char m_chVoltageDelimiter = ',';
        /// <summary>
        /// One entry per connection group, indexed by group number 0–5.
        /// </summary>
        private ECircuitDescription[] m_eTestRowCircuits;

        private System.ComponentModel.IContainer components;
        private Obsaro.UI.Grid.BoundGrid grid1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblVoltages;
        private System.Windows.Forms.TextBox textBoxVoltages;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblTitle;

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// After confirmation the whole test list is replaced. Rows whose group and voltage still
        /// appear keep their results, and all others are dropped.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // Nothing changes unless validation succeeds. A failed validation has already shown
            // its own message.
            if (ValidateVoltages())
            {
                // Declining leaves the test list unchanged, but m_cAllVoltages already holds the
                // newly validated values by this point.
                if (MessageBox.Show(SR.RMOverallTest_ConfirmMake, CysaRo.LocalizedStrings.SR.Warning,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                // Example: existing voltages are 5 and 10 and the new list is 10 and 15. Each
                // group keeps its 10 kV row with its results, gains a fresh 15 kV row, and loses
                // its 5 kV row.
                List<CATOverallTest> cNewTestList = GenerateTestRows(this.CANTApparatus.OverallTest);
                this.CANTApparatus.OverallTest = cNewTestList;
                // The replaced list is reported through NotifyModelChanged(true).
                this.NotifyModelChanged(true);
            }
        }

        /// <summary>
        /// When a selected row's group differs from the group of the row examined before it, its
        /// three connection labels are compared with those of the first selected row's group. Any
        /// mismatch unselects that row.
        /// </summary>
        private void grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // These are grid row numbers, not test indices. Each one is shifted by RFIRSTDATA
            // before indexing the test list.
            List<int> cRows = grid1.SelectedRows;
            if (cRows.Count > 0)
            {
                List<CATOverallTest> cCATTest = CANTApparatus.OverallTest;
                int iRowsPerGroup = CANTApparatus.OverallTest.Count / 6;

                // Assumes the first selected row is a data row, at or below RFIRSTDATA.
                int iGroup = cCATTest[cRows[0] - RFIRSTDATA].GroupNumber;
                // The reference labels stay those of the first selected row's group. iGroup moves
                // on below, but sLastConnections is not reassigned.
                string[] sLastConnections = m_cConnections[iGroup];
                List<int> cUnselect = new List<int>();
                foreach (int iSelRow in cRows)
                {
                    // Rows in the same group as the last differing row are not compared again. For
                    // example, selections in groups 0, 2, 2 compare only the first group-2 row.
                    if (cCATTest[iSelRow - RFIRSTDATA].GroupNumber != iGroup)
                    {
                        int iGrp = cCATTest[iSelRow - RFIRSTDATA].GroupNumber;
                        string[] sConnections = m_cConnections[iGrp];
                        // Only the three phase leads are compared. The insulation label at index 3
                        // takes no part.
                        for (int iCon = 0; iCon < 3; iCon++)
                        {
                            if (sConnections[iCon] != sLastConnections[iCon])
                            {
                                // One mismatch is enough; the row is collected and the remaining
                                // labels are skipped.
                                cUnselect.Add(iSelRow);
                                break;
                            }
                        }
                        iGroup = iGrp;
                    }

                }

                // Rows are unselected only after the loop over cRows has finished.
                foreach (int iUnselRow in cUnselect)
                {
                    this.grid1.UnSelectRow(iUnselRow);
                }
            }


            // Runs even when the selection is empty, so clearing the selection also updates the
            // button.
            SetRunButtonEnabled(this.grid1);
        }

        /// <summary>
        /// Lists grid row numbers, not display numbers, joined by ", ". It is empty when nothing is
        /// selected.
        /// </summary>
        private string GetSelectedRowsDisplay()
        {
            // Example: selected grid rows 3 and 5 give "3, 5".
            string sOut = string.Empty;
            foreach (int iRow in grid1.SelectedRows)
            {
                if (sOut.Length != 0)
                {
                    sOut += ", ";
                }
                sOut += iRow.ToString();
            }
            return sOut;
        }

        /// <summary>
        /// TestCompleted is raised only when the sequencer reports success. Highlighting and the
        /// run-button state are refreshed either way. The sequencer gets 0-based test indices and
        /// 1-based display numbers.
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            // When TestOldSession reports false, the method returns without running, highlighting
            // or updating the button.
            if (!TestOldSession())
            {
                return;
            }

            // The plan is built from the dispatcher's model.
            Test.CablesAndTerminationsOverallTestPlan oTestPlan =
                    new Test.CablesAndTerminationsOverallTestPlan(DtaDispatcher.Model);

            // Computed once and reused for highlighting after the run, so both use the same
            // indices.
            List<int> iSelectedRows = GetSelectedRowsForTest();

            // Both row lists come from the same SelectedRows, so position i in each refers to the
            // same row. Grid row 5 becomes index 2 and display number 3.
            if (oTestPlan.TestSequencer(iSelectedRows, CANTApparatus.OverallTest,
                m_eTestRowCircuits, GridRowToDisplayRow()))
            {
                DtaDispatcher.TestCompleted();
            }

            // Highlighting takes the 0-based indices plus RFIRSTDATA, the offset that turns them
            // back into grid rows.
            HighLightSelectedRows(grid1, iSelectedRows, RFIRSTDATA);

            SetRunButtonEnabled(this.grid1);
        }

        public void KbRun()
        {
        }
        /// <summary>
        /// The KB type and tag are not consulted. All output goes through KbUpdateRatings.
        /// </summary>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
            KbUpdateRatings(sOutput);
        }

        /// <summary>
        /// The model reference is refreshed before the headers and grid read it, and the KB run
        /// comes last so it sees the rebuilt rows.
        /// </summary>
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            UpdatePhaseHeaders(this.grid1);
            base.ResyncSingleGridToModel(this.grid1, true);

            TestRunKb(true);
        }

        /// <summary>
        /// The order matters here. Results are recalculated before the cells bind to them. Circuit
        /// descriptions are loaded before ConfigureGrid, which indexes them per group.
        /// ConfigureGrid also fills m_cConnections, which selection and history depend on.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // A fresh plan is created on each resync, working on the current m_oModel.
            var oTestPlan = new Test.CablesAndTerminationsOverallTestPlan(m_oModel);
            RecalculateResults(oTestPlan);

            // Takes the same instrument configuration ConfigureGrid uses for the connection
            // labels, so circuits and labels line up by group number.
            m_eTestRowCircuits = ((CablesAndTerminations)m_oModel.CurrentSessionApparatus).GetOverallCircuitDescriptions(Test.DTAInstrument.InstrumentConfiguration);

            // setup groupings I need to know for later selection, etc...
            CreateGroupings();

            // Sets the row count and merged label cells before the per-row loop below writes into
            // those rows.
            ConfigureGrid(oGrid);

            // The grid row and the display number advance together. The display number starts at 0
            // so the first increment yields 1.
            int iGridRow = RFIRSTDATA;
            m_iLastDisplayRowNumber = 0;

            SetupLossFactorHeadings(grid1, RHDR2, CPPFM, -1);

            // load revised test rows
            List<CATOverallTest> cRevisedTests = this.CANTApparatus.OverallTest;

            // Old selections point at grid rows that are about to be rebuilt, so they are cleared
            // and the run button is set for an empty selection.
            ClearRowSelections(oGrid);
            this.SetRunButtonEnabled(oGrid);

            // One extra slot so a 1-based display number indexes directly.
            m_iSelectableDisplayRowToGridRowMapping = new int[cRevisedTests.Count + 1];

            if (cRevisedTests != null)
            {
                // Rebuilds m_cAllVoltages from the tests and rewrites the text box, so any
                // unapplied edit in the box is replaced on every resync.
                LoadVoltages(cRevisedTests, m_cAllVoltages);

                foreach (CATOverallTest oTest in cRevisedTests)
                {
                    // Example: the third test gets display number 3 and sits on grid row 5.
                    m_iLastDisplayRowNumber++;
                    m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iGridRow;

                    // Column 7 is the requested kV (CRQSTTESTKV).
                    oGrid.SetBaseStyle(iGridRow, 7, EGridBaseStyle.EEnteredByUser);
                    oGrid.SetBaseStyle(iGridRow, CMARKER, EGridBaseStyle.EAutoGenValue);
                    oGrid.SetBaseStyle(iGridRow, CEXBUTTON, EGridBaseStyle.EAutoGenValue);
                    oGrid.SetBaseStyle(iGridRow, CNOTESBUTTON, EGridBaseStyle.EAutoGenValue);
                    // Columns 9 through CTIPUP (14) take the user-entered style for the measured
                    // values.
                    oGrid.SetBaseStyle(EGridBaseStyle.EEnteredByUser,
                        GridRangeInfo.Cells(iGridRow, 9, iGridRow, CTIPUP));
                    // Columns 2 through 6 (number, phase leads and insulation) take the
                    // user-result style.
                    oGrid.SetBaseStyle(EGridBaseStyle.EUserResult,
                        GridRangeInfo.Cells(iGridRow, CCONN, iGridRow, CINSULATION));

                    oGrid[iGridRow, CCONN].HorizontalAlignment = GridHorizontalAlignment.Center;
                    // Column 2 shows the 1-based display number. It matches LineId when the list
                    // is in the order GenerateTestRows produced.
                    oGrid[iGridRow, CCONN].Text = m_iLastDisplayRowNumber.ToString();

                    // Formatted with three decimals, e.g. 10 shows as 10.000.
                    oGrid.SetDecimalBinding(iGridRow, 7, this, null, oTest, "RequestedTestkV", "0.000");
                    // Applies the high-voltage limits to the requested-kV cell.
                    Setup_HV_MinMax(oGrid, iGridRow, 7);

                    // Column 9 is the measured kV (CTESTKV).
                    oGrid.SetDecimalBinding(iGridRow, 9, this, null, oTest, "TestkV", "0.000");
                    oGrid.SetDecimalBinding(iGridRow, CMAMPS, this, null, oTest, "mA", "0.000");
                    oGrid.SetDecimalBinding(iGridRow, CWATTS, this, null, oTest, "Watts", "0.000");
                    SetupLossFactorCells(oGrid, iGridRow, CPPFM, -1, oTest);
                    // Capacitance is formatted with one decimal; the other measured values use
                    // three.
                    oGrid.SetDecimalBinding(iGridRow, CCAP, this, null, oTest, "MeasuredCapacitance", "0.0");
                    oGrid.SetDecimalBinding(iGridRow, CTIPUP, this, null, oTest, "TipUp", "0.000");

                    // Binds the expert and tester rating cells, then the note cells, to the same
                    // test object.
                    SetupRatingCells(oGrid, iGridRow, CRATINGS, oTest);
                    SetupInlineNoteCells(oGrid, iGridRow, CNOTES, CNOTESBUTTON, oTest);

                    iGridRow++;
                }
            }
        }

        private void UpdatePhaseHeaders(BoundGrid oTestGrid)
        {
            // Phase headers take their text from session preferences, so the designer's A/B/C
            // placeholders are replaced on each resync.
            oTestGrid[RHDR2, CPHASEA].Text = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
            oTestGrid[RHDR2, CPHASEB].Text = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
            oTestGrid[RHDR2, CPHASEC].Text = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);
        }

        #region ICellChangeListener

        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag,
            object oNewValue, object oOldValue)
        {
        }

        #endregion ICellChangeListener

        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate(false) wrap the setup so the grid takes the changes as one
            // batch.
            grid1.BeginUpdate();

            // Hides row 0 and column 0. With rows 1–2 as headers, data starts at RFIRSTDATA.
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            grid1.UseNewLayoutApproach = true;

            // Freezes the top rows so the header rows stay in view.
            grid1.Rows.FrozenCount = 2;
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            grid1.HeaderRowCount = 2;

            // Ratings columns start at CRATINGS, with their headings in header row 2.
            ConfigureRatingsColumns(grid1, RHDR2, CRATINGS, true);
            ConfigureInlineNotesCells(grid1, CNOTES);

            grid1.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
            // Replaces the designer's placeholder texts with localized strings. The row-1 cells at
            // CCONN and CRSLT head the merged Setup (2–7) and Results (9–14) ranges.
            grid1[RHDR1, CCONN].Text = SR.TestPlanOverall_Setup;
            grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;

            grid1[RHDR2, CCONN].Text = SR.TestPlanOverall_Num;
            grid1[RHDR2, CINSULATION].Text = SR.TestPlanOverall_Insulation;
            grid1[RHDR2, CRQSTTESTKV].Text = SR.Common_TestkV;
            grid1[RHDR2, CRSLT].Text = SR.TestPlanOverall_TestV;
            grid1[RHDR2, CMAMPS].Text = SR.TestPlanOverall_Amps;
            grid1[RHDR2, CWATTS].Text = SR.TestPlanOverall_Watts;
            grid1[RHDR2, CPPFM].Text = SR.TestPlanOverall_PctPFMeasured;
            grid1[RHDR2, CCAP].Text = SR.TestPlanOverall_Capacitance;
            grid1[RHDR2, CTIPUP].Text = SR.RMOverallTest_Tipup;

            // Header row 1 also gets the expert-section and note literals at their own columns.
            InitExpertSectionHeaderLiterals(RHDR1, CRATINGS, grid1, false);
            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);

        }

        private void InitVoltageControls()
        {
            // The first character of the culture's list separator is used. In cultures whose
            // decimal separator is a comma this is usually ';', so values stay apart.
            m_chVoltageDelimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator[0];

            btnApply.Text = SR.TestPlanOverall_ApplyBtnLabel;
            // The label shows both the unit caption and the delimiter the parser expects.
            lblVoltages.Text = string.Format(SR.RMOverallTest_EnterVoltages, SR.Common_TestkV, m_chVoltageDelimiter);
            oApplyButtonToolTip.SetToolTip(btnApply, SR.RMOverallTest_GoBtnToolTip);
            // The title reuses the tooltip text of the Apply button.
            lblTitle.Text = SR.RMOverallTest_GoBtnToolTip;

            // Anchors align the label, box and button within their table cells.
            lblVoltages.Anchor = AnchorStyles.None;
            textBoxVoltages.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnApply.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            btnApply.ForeColor = Color.DarkBlue;
            lblVoltages.ForeColor = Color.DarkBlue;
        }

        /// <summary>
        /// Collects the distinct requested voltages in ascending order by insertion, skipping
        /// double.MinValue. Example: rows at 10, 5, 10, 2 give 2, 5, 10. The text box is then
        /// overwritten with this list.
        /// </summary>
        private void LoadVoltages(List<CATOverallTest> cTestList, List<double> cVoltages)
        {
            // Cleared first so the list reflects only the given tests.
            cVoltages.Clear();
            foreach (CATOverallTest oTest in cTestList)
            {
                // double.MinValue marks a row with no requested voltage. The duplicate check uses
                // exact double equality.
                if ((oTest.RequestedTestkV != double.MinValue) && !cVoltages.Contains(oTest.RequestedTestkV))
                {
                    bool bInserted = false;

                    // Insertion sort: the value goes before the first larger entry, or at the end
                    // when none is larger.
                    for (int iInx = 0; iInx < cVoltages.Count; iInx++)
                    {
                        if (oTest.RequestedTestkV < cVoltages[iInx])
                        {
                            cVoltages.Insert(iInx, oTest.RequestedTestkV);
                            bInserted = true;
                            break;
                        }
                    }
                    if (!bInserted)
                    {
                        cVoltages.Add(oTest.RequestedTestkV);
                    }
                }
            }

            // The box is written in the same delimited form ValidateVoltages reads back.
            textBoxVoltages.Text = FormatVoltageValues(cVoltages);

        }

        /// <summary>
        /// Rounds to 3 decimals and drops the trailing delimiter. Example with ',' in an
        /// invariant-style culture: [2, 5.12345] gives "2,5.123". The number itself is written with
        /// current-culture formatting.
        /// </summary>
        private string FormatVoltageValues(List<double> cVoltages)
        {
            StringBuilder sbVolts = new StringBuilder();
            foreach (double dVoltage in cVoltages)
            {
                // Math.Round with no mode argument uses MidpointRounding.ToEven, so halfway values
                // at the third decimal go to the even digit.
                sbVolts.Append(Math.Round(dVoltage, 3)).Append(this.m_chVoltageDelimiter);
            }

            if (sbVolts.Length > 0)
            {
                // Removes the single trailing delimiter. An empty list gives an empty string.
                sbVolts.Length -= 1;
            }

            return sbVolts.ToString();
        }

        /// <summary>
        /// Splits on the delimiter and on spaces. Each value must be numeric, pass IsValid_HVkV,
        /// and be strictly above the previous one, so duplicates fail. The first failure shows one
        /// message and stops. m_cAllVoltages is replaced only when every value passes. Parsing uses
        /// the current culture.
        /// </summary>
        private bool ValidateVoltages()
        {
            bool bRet = true;
            string sRows = string.Empty;
            string[] sValues = null;

            // On success, sRows receives the trimmed text without its trailing delimiter.
            if (!HaveRowSelection(textBoxVoltages.Text, ref sRows))
            {
                return false;
            }

            if (bRet)
            {
                // The delimiter and a space are joined into the separator set passed to ParseLine.
                sValues = StringUtil.ParseLine(sRows, m_chVoltageDelimiter + " " );
                // The first valid value is above this seed, so it always passes the ascending
                // check.
                double dLast = double.MinValue;
                string sMsg = string.Empty;
                foreach (string sValue in sValues)
                {
                    if (!StringUtil.IsNumber(sValue))
                    {
                        sMsg = string.Format(SR.RMOverallTest_NotANumber, sValue);
                        bRet = false;
                    }
                    else
                    {
                        double dVal = Convert.ToDouble(sValue);
                        if (!IsValid_HVkV(dVal))
                        {
                            sMsg = SR.TestBC1C2_EnterCorrectC1TestVoltage;
                            bRet = false;
                        }
                        else
                        if (dVal > (dLast))
                        {
                            dLast = dVal;
                        }
                        else
                        {
                            sMsg = SR.RMOverallTest_VoltagesMustBeAscending;
                            bRet = false;
                        }
                    }
                    if (!bRet)
                    {
                        // Only the first failure is reported, because the loop stops right after
                        // the message.
                        System.Windows.Forms.MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                }
            }

            if (bRet)
            {
                // Reached only after every value has passed, so a failed validation leaves the
                // previous voltages intact.
                m_cAllVoltages.Clear();
                foreach (string sValue in sValues)
                {
                    m_cAllVoltages.Add(double.Parse(sValue));
                }
            }
            return bRet;
        }

        /// <summary>
        /// Trims and drops one trailing delimiter, e.g. "2,5," becomes "2,5". Input that is empty
        /// after this shows a message, returns false and leaves sRows untouched.
        /// </summary>
        private bool HaveRowSelection(string sValue, ref string sRows)
        {
            bool bRet = true;
            // Trims whitespace before the delimiter check, so "2,5, " also loses its final
            // delimiter.
            StringBuilder oSb = new StringBuilder(sValue.Trim());

            // check for entry without selection
            if (oSb.Length != 0)
            {
                // Only one delimiter is removed: "2,5,," keeps one.
                if (oSb[oSb.Length - 1].Equals(m_chVoltageDelimiter))
                    oSb.Length--;
            }

            if (oSb.Length == 0)
            {
                MessageBox.Show(string.Format(SR.RMOverallTest_Gimmevoltages, SR.Common_TestkV), CysaRo.LocalizedStrings.SR.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                bRet = false;
            }
            else
            {
                sRows = oSb.ToString();
            }
            return bRet;
        }

        /// <summary>
        /// Builds 6 × voltage-count rows, group-major, which the divide-by-6 code elsewhere relies
        /// on. An existing row is reused only on an exact double match of group and voltage. LineId
        /// is renumbered from 1. Example: with 2 voltages, group 3's second voltage gets LineId 8.
        /// </summary>
        private List<CATOverallTest> GenerateTestRows(List<CATOverallTest> cExistingTestRows)
        {
            List<CATOverallTest> cNewTestRows = new List<CATOverallTest>();
            int iLineNum = 1;

            // Groups 0–5 form the outer loop and voltages the inner loop, which gives the
            // group-major order.
            for (int iGrp = 0; iGrp < 6; iGrp++)
            {
                foreach (double dVoltage in m_cAllVoltages)
                {
                    CATOverallTest oTest = null;

                    // A linear search, so if two existing rows share a group and voltage, only the
                    // first is reused.
                    foreach (CATOverallTest cExistingTest in cExistingTestRows)
                    {
                        if ((cExistingTest.GroupNumber == iGrp) && (cExistingTest.RequestedTestkV == dVoltage))
                        {
                            oTest = cExistingTest;
                            break;
                        }
                    }
                    // A new row starts with both ratings set to NotRated.
                    if (oTest == null)
                    {
                        oTest = new CATOverallTest();

                        oTest.GroupNumber = iGrp;
                        oTest.RequestedTestkV = dVoltage;
                        oTest.ExpertSystemRating = ETestRatings.NotRated;
                        oTest.TesterRating = ETestRatings.NotRated;
                    }

                    // Reused rows are renumbered too, so their old LineId is overwritten.
                    oTest.LineId = iLineNum.ToString();
                    iLineNum++;

                    cNewTestRows.Add(oTest);
                }
            }

            return cNewTestRows;
        }

        /// <summary>
        /// Grid rows per group. Example: 12 tests give {3,4}, {5,6} … {13,14}. With zero tests all
        /// six groups are empty.
        /// </summary>
        private void CreateGroupings()
        {
            // Integer division: 13 tests give 2 rows per group, so the six lists cover grid rows
            // 3–14.
            int iRowsPerGroup = CANTApparatus.OverallTest.Count / 6;
            m_cGroups.Clear();

            int iRow = RFIRSTDATA;
            int iNextFirst = iRow + iRowsPerGroup;

            m_cGroups.Add(CreateGroup(iRow, iNextFirst));

            // Group 1 was added above, so this loop adds groups 2 through 6, six lists in all.
            for (int gx = 2; gx <= 6; gx++)
            {
                iRow += iRowsPerGroup;
                iNextFirst += iRowsPerGroup;
                m_cGroups.Add(CreateGroup(iRow, iNextFirst));
            }
        }

        private List<int> CreateGroup(int iFirstRow, int iLastRow)
        {
            List<int> cGroup = new List<int>();
           
            // Half-open range: iLastRow is the next group's first row and is not included.
            for (int iRow = iFirstRow; iRow < iLastRow; iRow++)
            {
                cGroup.Add(iRow);
            }

            return cGroup;
        }

        /// <summary>
        /// RowCount is the two header rows plus one row per test. The old merges in the phase and
        /// insulation columns are removed first, so merges from an earlier row count do not remain.
        /// Each group's first row gets the labels, merged down over the group when it has more than
        /// one row.
        /// </summary>
        private void ConfigureGrid(BoundGrid oGrid)
        {
            int iRows = CANTApparatus.OverallTest.Count;
            int iRowsPerGroup = iRows / 6;

            // Example: 12 tests give RowCount 14, with the last data row at 14.
            oGrid.RowCount = RFIRSTDATA - 1 + iRows;
            // Each removal spans every current data row in one merged column.
            oGrid.CoveredRanges.Remove(GridRangeInfo.Cells(RFIRSTDATA, CPHASEA, RFIRSTDATA + iRows - 1, CPHASEA));
            oGrid.CoveredRanges.Remove(GridRangeInfo.Cells(RFIRSTDATA, CPHASEB, RFIRSTDATA + iRows - 1, CPHASEB));
            oGrid.CoveredRanges.Remove(GridRangeInfo.Cells(RFIRSTDATA, CPHASEC, RFIRSTDATA + iRows - 1, CPHASEC));
            oGrid.CoveredRanges.Remove(GridRangeInfo.Cells(RFIRSTDATA, CINSULATION, RFIRSTDATA + iRows - 1, CINSULATION));

            // With no tests this returns before m_cConnections is loaded, so it keeps any earlier
            // value.
            if (iRows == 0)
                return;

            // A new label dictionary is built on each configuration, so selection and history code
            // read the latest labels.
            m_cConnections = (new CATLabels()).InitConnectionLabels(Test.DTAInstrument.InstrumentConfiguration);

            int ixRow = RFIRSTDATA;
            for (int gx = 0; gx < 6; gx++)
            {
                oGrid[ixRow, CPHASEA].HorizontalAlignment = GridHorizontalAlignment.Center;
                oGrid[ixRow, CPHASEB].HorizontalAlignment = GridHorizontalAlignment.Center;
                oGrid[ixRow, CPHASEC].HorizontalAlignment = GridHorizontalAlignment.Center;
                oGrid[ixRow, CINSULATION].HorizontalAlignment = GridHorizontalAlignment.Center;

                // Each lead label is drawn with its group's circuit description, so
                // m_eTestRowCircuits needs six entries.
                base.DisplayTestLead(oGrid, ixRow, CPHASEA, m_cConnections[gx][0], m_eTestRowCircuits[gx]);
                base.DisplayTestLead(oGrid, ixRow, CPHASEB, m_cConnections[gx][1], m_eTestRowCircuits[gx]);
                base.DisplayTestLead(oGrid, ixRow, CPHASEC, m_cConnections[gx][2], m_eTestRowCircuits[gx]);
                // The insulation label is plain text with no circuit description.
                oGrid[ixRow, CINSULATION].Text = m_cConnections[gx][3];

                // A group with a single row needs no merge.
                if (iRowsPerGroup > 1)
                {
                    oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, CPHASEA, ixRow + iRowsPerGroup - 1, CPHASEA));
                    oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, CPHASEB, ixRow + iRowsPerGroup - 1, CPHASEB));
                    oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, CPHASEC, ixRow + iRowsPerGroup - 1, CPHASEC));
                    oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, CINSULATION, ixRow + iRowsPerGroup - 1, CINSULATION));
                }

                // Moves to the next group's first row. With 2 rows per group, the labels go on
                // rows 3, 5, 7, 9, 11 and 13.
                ixRow += iRowsPerGroup;
            }

        }

        /// <summary>
        /// Empty output clears the readouts. LineNumber is 1-based into the test list. A row whose
        /// tester rating is NoExpertRun still stores the expert rating, but its hit is marked
        /// ignored.
        /// </summary>
        private void KbUpdateRatings(string sKbOutput)
        {
            if (string.IsNullOrWhiteSpace(sKbOutput))
            {
                this.DtaDispatcher.KbReadoutsForm.Clear();
                return;
            }
            // Each hit carries a line number, a rating and a message.
            List<KbOutputInfo> cKbHits = KbOutputInfo.CrackStandardOutput(sKbOutput);
            List<CATOverallTest> cTestList = this.CANTApparatus.OverallTest;
            foreach (KbOutputInfo oKbHit in cKbHits)
            {
                // LineNumber 1 selects the first test, so a hit's number must lie between 1 and
                // the test count.
                CATOverallTest oTest = cTestList[oKbHit.LineNumber - 1];
              
                oTest.ExpertSystemRating = oKbHit.Rating;
                oTest.ExpertSystemMessage = oKbHit.Message;
                if (oTest.TesterRating == ETestRatings.NoExpertRun)
                {
                    oKbHit.Ignore = true;
                }
            }

            // Every hit, including those marked ignored, is passed to the readouts form.
            this.DtaDispatcher.KbReadoutsForm.AddAllEntries(cKbHits, false);

            // The selection is captured before NotifyModelChanged and reselected afterwards, with
            // KbRunner off while rows are reselected.
            KbRunner.Enabled = false;
            List<int> cSelectedRows = this.grid1.SelectedRows;
            this.NotifyModelChanged(true);

            for (int ixRow = 0; ixRow < cSelectedRows.Count; ixRow++)
            {
                this.grid1.SelectRow(cSelectedRows[ixRow]);
            }
            KbRunner.Enabled = true;
        }

        /// <summary>
        /// 0-based test indices, e.g. grid row 3 gives 0.
        /// </summary>
        private List<int> GetSelectedRowsForTest()
        {
            List<int> cSelectedRows = new List<int>();
            // SelectedRows is read again on each iteration.
            for (int ix = 0; ix < this.grid1.SelectedRows.Count; ix++)
            {
                cSelectedRows.Add(this.grid1.SelectedRows[ix] - RFIRSTDATA);
            }

            return cSelectedRows;
        }


        /// <summary>
        /// 1-based display numbers, e.g. grid row 3 gives 1.
        /// </summary>
        private List<int> GridRowToDisplayRow()
        {
            List<int> cDisplayRows = new List<int>();
            foreach (int iGridRow in this.grid1.SelectedRows)
            {
                cDisplayRows.Add(iGridRow - RFIRSTDATA +1);
            }
            return cDisplayRows;
        }

        /// <summary>
        /// Walks sessions from the last index down to, but not including, the current session
        /// index. Rows per group comes from the current test list, so older sessions' rows are
        /// grouped by the current layout.
        /// </summary>
        private CatHistoryDictionary KbBuildHistory()
        {
            // Add divides by this count, so the current list needs at least 6 tests whenever an
            // older session holds tests.
            int iRowsPerGroup = CANTApparatus.OverallTest.Count / 6;
            // Passes the panel's current label dictionary, which ConfigureGrid loaded.
            CatHistoryDictionary cHistory = new CatHistoryDictionary(iRowsPerGroup, this.m_cConnections);
            List<CATOverallTest> cTests;
            // Example: 5 sessions with current index 1 visit sessions 4, 3 and 2.
            for (int ix = m_oModel.DtaSession.Count - 1; ix > m_oModel.CurrentDtaSessionIndex; ix--)
            {
                DtaSession oSession = m_oModel.DtaSession[ix];
                cTests = this.m_oModel.GetCablesAndTerminationsOverallTest(oSession);
                if (cTests != null)
                {
                    for (int iTest = 0; iTest < cTests.Count; iTest++)
                    {
                        // The index is the test's position in that older session's list, grouped
                        // by the current rows per group.
                        cHistory.Add(iTest, cTests[iTest]);
                    }
                }
            }

            return cHistory;
        }

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing, then lets the base class release the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblVoltages = new System.Windows.Forms.Label();
            this.textBoxVoltages = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell 
            | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectDisabledCell;
            this.grid1.ColCount = 22;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 89),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 22)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 2, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 21, 1, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 21, 2, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 16, 1, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 2, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 7)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(3, 133);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(15);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(19, 20);
            gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Setup";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle20.StyleInfo.Text = "";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.Text = "$Results";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle1.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle1.StyleInfo.Text = "";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 16);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.Text = "$Ratings";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 21);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Notes";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle4.StyleInfo.Text = "$#";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle5.StyleInfo.Text = "$A";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle6.StyleInfo.Text = "$B";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle7.StyleInfo.Text = "$C";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle8.StyleInfo.Text = "$Insulation System";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle9.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle10.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle11.StyleInfo.Text = "$I\\n[mA]";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle12.StyleInfo.Text = "$Loss\\n[W]";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "$PF\\n[%]";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Capacitance\\n[pF]";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$TipUp";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Expert System";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Tester";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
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
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 2;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 47)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeCoveredRanges;
            this.grid1.Size = new System.Drawing.Size(1145, 206);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblVoltages, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVoltages, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnApply, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(65, 40);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(383, 30);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblVoltages
            // 
            this.lblVoltages.AutoSize = true;
            this.lblVoltages.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblVoltages.Location = new System.Drawing.Point(3, 0);
            this.lblVoltages.Name = "lblVoltages";
            this.lblVoltages.Size = new System.Drawing.Size(61, 14);
            this.lblVoltages.TabIndex = 0;
            this.lblVoltages.Text = "$Voltages";
            // 
            // textBoxVoltages
            // 
            this.textBoxVoltages.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBoxVoltages.Location = new System.Drawing.Point(70, 3);
            this.textBoxVoltages.Name = "textBoxVoltages";
            this.textBoxVoltages.Size = new System.Drawing.Size(250, 22);
            this.textBoxVoltages.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.AutoSize = true;
            this.btnApply.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnApply.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnApply.Location = new System.Drawing.Point(326, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(54, 24);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "$Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(48, 17);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "label1";
            // 
            // CablesAndTerminationsOverallPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "CablesAndTerminationsOverallPanel";
            this.Size = new System.Drawing.Size(1178, 410);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

        #region IKbSupport Members

        /// <summary>
        /// Exposes the control's own TopLevelControl through the interface.
        /// </summary>
        Control IKbSupport.TopLevelControl
        {
            get { return TopLevelControl; }
        }

        #endregion
    }
}
#endregion Private Methods
