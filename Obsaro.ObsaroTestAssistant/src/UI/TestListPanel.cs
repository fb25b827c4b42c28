/*
 * Shows, for the apparatus type of the current model, a grid of its tests with a count of sessions
 * holding results, a checkmark for tests done in the current session, and four recommendation
 * cells that are filled but kept hidden. Row 1 carries a reason combo bound to the session's
 * AdminData, and a change there comes back through CellChanged, which reports it with
 * NotifyModelChanged. The constructor builds the grid from the designer, then InitializeGrid and
 * the header literals, and OnLoad fills it through ResyncToModel on first load. For grid1,
 * ResyncGridToModel leads to ResyncTestListToModel and then ResyncTestGrid. Selecting a row
 * replaces the test panel with the ETestNames kept in that row's Tag, and a double click or Return
 * selects that test's tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model;
using BelreLio;
using Obsaro.UI;
using Obsaro.UI.Grid;
using Obsaro.UI.LeafPanels;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;
using Syncfusion.Windows.Forms;
using Obsaro.Util;


namespace Obsaro.ObsaroTestAssistant.UI
{

	
	
    /// <summary>
    /// Summary description for TestListPanel.
    /// </summary>
    public class TestListPanel 
        : DtaInnerTestRunPanelBase
        , ICellChangeListener
    {
        /// <summary>
        /// Rows 1 to 3 are the reason row, a spacer row and the column-header row, so the first
        /// test is on row 4. ResyncTestGrid assumes the same when it sets RowCount to 3 before
        /// adding the tests.
        /// </summary>
        private const int s_ixRow1stTest = 4;    // Manually changing this number? Then go also change the range styles in InitializeComponent.

        /// <summary>
        /// Applied as the grid's MaxRows in InitializeGrid. It matches the 15 rows the designer
        /// lays out.
        /// </summary>
        private const int MAX_GRID_ROWS = 15;
        /* ************************************ 
    * COLUMN DEFINITIONS 
    * ************************************/ 

        private const int RBANR	=   1;
        /// <summary>
        /// Row 2 is the spacer row; the designer gives it the Invisible style and a height of 5.
        /// </summary>
        private const int RGUT	=   2;
        /// <summary>
        /// Header row; InitializeGrid1Literals writes the localized column titles into it.
        /// </summary>
        private const int RHDR1	=   3;
        /// <summary>
        /// Rows 4 to 12 match the designer's placeholder labels in column 2, from "$Overall" to
        /// "$Manually Entered". ResyncTestGrid writes the real test names over them.
        /// </summary>
        private const int ROVAL	=   4;
        private const int RBUSH	  = 5;
        private const int RXCUR	=   6;
        private const int RDRTO	=   7;
        private const int RLRCT	=   8;
        private const int RSURG	= 	9;
        private const int RINSF	=   10;
        private const int RDIAG	=   11;
        /// <summary>
        /// RMANL, row 12, is the lower edge of the range that InitializeGrid styles as selectable
        /// rows.
        /// </summary>
        private const int RMANL	=   12;

        /// <summary>
        /// Column 1 is the marker column and is Invisible in the designer styles.
        /// InitializeGrid1Literals and the ResizeToFit call in ResyncTestGrid also use this value
        /// as a row index, meaning row 1.
        /// </summary>
        private const int CFIRST 	= 	1;
        /// <summary>
        /// Every test row keeps its ETestNames value in the Tag of this column.
        /// </summary>
        private const int CBANR	  = 	2;
        /// <summary>
        /// Same index as CBANR: the header title and the test names share column 2.
        /// </summary>
        private const int CHDR1	  = 	2;
        /// <summary>
        /// Count of sessions that hold results for the test, over all sessions.
        /// </summary>
        private const int CRSLT	  = 	3;
        /// <summary>
        /// Image cell for the checkmark, shown when the test was run in the current session.
        /// </summary>
        private const int COTHR	  = 	4;
        /// <summary>
        /// Same index as CDOBLEREC.
        /// </summary>
        private const int BTN	    = 5;

        /// <summary>
        /// Columns 5 to 8 hold the Obsaro, IEEE, NETA and IEC recommendations, in the order of
        /// their header texts. InitializeGrid widens exactly this range.
        /// </summary>
        private const int CDOBLEREC		=   5;
        private const int CIEEEREC  		=   6;
        private const int CNETAREC 		=   7;
        private const int CIECREC		  =   8;
        /// <summary>
        /// The reason combo sits in row RBANR at this column. The designer covers it over columns 3
        /// and 4.
        /// </summary>
        private const int CREASON		=   3;
/* ************************************ 
    * CONSTRUCTORS 
    * ************************************/ 
	
        public TestListPanel()
        {
            // Required for designer support.
            InitializeComponent();

            // This must run after InitializeComponent. It overrides the designer values for
            // UseNewLayoutApproach, ForceGridToExactSize and MaxRows.
            InitializeGrid();

            // Header texts are written only here. ResyncTestGrid later cuts RowCount to 3, which
            // keeps rows 1 to 3 and so keeps these texts.
            InitializeGridLiterals();

            // The handlers are attached after the grid is set up, so the setup steps above cannot
            // trigger them.
            grid1.Click += new EventHandler(grid1_Click);
            grid1.DoubleClick += new EventHandler(grid1_DoubleClick);
            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
            // Return opens the selected test's tab, the same as a double click.
            grid1.KeyDown += new KeyEventHandler(grid1_KeyDown);

            // Fills the parent, so the grid can size itself to this panel as its SizingParent.
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Index of the selected grid row, or -1 before any selection or after the selection is
        /// cleared. SelectedRowChanged and the Return key write it. OnLoad and DoubleClick read it.
        /// </summary>
        private int m_ixRowSelected = -1;

/* ************************************ 
    * PUBLIC ENTRIES
    * ************************************/ 

        protected override void OnLoad( EventArgs e ) 
        {
                // The base load runs first, before the grid is expanded and filled.
                base.OnLoad( e );

            ExpandTableBanners( new StyledGrid[] { grid1 } );

            // The grid is filled and the first test selected only while no row has been selected
            // yet. A later load keeps the user's selection.
            if ( m_ixRowSelected < 0 ) { 
                ResyncToModel();
                // Row 4 holds the first test of whichever list the switch chose.
                grid1.SelectRow( s_ixRow1stTest );

            }
            // The Export, Help and Run buttons are hidden on every load, not only on the first.
            ShowButton(EButtonHint.Export, false);
            ShowButton(EButtonHint.Help, false);
            ShowButton(EButtonHint.Run, false);


            // The grid takes focus so its KeyDown handler receives Return at once.
            grid1.Focus();
        }

        protected override void OnLayout( LayoutEventArgs e ) 
        {
            base.OnLayout( e );
            // Layout is redone for grid1 each time the panel lays out, after the base has laid out
            // its own controls.
            DoNewLayoutOneGrid( grid1 );
        }


        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // The stored index follows the grid even when it becomes negative, so DoubleClick then
            // does nothing.
            int nRow = grid1.SelectedRow;
            m_ixRowSelected = nRow;
            if (nRow < 0)
            {
                return;
            }
            // The Tag was set by ResyncTestGrid on column CBANR of each test row.
            DtaDispatcher.TabSelector.ReplacePanel((ETestNames)grid1[nRow, CBANR].Tag);
            // The TestDetail tab is enabled once, on the first selection. After that the flag
            // skips the call.
            if (!m_bDetailsEnabled)
            {
                Dispatcher.MainForm.SetInnerTabEnabled(EDtaMainTabs.TestPlan, EDtaTestPlanTabs.TestDetail, true);
                m_bDetailsEnabled = true;
            }
        }

        private void grid1_Click(object sender, EventArgs e)
        {
            int row, col;
            // Click is raised with MouseEventArgs here, so the cast gives the pointer location,
            // which is turned into a row and column.
            grid1.PointToRowCol(((MouseEventArgs)e).Location, out row, out col);
            // A click on a header row (row 3 or above) clears the selection instead of selecting
            // that row.
            grid1.SelectRow( row < s_ixRow1stTest ? -1 : row );
        }

        private void grid1_DoubleClick(object sender, EventArgs e)
        {
            // Uses the row recorded at selection rather than the point of the double click.
            if ( m_ixRowSelected >= 0 ) { 
	            DtaDispatcher.TabSelector.SelectTab((ETestNames)grid1[ m_ixRowSelected, CBANR ].Tag );
            } 
        }

        private void grid1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The selection is read again here and stored, as SelectedRowChanged does.
                int nRow = grid1.SelectedRow;
                m_ixRowSelected = nRow;
                if (nRow < 0)
                {
                    return;
                }
                DtaDispatcher.TabSelector.SelectTab((ETestNames)grid1[nRow, CBANR].Tag);
                // The Return key is consumed here, so the grid does not also act on it once the
                // test tab is opened.
                e.Handled = true;
            }
        }

/* ************************************ 
    * PROTECTED ENTRIES
    * ************************************/ 
        protected override void ResyncToModel()
        {
            // The model is taken fresh on every resync. The switch and the counts below read this
            // field.
            m_oModel = DtaDispatcher.Model;
            // Passes true for bPreserveColumnWidths, but the override below does not use that
            // flag: ResyncTestGrid always refits the column widths.
            ResyncSingleGridToModel( grid1, true );
        }

        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Any grid other than grid1 is ignored.
            if (oGrid == grid1 )
            {    
                ResyncTestListToModel();    
            }
        }

        protected void ResyncTestListToModel()
        {
            // Picks the test list for the apparatus type. The order of the array becomes the row
            // order: entry 0 lands on row 4, entry 1 on row 5, and so on.
            switch (m_oModel.ApparatusType)
            {
                case Obsaro.IO.EApparatus.TwoWindingTransformer:
                    ResyncTestGrid(PanelLayoutDefinitions.cTwoWindingTransformerTestNames);
                    break;
                case Obsaro.IO.EApparatus.DryTypeTransformer:
                    ResyncTestGrid(PanelLayoutDefinitions.cDryTypeTransformerTestNames);
                    break;
                case Obsaro.IO.EApparatus.ThreeWindingTransformer:
                    ResyncTestGrid(PanelLayoutDefinitions.cThreeWindingTransformerTestNames);
                    break;
                case Obsaro.IO.EApparatus.RotatingMachinery:
                    ResyncTestGrid(PanelLayoutDefinitions.cRotatingMachineryTestNames);
                    break;
                case Obsaro.IO.EApparatus.SF6DeadTankBreaker:
                    ResyncTestGrid(PanelLayoutDefinitions.cSF6BreakerTestNames);
                    break;
                case Obsaro.IO.EApparatus.OilCircuitBreaker:
                    ResyncTestGrid(PanelLayoutDefinitions.cOilBreakerTestNames);
                    break;
                case Obsaro.IO.EApparatus.VacuumBreaker:
                    ResyncTestGrid(PanelLayoutDefinitions.cVacuumBreakerTestNames);
                    break;
                case Obsaro.IO.EApparatus.AirBlastBreaker:
                    ResyncTestGrid(PanelLayoutDefinitions.cAirBlastBreakerTestNames);
                    break;
                case Obsaro.IO.EApparatus.AirMagneticBreaker:
                    ResyncTestGrid(PanelLayoutDefinitions.cAirMagneticBreakerTestNames);
                    break;
                case Obsaro.IO.EApparatus.LiveTankBreaker:
                    ResyncTestGrid(PanelLayoutDefinitions.cLiveTankBreakerTestNames);
                    break;
                case Obsaro.IO.EApparatus.Recloser:
                    ResyncTestGrid(PanelLayoutDefinitions.cRecloserTestNames);
                    break;
                case Obsaro.IO.EApparatus.CurrentTransformer:
                    ResyncTestGrid(PanelLayoutDefinitions.cCurrentTransformerTestNames);
                    break;
                case Obsaro.IO.EApparatus.AutotransformerWithoutTertiary:
                    ResyncTestGrid(PanelLayoutDefinitions.cAutoTransformerWithoutTertiaryTestNames);
                    break;
                case Obsaro.IO.EApparatus.AutotransformerWithTertiary:
                    ResyncTestGrid(PanelLayoutDefinitions.cAutoTransformerWithTertiaryTestNames);
                    break;
                case Obsaro.IO.EApparatus.PotentialTransformer:
                    ResyncTestGrid(PanelLayoutDefinitions.cPotentialTransformerTestNames);
                    break;
                case Obsaro.IO.EApparatus.CablesAndTerminations:
                    ResyncTestGrid(PanelLayoutDefinitions.cCablesAndTerminatorsTestNames);
                    break;
                case Obsaro.IO.EApparatus.Miscellaneous:
                    ResyncTestGrid(PanelLayoutDefinitions.cMiscellaneousTestNames);
                    break;
                case Obsaro.IO.EApparatus.SurgeArrester:
                    ResyncTestGrid(PanelLayoutDefinitions.cSurgeArresterTestNames);
                    break;
                case Obsaro.IO.EApparatus.CouplingCapacitor:
                    ResyncTestGrid(PanelLayoutDefinitions.cCouplingCapacitorTestNames);
                    break;
                case Obsaro.IO.EApparatus.Reactor:
                    ResyncTestGrid(PanelLayoutDefinitions.cReactorTestNames);
                    break;
                case Obsaro.IO.EApparatus.VoltageRegulator:
                    ResyncTestGrid(PanelLayoutDefinitions.cVoltageRegulatorTestNames);
                    break;
                case Obsaro.IO.EApparatus.SpareBushing:
                    ResyncTestGrid(PanelLayoutDefinitions.cSpareBushingTestNames);
                    break;
                case Obsaro.IO.EApparatus.CapacitorBank:
                    ResyncTestGrid(PanelLayoutDefinitions.cCapacitorBankTestNames);
                    break;
                // An apparatus type without a test list here throws. That happens before the grid
                // is touched.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Rebuilds every test row from the model. It reads m_oModel, so ResyncToModel must have
        /// set that field first.
        /// </summary>
        private void ResyncTestGrid(ETestNames[] eTestNames)
        {
            // Admin data of the current session's apparatus. The reason combo is bound to it, and
            // its TestSessionReason drives the recommendation lookups.
            AdminData oAdmin = m_oModel.CurrentSessionApparatus.AdminData;
            // The recommendations are loaded again from the common data folder on each resync.
            Recommendations oRecommendations = GetRecommendations(DataModel.CommonDataFolder);

            // Pairs with EndUpdate at the end of this method, so the grid repaints once after all
            // rows are written.
            grid1.BeginUpdate();

            // All four recommendation columns are hidden whatever organisation is passed. Their
            // cells are still filled below.
            ConfigureRecommendationColumns(Dta.SessionPreferences.RecommendationOrg);

            // Only these two reasons are offered in the combo. A change comes back through
            // CellChanged, because this panel is passed as the listener.
            List<ETestSessionReason> list = new List<ETestSessionReason> ();
                list.Add( ETestSessionReason.Site_Start_up );
                list.Add( ETestSessionReason.Maintenance );
            // Binds row 1, column 3 to oAdmin.TestSessionReason, localized through
            // Dta7DataModelLib.Localizer and limited to the list above.
            grid1.SetEnumBindingList(RBANR, CREASON, this, null, oAdmin, "TestSessionReason", Dta7DataModelLib.Localizer, typeof(ETestSessionReason), null, list);

            // Cutting back to the 3 header rows first drops the rows of a previous, longer test
            // list. Example: 9 tests give RowCount 12, with tests on rows 4 to 12.
            grid1.RowCount = 3;
            grid1.RowCount += eTestNames.Length;

            // The column argument is 4, the same index as COTHR. The checkmark images therefore
            // land in the "conducted this session" column.
            grid1.MakeImageCells( GridRangeInfo.Cells(s_ixRow1stTest, s_ixRow1stTest, grid1.RowCount, s_ixRow1stTest), GeneralImagesHelper.IkkaCheckmarkImageList, -1 );

            // One pass per test. Each pass writes name, tag, counts, checkmark, style and
            // recommendations for row s_ixRow1stTest + ixTest.
            for (int ixTest = 0; ixTest < eTestNames.Length; ixTest++)
            {

                // Example: ixTest 0 gives row 4 and ixTest 5 gives row 9.
                int ixRow = s_ixRow1stTest + ixTest;
                string name = string.Empty;

                // SFRA takes its name from this panel's own string table. Every other test uses
                // the localized ETestNames text.
                if(eTestNames[ixTest] == ETestNames.SFRA)
                {
                    name = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanList_SweepFrequencyResponseAnalyzer;
                }
                else
                    name = Dta7DataModelLib.Localizer.EnumString(typeof(ETestNames),eTestNames[ixTest]);

                // Column 2 is CBANR, the test-name column.
                grid1.SetCellValue(ixRow, 2, name);
                // Column 1 of each test row takes the left row-header style.
                grid1.SetBaseStyle(EGridBaseStyle.RowHeaderLeft, GridRangeInfo.Cell(ixRow, CFIRST));

                // Starts at the null date and is passed by ref to the count calls, which may write
                // the newest test date into it.
                DateTime dNewest = DataModel.NullDate();
                // This Tag is the only link from a row back to its test. The selection,
                // double-click and Return handlers all cast it to ETestNames.
                grid1[ixRow, CBANR].Tag = eTestNames[ixTest];

                int nCount = 0;
                    // On an SFRA model the SFRA row counts the combined SFRA tests. Every other
                    // row uses the per-test count.
                    if(m_oModel is SFRADataModel && eTestNames[ixTest] == ETestNames.SFRA)
                    {
                        nCount = ((SFRADataModel)m_oModel).GetCombinedSFRATestCountAndLastDate(ref dNewest);
                    }
                    else
                    {
                         nCount = m_oModel.GetTestCountAndLastDate(eTestNames[ixTest], ref dNewest);
                    }
                // This cell holds the count over all sessions. The same variable is then reused
                // for the current-session count, which only drives the checkmark.
                grid1.SetCellValue(ixRow, CRSLT, nCount);

                // The same SFRA split as above, now limited to the current session.
                if (m_oModel is SFRADataModel && eTestNames[ixTest] == ETestNames.SFRA)
                {
                    nCount = ((SFRADataModel)m_oModel).GetCombinedSFRATestCount(m_oModel.CurrentDtaSession);
                }
                else
                {
                    nCount = m_oModel.GetSingleTestCount(m_oModel.CurrentDtaSession, eTestNames[ixTest]);
                }

                // Any run in the current session shows image 1 of the checkmark image list,
                // centred. A count of 0 clears it.
                if (nCount > 0)
                {
                    grid1[ixRow, COTHR].ImageIndex = 1;
                    grid1[ixRow, COTHR].ImageSizeMode = GridImageSizeMode.Normal;
                    grid1[ixRow, COTHR].HorizontalAlignment = GridHorizontalAlignment.Center;
                } 
				else 
				{
                    // Index -1 clears a checkmark left on this row by an earlier resync.
                    grid1[ixRow, COTHR].ImageIndex = -1;
				}

                // The whole row is made selectable after its cells are set.
                grid1.SetBaseStyle( EGridBaseStyle.SelectableRowLeft, GridRangeInfo.Row(ixRow) );

                // Recommendations depend on the current session reason. That is why a reason
                // change has to rebuild the grid.
                ERecommendation eRec = oRecommendations.FindTestRecommendation(DtaDispatcher.Model.ApparatusType, ERecommendationOrg.Obsaro, oAdmin.TestSessionReason, eTestNames[ixTest]);
                // The lookup key is apparatus type, organisation, session reason and test. It
                // reads DtaDispatcher.Model, which ResyncToModel also stored in m_oModel.
                ERecommendation eIeeeRec = oRecommendations.FindTestRecommendation(DtaDispatcher.Model.ApparatusType, ERecommendationOrg.IEEE, oAdmin.TestSessionReason, eTestNames[ixTest]);
                ERecommendation eNetaRec = oRecommendations.FindTestRecommendation(DtaDispatcher.Model.ApparatusType, ERecommendationOrg.NETA, oAdmin.TestSessionReason, eTestNames[ixTest]);
                ERecommendation eIecRec = oRecommendations.FindTestRecommendation(DtaDispatcher.Model.ApparatusType, ERecommendationOrg.IEC, oAdmin.TestSessionReason, eTestNames[ixTest]);

                // Each recommendation is shown as its localized enum text.
                grid1.SetCellValue(ixRow, CDOBLEREC, Dta7DataModelLib.Localizer.EnumString(typeof(ERecommendation), eRec));
                grid1.SetCellValue(ixRow, CIEEEREC, Dta7DataModelLib.Localizer.EnumString(typeof(ERecommendation), eIeeeRec));
                grid1.SetCellValue(ixRow, CNETAREC, Dta7DataModelLib.Localizer.EnumString(typeof(ERecommendation), eNetaRec));
                grid1.SetCellValue(ixRow, CIECREC, Dta7DataModelLib.Localizer.EnumString(typeof(ERecommendation), eIecRec));
                
				// If the test is the TDC for bar-connection'ed breakers, don't show it, it's redundant
				if (eTestNames[ixTest] == ETestNames.DirectionalCouplers && m_oModel.Configuration == EConfiguration.barConnectedBreaker)
				{
					// The row is hidden, not removed, so the row-to-test mapping (s_ixRow1stTest +
					// index) still holds for the rows after it.
					grid1.HideRows[ixRow] = true;
				}
            }

            // Column widths are fitted to the new content from row 1 down to the last test, across
            // columns 2 to 8.
            grid1.ColWidths.ResizeToFit( GridRangeInfo.Cells( CFIRST, CBANR, grid1.RowCount, CIECREC ) );

            // The grid repaints here with all rows, hidden rows and fitted widths in place.
            grid1.EndUpdate();
        }

        /// <summary>
        /// Listener callback for the bound reason combo, registered by SetEnumBindingList in
        /// ResyncTestGrid. Only sDataMember is inspected; grid, position and values are ignored.
        /// </summary>
        public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
        {
            bool bSessionChanged = false;
            // Only a change to the reason counts as a session change. Any other bound cell reports
            // false.
            if ( sDataMember == "TestSessionReason" ) 
            {
                bSessionChanged = true;
            }

            // The notification is sent for every bound change. The flag only tells the base
            // whether the session itself changed.
            NotifyModelChanged( bSessionChanged );
        }
/* ************************************ 
    * PRIVATE ENTRIES
    * ************************************/ 
        private void InitializeGrid()
        {
            // Pairs with EndUpdate below. The width loop runs after EndUpdate.
            grid1.BeginUpdate();

            // Row 0 and column 0 are the grid's own header row and column. This screen draws its
            // headers in rows 1 to 3 and column 1 instead.
            grid1.Rows.Hidden[0] = grid1.Cols.Hidden[0] = true;

            // The designer sets this to false; the layout done in OnLayout through
            // DoNewLayoutOneGrid runs with it set to true.
            grid1.UseNewLayoutApproach = true;
            // The three header rows stay in view while the test rows scroll.
            grid1.Rows.FrozenCount = 3;
            grid1.ForceGridToExactSize = true;

            // The reason combo offers only two entries, so 30 rows is more than it needs.
            grid1.DropDownRowCount = 30;
            // Covers rows 4 to 12 and columns 2 to 6, the designer's placeholder rows.
            // ResyncTestGrid later styles each real test row over its full width.
            grid1.SetBaseStyle( EGridBaseStyle.SelectableRowLeft, GridRangeInfo.Cells( s_ixRow1stTest, CBANR, RMANL, CIEEEREC ) );

            // The designer value of -1 is replaced by 15, the designer's RowCount.
            grid1.MaxRows = MAX_GRID_ROWS;
            grid1.RowSelectionMode = EGridRowSelectionMode.Single;
            // Column 1, which the designer styles as Invisible, serves as the marker column.
            grid1.MarkerColumn = CFIRST;

            // Three header rows, matching the three frozen rows and s_ixRow1stTest minus one.
            grid1.HeaderRowCount = 3;

            grid1.EndUpdate();

            // These are the four recommendation columns (5 to 8). An entry is only widened if the
            // designer defined one.
            for (int i = 5; i <= 8; i++) {
                // Each resync hides these columns and refits widths across columns 2 to 8, so
                // these 200-pixel widths can be changed later.
                if( grid1.ColWidthEntries[i] != null ) { 
                    grid1.ColWidthEntries[i].Width = 200; 
                }
            }
        }

        private void InitializeGridLiterals()
        {
            // Grid1 is the only grid on this panel, so this forwards to its one literal method.
            InitializeGrid1Literals();
        }

        private void InitializeGrid1Literals()
        {
            // These replace the "$" placeholder texts that the designer puts in header row 3.
            grid1.SetCellValue(RHDR1, CDOBLEREC, Dta7DataModelLib.Localizer.EnumString(typeof(ERecommendationOrg), ERecommendationOrg.Obsaro));
            // Columns 6 to 8 take the IEEE, NETA and IEC organisation names in that order.
            grid1.SetCellValue(RHDR1, CIEEEREC,  Dta7DataModelLib.Localizer.EnumString(typeof(ERecommendationOrg), ERecommendationOrg.IEEE));
            grid1.SetCellValue(RHDR1, CNETAREC,  Dta7DataModelLib.Localizer.EnumString(typeof(ERecommendationOrg), ERecommendationOrg.NETA));
            grid1.SetCellValue(RHDR1, CIECREC,   Dta7DataModelLib.Localizer.EnumString(typeof(ERecommendationOrg), ERecommendationOrg.IEC));
            // Titles for the name, all-sessions count and this-session columns come from this
            // panel's string table.
            grid1.SetCellValue(RHDR1, CBANR,     ObsaroTestAssistant.LocalizedStrings.SR.TestPlanList_Names);
            grid1.SetCellValue(RHDR1, CRSLT,     ObsaroTestAssistant.LocalizedStrings.SR.TestPlanList_SessionsWithResults);
            grid1.SetCellValue(RHDR1, COTHR,     ObsaroTestAssistant.LocalizedStrings.SR.TestPlanList_ConductedThisSess);
            // The following prompts are non-enumerated, non-bindable
            grid1.SetCellValue(CFIRST, CBANR, ObsaroTestAssistant.LocalizedStrings.SR.TestAdmin_Reason);
        }

        private void ConfigureRecommendationColumns( ERecommendationOrg eRecommendationOrg )
        {
            // Hiding leaves the cell values in place, so ResyncTestGrid can still write them.
            grid1.HideCols[ CDOBLEREC ] = true;
            grid1.HideCols[ CIEEEREC ] = true;
            grid1.HideCols[ CNETAREC ] = true;
            grid1.HideCols[ CIECREC ] = true;
        }
        /*	Obtains an index to the test list from
            a specific ETestName

            **************************************************/
        private int GetTestIndex( ETestNames[] cList, ETestNames eName )
        {
            // Returns -1 when the name is not in the list, and the first index when it appears
            // more than once.
            int ixTest = -1;

            // Linear scan that stops at the first match. Example: list {A, B, A} and name A give
            // 0; name C gives -1.
            for ( int i = 0; i < cList.Length; i++ ) { 
                if ( cList[ i ] == eName ) { 
                    ixTest = i;
                    break;
                 }
            }

            return ixTest;
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed parts are released only on an explicit dispose. The base is always called.
            if( disposing )
            {
                // Released only when set.
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
#region Windows Form Designer generated code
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.BreakValidation;
            this.grid1.ColCount = 8;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 243),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 121),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 115),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 115),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 115)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 1, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 4)});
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
            this.grid1.Location = new System.Drawing.Point(4, 4);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.StyleInfo.Font.Bold = true;
            gridRangeStyle2.StyleInfo.Font.Size = 9F;
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle3.StyleInfo.Text = "$ReasonForTestingLabel";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle4.StyleInfo.Text = "";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
            gridRangeStyle5.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle5.StyleInfo.CellType = "Control";
            gridRangeStyle5.StyleInfo.Text = "";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle6.StyleInfo.Text = "";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle8.StyleInfo.CellType = "Static";
            gridRangeStyle8.StyleInfo.Font.Size = 8F;
            gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(232))))));
            gridRangeStyle8.StyleInfo.Text = "";
            gridRangeStyle8.StyleInfo.TextColor = System.Drawing.SystemColors.WindowFrame;
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle9.StyleInfo.CellType = "Static";
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle11.StyleInfo.Font.Bold = true;
            gridRangeStyle11.StyleInfo.Font.Size = 9F;
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Text = "$Test Name";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$# All Sessions";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.Text = "$Conducted This Session";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.CellType = "Static";
            gridRangeStyle15.StyleInfo.Text = "$Obsaro Recommendation";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.Text = "$IEEE Recommendation";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.Text = "$NETA";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.Text = "$IEC";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 12, 1);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.StyleInfo.Font.Bold = true;
            gridRangeStyle19.StyleInfo.Font.Size = 11F;
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle20.StyleInfo.Text = "$Overall";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 8, 12, 8);
            gridRangeStyle21.StyleInfo.AutoSize = true;
            gridRangeStyle21.StyleInfo.BaseStyle = "";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle22.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle22.StyleInfo.Text = "$Bushings";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle23.StyleInfo.Text = "$Exciting Current";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle24.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle24.StyleInfo.Text = "$Obsaro Ratio";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle25.StyleInfo.Text = "$Leakage Reactance";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle26.StyleInfo.Text = "$Surge Arrester";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle27.StyleInfo.Text = "$Insulating Fluid";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle28.StyleInfo.Text = "$Diagnostics";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle29.StyleInfo.Text = "$Manually Entered";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 15, 1);
            gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle31.StyleInfo.Text = "$Manually Entered Turns Ratio";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 8, 15, 8);
            gridRangeStyle32.StyleInfo.BaseStyle = "";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle33.StyleInfo.Text = "$Obsaro DC";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle34.StyleInfo.Text = "$Winding Resistance";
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
            gridRangeStyle34});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnDoubleClick | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SizeInCell) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowEnlarging)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 15;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 34)});
            this.grid1.Size = new System.Drawing.Size(1057, 345);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 14;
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
            // TestListPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TestListPanel";
            this.Size = new System.Drawing.Size(1200, 607);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

		}

#endregion

        // **************************************************
        // Member variables

        private bool m_bDetailsEnabled = false;

        /// <summary>
        /// Container for designer components. Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Created and configured in InitializeComponent. Every method here writes to this one
        /// grid.
        /// </summary>
        private BoundGrid grid1;
	}
}
