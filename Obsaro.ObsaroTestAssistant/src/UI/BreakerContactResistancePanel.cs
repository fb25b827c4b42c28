/*
 * Shows the configurable contact-resistance tests of the current session in one bound grid, runs
 * the selected tests, and turns grid edits into model changes. ResyncGridToModel rebuilds every
 * data row from the model's test list, using the test's index plus CSPEC as its grid row, and
 * records which grid row each displayed number maps to. Rows backed by the apparatus's configured
 * connections are fixed, while any rows beyond them can have their phase chosen and can be
 * deleted. CellChanged handles the add, delete and phase-choice cells, then reports the change so
 * the grid can be rebuilt. Running a test first checks the requested current on each selected row,
 * then hands the rows to ContactResistanceTestPlan.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Obsaro.UI.Grid;

using Dta = Obsaro.ObsaroTestAssistant.UI;
using ObsaroTestAssitantResources = global::Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using Obsaro.ObsaroTestAssistant.Test;

using CysaRo;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using Syncfusion.Windows.Forms.Grid;

#endregion Using directives


namespace Obsaro.ObsaroTestAssistant.UI
{

    #region class BreakerContactResistancePanel

    /// <summary>
    /// Panel for the breaker LV1 - LVN test.
    /// </summary>
    public class BreakerContactResistancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region constants that define the grid columns

        /// <summary>
        /// Column indexes of the first header row: the Setup, Results and Ratings group headings.
        /// </summary>
        protected const int CSETUP = 2;
        protected const int CRSLT = 11;
        protected const int CRATINGS = 15;

        /// <summary>
        /// Column indexes of the data rows. CADDBUTTON and CSPEC are also used as row offsets
        /// elsewhere, so changing either value changes the row arithmetic too.
        /// </summary>
        protected const int CADDBUTTON = 1;
        protected const int CNUM = 2;
        protected const int CSPEC = 3;
        protected const int CLV1 = 4;
        protected const int CLVN = 5;
        protected const int CPHASE = 6;
        protected const int CAMPS = 7;
        protected const int CBUSLEN = 8;
        protected const int CINSNUM = 9;
        protected const int CGAP1 = 10;
        protected const int CACTUALKV = 11;
        protected const int CMAMPS = 12;
        protected const int CRESISTANCE = 13;
        /// <summary>
        /// CGAP2 and CGAP3 are derived so each spacer sits just left of its section: CRATINGS 15
        /// gives 14, and CNOTES 18 gives 17.
        /// </summary>
        protected const int CGAP2 = CRATINGS - 1;
        protected const int CGAP3 = CNOTES - 1;
        protected const int CNOTES = 18;
        protected const int CDEL = 20;

        #endregion constants that define the grid columns

        #region constants that define the grid rows

        /// <summary>
        /// Two header rows. The Add button shares the second header row, so data starts at row 3.
        /// </summary>
        protected const int RHDR1 = 1;
        protected const int RHDR2 = 2;
        protected const int RADDBTN = RHDR2;
        /// <summary>
        /// RFIRST is also used as the frozen-row boundary and as the count of header rows skipped
        /// from selection.
        /// </summary>
        protected const int RFIRST = RADDBTN + 1; // RADDBTN + number of one time buttons in panel (like ADD)

        #endregion constants that define the grid rows

        /// <summary>
        /// Index is the 1-based number shown in the # column, and the value is its grid row. Slot 0
        /// and any unused slot hold -1.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// Highest display number handed out by the last resync, which equals the number of tests
        /// shown.
        /// </summary>
        private int m_iLastDisplayRowNumber;

        #region construction and destruction

        /// <summary>
        /// Override the RequiredInstrument property to define the instrument the test panel requires, for example:
        ///     ERequiredInstrument.M4300_Only
        ///     
        /// or, if more than one instrument is applicable, make a bitwise combination of the enumeration values in
        /// the ERequiredInstrument enumeration defined in Dta.cs.
        /// </summary>
        public override ERequiredInstrument RequiredInstrument
        {
            get
            {
                // This panel accepts only this one instrument mode.
                return ERequiredInstrument.M7100_AutoRamp_Only;
            }
        }


        /// <summary>
        /// Standard constructor
        /// </summary>
        public BreakerContactResistancePanel()
            : base()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Called by the program
            //
            InitializeGrid();

            // Runs after InitializeGrid, so the header texts overwrite the designer's placeholder
            // texts.
            InitializeGridLiterals();

            // Keeps the Run button state in step with the current row selection.
            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);

            // Arrange for a check on changing rows
            grid1.SelectionChanging += new GridSelectionChangingEventHandler(grid_SelectionChanging);

            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// F2 shortcut: a single-selection run dialog is opened over the same grid, using the
        /// display-to-grid mapping built by the last resync.
        /// </summary>
        public override void F2RunTest()
        {
            RunTest runTestDialog = new RunTest(grid1, ERowSelectionMode.Single, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
            DialogResult diagResult = runTestDialog.ShowDialog();
            // The dialog is disposed before its result is checked, since the result was already
            // captured.
            runTestDialog.Dispose();

            if (diagResult == DialogResult.OK)
            {
                // RunButton_Clicked never reads its arguments, so nulls are enough.
                RunButton_Clicked(null, null);
            }
        }

        #endregion construction and destruction

        #region Form level methods

        /// <summary>
        /// To be called when the panel is first painted.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The Run button state depends on whether any row is selected, so it is set once the
            // grid exists.
            SetRunButtonEnabled(grid1);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The shared layout routine sizes the single grid; InitializeGrid turned the new
            // layout approach on.
            DoNewLayoutOneGrid(grid1);
        }

        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // Only this panel's grid is wired to this handler, so the sender cast holds.
            SetRunButtonEnabled((BoundGrid)sender);
        }

        #endregion Form level methods

        #region public methods

        /// <summary>
        /// RunButton_Clicked Method
        /// </summary>
        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            // TestOldSession can stop the run before validation; this method does nothing more in
            // that case.
            if (!TestOldSession())
                return;

            if ( ValidateRows() )
            {
                // Only when validation passes is a test plan built, sequencing the selected rows
                // against the model's test list and instrument configuration.
                ContactResistanceTestPlan testSequencer = new ContactResistanceTestPlan(DtaDispatcher.Model);

                // Get a list of the grid rows selected for testing
                List<int> cSelectedRowsForTest = GetSelectedRowsForTest(grid1, CSPEC);
                if (testSequencer.TestSequencer(cSelectedRowsForTest, m_oModel.GetConfigurableContactResistanceTests(),
                    GridRowToDisplayRow(grid1, CSPEC), Test.DTAInstrument.InstrumentConfiguration))
                {
                    // All selected rows have been processed, notify the container
                    DtaDispatcher.TestCompleted();

                    // Reselect the rows which were tested
                    for (int ixRow = 0; ixRow < cSelectedRowsForTest.Count; ixRow++)
                        grid1.SelectRow(cSelectedRowsForTest[ixRow]+CSPEC);

                    // Refreshed after the rows are reselected, so the button reflects the restored
                    // selection.
                    SetRunButtonEnabled(grid1);
                }
            }
        }

        /// <summary>
        /// Resyncs to the model
        /// </summary>
        protected override void ResyncToModel()
        {
            // The model reference is refreshed first because the dispatcher may now hold a
            // different model than the one cached at construction.
            m_oModel = ObsaroTestAssistant.UI.DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true );
        }

        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Phase names used for the drop-down choices of rows the user added.
            StringCollection cPhases = Dta.SessionPreferences.GetPhaseDesignationCollection();
            // Rows 0 to RFIRST-1 are headers and must never count as selectable test rows.
            m_cRowsToSkip.Clear();
            AddHeadersToSkipRows(m_cRowsToSkip);

            // Grid row of the first test. Test index i lands on row i + 3, which is why grid row
            // minus CSPEC (2) gives the test index elsewhere.
            int currentRow = RFIRST;

            List<ContactResistanceTest> coTests = m_oModel.GetConfigurableContactResistanceTests();
            int numSelectableRowsInModel = coTests.Count;
            // One extra slot so the array can be indexed by the 1-based display number directly.
            m_iSelectableDisplayRowToGridRowMapping = new int[numSelectableRowsInModel + 1];
            // Initialize all rows with a -1
            for (int ixRow = 0; ixRow < m_iSelectableDisplayRowToGridRowMapping.Length; ixRow++)
                m_iSelectableDisplayRowToGridRowMapping[ixRow] = -1;             

            // Selections are cleared before the rows change, so no stale grid row stays selected.
            DtaLeafPanelBase.ClearRowSelections(oGrid);
            SetRunButtonEnabled(oGrid);

            // To avoid scrambling when we delete rows cell by cell, hide the grid
            oGrid.RowCount = currentRow - 1;
            // The display-number counter restarts because every data row is rebuilt below.
            m_iLastDisplayRowNumber = 0;

            // With 5 tests the grid ends at row 7 (2 header rows + 5).
            int iNumRows = RHDR2 + numSelectableRowsInModel;
            oGrid.RowCount = iNumRows;

            // Tests up to numUserRows come from the apparatus's configured connections. For
            // example, 3 connections give numUserRows 5, so rows 3–5 are fixed and rows 6 onward
            // were added by the user.
            int numUserConnections = m_oModel.CurrentSessionApparatus.ConfigurableContactResistanceConnections().Count;
            int numUserRows = RHDR2 + numUserConnections;

            // Styling only happens when at least one data row exists. With zero tests iNumRows is
            // 2 and the grid shows only headers.
            if ( iNumRows >= RFIRST )
            {
                // These cells are independent of the number of rows in the pole table
                oGrid.SetBaseStyle(EGridBaseStyle.Static, 
                    GridRangeInfo.Cells(RFIRST, CADDBUTTON, iNumRows, CADDBUTTON));
                oGrid.SetBaseStyle(EGridBaseStyle.Static,
                    GridRangeInfo.Cells(RFIRST, CDEL, iNumRows, CDEL));
                oGrid.SetBaseStyle(EGridBaseStyle.Static, 
                    GridRangeInfo.Cells(RFIRST, CGAP1, iNumRows, CGAP1));
                oGrid.SetBaseStyle(EGridBaseStyle.Static,
                    GridRangeInfo.Cells(RFIRST, CGAP2, iNumRows, CGAP2));
                oGrid.SetBaseStyle(EGridBaseStyle.Static, 
                    GridRangeInfo.Cells(RFIRST, CGAP3, iNumRows, CGAP3));
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly,
                    GridRangeInfo.Cells(RFIRST, CNUM, iNumRows, CNUM));
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly,
                    GridRangeInfo.Cells(RFIRST, CRSLT, iNumRows, CRESISTANCE));

                // These cells are dependent on the number of rows in the pole table
                if (numUserRows >= RFIRST)
                {
                    // Connection-backed rows: the specimen, both contact numbers and the phase
                    // come from the breaker layout and cannot be edited.
                    oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly,
                        GridRangeInfo.Cells(RFIRST, CSPEC, numUserRows, CSPEC));

                    oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly,
                       GridRangeInfo.Cells(RFIRST, CLV1, numUserRows, CLVN));

                    oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, 
                        GridRangeInfo.Cells(RFIRST, CPHASE, numUserRows, CPHASE));

                }
                // User-added rows: the contacts are derived from the phase, so only the phase is
                // editable, and each row gets a delete button whose data member "DROP" is handled
                // in CellChanged.
                if (iNumRows > numUserRows)
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly,
                        GridRangeInfo.Cells(numUserRows + 1, CLV1, iNumRows, CLVN));

                    oGrid.SetBaseStyle(EGridBaseStyle.DropDownEditable,
                        GridRangeInfo.Cells(numUserRows + 1, CPHASE, iNumRows, CPHASE));

                    SetDeleteButtons(numUserRows + 1, iNumRows, CDEL, oGrid, ObsaroTestAssitantResources.TestPlan_DeleteTest, "DROP");
                }

            }

            // Tests are visited in model order, which is what keeps test index and grid row in
            // step.
            foreach (ContactResistanceTest oTest in coTests)
            {
                m_iLastDisplayRowNumber++;
                // Records that display number n sits on the current grid row. The first test gives
                // mapping[1] = 3.
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = currentRow;

                oGrid[currentRow, CNUM].Text = m_iLastDisplayRowNumber.ToString();
                oGrid.SetTextBinding(currentRow, CSPEC, this, null, oTest, "Specimen", false);
                // Connection-backed row: the phase is recomputed from the contact number, so it
                // follows any change in the breaker layout.
                if (currentRow <= numUserRows) // Proper configured rows with H + X connections
                {
                    // Make sure the row is up to date with the breaker layout
                    oTest.Phase = GetPhase(oTest);
                }
                else if (currentRow <= iNumRows)
                {
                    // Contacts in a switch are numbered consecutively
                    int designationIndex = GetPolePosition(oTest);
                    // A user-added row takes consecutive contacts from its pole position. Position
                    // 3 gives LV1 "3" and LVN "4".
                    oTest.Contact1 = designationIndex.ToString();
                    oTest.Contact2 = (designationIndex + 1).ToString();

                    // The choice binding routes the user's pick to CellChanged with data member
                    // "Phase" and the test as tag.
                    oGrid.SetChoiceListBinding(currentRow, CPHASE, this, oTest, null, "Phase", cPhases);
                }

                oGrid.SetTextBinding(currentRow, CLV1, this, null, oTest, "Contact1", false);
                oGrid.SetTextBinding(currentRow, CLVN, this, null, oTest, "Contact2", false);

                // The phase cell shows localized text rather than the enum value.
                oGrid.SetCellValue(currentRow, CPHASE, Dta.SessionPreferences.GetPhaseText(oTest.Phase));

                oGrid.SetDecimalBinding(currentRow, CAMPS, this, null, oTest, "RequestedTestAmps", "0");
                // Applies the current limits to the current cell for this row.
                Setup_ConfLVR_Current_MinMax(oGrid, currentRow, CAMPS);
                oGrid.SetDecimalBinding(currentRow, CBUSLEN, this, null, oTest, "BusLength", "0.000");
                oGrid.SetIntegerBinding(currentRow, CINSNUM, this, null, oTest, "NumberOfInsulators", "0");

                // The volts and milliamps results are bound with scale factors (0.001 and 1000),
                // so the display unit differs from the model unit by that factor.
                oGrid.SetScaledBinding(currentRow, CACTUALKV, this, null, oTest, "TestkV", "0.000", 0.001);
                oGrid.SetScaledBinding(currentRow, CMAMPS, this, null, oTest, "mA", "0.000", 1000);
                // Resistance is written once as a value, not bound, so it changes only on the next
                // resync.
                oGrid.SetCellValue(currentRow, CRESISTANCE, ScaledTestResults.ResistanceWithOhmsAsUpperLimit(oTest.Resistance));

                // Fills the tester rating cells for this test starting at CRATINGS.
                SetupTesterRatingCells(oGrid, currentRow, CRATINGS, oTest);

                currentRow++;
            }
        }
        /// <summary>
        /// Returns the layout's phase for the test's first contact. It yields Undefined when the
        /// apparatus is not a Breaker or Contact1 is not an integer, and it casts the nameplate to
        /// BreakerNameplate once the apparatus is a Breaker.
        /// </summary>
        private EPhaseDesignations GetPhase(ContactResistanceTest oTest)
        {
            EPhaseDesignations ePhase = EPhaseDesignations.Undefined;
            Breaker oBreaker = m_oModel.CurrentSessionApparatus as Breaker;
            if (oBreaker != null)
            {
                BreakerLayout layout = ((BreakerNameplate)m_oModel.Nameplate).BreakerLayout;
                int contactNumber = -1;
                // A non-numeric contact leaves ePhase Undefined instead of throwing.
                if (Int32.TryParse(oTest.Contact1, out contactNumber))
                {
                    ePhase = layout.GetBreakerLayoutPhaseDesignation(contactNumber);
                }
            }
            return ePhase;
        }
        /// <summary>
        /// Pole position of the test's phase in the breaker layout, used as the first contact
        /// number of a user-added row.
        /// </summary>
        private int GetPolePosition(ContactResistanceTest oTest)
        {
            Breaker oBreaker = m_oModel.CurrentSessionApparatus as Breaker;
            if (oBreaker != null)
            {
                return ((BreakerNameplate)m_oModel.Nameplate).BreakerLayout.GetBreakerLayoutPolePositionUsingDesignation(oTest.Phase);
            }
            // For any apparatus that is not a Breaker, contacts default to 1 and 2.
            return 1;
        }

        /// <summary>
        /// Adds rows 0, 1 and 2, the rows above RFIRST.
        /// </summary>
        private void AddHeadersToSkipRows(List<int> cRowsToSkip)
        {
            for (int ixRow = 0; ixRow < RFIRST; ixRow++)
                cRowsToSkip.Add(ixRow);
        }

        #endregion public methods

        #region ICellChangeListener required public methods

        /// <summary>
        /// A cell has changed value - the data  that handles the change per-column
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol,
            object oDataSource, string sDataMember, object oTag,
            object oNewValue, object oOldValue)
        {
            // Assume the model has not been changed
            bool bModelChanged = false;
            // Assume that we want to select new selected row
            bool bMaintainRowSelections = false;
            // Assume we don't want to scroll and focus to a cell, say of a newly added row
            bool scrollAndFocus = false;
            // Each case is keyed by the data member given to the cell binding: "ADD" by the Add
            // button, "DROP" by the delete buttons, "Phase" by the choice list.
            switch (sDataMember)
            {
                case "ADD":
                    // Adds to the model only. The new grid row appears when the model change leads
                    // to a resync.
                    ObsaroTestAssistant.UI.DtaDispatcher.Model.AddConfigurableContactResistanceTest();
                    bModelChanged = true;
                    scrollAndFocus = true;
                    break;
                case "DROP":
                    // The row is highlighted so the user can see which test the confirmation
                    // refers to.
                    HighlightRow(grid1, ixRow);
                    if (DialogResult.Yes == MessageBox.Show(ObsaroTestAssitantResources.TestPlanDiag_ConfirmDelete, "", MessageBoxButtons.YesNo))
                    {
                        // Grid row minus CSPEC gives the model index. Row 6 deletes test 4.
                        int testRow = ixRow - CSPEC;
                        ObsaroTestAssistant.UI.DtaDispatcher.Model.DeleteConfigurableContactResistanceTest(testRow);
                    }
                    // Set even when the user answers No, so a notification is sent either way.
                    bModelChanged = true;
                    break;
                // Converts the chosen localized text back to a phase value on the bound test.
                case "Phase":
                    ((ContactResistanceTest)oTag).Phase = Dta.SessionPreferences.GetPhaseDesignation((string)oNewValue);
                    bModelChanged = true;
                    break;
            }

            // Always called, with false when no case above matched.
            NotifyModelChanged(bModelChanged);
            if (bModelChanged && scrollAndFocus)
            { 
                ClearRowSelections(oSrcGrid);
                // After an add, focus goes to the specimen cell of the last row.
                ScrollGridAndFocus(oSrcGrid, oSrcGrid.RowCount, CSPEC);
            }
            else if (bMaintainRowSelections)
            {
                oSrcGrid.SelectRow(ixRow);
            }
        }

        #endregion ICellChangeListener required public methods

        #region Grid Initialization Methods

        /// <summary>
        /// Grid settings applied after the designer setup; the update is batched so the grid does
        /// not repaint mid-change.
        /// </summary>
        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            // Row 0 and column 0 are hidden, so visible content starts at row 1, column 1.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.UseNewLayoutApproach = true;
            grid1.DropDownRowCount = 25;

            // Hides columns 17 through 19, that is CGAP3 up to the column before the delete
            // buttons.
            for (int ixHideCol = CGAP3; ixHideCol <= CDEL - 1; ixHideCol++) grid1.HideCols[ixHideCol] = true;

            grid1.SetBaseStyle(EGridBaseStyle.Static, GridRangeInfo.Col(CADDBUTTON));
            grid1.SetBaseStyle(EGridBaseStyle.Static, GridRangeInfo.Col(CDEL));

            // Freezes the two header rows so they stay visible while scrolling.
            grid1.Rows.FrozenCount = RFIRST - 1;

            // The button's tag "ADD" must match the case in CellChanged.
            BuildAddaRowButton(RADDBTN, RADDBTN, CADDBUTTON, grid1, ObsaroTestAssitantResources.TestPlan_AddTest, new string[] { "ADD" });

            grid1.RowSelectionMode = EGridRowSelectionMode.Single;
            // Two header rows, matching RHDR1 and RHDR2.
            grid1.HeaderRowCount = 2;
            grid1.MarkerColumn = 1;


            ConfigureTesterRatingsColumns(grid1, CRATINGS);
            grid1.EndUpdate( false );
        }

        /// <summary>
        /// Fills both header rows with localized text, replacing the designer's "$" placeholders.
        /// </summary>
        private void InitializeGridLiterals()
        {
            grid1[RHDR1, CSETUP].Text = ObsaroTestAssitantResources.TestPlanDiag_Setup;
            grid1[RHDR1, CRSLT].Text = ObsaroTestAssitantResources.TestPlanDiag_Results;
            grid1[RHDR2, CNUM].Text = ObsaroTestAssitantResources.TestPlanDiag_Num;
            grid1[RHDR2, CSPEC].Text = ObsaroTestAssitantResources.TestPlanOverall_Breaker;
            grid1[RHDR2, CLV1].Text = ObsaroTestAssitantResources.Common_LV1Header;
            grid1[RHDR2, CLVN].Text = ObsaroTestAssitantResources.Common_LVNHeader;
            grid1[RHDR2, CPHASE].Text = ObsaroTestAssitantResources.Breaker_Overall_Phase;
            grid1[RHDR2, CBUSLEN].Text = ObsaroTestAssitantResources.Breaker_CR_BusLength;
            grid1[RHDR2, CINSNUM].Text = ObsaroTestAssitantResources.Breaker_Overall_Insulators;
            grid1[RHDR2, CAMPS].Text = ObsaroTestAssitantResources.TestConfLVR_Current;
            grid1[RHDR2, CACTUALKV].Text = ObsaroTestAssitantResources.TestConfLVR_VoltageOut;
            grid1[RHDR2, CMAMPS].Text = ObsaroTestAssitantResources.TestConfLVR_Current;
            grid1[RHDR2, CRESISTANCE].Text = ObsaroTestAssitantResources.TestConfLVR_ResistanceOut;

            // Expert and notes headers are set by shared helpers in the first header row.
            InitExpertSectionHeaderLiterals(1, CRATINGS, grid1, true );

            grid1.SetCellValue(RHDR1, CRATINGS, ObsaroTestAssistant.LocalizedStrings.SR.Rtgs_Title);
            grid1.SetCellValue(RHDR2, CRATINGS, ObsaroTestAssistant.LocalizedStrings.SR.Rtgs_User);

            InitNoteHeaderLiteral(1, CNOTES, grid1);

        }

        /// <summary>
        /// Only the requested current is checked before a run.
        /// </summary>
        private bool ValidateRows()
        {
            return ValidateCurrent();
        }

        private void ShowMessage(string sMsg)
        {
            MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Fails if any selected row's test still has RequestedTestAmps at double.MinValue. All
        /// such rows go into a single error message.
        /// </summary>
        private bool ValidateCurrent()
        {
            bool bReturn = true;

            // Gather the grid rows:
            List<int> liRows = new List<int>();
            foreach (int r in grid1.SelectedRows)
            {
                // Converts the selected grid row to the model's test index.
                int testRow = GridRowToTestRow(r);
                // double.MinValue marks a current that has not been entered.
                if (m_oModel.CurrentSessionApparatus.ConfigurableContactResistanceTests[testRow].RequestedTestAmps == double.MinValue )
                {
                    bReturn = false;
                    liRows.Add(r);
                }
            }

            if (!bReturn)
            {
                // Shown once for all failing rows, not once per row.
                ShowMessage(FormatErrorMsg(liRows, ObsaroTestAssitantResources.TestConfLVR_Current));
            }

            return bReturn;
        }

        /// <summary>
        /// Picks the single-row or multi-row message. With no rows it returns an empty string.
        /// </summary>
        private string FormatErrorMsg(List<int> cInvalidRows, string sField)
        {

            string sMsg = string.Empty;
            if (cInvalidRows.Count == 1)
            {
                // The row number is reported as grid row minus CSPEC plus 1.
                sMsg = string.Format(ObsaroTestAssitantResources.TestPlanDiag_ErrorTwoValues,
                    sField, cInvalidRows[0] - CSPEC + 1);
            }
            else if (cInvalidRows.Count > 1)
            {
                sMsg = string.Format(ObsaroTestAssitantResources.TestPlanDiag_ErrorAll,
                    sField, FormatRowNumbers(cInvalidRows));
            }
            return sMsg;
        }

        /// <summary>
        /// Joins row numbers with commas and the localized "and" before the last one. Numbers 2, 3,
        /// 4 become "2, 3, " + and + " 4", and numbers 2, 3 become "2 " + and + " 3".
        /// </summary>
        private string FormatRowNumbers(List<int> cInvalidRows)
        {
            StringBuilder sb = new StringBuilder();
            int ix = 0;
            foreach (int ixRow in cInvalidRows)
            {
                // Each number except the last is followed by ", ".
                if (ix != cInvalidRows.Count - 1)
                {
                    sb.Append(ixRow - CSPEC + 1).Append(", ");
                }
                else
                {
                    if (cInvalidRows.Count == 2)
                    {
                        // With exactly two numbers the comma is removed so only the "and"
                        // separates them.
                        sb.Replace(",", "");
                    }
                    else
                    {
                        sb.Length = sb.Length;
                    }
                    // The last number comes after the localized "and".
                    sb.Append(ObsaroTestAssitantResources.TestPlanDiag_ErrorAnd).Append(" ").Append(ixRow - CSPEC + 1);
                }
                ix++;
            }
            return sb.ToString();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Test index for a grid row. Grid row 3 gives index 1.
        /// </summary>
        private int GridRowToTestRow(int iRow)
        {
            return iRow - CSPEC;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Clean up resources before disposal
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, and only if the
            // container exists.
            if (disposing)
                {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion IDisposable Members

        #region Designer Generated Code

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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectRow;
            this.grid1.ColCount = 20;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 84),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 105),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 88),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 20)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 5, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 18, 2, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 15, 2, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 15, 1, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 1, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 9)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(5, 85);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(14);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(17);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(20);
            gridRangeStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Setup";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Results";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 13);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 14);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 15);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Rating";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
            gridRangeStyle12.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 18);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Notes";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 19);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Text = "#";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.Text = "$Breaker";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.Text = "$LV1";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.Text = "$LVN";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Phase";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle20.StyleInfo.Text = "$I\\n[A]";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.Text = "$Bus Length\\n[ft]";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle22.StyleInfo.Text = "$# Ins.";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle23.StyleInfo.Text = "$V\\n[V]";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle24.StyleInfo.Text = "$I\\n[mA]";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle25.StyleInfo.Text = "$R\\n[uOhm]";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle26.StyleInfo.Text = "$Tester";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 2, 19);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle28.StyleInfo.Text = "1";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 5, 3);
            gridRangeStyle29.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle29.StyleInfo.Text = "Closed";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle30.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle30.StyleInfo.Text = "1";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle31.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle31.StyleInfo.Text = "2";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle32.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle32.StyleInfo.Text = "A";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 5, 13);
            gridRangeStyle33.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle34.StyleInfo.Text = "2";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle35.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle35.StyleInfo.Text = "3";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle36.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle36.StyleInfo.Text = "4";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle37.StyleInfo.Text = "B";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle38.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle38.StyleInfo.Text = "3";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle39.StyleInfo.Text = "5";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle40.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle40.StyleInfo.CellType = "Static";
            gridRangeStyle40.StyleInfo.Text = "6";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle41.StyleInfo.CellType = "Static";
            gridRangeStyle41.StyleInfo.Text = "C";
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
            gridRangeStyle41});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingleCell;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 5;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 30),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 23)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.RowsAreReversed;
            this.grid1.Size = new System.Drawing.Size(1068, 341);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 7;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // BreakerContactResistancePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BreakerContactResistancePanel";
            this.Size = new System.Drawing.Size(1073, 590);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Instance fields - formatting and column layout


        /// <summary>
        /// The panel's only grid, created in InitializeComponent and used by every method here.
        /// </summary>
        private Obsaro.UI.Grid.BoundGrid grid1;
        /// <summary>
        /// Designer container, checked for null before disposal.
        /// </summary>
        private IContainer components;
        #endregion // Instance fields - formatting and column layout
    }
    #endregion class BreakerContactResistancePanel
}
