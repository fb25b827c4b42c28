/*
 * Displays and runs a reactor overall test plan in one bound grid. The grid has three blocks of
 * four rows (3–6, 8–11, 13–16), each ending in a calculated row, plus a lone row 18, with thin
 * invisible spacer rows 7, 12 and 17 between them. On load the grid is styled and labelled. On
 * each model resync, ResyncGridToModel binds every model test to its grid row, numbers the rows,
 * fills the display-number-to-grid-row mapping and rebuilds the selection groups from the
 * instrument configuration. Selection is then limited to grouped rows that share the first
 * selected row's test-lead connections, and a run turns that group's selected rows into test
 * indexes and display numbers for OverallTestPlan.TestSequencer.
 */
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.Test;

namespace Obsaro.ObsaroTestAssistant.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using Obsaro.DtaCommon;
    using Obsaro.SFRA6DataModel;
    using Obsaro.SFRA6DataModel.kb;
    using Obsaro.UI.Grid;
    using LocalizedStrings;
    using Test;
    using Syncfusion.Windows.Forms.Grid;

    /// <summary>
    /// ICellChangeListener is served by CellChanged, which matches on the member names bound in
    /// ResyncGridToModel, where this panel is passed to every SetDecimalBinding call. IKbSupport is
    /// served by KbRun, KbProcessResults and the explicit TopLevelControl property.
    /// </summary>
    public class ReactorOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        #region -- Private variables --

        /// <summary>
        ///     The testplan sheet's first row, '#'.
        /// </summary>
        protected const int RFIRST = 3;

        /// <summary>
        ///     The raws in rhe test plan.
        /// </summary>
        protected const int BSIZ   = RHDR2 + 3;

        /// <summary>
        ///     The first header row in the grid:  contains group names
        /// </summary>
        protected const int RHDR1 = 1;

        /// <summary>
        ///     The second header row of the grid contains column headings.
        /// </summary>
        protected const int RHDR2 = RHDR1 + 1;

        /// <summary>
        /// Column 2 holds each row's running display number (1–13), written in
        /// InitializeGridLiterals and again on every resync.
        /// </summary>
        protected const int CBANR    = 2;
        /// <summary>
        /// Same column as CBANR; in header row 1 the "Setup" banner starts here and is covered
        /// across columns 2–7 by the designer.
        /// </summary>
        protected const int CCONN    = 2;
        /// <summary>
        /// Resolves to 9 because C# constants may refer to CINSUL, which is declared below. The
        /// "Results" banner in row 1 covers columns 9–15.
        /// </summary>
        protected const int CRSLT    = CINSUL + 3;

        /// <summary>
        /// Circuit 1 is:  A-B   The many variables in this class use this notion
        /// </summary>
        protected const int CNUMS    = CBANR;
        /// <summary>
        /// Columns 3–5 hold the three test-lead connections and are headed with the session's phase
        /// texts; SetupRowsAndColumns hides columns 4 and 5 for single-phase nameplates.
        /// </summary>
        protected const int CCONN_A  = 3;
        protected const int CCONN_B  = 4;
        protected const int CCONN_C  = 5;
        /// <summary>
        /// Column 6 shows the insulation-system text written by InitLabels.
        /// </summary>
        protected const int CINSUL   = CCONN_C + 1;
        /// <summary>
        /// Column 7 is the editable requested test kV, bound to RequestedTestkV and range-checked
        /// by Setup_HV_MinMax.
        /// </summary>
        protected const int CTSTV    = CINSUL + 1;
        /// <summary>
        /// Columns 9–15 are measured and derived results: kV, mA, watts, correction factor,
        /// measured and corrected loss factor, capacitance. Column 8 between inputs and results is
        /// a 5-pixel invisible spacer column.
        /// </summary>
        protected const int CVLTS    = CRSLT;
        protected const int CAMPS    = CVLTS + 1;
        protected const int CWATS    = CAMPS + 1;
        protected const int CCORR    = CWATS + 1;
        protected const int CPPFM    = CCORR + 1;
        protected const int CPPFC    = CPPFM + 1;
        protected const int CCAP     = CPPFC + 1;
        /// <summary>
        /// Row offset base of 0, so the row constants below equal absolute grid rows.
        /// </summary>
        protected const int RHDO1    = 0;
        /// <summary>
        /// Equals RSTN1, i.e. grid row 3.
        /// </summary>
        protected const int RCLCO    = RSTN1; // 3 

        /// <summary>
        ///     indicates a forward referneced subheader in the test plan, and to the row of the particular test (i.e., visible or not)
        /// </summary>
        protected const int RSTN1  = RHDO1 + 3; // the first row of the first HV section
        /// <summary>
        /// Each block spans BSIZ = 5 rows (four test rows plus one spacer), so block two starts at
        /// 3 + 5 = 8 and block three at 13.
        /// </summary>
        protected const int RSTN2  = RSTN1 + BSIZ; // 8
        protected const int RSTN3  = RSTN2 + BSIZ; // 13
        
        /// <summary>
        /// The fourth row of each block (6, 11, 16) is a calculated row. It gets no connections, no
        /// test-kV binding and no selectable mapping, and it belongs to no selection group.
        /// </summary>
        protected const int RCALC1 = RSTN1 + 3; // 
        protected const int RCALC2 = RSTN2 + 3; // 
        protected const int RCALC3 = RSTN3 + 3; // 
        /// <summary>
        /// Row 18 is the lone test after the three blocks and is the only row left visible for a
        /// single-in-core reactor.
        /// </summary>
        protected const int RALL   = RSTN3 + BSIZ; // 13+5 = 18
        
        /// <summary>
        /// Columns 22–23 hold the inline notes; header row 1 covers them as one cell.
        /// </summary>
        protected const int CNOTESHDR = 22;
        protected const int CNOTESBUTTON = 23;

        protected const int CIMAGE   = 1;
        /// <summary>
        /// Columns 17–20 are the ratings area: expert-system rating, its button, tester rating and
        /// its icon. CESFIRST and CESLAST bound that range.
        /// </summary>
        protected const int CESLAST  = CTESTRICON;
        protected const int CESFIRST = CEXPSYS;
        protected const int CEXPSYS  = 17;
        protected const int CEXBUTTON  = 18;
        protected const int CTESTRATEING  = 19;
        protected const int CTESTRICON  = 20;
        /// <summary>
        /// Same column as CNOTESHDR.
        /// </summary>
        protected const int CNOTES = 22;
             
        // Define dummy rows
        private const int ROW1 = RSTN1 + 0;
        /// <summary>
        /// Grid rows of each test row, named by position: ROW1–ROW4 are rows 3–6, ROW5–ROW8 rows
        /// 8–11, ROW9–ROW12 rows 13–16.
        /// </summary>
        private const int ROW2 = RSTN1 + 1;
        private const int ROW3 = RSTN1 + 2;
        private const int ROW4 = RSTN1 + 3;
        
        private const int ROW5 = RSTN2 + 0;
        private const int ROW6 = RSTN2 + 1;
        private const int ROW7 = RSTN2 + 2;
        private const int ROW8 = RSTN2 + 3;
        
        private const int ROW9 = RSTN3 + 0;
        private const int ROW10 = RSTN3 + 1;
        private const int ROW11 = RSTN3 + 2;
        private const int ROW12 = RSTN3 + 3;
        
        /// <summary>
        /// Resolves to 18, the lone last row.
        /// </summary>
        private const int ROW13 = RHDO1 + RALL; // 18
        /// <summary>
        /// Spacer rows 7, 12 and 17 carry the "Invisible" row style in the designer;
        /// ResyncGridToModel steps over any row with that style.
        /// </summary>
        private const int RINVISIBLE1 = RSTN1 + 4; // 7
        private const int RINVISIBLE2 = RINVISIBLE1 + BSIZ; // 12
        private const int RINVISIBLE3 = RINVISIBLE2 + BSIZ; // 17

        /// <summary>
        /// The circuits for each row.  
        /// </summary>
        private ECircuitDescription[] m_eTestRowCircuits;

        /// <summary>
        ///     Value to use in the selection mapping for a skipped row.
        /// </summary>
        protected const int NOROWS = -1;

        /// <summary>
        ///     When displaying the test plan, the rows that can be selected are numbered on the left.  This matrix returns what
        ///     grid row a selectable row corresponds to; used in determining what to NOT select when a row is selected.
        ///     <para> e.g., displaying rows 1-10 at the left, but row 2 is spliin 8, then 3 is splitting 4</para>
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;

        // NEW test run stuff:
        // keep track of last group number displayed so we can leave gaps in right column (#) 
        //
        private int m_iLastDisplayRowNumber;

        /// <summary>
        ///     Maps the grid rows to the indexes of the tests.
        /// </summary>
        private Dictionary<int, int> cGridRowToTestRow = new Dictionary<int, int>()
                                                         {
                                                             {RSTN1 + 0, 0}, // 3 
                                                             {RSTN1 + 1, 1}, // 4
                                                             {RSTN1 + 2, 2}, // 5
                                                             {RSTN1 + 3, 3}, // 6

                                                             {RSTN2 + 0, 4}, // 8
                                                             {RSTN2 + 1, 5}, // 9
                                                             {RSTN2 + 2, 6}, // 10
                                                             {RSTN2 + 3, 7}, // 11

                                                             {RSTN3 + 0, 8}, // 13
                                                             {RSTN3 + 1, 9}, // 14
                                                             {RSTN3 + 2, 10}, // 15
                                                             {RSTN3 + 3, 11}, // 16

                                                             {RHDO1 + RALL, 12}, // 18
                                                         };

        /// <summary>
        /// Group indexes separated by 5 rows... only need 3 groups? ranges
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();

        // Dictionary of test pair connections based on the mode.
        private Dictionary<string, string[]> m_oConnections = new Dictionary<string, string[]>() { };
        
        /// <summary>
        /// Indexes of the tests placed in the grid during the last resync. SetVoltagesWizard reads
        /// its count to decide whether the voltage dialog is worth showing.
        /// </summary>
        private List<int> m_cixKbRatedTests = new List<int>();

        /// <summary>
        /// Designer component container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent, so it can be used only after the constructor has called
        /// that method.
        /// </summary>
        private BoundGrid grid1;

        #endregion

        #region -- Constructor --

        /// <summary>
        /// Initialize a new instance of the <see cref="ReactorOverallPanel"/> class.
        /// </summary>
        public ReactorOverallPanel()
        {
            // Must run before the next line, because grid1 does not exist until
            // InitializeComponent creates it.
            this.InitializeComponent();
            // Every selection change goes through the grouping and connection filter in
            // grid1_SelectionChanged.
            grid1.SelectionChanged += this.grid1_SelectionChanged;

            // Fill the parent.
            this.Dock = DockStyle.Fill;
        }
        #endregion

        #region -- Public methods --

        /// <summary>
        /// Opens the RunTest dialog on the current grid and selection state. On OK it takes the
        /// same path as the run button, with null sender and arguments.
        /// </summary>
        public override void F2RunTest()
        {
            // Receives the live mapping array, the last display number and the group lists; these
            // are only meaningful after ResyncGridToModel has filled them.
            RunTest oRunTestDialog = new RunTest( this.grid1, ERowSelectionMode.Multiple, 
                m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber , m_cGroups);

            if (DialogResult.OK == oRunTestDialog.ShowDialog())
            {
                this.RunButton_Clicked(null, null);    
            }
        }
       #endregion

        #region -- Protected methods --

        /// <summary>
        ///     Raises the <see cref="E:System.Windows.Forms.Control.Load" /> event.
        /// </summary>
        /// <param name="e">
        ///     Unused EventArgs.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            // Prep work:  setting up the grid, and filling in literals
            this.InitializeGrid();
            // Header texts, row numbers and insulation labels are written after InitializeGrid has
            // set the header rows and the ratings and notes columns.
            this.InitializeGridLiterals();
            this.InitLabels();

            // base.OnLoad runs last, so Load event subscribers see a fully prepared grid.
            ExpandTableBanners(this.grid1);
            
            // Setting up the run button, conditionally.
            this.SetRunButtonEnabled(this.grid1);
            
            // The rest.
            base.OnLoad(e);
        }

       
        /// <summary>
        ///     Raises the <see cref="E:System.Windows.Forms.Control.Layout" /> event.
        /// </summary>
        /// <param name="e">
        ///     A <see cref="T:System.Windows.Forms.LayoutEventArgs" /> that contains the event data.
        /// </param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Base layout runs first so that DoNewLayoutOneGrid sizes the grid against the panel's
            // final bounds.
            base.OnLayout(e);// Layout grid coolness.
            this.DoNewLayoutOneGrid(this.grid1);
        }
        
        #endregion

        #region -- Event Handlers --

        /// <summary>
        ///     The grid1_SelectionChanged event handler.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // required code 
            List<int> cSelectedRows = grid1.SelectedRows;

            // With an empty selection nothing is filtered, and only the run button state is
            // refreshed below.
            if (cSelectedRows.Count > 0)
            {
                // RUNNING CODE
                //
                int iFirstIndex = -1;

                // Unselect first ungrouped (not in list)
                // 
                // Find first grouped
                for (int i = 0; i < cSelectedRows.Count; i++)
                {
                    // Leading selected rows outside every group are dropped. These are calculated
                    // rows 6, 11 and 16, or any row when the configuration defined no groups.
                    if (this.FindGrouping(cSelectedRows[i]) == null)
                    {
                        this.grid1.UnSelectRow(cSelectedRows[i]);
                    }
                    else
                    {
                        // The first grouped row becomes the reference whose connections all later
                        // rows must match.
                        iFirstIndex = i;
                        break;
                    }
                }

                if (iFirstIndex != -1)
                {
                    // Unselect all other rows that don't have the same connection
                    int iFirstTestrow = 1 + this.GridRowToTestRow(cSelectedRows[iFirstIndex]);
                    // Connections are keyed by the one-based test number as a string. For example,
                    // grid row 8 maps to test index 4, so its key is "5".
                    string[] sFirstConnection = this.m_oConnections[ iFirstTestrow.ToString()];

                    // Each later row is kept only if it is grouped and every connection entry
                    // equals the reference row's. Rows from a different group with identical leads
                    // stay selected here; the group filter is applied at run time.
                    for (int i = iFirstIndex + 1; i < cSelectedRows.Count; i++)
                    {
                        if (this.FindGrouping(cSelectedRows[i]) == null)
                        {
                            this.grid1.UnSelectRow(cSelectedRows[i]);
                        }
                        else
                        {
                            int iCurrentTestrow = 1 + this.GridRowToTestRow(cSelectedRows[i]);
                            string[] sCurrentConnection = this.m_oConnections[ iCurrentTestrow.ToString()];

                            // The comparison walks the current row's array and indexes the
                            // reference array at the same positions.
                            for (int j = 0; j < sCurrentConnection.Length; j++)
                            {
                                if (sCurrentConnection[j] != sFirstConnection[j])
                                {
                                    this.grid1.UnSelectRow(cSelectedRows[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // no matter what...
            this.SetRunButtonEnabled(this.grid1);
        }

        /// <summary>
        /// Actual testrunner code goes here
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            // look for existing raw data file and ok to continue if no raw data or overwrite selected
            if (!TestOldSession()) return; 

            // Stops without running when nothing is selected or when any row in the run group has
            // no requested kV; ValidateRows shows the message for the latter.
            if (!this.ValidateRows()) return;

            // Captures the selected grid rows for the highlight after the run.
            List<int> lixSelected = this.GetSelectedRowsForTest(this.grid1, RSTN1);
            // Test indexes of the selected rows in the first selected row's group;
            // GridRowToDisplayRow below yields their display numbers in the same order.
            int[] ixSelected = GetSelectedRowsForTest();
            // The plan receives the circuit descriptions built in ResyncGridToModel, indexed by
            // test index.
            OverallTestPlan oTestPlan = new OverallTestPlan(m_oModel, this.m_eTestRowCircuits);
            if (oTestPlan.TestSequencer(ixSelected, m_oModel.CurrentSessionApparatus.OverallTests, GridRowToDisplayRow()))
            {
                // Completion is reported only when the sequencer returns true.
                DtaDispatcher.TestCompleted();
            }

            // highlight selected
            this.HighLightSelectedRows(this.grid1, lixSelected, RSTN1);
            // Runs after the highlight so the button reflects the final selection.
            this.SetRunButtonEnabled(this.grid1);
        }
        #endregion

        #region -- KB Methods --

        /// <summary>
        ///     KB specific method for invoking the KB engine.
        /// </summary>
        public void KbRun()
        {
        }

        /// <summary>
        ///     KB specific method for processing the KB output
        /// </summary>
        /// <param name="eKBType">enumerated caller type</param>
        /// <param name="sOutput">all KB readouts, comma-delimited string</param>
        /// <param name="oTag">extra material needed by subscriber.</param>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
            // The caller type and tag are not used; every result goes through KbUpdateRatings.
            KbUpdateRatings(sOutput);
        }

        #endregion

        #region -- Private methods --

        /// <summary>
        /// Calls BaseClass.ResyncSingleGridToModel
        /// </summary>
        protected override void ResyncToModel()
        {
            // Refreshes the cached model reference before any grid work, so all later reads see
            // the dispatcher's current model.
            m_oModel = DtaDispatcher.Model;

            // no KB changes are made here.
            UpdateDateBrowser();
            // The argument true asks to preserve column widths.
            this.ResyncSingleGridToModel(this.grid1, true);

            // One this needs to do after a resync is to do the KB run and populate the KB readouts form.
            // this has to be done afterwards since the ratings are kept in the model object and not the grid 
            // object itself.
            this.TestRunKb(true);
        }

        /// <summary>
        /// Rebuilds the selectable groups as lists of grid rows. Single-channel instruments merge
        /// the first two blocks into one six-row group, while dual- and pro-channel instruments
        /// keep each block separate. The calculated rows are left out of every group, and any other
        /// configuration leaves no groups at all.
        /// </summary>
        private void DefineGrouping()
        {
            m_cGroups.Clear();

            switch (DTAInstrument.InstrumentConfiguration)
            {
                case EHVMode.SingleChannel:
                    m_cGroups.Add(new List<int>() {RSTN1 + 0, RSTN1 + 1, RSTN1 + 2, RSTN2 + 0, RSTN2 + 1, RSTN2 + 2});
                    m_cGroups.Add(new List<int>() {RSTN3 + 0, RSTN3 + 1, RSTN3 + 2, });
                    m_cGroups.Add(new List<int>(){ RHDO1 + RALL});
                    break;

                case EHVMode.DualChannel:
                case EHVMode.ProChannel:
                    m_cGroups.Add(new List<int>() {RSTN1 + 0, RSTN1 + 1, RSTN1 + 2,});
                    m_cGroups.Add(new List<int>() {RSTN2 + 0, RSTN2 + 1, RSTN2 + 2,});
                    m_cGroups.Add(new List<int>() {RSTN3 + 0, RSTN3 + 1, RSTN3 + 2, });
                    m_cGroups.Add(new List<int>(){ RHDO1 + RALL});
                    break;
            }
        }

        /// <summary>
        /// Recomputes results, then rebuilds grouping, circuits, row visibility, bindings and the
        /// display-number mapping from the model's overall tests. Nothing past SetupRowsAndColumns
        /// is rebuilt when that method returns NOROWS.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Results are recalculated and stored back into the model before any cell is bound, so
            // the bindings show current values.
            OverallTestPlan oPlan = new OverallTestPlan(m_oModel);
            this.RecalculateResults(oPlan); // Perform calculations and store back to the model.         
            this.DefineGrouping();

            ReactorNameplate nameplate = (ReactorNameplate)m_oModel.Nameplate;
            // The circuit array depends on the instrument configuration and on whether the
            // nameplate is single-in-core, and is indexed by test index when leads are displayed.
            m_eTestRowCircuits = CircuitFactory.GetReactorOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration, nameplate.ReactorConfiguration == EReactorConfig.SingleInCore);
            this.SetupLossFactorHeadings(this.grid1, RHDR2, CPPFM, CPPFC);
            List<OverallTest> cTests = m_oModel.CurrentSessionApparatus.OverallTests;
            m_cixKbRatedTests.Clear();
            // Returns the first grid row to fill: 3 for a multi reactor, 18 for single-in-core,
            // NOROWS for no reactors or an unlisted configuration.
            int iCurrentRow = this.SetupRowsAndColumns(oGrid);
            if (iCurrentRow != NOROWS)
            {
                // Clear
                ClearRowSelections(oGrid);
                this.SetRunButtonEnabled(oGrid);

                // Default the row numbers mapping matrix to some invalid value.
                m_iSelectableDisplayRowToGridRowMapping = new int[cTests.Count + 1];

                // Sized tests + 1 so it can be indexed by the one-based display number. Slot 0 and
                // the slots of calculated rows stay NOROWS.
                for (int i1 = 0; i1 < m_iSelectableDisplayRowToGridRowMapping.Length; i1++)
                {
                    m_iSelectableDisplayRowToGridRowMapping[i1] = NOROWS;
                }

                // Display numbers restart at 1 for each resync, because the counter is incremented
                // before it is first used.
                this.m_iLastDisplayRowNumber = 0; // require each test first do this

                // Get the mapping from line Id's to connection points.
                this.m_oConnections = ((Reactor)m_oModel.CurrentSessionApparatus).OverallTestConnections(DTAInstrument.InstrumentConfiguration);

                // Go through each test and update the grid at the right place.
                for (int iTestIndex = 0; iTestIndex < cTests.Count; iTestIndex++)
                {
                    // Tests are placed in model order. With 13 tests starting at row 3, tests 0–3
                    // land on rows 3–6, test 4 reaches spacer row 7 and is pushed to 8, and test
                    // 12 ends on row 18, matching cGridRowToTestRow.
                    OverallTest oTest = cTests[iTestIndex];

                    // Expert readings cell, skip current row if it is hidden.
                    if (oGrid.RowStyles[iCurrentRow].BaseStyle.Equals("Invisible")) iCurrentRow++;

                    // Add the index to the processing list.
                    this.m_cixKbRatedTests.Add(iTestIndex);

                    // Setup the row number.
                    oGrid[iCurrentRow, CNUMS].Text = (iCurrentRow - RSTN1).ToString();
                    
                    // Tells which tests are skipped and setups the selectable rows enabled.
                    m_iLastDisplayRowNumber++;
                    // CNUMS equals CBANR, so this overwrites the cell just written with the
                    // running display number. For example, the test on row 18 shows 13.
                    oGrid.SetCellValue(iCurrentRow, CBANR, m_iLastDisplayRowNumber.ToString());

                    // Setup various other cell attribs.
                    switch (iCurrentRow)
                    {
                        // The calculated rows 6, 11 and 16 keep their display number but get no
                        // leads, no test kV and no mapping entry, so GetLabelRowNumber returns -1
                        // for them.
                        case RCALC1:
                        case RCALC2:
                        case RCALC3:
                            // Calculated rows get no connections and no test voltage.
                            break;
                        default:
                            // Leads are shown only when the reactor's connection table has an
                            // entry for the test's line id.
                            if (this.m_oConnections.ContainsKey(oTest.LineId))
                            {
                                this.DisplayTestLead(oGrid, iCurrentRow, CCONN_A, m_oConnections[oTest.LineId][0], this.m_eTestRowCircuits[iTestIndex]);
                                this.DisplayTestLead(oGrid, iCurrentRow, CCONN_B, m_oConnections[oTest.LineId][1], this.m_eTestRowCircuits[iTestIndex]);
                                this.DisplayTestLead(oGrid, iCurrentRow, CCONN_C, m_oConnections[oTest.LineId][2], this.m_eTestRowCircuits[iTestIndex]);
                            }

                            // test V
                            oGrid.SetDecimalBinding(iCurrentRow, CTSTV, this, oTest.LineId, oTest, "RequestedTestkV", "0.000"); 
                            this.Setup_HV_MinMax(oGrid, iCurrentRow, CTSTV);

                            // Set up the mapping so that it will skip when the row count is different from the grid row.
                            m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iCurrentRow;
                        // Only measured rows are recorded, e.g. mapping[5] = 8 for the test on
                        // grid row 8.
                        break;
                    }

                    // these CAN happen at a cleared row
                    oGrid.SetDecimalBinding(iCurrentRow, CCORR, this, oTest.LineId, oTest, "CorrectionFactor", "0.00");
                    oGrid.SetDecimalBinding(iCurrentRow, CVLTS, this, null, oTest, "TestkV", "0.000");
                    oGrid.SetDecimalBinding(iCurrentRow, CAMPS, this, null, oTest, "mA", "0.000");
                    oGrid.SetDecimalBinding(iCurrentRow, CWATS, this, null, oTest, "Watts", "0.000");
                    oGrid.SetDecimalBinding(iCurrentRow, CCAP, this, null, oTest, "MeasuredCapacitance", "0.0");

                    this.SetupLossFactorCells(oGrid, iCurrentRow, CPPFM, CPPFC, oTest);
                    this.SetupRatingCells(oGrid, iCurrentRow, CEXPSYS, oTest);
                    this.SetupInlineNoteCells(oGrid, iCurrentRow, CNOTESHDR, CNOTESBUTTON, oTest);
                    // Advances to the next grid row; spacer rows are skipped at the top of the
                    // next pass.
                    iCurrentRow++;
                }
            }
        }
        
        /// <summary>
        ///     the cell changed method
        /// </summary>
        /// <param name="oSrcGrid">
        ///     The grid.
        /// </param>
        /// <param name="ixRow">
        ///     The row changed.
        /// </param>
        /// <param name="ixCol">
        ///     The col .
        /// </param>
        /// <param name="oDataSource">
        ///     The o data source.
        /// </param>
        /// <param name="sDataMember">
        ///     The s data member.
        /// </param>
        /// <param name="oTag">
        ///     The o tag.
        /// </param>
        /// <param name="oNewValue">
        ///     The o new value.
        /// </param>
        /// <param name="oOldValue">
        ///     The o old value.
        /// </param>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // bChanged decides what NotifyModelChanged is told; bReselectRow puts the edited row
            // back into the selection afterwards.
            bool bChanged = false;
            bool bReselectRow = false;
            
            switch (sDataMember)
            {
                // A correction-factor edit is always accepted and marks the model changed.
                case "CorrectionFactor":
                    bChanged = bReselectRow = true;
                    if (bChanged) KbRun();
                    break;
                case "RequestedTestkV":
                    // When the voltage dialog is cancelled, the cell binding is reset to the old
                    // value, and the model is notified with false.
                    if (!this.SetVoltagesWizard( oNewValue, oOldValue, ixRow))
                    {
                            grid1.RefreshBinding(ixRow, ixCol, oOldValue);
                    }
                    else
                    {
                        bChanged = true;
                        bReselectRow = true;
                    }
                    break;
            }

            // Apply changes to updated kv.
            this.NotifyModelChanged(bChanged);

            // Runs after NotifyModelChanged, so the edited row is selected once the notification
            // has finished.
            if (bReselectRow) oSrcGrid.SelectRow(ixRow);
        }

        /// <summary>
        /// Returns true to accept a new requested kV. With one or no placed tests it accepts at
        /// once; otherwise the outcome is whether SetVoltagesDialog closes with OK.
        /// </summary>
        private bool SetVoltagesWizard( object oNewValue, object oOldValue, int iGridRowNum)
        {
            // if there's only one test then there's no reason to show this dialog.
            if (m_cixKbRatedTests.Count <= 1) return true;
            
            bool bSuccess = false;

            // define the rows that this works on.
            List<TestBase> cTests = m_oModel.CurrentSessionApparatus.OverallTests.ConvertAll(x => (TestBase) x);
            // Converts the edited grid row to its display number for the dialog; -1 if the row has
            // no mapping entry.
            int iLabelRowNum = this.GetLabelRowNumber(iGridRowNum);
            // Unboxing requires the new value to be a boxed double; any other boxed type throws
            // InvalidCastException.
            double dNewValue = (double)oNewValue; 
            double dOldValue;
            // An old value of "*" is passed on as double.MinValue, the same marker ValidateRows
            // treats as an unset voltage.
            if (oOldValue is string && (string)oOldValue == "*")
            {
                dOldValue = double.MinValue;
            }
            else
            {
                dOldValue = (double)oOldValue;
            }

            double dMinimumHv_kV = DTAInstrument.MinimumHV_kV;
            double dMaximumHv_kV = DTAInstrument.MaximumHV_kV;

            // The ranges are display numbers of the measured rows, leaving out the calculated rows
            // 4, 8 and 12. They are the same for every instrument configuration.
            List<SetVoltagesDialog.RowGroup> cGroupRanges = new List<SetVoltagesDialog.RowGroup>
            {
                new SetVoltagesDialog.RowGroup(1, 3),
                new SetVoltagesDialog.RowGroup(5, 7),
                new SetVoltagesDialog.RowGroup(9, 11),
                new SetVoltagesDialog.RowGroup(13, 13)
            };

            using (SetVoltagesDialog dlg = new SetVoltagesDialog(iLabelRowNum, dNewValue, dOldValue, cTests, this.m_cixKbRatedTests,
                                            cGroupRanges,
                                            dMinimumHv_kV, dMaximumHv_kV))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                // The dialog is modal and owned by this panel, and the using block disposes it
                // when it closes.
                bSuccess = (DialogResult.OK == dlg.ShowDialog(this));
            }

            return bSuccess;
        }

        /// <summary>
        ///     Does the initialization of the GridControl object, including layout properties.
        /// </summary>
        private void InitializeGrid()
        {
            // Prepare for a transaction.
            grid1.BeginUpdate();

            // Default behavior, hide initially the first row and column
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            
            // grid properties
            grid1.UseNewLayoutApproach = true;            
            // Freezes rows 1–2 so both header rows stay in view.
            grid1.Rows.FrozenCount = RHDR2;
            // Group selection mode lets several rows be selected together; grid1_SelectionChanged
            // then prunes them.
            grid1.RowSelectionMode = EGridRowSelectionMode.Group;
            grid1.HeaderRowCount = RHDR2;

            // cells
            this.ConfigureRatingsColumns(grid1, RHDR2, CEXPSYS, true);
            // Ratings columns start at column 17 and notes at column 22, matching the designer's
            // covered header ranges.
            this.ConfigureInlineNotesCells(grid1, CNOTESHDR);

            // end the transaction
            grid1.EndUpdate(false);
        }

        /// <summary>
        ///     Does the initialization of some parameters in GridControl object, apart from initial literals.
        /// </summary>
        private void InitializeGridLiterals()
        {
            //use the sessionprefs from base
            string sPhase1 = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA); 
            // Phase texts come from the session preferences, so the connection headers follow the
            // user's phase designations.
            string sPhase2 = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB); 
            string sPhase3 = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC); 

            // Bring in localized literals
            this.grid1[RHDR1, CCONN].Text = SR.TestPlanOverall_Setup;
            // The results banner is written into column 9, the first cell of its covered range
            // 9–15.
            this.grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;

            this.grid1[RHDR2, CBANR].Text = SR.TestPlanOverall_Num;
            this.grid1[RHDR2, CCONN_A].Text = sPhase1;
            this.grid1[RHDR2, CCONN_B].Text = sPhase2;
            this.grid1[RHDR2, CCONN_C].Text = sPhase3;
            this.grid1[RHDR2, CINSUL].Text = SR.TestPlanOverall_Insulation;
            this.grid1[RHDR2, CTSTV].Text = SR.Common_TestkV;
                 
            this.grid1[RHDR2, CVLTS].Text = SR.TestPlanOverall_TestV;
            this.grid1[RHDR2, CAMPS].Text = SR.TestPlanOverall_Amps;
            this.grid1[RHDR2, CWATS].Text = SR.TestPlanOverall_Watts;
            this.grid1[RHDR2, CCORR].Text = SR.TestPlanOverall_CorrFactor;
            this.grid1[RHDR2, CPPFM].Text = SR.TestPlanOverall_PctPFMeasured;
            this.grid1[RHDR2, CPPFC].Text = SR.TestPlanOverall_PctPFCorrected;
            this.grid1[RHDR2, CCAP].Text = SR.TestPlanOverall_Capacitance;
      
            // Writes labels 1–4 starting at row 3, then 5–8 from row 8, 9–12 from row 13 and 13 on
            // row 18. These match the display numbers ResyncGridToModel assigns.
            FillRowNumbers(this.grid1, RSTN1, CBANR, 1, 4);
            FillRowNumbers(this.grid1, RSTN2, CBANR, 5, 8);
            FillRowNumbers(this.grid1, RSTN3, CBANR, 9, 12);
            FillRowNumbers(this.grid1, RHDO1 + RALL, CBANR, 13, 13);

            // The expert-system header starts at column 17 in header row 1.
            this.InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, this.grid1, false);
            this.InitNoteHeaderLiteral(RHDR1, CNOTESHDR, this.grid1);
        }

        /// <summary>
        /// Writes the insulation text on all 13 test rows and the calculated-row captions in the
        /// connection columns.
        /// </summary>
        private void InitLabels()
        {
            // Fill headers and insulation literals.
            // All 3 will fit into one row
            int[] ixdummioRows = new int[] {RSTN1, RSTN2, RSTN3};
            // Shared index into ReactorInsulationDefs across both loops, so entries 0–11 fill the
            // three blocks and entry 12 fills row 18; the array needs at least 13 entries.
            int iIndex = 0;
            string sInsulation;
            for (int iOuterIndex = 0; iOuterIndex < 3; iOuterIndex++)
            {
                int ixRow = ixdummioRows[iOuterIndex]; 
                // Covers all four rows of a block, including its calculated row, e.g. rows 3 to 3
                // + 4 − 1 = 6.
                for (int iRow = ixRow, ixRowLast = ixRow + 4 - 1; iRow <= ixRowLast; iRow++)
                {
                    // Display insulation system type
                    sInsulation = Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), Obsaro.SFRA6DataModel.Reactor.ReactorInsulationDefs[iIndex++]);

                    // Display it now
                    this.grid1[iRow, CINSUL].Text = sInsulation;

                }
            }
            // The left odd one
            sInsulation = Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), Obsaro.SFRA6DataModel.Reactor.ReactorInsulationDefs[iIndex]);
            // Row 18 takes the entry after the twelve block rows.
            this.grid1[RHDO1 + RALL, CINSUL].Text = sInsulation;

            // Also headers. T1-T2, T5-T6, T9-T10.
            this.grid1[RCALC1, CCONN_A].Text = SR.TestPlanOverall_T1MinusT2(1, 2);
            this.grid1[RCALC2, CCONN_A].Text = SR.TestPlanOverall_T1MinusT2(5, 6);
            this.grid1[RCALC3, CCONN_A].Text = SR.TestPlanOverall_T1MinusT2(9, 10);
            
        }

        /// <summary>
        /// Sets row and column visibility from the nameplate and returns the first grid row to
        /// fill, or NOROWS when no test rows should be filled.
        /// </summary>
        private int SetupRowsAndColumns(BoundGrid oGrid)
        {
            ReactorNameplate oNamePlate = (ReactorNameplate)m_oModel.Nameplate;
            
            // Last row to process.
            int iRes = NOROWS;            

            // show all rows, later hide them
            this.ShowRows(oGrid, RSTN1, RHDO1 + RALL);
            
            // Hide certain columns
            bool bSingle = false;
            // Single-phase nameplates hide connection columns 4 and 5; every other phase count
            // shows them again.
            if (oNamePlate.Phases == ENumPhases.Single)
            {
                bSingle = true;
            }
            oGrid.HideCols[CCONN_B] = oGrid.HideCols[CCONN_C] = bSingle;

            // Hide extraneous rows.
            if (oNamePlate.ReactorConfiguration == EReactorConfig.SingleInCore)
            {
                // Only the last row stays visible.
                HideRows(oGrid, new int[] 
                            { RSTN1+0, RSTN1+1, RSTN1+2, RSTN1+3, 
                              RSTN2+0, RSTN2+1, RSTN2+2, RSTN2+3, 
                              RSTN3+0, RSTN3+1, RSTN3+2, RSTN3+3, RINVISIBLE1, RINVISIBLE2, RINVISIBLE3});

                // Only row 18 stays visible, so with one test that test is placed there.
                iRes = RHDO1 + RALL;
            }
            else if (oNamePlate.ReactorConfiguration == EReactorConfig.Multi)
            {
                // display all rows
                iRes = RSTN1;
            }
            else if (oNamePlate.ReactorConfiguration == EReactorConfig.NoReactors)
            {
                // Every test row is hidden, and iRes stays NOROWS, so ResyncGridToModel places no
                // tests.
                HideRows(oGrid, new int[]
                            {RSTN1 + 0, RSTN1 + 1, RSTN1 + 2, RSTN1 + 3, RSTN2 + 0, RSTN2 + 1, RSTN2 + 2, RSTN2 + 3, RSTN3 + 0, RSTN3 + 1, RSTN3 + 2, RSTN3 + 3, RINVISIBLE1, RINVISIBLE2, RINVISIBLE3, RHDO1 + RALL});
            }

            // An unlisted configuration also returns NOROWS, with all rows left visible.
            return iRes;
        }

        /// <summary>
        /// Unhides rows iFirst through iLast inclusive. Running it before any hiding undoes the
        /// hiding of a previous configuration.
        /// </summary>
        private void ShowRows(BoundGrid oGrid, int iFirst, int iLast)
        {
            for (int r = iFirst; r <= iLast; r++)
            {
                oGrid.HideRows[r] = false;
            }
        }

        /// <summary>
        ///     The validate rows.
        /// </summary>
        /// <returns>
        ///     True on valid.  True on success, false on bad testing voltage.
        /// </returns>
        private bool ValidateRows()
        {
            // Returns false with no message when nothing is selected. Otherwise it returns false,
            // after a message, when any selected row in the run group has an unset or zero
            // requested kV.
            bool bRes = true;
            // Define invalid rows.
            List<int> cixInv = new List<int>();
            if (this.grid1.SelectedRows.Count == 0)
            {
                return false;
            }

            // Only rows in the first selected row's group are checked, the same rows
            // GetSelectedRowsForTest will run.
            List<int> cixGroup = this.FindGrouping( this.grid1.SelectedRows[0]);

            foreach (int sel in this.grid1.SelectedRows)
            {
                // Check the HV.
                if (cixGroup.Contains(sel))
                {
                    int iRow = this.GridRowToTestRow(sel);
                    OverallTest oTestBase = m_oModel.CurrentSessionApparatus.OverallTests[iRow];

                    // double.MinValue marks a voltage never entered; zero is rejected too.
                    if (oTestBase.RequestedTestkV == double.MinValue || oTestBase.RequestedTestkV == 0)
                    {
                        bRes = false;
                        cixInv.Add(sel);
                    }
                }
            }

            // Spit it out.
            if (!bRes)
            {
                string sRowList = string.Empty;
                // One invalid row uses the singular message, with its display number.
                if (cixInv.Count == 1)
                {
                    sRowList = string.Format(SR.TestPlanOverall_OneInvalid, this.GetLabelRowNumber(cixInv[0]));
                }
                else if (cixInv.Count > 1) // 2+
                {
                    StringBuilder sRows = new StringBuilder();
                    foreach (int sel in cixInv)
                    {
                        sRows.Append(this.GetLabelRowNumber(sel).ToString()).Append(", "); 
                    }
                    // Removes the trailing ", " left by the loop. For display rows 1 and 3 the
                    // list becomes "1, 3".
                    sRows.Length -= 2;
                    sRowList = string.Format( SR.TestPlanOverall_MultipleInvalid, sRows.ToString());
                }

                // The box uses the Hand icon with an OK button only.
                System.Windows.Forms.MessageBox.Show(sRowList, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bRes;
        }

        /// <summary>
        /// Finds a grid row's display number by linearly searching the mapping array. Returns -1
        /// when there is no entry, for example for calculated rows or before the first resync.
        /// </summary>
        private int GetLabelRowNumber(int iGridRow)
        {
            int iRes = -1;

            if (this.m_iSelectableDisplayRowToGridRowMapping != null)
            {
                for (int i = 0; i < this.m_iSelectableDisplayRowToGridRowMapping.Length; i++)
                {
                    if (this.m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow)
                    {
                        iRes = i;
                        break;
                    }
                }
            }

            return iRes;
        }

        /// <summary>
        /// From selected rows to numeric display row strings
        /// </summary>
        /// <returns></returns>
        private List<int> GridRowToDisplayRow()
        {
            // Returns display numbers in the same order as GetSelectedRowsForTest's test indexes,
            // so TestSequencer can pair the two lists by position.
            List<int> cDisplayRows = new List<int>();

            // Throws if nothing is selected; RunButton_Clicked calls this only after ValidateRows
            // has confirmed a selection.
            List<int> cixGroup = this.FindGrouping(this.grid1.SelectedRows[0]);

            foreach (int sel in this.grid1.SelectedRows)
            {
                // Convert from grid selection of arbitrary rows, to an actual row number by converting from the displayrow, to the grid row number
                if (cixGroup.Contains(sel))
                {
                    cDisplayRows.Add(this.GetLabelRowNumber(sel));
                }
            }

            return cDisplayRows;
        }

        /// <summary>
        /// Maps a grid row to its index in the model's overall tests.
        /// </summary>
        private int GridRowToTestRow(int iGridRow)
        {
            if (this.m_oModel.CurrentSessionApparatus.OverallTests.Count == 1)
            {
                // With a single test every row maps to index 0. This covers the single-in-core
                // layout, where that test sits on row 18 while the table maps row 18 to 12.
                return 0; // hack because no dict. entry
            }
            else
            {
                // Rows not in the table, such as header or spacer rows, throw
                // KeyNotFoundException.
                return cGridRowToTestRow[iGridRow];
            }
        }

        /// <summary>
        /// Returns the first group list containing the grid row, or null. The returned list is the
        /// live entry in m_cGroups.
        /// </summary>
        private List<int> FindGrouping(int iIdx)
        {
            foreach (List<int> cGroup in m_cGroups)
            {
                if (cGroup.Contains(iIdx))
                {
                    return cGroup;
                }
            }

            return null;
        }

        /// <summary>
        ///     The get selected rows for test.
        /// test run2 has to be grouped.
        /// </summary>
        /// <returns>
        /// </returns>
        private int[] GetSelectedRowsForTest()
        {
            // Step one: count selected.
            List<int> cTestRows = new List<int>();
            // The group of the first selected row decides which selected rows are run; selected
            // rows from other groups are ignored.
            List<int> cixGroup = this.FindGrouping(this.grid1.SelectedRows[0]);


            for (int i = 0; i < this.grid1.SelectedRows.Count; i++)
            {
                // Step Tw: place the found indexes into the array.
                if (cixGroup.Contains(this.grid1.SelectedRows[i]))
                {
                    cTestRows.Add(GridRowToTestRow(this.grid1.SelectedRows[i]));
                }
            }

            return cTestRows.ToArray();
        }

        /// <summary>
        ///     Apply updates to model and grid controls.
        /// </summary>
        /// <param name="sKbOutput">
        ///     The s kb output.
        /// </param>
        private void KbUpdateRatings(string sKbOutput)
        {
            // Do updates here.
            if (string.IsNullOrWhiteSpace(sKbOutput))
            {
                // clear out the KB readouts.
                this.DtaDispatcher.KbReadoutsForm.Clear();
                // Empty or whitespace output only clears the readouts form; the ratings already in
                // the model are kept.
                return;
            }

            // Put stuff in memmory to convert back to the line id's.
            List<KbOutputInfo> cSortedReturn = KbOutputInfo.CrackStandardOutput(sKbOutput);
            // Each parsed entry identifies its test by a one-based line number.
            foreach (KbOutputInfo oInfo in cSortedReturn)
            {
                // Test also knows what line it stands on.
                int ixInsulTest = oInfo.LineNumber - 1;
                OverallTest oTest = this.m_oModel.CurrentSessionApparatus.OverallTests[ixInsulTest];

                oTest.ExpertSystemRating = oInfo.Rating;
                oTest.ExpertSystemMessage = oInfo.Message;

                // Tests rated Invalid by the tester are flagged as ignored before the form
                // receives the list.
                if (oTest.TesterRating == ETestRatings.Invalid)
                {
                    oInfo.Ignore = true;
                }
            }
            
            // The form receives every entry, including the ignored ones, with their flags set.
            this.DtaDispatcher.KbReadoutsForm.AddAllEntries(cSortedReturn, false);   // Put up messages form - clears the old one first.
            
            // Can't adjust the model when the combo box is changing index.
            KbRunner.Enabled = false;

            // Perform all these during a stop in the kb so that events don't keep looping a million times.
            List<int> cixSel = this.grid1.SelectedRows; // preselect row.
            // The selection is captured before notifying and restored afterwards, so the rows
            // chosen by the user stay selected after the model update.
            this.NotifyModelChanged(true);

            // Reselect rows for selection.
            for (int i = 0; i < cixSel.Count; i++)
            {
                this.grid1.SelectRow(cixSel[i]);
            }

            // Open up the controo nuw
            KbRunner.Enabled = true;
        }

        /// <summary>
        /// Ignores its argument and asks the base for the "Overall" keys. The second key is
        /// replaced with the nameplate's configuration help string, so the base array needs at
        /// least two entries.
        /// </summary>
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            string[] sRes = base.QuickHelpKeys("Overall");
            sRes[1] = ((ReactorNameplate)m_oModel.Nameplate).HelpConfigToString();
            return sRes;
        }

        #endregion
        #region -- Component Designer generated code --

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call; base cleanup runs
            // in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle70 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle72 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle73 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle74 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle75 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle76 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle77 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle78 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle79 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle80 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle82 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle83 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle84 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle85 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle86 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle87 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle88 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle89 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle90 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle91 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle92 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle93 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle94 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle95 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle96 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle97 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle98 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle99 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle100 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle102 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle103 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle104 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle105 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle106 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle107 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle108 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle109 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle110 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle112 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle113 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle114 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle115 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle116 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle117 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle118 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle119 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle120 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle121 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle122 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle123 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle124 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle125 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle126 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle127 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle128 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle129 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle130 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle131 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle132 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle133 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle134 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle135 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle136 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle137 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle138 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle139 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle140 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
            this.grid1.ColCount = 23;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 86),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 67),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 21)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 22, 1, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 17, 1, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 5, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 5, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 5, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 4, 10, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 5, 10, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 15, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 4, 15, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 5, 15, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 3, 18, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 3, 6, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 3, 16, 5)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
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
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(16);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(20, 21);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Connections";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Inputs";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 10);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Test Results";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Ratings";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 22);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Notes";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "InvisibleEnabled";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "#";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle14.StyleInfo.Text = "$A";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle15.StyleInfo.Text = "$B";
            gridRangeStyle15.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle16.StyleInfo.Text = "$C";
            gridRangeStyle16.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Insulation System";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$Test kV";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$I\\n[mA]";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Loss\\n[W]";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle23.StyleInfo.Text = "$TCF\\n[#]";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "%PF\\n[%]";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$PF*TCF";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle27.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Expert System";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle29.StyleInfo.Text = "$Tester ";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
            gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle31.StyleInfo.Text = "";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 23);
            gridRangeStyle32.StyleInfo.Text = "";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 6, 1);
            gridRangeStyle33.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle34.StyleInfo.CellType = "Static";
            gridRangeStyle34.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle34.StyleInfo.Text = "1";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle35.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle35.StyleInfo.Text = "$HV";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle36.StyleInfo.Text = "$R";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle37.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle37.StyleInfo.Text = "$B";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle38.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle38.StyleInfo.Text = "$C1+C12";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 3, 8);
            gridRangeStyle39.StyleInfo.ImageList = null;
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 6, 9);
            gridRangeStyle40.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle40.StyleInfo.ImageList = null;
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 6, 10);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 6, 11);
            gridRangeStyle42.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.StyleInfo.ImageList = null;
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 12, 6, 12);
            gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 13, 6, 15);
            gridRangeStyle44.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle44.StyleInfo.ImageList = null;
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 6, 16);
            gridRangeStyle45.StyleInfo.ImageList = null;
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 17, 6, 17);
            gridRangeStyle46.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle46.StyleInfo.ImageList = null;
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 18, 6, 19);
            gridRangeStyle47.StyleInfo.ImageList = null;
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 22);
            gridRangeStyle48.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle48.StyleInfo.CellType = "TextBox";
            gridRangeStyle48.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle48.StyleInfo.Text = "Lorus Ep";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle49.StyleInfo.Text = "2";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle50.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle50.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle50.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle50.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle50.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle50.StyleInfo.Text = "";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 5, 4);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle52.StyleInfo.Text = "";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle53.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle53.StyleInfo.Text = "$C1";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 5, 7);
            gridRangeStyle54.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle54.StyleInfo.ImageList = null;
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 8, 6, 8);
            gridRangeStyle55.StyleInfo.ImageList = null;
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 22, 5, 22);
            gridRangeStyle56.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle56.StyleInfo.CellType = "TextBox";
            gridRangeStyle56.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle56.StyleInfo.Text = "";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle57.StyleInfo.Text = "3";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle58.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle58.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle59.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle59.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle60.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle60.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle60.StyleInfo.Text = "$C12(Measured)";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle61.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle61.StyleInfo.Text = "4";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            gridRangeStyle62.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle62.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle62.StyleInfo.Text = "1  -  2";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 4, 6, 5);
            gridRangeStyle63.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle63.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
            gridRangeStyle64.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle64.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle64.StyleInfo.Text = "C12";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7);
            gridRangeStyle65.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle65.StyleInfo.ImageList = null;
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(7);
            gridRangeStyle66.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 11, 1);
            gridRangeStyle67.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle68.StyleInfo.Text = "5";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
            gridRangeStyle69.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle69.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle69.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle69.StyleInfo.Text = "$B";
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 4);
            gridRangeStyle70.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle70.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle70.StyleInfo.Text = "$HV";
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle71.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle71.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle71.StyleInfo.Text = "$R";
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 6);
            gridRangeStyle72.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle72.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle72.StyleInfo.Text = "$C2+C23";
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 7, 8, 8);
            gridRangeStyle73.StyleInfo.ImageList = null;
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 9, 10, 9);
            gridRangeStyle74.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle74.StyleInfo.ImageList = null;
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 10, 11, 10);
            gridRangeStyle75.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 11, 10, 11);
            gridRangeStyle76.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle76.StyleInfo.ImageList = null;
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 12, 11, 12);
            gridRangeStyle77.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 13, 10, 15);
            gridRangeStyle78.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle78.StyleInfo.ImageList = null;
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 16, 10, 16);
            gridRangeStyle79.StyleInfo.ImageList = null;
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 17, 10, 17);
            gridRangeStyle80.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle80.StyleInfo.ImageList = null;
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 18, 10, 19);
            gridRangeStyle81.StyleInfo.ImageList = null;
            gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 22);
            gridRangeStyle82.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle82.StyleInfo.CellType = "TextBox";
            gridRangeStyle82.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle82.StyleInfo.Text = "Nano Li";
            gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle83.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle83.StyleInfo.Text = "6";
            gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
            gridRangeStyle84.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle84.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle84.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle84.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle84.StyleInfo.Text = "";
            gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 4, 10, 4);
            gridRangeStyle85.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle85.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle86.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle86.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle86.StyleInfo.Text = "";
            gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 6);
            gridRangeStyle87.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle87.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle87.StyleInfo.Text = "$C2";
            gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 7, 10, 7);
            gridRangeStyle88.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle88.StyleInfo.ImageList = null;
            gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 8, 10, 8);
            gridRangeStyle89.StyleInfo.ImageList = null;
            gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 22, 10, 22);
            gridRangeStyle90.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle90.StyleInfo.CellType = "TextBox";
            gridRangeStyle90.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle90.StyleInfo.Text = "";
            gridRangeStyle91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle91.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle91.StyleInfo.Text = "7";
            gridRangeStyle92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3);
            gridRangeStyle92.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle92.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle92.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle93.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 5);
            gridRangeStyle93.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle93.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle94.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 6);
            gridRangeStyle94.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle94.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle94.StyleInfo.Text = "$C23(Measured)";
            gridRangeStyle95.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle95.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle95.StyleInfo.Text = "8";
            gridRangeStyle96.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3);
            gridRangeStyle96.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle96.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle96.StyleInfo.Text = "3  -  4";
            gridRangeStyle97.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 4, 11, 5);
            gridRangeStyle97.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle98.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 6);
            gridRangeStyle98.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle98.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle98.StyleInfo.Text = "$C23";
            gridRangeStyle99.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 7);
            gridRangeStyle99.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle100.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 9, 11, 15);
            gridRangeStyle100.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 16);
            gridRangeStyle101.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle102.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 17);
            gridRangeStyle102.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle103.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(12);
            gridRangeStyle103.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle104.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 16, 1);
            gridRangeStyle104.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle105.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            gridRangeStyle105.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle105.StyleInfo.Text = "9";
            gridRangeStyle106.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 3);
            gridRangeStyle106.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle106.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle106.StyleInfo.Text = "$R";
            gridRangeStyle107.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 4);
            gridRangeStyle107.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle107.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle107.StyleInfo.Text = "$B";
            gridRangeStyle108.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 5);
            gridRangeStyle108.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle108.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle108.StyleInfo.Text = "$HV";
            gridRangeStyle109.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 6);
            gridRangeStyle109.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle109.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle109.StyleInfo.Text = "$C3+C31";
            gridRangeStyle110.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 9, 16, 15);
            gridRangeStyle110.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 16, 16, 16);
            gridRangeStyle111.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle112.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 17, 16, 17);
            gridRangeStyle112.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle113.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            gridRangeStyle113.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle113.StyleInfo.Text = "10";
            gridRangeStyle114.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 3, 14, 5);
            gridRangeStyle114.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle114.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle115.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 6);
            gridRangeStyle115.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle115.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle115.StyleInfo.Text = "$C3";
            gridRangeStyle116.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
            gridRangeStyle116.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle116.StyleInfo.Text = "11";
            gridRangeStyle117.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 3, 15, 4);
            gridRangeStyle117.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle117.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle118.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 5);
            gridRangeStyle118.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle119.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 6);
            gridRangeStyle119.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle119.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle119.StyleInfo.Text = "$C31(Measured)";
            gridRangeStyle120.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 2);
            gridRangeStyle120.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle120.StyleInfo.Text = "12";
            gridRangeStyle121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 3);
            gridRangeStyle121.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle121.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle121.StyleInfo.Text = "9  -  10";
            gridRangeStyle122.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 4, 16, 5);
            gridRangeStyle122.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle122.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle123.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 6);
            gridRangeStyle123.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle123.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle123.StyleInfo.Text = "$C31";
            gridRangeStyle124.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 7);
            gridRangeStyle124.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle125.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(17);
            gridRangeStyle125.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle126.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 1);
            gridRangeStyle126.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle127.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 2);
            gridRangeStyle127.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle127.StyleInfo.Text = "13";
            gridRangeStyle128.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 3);
            gridRangeStyle128.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle128.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle128.StyleInfo.Text = "$HV";
            gridRangeStyle129.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 4, 18, 5);
            gridRangeStyle129.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle129.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle130.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 6);
            gridRangeStyle130.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle130.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle130.StyleInfo.Text = "$CH";
            gridRangeStyle131.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 7);
            gridRangeStyle131.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle131.StyleInfo.ImageList = null;
            gridRangeStyle132.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 8);
            gridRangeStyle132.StyleInfo.ImageList = null;
            gridRangeStyle133.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 9);
            gridRangeStyle133.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle133.StyleInfo.ImageList = null;
            gridRangeStyle134.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 10);
            gridRangeStyle134.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle135.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 11);
            gridRangeStyle135.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle135.StyleInfo.ImageList = null;
            gridRangeStyle136.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 12);
            gridRangeStyle136.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle137.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 13, 18, 15);
            gridRangeStyle137.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle137.StyleInfo.ImageList = null;
            gridRangeStyle138.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 16);
            gridRangeStyle138.StyleInfo.ImageList = null;
            gridRangeStyle139.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 17);
            gridRangeStyle139.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle139.StyleInfo.ImageList = null;
            gridRangeStyle140.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 18, 18, 19);
            gridRangeStyle140.StyleInfo.ImageList = null;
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
            gridRangeStyle65,
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68,
            gridRangeStyle69,
            gridRangeStyle70,
            gridRangeStyle71,
            gridRangeStyle72,
            gridRangeStyle73,
            gridRangeStyle74,
            gridRangeStyle75,
            gridRangeStyle76,
            gridRangeStyle77,
            gridRangeStyle78,
            gridRangeStyle79,
            gridRangeStyle80,
            gridRangeStyle81,
            gridRangeStyle82,
            gridRangeStyle83,
            gridRangeStyle84,
            gridRangeStyle85,
            gridRangeStyle86,
            gridRangeStyle87,
            gridRangeStyle88,
            gridRangeStyle89,
            gridRangeStyle90,
            gridRangeStyle91,
            gridRangeStyle92,
            gridRangeStyle93,
            gridRangeStyle94,
            gridRangeStyle95,
            gridRangeStyle96,
            gridRangeStyle97,
            gridRangeStyle98,
            gridRangeStyle99,
            gridRangeStyle100,
            gridRangeStyle101,
            gridRangeStyle102,
            gridRangeStyle103,
            gridRangeStyle104,
            gridRangeStyle105,
            gridRangeStyle106,
            gridRangeStyle107,
            gridRangeStyle108,
            gridRangeStyle109,
            gridRangeStyle110,
            gridRangeStyle111,
            gridRangeStyle112,
            gridRangeStyle113,
            gridRangeStyle114,
            gridRangeStyle115,
            gridRangeStyle116,
            gridRangeStyle117,
            gridRangeStyle118,
            gridRangeStyle119,
            gridRangeStyle120,
            gridRangeStyle121,
            gridRangeStyle122,
            gridRangeStyle123,
            gridRangeStyle124,
            gridRangeStyle125,
            gridRangeStyle126,
            gridRangeStyle127,
            gridRangeStyle128,
            gridRangeStyle129,
            gridRangeStyle130,
            gridRangeStyle131,
            gridRangeStyle132,
            gridRangeStyle133,
            gridRangeStyle134,
            gridRangeStyle135,
            gridRangeStyle136,
            gridRangeStyle137,
            gridRangeStyle138,
            gridRangeStyle139,
            gridRangeStyle140});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 18;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 48),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(12, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(16, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(17, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(18, 23)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.NoSerialization;
            this.grid1.Size = new System.Drawing.Size(1127, 427);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 1;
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
            // ReactorOverallPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ReactorOverallPanel";
            this.Size = new System.Drawing.Size(1191, 581);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Explicit IKbSupport implementation that returns the control's own top-level control, the
        /// form hosting this panel.
        /// </summary>
        Control IKbSupport.TopLevelControl
        {
            get
            {
                return this.TopLevelControl;
            }
        }

        #endregion

        #endregion
    }
}
