/*
 * Builds and edits one phase's capacitor bank overall test table in two stacked Syncfusion grids.
 * The first is a configuration grid bound to the nameplate counts and the apparatus current
 * attenuation. The second is a results grid of unit, group and neutral test rows whose phase
 * matches the constructor's designation. ResyncGridToModel rebuilds the rows through FillGridRow,
 * which numbers each row, records its grid position and adds it to a row grouping that confines
 * selection to one section and group block. CellChanged applies edits, optionally to every test of
 * the phase, then notifies the model; RunButton_Clicked maps the sorted selection back to tests,
 * validates them and runs the sequencer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Text;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;

using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Overall Panel for Capacitor Bank phase.
    /// </summary>
    public class CapacitorBankOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        #region Constants

        /// <summary>
        /// Grid number of row one of the grid.
        /// </summary>
        protected const int s_ixRow1stData      = 3;    // One-based index for the 1st data row

        // Rows
        protected const int RHDR1 = 1;      // Header row 1
        protected const int RHDR2 = 2;      // Header row 2
        /// <summary>
        /// Row index in configurationGrid, not grid1. ResyncToModel hides this row unless the
        /// session instrument is an M4100, and InitializeConfigurationGrid binds its choice cell to
        /// the apparatus CurrentAttenuation.
        /// </summary>
        protected const int RCURATTEN = 4;  // Current attenuation for overall connection

        // Columns
        protected const int CMARKER = 1;
        /// <summary>
        /// CBANR, CCAPID and CNUMS all name column 2. Within this class that column is written only
        /// through CNUMS, where it holds each data row's display number and the caption of section
        /// header rows.
        /// </summary>
        protected const int CBANR   = 2;
        protected const int CCAPID  = 2;    // Nameplate capacitor GUID (hidden)
        protected const int CRSLT   = 11;   // Results are in columns 11 through 19
        protected const int CRATINGS = 19;  // Has to match CNOTES to work
        protected const int CNUMS   = 2;
        protected const int CPHASE  = 3;
        protected const int CSECTION= 4;
        protected const int CGROUP  = 5;
        protected const int CUNIT   = 6;
        /// <summary>
        /// InitializeTestResultsGridLiterals overwrites the designer's row 2 header texts at run
        /// time. So these constants, not the designer layout, decide which label sits over which
        /// bound value: column 8 carries the correction factor and column 9 the maximum test kV.
        /// </summary>
        protected const int CNPCAP  = 7;
        protected const int CCORRFCTR = 8;
        protected const int CMAXTESTKV = 9;
        /// <summary>
        /// Equal to CRSLT. FillGridRow gives columns CTESTKV through CPCTDELTAC (11 to 17) the
        /// CalcCell style, the same style it gives CNUMS through CUNIT.
        /// </summary>
        protected const int CTESTKV = 11;
        protected const int CMAMPS  = 12;
        protected const int CWATTS  = 13;
        protected const int CPPFM   = 14;
        protected const int CPPFC   = 15;
        protected const int CCAPIND = 16;
        protected const int CPCTDELTAC = 17;
        /// <summary>
        /// Same column as CRATINGS. Header literals are placed through CRATINGS and each data row's
        /// rating cells through CEXPSYS, so the two must stay equal.
        /// </summary>
        protected const int CEXPSYS = 19;
        protected const int CEXBUTTON = 20;
        protected const int CTESTRATEING = 21;  // Tester Rating
        protected const int CTESTRICON  = 22;   // Tester Rating Icon
        protected const int CNOTES= 24;
        /// <summary>
        /// Last column of grid1, whose ColCount is 25, so every range from CNUMS to CNOTESBUTTON
        /// spans the whole visible width of a row. ResyncGridToModel removes covered ranges over
        /// that span and CreateSectionHeader adds one.
        /// </summary>
        protected const int CNOTESBUTTON= 25;

        // Overall configuration table columns
        protected const int CCONFIGBNR = 1;
        /// <summary>
        /// Configuration columns alternate label and value on row RHDR2, with labels in 1, 3, 5 and
        /// 7 and values in 2, 4, 6 and 8. CCONFIGBNR shares column 1 for the banner on row RHDR1,
        /// which the designer covers across columns 1 to 8.
        /// </summary>
        protected const int CPHASESLBL = 1;
        protected const int CPHASES = 2;
        protected const int CSECTIONSLBL = 3;
        protected const int CSECTIONS = 4;
        protected const int CGROUPSLBL = 5;
        protected const int CGROUPS = 6;
        protected const int CUNITSLBL = 7;
        protected const int CUNITS = 8;
        /// <summary>
        /// On row RCURATTEN the label sits in column 2 and the enum choice in column 5. The
        /// designer covers cells 2 to 4 and 5 to 6 of that row to give each of them room.
        /// </summary>
        protected const int CCURRATTNLBL = 2;
        protected const int CCURATTN = 5;

        #endregion

        #region Private Members

        /// <summary>
        /// Count of data rows filled during the current rebuild. ResyncGridToModel resets it to 0
        /// and FillGridRow increments it before use, so display numbers start at 1. The final value
        /// is the highest display number, which F2RunTest passes to its dialog.
        /// </summary>
        private int m_iLastDisplayRowNumber;
        /// <summary>
        /// Reallocated in ResyncGridToModel only when all three nameplate counts are set.
        /// FillGridRow writes slot m_iLastDisplayRowNumber, so the array needs one slot more than
        /// the number of filled rows; slot 0 is never written by FillGridRow.
        /// </summary>
        private int[] m_aiSelectableDisplayRowToGridRowMapping; // Converts row numbers in the grid to a new row number starting at 1 where only test rows count
        /// <summary>
        /// Grid row of the first data row after the group tests header, as returned by
        /// CreateSectionHeader. It stays -1 until the rebuild reaches that section.
        /// </summary>
        private int m_iFirstGroupRowNumber = -1;                // Grid array index of group section of test range
        /// <summary>
        /// Grid row of the first neutral data row. GetCapId and GetTestRow_Type_And_Idx treat every
        /// row at or past it as a neutral test, which holds only because ResyncNeutralSection
        /// appends the neutral block last.
        /// </summary>
        private int m_iFirstNeutralRowNumber =- 1;              // Grid array index of neutral section of test range
        /// <summary>
        /// Fixed by the constructor. Section fills, bulk edits and test lookups consider only tests
        /// whose Connections.PhaseDesignation equals it.
        /// </summary>
        private EPhaseDesignations m_ePhaseDesignation;
        /// <summary>
        /// Refreshed by ResyncToModel. It supplies the section, group and unit counts, the phase
        /// count and the capacitor lists used for the choice cells.
        /// </summary>
        private CapacitorBankNameplate m_oNameplate;
        /// <summary>
        /// State for AddToRowGrouping: the section and group of the previously filled row.
        /// InitRowGroupings sets both back to 1 before each rebuild.
        /// </summary>
        private int m_iLastSectionNumber = 1;
        private int m_iLastRackNumber = 1;
        /// <summary>
        /// Choice lists rebuilt from the nameplate on every resync. m_oPhaseCaps serves overall and
        /// group rows, m_oNeutralCaps serves neutral rows, and GetCapId picks between them by grid
        /// row.
        /// </summary>
        private NamePlateCapacitors m_oNeutralCaps;
        private NamePlateCapacitors m_oPhaseCaps;
        /// <summary>
        /// Closed groupings of grid rows. FillGridRow feeds each row to AddToRowGrouping, which
        /// closes m_cCurrentRowGroupings into this list when the section or group changes, and
        /// AddFinalRowGrouping closes the last one. FindGrouping searches these lists, and a row
        /// appears in at most one of them.
        /// </summary>
        private List<List<int>> m_ccAllRowGroupings = new List<List<int>>();
        private List<int> m_cCurrentRowGroupings = new List<int>();
        /// <summary>
        /// Set from the dialog's DontAskAgain after each prompt. The prompt is only shown while
        /// this is false, and nothing else in the class assigns it. So once it is true it stays
        /// true for the panel's lifetime, and later capacitor edits change only the edited row.
        /// </summary>
        private bool m_bDontAskChangeAllCapactors;
        private ToolTip m_GoButtonToolTip = new ToolTip();
        /// <summary>
        /// Written to the Phase column of every data row.
        /// </summary>
        private string m_sPhaseDesignation = "";    // Default to not displaying phase
        /// <summary>
        /// Set to 1 or 3 from the nameplate's Phases in ResyncToModel, otherwise -1.
        /// ResyncGridToModel divides the group and neutral test counts by it to get rows per phase,
        /// and the configuration grid shows it as text.
        /// </summary>
        private int m_iNumPhases = -1;

        /// <summary>
        /// Static, so rebuilds of every instance of this panel are serialized across threads. A
        /// Monitor lock is reentrant, so a nested resync on the same thread is not blocked by it.
        /// </summary>
        private static object m_bResyncInProgress = new object();

        /// <summary>
        /// Parallel lists built by CreateNPCapacitorChoices: the description at index i belongs to
        /// the id at index i. The description list ends with one extra Add New entry that has no
        /// id, so it always holds one more item.
        /// </summary>
        class NamePlateCapacitors
        {
            public StringCollection m_cNPCapDescription;
            public List<Guid> m_cNPCapIds;
        }

        // Knowledge Base support
        List<CapacitorBankOverallTest> m_cKbOverallTests = null;

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Results grid: rows 1 and 2 are headers and data starts at s_ixRow1stData. The designer's
        /// ten sample rows are discarded when ResyncGridToModel sets RowCount to 2.
        /// </summary>
        private Obsaro.UI.Grid.BoundGrid grid1;
        /// <summary>
        /// Small grid placed above grid1; both are laid out together by DoNewLayoutTwoStackedGrids.
        /// </summary>
        private BoundGrid configurationGrid;

        #endregion

        /// <summary>
        /// The instrument required by this panel.
        /// </summary>
        public override ERequiredInstrument RequiredInstrument => ERequiredInstrument.M4100_Only;

        /// <summary>
        /// The capacitor bank apparatus of the current session.
        /// </summary>
        private CapacitorBank CapBankApparatus => (CapacitorBank)m_oModel.CurrentSessionApparatus;

        /// <summary>
        /// Construct panel for a phase;
        /// </summary>
        /// <param name="ePhaseDesignation">APhase, BPhase, CPhase, or NearestPhase</param>
        public CapacitorBankOverallPanel(EPhaseDesignations ePhaseDesignation)
        {
            m_ePhaseDesignation = ePhaseDesignation;

            // The phase text is fixed here, so a panel never changes the phase label it shows. The
            // enum value itself still filters the tests.
            switch (m_ePhaseDesignation)
            {
            case EPhaseDesignations.PhaseA:
            case EPhaseDesignations.PhaseB:
            case EPhaseDesignations.PhaseC:
                // Each group is tested for a phase
                m_sPhaseDesignation = Dta.SessionPreferences.GetPhaseText(ePhaseDesignation);
                break;
            default:
                // All groups are tested for nearest or overall connection
                m_sPhaseDesignation = "";
                break;
            }

            // InitializeComponent creates grid1 and configurationGrid, so the handlers below can
            // only be attached after it.
            InitializeComponent();

            Dock = DockStyle.Fill;

            // SelectionChanging cancels selections that start or end outside a single grouping.
            // SelectionChanged trims multi-row selections to the first row's grouping.
            // SelectedRowChanged refreshes the Run button.
            grid1.SelectionChanging     += new GridSelectionChangingEventHandler(grid1_SelectionChanging);
            grid1.SelectedRowChanged    += grid1_SelectedRowChanged;
            grid1.SelectionChanged      += grid1_SelectionChanged;
        }

        // Initialize for actual load
        protected override void OnLoad(EventArgs e)
        {
            // Grid structure comes first: hidden row and column 0, frozen headers, multiple
            // selection, and the rating and note columns. Header texts follow and replace the
            // designer's, and the banners and Run button state come once those are in place.
            InitializeGrid();
            InitializeGridLiterals();

            ExpandTableBanners(grid1);

            SetRunButtonEnabled(grid1);

            base.OnLoad(e);
        }

        /// <summary>
        /// Resize the grids to their new panel size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Recomputes both grids' bounds on every layout pass, after the base class has laid
            // out the panel.
            DoNewLayoutTwoStackedGrids(configurationGrid, grid1);
        }

        #region Event Handlers

        /// <summary>
        /// Selection can't include rows from more than one grouping or section
        /// </summary>
        void grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // Keeps only rows in the same grouping as the first selected row; identity comparison
            // works because FindGrouping returns the stored list itself. Example: rows 3 and 4 are
            // in one block and row 9 in another, so selecting 3, 4 and 9 unselects 9. Two rows in
            // no grouping both give null and stay selected together.
            List<int> cRows = grid1.SelectedRows;

            if (cRows.Count > 1)
            {
                List<int> cFirstRow = FindGrouping(cRows[0]);

                for (int ixRow = 1; ixRow < cRows.Count; ixRow++)
                {
                    int iRow = cRows[ixRow];
                    List<int> cGrouping = FindGrouping(iRow);

                    if (!ReferenceEquals(cFirstRow, cGrouping))
                    {
                        grid1.UnSelectRow(iRow);
                    }
                }
            }
        }

        // Use a dummy selected row event so that the Run Test button gets updated when injections are selected/unselected.
        void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Selection changing event
        /// </summary>
        private void grid1_SelectionChanging(object sender, GridSelectionChangingEventArgs e)
        {
            // Both stay 0 when neither range is a row range. No grouping ever contains grid row 0,
            // because FillGridRow only adds data rows from s_ixRow1stData on, so such a selection
            // is cancelled.
            int iCurrentRow = 0;
            int iShiftStartingRow = 0;

            // Clear all celection
            if (e.Reason == GridSelectionReason.ClearSelection)
            {
                return;
            }

            // Make sure at least one cell is being used for selection
            if (e.Reason == GridSelectionReason.MouseDown && e.Range.IsEmpty)
            {
                return;
            }

            // Find the row starting point for this selection event
            if (e.Range.RangeType == GridRangeInfoType.Rows)
            {
                // Top and Bottom are the two ends of the row range, and both must fall in one
                // grouping for the selection to stand.
                iCurrentRow = e.Range.Bottom;
                iShiftStartingRow = e.Range.Top;
            }
            else if (e.ClickRange.RangeType == GridRangeInfoType.Rows)
            {
                iCurrentRow = e.ClickRange.Bottom;
                iShiftStartingRow = e.ClickRange.Top;
            }

            List<int> cGrouping = FindGrouping(iShiftStartingRow);

            // Cancels when the range starts outside every grouping, as on a header or spacer row,
            // or ends in a different grouping. Example: with rows 3 to 6 in one block and rows 8
            // onwards in the next, dragging from 3 to 8 is cancelled.
            if (cGrouping == null || !cGrouping.Contains(iCurrentRow))
            {
                //selection cancel
                e.Cancel = true;
                return;
            }
        }

        #endregion

        /// <summary>
        /// Linear search that returns the first stored grouping list containing the grid row, or
        /// null when none does. Callers compare the returned lists by reference.
        /// </summary>
        private List<int> FindGrouping(int iIdx)
        {
            for (int ixGrouping = 0; ixGrouping < m_ccAllRowGroupings.Count; ixGrouping++)
            {
                List<int> cGrouping = m_ccAllRowGroupings[ixGrouping];

                if (cGrouping.Contains(iIdx))
                {
                    return cGrouping;
                }
            }

            return null;
        }

        /// <summary>
        /// Resynch the view to the model. Primarily intended for use when sessions are opened and
        /// when panels need to be restored with their latest data
        /// </summary>
        protected override void ResyncToModel()
        {
            // Caches the model, session and nameplate first, because ResyncGridToModel and
            // InitializeConfigurationGrid read m_oNameplate, m_iNumPhases and m_oModel.
            DataModel model = DtaDispatcher.Model;
            DtaSession session = model?.CurrentDtaSession;

            m_oModel = model;
            m_oDtaSession = session;
            m_oNameplate = (CapacitorBankNameplate)DtaDispatcher.Model.Nameplate;

            // Setup variables that only need to be setup when the 
            // model changes
            m_iNumPhases = -1;
            // Phase counts other than Single and Three leave m_iNumPhases at -1.
            switch (m_oNameplate.Phases)
            {
                case ENumPhases.Single:    m_iNumPhases = 1;   break;
                case ENumPhases.Three:  m_iNumPhases = 3;   break;
             }

             // The current attenuation row applies only to an M4100 session instrument; for any
             // other type it is hidden.
             configurationGrid.HideRows[RCURATTEN] = Test.DTAInstrument.SessionInstrumentType != ETestSetType.M4100;

            UpdateDateBrowser();
            ResyncSingleGridToModel(grid1,true);
            TestRunKb(true);
       }

        /// <summary>
        /// Resync the grid view to the underlying data model. An actual session may be
        /// open or not.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Guards the whole rebuild. Layout is suspended until every section is filled, so the
            // layout logic runs once at the end.
            lock (m_bResyncInProgress)
            {
                // Suspend
                oGrid.SuspendLayout();

                // Initially clear out anything from the grid
                ClearRowSelections(oGrid);
                // The Run button state is recomputed from grid1 right after selections are
                // cleared, before any rows are rebuilt.
                SetRunButtonEnabled(grid1);

                // Clear row header coverage, gets screwy if we don't
                oGrid.CoveredRanges.Remove(GridRangeInfo.Cells(s_ixRow1stData, CNUMS, oGrid.RowCount, CNOTESBUTTON));

                // Clear grid
                oGrid.RowCount = 2;

                // Init variables
                m_iLastDisplayRowNumber = 0;
                // Both section starts go back to -1 until CreateSectionHeader reassigns them
                // during this rebuild.
                m_iFirstGroupRowNumber = -1;
                m_iFirstNeutralRowNumber = -1;

                // int.MinValue marks an unset nameplate count. When any count is unset, the
                // mapping array is not reallocated and the previous array stays in use.
                if (m_oNameplate.Sections != int.MinValue &&
                    m_oNameplate.Groups != int.MinValue &&
                    m_oNameplate.Units != int.MinValue)
                {
                    // Counts every unit of every section and group, one group row per section and
                    // group, and this phase's share of group and neutral tests (integer division).
                    // Example: three phases, 2 sections, 3 groups, 4 units, 18 group tests and 3
                    // neutral tests give 24 + 6 + 1 + 6 = 37 rows. The array then gets 38 slots.
                    int iDisplayRowCount = m_oNameplate.Sections * m_oNameplate.Groups * m_oNameplate.Units
                        + m_oModel.GetCapacitorBankOverallGroupTestList().Count / m_iNumPhases
                        + m_oModel.GetCapacitorBankOverallNeutralTestList().Count / m_iNumPhases
                        + m_oNameplate.Sections * m_oNameplate.Groups;

                    // And associated mapping with real grid. Init all entries to -1.
                    m_aiSelectableDisplayRowToGridRowMapping = new int[iDisplayRowCount + 1];
                    for (int ix = 0; ix < iDisplayRowCount; ix++) { m_aiSelectableDisplayRowToGridRowMapping[ix] = -1; }
                }

                // Configuration cells are rebound first, which may also set a default apparatus
                // current attenuation before any rows exist.
                InitializeConfigurationGrid();

                // Initialize row groupings for cell change binding and selection purposes
                InitRowGroupings();

                // The choice lists must exist before the sections are filled, because FillGridRow
                // binds each row's nameplate capacitor cell to one of them.
                m_oPhaseCaps = CreateNPCapacitorChoices(m_oNameplate.CapBankCapacitor.PhaseCapacitor);
                m_oNeutralCaps = CreateNPCapacitorChoices(m_oNameplate.CapBankCapacitor.NeutralCapacitor);

                // Create a test plan for the model data.
                Test.CapBankOverallTestPlan planEmptyModelData = new Test.CapBankOverallTestPlan(m_oModel, m_ePhaseDesignation);

                // Recalculate the results against the plan
                RecalculateResults(planEmptyModelData);

                // This order fixes the layout: overall rows, then the group block, then the
                // neutral block. Lookups depend on it, since any row at or past
                // m_iFirstNeutralRowNumber is taken as neutral.
                ResyncOverallSection(oGrid);
                ResyncGroupSection(oGrid);
                ResyncNeutralSection(oGrid);

                // Resume
                oGrid.ResumeLayout();
            }
        }

        /// <summary>
        /// Lays out overall unit tests in blocks of one section and group. Each block ends with its
        /// group test row, labelled All, and its Phase, Section and Group cells are covered from
        /// the block's first row through that group row; a 5-pixel spacer row follows. Example:
        /// units sit at rows 3 to 5. When a test of the next group arrives, the group row goes to
        /// 6, rows 3 to 6 are covered, row 7 is the spacer and the new unit lands on row 8.
        /// </summary>
        private void ResyncOverallSection(BoundGrid oGrid)
        {
            // Setup dynamic Loss Factor heading
            SetupLossFactorHeadings(grid1, RHDR2, CPPFM, CPPFC);

            List<CapacitorBankOverallTest> cOverallTestList = m_oModel.GetCapacitorBankOverallTestList();
            List<CapacitorBankOverallTest> cOverallGroupTestList = m_oModel.GetCapacitorBankOverallGroupTestList();

            // No test list then return, There won't be a neutral or all group test if there isn't an overall test
            if (cOverallTestList == null || cOverallTestList.Count == 0)
            {
                return;
            }

            // Seeded from the first overall test, so the first block does not trigger a group row
            // before any unit rows exist.
            int iSectionNum = cOverallTestList[0].Connections.SectionNumber;
            int iGroupNum = cOverallTestList[0].Connections.GroupNumber;
            int ixRowNum = s_ixRow1stData;

            int iRowCoveredTopRow = ixRowNum;

            foreach (CapacitorBankOverallTest oTestRow in cOverallTestList)
            {
                // Only tests for this phase
                if (oTestRow.Connections.PhaseDesignation == m_ePhaseDesignation)
                {
                    // RowCount is grown one row ahead of every write, which keeps it equal to the
                    // highest row used.
                    oGrid.RowCount = oGrid.RowCount + 1;

                    // We need to put group test ahead of it to get the group plan number
                    if (iGroupNum != oTestRow.Connections.GroupNumber ||
                        iSectionNum != oTestRow.Connections.SectionNumber)
                    {
                        // A unit of int.MinValue asks for the group test of the block just
                        // finished, using the section and group still held from the previous rows.
                        int iGrpIdx = m_oModel.GetCapBankOverallTestIdx(cOverallGroupTestList, m_ePhaseDesignation, iSectionNum, iGroupNum, int.MinValue);
                        // The index is used directly, so a group test must exist for every block
                        // shown.
                        CapacitorBankOverallTest oGroupTestRow = cOverallGroupTestList[iGrpIdx];

                        FillGridRow(oGrid, oGroupTestRow, ixRowNum, this.m_oPhaseCaps, SR.CapBankOverall_All);

                        oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRowCoveredTopRow, CPHASE, ixRowNum, CPHASE)); // Phase
                        oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRowCoveredTopRow, CSECTION, ixRowNum, CSECTION)); // Section Number
                        oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRowCoveredTopRow, CGROUP, ixRowNum, CGROUP)); // Rack Number

                        oGrid.RowCount = oGrid.RowCount + 1;
                        ixRowNum++;

                        // Thin non-data row that separates blocks. FillGridRow is not called for
                        // it, so it gets no display number and belongs to no grouping.
                        oGrid.SetBaseStyle(EGridBaseStyle.SelectableRowHeader, GridRangeInfo.Row(ixRowNum));
                        oGrid.SetRowHeight(ixRowNum, ixRowNum, 5);

                        oGrid.RowCount = oGrid.RowCount + 1;
                        ixRowNum++;

                        iGroupNum = oTestRow.Connections.GroupNumber;
                        iSectionNum = oTestRow.Connections.SectionNumber;
                        iRowCoveredTopRow = ixRowNum;
                    }

                    FillGridRow(oGrid, oTestRow, ixRowNum, this.m_oPhaseCaps, SR.CapBankOverall_All);
                    ixRowNum++;
                }
            }

            // The last block has no following test to trigger its group row, so that row is
            // written here after the loop.
            oGrid.RowCount = oGrid.RowCount + 1;
            int iGroupIdx = m_oModel.GetCapBankOverallTestIdx(cOverallGroupTestList, m_ePhaseDesignation, iSectionNum, iGroupNum, int.MinValue);
            CapacitorBankOverallTest oGroupTest = cOverallGroupTestList[iGroupIdx];

            FillGridRow(oGrid, oGroupTest, ixRowNum, this.m_oPhaseCaps, SR.CapBankOverall_All);

            oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRowCoveredTopRow, CPHASE, ixRowNum, CPHASE)); // Phase
            oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRowCoveredTopRow, CSECTION, ixRowNum, CSECTION)); // Section Number
            oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRowCoveredTopRow, CGROUP, ixRowNum, CGROUP)); // Rack Number
        }

        /// <summary>
        /// Starts one row past the current last row. CreateSectionHeader turns that into a spacer
        /// plus a header row and returns the first data row. Example: with RowCount 20, the spacer
        /// is row 21, the header is row 22 and group data begins at row 23.
        /// </summary>
        private void ResyncGroupSection(BoundGrid oGrid)
        {
            // Add the test rows that come after the group header to the selectable to-visible mapping
            int iNextRow = oGrid.RowCount + 1;

            m_iFirstGroupRowNumber = CreateSectionHeader(oGrid, iNextRow, SR.CapBankOverall_GroupTests);

            List<CapacitorBankOverallTest> cOverallGroupTestList = m_oModel.GetCapacitorBankOverallGroupTestList();

            // Group tests use the phase capacitor choices and label unset identifiers All.
            ResyncGroupOrNeutralResults(oGrid, cOverallGroupTestList, m_iFirstGroupRowNumber, this.m_oPhaseCaps, SR.CapBankOverall_All);
        }

        private void ResyncNeutralSection(BoundGrid oGrid)
        {
            // Add the test rows that come after the neutral header to the selectable to-visible mapping
            int iNextRow = oGrid.RowCount + 1;

            m_iFirstNeutralRowNumber = CreateSectionHeader(oGrid, iNextRow, SR.CapBankOverall_NeutralTests);

            List<CapacitorBankOverallTest> cOverallNeutralTestList = m_oModel.GetCapacitorBankOverallNeutralTestList();

            // Neutral tests use the neutral capacitor choices and label unset identifiers N.
            ResyncGroupOrNeutralResults(oGrid, cOverallNeutralTestList, m_iFirstNeutralRowNumber, this.m_oNeutralCaps, SR.CapBankOverall_N);

            // Finalize selectable grouping
            AddFinalRowGrouping();
        }

        /// <summary>
        /// Fills a flat list of tests from iFirstData down, with a 5-pixel spacer row between runs
        /// of different section or group. Unlike the overall section, no group rows are inserted
        /// and no cells are covered. Example: tests for group 1 sit at rows 23 and 24, the next
        /// group's spacer at 25 and its first test at 26.
        /// </summary>
        private void ResyncGroupOrNeutralResults(BoundGrid oGrid, List<CapacitorBankOverallTest> cTestList, int iFirstData, NamePlateCapacitors oNPCaps, string sAll_or_N_Label)
        {
            // No test list then return
            if (cTestList == null || cTestList.Count == 0)
            {
                return;
            }

            int ixRowNum = iFirstData;
            // Seeded from the first test in the list, so the first row gets no spacer above it.
            int iLastSectionNumber = cTestList[0].Connections.SectionNumber;
            int iLastRackNumber = cTestList[0].Connections.GroupNumber;

            foreach (CapacitorBankOverallTest oTestRow in cTestList)
            {
                // Only tests for this phase
                if (oTestRow.Connections.PhaseDesignation == m_ePhaseDesignation)
                {
                    oGrid.RowCount = oGrid.RowCount + 1;

                    // New section? Add a line separation between the existing
                    if (iLastSectionNumber != oTestRow.Connections.SectionNumber ||
                        iLastRackNumber != oTestRow.Connections.GroupNumber)
                    {
                        // The row just added becomes the spacer and the test moves to the next
                        // row, so RowCount grows again before filling.
                        oGrid.SetBaseStyle(EGridBaseStyle.SelectableRowHeader, GridRangeInfo.Row(ixRowNum));
                        oGrid.SetRowHeight(ixRowNum, ixRowNum, 5);

                        oGrid.RowCount = oGrid.RowCount + 1;
                        ixRowNum++;

                        iLastSectionNumber = oTestRow.Connections.SectionNumber;
                        iLastRackNumber = oTestRow.Connections.GroupNumber;
                    }

                    FillGridRow(oGrid, oTestRow, ixRowNum, oNPCaps, sAll_or_N_Label);
                    ixRowNum++;
                }
            }
        }

        /// <summary>
        /// Appends two rows: a 5-pixel spacer and a header row whose cells from CNUMS to
        /// CNOTESBUTTON are covered into one left-aligned caption. It returns the row after them,
        /// where the caller starts filling data, but does not add that row itself.
        /// </summary>
        private int CreateSectionHeader(BoundGrid oGrid, int iNextRow, string sHeader)
        {
            int iHeaderRow = iNextRow;
            int iHeaderRowLiteral = iNextRow + 1;
            int iNextDataRow = iHeaderRowLiteral + 1;

            oGrid.RowCount = oGrid.RowCount + 1 + 1;

            oGrid.SetBaseStyle(EGridBaseStyle.SelectableRowHeader, GridRangeInfo.Row(iHeaderRow));
            oGrid.SetRowHeight(iHeaderRow, iHeaderRow, 5);

            oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iHeaderRowLiteral, CNUMS, iHeaderRowLiteral, CNOTESBUTTON));
            oGrid.SetBaseStyle(EGridBaseStyle.HeaderCenter, GridRangeInfo.Cells(iHeaderRowLiteral, CNUMS, iHeaderRowLiteral, CNOTESBUTTON));
            oGrid[iHeaderRowLiteral, CNUMS].HorizontalAlignment = GridHorizontalAlignment.Left;
            oGrid[iHeaderRowLiteral, CNUMS].Text = sHeader;

            return iNextDataRow;
        }

        /// <summary>
        /// The only place display numbers are assigned, so the order in which the section methods
        /// call it fixes each row's number. Besides filling cells, it records the row in the
        /// display mapping and in the row groupings, which selection, F2 and test runs read later.
        /// </summary>
        private void FillGridRow(BoundGrid        oGrid,
                                 CapacitorBankOverallTest oTest,    // Original test row
                                 int             ixRow,           // One based row coordinate
                                 NamePlateCapacitors oNPCaps,
                                 string          sAll_or_N_Label)
        {
            // Incremented before use, so the first filled row gets display number 1 and is stored
            // at mapping slot 1.
            m_iLastDisplayRowNumber++;
            m_aiSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixRow;
            AddToRowGrouping(ixRow, oTest);

            // Row Header
            oGrid.SetBaseStyle(ixRow, CMARKER, EGridBaseStyle.SelectableRowHeader);

            // Calculated cells
            oGrid.SetBaseStyle(EGridBaseStyle.CalcCell, GridRangeInfo.Cells(ixRow, CNUMS, ixRow, CUNIT));
            oGrid.SetBaseStyle(EGridBaseStyle.CalcCell, GridRangeInfo.Cells(ixRow, CTESTKV, ixRow, CPCTDELTAC));

            // Number
            oGrid[ixRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();  // Display row number
            
            string sSection = "";
            string sGroup = "";
            string sCapacitor = "";

            // Unset section, group or unit numbers come back as the section's label.
            // GetCapIdentifier later reads these strings back from the cells.
            GetCapIdentificationStrings(oTest, out sSection, out sGroup, out sCapacitor, sAll_or_N_Label);
            
            // Identification
            oGrid[ixRow, CPHASE].Text = m_sPhaseDesignation;
            oGrid[ixRow, CSECTION].Text = sSection;
            oGrid[ixRow, CGROUP].Text = sGroup;
            oGrid[ixRow, CUNIT].Text = sCapacitor;

            // Nameplate Capacitor
            oGrid.SetBaseStyle(ixRow, CNPCAP, EGridBaseStyle.SelectableTableInput);
            // The NPCapChoice data member has no data source. Edits arrive in CellChanged under
            // that name and are resolved to an id by GetCapId.
            oGrid.SetChoiceListBinding(ixRow, CNPCAP, this, null, null, "NPCapChoice", oNPCaps.m_cNPCapDescription);
            // A description count of 2 means exactly one real capacitor plus the Add New entry. A
            // test with no capacitor yet is given that capacitor's id, which changes the model
            // object during the fill.
            if (oTest.CapId.Equals(Guid.Empty) && oNPCaps.m_cNPCapDescription.Count == 2)
            {
                // set the initial capacitor id if none exists
                oTest.CapId = oNPCaps.m_cNPCapIds[0];
            }
            // Shows the description paired with the test's id, or an empty cell when the id is
            // empty or not in the list.
            oGrid.SetCellValue(ixRow, CNPCAP, GetNPCapacitance(oTest.CapId, oNPCaps));

            // Max. Test kV
            oGrid.SetDecimalBinding(ixRow, CMAXTESTKV, this, null, oTest, "RequestedTestkV", "0.000");

            // Correction Factor
            oGrid.SetDecimalBinding(ixRow, CCORRFCTR, this, null, oTest, "CorrectionFactor", "0.00");

            // kV
            oGrid.SetDecimalBinding(ixRow, CTESTKV, this, null, oTest, "TestkV", "0.000");

            // mA
            oGrid.SetDecimalBinding(ixRow, CMAMPS, this, null, oTest, "mA", "0.000");

            // Watts
            oGrid.SetDecimalBinding(ixRow, CWATTS, this, null, oTest, "Watts", "0.000");

            // %PF
            SetupLossFactorCells(oGrid, ixRow, CPPFM, CPPFC, oTest);

            // Cap/Ind.
            oGrid.SetCellValue(ixRow, CCAPIND, oTest.FormattedCapInd);

            // %∆C
            oGrid.SetDecimalBinding(ixRow, CPCTDELTAC, this, null, oTest, "DeltaCapacitance", "0.00");

            // Rating cells start at CEXPSYS, and note cells at CNOTES with their button column
            // beside them.
            SetupRatingCells(oGrid, ixRow, CEXPSYS, oTest);
            SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBUTTON, oTest);
        }

        /// <summary>
        /// Maps each identifier to its number as text, or to the section's label when it is
        /// int.MinValue. Example: section 1, group 2 and unit int.MinValue give 1, 2 and All in the
        /// overall or group section.
        /// </summary>
        private void GetCapIdentificationStrings(CapacitorBankOverallTest oTestRow, out string sSection, out string sGroup, out string sCapacitor, string sAll_or_N_Label)
        {
            int iSection = oTestRow.Connections.SectionNumber;
            int iGroup   = oTestRow.Connections.GroupNumber;
            int iUnit    = oTestRow.Connections.UnitNumber;

            if (iSection == int.MinValue)
            {
                sSection = sAll_or_N_Label;
            }
            else
            {
                sSection = iSection.ToString();
            }

            if (iGroup == int.MinValue)
            {
                sGroup = sAll_or_N_Label;
            }
            else
            {
                sGroup = iGroup.ToString();
            }

            if (oTestRow.Connections.UnitNumber == int.MinValue)
            {
                sCapacitor = sAll_or_N_Label;
            }
            else
            {
                sCapacitor = iUnit.ToString();
            }
        }

        /// <summary>
        /// Runs the Knowledge Base in the background.
        /// </summary>
        public void KbRun()
        {
            // Runs only while KbRunner is enabled, which KbUpdateRatings turns off during its own
            // resync. The helper receives m_cKbOverallTests by reference, and KbUpdateRatings
            // later hands that same list to ApplyKbRatingsToModel before clearing it.
            if (KbRunner.Enabled)
            {
                KbRunner.SingletonInstance.RunExpertSystem(this, EKb.CapacitorBank, CapBankKbHelper.GetKbInputData(m_oModel, m_ePhaseDesignation, ref m_cKbOverallTests), this);
            }
        }

        /// <summary>
        /// Processes the results of a Knowledge Base run in the background.
        /// </summary>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
            // The knowledge base type and tag are not used; all output goes to KbUpdateRatings.
            KbUpdateRatings(sOutput);
        }

        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            // Row 0 and column 0 are the grid's own header row and column. Hiding them leaves
            // RHDR1 and RHDR2 as the visible headers.
            grid1.HideRows[0] = true;
            grid1.HideCols[0] = true;

            // The two header rows stay in place while the data rows scroll.
            grid1.Rows.FrozenCount = RHDR2;             // Header rows stay frozen

            // Add margins around the group to give it some room to breathe vertically
            grid1.VMargin = CPPFC;

            // We need the new layout approach to get column grouping overlaps in the base column headers
            grid1.UseNewLayoutApproach = true;

            // Multiple selection is what the grouping handlers restrict; without it only one row
            // could be chosen.
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            grid1.HeaderRowCount = RHDR2;

            // Column 1, made invisible by the designer, receives each data row's
            // SelectableRowHeader style.
            grid1.MarkerColumn = CMARKER;

            // Ratings (Expert System + Tester rating)
            ConfigureRatingsColumns(grid1, RHDR2, CEXPSYS, true);

            // Inline notes
            ConfigureInlineNotesCells(grid1, CNOTES);

            grid1.EndUpdate(false);

            // Configuration grid
            configurationGrid.BeginUpdate();

            configurationGrid.HideRows[0] = true;
            configurationGrid.HideCols[0] = true;

            configurationGrid.EndUpdate();
        }

        private void InitializeGridLiterals()
        {
            // Header texts for both grids, replacing the designer's placeholder texts.
            InitializeTestResultsGridLiterals();
            InitializeConfigurationGridLiterals();
        }

        private void InitializeTestResultsGridLiterals()
        {
            // Headers
            grid1[RHDR1, CNUMS].Text            = SR.TestPlanOverall_Setup;
            // The Results caption sits on row 1 at column 11, over the designer's covered span of
            // columns 11 to 17.
            grid1[RHDR1, CRSLT].Text            = SR.TestPlanOverall_Results;

            // Individaul headers
            grid1[RHDR2, CNUMS].Text            = SR.TestPlanOverall_Num;
            grid1[RHDR2, CPHASE].Text           = SR.CapBankOverall_Phase;
            grid1[RHDR2, CSECTION].Text         = SR.CapBankOverall_Section;
            grid1[RHDR2, CGROUP].Text           = SR.CapBankOverall_Group;
            grid1[RHDR2, CUNIT].Text            = SR.CapBankOverall_Unit;
            grid1[RHDR2, CNPCAP].Text           = SR.CapBankOverall_NameplateCapacitor;
            grid1[RHDR2, CMAXTESTKV].Text       = SR.ExtRef_MaxTestkV;
            grid1[RHDR2, CCORRFCTR].Text        = SR.TestPlanOverall_CorrFactor;
            grid1[RHDR2, CTESTKV].Text          = SR.TestPlanOverall_TestV;
            grid1[RHDR2, CMAMPS].Text           = SR.TestPlanOverall_Amps;
            grid1[RHDR2, CWATTS].Text           = SR.TestPlanOverall_Watts;
            grid1[RHDR2, CPPFM].Text            = SR.TestPlanOverall_PctPFMeasured;
            grid1[RHDR2, CPPFC].Text            = SR.TestPlanOverall_PctPFCorrected;
            grid1[RHDR2, CCAPIND].Text          = SR.ExtRef_CapInd;
            grid1[RHDR2, CPCTDELTAC].Text       = SR.CapBankOverall_PctDeltaCapacitance;
            // The ratings and notes captions go on row 1, over the designer's covered spans of
            // columns 19 to 22 and 24 to 25.
            InitExpertSectionHeaderLiterals(RHDR1, CRATINGS, grid1, false);
            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
        }

        private void InitializeConfigurationGridLiterals()
        {
            // Only labels are set here; the values are bound in InitializeConfigurationGrid on
            // every resync.
            configurationGrid[RHDR1, CCONFIGBNR].Text = SR.CapBankOverall_CapBankConfiguration;
            configurationGrid[RHDR2, CPHASESLBL].Text = SR.CapBankOverall_PhasesColon;
            configurationGrid[RHDR2, CSECTIONSLBL].Text = SR.CapBankOverall_SectionsColon;
            configurationGrid[RHDR2, CGROUPSLBL].Text = SR.CapBankOverall_GroupsColon;
            configurationGrid[RHDR2, CUNITSLBL].Text = SR.CapBankOverall_UnitsColon;
            configurationGrid[RCURATTEN, CCURRATTNLBL].Text = SR.PrefsConfig_CurAttenuation;
        }

        /// <summary>
        /// Initializes the Configuration grid.
        /// </summary>
        private void InitializeConfigurationGrid()
        {
            // The phase count is plain text and shows -1 when the nameplate phases are neither
            // Single nor Three. The other three counts are integer bindings on the nameplate
            // properties.
            configurationGrid[RHDR2, CPHASES].Text = m_iNumPhases.ToString();
            configurationGrid.SetIntegerBinding(RHDR2, CSECTIONS, this, null, m_oNameplate, nameof(m_oNameplate.Sections), "0");
            configurationGrid.SetIntegerBinding(RHDR2, CGROUPS, this, null, m_oNameplate, nameof(m_oNameplate.Groups), "0");
            configurationGrid.SetIntegerBinding(RHDR2, CUNITS, this, null, m_oNameplate, nameof(m_oNameplate.Units), "0");

            // Only an undefined attenuation with no recorded results takes the saved preference;
            // once results exist, the apparatus value is left as it is.
            if (CapBankApparatus.CurrentAttenuation == ECurrentAttenuation.Undefined && !AnyExistingTestResults())
            {
                // Per Utility request, when there is no existing data we use our saved
                // current attenuation setting
                CapBankApparatus.CurrentAttenuation = SessionDtaPreferences.Current.CurrentAttenuation;
            }

            // Values in this list are left out of the choices, so once an attenuation is chosen
            // the user cannot go back to Undefined.
            ArrayList unexceptedValues = new ArrayList();
            if (CapBankApparatus.CurrentAttenuation != ECurrentAttenuation.Undefined)
            {
                // If the attenuation is not unspecified, don't allow to set it to unspecified
                unexceptedValues.Add(ECurrentAttenuation.Undefined);
            }
            configurationGrid.SetEnumBinding(RCURATTEN, CCURATTN, this, null, CapBankApparatus, nameof(CapBankApparatus.CurrentAttenuation), SFRA6DataModel.Dta7DataModelLib.Localizer, typeof(ECurrentAttenuation), null, unexceptedValues);
        }

        /// <summary>
        /// Cell change listener for popup phase choice lists
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Handles edits from both grids by data member name. Correction factor and maximum
            // test kV edits ask whether to apply the value to all tests of the phase, or to
            // neutral tests alone for a neutral row; capacitor choices ask the same unless
            // suppressed. Attenuation changes ask whether to delete existing results. Afterwards
            // the model is notified, the edited row is reselected when a test value changed, and
            // Add New opens the nameplate capacitors tab.
            ECapBankOverallTestType eTestList = ECapBankOverallTestType.Unspecified;
            CapacitorBankOverallTest oTestRow = null;
            int iIdx = -1;

            bool bChanged = false;
            bool bReselect = false;
            bool bNPCapChanged = false;

            string sMessage = "";

            switch (sDataMember)
            {
            case "CorrectionFactor":
                {
                    // A value that is not a double, such as an emptied cell, counts as
                    // double.MinValue, which the prompt shows as *.
                    double dNewValue = double.MinValue;
                    if (oNewValue is double)
                    {
                        dNewValue = (double)oNewValue;
                    }

                    double dOldValue = double.MinValue;
                    if (oOldValue is double)
                    {
                        dOldValue = (double)oOldValue;
                    }

                    // Equal values, including two non-doubles, leave the model alone and skip the
                    // prompt.
                    if (dNewValue != dOldValue)
                    {
                        eTestList = ECapBankOverallTestType.Unspecified;
                        oTestRow = GetTestRow_Type_And_Idx(ixRow, out eTestList, out iIdx);

                        string sDisplayValue = "";
                        if (dNewValue == double.MinValue)
                        {
                            sDisplayValue = "*";
                        }
                        else
                        {
                            sDisplayValue = dNewValue.ToString();
                        }

                        if (eTestList == ECapBankOverallTestType.Neutral)
                        {
                            sMessage = SR.CapBankOverall_ChangeNeutralCapsCorrectionFactors(sDisplayValue);
                        }
                        else
                        {
                            sMessage = SR.CapBankOverall_ChangePhaseCapsCorrectionFactors(sDisplayValue);
                        }

                        // Yes writes the value to every matching test of the phase through
                        // ChangeAllCorrectionFactors; No writes only the edited row.
                        if (DialogResult.Yes == MessageBox.Show(sMessage, SR.CapBankOverall_ChangeAllCapacitorsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            ChangeAllCorrectionFactors(eTestList, dNewValue);
                        }
                        else
                        {
                            oTestRow.CorrectionFactor = dNewValue;
                        }

                        // Both answers count as a change, and the row is reselected afterwards.
                        bChanged = true;
                        bReselect = true;
                    }
                }
                break;

            case "RequestedTestkV":
                {
                    double dNewValue = double.MinValue;
                    if (oNewValue is double)
                    {
                        dNewValue = (double)oNewValue;
                    }

                    double dOldValue = double.MinValue;
                    if (oOldValue is double)
                    {
                        dOldValue = (double)oOldValue;
                    }

                    if (dNewValue != dOldValue)
                    {
                        eTestList = ECapBankOverallTestType.Unspecified;
                        oTestRow = GetTestRow_Type_And_Idx(ixRow, out eTestList, out iIdx);

                        string sDisplayValue = "";
                        if (dNewValue == double.MinValue)
                        {
                            sDisplayValue = "*";
                        }
                        else
                        {
                            sDisplayValue = dNewValue.ToString();
                        }

                        if (eTestList == ECapBankOverallTestType.Neutral)
                        {
                            sMessage = SR.CapBankOverall_ChangeNeutralCapsMaxTestkV(sDisplayValue);
                        }
                        else
                        {
                            sMessage = SR.CapBankOverall_ChangePhaseCapsMaxTestkV(sDisplayValue);
                        }

                        // Neutral rows update only neutral tests; any other row updates the
                        // overall and group tests of the phase together.
                        if (DialogResult.Yes == MessageBox.Show(sMessage, SR.CapBankOverall_ChangeAllCapacitorsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            if (eTestList == ECapBankOverallTestType.Neutral)
                            {
                                ChangeAllMaxTestkVs(m_oModel.GetCapacitorBankOverallNeutralTestList(), dNewValue);
                            }
                            else
                            {
                                ChangeAllMaxTestkVs(m_oModel.GetCapacitorBankOverallTestList(), dNewValue);
                                ChangeAllMaxTestkVs(m_oModel.GetCapacitorBankOverallGroupTestList(), dNewValue);
                            }
                        }
                        else
                        {
                            oTestRow.RequestedTestkV = dNewValue;
                        }

                        bChanged = true;
                        bReselect = true;
                    }
                }
                break;

            case "NPCapChoice":
                {
                    // The Add New entry changes no test; it only flags the switch to the nameplate
                    // capacitors tab at the end.
                    if (oNewValue is string && ((string)oNewValue).Equals(SR.CapBankOverall_AddNew))
                    {
                        bNPCapChanged = true;
                        bChanged = true;
                    }
                    else
                    {
                        eTestList = ECapBankOverallTestType.Unspecified;
                        oTestRow = GetTestRow_Type_And_Idx(ixRow, out eTestList, out iIdx);

                        // Maps the chosen description back to an id in the neutral or phase list,
                        // depending on the row.
                        Guid oNewCapId = GetCapId(ixRow, (string)oNewValue);
                        // The prompt appears only for a real change and while the don't-ask option
                        // is still unset. The option is read after either answer.
                        if (!oTestRow.CapId.Equals(oNewCapId) && !m_bDontAskChangeAllCapactors)
                        {
                            if (eTestList == ECapBankOverallTestType.Neutral)
                            {
                                sMessage = SR.CapBankOverall_ChangeNeutralCaps((string)oNewValue);
                            }
                            else
                            {
                                sMessage = SR.CapBankOverall_ChangePhaseCaps((string)oNewValue);
                            }

                            ChangeCapacitorsDialog oDlg = new ChangeCapacitorsDialog(SR.CapBankOverall_ChangeAllCapacitorsTitle, sMessage);
                            if (oDlg.ShowDialog(this) == DialogResult.Yes)
                            {
                                ChangeAllCapIds(eTestList, oNewCapId);
                            }
                            else
                            {
                                oTestRow.CapId = oNewCapId;
                            }

                            m_bDontAskChangeAllCapactors = oDlg.DontAskAgain;
                            oDlg.Dispose();

                            bChanged = true;
                            bReselect = true;
                        }
                        else if (!oTestRow.CapId.Equals(oNewCapId))
                        {
                            oTestRow.CapId = oNewCapId;

                            bChanged = true;
                            bReselect = true;
                        }
                    }
                }
                break;

            case "CurrentAttenuation":
                {
                    bool bSuccess = false;

                    // With no recorded results, the new attenuation is accepted without asking.
                    if (AnyExistingTestResults())
                    {
                        ECurrentAttenuation eNewValue = (ECurrentAttenuation)oNewValue;
                        // The dialog is given the localized name of the new value and is disposed
                        // after the answer.
                        using (CapBankAttenuationChange capBankAttenuationChange = new CapBankAttenuationChange(SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECurrentAttenuation), eNewValue)))
                        {
                            // OK deletes every result before accepting, and Ignore accepts and
                            // keeps them. Any other result counts as cancel.
                            switch (capBankAttenuationChange.ShowDialog())
                            {
                                case DialogResult.OK: // Delete results - attenuation is changed
                                    ClearAllTestResults();
                                    bSuccess = true;
                                    break;
                                case DialogResult.Ignore: // Keep results - attenuation is changed
                                    bSuccess = true;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // It is the first time we change the attenuation in this grid
                        bSuccess = true;
                    }

                    // On cancel the configuration cell is rebound to the old value and the model
                    // is not marked changed.
                    if (!bSuccess)
                    {
                        // The cancel button was hit, we need to revert back the attenuation change
                        configurationGrid.RefreshBinding(ixRow, ixCol, oOldValue);
                    }
                    else
                    {
                        bChanged = true;
                    }
                }
                break;
            }

            // Runs for every edit, passing false when nothing was accepted.
            NotifyModelChanged(bChanged);

            if (bReselect)
            {
                // Reselects the edited row after notification, in the same way KbUpdateRatings
                // restores its selection after NotifyModelChanged(true).
                oSrcGrid.SelectRow(ixRow);
            }

            if (bNPCapChanged)
            {
                // Navigation comes last, after the model has been notified.
                this.DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.CapBankCapacitorsPanel, true);
            }
        }

        /// <summary>
        /// True as soon as any overall, group or neutral test of any phase has results. The lists
        /// are checked in that order, and later ones are skipped once one matches.
        /// </summary>
        private bool AnyExistingTestResults()
        {
            if (HaveResults(m_oModel.GetCapacitorBankOverallTestList()))
            {
                return true;
            }

            if (HaveResults(m_oModel.GetCapacitorBankOverallGroupTestList()))
            {
                return true;
            }

            if (HaveResults(m_oModel.GetCapacitorBankOverallNeutralTestList()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A row counts only when kV, mA and watts are all set and nonzero. Example: kV 10, mA 2.5
        /// and watts 0 is not a result. An empty list gives false.
        /// </summary>
        private bool HaveResults(List<CapacitorBankOverallTest> cTestList)
        {
            foreach (CapacitorBankOverallTest oTestRow in cTestList)
            {
                if (oTestRow.TestkV != double.MinValue && oTestRow.TestkV != 0 &&
                    oTestRow.mA != double.MinValue && oTestRow.mA != 0 &&
                    oTestRow.Watts != double.MinValue && oTestRow.Watts != 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clears every test in all three lists, whatever its phase, because the attenuation being
        /// changed is one apparatus setting rather than a per-phase value.
        /// </summary>
        private void ClearAllTestResults()
        {
            ClearTestResults(m_oModel.GetCapacitorBankOverallTestList());
            ClearTestResults(m_oModel.GetCapacitorBankOverallGroupTestList());
            ClearTestResults(m_oModel.GetCapacitorBankOverallNeutralTestList());
        }

        /// <summary>
        /// Resets measured and derived values and the test date to their MinValue markers. The
        /// capacitor id, maximum test kV and correction factor are kept.
        /// </summary>
        private void ClearTestResults(List<CapacitorBankOverallTest> cTestList)
        {
            foreach (CapacitorBankOverallTest oTestRow in cTestList)
            {
                oTestRow.TestkV = double.MinValue;
                oTestRow.mA = double.MinValue;
                oTestRow.Watts = double.MinValue;
                oTestRow.Pfm = double.MinValue;
                oTestRow.Pfc = double.MinValue;
                oTestRow.Inductance = double.MinValue;
                oTestRow.MeasuredCapacitance = double.MinValue;
                oTestRow.DeltaCapacitance = double.MinValue;
                oTestRow.DateTested_UTC = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Neutral edits reach only neutral tests; any other type changes overall and group tests.
        /// Both are always filtered to this panel's phase.
        /// </summary>
        private void ChangeAllCapIds(ECapBankOverallTestType eTestType, Guid oNewCapId)
        {
            List<List<CapacitorBankOverallTest>> cTestLists = new List<List<CapacitorBankOverallTest>>();

            if (eTestType == ECapBankOverallTestType.Neutral)
            {
                cTestLists.Add(m_oModel.GetCapacitorBankOverallNeutralTestList());
            }
            else
            {
                cTestLists.Add(m_oModel.GetCapacitorBankOverallTestList());
                cTestLists.Add(m_oModel.GetCapacitorBankOverallGroupTestList());
            }

            foreach (List<CapacitorBankOverallTest> cTestList in cTestLists)
            {
                foreach (CapacitorBankOverallTest oTestRow in cTestList)
                {
                    if (oTestRow.Connections.PhaseDesignation == m_ePhaseDesignation)
                    {
                        oTestRow.CapId = oNewCapId;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the value to every test of this panel's phase in the given list.
        /// </summary>
        private void ChangeAllMaxTestkVs(List<CapacitorBankOverallTest> cTestList, double dMaxTestkV)
        {
            foreach (CapacitorBankOverallTest oTestRow in cTestList)
            {
                if (oTestRow.Connections.PhaseDesignation == m_ePhaseDesignation)
                {
                    oTestRow.RequestedTestkV = dMaxTestkV;
                }
            }
        }

        /// <summary>
        /// Uses the same list split as ChangeAllCapIds: neutral tests alone, or overall and group
        /// tests together.
        /// </summary>
        private void ChangeAllCorrectionFactors(ECapBankOverallTestType eTestType, double dNewCorrectionFactor)
        {
            if (eTestType == ECapBankOverallTestType.Neutral)
            {
                ChangeCorrectionFactors(m_oModel.GetCapacitorBankOverallNeutralTestList(), m_ePhaseDesignation, dNewCorrectionFactor);
            }
            else
            {
                ChangeCorrectionFactors(m_oModel.GetCapacitorBankOverallTestList(), m_ePhaseDesignation, dNewCorrectionFactor);
                ChangeCorrectionFactors(m_oModel.GetCapacitorBankOverallGroupTestList(), m_ePhaseDesignation, dNewCorrectionFactor);
            }
        }

        /// <summary>
        /// Only tests of the given phase change; the others in the list keep their factor.
        /// </summary>
        private void ChangeCorrectionFactors(List<CapacitorBankOverallTest> cOverall, EPhaseDesignations ePhase, double dNewCorrectionFactor)
        {
            foreach (CapacitorBankOverallTest oOverall in cOverall)
            {
                if (oOverall.Connections.PhaseDesignation == ePhase)
                {
                    oOverall.CorrectionFactor = dNewCorrectionFactor;
                }
            }
        }

        /// <summary>
        /// Returns the id paired with the description, or Guid.Empty when none matches. The Add New
        /// text must not be passed, because it sits at the index after the last id; CellChanged
        /// handles that entry before calling here.
        /// </summary>
        private Guid GetCapId(int iRow, string sCapDescription)
        {
            NamePlateCapacitors oNPCaps = null;
            Guid oNewCapId = Guid.Empty;

            if (iRow >= m_iFirstNeutralRowNumber)
            {
                oNPCaps = m_oNeutralCaps;
            }
            else
            {
                oNPCaps = m_oPhaseCaps;
            }

            int ixCap = 0;

            foreach (string sDesc in oNPCaps.m_cNPCapDescription)
            {
                if (sDesc.Equals(sCapDescription))
                {
                    oNewCapId = oNPCaps.m_cNPCapIds[ixCap];
                    break;
                }
                ixCap++;
            }

            return oNewCapId;
        }

        /// <summary>
        /// Recovers a grid row's test from the Section, Group and Unit texts shown in it. Rows at
        /// or past the neutral start use the neutral list, a row with any All or N label uses the
        /// group list, and the rest use the overall list. Example: cells 1, 2 and All resolve in
        /// the group list with unit int.MinValue.
        /// </summary>
        private CapacitorBankOverallTest GetTestRow_Type_And_Idx(int iRow, out ECapBankOverallTestType eTestList, out int iIdx)
        {
            List<CapacitorBankOverallTest> cTestList = null;

            int iSectionNumber = GetCapIdentifier((string)grid1[iRow, CSECTION].CellValue);
            int iGroupNumber = GetCapIdentifier((string)grid1[iRow, CGROUP].CellValue);
            int iUnitNumber = GetCapIdentifier((string)grid1[iRow, CUNIT].CellValue);

            if (iRow >= m_iFirstNeutralRowNumber)
            {
                cTestList = m_oModel.GetCapacitorBankOverallNeutralTestList();
                eTestList = ECapBankOverallTestType.Neutral;
            }
            else if (iSectionNumber == int.MinValue || iGroupNumber == int.MinValue || iUnitNumber == int.MinValue)
            {
                cTestList = m_oModel.GetCapacitorBankOverallGroupTestList();
                eTestList = ECapBankOverallTestType.Group;
            }
            else
            {
                cTestList = m_oModel.GetCapacitorBankOverallTestList();
                eTestList = ECapBankOverallTestType.Capacitor;
            }

            // The returned index is used directly, so the row must match a test of this phase in
            // the chosen list.
            iIdx = m_oModel.GetCapBankOverallTestIdx(cTestList, m_ePhaseDesignation, iSectionNumber, iGroupNumber, iUnitNumber);

            return cTestList[iIdx];
        }

        /// <summary>
        /// Reverses the labels set by GetCapIdentificationStrings. Any other text must be a whole
        /// number, otherwise Convert.ToInt32 throws a FormatException.
        /// </summary>
        private int GetCapIdentifier(string sValue)
        {
            if (sValue.Equals(SR.CapBankOverall_All) || sValue.Equals(SR.CapBankOverall_N))
            {
                return int.MinValue;
            }

            return Convert.ToInt32(sValue);
        }

        /// <summary>
        /// Descriptions are trimmed, and empty ones and repeats are skipped, so the first capacitor
        /// with a given description supplies its id. Example: A, A with a trailing space, a blank
        /// and B give A, B and Add New, with the ids of the first A and of B.
        /// </summary>
        private NamePlateCapacitors CreateNPCapacitorChoices(List<CapBankCapacitorFields> cNameplateCaps)
        {
            NamePlateCapacitors oNPCaps = new NamePlateCapacitors();

            oNPCaps.m_cNPCapDescription = new StringCollection();
            oNPCaps.m_cNPCapIds = new List<Guid>();

            foreach (CapBankCapacitorFields oCapField in cNameplateCaps)
            {
                string sCapacitor = oCapField.Description.Trim();
                if (sCapacitor.Length > 0 && !oNPCaps.m_cNPCapDescription.Contains(sCapacitor))
                {
                    oNPCaps.m_cNPCapDescription.Add(sCapacitor);
                    oNPCaps.m_cNPCapIds.Add(oCapField.Id);
                }
            }

            oNPCaps.m_cNPCapDescription.Add(SR.CapBankOverall_AddNew);

            return oNPCaps;
        }

        /// <summary>
        /// Returns the description text paired with the id, not a number. An empty or unknown id
        /// gives an empty string.
        /// </summary>
        private string GetNPCapacitance(Guid oCapId, NamePlateCapacitors oNPCaps)
        {
            string sCapacitance = "";
            int ixCap = 0;

            foreach (Guid oCap in oNPCaps.m_cNPCapIds)
            {
                if (oCapId.Equals(oCap))
                {
                    sCapacitance = oNPCaps.m_cNPCapDescription[ixCap];
                    break;
                }
                ixCap++;
            }

            return sCapacitance;
        }

        /// <summary>
        /// Execute the test sequencer
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            // With nothing selected, shows the error and stops before any session check.
            if (grid1.SelectedRows.Count == 0)
            {
                // Give the E_GimmeData 'Nag' - it has been around since DTA 1.
                // Apparently users haven't seen/heard it yet.
                MessageBox.Show(SR.F2Dialog_GimmeData, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Nothing runs unless TestOldSession returns true.
            if (TestOldSession())
            {
                List<int> cSelectedRows = grid1.SelectedRows;

                // Sorting puts repeated row numbers next to each other, which
                // GetSelectedRowsForTest relies on to skip them.
                cSelectedRows.Sort();

                // Create a list of CapBankOverallTestExchange for the test sequencer
                Test.CapBankOverallTestPlan oTestPlan = new Test.CapBankOverallTestPlan(DtaDispatcher.Model, m_ePhaseDesignation);
                List<CapBankOverallTestExchange> cTests = GetSelectedRowsForTest(cSelectedRows);

                if (ValidRows(cTests))
                {
                    // TestCompleted is reported only when the sequencer returns true. Highlighting
                    // and the Run button refresh happen either way.
                    if (oTestPlan.TestSequencer(cTests, CapBankApparatus.CurrentAttenuation))
                    {
                        DtaDispatcher.TestCompleted();
                    }

                    // Highlight selected gridRows
                    HighLightSelectedRows(grid1, cSelectedRows, 0);
                    SetRunButtonEnabled(grid1);
                }
            }
        }

        /// <summary>
        /// Checks in order and stops at the first failure, each showing its own message. The order
        /// is: an attenuation chosen on an M4100, then a maximum test kV on every row, then a
        /// capacitor on every row.
        /// </summary>
        private bool ValidRows(List<CapBankOverallTestExchange> cTestList)
        {
            if (Test.DTAInstrument.SessionInstrumentType == ETestSetType.M4100 && CapBankApparatus.CurrentAttenuation == ECurrentAttenuation.Undefined)
            {
                MessageBox.Show(SR.CapBankOverall_SelectCurrentAttenuationError, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Do not test if we do not have a max test kV
            if (!ValidMaxTestkV(cTestList))
            {
                return false;
            }

            // We cannot test if does not have a nameplate capacitor selected
            if (!ValidCapIds(cTestList))
            {
                return false;
            }

            return true;
        }

        private bool ValidMaxTestkV(List<CapBankOverallTestExchange> cTestList)
        {
            foreach (CapBankOverallTestExchange oTest in cTestList)
            {
                // The less-or-equal test can only match the unset marker double.MinValue, and zero
                // is treated as missing too. The first offending row ends the check with one
                // message.
                if (oTest.CapBankOverallTest.RequestedTestkV <= double.MinValue || oTest.CapBankOverallTest.RequestedTestkV == 0)
                {
                    // Cannot test if we do not have Max. Test kV
                    string sMessage = SR.ExtRef_TestCannotRunBecauseOfMissingValues;
                    sMessage = sMessage + "\n  " + SR.ExtRef_MaxTestkV;
                    MessageBox.Show(TopLevelControl, sMessage, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Collects the display numbers of rows with no capacitor and lists them in one message;
        /// answering Yes lets the run go ahead anyway. Example: rows 7 and 3 are missing, so the
        /// message lists 3, 7.
        /// </summary>
        private bool ValidCapIds(List<CapBankOverallTestExchange> cTestList)
        {
            bool bValid = true;
            List<int> cMissingCap = new List<int>();

            // Make sure each capacitor has a valid CapID
            foreach (CapBankOverallTestExchange oTest in cTestList)
            {
                if (oTest.CapBankOverallTest.CapId.Equals(Guid.Empty))
                {
                    bValid = false;
                    // Display numbers rather than grid rows are collected, so the message matches
                    // the # column.
                    cMissingCap.Add(oTest.GridRowDisplayNumber);
                }
            }

            if (!bValid)
            {
                cMissingCap.Sort();
                string sMessage = string.Empty;

                if (cMissingCap.Count == 1)
                {
                    sMessage = string.Format(SR.CapBankOverall_RunTestValidationError1Row, cMissingCap[0].ToString());
                }
                else if (cMissingCap.Count > 1)
                {
                    StringBuilder sListRow = new StringBuilder();

                    foreach (int iRow in cMissingCap)
                    {
                        sListRow.Append(iRow);
                        sListRow.Append(", ");
                    }

                    // Drops the trailing separator appended after the last number.
                    sListRow.Length -= 2;
                    sMessage = string.Format(SR.CapBankOverall_RunTestValidationErrorNRows, sListRow.ToString());
                }

                sMessage = sMessage + "\n\n" + SR.CapBankOverall_RunTestValidationError;
                DialogResult oResult = MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.YesNo, MessageBoxIcon.Error);

                if (oResult == DialogResult.Yes)
                {
                    bValid = true;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Builds one exchange per distinct grid row, holding its test, test type and display
        /// number. The input must be sorted for the duplicate check against the previous row to
        /// work.
        /// </summary>
        private List<CapBankOverallTestExchange> GetSelectedRowsForTest(List<int> cSelectedRows)
        {
            List<CapBankOverallTestExchange> cRows = new List<CapBankOverallTestExchange>();

            int ixLastRowAdded = -1;    // For avoiding sending duplicate. The selected rows are sorted so this works.
            int ixIdx = -1;
            int ixDisplayNumber;
            ECapBankOverallTestType eTestType = ECapBankOverallTestType.Unspecified;

            // Add one entry for each *unique* gridRow that is selected
            foreach (int ixRow in cSelectedRows)
            {
                if (ixRow != ixLastRowAdded)
                {
                    ixLastRowAdded = ixRow;
                    // The type and index come from the row's own identification cells; the index
                    // output is not used further here.
                    CapacitorBankOverallTest oTestRow = GetTestRow_Type_And_Idx(ixRow, out eTestType, out ixIdx);
                    ixDisplayNumber = GetSelectedRowDisplayNumber(ixRow);

                    CapBankOverallTestExchange xt = new CapBankOverallTestExchange(oTestRow, eTestType, ixDisplayNumber);
                    cRows.Add(xt);
                }
            }

            return cRows;
        }

        /// <summary>
        /// Converts an incoming grid row coordinate to a display number
        /// that excludes non-data rows in the grid.
        /// </summary>
        /// <returns>One-based row number</returns>
        private int GetSelectedRowDisplayNumber(int iGridRow)
        {
            // Linear search for the slot holding the grid row; the slot index is the display
            // number. Returns -1 when the mapping is missing or the row was not filled as data.
            int ixRet = -1;

            if (m_aiSelectableDisplayRowToGridRowMapping != null)
            {
                for (int ix = 0; ix < m_aiSelectableDisplayRowToGridRowMapping.Length; ix++)
                {
                    if (m_aiSelectableDisplayRowToGridRowMapping[ix] == iGridRow)
                    {
                        ixRet = ix;
                        break;
                    }
                }
            }

            return ixRet;
        }

        /// <summary>
        /// Run the test using the F2 Method
        /// </summary>
        public override void F2RunTest()
        {
            // The dialog receives the grid, selection mode, display mapping, highest display
            // number and row groupings. On OK, the Run button handler runs with a null sender and
            // null arguments.
            RunTest f2RunDlg = new RunTest(grid1, ERowSelectionMode.Multiple, m_aiSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_ccAllRowGroupings, 0);

            if (f2RunDlg.ShowDialog() == DialogResult.OK)
            {
                RunButton_Clicked(null, null);
            }
        }

        /// <summary>
        /// Starts a new grouping when the section or group differs from the previous row's, or when
        /// the section is int.MinValue, which gives each such row a grouping of its own. The list
        /// being closed may be empty, as on the first call after InitRowGroupings with a section
        /// other than 1.
        /// </summary>
        private void AddToRowGrouping(int iDisplayRow, CapacitorBankOverallTest oTestRow)
        {
            if (m_iLastSectionNumber != oTestRow.Connections.SectionNumber ||
                m_iLastRackNumber    != oTestRow.Connections.GroupNumber    ||
                oTestRow.Connections.SectionNumber == int.MinValue)
            {
                m_iLastSectionNumber = oTestRow.Connections.SectionNumber;
                m_iLastRackNumber = oTestRow.Connections.GroupNumber;

                m_ccAllRowGroupings.Add(m_cCurrentRowGroupings);

                m_cCurrentRowGroupings = new List<int>();

                m_cCurrentRowGroupings.Add(iDisplayRow);
            }
            else
            {
                m_cCurrentRowGroupings.Add(iDisplayRow);
            }
        }

        /// <summary>
        /// Resets the tracking state to section 1 and group 1 and drops all groupings before a
        /// rebuild.
        /// </summary>
        private void InitRowGroupings()
        {
            m_iLastSectionNumber = 1;
            m_iLastRackNumber    = 1;

            m_ccAllRowGroupings.Clear();
            m_cCurrentRowGroupings = new List<int>();
        }

        /// <summary>
        /// Closes the last open grouping. Without it the final block of rows would belong to no
        /// grouping, and SelectionChanging would cancel any selection there.
        /// </summary>
        private void AddFinalRowGrouping()
        {
            m_ccAllRowGroupings.Add(m_cCurrentRowGroupings);
        }

        /// <summary>
        /// Blank output clears the readouts and drops the stored test list. Otherwise the output is
        /// parsed, ratings are applied to the model tests collected by KbRun, and readouts are
        /// shown. A full resync then follows with KbRunner disabled, the selected rows are captured
        /// before it and reselected after it, and KbRunner is enabled again.
        /// </summary>
        private void KbUpdateRatings(string sKbOutput)
        {
            if (string.IsNullOrWhiteSpace(sKbOutput))
            {
                this.DtaDispatcher.KbReadoutsForm.Clear();

                m_cKbOverallTests = null;

                return;
            }

            List<KbOutputInfo> cKbOutput = KbOutputInfo.CrackStandardOutput(sKbOutput);

            // Update the rating information.
            CapBankKbHelper.ApplyKbRatingsToModel(cKbOutput, m_oModel, m_cKbOverallTests);

            // Output
            this.DtaDispatcher.KbReadoutsForm.AddAllEntries(cKbOutput, false);

            // Disable
            KbRunner.Enabled = false;

            // The stored list is dropped after use, so the next KbRun collects a fresh one.
            m_cKbOverallTests = null;

            // Update the screen. Save/restore the selected graphs since we need a full resync.
            List<int> cSelectedRows = grid1.SelectedRows;
            NotifyModelChanged(true);
            for (int ix = 0; ix < cSelectedRows.Count; ix++)
            { grid1.SelectRow(cSelectedRows[ix]); }
            KbRunner.Enabled = true;
        }

        /// <summary>
        /// Base keys are built from the nameplate's test type string, then the second key is
        /// replaced with its configuration string. The base array must have at least two entries.
        /// </summary>
        override protected string[] QuickHelpKeys(string sDummyParameter)
        {
            CapacitorBankNameplate oNameplate = (CapacitorBankNameplate)m_oModel.Nameplate;
            string[] cssDrk = base.QuickHelpKeys(oNameplate.HelpTestTypeToString());

            cssDrk[1] = oNameplate.HelpConfigToString();

            return cssDrk;
        }

        #region IKbSupport Support

        /// <summary>
        /// Explicit interface implementation that forwards to the control's own TopLevelControl.
        /// </summary>
        Control IKbSupport.TopLevelControl => this.TopLevelControl;

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called through Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.configurationGrid = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.NoAction;
            this.grid1.ColCount = 25;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 40),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 47),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 47),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 89),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 22)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 24, 2, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 24, 1, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 1, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 19, 1, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 21, 2, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 9)});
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
            this.grid1.Location = new System.Drawing.Point(49, 134);
            this.grid1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(10);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(18);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(22, 23);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Setup";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Input";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
            gridRangeStyle7.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle7.StyleInfo.Text = "";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Test Results";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 19);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Ratings";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 24);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Notes";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle12.StyleInfo.Text = "$#";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Phase";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Section";
            gridRangeStyle14.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Group";
            gridRangeStyle15.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "$Unit";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Nameplate Capacitor";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$Max. Test kV";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "$Corr. Factor";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$kV";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$mA";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Watts";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$%PF Meas.";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "%PF Corr.";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Cap. / Ind.";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "%∆C";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Expert System";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Tester";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 24);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle30.StyleInfo.Text = "1";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle31.StyleInfo.Text = "Section";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 3, 6);
            gridRangeStyle32.StyleInfo.Text = "";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle33.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle33.StyleInfo.CellType = "ComboBox";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle34.StyleInfo.Text = "2";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 12, 5);
            gridRangeStyle35.StyleInfo.Text = "";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle36.StyleInfo.Text = "3";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle37.StyleInfo.Text = "4";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle38.StyleInfo.Text = "5";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle39.StyleInfo.Text = "6";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle40.StyleInfo.Text = "7";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle41.StyleInfo.Text = "8";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle42.StyleInfo.Text = "9";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle43.StyleInfo.Text = "10";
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
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 12;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 44)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeModel;
            this.grid1.Size = new System.Drawing.Size(1245, 280);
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
            // configurationGrid
            // 
            this.configurationGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.configurationGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.NoAction;
            this.configurationGrid.ColCount = 8;
            this.configurationGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 30)});
            this.configurationGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 5, 4, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 4)});
            this.configurationGrid.DefaultColWidth = 100;
            this.configurationGrid.DefaultRowHeight = 23;
            this.configurationGrid.DropDownRowCount = -1;
            this.configurationGrid.ForceGridToExactSize = false;
            this.configurationGrid.ForceVerticalFitToParent = false;
            this.configurationGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.configurationGrid.HighlightFrozenLine = false;
            this.configurationGrid.HMargin = 10;
            this.configurationGrid.HorizontalThumbTrack = true;
            this.configurationGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.configurationGrid.HScrollPixel = true;
            this.configurationGrid.Location = new System.Drawing.Point(49, 0);
            this.configurationGrid.Margin = new System.Windows.Forms.Padding(2);
            this.configurationGrid.MaxRows = -1;
            this.configurationGrid.Name = "configurationGrid";
            this.configurationGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.configurationGrid.Properties.MarkColHeader = false;
            this.configurationGrid.Properties.MarkRowHeader = false;
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle44.StyleInfo.Text = "$Configuration";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle45.StyleInfo.Text = "$Phases:";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle46.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle46.StyleInfo.CellType = "TextBox";
            gridRangeStyle46.StyleInfo.Text = "";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle47.StyleInfo.Text = "$Sections:";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle48.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle49.StyleInfo.Text = "$Groups:";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle50.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle51.StyleInfo.Text = "$Capacitors:";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle52.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
            gridRangeStyle53.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle54.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle54.StyleInfo.Text = "";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle55.StyleInfo.Text = "$Current Attenuation";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle56.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle56.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle56.StyleInfo.Text = "";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle57.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle58.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 4, 8);
            gridRangeStyle59.StyleInfo.BaseStyle = "Invisible";
            this.configurationGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle59});
            this.configurationGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders)));
            this.configurationGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.configurationGrid.RowCount = 4;
            this.configurationGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 10),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 22)});
            this.configurationGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeModel;
            this.configurationGrid.Size = new System.Drawing.Size(512, 103);
            this.configurationGrid.SizingParent = this;
            this.configurationGrid.SmartSizeBox = false;
            this.configurationGrid.TabIndex = 7;
            this.configurationGrid.ThemesEnabled = true;
            this.configurationGrid.UseNewLayoutApproach = false;
            this.configurationGrid.UseRightToLeftCompatibleTextBox = true;
            this.configurationGrid.VerticalThumbTrack = true;
            this.configurationGrid.VMargin = 10;
            this.configurationGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.configurationGrid.VScrollPixel = true;
            this.configurationGrid.WatermarkString = null;
            this.configurationGrid.WrapByColumns = false;
            // 
            // CapacitorBankOverallPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configurationGrid);
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "CapacitorBankOverallPanel";
            this.Size = new System.Drawing.Size(1347, 514);
            this.Controls.SetChildIndex(this.grid1, 0);
            this.Controls.SetChildIndex(this.configurationGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
