/*
 * Drives the variable-frequency power-factor test screen: a setup grid where tests are defined and
 * picked, a plot tab, and a table tab that shows one completed test's results. ResyncToModel
 * rereads the dispatcher's model and session, refreshes the default 15–400 Hz choice list, then
 * rebuilds the setup grid and the table grid from the model's VFPF test list. Cell edits come back
 * through CellChanged, which changes the model or opens the frequency popup and then calls
 * NotifyModelChanged. The popup's CloseUp handler writes the chosen points back to the test. A run
 * validates the selected rows in a fixed order, hands their zero-based indices to
 * VariableFrequencyPFTestPlan.TestSequencer, and on success flags the completed-test combo for
 * refilling. Grid rows, test indices and display numbers are kept apart by the RFIRSTDATA and
 * RHDR3 offsets, and the display-to-grid mapping built during resync feeds the F2 run dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.ObsaroTestAssistant.Test;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model.Tests;
using CysaRo;
using Obsaro.Util;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Screen with Setup, Plot and Table tabs for variable-frequency power-factor tests. Grid cells
    /// bound with this as listener report their edits through CellChanged.
    /// </summary>
    public class VariableFreqPFPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region Grid constants

        /// <summary>
        /// Group-header columns share numbers with the cell columns below them: CENRGZ is
        /// CENRGZ_HV1, CMEASURE is CMEAS_HV1 and CRESULTS is CTESTCOMPLETED.
        /// </summary>
        protected const int CSETUP = 2;
        protected const int CRESULTS = 19;
        protected const int CENRGZ = 4;
        protected const int CMEASURE = 7;

        /// <summary>
        /// Column 1 is also the grid's marker column (MarkerColumn in InitializeGrid). Each setup
        /// resync styles it Invisible from RHDR1 down to the last test row.
        /// </summary>
        protected const int CADDBUTTON = 1;

        /// <summary>
        /// Holds the 1-based display number written by ResyncVFPFSetupGrid. It is read-only from
        /// RFIRSTDATA down, and in the header it is covered across RHDR2–RHDR3 as the "#" cell.
        /// </summary>
        protected const int CROWNUM = 2;
        protected const int CINSULATION = 3;
        /// <summary>
        /// Energize checkboxes. HV2 is bound only in Dual mode, and ConfigureHV1HV2Columns hides
        /// its column in Single mode.
        /// </summary>
        protected const int CENRGZ_HV1 = 4;
        protected const int CENRGZ_HV2 = 5;
        /// <summary>
        /// CGAP1, CGAP2 and CGAP3 are 5-pixel spacer columns, styled Invisible in every data row.
        /// </summary>
        protected const int CGAP1 = 6;
        /// <summary>
        /// The measure checkboxes run from CMEAS_HV1 to CMEAS_MG as one contiguous block, so one
        /// range can carry both the Checkbox base style and the covered RHDR2 header.
        /// </summary>
        protected const int CMEAS_HV1 = 7;
        protected const int CMEAS_HV2 = 8;
        protected const int CMEAS_M1 = 9;
        protected const int CMEAS_M2 = 10;
        protected const int CMEAS_M3 = 11;
        protected const int CMEAS_MG = 12;
        protected const int CGAP2 = 13;
        /// <summary>
        /// Bound to RequestedTestkV with the "0.000" format. ValidateVoltage checks this value
        /// before a run.
        /// </summary>
        protected const int CTESTKV = 14;
        /// <summary>
        /// Start and stop are exclusive combos filled from GetFrequencyTestPoints. Each header cell
        /// is covered across RHDR2–RHDR3.
        /// </summary>
        protected const int CSTARTFREQ = 15;
        protected const int CSTOPFREQ = 16;
        /// <summary>
        /// A push-button column. Its click reaches CellChanged with ADD_FREQUENCY and opens the
        /// frequency popup.
        /// </summary>
        protected const int CADDFREQBTN = 17;
        protected const int CGAP3 = 18;
        /// <summary>
        /// Shows a checkmark image for a completed test, or a disabled checkbox otherwise.
        /// </summary>
        protected const int CTESTCOMPLETED = 19;
        /// <summary>
        /// The last column. The designer sets ColCount to this value, and delete buttons appear
        /// only in rows after the apparatus's fixed insulation rows.
        /// </summary>
        protected const int CDEL = 20;

        /// <summary>
        /// The three header rows above the data. InitializeGrid freezes exactly three rows and
        /// declares three header rows, so these constants must stay 1 to 3.
        /// </summary>
        protected const int RHDR1 = 1;
        protected const int RHDR2 = 2;
        protected const int RHDR3 = 3;
        /// <summary>
        /// The add-test button sits on the third header row, so RADDBTN equals RHDR3.
        /// </summary>
        protected const int RADDBTN = 3;
        /// <summary>
        /// Grid row r holds test index r - RFIRSTDATA and display number r - RHDR3. For example,
        /// grid row 4 is test 0, shown as row 1.
        /// </summary>
        protected const int RFIRSTDATA = 4;  /* First row of VFPF results */
        #endregion

        #region Tabulation grid constants
        /// <summary>
        /// Row and column of the source text built by PopulateTabulationSourceHdr. The designer
        /// covers that cell across to CTABCAP.
        /// </summary>
        protected const int RTABHDRSRC = 3;  /* Baseline test source */
        protected const int CTABHDRSRC = 2;

        /// <summary>
        /// Row for the PF interpolated to the line frequency. This row and RTABCELLHDR are hidden
        /// when the chosen test has no results.
        /// </summary>
        protected const int RTABHDR_60HZ = 4;  /* Header for the 60hz row */
        protected const int CTABHDR60HZ = 2;
        /// <summary>
        /// CTAB60HZ shares column 4 with CTABAMPS, so on the line-frequency row the PF value sits
        /// under the current column.
        /// </summary>
        protected const int CTAB60HZ = 4;

        protected const int RTABCELLHDR = 5;  /* Row for tabulation cell headers */
        /// <summary>
        /// First result row. The table's RowCount is the result count plus RTABFIRSTDATA - 1, so 3
        /// results give RowCount 8.
        /// </summary>
        protected const int RTABFIRSTDATA = 6;  /* First row of measurement data */


        // Tabulation grid columns
        protected const int CTABFREQUENCY = 2;
        /// <summary>
        /// Columns 2 to 7 hold frequency, kV, mA, loss, PF and capacitance for one result. Column 1
        /// and column 8 are kept Invisible.
        /// </summary>
        protected const int CTABVOLTS = 3;
        protected const int CTABAMPS = 4;
        protected const int CTABMILLIWATTS = 5;
        protected const int CTABPF = 6;
        protected const int CTABCAP = 7;
        #endregion

        /// <summary>
        /// Indexed by 1-based display row and holding the grid row. Slot 0 and unused slots stay
        /// -1.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping = null;
        // the grid row of the last test row in the dfr grid

        private int m_iLastDisplayRowNumber; 
        /// <summary>
        /// Button tag passed to SetButtonBinding and matched as the data member in CellChanged.
        /// Both sides use this constant, so the two stay equal.
        /// </summary>
        protected const string ADD_FREQUENCY = "ADD_FREQUENCY";

        /// <summary>
        /// Boxed doubles for 15–400 Hz from VariableFrequencyPFTestPlan. The list is rebuilt when
        /// the session line frequency changes, and GetFrequencyTestPoints returns it as is for
        /// tests that need no extra points.
        /// </summary>
        private List<object> m_cDefaultFrequencyPoints;
        /// <summary>
        /// Set for the whole of ResyncToModel, so a resync asked for while one is running returns
        /// at once.
        /// </summary>
        private bool m_bInResync;
        /// <summary>
        /// The line frequency the default points were built for. It starts at Unknown and is
        /// compared with the session value on each resync.
        /// </summary>
        private ELineFrequency m_eLineFrequency = ELineFrequency.Unknown;
        /// <summary>
        /// Starts true so the first table resync fills cmbTest. It is set again after a successful
        /// run or when the model or session changes.
        /// </summary>
        private bool m_bCmbTestNeedsRefresh = true;

        /// <summary>
        /// Maps a grid row to its test. It is cleared and refilled on every setup-grid resync, so
        /// keys never repeat.
        /// </summary>
        private Dictionary<int, FdsTest> m_cTestAtGridRow = new Dictionary<int, FdsTest>();

        /// <summary>
        /// Static, so every instance formats with whatever the last resync read from the session
        /// preferences.
        /// </summary>
        private static string DOUBLE_FMT = "G5";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage setupTab;
        private System.Windows.Forms.TabPage plotTab;
        private System.Windows.Forms.Panel setupGridPanel;
        private Obsaro.UI.Grid.BoundGrid VFPFSetupGrid;
        private System.Windows.Forms.Label label1;
        private Obsaro.ObsaroTestAssistant.UI.Controls.TablessControl ctrlTabVFPF;
        private Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl ctrlLinkBar;
        private Syncfusion.Windows.Forms.Tools.BorderLayout layoutTestTab;
        private System.Windows.Forms.TabPage tabulationTab;
        private System.Windows.Forms.Panel tabulationPanel;
        private Obsaro.UI.Grid.BoundGrid gridTabulation;
        /// <summary>
        /// Holds the plot. It is activated only when the plot tab is shown, and deactivated on
        /// every other tab switch and when the panel is deactivated.
        /// </summary>
        private VariableFreqPFPlotPanel VFPFPlotPanel;
        private Syncfusion.Windows.Forms.Tools.FlowLayout flowLayout1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTest;
        /// <summary>
        /// Lists the FdsTest objects of completed tests. Its selection picks the test shown in the
        /// table grid.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTest;

        /// <summary>
        /// Tells the base class that this screen works only with the M7100 AutoRamp instrument.
        /// </summary>
        public override ERequiredInstrument RequiredInstrument { get { return ERequiredInstrument.M7100_AutoRamp_Only; } }

        #region -  Ctor + Overrides  -

        /// <summary>
        /// Grid contents are not built here. OnLoad configures the grids and ResyncToModel fills
        /// them.
        /// </summary>
        public VariableFreqPFPanel()
        {
            InitializeComponent();

            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// Runs the one-time setup in order: grid structure, localized header text, then the link
        /// bar. Last it attaches the selection handler that keeps the run button in step with the
        /// selection.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            InitializeGrid();
            InitializeGridLiterals();
            InitializeLinkBarControl();

            VFPFSetupGrid.SelectedRowChanged += new SelectedRowChangedEventHandler (VFPFSetupGrid_SelectedRowChanged);
        }

        /// <summary>
        /// Lays out the link bar against the tab control on every layout pass, so it follows
        /// resizing.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutLinkBar(ctrlLinkBar, ctrlTabVFPF);
        }

        /// <summary>
        /// Only the plot panel needs reactivating when the screen comes back. The setup and table
        /// tabs just show their grids.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();

            if (ctrlTabVFPF.SelectedTab == this.tabulationTab)
            {
                // Deactivates the plot panel, the same as switching to the table tab by its link.
                ActivateTabulationTab();
            }
            else if (ctrlTabVFPF.SelectedTab == this.plotTab)
            {
                ActivatePlotTab();
            }
        }

        //On Deactivate of tab ONLY
        public override void OnDeactivated()
        {
            // The plot panel is deactivated whichever tab is showing.
            base.OnDeactivated();
            VFPFPlotPanel.Deactivate();
        }

        #endregion

        #region - Run Test -

        /// <summary>
        /// Also reached from F2RunTest with a null sender and null arguments. The body never reads
        /// either.
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            // Every check below returns before the instrument is touched, so a failed check leaves
            // the model unchanged.
            if (!TestOldSession())
            {
                return;
            }

            // An empty selection shows an information box and leaves the model unchanged.
            if (VFPFSetupGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show(Form.ActiveForm, LocalizedStrings.SR.F2Dialog_GimmeData,
                                CysaRo.LocalizedStrings.SR.Information,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // ValidateRows shows its own message box on failure, so nothing more is reported here.
            if (ValidateRows())
            {
                // These are zero-based test indices. The sequencer also gets the 1-based display
                // rows for its messages.
                List<int> selectedRows = GetSelectedRowsForTest(VFPFSetupGrid);
                // A new test plan is built on every run and works on the current model.
                Test.VariableFrequencyPFTestPlan testPlan = new Test.VariableFrequencyPFTestPlan(m_oModel);
                // Passes the test indices, the full VFPF list, the display numbers of the grid
                // selection and the current HV mode. Only a true return goes on to refresh the
                // selection and state below.
                bool bSuccess = testPlan.TestSequencer(selectedRows,
                                                       m_oModel.GetVFPFTestList(), GridRowToDisplayRow(VFPFSetupGrid), Test.DTAInstrument.InstrumentConfiguration);
                if (bSuccess)
                {
                    // For example, test indices 0 and 2 reselect grid rows 4 and 6.
                    for (int r = 0; r < selectedRows.Count; r++)
                    {
                        int iRow = selectedRows[r];
                        // Adding RFIRSTDATA turns the test index back into a grid row, so the run
                        // rows stay selected after the redraw.
                        VFPFSetupGrid.SelectRow(iRow + RFIRSTDATA);
                    }
                    // Newly completed tests must appear in the table tab's test combo, so it is
                    // refilled on the next resync.
                    m_bCmbTestNeedsRefresh = true;
                    DtaDispatcher.TestCompleted();
                    // The run button is re-evaluated against the restored selection.
                    SetVFPFRunButtonEnabled(VFPFSetupGrid);
                }
            }
        }

        private void SetVFPFRunButtonEnabled(BoundGrid oGrid)
        {
            // In other data-entry modes the run button state is left as it is.
            if (Dta.SessionPreferences.DataEntryMode == EDataEntryMode.Run)
            {
                SetRunButtonEnabled(oGrid);
            }
        }

        private void VFPFSetupGrid_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            //resync on row selection change
            SetVFPFRunButtonEnabled((BoundGrid)sender);
        }

        #endregion

        #region - Grid Event Handlers -

        /// <summary>
        /// Entry point for every bound setup cell. sDataMember picks the action: the "ADD" or
        /// "DROP" button tag, ADD_FREQUENCY, or a model property name. ixRow is a grid row, so the
        /// test index is ixRow - RFIRSTDATA. Every path ends by notifying the model and refreshing
        /// the run button.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol,
            object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bModelModified = false;
            bool bNewTest = false;

            switch (sDataMember)
            {
                case "ADD":
                    // The new test is created for Single mode when the instrument is in Single
                    // configuration. Any other mode passes false.
                    m_oModel.AddVFPFTest((DTAInstrument.InstrumentConfiguration == EHVMode.Single));
                    bNewTest = true;
                    bModelModified = true;
                    break;
                case "DROP":
                    // One-based row number for the prompt. For example, grid row 6 is shown as row
                    // 3.
                    int iRowNumber = ixRow - RFIRSTDATA + 1;
                    String title = String.Format(LocalizedStrings.SR.GeneralMsg_DeleteTestRow, iRowNumber); 

                    // The row is highlighted before the prompt, so the user can see which test the
                    // question refers to.
                    HighlightRow(oSrcGrid, ixRow);
                    if (MessageBox.Show(null, title, 
                        LocalizedStrings.SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        // DeleteVFPFTest takes the zero-based test index, not the grid row.
                        m_oModel.DeleteVFPFTest(ixRow - RFIRSTDATA);
                        // Selections are cleared after a delete because every row below moves up
                        // one grid row.
                        ClearRowSelections(oSrcGrid);
                    }
                    // Set whether or not the user confirmed, so a cancelled delete also raises a
                    // model-changed notice.
                    bModelModified = true;
                    break;                

                // Combo boxes
                case "StartFrequency":
                // Start and stop edits need only the model-changed notice.
                case "StopFrequency":
                    bModelModified = true;
                    break;

                case ADD_FREQUENCY:
                    // this populates a popup dialog box
                    FdsTest oVFPFTest = (FdsTest) oTag;
                    // No model flag is set here. The popup's CloseUp handler writes the points and
                    // notifies the model itself.
                    PopupChoiceListForm(oSrcGrid, ixRow, ixCol, oVFPFTest);
                    break;
                
                // The following measurement configuration parameters:
                // may trigger HAL changes depending on the test instrument that's selected.
                case "M7Dual_EHV1":
                // Members not listed here, such as M7Single_MM1 or RequestedTestkV, reach
                // NotifyModelChanged with false.
                case "M7Dual_EHV2":
                case "M7Dual_MHV1":
                case "M7Dual_MHV2":
                case "M7Single_EHV1":
                    bModelModified = true;
                    break;
            }
            // Called for every member, including ADD_FREQUENCY, which passes false.
            NotifyModelChanged(bModelModified);
            if (bNewTest)
            {
                ClearRowSelections(oSrcGrid);
                // Jumps to the new last row and its label cell, so the user can name the test at
                // once.
                ScrollGridAndFocus(oSrcGrid, oSrcGrid.RowCount, CINSULATION);
            }

            // An add or delete may have changed the selection, so the run button is re-evaluated.
            SetVFPFRunButtonEnabled(VFPFSetupGrid);
        }

        /// <summary>
        /// Keeps start and stop on the chosen frequency points. A start or stop that is no longer
        /// in the list snaps to the lowest or highest point, keeping the current sweep direction.
        /// For example, points {20, 100, 200} with start 400 and stop 15 give start 200 and stop
        /// 20.
        /// </summary>
        private void CheckTestFrequencies(FdsTest oVFPFTest)
        {
            // A test without custom points is left as it is.
            if (oVFPFTest.FrequencyPoints != null)
            {
                bool bStartFrequencyExists = false;
                bool bStopFrequencyExists = false;
                // Sentinels for the scan. A non-null but empty list leaves them as they are and
                // sets neither flag, so start and stop are set to these sentinel values.
                double dMax = double.MinValue;
                double dMin = double.MaxValue;
                bool bAscending;
                // Make sure start and stop frequency points exist and are min/max values
                foreach (double dValue in oVFPFTest.FrequencyPoints)
                {
                    // Matching uses exact double equality, so 60 and 60.0000001 do not match.
                    if (oVFPFTest.StartFrequency == dValue)
                        bStartFrequencyExists = true;

                    if (oVFPFTest.StopFrequency == dValue)
                        bStopFrequencyExists = true;
                    
                    dMax = Math.Max(dMax, dValue);
                    dMin = Math.Min(dMin, dValue);
                }
                // Measured before either value is changed. Equal start and stop count as
                // descending.
                bAscending = oVFPFTest.StartFrequency < oVFPFTest.StopFrequency;

                // In the summary's example, 400 < 15 is false, so the sweep counts as descending
                // and start snaps to the maximum, 200.
                if (!bStartFrequencyExists)
                    oVFPFTest.StartFrequency = bAscending ? dMin : dMax;

                if (!bStopFrequencyExists)
                    oVFPFTest.StopFrequency = bAscending ? dMax : dMin;

            }
        }

        #endregion

        #region - LinkBar ToolStrip Handlers -

        /// <summary>
        /// Only senders of exactly type ToolStripLabel are handled. Any other sender is ignored and
        /// the model is not notified.
        /// </summary>
        private void LinkBarCtrl_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripLabel))
            {
                ToolStripLabel toolStripLabel = (ToolStripLabel)sender;

                // Matches on the label's Name, so the names given in InitializeLinkBarControl must
                // equal these strings.
                if (toolStripLabel.Name.Equals(LocalizedStrings.SR.TestDFR_LinkSetup))
                {
                    ActivateSetupTab();
                }
                else if (toolStripLabel.Name.Equals(LocalizedStrings.SR.TestDFR_LinkPlot))
                {
                    ActivatePlotTab();
                }
                else if (toolStripLabel.Name.Equals(LocalizedStrings.SR.TestDFR_LinkTable))
                {
                    ActivateTabulationTab();
                }

                // Sent after every label click, even one whose name matched no tab.
                this.NotifyModelChanged(false);
            }
        }

        /// <summary>
        /// Each tab switch sets the selected page and turns the plot panel on or off. Only the plot
        /// tab activates it.
        /// </summary>
        private void ActivateSetupTab()
        {
            ctrlTabVFPF.SelectedTab = this.setupTab;
            VFPFPlotPanel.Deactivate();
        }

        private void ActivatePlotTab()
        {
            ctrlTabVFPF.SelectedTab = this.plotTab;
            VFPFPlotPanel.Activate();
        }

        private void ActivateTabulationTab()
        {
            ctrlTabVFPF.SelectedTab = this.tabulationTab;
            VFPFPlotPanel.Deactivate();
        }

        #endregion
    
        #region - Resync to Model -

        /// <summary>
        /// Any change of the chosen test asks for a resync, including the change made while the
        /// combo is being refilled.
        /// </summary>
        private void cmbTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.NotifyModelResync(true);
        }

        protected override void ResyncToModel()
        {
            // Makes a nested resync return at once. For example, refilling cmbTest below can raise
            // SelectedIndexChanged, which asks for another resync.
            if (m_bInResync)
                return;
            // Read before the grids are rebuilt, so the frequency cells and the interpolated-PF
            // cell use the current cursor number format.
            DOUBLE_FMT = Dta.SessionPreferences.CursorNumberFormat;
            m_bInResync = true;

            // Since the singleton can be updated out from under us (without DTA knowing)
            // we need to re-prime our instance variables
            DataModel currentModel = ObsaroTestAssistant.UI.DtaDispatcher.Model;
            // A null model gives a null session.
            DtaSession currentSession = (currentModel == null) ? null : currentModel.CurrentDtaSession;
            // The dispatcher's model or session can be swapped without this panel being told. Any
            // change means the completed-test combo must be rebuilt.
            if (m_oModel == null || m_oModel != currentModel || m_oDtaSession != currentSession)
            {
                m_bCmbTestNeedsRefresh = true;
            }

            // Validation, cell editing and the table grid all read the m_oModel set here.
            m_oModel = currentModel;
            m_oDtaSession = currentSession;

            // The frequency choices are built on the first resync and rebuilt whenever the session
            // line frequency differs from the one they were built for.
            if (m_cDefaultFrequencyPoints == null || m_eLineFrequency != Dta.SessionPreferences.LineFrequency)
            {
                // The points come from VariableFrequencyPFTestPlan's generator, so the setup
                // combos and the popup offer whatever that method returns between the two bounds.
                m_cDefaultFrequencyPoints = CreateGeneratedFrequencyPoints(15, 400);
                m_eLineFrequency = Dta.SessionPreferences.LineFrequency;
            }

            // The setup grid is rebuilt before the table grid, and both requests pass true.
            ResyncSingleGridToModel(VFPFSetupGrid, true);
            ResyncSingleGridToModel(gridTabulation, true);

            // Cleared only at the end, so cmbTest events raised while either grid is rebuilt are
            // absorbed by the guard.
            m_bInResync = false;
        }

        /// <summary>
        /// Routes each grid to its own builder. Any other grid is left untouched.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if (oGrid == VFPFSetupGrid)
            {
                ResyncVFPFSetupGrid(VFPFSetupGrid, bPreserveColumnWidths);
            }
            else if (oGrid == gridTabulation)
            {
                ResyncTabulationGrid(oGrid, bPreserveColumnWidths);
            }
        }

        private void ResyncVFPFSetupGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            SaveSelectedRows(oGrid);
            // RFIRSTDATA - 1 leaves just the three header rows. One row per test is added next.
            oGrid.RowCount = RFIRSTDATA - 1;

            // The list comes straight from the dispatcher's model, which ResyncToModel has just
            // copied into m_oModel.
            List<FdsTest> cVFPFTestList = ObsaroTestAssistant.UI.DtaDispatcher.Model.GetVFPFTestList();

            // Set the row count for already defined tests
            // and account for the (non-selectable) column header data rows
            oGrid.RowCount += (cVFPFTestList.Count);

            // Start with a clean mapping
            m_cRowsToSkip.Clear();
            m_cTestAtGridRow.Clear();
            // With no tests the block is skipped, so the display-row mapping and
            // m_iLastDisplayRowNumber keep their values from the earlier resync.
            if (cVFPFTestList.Count != 0)
            {
                // One extra slot because display rows start at 1.
                m_iSelectableDisplayRowToGridRowMapping = new int[cVFPFTestList.Count + 1];
                for (int i=0;i<m_iSelectableDisplayRowToGridRowMapping.Length ; i++)
                {
                    m_iSelectableDisplayRowToGridRowMapping[i] = -1;
                }

                // Show all rows (not all to be selected, of course) with base styles first
                int iLastGridRow = oGrid.RowCount;
                // Range-wide base styles go first. The per-row bindings in the loop below then
                // override them cell by cell.
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RHDR1, CADDBUTTON, iLastGridRow, CADDBUTTON));
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CROWNUM, iLastGridRow, CROWNUM));
                // Whole columns are hidden or shown. RHDR3 and iLastGridRow are passed but not
                // read.
                ConfigureHV1HV2Columns(oGrid, RHDR3, iLastGridRow);
                oGrid.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cells(RFIRSTDATA, CSTARTFREQ, iLastGridRow, CSTARTFREQ));
                oGrid.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cells(RFIRSTDATA, CSTOPFREQ, iLastGridRow, CSTOPFREQ));
                oGrid.SetBaseStyle(EGridBaseStyle.Checkbox, GridRangeInfo.Cells(RFIRSTDATA, CENRGZ_HV1, iLastGridRow, CENRGZ_HV2));
                oGrid.SetBaseStyle(EGridBaseStyle.Checkbox, GridRangeInfo.Cells(RFIRSTDATA, CMEAS_HV1, iLastGridRow, CMEAS_MG));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CGAP1, iLastGridRow, CGAP1));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CGAP2, iLastGridRow, CGAP2));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CGAP3, iLastGridRow, CGAP3));
                // The first iOpRowCount tests are the apparatus's fixed insulation rows. Their
                // label is read-only and they get no delete button.
                int iOpRowCount = m_oModel.CurrentSessionApparatus.VFPFInsulationDefs().Length;
                int iLastOpRow = RFIRSTDATA + iOpRowCount - 1;
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CDEL, iLastOpRow, CDEL));

                //populate cell data
                int iDataIndex = 1;
                foreach (FdsTest oVFPFTest in cVFPFTestList)
                {
                    // RHDR3 + 1 is RFIRSTDATA, so the first test lands on the first data row.
                    int ixRow = RHDR3 + iDataIndex;
                    m_iLastDisplayRowNumber = iDataIndex; // keep track of the last row for the tab navigation
                    
                    // For example, display row 2 maps to grid row 5.
                    m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixRow;
                    // The # column shows the 1-based display number, not the test index.
                    oGrid.SetCellValue(ixRow, CROWNUM, iDataIndex);
                    oGrid.SetTextBinding(ixRow, CINSULATION, this, null, oVFPFTest, "Insulation", false);
                    if (ixRow <= iLastOpRow)
                    {
                        oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(ixRow, CINSULATION));
                    }

                    oGrid.SetDecimalBinding(ixRow, CTESTKV, this, null, oVFPFTest, "RequestedTestkV",
                                            "0.000");                    
                    // One choice array serves both start and stop, so both combos list the same
                    // frequencies.
                    object [] choices = GetFrequencyTestPoints(oVFPFTest).ToArray();
                    // The last argument is the value the combo shows. CheckTestFrequencies keeps
                    // that value inside the list after the popup changes the points.
                    oGrid.SetChoiceListBinding(ixRow, CSTARTFREQ, this, null, oVFPFTest, "StartFrequency", choices, oVFPFTest.StartFrequency);
                    oGrid.SetChoiceListBinding(ixRow, CSTOPFREQ, this, null, oVFPFTest, "StopFrequency", choices, oVFPFTest.StopFrequency);
                    
                    oGrid.SetBaseStyle(ixRow, CADDFREQBTN, EGridBaseStyle.Invisible);
                    // For the ADD_FREQUENCY member, CellChanged casts oTag to FdsTest and opens
                    // the popup on that test.
                    oGrid.SetButtonBinding(ixRow, CADDFREQBTN, this, oVFPFTest, ECustomCellModel.PushButton, new[] { ADD_FREQUENCY });
                    
                    oGrid.SetCellTipText(ixRow, CADDFREQBTN, LocalizedStrings.SR.TestDFR_InsertFrequencyTip);

                    // A completed test shows a checkmark image. An open test keeps a disabled
                    // checkbox bound to TestCompleted.
                    if (oVFPFTest.TestCompleted)
                    {
                        // Index 1 of the checkmark image list is drawn in the results cell.
                        oGrid.MakeImageCells(GridRangeInfo.Cell(ixRow, CTESTCOMPLETED), GeneralImagesHelper.IkkaCheckmarkImageList, 1);

                        oGrid[ixRow, CTESTCOMPLETED].ImageSizeMode = GridImageSizeMode.Normal;
                        oGrid[ixRow, CTESTCOMPLETED].HorizontalAlignment = GridHorizontalAlignment.Center;
                    }
                    else
                    {
                        oGrid.SetCheckBoxBinding(ixRow, CTESTCOMPLETED, this, null, oVFPFTest, "TestCompleted");
                        // Disabled, so the completion state cannot be changed from the grid.
                        oGrid[ixRow, CTESTCOMPLETED].Enabled = false;
                    }

                    if (ixRow > iLastOpRow)
                    {
                        // Delete buttons carry the "DROP" tag, which CellChanged handles with a
                        // confirmation prompt.
                        SetDeleteButtons(ixRow, iLastGridRow, CDEL, oGrid, LocalizedStrings.SR.TestPlan_DeleteTest, "DROP");
                    }

                    // In Single mode only HV1 energize and the M1–MG measure boxes are bound. The
                    // HV2 and HV-measure columns are hidden in ConfigureHV1HV2Columns.
                    EHVMode eInstrumentConfig = DTAInstrument.InstrumentConfiguration;

                    if (eInstrumentConfig == EHVMode.Single)
                    {
                        oGrid.SetCheckBoxBinding(ixRow, CENRGZ_HV1, this, null, oVFPFTest, "M7Single_EHV1");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_M1, this, null, oVFPFTest, "M7Single_MM1");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_M2, this, null, oVFPFTest, "M7Single_MM2");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_M3, this, null, oVFPFTest, "M7Single_MM3");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_MG, this, null, oVFPFTest, "M7Single_MMG");                        
                    }
                    else if (eInstrumentConfig == EHVMode.Dual)
                    {
                        oGrid.SetCheckBoxBinding(ixRow, CENRGZ_HV1, this, null, oVFPFTest, "M7Dual_EHV1");
                        oGrid.SetCheckBoxBinding(ixRow, CENRGZ_HV2, this, null, oVFPFTest, "M7Dual_EHV2");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_HV1, this, null, oVFPFTest, "M7Dual_MHV1");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_HV2, this, null, oVFPFTest, "M7Dual_MHV2");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_M1, this, null, oVFPFTest, "M7Dual_MM1");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_M2, this, null, oVFPFTest, "M7Dual_MM2");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_M3, this, null, oVFPFTest, "M7Dual_MM3");
                        oGrid.SetCheckBoxBinding(ixRow, CMEAS_MG, this, null, oVFPFTest, "M7Dual_MMG");
                        
                    }

                    m_cTestAtGridRow.Add(ixRow, oVFPFTest);

                    iDataIndex++;
                }

            }
            
            // Restores the selection saved at the top, because resetting RowCount and the styles
            // clears it.
            RestoreSelectedRows(oGrid);

            // The run-button state follows the restored selection.
            SetVFPFRunButtonEnabled(oGrid);
        }

        /// <summary>
        /// In Single mode the HV2 energize and both HV measure columns are hidden, matching the
        /// bindings set in ResyncVFPFSetupGrid.
        /// </summary>
        private void ConfigureHV1HV2Columns(BoundGrid oGrid, int ixFirst, int ixLast)
        {
            // Batches the three column changes into a single repaint.
            oGrid.BeginUpdate();
            bool bHideHV2 = false;
            if (DTAInstrument.InstrumentConfiguration == EHVMode.Single)
            {
                bHideHV2 = true;
            }
            // One value is set for all three columns: true hides them in Single mode, and false
            // shows them in every other mode.
            oGrid.HideCols[CENRGZ_HV2] = oGrid.HideCols[CMEAS_HV1] = oGrid.HideCols[CMEAS_HV2] = bHideHV2;
            oGrid.EndUpdate();
        }

        /// <summary>
        /// Shows the results of the test picked in cmbTest. Only completed tests are offered.
        /// </summary>
        private void ResyncTabulationGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Update the rowcount
            gridTabulation.RowCount = RTABFIRSTDATA - 1;

            //add loss hearder
            SetupLossFactorHeadings(gridTabulation, RTABCELLHDR, CTABPF, -1);

            // Rebuilding also resets the selection to the first completed test, so it happens only
            // when flagged.
            if (m_bCmbTestNeedsRefresh)
            {
                // Cleared before the refill, so no test from an earlier fill is listed twice.
                cmbTest.Items.Clear();
                foreach (FdsTest test in m_oModel.GetVFPFTestList())
                {
                    if (test.TestCompleted)
                        cmbTest.Items.Add(test);
                }

                //initialize it only when necessary - only for the first item is added into the list
                if (cmbTest.Items.Count > 0)
                {
                    // Setting the index raises SelectedIndexChanged. The m_bInResync guard absorbs
                    // the resync that event asks for.
                    cmbTest.SelectedIndex = 0;
                }

                m_bCmbTestNeedsRefresh = false;
                // Items are FdsTest objects, so the combo shows each test's Insulation text.
                cmbTest.DisplayMember = "Insulation";
            }

            // The test shown in cmbTest is the one tabulated, or null when the combo is empty.
            FdsTest test60HZ = GetVFPFTestForTabulation(m_oModel.GetVFPFTestList());

            // The header is filled even for a null test. Only the serial number and the time then
            // appear.
            PopulateTabulationSourceHdr(m_oModel, m_oModel.CurrentDtaSession, test60HZ);

            //if no VFPF tests are available to show
            if (test60HZ == null || test60HZ.VFPFTestResults.Count == 0)
            {
                // Both rows are hidden and the method returns, leaving only the header rows.
                gridTabulation.HideRows[RTABHDR_60HZ] = gridTabulation.HideRows[RTABCELLHDR] = true;
                return;
            }
            else if (test60HZ != null)
            {
                gridTabulation.HideRows[RTABHDR_60HZ] = gridTabulation.HideRows[RTABCELLHDR] = false;

                // One row per result after the five header rows. For example, 12 results give
                // RowCount 17.
                int iLastGridRow = gridTabulation.RowCount = test60HZ.VFPFTestResults.Count + RTABFIRSTDATA - 1;

                // The row is rewritten on every resync with the current session line frequency.
                PopulateMeasurementAtLineFrequency(RTABHDR_60HZ, CTABCAP, test60HZ, Dta.SessionPreferences.LineFrequency);

                // Result cells are read-only from the first data row to the last.
                gridTabulation.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RTABFIRSTDATA, CTABFREQUENCY, iLastGridRow, CTABCAP));
                //fix frozen num row cause it not to be a straight line cell(column #1)
                gridTabulation.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RTABFIRSTDATA, 1, iLastGridRow, 1));


                int ixRow = RTABFIRSTDATA;
                foreach (FdsResult oOneTestResult in test60HZ.VFPFTestResults)
                {
                    // Populate static data
                    gridTabulation.SetDecimalBinding(ixRow, CTABFREQUENCY, this, null,
                                                  oOneTestResult, "Frequency", DOUBLE_FMT);
                    gridTabulation.SetDecimalBinding(ixRow, CTABVOLTS, this, null,
                                                  oOneTestResult, "TestkV", "0.000");
                    gridTabulation.SetDecimalBinding(ixRow, CTABAMPS, this, null,
                                                  oOneTestResult, "mA", "0.000");
                    
                    // Use the scale factor for diplaying mW because the measurement is now in W
                    double dMultFactor = 0.001;
                    // Watts goes through a scaled binding with factor 0.001 and the same
                    // three-decimal format.
                    gridTabulation.SetScaledBinding(ixRow, CTABMILLIWATTS, this, null,
                                                  oOneTestResult, "Watts", "0.000", dMultFactor);
                    // The shared loss-factor helper sets up the PF cells for this result.
                    SetupLossFactorCells(gridTabulation, ixRow, CTABPF, -1, oOneTestResult);
                    // Capacitance is written as the result's preformatted text rather than bound.
                    gridTabulation.SetCellValue(ixRow, CTABCAP, oOneTestResult.FormattedCapInd);

                    ixRow++;
                }
            }
        }

        /// <summary>
        /// Returns null when no test has completed. The list argument is not read.
        /// </summary>
        private FdsTest GetVFPFTestForTabulation(List<FdsTest> cVFPFTestList)
        {
            return (FdsTest)cmbTest.SelectedItem;
            
        }

        /// <summary>
        /// Builds "serial (insulation) - local time". Empty parts and their separators are left
        /// out, so with neither part only the time remains. For example, serial SN1 and insulation
        /// CH give "SN1 (CH) - &lt;time&gt;".
        /// </summary>
        private void PopulateTabulationSourceHdr(DataModel oModel, DtaSession dtaSession, FdsTest oVFPFTest)
        {
            // A null serial number becomes empty.
            string serialNumber = string.IsNullOrEmpty(oModel.Nameplate.SerialNumber) ? string.Empty : oModel.Nameplate.SerialNumber;
             
            string extraInfo = (oVFPFTest!=null && !string.IsNullOrEmpty(oVFPFTest.Insulation))?
                string.Format("({0})", oVFPFTest.Insulation) :"";
            // With a serial but no insulation this gives "SN1 " with a trailing space. With
            // insulation only it gives "(CH)".
            string line2 = string.IsNullOrEmpty(serialNumber) ? string.Format("{0}", extraInfo) : string.Format("{0} {1}", serialNumber, extraInfo);

            string nameplate = line2;

            // The time comes from the model's current session, not from the dtaSession argument,
            // and uses the default local date-time format.
            string time = oModel.CurrentDtaSession.SessionCreatedDate_UTC.ToLocalTime().ToString();
            string src = (string.IsNullOrEmpty(nameplate) ? string.Format("{0}", time) : string.Format("{0} - {1}", nameplate, time));

            // Restyled as a row header each time, and then its text is replaced.
            gridTabulation.SetBaseStyle(RTABHDRSRC, CTABHDRSRC, EGridBaseStyle.RowHeader2);
            gridTabulation[RTABHDRSRC, CTABHDRSRC].Text = src;
        }

        /// <summary>
        /// Fills the line-frequency row: the label, the interpolated PF in CTAB60HZ, and a covered
        /// blank from CTABMILLIWATTS to ixLastCol.
        /// </summary>
        private void PopulateMeasurementAtLineFrequency(int ix60HzRow, int ixLastCol, FdsTest oVFPFTest, ELineFrequency eLineFrequency)
        {
            // The label names the line frequency through the localized enum text.
            string label = string.Format(LocalizedStrings.SR.TestDFR_InterpolatedPFLabel,
                CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), eLineFrequency));

            double pf = GetInterpolatedPFAtLineFrequency(oVFPFTest, eLineFrequency);

            gridTabulation.SetCellValue(ix60HzRow, CTABHDR60HZ, label);
            gridTabulation.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(ix60HzRow, CTAB60HZ));
            // The PF uses DOUBLE_FMT. It shows 0 when interpolation was not possible.
            gridTabulation.SetCellValue(ix60HzRow, CTAB60HZ, pf, DOUBLE_FMT);
            gridTabulation.SetBaseStyle(ix60HzRow, CTABMILLIWATTS, EGridBaseStyle.RowHeader3);
            // The blank part of the row, from the loss column to ixLastCol, is merged into one
            // covered cell.
            gridTabulation.CoveredRanges.Add(GridRangeInfo.Cells(ix60HzRow, CTABMILLIWATTS, ix60HzRow, ixLastCol));

        }

        /// <summary>
        /// A result at 47 or 57 Hz fills the low slot and one at 53 or 63 Hz fills the high slot.
        /// With several matches, the last in list order wins. Returns 0 when there are no results,
        /// either slot is missing, or either PF is exactly 0.
        /// </summary>
        private double GetInterpolatedPFAtLineFrequency(FdsTest oVFPFTest, ELineFrequency eLineFrequency)
        {
            // An empty result list gives 0 before the loop.
            if (oVFPFTest.VFPFTestResults.Count == 0)
                return 0;

            // The low slot is named for 47 Hz and the high slot for 53 Hz, but they also take the
            // 57 Hz and 63 Hz results.
            double paramAt47Hz = 0.0, param53Hz = 0.0;
            for (int i = 0; i < oVFPFTest.VFPFTestResults.Count; i++)
            {
                FdsResult test = oVFPFTest.VFPFTestResults[i];
                // Frequencies are compared exactly, so a result at 47.5 Hz fills neither slot.
                if (test.Frequency == 47 || test.Frequency == 57)
                    paramAt47Hz = test.Pfm;
                // get PF at 53Hz
                else if (test.Frequency == 53 || test.Frequency == 63)
                    param53Hz = test.Pfm;
            }


            // A PF of exactly 0 counts as missing. Both helpers return the plain average of the
            // two slots (3/6 of the gap), so the choice between them does not change the number:
            // 0.30 and 0.36 give 0.33 either way.
            if (paramAt47Hz != 0 && param53Hz != 0)
            {
                // Every line frequency other than Hz_50, Hz_Unknown included, is interpolated to
                // 60 Hz.
                return eLineFrequency != ELineFrequency.Hertz50
                           ? LinearInterpolationAt60Hz(paramAt47Hz, param53Hz)
                           : LinearInterpolationAt50Hz(paramAt47Hz, param53Hz);
            }
            return 0;
        }

        /// <summary>
        /// The straight-line value at 50 Hz from values at 47 and 53 Hz. The inputs are not
        /// checked.
        /// </summary>
        public static double LinearInterpolationAt50Hz(double paramAt47Hz, double Param53Hz)
        {
           // Midpoint of 47 and 53 Hz. For example, 0.30 at 47 Hz and 0.36 at 53 Hz give 0.30 +
           // 0.06 × 3/6 = 0.33.
           double paramAt50Hz = paramAt47Hz + (Param53Hz - paramAt47Hz) * (50.0 - 47.0) / (53.0 - 47.0);
           return paramAt50Hz;
        }

        /// <summary>
        /// The straight-line value at 60 Hz from values at 57 and 63 Hz.
        /// GetInterpolatedPFAtLineFrequency may pass the 47 and 53 Hz slots here, which gives the
        /// same average.
        /// </summary>
        public static double LinearInterpolationAt60Hz(double paramAt57Hz, double ParamAt63Hz)
        {
            // Midpoint of 57 and 63 Hz. For example, 0.40 at 57 Hz and 0.50 at 63 Hz give 0.45.
            double paramAt60Hz = paramAt57Hz + (ParamAt63Hz - paramAt57Hz) * (60.0 - 57.0) / (63.0 - 57.0);
            return paramAt60Hz;
        }

        /// <summary>
        /// Frequencies in result order. No results give an empty array.
        /// </summary>
        private double[] GetFrequencyResultsForPlot(FdsTest oVFPFTest)
        {
            double[] adFrequency = new double[oVFPFTest.VFPFTestResults.Count];
            for (int i = 0; i < oVFPFTest.VFPFTestResults.Count; i++)
            {
                adFrequency[i] = oVFPFTest.VFPFTestResults[i].Frequency;
            }
            return adFrequency;
        }
        #endregion

        #region - Model Validation -

        /// <summary>
        /// Validates the rows for VFPF Setup grid
        /// </summary>
        /// <returns></returns>
        private bool ValidateRows()
        {
            // Runs the checks in order and stops at the first failure, so at most one error box
            // appears per run attempt. Each check reads the current grid selection itself.
            if (!ValidateSpecimen())
                return false;
            if (!ValidateStartAndStopFrequencies())
                return false;
            
            if (!ValidateVoltage())
                return false;

            if (!ValidateFrequency())
                return false;

            if (!ValidateCircuitDescription())
                return false;

            return true;
        }

        /// <summary>
        /// Collects every selected test whose label is null, empty or only whitespace.
        /// </summary>
        private bool ValidateSpecimen()
        {
            bool Valid = true;
            List<int> testsWithInvalidSpecimen = new List<int>();
            // Test indices from the grid selection index straight into the model's VFPF list.
            List<int> checkedRows = GetSelectedRowsForTest(VFPFSetupGrid);
            foreach (int row in checkedRows)
            {
                if (String.IsNullOrWhiteSpace(m_oModel.GetVFPFTestList()[row].Insulation))
                {
                    Valid = false;
                    // Row numbers in messages are 1-based, matching the # column.
                    testsWithInvalidSpecimen.Add(row + 1);
                }
            }// end foreach

            if (!Valid)
            {
                // One bad row uses the two-value template. Several bad rows use the list template
                // through FormatRowNumbers.
                ShowMessage(FormatErrorMsg(testsWithInvalidSpecimen, LocalizedStrings.SR.TestFDS_LabelHeader));
            }
            return Valid;
        }

        /// <summary>
        /// Rejects any selected test whose start or stop lies outside 15–400 Hz.
        /// </summary>
        private bool ValidateStartAndStopFrequencies()
        {
            bool Valid = true;
            List<int> testsWithInvalidFrequencyValues = new List<int>();
            List<int> checkedRows = GetSelectedRowsForTest(VFPFSetupGrid);
            foreach (int row in checkedRows)
            {
                FdsTest currTest = m_oModel.GetVFPFTestList()[row];

                // 15–400 Hz inclusive, the same bounds as the generated choices and the
                // ChoiceListForm.
                if ((currTest.StartFrequency < 15d) || (currTest.StartFrequency > 400d) ||
                    (currTest.StopFrequency < 15d) || (currTest.StopFrequency > 400d))
                {
                    testsWithInvalidFrequencyValues.Add(row + 1);
                    Valid = false;
                }
            }

            if (!Valid)
            {
                StringBuilder errorMsg = new StringBuilder();
                // The bounds are formatted into the message from the same literals checked above.
                string errorDescription = string.Format(LocalizedStrings.SR.TestFDS_StartOrStopFrequencyOutOfRange, 15d, 400d);
                errorMsg.Append(errorDescription);
                errorMsg.Append(Environment.NewLine + Environment.NewLine);
                // For example, rows 2 and 5 give "2 " + ErrorAnd + " 5".
                string strRowString = FormatRowNumbers(testsWithInvalidFrequencyValues);
                errorMsg.Append(string.Format(LocalizedStrings.SR.TestPlan_PleaseCorrectRows, strRowString));
                ShowMessage(errorMsg.ToString());
            }


            return Valid;
        }

        /// <summary>
        /// check for min hv
        /// </summary>
        /// <returns></returns>
        private bool ValidateVoltage()
        {
            // Checks each selected test's kV against that test's own limit from GetMaximumTestkV
            // and against the instrument minimum.
            bool Valid = true;
            List<int> overvoltageRows = new List<int>();
            List<double[]> overvoltageAllValues = new List<double[]>();

            List<int> checkedRows = GetSelectedRowsForTest(VFPFSetupGrid);
            foreach (int row in checkedRows)
            {
                FdsTest currTest = m_oModel.GetVFPFTestList()[row];
                // GetMaximumTestkV writes minV and maxV back and returns the upper kV limit.
                double minV = 0, maxV = 0;
                double overvoltageLimit = currTest.GetMaximumTestkV(ref minV, ref maxV);
                // A kV is rejected when unset (double.MinValue), zero, above the limit from
                // GetMaximumTestkV, or below the instrument minimum.
                if ((currTest.RequestedTestkV == double.MinValue) || (currTest.RequestedTestkV == 0) ||
                    (currTest.RequestedTestkV > overvoltageLimit) || (currTest.RequestedTestkV < DTAInstrument.MinimumHV_kV_InterimVFPF))
                {
                    overvoltageRows.Add(row + 1);
                    // The order is minV, maxV, limit, which is the order the reads below use when
                    // the message is built.
                    double[] testedValues = new double[3];
                    testedValues[0] = minV;
                    testedValues[1] = maxV;
                    testedValues[2] = overvoltageLimit;
                    // Rows with the same (minV, maxV, limit) triple share one line in the message,
                    // so each range is listed once.
                    bool newValue = true;
                    // Two failing rows with identical triples add one entry. A third row with any
                    // differing value adds a second entry.
                    foreach (double[] savedValues in overvoltageAllValues)
                    {
                        bool eachValueIsTheSame = true;
                        for (int i = 0; i < savedValues.Length; i++)
                        {
                            if (savedValues[i] != testedValues[i])
                            {
                                eachValueIsTheSame = false;
                                break;
                            }
                        }

                        if (eachValueIsTheSame)
                        {
                            newValue = false;
                            break;
                        }
                    }
                    if (newValue) overvoltageAllValues.Add(testedValues);
                    Valid = false;
                }
            }

            if (!Valid)
            {
                StringBuilder errorMsg = new StringBuilder();
                // The heading is followed by a blank line, then one indented line for each
                // distinct range, then the row list.
                errorMsg.Append(LocalizedStrings.SR.TestFDS_TestkVMustBeXtoY);
                errorMsg.Append(Environment.NewLine);
                errorMsg.Append(Environment.NewLine);
                foreach (double[] a in overvoltageAllValues)
                {
                    double minV = a[0];
                    double maxV = a[1];
                    double overvoltageLimit = a[2];
                    double hv = DTAInstrument.MinimumHV_kV_InterimVFPF;
                    // The format takes the instrument minimum, the limit, then the two values
                    // written back by GetMaximumTestkV.
                    string msg = string.Format(LocalizedStrings.SR.TestFDS_VoltageXToYForFrequencyXtoY, new object[] { hv, overvoltageLimit, minV, maxV});
                    // Each range line is indented by five spaces.
                    errorMsg.Append(string.Format("     {0}", msg));
                    errorMsg.Append(Environment.NewLine);
                }
                errorMsg.Append(Environment.NewLine);
                string strRowString = FormatRowNumbers(overvoltageRows);
                errorMsg.Append(string.Format(LocalizedStrings.SR.TestPlan_PleaseCorrectRows, strRowString));
                
                ShowMessage(errorMsg.ToString());
            }

            return Valid;

        }

        /// <summary>
        /// Ensures that we do not add an operating frequency point
        /// </summary>
        /// <returns></returns>
        private bool ValidateFrequency()
        {
            // Rejects a selected test whose custom points include the session line frequency.
            // Tests without custom points pass.
            bool Valid = true;
            List<int> frequencyPointExceptions = new List<int>();
            List<int> checkedRows = GetSelectedRowsForTest(VFPFSetupGrid);
            foreach (int row in checkedRows)
            {
                FdsTest currTest = m_oModel.GetVFPFTestList()[row];
                if (currTest.FrequencyPoints != null)
                {
                    // Any line frequency other than Hz_50 is checked against 60.
                    double dValue = Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ? 50 : 60;
                    foreach (double dFreqPoint in currTest.FrequencyPoints)
                    {
                        // A test is rejected if any of its extra points equals the line frequency
                        // exactly.
                        if (dValue == dFreqPoint)
                        {
                            frequencyPointExceptions.Add(row + 1);
                            Valid = false;
                            break;
                        }
                    }
                }
            }

            if (!Valid)
            {
                // The message is the same fixed text however many rows fail.
                ShowMessage(LocalizedStrings.SR.TestFDS_CannotAddOperatingFrequencyMsg);
            }

            return Valid;
        }


        /// <summary>
        /// Asks each selected test for its circuit description under the current HV mode, and fails
        /// on CIRCUIT_MEASUREMENT_INVALID.
        /// </summary>
        private bool ValidateCircuitDescription()
        {
            string invalidSourceString = string.Empty;
            int invalidSourceCount = 0;
            bool Valid = true;
            List<int> checkedRows = GetSelectedRowsForTest(VFPFSetupGrid);
            foreach (int row in checkedRows)
            {
                if (m_oModel.GetVFPFTestList()[row].GetCircuitDescription(DTAInstrument.InstrumentConfiguration) == ECircuitDescription.CIRCUIT_MEASUREMENT_INVALID)
                {
                    // Builds a list such as "2, 5, 7".
                    if (invalidSourceCount > 0) invalidSourceString = invalidSourceString + ", ";
                    invalidSourceString += (row + 1).ToString();
                    invalidSourceCount++;
                }
            }// end foreach

            if (invalidSourceCount>0)
            {
                // SeriesParallel gets the test-mode wording, and every other mode gets the
                // test-leads wording. Plural forms are used when more than one row fails.
                string msg = (DTAInstrument.InstrumentConfiguration == EHVMode.SeriesParallel) ? LocalizedStrings.SR.TestPlanOverall_OneInvalidTestMode : LocalizedStrings.SR.TestPlanOverall_OneInvalidTestLeads;
                if (invalidSourceCount > 1)
                {
                    // Multiple invalid sources
                    msg = (DTAInstrument.InstrumentConfiguration == EHVMode.SeriesParallel) ? LocalizedStrings.SR.TestPlanOverall_MultipleInvalidTestMode : LocalizedStrings.SR.TestPlanOverall_MultipleInvalidTestLeads;
                }

                // The joined row list is passed as the template's argument.
                ShowMessage(string.Format(msg, invalidSourceString));
                Valid = false;
            }
            return Valid;

        }

        #endregion

        /// <summary>
        /// Returns an empty string for an empty list.
        /// </summary>
        private string FormatErrorMsg(List<int> cInvalidRows, string sField)
        {
            // Single-row and multi-row failures use different templates, and each template gets
            // the field name first.
            string sErrorMsg = string.Empty;
            if (cInvalidRows.Count == 1)
            {
                object[] values = new object[] { sField, cInvalidRows[0] };
                sErrorMsg = string.Format(LocalizedStrings.SR.TestPlanDiag_ErrorTwoValues, values);
            }
            else if (cInvalidRows.Count > 1)
            {
                object[] values = new object[] { sField, FormatRowNumbers(cInvalidRows) };
                sErrorMsg = string.Format(LocalizedStrings.SR.TestPlanDiag_ErrorAll, values);
            }
            return sErrorMsg;
        }

        
        /// <summary>
        /// Shows an error box with no owner window and only an OK button.
        /// </summary>
        private void ShowMessage(string sMsg)
        {
            MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        
        /// <summary>
        /// Joins 1-based rows into text. [4] gives "4", [1, 2, 3] gives "1, 2, " + ErrorAnd + " 3",
        /// and [3, 2] gives "3 " + ErrorAnd + " 2". An empty list gives "".
        /// </summary>
        private string FormatRowNumbers(List<int> cInvalidRows)
        {
            //fix "3, and 2"
            StringBuilder invalidRows = new StringBuilder();
            if (cInvalidRows.Count == 1)
            {
                return cInvalidRows[0].ToString();
            }
            else
            {
                // Trace for [1, 2, 3]: "1, " and then "2, " are appended, and the last pass
                // appends ErrorAnd and "3". For two rows, the comma from the first row is removed
                // before the last row is added.
                int ixRow = 0;
                foreach (int row in cInvalidRows)
                {
                    if (ixRow != cInvalidRows.Count - 1)
                    {                        
                        invalidRows.Append(row).Append(", ");
                    }
                    else
                    {
                        if (cInvalidRows.Count == 2)
                        {
                            // Only one comma exists at this point, since the list has two rows.
                            invalidRows.Replace(",", "");
                        }
                        invalidRows.Append(LocalizedStrings.SR.TestPlanDiag_ErrorAnd).Append(" ").Append(row);
                    }                    
                    ixRow++;
                }                
            }

            return invalidRows.ToString();
        }


        /// <summary>
        /// Zero-based test indices. Selected header rows below RFIRSTDATA are dropped.
        /// </summary>
        public List<int> GetSelectedRowsForTest(BoundGrid oGrid)
        {
            // The indices follow the order of SelectedRows.
            List<int> icSelectedRows = new List<int>();

            for (int j = 0; j < oGrid.SelectedRows.Count; j++)
            {
                int i = oGrid.SelectedRows[j];

                if (i >= RFIRSTDATA)
                {
                    icSelectedRows.Add(i - RFIRSTDATA);
                }
            }
            return icSelectedRows;
        }

        /// <summary>
        /// Converts the bound grid's selected row list to a display row list
        /// </summary>
        /// <param name="oGrid"></param>
        /// <returns></returns>
        public List<int> GridRowToDisplayRow(BoundGrid oGrid)
        {
            List<int> displayRowSelected = new List<int>();
            foreach (int selectedRow in oGrid.SelectedRows)
            {
                // Header rows are not filtered here. Grid row 4 becomes display row 1.
                displayRowSelected.Add(selectedRow - RHDR3);
            }
            return displayRowSelected;
        }

        /// <summary>
        /// Uses the same offset as GetSelectedRowsForTest: grid row 7 is test 3.
        /// </summary>
        private int GridRowToTestRow(int iRow)
        {
            return iRow - RFIRSTDATA;
        }

        #region - Init -

        /// <summary>
        /// Sets fixed grid behavior once. Rows are added later by the resync.
        /// </summary>
        private void InitializeGrid()
        {
            VFPFSetupGrid.BeginUpdate();

            // Row 0 and column 0 are hidden on both grids, so visible content starts at row 1 and
            // column 1.
            VFPFSetupGrid.HideRows[0] = VFPFSetupGrid.HideCols[0] = true;
            VFPFSetupGrid.ForceVerticalFitToParent = true;
            VFPFSetupGrid.UseNewLayoutApproach = false;

            // Freeze the first three rows - they are column headers which can't be selected
            VFPFSetupGrid.Rows.FrozenCount = 3;
            // Multiple selection lets one run take several tests.
            VFPFSetupGrid.RowSelectionMode = EGridRowSelectionMode.Multiple;

            VFPFSetupGrid.HeaderRowCount = 3;
            VFPFSetupGrid.MarkerColumn = 1;


            VFPFSetupGrid.DropDownRowCount = 25; // makes 15-400 combos fit in view

            // The add button carries the "ADD" tag, which CellChanged turns into a new test.
            BuildAddaRowButton(RADDBTN, CINSULATION, CADDBUTTON, VFPFSetupGrid, LocalizedStrings.SR.TestPlan_AddTest, new[] { "ADD" });
            VFPFSetupGrid.EndUpdate(false);


            gridTabulation.BeginUpdate();

            gridTabulation.HideRows[0] = gridTabulation.HideCols[0] = true;
            gridTabulation.ForceVerticalFitToParent = true;
            gridTabulation.UseNewLayoutApproach = false;

            gridTabulation.RowSelectionMode = EGridRowSelectionMode.Multiple;

            // Freeze the column headers
            gridTabulation.Rows.FrozenCount = RTABCELLHDR;
            gridTabulation.EndUpdate(false);
        }

        /// <summary>
        /// Creates one link label per tab, in the order setup, plot, table, and sends each click to
        /// LinkBarCtrl_Click.
        /// </summary>
        private void InitializeLinkBarControl()
        {
            System.Collections.Specialized.StringCollection stringValues =
                new System.Collections.Specialized.StringCollection
                    {
                        LocalizedStrings.SR.TestFDS_LinkSetup,
                        LocalizedStrings.SR.TestFDS_LinkPlot,
                        LocalizedStrings.SR.TestFDS_LinkTable,
                    };

            String[] sLeafNames = new string[stringValues.Count];
            // InitializeToolStrips takes a string array, so the collection is copied out first.
            stringValues.CopyTo(sLeafNames, 0);

            ctrlLinkBar.InitializeToolStrips(sLeafNames);

            foreach (ToolStripLabel toolStripLabel in ctrlLinkBar.GetToolStripLabels())
            {
                toolStripLabel.Click += new EventHandler(LinkBarCtrl_Click);
            }

        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings. Row 0 is hidden, so
        /// these header cells start at row 1.
        /// </summary>
        private void InitializeGridLiterals()
        {
            VFPFSetupGrid[RHDR1, CROWNUM].Text = LocalizedStrings.SR.Common_SetupHeader;
            VFPFSetupGrid[RHDR1, CRESULTS].Text = LocalizedStrings.SR.Common_ResultsHeader;

            VFPFSetupGrid[RHDR2, CROWNUM].Text = "#";
            VFPFSetupGrid[RHDR2, CINSULATION].Text = LocalizedStrings.SR.TestFDS_LabelHeader;
            // CENRGZ and CMEASURE name the first cell of each covered group header.
            VFPFSetupGrid[RHDR2, CENRGZ].Text = LocalizedStrings.SR.TestFDS_EnergizeHeader;
            VFPFSetupGrid[RHDR2, CMEASURE].Text = LocalizedStrings.SR.TestFDS_MeasureHeader;

            VFPFSetupGrid[RHDR2, CTESTKV].Text = LocalizedStrings.SR.TestFDS_TestV;
            VFPFSetupGrid[RHDR2, CSTARTFREQ].Text = LocalizedStrings.SR.TestFDS_StartFrequencyHeader;
            VFPFSetupGrid[RHDR2, CSTOPFREQ].Text = LocalizedStrings.SR.TestFDS_StopFrequencyHeader;
            VFPFSetupGrid[RHDR2, CTESTCOMPLETED].Text = LocalizedStrings.SR.TestFDS_TestCompletedHeader;

            VFPFSetupGrid[RHDR3, CENRGZ_HV1].Text = LocalizedStrings.SR.Common_HV1Header;
            VFPFSetupGrid[RHDR3, CENRGZ_HV2].Text = LocalizedStrings.SR.Common_HV2Header;
            VFPFSetupGrid[RHDR3, CMEAS_HV1].Text = LocalizedStrings.SR.Common_HV1Header;
            VFPFSetupGrid[RHDR3, CMEAS_HV2].Text = LocalizedStrings.SR.Common_HV2Header;
            VFPFSetupGrid[RHDR3, CMEAS_M1].Text = LocalizedStrings.SR.Common_M1Header;
            VFPFSetupGrid[RHDR3, CMEAS_M2].Text = LocalizedStrings.SR.Common_M2Header;
            VFPFSetupGrid[RHDR3, CMEAS_M3].Text = LocalizedStrings.SR.Common_M3Header;
            VFPFSetupGrid[RHDR3, CMEAS_MG].Text = LocalizedStrings.SR.Common_MGHeader;

            // The label next to cmbTest on the table tab.
            lblTest.Text = LocalizedStrings.SR.TestFDS_SelectTestLabel;

            // RHDR1 is the setup grid's first header row, and it is also row 1 of the table grid.
            gridTabulation[RHDR1, CTABHDR60HZ].Text = LocalizedStrings.SR.TestDFR_MeasurementDataHeader;
            gridTabulation[RTABCELLHDR, CTABFREQUENCY].Text = LocalizedStrings.SR.TestDFR_FrequencyAndUnitLabel;
            gridTabulation[RTABCELLHDR, CTABVOLTS].Text = LocalizedStrings.SR.TestFDS_TestV;
            gridTabulation[RTABCELLHDR, CTABAMPS].Text = LocalizedStrings.SR.TestFDS_Current;
            gridTabulation[RTABCELLHDR, CTABMILLIWATTS].Text = LocalizedStrings.SR.TestExCur_mWatts;
            gridTabulation[RTABCELLHDR, CTABPF].Text = LocalizedStrings.SR.TestFDS_PF;
            gridTabulation[RTABCELLHDR, CTABCAP].Text = LocalizedStrings.SR.ExtRef_CapInd;

        }

        #endregion

        #region  - Deprecating Freq Settings popup -

        /// <summary>
        /// Opens the row-picking run dialog with the mapping from the last setup resync.
        /// </summary>
        public override void F2RunTest()
        {
            // The dialog needs the display-to-grid mapping and the last display row to turn typed
            // row numbers into grid rows. OK then runs the normal run path.
            RunTest oRunTestDlg = new RunTest(VFPFSetupGrid, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
            if (oRunTestDlg.ShowDialog() == DialogResult.OK)
            {
                // Runs the same checks as the run button, reading the grid's selection at that
                // moment.
                RunButton_Clicked(null, null);
            }
        }
        
        #endregion

        #region - Choice Form -

        /// <summary>
        /// Opens the popup for custom frequency points next to the clicked button cell.
        /// </summary>
        private void PopupChoiceListForm( BoundGrid oSrcGrid, int ixRow, int ixCol, FdsTest oTest)
        {
            // Makes the button's cell current so it stays marked while the popup is open.
            oSrcGrid.CurrentCell.MoveTo(ixRow, ixCol);

            object [] choices = this.GetFrequencyTestPoints(oTest).ToArray();
            // The form is disposed after the popup closes, because ShowPopup returns at once.
            ChoiceListForm oForm = new ChoiceListForm(15d, 400d);
            {
                // The form carries the test in its Tag, and the CloseUp handler reads it back from
                // there.
                oForm.Tag = oTest;
                Rectangle r = oSrcGrid.RangeInfoToRectangle(GridRangeInfo.Cell(ixRow, ixCol));
                // Moves the popup left by its own width, so it opens beside the button cell rather
                // than over it.
                r.X -= oForm.popupControlContainer1.Width;
                // The test's current choices are passed first, then the defaults.
                oForm.SetChoiceList(choices, m_cDefaultFrequencyPoints.ToArray());
                oForm.popupControlContainer1.CloseUp += popupControlContainer1_CloseUp;
                // Disposal is posted with BeginInvoke, so it runs after the CloseUp handlers,
                // including the one that reads the form.
                oForm.popupControlContainer1.CloseUp += delegate { BeginInvoke(new MethodInvoker(oForm.Dispose)); };
                // The location is converted to screen coordinates because the popup is placed on
                // the screen, not inside the grid.
                oForm.popupControlContainer1.ShowPopup(oSrcGrid.PointToScreen(r.Location));
            }

        }

        private void popupControlContainer1_CloseUp(object sender, PopupClosedEventArgs e)
        {
            // Only a Done close applies the choice. Cancel or click-away leaves the test
            // unchanged.
            if (e.PopupCloseType == PopupCloseType.Done)
            {
                // Any sender that is not a PopupControlContainer ends the handler.
                PopupControlContainer container = sender as PopupControlContainer;
                if (container == null)
                {
                    return;
                }

                // Expects the container's Tag to hold the ChoiceListForm and the form's Tag to
                // hold the test. If either is missing, the choice is dropped.
                ChoiceListForm choiceListForm = container.Tag as ChoiceListForm;
                if (choiceListForm == null)
                {
                    return;
                }

                // The choices are copied into a fresh array before they are stored on the test.
                double [] choices = new double[choiceListForm.GetChoiceList().Length];
                choiceListForm.GetChoiceList().CopyTo(choices, 0);
                FdsTest oVFPFTest = choiceListForm.Tag as FdsTest;
                if (oVFPFTest == null)
                {
                    return;
                }
                // The popup's list replaces the test's custom points as a whole.
                oVFPFTest.FrequencyPoints = choices;
                // Start and stop must be re-snapped before the redraw, because they may no longer
                // be in the new list.
                CheckTestFrequencies(oVFPFTest);
                // Passing true marks the model as modified.
                NotifyModelChanged(true);
            }
        }

        /// <summary>
        /// Builds the start and stop combo choices. A test with no custom points gets the defaults
        /// plus its own start and stop. A test with custom points gets those points minus the line
        /// frequency, with duplicates dropped and its start and stop added.
        /// </summary>
        private List<object> GetFrequencyTestPoints(FdsTest oTest)
        {
            if (oTest.FrequencyPoints==null)
            {
                // Contains works on boxed doubles because Equals compares values, so 100.0 matches
                // 100.0.
                bool bStartExists = m_cDefaultFrequencyPoints.Contains(oTest.StartFrequency);
                bool bStopExists = m_cDefaultFrequencyPoints.Contains(oTest.StopFrequency);
                // For example, a start of 33 Hz that is not among the defaults gives a copy of the
                // defaults with 33 added and sorted.
                if (!bStartExists || !bStopExists)
                {
                    List<object> cPoints = new List<object>();
                    foreach (object oPoint in m_cDefaultFrequencyPoints)
                    {
                        cPoints.Add(oPoint);
                    }
                    if (!bStartExists)
                        cPoints.Add(oTest.StartFrequency);
                    if (!bStopExists)
                        cPoints.Add(oTest.StopFrequency);
                    // Sorting a List<object> needs every item to be a boxed double. A mixed type
                    // makes the comparer throw.
                    cPoints.Sort();
                    return cPoints;
                }
                else
                {
                    // This is the shared default list itself. Callers must copy it (ToArray) and
                    // never change it.
                    return m_cDefaultFrequencyPoints;

                }
            }
            else
            {
                // Custom points replace the defaults entirely, and nothing from the default list
                // is added.
                List<object> cPoints = new List<object>();
                foreach (double dValue in oTest.FrequencyPoints)
                {
                    // The line frequency is left out of the choices. With Hz_Unknown nothing is
                    // removed.
                    if (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 && dValue == 50)
                        continue;
                    if (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60 && dValue == 60)
                        continue;
                    
                    // Contains on boxed doubles compares by value, so repeated points appear once.
                    if (!cPoints.Contains(dValue))
                        cPoints.Add(dValue);
                }
                // Start and stop are added after the line-frequency filter, so a start equal to
                // the line frequency still appears.
                if (!cPoints.Contains(oTest.StartFrequency))
                    cPoints.Add(oTest.StartFrequency);

                if (!cPoints.Contains(oTest.StopFrequency))
                    cPoints.Add(oTest.StopFrequency);

                cPoints.Sort();
                return cPoints;
            }
        }

        /// <summary>
        /// Boxes the generated points as objects so they can feed the grid's choice lists and the
        /// popup.
        /// </summary>
        private List<object> CreateGeneratedFrequencyPoints(double dLowFrequency, double dHighFrequency)
        {

            // The test plan's static generator decides which points lie between the two bounds.
            List<double> cFrequencyPoints = VariableFrequencyPFTestPlan.CreateGeneratedFrequencyPoints(dLowFrequency,dHighFrequency);

            List<object> cPoints = new List<object>();
            for (int i = 0; i < cFrequencyPoints.Count; i++)
            {
                cPoints.Add(cFrequencyPoints[i]);
            }
            return cPoints;
        }

        #endregion

        #region -  Component Designer generated code -

        protected override void Dispose(bool disposing)
        {
            // components holds only the layout managers. The child controls are disposed through
            // the Controls collection by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the tab control with setup, plot and table pages, both grids
        /// with their column widths, covered header ranges and initial styles, the link bar and a
        /// top spacer panel. The ranges use the row and column constants above, so changing a
        /// constant moves the designer styles with it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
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
            this.ctrlTabVFPF = new Obsaro.ObsaroTestAssistant.UI.Controls.TablessControl();
            this.setupTab = new System.Windows.Forms.TabPage();
            this.setupGridPanel = new System.Windows.Forms.Panel();
            this.VFPFSetupGrid = new Obsaro.UI.Grid.BoundGrid();
            this.plotTab = new System.Windows.Forms.TabPage();
            this.VFPFPlotPanel = new Obsaro.ObsaroTestAssistant.UI.VariableFreqPFPlotPanel();
            this.tabulationTab = new System.Windows.Forms.TabPage();
            this.tabulationPanel = new System.Windows.Forms.Panel();
            this.lblTest = new System.Windows.Forms.Label();
            this.gridTabulation = new Obsaro.UI.Grid.BoundGrid();
            this.cmbTest = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlLinkBar = new Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl();
            this.layoutTestTab = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.flowLayout1 = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctrlTabVFPF.SuspendLayout();
            this.setupTab.SuspendLayout();
            this.setupGridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VFPFSetupGrid)).BeginInit();
            this.plotTab.SuspendLayout();
            this.tabulationTab.SuspendLayout();
            this.tabulationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTabulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTestTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTabVFPF
            // 
            this.ctrlTabVFPF.Controls.Add(this.setupTab);
            this.ctrlTabVFPF.Controls.Add(this.plotTab);
            this.ctrlTabVFPF.Controls.Add(this.tabulationTab);
            this.ctrlTabVFPF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTabVFPF.Location = new System.Drawing.Point(0, 65);
            this.ctrlTabVFPF.Multiline = true;
            this.ctrlTabVFPF.Name = "ctrlTabVFPF";
            this.ctrlTabVFPF.SelectedIndex = 0;
            this.ctrlTabVFPF.Size = new System.Drawing.Size(1040, 529);
            this.ctrlTabVFPF.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTabVFPF.TabIndex = 53;
            // 
            // setupTab
            // 
            this.setupTab.BackColor = System.Drawing.Color.AliceBlue;
            this.setupTab.Controls.Add(this.setupGridPanel);
            this.setupTab.Location = new System.Drawing.Point(4, 21);
            this.setupTab.Name = "setupTab";
            this.setupTab.Padding = new System.Windows.Forms.Padding(3);
            this.setupTab.Size = new System.Drawing.Size(1032, 504);
            this.setupTab.TabIndex = 0;
            this.setupTab.Text = "$Setup";
            // 
            // setupGridPanel
            // 
            this.setupGridPanel.AutoSize = true;
            this.setupGridPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.setupGridPanel.Controls.Add(this.VFPFSetupGrid);
            this.setupGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setupGridPanel.Location = new System.Drawing.Point(3, 3);
            this.layoutTestTab.SetMinimumSize(this.setupGridPanel, new System.Drawing.Size(549, 409));
            this.setupGridPanel.Name = "setupGridPanel";
            this.layoutTestTab.SetPosition(this.setupGridPanel, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
            this.layoutTestTab.SetPreferredSize(this.setupGridPanel, new System.Drawing.Size(549, 409));
            this.setupGridPanel.Size = new System.Drawing.Size(1026, 498);
            this.setupGridPanel.TabIndex = 53;
            // 
            // VFPFSetupGrid
            // 
            this.VFPFSetupGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.VFPFSetupGrid.BanneredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR1, CROWNUM, RHDR1, CADDFREQBTN)});
            this.VFPFSetupGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ResetSelection;
            this.VFPFSetupGrid.ColCount = CDEL;
            this.VFPFSetupGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CADDBUTTON, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CROWNUM, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CINSULATION, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CENRGZ_HV1, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CENRGZ_HV2, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CGAP1, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CMEAS_HV1, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CMEAS_HV2, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CMEAS_M1, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CMEAS_M2, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CMEAS_M3, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CMEAS_MG, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CGAP2, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CTESTKV, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CSTARTFREQ, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CSTOPFREQ, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CADDFREQBTN, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CGAP3, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CTESTCOMPLETED, 73),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CDEL, 21)});
            this.VFPFSetupGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CENRGZ, RHDR2, CENRGZ_HV2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CMEASURE, RHDR2, CMEAS_MG),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CROWNUM, RHDR3, CROWNUM),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CTESTKV, RHDR3, CTESTKV),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR1, CGAP3, RFIRSTDATA, CGAP3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CINSULATION, RHDR3, CINSULATION),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR1, CROWNUM, RHDR1, CADDFREQBTN),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CSTARTFREQ, RHDR3, CSTARTFREQ),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CSTOPFREQ, RHDR3, CSTOPFREQ),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CADDFREQBTN, RHDR3, CADDFREQBTN),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CTESTCOMPLETED, RHDR3, CTESTCOMPLETED)});
            this.VFPFSetupGrid.DefaultColWidth = 100;
            this.VFPFSetupGrid.DefaultRowHeight = 23;
            this.VFPFSetupGrid.ForceGridToExactSize = false;
            this.VFPFSetupGrid.ForceVerticalFitToParent = true;
            this.VFPFSetupGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.VFPFSetupGrid.HighlightFrozenLine = false;
            this.VFPFSetupGrid.HMargin = 10;
            this.VFPFSetupGrid.HorizontalThumbTrack = true;
            this.VFPFSetupGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.VFPFSetupGrid.HScrollPixel = true;
            this.VFPFSetupGrid.Location = new System.Drawing.Point(86, 0);
            this.VFPFSetupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.VFPFSetupGrid.MaxRows = -1;
            this.VFPFSetupGrid.Name = "VFPFSetupGrid";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(CROWNUM);
            gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(CMEAS_M1);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR1, CADDBUTTON, RFIRSTDATA, CADDBUTTON);
            gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CROWNUM);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Setup";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CGAP3);
            gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CTESTCOMPLETED);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.Text = "$Results";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR1, CDEL, RFIRSTDATA, CDEL);
            gridRangeStyle22.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CROWNUM, RHDR3, CROWNUM);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "#";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR2, CINSULATION);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Label";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR2, CENRGZ_HV1);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Energize";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR2, CENRGZ_HV2);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CGAP1, RFIRSTDATA, CGAP1);
            gridRangeStyle27.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR2, CMEAS_HV1);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Measure";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CMEAS_HV2, RHDR2, CMEAS_MG);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CGAP2, RFIRSTDATA, CGAP2);
            gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR2, CTESTKV);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle31.StyleInfo.Text = "$Voltage[kV]";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR2, CSTARTFREQ);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.StyleInfo.Text = "$Start [Hz]";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR2, CSTOPFREQ);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle33.StyleInfo.Text = "$Stop [Hz]";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR2, CADDFREQBTN, RHDR3, CADDFREQBTN);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR2, CTESTCOMPLETED);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.StyleInfo.Text = "$Test Completed";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CINSULATION);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CENRGZ_HV1);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle37.StyleInfo.Text = "$HV1";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CENRGZ_HV2);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle38.StyleInfo.Text = "$HV2";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CMEAS_HV1);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle39.StyleInfo.Text = "$HV1";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CMEAS_HV2);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle40.StyleInfo.Text = "$HV2";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CMEAS_M1);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle41.StyleInfo.Text = "$M1";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CMEAS_M2);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle42.StyleInfo.Text = "$M2";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CMEAS_M3);
            gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle43.StyleInfo.Text = "$M3";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CMEAS_MG);
            gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle44.StyleInfo.Text = "$MG";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CTESTKV);
            gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle45.StyleInfo.Text = "";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR3, CSTOPFREQ, RHDR3, CADDFREQBTN);
            gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR3, CTESTCOMPLETED);
            gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle47.StyleInfo.Text = "";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RFIRSTDATA, CROWNUM);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle48.StyleInfo.Text = "1";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RFIRSTDATA, CINSULATION);
            gridRangeStyle49.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, CENRGZ_HV1, RFIRSTDATA, CENRGZ_HV2);
            gridRangeStyle50.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, CMEAS_HV1, RFIRSTDATA, CMEAS_MG);
            gridRangeStyle51.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, CSTARTFREQ, RFIRSTDATA, CSTOPFREQ);
            gridRangeStyle52.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle52.StyleInfo.CellType = "ComboBox";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RFIRSTDATA, CADDFREQBTN);
            gridRangeStyle53.StyleInfo.CellType = "PushButton";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RFIRSTDATA, CTESTCOMPLETED);
            gridRangeStyle54.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle54.StyleInfo.CellType = "CheckBox";
            gridRangeStyle54.StyleInfo.Text = "0";
            this.VFPFSetupGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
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
            gridRangeStyle54});
            this.VFPFSetupGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSyncAllRows;
            this.VFPFSetupGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.VFPFSetupGrid.RowCount = 4;
            this.VFPFSetupGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(RHDR1, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(RHDR2, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(RHDR3, 25)});
            this.VFPFSetupGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeCurrentView;
            this.VFPFSetupGrid.Size = new System.Drawing.Size(854, 117);
            this.VFPFSetupGrid.SizingParent = this.setupGridPanel;
            this.VFPFSetupGrid.SmartSizeBox = false;
            this.VFPFSetupGrid.TabIndex = 50;
            this.VFPFSetupGrid.ThemesEnabled = true;
            this.VFPFSetupGrid.UseNewLayoutApproach = false;
            this.VFPFSetupGrid.UseRightToLeftCompatibleTextBox = true;
            this.VFPFSetupGrid.VerticalThumbTrack = true;
            this.VFPFSetupGrid.VMargin = 10;
            this.VFPFSetupGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.VFPFSetupGrid.VScrollPixel = true;
            this.VFPFSetupGrid.WatermarkString = null;
            this.VFPFSetupGrid.WrapByColumns = false;
            // 
            // plotTab
            // 
            this.plotTab.BackColor = System.Drawing.Color.AliceBlue;
            this.plotTab.Controls.Add(this.VFPFPlotPanel);
            this.plotTab.Location = new System.Drawing.Point(4, 22);
            this.plotTab.Name = "plotTab";
            this.plotTab.Padding = new System.Windows.Forms.Padding(3);
            this.plotTab.Size = new System.Drawing.Size(1032, 503);
            this.plotTab.TabIndex = 1;
            this.plotTab.Text = "$Plot";
            // 
            // VFPFPlotPanel
            // 
            this.VFPFPlotPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VFPFPlotPanel.Location = new System.Drawing.Point(3, 3);
            this.VFPFPlotPanel.Name = "VFPFPlotPanel";
            this.VFPFPlotPanel.Size = new System.Drawing.Size(1026, 497);
            this.VFPFPlotPanel.TabIndex = 0;
            // 
            // tabulationTab
            // 
            this.tabulationTab.Controls.Add(this.tabulationPanel);
            this.tabulationTab.Location = new System.Drawing.Point(4, 22);
            this.tabulationTab.Name = "tabulationTab";
            this.tabulationTab.Size = new System.Drawing.Size(1032, 503);
            this.tabulationTab.TabIndex = 2;
            this.tabulationTab.Text = "$Tabulation";
            this.tabulationTab.UseVisualStyleBackColor = true;
            // 
            // tabulationPanel
            // 
            this.tabulationPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.tabulationPanel.Controls.Add(this.lblTest);
            this.tabulationPanel.Controls.Add(this.gridTabulation);
            this.tabulationPanel.Controls.Add(this.cmbTest);
            this.tabulationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabulationPanel.Location = new System.Drawing.Point(0, 0);
            this.tabulationPanel.Name = "tabulationPanel";
            this.tabulationPanel.Size = new System.Drawing.Size(1032, 503);
            this.tabulationPanel.TabIndex = 0;
            // 
            // lblTest
            // 
            this.lblTest.AutoSize = true;
            this.lblTest.Location = new System.Drawing.Point(29, 15);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(38, 13);
            this.lblTest.TabIndex = 1;
            this.lblTest.Text = "$Test:";
            // 
            // gridTabulation
            // 
            this.gridTabulation.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridTabulation.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ResetSelection;
            this.gridTabulation.ColCount = 8;
            this.gridTabulation.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CTABFREQUENCY, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CTABVOLTS, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CTABAMPS, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CTABPF, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(CTABCAP, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 21)});
            this.gridTabulation.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RTABHDR_60HZ, CTABHDR60HZ, RTABHDR_60HZ, CTABVOLTS),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR1, CTABFREQUENCY, RHDR2, CTABCAP),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RTABHDRSRC, CTABHDRSRC, RTABHDRSRC, CTABCAP),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RTABHDR_60HZ, CTABMILLIWATTS, RTABHDR_60HZ, CTABCAP)});
            this.gridTabulation.DefaultColWidth = 100;
            this.gridTabulation.DefaultRowHeight = 23;
            this.gridTabulation.ForceGridToExactSize = false;
            this.gridTabulation.ForceVerticalFitToParent = false;
            this.gridTabulation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTabulation.HighlightFrozenLine = false;
            this.gridTabulation.HMargin = 10;
            this.gridTabulation.HorizontalThumbTrack = true;
            this.gridTabulation.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.gridTabulation.HScrollPixel = true;
            this.gridTabulation.Location = new System.Drawing.Point(239, 0);
            this.gridTabulation.Margin = new System.Windows.Forms.Padding(4);
            this.gridTabulation.MaxRows = -1;
            this.gridTabulation.Name = "gridTabulation";
            this.gridTabulation.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTabulation.Properties.MarkColHeader = false;
            this.gridTabulation.Properties.MarkRowHeader = false;
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(CTABFREQUENCY);
            gridRangeStyle55.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
            gridRangeStyle56.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR1, 1, 7, 1);
            gridRangeStyle57.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RHDR1, CTABFREQUENCY);
            gridRangeStyle58.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle58.StyleInfo.Text = "$Measurement Data";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDRSRC, CTABHDRSRC);
            gridRangeStyle59.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle59.StyleInfo.Text = "$Baseline Measurement";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDRSRC, CTABPF);
            gridRangeStyle60.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDR_60HZ, CTABHDR60HZ);
            gridRangeStyle61.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle61.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle61.StyleInfo.Text = "$PF @ 60Hz";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDR_60HZ, CTABVOLTS);
            gridRangeStyle62.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDR_60HZ, CTAB60HZ);
            gridRangeStyle63.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle63.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDR_60HZ, CTABMILLIWATTS);
            gridRangeStyle64.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDR_60HZ, CTABPF);
            gridRangeStyle65.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle65.StyleInfo.Text = "";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDR_60HZ, CTABCAP);
            gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle66.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABHDR_60HZ, 8);
            gridRangeStyle67.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABCELLHDR, CTABFREQUENCY);
            gridRangeStyle68.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle68.StyleInfo.Text = "$Frequency\\n[Hz]";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABCELLHDR, CTABVOLTS);
            gridRangeStyle69.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle69.StyleInfo.Text = "$Voltage [kV]";
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABCELLHDR, CTABAMPS);
            gridRangeStyle70.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle70.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle70.StyleInfo.Text = "$Current [mA]";
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABCELLHDR, CTABMILLIWATTS);
            gridRangeStyle71.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle71.StyleInfo.Text = "$Loss [W]";
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABCELLHDR, CTABPF);
            gridRangeStyle72.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle72.StyleInfo.Font.Bold = true;
            gridRangeStyle72.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle72.StyleInfo.Text = "$Power Factor [%]";
            gridRangeStyle72.StyleInfo.TextColor = System.Drawing.SystemColors.WindowFrame;
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABCELLHDR, CTABCAP);
            gridRangeStyle73.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle73.StyleInfo.CultureInfo = new System.Globalization.CultureInfo("");
            gridRangeStyle73.StyleInfo.Text = "$Capacitance [pF]";
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTABCELLHDR, 8);
            gridRangeStyle74.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle74.StyleInfo.Text = "";
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RTABFIRSTDATA, CTABFREQUENCY, RTABFIRSTDATA, CTABCAP);
            gridRangeStyle75.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RTABFIRSTDATA, 8, 7, 8);
            gridRangeStyle76.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, CTABFREQUENCY, 7, 8);
            gridRangeStyle77.StyleInfo.BaseStyle = "Invisible";
            this.gridTabulation.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle77});
            this.gridTabulation.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSyncAllRows;
            this.gridTabulation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTabulation.RowCount = 7;
            this.gridTabulation.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(RTABCELLHDR, 28),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(RTABFIRSTDATA, 29),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 6)});
            this.gridTabulation.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeCurrentView;
            this.gridTabulation.Size = new System.Drawing.Size(580, 182);
            this.gridTabulation.SizingParent = this.tabulationPanel;
            this.gridTabulation.SmartSizeBox = false;
            this.gridTabulation.TabIndex = 53;
            this.gridTabulation.ThemesEnabled = true;
            this.gridTabulation.UseNewLayoutApproach = false;
            this.gridTabulation.UseRightToLeftCompatibleTextBox = true;
            this.gridTabulation.VerticalThumbTrack = true;
            this.gridTabulation.VMargin = 10;
            this.gridTabulation.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.gridTabulation.VScrollPixel = true;
            this.gridTabulation.WatermarkString = null;
            this.gridTabulation.WrapByColumns = false;
            // 
            // cmbTest
            // 
            this.cmbTest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTest.FormattingEnabled = true;
            this.cmbTest.Location = new System.Drawing.Point(74, 12);
            this.cmbTest.Name = "cmbTest";
            this.cmbTest.Size = new System.Drawing.Size(121, 20);
            this.cmbTest.TabIndex = 0;
            this.cmbTest.SelectedIndexChanged += new System.EventHandler(this.cmbTest_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(367, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "$Moisture Estimate [%]";
            // 
            // ctrlLinkBar
            // 
            this.ctrlLinkBar.AutoSize = true;
            this.ctrlLinkBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlLinkBar.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLinkBar.Location = new System.Drawing.Point(0, 0);
            this.ctrlLinkBar.Name = "ctrlLinkBar";
            this.ctrlLinkBar.Size = new System.Drawing.Size(181, 25);
            this.ctrlLinkBar.TabIndex = 54;
            // 
            // layoutTestTab
            // 
            this.layoutTestTab.ContainerControl = this.setupTab;
            this.layoutTestTab.HGap = 0;
            this.layoutTestTab.VGap = 0;
            // 
            // flowLayout1
            // 
            this.flowLayout1.ContainerControl = this.setupGridPanel;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1040, 65);
            this.panel2.TabIndex = 55;
            // 
            // VariableFreqPFPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctrlLinkBar);
            this.Controls.Add(this.ctrlTabVFPF);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VariableFreqPFPanel";
            this.Size = new System.Drawing.Size(1040, 594);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.ctrlTabVFPF, 0);
            this.Controls.SetChildIndex(this.ctrlLinkBar, 0);
            this.ctrlTabVFPF.ResumeLayout(false);
            this.setupTab.ResumeLayout(false);
            this.setupTab.PerformLayout();
            this.setupGridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VFPFSetupGrid)).EndInit();
            this.plotTab.ResumeLayout(false);
            this.tabulationTab.ResumeLayout(false);
            this.tabulationPanel.ResumeLayout(false);
            this.tabulationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTabulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTestTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
