/*
 * Windows Forms panel that shows a rotating-machine overall test as one grid: a single rotor row
 * at the top and generator rows below, laid out in sections and groups according to the nameplate
 * terminal configuration. The user types ascending test voltages, and the apply button rebuilds
 * the model's generator test list as every group times every voltage, reusing existing rows that
 * match. ResyncGridToModel redraws the grid from the model and fills shared state that the rest of
 * the panel reads: the grid-row-to-test map, the lead labels per group, the F2 display-row mapping
 * and the row groupings. Selection handling keeps the rotor row alone or limits a multi-row
 * selection to rows with the same leads, and the run button turns the selection into test indices
 * and display numbers for the test plan's sequencer. Expert-system output is written back onto the
 * tests by line number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using log4net;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.ObsaroTestAssistant.UI;
using System.Text;
using System.Globalization;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Rotating Machinery Overall test panel (Rotor and Generator tests)
    /// </summary>
    public class RMOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        #region protected Fields

        /// <summary>
        /// Row layout of the grid. The rotor data sits on row 4 and each generator section has two
        /// header rows before its data. With one row per group these give data rows 8-14, 17-23,
        /// 26-28, 31-33 and 36-38, the rows ResyncGridToModel fills for a 23-test twelve-terminal
        /// list, although the drawing loop computes its rows from the section breaks rather than
        /// from these constants.
        /// </summary>
        protected const int RROTORDATA = 4;
        protected const int RGEN1FIRSTDATA = RROTORDATA + 4;
        protected const int RGEN1LASTDATA = RGEN1FIRSTDATA + 6;
        protected const int RGEN2FIRSTDATA = RGEN1LASTDATA + 3;
        protected const int RGEN2LASTDATA = RGEN2FIRSTDATA + 6;
        protected const int RPHSAFIRSTDATA = RGEN2LASTDATA + 3;
        protected const int RPHSALASTDATA = RPHSAFIRSTDATA + 2;
        protected const int RPHSBFIRSTDATA = RPHSALASTDATA + 3;
        protected const int RPHSBLASTDATA = RPHSBFIRSTDATA + 2;
        protected const int RPHSCFIRSTDATA = RPHSBLASTDATA + 3;
        protected const int RPHSCLASTDATA = RPHSCFIRSTDATA + 2;



        /// <summary>
        /// Index 0 holds RROTORDATA, index k the grid row of generator test k-1, and unused slots
        /// hold -1; ShowRotorTestRow reallocates it at the test count plus one on every resync.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping; // The Rows that are allowed to be selected by the F2 run screen.

        /*
             * The display row is the row number displayed in the Grid's header column 
             * Starting with row number 1
             */
        private int m_iLastDisplayRowNumber = 1;

        /// <summary>
        /// Works out to row 1, the top banner row; RHDR1 - 1 is the row 0 that InitializeGrid
        /// hides.
        /// </summary>
        protected const int RHDR1 = RFROZEN - 4;
        /// <summary>
        /// Rotor banner on row 2 and rotor column headings on row 3, the row that also receives the
        /// loss-factor headings.
        /// </summary>
        protected const int RROTORHDR1 = RROTORDATA - 2;
        protected const int RROTORHDR2 = RROTORDATA - 1;
        

        /// <summary>
        /// Row 5, the thin spacer under the rotor row; InitializeGrid freezes the rows up to here
        /// so the headers and the rotor row stay in view.
        /// </summary>
        protected const int RFROZEN = RROTORDATA + 1;

        /// <summary>
        /// First generator banner (row 6) and column headings (row 7). SetupGeneratorHeader and
        /// SetupPhaseHeader copy these two rows as templates for every later section's header pair.
        /// </summary>
        protected const int RGEN1HDR1 = RFROZEN + 1;
        protected const int RGEN1HDR2 = RGEN1FIRSTDATA - 1;
        protected const int RGEN2HDR1 = RGEN1LASTDATA + 1;
        protected const int RGEN2HDR2 = RGEN2FIRSTDATA - 1;
        protected const int RPHSAHDR1 = RGEN2LASTDATA + 1;
        protected const int RPHSAHDR2 = RPHSAFIRSTDATA - 1;
        protected const int RPHSBHDR1 = RPHSALASTDATA + 2;
        protected const int RPHSBHDR2 = RPHSBFIRSTDATA;
        protected const int RPHSCHDR1 = RPHSBLASTDATA + 1;
        protected const int RPHSCHDR2 = RPHSCFIRSTDATA - 1;


        /// <summary>
        /// Column 1 holds the per-row marker button; InitializeGrid makes it the grid's
        /// MarkerColumn.
        /// </summary>
        protected const int CMARKER = 1;

        /// <summary>
        /// Column 2 carries the banner text on header rows and the display number on data rows,
        /// which is why CNUMS shares its value.
        /// </summary>
        protected const int CBANR = 2;
        protected const int CCONN = CBANR;


        /// <summary>
        /// First result column and first ratings column; the result and rating column constants
        /// below are offsets from these two.
        /// </summary>
        protected const int CRSLT = 13;
        protected const int CRATINGS = 20;

        /*
         * The grid row 6 that indicates "Generator" is split into two grid columns. The first column,
         * CNUMS contains text, whereas the next column contains values
         */
        protected const int CNUMS = CBANR;
        /// <summary>
        /// On the rotor row the winding label uses column 3 (the phase A column) and the shaft
        /// label column 5 (the phase C column); the grid's covered ranges merge 3-4 and 5-6 on rows
        /// 3 and 4.
        /// </summary>
        protected const int CWINDING = CBANR + 1;
        protected const int CSHAFT = CWINDING + 2;


        /// <summary>
        /// Generator lead columns 3 to 6, then insulation and the setup inputs in 7 to 11.
        /// ResyncGridToModel fills the four lead columns from entries 0 to 3 of a group's lead
        /// labels and the insulation column from entry 4.
        /// </summary>
        protected const int CPHASEA = CBANR + 1; // lead A 
        protected const int CPHASEB = CBANR + 2; // lead B
        protected const int CPHASEC = CBANR + 3; // lead C
        protected const int CPHORGROUND = CBANR + 4; // used for phase
        protected const int CINSULATION = CBANR + 5;
        protected const int CRQSTTESTKV = CBANR + 6;
        protected const int CACWATTS = CBANR + 7;
        protected const int CRIV = CBANR + 8;
        protected const int CUNITS = CBANR + 9;

        /// <summary>
        /// Result columns 13 to 18 are read-only bound values; ratings occupy 20 to 23 and notes 25
        /// to 26, with narrow invisible columns 12, 19 and 24 separating the blocks.
        /// </summary>
        protected const int CTESTKV = CRSLT + 0;
        protected const int CMAMPS = CRSLT + 1;
        protected const int CWATTS = CRSLT + 2;
        protected const int CPPFM = CRSLT + 3;
        protected const int CCAPT = CRSLT + 4;
        protected const int CTIPUP = CRSLT + 5;
        protected const int CEXPSYS = CRATINGS + 0;
        protected const int CEXBUTTON = CRATINGS + 1;
        protected const int CTESTRATEING = CRATINGS + 2;
        protected const int CTESTRICON = CRATINGS + 3;
        protected const int CNOTES = 25;
        protected const int CNOTESBUTTON = 26;
        #endregion

        #region private Fields

        /// <summary>
        /// Maps each generator data row to its index in the model's test list; the rotor row is
        /// never a key. Selection filtering, GetTestIndicesForSelectedRows and the run path all
        /// read it, and it is cleared and rebuilt on every resync.
        /// </summary>
        private Dictionary<int, int> m_oGridRowToTestIdxDictionary = new Dictionary<int, int>();

        /// <summary>
        /// Per group number, five labels: leads A, B, C, phase-or-ground, then insulation.
        /// grid1_SelectionChanged lets rows be selected together only when their first four labels
        /// match.
        /// </summary>
        private Dictionary<int, string[]> m_cLeadLabels = new Dictionary<int, string[]>();


        private System.ComponentModel.IContainer components;
        private BoundGrid grid1;

        /// <summary>
        /// Separator for the voltage text box; InitVoltageControls replaces this default with the
        /// first character of the current culture's list separator.
        /// </summary>
        private char m_chVoltageDelimiter = ',';
        /// <summary>
        /// Holds the voltage label, text box, cross-check box, apply button and reversal checkbox
        /// in one row; DoLayout places it above the grid and stretches its spacer column.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblVoltages;
        private TextBox textBoxVoltages;
        private Button btnGo;
        /// <summary>
        /// Validated voltages in ascending order. While empty, ResyncGridToModel rebuilds it from
        /// the model's requested kV values; ValidateVoltages replaces it only when all entries
        /// pass.
        /// </summary>
        private List<double> m_cAllVoltages = new List<double>();
        private ToolTip m_GoButtonToolTip = new ToolTip();
        private Label lblTitle;
        /// <summary>
        /// F2 grouping state built during a resync: the last group number seen, the finished
        /// groupings, and the grouping being filled. InitRowGroupings resets all three,
        /// AddToRowGrouping extends them and AddFinalRowGrouping closes the last one.
        /// </summary>
        private int m_iLastGroupNumber = -1;
        private List<List<int>> m_cAllRowGroupings = new List<List<int>>();
        private List<int> m_cCurrentRowGroupings = new List<int>();
        private CheckBox chkPerformReversal;
        private Obsaro.ObsaroTestAssistant.webdtaDAM.DtaDamService dtaDamService1;
        /// <summary>
        /// When ticked, applying voltages appends the lowest voltage once more to each group; a
        /// resync ticks it when the model already holds that repeat.
        /// </summary>
        private CheckBox chkCrosscheckVoltage;
        #endregion

        #region Constructors
        #region RMOverallPanel()
        /// <summary>
        /// The selection handler is attached after InitializeComponent, which is where grid1 is
        /// created.
        /// </summary>
        public RMOverallPanel()
        {
            
            InitializeComponent();

            grid1.SelectionChanged += new GridSelectionChangedEventHandler(grid1_SelectionChanged);
        }
        #endregion RMOverallPanel()
        #endregion Constructors

        #region Base class overrides
        #region OnLoad(EventArgs e)
        /// <summary>
        /// Grid structure and header texts are set, the voltage and reversal controls labelled, and
        /// table banners expanded before base.OnLoad runs. The grid then sizes against the panel's
        /// parent and re-runs DoLayout whenever its own size changes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            InitializeGrid();
            InitializeGridLiterals();
            InitVoltageControls();
            InitReversalControl();
            ExpandTableBanners(new StyledGrid[] { grid1 });
            SetRunButtonEnabled(grid1);

            grid1.SizingParent = this.Parent;
            grid1.SizeChanged += new EventHandler(grid_SizeChanged);

            base.OnLoad(e);
        }
        #endregion OnLoad(EventArgs e)

        #region ResyncToModel()
        /// <summary>
        /// Re-reads the dispatcher's current model first, since every later step reads m_oModel:
        /// the reversal checkbox, then the grid rebuild with column widths kept, then
        /// TestRunKb(true).
        /// </summary>
        protected override void ResyncToModel()
        {
            this.m_oModel = DtaDispatcher.Model;
            DisplayResonatorCounterAndReversalSetting();
            ResyncSingleGridToModel(grid1, true);
            TestRunKb(true);
        }
        #endregion ResyncToModel()
        #endregion Base class overrides

        #region Public Methods
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Falls back to UPTO_200KV_HQ when the instrument reports NONE, so label and circuit
        /// lookups always receive a concrete mode.
        /// </summary>
        private EHVMode GetInstrumentConfiguration()
        {
            EHVMode oMode = DTAInstrument.InstrumentConfiguration;
            if(oMode == EHVMode.NONE)
            {
                oMode = EHVMode.UPTO_200KV_HQ;
            }
            return oMode;
        }

        #region ResyncGridToModel( BoundGrid oGrid, bool bPreservColumnWidths)
        /// <summary>
        /// Rebuilds the whole grid from the model. The order matters:
        /// SetupGridForTerminalConfiguration sets the row count and section headers,
        /// ShowRotorTestRow binds the rotor row and resets the F2 mapping and groupings, and only
        /// then does the loop place the generator rows. Generator rows are drawn only when the
        /// circuit-description array exists and has the same length as the test list; otherwise
        /// just the rotor row and the headers remain.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Selections are cleared first because the rows they refer to are about to be rebuilt.
            ClearRowSelections( oGrid);

            /*
             * Keep the Run Button enable current with the grid.
             */
            SetRunButtonEnabled(grid1);


            RMOverallTestPlan oTestPlan = new RMOverallTestPlan(m_oModel);

            RecalculateResults(oTestPlan);

            // Loss-factor headings go on the rotor column-heading row (3) at the %PF column.
            SetupLossFactorHeadings( oGrid, RROTORHDR2, CPPFM, -1);
            oGrid.RowCount = RGEN1HDR2;

            // Display numbering restarts at 1, the rotor's number, so the first generator row is
            // numbered 2.
            m_iLastDisplayRowNumber = 1;
            List<RMOverallTestRow> list = m_oModel.GetRMOverallTestList();

            SetupGridForTerminalConfiguration(oGrid, list);

            ShowRotorTestRow(oGrid);
            m_oGridRowToTestIdxDictionary.Clear();

            // Null when the test list does not divide evenly over the configuration's groups,
            // which skips the generator drawing below.
            ECircuitDescription[] eArray = GetGeneratorCircuitDescriptions();


            if (list != null && eArray != null && list.Count == eArray.Length)
            {
                // Voltages are loaded only when the list is empty, so voltages the user applied
                // are not overwritten by a later resync. The cross-check box is ticked when the
                // model already has a repeated lowest voltage.
                if(m_cAllVoltages.Count == 0)
                {
                    bool bHasCrossCheck = LoadVoltages(list, m_cAllVoltages);
                    chkCrosscheckVoltage.Checked = bHasCrossCheck;
                }

                // Lead labels are rebuilt on each resync and kept in the field because
                // grid1_SelectionChanged compares them later.
                m_cLeadLabels = RMLabels.InitGroupLabels(GetInstrumentConfiguration(), m_oModel, false);

                // Example: a six-terminal list has 7 groups; 21 tests give 3 rows per group, while
                // 20 tests do not divide and give 1.
                int iGroupsPerConfiguration = RMLabels.GroupsPerTerminalConfiguration(m_oModel);
                int iRowsPerGroup = RowsPerGroup(list, iGroupsPerConfiguration);

                // For a twelve-terminal model with 1 row per group the breaks are 0, 7, 14, 17 and
                // 20; at each break the loop skips 2 rows for that section's banner and column
                // headings.
                int[] sectionBreaks = GetSectionBreakMarkers(m_oModel, iRowsPerGroup);

                // Starts on the first banner row, so the break at test 0 moves the first data row
                // to row 8 (RGEN1FIRSTDATA).
                int iDisplayRow = RGEN1HDR1;
                for (int ix = 0; ix < list.Count; ix++)
                {
                    if(IsStartOfNewSection(sectionBreaks, ix))
                    {
                        iDisplayRow += 2;   // Allow space for tile & header
                    }
                    RMOverallTestRow test = list[ix];

                    // Add the gride row number (displayrow) to be included in the blue rectangle selection list
                    m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iDisplayRow;
                    // Consecutive tests with the same group number are collected into one F2 row
                    // grouping.
                    AddToRowGrouping(iDisplayRow, test.GroupNumber);
                    m_iLastDisplayRowNumber++;

                    // Rows only increase inside the loop and the dictionary was cleared before it,
                    // so each key is added once per rebuild.
                    m_oGridRowToTestIdxDictionary.Add(iDisplayRow, ix);

                    // Ready the grid for the output to be rendered
                    oGrid.SetBaseStyle(iDisplayRow, CRQSTTESTKV, EGridBaseStyle.ReadOnlyContent);
                    oGrid.SetBaseStyle(iDisplayRow, CMARKER, EGridBaseStyle.Button);
                    oGrid.SetBaseStyle(iDisplayRow, CNOTESBUTTON, EGridBaseStyle.Button);
                    oGrid.SetBaseStyle(iDisplayRow, CUNITS, EGridBaseStyle.ComboBox);

                    oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyContent, GridRangeInfo.Cells( iDisplayRow, CTESTKV, iDisplayRow, CTIPUP));
                    oGrid.SetBaseStyle(EGridBaseStyle.RowHeader, GridRangeInfo.Cells(iDisplayRow, CBANR, iDisplayRow, CINSULATION));

                    oGrid[iDisplayRow, CPHASEA].HorizontalAlignment = GridHorizontalAlignment.Center;
                    oGrid[iDisplayRow, CPHASEB].HorizontalAlignment = GridHorizontalAlignment.Center;
                    oGrid[iDisplayRow, CPHASEC].HorizontalAlignment = GridHorizontalAlignment.Center;
                    oGrid[iDisplayRow, CPHORGROUND].HorizontalAlignment = GridHorizontalAlignment.Center;
                    oGrid[iDisplayRow, CINSULATION].HorizontalAlignment = GridHorizontalAlignment.Center;


                    // Each lead cell combines this group's label with this test's circuit
                    // description; eArray is indexed by test index, which is why its length must
                    // equal the list's.
                    DisplayTestLead(oGrid, iDisplayRow, CPHASEA, m_cLeadLabels[test.GroupNumber][0], eArray[ix]);
                    DisplayTestLead(oGrid, iDisplayRow, CPHASEB, m_cLeadLabels[test.GroupNumber][1], eArray[ix]);
                    DisplayTestLead(oGrid, iDisplayRow, CPHASEC, m_cLeadLabels[test.GroupNumber][2], eArray[ix]);
                    DisplayTestLead(oGrid, iDisplayRow, CPHORGROUND, m_cLeadLabels[test.GroupNumber][3], eArray[ix]);
                    oGrid[iDisplayRow, CINSULATION].Text = m_cLeadLabels[test.GroupNumber][4];


                    // On the first row of each block of iRowsPerGroup rows, cells are merged
                    // downward across the block. When the group has no B label, A through
                    // phase-or-ground become one merged cell (plus insulation if the block has
                    // more than one row); otherwise each lead column is merged on its own.
                    // Example: 3 rows per group starting at row 8 merges rows 8 to 10. This relies
                    // on each group's rows sitting together in blocks of that size.
                    if (ix % iRowsPerGroup == 0 && m_cLeadLabels[test.GroupNumber][CPHASEB - CPHASEA] == string.Empty)
                    {
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iDisplayRow, CPHASEA, iDisplayRow + iRowsPerGroup - 1, CPHORGROUND));
                        if (iRowsPerGroup > 1)
                        {
                            oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iDisplayRow, CINSULATION, iDisplayRow + iRowsPerGroup - 1, CINSULATION));
                        }
                    }
                    else if (ix % iRowsPerGroup == 0 && iRowsPerGroup > 1)
                    {
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iDisplayRow, CPHASEA, iDisplayRow + iRowsPerGroup - 1, CPHASEA));
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iDisplayRow, CPHASEB, iDisplayRow + iRowsPerGroup - 1, CPHASEB));
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iDisplayRow, CPHASEC, iDisplayRow + iRowsPerGroup - 1, CPHASEC));
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iDisplayRow, CPHORGROUND, iDisplayRow + iRowsPerGroup - 1, CPHORGROUND));
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iDisplayRow, CINSULATION, iDisplayRow + iRowsPerGroup - 1, CINSULATION));
                    }

                    // Shows m_iLastDisplayRowNumber after the increment, so generator tests are
                    // numbered from 2 (test index 0 shows "2") and the rotor keeps 1.
                    // GridRowToDisplayRow parses this text back, so it must stay a plain integer.
                    oGrid[iDisplayRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();

                    // Requested kV is bound for editing and Setup_HV_MinMax constrains that cell;
                    // the measured values below are bound into cells styled read-only above.
                    oGrid.SetDecimalBinding(iDisplayRow, CRQSTTESTKV, this, null, test, "RequestedTestkV", "0.000");
                    Setup_HV_MinMax(oGrid, iDisplayRow, CRQSTTESTKV);

                    oGrid.SetDecimalBinding(iDisplayRow, CACWATTS, this, null, test, "ACWatts", "0.000");
                    oGrid.SetDecimalBinding(iDisplayRow, CRIV, this, null, test, "RIV", "0.00");

                    oGrid.SetEnumBinding( iDisplayRow, CUNITS, this, null, test, "Units", Dta7DataModelLib.Localizer, typeof(ERIVUnits));
                    oGrid.SetDecimalBinding(iDisplayRow, CTESTKV, this, null, test, "TestkV", "0.000");
                    oGrid.SetDecimalBinding(iDisplayRow, CMAMPS, this, null, test, "mA", "0.000");
                    
                    oGrid.SetDecimalBinding(iDisplayRow, CWATTS, this, null, test, "Watts", "0.000");

                    SetupLossFactorCells(oGrid, iDisplayRow, CPPFM, -1, test);
                    oGrid.SetDecimalBinding(iDisplayRow, CCAPT, this, null, test, "MeasuredCapacitance", "0.0");
                    
                    oGrid.SetDecimalBinding(iDisplayRow, CTIPUP, this, null, test, "Tipup", "0.000");

                    SetupRatingCells(oGrid, iDisplayRow, CRATINGS, test, true);

                    iDisplayRow++;
                }

                // Remove extra rows, if any
                if (iDisplayRow < oGrid.RowCount && iDisplayRow > RGEN1HDR2)
                {
                    oGrid.RowCount = iDisplayRow-1;                    
                }
                // Columns A to C are sized to fit the lead labels together with their headings.
                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(RGEN1FIRSTDATA, CPHASEA, oGrid.RowCount, CPHASEC), GridResizeToFitOptions.IncludeHeaders);
                // Closes the grouping of the last group, which AddToRowGrouping only pushes when a
                // new group starts.
                AddFinalRowGrouping();
            }
        }
        #endregion ResyncGridToModel( BoundGrid oGrid, bool bPreservColumnWidths)
        #region SetupGridForTerminalConfiguration( Obsaro.UI.Grid.BoundGrid oGrid, List<RMOverallTestRow> cTestList )
        /// <summary>
        /// Splits the test list evenly over the groups, falling back to 1 row per group when it
        /// does not divide. Example: 14 tests over 7 groups gives 2; 15 tests gives 1. Callers pass
        /// the group count as the second argument.
        /// </summary>
        private int RowsPerGroup(List<RMOverallTestRow> cTestList, int iRowsPerVoltage)
        {
            int iRowsPerGroup = cTestList.Count / iRowsPerVoltage;

            if( (iRowsPerGroup * iRowsPerVoltage) != cTestList.Count)
            {
                iRowsPerGroup = 1;
            }

            return iRowsPerGroup;
        }
        /// <summary>
        /// Hides the AC watts column except for SixH2O, sizes the grid and writes the section
        /// banners and lead headings. RROTORDATA + 3 is row 7, the first generator heading row;
        /// with tests, one row per test is added plus 8 for a twelve-terminal model's four extra
        /// header pairs. Example: 23 twelve-terminal tests give 7 + 8 + 23 = 38 rows.
        /// </summary>
        private void SetupGridForTerminalConfiguration( Obsaro.UI.Grid.BoundGrid oGrid, List<RMOverallTestRow> cTestList )
        {
            if( ((RMNameplate)m_oModel.Nameplate).Configuration != ERMConfiguration.SixH2O)
            {
                oGrid.HideCols[CACWATTS] = true;
            }
            else
            {
                oGrid.HideCols[CACWATTS] = false;
            }
            int iGroupsPerConfiguration = RMLabels.GroupsPerTerminalConfiguration(m_oModel);

            int iAdditionalRows = 0;

            /*
             * Add an additional 8 rows if the configiration is 12 terminal
             */
            if( RMLabels.GroupsPerTerminalConfiguration(m_oModel) == RMLabels.iTwelveTerminalCount )
            {
                iAdditionalRows = 8;
            }

            oGrid.RowCount = RROTORDATA + 3 + ((cTestList.Count > 0) ? iAdditionalRows + cTestList.Count : 0 );

            Dictionary<int, string> cGenHdrLiterals = BuildGeneratorHeaderLiterals(m_oModel);
            Dictionary<int, string[]> cPhsHdrLiterals = BuildPhaseConnectionHeaderLiterals(m_oModel);

            // With no tests only the first section's headers are written, on rows 6 and 7.
            if (cTestList.Count == 0)
            {
                if(cGenHdrLiterals.ContainsKey(0))
                {
                    string sHeader = string.Empty;
                    cGenHdrLiterals.TryGetValue(0, out sHeader);
                    SetupGeneratorHeader(oGrid, RGEN1HDR1, sHeader);
                }
                if(cPhsHdrLiterals.ContainsKey(0))
                {
                    string[] sHeaders = null;
                    cPhsHdrLiterals.TryGetValue(0, out sHeaders);
                    SetupPhaseHeader(oGrid, RGEN1HDR2, sHeaders);
                }
            }
            else
            {
                int iRowsPerGroup = RowsPerGroup(cTestList, iGroupsPerConfiguration);
                int iExtraTextRows = 0;

                // Each header pair lands on RGEN1HDR1 plus the key times the rows per group plus 2
                // for every pair placed before it, following the keys in the order they were added
                // (0, 7, 14, 17, 20). Example with 1 row per group: key 7 lands on rows 15-16 and
                // key 17 on rows 29-30, just before the data rows the main loop gives those
                // sections.
                foreach (int ix in cGenHdrLiterals.Keys)
                {
                    int ixHeaderRow = RGEN1HDR1 + iExtraTextRows + (ix * iRowsPerGroup);
                    string sHeader = string.Empty;
                    cGenHdrLiterals.TryGetValue(ix, out sHeader);
                    SetupGeneratorHeader(oGrid, ixHeaderRow, sHeader);

                    string[] sPhaseHeader = null;
                    cPhsHdrLiterals.TryGetValue(ix, out sPhaseHeader);
                    SetupPhaseHeader(oGrid, ixHeaderRow+1, sPhaseHeader);

                    iExtraTextRows += 2;
                }
            }
        }
        /// <summary>
        /// Any banner row after row 6 first copies row 6's cells, then gets centred read-only text
        /// and a merge from column 2 across to the rating icon column.
        /// </summary>
        private void SetupGeneratorHeader(BoundGrid oGrid, int ixHeaderRow, string sHeader)
        {
            if(ixHeaderRow > RGEN1HDR1)
            {
                GridRangeCopy(oGrid, GridRangeInfo.Cells(RGEN1HDR1, 0, RGEN1HDR1, CNOTES), GridRangeInfo.Cells(ixHeaderRow, 0, ixHeaderRow, CNOTES));
            }
            oGrid.SetBaseStyle(ixHeaderRow, CBANR, EGridBaseStyle.ReadOnlyTextAlignCenter);
            oGrid[ixHeaderRow, CBANR].Text = sHeader;
            oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixHeaderRow, CBANR, ixHeaderRow, CTESTRICON));
        }
        /// <summary>
        /// Any heading row after row 7 first copies row 7's cells; entries 0 to 3 of the array are
        /// read. The phase-or-ground column is shown or hidden for the whole grid, so the last
        /// section written decides it.
        /// </summary>
        private void SetupPhaseHeader(BoundGrid oGrid, int ixHeaderRow, string[] sPhaseHeaders)
        {
            if( ixHeaderRow > RGEN1HDR2)
            {
                /*
                 * For all rows second row (one after the generator header)
                 */
                GridRangeCopy(oGrid, GridRangeInfo.Cells(RGEN1HDR2, 0, RGEN1HDR2, CNOTES), GridRangeInfo.Cells(ixHeaderRow, 0, ixHeaderRow, CNOTES));
            }

            oGrid[ixHeaderRow, CPHASEA].Text = sPhaseHeaders[0];
            oGrid[ixHeaderRow, CPHASEB].Text = sPhaseHeaders[1];
            oGrid[ixHeaderRow, CPHASEC].Text = sPhaseHeaders[2];
            if(!string.IsNullOrWhiteSpace(sPhaseHeaders[3]))
            {
                oGrid.HideCols[CPHORGROUND] = false;
                oGrid[ixHeaderRow, CPHORGROUND].Text = sPhaseHeaders[3];
            }
            else
            {
                oGrid.HideCols[CPHORGROUND] = true;
            }
        }

        /// <summary>
        /// Test indexes where a new section starts: twelve-terminal sections begin at groups 0, 7,
        /// 14, 17 and 20, scaled by the rows per group. Example: 2 rows per group gives 0, 14, 28,
        /// 34, 40. Every other configuration has a single section starting at 0.
        /// </summary>
        private int[] GetSectionBreakMarkers(DataModel oModel, int iRowsPerGroup)
        {
            if (((RMNameplate)oModel.Nameplate).Configuration == ERMConfiguration.Twelve)
            {
                return new int[] { 0, 7 * iRowsPerGroup, 14 * iRowsPerGroup, 17 * iRowsPerGroup, 20 * iRowsPerGroup };
            }
            return new int[1] { 0 };
        }
        /// <summary>
        /// Linear search; the break arrays have one or five entries.
        /// </summary>
        private bool IsStartOfNewSection(int[] ixBreaks, int ixTestNum)
        {
            foreach(int ixBreak in ixBreaks)
            {
                if(ixBreak == ixTestNum)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Banner texts keyed by the first group of each section, matching the break groups in
        /// GetSectionBreakMarkers. The three interphase sections each name the other two phases: B
        /// and C, A and C, then A and B.
        /// </summary>
        private Dictionary<int, string> BuildGeneratorHeaderLiterals(DataModel oModel)
        {
            Dictionary<int, string> cSectionHeaders = new Dictionary<int, string>();
            if (((RMNameplate)oModel.Nameplate).Configuration == ERMConfiguration.Twelve)
            {
                string sA = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
                string sB = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
                string sC = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);
                cSectionHeaders.Add(0, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_GeneratorWithFirstTerminals);
                cSectionHeaders.Add(7, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_GeneratorWithSecondaryTerminals);
                cSectionHeaders.Add(14, string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_GeneratorInterphaseGround, sB, sC));
                cSectionHeaders.Add(17, string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_GeneratorInterphaseGround, sA, sC));
                cSectionHeaders.Add(20, string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_GeneratorInterphaseGround, sA, sB));
            }
            else
            {
                cSectionHeaders.Add(0, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_Generator);
            }
            return cSectionHeaders;
        }
        /// <summary>
        /// Four heading texts per section for the A, B, C and phase-or-ground columns. Primed names
        /// are the phase text with an apostrophe appended; in the twelve-terminal layout the first
        /// section lists unprimed leads against the primed set, the second the reverse, and the
        /// interphase sections one unprimed phase against the primed set. Other configurations
        /// leave the fourth heading empty, which hides that column.
        /// </summary>
        private Dictionary<int, string[]> BuildPhaseConnectionHeaderLiterals(DataModel oModel)
        {
            Dictionary<int, string[]> cPhaseHeaders = new Dictionary<int, string[]>();
            string sA       = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
            string sB     = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
            string sC      = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);

            string sAPrime  = string.Format("{0}'", SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA));
            string sBPrime = string.Format("{0}'", SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB));
            string sCPrime = string.Format("{0}'", SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC));

            if ( ((RMNameplate)oModel.Nameplate).Configuration == ERMConfiguration.Twelve)
            {
                cPhaseHeaders.Add(0, new string[] { sA, sB, sC, string.Format(Obsaro.SFRA6DataModel.LocalizedStrings.SR.TestPlanOverall_ThreePhaseFormat, sAPrime, sBPrime, sCPrime) });
                cPhaseHeaders.Add(7, new string[] { sAPrime, sBPrime, sCPrime, string.Format(Obsaro.SFRA6DataModel.LocalizedStrings.SR.TestPlanOverall_ThreePhaseFormat, sA, sB, sC) });
                cPhaseHeaders.Add(14, new string[] { sA, sAPrime, sBPrime, sCPrime });
                cPhaseHeaders.Add(17, new string[] { sB, sAPrime, sBPrime, sCPrime });
                cPhaseHeaders.Add(20, new string[] { sC, sAPrime, sBPrime, sCPrime });
            }
            else
            {
                cPhaseHeaders.Add(0, new string[] { sA, sB, sC, string.Empty });
            }

            return cPhaseHeaders;
        }
        #endregion SetupGridForTerminalConfiguration( Obsaro.UI.Grid.BoundGrid oGrid, List<RMOverallTestRow> cTestList )

        #region DisplayResonatorCounterSetting()
        /// <summary>
        /// If the value differs, setting Checked fires checkBoxPerformReversal_CheckedChanged,
        /// which writes the same value back into the model.
        /// </summary>
        private void DisplayResonatorCounterAndReversalSetting()
        {
            RMOverallTest oTest = m_oModel.GetRMOverallTest();
            chkPerformReversal.Checked = oTest.PerformReversal;
         
        }
        #endregion DisplayResonatorCounterSetting()

        #region ShowRotorTestRow(BoundGrid oGrid)
        /// <summary>
        /// Binds the rotor row, then resets the per-resync state the generator loop fills: the F2
        /// mapping array, sized test count + 1 with every slot -1 and slot 0 pointing at the rotor
        /// row, and the row groupings. It therefore has to run before the generator loop. Labels
        /// come from the rotor variant of InitGroupLabels, of which entries 0, 1 and 4 are used.
        /// </summary>
        private void ShowRotorTestRow(BoundGrid oGrid)
        {
            Dictionary<int, string[]> cLeadLabels = RMLabels.InitGroupLabels( GetInstrumentConfiguration(), m_oModel, true);
            RMOverallTestRow oRotorTest = m_oModel.GetRMOverallTest().RotorTestRow;
            oRotorTest.Circuit = 0; // Circuit will always be zero 
            ECircuitDescription[] eArray = CircuitFactory.GetRMOverallRotorCircuitDescription(GetInstrumentConfiguration());


            // The RIV cell takes the Fixed style on the rotor row, unlike on generator rows.
            oGrid.SetBaseStyle(EGridBaseStyle.Fixed, GridRangeInfo.Cell(RROTORDATA, CRIV));
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyContent, GridRangeInfo.Cells(RROTORDATA, CTESTKV, RROTORDATA, CTIPUP));
            oGrid.SetBaseStyle(RROTORDATA, CUNITS, EGridBaseStyle.ComboBox);

            oGrid[RROTORDATA, CPHASEA].HorizontalAlignment = GridHorizontalAlignment.Center;
            oGrid[RROTORDATA, CSHAFT].HorizontalAlignment = GridHorizontalAlignment.Center;
            oGrid[RROTORDATA, CINSULATION].HorizontalAlignment = GridHorizontalAlignment.Center;

            DisplayTestLead(oGrid, RROTORDATA, CPHASEA, cLeadLabels[0][0], eArray[0]);
            DisplayTestLead(oGrid, RROTORDATA, CSHAFT, cLeadLabels[0][1], eArray[0]);
            DisplayTestLead(oGrid, RROTORDATA, CINSULATION, cLeadLabels[0][4], eArray[0]);

            oGrid.SetDecimalBinding(RROTORDATA, CRQSTTESTKV, this, null, oRotorTest, "RequestedTestkV", "0.000");
            Setup_HV_MinMax(oGrid, RROTORDATA, CRQSTTESTKV);

            oGrid.SetDecimalBinding(RROTORDATA, CACWATTS, this, null, oRotorTest, "ACWatts", "0.000");
            oGrid.SetDecimalBinding(RROTORDATA, CRIV, this, null, oRotorTest, "RIV", "0.00" );

            oGrid.SetEnumBinding( RROTORDATA, CUNITS, this, null, oRotorTest, "Units", Dta7DataModelLib.Localizer, typeof(ERIVUnits));
            oGrid.SetDecimalBinding(RROTORDATA, CTESTKV, this, null, oRotorTest, "TestkV", "0.000");
            oGrid.SetDecimalBinding(RROTORDATA, CMAMPS, this, null, oRotorTest, "mA", "0.000");
             oGrid.SetDecimalBinding(RROTORDATA, CWATTS, this, null, oRotorTest, "Watts", "0.000");
            oGrid.SetDecimalBinding(RROTORDATA, CPPFM, this, null, oRotorTest, "Pfm", "0.000" );

            oGrid.SetDecimalBinding(RROTORDATA, CCAPT, this, null, oRotorTest, "MeasuredCapacitance", "0.0");

            oGrid.SetDecimalBinding(RROTORDATA, CTIPUP, this, null, oRotorTest, "Tipup", "0.000");

            oGrid.SetBaseStyle(RROTORDATA, CRATINGS, EGridBaseStyle.Button);
            SetupRatingCells(oGrid, RROTORDATA, CRATINGS, oRotorTest, false);


            m_iSelectableDisplayRowToGridRowMapping = new int[m_oModel.GetRMOverallTestList().Count + 1];

            for (int ix = 0; ix < m_iSelectableDisplayRowToGridRowMapping.Length; ix++)
            {
                m_iSelectableDisplayRowToGridRowMapping[ix] = -1;
            }

            m_iSelectableDisplayRowToGridRowMapping[0] = RROTORDATA;
            InitRowGroupings();
        }
        #endregion ShowRotorTestRow(BoundGrid oGrid)
        #region LoadVoltages(List<RMOverallTestRow>, List<double>)
        /// <summary>
        /// Reads the test lines for unique test voltages. 
        /// Fill the list of voltages in ascending order.
        /// Does not include duplicate entries
        /// </summary>
        /// <param name="cTestList"></param>
        /// <param name="cVoltages"></param>
        /// <returns>true to indicate that the list has a special duplicate of the lowest test voltage</returns>
        private bool LoadVoltages(List<RMOverallTestRow> cTestList, List<double> cVoltages)
        {
            bool bHasExtraLowestTest = false;

            cVoltages.Clear();
            foreach (RMOverallTestRow oTest in cTestList)
            {
                // double.MinValue marks an unset requested kV and is skipped.
                if( oTest.RequestedTestkV != double.MinValue)
                {
                    if (!cVoltages.Contains(oTest.RequestedTestkV))
                    {
                        bool bInsertedHere = false;
                        // Insertion keeps the list ascending: the value goes in front of the first
                        // larger entry, or at the end. Example: 4, 2, 6 builds [4], then [2, 4],
                        // then [2, 4, 6].
                        for (int ix = 0; ix < cVoltages.Count; ix++)
                        {
                            if (oTest.RequestedTestkV < cVoltages[ix])
                            {
                                cVoltages.Insert(ix, oTest.RequestedTestkV);
                                bInsertedHere = true;
                                break;
                            }
                        }

                        if (!bInsertedHere)
                        {
                            cVoltages.Add(oTest.RequestedTestkV);
                        }
                    }
                    else if( oTest.GroupNumber == 0 && oTest.RequestedTestkV == cVoltages[0])
                    {
                        bHasExtraLowestTest = true;
                    }
                }
            }

            textBoxVoltages.Text = FormatVoltageValues(cVoltages);

            return bHasExtraLowestTest;
        }
        /// <summary>
        /// Format the list of given Voltage values, using the current delimiter and format
        /// </summary>
        /// <param name="cVoltages"></param>
        /// <returns></returns>
        private string FormatVoltageValues(List<double> cVoltages)
        {
            StringBuilder oBuilder = new StringBuilder();
            foreach(double d in cVoltages)
            {
                // Each value is rounded to 3 decimals and followed by the delimiter, and the final
                // delimiter is removed below. Example with ',' in a culture using '.' for
                // decimals: 2 and 4.56789 give "2,4.568".
                oBuilder.Append(Math.Round(d, 3)).Append(m_chVoltageDelimiter);
            }

            // Remove last delimiter, if there is at least one character in the string.
            if(oBuilder.Length > 0)
            {
                oBuilder.Length--;
            }
            return oBuilder.ToString();
        }
        #endregion LoadVoltages(List<RMOverallTestRow>, List<double>)
        #region ValidateVoltages()
        /// <summary>
        /// Checks the user-defined voltage values: each must be a number,
        /// a valid test voltage and greater than the one before it.
        /// </summary>
        /// <returns></returns>
        private bool ValidateVoltages()
        {
            bool bValidVoltages = true;

            string sValues = string.Empty;
            string[] sEntered = null;
            // Rejects text that is empty after trimming and dropping one trailing delimiter;
            // HaveRowSelection shows the message.
            if(!HaveRowSelection(textBoxVoltages.Text, ref sValues))
            {
                return false;
            }

            if (bValidVoltages)
            {
                // Parse the string entered by the user, into it's individual voltages
                sEntered = StringUtil.ParseLine(sValues, m_chVoltageDelimiter.ToString() + " ");
                // Starting from double.MinValue, each value must be strictly greater than the one
                // before, so a repeated voltage fails as not ascending.
                double dLastVoltage = double.MinValue;
                string sErr = string.Empty;

                foreach (string sVoltage in sEntered)
                {
                    if (!StringUtil.IsNumber(sVoltage))
                    {
                        sErr = string.Format(LocalizedStrings.SR.RMOverallTest_NotANumber, sVoltage);
                        bValidVoltages = false;
                    }
                    else
                    {
                        // Parsed with the current culture, as is the double.Parse that later
                        // stores the list.
                        double dEntered = Convert.ToDouble(sVoltage);
                        if (!IsValid_HVkV(dEntered))
                        {
                            sErr = LocalizedStrings.SR.TestBC1C2_EnterCorrectC1TestVoltage;
                            bValidVoltages = false;
                        }
                        else if (dEntered > dLastVoltage)
                        {
                            dLastVoltage = dEntered;
                        }
                        else
                        {
                            sErr = LocalizedStrings.SR.RMOverallTest_VoltagesMustBeAscending;
                            bValidVoltages = false;
                        }
                    }

                    // The first bad entry shows one message box and ends the check.
                    if (!bValidVoltages)
                    {
                        System.Windows.Forms.MessageBox.Show(sErr, CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    }
                }
            }

            // m_cAllVoltages is replaced only when every entry passed, so a failed apply leaves
            // the previous list in place.
            if(bValidVoltages)
            {
                m_cAllVoltages.Clear();
                foreach( string s in sEntered)
                {
                    m_cAllVoltages.Add(double.Parse(s));
                }

            }
            return bValidVoltages;
        }
        #endregion ValidateVoltages()
        #region HaveRowSelection(string sValue, ref string sRows)
        /// <summary>
        /// Returns the trimmed text in sRows without one trailing delimiter, so " 2,4, " becomes
        /// "2,4". Empty text shows an error, returns false and leaves sRows unchanged.
        /// </summary>
        private bool HaveRowSelection(string sValue, ref string sRows)
        {
            bool bHaveRows = true;
            StringBuilder oBuilder = new StringBuilder(sValue.Trim());

            // Remove possible trailing comma
            if (oBuilder.Length != 0)
            {
                if (oBuilder[oBuilder.Length - 1].Equals(m_chVoltageDelimiter))
                {
                    oBuilder.Length--;
                }
            }

            if (oBuilder.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(LocalizedStrings.SR.RMOverallTest_Gimmevoltages, LocalizedStrings.SR.Common_TestkV), 
                    CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                bHaveRows = false;
            }
            else
            {
                sRows = oBuilder.ToString();
            }
           
            return bHaveRows;
        }
        #endregion HaveRowSelection(string sValue, ref string sRows)
        #region GenerateTestRows(List<RMOverallTestRow>, List<double>)
        /// <summary>
        /// Builds the new list group by group, with one row per voltage in the given order inside
        /// each group, so its length is groups × voltages. An existing row of the same group and
        /// requested kV is reused as the same object if not already taken, so a repeated
        /// cross-check voltage takes a second matching row or gets a new one. LineIds are
        /// renumbered 1, 2, 3 and so on in the new order. Example: 7 groups and voltages 2, 4, 2
        /// give 21 rows, each block ordered 2, 4, 2.
        /// </summary>
        private List<RMOverallTestRow> GenerateTestRows(List<RMOverallTestRow> cExistingTestRows, List<double> cAllVoltages)
        {
            List<RMOverallTestRow> cGeneratedTestList = new List<RMOverallTestRow>();

            Dictionary<int, List<RMOverallTestRow>> cGroupings = InitGroupingMap();
            int iNewLineId = 1; // LineId is a 1-based index of the Test rows.

            /*
             * For each Generator grouping (0, 1, 2 or 0-5 )
             *   For each Voltage (from the Voltage field)
             *       find an existing test row with matching group number voltage to create a test line
             *       else create a new test row from scratch.                
             */
            foreach (KeyValuePair<int, List<RMOverallTestRow>> kvp in cGroupings)
            {
                // Voltages are taken in list order, which after btnGo_Click is ascending with any
                // cross-check repeat last.
                foreach (double dTestVoltage in cAllVoltages)
                {
                    bool bFoundExistingTest = false;

                    foreach (RMOverallTestRow oExisting in cExistingTestRows)
                    {
                        // Rows of lower groups are skipped; within this group a row must match the
                        // voltage and not already be in the new list.
                        if (oExisting.GroupNumber >= kvp.Key)
                        {
                            if (oExisting.GroupNumber > kvp.Key)
                            {
                                // assumes that group numbers are sorted in the existing list
                                break;
                            }
                            else if (oExisting.RequestedTestkV == dTestVoltage && !cGeneratedTestList.Exists(o => ReferenceEquals(o, oExisting)))
                            {
                                oExisting.LineId = iNewLineId.ToString();
                                cGeneratedTestList.Add(oExisting);
                                iNewLineId++;
                                bFoundExistingTest = true;
                                break;
                            }
                        }
                    }

                    // No reusable row: the new row gets only the requested kV, group number and
                    // LineId.
                    if (!bFoundExistingTest)
                    {
                        RMOverallTestRow oNewOne = new RMOverallTestRow();
                        oNewOne.RequestedTestkV = dTestVoltage;
                        oNewOne.GroupNumber = kvp.Key;
                        oNewOne.LineId = iNewLineId.ToString();

                        cGeneratedTestList.Add(oNewOne);
                        iNewLineId++;
                    }
                }

            }
            return cGeneratedTestList;
        }
        /// <summary>
        /// Picks the group numbers from the nameplate configuration: 0 to 6 for the six-terminal
        /// types, 0 alone for the single types, and 0 up to RMLabels.iTwelveTerminalCount - 1 for
        /// twelve. Any other configuration yields an empty map, and GenerateTestRows then returns
        /// an empty list. GenerateTestRows reads only the keys.
        /// </summary>
        private Dictionary<int, List<RMOverallTestRow>> InitGroupingMap()
        {
            Dictionary<int, List<RMOverallTestRow>> cGroups = new Dictionary<int, List<RMOverallTestRow>>();
            Nameplate oAsBase = m_oModel.Nameplate;
            RMNameplate oNameplate = (RMNameplate)oAsBase;

            if (oNameplate.Configuration == ERMConfiguration.Six || oNameplate.Configuration == ERMConfiguration.SixH2O)
            {
                cGroups = InitSixTerminalMap();
            }
            else if (oNameplate.Configuration == ERMConfiguration.Single || oNameplate.Configuration == ERMConfiguration.SingleH2O)
            {
                cGroups = InitSingleTerminalMap();
            }
            else if (oNameplate.Configuration == ERMConfiguration.Twelve)
            {
                cGroups = InitTwelveTerminalMap();
            }
            return cGroups;
        }
        private Dictionary<int, List<RMOverallTestRow>> InitSixTerminalMap()
        {
            return new Dictionary<int, List<RMOverallTestRow>>
                {
                  { 0, new List<RMOverallTestRow>() }
                , { 1, new List<RMOverallTestRow>() } 
                , { 2, new List<RMOverallTestRow>() } 
                , { 3, new List<RMOverallTestRow>() } 
                , { 4, new List<RMOverallTestRow>() } 
                , { 5, new List<RMOverallTestRow>() } 
                , { 6, new List<RMOverallTestRow>()} 
                };
        }
        private Dictionary<int, List<RMOverallTestRow>> InitSingleTerminalMap()
        {
            return new Dictionary<int, List<RMOverallTestRow>>
                {
                  { 0, new List<RMOverallTestRow>() }
                };
        }
        private Dictionary<int, List<RMOverallTestRow>> InitTwelveTerminalMap()
        {
            Dictionary<int, List<RMOverallTestRow>> cMap = new Dictionary<int, List<RMOverallTestRow>>();
            for(int ix = 0 ; ix < RMLabels.iTwelveTerminalCount ; ix++)
            {
                cMap.Add(ix, new List<RMOverallTestRow>());
            }
            return cMap;
        }
        #endregion Generate RMOverallTestRow list 

        #region OnLayout(LayoutEventArgs e)
        /// <summary>
        /// Every layout pass of the panel also repositions the voltage row and the grid through
        /// DoLayout.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoLayout();
        }
        #endregion OnLayout(LayoutEventArgs e)

        private void grid_SizeChanged(object oSender, EventArgs e)
        {
            DoLayout();
        }

        #region btnGo_Click(object sender, EventArgs e)
        /// <summary>
        /// Requires a configuration and a valid voltage list, then a Yes on the confirmation,
        /// before replacing the model's generator rows. The text box is rewritten in the normalized
        /// format. With cross-check ticked, the first voltage, the lowest since validation enforces
        /// ascending order, is appended again so each group ends with a repeat of its lowest test.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            if( ((RMNameplate)m_oModel.Nameplate).Configuration == ERMConfiguration.None)
            {
                System.Windows.Forms.MessageBox.Show(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_ConfigNotSpecified,
                    CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            if (ValidateVoltages())
            {
                if( System.Windows.Forms.MessageBox.Show( LocalizedStrings.SR.RMOverallTest_ConfirmMake, 
                    CysaRo.LocalizedStrings.SR.Warning, System.Windows.Forms.MessageBoxButtons.YesNo, 
                    System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No )
                {
                    return;
                }

                textBoxVoltages.Text = FormatVoltageValues(m_cAllVoltages);

                List<double> cCrosscheckVoltages = new List<double>();
                cCrosscheckVoltages.AddRange(m_cAllVoltages);
                if(chkCrosscheckVoltage.Checked)
                {
                    cCrosscheckVoltages.Add(cCrosscheckVoltages[0]);
                }

                // The current list is the pool of rows to reuse, and the result replaces it
                // entirely, so rows whose group and voltage are no longer requested are dropped.
                List<RMOverallTestRow> cTestRows = GenerateTestRows(m_oModel.GetRMOverallTestList(), cCrosscheckVoltages);

                m_oModel.GetRMOverallTest().TestRows = cTestRows;

                NotifyModelChanged(true);
            }
        }
        #endregion btnGo_Click(object sender, EventArgs e)
        #region grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        /// <summary>
        /// Keeps the selection runnable in one call. Leading rows that are neither a generator row
        /// nor the rotor row are unselected up to the first valid one. If that is the rotor row,
        /// every later row is unselected, since the rotor runs alone. Otherwise the first valid
        /// row's group sets the allowed leads, and later rows are unselected if they are not
        /// generator rows or if any of their first four lead labels differ. The run button is
        /// updated at the end.
        /// </summary>
        private void grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            List<int> selectedRows = grid1.SelectedRows;
            if (selectedRows.Count > 0)
            {
                List<RMOverallTestRow> cAllTests = m_oModel.GetRMOverallTestList();
               
                // Unselect leading rows that are neither the Rotor row nor a Generator Test row,
                // up to the first valid selection.
                int iLastValidSelection = -1;
                for (int ix = 0; ix < selectedRows.Count; ix++)
                {
                    if (!m_oGridRowToTestIdxDictionary.ContainsKey(selectedRows[ix]) && selectedRows[ix] != RROTORDATA)
                    {
                        grid1.UnSelectRow(selectedRows[ix]);
                    }
                    else
                    {
                        iLastValidSelection = ix;
                        break;
                    }
                }

                /* 
                 * If the first valid selection is the Rotor row, it is the only row that stays selected.
                 */
                if(iLastValidSelection != -1 && selectedRows[iLastValidSelection] == RROTORDATA)
                {
                    for( int ix = iLastValidSelection+1 ; ix < selectedRows.Count; ix++)
                    {
                        grid1.UnSelectRow(selectedRows[ix]);
                    }
                    iLastValidSelection = -1;
                }
                if (iLastValidSelection != -1)
                {
                    int ixTest = m_oGridRowToTestIdxDictionary[selectedRows[iLastValidSelection]];
                    int iPrimaryGroup = cAllTests[ixTest].GroupNumber;
                    string[] sAllowedLabels = m_cLeadLabels[iPrimaryGroup];


                    for (int ix = iLastValidSelection + 1; ix < selectedRows.Count; ix++)
                    {
                        if (!m_oGridRowToTestIdxDictionary.ContainsKey( selectedRows[ix]))
                        {
                            grid1.UnSelectRow(selectedRows[ix]);
                        }
                        else
                        {
                            ixTest = m_oGridRowToTestIdxDictionary[selectedRows[ix]];
                            int iCheckPrimaryGroup = cAllTests[ixTest].GroupNumber;
                            string[] sCheckCheckedLabels = m_cLeadLabels[iCheckPrimaryGroup];

                            // Only A, B, C and phase-or-ground are compared, so a row whose group
                            // differs only in its insulation label (entry 4) stays selected.
                            for (int jx = 0; jx < 4; jx++)
                            {
                                if (sCheckCheckedLabels[jx] != sAllowedLabels[jx])
                                {
                                    grid1.UnSelectRow(selectedRows[ix]);
                                    break;
                                }
                            }
                        }
                    }           
                }            
            }

            SetRunButtonEnabled(grid1);
        }
        #endregion grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)

        #region F2RunTest()
        /// <summary>
        /// This form of f2 run test is used in our study, and this
        /// version works properly for overall.
        /// </summary>
        public override void F2RunTest()
        {
            // The dialog receives the grid, the display-row mapping built in ResyncGridToModel,
            // the next unused display number (test count + 1 after a full resync) and the row
            // groupings; on OK the run-button path runs.
            RunTest oRunTestDlg = new RunTest(
                this.grid1
                , ERowSelectionMode.Multiple
                , m_iSelectableDisplayRowToGridRowMapping
                , m_iLastDisplayRowNumber
                , m_cAllRowGroupings
                , 1);

            if (oRunTestDlg.ShowDialog() == DialogResult.OK)
            {
                RunButton_Clicked(null,null);
            }
        }
        #endregion F2RunTest()
        





        #region AddToRowGrouping(int,int)
        /// <summary>
        /// When the group number changes, the grouping being filled is pushed and a new one started
        /// with this row. The last group is reset to -1, so the first generator row always starts a
        /// new one, which first pushes the rotor-only grouping. Example: groups 0, 0, 1 on rows 8,
        /// 9, 10 end as [[4], [8, 9], [10]] after AddFinalRowGrouping.
        /// </summary>
        private void AddToRowGrouping(int iDisplayRow, int iGroupNumber)
        {
            if( m_iLastGroupNumber != iGroupNumber)
            {
                m_iLastGroupNumber = iGroupNumber;
                m_cAllRowGroupings.Add(m_cCurrentRowGroupings);
                m_cCurrentRowGroupings = new List<int>();
                m_cCurrentRowGroupings.Add(iDisplayRow);
            }
            else
            {
                m_cCurrentRowGroupings.Add(iDisplayRow);
            }
        }
        private void InitRowGroupings()
        {
            m_iLastGroupNumber = -1;
            m_cAllRowGroupings.Clear();
            m_cCurrentRowGroupings = new List<int>();
            m_cCurrentRowGroupings.Add(RROTORDATA);
        }
        private void AddFinalRowGrouping()
        {
            m_cAllRowGroupings.Add(m_cCurrentRowGroupings);
        }
        #endregion AddToRowGrouping(int,int)

        /// <summary>
        /// Inside a BeginUpdate/EndUpdate pair: hides row 0 and column 0, freezes the rows up to
        /// RFROZEN, sets three header rows and multiple row selection, and overrides the VMargin
        /// and vertical-fit values set in InitializeComponent. Rating columns are configured on
        /// both column-heading rows, 3 and 7, and the notes cells from column 25.
        /// </summary>
        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            grid1.HideRows[RHDR1 - 1] = true;
            grid1.HideCols[0] = true;
            grid1.Rows.FrozenCount = RFROZEN;
            grid1.VMargin = 15;
            grid1.ForceVerticalFitToParent = true;
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            grid1.HeaderRowCount = 3;
            grid1.MarkerColumn = CMARKER;

            ConfigureRatingsColumns(grid1, RROTORHDR2, CRATINGS, true);
            ConfigureRatingsColumns(grid1, RGEN1HDR2, CRATINGS, true);
            ConfigureInlineNotesCells(grid1, CNOTES);

            grid1.EndUpdate(false);
        }
        /// <summary>
        /// Replaces the header texts set in InitializeComponent with localized ones on rows 1, 2,
        /// 3, 6 and 7. Rows 6 and 7 are the templates that later section headers copy.
        /// </summary>
        private void InitializeGridLiterals()
        {
            grid1[RHDR1, CBANR].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Setup;
            grid1[RHDR1, CRSLT].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Results;

            grid1[RROTORHDR1, CBANR].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_Rotor;
            
            grid1[RROTORHDR2, CBANR].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Num;
            grid1[RROTORHDR2, CWINDING].Text = LocalizedStrings.SR.RMOverallTest_Winding;
            grid1[RROTORHDR2, CSHAFT].Text = LocalizedStrings.SR.RMOverallTest_Shaft;
            grid1[RROTORHDR2, CINSULATION].Text = LocalizedStrings.SR.TestPlanOverall_Insulation;

            grid1[RROTORHDR2, CRQSTTESTKV].Text = LocalizedStrings.SR.Common_TestkV;
            grid1[RROTORHDR2, CACWATTS].Text = LocalizedStrings.SR.TestPlanOverall_Watts;
            grid1[RROTORHDR2, CRIV].Text = LocalizedStrings.SR.RMOverallTest_RIV;
            grid1[RROTORHDR2, CUNITS].Text = LocalizedStrings.SR.RMOverallTest_Units;
            grid1[RROTORHDR2, CTESTKV].Text = LocalizedStrings.SR.TestPlanOverall_TestV;
            grid1[RROTORHDR2, CMAMPS].Text = LocalizedStrings.SR.TestPlanOverall_Amps;
            grid1[RROTORHDR2, CWATTS].Text = LocalizedStrings.SR.TestPlanOverall_Watts;
            grid1[RROTORHDR2, CPPFM].Text = LocalizedStrings.SR.TestPlanOverall_PctPFMeasured;
            grid1[RROTORHDR2, CCAPT].Text = LocalizedStrings.SR.TestPlanOverall_Capacitance;
            grid1[RROTORHDR2, CTIPUP].Text = LocalizedStrings.SR.RMOverallTest_Tipup;

            grid1[RGEN1HDR1, CBANR].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_Generator;

            grid1[RGEN1HDR2, CBANR].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Num;
            grid1[RGEN1HDR2, CPPFM].Text = LocalizedStrings.SR.TestPlanOverall_Measure;
            grid1[RGEN1HDR2, CINSULATION].Text = LocalizedStrings.SR.TestPlanOverall_Insulation;

            grid1[RGEN1HDR2, CRQSTTESTKV].Text = LocalizedStrings.SR.Common_TestkV;
            grid1[RGEN1HDR2, CACWATTS].Text = LocalizedStrings.SR.TestPlanOverall_Watts;
            grid1[RGEN1HDR2, CRIV].Text = LocalizedStrings.SR.RMOverallTest_RIV;
            grid1[RGEN1HDR2, CUNITS].Text = LocalizedStrings.SR.RMOverallTest_Units;
            grid1[RGEN1HDR2, CTESTKV].Text = LocalizedStrings.SR.TestPlanOverall_TestV;
            grid1[RGEN1HDR2, CMAMPS].Text = LocalizedStrings.SR.TestPlanOverall_Amps;
            grid1[RGEN1HDR2, CWATTS].Text = LocalizedStrings.SR.TestPlanOverall_Watts;
            grid1[RGEN1HDR2, CPPFM].Text = LocalizedStrings.SR.TestPlanOverall_PctPFMeasured;
            grid1[RGEN1HDR2, CCAPT].Text = LocalizedStrings.SR.TestPlanOverall_Capacitance;
            grid1[RGEN1HDR2, CTIPUP].Text = LocalizedStrings.SR.RMOverallTest_Tipup;


            InitExpertSectionHeaderLiterals(grid1);
        }

        /// <summary>
        /// Rating block headings: the title on row 1 and the Expert and User labels on both
        /// column-heading rows.
        /// </summary>
        private static void InitExpertSectionHeaderLiterals(BoundGrid oGrid)
        {
            oGrid.SetCellValue(RHDR1, CEXPSYS, LocalizedStrings.SR.Rtgs_Title);
            oGrid.SetCellValue(RROTORHDR2, CEXPSYS, LocalizedStrings.SR.Rtgs_Expert);
            oGrid.SetCellValue(RROTORHDR2, CTESTRATEING, LocalizedStrings.SR.Rtgs_User);
            oGrid.SetCellValue(RGEN1HDR2, CEXPSYS, LocalizedStrings.SR.Rtgs_Expert);
            oGrid.SetCellValue(RGEN1HDR2, CTESTRATEING, LocalizedStrings.SR.Rtgs_User);
        }

        #region InitVoltageControls()
        /// <summary>
        /// The delimiter comes from the current culture's list separator, for example ',' or ';',
        /// and the label shows it so the user knows which character separates values.
        /// </summary>
        private void InitVoltageControls()
        {
            m_chVoltageDelimiter = CultureInfo.CurrentCulture.TextInfo.ListSeparator[0]; 
            btnGo.Text = LocalizedStrings.SR.TestPlanOverall_ApplyBtnLabel;
            lblVoltages.Text = string.Format( LocalizedStrings.SR.RMOverallTest_EnterVoltages, LocalizedStrings.SR.Common_TestkV, m_chVoltageDelimiter);
            m_GoButtonToolTip.SetToolTip(btnGo, LocalizedStrings.SR.RMOverallTest_GoBtnToolTip);

            lblTitle.Text = LocalizedStrings.SR.RMOverallTest_GoBtnToolTip;

            chkCrosscheckVoltage.Text = LocalizedStrings.SR.RMOverallTest_CrossCheckV;

            btnGo.ForeColor = Color.DarkBlue;
            lblVoltages.ForeColor = Color.DarkBlue;
            chkCrosscheckVoltage.ForeColor = Color.DarkBlue;
        }
        #endregion InitVoltageControls()

        #region InitControls()
        private void InitReversalControl()
        {
            chkPerformReversal.Text = LocalizedStrings.SR.RMOverallTest_PerformReversal;
            chkPerformReversal.Anchor = AnchorStyles.None;
            chkPerformReversal.ForeColor = Color.DarkBlue;
        }
        #endregion InitControls()


        #region CellChanged(BoundGrid,int,int,object,string,object,object,object)
        /// <summary>
        /// Any bound cell edit reports a model change with false; none of the arguments are
        /// inspected.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bHasNotes = false;
            NotifyModelChanged(bHasNotes);
        }
        #endregion CellChanged(BoundGrid,int,int,object,string,object,object,object)

        #region DoLayout()
        /// <summary>
        /// Stacks the voltage row above the grid with 5-pixel margins and sizes the panel to the
        /// grid plus a vertical scrollbar, inside a SuspendLayout and ResumeLayout(false) pair.
        /// </summary>
        private void DoLayout()
        {
            // trigger layouts
            SuspendLayout();

            tableLayoutPanel1.Top = 5;
            tableLayoutPanel1.Left = 5;

            grid1.Top = 5 + tableLayoutPanel1.Bottom;
            grid1.Left = 5;

            Width = grid1.Right + BoundGrid.VScrollbarWidth;
            Height = 5 + grid1.Bottom;

            // Stretch the gird to close the reversal polarity column when there's empty space.
            float fOtherColumnsWidth = tableLayoutPanel1.Size.Width - tableLayoutPanel1.ColumnStyles[4].Width;
            // Column 4 is the absolute-width spacer before the reversal checkbox, and fOtherColumnsWidth is the
            // width of the other columns. The spacer takes the rest of the grid width, never less
            // than 0, so the checkbox lines up with the grid's right edge. Example: a panel 737
            // wide with a spacer of 0 and a grid 1230 wide gives a spacer of 493.
            tableLayoutPanel1.ColumnStyles[4].Width = grid1.Size.Width - fOtherColumnsWidth > 0 ? grid1.Size.Width - fOtherColumnsWidth : 0;

            ResumeLayout(false);
        }
        #endregion DoLayout()
        #region RunButton_Clicked(Object sender, EventArgs e)
        /// <summary>
        /// Runs the selected rows through RMOverallTestPlan.TestSequencer. The first selected row
        /// decides the kind of run: the rotor row runs alone in RTS mode with the rotor circuit,
        /// while any other row runs in Real mode against the whole generator list, with the
        /// selected rows passed as test indices and display numbers. Reversal follows the checkbox.
        /// TestCompleted is signalled only when the sequencer returns true; the earlier selection
        /// is then selected again and the run button updated.
        /// </summary>
        protected override void RunButton_Clicked(Object sender, EventArgs e)
        {
            if (grid1.SelectedRows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show( Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.F2Dialog_GimmeData, 
                    CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            if (!TestOldSession())
            {
                return;
            }
            if (Validate(grid1.SelectedRows[0]))
            {
                EInstrumentTestMode eTestMode = EInstrumentTestMode.Real;

                if ( grid1.SelectedRows[0] == RROTORDATA)
                {
                    eTestMode = EInstrumentTestMode.RTS;
                }
                List<RMOverallTestRow> cTests = new List<RMOverallTestRow>();
                ECircuitDescription[] cCircuits = null;

                if( grid1.SelectedRows[0] == RROTORDATA)
                {
                    cTests.Add(m_oModel.GetRMOverallTest().RotorTestRow);
                    cCircuits = CircuitFactory.GetRMOverallRotorCircuitDescription(GetInstrumentConfiguration());
                }
                else
                {
                    cTests = m_oModel.GetRMOverallTestList();
                    cCircuits = GetGeneratorCircuitDescriptions();
                }
                RMOverallTestPlan oTestPlan = new RMOverallTestPlan(DtaDispatcher.Model, eTestMode, chkPerformReversal.Checked);

                List<int> cToBeTested = GetTestIndicesForSelectedRows();
                // grid1.SelectedRows is read before the run so those rows can be selected again
                // afterwards.
                List<int> cOriginalGridRows =  grid1.SelectedRows;

                if( oTestPlan.TestSequencer(cToBeTested, cTests, GridRowToDisplayRow(), cCircuits))
                {
                    DtaDispatcher.TestCompleted();
                }

                for (int ix = 0; ix < cOriginalGridRows.Count; ix++)
                {
                    grid1.SelectRow(cOriginalGridRows[ix]);
                }

                SetRunButtonEnabled(grid1);
            }
           
        }
        #endregion RunButton_Clicked(Object sender, EventArgs e)
        #region GetGeneratorCircuitDescriptions()
        /// <summary>
        /// Group count by configuration: 1 for single, 7 for six-terminal, 23 for twelve-terminal,
        /// 0 otherwise. The list must split evenly over the groups, else an error is logged and
        /// null returned. Example: Six with 21 tests gives 3 rows each; 20 tests gives null. With 0
        /// groups only an empty list passes, with 0 rows each.
        /// </summary>
        private ECircuitDescription[] GetGeneratorCircuitDescriptions()
        {
            int iItems = m_oModel.GetRMOverallTestList().Count;
            ERMConfiguration eConfiguration = ((RMNameplate)m_oModel.Nameplate).Configuration;
            int iGroups = 0;
            switch (eConfiguration)
            {
                case ERMConfiguration.Single:
                case ERMConfiguration.SingleH2O:
                    iGroups = 1;
                    break;
                case ERMConfiguration.Six:
                case ERMConfiguration.SixH2O:
                    iGroups = 7;
                    break;
                case ERMConfiguration.Twelve:
                    iGroups = 23;
                    break;
            }
            int iRowsEach = 0;
            if (iGroups > 0)
            {
                iRowsEach = iItems / iGroups;
            }
            if ((iRowsEach * iGroups) != iItems)
            {
                LogManager.GetLogger(typeof(RotatingMachinery)).Error(string.Format("Rotating Machinery Overall test list is not the correct length, {0}.", iItems));
                return null;
            }
            return CircuitFactory.GetRMOverallCircuitDescriptions(GetInstrumentConfiguration(), eConfiguration, iRowsEach);
        }
        #endregion BuildCircuitDescriptionsArray(int iItems, int iGroups)
        #region Validate(int iSelectedRow)
        /// <summary>
        /// Only the rotor row is checked: it needs a requested kV other than double.MinValue, the
        /// unset marker.
        /// </summary>
        private bool Validate(int iSelectedRow)
        {
            bool bValidated = true;
            if( (iSelectedRow == RROTORDATA) && (m_oModel.GetRMOverallTest().RotorTestRow.RequestedTestkV == double.MinValue) )
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMOverallTest_NoKv, 
                    Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Common_TestkV), 
                    CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                bValidated = false;
            }

        
            return bValidated;
        }
        #endregion Validate(int iSelectedRow)

        #region GetTestIndicesForSelectedRows()
        /// <summary>
        /// Rotor selection yields test index 0 (RROTORDATA - RROTORDATA). Otherwise each selected
        /// row is looked up in the row-to-test map, which relies on grid1_SelectionChanged having
        /// unselected any row that is not a key.
        /// </summary>
        private List<int> GetTestIndicesForSelectedRows()
        {
            List<int> cTestIndices = new List<int>();

            // Special case of Rotor Row
            if (grid1.SelectedRows[0] == RROTORDATA)
            {
                // The first row of the overall test should be the Rotor test which is always at position zero (0)
                cTestIndices.Add(grid1.SelectedRows[0] - RROTORDATA);

               
            }
            else
            {
                for (int ix = 0; ix < grid1.SelectedRows.Count; ix++)
                {
                    cTestIndices.Add(m_oGridRowToTestIdxDictionary[grid1.SelectedRows[ix]]);
                }
            }

            return cTestIndices;
        }
        #endregion GetTestIndicesForSelectedRows()
        #region GridRowToDisplayRow()
        /// <summary>
        /// Display numbers for the sequencer, in selection order: 1 for the rotor row, otherwise
        /// the number shown in column 2, parsed back from the text ResyncGridToModel wrote there.
        /// </summary>
        private List<int> GridRowToDisplayRow()
        {
            List<int> cDisplayRowNumber = new List<int>();

            // Special case of Rotor Row
            if (grid1.SelectedRows[0] == RROTORDATA)
            {
                // The first row of the overall test should be the Rotor test which is assumed to be row "1" 
                cDisplayRowNumber.Add(grid1.SelectedRows[0] - RROTORDATA + 1);
            }
            else
            {
                foreach(int iGridRow in grid1.SelectedRows)
                {
                    cDisplayRowNumber.Add(Convert.ToInt32(grid1[iGridRow, CNUMS].Text));
                    
                }               
            }


            return cDisplayRowNumber;
        }
        #endregion GridRowToDisplayRow()


        #region checkBoxPerformReversal_CheckedChanged(object sender, EventArgs e)
        /// <summary>
        /// Keeps the model's reversal flag in step with the checkbox, including when
        /// DisplayResonatorCounterAndReversalSetting changes the box.
        /// </summary>
        private void checkBoxPerformReversal_CheckedChanged(object sender, EventArgs e)
        {
            m_oModel.GetRMOverallTest().PerformReversal = chkPerformReversal.Checked;
        }
        #endregion checkBoxPerformReversal_CheckedChanged(object sender, EventArgs e)


        #region IKbSupport Members
        Control IKbSupport.TopLevelControl
        {
            get
            {
                return this.TopLevelControl;
            }
        }
        public void KbRun()
        {

        }
        /// <summary>
        /// Every result type is handled the same way; eKBType and oTag are not read.
        /// </summary>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
            KbUpdateRatings(sOutput);
        }
        private void KbUpdateRatings(string sKbOutput)
        {
            if (string.IsNullOrWhiteSpace(sKbOutput))
            {
                DtaDispatcher.KbReadoutsForm.Clear();
                return;
            }
            List<KbOutputInfo> cList = KbOutputInfo.CrackStandardOutput(sKbOutput);
            List<RMOverallTestRow> tests = m_oModel.GetRMOverallTestList();

            foreach(RMOverallTestRow oTest in tests)
            {
                oTest.ExpertSystemRating = ETestRatings.Unrated;
                oTest.ExpertSystemMessage = string.Empty;
            }
            foreach (KbOutputInfo oInfo in cList)
            {
                if (tests.Count >= oInfo.LineNumber)
                {
                    RMOverallTestRow oTest = tests[oInfo.LineNumber - 1];
                    oTest.ExpertSystemRating = oInfo.Rating;
                    oTest.ExpertSystemMessage = oInfo.Message;
                    if (oTest.TesterRating == ETestRatings.UnsatisfactoryOverride)
                    {
                        oInfo.Ignore = true;
                    }
                }
            }

            DtaDispatcher.KbReadoutsForm.AddAllEntries(cList, false);

            // KbRunner stays disabled while the model change is reported and the earlier selection
            // is selected again, then is enabled once more.
            KbRunner.Enabled = false;

            var cSelections = grid1.SelectedRows;
            NotifyModelChanged(true);

            for (int i = 0; i < cSelections.Count; i++)
            {
                grid1.SelectRow(cSelections[i]);
            }

            KbRunner.Enabled = true;
        }
        /// <summary>
        /// Builds one history entry per distinct group/voltage key of the given tests, then walks
        /// the stored sessions from the last one down to, but not including,
        /// CurrentDtaSessionIndex, passing each test with a matching key to Update. Keys absent
        /// from the given tests are ignored.
        /// </summary>
        private Dictionary<string, RMHistoryInfo> KbBuildHistory(List<RMOverallTestRow> cTests)
        {
            Dictionary<string, RMHistoryInfo> cHistory = new Dictionary<string, RMHistoryInfo>();
            for (int ix = 0; ix < cTests.Count; ix++)
            {
                string sKey = Makekey(cTests[ix]);
                if (!cHistory.ContainsKey(sKey))
                {
                    cHistory.Add(sKey, new RMHistoryInfo());
                }
            }
            for (int ix = m_oModel.DtaSession.Count - 1; ix > m_oModel.CurrentDtaSessionIndex; ix--)
            {
                cTests = m_oModel.GetRMOverallTestList(m_oModel.DtaSession[ix]);
                for (int jx = 0; jx < cTests.Count; jx++)
                {
                    string sKey = Makekey(cTests[jx]);
                    if (cHistory.ContainsKey(sKey))
                    {
                        cHistory[sKey].Update(cTests[jx]);
                    }
                }
            }
            return cHistory;
        }
        /// <summary>
        /// Group number and requested kV joined by an underscore, e.g. "2_4.5" for group 2 at 4.5
        /// kV where '.' is the decimal separator; the kV text follows the current culture.
        /// </summary>
        string Makekey(RMOverallTestRow oTest)
        {
            return oTest.GroupNumber.ToString() + "_" + oTest.RequestedTestkV.ToString();
        }
        #endregion IKbSupport Members

        /// <summary>
        /// True when any entry has an initial mA value, with double.MinValue meaning unset.
        /// </summary>
        bool HasAnyInit(Dictionary<string, RMHistoryInfo> cHistory)
        {
            foreach (RMHistoryInfo o in cHistory.Values)
            {
                if (o.mA_Init != double.MinValue)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True when any entry has a previous mA value, with double.MinValue meaning unset.
        /// </summary>
        bool HasAnyPrev(Dictionary<string, RMHistoryInfo> cHistory)
        {
            foreach (RMHistoryInfo o in cHistory.Values)
            {
                if (o.mA_Prev != double.MinValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the base keys for "Overall" and replaces entry 3 with the nameplate
        /// configuration's help text; the parameter is not read.
        /// </summary>
        protected override string[] QuickHelpKeys(String sDummyParameter)
        {
            string[] sKeys = base.QuickHelpKeys("Overall");
            sKeys[3] = m_oModel.Nameplate.HelpConfigToString();
            return sKeys;

        }

        #endregion Private Methods

        #region Dispose(bool disposing)
        /// <summary>
        /// On an explicit dispose the components container is disposed before the base class runs
        /// its own dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose(bool disposing)

        #region InitializeComponent()
        /// <summary>
        /// Creates the grid and the voltage-row controls and sets their fixed layout. The grid has
        /// 26 columns and range styles for rows 1 to 10: the banner, the rotor headings and rotor
        /// row 4, the spacer row 5, and the first generator banner and headings on rows 6 and 7,
        /// which later sections copy. The table layout has six columns, column 4 being an
        /// absolute-width spacer that DoLayout resizes. The apply button's click and the reversal
        /// checkbox's change are wired here.
        /// </summary>
        private void InitializeComponent() {
            var styleInfo11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo70 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo72 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo73 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo74 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo75 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo76 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo77 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo78 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo79 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo80 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo82 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo83 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            var styleInfo84 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            grid1 = new BoundGrid();
            tableLayoutPanel1 = new TableLayoutPanel();
            textBoxVoltages = new TextBox();
            chkPerformReversal = new CheckBox();
            chkCrosscheckVoltage = new CheckBox();
            btnGo = new Button();
            lblVoltages = new Label();
            lblTitle = new Label();
            dtaDamService1 = new Obsaro.ObsaroTestAssistant.webdtaDAM.DtaDamService();
            ((ISupportInitialize)grid1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // grid1
            // 
            grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.None;
            grid1.ColCount = 26;
            grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 64),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 89),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 31),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 22)});
            grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 1, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 25, 3, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 20, 1, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 22, 3, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 13, 1, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 25, 7, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 22, 7, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 3, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 5, 4, 6)});
            grid1.DefaultColWidth = 100;
            grid1.DefaultRowHeight = 23;
            grid1.DropDownRowCount = -1;
            grid1.ForceGridToExactSize = false;
            grid1.ForceVerticalFitToParent = false;
            grid1.ForeColor = SystemColors.ControlText;
            grid1.HighlightFrozenLine = false;
            grid1.HMargin = 10;
            grid1.HorizontalThumbTrack = true;
            grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            grid1.HScrollPixel = true;
            grid1.Location = new System.Drawing.Point(15, 87);
            grid1.Margin = new Padding(2);
            grid1.MaxRows = -1;
            grid1.Name = "grid1";
            grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            grid1.Properties.MarkColHeader = false;
            grid1.Properties.MarkRowHeader = false;
            styleInfo11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            styleInfo11.StyleInfo.BaseStyle = "Invisible";
            styleInfo12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(12);
            styleInfo12.StyleInfo.BaseStyle = "Invisible";
            styleInfo13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(19);
            styleInfo13.StyleInfo.BaseStyle = "Invisible";
            styleInfo14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(23, 24);
            styleInfo14.StyleInfo.BaseStyle = "Invisible";
            styleInfo15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            styleInfo15.StyleInfo.BaseStyle = "ColumnHeader2";
            styleInfo15.StyleInfo.Text = "$Setup";
            styleInfo16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            styleInfo16.StyleInfo.BaseStyle = "ColumnHeader2";
            styleInfo16.StyleInfo.Text = "$Inputs";
            styleInfo17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 13);
            styleInfo17.StyleInfo.BaseStyle = "ColumnHeader2";
            styleInfo17.StyleInfo.Text = "$Results";
            styleInfo18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 14);
            styleInfo18.StyleInfo.BaseStyle = "ColumnHeader2";
            styleInfo18.StyleInfo.Text = "";
            styleInfo19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 15, 1, 18);
            styleInfo19.StyleInfo.BaseStyle = "ColumnHeader2";
            styleInfo20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 20);
            styleInfo20.StyleInfo.BaseStyle = "ColumnHeader2";
            styleInfo20.StyleInfo.Text = "$Ratings";
            styleInfo21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 25);
            styleInfo21.StyleInfo.BaseStyle = "ColumnHeader2";
            styleInfo21.StyleInfo.Text = "$Notes";
            styleInfo22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            styleInfo22.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo22.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo22.StyleInfo.Text = "$Rotor";
            styleInfo23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            styleInfo23.StyleInfo.BaseStyle = "Invisible";
            styleInfo24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 25, 3, 25);
            styleInfo24.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 26);
            styleInfo25.StyleInfo.BaseStyle = "Invisible";
            styleInfo.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            styleInfo.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo.StyleInfo.Text = "$#";
            styleInfo1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            styleInfo1.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo1.StyleInfo.Text = "$Winding";
            styleInfo84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            styleInfo84.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo84.StyleInfo.Text = "";
            styleInfo2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            styleInfo2.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo2.StyleInfo.Text = "$Shaft";
            styleInfo3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            styleInfo3.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo3.StyleInfo.Text = "$Insulation System";
            styleInfo4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            styleInfo4.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo4.StyleInfo.Text = "$Voltage [kV]";
            styleInfo5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            styleInfo5.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo5.StyleInfo.Text = "$AC Watts";
            styleInfo6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            styleInfo6.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo6.StyleInfo.Text = "$RIV/PC";
            styleInfo7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            styleInfo7.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo7.StyleInfo.Text = "$Units";
            styleInfo8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
            styleInfo8.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo8.StyleInfo.Text = "$V [kV]";
            styleInfo9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
            styleInfo9.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo9.StyleInfo.Text = "$I [mA]";
            styleInfo10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 15);
            styleInfo10.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo10.StyleInfo.Text = "$Loss] [W]";
            styleInfo26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 16);
            styleInfo26.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo26.StyleInfo.Text = "$PF Meas. [%]";
            styleInfo27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
            styleInfo27.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo27.StyleInfo.Text = "$Capacitance [pF]";
            styleInfo28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 18);
            styleInfo28.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo28.StyleInfo.Text = "$TipUp";
            styleInfo29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 20);
            styleInfo29.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo29.StyleInfo.Text = "$Expert System";
            styleInfo30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 21);
            styleInfo30.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 22);
            styleInfo31.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo31.StyleInfo.Text = "$Tester";
            styleInfo32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            styleInfo32.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo32.StyleInfo.Text = "1";
            styleInfo33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            styleInfo33.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo33.StyleInfo.Text = "$HV1";
            styleInfo34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            styleInfo34.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo34.StyleInfo.Text = "";
            styleInfo35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            styleInfo35.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo35.StyleInfo.Text = "$MG";
            styleInfo36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            styleInfo36.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo36.StyleInfo.Text = "$W";
            styleInfo37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 11);
            styleInfo37.StyleInfo.CellType = "ComboBox";
            styleInfo37.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            styleInfo38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 21, 5, 21);
            styleInfo38.StyleInfo.BaseStyle = "Invisible";
            styleInfo39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 26, 6, 26);
            styleInfo39.StyleInfo.BaseStyle = "Invisible";
            styleInfo40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 5, 26);
            styleInfo40.StyleInfo.BaseStyle = "Invisible";
            styleInfo41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            styleInfo41.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo41.StyleInfo.Text = "$Generator";
            styleInfo42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 3, 6, 5);
            styleInfo42.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 8);
            styleInfo43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 10);
            styleInfo44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 12);
            styleInfo45.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 14, 6, 16);
            styleInfo46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 18, 6, 20);
            styleInfo47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 21);
            styleInfo48.StyleInfo.BaseStyle = "Invisible";
            styleInfo48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 22);
            styleInfo49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 24);
            styleInfo50.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 25);
            styleInfo51.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            styleInfo52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            styleInfo52.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo52.StyleInfo.Text = "$#";
            styleInfo53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3);
            styleInfo53.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo53.StyleInfo.Text = "$A";
            styleInfo54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 4);
            styleInfo54.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo54.StyleInfo.Text = "$B";
            styleInfo55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
            styleInfo55.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo55.StyleInfo.Text = "$C";
            styleInfo56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 6);
            styleInfo56.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo56.StyleInfo.Text = "$Phase or Gnd";
            styleInfo57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 7);
            styleInfo57.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo57.StyleInfo.Text = "$Insulation System";
            styleInfo58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 8);
            styleInfo58.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo58.StyleInfo.Text = "$Voltage [kV]";
            styleInfo59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 9);
            styleInfo59.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo59.StyleInfo.Text = "$AC Watts";
            styleInfo60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 10);
            styleInfo60.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo60.StyleInfo.Text = "$Riv/PC";
            styleInfo61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 11);
            styleInfo61.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo61.StyleInfo.Text = "$Units";
            styleInfo62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 13);
            styleInfo62.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo62.StyleInfo.Text = "$Test kV";
            styleInfo63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 14);
            styleInfo63.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo63.StyleInfo.Text = "$mA";
            styleInfo64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 15);
            styleInfo64.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo64.StyleInfo.Text = "$Watts";
            styleInfo65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 16);
            styleInfo65.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo65.StyleInfo.Text = "$%PF Meas.";
            styleInfo66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 17);
            styleInfo66.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo66.StyleInfo.Text = "$Capacitance (pF)";
            styleInfo67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 18);
            styleInfo67.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo67.StyleInfo.Text = "$TipUp";
            styleInfo68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 20);
            styleInfo68.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo68.StyleInfo.Text = "$Expert System";
            styleInfo69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 21);
            styleInfo69.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 22);
            styleInfo70.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo70.StyleInfo.Text = "$Tester";
            styleInfo71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 25);
            styleInfo71.StyleInfo.BaseStyle = "ColumnHeader3";
            styleInfo72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            styleInfo72.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo72.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo72.StyleInfo.Text = "2";
            styleInfo73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 10, 3);
            styleInfo73.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo73.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo73.StyleInfo.Text = "A";
            styleInfo74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 4, 10, 4);
            styleInfo74.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo74.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo74.StyleInfo.Text = "B,C";
            styleInfo75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 5, 10, 5);
            styleInfo75.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo75.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 10, 6);
            styleInfo76.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 7, 10, 7);
            styleInfo77.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo77.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 11);
            styleInfo78.StyleInfo.CellType = "ComboBox";
            styleInfo78.StyleInfo.Text = "";
            styleInfo79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 21, 10, 21);
            styleInfo79.StyleInfo.BaseStyle = "Invisible";
            styleInfo80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 26, 10, 26);
            styleInfo80.StyleInfo.BaseStyle = "Invisible";
            styleInfo81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            styleInfo81.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo81.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo81.StyleInfo.Text = "3";
            styleInfo82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 11, 10, 11);
            styleInfo82.StyleInfo.CellType = "ComboBox";
            styleInfo83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            styleInfo83.StyleInfo.BaseStyle = "RowHeader3";
            styleInfo83.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            styleInfo83.StyleInfo.Text = "4";
            grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            styleInfo11,
            styleInfo12,
            styleInfo13,
            styleInfo14,
            styleInfo15,
            styleInfo16,
            styleInfo17,
            styleInfo18,
            styleInfo19,
            styleInfo20,
            styleInfo21,
            styleInfo22,
            styleInfo23,
            styleInfo24,
            styleInfo25,
            styleInfo,
            styleInfo1,
            styleInfo84,
            styleInfo2,
            styleInfo3,
            styleInfo4,
            styleInfo5,
            styleInfo6,
            styleInfo7,
            styleInfo8,
            styleInfo9,
            styleInfo10,
            styleInfo26,
            styleInfo27,
            styleInfo28,
            styleInfo29,
            styleInfo30,
            styleInfo31,
            styleInfo32,
            styleInfo33,
            styleInfo34,
            styleInfo35,
            styleInfo36,
            styleInfo37,
            styleInfo38,
            styleInfo39,
            styleInfo40,
            styleInfo41,
            styleInfo42,
            styleInfo43,
            styleInfo44,
            styleInfo45,
            styleInfo46,
            styleInfo47,
            styleInfo48,
            styleInfo49,
            styleInfo50,
            styleInfo51,
            styleInfo52,
            styleInfo53,
            styleInfo54,
            styleInfo55,
            styleInfo56,
            styleInfo57,
            styleInfo58,
            styleInfo59,
            styleInfo60,
            styleInfo61,
            styleInfo62,
            styleInfo63,
            styleInfo64,
            styleInfo65,
            styleInfo66,
            styleInfo67,
            styleInfo68,
            styleInfo69,
            styleInfo70,
            styleInfo71,
            styleInfo72,
            styleInfo73,
            styleInfo74,
            styleInfo75,
            styleInfo76,
            styleInfo77,
            styleInfo78,
            styleInfo79,
            styleInfo80,
            styleInfo81,
            styleInfo82,
            styleInfo83});
            grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelected | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SmartSizing;
            grid1.RightToLeft = RightToLeft.No;
            grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 35),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 35)});
            grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.CellContentOnly;
            grid1.Size = new System.Drawing.Size(1230, 314);
            grid1.SizingParent = this;
            grid1.SmartSizeBox = false;
            grid1.TabIndex = 0;
            grid1.ThemesEnabled = true;
            grid1.UseNewLayoutApproach = false;
            grid1.UseRightToLeftCompatibleTextBox = true;
            grid1.VerticalThumbTrack = true;
            grid1.VMargin = 10;
            grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            grid1.VScrollPixel = true;
            grid1.WatermarkString = null;
            grid1.WrapByColumns = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.None;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(textBoxVoltages, 1, 1);
            tableLayoutPanel1.Controls.Add(chkPerformReversal, 5, 1);
            tableLayoutPanel1.Controls.Add(chkCrosscheckVoltage, 2, 1);
            tableLayoutPanel1.Controls.Add(btnGo, 3, 1);
            tableLayoutPanel1.Controls.Add(lblVoltages, 0, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(78, 27);
            tableLayoutPanel1.Margin = new Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(737, 46);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // textBoxVoltages
            // 
            textBoxVoltages.Anchor = AnchorStyles.Left;
            textBoxVoltages.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxVoltages.Location = new System.Drawing.Point(175, 13);
            textBoxVoltages.Margin = new Padding(2);
            textBoxVoltages.Name = "textBoxVoltages";
            tableLayoutPanel1.SetRowSpan(textBoxVoltages, 2);
            textBoxVoltages.Size = new System.Drawing.Size(250, 20);
            textBoxVoltages.TabIndex = 1;
            // 
            // chkPerformReversal
            // 
            chkPerformReversal.Anchor = AnchorStyles.Left;
            chkPerformReversal.AutoSize = true;
            chkPerformReversal.Location = new System.Drawing.Point(622, 14);
            chkPerformReversal.Margin = new Padding(2);
            chkPerformReversal.Name = "chkPerformReversal";
            tableLayoutPanel1.SetRowSpan(chkPerformReversal, 2);
            chkPerformReversal.Size = new System.Drawing.Size(113, 17);
            chkPerformReversal.TabIndex = 3;
            chkPerformReversal.Text = "$Perform Reversal";
            chkPerformReversal.UseVisualStyleBackColor = true;
            chkPerformReversal.CheckedChanged += checkBoxPerformReversal_CheckedChanged;
            // 
            // chkCrosscheckVoltage
            // 
            chkCrosscheckVoltage.Anchor = AnchorStyles.Left;
            chkCrosscheckVoltage.AutoSize = true;
            chkCrosscheckVoltage.Location = new System.Drawing.Point(430, 14);
            chkCrosscheckVoltage.Name = "chkCrosscheckVoltage";
            tableLayoutPanel1.SetRowSpan(chkCrosscheckVoltage, 2);
            chkCrosscheckVoltage.Size = new System.Drawing.Size(133, 17);
            chkCrosscheckVoltage.TabIndex = 4;
            chkCrosscheckVoltage.Text = "$ Cross-check Voltage";
            chkCrosscheckVoltage.UseVisualStyleBackColor = true;
            // 
            // btnGo
            // 
            btnGo.Anchor = AnchorStyles.Left;
            btnGo.AutoSize = true;
            btnGo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnGo.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnGo.Location = new System.Drawing.Point(568, 11);
            btnGo.Margin = new Padding(2);
            btnGo.Name = "btnGo";
            tableLayoutPanel1.SetRowSpan(btnGo, 2);
            btnGo.Size = new System.Drawing.Size(50, 23);
            btnGo.TabIndex = 2;
            btnGo.Text = "$Apply";
            btnGo.UseVisualStyleBackColor = true;
            btnGo.Click += btnGo_Click;
            // 
            // lblVoltages
            // 
            lblVoltages.Anchor = AnchorStyles.Left;
            lblVoltages.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblVoltages.Location = new System.Drawing.Point(2, 0);
            lblVoltages.Margin = new Padding(2, 0, 2, 0);
            lblVoltages.Name = "lblVoltages";
            tableLayoutPanel1.SetRowSpan(lblVoltages, 2);
            lblVoltages.Size = new System.Drawing.Size(169, 46);
            lblVoltages.TabIndex = 0;
            lblVoltages.Text = "$Enter one or more Test kV values";
            lblVoltages.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.Location = new System.Drawing.Point(3, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(48, 17);
            lblTitle.TabIndex = 3;
            lblTitle.Text = "label1";
            // 
            // dtaDamService1
            // 
            dtaDamService1.Credentials = null;
            dtaDamService1.Url = "http://webdta.example/DtaTestDam/dtaDAM.asmx";
            dtaDamService1.UseDefaultCredentials = false;
            // 
            // RMOverallPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(grid1);
            Margin = new Padding(2);
            Name = "RMOverallPanel";
            Size = new System.Drawing.Size(1265, 514);
            Controls.SetChildIndex(grid1, 0);
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            ((ISupportInitialize)grid1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion InitializeComponent()

        #region Control Variables

        private static string[] s_ConfigurationNameMap = new string[] { "Single", "Three", "Six", "SixH2O", "Twelve" };

        #endregion 

    }
}
