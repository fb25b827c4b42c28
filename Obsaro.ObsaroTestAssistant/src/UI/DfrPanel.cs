/*
 * Hosts the DFR test screen: a setup tab with three editable test grids (overall, bushing, misc),
 * plus plot, tabulation and moisture-analysis tabs reached through a link bar. Edits in any setup
 * grid arrive through CellChanged, which changes the shared model and then calls
 * NotifyModelChanged. ResyncToModel rebuilds every grid from DtaDispatcher.Model, and
 * ResyncGridToModel sends each grid to its own rebuild method. Selection is kept to one grid at a
 * time: selecting rows in one grid clears the other two. RunButton_Clicked runs the selected tests
 * of whichever grid holds the selection through DFRTestPlan.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.UI.Grid;
using Obsaro.UI.Controls;
using CysaRo;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class DfrPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Tells the base panel which instrument setup this panel needs before a test can run.
        /// </summary>
        public override ERequiredInstrument RequiredInstrument => ERequiredInstrument.M7x_DFR_AutoRamp_Only;

        #region Member Variables

        /// <summary>
        /// Row layout shared by all three setup grids: rows 1 to 4 are header rows and test data
        /// starts at row 5, so grid row r shows the test at list index r - RFIRSTDATA.
        /// </summary>
        protected const int CROWNUM = 2;
        protected const int RHDR1 = 1;
        protected const int RHDR2 = 2;
        protected const int RHDR3 = 3;
        protected const int RHDR4 = 4;
        protected const int RFIRSTDATA = 5;

        /// <summary>
        /// The add button sits in column 1 of every setup grid, and its CmdTable style is applied
        /// from the first header row down to the last data row.
        /// </summary>
        protected const int CADD_BUTTON = 1;
        protected const int CTOPHDR = 2;

        // Setup Grid Columns
        protected const int CSETUPHDR = 2;
        /// <summary>
        /// Overall grid columns. Results start at column 17, which is also the temperature column,
        /// so CORESULTS and COTEMP name the same column.
        /// </summary>
        protected const int COENRGZ = 3;
        protected const int COMEASURE = 4;
        protected const int COGAP1 = 5;
        protected const int COINSULATION = 6;
        protected const int COVOLTAGE = 7;
        protected const int COSTARTFREQ = 8;
        protected const int COSTOPFREQ = 9;
        protected const int COADDFREQBTN = 10;
        protected const int COFASTDFR = 11;
        protected const int COPERCENTOFCYCLE = 12;
        protected const int COTIMEESTIMATE = 13;
        protected const int COGEOMCAP = 14;
        protected const int COCHKGEOMCAP = 15;
        protected const int COGAP2 = 16;
        protected const int CORESULTS = 17;
        protected const int COTEMP = 17;
        protected const int COTEMPSTOP = 18;
        protected const int COMOISTURE = 19;
        protected const int COPFPCT = 20;
        protected const int COCONDUCTIVITY = 21;
        protected const int COGAP3 = 22;
        protected const int CODEL_BUTTON = 26;

        // Bushing Grid Columns
        protected const int CBBUSHING = 3;
        /// <summary>
        /// Bushing grid columns. These sit one column to the right of the overall layout because
        /// column 3 holds the bushing. This grid has no geometric capacitance, moisture or
        /// conductivity columns.
        /// </summary>
        protected const int CBENRGZ = 4;
        protected const int CBMEASURE = 5;
        protected const int CBGAP1 = 6;
        protected const int CBINSULATION = 7;
        protected const int CBVOLTAGE = 8;
        protected const int CBSTARTFREQ = 9;
        protected const int CBSTOPFREQ = 10;
        protected const int CBADDFREQBTN = 11;
        protected const int CBFASTDFR = 12;
        protected const int CBPERCENTOFCYCLE = 13;
        protected const int CBTIMEESTIMATE = 14;
        protected const int CBGAP2 = 15;
        protected const int CBRESULTS = 16;
        protected const int CBTEMP = 16;
        protected const int CBTEMPSTOP = 17;
        protected const int CBPFPCT = 18;
        protected const int CBDEL_BUTTON = 19;

        // Misc Grid Columns
        protected const int CMENRGZ = 3;
        protected const int CMMEASURE = 4;
        protected const int CMGAP1 = 5;
        protected const int CMINSULATION = 6;
        protected const int CMVOLTAGE = 7;
        protected const int CMSTARTFREQ = 8;
        protected const int CMSTOPFREQ = 9;
        protected const int CMADDFREQBTN = 10;
        protected const int CMFASTDFR = 11;
        protected const int CMPERCENTOFCYCLE = 12;
        protected const int CMTIMEESTIMATE = 13;
        protected const int CMGEOMCAP = 14;
        protected const int CMCHKGEOMCAP = 15;
        protected const int CMGAP2 = 16;
        protected const int CMRESULTS = 17;
        protected const int CMTEMP = 17;
        protected const int CMTEMPSTOP = 18;
        protected const int CMPFPCT = 19;
        protected const int CMDEL_BUTTON = 20;

        protected const int RHDR_SRC = 3;
        protected const int CHDR_SRC = 2;

        /// <summary>
        /// Column and row positions used by the parameter and 60 Hz header cells.
        /// </summary>
        protected const int CHDR_60HZ = 2;
        protected const int C60HZ = 4;

        protected const int CCELLHDR_PARAM = 2;
        protected const int CLASTPARAM = 23;

        protected const int RHDR_60HZ = 1;
        protected const int RCELLHDR_PARAM = 2;
        protected const int RFIRSTDATA_PARAM = 3;

        /// <summary>
        /// Data-member tag for the add-frequency button cell. CellChanged matches it to open the
        /// frequency choice list.
        /// </summary>
        protected const string ADD_FREQUENCY = "ADD_FREQUENCY";
        /// <summary>
        /// Static, so every DfrPanel shares it. ResyncToModel reloads it from the session
        /// preferences on each pass. Until then "G5", the .NET general format with at most five
        /// significant digits.
        /// </summary>
        private static string DOUBLE_FMT = "G5";

        /// <summary>
        /// Built on the first ResyncToModel pass and then kept for the life of the panel.
        /// </summary>
        private object[] m_cDefaultFrequencyPoints;

        //tracked for rebuilding selections
        private int m_iLastOverlaySessions;
        #endregion Private Member Variables
        #region Global Variables

        /// <summary>
        /// Popup menu for choosing which test the tabulation tab shows.
        /// </summary>
        private PopupMenu m_oTabulationTestSelectionMenu;
        /// <summary>
        /// Cleared at the start of every overall and bushing grid rebuild. Because the map is
        /// shared, rebuilding one grid also empties entries that came from another.
        /// </summary>
        private Dictionary<int, DfrTestBase> m_cTestAtGridRow = new Dictionary<int, DfrTestBase>();
        /// <summary>
        /// Set to true after a run completes and whenever ResyncToModel rebuilds the tabulation
        /// selections, which marks the test choice list as stale.
        /// </summary>
        private bool m_bCmbTestNeedsRefresh = true;
        /// <summary>
        /// Collapse flags for each setup grid. CellChanged sets them on the EXPAND and COLLAPSE
        /// clicks, and the grid rebuilds read them to choose the grid height.
        /// </summary>
        private bool m_bOverallGridCollapsed;
        private bool m_bBushingGridCollapsed;
        private bool m_bMiscGridCollapsed;
        /// <summary>
        /// Guards ResyncToModel against re-entry while a resync pass is running.
        /// </summary>
        private bool m_bInResync;

        #endregion Global Variables
        #region Private Data Members

        /// <summary>
        /// Trace items chosen for the tabulation view. The constructor sets this to an empty list,
        /// so it is never null after construction.
        /// </summary>
        private List<DfrPlotPanel.TraceItem> TabulationSelections
        {
            get;
            set;
        }



        #endregion Private Data Members
        #region Designer Generated Code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage setupTab;
        private System.Windows.Forms.Panel setupGridPanel;
        private System.Windows.Forms.TabPage plotTab;
        private System.Windows.Forms.TabPage tabulationTab;
        private System.Windows.Forms.TabPage moistureAnalysisTab;
        private Obsaro.UI.Grid.BoundGrid bushingGrid;
      
        private Controls.TablessControl ctrlTabDfr;
        private Controls.LinkBarControl ctrlLinkBar;
        private Syncfusion.Windows.Forms.Tools.BorderLayout layoutTestTab;
        private System.Windows.Forms.Panel plotPanel;
        private Syncfusion.Windows.Forms.Tools.FlowLayout flowLayout1;
        private BoundGrid gridTabulation;
        private Syncfusion.Windows.Forms.Tools.FlowLayout flowLayout2;
        private Controls.LinkBarControl linkBarControl1;
        private Panel tabulationPanel;
        private Panel panel2;
        private DfrAnalysisPanel analysisPanel;
        private DfrPlotModelsPanel modelsPlotPanel;
        private Panel pnlNorth;
        private Button btnTestSelection;
        private Label lblTest;
        private BoundGrid overallGrid;
        private BoundGrid miscGrid;

        /// <summary>
        /// The grids are initialized before their SelectedRowChanged handlers are attached, so
        /// setup work on them does not fire the run-button and selection-clearing logic. The base
        /// OnLoad runs after that, and the test selection button is configured last.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();
            InitializeLinkBarControl();

            overallGrid.SelectedRowChanged += overallGrid_SelectedRowChanged;
            bushingGrid.SelectedRowChanged += bushingGrid_SelectedRowChanged;
            miscGrid.SelectedRowChanged += miscGrid_SelectedRowChanged;

            base.OnLoad(e);

            SetupTestSelectionButton(btnTestSelection);
        }

        /// <summary>
        /// Runs on every layout pass. It lays out the link bar against the tab control and sets the
        /// new layout approach on each setup grid.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutLinkBar(ctrlLinkBar,ctrlTabDfr);
            overallGrid.UseNewLayoutApproach = true;
            bushingGrid.UseNewLayoutApproach = true;
            miscGrid.UseNewLayoutApproach = true;
        }

        #endregion Designer Generated Code

        #region Constructor

        /// <summary>
        /// The designer call must come first, because the fields it creates are used by later code.
        /// TabulationSelections is then set to an empty list, and the panel fills its parent.
        /// </summary>
        public DfrPanel()
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            TabulationSelections = new List<DfrPlotPanel.TraceItem>();

            this.Dock = DockStyle.Fill;
         
        }
        #endregion Constructor

        #region Event Handling Methods

        /// <summary>
        /// Re-activates the embedded panel of whichever tab is showing when this panel becomes
        /// active again. The setup tab has no embedded panel, so nothing happens for it.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            if (ctrlTabDfr.SelectedTab == tabulationTab)
            {
                ActivateTabulationTab();
            }
            else if (ctrlTabDfr.SelectedTab == plotTab)
            {
                ActivatePlotTab();
            }
            else if (ctrlTabDfr.SelectedTab == moistureAnalysisTab)
            {
                ActivateAnalysisTab();
            }
        }

        /// <summary>
        /// Deactivates both embedded panels no matter which tab is showing.
        /// </summary>
        public override void OnDeactivated()
        {
            base.OnDeactivated();
            modelsPlotPanel.Deactivate();
            analysisPanel.Deactivate();
        }

        /// <summary>
        /// TestOldSession is checked first, and a false result ends the click with nothing run. The
        /// grid to run is the first of overall, bushing or misc that has selected rows. Because the
        /// selection handlers clear the other grids, normally only one grid qualifies.
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            if (!TestOldSession())
            {
                return;
            }

            BoundGrid grid = null;
            List<DfrTestBase> listTest = null;


            if (overallGrid.SelectedRows.Count > 0)
            {
                grid = overallGrid;
                listTest = m_oModel.GetDfrTestListOverallBase();
            }
            else if (bushingGrid.SelectedRows.Count > 0)
            {
                grid = bushingGrid;
                listTest = m_oModel.GetDfrTestListBushingBase();
            }
            else if (miscGrid.SelectedRows.Count > 0)
            {
                grid = miscGrid;
                listTest = m_oModel.GetDfrTestListMiscBase();
            }


            // Each entry in alistRows is treated as an offset from RFIRSTDATA. For example, entry
            // 2 reselects grid row 7 after the run.
            if (ValidateRows(grid))
            {
                List<int> alistRows = GetSelectedRowsForTest(grid);
                DFRTestPlan oDfrTestPlan = new DFRTestPlan(m_oModel);

                // The follow-up steps run only when the sequencer returns true: reselect the rows,
                // mark the test list stale, report completion and update the run button.
                if (oDfrTestPlan.TestSequencer(alistRows, listTest, GridRowToDisplayRow(grid),DTAInstrument.InstrumentConfiguration))
                {
                    for (int i = 0; i < alistRows.Count; i++)
                    {
                        int gridRow = alistRows[i];
                        grid.SelectRow(gridRow + RFIRSTDATA);
                    }

                    m_bCmbTestNeedsRefresh = true;

                    DtaDispatcher.TestCompleted();

                    SetDFRRunButtonEnabled(grid);
                }
            }
        }

        /// <summary>
        /// Changes the run button only in Auto data-entry mode. In any other mode this panel leaves
        /// the button as it is.
        /// </summary>
        private void SetDFRRunButtonEnabled(BoundGrid oGrid)
        {
            if (Dta.SessionPreferences.DataEntryMode == EDataEntryMode.Auto)
            {
                SetRunButtonEnabled(oGrid);
            }
        }

        /// <summary>
        /// Any selection in the overall grid clears the selections in the bushing and misc grids.
        /// The next two handlers do the same for their own grids, which keeps the run target clear.
        /// </summary>
        private void overallGrid_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            if (overallGrid.SelectedRows.Count > 0)
            {
                ClearRowSelections(bushingGrid);
                ClearRowSelections(miscGrid);
            }

            SetDFRRunButtonEnabled(overallGrid);
        }

        private void bushingGrid_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            if (bushingGrid.SelectedRows.Count > 0)
            {
                ClearRowSelections(overallGrid);
                ClearRowSelections(miscGrid);
            }

            SetDFRRunButtonEnabled(bushingGrid);
        }

        private void miscGrid_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            if (miscGrid.SelectedRows.Count > 0)
            {
                ClearRowSelections(bushingGrid);
                ClearRowSelections(overallGrid);
            }

            SetDFRRunButtonEnabled(miscGrid);
        }

        /// <summary>
        /// Handles edits and button clicks from all three setup grids, choosing the action by the
        /// bound data member. bUpdated decides what NotifyModelChanged is told, and
        /// bShouldScrollToNewRow makes the handler scroll to the new row after an add.
        /// </summary>
        public void CellChanged(
            BoundGrid oSrcGrid,
            int ixRow,
            int ixCol,
            object oDataSource,
            string sDataMember,
            object oTag,
            object oNewValue,
            object oOldValue)
        {
            DfrTestBase oTest;
            bool bUpdated = false;
            bool bShouldScrollToNewRow = false;

            switch (sDataMember)
            {
                // The add goes to the test list that belongs to the grid that was clicked. The
                // handler then scrolls to the new row.
                case "ADD":
                    if (oSrcGrid == overallGrid)
                    {
                        m_oModel.AddDfrTestOverall();
                    }
                    else if (oSrcGrid == bushingGrid)
                    {
                        m_oModel.AddDfrTestBushing();
                    }
                    else if (oSrcGrid == miscGrid)
                    {
                        m_oModel.AddDfrTestMisc();
                    }
                    bShouldScrollToNewRow = true;
                    bUpdated = true;
                    break;

                case "DROP":
                    // The grid row is turned into a list index. For example, a click on row 7
                    // deletes test index 2. The confirmation message shows that test's
                    // DisplayRowNum, not the grid row.
                    int dropIx = ixRow - RFIRSTDATA;
                    int displayRowIdx = 0;
                    if (oSrcGrid == overallGrid)
                    {
                        displayRowIdx = m_oModel.GetDfrTestListOverallBase()[dropIx].DisplayRowNum;
                    }
                    else if (oSrcGrid == bushingGrid)
                    {
                        displayRowIdx = m_oModel.GetDfrTestListBushingBase()[dropIx].DisplayRowNum;
                    }
                    else if (oSrcGrid == miscGrid)
                    {
                        displayRowIdx = m_oModel.GetDfrTestListMiscBase()[dropIx].DisplayRowNum;
                    }

                    string strSure = string.Format(LocalizedStrings.SR.GeneralMsg_DeleteTestRow, displayRowIdx);

                    // The row is highlighted before the dialog opens so the user can see which
                    // test will be deleted. bUpdated is set even if the user cancels.
                    HighlightRow(oSrcGrid, ixRow);
                    if (MessageBox.Show(null, strSure, LocalizedStrings.SR.GeneralMsg_DeleteTitle,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        if (oSrcGrid == overallGrid)
                        {
                            m_oModel.DeleteDfrTestOverall(dropIx);
                        }
                        else if (oSrcGrid == bushingGrid)
                        {
                            m_oModel.DeleteDfrTestBushing(dropIx);
                        }
                        else if (oSrcGrid == miscGrid)
                        {
                            m_oModel.DeleteDfrTestMisc(dropIx);
                        }
                        ClearRowSelections(oSrcGrid);
                    }
                    bUpdated = true;
                    break;

                case "Insulation":
                // Both members round RequestedTestkV to three decimals using banker's rounding.
                // For example, 10.23456 becomes 10234.56 after multiplying by 1000, rounds to
                // 10235, and ends as 10.235.
                case "RequestedTestkV":
                    oTest = (DfrTestBase)oTag;
                    // round unexpected digits by 3
                    oTest.RequestedTestkV = (Math.Round(oTest.RequestedTestkV * 1000, 0)) / 1000;

                    bUpdated = true;
                    break;

                case "StartFrequency":
                case "StopFrequency":
                    // These rows take the test from oDataSource, not oTag, before the time
                    // estimate is recomputed from the new frequency range.
                    DfrTestBase oDfrTestBase = (DfrTestBase)oDataSource;
                    oDfrTestBase.TestTimeEstimateInHours = oDfrTestBase.CalculateTestTimeEstimateInHours();
                    bUpdated = true;
                    break;

                // Opens the frequency choice list and then recomputes the time estimate. bUpdated
                // stays false on this path.
                case ADD_FREQUENCY:
                    oTest = (DfrTestBase)oTag;
                    PopupChoiceListForm(oSrcGrid, ixRow, ixCol, oTest);
                    oTest.TestTimeEstimateInHours = oTest.CalculateTestTimeEstimateInHours();
                    break;

                case "Temperature":
                    bUpdated = true;
                    break;

                case "UseKnownGeometricCapacitance":
                    bUpdated = true;
                    break;

                case "FastDFR":
                    oTest = (DfrTestBase)oTag;
                    bool bFastDfr = (bool)oNewValue;
                    bool bPrevFastDfr = (bool)oOldValue;

                    // A confirmation is needed only when the test already has results. The message
                    // describes the mode the results were taken in, which is the old value.
                    // Answering Yes clears those results, cast to the test type of the source
                    // grid. Answering No puts the old value back into the cell.
                    if (oTest.TestCompleted)
                    {
                        string strMsg = bPrevFastDfr ?
                            LocalizedStrings.SR.TestDFR_FastTestModeResults :
                            LocalizedStrings.SR.TestDFR_NormalTestModeResults;

                        string strWarning = string.Format("{0}\n\n{1}\n\n{2}",
                            strMsg,
                            LocalizedStrings.SR.TestDFR_ChangingTestModeWillInvalidateResults,
                            LocalizedStrings.SR.TestDFR_AreYouSureYouWantToChangeTestMode);

                        if (MessageBox.Show(this, strWarning,
                            CysaRo.LocalizedStrings.SR.Warning,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            if (oSrcGrid == overallGrid)
                            {
                                ((DfrTestOverall)oTag).DfrTestResults.Clear();
                            }
                            else if (oSrcGrid == bushingGrid)
                            {
                                ((DfrTestBushing)oTag).DfrTestResults.Clear();
                            }
                            else if (oSrcGrid == miscGrid)
                            {
                                ((DfrTestMisc)oTag).DfrTestResults.Clear();
                            }
                        }
                        else // No
                        {
                            oSrcGrid.RefreshBinding(ixRow, ixCol, oOldValue);
                        }
                    }

                    // Runs whether the user answered Yes or No, and also when the test has no
                    // results yet.
                    oTest.TestTimeEstimateInHours = oTest.CalculateTestTimeEstimateInHours();

                    bUpdated = true;
                    break;
                case "PercentOfCycle":
                    // When the value did not change, the handler breaks out early, leaving
                    // bUpdated false and skipping the estimate recompute.
                    int iPercentOfCycleNew = (int)oNewValue;
                    int iPercentOfCycleOld = (int)oOldValue;

                    //nothing changed
                    if (iPercentOfCycleNew == iPercentOfCycleOld)
                    {
                        break;
                    }

                    DfrTestBase oTestBase = (DfrTestBase)oTag;
                    oTestBase.TestTimeEstimateInHours = oTestBase.CalculateTestTimeEstimateInHours();
                    bUpdated = true;
                    break;

                case "EnergizeLead":
                case "MeasureLead":
                    bUpdated = true;
                    break;

                case "EXPAND":
                    // These tags are the ones BasicMinMaxGrid gives the header cell during a
                    // rebuild, so each click flips the collapsed state that the next rebuild
                    // reads.
                    if (oSrcGrid == overallGrid)
                    {
                        m_bOverallGridCollapsed = false;
                    }
                    else if (oSrcGrid == bushingGrid)
                    {
                        m_bBushingGridCollapsed = false;
                    }
                    else if (oSrcGrid == miscGrid)
                    {
                        m_bMiscGridCollapsed = false;
                    }
                    bUpdated = true;
                    break;

                case "COLLAPSE":
                    if (oSrcGrid == overallGrid)
                    {
                        m_bOverallGridCollapsed = true;
                    }
                    else if (oSrcGrid == bushingGrid)
                    {
                        m_bBushingGridCollapsed = true;
                    }
                    else if (oSrcGrid == miscGrid)
                    {
                        m_bMiscGridCollapsed = true;
                    }
                    bUpdated = true;
                    break;
            }

            // Runs after every case, including ones that left bUpdated false. Scrolling to the new
            // row comes after this notification and targets the grid's last row in the insulation
            // column.
            NotifyModelChanged(bUpdated);
            if (bShouldScrollToNewRow)
            {
                ClearRowSelections(oSrcGrid);
                ScrollGridAndFocus(oSrcGrid, oSrcGrid.RowCount, COINSULATION);
            }

            SetDFRRunButtonEnabled(oSrcGrid);
        }

        /// <summary>
        /// Only ToolStripLabel senders are handled. The clicked link is identified by comparing its
        /// Name with the localized link texts, so the names must match those strings.
        /// </summary>
        private void LinkBarCtrl_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripLabel))
            {
                ToolStripLabel LinkBtn = (ToolStripLabel)sender;
                if (LinkBtn.Name.Equals(LocalizedStrings.SR.TestDFR_LinkSetup))
                {
                    ActivateSetupTab();
                }
                else if (LinkBtn.Name.Equals(LocalizedStrings.SR.TestDFR_LinkPlot))
                {
                    ActivatePlotTab();
                }
                else if (LinkBtn.Name.Equals(LocalizedStrings.SR.TestDFR_LinkTable))
                {
                    ActivateTabulationTab();
                }
                else if (LinkBtn.Name.Equals(LocalizedStrings.SR.TestDFR_LinkAnalyze))
                {
                    ActivateAnalysisTab();
                }

                //could be enabling state change for Add Overlay controls
                NotifyModelChanged(false);
            }
        }
        #endregion Event Handling Methods

        #region Plot, Tabulation, and Setup Tab within DFR Tab
        /// <summary>
        /// Of the four tab activators, only the plot tab activates modelsPlotPanel and only the
        /// analysis tab activates analysisPanel. Every other tab deactivates both panels.
        /// </summary>
        private void ActivateSetupTab()
        {
            ctrlTabDfr.SelectedTab = setupTab;
            modelsPlotPanel.Deactivate();
            analysisPanel.Deactivate();
        }

        private void ActivatePlotTab()
        {
            ctrlTabDfr.SelectedTab = plotTab;
            modelsPlotPanel.Activate();
            analysisPanel.Deactivate();
        }

        private void ActivateTabulationTab()
        {
            ctrlTabDfr.SelectedTab = tabulationTab;
            modelsPlotPanel.Deactivate();
            analysisPanel.Deactivate();
        }

        private void ActivateAnalysisTab()
        {
            ctrlTabDfr.SelectedTab = moistureAnalysisTab;
            modelsPlotPanel.Deactivate();
            analysisPanel.Activate();
        }
        #endregion Plot, Tabulation, and Setup Tab within DFR Tab

        #region Tabulation Tab Specifics

        /// <summary>
        /// A change of test choice asks for a full model resync.
        /// </summary>
        private void cmbTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            NotifyModelResync(true);
        }
        #endregion Tabulation Tab Specifics

        #region Resync Methods
        /// <summary>
        /// Called again while a pass is still running, it returns at once. Selections, the
        /// selection button label and the plot setup are rebuilt when the model or session changed,
        /// or when the overlay count differs from the tracked value. They are also rebuilt whenever
        /// any overlays exist.
        /// </summary>
        protected override void ResyncToModel()
        {
            if (m_bInResync)
            {
                return;
            }

            DOUBLE_FMT = Dta.SessionPreferences.CursorNumberFormat;

            m_bInResync = true;
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oDtaSession = (oModel == null) ? null : oModel.CurrentDtaSession;

            int overlayCount = modelsPlotPanel.Overlays.Count;

            //if merely the models changed, refresh the selections
            if (m_oModel == null || m_oModel != oModel || m_oDtaSession != oDtaSession ||
                 modelsPlotPanel.Overlays.Count > 0 || overlayCount != m_iLastOverlaySessions)
            {
                m_bCmbTestNeedsRefresh = true;
                BuildTabulationSelections(oModel, oDtaSession); //tabulation/phase grid combobox
                string strText = GetSelectedOverlayTextDefault();
                FrequencyPlotBase.SetUIControlLabel(btnTestSelection, strText);//models plot combobox
                //refresh DFR plots Plot Setup panel
                modelsPlotPanel.RefreshSelections(oModel, oDtaSession);
            }

            // These are stored only after the comparison above, so that the comparison sees the
            // previous model and session.
            m_oModel = oModel;
            m_oDtaSession = oDtaSession;

            if (m_cDefaultFrequencyPoints == null)
            {
                m_cDefaultFrequencyPoints = CreateGeneratedFrequencyPoints(1000, 0.0001);
            }

            // All four grids are rebuilt through the base class, which calls back into
            // ResyncGridToModel for each one.
            base.ResyncSingleGridToModel(overallGrid, true);
            base.ResyncSingleGridToModel(bushingGrid, true);
            base.ResyncSingleGridToModel(miscGrid, true);
            base.ResyncSingleGridToModel(gridTabulation, true);

            m_bInResync = false;
        }

        /// <summary>
        /// Sends each grid to its own rebuild method. A grid that matches none of the four is
        /// ignored.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if (oGrid == overallGrid)
            {
                ResyncOverallGrid(oGrid, bPreserveColumnWidths);
                return;
            }

            if (oGrid == bushingGrid)
            {
                ResyncBushingGrid(oGrid, bPreserveColumnWidths);
                return;
            }

            if (oGrid == miscGrid)
            {
                ResyncMiscGrid(oGrid, bPreserveColumnWidths);
                return;
            }

            if (oGrid == gridTabulation)
            {
                ResyncTabulationGrid(oGrid, bPreserveColumnWidths);
                return;
            }
        }

        /// <summary>
        /// Results are recalculated before the rows are rebuilt. The selection is saved before
        /// RowCount is reset and restored after the rebuild, so selected rows survive the refresh.
        /// </summary>
        private void ResyncOverallGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            int gridHeight;
            DFRTestPlan oDfrTestPlan = new DFRTestPlan(m_oModel);

            RecalculateResults(oDfrTestPlan);

            SaveSelectedRows(oGrid);

            // RowCount is reset to the four header rows and then grows by one per test. For
            // example, 3 tests give RowCount 7, with data in rows 5 to 7.
            oGrid.RowCount = RFIRSTDATA - 1;

            List<DfrTestOverall> cList_Tests = DtaDispatcher.Model.GetDfrTestListOverall();
            oGrid.RowCount += cList_Tests.Count;

            m_cRowsToSkip.Clear();
            m_cTestAtGridRow.Clear();

            if (cList_Tests.Count > 0)
            {
                int iLastRow = oGrid.RowCount;
                ////////////Setup Table/////////////

                // Header buttons
                oGrid.SetBaseStyle(EGridBaseStyle.CmdTable, GridRangeInfo.Cells(RHDR1, CADD_BUTTON, iLastRow, CADD_BUTTON));

                // Source File
                oGrid.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cells(RFIRSTDATA, CHDR_SRC, iLastRow, CHDR_SRC));

                // Insulation
                if (DfrHelper.DoesApparatusNeedFluidTest(m_oModel))
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cell(RFIRSTDATA, COINSULATION));
                    oGrid.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cell(RFIRSTDATA, COSTARTFREQ));
                }

                // Delete button
                int iInsulationCount = m_oModel.CurrentSessionApparatus.DfrInsulationDefs().Length;
                if (cList_Tests.Count > iInsulationCount)
                {
                    SetDeleteButtons(RFIRSTDATA + iInsulationCount, iLastRow, CODEL_BUTTON, oGrid, LocalizedStrings.SR.TestPlan_DeleteTest, "DROP");
                    oGrid.HideCols[COCHKGEOMCAP] = false;
                }
                else
                {
                    oGrid.HideCols[COCHKGEOMCAP] = true;
                }

                oGrid.SetBaseStyle(EGridBaseStyle.CmdTable, GridRangeInfo.Cells(RFIRSTDATA, COGAP1, iLastRow, COGAP1));
                oGrid.SetBaseStyle(EGridBaseStyle.CmdTable, GridRangeInfo.Cells(RFIRSTDATA, COGAP2, iLastRow, COGAP2));
                oGrid.SetBaseStyle(EGridBaseStyle.CmdTable, GridRangeInfo.Cells(RFIRSTDATA, COGAP3, iLastRow, COGAP3));

                ///////////Results Table/////////////////

                PopulateTestRows(oGrid, DtaDispatcher.Model.GetDfrTestListOverallBase());

                // Column widths are fitted in two bands, the setup columns and the results
                // columns. Both bands start one row above the data so that headers count toward
                // the width.
                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(
                    RFIRSTDATA - 1, COINSULATION, oGrid.RowCount, COTIMEESTIMATE), GridResizeToFitOptions.IncludeHeaders);
                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(
                    RFIRSTDATA - 1, CORESULTS, oGrid.RowCount, COCONDUCTIVITY), GridResizeToFitOptions.IncludeHeaders);

            }

            

            RestoreSelectedRows(oGrid);

            SetDFRRunButtonEnabled(oGrid);

            // A collapsed grid is sized to its first header row only. Either height then gets the
            // horizontal scrollbar height added.
            gridHeight = m_bOverallGridCollapsed ? overallGrid.RowHeights[RHDR1] : overallGrid.ExactHeight;
            gridHeight = gridHeight + StyledGrid.HScrollbarHeight;

            overallGrid.FitExactWithinSize(1400, gridHeight);

            // The header cell gets the opposite tag of the current state, so the next click in
            // CellChanged toggles it.
            if (m_bOverallGridCollapsed)
            {
                BasicMinMaxGrid(overallGrid, true, "EXPAND");
            }
            else
            {
                BasicMinMaxGrid(overallGrid, false, "COLLAPSE");
            }
        }

        /// <summary>
        /// Follows the same rebuild steps as the overall grid, with three differences. It does not
        /// recalculate results, it puts delete buttons on every test row, and it has no fluid-test
        /// combo boxes or geometric capacitance column.
        /// </summary>
        private void ResyncBushingGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            int gridHeight;
            SaveSelectedRows(oGrid);

            oGrid.RowCount = RFIRSTDATA - 1;

            List<DfrTestBushing> cList_Tests = DtaDispatcher.Model.GetDfrTestListBushing();
            oGrid.RowCount += cList_Tests.Count;

            m_cRowsToSkip.Clear();
            m_cTestAtGridRow.Clear();

            if (cList_Tests.Count > 0)
            {
                int iLastRow = oGrid.RowCount;
                ////////////Setup Table/////////////

                // Header buttons
                oGrid.SetBaseStyle(EGridBaseStyle.CmdTable, GridRangeInfo.Cells(RHDR1, CADD_BUTTON, iLastRow, CADD_BUTTON));

                // Source File
                oGrid.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cells(RFIRSTDATA, CHDR_SRC, iLastRow, CHDR_SRC));

                // Delete button
                SetDeleteButtons(RFIRSTDATA, iLastRow, CBDEL_BUTTON, oGrid, LocalizedStrings.SR.TestPlan_DeleteTest, "DROP");

                oGrid.SetBaseStyle(EGridBaseStyle.CmdTable, GridRangeInfo.Cells(RFIRSTDATA, CBGAP1, iLastRow, CBGAP1));
                oGrid.SetBaseStyle(EGridBaseStyle.CmdTable, GridRangeInfo.Cells(RFIRSTDATA, CBGAP2, iLastRow, CBGAP2));

                ///////////Results Table/////////////////

                PopulateTestRows(oGrid, DtaDispatcher.Model.GetDfrTestListBushingBase());

                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(
                    RFIRSTDATA - 1, CBINSULATION, oGrid.RowCount, CBTIMEESTIMATE), GridResizeToFitOptions.IncludeHeaders);
                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(
                    RFIRSTDATA - 1, CBRESULTS, oGrid.RowCount, CBPFPCT), GridResizeToFitOptions.IncludeHeaders);
            }

            

            RestoreSelectedRows(oGrid);

            SetDFRRunButtonEnabled(oGrid);

            // Sized the same way as the overall grid but with its own collapse flag. The following
            // header tag flips that flag on the next click.
            gridHeight = m_bBushingGridCollapsed ? bushingGrid.RowHeights[RHDR1] : bushingGrid.ExactHeight;
            gridHeight = gridHeight + StyledGrid.HScrollbarHeight;

            bushingGrid.FitExactWithinSize(1000, gridHeight);

            if (m_bBushingGridCollapsed)
            {
                BasicMinMaxGrid(bushingGrid, true, "EXPAND");
            }
            else
            {
                BasicMinMaxGrid(bushingGrid, false, "COLLAPSE");
            }
        }


        #endregion Resync Methods

    }
}
