/*
 * Drives a current-transformer kneepoint test page with three tabs: a setup grid bound to the
 * kneepoint tests of the current session apparatus, a plot panel, and a tabulation grid showing
 * the results of one test picked in a combo box. Edits to bound cells and the add and delete
 * buttons come back through CellChanged, which updates the model and calls NotifyModelChanged.
 * ResyncToModel then rebuilds both grids; ResyncGridToModel chooses the rebuild routine for each
 * grid. A run goes through F2RunTest or RunButton_Clicked, which validates the selected rows and
 * hands them to a CurrentTransformerKneepointTestPlan. The row-to-test map and the combo refresh
 * flag are shared between resync, cell edits and runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.Test;
using Syncfusion.Windows.Forms.Grid;
using DtaSR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using SharedSR = CysaRo.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class CurrentTransformerKneepointPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Row and column indices of both grids; they must match the covered ranges and range
        /// styles set up in the designer. CROWNUM (2) is also the setup grid's header row count:
        /// ResyncKbSetupGridToModel resets RowCount to it before adding one row per test.
        /// </summary>
        protected const int CROWNUM = 2;
        protected const int RHDR1 = 1;
        protected const int RCELLHDR1 = 2;
        /// <summary>
        /// Test n (0-based) of the apparatus list sits on setup-grid row RFIRSTDATA + n, so three
        /// tests fill rows 3, 4 and 5.
        /// </summary>
        protected const int RFIRSTDATA = 3;
        protected const int RFROZEN = 2;
        protected const int CADD_BUTTON = 1;
        protected const int CDEL_BUTTON = 13;
        protected const int CSETUPHDR = 2;
        protected const int CRESULTHDR = 10;
        protected const int CTERMINAL = 3;
        protected const int CSOURCE = 4;
        protected const int CTERMINAL1 = 5;
        protected const int CTERMINAL2 = 6;
        protected const int CVOLTAGE = 7;
        protected const int CCURRENT = 8;
        protected const int CIEEE30 = 10;
        protected const int CIEEE45 = 11;
        protected const int CIEC1050 = 12;
        protected const int CINVISIBLE1 = 9;
        /// <summary>
        /// The tabulation grid has a source header on row 3, column captions on row 4, and one
        /// result per row from row 5.
        /// </summary>
        protected const int RTABHDRSRC = 3;
        protected const int CTABHDRSRC = 2;
        protected const int RTABCELLHDR = 4;
        protected const int RTABFIRSTDATA = 5;
        protected const int CTABVOLTS = 2;
        protected const int CTABAMPS = 3;

        /// <summary>
        /// Set while ResyncToModel runs, so that a nested call returns at once.
        /// </summary>
        private bool m_bInResync;
        /// <summary>
        /// 1-based counter written into the row-number column while the setup grid is rebuilt.
        /// </summary>
        private int m_iLastDisplayRowNumber;
        /// <summary>
        /// Starts true so the first tabulation resync fills the combo box. It is set again after a
        /// run and when the model or session object changes.
        /// </summary>
        private bool m_bCmbTestNeedsRefresh = true;
        /// <summary>
        /// Source choices offered in the setup grid; the first entry is the default for a test
        /// whose Source is empty.
        /// </summary>
        private StringCollection cSources = new StringCollection() { "HV", "LV" };
        /// <summary>
        /// Maps a setup-grid row to the test bound on it. It is cleared and refilled on every setup
        /// resync, and CellChanged looks up DROP and Source edits here.
        /// </summary>
        private Dictionary<int, CurrentTransformerKneepointTest> m_cTestAtGridRow = new Dictionary<int, CurrentTransformerKneepointTest>();

        public override ERequiredInstrument RequiredInstrument
        {
            get
            {
                return ERequiredInstrument.M7100_Only;
            }
        }

        /// <summary>
        /// The panel fills its parent; grids and event hooks are set up later, in OnLoad.
        /// </summary>
        public CurrentTransformerKneepointPanel()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Entry 0 of the row array is -1, and entry n holds the grid row of the n-th test, so
        /// three tests give [-1, 3, 4, 5]. The RunTest dialog works on the setup grid in single-row
        /// mode, and only an OK result starts the same run path as the run button.
        /// </summary>
        public override void F2RunTest()
        {
            List<CurrentTransformerKneepointTest> cTests = m_oModel.CurrentSessionApparatus.KneepointTests;
            int[] aiGridRows = new int[1 + cTests.Count];
            aiGridRows[0] = -1;
            int iRowCount = cTests.Count;
            DialogResult eResult;
            for ( int iRow = 1; iRow <= cTests.Count; iRow++ )
            {
                aiGridRows[iRow] = RFIRSTDATA + ( iRow - 1 );
            }
            using ( RunTest oDialog = new RunTest( kpSetupGrid, ERowSelectionMode.Single, aiGridRows, iRowCount ) )
            {
                eResult = oDialog.ShowDialog();
            }
            if ( eResult == DialogResult.OK )
            {
                RunButton_Clicked( null, null );
            }
        }

        /// <summary>
        /// Grid layout and header texts are set before the selection events are hooked, so row
        /// changes only update the run button once the grid is built.
        /// </summary>
        protected override void OnLoad( EventArgs e )
        {
            InitializeGrid();
            InitializeGridLiterals();
            InitializeLinkBarControl();
            kpSetupGrid.SelectionChanging += new GridSelectionChangingEventHandler( grid_SelectionChanging );
            kpSetupGrid.SelectedRowChanged += new SelectedRowChangedEventHandler( grid1_SelectedRowChanged );
            base.OnLoad( e );
        }

        /// <summary>
        /// The link bar is positioned against the tab control after the base layout has sized the
        /// children.
        /// </summary>
        protected override void OnLayout( LayoutEventArgs e )
        {
            base.OnLayout( e );
            DoNewLayoutLinkBar( ctrlLinkBar, kneepointTabCtrl );
        }

        /// <summary>
        /// Re-selects whichever tab is showing so the plot panel is reactivated when the plot tab
        /// is current; the setup tab needs no action.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            if ( kneepointTabCtrl.SelectedTab == tabulationTab )
            {
                ActivateTabulationTab();
                return;
            }
            if ( kneepointTabCtrl.SelectedTab == plotTab )
            {
                ActivatePlotTab();
            }
        }

        public override void OnDeactivated()
        {
            base.OnDeactivated();
            // The plot panel is stopped whenever the page loses focus, whatever tab is shown.
            currentTransformerKneepointPlotPanel.Deactivate();
        }

        /// <summary>
        /// The run is abandoned when TestOldSession returns false, when no rows are selected (an
        /// information box is shown) or when ValidateRows rejects a row.
        /// </summary>
        protected override void RunButton_Clicked( object sender, EventArgs e )
        {
            if ( !TestOldSession() )
            {
                return;
            }
            if ( kpSetupGrid.SelectedRows.Count == 0 )
            {
                MessageBox.Show( Form.ActiveForm, DtaSR.F2Dialog_GimmeData, SharedSR.Information, MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
            if ( ValidateRows() )
            {
                List<CurrentTransformerKneepointTest> cTests = m_oModel.GetCurrentTransformerKneepointTestList();
                // Selected grid rows become 0-based test indices for the sequencer, and
                // GridRowToDisplayRow gives it the matching 1-based numbers the user sees.
                List<int> cSelectedRows = GetSelectedRowsForTest( kpSetupGrid );
                CurrentTransformerKneepointTestPlan oTestPlan = new CurrentTransformerKneepointTestPlan( m_oModel );
                if ( oTestPlan.TestSequencer( cSelectedRows, cTests, new ECircuitDescription[0], GridRowToDisplayRow( kpSetupGrid ), DTAInstrument.InstrumentConfiguration ) )
                {
                    // Adding RFIRSTDATA turns each test index back into its grid row, so the rows
                    // that were run are selected again after the sequencer returns.
                    for ( int ix = 0; ix < cSelectedRows.Count; ix++ )
                    {
                        kpSetupGrid.SelectRow( cSelectedRows[ix] + RFIRSTDATA );
                    }
                    // New results may exist, so the tabulation combo must be rebuilt on the next
                    // resync.
                    m_bCmbTestNeedsRefresh = true;
                    this.DtaDispatcher.TestCompleted();
                    SetRunButtonEnabled( kpSetupGrid );
                }
            }
        }

        private void grid1_SelectedRowChanged( object sender, SelectedRowChangedEventArgs e )
        {
            SetRunButtonEnabled( kpSetupGrid );
        }

        /// <summary>
        /// Only ToolStripLabel senders are handled; the label Name is compared with the localized
        /// link texts to pick the tab, and NotifyModelChanged(false) follows any click.
        /// </summary>
        private void LinkBarCtrl_Click( object sender, EventArgs e )
        {
            if ( sender.GetType() == typeof( ToolStripLabel ) )
            {
                ToolStripLabel oLabel = (ToolStripLabel)sender;
                if ( oLabel.Name.Equals( DtaSR.TestDFR_LinkSetup ) )
                {
                    ActivateSetupTab();
                }
                else if ( oLabel.Name.Equals( DtaSR.TestDFR_LinkPlot ) )
                {
                    ActivatePlotTab();
                }
                else if ( oLabel.Name.Equals( DtaSR.TestDFR_LinkTable ) )
                {
                    ActivateTabulationTab();
                }
                this.NotifyModelChanged( false );
            }
        }

        /// <summary>
        /// Each tab switch activates the plot panel only when the plot tab becomes visible and
        /// deactivates it otherwise.
        /// </summary>
        private void ActivateSetupTab()
        {
            kneepointTabCtrl.SelectedTab = setupTab;
            currentTransformerKneepointPlotPanel.Deactivate();
        }

        private void ActivatePlotTab()
        {
            kneepointTabCtrl.SelectedTab = plotTab;
            currentTransformerKneepointPlotPanel.Activate();
        }

        private void ActivateTabulationTab()
        {
            kneepointTabCtrl.SelectedTab = tabulationTab;
            currentTransformerKneepointPlotPanel.Deactivate();
        }

        /// <summary>
        /// A different test in the combo requests a resync so the tabulation grid is rebuilt for
        /// it.
        /// </summary>
        private void cmbTest_SelectedIndexChanged( object sender, EventArgs e )
        {
            this.NotifyModelResync( true );
        }

        /// <summary>
        /// Takes the model from the dispatcher and uses null for the session when there is no
        /// model. When the model is new or the model or session object differs from the stored one,
        /// the combo list is marked stale.
        /// </summary>
        protected override void ResyncToModel()
        {
            if ( m_bInResync )
            {
                return;
            }
            m_bInResync = true;
            DataModel oModel = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model;
            DtaSession oSession = ReferenceEquals( oModel, null ) ? null : oModel.CurrentDtaSession;
            if ( ReferenceEquals( m_oModel, null ) || !ReferenceEquals( m_oModel, oModel ) || !ReferenceEquals( m_oDtaSession, oSession ) )
            {
                m_bCmbTestNeedsRefresh = true;
            }
            m_oModel = oModel;
            m_oDtaSession = oSession;
            // Both grids are rebuilt through the base class, one at a time; ResyncGridToModel
            // picks the routine for each.
            base.ResyncSingleGridToModel( kpSetupGrid, true );
            base.ResyncSingleGridToModel( gridTabulation, true );
            TestRunKb( true );
            m_bInResync = false;
        }

        /// <summary>
        /// double.MinValue marks an unset ratio, and such a terminal yields false with sLabel left
        /// as it was. Otherwise "X1-X2", 1200 and 5 give "X1-X2 (1200:5)", with the numbers
        /// formatted in the current culture.
        /// </summary>
        private bool GetTerminalLabel( string sTerminal, double dCurrentIn, double dCurrentOut, ref string sLabel )
        {
            if ( dCurrentIn == double.MinValue || dCurrentOut == double.MinValue )
            {
                return false;
            }
            sLabel = string.Format( "{0} ({1}:{2})", sTerminal, dCurrentIn, dCurrentOut );
            return true;
        }

        /// <summary>
        /// Dispatches per grid; a grid other than these two is left untouched.
        /// </summary>
        protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            if ( oGrid == kpSetupGrid )
            {
                ResyncKbSetupGridToModel( oGrid, bPreserveColumnWidths );
                return;
            }
            if ( oGrid == gridTabulation )
            {
                ResyncTabulationGrid( oGrid, bPreserveColumnWidths );
            }
        }

        /// <summary>
        /// Resets the grid to its two header rows and clears skipped rows, selections and the row
        /// map before rebuilding. With no tests only the headers remain. With three tests RowCount
        /// becomes 5 and rows 3 to 5 get their column styles.
        /// </summary>
        protected void ResyncKbSetupGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            List<CurrentTransformerKneepointTest> cTests = m_oModel.CurrentSessionApparatus.KneepointTests;
            kpSetupGrid.RowCount = CROWNUM;
            int iTestCount = cTests.Count;
            m_cRowsToSkip.Clear();
            DtaLeafPanelBase.ClearRowSelections( kpSetupGrid );
            m_cTestAtGridRow.Clear();
            if ( iTestCount == 0 )
            {
                return;
            }

            kpSetupGrid.RowCount = kpSetupGrid.RowCount + iTestCount;
            int iLastRow = kpSetupGrid.RowCount;
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RHDR1, CADD_BUTTON, iLastRow, CADD_BUTTON ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RFIRSTDATA, CINVISIBLE1, iLastRow, CINVISIBLE1 ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( RFIRSTDATA, CROWNUM, iLastRow, CROWNUM ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.DropDown, GridRangeInfo.Cells( RFIRSTDATA, CTERMINAL, iLastRow, CTERMINAL ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.DropDown, GridRangeInfo.Cells( RFIRSTDATA, CSOURCE, iLastRow, CSOURCE ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( RFIRSTDATA, CTERMINAL1, iLastRow, CTERMINAL1 ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( RFIRSTDATA, CTERMINAL2, iLastRow, CTERMINAL2 ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( RFIRSTDATA, CIEEE30, iLastRow, CIEEE30 ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( RFIRSTDATA, CIEEE45, iLastRow, CIEEE45 ) );
            kpSetupGrid.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( RFIRSTDATA, CIEC1050, iLastRow, CIEC1050 ) );

            // The terminal choices come from the nameplate's fifteen terminal slots; slot k pairs
            // CurrentRatios[0].CRk with CurrentRatios[1].CRk, and a slot with either value unset
            // is not offered.
            CurrentTransformerNameplate oNameplate = (CurrentTransformerNameplate)m_oModel.Nameplate;
            StringCollection cTerminals = new StringCollection();
            string sLabel = "";
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT1, oNameplate.CurrentRatios[0].CR1, oNameplate.CurrentRatios[1].CR1, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT2, oNameplate.CurrentRatios[0].CR2, oNameplate.CurrentRatios[1].CR2, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT3, oNameplate.CurrentRatios[0].CR3, oNameplate.CurrentRatios[1].CR3, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT4, oNameplate.CurrentRatios[0].CR4, oNameplate.CurrentRatios[1].CR4, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT5, oNameplate.CurrentRatios[0].CR5, oNameplate.CurrentRatios[1].CR5, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT6, oNameplate.CurrentRatios[0].CR6, oNameplate.CurrentRatios[1].CR6, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT7, oNameplate.CurrentRatios[0].CR7, oNameplate.CurrentRatios[1].CR7, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT8, oNameplate.CurrentRatios[0].CR8, oNameplate.CurrentRatios[1].CR8, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT9, oNameplate.CurrentRatios[0].CR9, oNameplate.CurrentRatios[1].CR9, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT10, oNameplate.CurrentRatios[0].CR10, oNameplate.CurrentRatios[1].CR10, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT11, oNameplate.CurrentRatios[0].CR11, oNameplate.CurrentRatios[1].CR11, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT12, oNameplate.CurrentRatios[0].CR12, oNameplate.CurrentRatios[1].CR12, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT13, oNameplate.CurrentRatios[0].CR13, oNameplate.CurrentRatios[1].CR13, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT14, oNameplate.CurrentRatios[0].CR14, oNameplate.CurrentRatios[1].CR14, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }
            if ( GetTerminalLabel( oNameplate.CurrentRatiosTerminal.CRT15, oNameplate.CurrentRatios[0].CR15, oNameplate.CurrentRatios[1].CR15, ref sLabel ) )
            {
                cTerminals.Add( sLabel );
            }

            int iOffset = 0;
            m_iLastDisplayRowNumber = 0;
            // Each test gets a row number, bindings and a delete button, and is recorded in the
            // row map for CellChanged.
            foreach ( CurrentTransformerKneepointTest oTest in cTests )
            {
                m_iLastDisplayRowNumber++;
                int iRow = RFIRSTDATA + iOffset;
                kpSetupGrid.SetCellValue( iRow, CROWNUM, m_iLastDisplayRowNumber );
                kpSetupGrid.SetChoiceListBinding( iRow, CTERMINAL, this, null, oTest, "Terminal", cTerminals );
                // An empty Source is written back to the test as the first choice, HV, before it
                // is bound.
                if ( oTest.Source == string.Empty )
                {
                    oTest.Source = cSources[0];
                }
                kpSetupGrid.SetChoiceListBinding( iRow, CSOURCE, this, null, oTest, "Source", cSources );
                string[] asConnections = oTest.TestConnections( DTAInstrument.InstrumentConfiguration, oTest.Source );
                kpSetupGrid.SetCellValue( iRow, CTERMINAL1, asConnections[0] );
                kpSetupGrid.SetCellValue( iRow, CTERMINAL2, asConnections[1] );
                // Under LV the voltage cell is read-only and MaxkV defaults to 0.277 when unset.
                // Under HV the current cell is read-only and MaxA defaults to 0.5. Both defaults
                // are stored on the test object itself.
                if ( oTest.Source == "LV" )
                {
                    if ( oTest.MaxkV == double.MinValue )
                    {
                        oTest.MaxkV = 0.277;
                    }
                    kpSetupGrid.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( iRow, CVOLTAGE, iRow, CVOLTAGE ) );
                }
                else if ( oTest.Source == "HV" )
                {
                    if ( oTest.MaxA == double.MinValue )
                    {
                        oTest.MaxA = 0.5;
                    }
                    kpSetupGrid.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( iRow, CCURRENT, iRow, CCURRENT ) );
                }
                kpSetupGrid.SetDecimalBinding( iRow, CVOLTAGE, this, null, oTest, "MaxkV", "0.000" );
                kpSetupGrid.SetDecimalBinding( iRow, CCURRENT, this, null, oTest, "MaxA", "0.000" );
                kpSetupGrid.SetDecimalBinding( iRow, CIEEE30, this, null, oTest, "IEEE30kV", "0.000" );
                kpSetupGrid.SetDecimalBinding( iRow, CIEEE45, this, null, oTest, "IEEE45kV", "0.000" );
                kpSetupGrid.SetDecimalBinding( iRow, CIEC1050, this, null, oTest, "IEC1050kV", "0.000" );
                // The delete button reports the member name DROP, which CellChanged handles.
                SetDeleteButtons( iRow, iRow, CDEL_BUTTON, kpSetupGrid, DtaSR.TestPlan_DeleteTest, "DROP" );
                m_cTestAtGridRow.Add( iRow, oTest );
                iOffset++;
            }
        }

        /// <summary>
        /// Called for every edited bound cell. Only ADD, DROP and Source request a full resync;
        /// other members notify the model without one.
        /// </summary>
        public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
        {
            bool bResync = false;
            CurrentTransformerKneepointTest oTest = null;
            switch ( sDataMember )
            {
                case "ADD":
                    m_oModel.AddKneepointTest();
                    bResync = true;
                    break;
                case "DROP":
                    oTest = m_cTestAtGridRow[ixRow];
                    // The prompt shows the 1-based test number, so grid row 4 reads as test 2. The
                    // row is highlighted before the prompt, and the grid is resynced even when the
                    // deletion is cancelled.
                    string sMessage = string.Format( DtaSR.GeneralMsg_DeleteTestRow, ixRow + 1 - RFIRSTDATA );
                    HighlightRow( kpSetupGrid, ixRow );
                    if ( MessageBox.Show( null, sMessage, DtaSR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation ) == DialogResult.OK )
                    {
                        m_oModel.DeleteKneepointTest( oTest );
                    }
                    bResync = true;
                    break;
                case "Source":
                    oTest = m_cTestAtGridRow[ixRow];
                    // LV to HV clears MaxkV, the cell HV makes editable, so ValidateRows rejects
                    // the row until a voltage is entered. HV to LV clears MaxA the same way for
                    // the current cell.
                    if ( (string)oNewValue == "HV" && (string)oOldValue == "LV" )
                    {
                        oTest.MaxkV = double.MinValue;
                    }
                    if ( (string)oNewValue == "LV" && (string)oOldValue == "HV" )
                    {
                        oTest.MaxA = double.MinValue;
                    }
                    bResync = true;
                    break;
            }
            this.NotifyModelChanged( bResync );
        }

        /// <summary>
        /// Shrinks the grid back to its four header rows first. The combo is refilled only when
        /// flagged, and only with tests that have results.
        /// </summary>
        private void ResyncTabulationGrid( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            gridTabulation.RowCount = RTABCELLHDR;
            if ( m_bCmbTestNeedsRefresh )
            {
                cmbTest.Items.Clear();
                foreach ( CurrentTransformerKneepointTest oTest in m_oModel.GetCurrentTransformerKneepointTestList() )
                {
                    if ( oTest.Results.Count > 0 )
                    {
                        cmbTest.Items.Add( oTest );
                    }
                }
                if ( cmbTest.Items.Count > 0 )
                {
                    // Setting SelectedIndex raises cmbTest_SelectedIndexChanged; any nested
                    // ResyncToModel it causes during a resync returns at once because m_bInResync
                    // is set.
                    cmbTest.SelectedIndex = 0;
                }
                m_bCmbTestNeedsRefresh = false;
                cmbTest.DisplayMember = "Terminal";
            }
            CurrentTransformerKneepointTest oSelectedTest = (CurrentTransformerKneepointTest)cmbTest.SelectedItem;
            // The source header is written even when no test is selected, so it always reflects
            // the current nameplate and session.
            PopulateTabulationSourceHdr( m_oModel, m_oModel.CurrentDtaSession, oSelectedTest );
            // With no selected test or no results, the column caption row is hidden and no data
            // rows are added.
            if ( oSelectedTest == null || oSelectedTest.Results.Count == 0 )
            {
                gridTabulation.HideRows[RTABCELLHDR] = true;
                return;
            }

            gridTabulation.HideRows[RTABCELLHDR] = false;
            // Ten results give rows 5 to 14; the value cells are read-only and column 1 is hidden
            // on those rows.
            int iLastRow = oSelectedTest.Results.Count + RTABCELLHDR;
            gridTabulation.RowCount = iLastRow;
            gridTabulation.SetBaseStyle( EGridBaseStyle.ReadOnly, GridRangeInfo.Cells( RTABFIRSTDATA, CTABVOLTS, iLastRow, CTABAMPS ) );
            gridTabulation.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RTABFIRSTDATA, 1, iLastRow, 1 ) );
            int iRow = RTABFIRSTDATA;
            foreach ( CTKneepointResults oResult in oSelectedTest.Results )
            {
                gridTabulation.SetDecimalBinding( iRow, CTABVOLTS, this, null, oResult, "KiloVolts", "0.000" );
                gridTabulation.SetDecimalBinding( iRow, CTABAMPS, this, null, oResult, "Amps", "0.000" );
                iRow++;
            }
        }

        /// <summary>
        /// Builds "serial (terminal) - date". Serial and terminal are dropped when empty, so an
        /// empty serial and no test leave just the date. The date is the session's UTC creation
        /// time converted to local time and formatted in the current culture.
        /// </summary>
        private void PopulateTabulationSourceHdr( DataModel oModel, DtaSession dtaSession, CurrentTransformerKneepointTest oKpTest )
        {
            string sSerialNumber = string.IsNullOrEmpty( oModel.Nameplate.SerialNumber ) ? string.Empty : oModel.Nameplate.SerialNumber;
            string sTerminal = oKpTest != null && !string.IsNullOrEmpty( oKpTest.Terminal ) ? string.Format( "({0})", oKpTest.Terminal ) : "";
            string sSource = string.IsNullOrEmpty( sSerialNumber ) ? string.Format( "{0}", sTerminal ) : string.Format( "{0} {1}", sSerialNumber, sTerminal );
            string sDate, sHeader;
            DateTime dtCreated = oModel.CurrentDtaSession.SessionCreatedDate_UTC;
            dtCreated = dtCreated.ToLocalTime();
            sDate = dtCreated.ToString();
            sHeader = string.IsNullOrEmpty( sSource ) ? string.Format( "{0}", sDate ) : string.Format( "{0} - {1}", sSource, sDate );
            gridTabulation.SetBaseStyle( RTABHDRSRC, CTABHDRSRC, EGridBaseStyle.RowHeader2 );
            gridTabulation[RTABHDRSRC, CTABHDRSRC].Text = sHeader;
        }

        /// <summary>
        /// Both grids are configured before InitializeGridLiterals writes the header texts.
        /// </summary>
        private void InitializeGrid()
        {
            InitializeSetupGrid();
            InitializeTabulationGrid();
        }

        /// <summary>
        /// Hides row and column 0 and freezes the two header rows. The add button sits in column 1
        /// of the caption row and reports ADD. Multiple rows may be selected, up to 15 rows are
        /// allowed, and drop-downs list 25 entries.
        /// </summary>
        private void InitializeSetupGrid()
        {
            kpSetupGrid.BeginUpdate();
            kpSetupGrid.HideRows[0] = kpSetupGrid.HideCols[0] = true;
            kpSetupGrid.ForceVerticalFitToParent = true;
            kpSetupGrid.UseNewLayoutApproach = false;
            kpSetupGrid.Rows.FrozenCount = RFROZEN;
            kpSetupGrid.MaxRows = 15;
            BuildAddaRowButton( RCELLHDR1, RCELLHDR1, CADD_BUTTON, kpSetupGrid, DtaSR.TestPlan_AddTest, new string[] { "ADD" } );
            kpSetupGrid.RowSelectionMode = EGridRowSelectionMode.Multiple;
            kpSetupGrid.HeaderRowCount = 2;
            kpSetupGrid.MarkerColumn = 1;
            kpSetupGrid.DropDownRowCount = 25;
            kpSetupGrid.EndUpdate( false );
        }

        /// <summary>
        /// The tabulation grid is read-only display: row selection is off and the four header rows
        /// stay frozen.
        /// </summary>
        private void InitializeTabulationGrid()
        {
            gridTabulation.BeginUpdate();
            gridTabulation.HideRows[0] = gridTabulation.HideCols[0] = true;
            gridTabulation.ForceVerticalFitToParent = true;
            gridTabulation.UseNewLayoutApproach = false;
            gridTabulation.RowSelectionMode = EGridRowSelectionMode.Disabled;
            gridTabulation.Rows.FrozenCount = RTABCELLHDR;
            gridTabulation.EndUpdate( false );
        }

        /// <summary>
        /// Links appear in the order Setup, Plot, Table, and every label is routed to
        /// LinkBarCtrl_Click.
        /// </summary>
        private void InitializeLinkBarControl()
        {
            StringCollection cLinks = new StringCollection() { DtaSR.TestDFR_LinkSetup, DtaSR.TestDFR_LinkPlot, DtaSR.TestDFR_LinkTable };
            string[] asLinks = new string[cLinks.Count];
            cLinks.CopyTo( asLinks, 0 );
            ctrlLinkBar.InitializeToolStrips( asLinks );
            foreach ( ToolStripLabel oLabel in ctrlLinkBar.GetToolStripLabels() )
            {
                oLabel.Click += new EventHandler( LinkBarCtrl_Click );
            }
        }

        /// <summary>
        /// Replaces the placeholder texts set in the designer with localized or fixed captions.
        /// </summary>
        private void InitializeGridLiterals()
        {
            InitializeSetupGridLiterals();
            InitializeTabulationGridLiterals();
        }

        private void InitializeSetupGridLiterals()
        {
            kpSetupGrid[RHDR1, CSETUPHDR].Text = DtaSR.Common_SetupHeader;
            kpSetupGrid[RHDR1, CRESULTHDR].Text = DtaSR.Common_ResultsHeader;
            kpSetupGrid[RCELLHDR1, CROWNUM].Text = "#";
            kpSetupGrid[RCELLHDR1, CTERMINAL].Text = "Terminal";
            kpSetupGrid[RCELLHDR1, CSOURCE].Text = "Source";
            kpSetupGrid[RCELLHDR1, CTERMINAL1].Text = "Terminal 1";
            kpSetupGrid[RCELLHDR1, CTERMINAL2].Text = "Terminal 2";
            kpSetupGrid[RCELLHDR1, CVOLTAGE].Text = DtaSR.Common_TestkV;
            kpSetupGrid[RCELLHDR1, CCURRENT].Text = "I\n[A]";
            kpSetupGrid[RCELLHDR1, CIEEE30].Text = "IEEE 30d\n[kV]";
            kpSetupGrid[RCELLHDR1, CIEEE45].Text = "IEEE 45d\n[kV]";
            kpSetupGrid[RCELLHDR1, CIEC1050].Text = "IEC 10d/50d\n[kV]";
        }

        private void InitializeTabulationGridLiterals()
        {
            lblTest.Text = DtaSR.TestFDS_SelectTestLabel;
            // Cell (1, 2) starts the covered header range spanning rows 1 to 2 and columns 2 to 3.
            gridTabulation[1, 2].Text = DtaSR.TestDFR_MeasurementDataHeader;
            gridTabulation[RTABCELLHDR, CTABVOLTS].Text = DtaSR.Common_TestkV;
            gridTabulation[RTABCELLHDR, CTABAMPS].Text = DtaSR.TestKneepoint_Current;
        }

        /// <summary>
        /// Checks each selected test against its source: HV needs a set, valid MaxkV and LV a set,
        /// valid MaxA, while any other source passes. The list index assumes grid order matches the
        /// model list order.
        /// </summary>
        private bool ValidateRows()
        {
            bool bValid = true;
            List<int> cInvalidVoltageRows = new List<int>();
            List<int> cInvalidCurrentRows = new List<int>();
            List<CurrentTransformerKneepointTest> cTests = m_oModel.GetCurrentTransformerKneepointTestList();
            foreach ( int iIndex in GetSelectedRowsForTest( kpSetupGrid ) )
            {
                CurrentTransformerKneepointTest oTest = cTests[iIndex];
                if ( oTest.Source == "HV" )
                {
                    if ( oTest.MaxkV == double.MinValue || !IsValid_HVkV( oTest.MaxkV ) )
                    {
                        cInvalidVoltageRows.Add( iIndex + 1 );
                    }
                }
                else if ( oTest.Source == "LV" )
                {
                    if ( oTest.MaxA == double.MinValue || !IsValid_Amps( oTest.MaxA ) )
                    {
                        cInvalidCurrentRows.Add( iIndex + 1 );
                    }
                }
            }
            if ( cInvalidVoltageRows.Count > 0 || cInvalidCurrentRows.Count > 0 )
            {
                // Offending tests are listed by 1-based number. The trailing ", " is cut by
                // shortening the buffer by two characters, so tests 1 and 3 read "1, 3". The
                // non-breaking spaces indent the list.
                StringBuilder sbMessage = new StringBuilder();
                if ( cInvalidVoltageRows.Count > 0 )
                {
                    sbMessage.Append( DtaSR.TestKneepoint_MsgInvalidVoltage );
                    sbMessage.Append( "\n\u00A0\u00A0\u00A0" );
                    foreach ( int iRow in cInvalidVoltageRows )
                    {
                        sbMessage.Append( iRow.ToString() ).Append( ", " );
                    }
                    sbMessage.Length = sbMessage.Length - 2;
                    sbMessage.Append( "\n\n" );
                }
                if ( cInvalidCurrentRows.Count > 0 )
                {
                    sbMessage.Append( DtaSR.TestKneepoint_MsgInvalidCurrent );
                    sbMessage.Append( "\n\u00A0\u00A0\u00A0" );
                    foreach ( int iRow in cInvalidCurrentRows )
                    {
                        sbMessage.Append( iRow.ToString() ).Append( ", " );
                    }
                    sbMessage.Length = sbMessage.Length - 2;
                }
                // The box offers only OK, so any shown message makes validation fail.
                DialogResult eResult = MessageBox.Show( sbMessage.ToString(), SharedSR.Information, MessageBoxButtons.OK, MessageBoxIcon.Information );
                if ( eResult == DialogResult.OK || eResult == DialogResult.No )
                {
                    bValid = false;
                }
            }
            return bValid;
        }

        /// <summary>
        /// Header rows are dropped and the others become 0-based test indices, so selected rows {2,
        /// 3, 5} give {0, 2}.
        /// </summary>
        public List<int> GetSelectedRowsForTest( BoundGrid oGrid )
        {
            List<int> cRows = new List<int>();
            for ( int ix = 0; ix < oGrid.SelectedRows.Count; ix++ )
            {
                if ( oGrid.SelectedRows[ix] >= RFIRSTDATA )
                {
                    cRows.Add( oGrid.SelectedRows[ix] - RFIRSTDATA );
                }
            }
            return cRows;
        }

        /// <summary>
        /// Maps every selected grid row to its 1-based display number, with no header filter: rows
        /// {3, 5} give {1, 3}.
        /// </summary>
        public List<int> GridRowToDisplayRow( BoundGrid oGrid )
        {
            List<int> cRows = new List<int>();
            foreach ( int iGridRow in oGrid.SelectedRows )
            {
                cRows.Add( iGridRow - RFIRSTDATA + 1 );
            }
            return cRows;
        }
    }
}
