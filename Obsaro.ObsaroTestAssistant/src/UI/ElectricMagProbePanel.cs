/*
 * Edits one electric magnetic probe test from the shared data model through three bound grids: the
 * test instrument, the procedure settings, and one row per slot reading. OnLoad prepares the
 * grids, writes the header texts and fills the choice collections. The resync methods refresh the
 * cached model, then bind each grid to it, and the test grid is rebuilt row by row. Because the
 * panel passes itself as the listener in every binding, CellChanged receives all cell changes; it
 * turns the add and delete button tags into model calls and then reports the change.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using Obsaro.SFRA6DataModel;
    using Obsaro.ObsaroTestAssistant.LocalizedStrings;
    using Syncfusion.Windows.Forms.Grid;
    using Obsaro.UI.Grid;

    /// <summary>
    /// Entry panel with three grids: instrument, procedure settings, and one row per slot reading
    /// with ratings, notes and a delete button.
    /// </summary>
    public class ElectricMagProbePanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region Member Attributes

        /// <summary>
        /// Row (R) and column (C) indexes for the three grids; RI/CI are for the instrument grid
        /// and RP/CP for the procedure grid. Several names share a value, such as CBANR, CINPT and
        /// CNUMS at 2, and RADDBUTTON and RHDR2 at 3, so moving one cell can move others too.
        /// </summary>
        protected const int
                RFIRSTDATA = 4,
                RADDBUTTON = 3,
                RBANR = 1,
                RHDR1 = 2,
                RHDR2 = 3,
                CBANR = 2,
                CINPT = 2,
                CRATINGS = 9,
                CADDBUTTON = 1,
                CNUMS = 2,
                CSLOT = 3,
                CMETER = 4,
                CMULTI = 5,
                CRESULT = 6,
                CSTDDEV = 7,
                CMEG = 9,
                CEXPSYS = 9,
                CEXBUTTON = 10,
                CTESTRATEING = 11,
                CTESTRICON = 12,
                CNOTES = 14,
                CNOTESBUTTON = 15,
                CDELBUTTON = 16,

                RIBANNER = 1,
                RIHDR = 2,
                RIDATA = 3,
                CIBANR = 1,
                CIMFG = 1,
                CIMODEL = 2,
                CISERIALNUMBER = 3,

                RPBANNER = 1,
                RPHDR = 2,
                RPDATA = 3,
                CPBANNER = 1,
                CPPROCEDURE = 1,
                CPPROBE = 2,
                CPUNITS = 3,
                CPKV = 4,
                CPSOAK = 5;

        /// <summary>
        /// Visual Studio Designer generated code
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Three columns and three rows: a banner spanning columns 1 to 3, a header row, and a data
        /// row bound to the test's instrument.
        /// </summary>
        private BoundGrid gridInstrument;
        /// <summary>
        /// Five columns; row 3 holds the bound procedure fields, and InitializeComponent gives
        /// columns 1 to 3 of that row the ComboBox cell type.
        /// </summary>
        private BoundGrid gridTestProcedures;
        /// <summary>
        /// Rows 1 to 3 are the banner and headers and stay fixed, while rows from RFIRSTDATA onward
        /// are thrown away and rebuilt on every resync.
        /// </summary>
        private BoundGrid gridTests;
        /// <summary>
        /// These collections start empty and are filled only in OnLoad, from the matching arrays
        /// below.
        /// </summary>
        private StringCollection m_cProcedure = new StringCollection();
        private StringCollection m_cProbePosition = new StringCollection();
        private StringCollection m_cUnits = new StringCollection();
        /// <summary>
        /// Each list starts with an empty entry so a blank choice is offered. The SR strings are
        /// read when the panel is constructed.
        /// </summary>
        private string[] m_aProcedure = { "", SR.RMElecticProbe_3Phase, SR.RMElecticProbe_1Phase, SR.RMElecticProbe_Other };
        private string[] m_aProbePosition = { "", SR.RMElecticProbe_ExciterEnd, SR.RMElecticProbe_TurbineEnd, SR.RMElecticProbe_Top };
        /// <summary>
        /// Like the procedure list, the units list ends with the shared Other string.
        /// </summary>
        private string[] m_aUnits = { "", SR.RMElecticProbe_mA, SR.RMElecticProbe_uV, SR.RMElecticProbe_Other };

        #endregion // Member Attributes

        #region Constructor

        /// <summary>
        /// Only the designer controls are built here; grid setup, literals and choice lists wait
        /// until OnLoad.
        /// </summary>
        public ElectricMagProbePanel()
        {
            InitializeComponent();
            // Fill docking makes the panel take the whole client area of its parent.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        #endregion

        #region Protected OnLoad, OnLayout

        protected override void OnLoad(EventArgs e)
        {
            // Grid setup runs before the literals, so header texts are written into grids that are
            // already configured.
            InitializeGrid();
            InitializeGridLiterals();
            // The choice collections are filled here once; the procedure grid's choice lists are
            // bound to these same collection objects.
            m_cProcedure.AddRange(m_aProcedure);
            m_cProbePosition.AddRange(m_aProbePosition);
            m_cUnits.AddRange(m_aUnits);

            // Each grid is passed as its own one-element array rather than all three in a single
            // call.
            ExpandTableBanners(new StyledGrid[] { gridInstrument });
            ExpandTableBanners(new StyledGrid[] { gridTests });
            ExpandTableBanners(new StyledGrid[] { gridTestProcedures });

            // The base load runs last, after the grids, literals and choice collections are ready.
            base.OnLoad(e);
        }

        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Base layout runs first, then the three grids are placed.
            DoNewLayoutThreeGrids(gridInstrument, gridTestProcedures, gridTests);
        }
        #endregion // Protected OnLoad, OnLayout

        #region Private and Protected Methods

        /// <summary>
        /// Forcibly reconcile myself with the underlying data model
        /// </summary>
        protected override void ResyncToModel()
        {
            // Refreshes the cached model before any grid binds, so every binding targets the
            // current model.
            m_oModel = DtaDispatcher.Model;

            // Each grid is resynced with true for preserving column widths.
            ResyncSingleGridToModel(gridTests, true);
            ResyncSingleGridToModel(gridInstrument, true);
            ResyncSingleGridToModel(gridTestProcedures, true);


        }

        /// <summary>
        /// Resync the grid's data
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="bPreserveColumnWidths"></param>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {

            // Grids are matched by reference; any other grid is left as it is.
            if (oGrid == gridTests)
            {
                // Each branch returns at once, so a grid is never resynced by more than one
                // branch.
                ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
                return;
            }

            if (oGrid == gridInstrument)
            {
                ResyncInstrumentGridToModel(oGrid, bPreserveColumnWidths);
                return;
            }

            if (oGrid == gridTestProcedures)
            {
                ResyncProcedureGridToModel(oGrid, bPreserveColumnWidths);
                return;
            }

        }

        /// <summary>
        /// Resync the test grid
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="bPreserveColumnWidths"></param>
        private void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            
            // Set all data entry areas for the data & display
            int iFirstDataRow = RFIRSTDATA;
            // Trims the grid back to the banner and the two header rows (3 rows), then adds one
            // row per model row. An empty or null TestRows leaves just the headers.
            oGrid.RowCount = iFirstDataRow - 1;

            // Counts the rows added so far and supplies the number shown in column 2.
            int iIndex = 0;
            // The test is fetched again from the model on each use rather than held in a local.
            if (m_oModel.GetElectricMagProbeTest().TestRows != null)
            {
                foreach (ElectricMagProbeTestRow aData in m_oModel.GetElectricMagProbeTest().TestRows)
                {
                    // The row has to exist before it is styled or bound.
                    oGrid.RowCount = oGrid.RowCount + 1;
                    iIndex++;

                    // Column 1 and the delete column get the invisible base style before
                    // SetDeleteButtons places the button in that cell.
                    oGrid.SetBaseStyle(iFirstDataRow, 1, EGridBaseStyle.Invisible);
                    oGrid.SetBaseStyle(iFirstDataRow, CDELBUTTON, EGridBaseStyle.Invisible);

                    // Column 2 is styled as a row header so the running number looks like a label,
                    // not an input.
                    oGrid.SetBaseStyle(iFirstDataRow, 2, EGridBaseStyle.RowHeader3);
                    oGrid[iFirstDataRow, 2].HorizontalAlignment = GridHorizontalAlignment.Center;
                    // The displayed number is the 1-based position in the list, not the Slot
                    // value.
                    oGrid[iFirstDataRow, 2].Text = iIndex.ToString();

                    // Slot is bound as an integer with no decimals, while the readings that follow
                    // use two.
                    oGrid.SetIntegerBinding(iFirstDataRow, CSLOT, this, null, aData, "Slot", "0");
                    // Meter, Multi, Result and StdDev all bind the same way, each formatted to two
                    // decimals.
                    oGrid.SetDecimalBinding(iFirstDataRow, CMETER, this, null, aData, "Meter", "0.00");
                    oGrid.SetDecimalBinding(iFirstDataRow, CMULTI, this, null, aData, "Multi", "0.00");
                    oGrid.SetDecimalBinding(iFirstDataRow, CRESULT, this, null, aData, "Result", "0.00");
                    oGrid.SetDecimalBinding(iFirstDataRow, CSTDDEV, this, null, aData, "StdDev", "0.00");

                    // Ratings start at column 9, and notes use column 14 with their button in
                    // column 15.
                    SetupRatingCells(oGrid, iFirstDataRow, CRATINGS, aData);
                    SetupInlineNoteCells(oGrid, iFirstDataRow, CNOTES, CNOTESBUTTON, aData);

                    // Delete button
                    SetDeleteButtons(iFirstDataRow, iFirstDataRow, CDELBUTTON, oGrid, SR.TestPlan_DeleteTest, "DROP");

                    // Example: three model rows land in grid rows 4, 5 and 6, numbered 1, 2 and 3,
                    // and RowCount ends at 6.
                    iFirstDataRow++;
                }
            }
        }

        /// <summary>
        /// Instrument fields go in row 3 (RIDATA), under the banner in row 1 and the headers in row
        /// 2.
        /// </summary>
        private void ResyncInstrumentGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // The instrument belongs to the same test object that the other two grids bind to.
            TestInstrument aTestInstrument = m_oModel.GetElectricMagProbeTest().TestInstrument;
            oGrid.SetTextBinding(RIDATA, CIMFG, this, null, aTestInstrument, "Mfr", false);
            oGrid.SetTextBinding(RIDATA, CIMODEL, this, null, aTestInstrument, "Model", false);
            oGrid.SetTextBinding(RIDATA, CISERIALNUMBER, this, null, aTestInstrument, "SerialNumber", false);
        }

        private void ResyncProcedureGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // All five procedure cells bind to this single test object rather than to separate
            // rows.
            ElectricMagProbeTest aTest = m_oModel.GetElectricMagProbeTest();
            // Columns 1 to 3 are the choice-list cells for procedure, probe position and units.
            oGrid.SetBaseStyle(RPDATA, 1, EGridBaseStyle.Literal);
            oGrid.SetBaseStyle(RPDATA, 2, EGridBaseStyle.Literal);
            oGrid.SetBaseStyle(RPDATA, 3, EGridBaseStyle.Literal);

            // Each choice cell binds to the collection object itself, the one OnLoad filled from
            // its array.
            oGrid.SetChoiceListBinding(RPDATA, CPPROCEDURE, this, null, aTest, "TestProcedure", m_cProcedure);
            oGrid.SetChoiceListBinding(RPDATA, CPPROBE, this, null, aTest, "Probe", m_cProbePosition);
            oGrid.SetChoiceListBinding(RPDATA, CPUNITS, this, null, aTest, "Units", m_cUnits);
            // kV is shown to three decimals and soak minutes to one.
            oGrid.SetDecimalBinding(RPDATA, CPKV, this, null, aTest, "Kv", "0.000");
            oGrid.SetDecimalBinding(RPDATA, CPSOAK, this, null, aTest, "SoakMins", "0.0");
        }

        /// <summary>
        /// All inputs handled by data-binding...
        /// we only have to worry about non-data-binding events (which are limited to the "Add" and "Delete" button events)
        /// </summary>
        /// <param name="oSrcGrid"></param>
        /// <param name="ixRow"></param>
        /// <param name="ixCol"></param>
        /// <param name="oDataSource"></param>
        /// <param name="sDataMember"></param>
        /// <param name="oTag"></param>
        /// <param name="oNewValue"></param>
        /// <param name="oOldValue"></param>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, Object oDataSource, string sDataMember,
                                Object oTag, Object oNewValue, Object oOldValue)
        {
            // bDataChanged is passed to NotifyModelChanged, while bAddRow only decides whether to
            // scroll.
            bool bDataChanged = false;
            bool bAddRow = false;
            // The data member doubles as a command key. "ADD" comes from the add button and "DROP"
            // from the delete buttons, and both strings must match the tags given there. Bound
            // edits fall to the default case and report no change.
            switch (sDataMember)
            {
                case "ADD":
                    // add test row
                    m_oModel.AddElectricMagProbeTest();
                    bDataChanged = true;
                    bAddRow = true;
                    break;
                case "DROP":
                    // delete specified test row
                    HighlightRow(this.gridTests, ixRow);
                    // The row is highlighted before the Yes/No box, so the user can see which
                    // reading is about to be deleted.
                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(SR.RMElecticProbe_ConfirmDelete, "", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        // Data rows start at grid row 4 (RFIRSTDATA), so the model index is the
                        // grid row minus 4: grid row 6 deletes model row 2.
                        DtaDispatcher.Model.DeleteElectricMagProbeTest(ixRow - 4);
                        // Selections in the source grid are cleared only when a row was actually
                        // deleted.
                        ClearRowSelections(oSrcGrid);
                    }
                    // The flag is set whether or not the user answered Yes.
                    bDataChanged = true;
                    break;
                // Bound edits land here; the bindings write their values themselves.
                default:
                    {
                        break;
                    }
            }

            // This runs for every cell change, passing false for ordinary bound edits.
            NotifyModelChanged(bDataChanged);

            // Need to scroll new row into view if they added a row...
            if ((bDataChanged) & (bAddRow))
            {
                // RowCount is the index of the last row, which is where a new test row is added.
                // CINPT is column 2, the number column.
                ScrollGridAndFocus(gridTests, this.gridTests.RowCount, CINPT);
            }
        }
        #endregion //Private and Protected methods

        #region  Initialize Gid Display  

        /// <summary>
        /// The grids are initialized in the same order as the layout places them: instrument,
        /// procedures, then tests.
        /// </summary>
        private void InitializeGrid()
        {

            InitSingleGrid(gridInstrument);
            InitSingleGrid(gridTestProcedures);
            InitSingleGrid(gridTests);
            // Notes columns are set up once here, and SetupInlineNoteCells then fills the same
            // column for each data row.
            ConfigureInlineNotesCells(gridTests, CNOTES);
        }

        /// <summary>
        /// Initialize grid
        /// </summary>
        private void InitSingleGrid(BoundGrid oGrid)
        {

            // BeginUpdate and EndUpdate bracket all the changes to this grid.
            oGrid.BeginUpdate();

            // hide col and row header, banner row automatically hides itself later in the init...
            oGrid.HideRows[0] = oGrid.HideCols[0] = true;
            // Row 0 and column 0 are the grid's own headers and are never shown.
            oGrid.UseNewLayoutApproach = true;

            if (oGrid == gridTests)
            {
                // Three frozen rows keep the banner and both header rows in view, matching
                // RFIRSTDATA minus one.
                gridTests.Rows.FrozenCount = 3;
                // The ratings columns start at column 9, the same column SetupRatingCells later
                // uses for each row.
                ConfigureRatingsColumns(gridTests, CRATINGS, false);
                // The add button sits in header row 3 over the Slot column, and its "ADD" tag is
                // the command handled in CellChanged.
                BuildAddaRowButton(RADDBUTTON, CSLOT, RBANR, gridTests, SR.TestPlan_AddTest, new string[] { "ADD" });

            }
            else
            {
                //NOTE: Most of the DTA grids use the full pixel width of the grid so that they do not
                //have a variable size... something we'd naturally expect an automatically flexing and
                //overflow grid to have...  However if we set this property, it changes all the overflow logic
                oGrid.ForceGridToExactSize = true;
            }
            // Every grid reaches this call, whichever branch it took above.
            oGrid.EndUpdate(false);

        }
        #endregion // Initialize Grid Display 

        #region  Initialize Literals 

        /// <summary>
        /// These runtime texts are written into the same cells where InitializeComponent set its
        /// placeholder texts beginning with a dollar sign.
        /// </summary>
        private void InitializeGridLiterals()
        {

            gridInstrument[RIBANNER, CIBANR].Text = SR.RMDielectricAbs_TestInstrumentBanner;
            gridInstrument[RIHDR, CIMFG].Text = SR.RMDielectricAbs_TestInstrumentMfg;
            gridInstrument[RIHDR, CIMODEL].Text = SR.RMDielectricAbs_TestInstrumentModel;
            gridInstrument[RIHDR, CISERIALNUMBER].Text = SR.RMDielectricAbs_TestInstrumentSN;

            gridTests[RBANR, CBANR].Text = SR.RMElecticProbe_Banner;
            // Row 2, column 2 is the left end of the range covering columns 2 to 7, so this text
            // spans the reading columns.
            gridTests[RHDR1, CBANR].Text = SR.RMDielectricAbs_TestData;
            gridTests[RHDR1, CRATINGS].Text = SR.Rtgs_Title;
            // CNUMS, CBANR and CINPT are all column 2, so this header sits over the running
            // number.
            gridTests[RHDR2, CNUMS].Text = SR.TestPlanOverall_Num;
            gridTests[RHDR2, CSLOT].Text = SR.RMElecticProbe_Slot;
            gridTests[RHDR2, CMETER].Text = SR.RMElecticProbe_Meter;
            gridTests[RHDR2, CMULTI].Text = SR.RMElecticProbe_Multi;
            gridTests[RHDR2, CRESULT].Text = SR.RMElecticProbe_Result;
            gridTests[RHDR2, CSTDDEV].Text = SR.RMElecticProbe_StdDev;

            // CEXPSYS and CRATINGS are both column 9, so this header call works on the same column
            // as the ratings title set above.
            InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, gridTests, false);
            // Row 2, columns 14 and 15 form one covered range, so the notes header spans the note
            // and its button.
            InitNoteHeaderLiteral(RHDR1, CNOTES, gridTests);

            // The procedure banner spans columns 1 to 5 through the covered range set in
            // InitializeComponent.
            gridTestProcedures[RPBANNER, CPBANNER].Text = SR.RMElecticProbe_Procedure_Banner;
            gridTestProcedures[RPHDR, CPPROCEDURE].Text = SR.RMElecticProbe_Procedure;
            gridTestProcedures[RPHDR, CPPROBE].Text = SR.RMElecticProbe_ProbePosition;
            gridTestProcedures[RPHDR, CPUNITS].Text = SR.RMElecticProbe_Units;
            gridTestProcedures[RPHDR, CPKV].Text = SR.RMElecticProbe_kv;
            gridTestProcedures[RPHDR, CPSOAK].Text = SR.RMElecticProbe_Soak;
        }

        #endregion // Initialize Literals 

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, while the base
            // dispose always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }



        /// <summary>
        /// Builds the three grids with fixed column widths, covered header ranges and static
        /// styles. Scrollbars are disabled on all of them. UseNewLayoutApproach is false for every
        /// grid here, and ForceGridToExactSize is false; InitSingleGrid later sets the first to
        /// true for every grid and the second to true for the instrument and procedure grids. The
        /// numbered styles for test rows 4 to 10 give fixed texts 1 to 7, and ResyncTestGridToModel
        /// sets each data row's number again when it rebuilds the rows.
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
            this.gridInstrument = new Obsaro.UI.Grid.BoundGrid();
            this.gridTestProcedures = new Obsaro.UI.Grid.BoundGrid();
            this.gridTests = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridInstrument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTestProcedures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTests)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInstrument
            // 
            this.gridInstrument.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectTextOnEditControl)
                        | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell)));
            this.gridInstrument.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivatePrevCell;
            this.gridInstrument.ColCount = 3;
            this.gridInstrument.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 135),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 171)});
            this.gridInstrument.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3)});
            this.gridInstrument.DefaultColWidth = 100;
            this.gridInstrument.DefaultRowHeight = 23;
            this.gridInstrument.DropDownRowCount = -1;
            this.gridInstrument.ForceGridToExactSize = false;
            this.gridInstrument.ForceVerticalFitToParent = false;
            this.gridInstrument.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridInstrument.HighlightFrozenLine = false;
            this.gridInstrument.HMargin = 10;
            this.gridInstrument.HorizontalThumbTrack = true;
            this.gridInstrument.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridInstrument.HScrollPixel = true;
            this.gridInstrument.Location = new System.Drawing.Point(42, 69);
            this.gridInstrument.MaxRows = -1;
            this.gridInstrument.Name = "gridInstrument";
            this.gridInstrument.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridInstrument.Properties.MarkColHeader = false;
            this.gridInstrument.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle1.StyleInfo.Text = "$Test Instrument";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Model";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Serial Number";
            this.gridInstrument.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4});
            this.gridInstrument.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCellsWithFlicker | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle)
                        | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeOneCellAtTime)));
            this.gridInstrument.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridInstrument.RowCount = 3;
            this.gridInstrument.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridInstrument.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeModel;
            this.gridInstrument.Size = new System.Drawing.Size(521, 96);
            this.gridInstrument.SizingParent = this;
            this.gridInstrument.SmartSizeBox = false;
            this.gridInstrument.TabIndex = 0;
            this.gridInstrument.ThemesEnabled = true;
            this.gridInstrument.UseNewLayoutApproach = false;
            this.gridInstrument.UseRightToLeftCompatibleTextBox = true;
            this.gridInstrument.VerticalThumbTrack = true;
            this.gridInstrument.VMargin = 10;
            this.gridInstrument.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridInstrument.VScrollPixel = true;
            this.gridInstrument.WatermarkString = null;
            this.gridInstrument.WrapByColumns = false;
            // 
            // gridTestProcedures
            // 
            this.gridTestProcedures.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectTextOnEditControl)
                        | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell)));
            this.gridTestProcedures.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivatePrevCell;
            this.gridTestProcedures.ColCount = 5;
            this.gridTestProcedures.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 143),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 123),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 117),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 64),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 119)});
            this.gridTestProcedures.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 5)});
            this.gridTestProcedures.DefaultColWidth = 100;
            this.gridTestProcedures.DefaultRowHeight = 23;
            this.gridTestProcedures.DropDownRowCount = -1;
            this.gridTestProcedures.ForceGridToExactSize = false;
            this.gridTestProcedures.ForceVerticalFitToParent = false;
            this.gridTestProcedures.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTestProcedures.HighlightFrozenLine = false;
            this.gridTestProcedures.HMargin = 10;
            this.gridTestProcedures.HorizontalThumbTrack = true;
            this.gridTestProcedures.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTestProcedures.HScrollPixel = true;
            this.gridTestProcedures.Location = new System.Drawing.Point(42, 171);
            this.gridTestProcedures.MaxRows = -1;
            this.gridTestProcedures.Name = "gridTestProcedures";
            this.gridTestProcedures.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTestProcedures.Properties.MarkColHeader = false;
            this.gridTestProcedures.Properties.MarkRowHeader = false;
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Test Procedure";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Procedure";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Probe Position";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Units";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$kV";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Soak Minutes";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 3);
            gridRangeStyle11.StyleInfo.CellType = "ComboBox";
            this.gridTestProcedures.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11});
            this.gridTestProcedures.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCellsWithFlicker | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle)
                        | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeOneCellAtTime)));
            this.gridTestProcedures.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTestProcedures.RowCount = 3;
            this.gridTestProcedures.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridTestProcedures.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeModel;
            this.gridTestProcedures.Size = new System.Drawing.Size(610, 96);
            this.gridTestProcedures.SizingParent = this;
            this.gridTestProcedures.SmartSizeBox = false;
            this.gridTestProcedures.TabIndex = 1;
            this.gridTestProcedures.ThemesEnabled = true;
            this.gridTestProcedures.UseNewLayoutApproach = false;
            this.gridTestProcedures.UseRightToLeftCompatibleTextBox = true;
            this.gridTestProcedures.VerticalThumbTrack = true;
            this.gridTestProcedures.VMargin = 10;
            this.gridTestProcedures.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTestProcedures.VScrollPixel = true;
            this.gridTestProcedures.WatermarkString = null;
            this.gridTestProcedures.WrapByColumns = false;
            // 
            // gridTests
            // 
            this.gridTests.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectTextOnEditControl)
                        | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell)));
            this.gridTests.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivatePrevCell;
            this.gridTests.ColCount = 16;
            this.gridTests.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 88),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 82),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 22)});
            this.gridTests.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 14, 3, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 14, 2, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 2, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 3, 12)});
            this.gridTests.DefaultColWidth = 100;
            this.gridTests.DefaultRowHeight = 23;
            this.gridTests.DropDownRowCount = -1;
            this.gridTests.ForceGridToExactSize = false;
            this.gridTests.ForceVerticalFitToParent = false;
            this.gridTests.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTests.HighlightFrozenLine = false;
            this.gridTests.HMargin = 10;
            this.gridTests.HorizontalThumbTrack = true;
            this.gridTests.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTests.HScrollPixel = true;
            this.gridTests.Location = new System.Drawing.Point(42, 293);
            this.gridTests.MaxRows = -1;
            this.gridTests.Name = "gridTests";
            this.gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTests.Properties.MarkColHeader = false;
            this.gridTests.Properties.MarkRowHeader = false;
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
            gridRangeStyle12.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(12, 13);
            gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 3, 1);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Electric Magnetic Probe";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 16, 10, 16);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle17.StyleInfo.Text = "$Test Data";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.Text = "$Ratings";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Notes";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle20.StyleInfo.Text = "$#";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Slot";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Meter";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Multi";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Result";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Std. Dev.";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Expert System";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Tester";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 14, 3, 15);
            gridRangeStyle28.StyleInfo.BaseStyle = "Header";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle29.StyleInfo.Text = "1";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 15, 10, 16);
            gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle31.StyleInfo.Text = "2";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle32.StyleInfo.Text = "3";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle33.StyleInfo.Text = "4";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle34.StyleInfo.Text = "5";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle35.StyleInfo.Text = "6";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle36.StyleInfo.Text = "7";
            this.gridTests.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle36});
            this.gridTests.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCellsWithFlicker | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle)
                        | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeOneCellAtTime)));
            this.gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTests.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 39)});
            this.gridTests.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeModel;
            this.gridTests.Size = new System.Drawing.Size(741, 289);
            this.gridTests.SizingParent = this;
            this.gridTests.SmartSizeBox = false;
            this.gridTests.TabIndex = 2;
            this.gridTests.ThemesEnabled = true;
            this.gridTests.UseNewLayoutApproach = false;
            this.gridTests.UseRightToLeftCompatibleTextBox = true;
            this.gridTests.VerticalThumbTrack = true;
            this.gridTests.VMargin = 10;
            this.gridTests.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTests.VScrollPixel = true;
            this.gridTests.WatermarkString = null;
            this.gridTests.WrapByColumns = false;
            // 
            // ElectricMagProbePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridTests);
            this.Controls.Add(this.gridTestProcedures);
            this.Controls.Add(this.gridInstrument);
            this.Name = "ElectricMagProbePanel";
            this.Size = new System.Drawing.Size(865, 634);
            this.Controls.SetChildIndex(this.gridInstrument, 0);
            this.Controls.SetChildIndex(this.gridTestProcedures, 0);
            this.Controls.SetChildIndex(this.gridTests, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridInstrument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTestProcedures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTests)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion // Component Designer generated code

    }
}
