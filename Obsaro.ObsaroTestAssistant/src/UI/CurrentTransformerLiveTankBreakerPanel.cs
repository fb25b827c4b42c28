/*
 * Shows the live tank breaker current transformer tests in one bound grid, laid out from row 3 as
 * three phase blocks of four rows, and runs selected tests. OnLoad sets up the grid structure
 * first and then the header text. Each resync recalculates results and rebuilds the display-row
 * map, the lead labels, the allowed selection groups and the cell bindings to each LiveTankCTTest.
 * Edits to bound cells come back through CellChanged, which notifies the model.
 * grid1_SelectionChanging limits what can be selected to the groups built by
 * SetRowSelectionGrouping, and RunButton_Clicked checks the requested kV before handing the
 * selected rows to CurrentTransformerTestPlan.TestSequencer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;

using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;

using Syncfusion.Windows.Forms.Grid;


namespace Obsaro.ObsaroTestAssistant.UI {
	public partial class CurrentTransformerLiveTankBreakerPanel : DtaInnerTestRunPanelBase, ICellChangeListener {

        //------------------------------------------------------------------------------
        // --- Protected Semi-Constant Members ----------------------------------------
        //------------------------------------------------------------------------------
        #region Members
        protected const int RFIRST = 3;

        /// <summary>
        /// Header rows 1 and 2 hold the banner and column titles; data rows start at RFIRST (3),
        /// and row 0 is hidden in InitializeGrid.
        /// </summary>
        protected const int RHDR1 = 1;
        protected const int RHDR2 = 2;

        /// <summary>
        /// CBANR and CCONN both name column 2: CBANR is the "Setup" banner cell in RHDR1 and is
        /// also passed to SetupLossFactorHeadings, while CRSLT is the "Results" banner at column
        /// 10.
        /// </summary>
        protected const int CBANR = 2;
        protected const int CCONN = 2;
        protected const int CRSLT = 10;

        /// <summary>
        /// CMARKER is assigned to grid1.MarkerColumn; the designer styles column 1 as invisible for
        /// rows 1 to 14.
        /// </summary>
        protected const int CMARKER = 1;
        protected const int CNUMS = 2;
        protected const int CPHASE = 3;

        /// <summary>
        /// Columns 4 to 6 carry the lead labels that SetLeadLabels writes and merges with covered
        /// ranges, which differ by instrument configuration.
        /// </summary>
        protected const int CH1 = 4;
        protected const int CH2 = 5;
        protected const int CTAP = 6;

        protected const int CINSULATION = 7;
        protected const int CREQUEST_TESTKV = 8;

        /// <summary>
        /// Result columns 10 to 16 are bound to measured and calculated test properties; the
        /// designer styles column 9 as invisible, so it only separates the Setup and Results
        /// blocks.
        /// </summary>
        protected const int CFACTOR = 10;
        protected const int CTESTKV = 11;
        protected const int CAMPS = 12;

        protected const int CWATTS = 13;
        protected const int CPPFM = 14;
        protected const int CPPFC = 15;
        protected const int CCAP = 16;

        /// <summary>
        /// Columns 18 and up hold the ratings and notes blocks, filled by SetupRatingCells and
        /// SetupInlineNoteCells during resync.
        /// </summary>
        protected const int CEXPSYS = 18;
        protected const int CEXBUTTON = 19;
        protected const int CRATINGS = 20;
        protected const int CTESTRICON = 21;
        protected const int CNOTES = 23;
        protected const int CNOTESBUTTON = 24;

        /// <summary>
        /// RPHASEA, RPHASEB and RPHASEC (3, 7, 11) are the first rows of the three four-row phase
        /// blocks; they seed cMergedPhaseRows and are the base rows of every selection group.
        /// </summary>
        protected const int RPHASEA = 3;

        protected const int RPHASEB = 7;

        protected const int RPHASEC = 11;

        
        #endregion

        //------------------------------------------------------------------------------
        // --- Private Constant Members ------------------------------------------
        //------------------------------------------------------------------------------
        #region Members
        private const int ROW1 = 3;
        /// <summary>
        /// ROW1 through ROW12 name grid rows 3 to 14 so that GetPhase can map each row to its phase
        /// block.
        /// </summary>
        private const int ROW2 = 4;
        private const int ROW3 = 5;
        private const int ROW4 = 6;
        private const int ROW5 = 7;
        private const int ROW6 = 8;
        private const int ROW7 = 9;
        private const int ROW8 = 10;
        private const int ROW9 = 11;
        private const int ROW10 = 12;
        private const int ROW11 = 13;
        private const int ROW12 = 14;
        
        #endregion

        //------------------------------------------------------------------------------
        // --- Private Variables -------------------------------------------------
        //------------------------------------------------------------------------------
        #region Members
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// m_iLastDisplayRowNumber counts the tests laid out in the last resync and is the 1-based
        /// number of the last one; the mapping array above is indexed by that number and holds the
        /// matching grid row.
        /// </summary>
        private int m_iLastDisplayRowNumber;

        // First rows of each phase
        private readonly HashSet<int> cMergedPhaseRows = new HashSet<int>();
		// Our phase strings in an array for easy mapping to phase enums
        private readonly string[] m_aPhaseStrings = { 
			Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA),
			Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB),
			Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC)
		};
		// Our phase strings again in a StringCollection for easy insertion in comboboxes
        private readonly StringCollection m_cPhaseStrings = new StringCollection();

        /// <summary>
        /// Decides which RunTest constructor F2RunTest uses; ResyncGridToModel sets it to Multiple.
        /// </summary>
        private ERowSelectionMode oRowSelectionMode;

        /// <summary>
        /// Each inner list is a set of grid rows that may be selected together; rebuilt by
        /// SetRowSelectionGrouping, searched by FindGrouping and passed to the RunTest dialog.
        /// </summary>
        private readonly List<List<int>> m_cGroups = new List<List<int>>();

        /// <summary>
        /// Maps each 1-based display number to its test; cleared and refilled on every resync.
        /// </summary>
        private readonly Dictionary<int, LiveTankCTTest> m_cTestAtLineNumber = new Dictionary<int, LiveTankCTTest>();

        /// <summary>
        /// Filled by BuildCTHistory from the other sessions' CT test lists.
        /// </summary>
        private LiveTankCTHistoryInfo m_oTestHistory;

        // Index of tests that require rating options to be enabled
        private readonly List<int> m_cixRatedTests = new List<int> { 0, 4, 8 }; 
        #endregion

        //------------------------------------------------------------------------------
        // --- Constructor, Destructor, and Dispose() ----------------------------
        //------------------------------------------------------------------------------
        #region Constructor, Destructor, and Dispose()
        public CurrentTransformerLiveTankBreakerPanel() {
			// grid1 is created inside InitializeComponent, so this call must come before the grid
			// event handlers are attached below.
			InitializeComponent();
			// Populate the phase strings collection
			m_cPhaseStrings.AddRange(m_aPhaseStrings);
			// Setup the merged phase rows
			cMergedPhaseRows.Add(RPHASEA);
			cMergedPhaseRows.Add(RPHASEB);
			cMergedPhaseRows.Add(RPHASEC);

            // A row change refreshes the Run button state, and every selection change is checked
            // against the row groups before it takes effect.
            grid1.SelectedRowChanged += grid1_SelectedRowChanged;
            grid1.SelectionChanging += grid1_SelectionChanging;

            // Fill the host container.
            Dock = DockStyle.Fill;
        }
        #endregion

		//------------------------------------------------------------------------------
		// --- Public Virtual Member Functions -----------------------------------
		//------------------------------------------------------------------------------
		#region Virtual Member Functions
        /// <summary>
        /// Runs a test repeatedly on groups of rows.
        /// </summary>
        public override void F2RunTest() {
            // Create the run test dialog instance
            RunTest oRunTest = null;
            // In Multiple mode the dialog also receives m_cGroups, so its selection can follow the
            // same grouping as the grid.
            if (oRowSelectionMode == ERowSelectionMode.Single) {
                oRunTest = new RunTest(grid1, oRowSelectionMode, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
            }
            else if (oRowSelectionMode == ERowSelectionMode.Multiple) {
                oRunTest = new RunTest(grid1, oRowSelectionMode, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);
            }
            // Show the dialog
            DialogResult dr = oRunTest.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once its result has been read.
            oRunTest.Dispose();
            oRunTest = null;

            // Only an OK result runs the tests, by reusing the Run button handler with null
            // arguments.
            if(dr == DialogResult.OK) {
                RunButton_Clicked(null, null);
            }
        }

        #endregion

        //------------------------------------------------------------------------------
        // --- Event Handlers and on* Virtual Functions --------------------------
        //------------------------------------------------------------------------------
        #region Event Handlers and on* Virtual Functions
        protected override void OnLoad(EventArgs e) {
			
			// Structure comes first (hidden header row and column, frozen header rows, ratings and
			// notes columns), then the header text, then the banners are expanded; base.OnLoad
			// runs last, so Load subscribers see a configured grid.
			InitializeGrid();
			
			InitializeGridLiterals();
			
			base.ExpandTableBanners(new StyledGrid[]{grid1});
            
			base.OnLoad(e);
		}

		protected override void OnLayout(LayoutEventArgs e) {
			
			// Base layout runs first, then the grid is laid out again on every layout pass.
			base.OnLayout(e);
			
			DoNewLayoutOneGrid(grid1);

		}

		/// <summary>
		/// Selecting a different row can change whether a test may be run.
		/// </summary>
		private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e) {
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Takes the clicked rows from Range, or from ClickRange if Range is not a row range;
        /// iClickRow receives the bottom row and iClickCol the top row, and the group is looked up
        /// by that top row.
        /// </summary>
        private void grid1_SelectionChanging(object sender, GridSelectionChangingEventArgs e) {

            int iClickRow = 0;
            int iClickCol = 0;

            if (e.Range.RangeType == GridRangeInfoType.Rows) {
                iClickRow = e.Range.Bottom;
                iClickCol = e.Range.Top;

            }
            else if (e.ClickRange.RangeType == GridRangeInfoType.Rows) {
                iClickRow = e.ClickRange.Bottom;
                iClickCol = e.ClickRange.Top;
            }

            // A non-row click leaves both values at 0, no group contains 0, and the change is
            // cancelled. In ThreeTerminal mode, dragging rows 3 to 4 finds group {3,4} containing
            // 4 and is allowed, while rows 4 to 5 finds {3,4} without 5 and is cancelled.
            List<int> cEntry = FindGrouping(iClickCol);

            if (cEntry == null || !cEntry.Contains(iClickRow)) {
                e.Cancel = true;
                return;
            }

            // With several ranges, as with control-click, every row range must start and end
            // inside the clicked group; otherwise all row selections are cleared and the method
            // returns without setting Cancel.
            GridModelSelections sel = grid1.Selections;
            // If there is more than a single selection
   
            if (sel.Ranges.Count > 1) {
                
                // Within selections 
                foreach(GridRangeInfo range in sel.Ranges) {
                
                    if(range.RangeType == GridRangeInfoType.Rows) {
                        
                        if (!cEntry.Contains(range.Top) || !cEntry.Contains(range.Bottom)) {
                            DtaLeafPanelBase.ClearRowSelections(grid1);
                            
                            return;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Runs the selected tests, then removes the row highlighting and refreshes the Run button.
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e) {
			// Check to see if we are trying to test an old session
            if (!TestOldSession()) {
                // Stop when TestOldSession reports that testing may not go ahead.
                return;
            }

            // Nothing runs if any selected row lacks a requested kV.
            if (ValidateRows())
            {
                CurrentTransformerTestPlan oCurrentTransformerTestPlan = new CurrentTransformerTestPlan(DtaDispatcher.Model);
                // The selected rows are taken relative to the first data row RFIRST.
                List<int> aixSelected = GetSelectedRowsForTest(grid1, RFIRST); // Get the row definitions
                // The breaker's CT circuit descriptions for the current instrument configuration
                // go to the sequencer alongside the test list.
                ECircuitDescription[] oErrors = ((LiveTankBreaker)m_oModel.CurrentSessionApparatus).GetCTCircuitDescriptions(DTAInstrument.InstrumentConfiguration);
				// TestCompleted is signalled only when TestSequencer returns true; the highlight
				// and button updates below run either way.
				if(oCurrentTransformerTestPlan.TestSequencer(aixSelected, m_oModel.GetLiveTankCurrentTransformerTestList(), oErrors, GridRowToDisplayRow(grid1, RFIRST)))
					DtaDispatcher.TestCompleted();

                // Turn off highlight on any selected rows
                HighLightSelectedRows(grid1, aixSelected, RFIRST);

				SetRunButtonEnabled(grid1);
			}
		}

		/// <summary>
		/// m_oModel must be replaced before UpdateDateBrowser and the grid resync, because
		/// ResyncGridToModel reads the test list and apparatus from m_oModel.
		/// </summary>
		protected override void ResyncToModel() {
			// Resync the field in base and notify Model
			m_oModel = DtaDispatcher.Model;
			UpdateDateBrowser();
			base.ResyncSingleGridToModel(grid1, true);
		}

		// This function resyncs the given grid with model values.
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths) {

            // Do all of our results recalculation as they may depend on the apparatus From older sessions
            CurrentTransformerTestPlan oCurrentTransformerTestPlan = new CurrentTransformerTestPlan(m_oModel);
			// Results are recalculated before any cell is bound, so the bound cells show the
			// recalculated values.
			RecalculateResults(oCurrentTransformerTestPlan);

            SetupLossFactorHeadings(grid1, CBANR, CPPFM, CPPFC);

            // One extra slot lets 1-based display numbers index the array directly; with 12 tests
            // the length is 13, indices 1 to 12 get grid rows 3 to 14, and index 0 stays -1.
            m_iSelectableDisplayRowToGridRowMapping = new int[(m_oModel.GetLiveTankCurrentTransformerTestList()).Count + 1];

            for (int ixRow = 0; ixRow < m_iSelectableDisplayRowToGridRowMapping.Length; ixRow++)
                m_iSelectableDisplayRowToGridRowMapping[ixRow] = -1;

            // Old selections would refer to rows from the previous layout.
            DtaLeafPanelBase.ClearRowSelections(grid1);

            SetRunButtonEnabled(grid1);
            // Enabled Multiselect
            oGrid.RowSelectionMode = EGridRowSelectionMode.Disabled;
            // Even the multiselect is most actually single, because we limit this in a grouping per the grouping setup
            oRowSelectionMode = ERowSelectionMode.Multiple;


            // Labels and groups depend on DTAInstrument.InstrumentConfiguration, so they are
            // rebuilt on every resync and follow configuration changes.
            SetLeadLabels();

            SetRowSelectionGrouping();


            // Grid row and display number advance together from here.
            int ixGridRow = RFIRST; // Row: First test starts in third row 3
			m_iLastDisplayRowNumber = 0;
		    // Clearing first keeps Add from throwing on duplicate keys when the grid is resynced
		    // again.
		    m_cTestAtLineNumber.Clear();

		    // Position of the test in the list, used to pick its insulation definition and to
		    // decide whether ratings are enabled.
		    int ixInsulation = 0;

			//Loop through available CT tests
            foreach (LiveTankCTTest oLTTest in m_oModel.GetLiveTankCurrentTransformerTestList()) {
				// Display numbers start at 1.
				m_iLastDisplayRowNumber++;
			    m_cTestAtLineNumber.Add(m_iLastDisplayRowNumber, oLTTest);

                // Phase text is written only on rows 3, 7 and 11, because the designer's covered
                // ranges merge the phase column over each four-row block.
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixGridRow;

				// Designate the Phase
                if (cMergedPhaseRows.Contains(ixGridRow))
                    oGrid[ixGridRow, CPHASE].Text = GetPhase(ixGridRow);

				//#
				oGrid[ixGridRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();

				//Insulation
				oGrid[ixGridRow, CINSULATION].Text = Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), LiveTankBreaker.LiveTankCTInsulationDefs[ixInsulation]);
            
                //Request kV 
                oGrid.SetDecimalBinding(ixGridRow, CREQUEST_TESTKV, this, null, oLTTest, "RequestedTestkV", "0.000");
                // Setup_HV_MinMax is applied to the requested kV cell right after its binding is
                // set.
                Setup_HV_MinMax(oGrid, ixGridRow, CREQUEST_TESTKV);

				//Correction Factor
                oGrid.SetDecimalBinding(ixGridRow, CFACTOR, this, null, oLTTest, "CorrectionFactor", "0.00");
				//Test kV
                oGrid.SetDecimalBinding(ixGridRow, CTESTKV, this, null, oLTTest, "TestkV", "0.000");
				//mA
                oGrid.SetDecimalBinding(ixGridRow, CAMPS, this, null, oLTTest, "mA", "0.000");
				//Watts
                oGrid.SetDecimalBinding(ixGridRow, CWATTS, this, null, oLTTest, "Watts", "0.000");
				//Capacitance
                oGrid.SetDecimalBinding(ixGridRow, CCAP, this, null, oLTTest, "MeasuredCapacitance", "0.0");

				// %PF Meas/Corr
				SetupLossFactorCells(oGrid, ixGridRow, CPPFM, CPPFC, oLTTest);

				//Ratings and Expert Sections
                // Set ratings and notes cells
                SetupRatingCells(oGrid, ixGridRow, CEXPSYS, oLTTest, m_cixRatedTests.Contains(ixInsulation));
				
				//Notes
                SetupInlineNoteCells(oGrid, ixGridRow, CNOTES, CNOTESBUTTON, oLTTest);

			    // Both counters move in step, so grid row = RFIRST + ixInsulation; the fifth test
			    // has ixInsulation 4, lands on grid row 7, and gets ratings because 4 is in
			    // m_cixRatedTests.
			    ixGridRow++;
				ixInsulation++;
            }

        }
        #endregion

		//------------------------------------------------------------------------------
		// --- ICellChangeListener Member Functions ------------------------------
		//------------------------------------------------------------------------------
		#region ICellChangeListener Member Functions
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue) {
			// Any edit in a bound cell marks the model as changed; the cell details are not used.
			this.NotifyModelChanged(false);
		}
		#endregion

		//------------------------------------------------------------------------------
		// --- Private Member Functions ------------------------------------------
		//------------------------------------------------------------------------------
		#region Private Member Functions

        // Returns the grouping of rows the passed in row is in.
        // null if not found in groupings.
        private List<int> FindGrouping(int iIdx) {

            // Linear search that returns the first group containing the row, or null when no group
            // does, for example row 0 or any row when the configuration matched no case in
            // SetRowSelectionGrouping.
            List<int> cReturn = null;
            
            for(int i = 0; i < m_cGroups.Count; i++){

                if(m_cGroups[i].Contains(iIdx)) {
                    cReturn = m_cGroups[i];
                    break;
                }
            }

            return cReturn;
        }


        // Converts a grid row into the user-friendly string of its phase
		string GetPhase(int iRow) {
            // Rows outside 3 to 14 match no case and give an empty string.
            string sReturn = string.Empty;

			switch(iRow) {
				case ROW1:
				case ROW2:
				case ROW3:
				case ROW4:
					sReturn = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA);
					break;

				case ROW5:
				case ROW6:
				case ROW7:
				case ROW8:
					sReturn = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB);
					break;

				case ROW9:
				case ROW10:
				case ROW11:
				case ROW12:
					sReturn = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC);
					break;
			}
			return sReturn;
		}

        /// <summary>
        /// ix counts the phase strings passed before a match: matching the second string gives 1
        /// and PhaseB, while no match leaves ix at 3 and the result Undefined.
        /// </summary>
        EPhaseDesignations StringToPhaseEnum(string sPhase) {
            int ix = 0;
            EPhaseDesignations ePhase = EPhaseDesignations.Undefined;
            // Find the index of the phase string
            foreach(string sPhaseString in m_aPhaseStrings) {
                if(sPhase.Equals(sPhaseString))
                    break;
                ix++;
            }
            // Set the equivalent enum  dependent on that index
            switch(ix) {
                case 0:
                    ePhase = EPhaseDesignations.PhaseA;
                    break;
                case 1:
                    ePhase = EPhaseDesignations.PhaseB;
                    break;
                case 2:
                    ePhase = EPhaseDesignations.PhaseC;
                    break;
            }
            return ePhase;
        }

        private void InitializeGrid() {

            // Batches the structural changes into one update; EndUpdate(false) closes the batch.
            grid1.BeginUpdate();

            // Hides the grid's own row 0 and column 0 headers.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.UseNewLayoutApproach = true;
            // Rows 1 and 2 are both frozen and treated as header rows, so the two-level headings
            // stay in place.
            grid1.Rows.FrozenCount = 2;
            grid1.HeaderRowCount = 2;

            grid1.MarkerColumn = CMARKER;

            // Ratings columns are configured against the second header row, and the notes cells at
            // CNOTES.
            ConfigureRatingsColumns(grid1, RHDR2, CEXPSYS, false);
            ConfigureInlineNotesCells(grid1, CNOTES);

			grid1.EndUpdate(false);
		}

		private void InitializeGridLiterals() {

			// These localized strings overwrite the designer's placeholder header text in the same
			// cells.
			grid1[RHDR1, CBANR].Text = SR.TestPlanOverall_Setup;
			grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;
			
			grid1[RHDR2, CNUMS].Text = SR.TestPlanOverall_Num;
			grid1[RHDR2, CPHASE].Text = SR.Breaker_Overall_Phase;
			grid1[RHDR2, CH1].Text = SR.TestPlanPotentialTransformer_H1;
            grid1[RHDR2, CH2].Text = SR.TestPlanPotentialTransformer_H2;
			grid1[RHDR2, CTAP].Text = SR.SpareBushingOverall_Tap;
			grid1[RHDR2, CINSULATION].Text = SR.TestPlanPTOverall_InsulationSystem;
			grid1[RHDR2, CREQUEST_TESTKV].Text = SR.Common_TestkV;
			grid1[RHDR2, CFACTOR].Text =SR.TestPlanOverall_CorrFactor;
			grid1[RHDR2, CTESTKV].Text = SR.TestPlanOverall_TestV;
			grid1[RHDR2, CAMPS].Text = SR.TestPlanOverall_Amps;
			grid1[RHDR2, CWATTS].Text = SR.TestPlanOverall_Watts;
			grid1[RHDR2, CPPFM].Text = SR.TestPlanOverall_PctPFMeasured;
			grid1[RHDR2, CPPFC].Text = SR.TestPlanOverall_PctPFCorrected;
			grid1[RHDR2, CCAP].Text = SR.TestPlanOverall_Capacitance;
			
			// Expert system and notes headings are filled by the base helpers from the first
			// header row.
			InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, grid1, false);
			InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
		}


        /// <summary>
        /// ThreeTerminal gives two pairs per phase block, {3,4} and {5,6} for phase A; TwoTerminal
        /// and OnlyTwoTerminal give one pair and two single rows, {3,4}, {5} and {6}; any other
        /// configuration leaves no groups, so every selection is then cancelled.
        /// </summary>
        private void SetRowSelectionGrouping() {

            m_cGroups.Clear();
            switch(DTAInstrument.InstrumentConfiguration){
                case EHVMode.ThreeTerminal:
                    m_cGroups.Add(new List<int>{RPHASEA, RPHASEA+1});
                    m_cGroups.Add(new List<int>{RPHASEA+2, RPHASEA+3});

                    m_cGroups.Add(new List<int>{RPHASEB, RPHASEB+1});
                    m_cGroups.Add(new List<int>{RPHASEB+2, RPHASEB+3});

                    m_cGroups.Add(new List<int>{RPHASEC, RPHASEC+1});
                    m_cGroups.Add(new List<int>{RPHASEC+2, RPHASEC+3});

                    break;
                
                case EHVMode.TwoTerminal:
                case EHVMode.OnlyTwoTerminal:
                    m_cGroups.Add(new List<int>{RPHASEA, RPHASEA+1});
                    m_cGroups.Add(new List<int>{RPHASEA+2});
                    m_cGroups.Add(new List<int>{RPHASEA+3});
	
                    m_cGroups.Add(new List<int>{RPHASEB, RPHASEB+1});
                    m_cGroups.Add(new List<int>{RPHASEB+2});
                    m_cGroups.Add(new List<int>{RPHASEB+3});
	
                    m_cGroups.Add(new List<int>{RPHASEC, RPHASEC+1});
                    m_cGroups.Add(new List<int>{RPHASEC+2});
                    m_cGroups.Add(new List<int>{RPHASEC+3});

                    break;
            }
        }

        /// <summary>
        /// The first loop removes the covered ranges of both layouts so the second loop's ranges do
        /// not pile up over repeated resyncs.
        /// </summary>
        private void SetLeadLabels() {

            for (int i = 0; i < 3; i++) {

                // Blocks start at 3, 7 and 11.
                int iBaseIndex = RFIRST + i * 4;

                grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iBaseIndex, CH1, iBaseIndex + 2, CH2));
                grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iBaseIndex, CTAP, iBaseIndex + 1, CTAP));
                grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iBaseIndex + 3, CH1, iBaseIndex + 3, CH2));

                grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iBaseIndex, CH1, iBaseIndex + 3, CH2));
                grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iBaseIndex, CTAP, iBaseIndex + 1, CTAP));
                grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iBaseIndex + 2, CTAP, iBaseIndex + 3, CTAP));

            }

            for (int i = 0; i < 3; i++) {

                // For block 1 (row 7), TwoTerminal merges rows 7 to 9 in columns 4 and 5, rows 7
                // to 8 in column 6 and row 10 in columns 4 and 5; ThreeTerminal merges rows 7 to
                // 10 in columns 4 and 5 plus rows 7 to 8 and 9 to 10 in column 6.
                int iTopIndex = RFIRST + i * 4;

                switch(DTAInstrument.InstrumentConfiguration){
                    case EHVMode.TwoTerminal:
                    case EHVMode.OnlyTwoTerminal:
                        grid1.CoveredRanges.Add(GridRangeInfo.Cells(iTopIndex, CH1, iTopIndex + 2, CH2));
                        grid1.CoveredRanges.Add(GridRangeInfo.Cells(iTopIndex, CTAP, iTopIndex + 1, CTAP));
                        grid1.CoveredRanges.Add(GridRangeInfo.Cells(iTopIndex + 3, CH1, iTopIndex + 3, CH2));
                        break;
                    
                    case EHVMode.ThreeTerminal:
                        grid1.CoveredRanges.Add(GridRangeInfo.Cells(iTopIndex, CH1, iTopIndex + 3, CH2));
                        grid1.CoveredRanges.Add(GridRangeInfo.Cells(iTopIndex, CTAP, iTopIndex + 1, CTAP));
                        grid1.CoveredRanges.Add(GridRangeInfo.Cells(iTopIndex + 2, CTAP, iTopIndex + 3, CTAP));
                        break;
                }

                // Lead text is written into the top-left cells of the merged ranges just set up;
                // ThreeTerminal sets two labels per block, the two-terminal modes four.
                switch(DTAInstrument.InstrumentConfiguration){
                    case EHVMode.OnlyTwoTerminal:
                        grid1[iTopIndex, CH1].Text = SR.TestPlanPTOverall_HV;
                        grid1[iTopIndex + 2, CTAP].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                        grid1[iTopIndex + 3, CH1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                        grid1[iTopIndex + 3, CTAP].Text = SR.TestPlanPTOverall_HV;
                        break;

                    case EHVMode.TwoTerminal:
                        grid1[iTopIndex, CH1].Text = SR.TestPlanPTOverall_HV1;
                        grid1[iTopIndex + 2, CTAP].Text = SR.TestPlanPTOverall_M1;
                        grid1[iTopIndex + 3, CH1].Text = SR.TestPlanPTOverall_M1;
                        grid1[iTopIndex + 3, CTAP].Text = SR.TestPlanPTOverall_HV1;
                        break;
                    
                    case EHVMode.ThreeTerminal:
                        grid1[iTopIndex, CH1].Text = SR.TestPlanPTOverall_HV1;
                        grid1[iTopIndex + 2, CTAP].Text = SR.TestPlanPTOverall_HV2;
                        break;
                }
            }


        }

        /// <summary>
        /// Stops at the first selected row whose requested kV is Double.MinValue or 0 and reports
        /// its 1-based number; grid row 5 is test index 2 and is reported as 3.
        /// </summary>
        private bool ValidateRows() {
			bool bSuccess = true;
			foreach(int ixRow in grid1.SelectedRows) {
				LiveTankCTTest oLTCTTest = m_oModel.GetLiveTankCurrentTransformerTestList()[ixRow - RFIRST];
				if(oLTCTTest.RequestedTestkV == Double.MinValue || oLTCTTest.RequestedTestkV == 0.0) {
                    MessageBox.Show(string.Format(SR.Breaker_Overall_noKv, SR.Common_TestkV, (ixRow - RFIRST + 1)), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					bSuccess = false;
				}
				if(!bSuccess)
					break;
			}
			return bSuccess;
		}


		/// <summary>
		/// Looks only at sessions with an index above CurrentDtaSessionIndex, in ascending order,
		/// skipping sessions whose CT test list is null or has fewer than 10 entries.
		/// </summary>
		public void BuildCTHistory() {
			// Create the history object
			m_oTestHistory = new LiveTankCTHistoryInfo();

			// Iterate through all past test sessions
			for (int ix = m_oModel.CurrentDtaSessionIndex + 1; ix < m_oModel.DtaSession.Count; ix++) {
				DtaSession oDtaSession = m_oModel.DtaSession[ix];
				// Extract the dollys from the session
                List<LiveTankCTTest> aoDollys = m_oModel.GetLiveTankCurrentTransformerTestList(oDtaSession);
				// Check for nulls and enough dollys
                if (aoDollys != null && aoDollys.Count >= 10)
					m_oTestHistory.UpdateInitial(aoDollys);
			}

		}
		#endregion

	}
}
