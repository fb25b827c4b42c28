/*
 * Shows the session's configurable contact resistance tests in one grid, one row per test below
 * three frozen header rows. The panel binds cells to test properties and handles Add, Delete and
 * checkbox changes through CellChanged. ResyncGridToModel rebuilds the rows from m_oModel and
 * fills a map from display numbers to grid rows; F2RunTest passes that map to the RunTest dialog.
 * A Run first validates the selected rows for specimen, then current, then lead circuit. It then
 * gives their zero-based test indices to ContactResistanceTestPlan.TestSequencer and reselects the
 * rows on success. Grid rows become test indices by subtracting RFIRST.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using CysaRo;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using Obsaro.UI;
using Obsaro.UI.Grid;
using System.Text;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implements the Configurable Contact Resistance test plan page
    /// </summary>
    public class ConfigurableContactResistancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region Constants

        /// <summary>
        /// Section header anchors share columns with the per-row constants: CSETUP and CNUM are
        /// both column 2 (header row 1 versus row 2), and CRSLT equals CACTUALKV.
        /// </summary>
        protected const int CSETUP = 2;
        protected const int CRSLT = 15;
        /// <summary>
        /// CENRGZ and CMEASURE anchor the row-2 group headers. The designer's covered ranges make
        /// them span columns 4 to 7 and 9 to 13.
        /// </summary>
        protected const int CENRGZ = 4;
        protected const int CMEASURE = 9;

        /// <summary>
        /// Column 1 holds the Add button in header row 3 and is the grid's marker column. It is
        /// blanked in every data row.
        /// </summary>
        protected const int CADDBUTTON = 1;
        protected const int CNUM = 2;
        /// <summary>
        /// Specimen text column. It is bound to Specimen and must be non-blank before a Run.
        /// </summary>
        protected const int CSPEC = 3;

        /// <summary>
        /// Energize lead checkboxes are bound to ELV1 to ELVN. InitializeGrid hides CENRGZ_LVN, so
        /// only three are visible.
        /// </summary>
        protected const int CENRGZ_LV1 = 4;
        protected const int CENRGZ_LV2 = 5;
        protected const int CENRGZ_LV3 = 6;
        protected const int CENRGZ_LVN = 7;
        /// <summary>
        /// The gap columns (8, 14, 18, 21) are 5 pixels wide and styled Invisible, both by the
        /// designer and per data row.
        /// </summary>
        protected const int CGAP1 = 8;
        protected const int CMEAS_LV1 = 9;
        protected const int CMEAS_LV2 = 10;
        protected const int CMEAS_LV3 = 11;
        protected const int CMEAS_LVN = 12;
        /// <summary>
        /// Requested current, bound to RequestedTestAmps. Setup_ConfLVR_Current_MinMax gives it
        /// limits.
        /// </summary>
        protected const int CAMPS = 13;
        protected const int CGAP2 = 14;
        protected const int CACTUALKV = 15;
        protected const int CMAMPS = 16;
        protected const int CRESISTANCE = 17;
        protected const int CGAP3 = 18;
        protected const int CRATINGS = 19;
        /// <summary>
        /// Column 20 has no constant; the ratings headers cover columns 19 and 20.
        /// </summary>
        protected const int CGAP4 = 21;
        /// <summary>
        /// InitializeGrid hides the notes columns. CDEL holds each data row's delete button.
        /// </summary>
        protected const int CNOTES = 22;
        protected const int CNOTESBUTTON = 23;
        protected const int CDEL = 24;

        /// <summary>
        /// Row 0 is the grid's built-in header row and is hidden, so the panel's own headers occupy
        /// rows 1 to 3.
        /// </summary>
        protected const int RHDR1 = 1;
        protected const int RHDR2 = 2;
        protected const int RHDR3 = 3;
        /// <summary>
        /// The Add button sits in the last header row, so RADDBTN must stay equal to RHDR3.
        /// </summary>
        protected const int RADDBTN = 3;

        /// <summary>
        /// First data row. Every grid-to-test conversion subtracts this value, so it must equal the
        /// header row count plus one.
        /// </summary>
        protected const int RFIRST = 4;


        #endregion

        public override ERequiredInstrument RequiredInstrument
        {
            get
            {
                return ERequiredInstrument.M7100_AutoRamp_Only;
            }
        }

        public ConfigurableContactResistancePanel()
        {
            InitializeComponent();
            // InitializeGrid must follow InitializeComponent: it sets UseNewLayoutApproach to true
            // after the designer code sets it to false, and it adds the Add button to the
            // designer's header rows.
            InitializeGrid();
            // Replaces the designer's "$..." placeholder header texts with localized strings.
            InitializeGridLiterals();

            // Handlers are attached after the grid is built, so setup does not trigger them.
            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
            grid1.SelectionChanging += new GridSelectionChangingEventHandler(grid_SelectionChanging);

            // After this, OnLayout runs DoNewLayoutOneGrid on each layout pass to size the grid
            // inside the panel.
            Dock = DockStyle.Fill;

        }


        /// <summary>
        /// Tell the parent container to run our current test.
        /// </summary>
        public override void F2RunTest()
        {
            // The map and last display number let the dialog turn display numbers into grid rows.
            // Both are filled only by ResyncGridToModel, so the map is null until a resync has
            // run.
            RunTest oRunTestDlg = new RunTest(grid1, ERowSelectionMode.Single, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
            DialogResult res = oRunTestDlg.ShowDialog();
            // The result is read before disposing. OK goes through the same path as the Run
            // button, including validation.
            oRunTestDlg.Dispose();
            if (res == DialogResult.OK) RunButton_Clicked(null, null);
        }


        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Sets the initial Run button state from the grid's current selection.
            SetRunButtonEnabled(grid1);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // This runs after the base layout on every layout pass, so grid1 is re-laid out
            // whenever the panel resizes.
            DoNewLayoutOneGrid(grid1);
        }

        void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // The sender is the grid that raised the event. Only grid1 has this handler attached.
            SetRunButtonEnabled((BoundGrid)sender);
        }

        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            // Session and row checks come before building the plan, so nothing is sent to the
            // instrument when either fails.
            if (!TestOldSession()) return;

            if (!ValidateRows()) return;

            // The plan is built from DtaDispatcher.Model, while the test list below comes from
            // m_oModel. ResyncToModel sets m_oModel from the same dispatcher model.
            ContactResistanceTestPlan oTestPlan = new ContactResistanceTestPlan(DtaDispatcher.Model);
            List<int> cSelectedRows = GetSelectedRowsForTest(grid1, RFIRST);
            // TestSequencer receives the zero-based indices, the full test list, a
            // grid-row-to-display-row conversion and the instrument configuration. Completion is
            // reported and selection restored only when it returns true.
            if (oTestPlan.TestSequencer(cSelectedRows, this.m_oModel.CurrentSessionApparatus.ConfigurableContactResistanceTests, GridRowToDisplayRow(grid1, RFIRST), ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration))
            {
                this.DtaDispatcher.TestCompleted();

                // The sequencer's list holds zero-based test indices, so RFIRST is added back to
                // reselect the same grid rows after completion.
                for (int i = 0; i < cSelectedRows.Count; i++)
                {
                    grid1.SelectRow(cSelectedRows[i] + RFIRST);
                }

                // Reselecting rows changed the selection, so the Run button state is refreshed
                // again.
                SetRunButtonEnabled(grid1);
            }
        }

        #endregion

        // refresh all grids using data from the model
        protected override void ResyncToModel()
        {
            // m_oModel is updated first because the rebuild reads the test list from it.
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }

        // refreshes grid with model data
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Cleared first so repeated resyncs do not pile up duplicate skip rows.
            m_cRowsToSkip.Clear();
            // m_cRowsToSkip then holds rows 0 to 3, the hidden built-in header row plus the three
            // panel header rows.
            AddHeadersToSkipRows(m_cRowsToSkip);
                        
            // we start adding rows at the top after the headers
            int ixRow = RFIRST;

            // One slot per test plus slot 0, because display numbers start at 1; slot 0 and any
            // slot not filled below stay -1.
            m_iSelectableDisplayRowToGridRowMapping = new int[m_oModel.CurrentSessionApparatus.ConfigurableContactResistanceTests.Count + 1];

            // Every slot starts at -1 so that any display number without a grid row can be
            // recognized.
            for (int ixReset = 0; ixReset < m_iSelectableDisplayRowToGridRowMapping.Length; ixReset++)
            {
                m_iSelectableDisplayRowToGridRowMapping[ixReset] = -1;
            }

            // Selections are cleared before the rows are removed, and the Run button is refreshed
            // to match the empty selection.
            DtaLeafPanelBase.ClearRowSelections(oGrid);
            SetRunButtonEnabled(oGrid);

            // keep only the header rows
            oGrid.RowCount = RFIRST - 1;

            // The row count is cut to RFIRST - 1 = 3, which drops every data row, including the
            // designer's sample row 4. Display numbering then restarts, so the first test gets
            // number 1.
            m_iLastDisplayRowNumber = 0;

            foreach (ContactResistanceTest ConfigurableContactResistanceTest in m_oModel.CurrentSessionApparatus.ConfigurableContactResistanceTests)
            {
                // A null entry ends the whole rebuild rather than skipping one row, so later tests
                // get no grid row and their mapping slots stay -1.
                if (ConfigurableContactResistanceTest == null)
                {
                    return;
                }

                // Each test adds one grid row. For example, the first test gets display number 1,
                // mapped to grid row 4; the third gets 3, mapped to row 6.
                oGrid.RowCount++;
                m_iLastDisplayRowNumber++;
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixRow;

                // The add and delete gutter and the gap columns are blanked for each row. The
                // delete button is placed in CDEL afterwards, at the end of the row setup.
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(ixRow, CADDBUTTON));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(ixRow, CDEL));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(ixRow, CGAP1));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(ixRow, CGAP2));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(ixRow, CGAP3));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(ixRow, CGAP4));
                // The # column shows the display number in the read-only results style.
                oGrid.SetBaseStyle(EGridBaseStyle.Results, GridRangeInfo.Cell(ixRow, CNUM));
                // Columns 15 to 17 (voltage, current, resistance) are shown as read-only results.
                oGrid.SetBaseStyle(EGridBaseStyle.Results, GridRangeInfo.Cells(ixRow, CRSLT, ixRow, CRESISTANCE));
				// Energize checkboxes span columns 4 to 7, CENRGZ_LV1 to CENRGZ_LVN.
				oGrid.SetBaseStyle(EGridBaseStyle.Checkbox, GridRangeInfo.Cells(ixRow, CENRGZ_LV1, ixRow, CENRGZ_LVN));
				// Measure leads use columns 9 to 12; energize leads use columns 4 to 7, where the
				// LVN column is hidden.
				oGrid.SetBaseStyle(EGridBaseStyle.Checkbox, GridRangeInfo.Cells(ixRow, CMEASURE, ixRow, CMEAS_LVN));

                oGrid[ixRow, CNUM].Text = m_iLastDisplayRowNumber.ToString();
                // Passing the panel as the listener lets edits reach CellChanged with the bound
                // member name, here "Specimen".
                oGrid.SetTextBinding(ixRow, CSPEC, this, null, ConfigurableContactResistanceTest, "Specimen", false);

                // The decimal binding uses format "0", and the same cell then gets the current
                // limits.
                oGrid.SetDecimalBinding(ixRow, CAMPS, this, null, ConfigurableContactResistanceTest, "RequestedTestAmps", "0");
                Setup_ConfLVR_Current_MinMax(oGrid, ixRow, CAMPS);

                // Each checkbox is bound to a same-named test property. CellChanged receives that
                // name as sDataMember.
                oGrid.SetCheckBoxBinding(ixRow, CENRGZ_LV1, this, null, ConfigurableContactResistanceTest, "ELV1");
                oGrid.SetCheckBoxBinding(ixRow, CENRGZ_LV2, this, null, ConfigurableContactResistanceTest, "ELV2");
                oGrid.SetCheckBoxBinding(ixRow, CENRGZ_LV3, this, null, ConfigurableContactResistanceTest, "ELV3");
                oGrid.SetCheckBoxBinding(ixRow, CENRGZ_LVN, this, null, ConfigurableContactResistanceTest, "ELVN");

                oGrid.SetCheckBoxBinding(ixRow, CMEAS_LV1, this, null, ConfigurableContactResistanceTest, "MLV1");
                oGrid.SetCheckBoxBinding(ixRow, CMEAS_LV2, this, null, ConfigurableContactResistanceTest, "MLV2");
                oGrid.SetCheckBoxBinding(ixRow, CMEAS_LV3, this, null, ConfigurableContactResistanceTest, "MLV3");
                oGrid.SetCheckBoxBinding(ixRow, CMEAS_LVN, this, null, ConfigurableContactResistanceTest, "MLVN");

                // Scaled bindings display TestkV with factor 0.001 and mA with factor 1000.0, both
                // formatted "0.000".
                oGrid.SetScaledBinding(ixRow, CACTUALKV, this, null, ConfigurableContactResistanceTest, "TestkV", "0.000", 0.001);
                oGrid.SetScaledBinding(ixRow, CMAMPS, this, null, ConfigurableContactResistanceTest, "mA", "0.000", 1000.0);

                // Written as a value rather than bound, so the resistance changes only on the next
                // resync.
                oGrid.SetCellValue(ixRow, CRESISTANCE, ScaledTestResults.ResistanceWithOhmsAsUpperLimit(ConfigurableContactResistanceTest.Resistance));
		
                // Fills the ratings cells starting at column 19 from this test's data.
                SetupTesterRatingCells(oGrid, ixRow, CRATINGS, ConfigurableContactResistanceTest);

                // The "DROP" tag sends the delete click to CellChanged.
                SetDeleteButtons(ixRow, ixRow, CDEL, oGrid, SR.TestPlan_DeleteTest, "DROP");

                ixRow++;
            }
        }

        /// <summary>
        /// Adds rows 0 through RFIRST - 1, which is every row above the first data row.
        /// </summary>
        private void AddHeadersToSkipRows(List<int> cRowsToSkip)
        {
            // visible headers
            for (int i = 0; i < RFIRST; i++)
            {
                cRowsToSkip.Add(i);
            }
        }


        /// <summary>
        /// Something changed - update the model.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // The flags record what the change needs. Notification and reselection happen once,
            // after the switch.
            bool bNotifyModelChanged = false;
            bool bSelectAndScrollAddedRow = false;
            bool bSelectTest = false;

            // sDataMember is either the bound property name or the tag given to a button ("ADD" or
            // "DROP").
            switch (sDataMember)
            {
                #region Add and Delete Rows

                case "ADD":
                    // Only the model is changed here; the grid row for the new test is not created
                    // in this method.
                    DtaDispatcher.Model.AddConfigurableContactResistanceTest();
                    bNotifyModelChanged = true;
                    bSelectAndScrollAddedRow = true;
                    break;

                case "DROP":
                    // highlight before showing the dialog
                    this.HighlightRow(grid1, ixRow);
                    if (DialogResult.Yes == MessageBox.Show(SR.TestPlanDiag_ConfirmDelete, "", MessageBoxButtons.YesNo))
                    {
                        // Grid rows map to test indices by subtracting RFIRST, e.g. grid row 6 is
                        // test 2, shown as "3" in the # column.
                        int ixTest = ixRow - RFIRST;
                        DtaDispatcher.Model.DeleteConfigurableContactResistanceTest(ixTest);
                    }
                    // This is set whether or not the user confirmed the delete, so a declined
                    // delete still notifies the model.
                    bNotifyModelChanged = true;
                    break;

                #endregion

                // other grids notify the model also when the "test selected" flag is modified
                // this one doesn't have multiple points to modify, so skip that part
                case "ELV1":
                // Lead checkbox toggles request a model notification. ELVN is not in this list.
                case "ELV2":
                case "ELV3":
                case "MLV1":
                case "MLV2":
                case "MLV3":
                case "MLVN":
				    bNotifyModelChanged = true;
                    break;

            }

            // Called even when the flag is false, for example after a Specimen or
            // RequestedTestAmps edit.
            NotifyModelChanged(bNotifyModelChanged);

            if (bNotifyModelChanged && bSelectAndScrollAddedRow)
            {
                // After an add, selections are cleared and focus moves to the specimen cell of the
                // grid's current last row.
                ClearRowSelections(oSrcGrid);
                // reselect the new Add button
                ScrollGridAndFocus(oSrcGrid, oSrcGrid.RowCount, CSPEC);
            }
            else if (bSelectTest)
            {
                oSrcGrid.SelectRow(ixRow);
            }
        }

        #region Private Methods

        private void InitializeGrid()
        {
            // Updates are batched between BeginUpdate and EndUpdate(false).
            grid1.BeginUpdate();

            // Hides the grid's built-in row and column headers; the panel draws its own headers in
            // rows 1 to 3.
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            grid1.UseNewLayoutApproach = true;
            // Drop-down lists in this grid show up to 25 rows.
            grid1.DropDownRowCount = 25;

            // hide the unused columns
            grid1.HideCols[CENRGZ_LVN] = true;
            // The ratings gap and the notes columns are hidden; their designer styles and header
            // texts remain.
            grid1.HideCols[CGAP4] = true;
            grid1.HideCols[CNOTES] = true;
            grid1.HideCols[CNOTESBUTTON] = true;

            // set the background style for the interim columns
            grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(CADDBUTTON));
			// Column CDEL is styled Invisible as a whole; data rows get delete buttons in it
			// during resync.
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(CDEL));

            // Freezes the three header rows (RFIRST - 1) so they stay in view while the tests
            // scroll.
            grid1.Rows.FrozenCount = RFIRST - 1;

            // add the Add button in the last header row
            BuildAddaRowButton(RHDR3, RHDR3, CADDBUTTON, grid1, SR.TestPlan_AddTest, new string[] { "ADD" });

			grid1.RowSelectionMode = EGridRowSelectionMode.Single;
			// Header rows end at RHDR3, one above RFIRST.
			grid1.HeaderRowCount = RHDR3;	

			// Column 1 is used as the marker column, the same column as the Add button.
			grid1.MarkerColumn = CADDBUTTON;

            // Prepares the ratings columns starting at CRATINGS (19), which the designer covers
            // together with column 20.
            ConfigureTesterRatingsColumns(grid1, CRATINGS);

            grid1.EndUpdate(false);
        }
        private void InitializeGridLiterals()
        {           
     
            // Row 1 anchors cover columns 2 to 13 for Setup and rows 1 to 2 of columns 15 to 17
            // for Results.
            grid1[RHDR1, CSETUP].Text = SR.TestPlanDiag_Setup;
            grid1[RHDR1, CRSLT].Text = SR.TestPlanDiag_Results;

            // These anchors head the covered ranges 2,4..2,7 and 2,9..2,13.
            grid1[RHDR2, CENRGZ].Text = SR.TestPlanDiag_Energize;
            grid1[RHDR2, CMEASURE].Text = SR.TestPlanDiag_Measure;

            // The # and specimen headers each span rows 2 and 3 through covered ranges.
            grid1[RHDR2, CNUM].Text = SR.TestPlanDiag_Num;
            grid1[RHDR2, CSPEC].Text = SR.TestConfLVR_SpecimenHeader;

            grid1[RHDR3, CENRGZ_LV1].Text = SR.Common_LV1Header;
            grid1[RHDR3, CENRGZ_LV2].Text = SR.Common_LV2Header;
            grid1[RHDR3, CENRGZ_LV3].Text = SR.Common_LV3Header;
            grid1[RHDR3, CENRGZ_LVN].Text = SR.Common_LVNHeader;

            grid1[RHDR3, CMEAS_LV1].Text = SR.Common_LV1Header;
            grid1[RHDR3, CMEAS_LV2].Text = SR.Common_LV2Header;
            grid1[RHDR3, CMEAS_LV3].Text = SR.Common_LV3Header;
            grid1[RHDR3, CMEAS_LVN].Text = SR.Common_LVNHeader;

            // The requested and measured current columns share the same header text.
            grid1[RHDR3, CAMPS].Text = SR.TestConfLVR_Current;
            grid1[RHDR3, CACTUALKV].Text = SR.TestConfLVR_VoltageOut;
            grid1[RHDR3, CMAMPS].Text = SR.TestConfLVR_Current;
            grid1[RHDR3, CRESISTANCE].Text = SR.TestConfLVR_ResistanceOut;


            InitExpertSectionHeaderLiterals(RHDR1, CRATINGS, grid1, true);
			// Set after the call, so these texts replace anything it writes in these cells.
			grid1.SetCellValue(RHDR1, CRATINGS, SR.Rtgs_Title);
			grid1.SetCellValue(RHDR3, CRATINGS, SR.Rtgs_User);

            // The notes header is written even though InitializeGrid hides the notes columns.
            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);

        }

        private bool ValidateRows()
        {
            // Checks run in this order and stop at the first failure, so only one error dialog is
            // shown per Run attempt.
            if (!ValidateSpecimen())
            {
                return false;
            }
            if (!ValidateCurrent())
            {
                return false;
            }
            if (!ValidateCircuitDescription())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects every selected grid row whose specimen is null, empty or whitespace, then shows
        /// one message listing them all.
        /// </summary>
        private bool ValidateSpecimen()
        {
            bool bIsValid = true;
            List<int> cInvalidRows = new List<int>();
            foreach (int ixDispRow in grid1.SelectedRows)
            {
                // SelectedRows holds grid row numbers, which are at least RFIRST.
                int ixTest = GridRowToTestRow(ixDispRow);
                // Indexing assumes each selected grid row has a matching test at ixDispRow -
                // RFIRST.
                if (string.IsNullOrWhiteSpace(m_oModel.CurrentSessionApparatus.ConfigurableContactResistanceTests[ixTest].Specimen))
                {
                    bIsValid = false;
                    cInvalidRows.Add(ixDispRow);
                }
            }
            if (!bIsValid)
            {
                ShowMessage(FormatErrorMsg(cInvalidRows, SR.TestConfLVR_SpecimenHeader));
            }
            return bIsValid;
        }

        private bool ValidateCircuitDescription()
        {
            // Builds its own list of display numbers instead of calling FormatErrorMsg, but the
            // numbers match the # column.
            string invalidRows = string.Empty;
            int numInvalidRows = 0;
            bool isValid = true;
            foreach (int ixDispRow in grid1.SelectedRows)
            {
                int ixTest = GridRowToTestRow(ixDispRow);
                // The circuit is derived from the test's lead settings and the instrument
                // configuration; ECircuitDescription.Currno marks an invalid combination.
                if (m_oModel.CurrentSessionApparatus.ConfigurableContactResistanceTests[ixTest].GetCircuit(ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration) == ECircuitDescription.Currno)
                {
                    if (numInvalidRows > 0) invalidRows += ", ";
                    numInvalidRows++;
                    // Reported as test index + 1, which matches the # column, e.g. "2, 5".
                    invalidRows += (ixTest + 1).ToString();
                }
            }

            if (numInvalidRows > 0)
            {
                // The message changes with the count: one text for a single test, another for
                // several.
                string errmsg = SR.TestPlanOverall_OneInvalidTestLeads;
                if (numInvalidRows > 1)
                {
                    errmsg = SR.TestPlanOverall_MultipleInvalidTestLeads;
                }
                ShowMessage(String.Format(errmsg, invalidRows));
                isValid = false;
            }
            return isValid;
        }


        private void ShowMessage(string sMsg)
        {
            // The caption comes from CysaRo's SR, not the panel's SR.
            MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private bool ValidateCurrent()
        {
            bool bIsValid = true;
            List<int> cInvalidRows = new List<int>();
            foreach (int ixDispRow in grid1.SelectedRows)
            {
                int ixTest = GridRowToTestRow(ixDispRow);
                // double.MinValue is treated as an invalid requested current.
                if (m_oModel.CurrentSessionApparatus.ConfigurableContactResistanceTests[ixTest].RequestedTestAmps == double.MinValue)
                {
                    bIsValid = false;
                    cInvalidRows.Add(ixDispRow);
                }
            }

            if (!bIsValid)
            {
                ShowMessage(FormatErrorMsg(cInvalidRows, SR.TestConfLVR_Current));
            }
            return bIsValid;
        }

        /// <summary>
        /// For one row the message has the field and a single number; for two or more it has the
        /// field and a joined list. With zero rows it returns an empty string.
        /// </summary>
        private string FormatErrorMsg(List<int> cInvalidRows, string sField)
        {
            string sMsg = string.Empty;
            if (cInvalidRows.Count == 1)
            {
                // Grid row minus RFIRST plus 1 gives the # column value, e.g. grid row 4 is test
                // 1. An empty list returns an empty string.
                sMsg = string.Format(SR.TestPlanDiag_ErrorTwoValues, sField, cInvalidRows[0] - RFIRST + 1);
            }
            else if (cInvalidRows.Count > 1)
            {
                // The object array supplies the two format arguments: field name first, then the
                // joined numbers.
                object[] p21 = { sField, FormatRowNumbers(cInvalidRows) };
                sMsg = string.Format(SR.TestPlanDiag_ErrorAll, p21);
            }
            return sMsg;
        }

        /// <summary>
        /// Joins grid rows as display numbers, with the ErrorAnd text before the last. For example,
        /// rows 5, 6 and 8 give "2, 3, " followed by ErrorAnd and "5". Rows 5 and 8 give "2 "
        /// followed by ErrorAnd and "5".
        /// </summary>
        private string FormatRowNumbers(List<int> cInvalidRows)
        {
            StringBuilder sb = new StringBuilder();
            int ix = 0;
            foreach (int iRow in cInvalidRows)
            {
                if (ix != cInvalidRows.Count - 1)
                {
                    sb.Append(iRow - RFIRST + 1).Append(", ");
                }
                else
                {
                    // remove comma if 2 items
                    if (cInvalidRows.Count == 2)
                    {
                        // With exactly two numbers the builder holds e.g. "2, ", which becomes "2
                        // " so the result reads "2 and 4". With three it stays "1, 2, and 3".
                        sb.Replace(",", "");
                    }
                    // The last number is always prefixed by the ErrorAnd text. FormatErrorMsg
                    // calls this only for two or more rows.
                    sb.Append(SR.TestPlanDiag_ErrorAnd).Append(" ").Append(iRow - RFIRST + 1);
                }                    
                ix++;
            }
            return sb.ToString();            
        }

        /// <summary>
        /// Grid row 4 becomes test 0. Header rows would yield negative indices.
        /// </summary>
        private int GridRowToTestRow(int iRow)
        {
            return iRow - RFIRST;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup defines columns 0 to 24 with fixed widths, covered ranges that merge the
        /// header cells, and per-cell range styles with "$" placeholder texts. RowCount 4 includes
        /// one sample data row, which ResyncGridToModel removes. Both scroll bars are disabled.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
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
            grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell | GridCellActivateAction.PositionCaret;
            this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.ActivateParentControlOnClick;
            this.grid1.ColCount = 24;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 36),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 105),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 88),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 20)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 14, 4, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 22, 3, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 19, 3, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 2, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 15, 2, 17)});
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
            this.grid1.Location = new System.Drawing.Point(5, 85);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle20.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(18);
            gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(21);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(24);
            gridRangeStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Setup";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 14);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 15);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Results";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 16);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Text = "";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 18);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 19);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Rating";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 21);
            gridRangeStyle8.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 22);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Notes";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 23);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle5.StyleInfo.Text = "#";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle4.StyleInfo.Text = "$Label";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle3.StyleInfo.Text = "$Energize";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle1.StyleInfo.Text = "$Measure";
            gridRangeStyle.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 2, 12);
            gridRangeStyle.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle23.StyleInfo.Text = "$LV1";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle24.StyleInfo.Text = "$LV2";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle25.StyleInfo.Text = "$LV3";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle26.StyleInfo.Text = "$LVN";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle27.StyleInfo.Text = "$LV1";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle28.StyleInfo.Text = "$LV2";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle29.StyleInfo.Text = "$LV3";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle30.StyleInfo.Text = "$LVN";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle31.StyleInfo.Text = "$I\\n[A]";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 15);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.StyleInfo.Text = "$V\\n[V]";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 16);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle33.StyleInfo.Text = "$I\\n[A]";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.StyleInfo.Text = "$R\\n[uOhm]";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 19);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.StyleInfo.Text = "$Tester";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 22, 3, 23);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle37.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle37.StyleInfo.Text = "1";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle38.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle39.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle39.StyleInfo.Text = "False";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle40.StyleInfo.CellType = "CheckBox";
            gridRangeStyle40.StyleInfo.Text = "False";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            gridRangeStyle41.StyleInfo.CellType = "CheckBox";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle42.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 9, 4, 12);
            gridRangeStyle43.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 15, 4, 17);
            gridRangeStyle44.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 20);
            gridRangeStyle45.StyleInfo.BaseStyle = "Invisible";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle20,
            gridRangeStyle19,
            gridRangeStyle18,
            gridRangeStyle17,
            gridRangeStyle16,
            gridRangeStyle15,
            gridRangeStyle14,
            gridRangeStyle13,
            gridRangeStyle12,
            gridRangeStyle11,
            gridRangeStyle10,
            gridRangeStyle9,
            gridRangeStyle8,
            gridRangeStyle7,
            gridRangeStyle6,
            gridRangeStyle5,
            gridRangeStyle4,
            gridRangeStyle3,
            gridRangeStyle2,
            gridRangeStyle1,
            gridRangeStyle,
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
            gridRangeStyle45});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 4;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 30),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 23)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(1068, 341);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 7;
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
            // ConfigurableContactResistancePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ConfigurableContactResistancePanel";
            this.Size = new System.Drawing.Size(1073, 590);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Private Methods

        #region Private Fields
        /// <summary>
        /// The index is the display number and the value is the grid row. Slot 0 and unfilled slots
        /// hold -1, and the field stays null until the first resync.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// The number of rows built by the last resync, which is also the highest display number.
        /// </summary>
        private int m_iLastDisplayRowNumber;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The panel's only grid. Layout, selection, validation and running all go through it.
        /// </summary>
        private BoundGrid grid1;

        #endregion
    }
}
