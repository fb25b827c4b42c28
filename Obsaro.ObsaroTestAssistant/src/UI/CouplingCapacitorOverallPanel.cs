/*
 * Shows a coupling capacitor's overall test worksheet in one grid, binds each model test to a row,
 * and runs the rows the user selects. OnLoad configures and labels the grid. Each resync through
 * ResyncGridToModel recalculates results, hides the rows the nameplate's capacitor arrangement
 * does not use, rebuilds the row groups, and binds main, alternate and supplemental tests in that
 * order with consecutive display numbers. The display-number mapping, the group lists and the
 * display counters are shared state: every resync rebuilds them, and selection checks, validation,
 * labelling and the RunTest dialog read them. RunButton_Clicked checks the requested kV, turns the
 * selected grid rows into model list indices and display labels in matching order, and passes them
 * with the matching test list and circuits to the test plan's sequencer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using Syncfusion.Windows.Forms.Grid;

using Obsaro.UI;
using Obsaro.UI.Grid;

using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implements ICellChangeListener so every bound cell reports user edits through CellChanged.
    /// The IKbSupport members only satisfy that interface, apart from TopLevelControl, which
    /// returns the panel's own top-level control.
    /// </summary>
    public class CouplingCapacitorOverallPanel : DtaInnerTestRunPanelBase,
                                                     ICellChangeListener,
                                                     Obsaro.SFRA6DataModel.kb.IKbSupport
    {

        #region Constants

        ///////////////////////////////////////////////////////////////////////////
        /// Grid Row and Column Labels
        ///////////////////////////////////////////////////////////////////////////
        ///	
        ///	
        ///	
        ///	
        ///

        ///  Col				 Grid
        ///  5				 0	Heading blank
        ///  4				 1	Setup		Results
        ///  0	1	2   3   4	5	6	7	8	9	10		11	12	13	14	15		16	    17                  18	19			20  21      22		23
        ///  #	#   ## 	Hi	Low Low Meas	% unit  Ts		Tr	Ma	W	H		Val		TestkV  CH         UST						    Notes
        ///          # 												X
        ///             H1+H2+H3										X    X     X 	CH + CHL            X   X				X       X                
        ///                 L1+L2+L3									X    X           CHL                 X   X       X
        ///                     H1+H2+H	  H 	R	B	CH                X   																X
        ///                  L1+L2+l3  L   B	R	L + CHL                                                                                     X
        ///                              H1+H2+H   T 		CHL	                      X   X		X   X   X           X   X   X
        ///                              L1+L2+l3  T 		CL + CHL           X  X           X           
        ///                                  H     T 		CH                                                                                          X
        ///                                  L     T 		CHL(UST)                      X   X                                                         X
        ///         X              ####### alt results     X       X                       X   X                                                        X
        ///			8											
        /// Placeholder rows
        ///           
        ///  X         X                                                                                                                                                      X
        ///  X         X                                                                                                                                                      X
        ///  ---------------------------------------------------------------------------------------------------------------------------------------------------------------------
        ///	 9		  10  11  12	13	14	15	16	17	18	19	20	21	22	23  24		25	26	27	28	29	30	31	32	33      34  35      36	37  38	39          40	41				42	43


        protected const int RFIRST = 3;		// RFIRST+add rows with data
        /// <summary>
        /// Grid row 12, the single alternate-test row. It is the same row as ROWALT and as the
        /// RFIRST + 9 that the binding and lookup methods use directly.
        /// </summary>
        protected const int RALTFIRST = RFIRST + 9;           // row for alternate data
        /// <summary>
        /// Grid row 16, the first of the two supplemental rows. It is the same row as ROWSUP1 and
        /// ROWALT + 4.
        /// </summary>
        protected const int RSUPFIRST = 16;			//	after alternate data

        /// <summary>
        /// Row 1 holds the section headings that InitializeLiterals writes, such as Setup at column
        /// 2 and Results at column 10.
        /// </summary>
        protected const int RHDR1 = 1;
        /// <summary>
        /// Row 2 is the column-heading row. InitializeGrid also uses this value as both the
        /// frozen-row count and the header-row count.
        /// </summary>
        protected const int RHDR2 = 2;
        /// <summary>
        /// 11 = 2 + 9: the alternate-test heading row. It sits between spacer row 10 and alternate
        /// data row 12.
        /// </summary>
        protected const int RALTHEADER = RHDR2 + 9;                 // header for alternate data   
        /// <summary>
        /// 15 = 2 + 13: the supplemental-test heading row. It comes after spacer row 14 and before
        /// supplemental rows 16 and 17.
        /// </summary>
        protected const int RSUPHEADER = RHDR2 + 13;                // header for supplemental data   
        /// <summary>
        /// 13 = 3 + 10: the instruction line under the alternate row. ShowAlternateTest fills it
        /// only for stacked arrangements, and HideTestRowsAndCols hides it for the Option
        /// arrangements.
        /// </summary>
        protected const int RALTINSTRUCTIONS = RFIRST + 10;         // Alt Test instructions

        /// <summary>
        /// CBANR and CCONN both resolve to column 2. BindOneRow writes the display number through
        /// CBANR, while headings and instructions in the same column are written through CCONN.
        /// </summary>
        protected const int CBANR = 2;			// Left banner contains row number

        /// <summary>
        /// InitializeComponent covers rows 11, 13 and 15 from column 2 to column 23, so text
        /// written through this column in those rows spans the whole grid.
        /// </summary>
        protected const int CCONN = 2;			// Left banner contains row number
        /// <summary>
        /// Column 10 is also the first cell of the Results heading, which InitializeComponent
        /// covers across columns 10 to 15 in row 1.
        /// </summary>
        protected const int CRSLT = 10;			// Start of results
        protected const int CNUMS = 2;

        /// <summary>
        /// Columns 3, 4 and 5 take entries 0, 1 and 2 of each connection array, and column 7 takes
        /// entry 3. SetLeadLabels renames the headings of columns 3 to 5 for the current instrument
        /// configuration.
        /// </summary>
        protected const int CHVHK = 3;
        protected const int CLVRD = 4;
        /// <summary>
        /// HideTestRowsAndCols hides this column for the stacked arrangements and shows it again
        /// for the Option arrangements.
        /// </summary>
        protected const int CLVBL = 5;
        /// <summary>
        /// Shows the localized name of the test's Insulation value.
        /// </summary>
        protected const int CMEAS = 6;
        protected const int CPORUNITS = 7;
        /// <summary>
        /// The editable requested-kV column. ValidateRows rejects a selected row whose bound value
        /// is 0 or still double.MinValue.
        /// </summary>
        protected const int CTSTV = 8;
        /// <summary>
        /// Columns 10 to 15 are read-only result cells in InitializeComponent. BindOneRow binds
        /// them to TestkV, mA, Watts, the two loss-factor values and MeasuredCapacitance.
        /// </summary>
        protected const int CRETV = 10;
        protected const int CAMPS = 11;
        protected const int CWATS = 12;
        protected const int CPPFM = 13;
        /// <summary>
        /// InitializeGrid hides this corrected %PF column, so only the measured %PF column shows.
        /// </summary>
        protected const int CPPFC = 14;
        protected const int CCAPT = 15;

        /// <summary>
        /// Row 0, the grid's own header row, which InitializeGrid hides.
        /// </summary>
        protected const int RHDO1 = 0;		// Phase group heading row
        /// <summary>
        /// Same value as RHDR2. InitializeLiterals and SetLeadLabels write the column headings into
        /// this row.
        /// </summary>
        protected const int RCLCO = 2;		// 'Column' heading row
        protected const int RSTN1 = 3;		// First of 6 rows of test results
        protected const int RSTN2 = 8;		// Last of 6 rows of test results
        /// <summary>
        /// The Notes heading sits in row 1 at this column, and InitializeComponent covers it across
        /// columns 22 and 23.
        /// </summary>
        protected const int CNOTESHDR = 22;	// Notes header

        /// <summary>
        /// The inline-note button sits here, next to the note text in column 22.
        /// </summary>
        protected const int CNOTESBTN = 23;	// Notes column

        protected const int CHELPTXTBTN = 1;	// Help text button column
        protected const int CHELPIMGBTN = 1;	// Help image button column

        /// <summary>
        /// Columns 17 to 20 form the ratings block. Row 1 is covered across all four columns, and
        /// row 2 is split into 17 to 18 and 19 to 20.
        /// </summary>
        protected const int CESLAST = 20;	// rightmost of the Expert System columns
        protected const int CESFIRST = 17;  // leftmost of the Expert System columns

        /// <summary>
        /// CTKV to CCAP repeat the values of CTSTV to CCAPT. InitializeLiterals writes headings
        /// through these names while BindOneRow binds through the others, so moving a column means
        /// changing both sets.
        /// </summary>
        protected const int CTKV = 8;		// TestkV wanted
        protected const int CRKV = 10;		// Result, testkV
        protected const int CAMP = 11;		// Result, mA
        protected const int CWAT = 12;        // Result, Watts
        protected const int CMPF = 13;        // Result, %PF Measured
        protected const int CCPF = 14;        // Result, %PF Corrected
        protected const int CCAP = 15;        // Result, Measured Capacitance
        /// <summary>
        /// Equal to CESFIRST, column 17.
        /// </summary>
        protected const int CEXPSYS = CESFIRST; // col to put expert system text into
        protected const int CEXBUTTON = 18;	  // col to put expert system button into.  Typically equals CEXPSYS+1
        protected const int CTESTRATEING = 19;      // Tester ratings as set in the model
        protected const int CTESTRICON = 20;	// Tester ratings Green/Red icons
        protected const int CNOTES = 22;	// Col to put inline note into

        protected const int RHELPIMGBTN = 1;	// Help button (copy img) row
        protected const int RHELPTXTBTN = 2;	// Help button (copy txt) row



        ///////////////////////////////////////////////////////////////////////////
        #endregion /// Grid Row and Column Labels
        ///////////////////////////////////////////////////////////////////////////

        //
        // Row numbers for copy/paste row data button checkboxes
        //
        private const int ROW1 = (RFIRST + 0);		// Row of first test or alt test
        /// <summary>
        /// ROW1 to ROW7 name grid rows 3 to 9, the seven possible main test rows.
        /// </summary>
        private const int ROW2 = (RFIRST + 1);		// Row of first test or alt test
        private const int ROW3 = (RFIRST + 2);		// Row of first test or alt test
        private const int ROW4 = (RFIRST + 3);		// Row of first test or alt test
        private const int ROW5 = (RFIRST + 4);		// Row of first test or alt test
        private const int ROW6 = (RFIRST + 5);		// Row of first test or alt test
        private const int ROW7 = (RFIRST + 6);		// Row of first test or alt test
        /// <summary>
        /// Grid row 12. ShowSupplementalTests counts from it to reach spacer row 14, heading row 15
        /// and supplemental rows 16 and 17.
        /// </summary>
        private const int ROWALT = (RFIRST + 9);		// Row of first test or alt test
        /// <summary>
        /// Rows 16 and 17. GridRowToTestRow maps them to indices 0 and 1 of the supplemental list.
        /// </summary>
        private const int ROWSUP1 = (RFIRST + 13);  // Supplemental test row (special copy of two tests)
        private const int ROWSUP2 = (RFIRST + 14);  // Supplemental test row (special copy of two tests)

        /// <summary>
        /// The mapping array has NUMDATAROWS + 1 slots so display numbers can index it directly,
        /// starting at 1. Seven main rows, one alternate row and two supplemental rows give display
        /// numbers 1 to 10.
        /// </summary>
        protected const int NUMDATAROWS = 10;  // Includes alternate and supplemental results


        //
        // Index of last display row number used in the 'Num' column
        //
        private int m_iLastDisplayRowNumber = 0;


        //
        // List of Groups for highlight the rows on the grid
        //
        private List<int> m_cGroup1 = new List<int>();
        /// <summary>
        /// The nine lists are created once, and SetupGroupings only clears and refills them.
        /// References held in m_cGroups therefore point at the same instances across resyncs.
        /// </summary>
        private List<int> m_cGroup2 = new List<int>();
        private List<int> m_cGroup3 = new List<int>();
        private List<int> m_cGroup4 = new List<int>();
        private List<int> m_cGroup5 = new List<int>();
        private List<int> m_cGroup6 = new List<int>();
        private List<int> m_cGroup7 = new List<int>();
        private List<int> m_cGroup8 = new List<int>();
        private List<int> m_cGroup9 = new List<int>();
        /// <summary>
        /// Holds the groups of bound main rows only, each once, in the order their first row was
        /// bound. The RunTest dialog receives it.
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();

        /// <summary>
        /// Maps a display number, the value shown in column 2, to its grid row, with -1 for a
        /// number that has no selectable row. ResyncGridToModel fills it, and GetLabelRowNumber and
        /// the RunTest dialog read it.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping = new int[NUMDATAROWS + 1];

        /// <summary>
        /// Display number of the alternate row, which ShowAlternateTest sets. It stays -1 until
        /// that method first runs.
        /// </summary>
        private int m_iFirstAlternateDisplayRowNumber = -1;
        /// <summary>
        /// Display number of the first supplemental row. GetLabelRowNumber takes the second as this
        /// value + 1.
        /// </summary>
        private int m_iFirstSupplementalDisplayRowNumber = -1;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only worksheet grid, created in InitializeComponent.
        /// </summary>
        private BoundGrid grid1;

        /// <summary>
        /// Builds the laid-out grid. The runtime grid options are applied later, in OnLoad.
        /// </summary>
        public CouplingCapacitorOverallPanel()
        {
            InitializeComponent();
            // Fill docking makes the panel take its parent's whole client area, and OnLayout then
            // lays the grid out itself.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Shows the RunTest dialog first, so the run goes through the same selectable rows and
        /// groups as the grid.
        /// </summary>
        public override void F2RunTest()
        {
            // The dialog gets the same row mapping and groups as the grid, so it can offer only
            // the selectable rows. Confirming runs the same path as the Run button.
            RunTest overallTest = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);
            if (overallTest.ShowDialog() == DialogResult.OK)
            {
                // Both arguments can be null because RunButton_Clicked reads neither of them.
                RunButton_Clicked(null, null);
            }
        }

        #region Initialization
        ///////////////////////////////////////////////////////////////////////////
        /// Initialization
        ///////////////////////////////////////////////////////////////////////////

        protected override void OnLoad(EventArgs e)
        {

            // Grid options and headings do not depend on the model. The rows that do depend on it
            // are filled by ResyncGridToModel.
            InitializeGrid();
            InitializeLiterals();
            ExpandTableBanners(new StyledGrid[] { grid1 });

            // SelectionChanging checks each change before it applies, while SelectedRowChanged
            // only refreshes the Run button afterwards.
            grid1.SelectionChanging += new GridSelectionChangingEventHandler(this.grid1_SelectionChanging);
            grid1.SelectedRowChanged += grid1_SelectedRowChanged;

            SetRunButtonEnabled(grid1);

            // Called last, so handlers of the Load event see a grid that is already configured,
            // labelled and wired.
            base.OnLoad(e);
        }

        /// <summary>
        /// Layout grids for proper display when this panel is asked to relayout.  We use our own
        /// layout due to odd layout problems with this grid.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // The base layout runs first, and this grid's own layout then overrides it.
            base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
        }

        /// <summary>
        /// Attached in OnLoad.
        /// </summary>
        void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // The Run button is enabled only to match the current row selection.
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Checks pending selections against the groups built by SetupGroupings. Until a resync has
        /// filled them, every group is empty, so every selection it checks is cancelled.
        /// </summary>
        private void grid1_SelectionChanging(System.Object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangingEventArgs e)
        {
            Int32 ixBottom = 0;
            Int32 ixTop = 0;

            // Selections restored by the grid itself skip the grouping check.
            if (e.Reason == GridSelectionReason.SelectRestored)
            {
                // Don't allow programmatic re-select
                return;
            }

            // Like the restored case, this returns without setting e.Cancel, so the change goes
            // ahead unchecked.
            if ((e.Reason == GridSelectionReason.ClickFinish) &&
                 e.Range.IsEmpty)
            {
                // Click with ctrl key
                return;
            }

            // A full-row range takes precedence over the clicked range. When neither is a row
            // range, top and bottom stay 0.
            if (e.Range.RangeType == GridRangeInfoType.Rows)
            {
                ixBottom = e.Range.Bottom;
                ixTop = e.Range.Top;
            }
            else if (e.ClickRange.RangeType == GridRangeInfoType.Rows)
            {
                ixBottom = e.ClickRange.Bottom;
                ixTop = e.ClickRange.Top;
            }

            // A selection must start and end inside one row group. With Three_Level_2_Stage, rows
            // 4 and 5 share a group, so dragging from 4 to 5 is allowed and dragging from 3 to 4
            // is cancelled. A row that belongs to no group, including row 0 when neither range was
            // a row range, gives null and the selection is cancelled.
            List<int> cLOI = FindGrouping(ixTop);
            if (cLOI == null || !cLOI.Contains(ixBottom))
            {
                e.Cancel = true;
                return;
            }

            GridModelSelections SELRows;
            SELRows = grid1.Selections;
            // With Ctrl-click there can be several ranges. Each row range must lie in the group of
            // the new selection. If one does not, every row selection is cleared instead of only
            // this change being cancelled.
            if (SELRows.Ranges.Count > 1)
            {
                // Make sure that the last added selection is legit.
                foreach (GridRangeInfo oRange in SELRows.Ranges)
                {
                    if (oRange.RangeType == GridRangeInfoType.Rows)
                    {
                        // A range passes only when both of its end rows are in cLOI. The rows
                        // between the ends are not tested one by one.
                        if (!cLOI.Contains(oRange.Top) || !cLOI.Contains(oRange.Bottom))
                        {
                            DtaLeafPanelBase.ClearRowSelections(grid1);
                            return;
                        }
                    }
                }
            }
        }


        #endregion /// Initialization

        /// <summary>
        /// Button click.  Same as file/run
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void RunButton_Clicked(object sender, System.EventArgs e)
        {
            // Nothing runs when TestOldSession declines.
            if (TestOldSession() == false) { return; }

            // ValidateRows shows its own error message when it fails, so this method just stops.
            if (ValidateRows())
            {
                // These are model list indices, not grid rows: grid rows 5 and 6 give indices 2
                // and 3.
                List<int> aTestRows = GetSelectedRowsForTest();
                // Banner rows are captured before the sequencer runs so their highlight can be
                // reapplied once it returns.
                List<int> aiBannerRows = GetSelectedRowsForTest(grid1, 3);

                // This empty list matters only as the fallback that GetOverallTestList returns for
                // a row outside its known ranges.
                List<CouplingCapacitorOverallTest> overallTestList = new List<CouplingCapacitorOverallTest>();

                // Only the first selected row decides which test list and circuits are used. This
                // holds because selection is confined to one group, and no group mixes main,
                // alternate and supplemental rows.
                overallTestList = GetOverallTestList(overallTestList, grid1.SelectedRows[0]);

                // Reads the first selected row, so at least one row must be selected here. For a
                // row outside the known ranges, GetCircuits returns null.
                ECircuitDescription[] cCircuits = GetCircuits(grid1.SelectedRows[0]);
                // The plan works on the same model the grid is bound to.
                CouplingCapacitorOverallTestPlan oTestPlan = new CouplingCapacitorOverallTestPlan(m_oModel);

                // The model indices and the display labels are both built from grid1.SelectedRows
                // in the same order, so position k in each list refers to the same row.
                bool bAllTestsCompleted = oTestPlan.TestSequencer(aTestRows, overallTestList, cCircuits, GridRowToDisplayRow());

                // DtaDispatcher is told of completion only when the sequencer reports that every
                // requested test finished.
                if (bAllTestsCompleted)
                {
                    DtaDispatcher.TestCompleted();
                }

                HighLightSelectedRows(grid1, aiBannerRows, 3);
                // The Run button state is worked out again after the selection highlight is
                // restored.
                SetRunButtonEnabled(grid1);
          
            }
        }

        /// <summary>
        /// Required for IKbSupport interface.
        /// </summary>
        public void KbRun()
        {
            // The interface requires this method; it does nothing here.
            return;
        }

        /// <summary>
        /// Method by which the Knowledgebase can communicate with a worksheet.
        /// </summary>
        /// <param name="eKBType"></param>
        /// <param name="sOutput"></param>
        /// <param name="oTag"></param>
        public void KbProcessResults(Obsaro.SFRA6DataModel.kb.EKb eKBType, string sOutput, object oTag)
        {
            // Knowledgebase results are not used by this worksheet.
            return;
        }

        /// <summary>
        /// Override for TestRunPanelBase
        /// </summary>
        protected override void ResyncToModel()
        {
            // The model is fetched again before the grid is rebuilt, so a model swapped by the
            // dispatcher is picked up.
            m_oModel = DtaDispatcher.Model;

            UpdateDateBrowser();

            base.ResyncSingleGridToModel(grid1, true);

            TestRunKb(true);
        }

        /// <summary>
        /// Resync the model to the grid for the specific tab
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Create a test object and recalc the results
            CouplingCapacitorOverallTestPlan oTestPlan = new CouplingCapacitorOverallTestPlan(m_oModel);
            // Results are recalculated before binding so the grid shows values derived from the
            // current measurements.
            RecalculateResults(oTestPlan);

            //Set the loss heading as needed.
            SetupLossFactorHeadings(grid1, RCLCO, CPPFM, CPPFC);

            // Get the list of overall tests from the model
            List<CouplingCapacitorOverallTest> overallTestList = m_oModel.GetCouplingCapacitorOverallTestList();


            // Clear row highlighting
            DtaLeafPanelBase.ClearRowSelections(oGrid);
            // The Run button is refreshed right after the selection is cleared, so it matches an
            // empty selection while the rows are rebound.
            SetRunButtonEnabled(oGrid);

            // Keep track of what row in the OL instructions we are displaying so this can still be the selected
            // row for the test.
            m_iLastDisplayRowNumber =  0;
            // Main test rows fill consecutive grid rows from RFIRST, one per test in the model
            // list.
            int iCurrentGridRow = RFIRST;

            // Initially, we are going to assume nothing is clickable
            for (int k = 0; k < NUMDATAROWS; k++)
            {
                // -1 marks a display number with no grid row. Slot 0 always keeps it, because
                // numbering starts at 1.
                m_iSelectableDisplayRowToGridRowMapping[k] = -1;
            }

            // Order matters here. Rows are unhidden and re-hidden for the current arrangement
            // first. Groups must exist before the loop because AddRowsGroupToGroupingList looks
            // rows up in them. Lead labels are then reset for the current instrument
            // configuration.
            HideTestRowsAndCols(oGrid);
            SetupGroupings();
            SetLeadLabels();



            // Get the connections for the nameplate
            CouplingCapacitorNameplate cn = (CouplingCapacitorNameplate)m_oModel.Nameplate;
            // Connection keys run 0, 1, 2… in the same order as the overall test list. A test
            // without a matching key makes the dictionary indexer throw KeyNotFoundException.
            Dictionary<int, string[]> connectionsDictionary = ((CouplingCapacitor)m_oModel.CurrentSessionApparatus).OverallConnections(cn, DTAInstrument.InstrumentConfiguration);
            // Advances together with iCurrentGridRow, so connection key k fills grid row RFIRST +
            // k.
            int iConnection = 0;

            foreach (CouplingCapacitorOverallTest overallTest in overallTestList)
            {
                // Only main test rows add their group to m_cGroups here.
                AddRowsGroupToGroupingList(iCurrentGridRow);

                // Incremented before use, so the first main test gets number 1, which BindOneRow
                // writes to column 2.
                m_iLastDisplayRowNumber++;

                // Entries 0 to 3 of each connection array go to columns CHVHK, CLVRD, CLVBL and
                // CPORUNITS, so every array needs at least four entries.
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iCurrentGridRow;
                oGrid[iCurrentGridRow, CHVHK].Text = connectionsDictionary[iConnection][0];
                oGrid[iCurrentGridRow, CLVRD].Text = connectionsDictionary[iConnection][1];
                oGrid[iCurrentGridRow, CLVBL].Text = connectionsDictionary[iConnection][2];
                oGrid[iCurrentGridRow, CPORUNITS].Text = connectionsDictionary[iConnection][3];

                // Binding uses the same display number as the mapping slot just set, so the number
                // shown and the slot agree.
                BindOneRow(oGrid, overallTest, iCurrentGridRow, m_iLastDisplayRowNumber);

                iCurrentGridRow++;
                iConnection++;

            }

            // Alternate and supplemental rows continue the display numbering from the last main
            // row, so they must follow the loop and keep this order. For Option_1_General, main
            // rows are 1 and 2, the alternate is 3 and supplemental tests are 4 and 5.
            ShowAlternateTest(oGrid);
            ShowSupplementalTests(oGrid);
        }

        /// <summary>
        /// Cell changed by the user.  Just notify that the model has changed
        /// </summary>
        public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource,
                               string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Any user edit marks the model as changed.
            this.NotifyModelChanged(false);
        }

        /// <summary>
        /// Binds the single alternate row 12 and sets its instruction line. It must run after the
        /// main loop because it takes the next display number.
        /// </summary>
        private void ShowAlternateTest(BoundGrid oGrid)
        {
            // Get the Nameplate
            CouplingCapacitorNameplate cn = (CouplingCapacitorNameplate)m_oModel.Nameplate;

            // This relies on the enum order: the stacked arrangements up to Seven_Level_6_Stage
            // come before the Option_n_General values. Only those arrangements show the
            // alternate-test instructions.
            if (cn.CapArrangement <= ECapArrangement.Seven_Level_6_Stage)
            {
                oGrid[RALTINSTRUCTIONS, CCONN].Text = SR.CCOverall_Instructions;
            }
            else
            {
                oGrid[RALTINSTRUCTIONS, CCONN].Text = String.Empty;
            }

            // Only key 0 is read, so the dictionary needs at least that entry.
            Dictionary<int, string[]> connectionsDictionary = ((CouplingCapacitor)m_oModel.CurrentSessionApparatus).OverallAlternateConnections(cn);
            List<CouplingCapacitorOverallTest> alternateTestlist = m_oModel.GetCouplingCapacitorOverallAlternateTest();

            // With four main tests, the alternate row becomes display number 5.
            m_iLastDisplayRowNumber++;
            m_iFirstAlternateDisplayRowNumber = m_iLastDisplayRowNumber;
            // RFIRST + 9 is grid row 12 (ROWALT). Row 10 is a thin spacer and row 11 is the
            // alternate header.
            m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = RFIRST + 9;

            // Only the first alternate connection and the first alternate test are shown; the
            // alternate section has a single row.
            oGrid[RFIRST + 9, CHVHK].Text = connectionsDictionary[0][0];
            oGrid[RFIRST + 9, CLVRD].Text = connectionsDictionary[0][1];
            oGrid[RFIRST + 9, CLVBL].Text = connectionsDictionary[0][2];
            oGrid[RFIRST + 9, CPORUNITS].Text = connectionsDictionary[0][3];

            // The alternate list must hold at least one test, or this index throws
            // ArgumentOutOfRangeException.
            BindOneRow(oGrid, alternateTestlist[0], RFIRST + 9, m_iLastDisplayRowNumber);
        }

        /// <summary>
        /// Either hides the whole supplemental block, or binds each supplemental test to rows 16
        /// onward with display numbers that continue after the alternate row.
        /// </summary>
        private void ShowSupplementalTests(BoundGrid oGrid)
        {
            CouplingCapacitorNameplate cn = (CouplingCapacitorNameplate)m_oModel.Nameplate;

            ECapArrangement eConfig = cn.CapArrangement;

            // Arrangements ordered before Option_1_General have no supplemental tests. Rows 14 to
            // 17 are hidden: the spacer, the header and both supplemental rows.
            if (eConfig < ECapArrangement.Option_1_General)
            {
                HideRows(oGrid, ROWALT + 2, ROWALT + 3, ROWALT + 4, ROWALT + 5);
            }
            else
            {
                // Keyed 0, 1 and so on, in the same order as the supplemental test list, and read
                // through j.
                Dictionary<int, string[]> cSplConnDict = ((CouplingCapacitor)m_oModel.CurrentSessionApparatus).OverallSupplementalConnections(cn);

                List<CouplingCapacitorOverallTest> supplementalTestlist = m_oModel.GetCouplingCapacitorOverallSupplementalTest();
                // ROWALT + 4 is grid row 16 (ROWSUP1). The supplemental tests fill rows 16 and 17
                // in list order.
                int iCurrentGridRow = ROWALT + 4;

                // Reset so that the first pass of the loop records the first supplemental number
                // again on every resync.
                m_iFirstSupplementalDisplayRowNumber = -1;
                int j = 0;

                foreach (CouplingCapacitorOverallTest overallTest in supplementalTestlist)
                {
                    m_iLastDisplayRowNumber++;

                    // The first supplemental display number is kept, and GetLabelRowNumber derives
                    // the second one as this value + 1.
                    if (m_iFirstSupplementalDisplayRowNumber == -1)
                    {
                        m_iFirstSupplementalDisplayRowNumber = m_iLastDisplayRowNumber;
                    }

                    // With three main tests and alternate number 4, supplemental numbers 5 and 6
                    // map to grid rows 16 and 17.
                    m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iCurrentGridRow;
                    oGrid[iCurrentGridRow, CHVHK].Text = cSplConnDict[j][0];
                    oGrid[iCurrentGridRow, CLVRD].Text = cSplConnDict[j][1];
                    oGrid[iCurrentGridRow, CLVBL].Text = cSplConnDict[j][2];
                    oGrid[iCurrentGridRow, CPORUNITS].Text = cSplConnDict[j][3];

                    BindOneRow(oGrid, overallTest, iCurrentGridRow, m_iLastDisplayRowNumber);

                    iCurrentGridRow++;
                    j++;
                }
            }
        }

        /// <summary>
        /// Binds one model test to one grid row. The number written to column CBANR replaces the
        /// static 1 to 7 set in the designer.
        /// </summary>
        private void BindOneRow(BoundGrid oGrid, CouplingCapacitorOverallTest oOverallTest, int ixRow, int iDisplayRowNumber)
        {
            /// Set display row number (first column)
            oGrid[ixRow, CBANR].Text = iDisplayRowNumber.ToString();


            // The Measure column shows the test's Insulation value as its localized enum text.
            oGrid[ixRow, CMEAS].Text = Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), oOverallTest.Insulation);

            // Requested testkV
            oGrid.SetDecimalBinding(ixRow, CTSTV, this, oOverallTest.LineId,
                                    oOverallTest, "RequestedTestkV", "0.000");
            // Applied to the requested-kV cell, the only cell here bound with the test's LineId.
            // The result cells pass null there.
            Setup_HV_MinMax(oGrid, ixRow, CTSTV);

            // Result - testkV
            oGrid.SetDecimalBinding(ixRow, CRETV, this, null,
                                    oOverallTest, "TestkV", "0.000");

            // mA (secondary amps)
            oGrid.SetDecimalBinding(ixRow, CAMPS, this, null,
                                    oOverallTest, "mA", "0.000");

            //Watts
            oGrid.SetDecimalBinding(ixRow, CWATS, this, null,
                                    oOverallTest, "Watts", "0.000");

            // PF Fields
            SetupLossFactorCells(oGrid, ixRow, CPPFM, CPPFC, oOverallTest);
  
            //Capacitance
            oGrid.SetDecimalBinding(ixRow, CCAPT, this, null,
                                   oOverallTest, "MeasuredCapacitance", "0.0");

            // The rating cells start at column 17, CESFIRST.
            SetupRatingCells(oGrid, ixRow, CESFIRST, oOverallTest);
            // The note text goes in column 22 and its button in column 23.
            SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBTN, oOverallTest);
        }

        //
        // Hide rows or columns on grid to make the grid dynamically look diferent depending on test needed
        //
        private void HideTestRowsAndCols(BoundGrid oGrid)
        {
            // Shows only the main rows that the arrangement uses. Two_Level_1_Stage keeps rows 3
            // and 4, each further level keeps one more row, and Seven_Level_6_Stage and
            // Option_6_General keep all seven.
            ECapArrangement cCap = ((CouplingCapacitorNameplate)m_oModel.Nameplate).CapArrangement;

            // Not sure which rows or columns were hidden, but in case they are hidden, makes sure they will 
            // get unhidden.
            for (int i = RFIRST; i <= RFIRST + 14; i++)
            {
                // Rows 3 to 17 are unhidden: the main, spacer, heading, alternate, instruction and
                // supplemental rows. ShowSupplementalTests may hide rows 14 to 17 again later in
                // the same resync.
                oGrid.HideRows[i] = false;
            }

            if (cCap == ECapArrangement.Two_Level_1_Stage || cCap == ECapArrangement.Option_1_General)
            {
                // Hides rows 5 to 9, leaving rows 3 and 4.
                HideRows(oGrid, RFIRST + 2, RFIRST + 3, RFIRST + 4, RFIRST + 5, RFIRST + 6);
            }
            else if (cCap == ECapArrangement.Three_Level_2_Stage || cCap == ECapArrangement.Option_2_General)
            {
                // Hides rows 6 to 9, leaving rows 3 to 5.
                HideRows(oGrid, RFIRST + 3, RFIRST + 4, RFIRST + 5, RFIRST + 6);
            }
            else if (cCap == ECapArrangement.Four_Level_3_Stage || cCap == ECapArrangement.Option_3_General)
            {
                // Hides rows 7 to 9, leaving rows 3 to 6.
                HideRows(oGrid, RFIRST + 4, RFIRST + 5, RFIRST + 6);
            }
            else if (cCap == ECapArrangement.Five_Level_4_Stage || cCap == ECapArrangement.Option_4_General)
            {
                // Hides rows 8 and 9, leaving rows 3 to 7.
                HideRows(oGrid, RFIRST + 5, RFIRST + 6);
            }
            else if (cCap == ECapArrangement.Six_Level_5_Stage || cCap == ECapArrangement.Option_5_General)
            {
                // Hides row 9 only.
                HideRows(oGrid, RFIRST + 6);
            }


            // Stacked arrangements hide the Low Voltage Blue lead column. Option arrangements show
            // it and hide the alternate-instructions row. Any other value leaves the column as it
            // was.
            if (cCap == ECapArrangement.Two_Level_1_Stage ||
                     cCap == ECapArrangement.Three_Level_2_Stage ||
                     cCap == ECapArrangement.Four_Level_3_Stage ||
                     cCap == ECapArrangement.Five_Level_4_Stage ||
                     cCap == ECapArrangement.Six_Level_5_Stage ||
                     cCap == ECapArrangement.Seven_Level_6_Stage)
            {
                oGrid.HideCols[CLVBL] = true;
            }
            else if (cCap == ECapArrangement.Option_1_General ||
                     cCap == ECapArrangement.Option_2_General ||
                     cCap == ECapArrangement.Option_3_General ||
                     cCap == ECapArrangement.Option_4_General ||
                     cCap == ECapArrangement.Option_5_General ||
                     cCap == ECapArrangement.Option_6_General)
            {
                // Row 13 is the alternate-instruction line.
                HideRows(oGrid, RALTINSTRUCTIONS);
                oGrid.HideCols[CLVBL] = false;
            }
        }


        #region Grouping Rows
        /// <summary>
        /// Clear Grouping lists
        /// </summary>
        private void ClearCurrentGroupings()
        {
            // Only the contents are cleared. The list objects stay the same instances, so
            // references in m_cGroups and elsewhere remain valid.
            m_cGroup1.Clear();
            m_cGroup2.Clear();
            m_cGroup3.Clear();
            m_cGroup4.Clear();
            m_cGroup5.Clear();
            m_cGroup6.Clear();
            m_cGroup7.Clear();
            m_cGroup8.Clear();
            m_cGroup9.Clear();
            // m_cGroups is emptied as well and is rebuilt during the main-row loop in
            // ResyncGridToModel.
            m_cGroups.Clear();
        }

        /// <summary>
        /// Set up grouping information for the test rows of the current capacitor arrangement.
        /// </summary>
        private void SetupGroupings()
        {
            // Groups decide which rows may be selected together. Rows in one list may be selected
            // for one run, and rows in different lists may not.
            ECapArrangement eCapConfig = ((CouplingCapacitorNameplate)m_oModel.Nameplate).CapArrangement;
            ClearCurrentGroupings();

            // An arrangement without a case here leaves every group empty. FindGrouping then
            // returns null, and grid1_SelectionChanging cancels each row selection it checks.
            switch (eCapConfig)
            {
                // Every row is its own group: rows 3 and 4 and alternate row 12.
                case ECapArrangement.Two_Level_1_Stage:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup3.Add(RFIRST + 9);
                    break;

                // Rows 4 and 5 share group 2, so they can be selected and run together.
                case ECapArrangement.Three_Level_2_Stage:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup2.Add(RFIRST + 2);
                    m_cGroup3.Add(RFIRST + 9);
                    break;

                case ECapArrangement.Four_Level_3_Stage:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup3.Add(RFIRST + 2);
                    m_cGroup3.Add(RFIRST + 3);
                    m_cGroup4.Add(RFIRST + 9);
                    break;

                case ECapArrangement.Five_Level_4_Stage:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup2.Add(RFIRST + 2);
                    m_cGroup3.Add(RFIRST + 3);
                    m_cGroup3.Add(RFIRST + 4);
                    m_cGroup4.Add(RFIRST + 9);
                    break;

                case ECapArrangement.Six_Level_5_Stage:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup2.Add(RFIRST + 2);
                    m_cGroup3.Add(RFIRST + 3);
                    m_cGroup4.Add(RFIRST + 4);
                    m_cGroup4.Add(RFIRST + 5);
                    m_cGroup5.Add(RFIRST + 9);
                    break;

                case ECapArrangement.Seven_Level_6_Stage:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup2.Add(RFIRST + 2);
                    m_cGroup3.Add(RFIRST + 3);
                    m_cGroup4.Add(RFIRST + 4);
                    m_cGroup5.Add(RFIRST + 5);
                    m_cGroup5.Add(RFIRST + 6);
                    m_cGroup6.Add(RFIRST + 9);
                    break;

                // The only case in which the first row shares a group, with rows 3 and 4 together.
                // Supplemental rows 16 and 17 each get their own group, so one selection cannot
                // span both.
                case ECapArrangement.Option_1_General:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup1.Add(RFIRST + 1);
                    m_cGroup2.Add(RFIRST + 9);
                    m_cGroup3.Add(RFIRST + 13);
                    m_cGroup4.Add(RFIRST + 14);
                    break;

                case ECapArrangement.Option_2_General:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup2.Add(RFIRST + 2);
                    m_cGroup3.Add(RFIRST + 9);
                    m_cGroup4.Add(RFIRST + 13);
                    m_cGroup5.Add(RFIRST + 14);
                    break;

                case ECapArrangement.Option_3_General:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup3.Add(RFIRST + 2);
                    m_cGroup4.Add(RFIRST + 3);
                    m_cGroup5.Add(RFIRST + 9);
                    m_cGroup6.Add(RFIRST + 13);
                    m_cGroup7.Add(RFIRST + 14);
                    break;

                case ECapArrangement.Option_4_General:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup3.Add(RFIRST + 2);
                    m_cGroup4.Add(RFIRST + 3);
                    m_cGroup4.Add(RFIRST + 4);
                    m_cGroup5.Add(RFIRST + 9);
                    m_cGroup6.Add(RFIRST + 13);
                    m_cGroup7.Add(RFIRST + 14);
                    break;

                case ECapArrangement.Option_5_General:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup3.Add(RFIRST + 2);
                    m_cGroup4.Add(RFIRST + 3);
                    m_cGroup5.Add(RFIRST + 4);
                    m_cGroup5.Add(RFIRST + 5);
                    m_cGroup6.Add(RFIRST + 9);
                    m_cGroup7.Add(RFIRST + 13);
                    m_cGroup8.Add(RFIRST + 14);
                    break;

                // The largest case, which uses all nine groups. Rows 8 and 9 share group 6.
                case ECapArrangement.Option_6_General:
                    m_cGroup1.Add(RFIRST);
                    m_cGroup2.Add(RFIRST + 1);
                    m_cGroup3.Add(RFIRST + 2);
                    m_cGroup4.Add(RFIRST + 3);
                    m_cGroup5.Add(RFIRST + 4);
                    m_cGroup6.Add(RFIRST + 5);
                    m_cGroup6.Add(RFIRST + 6);
                    m_cGroup7.Add(RFIRST + 9);
                    m_cGroup8.Add(RFIRST + 13);
                    m_cGroup9.Add(RFIRST + 14);
                    break;
            }
        }

        #endregion Grouping Rows

        /// <summary>
        /// Check highlighted/selected rows to make sure they all have test voltages
        /// </summary>
        private bool ValidateRows()
        {
            // A selected row fails if its requested kV was never set (double.MinValue) or is 0.
            // Every failing row is reported in one message.
            bool bReturn = true;
            // Collects the grid rows that fail. They are turned into display numbers only when the
            // message is built.
            List<int> iRowsToDisplay = new List<int>();
            int iModelArrayIndex = 0;

            List<CouplingCapacitorOverallTest> testList = new List<CouplingCapacitorOverallTest>();

            foreach (int i in grid1.SelectedRows)
            {
                // Main rows use their offset from RFIRST. Alternate and supplemental rows use
                // their position in their own list.
                iModelArrayIndex = GridRowToTestRow(i);
                // Each selected row may come from a different list, so the list is looked up again
                // for every row.
                testList = GetOverallTestList(testList, i);
                // An index past the end of the looked-up list throws ArgumentOutOfRangeException.
                CouplingCapacitorOverallTest oOverallTest = testList[iModelArrayIndex];

                if ((oOverallTest.RequestedTestkV == double.MinValue) || (oOverallTest.RequestedTestkV == 0))
                {
                    bReturn = false;
                    iRowsToDisplay.Add(i);
                }
            }

            if (!bReturn)
            {
                string sMessage = String.Empty;
                // One failing row uses the single-row message, and more than one uses the list
                // message.
                if (iRowsToDisplay.Count == 1)
                {
                    sMessage = String.Format(SR.TestPlanOverall_OneInvalid, GetLabelRowNumber(iRowsToDisplay[0]));
                }
                else if (iRowsToDisplay.Count > 1)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (int i in iRowsToDisplay)
                    {
                        // Rows are listed by display number, not grid row: with four main tests,
                        // grid row 12 reads as 5.
                        sb.Append(GetLabelRowNumber(i).ToString()).Append(", ");
                    }

                    // Removes the trailing ", ", so rows 2 and 5 read "2, 5".
                    sb.Length -= 2;
                    sMessage = String.Format(SR.TestPlanOverall_MultipleInvalid, sb.ToString());
                }

                // The message box blocks until it is dismissed, and false is then returned to stop
                // the run.
                MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bReturn;
        }

        /// <summary>
        /// Based on the row get the list to look at
        /// </summary>
        private List<CouplingCapacitorOverallTest> GetOverallTestList(List<CouplingCapacitorOverallTest> testList, int iRow)
        {
            // Maps a grid row to the model list that backs it. Any other row returns the list that
            // was passed in, unchanged.
            switch (iRow)
            {
                // Grid rows 3 to 9 read the main overall list.
                case RFIRST:
                case RFIRST + 1:
                case RFIRST + 2:
                case RFIRST + 3:
                case RFIRST + 4:
                case RFIRST + 5:
                case RFIRST + 6:
                    testList = m_oModel.GetCouplingCapacitorOverallTestList();
                    break;
                // Grid row 12 reads the alternate list.
                case RFIRST + 9:
                    testList = m_oModel.GetCouplingCapacitorOverallAlternateTest();
                    break;
                // Grid rows 16 and 17 read the supplemental list.
                case RFIRST + 13:
                case RFIRST + 14:
                    testList = m_oModel.GetCouplingCapacitorOverallSupplementalTest();
                    break;
            }

            return testList;
        }

        /// <summary>
        /// depending on the row selected get the list to Run the tests correctly
        /// </summary>
        private ECircuitDescription[] GetCircuits(int iRow)
        {
            // The arrangement only changes the main-row circuits. Alternate and supplemental
            // circuits depend on the instrument configuration alone.
            ECapArrangement eCapConfig = ((CouplingCapacitorNameplate)m_oModel.Nameplate).CapArrangement;

            // Uses the same row ranges as GetOverallTestList, so the circuits and the test list
            // come from the same section.
            switch (iRow)
            {
                case RFIRST:
                case RFIRST + 1:
                case RFIRST + 2:
                case RFIRST + 3:
                case RFIRST + 4:
                case RFIRST + 5:
                case RFIRST + 6:
                    // An Unknown instrument configuration is treated as StandardUSTSetup, as in
                    // SetLeadLabels and QuickHelpKeys.
                    if (DTAInstrument.InstrumentConfiguration == EHVMode.Unknown || DTAInstrument.InstrumentConfiguration == EHVMode.StandardUSTSetup)
                    {
                        return CircuitFactory.GetCCOverallCircuitDescriptions(EHVMode.StandardUSTSetup, eCapConfig);
                    }
                    else
                    {
                        return CircuitFactory.GetCCOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration, eCapConfig);
                    }
                // Row 12 uses the alternate circuit set.
                case RFIRST + 9:
                    if (DTAInstrument.InstrumentConfiguration == EHVMode.Unknown || DTAInstrument.InstrumentConfiguration == EHVMode.StandardUSTSetup)
                    {
                        return CircuitFactory.GetCCAlternateCircuitDescriptions(EHVMode.StandardUSTSetup);
                    }
                    else
                    {
                        return CircuitFactory.GetCCAlternateCircuitDescriptions(DTAInstrument.InstrumentConfiguration);
                    }

                // Rows 16 and 17 share one supplemental circuit set.
                case RFIRST + 13:
                case RFIRST + 14:
                    if (DTAInstrument.InstrumentConfiguration == EHVMode.Unknown || DTAInstrument.InstrumentConfiguration == EHVMode.StandardUSTSetup)
                    {
                        return CircuitFactory.GetCCSupplementalCircuitDescriptions(EHVMode.StandardUSTSetup);
                    }
                    else
                    {
                        return CircuitFactory.GetCCSupplementalCircuitDescriptions(DTAInstrument.InstrumentConfiguration);
                    }
            }

            // Rows outside the main, alternate and supplemental ranges have no circuits.
            return null;
        }

        /// <summary>
        /// GetLabelRowNumber
        /// </summary>
        private int GetLabelRowNumber(int iGridRow)
        {
            // Returns -1 when the grid row has no display number.
            int iLabelNumber = -1;
            // Grid rows up to 9 are main test rows. Their label is the mapping slot that points at
            // the row.
            if (iGridRow <= 9)
            {
                if (m_iSelectableDisplayRowToGridRowMapping != null)
                {
                    // Linear search of the mapping. With four main tests, slot 3 holds grid row 5,
                    // so row 5 is labelled 3. A row found in no slot gives -1.
                    for (int j = 0; j < m_iSelectableDisplayRowToGridRowMapping.Length; j++)
                    {
                        if (m_iSelectableDisplayRowToGridRowMapping[j] == iGridRow)
                        {
                            // Display numbers are unique per resync, so the first match is the
                            // only one that matters.
                            iLabelNumber = j;
                            break;
                        }
                    }
                }
            }
            else if (iGridRow == (RFIRST + 9))
            {
                // Set by ShowAlternateTest.
                iLabelNumber = m_iFirstAlternateDisplayRowNumber;
            }
            else if (iGridRow == (RFIRST + 13))
            {
                // Set by ShowSupplementalTests.
                iLabelNumber = m_iFirstSupplementalDisplayRowNumber;
            }
            else if (iGridRow == (RFIRST + 14))
            {
                // The second supplemental row always follows the first in display numbering.
                iLabelNumber = m_iFirstSupplementalDisplayRowNumber + 1;
            }

            return iLabelNumber;
        }

        /// <summary>
        /// GridRowToDisplayRow
        /// </summary>
        private List<int> GridRowToDisplayRow()
        {
            List<int> cTestRows = new List<int>();

            // Follows the order of grid1.SelectedRows, like GetSelectedRowsForTest, so the two
            // lists line up by position.
            foreach (int i in grid1.SelectedRows)
            {
                cTestRows.Add(GetLabelRowNumber(i));
            }

            return cTestRows;
        }

        /// <summary>
        /// GridRowToTestRow
        /// </summary>
        private int GridRowToTestRow(int iGridRow)
        {
            int iModelArrayIndex = 0;

            // Main rows index the overall list by their offset from RFIRST; for example, grid row
            // 5 is index 2. The alternate row and the first supplemental row are index 0 of their
            // own lists, and the second supplemental row is index 1. Any other row gives 0.
            if (iGridRow <= 9)
            {
                iModelArrayIndex = iGridRow - RFIRST;
            }
            else if (iGridRow == (RFIRST + 9) || iGridRow == (RFIRST + 13))
            {
                iModelArrayIndex = 0;
            }
            else if (iGridRow == (RFIRST + 14))
            {
                iModelArrayIndex = 1;
            }

            return iModelArrayIndex;
        }

        /// <summary>
        /// Find the current row and return the list it belongs in
        /// </summary>
        private List<int> FindGrouping(int iIdx)
        {
            // Groups are searched in order and the first match wins. A row in no group gives null.
            List<int> cLOI = null;

            // Lists are checked from 1 to 9. SetupGroupings puts each row into at most one list,
            // so the order does not change the result.
            if (m_cGroup1.Contains(iIdx))
            {
                cLOI = m_cGroup1;
            }
            else if (m_cGroup2.Contains(iIdx))
            {
                cLOI = m_cGroup2;
            }
            else if (m_cGroup3.Contains(iIdx))
            {
                cLOI = m_cGroup3;
            }
            else if (m_cGroup4.Contains(iIdx))
            {
                cLOI = m_cGroup4;
            }
            else if (m_cGroup5.Contains(iIdx))
            {
                cLOI = m_cGroup5;
            }
            else if (m_cGroup6.Contains(iIdx))
            {
                cLOI = m_cGroup6;
            }
            else if (m_cGroup7.Contains(iIdx))
            {
                cLOI = m_cGroup7;
            }
            else if (m_cGroup8.Contains(iIdx))
            {
                cLOI = m_cGroup8;
            }
            else if (m_cGroup9.Contains(iIdx))
            {
                cLOI = m_cGroup9;
            }

            return cLOI;
        }

        /// <summary>
        /// Add row group to the list
        /// </summary>
        /// <param name="iCurrentGridRow"></param>
        private void AddRowsGroupToGroupingList(int iCurrentGridRow)
        {
            // A row that is in no group adds nothing.
            List<int> cRowNoAdd = FindGrouping(iCurrentGridRow);

            if (cRowNoAdd != null)
            {
                // Keeps each group in m_cGroups only once, even when several of its rows are
                // bound.
                if (!m_cGroups.Contains(cRowNoAdd))
                {
                    // List<int> does not override Equals, so Contains compares references. A group
                    // is skipped only when that same list instance is already present.
                    m_cGroups.Add(cRowNoAdd);
                }
            }
        }

        /// <summary>
        /// Return a list of the selected rows.
        /// </summary>
        private List<int> GetSelectedRowsForTest()
        {
            // Returns model list indices, not grid rows, in the order of grid1.SelectedRows.
            List<int> cSelectedLOI = new List<int>();

            // With four main tests, selected grid rows 4 and 5 become [1, 2].
            for (int i = 0; i < grid1.SelectedRows.Count; i++)
            {
                cSelectedLOI.Add(GridRowToTestRow(grid1.SelectedRows[i]));
            }

            return cSelectedLOI;
        }
        #region Initialization
        ///////////////////////////////////////////////////////////////////////////
        /// Initialization
        ///////////////////////////////////////////////////////////////////////////

        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket the settings so they are applied as one batch.
            grid1.BeginUpdate();

            // Hide the column and row headers.  Instead we will the grid coord in remarks
            grid1.HideRows[RHDO1] = grid1.HideCols[0] = true;
            // This overrides the false set in InitializeComponent, since this method runs later,
            // from OnLoad.
            grid1.UseNewLayoutApproach = true;

            // Set how many rows are locked down in place when panning
            grid1.Rows.FrozenCount = RHDR2;			// Freeze at bottom of column header 

            // The grid allows several rows to be selected, and grid1_SelectionChanging then keeps
            // them within one group.
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;

            // Same value as the frozen-row count set above.
            grid1.HeaderRowCount = RHDR2;

            // Expert rating columns in grid
            ConfigureRatingsColumns(grid1, RHDR2, CESFIRST, true);

            // Notes column in grid
            ConfigureInlineNotesCells(grid1, CNOTESHDR);

            // Hide the corrected %PF column
            grid1.HideCols[CPPFC] = true;
            grid1.EndUpdate(false);
        }

        /// <summary>
        /// Replaces the placeholder headings set in InitializeComponent, such as "$Setup" at row 1,
        /// column 2, with localized strings. SetLeadLabels may overwrite the three lead headings
        /// again on each resync.
        /// </summary>
        private void InitializeLiterals()
        {
            // Setup sits over covered columns 2 to 8, and Results over covered columns 10 to 15.
            grid1[RHDR1, CCONN].Text = SR.TestPlanOverall_Setup;
            grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;

            grid1[RCLCO, CCONN].Text = SR.TestPlanOverall_Num;
            grid1[RCLCO, CHVHK].Text = SR.TestPlanOverall_HiVHook;
            grid1[RCLCO, CLVRD].Text = SR.TestPlanOverall_LowVRed;
            grid1[RCLCO, CLVBL].Text = SR.TestPlanOverall_LowVBlue;
            grid1[RCLCO, CMEAS].Text = SR.TestPlanOverall_Measure;
            grid1[RCLCO, CPORUNITS].Text = SR.CCOverall_PorcUnits;
            grid1[RCLCO, CTSTV].Text = SR.Common_TestkV;

            // These use the CTKV-family names, which point at the same columns that BindOneRow
            // binds through the CTSTV family.
            grid1[RCLCO, CRKV].Text = SR.TestPlanOverall_TestV;
            grid1[RCLCO, CAMP].Text = SR.TestPlanOverall_Amps;
            grid1[RCLCO, CWAT].Text = SR.TestPlanOverall_Watts;
            grid1[RCLCO, CMPF].Text = SR.TestPlanOverall_PctPFMeasured;
            grid1[RCLCO, CCPF].Text = SR.TestPlanOverall_PctPFCorrected;
            grid1[RCLCO, CCAP].Text = SR.TestPlanOverall_Capacitance;
           
            // Rows 11 and 15 are covered across columns 2 to 23, so each section heading spans the
            // grid.
            grid1[RALTHEADER, CCONN].Text = SR.CCOverall_AltHeader;
            grid1[RSUPHEADER, CCONN].Text = SR.CCOverall_SupHeader;

            InitExpertSectionHeaderLiterals(RHDR1, CESFIRST, grid1, false);
            InitNoteHeaderLiteral(RHDR1, CNOTESHDR, grid1);
        }

        /// <summary>
        /// Called on each resync, so the lead headings follow the instrument configuration in
        /// effect at that moment.
        /// </summary>
        private void SetLeadLabels()
        {
            // Replaces the lead column headers written by InitializeLiterals. Any other
            // configuration keeps them.
            if (DTAInstrument.InstrumentConfiguration == EHVMode.Unknown || DTAInstrument.InstrumentConfiguration == EHVMode.StandardUSTSetup)
            {
                grid1[RCLCO, CHVHK].Text = SR.TestPlanOverall_HV1;
                grid1[RCLCO, CLVRD].Text = SR.TestPlanOverall_M1;
                grid1[RCLCO, CLVBL].Text = SR.TestPlanOverall_M2;
                // The standard setup uses plain text colour, while Obsaro leads colour the
                // low-voltage headers red and blue to match the leads.
                grid1[RCLCO, CLVRD].TextColor = SystemColors.WindowText;
                grid1[RCLCO, CLVBL].TextColor = SystemColors.WindowText;

            }
            else if (DTAInstrument.InstrumentConfiguration == EHVMode.Horizon_Obsaro_Leads)
            {
                grid1[RCLCO, CHVHK].Text = SR.TestPlanOverall_HV;
                grid1[RCLCO, CLVRD].Text = SR.TestPlanOverall_LowVRed;
                grid1[RCLCO, CLVBL].Text = SR.TestPlanOverall_LowVBlue;
                // Under Horizon_Obsaro_Leads the red and blue text colours match the column names.
                grid1[RCLCO, CLVRD].TextColor = Color.Red;
                grid1[RCLCO, CLVBL].TextColor = Color.Blue;
            }
        }
        ///////////////////////////////////////////////////////////////////////////
        #endregion /// Initialization
        ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Collect the history of the overall, alternate and supplemental tests from the sessions.
        /// </summary>
        private CcVtHistoryList KbBuildHistory(int icOvrTests, int icAltTests, int icSplTests)
        {
            // There is one history entry per row, in the order overall, alternate, supplemental.
            // With 3 overall, 1 alternate and 2 supplemental tests, indices 0 to 2 are overall, 3
            // is alternate and 4 to 5 are supplemental.
            CcVtHistoryList cHistory = new CcVtHistoryList(icOvrTests + icAltTests + icSplTests);

            for (int iSession = m_oModel.DtaSession.Count - 1; iSession < m_oModel.CurrentDtaSessionIndex; iSession--)
            {
                // Each session gives its own three lists, in the same overall, alternate,
                // supplemental order as the history entries.
                Obsaro.SFRA6DataModel.DtaSession oSession = m_oModel.DtaSession[iSession];
                List<CouplingCapacitorOverallTest> cOvrTests = m_oModel.GetCouplingCapacitorOverallTestList(oSession);
                List<CouplingCapacitorOverallTest> cAltTests = m_oModel.GetCouplingCapacitorOverallAlternateTest(oSession);
                List<CouplingCapacitorOverallTest> cSplTests = m_oModel.GetCouplingCapacitorOverallSupplementalTest(oSession);

                // A null list from a session leaves those history entries untouched.
                if (cOvrTests != null)
                {
                    // Each non-null list must hold at least as many tests as the count passed in,
                    // or the index throws ArgumentOutOfRangeException.
                    for (int i = 0; i < icOvrTests; i++)
                    {
                        cHistory[i].UpdateHistory(cOvrTests[i]);
                    }
                }

                if (cAltTests != null)
                {
                    for (int i = 0; i < icAltTests; i++)
                    {
                        // Alternate entries follow the overall block: with 3 overall tests,
                        // alternate test 0 goes to entry 3.
                        cHistory[i + icOvrTests].UpdateHistory(cAltTests[i]);
                    }
                }

                if (cSplTests != null)
                {
                    for (int i = 0; i < icSplTests; i++)
                    {
                        // Supplemental entries follow both blocks: with 3 overall tests and 1
                        // alternate test, supplemental test 1 goes to entry 5.
                        cHistory[i + icOvrTests + icAltTests].UpdateHistory(cSplTests[i]);
                    }
                }
            }

            return cHistory;
        }

        /// <summary>
        /// We override this function because the main window has no knowledge of the test being
        /// run by this worksheet and can't populate enough of the help parameters to make sure we
        /// look up the right topic.
        /// </summary>
        protected override String[] QuickHelpKeys(String sDummyParameter)
        {
            // The argument is ignored. The base keys are always built for "Overall", and entries
            // 1, 3 and 4 are then replaced with nameplate and lead details. For any other
            // instrument configuration, entry 4 keeps the base value.
            String[] sKeys = base.QuickHelpKeys("Overall");

            // The cast throws InvalidCastException unless the model's nameplate is a
            // CouplingCapacitorNameplate. The result is then used through its Nameplate base type.
            Nameplate oNP = (CouplingCapacitorNameplate)m_oModel.Nameplate;

            // The base array must have at least five entries, because indices 1, 3 and 4 are
            // written.
            sKeys[1] = oNP.HelpConfigToString();
            sKeys[3] = oNP.HelpLayoutToString();

            if (DTAInstrument.InstrumentConfiguration == EHVMode.Horizon_Obsaro_Leads)
            {
                sKeys[4] = "M4";
            }
            else if (DTAInstrument.InstrumentConfiguration == EHVMode.Unknown || DTAInstrument.InstrumentConfiguration == EHVMode.StandardUSTSetup)
            {
                sKeys[4] = "M7S";
            }

            return sKeys;
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true, and the base class always
            // receives the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the grid: 17 rows and 23 columns with fixed widths, covered heading and section
        /// rows, 5-pixel spacer rows 10 and 14, and disabled scroll bars. Per-cell range styles set
        /// the static texts, borders, read-only result ranges, and the "Invisible" style on columns
        /// 9, 16, 20 and 21.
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
            grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(grid1)).BeginInit();
            SuspendLayout();
            // 
            // grid1
            // 
            grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.NoBehavior;
            grid1.ColCount = 23;
            grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 78),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 67),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 22)});
            grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 22, 1, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 2, 15, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 2, 13, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 17, 1, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 1, 15)});
            grid1.DefaultColWidth = 100;
            grid1.DefaultRowHeight = 23;
            grid1.ForceGridToExactSize = false;
            grid1.ForceVerticalFitToParent = false;
            grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            grid1.HighlightFrozenLine = false;
            grid1.HMargin = 10;
            grid1.HorizontalThumbTrack = true;
            grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            grid1.HScrollPixel = true;
            grid1.Location = new System.Drawing.Point(0, 70);
            grid1.Margin = new System.Windows.Forms.Padding(4);
            grid1.MaxRows = -1;
            grid1.Name = "grid1";
            grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            grid1.Properties.MarkColHeader = false;
            grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(6, 7);
            gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(16);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(20, 21);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 9, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Setup";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Results";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Ratings";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 22);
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
            gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle14.StyleInfo.Text = "$Low Voltage Red";
            gridRangeStyle14.StyleInfo.TextColor = System.Drawing.Color.Red;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Low Voltage Blue";
            gridRangeStyle15.StyleInfo.TextColor = System.Drawing.Color.Blue;
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle16.StyleInfo.Text = "$Measure";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle17.StyleInfo.Text = "$Porcelin Units";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$Test kV";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$TestkV";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle21.StyleInfo.Font.Bold = false;
            gridRangeStyle21.StyleInfo.Font.Size = 7F;
            gridRangeStyle21.StyleInfo.Text = "$mA";
            gridRangeStyle21.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Watts";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "%PF Meas.";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "%PF Corr.";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle26.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Expert System";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Tester ";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
            gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle30.StyleInfo.Text = "";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 23);
            gridRangeStyle31.StyleInfo.Text = "";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle32.StyleInfo.CellType = "Static";
            gridRangeStyle32.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle32.StyleInfo.Text = "1";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle33.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle33.StyleInfo.Text = "H1+H2+H3";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle34.StyleInfo.Text = "L1+L2+L3";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 9, 5);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle36.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle36.StyleInfo.Text = "CH + CHL";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 9, 7);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle37.StyleInfo.Font.Bold = false;
            gridRangeStyle37.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle37.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 3, 9);
            gridRangeStyle38.StyleInfo.ImageList = null;
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 9, 10);
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle39.StyleInfo.ImageList = null;
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 9, 11);
            gridRangeStyle40.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 12, 9, 15);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle41.StyleInfo.ImageList = null;
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 9, 16);
            gridRangeStyle42.StyleInfo.ImageList = null;
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 17, 9, 17);
            gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle43.StyleInfo.ImageList = null;
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 18, 9, 19);
            gridRangeStyle44.StyleInfo.ImageList = null;
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 22);
            gridRangeStyle45.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle45.StyleInfo.CellType = "TextBox";
            gridRangeStyle45.StyleInfo.CellValueType = null;
            gridRangeStyle45.StyleInfo.Text = "Lorus Ep";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.StyleInfo.Text = "2";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle47.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle47.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle47.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle47.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle47.StyleInfo.Text = "";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 6, 5);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle49.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle49.StyleInfo.Text = "CH";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 8, 6, 8);
            gridRangeStyle50.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle50.StyleInfo.ImageList = null;
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 9, 9, 9);
            gridRangeStyle51.StyleInfo.ImageList = null;
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 22, 5, 22);
            gridRangeStyle52.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle52.StyleInfo.CellType = "TextBox";
            gridRangeStyle52.StyleInfo.CellValueType = null;
            gridRangeStyle52.StyleInfo.Text = "";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.Text = "3";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle54.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle54.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle55.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle55.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle55.StyleInfo.Text = "CHL(UST)";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle56.StyleInfo.Text = "4";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            gridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle57.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle57.StyleInfo.Text = "Test 1 minus Test 2 (calculated)";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
            gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle58.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle58.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle58.StyleInfo.Text = "CHL";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle59.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle59.StyleInfo.Text = "5";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3);
            gridRangeStyle60.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle60.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle60.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle60.StyleInfo.Text = "L1+L2+l3";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 4);
            gridRangeStyle61.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle61.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle61.StyleInfo.Text = "H1+H2+H3";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 6);
            gridRangeStyle62.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle62.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle62.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle62.StyleInfo.Text = "CL + CHL";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 8, 7, 9);
            gridRangeStyle63.StyleInfo.ImageList = null;
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 22);
            gridRangeStyle64.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle64.StyleInfo.CellType = "TextBox";
            gridRangeStyle64.StyleInfo.CellValueType = null;
            gridRangeStyle64.StyleInfo.Text = "Nano Li";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle65.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle65.StyleInfo.Text = "6";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
            gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle66.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle66.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle66.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle66.StyleInfo.Text = "";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 4, 9, 5);
            gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle67.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 6);
            gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle68.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle68.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle68.StyleInfo.Text = "CL";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 8, 9, 8);
            gridRangeStyle69.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle69.StyleInfo.ImageList = null;
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 22, 9, 22);
            gridRangeStyle70.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle70.StyleInfo.CellType = "TextBox";
            gridRangeStyle70.StyleInfo.CellValueType = null;
            gridRangeStyle70.StyleInfo.Text = "";
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle71.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle71.StyleInfo.Text = "7";
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
            gridRangeStyle72.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle72.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle72.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 6);
            gridRangeStyle73.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle73.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle73.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle73.StyleInfo.Text = "CHL(UST)";
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(10);
            gridRangeStyle74.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 17, 1);
            gridRangeStyle75.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle76.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle76.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle76.StyleInfo.Text = "$Alternate Test";
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 4);
            gridRangeStyle77.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 6);
            gridRangeStyle78.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 8, 11, 10);
            gridRangeStyle79.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 12, 11, 19);
            gridRangeStyle80.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 21, 11, 23);
            gridRangeStyle81.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(12, 14);
            gridRangeStyle82.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle83.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 3, 12, 6);
            gridRangeStyle84.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle84.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 7);
            gridRangeStyle85.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle85.StyleInfo.Font.Bold = false;
            gridRangeStyle85.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle85.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 8);
            gridRangeStyle86.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 10, 12, 15);
            gridRangeStyle87.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 17);
            gridRangeStyle88.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            gridRangeStyle89.StyleInfo.BaseStyle = "Footnote";
            gridRangeStyle89.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 0, 14, 1);
            gridRangeStyle90.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
            gridRangeStyle91.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle91.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle91.StyleInfo.Text = "$Supplemental Tests";
            gridRangeStyle92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 2, 17, 2);
            gridRangeStyle92.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle92.StyleInfo.Font.Bold = false;
            gridRangeStyle92.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle93.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 3, 17, 4);
            gridRangeStyle93.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle93.StyleInfo.Font.Bold = false;
            gridRangeStyle93.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle93.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle94.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 5, 17, 5);
            gridRangeStyle94.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle94.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle95.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 6, 17, 7);
            gridRangeStyle95.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle95.StyleInfo.Font.Bold = false;
            gridRangeStyle95.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle95.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle96.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 10, 17, 15);
            gridRangeStyle96.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle97.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 17, 17, 17);
            gridRangeStyle97.StyleInfo.BaseStyle = "ReadOnly";
            grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle97});
            grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders)));
            grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            grid1.RowCount = 17;
            grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 48),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(14, 5)});
            grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            grid1.Size = new System.Drawing.Size(1140, 469);
            grid1.SizingParent = this;
            grid1.SmartSizeBox = false;
            grid1.TabIndex = 1;
            grid1.ThemesEnabled = true;
            grid1.UseNewLayoutApproach = false;
            grid1.UseRightToLeftCompatibleTextBox = true;
            grid1.VerticalThumbTrack = true;
            grid1.VMargin = 10;
            grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            grid1.VScrollPixel = true;
            grid1.WatermarkString = null;
            grid1.WrapByColumns = false;
            // 
            // CouplingCapacitorOverallPanel
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(grid1);
            Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x00)));
            Margin = new System.Windows.Forms.Padding(4);
            Name = "CouplingCapacitorOverallPanel";
            Size = new System.Drawing.Size(1357, 589);
            Controls.SetChildIndex(grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(grid1)).EndInit();
            ResumeLayout(false);

        }

        #region Implement IKbSupport interface
        System.Windows.Forms.Control Obsaro.SFRA6DataModel.kb.IKbSupport.TopLevelControl
        {
            // Inside an explicit interface implementation, this.TopLevelControl names Control's
            // public property, not this member, so the getter does not recurse.
            get { return this.TopLevelControl; }
        }
        #endregion /// Implement IKbSupport interface
        ////////////////////////////////////////////////////////////////////

        #region CcVtHistoryList Class

        /// <summary>
        /// Smart custom class to capture the typical case where a capacitor NP has a small number of half-rows.
        /// All methods on the class work on these row sets.
        /// </summary>
        class CcVtHistoryList : List<Obsaro.SFRA6DataModel.kb.CcVtHistoryInfo>
        {
            /// <summary>
            /// Creates icRows empty entries up front so callers can index them directly.
            /// </summary>
            internal CcVtHistoryList(int icRows)
            {
                for (int i = 0; i < icRows; i++)
                {
                    // Each row starts with a new CcVtHistoryInfo, so callers can call
                    // UpdateHistory on any index below icRows.
                    Add(new Obsaro.SFRA6DataModel.kb.CcVtHistoryInfo());
                }
            }

            /// <summary>
            /// Returns true if any of the rows contains prev test data.
            /// </summary>
            internal bool HasAnyPrev
            {
                // True as soon as any row has previous-test data; an empty list gives false.
                get
                {
                    foreach (Obsaro.SFRA6DataModel.kb.CcVtHistoryInfo ii in this)
                    {
                        if (ii.HasPrev)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }


            /// <summary>
            /// Returns true if any of the rows contains init test data.
            /// </summary>
            internal bool HasAnyInit
            {
                // True as soon as any row has initial-test data; an empty list gives false.
                get
                {
                    foreach (Obsaro.SFRA6DataModel.kb.CcVtHistoryInfo ii in this)
                    {
                        if (ii.HasInit)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
        }

        #endregion /// CcVtHistoryList Class
        ////////////////////////////////////////////////////////////////////
    }
}
