/*
 * Shows the overall tests of a current transformer in a grid, one row per test, with each row's
 * results bound to its test object. ResyncGridToModel rebuilds the per-row circuits, the selection
 * groups, the test lead labels and the cell bindings from m_oModel. The row maps it builds are
 * shared with the run dialog and with ValidateRows. grid1_SelectionChanging uses m_cGroups, set
 * for the instrument's HV mode, so that a selection never spans rows of different groups.
 * RunButton_Clicked validates the requested kV of the selected rows, runs
 * CurrentTransformerOverallTestPlan.TestSequencer on them, and tells the dispatcher the test
 * completed only when the results are accepted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Diagnostics.CodeAnalysis;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;
using Obsaro.DtaCommon;

using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.ObsaroTestAssistant.Test;

namespace Obsaro.ObsaroTestAssistant.UI 
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class CurrentTransformerOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
	{
		#region static members
        #region grid size-related
		/// <summary>
		/// RHDR1 holds the section banners and RHDR2 the column titles. RHDR2 also serves as the
		/// frozen row count and the header row count, so data starts at RFIRST.
		/// </summary>
		protected const int RHDR1		= 1;
		protected const int RHDR2 		= 2;
		protected const int RFIRST		= 3;

		/// <summary>
		/// CCONN shares column 2 with CNUMS, and CRSLT shares column 9 with CTESTKV. These two
		/// constants only place the Setup and Results banner texts in header row 1.
		/// </summary>
		protected const int CCONN		= 2;
		protected const int CRSLT		= 9;
		protected const int CMARKER		= 1;
		protected const int CNUMS		= 2;
		protected const int CH1			= 3;
		protected const int CH2			= 4;
		protected const int CTAP		= 5;
		protected const int CINS        = 6;
        protected const int CREQTESTKV  = 7;
		/// <summary>
		/// In the designer, columns 8 and 16 get the Invisible base style and a width of 5, which
		/// makes them narrow spacers between the setup, results and ratings blocks.
		/// </summary>
		protected const int CINVISIBLE2 = 8;
        protected const int CTESTKV		= 9;
		protected const int CAMPS		= 10;
		protected const int CWATTS		= 11;
        protected const int CFACTOR     = 12;
        protected const int CPPFM       = 13;
        protected const int CPPFC       = 14;
		protected const int CCAP		= 15;
		protected const int CINVISIBLE3	= 16;
        protected const int CEXPSYS     = 17;
        protected const int CEXBUTTON   = 18;
        protected const int CRATINGS    = 19;
        protected const int CTESTRICON  = 20;
        protected const int CINVISIBLE4 = 21;
        protected const int CNOTES      = 22;
        protected const int CNOTESBUTTON= 23;

		/// <summary>
		/// Grid rows of the four possible tests, used as members of the selection groups. ROW4 is
		/// hidden when the nameplate has no taps.
		/// </summary>
		private const int ROW1	        = 3;
		private const int ROW2	        = 4;
		private const int ROW3	        = 5;
		private const int ROW4    	    = 6;
		#endregion
	

		#endregion

		#region members

        /// <summary>
        /// Each inner list is a set of grid rows that may be selected together.
        /// SetRowSelectionGrouping refills it, and F2RunTest hands it to the RunTest dialog.
        /// </summary>
        private readonly List<List<int>>                                    m_cGroups = new List<List<int>>();
        /// <summary>
        /// Indexed by the 1-based display number. Slot 0 and any unused slot stay -1. For example,
        /// two tests give [-1, 3, 4].
        /// </summary>
        private int[]                                                       m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// The highest display number assigned in the last resync, which equals the number of tests
        /// listed.
        /// </summary>
        private int                                                         m_iLastDisplayRowNumber;
        private readonly Dictionary<int, CurrentTransformerOverallTest>     m_cTestAtLineNumber = new Dictionary<int, CurrentTransformerOverallTest>();
        private List<int>                                                   m_cMiscTestSelections = new List<int>();
        /// <summary>
        /// Per-row circuit descriptions. SetTestLeadLabels reads indices 0, 2 and 3, so this must
        /// be filled first, with at least four entries when the nameplate has taps.
        /// </summary>
        private ECircuitDescription[]                                       m_eTestRowCircuits;
        #endregion

		#region constructor
        public CurrentTransformerOverallPanel() : base()
        {
            // Creates grid1, which InitializeGrid and the event hookups below need to exist.
            InitializeComponent();

			InitializeGrid();

            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
            grid1.SelectionChanging += new GridSelectionChangingEventHandler(grid1_SelectionChanging);
            
            Dock = DockStyle.Fill;
        }

		#endregion

		#region override methods
        public override void F2RunTest()
        {
            // The dialog gets the same row mapping and groups as the mouse path, so a selection
            // made there follows the same grouping rules. OK then runs the normal Run button path
            // with null arguments.
            var form = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);
            if (DialogResult.OK == form.ShowDialog())
                RunButton_Clicked(null, null);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Headers get their localized texts before the banners are expanded. The run button
            // state then reflects whatever selection the grid already holds.
            InitializeLiterals();
            ExpandTableBanners(grid1);
            SetRunButtonEnabled(grid1);
            base.OnLoad(e);
        }

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
		}
        
        void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // Re-evaluates the run button whenever the selected row changes.
            SetRunButtonEnabled(grid1);
        }
        
         /// <summary>
        /// Allows for core internal row selection style behavior even with full row selection.
        /// Can hook into this event to allow certain game play.
        /// </summary>
        /// <param name="oSender">The GridControl object</param>
        /// <param name="oEventArgs">Event details  including range</param>
		private void grid1_SelectionChanging(object oSender, GridSelectionChangingEventArgs oEventArgs)
		{
			// Both stay 0 when neither range is a row range. Row 0 is hidden and belongs to no
			// group, so FindGrouping returns null and the change is cancelled.
			int iRowUpper = 0;
			int iRowLower = 0;

			// These are merely selections
            if (oEventArgs.Reason == GridSelectionReason.MouseDown)
            {
                return;
            }
            if (oEventArgs.Reason == GridSelectionReason.MouseMove && oEventArgs.Range.IsEmpty)
            {
                return;
            }

			// Uses the range being selected if it is a row range, and otherwise the clicked range.
			if (oEventArgs.Range.RangeType == GridRangeInfoType.Rows)
			{
				iRowLower = oEventArgs.Range.Bottom;
				iRowUpper = oEventArgs.Range.Top;
			}
			else if (oEventArgs.ClickRange.RangeType == GridRangeInfoType.Rows)
			{
				iRowLower = oEventArgs.ClickRange.Bottom;
				iRowUpper = oEventArgs.ClickRange.Top;
			}

			// A change is refused if either of its end rows is in m_cMiscTestSelections.
			if (m_cMiscTestSelections.Contains(iRowUpper) || m_cMiscTestSelections.Contains(iRowLower))
			{
				oEventArgs.Cancel = true;
				return;
			}

			// Both ends must fall in one group. In Automatic mode, rows 3..4 pass, but rows 4..5
			// are cancelled because group {3, 4} does not contain 5.
			List<int> cGroup = FindGrouping(iRowUpper);

			// Bail if not found
			if (null == cGroup || !cGroup.Contains(iRowLower))
			{
				oEventArgs.Cancel = true;
				return;
			}

			// Next, we'll see if the next and previosly selected ranges is illegal (outside any group)
			GridModelSelections oSelections = grid1.Selections;
			// With several ranges already selected, any existing row range that leaves the new
			// group clears all row selections. The method then returns without cancelling the new
			// change.
			if (oSelections.Ranges.Count > 1)
			{
				foreach (GridRangeInfo oRange in oSelections.Ranges)
				{
				    if (oRange.RangeType != GridRangeInfoType.Rows) 
				        continue;

				    if (!cGroup.Contains(oRange.Top) || !cGroup.Contains(oRange.Bottom))
				    {
				        DtaLeafPanelBase.ClearRowSelections(grid1);
				        return;
				    }
				}
			}
		}

		protected override void RunButton_Clicked(object oSender, EventArgs oEventArgs)
		{
            // Nothing runs if TestOldSession declines.
            if (!TestOldSession())
                return;

			// ValidateRows shows its own error box and stops at the first bad row, so no plan is
			// created.
			if (ValidateRows())
			{
                CurrentTransformerOverallTestPlan oTestPlan = new CurrentTransformerOverallTestPlan(DtaDispatcher.Model);
                // Selected grid rows counted from RFIRST, so they line up with the entries of
                // GetOverallTestList.
                List<int> cOverallRows = GetSelectedRowsForTest(grid1, RFIRST);
                // Returns true when the results were accepted (the dialog closed with OK), and
                // only then is the dispatcher told the test finished.
                bool bResultsAccepted = oTestPlan.TestSequencer(cOverallRows, GetOverallTestList(), m_eTestRowCircuits, GridRowToDisplayRow(grid1, RFIRST));

                if (bResultsAccepted)
                    DtaDispatcher.TestCompleted();
                // The highlight and the run button state are refreshed whether or not the results
                // were accepted.
                HighLightSelectedRows(grid1, cOverallRows, RFIRST);
                SetRunButtonEnabled(grid1);
			}
		}

        #region kb
        /// <summary>
        /// This panel takes no action on a KB run request.
        /// </summary>
        public void KbRun()
        {
        }

        /// <summary>
        /// Asynchronous method to handle kb test results.
        /// </summary>
        /// <param name="eKBType">The type of KB test that asynchronously returned.</param>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
            // Do nothing for current transformer.
        }
        #endregion

        /// <summary>
		/// Reloads the model and refreshes the grid
		/// </summary>
		protected override void ResyncToModel()
		{
            // Patch reference model since tests were horking with Test Lead assignments and ultimately causing crashes
            m_oModel = DtaDispatcher.Model;
			// m_oModel is reassigned just above, before this call, so the grid rebuild and the KB
			// run below both read the dispatcher's current model.
			ResyncSingleGridToModel(grid1, true);
            TestRunKb(true);
		}

        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Results are recalculated through a fresh plan on m_oModel before the cells are
            // bound, so the bound cells show the recomputed values.
            CurrentTransformerOverallTestPlan oTestPlan = new CurrentTransformerOverallTestPlan(m_oModel); 
            RecalculateResults(oTestPlan);
            CurrentTransformerNameplate oNameplate = (CurrentTransformerNameplate) m_oModel.Nameplate;

            // Must be set before SetTestLeadLabels runs, because that method indexes into this
            // array.
            m_eTestRowCircuits = CircuitFactory.GetCurrentTransformerOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration, oNameplate.HasTaps);
            
            SetupLossFactorHeadings(grid1, RHDR2, CPPFM, CPPFC);

            List<CurrentTransformerOverallTest> cBushingList = GetOverallTestList();
            // One extra slot because display numbers start at 1. For example, four tests give
            // length 5, with slots 1..4 mapped to grid rows 3..6.
            m_iSelectableDisplayRowToGridRowMapping = new int[cBushingList.Count + 1];
            for(int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++) // Coming in at one base to avoid confusion with zero default
                m_iSelectableDisplayRowToGridRowMapping[i] = -1;
            ClearRowSelections(grid1);
            SetRunButtonEnabled(grid1);

			oGrid.RowSelectionMode = EGridRowSelectionMode.Multiple;
            SetTestLeadLabels();
            // Groups depend on the instrument's HV mode and are rebuilt on each resync.
            SetRowSelectionGrouping();
            
            int iCurrentTransformerRow = RFIRST;
            m_iLastDisplayRowNumber = 0;
            m_cTestAtLineNumber.Clear();
            // Each test gets the next display number and the next grid row from RFIRST. The
            // insulation label is taken from CTOverallInsulationDefs at the same index as the
            // test.
            for (int iTestNum = 0; iTestNum < cBushingList.Count; iTestNum++)
            {
                CurrentTransformerOverallTest oTest = cBushingList[iTestNum];
                ++m_iLastDisplayRowNumber;
                m_cTestAtLineNumber.Add(m_iLastDisplayRowNumber, oTest);
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iCurrentTransformerRow;
                oGrid[iCurrentTransformerRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();
                oGrid[iCurrentTransformerRow, CINS].Text = Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), CurrentTransformer.CTOverallInsulationDefs[iTestNum]);
                 
                // Test KV
                oGrid.SetDecimalBinding(iCurrentTransformerRow, CREQTESTKV, this, null, oTest, "RequestedTestkV", "0.000");
                Setup_HV_MinMax(oGrid, iCurrentTransformerRow, CREQTESTKV);

                // Corr Factor
                oGrid.SetDecimalBinding(iCurrentTransformerRow, CFACTOR, this, null, oTest, "CorrectionFactor", "0.00");

                // Test KV
                oGrid.SetDecimalBinding(iCurrentTransformerRow, CTESTKV, this, null, oTest, "TestkV", "0.000");

                // Amps
                oGrid.SetDecimalBinding(iCurrentTransformerRow, CAMPS, this, null, oTest, "mA", "0.000");

                // Watts
                oGrid.SetDecimalBinding(iCurrentTransformerRow, CWATTS, this, null, oTest, "Watts", "0.000");

                // Capacitance
                oGrid.SetDecimalBinding(iCurrentTransformerRow, CCAP, this, null, oTest, "MeasuredCapacitance", "0.0");

                // Loss Factor stuff
                SetupLossFactorCells(oGrid, iCurrentTransformerRow, CPPFM, CPPFC, oTest);
        
                // Ratings
                SetupRatingCells(oGrid, iCurrentTransformerRow, CEXPSYS, oTest, true);

                // Notes
                SetupInlineNoteCells(oGrid, iCurrentTransformerRow, CNOTES, CNOTESBUTTON, oTest);
				
                ++iCurrentTransformerRow;
            }

			// Resize the setup and results cols
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(RHDR2, CH1, oGrid.RowCount, CREQTESTKV), GridResizeToFitOptions.NoShrinkSize);
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(RHDR2, CTESTKV, oGrid.RowCount, CCAP), GridResizeToFitOptions.NoShrinkSize);            
		}

        /// <summary>
        /// Neither flag is set before use, so every bound cell edit calls NotifyModelChanged(false)
        /// and the edited row is not selected.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember,
            object oTag, object oNewValue, object oOldValue)
        {
            bool bDataModelModified = false;
            bool bSelectThisRow = false;

            NotifyModelChanged(bDataModelModified);

            if (bSelectThisRow)
                oSrcGrid.SelectRow(ixRow);
        }
		#endregion
		#region private methods
        
        private void SetRowSelectionGrouping()
        {
            // Automatic mode gives {3,4} and {5,6}. GSU1 and GSU2 give {3,4}, {5} and {6}. Any
            // other mode leaves no groups, so every selection change that reaches the group check
            // is cancelled.
            m_cGroups.Clear();
            EHVMode eMode = DTAInstrument.InstrumentConfiguration;
            switch (eMode) {
                case EHVMode.Automatic:
                    m_cGroups.Add(new List<int>() { ROW1, ROW2 });
                    m_cGroups.Add(new List<int>() { ROW3, ROW4 });
                    break;
                case EHVMode.GSU1:
                case EHVMode.GSU2: // Same assignments, just different rows below are disabled
                    m_cGroups.Add(new List<int>() { ROW1, ROW2 });
                    m_cGroups.Add(new List<int>() { ROW3 });
                    m_cGroups.Add(new List<int>() { ROW4 });
                    break;
            }
        }

        private void SetTestLeadLabels(bool bInitializing = false)
        {
            // First removes every covered range that either layout, or the designer, may have
            // added. Then it re-adds the three merges: H1–H2 over rows 3..5, Tap over rows 3..4,
            // and H1–H2 in row 6.
            int iFirstRow = RFIRST; // Compile time const, but just to be safe..
            grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iFirstRow, CH1, iFirstRow+2, CH2));
            grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iFirstRow, CTAP, iFirstRow+1, CTAP));
            grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iFirstRow+3, CH1, iFirstRow+3, CH2));
            grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iFirstRow+0, CH1, iFirstRow+3, CH2));
            grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iFirstRow+0, CTAP, iFirstRow+1, CTAP));
            grid1.CoveredRanges.Remove(GridRangeInfo.Cells(iFirstRow+2, CTAP, iFirstRow+3, CTAP));

            grid1.CoveredRanges.Add(GridRangeInfo.Cells(iFirstRow, CH1, iFirstRow+2, CH2));
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(iFirstRow, CTAP, iFirstRow+1, CTAP));
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(iFirstRow+3, CH1, iFirstRow+3, CH2));

            CurrentTransformerNameplate oNameplate = (CurrentTransformerNameplate) m_oModel.Nameplate;

            // The Tap column and the fourth test row are hidden when the nameplate has no taps.
            grid1.HideCols[CTAP]    = !oNameplate.HasTaps;
            grid1.HideRows[CTAP]    = !oNameplate.HasTaps;
            grid1.HideRows[ROW4] = !oNameplate.HasTaps;

            var mode = DTAInstrument.InstrumentConfiguration;
            switch (mode) {
                case EHVMode.Automatic://Connections should be HV1-H1, HV1-H2. Tap Connections tap 1/2-Tap and tap 1/2-HV2
                    // The literals 3 and 5 are the CH1 and CTAP columns. Rows 5 and 6 are only
                    // labelled when the nameplate has taps, which is also when index 3 of the
                    // circuit array is read.
                    DisplayTestLead(grid1, iFirstRow, 3, SR.TestPlanPTOverall_HV1, m_eTestRowCircuits[0]);
                    if (oNameplate.HasTaps) {
                        DisplayTestLead(grid1, iFirstRow + 2, 5, SR.TestPlanPTOverall_HV2, m_eTestRowCircuits[2]);
                        DisplayTestLead(grid1, iFirstRow + 3, 3, SR.TestPlanPTOverall_HV1, m_eTestRowCircuits[3]);
                        DisplayTestLead(grid1, iFirstRow + 3, 5, SR.TestPlanPTOverall_HV2, m_eTestRowCircuits[3]);
                    }
                    break;
                case EHVMode.GSU1://Connections should be HV1-H1, HV1-H2. Tap Connections Tap-Tap and Tap-M
                    DisplayTestLead(grid1, iFirstRow, 3, SR.TestPlanPTOverall_HV1, m_eTestRowCircuits[0]);
                    if (oNameplate.HasTaps) {
                        DisplayTestLead(grid1, iFirstRow + 2, 5, SR.TestPlanPTOverall_M1, m_eTestRowCircuits[2]);
                        DisplayTestLead(grid1, iFirstRow + 3, 3, SR.TestPlanPTOverall_M1, m_eTestRowCircuits[3]);
                        DisplayTestLead(grid1, iFirstRow + 3, 5, SR.TestPlanPTOverall_HV1, m_eTestRowCircuits[3]);
                    }
                    break;
                case EHVMode.GSU2://Connections should be HV1-H1, HV1-H2. Tap Connections Tap-Tap and Tap-HV
                    DisplayTestLead(grid1, iFirstRow, 3, SR.TestPlanPTOverall_HV, m_eTestRowCircuits[0]);
                    if (oNameplate.HasTaps) {
                        DisplayTestLead(grid1, iFirstRow + 2, 5, Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red, m_eTestRowCircuits[2]);
                        DisplayTestLead(grid1, iFirstRow + 3, 3, Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red, m_eTestRowCircuits[3]);
                        DisplayTestLead(grid1, iFirstRow + 3, 5, SR.TestPlanPTOverall_HV, m_eTestRowCircuits[3]);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Returns the first group containing the row, or null if none does.
        /// </summary>
        private List<int> FindGrouping(int iIdx)
        {
            List <int> group = null;
            for (int i = 0; i < m_cGroups.Count; i++) {
                if (m_cGroups[i].Contains(iIdx)) {
                    group = m_cGroups[i];
                    break;
                }
            }
            return group;
        }

        /// <summary>
        /// With taps, the model's full list is returned. Without taps, at most the first two
        /// entries are returned; for example, four model tests give tests 0 and 1.
        /// </summary>
        private List<CurrentTransformerOverallTest> GetOverallTestList()
        {
            var nameplate = (CurrentTransformerNameplate)m_oModel.Nameplate;
            // All done for HasTaps case 
            if (nameplate.HasTaps) {
                return base.m_oModel.GetCurrentTransformerOverallTestList();
            }

            // No taps - only do the 2 C1 measurements
            List<CurrentTransformerOverallTest> ret = new List<CurrentTransformerOverallTest>();
            int count = 0;
            List<CurrentTransformerOverallTest> all = base.m_oModel.GetCurrentTransformerOverallTestList();
            while (count < 2 && all.Count > count)
                ret.Add(all[count++]);

            return ret;
        }

        /// <summary>
        /// Each selected grid row maps to list index i - RFIRST, so row 4 maps to index 1. The
        /// message reports i - RHDR2 as the display number, which for row 4 is 2.
        /// </summary>
        bool ValidateRows()
        {
            bool bRet = true;
            foreach (int i in grid1.SelectedRows)
            {
                CurrentTransformerOverallTest oTest = GetOverallTestList()[i-RFIRST];
                // A requested kV of double.MinValue or zero counts as missing and fails
                // validation.
                if ((oTest.RequestedTestkV == double.MinValue) ||(oTest.RequestedTestkV == 0))
                {
                    MessageBox.Show(string.Format(SR.Breaker_Overall_noKv, SR.Common_TestkV, (i - RHDR2)), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bRet = false;
                }
                if (bRet == false)
                    break;
            }

            return bRet;
        }

   		private void InitializeGrid()
		{
			// Batches the setup changes so the grid redraws once, at EndUpdate.
			grid1.BeginUpdate();
			// Row 0 and column 0 are hidden. The header rows are frozen, and column 1 serves as
			// the row marker.
			grid1.HideRows[0] = grid1.HideCols[0] = true;
   			grid1.UseNewLayoutApproach = true;
			grid1.Rows.FrozenCount = RHDR2;
			grid1.HeaderRowCount = RHDR2;
			grid1.MarkerColumn = CMARKER;

			this.ConfigureRatingsColumns(grid1, RHDR2, CEXPSYS, true);
            ConfigureInlineNotesCells(grid1, CNOTES);
			
			grid1.EndUpdate(false);
		}

		private void InitializeLiterals()
		{
			// Sets localized texts on the same header cells where the designer placed its
			// placeholder texts.
			grid1[RHDR1, CCONN].Text = SR.TestPlanOverall_Setup;
			grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;

			grid1[RHDR2, CNUMS].Text = SR.TestPlanOverall_Num;
			grid1[RHDR2, CH1].Text = SR.TestPlanPotentialTransformer_H1;
			grid1[RHDR2, CH2].Text = SR.TestPlanPotentialTransformer_H2;
			grid1[RHDR2, CTAP].Text = SR.SpareBushingOverall_Tap;
			grid1[RHDR2, CINS].Text = SR.TestPlanPTOverall_InsulationSystem;
            grid1[RHDR2, CREQTESTKV].Text = SR.Common_TestkV;
            grid1[RHDR2, CFACTOR].Text = SR.TestPlanOverall_CorrFactor;
            grid1[RHDR2, CTESTKV].Text = SR.TestPlanOverall_TestV;
			grid1[RHDR2, CAMPS].Text = SR.TestPlanOverall_Amps;
			grid1[RHDR2, CWATTS].Text = SR.TestPlanOverall_Watts;
            grid1[RHDR2, CPPFM].Text = SR.TestPlanOverall_PctPFMeasured;
            grid1[RHDR2, CPPFC].Text = SR.TestPlanOverall_PctPFCorrected;
			grid1[RHDR2, CCAP].Text = SR.TestPlanOverall_Capacitance;

			// Ratings and note literals
			this.InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, grid1, false);
			this.InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
		}

		#endregion

        #region QuickHelp

        /// <summary>
        /// The page key is "Overall\WithTap" or "Overall\NoTap", depending on the nameplate. Entry
        /// 1 of the base result is then replaced with the nameplate's help configuration string.
        /// </summary>
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            var oNameplate = (CurrentTransformerNameplate)(m_oModel.Nameplate);

            // Add one parameter to the page string.
            // Just the subset of the specific test name that is shown in the help page.
            // 
            string sPageKey = String.Format(@"{0}\{1}", "Overall", (oNameplate.HasTaps) ? "WithTap" : "NoTap");

            // Call the base class method to get the default return parameters.
            // This will create the 'main' string for the help key at index 0 (zero),
            //  and the default 'prodName' string for the help key at index [1].
            string[] retProductAndKeys = base.QuickHelpKeys(sPageKey);

            // Replace the 'prodName' string [1], so that it contain a more
            // specific product name where needed.
            //
            retProductAndKeys[1] = oNameplate.HelpConfigToString();

            return retProductAndKeys;
        }
        #endregion
	}
}
