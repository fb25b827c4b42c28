/*
 * Shows the session's surge arrester tests in an editable grid. From it the user can add whole
 * arrester stacks per location, validate the selected rows and pass them to a test sequencer, and
 * send results to an expert system whose ratings are written back to the tests. ResyncGridToModel
 * rebuilds every data row from the model's test list, in list order starting at grid row 3. While
 * doing so it fills the row-to-test dictionaries and the per-location stacks, and from those
 * stacks the selection groups that grid_SelectionChanging enforces. CellChanged receives edits and
 * button clicks from bound cells. KbGetInputData and KbUpdateRatings carry tests to the expert
 * system and back, matched by display line number. Validation and lookup code index the model list
 * by grid row minus 3, so grid order and list order must stay the same.
 */
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Specialized;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.UI
{
   /// <summary>
   /// Grid panel for surge arrester tests; it receives bound-cell edits through ICellChangeListener
   /// and expert-system results through IKbSupport.
   /// </summary>
   public class SurgeArresterPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
  {
    #region Row Numbers
    /// <summary>
    /// The two header rows sit above the data rows, and the first data row is 3, the same value as
    /// s_ixRow1stArrester; both constants are used interchangeably as the data-row offset.
    /// </summary>
    protected const int RHDR1 = 1;
    protected const int RHDR2 = 2;
    protected const int RDATA = 3;
     #endregion
    #region Column Numbers
    /// <summary>
    /// Shares column 1 with CADDBUTTON; the designer makes column 1 invisible.
    /// </summary>
    protected const int RHLPIMGBTN    = 1;
    protected const int CARST         = 2;
    /// <summary>
    /// Has the same value, 11, as CRSLV below (CARST + 9), so the measured kV binding and the
    /// results header use one column.
    /// </summary>
    protected const int CRSLT         = 11;//must be CARST + 9;
    #region Arrester Setup
    /// <summary>
    /// Column 1 of header row 2 holds the add-test button built in InitializeGrid.
    /// </summary>
    protected const int CADDBUTTON    = 1;
    protected const int CNUMB         = 2;
    protected const int CLOCN         = 3;
    protected const int CSTAK         = 4;
    protected const int CMFGR         = 5;
    protected const int CSNUM         = 6;
    protected const int CRATV         = 7;
    protected const int CMODE         = 8;
    #endregion
    #region Test Inputs
    protected const int CTSTV = 9;
    #endregion
    #region Test Results
    /// <summary>
    /// Derived as 2 + 9 = 11; CAMPS is then 12 and CWATS 13, which match the designer headers for
    /// current in mA and loss in W.
    /// </summary>
    protected const int CRSLV = CARST + 9;
    protected const int CAMPS = CRSLV + 1;
    protected const int CWATS = CAMPS + 1;
    #endregion
    #region Expert System Ratings
    /// <summary>
    /// CESYS and CEXBUTTON both resolve to column 15; SetupRatingCells and ConfigureRatingsColumns
    /// are given CESYS as the start of the ratings block.
    /// </summary>
    protected const int CESYS = 15;
    protected const int CEXBUTTON  = 15;
    protected const int CTESTRATEING = 17;
    protected const int CTESTRICON = 18;
    #endregion
    #region Notes
    /// <summary>
    /// Note text and its button sit in columns 20 and 21, which the designer covers together in
    /// both header rows.
    /// </summary>
    protected const int CNOTES     = 20;
    protected const int CNOTESBUTTON = 21;
    #endregion
    /// <summary>
    /// Last column; its value 22 equals the designer's ColCount, so the delete button is in the
    /// final column.
    /// </summary>
    protected const int CDELBUTTON = 22;
    protected const int C9 = 9;
    #endregion
		/// <summary>
		/// Row where first arrester ratings go.
		/// </summary>
		private const int s_ixRow1stArrester = 3;

		/// <summary>
		/// Keyed by display line number (1-based, grid row minus 2); KbUpdateRatings looks up
		/// expert-system output lines here.
		/// </summary>
		private Dictionary<int, SurgeArresterTest> m_cTestAtLineNumber = new Dictionary<int, SurgeArresterTest>();
		/// <summary>
		/// Keyed by grid row; CellChanged and AddSurgeArresterTest use it to find the test behind a
		/// clicked or selected row.
		/// </summary>
		private Dictionary<int, SurgeArresterTest> m_cTestAtGridRow = new Dictionary<int, SurgeArresterTest>();
		/// <summary>
		/// Per-serial-number history from other sessions; null means it must be rebuilt, which
		/// KbGetInputData does on demand and ResyncToModel forces when the model or session
		/// changes.
		/// </summary>
		private ArresterHistoryDictionary m_cArresterHistory;

		/// <summary>
		/// One entry per location that has a known location and a non-empty nameplate stack;
		/// rebuilt on every grid resync and read by CreateRowSelectionGroups and
		/// GetNameplateStackHeight.
		/// </summary>
		private List<ArresterStack> m_cArresterStack = new List<ArresterStack>();
		/// <summary>
		/// Index is the display line number and value the grid row; index 0 and rows whose arrester
		/// is out of service stay -1. Passed to the RunTest dialog so only selectable rows can be
		/// chosen.
		/// </summary>
		private int[] m_iSelectableDisplayRowToGridRowMapping;
		/// <summary>
		/// This stores the last grid row number so the test can be dispatched correctly
		/// </summary>
		private int m_iLastDisplayRowNumber;
		/// <summary>
		/// Each inner list holds grid rows that may be selected together; a row belongs to at most
		/// one list as built by CreateRowSelectionGroups.
		/// </summary>
		private List<List<int>> m_cGroups = new List<List<int>>();

		private System.ComponentModel.IContainer components;
		private Obsaro.UI.Grid.BoundGrid grid1;
		private System.Windows.Forms.Button bnHelp;

		#region Private Class
		/// <summary>
		/// Links one grid row to its arrester's stack position and the circuit chosen for the
		/// current instrument configuration; -1 and Uninitialized mark unset values.
		/// </summary>
		private class StackMember
		{
			public int m_iGridRow = -1;
			public int m_iTestIdx = -1;
			/// <summary>
			/// Position of the arrester within its stack; CreateRowSelectionGroups uses it minus 1
			/// as an index into the circuit array, so it is expected to be at least 1 there.
			/// </summary>
			public int m_iStackOrder = -1;
			public ECircuitDescription m_eCircuit = ECircuitDescription.Uninitialized;
		}

		/// <summary>
		/// Groups the rows of one location; the nameplate stack height can be larger than the
		/// number of members when not every arrester of the stack has a test row.
		/// </summary>
		private class ArresterStack
		{
			public string m_sLocation = string.Empty;
			public int m_iNameplateStackHeight = -1;
			public List<StackMember> m_cStackMembers = new List<StackMember>();
		}
		#endregion

		/// <summary>
		/// InitializeComponent must run first because InitializeGrid and InitializeLiterals both
		/// use grid1, which it creates.
		/// </summary>
		public SurgeArresterPanel()
			: base()
		{

			this.InitializeComponent();
            this.InitializeGrid();
			// Runs after the designer code, so these localized header texts replace the designer's
			// placeholder texts in the same cells.
			this.InitializeLiterals();
			this.Dock = DockStyle.Fill;
		}

		Control IKbSupport.TopLevelControl
		{
			get { return this.TopLevelControl; }
		}

		/// <summary>
		/// Opens the row-picking dialog with the selectable-row mapping; only an OK result
		/// continues into the same path as the Run button.
		/// </summary>
		public override void F2RunTest()
		{
			RunTest oDialog = new RunTest(this.grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
			DialogResult eResult = oDialog.ShowDialog();
			// The dialog is disposed before the run so its window is gone while the test sequence
			// executes.
			oDialog.Dispose();

			if (eResult == DialogResult.OK)
				this.RunButton_Clicked(null, null);
		}

        /// <summary>
        /// Banners and the Run button state are set once the control is loaded, when the base
        /// helpers can measure and read the grid.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.ExpandTableBanners(grid1);
            this.SetRunButtonEnabled(grid1);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            this.DoNewLayoutOneGrid(this.grid1);
        }

		/// <summary>
		/// Rejects a selection change that would reach outside the group of the currently
		/// first-selected row. Example: with groups {3, 4} and {5} and row 3 selected, dragging
		/// over rows 3 to 5 is cancelled because row 5 is not in the first group. When that row has
		/// no group, or the new range is empty, the change is allowed.
		/// </summary>
		public void grid_SelectionChanging(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangingEventArgs e)
		{
			// The base handler runs first and may already cancel; in that case nothing more is
			// checked.
			base.grid_SelectionChanging(sender, e);

			if (e.Cancel)
				return;

			if (grid1.SelectedRows.Count > 0)
			{
				int iIdx = grid1.SelectedRows[0];

				int iGrouping = FindGrouping(iIdx);

				if (iGrouping != -1)
				{ 
					List<int> cGrouping = m_cGroups[iGrouping];

					// Selection changing
					if (!e.Range.IsEmpty)
					{ 
						// Every row of the requested range must be in the same group; the first
						// one outside cancels the whole change.
						for (int iRow = e.Range.Top; iRow <= e.Range.Bottom; iRow++)
						{
							if (!cGrouping.Contains(iRow))
							{ e.Cancel = true;
							  return;
							}
						}
					}
				}
			}
		}

        private void grid1_SelectionChanged(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventArgs e)
        {
            this.SetRunButtonEnabled(this.grid1);
        }

        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            this.SetRunButtonEnabled(this.grid1);
        }
		/// <summary>
		/// Stops if the old-session check fails or if any validation fails; otherwise the selected
		/// rows go to the test plan's sequencer along with the model's test list and the
		/// grid-to-display mapping.
		/// </summary>
		protected override void RunButton_Clicked(object oSender, EventArgs e)
		{
			if (!this.TestOldSession())
				return;

			if (ValidateRows())
			{
				SurgeArresterTestPlan oTP = new SurgeArresterTestPlan(ObsaroTestAssistant.UI.DtaDispatcher.Model);

				List<int> cSelectedGridRows = GetSelectedRowsForTest(this.grid1, RDATA);

				// Completion handling and reselection happen only when the sequencer reports
				// success; on failure the grid is left as it was.
				if (oTP.TestSequencer(cSelectedGridRows, m_oModel.CurrentSessionApparatus.SurgeArresterTests, this.GridRowToDisplayRow(this.grid1, RDATA)))
				{
					this.DtaDispatcher.TestCompleted();

					// Entries are offset by s_ixRow1stArrester (3) before reselecting, so an entry
					// of 0 reselects grid row 3.
					for (int iCounter = 0; iCounter < cSelectedGridRows.Count; iCounter++)
						this.grid1.SelectRow(cSelectedGridRows[iCounter] + s_ixRow1stArrester);

					this.SetRunButtonEnabled(this.grid1);
				}
			}
		}

		/// <summary>
		/// Does nothing while KbRunner is disabled, which KbUpdateRatings uses to block a nested
		/// run; the panel is passed both as owner and as the object that receives KbProcessResults.
		/// </summary>
		public void KbRun()
		{
			if (KbRunner.Enabled)
			{
				KbRunner.SingletonInstance.RunExpertSystem(
					this,
					Obsaro.SFRA6DataModel.kb.EKb.SurgeArrester,
					this.KbGetInputData(),
					this);
			}
		}

		public void KbProcessResults(Obsaro.SFRA6DataModel.kb.EKb eKBType, string sOutput, object oTag)
		{
			this.KbUpdateRatings(sOutput);
		}

		#region ResyncToModel() and ResyncGridToModel().
		/// <summary>
		/// Called when the session may have changed; it adopts the dispatcher's current model and
		/// session, rebuilds the grid, then runs the expert system.
		/// </summary>
		protected override void ResyncToModel()
		{
			// Session has changed. Release existing session.
			DataModel oModel = ObsaroTestAssistant.UI.DtaDispatcher.Model;
			DtaSession oDtaSession = (oModel == null) ? null : oModel.CurrentDtaSession;

			// A null model, a different model object or a different session object all invalidate
			// the cached history, since its entries come from that model's other sessions.
			if ((oModel == null) || (!ReferenceEquals(oModel, m_oModel)) || (!ReferenceEquals(oDtaSession, m_oDtaSession)))
			{
				m_cArresterHistory = null;
			}

			m_oModel = oModel;
			m_oDtaSession = oDtaSession;

			this.ResyncSingleGridToModel(this.grid1, true);
			TestRunKb(true);
		}

		/// <summary>
		/// Rebuilds every data row from the current apparatus's test list after recalculating
		/// results. Along the way it resets and refills the skip-row list, the selectable-row
		/// mapping, both row-to-test dictionaries and the per-location stacks, so those stay
		/// consistent only if nothing else edits them between resyncs.
		/// </summary>
		protected override void ResyncGridToModel(Obsaro.UI.Grid.BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			SurgeArresterTestPlan oTP = new SurgeArresterTestPlan(m_oModel);
			RecalculateResults(oTP);

			List<SurgeArresterTest> cTestList = m_oModel.CurrentSessionApparatus.SurgeArresterTests;

			// Header rows 0 to 2 are always skipped; out-of-service rows are added to the list
			// later in the loop.
			m_cRowsToSkip.Clear();
			AddHeadersToSkipRows(m_cRowsToSkip);

			// Cuts the grid back to the header rows (RowCount 2), dropping every old data row
			// before new ones are added.
			oGrid.RowCount = s_ixRow1stArrester - 1;

			int ixCount = cTestList.Count;
			// One extra slot so display line numbers, which start at 1, can be used directly as
			// indices; all slots start at -1 meaning not selectable.
			m_iSelectableDisplayRowToGridRowMapping = new int[ixCount + 1];
			for (int ixInit = 0; ixInit < m_iSelectableDisplayRowToGridRowMapping.Length; ixInit++)
			{
				m_iSelectableDisplayRowToGridRowMapping[ixInit] = -1;
			}
			ClearRowSelections(grid1);
			SetRunButtonEnabled(grid1);

			this.m_cTestAtGridRow.Clear();
			this.m_cTestAtLineNumber.Clear();
			this.m_cArresterStack.Clear();

			if (ixCount > 0)
			{
				// RowCount becomes 2 + count, so with 4 tests the data rows are 3 to 6 and
				// ixLastRow is 6.
				int ixLastRow = (oGrid.RowCount = oGrid.RowCount + ixCount);

                // Base styles are applied as column ranges across all data rows at once; per-row
                // bindings in the loop below then fill the values.
                oGrid.SetBaseStyle(EGridBaseStyle.FrozenCenter, GridRangeInfo.Cells(RHDR1, CADDBUTTON, ixLastRow, CADDBUTTON));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1stArrester, CNUMB, ixLastRow, CNUMB));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1stArrester, CMFGR, ixLastRow, CMFGR));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1stArrester, CSTAK, ixLastRow, CSTAK));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1stArrester, CSNUM, ixLastRow, CSNUM));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1stArrester, CRATV, ixLastRow, CRATV));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1stArrester, CRSLV,  ixLastRow, CRSLV));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1stArrester, CWATS,  ixLastRow, CWATS));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1stArrester, CAMPS,  ixLastRow, CAMPS));
				oGrid.SetBaseStyle(EGridBaseStyle.DropDownListCenter, GridRangeInfo.Cells(s_ixRow1stArrester, CLOCN, ixLastRow, CLOCN));
				oGrid.SetBaseStyle(EGridBaseStyle.DropDownListCenter, GridRangeInfo.Cells(s_ixRow1stArrester, CMODE, ixLastRow, CMODE));

				// Location choices are read once and shared by every row whose arrester has no
				// location yet.
				StringCollection cLocations = m_oModel.CurrentSessionArresterLocationsCollection();

				String sPrevLocation = String.Empty;
                String sCurrentLocation = String.Empty;
                int ixStackRangeBegin = s_ixRow1stArrester;

				for (int ixTest = 0; ixTest < ixCount; ixTest++)
				{
					int ixRow = s_ixRow1stArrester + ixTest;

                    SurgeArresterTest oSAVTest = cTestList[ixTest];

					m_iLastDisplayRowNumber = ixTest + 1;
					oGrid.SetCellValue(ixRow, CNUMB, m_iLastDisplayRowNumber.ToString());

                    // Out-of-service arresters get a read-only row showing the replace status text
                    // and are left out of the selectable mapping and the stacks.
                    bool bStillInService = m_oModel.IsArresterInService(oSAVTest.ArresterId);
                    int iStackOrder = 0;

                    if (bStillInService)
                    {
                        string sLocation = string.Empty;
                        Arrester oArrester = m_oModel.FindArresterInCurrentSessionByID(oSAVTest.ArresterId);

                        if (oArrester != null)
                        {
                            sLocation = oArrester.Location;
                            iStackOrder = oArrester.StackOrder;
                        }
                                                
                        // An empty location gets a drop-down bound to the Location member; a known
                        // location is read-only and registers the row in that location's stack.
                        if (sLocation == string.Empty)
                        {
                            oGrid.SetChoiceListBinding(ixRow, CLOCN, this, null, null, "Location", cLocations);
                        }
                        else
                        {
                            ReadOnlyRow(oGrid, GridRangeInfo.Cells(ixRow, CLOCN, ixRow, CLOCN ));

                            AddArresterToStack(sLocation, iStackOrder, ixRow, oSAVTest);
                        }

                        oGrid.SetCellValue(ixRow, CLOCN, sLocation);
                        m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixRow;
                    }
                    else
                    {
                        ReadOnlyRow(oGrid, GridRangeInfo.Cells(ixRow, CLOCN, ixRow, CTESTRICON));

                        oGrid.SetCellValue(ixRow, CLOCN, SR.AppBushing_StatusReplace);
                        m_cRowsToSkip.Add(ixRow);
                    }

					// When a nameplate exists its serial number is copied onto the test, so the
					// serial cell and later history keys use nameplate data.
					ArresterNameplate oANP = m_oModel.GetNameplateArrester(oSAVTest.ArresterId);
					if (oANP != null)
					{
						oGrid.SetCellValue(ixRow, CMFGR, oANP.Mfr);
                        oGrid.SetCellValue(ixRow, CSTAK, iStackOrder);
						oGrid.SetDecimalBinding(ixRow, CRATV, this, null, oANP, "RatedkV", "0.000");
                        oSAVTest.SerialNumber = oANP.SerialNumber;
					}

                    oGrid.SetCellValue(ixRow, CSNUM, oSAVTest.SerialNumber);

                    if (bStillInService)
                    {
                        string sCircuitProperty;

                        // The circuit property bound to the mode cell depends on the instrument
                        // configuration; any unlisted configuration falls to the DualM7 property
                        // through the default label.
                        switch (DTAInstrument.InstrumentConfiguration)
                        {
                            case EHVMode.StarPoint:
                                sCircuitProperty = "M4CircuitDescription";
                                break;

                            default:
                            case EHVMode.DualM7:
                                sCircuitProperty = "DualM7CircuitDescription";
                                break;

                            case EHVMode.SingleM7:
                                sCircuitProperty = "SingleM7CircuitDescription";
                                break;
                        }

                        ECircuitDescription [] oAllowedCircuits;

                        oAllowedCircuits = CircuitFactory.GetAllSurgeArresterCircuits(ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration);
                        oGrid.SetEnumBindingList(ixRow, CMODE, this, null, oSAVTest, sCircuitProperty, Dta7DataModelLib.Localizer, typeof(ECircuitDescription), null, oAllowedCircuits);
                    }
                    else
                    {
                        // Out-of-service rows show the circuit only as localized text, with no
                        // editable binding.
                        oGrid.SetCellValue(ixRow, CMODE, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oSAVTest.GetCircuitDescription(ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration)));
                    }

					oGrid.SetDecimalBinding(ixRow, CTSTV, this, null, oSAVTest, "RequestedTestkV", "0.000");
					this.Setup_HV_MinMax(oGrid, ixRow, CTSTV);
					oGrid.SetDecimalBinding(ixRow, CRSLT, this, null, oSAVTest, "TestkV", "0.000");
					oGrid.SetDecimalBinding(ixRow, CWATS, this, null, oSAVTest, "Watts", "0.000");
					oGrid.SetDecimalBinding(ixRow, CAMPS, this, null, oSAVTest, "mA", "0.000");
					this.SetupRatingCells(oGrid, ixRow, CESYS, oSAVTest);
                    this.SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBUTTON, oSAVTest);
                    SetDeleteButtons(ixRow, ixRow, CDELBUTTON, grid1, SR.TestPlan_DeleteTest, "DROP");
					// Both dictionaries are filled in the same pass, so a row's grid number and
					// display number always refer to the same test object.
					m_cTestAtGridRow.Add(ixRow, oSAVTest);
					m_cTestAtLineNumber.Add(m_iLastDisplayRowNumber, oSAVTest);

                    //Setup merging of the location column
                    sCurrentLocation = oGrid[ixRow, CLOCN].Text;

                    // Merges runs of equal location text into one covered cell. Example: locations
                    // A, A, A at rows 3 to 5 and B at row 6: at row 6 the run start 3 is three
                    // rows back, so rows 3 to 5 are covered and the run restarts at 6. A run of a
                    // single row is never covered because the difference is only 1.
                    if (sCurrentLocation != sPrevLocation)
                    {
                        if (ixRow - ixStackRangeBegin > 1)
                        {
                            oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixStackRangeBegin, CLOCN, ixRow-1, CLOCN));
                            ixStackRangeBegin = ixRow;
                        }
                        else
                            ixStackRangeBegin = ixRow;

                        sPrevLocation = sCurrentLocation;
                    }

				}//each test

                int ixRow2 = s_ixRow1stArrester + ixCount;

                sCurrentLocation = oGrid[ixRow2, CLOCN].Text;

                if (sCurrentLocation != sPrevLocation)
                {
                    if (ixRow2 - ixStackRangeBegin > 2)
                    {
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixStackRangeBegin, CLOCN, ixRow2-1, CLOCN));
                    }
                }

                // Test mode texts vary in length, so that column is resized to its content after
                // all rows are filled.
                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CMODE));

                // Create Selection Group to keep the Stack in proper configuration
                CreateRowSelectionGroups();
			}//if there are tests
		}//ResyncGridToModel()

        /// <summary>
        /// Adds one grid row to the stack of its location, creating the stack on first use. The
        /// stack height comes from the model's nameplate stack for that location, not from the
        /// number of rows; if that nameplate stack is null or empty the row is not recorded and so
        /// gets no selection group.
        /// </summary>
        private void AddArresterToStack(string sLocation, int iStackOrder, int iGridRow, SurgeArresterTest oSurgeArresterTest)
        {
            ArresterStack oStack = null;

            // Check for Location already in stack list
            foreach(ArresterStack oArrStk in this.m_cArresterStack)
            {
                if (oArrStk.m_sLocation == sLocation)
                {
                    oStack = oArrStk;
                    break;
                }
            }

            // Not already it stack list
            if (oStack == null)
            {
                // Make sure we have a valid nameplate stacklist
                List<ArresterNameplate> cNameplateStack = m_oModel.GetArresterStackByPhase(
                                                              m_oModel.CurrentDtaSession,
                                                              sLocation);

                if ((cNameplateStack == null) || (cNameplateStack.Count == 0))
                    return;

                oStack = new ArresterStack();
                oStack.m_sLocation = sLocation;
                oStack.m_iNameplateStackHeight = cNameplateStack.Count;

                this.m_cArresterStack.Add(oStack);
            }

            // Handle circuit mapping...
            // now assign circuit description based on circuit mode setting...
            ECircuitDescription eCircuit = ECircuitDescription.Uninitialized;
            // Stores the circuit for the current instrument configuration only; an unlisted
            // configuration leaves Uninitialized.
            switch (DTAInstrument.InstrumentConfiguration)
            {
                case EHVMode.StarPoint:
                    eCircuit = oSurgeArresterTest.M4CircuitDescription;
                    break;

                case EHVMode.DualM7:
                    eCircuit = oSurgeArresterTest.DualM7CircuitDescription;
                    break;

                case EHVMode.SingleM7:
                    eCircuit = oSurgeArresterTest.SingleM7CircuitDescription;
                    break;

                default:
                    break;
            }

            StackMember oStackMember = new StackMember();
            oStackMember.m_iGridRow = iGridRow;
            oStackMember.m_iStackOrder  = iStackOrder;
            oStackMember.m_eCircuit = eCircuit;

            oStack.m_cStackMembers.Add(oStackMember);
        }

		 /// <summary>
		 /// Rows 0, 1 and 2, one per index below s_ixRow1stArrester.
		 /// </summary>
		 private void AddHeadersToSkipRows(List<int> cRowsToSkip)
        {
            for (int ixHeader = 0; ixHeader < s_ixRow1stArrester; ixHeader++)
            {
                cRowsToSkip.Add(ixHeader);
            }
        }

        #endregion ResyncGridToModel

		/// <summary>
		/// Receives edits and button commands from bound cells, keyed by the data member name. Only
		/// some cases mark the model changed; NotifyModelChanged is called with the result in every
		/// case, and scrolling happens only after a successful add.
		/// </summary>
		public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixCol,
			object oDataSource, string sDataMember, object oTag,
			object oNewValue, object oOldValue)
		{
			bool bModelChanged = false;
			bool bScrollToRow = false;
			int ixScrollRow = -1;

			switch (sDataMember)
			{
				case "ADD":
					// Adding needs at least one arrester in the apparatus; otherwise a message is
					// shown and nothing is notified.
					if (m_oModel.CurrentSessionApparatus.Arresters.Count == 0)
					{
						MessageBox.Show(SR.TestPlanArrest_NoArrestersDefined, SR.ArresterDlg_AddSurgeArresterTitle);
						return;
					}
					else
					{
						List<SurgeArresterTest> cAdded = new List<SurgeArresterTest>();
						if (AddSurgeArresterTest(cAdded))
						{
							// The dialog can add several tests for one stack; the view scrolls to
							// the row of the first one added, found after the list has been
							// sorted.
							ixScrollRow = FindSurgeArresterTestRow(cAdded[0]);  // Make sure we pass the first new one...
							bModelChanged = true;
							bScrollToRow = true;
						}
					}
					break;

				case "DROP":
                    GroupEndRowNumber(ixRow);

                    // The row is highlighted before the confirmation so the user sees which test
                    // will be removed.
                    HighlightRow(this.grid1, ixRow);

                    if (DialogResult.Yes == MessageBox.Show(SR.TestPlanArrest_ConfirmDelete, "", MessageBoxButtons.YesNo))
                    {
						ObsaroTestAssistant.UI.DtaDispatcher.Model.DeleteSurgeArresterTest(this.m_cTestAtGridRow[ixRow]);
					}
					// Set whether or not the user confirms, so the grid is resynced after either
					// answer.
					bModelChanged = true;
					break;

				case "RequestedTestkV":
                    // Writes the new voltage straight to the test without marking the model
                    // changed.
                    this.m_cTestAtGridRow[ixRow].RequestedTestkV = (double)oNewValue;
					break;

				case "M4CircuitDescription":
				case "SingleM7CircuitDescription":
				case "DualM7CircuitDescription":
					{
						// Only a real change of circuit triggers a model update; reselecting the
						// same value does nothing.
						bModelChanged = ((ECircuitDescription)oNewValue != (ECircuitDescription)oOldValue);
					}
					break;
			}

			this.NotifyModelChanged(bModelChanged);

			if (bModelChanged && bScrollToRow)
			{
				ClearRowSelections(oSrcGrid);
				this.ScrollGridAndFocus(oSrcGrid, ixScrollRow, RDATA);
			}
    	}

		private int GroupEndRowNumber(int iFirstRow)
		{
            return 1;
		}

			/// <summary>
			/// Add new Arrester if there are Arresters to add, and all arresters are not already in test list.
			/// </summary>
			/// <returns>True if a surge arrester test was added, false if not</returns>
		private bool AddSurgeArresterTest(List<SurgeArresterTest> cAddedTests)
		{ 
            bool bAdded = false;

			int index = grid1.SelectedRow;

			// Just ignore selced row if it is outside thr tests range.
			string sPreSelectPhase = string.Empty;
			// Header rows are below RDATA, so a selected header or no selection leaves the
			// preselected phase empty.
			if (this.grid1.SelectedRow >= RDATA)
			{
				SurgeArresterTest oTest = this.m_cTestAtGridRow[index];

				if (oTest != null)
				{
					Arrester oArr = this.m_oModel.FindArresterInCurrentSessionByID(oTest.ArresterId);

					if (oArr != null)
						sPreSelectPhase = oArr.Location;
				}
			}

			using (ArresterStackDialog oDlg = new SelectArresterStackTestPanelDialog(this.m_oModel))
			{
				oDlg.InitialPhase = sPreSelectPhase;
				oDlg.SetCommentLabel(SR.TestPlanArrest_SelectPhaseToAdd);

				if (oDlg.ShowDialog() == DialogResult.OK)
				{
					bAdded = AddStackedArresterTests(oDlg.Phase, cAddedTests);
				}
			}

			return bAdded;
		}
			
		/// <summary>
		/// Works in two passes over the location's nameplate stack. The first pass finds whether
		/// any existing test there already has a StarPoint circuit set and whether any arrester
		/// still lacks a test. If none lacks one, a message is shown and false is returned. The
		/// second pass creates the missing tests and, when no circuit was set, assigns circuits to
		/// every arrester of the stack by stack order.
		/// </summary>
		private bool AddStackedArresterTests(string sPhase, List<SurgeArresterTest> cAddedTests)
		{
			List<ArresterNameplate> cArrNameplates = this.m_oModel.GetArresterStackByPhase(this.m_oModel.CurrentDtaSession, sPhase);

            bool bStackAssigned = false;
            bool bTestAdded     = false;

            // Determine if any test rows are already using a 
            // circuit description for this location
            foreach (ArresterNameplate oANP in cArrNameplates)
            {
                // Only the M4 circuit is checked to decide whether the stack already has circuits.
                SurgeArresterTest oSAT = this.ArresterInTestList(oANP);

                if ((oSAT != null) && (oSAT.M4CircuitDescription != ECircuitDescription.Uninitialized))
                {
                    bStackAssigned = true;
                }

                if (oSAT == null)
                {
                    bTestAdded = true;
                }
            }

            if (!bTestAdded)
            { 
                MessageBox.Show(string.Format(SR.TestPlanArrest_NoTestRowsAdded, sPhase), SR.ArresterDlg_AddSurgeArresterTitle);
                return false;
            }

			foreach (ArresterNameplate oArrNameplate in cArrNameplates)
			{
				SurgeArresterTest oNewTest = ArresterInTestList(oArrNameplate);
				if (oNewTest == null)
				{
					oNewTest = ObsaroTestAssistant.UI.DtaDispatcher.Model.AddSurgeArresterTest();

					oNewTest.ArresterId = oArrNameplate.Id;
					// double.MinValue is the no-value marker that the history checks and voltage
					// validation test against.
					oNewTest.mA = double.MinValue;
                    oNewTest.Watts = double.MinValue;
					oNewTest.SerialNumber = oArrNameplate.SerialNumber;
					// The requested voltage starts at the nameplate test voltage, which
					// ValidateVoltage accepts even when it exceeds the rating.
					oNewTest.RequestedTestkV = oArrNameplate.TestkV;
                    oNewTest.M4CircuitDescription = ECircuitDescription.Uninitialized;
                    oNewTest.SingleM7CircuitDescription = ECircuitDescription.Uninitialized;
                    oNewTest.DualM7CircuitDescription = ECircuitDescription.Uninitialized;
					cAddedTests.Add(oNewTest);
				}

                Arrester oArr = m_oModel.FindArresterInCurrentSessionByID(oArrNameplate.Id);

                if (!bStackAssigned)
                {
                    // none assigned - assign them all in order by stack location
                    int iStackHeight = cArrNameplates.Count;

                    // Assign arrester circuits
                    ECircuitDescription [] oStarPointStack  = CircuitFactory.GetSurgeArresterCircuitsForStack(EHVMode.StarPoint, iStackHeight);
                    // The arrays are built for the whole stack height so an arrester's stack order
                    // picks its circuit; with height 3, stack order 2 takes element 1 of each
                    // array.
                    ECircuitDescription [] oSingleM7Stack   = CircuitFactory.GetSurgeArresterCircuitsForStack(EHVMode.SingleM7, iStackHeight);
                    ECircuitDescription [] oDualM7Stack     = CircuitFactory.GetSurgeArresterCircuitsForStack(EHVMode.DualM7, iStackHeight);

                    // Stack orders outside 1 to height cannot index the arrays, so those tests are
                    // reset to Uninitialized instead, and ValidateTestMode later rejects them.
                    if (oArr.StackOrder > 0 && oArr.StackOrder <= iStackHeight)
                    {
                        oNewTest.M4CircuitDescription       = oStarPointStack[oArr.StackOrder-1];
                        oNewTest.SingleM7CircuitDescription = oSingleM7Stack[oArr.StackOrder-1];
                        oNewTest.DualM7CircuitDescription   = oDualM7Stack[oArr.StackOrder-1];
                    }
                    else
                    {
                        oNewTest.M4CircuitDescription       = ECircuitDescription.Uninitialized;
                        oNewTest.SingleM7CircuitDescription = ECircuitDescription.Uninitialized;
                        oNewTest.DualM7CircuitDescription   = ECircuitDescription.Uninitialized;
                    }
                }
            }//each arrester

            // Sorting the model list changes the row order, so callers locate new rows afterwards
            // rather than assuming they are at the end.
            m_oModel.SortSurgeArresterTests(m_oModel.CurrentSessionApparatus);

			return true;
		}

		/// <summary>
		/// Linear search by arrester id; returns the first matching test or null.
		/// </summary>
		private SurgeArresterTest ArresterInTestList(ArresterNameplate oANP)
		{
			foreach (SurgeArresterTest oTest in this.m_oModel.CurrentSessionApparatus.SurgeArresterTests)
			{
				if (oTest.ArresterId == oANP.Id)
					return oTest;
			}

			return null;
		}

		/// <summary>
		/// The grid row is determined by comparing the arrester of oTest with the arresters
		/// of the session's surge arrester tests.
		/// </summary>
		/// <param name="oTest"></param>
			/// <returns></returns>
			private int FindSurgeArresterTestRow(SurgeArresterTest oTest)
			{
				// Counts from RDATA in list order, so the third test in the list maps to row 5.
				// With no match the result is one row past the last test.
				int ixRow = RDATA;

				foreach (SurgeArresterTest oSAtest in m_oModel.CurrentSessionApparatus.SurgeArresterTests)
				{
					if (oSAtest.ArresterId == oTest.ArresterId)
					{
						return ixRow;
					}

					ixRow++;
				}
				return ixRow;
			}

			/// <summary>
			/// Runs the checks in a fixed order and stops at the first category that fails, so the
			/// user sees one kind of error message at a time.
			/// </summary>
			private bool ValidateRows()
        {
            if (this.grid1.SelectedRows.Count == 0)
            {
                MessageBox.Show(Form.ActiveForm, SR.F2Dialog_GimmeData, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.SetRunButtonEnabled(this.grid1);

                // Nothing, just return
                return false;
            }

			if (!ValidateLocations())			return false;
			if (!ValidateStackOrder())			return false;
			if (!ValidateVoltage())				return false;
			if (!ValidateTestMode())			return false;

            return true;
        }
            private bool ValidateLocations()
			{
				bool bValid = true;

				List<int> cInvalidIndicies = new List<int>();

				foreach (int iGridRow in this.grid1.SelectedRows)
				{
					int iPhaseIndex = iGridRow - RDATA;
					DtaSession oSession = m_oModel.CurrentDtaSession;
					// The grid row minus RDATA is used as the list index, which holds because the
					// grid lists tests in model order from row 3.
					SurgeArresterTest oTest = m_oModel.CurrentSessionApparatus.SurgeArresterTests[iPhaseIndex];

					if (oTest.ArresterId == Guid.Empty)
					{ 
						bValid = false;
						cInvalidIndicies.Add(iGridRow);
					}
				}

				if (!bValid)
				{
					string sMessage = String.Empty;

					if (cInvalidIndicies.Count == 1)
					{
						sMessage = String.Format(SR.TestPlanArrest_OneInvalid, (cInvalidIndicies[0] - RDATA) + 1);
					}
					else if (cInvalidIndicies.Count > 1)
					{
						StringBuilder sb = new StringBuilder();
					
						foreach (int iInvalidIndex in cInvalidIndicies)
							sb.Append((iInvalidIndex - RDATA) + 1).Append(", ");
					
						// Drops the trailing comma and space left by the loop, so rows 3 and 5
						// read "1, 3".
						sb.Length -= 2;

						sMessage = String.Format(SR.TestPlanArrest_MultipleInvalid, sb.ToString());
					}
				
					MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK,  MessageBoxIcon.Hand );
				}
			
				return bValid;
			}

			/// <summary>
			/// A stack order of 0 counts as unset and blocks the run; the arrester is looked up by
			/// the test's id.
			/// </summary>
			private bool ValidateStackOrder()
			{
				bool bValid = true;

				List<int> cInvalidIndicies = new List<int>();

				foreach (int iGridRow in this.grid1.SelectedRows)
				{
                    SurgeArresterTest oTest = m_oModel.CurrentSessionApparatus.SurgeArresterTests[iGridRow - RDATA];
                    Arrester oArrester = m_oModel.FindArresterInCurrentSessionByID(oTest.ArresterId);

                    if (oArrester.StackOrder == 0)
                    {
                        bValid = false;
                        cInvalidIndicies.Add(iGridRow);
                    }
				}

				if (!bValid)
				{
					string sMessage = String.Empty;

					if (cInvalidIndicies.Count == 1)
					{
						sMessage = String.Format(SR.TestPlanArrestSO_OneInvalid, (cInvalidIndicies[0] - RDATA) + 1);
					}
					else if (cInvalidIndicies.Count > 1)
					{
						StringBuilder sb = new StringBuilder();
					
						foreach (int iInvalidIndex in cInvalidIndicies)
							sb.Append((iInvalidIndex - RDATA) + 1).Append(", ");
					
						sb.Length -= 2;

						sMessage = String.Format(SR.TestPlanArrestSO_MultipleInvalid, sb.ToString());
					}
				
					MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK,  MessageBoxIcon.Hand );
				}
			
				return bValid;
			}

			/// <summary>
			/// Collects two separate lists: tests with no requested voltage (MinValue or 0) and
			/// tests whose requested voltage differs from the nameplate test voltage and is above
			/// the rated voltage. Example with test 10 kV and rated 12 kV: 10 and 11 pass, 13
			/// fails. Both lists are reported in one message.
			/// </summary>
			private bool ValidateVoltage()
			{
				bool bValid = true;
				List<int> cInvalidRatedVoltages = new List<int>();
				List<int> cInvalidTestedVoltages = new List<int>();

				string sMessage = String.Empty;
				//overall test voltage must be greater than zero.
	
				foreach (int iGridRow in this.grid1.SelectedRows)
				{
					// iPhase is the zero-based list index; the row numbers reported are iPhase +
					// 1, the display line numbers.
					int iPhase = iGridRow - RDATA;
					SurgeArresterTest oTest = m_oModel.CurrentSessionApparatus.SurgeArresterTests[iPhase];

					if (oTest.RequestedTestkV == double.MinValue || oTest.RequestedTestkV == 0.0)
					{ 
						bValid = false;
						cInvalidRatedVoltages.Add(iPhase + 1);
					}

					ArresterNameplate oANP = m_oModel.GetNameplateArrester(oTest.ArresterId);

					if (oANP != null && oTest.RequestedTestkV != oANP.TestkV && oTest.RequestedTestkV > oANP.RatedkV)
					{
						bValid = false;
						cInvalidTestedVoltages.Add(iPhase + 1);
					}
				}

				//Warning message
				if (!bValid)
				{
					StringBuilder sb = new StringBuilder();

					sb.Append(SR.TestPlan_ProblemsFound).Append("\n");

					if (cInvalidRatedVoltages.Count > 0)
					{
						sb.Append(SR.TestPlanOverall_NokV).Append("\n\n");
						sb.Append(MessageFormatter.PleaseCorrectRows(cInvalidRatedVoltages)).Append("\n\n");
					}

					if (cInvalidTestedVoltages.Count > 0)
					{
						sb.Append(SR.AppArrester_TestVoltageExceedsRating).Append("\n\n");
						sb.Append(MessageFormatter.PleaseCorrectRows(cInvalidTestedVoltages)).Append("\n\n");
					}

					MessageBox.Show(sb.ToString(), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);

				}
			
				return bValid;
			}

            /// <summary>
            /// Rejects selected tests whose circuit for the current instrument configuration is
            /// still Uninitialized.
            /// </summary>
            private bool ValidateTestMode()
            {
                bool bValid = true;

                List<int> cInvalidIndicies = new List<int>();

                foreach (int iGridRow in this.grid1.SelectedRows)
                {
                    if (m_oModel.CurrentSessionApparatus.SurgeArresterTests[iGridRow - RDATA].GetCircuitDescription(ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration) == ECircuitDescription.Uninitialized)
                    {
                        bValid = false;
                        cInvalidIndicies.Add(iGridRow);
                    }
                }

                if (!bValid)
                {
                    string sMessage = String.Empty;

                    if (cInvalidIndicies.Count == 1)
                    {
                        sMessage = String.Format(SR.TestPlanOverall_OneInvalidTestMode, (cInvalidIndicies[0] - RDATA) + 1);
                    }
                    else if (cInvalidIndicies.Count > 1)
                    {
                        StringBuilder sb = new StringBuilder();

                        foreach (int iInvalidIndex in cInvalidIndicies)
                            sb.Append((iInvalidIndex - RDATA) + 1).Append(", ");

                        sb.Length -= 2;

                        sMessage = String.Format(SR.TestPlanOverall_MultipleInvalidTestMode, sb.ToString());
                    }

                    MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }

                return bValid;
            }

        #region Selection Scrubbing
        /// <summary>
        /// Rebuilds m_cGroups from the stacks. Each default group of stack positions, as given by
        /// DefineDefaultStackGrouping, is mapped to its member rows. Members whose circuit equals
        /// the default circuit for their position stay together in one group, and each member with
        /// a different circuit gets a group of its own. Example: DualM7 height 4 gives one default
        /// group {1,2,3,4}; if position 3 has another circuit, the groups become {row of 3} and
        /// {rows of 1, 2, 4}.
        /// </summary>
        private void CreateRowSelectionGroups()
        {
            ECircuitDescription[] oCircuits;

            m_cGroups.Clear();

            foreach (ArresterStack oStack in m_cArresterStack)
            {
                // The default circuits depend on both the instrument configuration and the
                // nameplate height, so the same stack can group differently after the
                // configuration changes.
                oCircuits = CircuitFactory.GetSurgeArresterCircuitsForStack(DTAInstrument.InstrumentConfiguration, oStack.m_iNameplateStackHeight);

                foreach (List<int> iDefaultGroup in DefineDefaultStackGrouping(oStack.m_iNameplateStackHeight))
                {
                    List<StackMember> cMembers = this.GetMembers(iDefaultGroup, oStack.m_cStackMembers);

                    // Default groups with no rows in the grid, for example positions without a
                    // test, add nothing.
                    if (cMembers.Count == 0)
                        continue;

                    // Go thru the nameplate 
                    List<int> cActualGrouping = new List<int>();
                    for (int ixMember = 0; ixMember < cMembers.Count; ixMember++)
                    {
                        if (cMembers[ixMember].m_eCircuit == oCircuits[cMembers[ixMember].m_iStackOrder - 1])
                        {
                            cActualGrouping.Add(cMembers[ixMember].m_iGridRow);
                        }
                        else
                        {
                            // Create group for non-matching rows
                            List<int> cSingleRowGrouping = new List<int>();
                            cSingleRowGrouping.Add(cMembers[ixMember].m_iGridRow);

							this.m_cGroups.Add(cSingleRowGrouping);
                        }

                    }

                    // Put in any grouping of the remaining matching rows
					if (cActualGrouping.Count > 0)
                        this.m_cGroups.Add(cActualGrouping);
                }
            }
        }

        /// <summary>
        /// Collects members whose stack order is in the group and sorts them by stack order;
        /// List.Sort is not stable, so members sharing a stack order may come out in either order.
        /// </summary>
        private List<StackMember> GetMembers(List<int> cGroup, List<StackMember> cStackMembers)
        {
            List<StackMember> cMembers = new List<StackMember>();

            foreach (int iIdx in cGroup)
            {
                foreach (StackMember oMember in cStackMembers)
                {
                    if (oMember.m_iStackOrder == iIdx)
                    {
                        cMembers.Add(oMember);
                    }
                }
            }

            cMembers.Sort(this.StackMemberSorter);

            return cMembers;
        }

        /// <summary>
        /// Returns the index of the first group containing the grid row, or -1 when the row is in
        /// no group.
        /// </summary>
        private int FindGrouping(int iIdx)
        {
			for (int ixGrp = 0; ixGrp < this.m_cGroups.Count; ixGrp++)
			{
				if (m_cGroups[ixGrp].Contains(iIdx))
				{
					return ixGrp;					
				}
			}
						
            return -1;
        }

        private int StackMemberSorter(StackMember oMember1, StackMember oMember2)
        {
            if (oMember1.m_iStackOrder < oMember2.m_iStackOrder)
                return -1;

            if (oMember1.m_iStackOrder > oMember2.m_iStackOrder)
                return 1;

            return 0;
        }

        /// <summary>
        /// Returns the default groups of stack positions for the current instrument configuration
        /// and a height from 1 to 10; any other height or configuration gives an empty list, so
        /// such stacks get no selection groups. StarPoint and SingleM7 differ only on odd heights:
        /// for height 5 StarPoint gives {1,2},{3},{4,5} and SingleM7 gives {1},{2,3},{4,5}.
        /// </summary>
        private List<List<int>> DefineDefaultStackGrouping(int iStackHeight)
        {
            List<List<int>> oArrendas = new List<List<int>>();

            switch (DTAInstrument.InstrumentConfiguration)
            {
                case EHVMode.StarPoint:
                    switch (iStackHeight)
                    {
                        case 1:
                            oArrendas.Add(new List<int> { 1 });
                            break;

                        case 2:
                            oArrendas.Add(new List<int> { 1, 2 });
                            break;

                        case 3:
                            oArrendas.Add(new List<int> { 1 });
                            oArrendas.Add(new List<int> { 2, 3 });
                            break;

                        case 4:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4 });
                            break;

                        case 5:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3 });
                            oArrendas.Add(new List<int> { 4, 5 });
                            break;

                        case 6:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4 });
                            oArrendas.Add(new List<int> { 5, 6 });
                            break;

                        case 7:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3 });
                            oArrendas.Add(new List<int> { 4, 5 });
                            oArrendas.Add(new List<int> { 6, 7 });
                            break;

                        case 8:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4 });
                            oArrendas.Add(new List<int> { 5, 6 });
                            oArrendas.Add(new List<int> { 7, 8 });
                            break;

                        case 9:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3 });
                            oArrendas.Add(new List<int> { 4, 5 });
                            oArrendas.Add(new List<int> { 6, 7 });
                            oArrendas.Add(new List<int> { 8, 9 });
                            break;

                        case 10:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4 });
                            oArrendas.Add(new List<int> { 5, 6 });
                            oArrendas.Add(new List<int> { 7, 8 });
                            oArrendas.Add(new List<int> { 9, 10 });
                            break;
                    }
                    break;

                case EHVMode.SingleM7:
                    switch (iStackHeight)
                    {
                        case 1:
                            oArrendas.Add(new List<int> { 1 });
                            break;

                        case 2:
                            oArrendas.Add(new List<int> { 1, 2 });
                            break;

                        case 3:
                            oArrendas.Add(new List<int> { 1 });
                            oArrendas.Add(new List<int> { 2, 3 });
                            break;

                        case 4:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4 });
                            break;

                        case 5:
                            oArrendas.Add(new List<int> { 1 });
                            oArrendas.Add(new List<int> { 2, 3 });
                            oArrendas.Add(new List<int> { 4, 5 });
                            break;

                        case 6:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4 });
                            oArrendas.Add(new List<int> { 5, 6 });
                            break;

                        case 7:
                            oArrendas.Add(new List<int> { 1 });
                            oArrendas.Add(new List<int> { 2, 3 });
                            oArrendas.Add(new List<int> { 4, 5 });
                            oArrendas.Add(new List<int> { 6, 7 });
                            break;

                        case 8:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4 });
                            oArrendas.Add(new List<int> { 5, 6 });
                            oArrendas.Add(new List<int> { 7, 8 });
                            break;

                        case 9:
                            oArrendas.Add(new List<int> { 1 });
                            oArrendas.Add(new List<int> { 2, 3 });
                            oArrendas.Add(new List<int> { 4, 5 });
                            oArrendas.Add(new List<int> { 6, 7 });
                            oArrendas.Add(new List<int> { 8, 9 });
                            break;

                        case 10:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4 });
                            oArrendas.Add(new List<int> { 5, 6 });
                            oArrendas.Add(new List<int> { 7, 8 });
                            oArrendas.Add(new List<int> { 9, 10 });
                            break;
                    }
                    break;

                // DualM7 allows groups of up to four positions, so a height of 8 gives two groups
                // of four.
                case EHVMode.DualM7:
                    switch (iStackHeight)
                    {
                        case 1:
                            oArrendas.Add(new List<int> { 1 });
                            break;

                        case 2:
                            oArrendas.Add(new List<int> { 1, 2 });
                            break;

                        case 3:
                            oArrendas.Add(new List<int> { 1, 2, 3 });
                            break;

                        case 4:
                            oArrendas.Add(new List<int> { 1, 2, 3, 4 });
                            break;

                        case 5:
                            oArrendas.Add(new List<int> { 1 });
                            oArrendas.Add(new List<int> { 2, 3, 4, 5 });
                            break;

                        case 6:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4, 5, 6 });
                            break;

                        case 7:
                            oArrendas.Add(new List<int> { 1, 2, 3 });
                            oArrendas.Add(new List<int> { 4, 5, 6, 7 });
                            break;

                        case 8:
                            oArrendas.Add(new List<int> { 1, 2, 3, 4 });
                            oArrendas.Add(new List<int> { 5, 6, 7, 8 });
                            break;

                        case 9:
                            oArrendas.Add(new List<int> { 1 });
                            oArrendas.Add(new List<int> { 2, 3, 4, 5 });
                            oArrendas.Add(new List<int> { 6, 7, 8, 9 });
                            break;

                        case 10:
                            oArrendas.Add(new List<int> { 1, 2 });
                            oArrendas.Add(new List<int> { 3, 4, 5, 6 });
                            oArrendas.Add(new List<int> { 7, 8, 9, 10 });
                            break;
                    }
                    break;

            }

            return oArrendas;
        }
        #endregion

        #region KB support
		/// <summary>
		/// Builds the expert-system input as text: language and line count variables, then an Input
		/// marker and one tab-separated record per test. Tests with an empty arrester id or without
		/// a nameplate or arrester are skipped, while the line count still includes them.
		/// </summary>
		private string KbGetInputData()
		{
			StringBuilder builder;
			List<SurgeArresterTest> cTestList;
			SurgeArresterTest oTest;
			ArresterNameplate oANP;
			Arrester oArr;

			// The history is built lazily here so it exists before any test record reads it.
			if (m_cArresterHistory == null)
			{
				this.KbBuildHistory();
			}

			cTestList = m_oModel.CurrentSessionApparatus.SurgeArresterTests;

			builder = new StringBuilder();

			KbInputHelper.AddKbVariable(builder, "[language]", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
			KbInputHelper.AddKbVariable(builder, "[lines]", cTestList.Count);
			builder.Append("[Input]\t");

			for (int ixTest = 0; ixTest < cTestList.Count; ixTest++)
			{
				oTest = cTestList[ixTest];
                if (oTest.ArresterId == System.Guid.Empty)
                    continue;

				oANP = m_oModel.GetNameplateArrester(oTest.ArresterId);
                oArr = m_oModel.FindArresterInCurrentSessionByID(oTest.ArresterId);
                if (oANP == null || oArr == null)
                    continue;
				SurgeArresterInfo oInfo = SurgeArresterTable.GetSurgeArresterLimits(ManufacturerTable.MfrCode(oANP.Mfr),
																						 oANP.Type,
																						 oANP.OverallCatalog,
																						 oANP.UnitCatalog,
																						 oANP.MiscData,
                                                                                         oArr.StackOrder);

				String sKey = ArresterHistoryDictionary.MakeKey(oANP);

				// The record starts with ixTest + 1, the same number used as the key of
				// m_cTestAtLineNumber, so output lines can be mapped back to tests.
				KbInputHelper.AddTabbedValues(builder,
											  ixTest + 1,
											  m_oModel.FindArresterLocation(oTest.ArresterId),
											  oANP.OverallCatalog,
											  oANP.UnitCatalog,
                                              oArr.StackOrder,
											  oANP.Mfr,
											  (oInfo != null),
                                              Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription),oTest.GetCircuitDescription(DTAInstrument.InstrumentConfiguration)));

				// Without limits two null placeholders are written, so every record keeps the same
				// number of fields.
				if (oInfo == null)
				{
					KbInputHelper.AddTabbedNullNumbers(builder, 2);
				}
				else
				{
					KbInputHelper.AddTabbedValues(builder,
												  KbInputHelper.AsKbInput(oInfo.WattsLo),
												  KbInputHelper.AsKbInput(oInfo.WattsHi));
				}

                KbInputHelper.AddTabbedValues(builder,
											  oTest.mA,
											  oTest.Watts);

				// Values default to double.MinValue; previous values are read only when initial
				// values exist for the serial number.
				double WattsInit = double.MinValue;
				double WattsPrev = double.MinValue;
				double mA_Init = double.MinValue;
				double mA_Prev = double.MinValue;

				if (m_cArresterHistory.HasInitial(sKey))
				{
					mA_Init = m_cArresterHistory[sKey].mA_Init;
					WattsInit = m_cArresterHistory[sKey].WattsInit;

					if (m_cArresterHistory.HasPrevious(sKey))
					{
						mA_Prev = m_cArresterHistory[sKey].mA_Prev;
						WattsPrev = m_cArresterHistory[sKey].WattsPrev;
					}
				}

				KbInputHelper.AddTabbedValuesNZ(builder, mA_Init, WattsInit, mA_Prev, WattsPrev);
			}

		   builder.AppendLine();

		   return builder.ToString();
		}

		/// <summary>
		/// Empty or whitespace output clears the readout window and returns. Otherwise each parsed
		/// line updates the rating and message of its test; a tester rating of technician's choice
		/// marks that line as ignored in the display.
		/// </summary>
		private void KbUpdateRatings(string sKbOutput)
		{
			if (string.IsNullOrWhiteSpace(sKbOutput))
			{
				this.DtaDispatcher.KbReadoutsForm.Clear();
				return;
			}

			List<KbOutputInfo> cKbOutputList = KbOutputInfo.CrackStandardOutput(sKbOutput);

			foreach (KbOutputInfo oInfo in cKbOutputList)
			{
				// The indexer throws if a line number is not in the dictionary, so output line
				// numbers must match those written by KbGetInputData.
				SurgeArresterTest oTest = m_cTestAtLineNumber[oInfo.LineNumber];   

				oTest.ExpertSystemRating = oInfo.Rating;
				oTest.ExpertSystemMessage = oInfo.Message;

				//if the testers rating is "technician's choice", then technician's choice overrides the PELMETRA rating/message
				if (oTest.TesterRating == ETestRatings.TechnicianChoice)
				{
					oInfo.Ignore = true;
				}
			}

			//Update the KB display
			this.DtaDispatcher.KbReadoutsForm.AddAllEntries(cKbOutputList, false);

			// This is to prevent thr report building from going into KbRun() again
			KbRunner.Enabled = false;

			// We need to make sure anythiung selected is preserved and call SelectRow() after NotifyModelChanged().
			List<int> cSelectedRows = null;
			// Selection is read before the model change notice because the resync clears row
			// selections.
			cSelectedRows = this.grid1.SelectedRows;

			this.NotifyModelChanged(true);
       
			for (int i = 0; i < cSelectedRows.Count; i++ )
			{
				this.grid1.SelectRow(cSelectedRows[i]);
			}
			// Re-enabled only after the rows are reselected, so any expert-system run triggered by
			// the notice is skipped.
			KbRunner.Enabled = true;
		}

        /// <summary>
        /// Fills the history from sessions whose index is above the current one, walking from the
        /// highest index down; for each serial number the first test seen creates the entry and
        /// later ones update it.
        /// </summary>
        private void KbBuildHistory()
        {
			m_cArresterHistory = new ArresterHistoryDictionary();

			for (int ixSession = m_oModel.DtaSession.Count - 1; ixSession > m_oModel.CurrentDtaSessionIndex;ixSession--)
			{
				List<SurgeArresterTest> cList = m_oModel.DtaSession[ixSession].Apparatus.SurgeArresterTests;

				if (cList != null)
				{
					foreach (SurgeArresterTest oTest in cList)
					{
						this.m_cArresterHistory.Add(this.m_oModel, oTest);
					}
				}
			}
        }
        #endregion KB support

        #region Grid setup
        /// <summary>
        /// Hides row 0 and column 0, freezes the two header rows, places the add button in header
        /// row 2 and sets up the rating and note columns, all inside one update block; selection
        /// handlers are attached after EndUpdate.
        /// </summary>
        private void InitializeGrid()
        {
            this.grid1.BeginUpdate();

            this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
            this.grid1.UseNewLayoutApproach = true;
            this.grid1.Rows.FrozenCount = RHDR2;

            this.BuildAddaRowButton(RHDR2, CNUMB, CADDBUTTON, this.grid1, SR.TestPlan_AddTest, new string[] { "ADD" });

            this.grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            this.grid1.HeaderRowCount = RHDR2;
            this.grid1.MarkerColumn = 1;
            this.grid1.DropDownRowCount = 40;

            this.ConfigureRatingsColumns(this.grid1, RHDR2, CESYS, true);
            this.ConfigureInlineNotesCells(this.grid1, CNOTES);

            this.grid1.EndUpdate(false);

            this.grid1.SelectionChanging += new GridSelectionChangingEventHandler(this.grid_SelectionChanging);
            this.grid1.SelectionChanged += new GridSelectionChangedEventHandler(this.grid1_SelectionChanged);
        }

        private void InitializeLiterals()
        {
            this.grid1[RHDR1, CARST].Text = SR.TestPlanArrest_Arresters;
            this.grid1[RHDR1, CRSLV].Text = SR.TestPlanArrest_Results;
            this.grid1[RHDR2, CNUMB].Text = SR.TestPlanArrest_Num;
            this.grid1[RHDR2, CLOCN].Text = SR.TestPlanArrest_Location;
            this.grid1[RHDR2, CSTAK].Text = SR.TestPlanArrest_StackOrder;
            this.grid1[RHDR2, CMFGR].Text = SR.TestPlanArrest_Manufacturer;
            this.grid1[RHDR2, CSNUM].Text = SR.TestPlanArrest_SerialNumber;
            this.grid1[RHDR2, CRATV].Text = SR.TestPlanArrest_RatedV;
            this.grid1[RHDR2, CMODE].Text = SR.TestPlanArrest_TestMode;
            this.grid1[RHDR2, CTSTV].Text = SR.Common_TestkV;
            this.grid1[RHDR2, CRSLV].Text = SR.TestPlanArrest_TestTV;
            this.grid1[RHDR2, CAMPS].Text = SR.TestPlanArrest_Amps;
            this.grid1[RHDR2, CWATS].Text = SR.TestPlanArrest_Watts;

            this.InitExpertSectionHeaderLiterals(RHDR1, CESYS, this.grid1, false);
            this.InitNoteHeaderLiteral(RHDR1, CNOTES, this.grid1);
        }
        #endregion

        #region private class ArresterHistoryDictionary
        /// <summary>
        /// History entries keyed by nameplate serial number; tests whose nameplate cannot be found
        /// give a null key and are not stored.
        /// </summary>
        private class ArresterHistoryDictionary : Dictionary<string, ArresterHistoryInfo>
        {
            public void Add(DataModel oModel, SurgeArresterTest oTest)
            {
				string sKey = ArresterHistoryDictionary.MakeKey(oModel.GetNameplateArrester(oTest.ArresterId));

				if (sKey != null)
				{
					if (!this.ContainsKey(sKey))
					{
						this[sKey] = new ArresterHistoryInfo(oTest);
					}
					else
					{
						this[sKey].Update(oTest);
					}
				}
            }

			public static string MakeKey(ArresterNameplate oNameplate)
			{
				if (oNameplate == null)
				{
					return null;
				}

                // There can only be one surge arrester with a given serial number.
                return oNameplate.SerialNumber;
			}

			/// <summary>
			/// True only when the key exists and at least one of its initial current and loss
			/// values is not double.MinValue.
			/// </summary>
			public bool HasInitial(string sKey)
			{
				return ((sKey != null) && (this.ContainsKey(sKey)) && ((this[sKey].mA_Init != double.MinValue) || (this[sKey].WattsInit != double.MinValue)));
			}

			public bool HasPrevious(string sKey)
			{
				return ((sKey != null) && (this.ContainsKey(sKey)) && ((this[sKey].mA_Prev != double.MinValue) || (this[sKey].WattsPrev != double.MinValue)));
			}
        }
        #endregion

        #region QuickHelp Support
        /// <summary>
        /// Starts from the base keys for "Overall", replaces the first key, and sets the fourth to
        /// the stack height of the first selected row, or to a helper-built layout string when
        /// there is no selection or the row is in no stack.
        /// </summary>
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            string[] s = base.QuickHelpKeys("Overall");
            s[0] = "SurgeArrester";
            List<int> cSelectedRows = this.grid1.SelectedRows;

            int iNameplateStackHeight = -1;
            if (cSelectedRows.Count > 0)
            {
                iNameplateStackHeight = this.GetNameplateStackHeight(this.grid1.SelectedRows[0]);
            }
            
            if(iNameplateStackHeight > 0)
            {
                s[3] = iNameplateStackHeight.ToString();
            }
            else
            {
                s[3] = SurgeArresterHelper.HelpLayoutToString(m_oModel);
            }

            return s;
        }

        /// <summary>
        /// Returns -1 for rows not in any stack, such as rows with no location or out-of-service
        /// rows.
        /// </summary>
        private int GetNameplateStackHeight(int iGridRowNum)
        {
            foreach (ArresterStack oStack in this.m_cArresterStack)
            {
                foreach (StackMember oMember in oStack.m_cStackMembers)
                {
                    if (oMember.m_iGridRow == iGridRowNum)
                    {
                        return oStack.m_iNameplateStackHeight;
                    }
                }

            }

            return -1;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on an explicit dispose, not from a
            // finalizer call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the 22-column grid: column widths, covered header cells, invisible
        /// spacer columns 10, 14 and 19, and placeholder header texts that InitializeLiterals later
        /// replaces for the cells it sets.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.bnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.SelectAll | GridCellActivateAction.ClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.DoNothing;
            this.grid1.ColCount = 22;
            this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35),
            new GridColWidth(1, 27),
            new GridColWidth(2, 26),
            new GridColWidth(3, 98),
            new GridColWidth(4, 71),
            new GridColWidth(5, 129),
            new GridColWidth(6, 103),
            new GridColWidth(7, 57),
            new GridColWidth(8, 158),
            new GridColWidth(9, 59),
            new GridColWidth(10, 4),
            new GridColWidth(11, 55),
            new GridColWidth(12, 57),
            new GridColWidth(13, 63),
            new GridColWidth(14, 4),
            new GridColWidth(15, 78),
            new GridColWidth(16, 22),
            new GridColWidth(17, 82),
            new GridColWidth(18, 26),
            new GridColWidth(19, 4),
            new GridColWidth(20, 65),
            new GridColWidth(21, 22),
            new GridColWidth(22, 22)});
            this.grid1.CoveredRanges.AddRange(new GridRangeInfo[] {
            GridRangeInfo.Cells(1, 20, 1, 21),
            GridRangeInfo.Cells(2, 20, 2, 21),
            GridRangeInfo.Cells(1, 15, 1, 18),
            GridRangeInfo.Cells(2, 17, 2, 18),
            GridRangeInfo.Cells(1, 11, 1, 13),
            GridRangeInfo.Cells(2, 15, 2, 16),
            GridRangeInfo.Cells(1, 2, 1, 9)});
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
            this.grid1.Location = new System.Drawing.Point(15, 175);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = GridRangeInfo.Col(10);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = GridRangeInfo.Col(14);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = GridRangeInfo.Cols(18, 19);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = GridRangeInfo.Col(22);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = GridRangeInfo.Cell(1, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Setup";
            gridRangeStyle7.Range = GridRangeInfo.Cell(1, 3);
            gridRangeStyle7.StyleInfo.Text = "$Setup";
            gridRangeStyle8.Range = GridRangeInfo.Cells(1, 4, 1, 7);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle8.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle8.StyleInfo.Text = "$Setup";
            gridRangeStyle9.Range = GridRangeInfo.Cell(1, 8);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle9.StyleInfo.Text = "$Inputs";
            gridRangeStyle10.Range = GridRangeInfo.Cells(1, 10, 2, 10);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle11.Range = GridRangeInfo.Cell(1, 11);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Results";
            gridRangeStyle12.Range = GridRangeInfo.Cell(1, 12);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle12.StyleInfo.Text = "$Results";
            gridRangeStyle13.Range = GridRangeInfo.Cell(1, 13);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle13.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle14.Range = GridRangeInfo.Cells(1, 14, 2, 14);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = GridRangeInfo.Cell(1, 15);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle15.StyleInfo.Text = "$Ratings";
            gridRangeStyle16.Range = GridRangeInfo.Cell(1, 17);
            gridRangeStyle16.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle16.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle17.Range = GridRangeInfo.Cells(1, 19, 2, 19);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle18.Range = GridRangeInfo.Cell(1, 20);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle18.StyleInfo.Text = "$Notes";
            gridRangeStyle19.Range = GridRangeInfo.Cell(1, 22);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle20.Range = GridRangeInfo.Row(2);
            gridRangeStyle20.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle21.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "#";
            gridRangeStyle22.Range = GridRangeInfo.Cell(2, 3);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Position";
            gridRangeStyle23.Range = GridRangeInfo.Cell(2, 4);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Stack Order";
            gridRangeStyle24.Range = GridRangeInfo.Cell(2, 5);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle25.Range = GridRangeInfo.Cell(2, 6);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Serial Number";
            gridRangeStyle26.Range = GridRangeInfo.Cell(2, 7);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Rated V [kV]";
            gridRangeStyle27.Range = GridRangeInfo.Cell(2, 8);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Test Mode";
            gridRangeStyle28.Range = GridRangeInfo.Cell(2, 9);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$V [kV]";
            gridRangeStyle29.Range = GridRangeInfo.Cell(2, 11);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle29.StyleInfo.Text = "$V [kV]";
            gridRangeStyle30.Range = GridRangeInfo.Cell(2, 12);
            gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle30.StyleInfo.Text = "$I [mA]";
            gridRangeStyle31.Range = GridRangeInfo.Cell(2, 13);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle31.StyleInfo.Text = "$Loss [W]";
            gridRangeStyle32.Range = GridRangeInfo.Cell(2, 15);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.StyleInfo.Text = "$Expert System";
            gridRangeStyle33.Range = GridRangeInfo.Cell(2, 16);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.Range = GridRangeInfo.Cell(2, 17);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.StyleInfo.Text = "$Tester";
            gridRangeStyle35.Range = GridRangeInfo.Cell(2, 20);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.Range = GridRangeInfo.Cell(2, 22);
            gridRangeStyle36.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle37.Range = GridRangeInfo.Cell(3, 2);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle37.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle37.StyleInfo.Text = "1";
            gridRangeStyle38.Range = GridRangeInfo.Cells(3, 3, 10, 3);
            gridRangeStyle38.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle39.Range = GridRangeInfo.Cells(3, 4, 10, 5);
            gridRangeStyle39.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle39.StyleInfo.CellType = "TextBox";
            gridRangeStyle40.Range = GridRangeInfo.Cell(3, 7);
            gridRangeStyle40.StyleInfo.Text = "";
            gridRangeStyle41.Range = GridRangeInfo.Cells(3, 8, 10, 8);
            gridRangeStyle41.StyleInfo.CellType = "ComboBox";
            gridRangeStyle42.Range = GridRangeInfo.Cell(4, 2);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle42.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle42.StyleInfo.Text = "2";
            gridRangeStyle43.Range = GridRangeInfo.Cell(4, 20);
            gridRangeStyle43.StyleInfo.CellValueType = null;
            gridRangeStyle44.Range = GridRangeInfo.Cell(5, 2);
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle44.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle44.StyleInfo.Text = "3";
            gridRangeStyle45.Range = GridRangeInfo.Cell(6, 2);
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle45.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle45.StyleInfo.Text = "4";
            gridRangeStyle46.Range = GridRangeInfo.Cell(7, 2);
            gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle46.StyleInfo.Text = "5";
            gridRangeStyle47.Range = GridRangeInfo.Cell(8, 2);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle47.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle47.StyleInfo.Text = "6";
            gridRangeStyle48.Range = GridRangeInfo.Cell(9, 2);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle48.StyleInfo.Text = "7";
            gridRangeStyle49.Range = GridRangeInfo.Cell(10, 2);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle49.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle49.StyleInfo.Text = "8";
            this.grid1.RangeStyles.AddRange(new GridRangeStyle[] {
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
            gridRangeStyle49});
            this.grid1.ResizeColsBehavior = ((GridResizeCellsBehavior)(((GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid)
            | GridResizeCellsBehavior.OutlineHeaders)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21),
            new GridRowHeight(2, 38)});
            this.grid1.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(1124, 310);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 3;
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
            // bnHelp
            // 
            this.bnHelp.Location = new System.Drawing.Point(863, 57);
            this.bnHelp.Name = "bnHelp";
            this.bnHelp.Size = new System.Drawing.Size(102, 59);
            this.bnHelp.TabIndex = 5;
            this.bnHelp.Text = "Help";
            this.bnHelp.UseVisualStyleBackColor = true;
            // 
            // SurgeArresterPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SurgeArresterPanel";
            this.Size = new System.Drawing.Size(1269, 522);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
