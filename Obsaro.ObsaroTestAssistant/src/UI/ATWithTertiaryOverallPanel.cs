/*
 * Shows the overall test plan as one bound grid with two blocks of test rows, grid rows 3 to 6 and
 * 8 to 11, split by a hidden spacer row 7, with setup, results, ratings and notes column sections.
 * The constructor builds the designer grid and then applies runtime settings, and OnLoad fills in
 * the localized header and label text. When the selection changes, the handler unselects rows
 * outside the groups in m_cGroups and rows whose terminals in m_oConnections differ from those of
 * the first grouped row, then refreshes the run button. Edits to the correction factor or
 * requested test kV mark the model changed and reselect the row. A kV edit first goes through a
 * voltage dialog when more than one rated test is known. Helper methods convert between grid rows,
 * display label numbers and indexes into the session's overall test list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;

// suppress "obsolete" warnings.
#pragma warning disable 0618

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implements the cell change listener so that bound grid edits reach CellChanged, and the KB
    /// support interface, whose run and result members here have empty bodies.
    /// </summary>
    public class ATWithTertiaryOverallPanel : DtaInnerTestRunPanelBase, Obsaro.UI.Grid.ICellChangeListener, Obsaro.SFRA6DataModel.kb.IKbSupport
    {
        /// <summary>
        /// Rows in the top level grid
        /// </summary>
        protected const int s_ixRow1stTest = 3;

        /// <summary>
        /// Column number of the descriptive header in the top row (1st row of merged parent header rows).
        /// </summary>
        protected const int RHDR1 = 1;

        /// <summary>
        /// Column number of the descriptive header in the bottom row (1st row of merged parent header rows).
        /// </summary>
        protected const int RHDR2 = 2;

        /// <summary>
        /// The column for the 'arabic' numbering of the overall tests
        /// </summary>
        protected const int CBANR = 2;

        /// <summary>
        /// Column 2 is shared with CBANR, CNUMS and CSBUTTON, and the row decides which meaning
        /// applies: row RHDR1 holds the setup banner and row RHDR2 holds the number header.
        /// </summary>
        protected const int CCONN = 2; // Connections label column
        protected const int CRSLT = 8; // Test Results label column

        /// <summary>
        /// Column number of the numbering column (1..8) after the lines that are merged.
        /// </summary>
        protected const int CNUMS = 2;

        /// <summary>
        /// Column number of the HV header cells, after the 2nd and 3rd lines are merged.
        /// </summary>
        protected const int CHVHK = 3;

        /// <summary>
        /// Column number of the LV red header cells, after the 2nd and 3rd lines are merged.
        /// </summary>
        protected const int CLVRD = 4;

        /// <summary>
        /// Column number of the test measurement cells, after the 2nd and 3rd lines are merged.
        /// </summary>
        protected const int CMEAS = 5;

        /// <summary>
        /// Column number of the test kv cells, after the 2nd and 3rd lines are merged.
        /// </summary>
        protected const int CTSTV = 6;

        /// <summary>
        /// Column number of the test results data columns
        /// </summary>
        protected const int CVOLT = 8;
        /// <summary>
        /// The result columns 9 to 14 follow CVOLT, and InitializeGridLiterals gives them the amps,
        /// watts, correction factor, measured power factor, corrected power factor and capacitance
        /// headers, in that order.
        /// </summary>
        protected const int CAMPS = 9;
        protected const int CWATS = 10;
        protected const int CCORR = 11;
        protected const int CPPFM = 12;
        protected const int CPPFC = 13;
        protected const int CCAP = 14;
        /// <summary>
        /// CHVHT, CWNDH and CHVHK all name column 3, and CLOVTRED and CWNBC both name column 4, the
        /// column that CLVRD also uses.
        /// </summary>
        protected const int CHVHT = 3;   // hv ht1 header
        protected const int CLOVTRED = 4; // red header , T1-T2 and lo

        protected const int CWNDH = 3; // wnd hdr
        protected const int CWNBC = 4; // pos 2 of wnd hdr

        /// <summary>
        /// The row for the header of the first indicated known test
        /// </summary>
        protected const int RHDO1 = 0;

        /// <summary>
        /// The row for the 'core' test
        /// </summary>
        protected const int RCLCO = 3;

        /// <summary>
        /// The row that begins the 2nd test
        /// </summary>
        protected const int RSTN1 = 3;

        /// <summary>
        /// The row that begins the 3rd test
        /// </summary>
        protected const int RSTN2 = 8;

        /// <summary>
        /// Row number of the start of the top-level grid's 'internal' indicated grid
        /// </summary>
        protected const int RCALC1 = 6;

        /// <summary>
        /// Row number of the start of the bottom-level grid's 'internal' indicated grid
        /// </summary>
        protected const int RCALC2 = 11;

        // for the display toggles
        /// <summary>
        /// Column number of the column header for the notes display button.
        /// </summary>
        protected const int CNOTESHDR = 21;

        /// <summary>
        /// The toggle button sits one column to the right of the notes header at 21. The designer
        /// covers row 1 columns 21 and 22 so that the notes banner spans both.
        /// </summary>
        protected const int CNOTESBUTTON = 22;

        /// <summary>
        /// Column number of the column that contains the image of the test
        /// </summary>
        protected const int CIMAGE = 1;

        // Ratings Info Columns - these are the first and last columns of the ratings
        // which is expert system text (2 or 3 columns wide) followed by an unlabeled button
        // follwed by a tester column (which is a graphic arrow) followed by an unlabeled
        // toggle button.
        protected const int CESLAST = CTESTRATEING; // note buttone column will be CESLAST + 1
        /// <summary>
        /// With CEXPSYS at 16 and CTESTRATEING at 18, the ratings block spans columns 16 to 18, and
        /// the rating icon goes in 19. CESFIRST is the value InitializeGrid passes to
        /// ConfigureRatingsColumns.
        /// </summary>
        protected const int CESFIRST = CEXPSYS;

        // Note that the CEXPSYS column does not have a label but when the indicator is visible, the
        // column becomes 'joined' via column span with the column heading status bar there.

        /// <summary>
        /// The calculator input columns for the first (merged) row
        /// </summary>
        protected const int CCALC = 9;

        /// <summary>
        /// The 'end column' for the calculator inputs merged columns
        /// </summary>
        protected const int CCEND = 14; // the end column.

        /// <summary>
        /// The discrete test column for the start button in the left test col
        /// </summary>
        protected const int CSBUTTON = 2;

        /// <summary>
        /// the discrete test column for the expert system test
        /// </summary>
        protected const int CEXPSYS = 16;

        /// <summary>
        /// the discrete test column for the button at the end of the expert system test
        /// </summary>
        protected const int CEXBUTTON = 17;

        /// <summary>
        /// the discrete test column for the tester's rating
        /// </summary>
        protected const int CTESTRATEING = 18;

        /// <summary>
        /// the discrete test column for the icon at the end of the tester's rating
        /// </summary>
        protected const int CTESTRICON = 19;

        /// <summary>
        /// The discrete test column for the note, which has a button as well
        /// </summary>
        protected const int CNOTES = 21;

        /// <summary>
        /// Grid row where the top region begins
        /// </summary>
        protected const int RUPPERSTART = 3;

        /// <summary>
        /// Grid row where the top region ends
        /// </summary>
        protected const int RUPPEREND = 11;

        /// <summary>
        /// Row 1
        /// </summary>
        private const int ROW1 = 3;

        /// <summary>
        /// Row 2
        /// </summary>
        private const int ROW2 = 4;

        /// <summary>
        /// Row 3
        /// </summary>
        private const int ROW3 = 5;

        /// <summary>
        /// Row 5
        /// </summary>
        private const int ROW5 = 8;

        /// <summary>
        /// Row 6
        /// </summary>
        private const int ROW6 = 9;

        /// <summary>
        /// Row 7
        /// </summary>
        private const int ROW7 = 10;

        /// <summary>
        /// Row 8
        /// </summary>
        private const int ROW8 = 11;

        #region Data members

        /// <summary>
        /// The phase configuration of the top-level transformer
        /// </summary>
        private EPhaseConfiguration m_ePhaseConfiguration;

        /// <summary>
        /// The (row-based) circuit description for each overall test
        /// </summary>
        private Obsaro.DtaCommon.ECircuitDescription[] m_eTestRowCircuits;
        /// <summary>
        /// Mapping between display rows (indexes of the test combinations for display) and their actual locations in the grid (due to empty rows between test
        /// combination blocks). Consequently, loop through the entries of this field to get to the rows in the grid.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// Notional last display row number (used for range checks)
        /// </summary>
        private int m_iLastDisplayRowNumber;
        /// <summary>
        /// Dispose disposes this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent creates this grid with 22 columns and 11 rows. Cells covered over
        /// rows 3 to 5 and 8 to 10 in columns 3 and 4 give each block one shared HV cell and one
        /// shared LV cell. Columns 7, 15 and 20 are 5-pixel spacers.
        /// </summary>
        private Obsaro.UI.Grid.BoundGrid grid1;
        #endregion

        #region Fundamental members (constructor, load, show and dispose)
        /// <summary>
        /// Standard constructor
        /// </summary>
        public ATWithTertiaryOverallPanel()
        {
            // Designer setup has to run first because the next two steps use grid1, which
            // InitializeComponent creates. InitializeGrid then overrides some designer values.
            InitializeComponent();

            // 1. Do basic grid initialization
            InitializeGrid();

            // 2. Hook up event handlers
            grid1.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(grid1_SelectionChanged);

            // 3. Must have this line, otherwise, the panel will just become the same size
            // as the grid, which is not intended at all.
            this.Dock = DockStyle.Fill;
        }
        #endregion

        #region Test running members (run, process KB)

        /// <summary>
        /// Special test run service method for AT + 3rd. Looks for 2-gang transformer selection.
        /// </summary>
        public override void F2RunTest()
        {
            // The dialog receives the grid, the display-to-grid row mapping, the last display row
            // number and the same m_cGroups list that the selection handler checks through
            // FindGrouping.
            RunTest runTestForm = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);
            if (runTestForm.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result starts the run, through the run button's own handler with a
                // null sender and null arguments.
                RunButton_Clicked(null, null);
            }
        }

        /// <summary>
        /// Post-override for the base method that does layout stuff for us
        /// </summary>
        /// <param name="e">event args</param>
        protected override void OnLoad(EventArgs e)
        {
            // first of all, must have literals
            InitializeGridLiterals();

            // expand banners
            ExpandTableBanners(grid1);

            // Adjust size parent items.
            SetRunButtonEnabled(grid1);

            // super goes last
            base.OnLoad(e);
        }

        /// <summary>
        /// OnLayout event handler
        /// </summary>
        /// <param name="e">the layout event</param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // The panel's own layout runs before DoNewLayoutOneGrid arranges grid1; ResyncToModel
            // relies on this layout having already run.
            base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
        }

        /// <summary>
        /// Prunes the selection in two passes. Afterwards every row still selected belongs to a
        /// group and has the same terminal connections as the first grouped row. The run button
        /// state is refreshed whether or not anything changed.
        /// </summary>
        void grid1_SelectionChanged(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventArgs e)
        {
            // This list is read once. The loops below index into it while unselecting rows in the
            // grid.
            List<int> cSelectedRows = grid1.SelectedRows;
            // With nothing selected, only the run button refresh at the end runs.
            if (cSelectedRows.Count > 0) // 
            {
                // initial group div

                int iFirstGroupIdx = -1;
                // First pass: unselects each ungrouped row that comes before the first grouped
                // one, such as the calculated rows 6 and 11, which no group built by
                // DefineGrouping contains.
                for (int i = 0; i < cSelectedRows.Count; ++i)
                {
                    List<int> cGroup = FindGrouping(cSelectedRows[i]);
                    if (cGroup == null)
                    {
                        grid1.UnSelectRow(cSelectedRows[i]);
                    }
                    else
                    {
                        // The first grouped row becomes the reference whose connections every
                        // later row must match.
                        iFirstGroupIdx = i;
                        break;
                    }
                }

                // The index stays -1 when no selected row is grouped, and in that case the first
                // pass has already unselected every row.
                if (iFirstGroupIdx != -1) // count up from there...
                {
                    // Connection keys are 1-based strings. For example, grid row 4 gives test row
                    // 1 and key "2", and grid row 8 gives test row 4 and key "5".
                    int iRowNum_1 = GridRowToTestRow(cSelectedRows[iFirstGroupIdx]) + 1;
                    string[] oConnections1 = m_oConnections[iRowNum_1.ToString()];

                    // Second pass: starts just after the reference row and applies the group check
                    // and then the connection check.
                    for (int i = iFirstGroupIdx + 1; i < cSelectedRows.Count; ++i) // the remaining ones must match the initial connections
                    {
                        List<int> cGroup = FindGrouping(cSelectedRows[i]);
                        if (cGroup == null)
                        {
                            grid1.UnSelectRow(cSelectedRows[i]);
                        }
                        else
                        {
                            int iRowNum_2 = GridRowToTestRow(cSelectedRows[i]) + 1;
                            string[] oConnections2 = m_oConnections[iRowNum_2.ToString()];

                            // check every terminal
                            for (int j = 0; j < oConnections2.Length; ++j)
                            {
                                // Terminals are compared by position. With the GroundHV table from
                                // OverallTestConnections, keys 1 to 4 hold HV1 then M1 and keys 5
                                // to 8 hold the reverse, so selecting grid rows 3 and 8 together
                                // unselects row 8. In SingleHV every key holds HV1 then HV2, so
                                // any mix of grouped rows stays selected.
                                if (oConnections2[j] != oConnections1[j])
                                {
                                    grid1.UnSelectRow(cSelectedRows[i]);
                                    // One mismatched terminal is enough to unselect the row, and
                                    // the remaining terminals are skipped.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Runs on every selection change, including when the selection is empty or nothing was
            // pruned.
            SetRunButtonEnabled(grid1);
        }

        #region KB Members

        /// <summary>
        /// The KB result and run members of IKbSupport do nothing in this panel.
        /// </summary>
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
            // STUB
        }
        public void KbRun()
        {
            // STUB
        }

        #endregion KB Members

        #region Model syncing members

        /// <summary>
        /// Resync the transformer and session data to the model.
        /// </summary>
        protected override void ResyncToModel()
        {
            // The model or its session may be null. Both cached fields are overwritten either way,
            // so a missing model clears the old references.
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oDtaSession = oModel?.CurrentDtaSession;
            m_oModel = oModel;
            m_oDtaSession = oDtaSession;
            // The phase configuration is read only when a model is loaded, as the line before it
            // allows a null model.
            if (m_oModel != null)
                m_ePhaseConfiguration = m_oModel.TransformerPhaseConfiguration; // top level transformer's configuration

            UpdateDateBrowser();
            // The grid resync happens after the model fields and phase configuration are set,
            // because it reads the freshly cached model.
            ResyncSingleGridToModel(grid1, true); // resync but override update control (we already called OnLayout prior to this)

            // KB 2
            TestRunKb(true);// don't force
        }

        /// <summary>
        /// Group selection
        /// </summary>
        private void DefineGrouping() // top and bottom will always have two of the test
        {
            // The list is cleared first so that groups from an earlier instrument configuration do
            // not linger. Any HV mode other than the three cases leaves the list empty, and the
            // selection handler then unselects every selected row.
            m_cGroups.Clear();
            switch (ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration)
            {
                case Obsaro.DtaCommon.EHVMode.SingleHV: // one group
                    {
                        // SingleHV builds one group of grid rows 3, 4, 5, 8, 9 and 10, so rows
                        // from both blocks can be selected together.
                        m_cGroups.Add(new List<int>() { RCLCO, RCLCO + 1, RCLCO + 2, RCLCO + 5, RCLCO + 6, RCLCO + 7 });
                    }
                    break;
                // Both ground modes split the blocks into two groups, grid rows 3 to 5 and grid
                // rows 8 to 10, so a selection cannot mix the blocks.
                case Obsaro.DtaCommon.EHVMode.GroundHV:
                case Obsaro.DtaCommon.EHVMode.GroundHV_LV:
                    {
                        m_cGroups.Add(new List<int>() { RCLCO, RCLCO + 1, RCLCO + 2 });
                        m_cGroups.Add(new List<int>() { RCLCO + 5, RCLCO + 6, RCLCO + 7 });
                    }
                    break;

            }
        }
        #endregion

        #region CellChangeListener
        /// <summary>
        /// Event sink for cell changed events that occur in a registered grid.
        /// </summary>
        /// <param name="oSrcGrid">the grid where the change was detected</param>
        /// <param name="ixRow">the row number</param>
        /// <param name="ixCol">the column number</param>
        /// <param name="oDataSource">The datasource on the grid or NULL.</param>
        /// <param name="sDataMember">The column's data member. NULL if not a bound grid.</param>
        /// <param name="oTag">The tag</param>
        /// <param name="oNewValue">The new value</param>
        /// <param name="oOldValue">The old value</param>
        public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixCol, Object oDataSource, string sDataMember, Object oTag,
                Object oNewValue, Object oOldValue)
        {
            // 1. Figure out if the row is even important
            bool bSetModelChanged = false;
            // Only the edited column's data member matters. Any other member leaves both flags
            // false, so NotifyModelChanged(false) still runs but the row is not reselected.
            bool bForceReselect = false;

            // 2. Figure out what to do with the change
            switch (sDataMember)
            {
                case "CorrectionFactor":
                    // A correction factor edit is accepted as typed, with no dialog.
                    bSetModelChanged = bForceReselect = true;
                    break;

                case "RequestedTestkV":
                    {
                        // SetVoltagesWizard returns false only when its dialog is not confirmed.
                        // The edit is then undone by rebinding the old value into the same cell.
                        if (!SetVoltagesWizard(oNewValue, oOldValue, ixRow)) // if cancel, restore
                        {
                            grid1.RefreshBinding(ixRow, ixCol, oOldValue);
                        }
                        else
                        {
                            bSetModelChanged = bForceReselect = true;
                        }
                    }
                    break;
                default:
                    // default do nothing
                    break;

            }

            // 3. If we reach here, it's a valid thing to do a mark model changed
            NotifyModelChanged(bSetModelChanged);

            if (bForceReselect)
            {
                // Selects the edited row again once the change has been accepted.
                oSrcGrid.SelectRow(ixRow); // force selection again
            }
        }

        /// <summary>
        /// Returns true to accept a kV edit and false to reject it. With at most one KB rated test,
        /// no dialog is shown and the edit stands. Otherwise SetVoltagesDialog receives the label
        /// row, the new and old values, every overall test, the rated test indexes, the two label
        /// row groups and the instrument's HV limits.
        /// </summary>
        private bool SetVoltagesWizard(object oNewValue, object oOldValue, int iGridRowNum)
        {
            if (this.m_cixKbRatedTests.Count <= 1) // do not set voltages.
                return true;

            bool bRet = false;
            // ConvertAll builds a new List<TestBase> holding the same overall test objects, typed
            // for the dialog.
            List<TestBase> cTests = m_oModel.CurrentSessionApparatus.OverallTests.ConvertAll<TestBase>(oo => oo);
            // The label row is an index into the display mapping, or -1 when the grid row is not
            // in it.
            int iRow = GetLabelRowNumber(iGridRowNum);
            int iDispRow = iRow;
            // The new value must be a boxed double, or the cast throws.
            double dNewActual = (double)oNewValue;
            double dOldActual = 0;
            // An old value of "*" is passed to the dialog as double.MinValue. Any other old value
            // must be a boxed double.
            if (oOldValue is string && (string)oOldValue == "*")
            {
                dOldActual = double.MinValue;
            }
            else
            {
                dOldActual = (double)oOldValue;
            }

            // The HV limits come from the instrument and are handed to the dialog unchanged.
            double dMinVoltage = Obsaro.ObsaroTestAssistant.Test.DTAInstrument.MinimumHV_kV;
            double dMaxVoltage = Obsaro.ObsaroTestAssistant.Test.DTAInstrument.MaximumHV_kV;
            List<SetVoltagesDialog.RowGroup> groups = new List<SetVoltagesDialog.RowGroup>();
            groups.Add(new SetVoltagesDialog.RowGroup(1, 3)); // first group: row 1-3, zero based = 0, size = 3
            groups.Add(new SetVoltagesDialog.RowGroup(5, 7)); // second group: row 5-7, zero based = 4, size = 3
            using (SetVoltagesDialog setVoltagesDlg = new SetVoltagesDialog(iDispRow, dNewActual, dOldActual, cTests, m_cixKbRatedTests, groups, dMinVoltage, dMaxVoltage))
            {
                // must show dialog here as parent, or it will be behind
                // and mouse events will be captured to the parent control.
                setVoltagesDlg.StartPosition = FormStartPosition.CenterParent;
                // Only OK counts as acceptance; closing the dialog any other way returns false.
                bRet = DialogResult.OK == setVoltagesDlg.ShowDialog(this);
            }

            return bRet;

        }

        /// <summary>
        /// Checks each selected row's test before a run, and a requested kV of double.MinValue or 0
        /// marks the row as invalid. All invalid rows are collected first so one error box lists
        /// them all. The method returns false if any were found.
        /// </summary>
        bool ValidateRows()
        {
            bool bRet = true;

            List<int> wrongRows = new List<int>();

            foreach (int iSelectedRow in grid1.SelectedRows)
            {
                // Grid rows are turned into indexes in OverallTests by GridRowToTestRow.
                int iTestRowNumber = this.GridRowToTestRow(iSelectedRow);
                OverallTest test = m_oModel.CurrentSessionApparatus.OverallTests[iTestRowNumber];
                if (test.RequestedTestkV == double.MinValue || test.RequestedTestkV == 0)
                {
                    bRet = false;
                    wrongRows.Add(iSelectedRow);
                }
            }

            if (!bRet)
            {
                string strMessage = string.Empty;

                if (wrongRows.Count == 1)
                {
                    // Messages show label numbers from GetLabelRowNumber, not grid rows.
                    strMessage = string.Format(LocalizedStrings.SR.TestPlanOverall_OneInvalid, GetLabelRowNumber(wrongRows[0]));
                }
                else if (wrongRows.Count > 1)
                {
                    StringBuilder sbRows = new StringBuilder();
                    foreach (int wrongRow in wrongRows)
                    {
                        // For label rows 2 and 5 this loop builds "2, 5, ", and the trim below
                        // turns it into "2, 5".
                        sbRows.Append(GetLabelRowNumber(wrongRow).ToString()).Append(", ");
                    }

                    // This branch has at least two entries, so the text is always longer than the
                    // two characters removed.
                    sbRows.Length -= 2; // Remove last ", "

                    strMessage = string.Format(LocalizedStrings.SR.TestPlanOverall_MultipleInvalid, sbRows.ToString());
                }

                MessageBox.Show(strMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bRet;
        }

        /// <summary>
        /// Get the display row (which row number) matching the grid row passed in
        /// </summary>
        /// <param name="iGridRow">grid row</param>
        /// <returns>row number</returns>
        private int GetLabelRowNumber(int iGridRow)
        {
            // Searches the mapping array from the start, and the display row is the first index
            // whose entry equals the grid row. It returns -1 when the mapping is null or does not
            // contain the row.
            int iRet = -1;
            if (m_iSelectableDisplayRowToGridRowMapping != null)
            {
                for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; ++i)
                {
                    if (m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow)
                    {
                        iRet = i;
                        break;
                    }
                }
            }
            return iRet;
        }


        /// <summary>
        /// Returns the label numbers of the selected rows in selection order, with -1 for any row
        /// missing from the mapping.
        /// </summary>
        private List<int> GridRowToDisplayRow()
        {
            List<int> rows = new List<int>();
            foreach (int iSelectedRow in grid1.SelectedRows)
            {
                rows.Add(GetLabelRowNumber(iSelectedRow));
            }
            return rows;
        }

        /// <summary>
        /// Grid row to test row; needed since we have 3 logically displayed rows, but only
        /// 2 grid rows that align w/ test objects. Convert the row index to make it match to a test.
        /// </summary>
        /// <param name="iGridRow">the grid row</param>
        /// <returns>the test row</returns>
        private int GridRowToTestRow(int iGridRow)
        {
            // Grid rows below 8 map by subtracting RSTN1, so 3 gives 0 and 6 gives 3. Rows 8 to 10
            // subtract RSTN1 + 1 to step over spacer row 7, so 8 gives 4 and 10 gives 6. Rows 11
            // and above keep the default 0.
            int iRet = 0;
            if (iGridRow < RSTN2)
            {
                iRet = iGridRow - RSTN1;
            }
            else
            {
                if (iGridRow >= RSTN2 && iGridRow < RCALC2)
                    iRet = iGridRow - (RSTN1 + 1);

            }
            return iRet;
        }

        /// <summary>
        /// These are the same row sets that DefineGrouping builds for the ground HV modes: grid
        /// rows 3 to 5 and grid rows 8 to 10.
        /// </summary>
        private List<int> m_cGroup1 = new List<int>() { RCLCO, RCLCO + 1, RCLCO + 2 }; // must match CLCO/CLCO2
        private List<int> m_cGroup2 = new List<int>() { RCLCO + 5, RCLCO + 6, RCLCO + 7 };

        /// <summary>
        /// Rebuilt by DefineGrouping, read through FindGrouping, and also passed to the RunTest
        /// dialog.
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();
        private List<int> FindGrouping(int iIdx)
        {
            // Returns the first group that contains the grid row, or null when no group does.
            // Callers treat null as "may not be selected".
            foreach (List<int> cGroup in m_cGroups)
            {
                if (cGroup.Contains(iIdx))
                    return cGroup;
            }

            return null;
        }

        /// <summary>
        /// Converts each selected grid row to its index in OverallTests, keeping the selection
        /// order.
        /// </summary>
        private int[] GetSelectedRowsForTest()
        {
            // Gets the indexes of the rows selected, NOT their row labels.
            int[] aRet = new int[grid1.SelectedRows.Count];
            for (int i = 0; i < grid1.SelectedRows.Count; ++i) // yes, this should end up being one or two items, but that logic is somewhere else (for now)
            {
                aRet[i] = GridRowToTestRow(grid1.SelectedRows[i]); // yeah, that's right
            }
            return aRet;
        }

        /// <summary>
        /// Keyed by the 1-based test row number as a string. Each value is an array of terminal
        /// names that the selection handler compares position by position. OverallTestConnections
        /// builds dictionaries of this shape.
        /// </summary>
        private Dictionary<string, string[]> m_oConnections = new Dictionary<string, string[]>();

        /// <summary>
        /// When this list has more than one entry, kV edits open SetVoltagesDialog, which also
        /// receives the list.
        /// </summary>
        private List<int> m_cixKbRatedTests = new List<int>();


        #endregion

        private Dictionary<int, OverallTest> m_cTestAtLineNumber = new Dictionary<int, OverallTest>();
        #endregion

        #region Grid init members

        /// <summary>
        /// Initialize the grid
        /// </summary>
        private void InitializeGrid()
        {
            // Since we have many cells that shouldn't actually appear to be there, we hide the 'outer'
            // corner cell at row 0, col 0 on the grid.
            grid1.BeginUpdate();
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // This overrides the false that InitializeComponent sets, since the constructor runs
            // InitializeComponent first.
            grid1.UseNewLayoutApproach = true; // bleeding edge

            // We use this type of banding
            grid1.RowSelectionMode = Obsaro.UI.Grid.EGridRowSelectionMode.AlignedPair;

            // We have 2 rows of headers in the table
            grid1.HeaderRowCount = 2;

            // Configure that ratings info stuff
            ConfigureRatingsColumns(grid1, 2, CESFIRST, true); // true -> provide automatically managed visibility

            // Add notes handling to the grid - Second parameter should be the notes column. Notes begins 2 columns AFTER that.
            ConfigureInlineNotesCells(grid1, CNOTESHDR);
            // Closes the batch of grid changes opened by BeginUpdate above.
            grid1.EndUpdate(false);

        }
        /// <summary>
        /// Initialize literals that we know ahead of time to initialize in a grid (headers, etc.)
        /// </summary>
        private void InitializeGridLiterals()
        {
            // Two main banners
            grid1[RHDR1, CCONN].Text = LocalizedStrings.SR.TestPlanOverall_Setup;
            // Replaces the designer's placeholder header texts in rows 1 and 2 with localized
            // strings. OnLoad calls this before ExpandTableBanners, so the banners work on the
            // final text.
            grid1[RHDR1, CRSLT].Text = LocalizedStrings.SR.TestPlanOverall_Results;

            // Multi-column headers.
            grid1[RHDR2, CBANR].Text = LocalizedStrings.SR.TestPlanOverall_Num;
            // Columns 3 and 4 hold the shared connection cells that the designer covers over three
            // rows per block.
            grid1[RHDR2, CHVHK].Text = LocalizedStrings.SR.TestPlanOverall_H1H2H3; // Serviceable key
            grid1[RHDR2, CLVRD].Text = LocalizedStrings.SR.TestPlanOverall_T1T2T3; // Simple red
            grid1[RHDR2, CMEAS].Text = LocalizedStrings.SR.TestPlanOverall_Measure;
            grid1[RHDR2, CTSTV].Text = LocalizedStrings.SR.Common_TestkV;
            grid1[RHDR2, CCORR].Text = LocalizedStrings.SR.TestPlanOverall_CorrFactor;
            // Column 8 is the first result column; its designer placeholder is replaced here.
            grid1[RHDR2, CVOLT].Text = LocalizedStrings.SR.TestPlanOverall_TestV;
            grid1[RHDR2, CAMPS].Text = LocalizedStrings.SR.TestPlanOverall_Amps;
            grid1[RHDR2, CWATS].Text = LocalizedStrings.SR.TestPlanOverall_Watts;
            grid1[RHDR2, CPPFM].Text = LocalizedStrings.SR.TestPlanOverall_PctPFMeasured;
            grid1[RHDR2, CPPFC].Text = LocalizedStrings.SR.TestPlanOverall_PctPFCorrected;
            grid1[RHDR2, CCAP].Text = LocalizedStrings.SR.TestPlanOverall_Capacitance;

            // Row number stuff
            FillRowNumbers(grid1, ROW1, CBANR, 1, 4);

            // Measurement labels first tbl
            grid1[RCALC1, CHVHK].Text = LocalizedStrings.SR.TestPlanOverall_T1MinusT2(1, 2);
            // Four measurement labels go down column CMEAS from grid row 3 to 6. The second
            // block's array repeats the last two of these labels.
            string[] oFirstColumn = {LocalizedStrings.SR.TestPlanOverall_CHCHT,
                LocalizedStrings.SR.TestPlanOverall_CH,
                LocalizedStrings.SR.TestPlanOverall_CHTUST,
                LocalizedStrings.SR.TestPlanOverall_CHT};
            FillTestMeasurementLabels(grid1, ROW1, CMEAS, oFirstColumn);

            // Row numbers 2
            FillRowNumbers(grid1, ROW5, CBANR, 5, 8);

            // Measurement labels second tbl
            grid1[ROW8, CHVHK].Text = LocalizedStrings.SR.TestPlanOverall_T1MinusT2(5, 6);
            string[] oFirstColumnRed = {LocalizedStrings.SR.TestPlanOverall_CTCHT,
                LocalizedStrings.SR.TestPlanOverall_CT,
                LocalizedStrings.SR.TestPlanOverall_CHTUST,
                LocalizedStrings.SR.TestPlanOverall_CHT};
            // Starts at ROW5, grid row 8, the first row of the second block, just past spacer row
            // 7.
            FillTestMeasurementLabels(grid1, ROW5, CMEAS, oFirstColumnRed);

            // Ratings/results/notes
            InitExpertSectionHeaderLiterals(1, CESFIRST, grid1, false);

            // Notes header
            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
        }

        /// <summary>
        /// Initializes the connections lookup dictionary
        /// </summary>
        /// <param name="eHVMode">HVMode the transformer was tested in</param>
        public Dictionary<string, string[]> OverallTestConnections(Obsaro.DtaCommon.EHVMode eHVMode)
        {
            // Initialize the dictionary according to the grid
            Dictionary<string, string[]> oConnections = new Dictionary<string, string[]>();
            // Builds a new dictionary for the given HV mode, with keys "1" to "8", one per test
            // row, each holding a two-element terminal array. It does not modify m_oConnections.
            // SingleHV gives every row HV1 then HV2. GroundHV gives rows 1 to 4 HV1 then M1 and
            // rows 5 to 8 the swapped pair. GroundHV_LV does the same with HV and Red.
            string[] oConnection = null;

            switch (eHVMode)
            {
                case Obsaro.DtaCommon.EHVMode.SingleHV:
                    {
                        for (int i = 1; i <= 8; ++i)
                        {
                            // A new array is created for each row, so no two keys share one array
                            // instance.
                            oConnection = new string[2];
                            oConnection[0] = "HV1";
                            oConnection[1] = "HV2";
                            oConnections.Add(i.ToString(), oConnection);
                        }
                        break;
                    }
                case Obsaro.DtaCommon.EHVMode.GroundHV:
                    {
                        for (int i = 1; i <= 4; ++i)
                        {
                            oConnection = new string[2];
                            oConnection[0] = "HV1";
                            oConnection[1] = "M1";
                            oConnections.Add(i.ToString(), oConnection);
                        }
                        for (int i = 5; i <= 8; ++i)
                        {
                            oConnection = new string[2];
                            oConnection[0] = "M1";
                            oConnection[1] = "HV1";
                            oConnections.Add(i.ToString(), oConnection);
                        }
                        break;
                    }
                case Obsaro.DtaCommon.EHVMode.GroundHV_LV:
                    {
                        for (int i = 1; i <= 4; ++i)
                        {
                            oConnection = new string[2];
                            oConnection[0] = "HV";
                            oConnection[1] = "Red";
                            oConnections.Add(i.ToString(), oConnection);
                        }
                        for (int i = 5; i <= 8; ++i)
                        {
                            oConnection = new string[2];
                            oConnection[0] = "Red";
                            oConnection[1] = "HV";
                            oConnections.Add(i.ToString(), oConnection);
                        }
                        break;
                    }
                // Any other mode returns an empty dictionary.
                default:
                    // Do Nothing
                    break;
            }

            return oConnections;

        }
        #endregion

        #region Required method for Designer support - do not modify
        /// <summary>
        /// Get the quick help code and add the alarms
        /// </summary>
        /// <returns>Strings with default quick help contents, plus alarms in row 1</returns>
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            // since the ref1 area for this one is reserved for the quick help markers,
            // we add the alarm into the "parent" string passed into 
            string[] sRet = base.QuickHelpKeys("Overall");
            // The base keys are always fetched for "Overall", whatever parameter is passed.
            // Element 1 is then replaced with the nameplate's help configuration, so this needs a
            // loaded model and a base array of at least two entries.
            sRet[1] = m_oModel.Nameplate.HelpConfigToString();
            return sRet;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not during finalization,
            // and the base class runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        System.Windows.Forms.Control Obsaro.SFRA6DataModel.kb.IKbSupport.TopLevelControl
        {
            // Exposes the WinForms top-level control through the explicitly implemented KB support
            // interface.
            get { return base.TopLevelControl; }
        }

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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.Select;
            this.grid1.ColCount = 22;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 95),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 44),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 21)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 21, 1, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 2, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 5, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 5, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 4, 10, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 16, 1, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 2, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 1, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 3, 6, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 4)});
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
            this.grid1.Location = new System.Drawing.Point(4, 70);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(7);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(15);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(19, 20);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 6, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Connections";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Inputs";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Test Results";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 16);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Ratings";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 21);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Notes";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "#";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle14.StyleInfo.Text = "$HV";
            gridRangeStyle14.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle15.StyleInfo.Text = "$LV";
            gridRangeStyle15.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "$Measure";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Test kV";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "$Test kV";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$mA";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Watts";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$TCF";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "%PF Meas.";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "%PF Corr.";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle26.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Expert System";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Tester ";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 20);
            gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle30.StyleInfo.Text = "";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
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
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle35.StyleInfo.Text = "CH + CHL";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 3, 7);
            gridRangeStyle36.StyleInfo.ImageList = null;
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 6, 8);
            gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle37.StyleInfo.ImageList = null;
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 6, 9);
            gridRangeStyle38.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 6, 10);
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle39.StyleInfo.ImageList = null;
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 6, 11);
            gridRangeStyle40.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 12, 6, 14);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle41.StyleInfo.ImageList = null;
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 15, 11, 15);
            gridRangeStyle42.StyleInfo.ImageList = null;
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 6, 16);
            gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle43.StyleInfo.ImageList = null;
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 17, 11, 18);
            gridRangeStyle44.StyleInfo.ImageList = null;
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 21);
            gridRangeStyle45.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle45.StyleInfo.CellType = "TextBox";
            gridRangeStyle45.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle45.StyleInfo.Text = "Lorus Ep";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.StyleInfo.Text = "2";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle47.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle47.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle47.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridRangeStyle47.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle47.StyleInfo.Text = "";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 6, 4);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle49.StyleInfo.Text = "CH";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 5, 6);
            gridRangeStyle50.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle50.StyleInfo.ImageList = null;
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 11, 7);
            gridRangeStyle51.StyleInfo.ImageList = null;
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 21, 5, 21);
            gridRangeStyle52.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle52.StyleInfo.CellType = "TextBox";
            gridRangeStyle52.StyleInfo.CellValueType = null;
            gridRangeStyle52.StyleInfo.Text = "";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.Text = "3";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle54.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle55.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle55.StyleInfo.Text = "CHL(Measured)";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle56.StyleInfo.Text = "4";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            gridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle57.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle57.StyleInfo.Text = "1  -  2";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle58.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle58.StyleInfo.Text = "CHL";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
            gridRangeStyle59.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle59.StyleInfo.ImageList = null;
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(7);
            gridRangeStyle60.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 7, 8);
            gridRangeStyle61.StyleInfo.ImageList = null;
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 10);
            gridRangeStyle62.StyleInfo.ImageList = null;
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 12, 7, 18);
            gridRangeStyle63.StyleInfo.ImageList = null;
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 21);
            gridRangeStyle64.StyleInfo.BaseStyle = "";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 11, 1);
            gridRangeStyle65.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle66.StyleInfo.Text = "5";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
            gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle67.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle67.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle67.StyleInfo.Text = "L1+L2+l3";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 4);
            gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle68.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle68.StyleInfo.Text = "H1+H2+H3";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle69.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle69.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle69.StyleInfo.Text = "CL + CHL";
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 8, 7);
            gridRangeStyle70.StyleInfo.ImageList = null;
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 8, 11, 8);
            gridRangeStyle71.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle71.StyleInfo.ImageList = null;
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 9, 11, 9);
            gridRangeStyle72.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 10, 11, 10);
            gridRangeStyle73.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle73.StyleInfo.ImageList = null;
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 11, 11, 11);
            gridRangeStyle74.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 12, 11, 14);
            gridRangeStyle75.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle75.StyleInfo.ImageList = null;
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 16, 11, 16);
            gridRangeStyle76.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle76.StyleInfo.ImageList = null;
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 21);
            gridRangeStyle77.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle77.StyleInfo.CellType = "TextBox";
            gridRangeStyle77.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle77.StyleInfo.Text = "Dolor Sit";
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle78.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle78.StyleInfo.Text = "6";
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
            gridRangeStyle79.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle79.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle79.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle79.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle79.StyleInfo.Text = "";
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 4, 11, 4);
            gridRangeStyle80.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle80.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle81.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle81.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle81.StyleInfo.Text = "CL";
            gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 6, 10, 6);
            gridRangeStyle82.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle82.StyleInfo.ImageList = null;
            gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 21, 10, 21);
            gridRangeStyle83.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle83.StyleInfo.CellType = "TextBox";
            gridRangeStyle83.StyleInfo.CellValueType = null;
            gridRangeStyle83.StyleInfo.Text = "";
            gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle84.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle84.StyleInfo.Text = "7";
            gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3);
            gridRangeStyle85.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle85.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 5);
            gridRangeStyle86.StyleInfo.BaseStyle = "RowHeader4";
            gridRangeStyle86.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle86.StyleInfo.Text = "CHL(Measured)";
            gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle87.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle87.StyleInfo.Text = "8";
            gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3);
            gridRangeStyle88.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle88.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle88.StyleInfo.Text = "5  -  6";
            gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 5);
            gridRangeStyle89.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle89.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle89.StyleInfo.Text = "CHL";
            gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 6);
            gridRangeStyle90.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle90.StyleInfo.ImageList = null;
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
            gridRangeStyle90});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders)
                        | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 11;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 48),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(11, 28)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(1098, 343);
            this.grid1.SizingParent = ((System.Windows.Forms.Control)(this));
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
            // ATWithTertiaryOverallPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ATWithTertiaryOverallPanel";
            this.Size = new System.Drawing.Size(1176, 524);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#pragma warning restore 0618
