/*
 * Drives a grid panel for dry-type transformer overall or tip-up tests. The constructor lays out a
 * fixed 31-row table. Each ResyncToModel then chooses which test rows to show from the nameplate's
 * HV and LV winding subtypes and binds each shown row to a DryTypeOverallTest from the model. That
 * resync also rebuilds the state the rest of the panel shares: display number to test (read by
 * KbUpdateRatings), display number to grid row (used for labels and the F2 dialog), the row groups
 * and the lead pairs for the instrument mode. Grid rows become model test indices by subtracting
 * the header rows and the separator rows styled Invisible, so the designer layout and the ROW
 * constants must stay in step. Selection is trimmed so that a run holds only grouped rows sharing
 * one lead pair, and the Run button or F2 validates those rows and hands them to
 * DryTypeOverallTestPlan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI {
    /// <summary>
    /// This panel is used to configure and run the Dry Type Overall test plans.
    /// </summary>
    public class DryTypeOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport {
        #region constants
        /// <summary>
        /// First grid row that holds a test. InitializeGrid hides row 0 and freezes rows 1 and 2 as
        /// the two header rows.
        /// </summary>
        protected const int RFIRST = 3;
        protected const int BSIZ = 5;
        /// <summary>
        /// Row 1 carries the section banners and row 2 the column headings. RHDR2 is where the
        /// loss-factor and ratings headings are placed.
        /// </summary>
        protected const int RHDR1 = 1;
        protected const int RHDR2 = 2;
        protected const int RHDRW = 33;

        protected const int CBANR = 2;
        protected const int CCONN = 2;
        /// <summary>
        /// The Results banner starts on the same column as the first bound result, CVOLT.
        /// </summary>
        protected const int CRSLT = 8;
        protected const int CNUMS = 2;
        /// <summary>
        /// Columns 3 to 6 hold the setup: HV hook lead text, LV red lead text, what is measured,
        /// and the editable requested kV.
        /// </summary>
        protected const int CHVHK = 3;
        protected const int CLVRD = 4;
        protected const int CMEAS = 5;
        protected const int CTSTV = 6;

        /// <summary>
        /// Result columns 8 to 13 are bound for each displayed row in ResyncGridToModel. Column 7
        /// between the setup and the results is a narrow spacer styled Invisible.
        /// </summary>
        protected const int CVOLT = 8;
        protected const int CAMPS = 9;
        protected const int CWATS = 10;
        protected const int CPPFM = 11;
        protected const int CCAPT = 12;
        /// <summary>
        /// Tip-up result column. It only gets a binding on the Tipup panel.
        /// </summary>
        protected const int CPFTIP = 13;

        /// <summary>
        /// Phase-text positions for sections 2A and 2B. They reuse columns 3 to 5, the same columns
        /// as the setup texts.
        /// </summary>
        protected const int CHVHT = 3;
        protected const int CLOVTRED = 4;
        protected const int CLOVTBLUE = 5;

        /// <summary>
        /// The two lead-text positions for sections 1A and 1B. Section 1B writes the texts the
        /// other way round from 1A.
        /// </summary>
        protected const int CWNDH = 3;
        protected const int CWNBC = 4;

        protected const int RHDO1 = 0;
        protected const int RHDO2 = 3;
        protected const int RHDO3 = 6;

        protected const int RCLCO = 3;

        /// <summary>
        /// Grid rows where the four sections 1A, 1B, 2A and 2B start. They equal ROW1, ROW5, ROW9
        /// and ROW18.
        /// </summary>
        protected const int RSTN1 = 3;
        protected const int RSTN2 = 8;
        protected const int RSTN3 = 13;
        protected const int RSTN4 = 23;

        protected const int RCALC1 = 6;
        protected const int RCALC2 = 11;
        protected const int RHDAT = 3;
        protected const int RLDAT = 8;

        /// <summary>
        /// The notes header and its button sit in columns 20 and 21, the last two of the grid's
        /// columns.
        /// </summary>
        protected const int CNOTESHDR = 20;
        protected const int CNOTESBUTTON = 21;

        protected const int CIMAGE = 1;
        /// <summary>
        /// Expert-system ratings run from column 15 to column 17. The derived column constants
        /// below follow from these two values.
        /// </summary>
        protected const int CESLAST = 17;
        protected const int CESFIRST = 15;
        protected const int CSBUTTON = 2;

        /// <summary>
        /// CTKV through CTIPUP repeat the positions of CTSTV and CVOLT through CPFTIP.
        /// ResyncGridToModel uses CTIPUP when it hides the tip-up column.
        /// </summary>
        protected const int CTKV = 6;
        protected const int CVOL = 8;
        protected const int CAMP = 9;
        protected const int CWAT = 10;
        protected const int CMPF = 11;
        protected const int CCAP = 12;
        protected const int CTIPUP = 13;

        /// <summary>
        /// Derived column positions: CEXPSYS = 15, CEXBUTTON = 16, CTESTRATEING = 17 and CTESTRICON
        /// = 18.
        /// </summary>
        protected const int CEXPSYS = CESFIRST;
        protected const int CEXBUTTON = CESFIRST + 1;
        protected const int CTESTRATEING = CESLAST;
        protected const int CTESTRICON = CESLAST + 1;

        /// <summary>
        /// Same column as CNOTESHDR. The row loop passes it, together with CNOTESBUTTON, to
        /// SetupInlineNoteCells.
        /// </summary>
        protected const int CNOTES = 20;

        protected const int RINVISIBLE1 = 7;
        protected const int RINVISIBLE2 = 13;
        protected const int RINVISIBLE3 = RSTN4;

        /// <summary>
        /// Grid row 4, the second test row. Hiding from here to MAXROWNUM leaves only the first
        /// test visible.
        /// </summary>
        protected const int RTESTROW2 = RCLCO + 1;

        /// <summary>
        /// The upper block holds sections 1A and 1B, grid rows 3 to 12, including separator row 7.
        /// </summary>
        protected const int RUPPERSTART = RFIRST;
        protected const int RUPPEREND = 12;

        /// <summary>
        /// Section 2A covers rows 13 to 21 and section 2B covers rows 23 to 31, with separator row
        /// 22 between them. InitializeGrid hides everything from RSECTIONV1START to the end.
        /// </summary>
        protected const int RSECTIONV1START = 13;
        protected const int RSECTIONV1END = 21;
        protected const int RSECTIONV2START = 23;
        protected const int RSECTIONV2END = 31;

        protected const int RCALCULATEDEND = 31;

        /// <summary>
        /// These are inclusive test-index ranges for BuildTestIndicesList; they count tests, not
        /// grid rows. The range 0..7 is the eight tests of sections 1A and 1B.
        /// </summary>
        protected const int INTERNAL_CONNECTED_FIRST_IDX = 0;
        protected const int INTERNAL_CONNECTED_LAST_IDX = 7;
        /// <summary>
        /// 0..25 covers all 26 tests of the four sections.
        /// </summary>
        protected const int HVLV_ISOLATED_FIRST_IDX = 0;
        protected const int HVLV_ISOLATED_LAST_IDX = 25;
        protected const int HV_ISOLATED_FIRST_IDX = 0;
        /// <summary>
        /// 0 + 17 - 1 = 16, which covers the 17 indices 0..16.
        /// </summary>
        protected const int HV_ISOLATED_LAST_IDX = HV_ISOLATED_FIRST_IDX + 17 - 1;
        /// <summary>
        /// Two inclusive LV ranges, 0..7 and 17..25, giving 8 + 9 = 17 indices.
        /// </summary>
        protected const int LV_ISOLATED_FIRST1_IDX = 0;
        protected const int LV_ISOLATED_LAST1_IDX = 7;
        protected const int LV_ISOLATED_FIRST2_IDX = 17;
        protected const int LV_ISOLATED_LAST2_IDX = 25;
        /// <summary>
        /// A single index, test 0. It is the only row listed for the B_SERIES_LG and B_SERIES_LL
        /// layouts.
        /// </summary>
        protected const int HVLV_GROUNDED_FIRST_IDX = 0;
        protected const int HVLV_GROUNDED_LAST_IDX = 0;

        // Table row numbers
        private const int ROW1 = 3;
        private const int ROW2 = 4;
        private const int ROW3 = 5;
        /// <summary>
        /// Grid row 6, test index 3. This is the calculated row of section 1A, labelled as test 1
        /// minus test 2.
        /// </summary>
        private const int ROW4 = 6;
        /// <summary>
        /// ROW5 jumps to grid row 8 because row 7 is a separator styled Invisible. Rows 12 and 22
        /// are skipped the same way before ROW9 and ROW18.
        /// </summary>
        private const int ROW5 = 8;
        private const int ROW6 = 9;
        private const int ROW7 = 10;
        /// <summary>
        /// Grid row 11, test index 4 + 3 = 7. This is the calculated row of section 1B, labelled as
        /// test 5 minus test 6.
        /// </summary>
        private const int ROW8 = 11;
        /// <summary>
        /// Grid row 13, test index 13 - 3 - 2 = 8, the first row of section 2A. Section 2A runs
        /// ROW9..ROW17 (test indices 8..16) and section 2B runs ROW18..ROW26 (test indices 17..25).
        /// </summary>
        private const int ROW9 = 13;
        private const int ROW10 = 14;
        private const int ROW11 = 15;
        private const int ROW12 = 16;
        private const int ROW13 = 17;
        private const int ROW14 = 18;
        private const int ROW15 = 19;
        private const int ROW16 = 20;
        private const int ROW17 = 21;
        /// <summary>
        /// Grid row 23, just after separator row 22. GridRowToTestRow gives 23 - 3 - 3 = 17 for it.
        /// </summary>
        private const int ROW18 = 23;
        private const int ROW19 = 24;
        private const int ROW20 = 25;
        private const int ROW21 = 26;
        private const int ROW22 = 27;
        private const int ROW23 = 28;
        private const int ROW24 = 29;
        private const int ROW25 = 30;
        private const int ROW26 = 31;

        protected const int CALCCH = 34;
        protected const int CALCCL = 35;

        /// <summary>
        /// Equals the designer RowCount of 31, the last grid row the loops visit.
        /// </summary>
        private const int MAXROWNUM = 31;
        #endregion

        #region internalTypes 
        /// <summary>
        /// One entry pairs an HV and an LV winding subtype with the phase configuration used to lay
        /// out the table.
        /// </summary>
        private class WindingMappings {
            /// <summary>
            /// These fields are set once in the constructor, through the properties. In the shown
            /// code they are read only by MapWindingDetailsToPhaseConfiguration.
            /// </summary>
            EWindingSubType m_eHVSubType;
            EWindingSubType m_eLVSubType;
            EPhaseConfiguration m_ePhaseConfiguration;

            #region properties
            public EWindingSubType HVWindingSubType { get { return m_eHVSubType; } set { m_eHVSubType = value; } }
            public EWindingSubType LVWindingSubType { get { return m_eLVSubType; } set { m_eLVSubType = value; } }
            public EPhaseConfiguration PhaseConfiguration { get { return m_ePhaseConfiguration; } set { m_ePhaseConfiguration = value; } }
            #endregion

            public WindingMappings(EWindingSubType eHV, EWindingSubType eLV, EPhaseConfiguration ePhaseConfig) {
                this.HVWindingSubType = eHV;
                this.LVWindingSubType = eLV;
                this.PhaseConfiguration = ePhaseConfig;
            }
        }
        #endregion
        #region data members

        /// <summary>
        /// Owns imageList1, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The panel's only grid. Every row and column constant above indexes into it.
        /// </summary>
        private BoundGrid grid1;
        /// <summary>
        /// Holds one bitmap, keyed "kb.bmp", loaded from the panel's resources.
        /// </summary>
        private ImageList imageList1;

        /// <summary>
        /// Copied from the model on each ResyncToModel.
        /// </summary>
        private EPhaseConfiguration m_ePhaseConfiguration;
        /// <summary>
        /// Indexed by test index. It is replaced on each grid resync and handed to the plan when a
        /// run starts, so a run uses the circuits from the last resync.
        /// </summary>
        private ECircuitDescription[] m_eTestRowCircuits;  // Covers columns only (can't use ordinal terms for rows in this table).

        /// <summary>
        /// List of all the groups of interconnected grid rows. The selection changed handler
        /// unselects any selected row that is not in a group.
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();

        /// <summary>
        /// Tells which test rows are displayed for the current winding configuration.
        /// </summary>
        private List<int> m_cixKbRatedTests = new List<int>();

        /// <summary>
        /// Maps display row number to model OverallTest object.
        /// </summary>
        private Dictionary<int, OverallTest> m_cTestAtLineNumber = new Dictionary<int, OverallTest>();
        /// <summary>
        /// Keyed by 1-based test number as a string. A test whose LineId is not a key gets no lead
        /// text.
        /// </summary>
        private Dictionary<string, string[]> m_oConnections = new Dictionary<string, string[]>();

        /// <summary>
        /// Overall or Tip-up.
        /// </summary>
        private EDryTypeOverall m_eOverallType;

        /// <summary>
        /// Selectable Display Row provides the "1" to use in sequential row labelling.
        /// Grid Row is the actual row (which is not the same as the number label).
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// The highest display number assigned in the last resync, passed on to the F2 run dialog.
        /// </summary>
        private int m_iLastDisplayRowNumber = 0;

        /// <summary>
        /// Maps the HV/LV winding sub types of the nameplate to a phase configuration.
        /// </summary>
        private WindingMappings[] m_cWindingMappings = new WindingMappings[] {
            new WindingMappings(EWindingSubType.SINGLE_PHASE, EWindingSubType.ZIGZAG, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE, EWindingSubType.WYE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE, EWindingSubType.ZIGZAG_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE, EWindingSubType.DELTA, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE, EWindingSubType.WYE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EWindingSubType.ZIGZAG, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EWindingSubType.WYE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EWindingSubType.ZIGZAG_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EWindingSubType.DELTA, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EWindingSubType.WYE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_GROUNDED, EWindingSubType.ZIGZAG, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_GROUNDED, EWindingSubType.WYE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_GROUNDED, EWindingSubType.ZIGZAG_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_GROUNDED, EWindingSubType.DELTA, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_GROUNDED, EWindingSubType.WYE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG),
            new WindingMappings(EWindingSubType.ZIGZAG, EWindingSubType.SINGLE_PHASE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.ZIGZAG, EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.ZIGZAG, EWindingSubType.SINGLE_PHASE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.WYE_GROUNDED, EWindingSubType.SINGLE_PHASE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.WYE_GROUNDED, EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.WYE_GROUNDED, EWindingSubType.SINGLE_PHASE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.ZIGZAG_GROUNDED, EWindingSubType.SINGLE_PHASE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.ZIGZAG_GROUNDED, EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.ZIGZAG_GROUNDED, EWindingSubType.SINGLE_PHASE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.DELTA, EWindingSubType.SINGLE_PHASE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.DELTA, EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.DELTA, EWindingSubType.SINGLE_PHASE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.WYE, EWindingSubType.SINGLE_PHASE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.WYE, EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.WYE, EWindingSubType.SINGLE_PHASE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL),
            new WindingMappings(EWindingSubType.SINGLE_PHASE, EWindingSubType.SINGLE_PHASE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV),
            new WindingMappings(EWindingSubType.SINGLE_PHASE, EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV),
            new WindingMappings(EWindingSubType.SINGLE_PHASE, EWindingSubType.SINGLE_PHASE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EWindingSubType.SINGLE_PHASE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EWindingSubType.SINGLE_PHASE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_GROUNDED, EWindingSubType.SINGLE_PHASE, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_GROUNDED, EWindingSubType.SINGLE_PHASE_CENTER_TAPPED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV),
            new WindingMappings(EWindingSubType.SINGLE_PHASE_GROUNDED, EWindingSubType.SINGLE_PHASE_GROUNDED, EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV)
        };
        #endregion

        #region constructor
        /// <summary>
        /// Construct a DryTypeOverallPanel.
        /// </summary>
        ///
        public DryTypeOverallPanel(EDryTypeOverall eType) {
            // Set before InitializeGrid, which reads it to configure the ratings columns.
            m_eOverallType = eType;

            // InitializeComponent creates grid1, so it must come before InitializeGrid and before
            // the SelectionChanged subscription, since both use grid1.
            InitializeComponent();
            InitializeGrid();

            // Subscribed after the grid is built, so setup does not trigger the handler.
            grid1.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(grid1_SelectionChanged);
            // The panel fills its parent.
            this.Dock = DockStyle.Fill;
        }
        #endregion

        #region handlers

        /// <summary>
        /// Grid text and banner setup are deferred to load time. The grid's structure already
        /// exists from the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            // Localized text overwrites the designer placeholder text at load. Banners are
            // expanded only after that, and then the Run button state is set.
            InitializeGridLiterals();
            base.ExpandTableBanners(grid1);
            SetRunButtonEnabled(grid1);
            base.OnLoad(e);
        }

        /// <summary>
        /// The base layout runs first, and then the grid layout is reapplied on every layout pass.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
        }


        /// <summary>
        /// Unselects rows that are outside any group or whose connections differ from the first valid selected row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid1_SelectionChanged(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventArgs e) {

            // Grid row numbers of the current selection, walked in order by both loops below.
            List<int> cSelectedRows = grid1.SelectedRows;

            // Rows outside every group are dropped until the first grouped row is found; that row
            // becomes the anchor. Any later row whose lead pair differs from the anchor's is
            // unselected too, so one run never mixes lead setups.
            if (cSelectedRows.Count > 0) {
                // Stays -1 when no selected row belongs to a group. In that case the connection
                // check is skipped and every selected row has already been unselected.
                int iFirstGridRowWithValidTestKV = -1;
                for (int i = 0; i < cSelectedRows.Count; i++) {
                    var group = FindGrouping(cSelectedRows[i]);
                    if (group == null) {
                        grid1.UnSelectRow(cSelectedRows[i]);
                    } else {
                        // The value is a position in cSelectedRows, not a grid row. Every position
                        // before it was unselected above.
                        iFirstGridRowWithValidTestKV = i;
                        break;
                    }
                }

                if (iFirstGridRowWithValidTestKV != -1) {

                    // The connection keys are 1-based test numbers. For example, grid row 9 (ROW6)
                    // gives test index 5, and so key "6".
                    int iMappedRow = GridRowToTestRow(cSelectedRows[iFirstGridRowWithValidTestKV]) + 1;
                    // The indexer throws on a missing key. Grouped rows only exist in SIX, FOUR or
                    // EIGHT mode; their test numbers are 1 to 3 and 5 to 7, and all of those are
                    // keys in that mode.
                    var cConnectionPair = m_oConnections[iMappedRow.ToString()];

                    // Starting from after first (anchor) row and up to last, if its connections don't match
                    // first one's, then lose it; it doesn't satisfy selection rule.
                    for (int i = iFirstGridRowWithValidTestKV + 1; i < cSelectedRows.Count; i++) {
                        // As in the first loop, later rows outside any group are dropped.
                        var group = FindGrouping(cSelectedRows[i]);
                        if (group == null) {
                            grid1.UnSelectRow(cSelectedRows[i]);
                        } else {
                            int iMappedRow2 = GridRowToTestRow(cSelectedRows[i]) + 1;
                            var cOtherConnectionPair = m_oConnections[iMappedRow2.ToString()];
                            // Example: in SIX mode, anchor grid row 3 (key "1") has [HV1, M1] and
                            // grid row 8 (key "5") has [M1, HV1]. Slot 0 differs, so row 8 is
                            // unselected. In EIGHT mode every pair is [HV1, HV2], so nothing is
                            // dropped here.
                            for (int j = 0; j < cOtherConnectionPair.Length; j++) {
                                if (cOtherConnectionPair[j] != cConnectionPair[j]) {
                                    grid1.UnSelectRow(cSelectedRows[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The Run button state is recomputed from the trimmed selection.
            SetRunButtonEnabled(grid1);
        }
        #endregion handlers
        #region quick help

        /// <summary>
        /// The argument is ignored. The base keys are always requested for "Overall".
        /// </summary>
        protected override string[] QuickHelpKeys(string sDummyParameter) {
            string[] cKeys = base.QuickHelpKeys("Overall");

            // Slot 1 of the base keys is replaced with the nameplate's configuration text. The
            // base array must have at least two entries, and the nameplate must be a
            // TransformerNameplate or the cast throws.
            cKeys[1] = ((TransformerNameplate)m_oModel.Nameplate).HelpConfigToString();

            return cKeys;
        }
        #endregion quick help

        #region men-in-the-box methods under RunButton_Clicked

        /// <summary>
        /// Validates the selected rows and runs the test plan for them.
        /// </summary>
        protected override void RunButton_Clicked(Object sender, EventArgs e) {
            // An old session or an invalid requested voltage stops the run before any plan is
            // built.
            if (!TestOldSession()) {
                return;
            }

            // ValidateRows reads the requested kV of each selected test from the model, not from
            // the cell text.
            if (false == ValidateRows()) {
                return; // Message shown as side effect of ValidateRows.
            }

            // Both selection lists are taken before the sequencer runs. Both come from
            // grid1.SelectedRows in the same order, so test indices, device IDs and display labels
            // line up position by position.
            List<int> cRowIds = GetSelectedRowsForTest(grid1, RFIRST);  // This version returns the device-specific IDs.

            int[] iConnSel = GetSelectedRowsForTest(); // This version returns the test indices of the selected rows.

            // Unlike the plan built during resync, this plan receives m_eTestRowCircuits as the
            // last resync left it.
            var tp = new DryTypeOverallTestPlan(m_oModel, m_eTestRowCircuits, m_eOverallType);

            // TestCompleted is raised only when the sequencer reports success; the rows are
            // highlighted either way.
            if (tp.TestSequencer(iConnSel, GetOverallTest(), GridRowToDisplayRow())) {
                // Other panels learn of the completed test only through this dispatcher call.
                DtaDispatcher.TestCompleted();
            }

            // Highlight completed tests if there were any
            HighLightSelectedRows(grid1, cRowIds, RFIRST);
            // Recomputed after the run, because the sequencer may have changed model state that
            // the button depends on.
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// The model reference is taken fresh from the dispatcher each time, so a replaced model is
        /// picked up here.
        /// </summary>
        protected override void ResyncToModel() {
            m_oModel = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model;
            m_ePhaseConfiguration = m_oModel.TransformerPhaseConfiguration;
            // Runs before the grid resync, which rebinds every test row.
            UpdateDateBrowser();

            // The grid resync comes before TestRunKb. KbUpdateRatings looks tests up in
            // m_cTestAtLineNumber, which this resync rebuilds.
            ResyncSingleGridToModel(grid1, true);
            TestRunKb(true);
        }

        /// <summary>
        /// Rebuilt from scratch on every grid resync, so a change of instrument mode only takes
        /// effect then.
        /// </summary>
        private void DefineGrouping() {
            m_cGroups.Clear();
            EHVMode instrument_config = DTAInstrument.InstrumentConfiguration;
            // Groups hold grid rows and leave out the calculated rows ROW4 and ROW8. With any
            // other mode no group is added, and the selection handler then unselects every row.
            switch (instrument_config) {
                case EHVMode.SIX:
                case EHVMode.FOUR:
                    // Grid rows 3 to 5 are tests 1 to 3, and rows 8 to 10 are tests 5 to 7. Within
                    // each group OverallTestConnections gives one lead pair in SIX and FOUR modes.
                    m_cGroups.Add(new List<int>() { ROW1, ROW2, ROW3 });
                    m_cGroups.Add(new List<int>() { ROW5, ROW6, ROW7 });
                    break;

                // One group spans both sections because in this mode all eight tests share the
                // same lead pair. The empty list keeps two entries in m_cGroups.
                case EHVMode.EIGHT:
                    m_cGroups.Add(new List<int>() { ROW1, ROW2, ROW3, ROW5, ROW6, ROW7 });
                    m_cGroups.Add(new List<int>());
                    break;
            }
        }

        /// <summary>
        /// Internal resync of the grid to the model.
        /// </summary>
        /// <param name="oGrid">The grid covered by the panel's purpose.</param>
        /// <param name="bPreserveColumnWidths">Used only when widths are currently displayed correctly.</param>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths) {

            // This plan is built without circuit descriptions. m_eTestRowCircuits is refreshed
            // further down, before the loop reads it.
            var tp = new DryTypeOverallTestPlan(m_oModel, m_eOverallType);

            // Results are recalculated from a plan built on the current model before any cell
            // below is bound.
            RecalculateResults(tp);

            // References properties already set by Model update.
            DefineGrouping();

            // Indexed by model test index, the same index the row loop uses.
            m_eTestRowCircuits = ((DryTypeTransformer)m_oModel.CurrentSessionApparatus).GetOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration);

            // Headings go in header row 2 above column 11, the same column the row loop passes to
            // SetupLossFactorCells.
            SetupLossFactorHeadings(grid1, RHDR2, CPPFM, -1);

            // The Overall or Tipup list, chosen by m_eOverallType. The loop indexes it by test
            // index.
            List<DryTypeOverallTest> cOverallTest = GetOverallTest();
            // The tip-up column is shown only for the Tipup panel; its binding below is set up
            // only then as well.
            grid1.HideCols[CTIPUP] = m_eOverallType == EDryTypeOverall.Overall;

            // Defensive -- in case we change the plans while still going.
            DtaLeafPanelBase.ClearRowSelections(oGrid);
            // With every row unselected, the Run button state is set from an empty selection.
            SetRunButtonEnabled(oGrid);

            // correct hidden rows & bindings & mapping line number to row. The visible rows number differ from grid-coord rows.
            m_cTestAtLineNumber.Clear();
            // Must run before the row loop, which reads m_cixKbRatedTests to decide which rows get
            // bindings.
            InitHiddenState(m_oModel.TransformerPhaseConfiguration, ref m_cixKbRatedTests);

            // Rebuilt for the current instrument mode. The selection handler and the lead texts
            // below read it.
            m_oConnections = OverallTestConnections(DTAInstrument.InstrumentConfiguration);

            // Test index and display number restart on every resync, so labels stay contiguous
            // from 1.
            int iTestRowIndex = 0;
            m_iLastDisplayRowNumber = 0;
            // Indexed by display number, which starts at 1, so the array is Count + 1 long and
            // slot 0 stays -1.
            m_iSelectableDisplayRowToGridRowMapping = new int[cOverallTest.Count + 1];

            // Initialize rows for selectable index to grid rows to each equal -1 to start.
            for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++) {
                m_iSelectableDisplayRowToGridRowMapping[i] = -1;
            }

            // Trace for the eight-test layout: rows 3 to 6 take indices 0 to 3, row 7 is skipped,
            // and rows 8 to 11 take indices 4 to 7. Rows 13 onwards only advance the index,
            // leaving display numbers 1 to 8.
            for (int ixRow = RFIRST; ixRow <= MAXROWNUM; ixRow++) {
                // A BaseStyle of "Invisible" marks only the separator rows 7, 12 and 22. Rows
                // hidden with SetRowHidden are still walked, so iTestRowIndex stays equal to
                // GridRowToTestRow(ixRow) for every other row.
                if (!oGrid.RowStyles[ixRow].BaseStyle.Equals("Invisible")) { // BaseStyle Invisible = hide this row.
                    // A row whose test is not in the displayed list still uses up a test index, so
                    // later rows keep their model positions.
                    if (!m_cixKbRatedTests.Contains(iTestRowIndex)) { // Visible but not a displayed test.
                        iTestRowIndex++;
                        continue;
                    } else {

                        // The model list must have an entry at every displayed index, up to index
                        // 7 in the eight-test layout, or this throws.
                        DryTypeOverallTest oTest = cOverallTest[iTestRowIndex];
                        m_iLastDisplayRowNumber++;

                        // Overwrites the fixed numbers that FillRowNumbers wrote, so labels follow
                        // the display count of the current layout.
                        oGrid.SetCellValue(ixRow, CNUMS, m_iLastDisplayRowNumber);
                        // ROW4 and ROW8 (grid rows 6 and 11) are the calculated rows. They get no
                        // requested-kV input and no lead text, and they never enter the selectable
                        // map, so GetLabelRowNumber returns -1 for them even though they take a
                        // display number.
                        switch (ixRow) {
                            case ROW4:
                            case ROW8:
                                break;
                            default:
                                // Only the requested kV cell is bound for edits routed to this
                                // panel. Its changes come back through CellChanged with
                                // sDataMember set to RequestedTestkV.
                                oGrid.SetDecimalBinding(ixRow, CTSTV, this, oTest.LineId, oTest, PropertySF<OverallTest>.GetPropertyName(p => p.RequestedTestkV), "0.000");
                                Setup_HV_MinMax(oGrid, ixRow, CTSTV);

                                // Only input rows enter the selectable map, at their display
                                // number. For example, grid row 9 in the eight-test layout sets
                                // slot 6.
                                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixRow;

                                // Display text for two leads involved.
                                if (m_oConnections.ContainsKey(oTest.LineId)) {
                                    // LineId must be a key such as "1".."8", and
                                    // m_eTestRowCircuits must have an entry at iTestRowIndex, or
                                    // the lookup throws.
                                    DisplayTestLead(oGrid, ixRow, CHVHK, m_oConnections[oTest.LineId][0], m_eTestRowCircuits[iTestRowIndex]);
                                    DisplayTestLead(oGrid, ixRow, CLVRD, m_oConnections[oTest.LineId][1], m_eTestRowCircuits[iTestRowIndex]);
                                }

                                break;
                        }

                        // Set up all result cells which are bound.
                        oGrid.SetDecimalBinding(ixRow, CVOLT, this, null, oTest, PropertySF<OverallTest>.GetPropertyName(p => p.TestkV), "0.000");
                        oGrid.SetDecimalBinding(ixRow, CAMPS, this, null, oTest, PropertySF<OverallTest>.GetPropertyName(p => p.mA), "0.000");
                        oGrid.SetDecimalBinding(ixRow, CWATS, this, null, oTest, PropertySF<OverallTest>.GetPropertyName(p => p.Watts), "0.000");
                        oGrid.SetDecimalBinding(ixRow, CCAPT, this, null, oTest, PropertySF<OverallTest>.GetPropertyName(p => p.MeasuredCapacitance), "0.0");

                        // common handler for any loss factor columns with test rows involved.
                        SetupLossFactorCells(oGrid, ixRow, CPPFM, -1, oTest);

                        // Tip-up only.
                        if (m_eOverallType == EDryTypeOverall.Tipup) {
                            // Column 13 is hidden on the Overall panel, so the binding is only
                            // made when it is shown.
                            oGrid.SetDecimalBinding(ixRow, CPFTIP, this, null, oTest, PropertySF<DryTypeOverallTest>.GetPropertyName(p => p.TipUp), "0.000");
                        }

                        // Rating cells start at column 15, where InitializeGrid configured the
                        // ratings columns.
                        SetupRatingCells(oGrid, ixRow, CESFIRST, oTest);

                        // Notes text goes in column 20 and its button in column 21.
                        SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBUTTON, oTest);

                        // Dictionary.Add throws on a duplicate key. The map is cleared before the
                        // loop, and display numbers only increase within it.
                        m_cTestAtLineNumber.Add(m_iLastDisplayRowNumber, oTest);

                        // Advanced only after a row is fully bound, in step with the increment in
                        // the branch that skips rows.
                        iTestRowIndex++;
                    }
                }
            }
        }
        #endregion

        #region cell change code

        /// <summary>
        /// Only requested-kV edits get special handling here. Edits to any other bound member just
        /// notify the model without marking it dirty.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember,
                                object oTag, object oNewValue, object oOldValue) {
            bool bSetDirty = false;
            bool bRunEnabled = false;

            if (sDataMember == PropertySF<OverallTest>.GetPropertyName(p => p.RequestedTestkV)) {
                // If the dialog is cancelled, the cell is put back to its old value; if it is
                // accepted, the model is marked dirty and the edited row is selected.
                if (!SetVoltagesWizard(oNewValue, oOldValue, ixRow)) {
                    // A cancelled dialog puts the previous value back in the cell, and the model
                    // is not marked dirty.
                    grid1.RefreshBinding(ixRow, ixCol, oOldValue);
                }
                else {
                    bSetDirty = true;
                    bRunEnabled = true;
                }
            }
            // Called on every edit. bSetDirty is true only after an accepted requested-kV change.
            NotifyModelChanged(bSetDirty);
            if (bRunEnabled) {
                // The accepted row is selected, and that fires grid1_SelectionChanged, which may
                // unselect it again if it is outside every group.
                oSrcGrid.SelectRow(ixRow);
            }
        }

        /// <summary>
        /// Returns true when the edit should stand. Otherwise the caller restores the old value.
        /// </summary>
        private bool SetVoltagesWizard(object oNewValue, object oOldValue, int iGridRowNum) {
            // With zero or one displayed test there is nothing to spread a voltage across, so the
            // edit is accepted without the dialog.
            if (m_cixKbRatedTests.Count <= 1)
                return true;

            bool bResult = false;
            // Built from the apparatus's OverallTests list, converted element by element to
            // TestBase for the dialog.
            var baseList = m_oModel.CurrentSessionApparatus.OverallTests.ConvertAll(x => (TestBase)x);
            // Display label of the edited row, for example 6 for grid row 9 in the eight-test
            // layout. It is -1 if the row is not in the selectable map.
            int labelRow = GetLabelRowNumber(iGridRowNum);
            double dNewVal = (double)oNewValue;
            double dOldVal = 0.0;
            // An old value of "*" means no value was set. It becomes Double.MinValue, the same
            // sentinel ValidateRows rejects. The new value must be a boxed double and the old one
            // a boxed double or "*", or the unboxing throws InvalidCastException.
            if (oOldValue is string && "*".Equals((string)oOldValue))
                dOldVal = Double.MinValue;
            else
                dOldVal = (double)oOldValue;
            // Instrument HV limits in kV, given to the dialog along with the row groups.
            double dMin = DTAInstrument.MinimumHV_kV;
            double dMax = DTAInstrument.MaximumHV_kV;

            var listSVRowGroups = new List<SetVoltagesDialog.RowGroup>();
            // These are display-row label ranges. They match the grid groups ROW1..ROW3 and
            // ROW5..ROW7 when all eight upper tests are shown.
            listSVRowGroups.Add(new SetVoltagesDialog.RowGroup(1, 3));
            listSVRowGroups.Add(new SetVoltagesDialog.RowGroup(5, 7));

            // The using block disposes the dialog after ShowDialog returns. Only DialogResult.OK
            // counts as accepting the edit.
            using (var form = new SetVoltagesDialog(labelRow, dNewVal, dOldVal, baseList, m_cixKbRatedTests, listSVRowGroups, dMin, dMax)) {
                form.StartPosition = FormStartPosition.CenterParent;
                bResult = (DialogResult.OK == form.ShowDialog(this));
            }
            return bResult;
        }

        #endregion cell change code

        #region kb-results code

        /// <summary>
        /// The output text is passed straight to KbUpdateRatings. eKBType and oTag are not read.
        /// </summary>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag) {
            KbUpdateRatings(sOutput);
        }

        /// <summary>
        /// Has no body, so calling it does nothing on this panel.
        /// </summary>
        public void KbRun() {

        }
        #endregion kb-results code code

        #region utility methods

        /// <summary>
        /// Returns false and shows one error message if any selected test has no requested kV or a
        /// requested kV of zero.
        /// </summary>
        private bool ValidateRows() {
            bool bResult = true;
            List<int> cInvalidRows = new List<int>();

            foreach (var i in grid1.SelectedRows) {
                int iModelRow = GridRowToTestRow(i);
                // GetOverallTest is called for each row, so each panel type validates its own test
                // list.
                var aTest = GetOverallTest()[iModelRow];
                // Double.MinValue means not set. Zero is also refused as a requested test voltage.
                if (aTest.RequestedTestkV == double.MinValue || aTest.RequestedTestkV == 0) {
                    bResult = false;
                    cInvalidRows.Add(i);
                }
            }

            if (false == bResult) {

                string sMessage = string.Empty;
                // One bad row gives a message with its display label. Several bad rows give a
                // comma-separated list of labels.
                if (cInvalidRows.Count == 1) {
                    sMessage = string.Format(SR.TestPlanOverall_OneInvalid, GetLabelRowNumber(cInvalidRows[0]));
                } else if (cInvalidRows.Count > 1) {
                    StringBuilder oBuilder = new StringBuilder();
                    foreach (var iGridRow in cInvalidRows) {
                        oBuilder.Append(GetLabelRowNumber(iGridRow).ToString()).Append(", ");
                    }
                    // Drops the trailing ", ". For example, rows labelled 1 and 3 give "1, 3".
                    oBuilder.Length = oBuilder.Length - 2;
                    sMessage = string.Format(SR.TestPlanOverall_MultipleInvalid, oBuilder.ToString());
                }
                // The caption comes from the SR resource set of the CysaRo.LocalizedStrings
                // namespace, not from this panel's SR.
                MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bResult;
        }

        /// <summary>
        /// Used in identifying error rows strictly in grid1.
        /// </summary>
        /// <param name="iGridRow"></param>
        /// <returns></returns>
        private int GetLabelRowNumber(int iGridRow) {
            // Returns -1 for grid rows that are not selectable, such as calculated, hidden or
            // header rows.
            int iResult = -1;
            // The map is null before the first grid resync, and every row then gives -1.
            if (m_iSelectableDisplayRowToGridRowMapping != null) {
                // Linear search in which the slot index is the display label. Slot 0 is always -1,
                // so the search only matches from slot 1 up.
                for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++) {
                    if (m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow) {
                        iResult = i;
                        break;
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// Gets the display row numbers of the selected grid rows.
        /// </summary>
        /// <returns></returns>
        private List<int> GridRowToDisplayRow() {
            // Labels keep the order of grid1.SelectedRows, matching the test indices from
            // GetSelectedRowsForTest that go to the sequencer.
            var result = new List<int>();
            foreach (var i in grid1.SelectedRows) {
                result.Add(GetLabelRowNumber(i));
            }
            return result;
        }

        /// <summary>
        /// Maps a grid row to its test index, skipping the separator rows.
        /// </summary>
        /// <param name="iGridRow"></param>
        /// <returns></returns>
        private int GridRowToTestRow(int iGridRow) {
            int iResult = 0;
            // Subtracts RFIRST and then one more for each separator row above (7, 12, 22). For
            // example, grid 3 gives 0, grid 8 gives 4, grid 13 gives 8 and grid 23 gives 17.
            if (iGridRow < ROW5) {
                // Section 1A, grid rows 3 to 6, gives indices 0 to 3. For example, row 6 gives 3.
                iResult = iGridRow - RFIRST;
            } else if (iGridRow >= ROW5 && iGridRow < ROW9) {
                iResult = iGridRow - RFIRST - 1;
            } else if (iGridRow >= ROW9 && iGridRow < ROW18) {
                iResult = iGridRow - RFIRST - 2;
            } else if (iGridRow >= ROW18) {
                iResult = iGridRow - RFIRST - 3;
            }
            return iResult;
        }

        /// <summary>
        /// Returns the group holding the given grid row, or null.
        /// </summary>
        /// <param name="iIdx"></param>
        /// <returns></returns>
        private List<int> FindGrouping(int iIdx) {
            // Returns the first group that holds the row; as built, a row is in at most one group.
            foreach (var cGroup in m_cGroups) {
                // Groups hold grid row numbers, so callers must pass grid rows, not test indices.
                if (cGroup.Contains(iIdx)) {
                    return cGroup;
                }
            }
            return null;
        }

        /// <summary>
        /// Not for overridding.
        /// </summary>
        /// <returns></returns>
        private int[] GetSelectedRowsForTest() {

            // Test indices come in the same order as grid1.SelectedRows.
            int[] iIdxArray = new int[grid1.SelectedRows.Count];

            // Each element is converted independently. Position j matches position j of the label
            // list and of the device IDs taken in RunButton_Clicked.
            for (int j = 0; j < grid1.SelectedRows.Count; j++) {
                iIdxArray[j] = GridRowToTestRow(grid1.SelectedRows[j]);
            }

            return iIdxArray;
        }

        /// <summary>
        /// Hides the rows not used by the current winding configuration and builds the list of displayed tests.
        /// </summary>
        /// <param name="ePhaseConfiguration"></param>
        private void InitHiddenState(
            EPhaseConfiguration ePhaseConfiguration,
            ref List<int> ixTestsToDisplay
        ) {
            // Cleared first so that repeated resyncs do not append indices twice.
            ixTestsToDisplay.Clear();

            // BeginUpdate is paired with the EndUpdate at the end. No case of the switch returns
            // early, so the two always match.
            grid1.BeginUpdate();

            // Show all rows first.
            grid1.SetRowHidden(RFIRST, MAXROWNUM, false);

            // Map current model windings to configuration.

            var config = MapWindingDetailsToPhaseConfiguration();
            // The layout comes from the nameplate winding subtypes through
            // MapWindingDetailsToPhaseConfiguration.
            switch (config) {
                case EPhaseConfiguration.TWO_WINDING_TRANSFORMER_LG:
                case EPhaseConfiguration.TWO_WINDING_TRANSFORMER_LL:
                case EPhaseConfiguration.AUTO_TRANSFORMER_LG:
                case EPhaseConfiguration.AUTO_TRANSFORMER_LL:
                case EPhaseConfiguration.TWO_WINDING_WYE_AUTOTRANSFORMER_COMMON:
                    // Hides grid rows 13..31 and leaves rows 3..12, which hold test indices 0..7.
                    grid1.SetRowHidden(RSECTIONV1START, MAXROWNUM, true);
                    // Indices 0 to 7 are grid rows 3 to 6 and 8 to 11 under GridRowToTestRow.
                    BuildTestIndicesList(ref ixTestsToDisplay, INTERNAL_CONNECTED_FIRST_IDX, INTERNAL_CONNECTED_LAST_IDX);
                    break;
                case EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LG:
                case EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_LL:
                    // Only grid row 3 (test index 0) stays visible.
                    grid1.SetRowHidden(RTESTROW2, MAXROWNUM, true);
                    // Only index 0 is listed, so the row loop binds grid row 3 alone and labels it
                    // 1.
                    BuildTestIndicesList(ref ixTestsToDisplay, HVLV_GROUNDED_FIRST_IDX, HVLV_GROUNDED_LAST_IDX);
                    break;
                // Undefined phase configuration
                case EPhaseConfiguration.UNKNOWN:
                case EPhaseConfiguration.TWO_WINDING_TRANSFORMER_B_SERIES_HVLV:
                    // Nothing is shown and the list stays empty, so the resync loop binds no row
                    // and m_cTestAtLineNumber stays empty.
                    grid1.SetRowHidden(RFIRST, MAXROWNUM, true);
                    break;
                default:
                    // All rows stay visible but the list is empty, so no row gets bindings.
                    m_oLog.Error("OverallPanel.InitHiddenState - unknown EPhaseConfiguration enum");
                    break;
            }

            // Repainting resumes only once both the hidden rows and the index list are final.
            grid1.EndUpdate();
        }

        /// <summary>
        /// The first table entry matching both the HV and LV subtypes wins. Any pair not in the
        /// table falls back to TWO_WINDING_TRANSFORMER_LG, which shows all eight upper tests.
        /// </summary>
        private EPhaseConfiguration MapWindingDetailsToPhaseConfiguration() {
            // Throws InvalidCastException if the nameplate is not a TransformerNameplate.
            TransformerNameplate theNameplate = (TransformerNameplate)(m_oModel.Nameplate);
            // The table has 39 entries: 15 pairs with a single-phase HV type give B_SERIES_LG, 15
            // with a single-phase LV type give B_SERIES_LL, and 9 with both give B_SERIES_HVLV.
            // For example, HV DELTA with LV SINGLE_PHASE maps to B_SERIES_LL.
            for (int i = 0; i < m_cWindingMappings.Length; i++) {
                if (theNameplate.HVWindingDetails.WindingSubType == m_cWindingMappings[i].HVWindingSubType && theNameplate.LVWindingDetails.WindingSubType == m_cWindingMappings[i].LVWindingSubType) {
                    return m_cWindingMappings[i].PhaseConfiguration;
                }
            }
            // Example: HV DELTA with LV WYE is not in the table, ends here, and shows grid rows 3
            // to 12.
            return EPhaseConfiguration.TWO_WINDING_TRANSFORMER_LG;
        }

        /// <summary>
        /// Both bounds are inclusive, so equal bounds add a single index.
        /// </summary>
        private void BuildTestIndicesList(ref List<int> ixTestsToDisplay, int iFirstIdx, int iLastIdx) {
            // Appends to the existing list without clearing it. InitHiddenState clears it first.
            for (int i = iFirstIdx; i <= iLastIdx; i++) {
                ixTestsToDisplay.Add(i);
            }
        }

        /// <summary>
        /// Both lists are indexed by the same test index, which the row loop, ValidateRows and the
        /// run all rely on.
        /// </summary>
        private List<DryTypeOverallTest> GetOverallTest() {
            // Overall and Tipup panels read separate test lists from the model.
            return EDryTypeOverall.Overall == m_eOverallType ? m_oModel.GetDryTypeOverallTestList() : m_oModel.GetDryTypeTipupTestList();
        }

        /// <summary>
        /// Hides the header row & column and sets up the grid behaviour.
        /// </summary>
        private void InitializeGrid() {
            // Row 0 and column 0 below are the grid's header row and header column.
            grid1.BeginUpdate();

            // Hide headers.
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            // InitializeComponent runs first and sets this to false; this line overrides it.
            grid1.UseNewLayoutApproach = true;

            // The two header rows stay in place while scrolling.
            grid1.Rows.FrozenCount = 2;

            // Sections below grid row 12 start hidden until a resync chooses the layout.
            grid1.SetRowHidden(RSECTIONV1START, MAXROWNUM, true);

            // Multiple selection lets one run cover several rows. grid1_SelectionChanged then
            // trims the selection to one lead setup.
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            grid1.HeaderRowCount = 2;
            grid1.FooterRowCount = 4;

            // Passes true for the Tipup panel. Ratings columns start at column 15 under header row
            // 2.
            ConfigureRatingsColumns(grid1, RHDR2, CESFIRST, m_eOverallType == EDryTypeOverall.Tipup);
            ConfigureInlineNotesCells(grid1, CNOTESHDR);

            grid1.EndUpdate(false);
        }

        /// <summary>
        /// Fills in the contents for the various cells which are static (non data bound). So it's the column heading &
        /// row number entities.
        /// </summary>
        private void InitializeGridLiterals() {

            // Header (Rows 1)
            grid1[RHDO1 + 1, CCONN + 0].Text = SR.TestPlanOverall_Setup;
            // RHDO1 + 1 is grid row 1 (the banners) and RHDO2 - 1 is grid row 2 (the column
            // headings).
            grid1[RHDO1 + 1, CRSLT + 0].Text = SR.TestPlanOverall_Results;

            // Header (Rows 2)
            grid1[RHDO2 - 1, CNUMS + 0].Text = SR.TestPlanOverall_Num;
            // Row 2 headings, one per setup and result column. The tip-up heading is set here even
            // when that column is hidden.
            grid1[RHDO2 - 1, CHVHK + 0].Text = SR.TestPlanOverall_H1H2H3;
            grid1[RHDO2 - 1, CLVRD + 0].Text = SR.TestPlanOverall_L1L2L3;
            grid1[RHDO2 - 1, CLVRD + 0].TextColor = SystemColors.WindowText;

            grid1[RHDO2 - 1, CMEAS + 0].Text = SR.TestPlanOverall_Measure;
            grid1[RHDO2 - 1, CTSTV + 0].Text = SR.Common_TestkV;
            grid1[RHDO2 - 1, CVOLT + 0].Text = SR.TestPlanOverall_TestV;
            grid1[RHDO2 - 1, CAMPS + 0].Text = SR.TestPlanOverall_Amps;
            grid1[RHDO2 - 1, CWATS + 0].Text = SR.TestPlanOverall_Watts;
            grid1[RHDO2 - 1, CPPFM + 0].Text = SR.TestPlanOverall_PctPFMeasured;
            grid1[RHDO2 - 1, CCAPT + 0].Text = SR.TestPlanOverall_Capacitance;
            grid1[RHDO2 - 1, CPFTIP + 0].Text = SR.TestPlanOverall_PFTipup;

            // Configuration #s 
            FillRowNumbers(grid1, RFIRST + 0, CNUMS + 0, 1, 4);      // set rows to 1..4

            // HV configuration
            // 1A
            grid1[RFIRST + 0, CWNDH + 0].Text = SR.TestPlanOverall_H1H2H3;
            // Lead texts go only in the first row of each block. The designer covers rows 3 to 5
            // of columns 3 and 4, so each text spans its block.
            grid1[RFIRST + 0, CWNBC + 0].Text = SR.TestPlanOverall_L1L2L3;
            // Written into column 3 of grid row 6, which the designer covers across columns 3 and
            // 4.
            grid1[ROW4, CWNDH + 0].Text = SR.TestPlanOverall_T1MinusT2(1, 2);
            string[] cMeasuredH = new string[] {
                SR.TestPlanOverall_CHCHL, SR.TestPlanOverall_CH, SR.TestPlanOverall_CHLUST, SR.TestPlanOverall_CHL };
            // The labels fill consecutive grid rows starting at RFIRST, one per test including the
            // calculated row.
            FillTestMeasurementLabels(grid1, RFIRST, CMEAS, cMeasuredH);

            // LV configuration
            // 1B
            FillRowNumbers(grid1, ROW5, CNUMS + 0, 5, 8);     // set rows to 5..8
            // Section 1B puts the two lead texts the other way round from 1A.
            grid1[ROW5, CWNDH + 0].Text = SR.TestPlanOverall_L1L2L3;
            grid1[ROW5, CWNBC + 0].Text = SR.TestPlanOverall_H1H2H3;
            // The calculated row of 1B refers to display numbers 5 and 6, which match only when
            // all eight upper tests are displayed in order.
            grid1[ROW8, CWNDH + 0].Text = SR.TestPlanOverall_T1MinusT2(5, 6);

            // Four labels for grid rows 8 to 11, including the calculated row.
            string[] cMeasuredL = new string[] {
                SR.TestPlanOverall_CLCHL, SR.TestPlanOverall_CL, SR.TestPlanOverall_CHLUST, SR.TestPlanOverall_CHL };
            FillTestMeasurementLabels(grid1, ROW5, CMEAS, cMeasuredL);

            // 2A
            FillRowNumbers(grid1, ROW9, CNUMS + 0, 9, 17);     // set rows to 9...17

            // Each block of three rows names one phase against the other two, using the phase
            // designations from the session preferences.
            grid1[ROW9, CHVHT + 0].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseA_Designation);
            // Each phase block holds three rows, so the texts are written at ROW9, ROW12 and
            // ROW15, the first row of each block.
            grid1[ROW9, CLOVTRED + 0].Text = SR.TestPlanOverall_L1L2L3;
            grid1[ROW9, CLOVTBLUE + 0].Text = string.Format(SR.TestPlanOverall_HVPhasesBlue, Dta.SessionPreferences.PhaseB_Designation, Dta.SessionPreferences.PhaseC_Designation);

            // Phase B against A and C, and then phase C against A and B below.
            grid1[ROW12, CHVHT + 0].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseB_Designation);
            grid1[ROW12, CLOVTRED + 0].Text = SR.TestPlanOverall_L1L2L3;
            grid1[ROW12, CLOVTBLUE + 0].Text = string.Format(SR.TestPlanOverall_HVPhasesBlue, Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseC_Designation);

            grid1[ROW15, CHVHT + 0].Text = string.Format(SR.TestPlanOverall_HVPhase, Dta.SessionPreferences.PhaseC_Designation);
            grid1[ROW15, CLOVTRED + 0].Text = SR.TestPlanOverall_L1L2L3;
            grid1[ROW15, CLOVTBLUE + 0].Text = string.Format(SR.TestPlanOverall_HVPhasesBlue, Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseB_Designation);

            string[] cMeasurefHV = new string[] {
                SR.TestPlanOverall_CHCHL, SR.TestPlanOverall_CH, SR.TestPlanOverall_CHL };
            // The same three labels repeat for each phase block of 2A: rows 13 to 15, 16 to 18 and
            // 19 to 21.
            FillTestMeasurementLabels(grid1, ROW9, CMEAS, cMeasurefHV);
            FillTestMeasurementLabels(grid1, ROW12, CMEAS, cMeasurefHV);
            FillTestMeasurementLabels(grid1, ROW15, CMEAS, cMeasurefHV);

            // 2B
            FillRowNumbers(grid1, ROW18, CNUMS + 0, 18, 26);    // set rows to 18...26
            // Section 2B mirrors 2A, with LV phase texts and H1+H2+H3 in the red column.
            grid1[ROW18, CHVHT + 0].Text = string.Format(SR.TestPlanOverall_LVPhase, Dta.SessionPreferences.PhaseA_Designation);
            grid1[ROW18, CLOVTRED + 0].Text = SR.TestPlanOverall_H1H2H3;
            grid1[ROW18, CLOVTBLUE + 0].Text = string.Format(SR.TestPlanOverall_LVPhasesBlue, Dta.SessionPreferences.PhaseB_Designation, Dta.SessionPreferences.PhaseC_Designation);

            grid1[ROW21, CHVHT + 0].Text = string.Format(SR.TestPlanOverall_LVPhase, Dta.SessionPreferences.PhaseB_Designation);
            grid1[ROW21, CLOVTRED + 0].Text = SR.TestPlanOverall_H1H2H3;
            grid1[ROW21, CLOVTBLUE + 0].Text = string.Format(SR.TestPlanOverall_LVPhasesBlue, Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseC_Designation);

            grid1[ROW24, CHVHT + 0].Text = string.Format(SR.TestPlanOverall_LVPhase, Dta.SessionPreferences.PhaseC_Designation);
            grid1[ROW24, CLOVTRED + 0].Text = SR.TestPlanOverall_H1H2H3;
            grid1[ROW24, CLOVTBLUE + 0].Text = string.Format(SR.TestPlanOverall_LVPhasesBlue, Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseB_Designation);

            string[] cMeasuredLov = new string[] {
                SR.TestPlanOverall_CLCHL, SR.TestPlanOverall_CL, SR.TestPlanOverall_CHL };
            FillTestMeasurementLabels(grid1, ROW18, CMEAS, cMeasuredLov);
            FillTestMeasurementLabels(grid1, ROW21, CMEAS, cMeasuredLov);
            FillTestMeasurementLabels(grid1, ROW24, CMEAS, cMeasuredLov);

            // The expert-system banner starts at column 15 of row 1, where the designer covers
            // columns 15 to 18.
            InitExpertSectionHeaderLiterals(RHDO1 + 1, CESFIRST, grid1, false);
            // The notes banner sits on row 1 at column 20, covered across columns 20 and 21.
            InitNoteHeaderLiteral(RHDO1 + 1, CNOTESHDR, grid1);
        }

        /// <summary>
        /// Builds the lead connections for test rows 1...8 according to the tester configuration.
        /// </summary>
        public Dictionary<string, string[]> OverallTestConnections(EHVMode eHVMode) {
            // Returns a new dictionary on each call. ResyncGridToModel stores it in
            // m_oConnections.
            Dictionary<string, string[]> cTests = new Dictionary<string, string[]>();
            string[] cTestSetup = null;
            int i;
            // In EIGHT mode every test uses the same pair, so both sections can be selected
            // together. In SIX and FOUR modes rows 5..8 reverse the pair of rows 1..4, so the
            // selection handler keeps the two sections apart.
            switch (eHVMode) { // based on tester
                // Eight keys, each with its own two-element array holding the same pair.
                case EHVMode.EIGHT:
                    for (i = 1; i <= 8; i++) {
                        cTestSetup = new string[2];
                        cTestSetup[0] = "HV1";
                        cTestSetup[1] = "HV2";
                        cTests.Add(i.ToString(), cTestSetup);
                    }
                    break;
                // Keys "1" to "4" get [HV1, M1], and keys "5" to "8" get the pair the other way
                // round.
                case EHVMode.SIX:
                    for (i = 1; i <= 4; i++) {
                        cTestSetup = new string[2];
                        cTestSetup[0] = "HV1";
                        cTestSetup[1] = "M1";
                        cTests.Add(i.ToString(), cTestSetup);
                    }
                    for (i = 5; i <= 8; i++) {
                        cTestSetup = new string[2];
                        cTestSetup[0] = "M1";
                        cTestSetup[1] = "HV1";
                        cTests.Add(i.ToString(), cTestSetup);
                    }
                    break;
                // Same split as SIX mode, using the HV and Red leads.
                case EHVMode.FOUR:
                    for (i = 1; i <= 4; i++) { // second 4 are reversed
                        cTestSetup = new string[2];
                        cTestSetup[0] = "HV";
                        cTestSetup[1] = "Red";
                        cTests.Add(i.ToString(), cTestSetup);
                    }
                    for (i = 5; i <= 8; i++) {
                        cTestSetup = new string[2];
                        cTestSetup[0] = "Red";
                        cTestSetup[1] = "HV";
                        cTests.Add(i.ToString(), cTestSetup);
                    }
                    break;
            }
            // Keys are "1".."8" and each value is [hook lead, red lead]. Any other mode returns an
            // empty dictionary.
            return cTests;
        }

        /// <summary>
        /// Reached through KbProcessResults with raw expert-system text. It relies on
        /// m_cTestAtLineNumber from the last grid resync.
        /// </summary>
        private void KbUpdateRatings(string sKbOutput) {

            // Empty output clears the readouts form and leaves the stored ratings as they are.
            if (String.IsNullOrWhiteSpace(sKbOutput)) {
                DtaDispatcher.KbReadoutsForm.Clear();
                return;
            }

            // Each parsed item carries a LineNumber, Rating, Message and an Ignore flag, all of
            // which are used below.
            var listKbOutputs = KbOutputInfo.CrackStandardOutput(sKbOutput);
            // Every displayed test is reset to E1_GOOD with an empty message, so a test missing
            // from the new output reads as good.
            foreach (var kvp in m_cTestAtLineNumber) {

                // Reset ratings before the new ones are assigned.
                kvp.Value.ExpertSystemRating = ETestRatings.E1_GOOD;
                kvp.Value.ExpertSystemMessage = string.Empty;
            }

            // set ratings
            foreach (var oKbOutputItem in listKbOutputs) {
                // Display numbers are assigned 1, 2, 3… with no gaps, so the keys run from 1 to
                // Count and this check bounds LineNumber from above.
                if (m_cTestAtLineNumber.Count >= oKbOutputItem.LineNumber) {
                    // Example: with eight tests displayed the keys are 1 to 8, and an item with
                    // LineNumber 9 fails the check and is left unassigned.
                    OverallTest test = m_cTestAtLineNumber[oKbOutputItem.LineNumber];

                    test.ExpertSystemRating = oKbOutputItem.Rating;
                    test.ExpertSystemMessage = oKbOutputItem.Message;

                    // A test marked by the tester still takes the new rating, but its entry is
                    // flagged Ignore in the readouts.
                    if (test.TesterRating == ETestRatings.MARKED) {
                        oKbOutputItem.Ignore = true;
                    }
                }
            }

            // report ratings
            DtaDispatcher.KbReadoutsForm.AddAllEntries(listKbOutputs, false);

            // Don't allow repeated AddAllEntries to reenter and update ratings.
            SFRA6DataModel.kb.KbRunner.Enabled = false;

            // After running kb and updating ratings, reload OverallTest model data
            List<int> listSelectedRows = grid1.SelectedRows;
            // KbRunner stays disabled across the model refresh and the reselection of the
            // previously selected rows, so these cannot start another KB pass.
            NotifyModelChanged(true);
            // The rows are reselected by grid number from the list taken before the model refresh.
            for (int i = 0; i < listSelectedRows.Count; i++) {
                grid1.SelectRow(listSelectedRows[i]);
            }
            // KB runs are enabled again only after the reselection has finished.
            SFRA6DataModel.kb.KbRunner.Enabled = true;

        }

        /// <summary>
        /// Callback for F2 handler.
        /// </summary>
        public override void F2RunTest() {
            // The dialog receives the selectable map, the last display number and the groups. OK
            // goes through the same path as the Run button, including validation.
            var form = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);
            // The dialog gets grid1 so it can select rows directly, and the selectable map and
            // groups so it can apply the same rules as the grid.
            if (form.ShowDialog() == DialogResult.OK) {
                // RunButton_Clicked does not read its sender or arguments, so passing null is
                // harmless.
                RunButton_Clicked(null, null);
            }
        }

        #endregion utility methods

        #region designer

        protected override void Dispose(bool disposing) {
            // Disposing components also disposes imageList1, which was created in that container.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid rows 7, 12 and 22 are styled Invisible here. The code relies on exactly these rows
        /// being the separators.
        /// </summary>
        private void InitializeComponent() {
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
            GridRangeStyle gridRangeStyle69 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle70 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle71 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle72 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle73 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle74 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle75 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle76 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle77 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle78 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle79 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle80 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle81 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle82 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle83 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle84 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle85 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle86 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle87 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle88 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle89 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle90 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle91 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle92 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle93 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle94 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle95 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle96 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle97 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle98 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle99 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle100 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle101 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle102 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle103 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle104 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle105 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle106 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle107 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle108 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle109 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle110 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle111 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle112 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle113 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle114 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle115 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle116 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle117 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle118 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle119 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle120 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle121 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle122 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle123 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle124 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle125 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle126 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle127 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle128 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle129 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle130 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle131 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle132 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle133 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle134 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle135 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle136 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle137 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle138 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle139 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle140 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle141 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle142 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle143 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle144 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle145 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle146 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle147 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle148 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle149 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle150 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle151 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle152 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle153 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle154 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle155 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle156 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle157 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle158 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle159 = new GridRangeStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DryTypeOverallPanel));
            this.grid1 = new BoundGrid();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
            this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.DoNothing;
            this.grid1.ColCount = 21;
            this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 23),
                new GridColWidth(1, 22),
                new GridColWidth(2, 27),
                new GridColWidth(3, 75),
                new GridColWidth(4, 78),
                new GridColWidth(5, 80),
                new GridColWidth(6, 67),
                new GridColWidth(7, 5),
                new GridColWidth(8, 62),
                new GridColWidth(9, 69),
                new GridColWidth(10, 59),
                new GridColWidth(11, 49),
                new GridColWidth(12, 82),
                new GridColWidth(13, 54),
                new GridColWidth(14, 5),
                new GridColWidth(15, 79),
                new GridColWidth(16, 24),
                new GridColWidth(17, 94),
                new GridColWidth(18, 27),
                new GridColWidth(19, 5),
                new GridColWidth(20, 68),
                new GridColWidth(21, 21)});
            this.grid1.CoveredRanges.AddRange(new GridRangeInfo[] {
                GridRangeInfo.Cells(1, 20, 1, 21),
                GridRangeInfo.Cells(13, 3, 15, 3),
                GridRangeInfo.Cells(2, 15, 2, 16),
                GridRangeInfo.Cells(3, 3, 5, 3),
                GridRangeInfo.Cells(8, 3, 10, 3),
                GridRangeInfo.Cells(3, 4, 5, 4),
                GridRangeInfo.Cells(8, 4, 10, 4),
                GridRangeInfo.Cells(13, 4, 15, 4),
                GridRangeInfo.Cells(16, 3, 18, 3),
                GridRangeInfo.Cells(19, 3, 21, 3),
                GridRangeInfo.Cells(16, 4, 18, 4),
                GridRangeInfo.Cells(19, 4, 21, 4),
                GridRangeInfo.Cells(23, 3, 25, 3),
                GridRangeInfo.Cells(23, 4, 25, 4),
                GridRangeInfo.Cells(26, 3, 28, 3),
                GridRangeInfo.Cells(26, 4, 28, 4),
                GridRangeInfo.Cells(29, 3, 31, 3),
                GridRangeInfo.Cells(29, 4, 31, 4),
                GridRangeInfo.Cells(1, 15, 1, 18),
                GridRangeInfo.Cells(2, 17, 2, 18),
                GridRangeInfo.Cells(1, 8, 1, 13),
                GridRangeInfo.Cells(1, 2, 1, 6),
                GridRangeInfo.Cells(6, 3, 6, 4),
                GridRangeInfo.Cells(11, 3, 11, 4)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(0, 70);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = GridRangeInfo.Col(2);
            gridRangeStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle2.Range = GridRangeInfo.Col(7);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = GridRangeInfo.Col(12);
            gridRangeStyle3.StyleInfo.Text = "";
            gridRangeStyle4.Range = GridRangeInfo.Col(14);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = GridRangeInfo.Cols(18, 19);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = GridRangeInfo.Cells(1, 1, 6, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = GridRangeInfo.Cell(1, 2);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Connections";
            gridRangeStyle8.Range = GridRangeInfo.Cell(1, 6);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Inputs";
            gridRangeStyle9.Range = GridRangeInfo.Cells(1, 8, 1, 9);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Test Results";
            gridRangeStyle10.Range = GridRangeInfo.Cell(1, 15);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Ratings";
            gridRangeStyle11.Range = GridRangeInfo.Cell(1, 20);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Notes";
            gridRangeStyle12.Range = GridRangeInfo.Row(2);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "#";
            gridRangeStyle14.Range = GridRangeInfo.Cell(2, 3);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle14.StyleInfo.Text = "$High Voltage Hook";
            gridRangeStyle15.Range = GridRangeInfo.Cell(2, 4);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle15.StyleInfo.Text = "$Low Voltage Red";
            gridRangeStyle15.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle16.Range = GridRangeInfo.Cell(2, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "$Measure";
            gridRangeStyle17.Range = GridRangeInfo.Cell(2, 6);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Test kV";
            gridRangeStyle18.Range = GridRangeInfo.Cell(2, 7);
            gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.Range = GridRangeInfo.Cell(2, 8);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "$Test kV";
            gridRangeStyle20.Range = GridRangeInfo.Cell(2, 9);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$mA";
            gridRangeStyle21.Range = GridRangeInfo.Cell(2, 10);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Watts";
            gridRangeStyle22.Range = GridRangeInfo.Cell(2, 11);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "%PF Meas.";
            gridRangeStyle23.Range = GridRangeInfo.Cell(2, 12);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle24.Range = GridRangeInfo.Cell(2, 13);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$%PF TipUp";
            gridRangeStyle25.Range = GridRangeInfo.Cell(2, 14);
            gridRangeStyle25.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle26.Range = GridRangeInfo.Cell(2, 15);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Expert System";
            gridRangeStyle27.Range = GridRangeInfo.Cell(2, 17);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Tester ";
            gridRangeStyle28.Range = GridRangeInfo.Cell(2, 19);
            gridRangeStyle28.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle29.Range = GridRangeInfo.Cell(2, 20);
            gridRangeStyle29.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle29.StyleInfo.Text = "";
            gridRangeStyle30.Range = GridRangeInfo.Cell(2, 21);
            gridRangeStyle30.StyleInfo.Text = "";
            gridRangeStyle31.Range = GridRangeInfo.Cell(3, 2);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.CellAppearance = GridCellAppearance.Flat;
            gridRangeStyle31.StyleInfo.CellType = "Static";
            gridRangeStyle31.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle31.StyleInfo.Text = "1";
            gridRangeStyle32.Range = GridRangeInfo.Cell(3, 3);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridRangeStyle32.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle32.StyleInfo.Text = "H1+H2+H3";
            gridRangeStyle33.Range = GridRangeInfo.Cell(3, 4);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle33.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle33.StyleInfo.Text = "L1+L2+L3";
            gridRangeStyle34.Range = GridRangeInfo.Cell(3, 5);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle34.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle34.StyleInfo.Text = "CH + CHL";
            gridRangeStyle35.Range = GridRangeInfo.Cells(3, 6, 3, 7);
            gridRangeStyle35.StyleInfo.ImageList = null;
            gridRangeStyle36.Range = GridRangeInfo.Cells(3, 8, 6, 8);
            gridRangeStyle36.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle36.StyleInfo.ImageList = null;
            gridRangeStyle37.Range = GridRangeInfo.Cells(3, 9, 6, 9);
            gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle38.Range = GridRangeInfo.Cells(3, 10, 6, 11);
            gridRangeStyle38.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle38.StyleInfo.ImageList = null;
            gridRangeStyle39.Range = GridRangeInfo.Cells(3, 12, 6, 12);
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle40.Range = GridRangeInfo.Cells(3, 13, 6, 13);
            gridRangeStyle40.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle40.StyleInfo.ImageList = null;
            gridRangeStyle41.Range = GridRangeInfo.Cells(3, 14, 16, 14);
            gridRangeStyle41.StyleInfo.ImageList = null;
            gridRangeStyle42.Range = GridRangeInfo.Cells(3, 15, 6, 15);
            gridRangeStyle42.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.StyleInfo.ImageList = null;
            gridRangeStyle43.Range = GridRangeInfo.Cells(3, 16, 31, 17);
            gridRangeStyle43.StyleInfo.ImageList = null;
            gridRangeStyle44.Range = GridRangeInfo.Cell(3, 20);
            gridRangeStyle44.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle44.StyleInfo.CellType = "TextBox";
            gridRangeStyle44.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle44.StyleInfo.Text = "Lorus Ep";
            gridRangeStyle45.Range = GridRangeInfo.Cell(4, 2);
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle45.StyleInfo.Text = "2";
            gridRangeStyle46.Range = GridRangeInfo.Cell(4, 3);
            gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridRangeStyle46.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, GridBorderWeight.Thin);
            gridRangeStyle46.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, GridBorderWeight.Thin);
            gridRangeStyle46.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridRangeStyle46.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle46.StyleInfo.Text = "";
            gridRangeStyle47.Range = GridRangeInfo.Cells(4, 4, 6, 4);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle47.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle48.Range = GridRangeInfo.Cell(4, 5);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle48.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle48.StyleInfo.Text = "CH";
            gridRangeStyle49.Range = GridRangeInfo.Cells(4, 6, 5, 6);
            gridRangeStyle49.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle49.StyleInfo.ImageList = null;
            gridRangeStyle50.Range = GridRangeInfo.Cells(4, 7, 16, 7);
            gridRangeStyle50.StyleInfo.ImageList = null;
            gridRangeStyle51.Range = GridRangeInfo.Cells(4, 20, 5, 20);
            gridRangeStyle51.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle51.StyleInfo.CellType = "TextBox";
            gridRangeStyle51.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle51.StyleInfo.Text = "";
            gridRangeStyle52.Range = GridRangeInfo.Cell(5, 2);
            gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle52.StyleInfo.Text = "3";
            gridRangeStyle53.Range = GridRangeInfo.Cell(5, 3);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridRangeStyle54.Range = GridRangeInfo.Cell(5, 5);
            gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle54.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle54.StyleInfo.Text = "CHL(Measured)";
            gridRangeStyle55.Range = GridRangeInfo.Cell(6, 2);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle55.StyleInfo.Text = "4";
            gridRangeStyle56.Range = GridRangeInfo.Cell(6, 3);
            gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle56.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle56.StyleInfo.Text = "1  - 2";
            gridRangeStyle57.Range = GridRangeInfo.Cell(6, 5);
            gridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle57.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle57.StyleInfo.Text = "CHL";
            gridRangeStyle58.Range = GridRangeInfo.Cell(6, 6);
            gridRangeStyle58.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle58.StyleInfo.ImageList = null;
            gridRangeStyle59.Range = GridRangeInfo.Row(7);
            gridRangeStyle59.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle60.Range = GridRangeInfo.Cells(7, 6, 7, 8);
            gridRangeStyle60.StyleInfo.ImageList = null;
            gridRangeStyle61.Range = GridRangeInfo.Cells(7, 10, 7, 11);
            gridRangeStyle61.StyleInfo.ImageList = null;
            gridRangeStyle62.Range = GridRangeInfo.Cells(7, 13, 7, 17);
            gridRangeStyle62.StyleInfo.ImageList = null;
            gridRangeStyle63.Range = GridRangeInfo.Cell(7, 20);
            gridRangeStyle63.StyleInfo.BaseStyle = "";
            gridRangeStyle64.Range = GridRangeInfo.Cells(8, 1, 11, 1);
            gridRangeStyle64.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle65.Range = GridRangeInfo.Cell(8, 2);
            gridRangeStyle65.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle65.StyleInfo.Text = "5";
            gridRangeStyle66.Range = GridRangeInfo.Cell(8, 3);
            gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle66.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridRangeStyle66.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle66.StyleInfo.Text = "L1+L2+l3";
            gridRangeStyle67.Range = GridRangeInfo.Cell(8, 4);
            gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle67.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle67.StyleInfo.Text = "H1+H2+H3";
            gridRangeStyle68.Range = GridRangeInfo.Cell(8, 5);
            gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle68.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle68.StyleInfo.Text = "CL + CHL";
            gridRangeStyle69.Range = GridRangeInfo.Cells(8, 6, 8, 7);
            gridRangeStyle69.StyleInfo.ImageList = null;
            gridRangeStyle70.Range = GridRangeInfo.Cells(8, 8, 11, 8);
            gridRangeStyle70.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle70.StyleInfo.ImageList = null;
            gridRangeStyle71.Range = GridRangeInfo.Cells(8, 9, 11, 9);
            gridRangeStyle71.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle72.Range = GridRangeInfo.Cells(8, 10, 11, 11);
            gridRangeStyle72.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle72.StyleInfo.ImageList = null;
            gridRangeStyle73.Range = GridRangeInfo.Cells(8, 12, 11, 12);
            gridRangeStyle73.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle74.Range = GridRangeInfo.Cells(8, 13, 11, 13);
            gridRangeStyle74.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle74.StyleInfo.ImageList = null;
            gridRangeStyle75.Range = GridRangeInfo.Cells(8, 15, 11, 15);
            gridRangeStyle75.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle75.StyleInfo.ImageList = null;
            gridRangeStyle76.Range = GridRangeInfo.Cell(8, 20);
            gridRangeStyle76.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle76.StyleInfo.CellType = "TextBox";
            gridRangeStyle76.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle76.StyleInfo.Text = "Jane Roe";
            gridRangeStyle77.Range = GridRangeInfo.Cell(9, 2);
            gridRangeStyle77.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle77.StyleInfo.Text = "6";
            gridRangeStyle78.Range = GridRangeInfo.Cell(9, 3);
            gridRangeStyle78.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle78.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridRangeStyle78.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridRangeStyle78.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle78.StyleInfo.Text = "";
            gridRangeStyle79.Range = GridRangeInfo.Cells(9, 4, 10, 4);
            gridRangeStyle79.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle80.Range = GridRangeInfo.Cell(9, 5);
            gridRangeStyle80.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle80.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle80.StyleInfo.Text = "CL";
            gridRangeStyle81.Range = GridRangeInfo.Cells(9, 6, 10, 6);
            gridRangeStyle81.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle81.StyleInfo.ImageList = null;
            gridRangeStyle82.Range = GridRangeInfo.Cells(9, 20, 10, 20);
            gridRangeStyle82.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle82.StyleInfo.CellType = "TextBox";
            gridRangeStyle82.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle82.StyleInfo.Text = "";
            gridRangeStyle83.Range = GridRangeInfo.Cell(10, 2);
            gridRangeStyle83.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle83.StyleInfo.Text = "7";
            gridRangeStyle84.Range = GridRangeInfo.Cell(10, 3);
            gridRangeStyle84.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle84.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridRangeStyle85.Range = GridRangeInfo.Cell(10, 5);
            gridRangeStyle85.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle85.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle85.StyleInfo.Text = "CHL(Measured)";
            gridRangeStyle86.Range = GridRangeInfo.Cell(11, 2);
            gridRangeStyle86.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle86.StyleInfo.Text = "8";
            gridRangeStyle87.Range = GridRangeInfo.Cell(11, 3);
            gridRangeStyle87.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle87.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle87.StyleInfo.Text = "5  -  6";
            gridRangeStyle88.Range = GridRangeInfo.Cell(11, 4);
            gridRangeStyle88.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle88.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle89.Range = GridRangeInfo.Cell(11, 5);
            gridRangeStyle89.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle89.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle89.StyleInfo.Text = "CHL";
            gridRangeStyle90.Range = GridRangeInfo.Cell(11, 6);
            gridRangeStyle90.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle90.StyleInfo.ImageList = null;
            gridRangeStyle91.Range = GridRangeInfo.Row(12);
            gridRangeStyle91.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle92.Range = GridRangeInfo.Cells(12, 6, 12, 8);
            gridRangeStyle92.StyleInfo.ImageList = null;
            gridRangeStyle93.Range = GridRangeInfo.Cells(12, 10, 12, 11);
            gridRangeStyle93.StyleInfo.ImageList = null;
            gridRangeStyle94.Range = GridRangeInfo.Cells(12, 13, 12, 17);
            gridRangeStyle94.StyleInfo.ImageList = null;
            gridRangeStyle95.Range = GridRangeInfo.Cells(13, 1, 21, 1);
            gridRangeStyle95.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle96.Range = GridRangeInfo.Cell(13, 2);
            gridRangeStyle96.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle96.StyleInfo.Text = "9";
            gridRangeStyle97.Range = GridRangeInfo.Cell(13, 3);
            gridRangeStyle97.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle97.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle97.StyleInfo.Text = "H1'+H2'+H3'";
            gridRangeStyle98.Range = GridRangeInfo.Cell(13, 4);
            gridRangeStyle98.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle98.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle98.StyleInfo.Text = "L1'+L2'+L3'";
            gridRangeStyle99.Range = GridRangeInfo.Cell(13, 5);
            gridRangeStyle99.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle99.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle99.StyleInfo.Text = "CH + CHL";
            gridRangeStyle100.Range = GridRangeInfo.Cells(13, 6, 13, 7);
            gridRangeStyle100.StyleInfo.ImageList = null;
            gridRangeStyle101.Range = GridRangeInfo.Cells(13, 8, 21, 8);
            gridRangeStyle101.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle101.StyleInfo.ImageList = null;
            gridRangeStyle102.Range = GridRangeInfo.Cells(13, 9, 21, 9);
            gridRangeStyle102.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle103.Range = GridRangeInfo.Cells(13, 10, 21, 11);
            gridRangeStyle103.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle103.StyleInfo.ImageList = null;
            gridRangeStyle104.Range = GridRangeInfo.Cells(13, 12, 21, 12);
            gridRangeStyle104.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle105.Range = GridRangeInfo.Cells(13, 13, 21, 13);
            gridRangeStyle105.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle105.StyleInfo.ImageList = null;
            gridRangeStyle106.Range = GridRangeInfo.Cells(13, 15, 21, 15);
            gridRangeStyle106.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle106.StyleInfo.ImageList = null;
            gridRangeStyle107.Range = GridRangeInfo.Cell(14, 2);
            gridRangeStyle107.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle107.StyleInfo.Text = "10";
            gridRangeStyle108.Range = GridRangeInfo.Cells(14, 3, 15, 4);
            gridRangeStyle108.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle108.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle109.Range = GridRangeInfo.Cell(14, 5);
            gridRangeStyle109.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle109.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle109.StyleInfo.Text = "CH";
            gridRangeStyle110.Range = GridRangeInfo.Cells(14, 6, 21, 6);
            gridRangeStyle110.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle110.StyleInfo.ImageList = null;
            gridRangeStyle111.Range = GridRangeInfo.Cell(15, 2);
            gridRangeStyle111.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle111.StyleInfo.Text = "11";
            gridRangeStyle112.Range = GridRangeInfo.Cell(15, 5);
            gridRangeStyle112.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle112.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle112.StyleInfo.Text = "CHL(Measured)";
            gridRangeStyle113.Range = GridRangeInfo.Cell(16, 2);
            gridRangeStyle113.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle113.StyleInfo.Text = "12";
            gridRangeStyle114.Range = GridRangeInfo.Cell(16, 3);
            gridRangeStyle114.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle114.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle114.StyleInfo.Text = "";
            gridRangeStyle115.Range = GridRangeInfo.Cells(16, 4, 17, 4);
            gridRangeStyle115.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle115.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle116.Range = GridRangeInfo.Cell(16, 5);
            gridRangeStyle116.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle116.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle116.StyleInfo.Text = "CHL";
            gridRangeStyle117.Range = GridRangeInfo.Row(17);
            gridRangeStyle117.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle118.Range = GridRangeInfo.Cell(17, 2);
            gridRangeStyle118.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle118.StyleInfo.Text = "13";
            gridRangeStyle119.Range = GridRangeInfo.Cells(17, 3, 17, 5);
            gridRangeStyle119.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle119.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle120.Range = GridRangeInfo.Cell(17, 7);
            gridRangeStyle120.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle120.StyleInfo.ImageList = null;
            gridRangeStyle121.Range = GridRangeInfo.Cell(17, 14);
            gridRangeStyle121.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle121.StyleInfo.ImageList = null;
            gridRangeStyle122.Range = GridRangeInfo.Cell(17, 19);
            gridRangeStyle122.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle123.Range = GridRangeInfo.Cell(18, 2);
            gridRangeStyle123.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle123.StyleInfo.Text = "14";
            gridRangeStyle124.Range = GridRangeInfo.Cells(18, 3, 18, 4);
            gridRangeStyle124.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle124.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle124.StyleInfo.Text = "";
            gridRangeStyle125.Range = GridRangeInfo.Cell(18, 5);
            gridRangeStyle125.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle125.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle125.StyleInfo.Text = "CL + CHL";
            gridRangeStyle126.Range = GridRangeInfo.Cells(18, 7, 31, 7);
            gridRangeStyle126.StyleInfo.ImageList = null;
            gridRangeStyle127.Range = GridRangeInfo.Cells(18, 14, 31, 14);
            gridRangeStyle127.StyleInfo.ImageList = null;
            gridRangeStyle128.Range = GridRangeInfo.Cell(19, 2);
            gridRangeStyle128.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle128.StyleInfo.Text = "15";
            gridRangeStyle129.Range = GridRangeInfo.Cells(19, 3, 20, 4);
            gridRangeStyle129.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle129.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle130.Range = GridRangeInfo.Cell(19, 5);
            gridRangeStyle130.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle130.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle130.StyleInfo.Text = "CL";
            gridRangeStyle131.Range = GridRangeInfo.Cell(20, 2);
            gridRangeStyle131.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle131.StyleInfo.Text = "16";
            gridRangeStyle132.Range = GridRangeInfo.Cell(20, 5);
            gridRangeStyle132.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle132.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle132.StyleInfo.Text = "CHL(UST)";
            gridRangeStyle133.Range = GridRangeInfo.Cell(21, 2);
            gridRangeStyle133.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle133.StyleInfo.Text = "17";
            gridRangeStyle134.Range = GridRangeInfo.Cell(21, 3);
            gridRangeStyle134.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle134.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle134.StyleInfo.Text = "";
            gridRangeStyle135.Range = GridRangeInfo.Cell(21, 4);
            gridRangeStyle135.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle135.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle136.Range = GridRangeInfo.Cell(21, 5);
            gridRangeStyle136.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle136.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle136.StyleInfo.Text = "CHL";
            gridRangeStyle137.Range = GridRangeInfo.Row(22);
            gridRangeStyle137.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle138.Range = GridRangeInfo.Cells(22, 6, 22, 8);
            gridRangeStyle138.StyleInfo.ImageList = null;
            gridRangeStyle139.Range = GridRangeInfo.Cells(22, 10, 22, 11);
            gridRangeStyle139.StyleInfo.ImageList = null;
            gridRangeStyle140.Range = GridRangeInfo.Cells(22, 13, 22, 17);
            gridRangeStyle140.StyleInfo.ImageList = null;
            gridRangeStyle141.Range = GridRangeInfo.Cells(23, 1, 31, 1);
            gridRangeStyle141.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle142.Range = GridRangeInfo.Cell(23, 2);
            gridRangeStyle142.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle142.StyleInfo.Text = "18";
            gridRangeStyle143.Range = GridRangeInfo.Cells(23, 3, 31, 5);
            gridRangeStyle143.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle143.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle144.Range = GridRangeInfo.Cells(23, 6, 23, 7);
            gridRangeStyle144.StyleInfo.ImageList = null;
            gridRangeStyle145.Range = GridRangeInfo.Cells(23, 8, 31, 8);
            gridRangeStyle145.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle145.StyleInfo.ImageList = null;
            gridRangeStyle146.Range = GridRangeInfo.Cells(23, 9, 31, 9);
            gridRangeStyle146.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle147.Range = GridRangeInfo.Cells(23, 10, 31, 11);
            gridRangeStyle147.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle147.StyleInfo.ImageList = null;
            gridRangeStyle148.Range = GridRangeInfo.Cells(23, 12, 31, 12);
            gridRangeStyle148.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle149.Range = GridRangeInfo.Cells(23, 13, 31, 13);
            gridRangeStyle149.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle149.StyleInfo.ImageList = null;
            gridRangeStyle150.Range = GridRangeInfo.Cells(23, 15, 31, 15);
            gridRangeStyle150.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle150.StyleInfo.ImageList = null;
            gridRangeStyle151.Range = GridRangeInfo.Cell(24, 2);
            gridRangeStyle151.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle151.StyleInfo.Text = "19";
            gridRangeStyle152.Range = GridRangeInfo.Cells(24, 6, 31, 6);
            gridRangeStyle152.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle152.StyleInfo.ImageList = null;
            gridRangeStyle153.Range = GridRangeInfo.Cell(25, 2);
            gridRangeStyle153.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle153.StyleInfo.Text = "20";
            gridRangeStyle154.Range = GridRangeInfo.Cell(26, 2);
            gridRangeStyle154.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle154.StyleInfo.Text = "21";
            gridRangeStyle155.Range = GridRangeInfo.Cell(27, 2);
            gridRangeStyle155.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle155.StyleInfo.Text = "22";
            gridRangeStyle156.Range = GridRangeInfo.Cell(28, 2);
            gridRangeStyle156.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle156.StyleInfo.Text = "23";
            gridRangeStyle157.Range = GridRangeInfo.Cell(29, 2);
            gridRangeStyle157.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle157.StyleInfo.Text = "24";
            gridRangeStyle158.Range = GridRangeInfo.Cell(30, 2);
            gridRangeStyle158.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle158.StyleInfo.Text = "25";
            gridRangeStyle159.Range = GridRangeInfo.Cell(31, 2);
            gridRangeStyle159.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle159.StyleInfo.Text = "26";
            this.grid1.RangeStyles.AddRange(new GridRangeStyle[] {
                gridRangeStyle1, gridRangeStyle2, gridRangeStyle3, gridRangeStyle4, gridRangeStyle5,
                gridRangeStyle6, gridRangeStyle7, gridRangeStyle8, gridRangeStyle9, gridRangeStyle10,
                gridRangeStyle11, gridRangeStyle12, gridRangeStyle13, gridRangeStyle14, gridRangeStyle15,
                gridRangeStyle16, gridRangeStyle17, gridRangeStyle18, gridRangeStyle19, gridRangeStyle20,
                gridRangeStyle21, gridRangeStyle22, gridRangeStyle23, gridRangeStyle24, gridRangeStyle25,
                gridRangeStyle26, gridRangeStyle27, gridRangeStyle28, gridRangeStyle29, gridRangeStyle30,
                gridRangeStyle31, gridRangeStyle32, gridRangeStyle33, gridRangeStyle34, gridRangeStyle35,
                gridRangeStyle36, gridRangeStyle37, gridRangeStyle38, gridRangeStyle39, gridRangeStyle40,
                gridRangeStyle41, gridRangeStyle42, gridRangeStyle43, gridRangeStyle44, gridRangeStyle45,
                gridRangeStyle46, gridRangeStyle47, gridRangeStyle48, gridRangeStyle49, gridRangeStyle50,
                gridRangeStyle51, gridRangeStyle52, gridRangeStyle53, gridRangeStyle54, gridRangeStyle55,
                gridRangeStyle56, gridRangeStyle57, gridRangeStyle58, gridRangeStyle59, gridRangeStyle60,
                gridRangeStyle61, gridRangeStyle62, gridRangeStyle63, gridRangeStyle64, gridRangeStyle65,
                gridRangeStyle66, gridRangeStyle67, gridRangeStyle68, gridRangeStyle69, gridRangeStyle70,
                gridRangeStyle71, gridRangeStyle72, gridRangeStyle73, gridRangeStyle74, gridRangeStyle75,
                gridRangeStyle76, gridRangeStyle77, gridRangeStyle78, gridRangeStyle79, gridRangeStyle80,
                gridRangeStyle81, gridRangeStyle82, gridRangeStyle83, gridRangeStyle84, gridRangeStyle85,
                gridRangeStyle86, gridRangeStyle87, gridRangeStyle88, gridRangeStyle89, gridRangeStyle90,
                gridRangeStyle91, gridRangeStyle92, gridRangeStyle93, gridRangeStyle94, gridRangeStyle95,
                gridRangeStyle96, gridRangeStyle97, gridRangeStyle98, gridRangeStyle99, gridRangeStyle100,
                gridRangeStyle101, gridRangeStyle102, gridRangeStyle103, gridRangeStyle104, gridRangeStyle105,
                gridRangeStyle106, gridRangeStyle107, gridRangeStyle108, gridRangeStyle109, gridRangeStyle110,
                gridRangeStyle111, gridRangeStyle112, gridRangeStyle113, gridRangeStyle114, gridRangeStyle115,
                gridRangeStyle116, gridRangeStyle117, gridRangeStyle118, gridRangeStyle119, gridRangeStyle120,
                gridRangeStyle121, gridRangeStyle122, gridRangeStyle123, gridRangeStyle124, gridRangeStyle125,
                gridRangeStyle126, gridRangeStyle127, gridRangeStyle128, gridRangeStyle129, gridRangeStyle130,
                gridRangeStyle131, gridRangeStyle132, gridRangeStyle133, gridRangeStyle134, gridRangeStyle135,
                gridRangeStyle136, gridRangeStyle137, gridRangeStyle138, gridRangeStyle139, gridRangeStyle140,
                gridRangeStyle141, gridRangeStyle142, gridRangeStyle143, gridRangeStyle144, gridRangeStyle145,
                gridRangeStyle146, gridRangeStyle147, gridRangeStyle148, gridRangeStyle149, gridRangeStyle150,
                gridRangeStyle151, gridRangeStyle152, gridRangeStyle153, gridRangeStyle154, gridRangeStyle155,
                gridRangeStyle156, gridRangeStyle157, gridRangeStyle158, gridRangeStyle159});
            this.grid1.ResizeColsBehavior = GridResizeCellsBehavior.ResizeSingle | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineHeaders;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 31;
            this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21),
                new GridRowHeight(2, 48),
                new GridRowHeight(5, 23),
                new GridRowHeight(6, 25),
                new GridRowHeight(7, 5),
                new GridRowHeight(12, 5),
                new GridRowHeight(16, 23),
                new GridRowHeight(17, 22),
                new GridRowHeight(22, 5)});
            this.grid1.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(1102, 834);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 1;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "kb.bmp");
            // 
            // DryTypeOverallPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DryTypeOverallPanel";
            this.Size = new System.Drawing.Size(1293, 899);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion designer
    }
}
