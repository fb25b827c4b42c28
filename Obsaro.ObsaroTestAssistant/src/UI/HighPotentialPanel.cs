/*
 * Shows a high potential test as two stacked bound grids: an instrument grid holding a type choice
 * list and maker, model and serial cells, and a tests grid with one row per model test row holding
 * kV, minutes, current, a pass/fail choice and inline notes. OnLoad sets up both grids, swaps the
 * designer header texts for localized strings and fills the two choice collections, then calls the
 * base load. ResyncToModel fetches the current model and resyncs each grid, and ResyncGridToModel
 * picks the binding method by grid reference. Each binding passes the panel itself as listener, so
 * edits come back through CellChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Dta.Reporting.Services;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Panel with two stacked grids: a test-set grid above and a per-connection test grid below.
    /// Every bound edit marks the model as changed.
    /// </summary>
    public class HighPotentialPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region GRID ENUMERATIONS
        //data rows in tests grid
        protected const int RFIRSTDATA = 4;
        /// <summary>
        /// RDATA1 to RDATA6 are grid rows 4 to 9. With the designer's RowCount of 9, that gives the
        /// tests grid exactly six data rows under the three header rows.
        /// </summary>
        protected const int RDATA1 = RFIRSTDATA + 0;
        protected const int RDATA2 = RFIRSTDATA + 1;
        protected const int RDATA3 = RFIRSTDATA + 2;
        protected const int RDATA4 = RFIRSTDATA + 3;
        protected const int RDATA5 = RFIRSTDATA + 4;
        protected const int RDATA6 = RFIRSTDATA + 5;

        //structural rows in tests grid
        protected const int RBANR = 1;
        /// <summary>
        /// Rows 2 and 3 hold the two header levels, and the designer makes row 3 taller, at 37
        /// pixels. FrozenCount 3 in InitializeGrid keeps rows 1 to 3 in place.
        /// </summary>
        protected const int RHDR1 = 2;
        protected const int RHDR2 = 3;

        //structural cols in tests grid
        protected const int CBANR = 1;
        /// <summary>
        /// CBANR, CCONN and CNUMS share column 1. The banner spans columns 1–11 and the Connections
        /// header spans columns 1–3.
        /// </summary>
        protected const int CCONN = 1;
        /// <summary>
        /// CINPT and CKV are both 5 because the Test Data header spans columns 5–8. Columns 4 and 9
        /// are narrow invisible spacers.
        /// </summary>
        protected const int CINPT = 5;
        /// <summary>
        /// Number, energize and ground sit in columns 1 to 3 under the Connections header. kV,
        /// minutes, microamps and P/F sit in columns 5 to 8 under Test Data.
        /// </summary>
        protected const int CNUMS = 1;
        protected const int CENG = 2;
        protected const int CGND = 3;
        protected const int CKV = 5;
        protected const int CMINUTES = 6;
        protected const int CUAMPS = 7;
        protected const int CPF = 8;

        /// <summary>
        /// The notes header spans columns 10–11 in both header rows.
        /// </summary>
        protected const int CNOTES = 10;
        /// <summary>
        /// SetupInlineNoteCells takes both notes columns. The designer styles column 11 as
        /// Invisible on data rows 4 to 9, so only its header part shows.
        /// </summary>
        protected const int CNOTESBUTTON = 11;

        /// <summary>
        /// The instrument grid has a banner in row 1, covered across columns 1 to 4, a header in
        /// row 2, and its single data row in row 3, matching RowCount 3.
        /// </summary>
        protected const int RIBANNER = 1;
        protected const int RIHDR = 2;
        protected const int RIDATA = 3;

        /// <summary>
        /// CIBANR and CIHPTYPE share column 1. The banner starts there and the type header and
        /// combo box sit below it.
        /// </summary>
        protected const int CIBANR = 1;
        protected const int CIHPTYPE = 1;
        protected const int CIMFG = 2;
        protected const int CIMODEL = 3;
        protected const int CISERIALNUMBER = 4;
        #endregion

        /// <summary>
        /// These collections back the type and P/F choice-list cells. They start empty and are
        /// filled from the arrays below during OnLoad.
        /// </summary>
        private StringCollection m_cType = new StringCollection();
        private StringCollection m_cPF = new StringCollection();

        /// <summary>
        /// Each array puts an empty entry first, so a blank choice heads the list ahead of the
        /// localized options.
        /// </summary>
        private string[] m_aType = new string[]{"", 
            SR.RMHighPotential_AC, SR.RMHighPotential_DC, SR.RMHighPotential_VLF, SR.RMHighPotential_Other};
        private string[] m_aPF = new string[]{"", SR.RMHighPotential_Pass, SR.RMHighPotential_Fail};

        private System.ComponentModel.IContainer components;
        private BoundGrid gridTestInstruments;
        private BoundGrid gridTests;

        /// <summary>
        /// Docking to fill makes the panel take its parent's whole area. Grid setup waits for
        /// OnLoad, after the designer has built both grids.
        /// </summary>
        public HighPotentialPanel() : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }
        
        protected override void OnLoad(EventArgs e)
        {   
            InitializeGrid();
            InitializeGridLiterals();

            // The lists are filled once per load. Running this again would duplicate every choice.
            m_cType.AddRange(m_aType);
            m_cPF.AddRange(m_aPF);

            // Hide the expanding banner rows.
            ExpandTableBanners(gridTestInstruments);
            ExpandTableBanners(gridTests);
                                                                                                                                                                                                             
            // The run button state is derived from the tests grid only.
            SetRunButtonEnabled(this.gridTests);

            // The base load runs last, so Load handlers see grids that are already configured and
            // choice lists that are already filled.
            base.OnLoad(e);
        }
        
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);  
            // Base layout runs first; the two grids are then stacked inside the resulting bounds.
            DoNewLayoutTwoStackedGrids(gridTestInstruments, gridTests);
        }
        
        protected override void ResyncToModel()
        {
            // The model is re-read on every resync, so the bindings always target the current
            // model.
            m_oModel = DtaDispatcher.Model;

            // True is passed as the preserve-column-widths flag for both grids. The tests grid is
            // resynced before the instrument grid.
            this.ResyncSingleGridToModel(this.gridTests, true);
            this.ResyncSingleGridToModel(this.gridTestInstruments, true);
        }

        /// <summary>
        /// The grid is matched by reference. A grid that is neither panel grid falls through
        /// without being bound.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if (oGrid == this.gridTests)
            {
                ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
            }
            else if (oGrid == this.gridTestInstruments)
            {
                ResyncInstrumentGridToModel(oGrid, bPreserveColumnWidths);
            }
        }
        
        private void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            HighPotLabels HPLabels = new HighPotLabels();
            Dictionary<int,string[]> dictionary_labels = new Dictionary<int, string[]>();
            dictionary_labels = HPLabels.InitConnectionLabels();
            
            HighPotTest oTest = m_oModel.GetHighPotentialTest();

            int index = 0;
            // Test row i is shown on grid row 4 + i. For example, index 2 goes to row 6.
            int UIrow = RFIRSTDATA;
            // One grid row is written per model test row, in model order, so the model's row count
            // decides how many of rows 4 and up get labels and bindings.
            foreach ( HighPotTestRow oTestRow in oTest.TestRows )
            {
                // Labels are looked up by index and replace the designer's energize and ground
                // texts. A test row without a matching label key throws.
                oGrid[UIrow, CENG].Text = (dictionary_labels[index])[0];
                oGrid[UIrow, CGND].Text = (dictionary_labels[index])[1];
                BindOneHPTestRow(UIrow, oTestRow, oGrid);
                ++UIrow;
                index++;
            }
        }

        // Callback method.
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol,
            object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Any bound cell change marks the model changed, whichever cell it was.
            NotifyModelChanged(false);
        }

        /// <summary>
        /// kV and uA display with three decimals, so 12.5 shows as 12.500. Minutes use "0", so
        /// fractions do not display.
        /// </summary>
        private void BindOneHPTestRow(int iRow, HighPotTestRow oTestRow, BoundGrid oGrid)
        {
      
            // ============ INPUT KVS =================
            oGrid.SetDecimalBinding(iRow, CKV, this, null, oTestRow, "TestkV", "0.000");

            // ============ MINUTES =================
            oGrid.SetDecimalBinding(iRow, CMINUTES, this, null, oTestRow, "Minutes", "0");

            // =============== TEST CURRENT uAMPS Amps =================
            oGrid.SetDecimalBinding(iRow, CUAMPS, this, null, oTestRow, "uAmps", "0.000");

            // The P/F cell gets its base style before the choice list is bound, the same order as
            // the type cell.
            oGrid.SetBaseStyle(iRow, CPF, 
                                EGridBaseStyle.ReadOnlyDataCell);
            // PassFail on the test row is bound through m_cPF, the collection filled in OnLoad, so
            // its choices are the empty entry, pass and fail.
            oGrid.SetChoiceListBinding(iRow, CPF, this, 
                                null, oTestRow, 
                                "PassFail", m_cPF);
            // =========== NOTES ==========
            SetupInlineNoteCells(oGrid, iRow, CNOTES, CNOTESBUTTON, oTestRow);
        }

        /// <summary>
        /// Rebuilds the bindings of the instrument grid's single data row from the model's high
        /// potential test and its test instrument.
        /// </summary>
        private void ResyncInstrumentGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            HighPotTest oTest = m_oModel.GetHighPotentialTest();
            TestInstrument oTestInstrument = oTest.TestInstrument;

            // Row 3 is the only data row. Type binds to the test, while maker, model and serial
            // bind to the instrument.
            oGrid.SetBaseStyle(RIDATA, CIHPTYPE,
                                    EGridBaseStyle.ReadOnlyDataCell);
            // Type lives on the test object, not the instrument, so this cell edits a test
            // property even though it sits in the instrument grid.
            oGrid.SetChoiceListBinding(RIDATA, CIHPTYPE, this, null, oTest, "Type", m_cType);
            oGrid.SetTextBinding(RIDATA, CIMFG, this, null, oTestInstrument, "Mfr", false);
            oGrid.SetTextBinding(RIDATA, CIMODEL, this, null, oTestInstrument, "Model", false);
            oGrid.SetTextBinding(RIDATA, CISERIALNUMBER, this, null, oTestInstrument, "SerialNumber", false);
        }
        
        /// <summary>
        /// Runs once from OnLoad. Each grid's changes are wrapped in BeginUpdate and EndUpdate so
        /// they are applied as one batch.
        /// </summary>
        private void InitializeGrid()
        {
            // Banner grid
            gridTestInstruments.BeginUpdate();
            // The chained assignment hides both header row 0 and header column 0.
            this.gridTestInstruments.HideRows[0] =
                this.gridTestInstruments.HideCols[0] = true;
            // This overrides the designer setting of false.
            this.gridTestInstruments.ForceGridToExactSize = true;
            this.gridTestInstruments.EndUpdate(false);

            // Detail grid
            gridTests.BeginUpdate();
            // The tests grid gets the same chained hiding of header row 0 and column 0 as the
            // instrument grid.
            this.gridTests.HideRows[0] =
                this.gridTests.HideCols[0] = true;
            // Only the tests grid switches to the new layout; the instrument grid keeps the
            // designer value.
            this.gridTests.UseNewLayoutApproach = true;
            // Frozen rows, not cols. This allows hiding/showing cols and rows.
            this.gridTests.Rows.FrozenCount = 3;
              
            // Notes cells are set up on column 10 here, before any row is bound.
            // SetupInlineNoteCells in BindOneHPTestRow then binds each row's notes.
            ConfigureInlineNotesCells(gridTests, CNOTES);

            this.gridTests.EndUpdate(false);
        }
        
        private void InitializeGridLiterals()
        {
            // These assignments replace the design-time header texts with localized strings.
            gridTestInstruments[RIBANNER, CIBANR].Text = SR.RMDielectricAbs_TestInstrumentBanner;
            gridTestInstruments[RIHDR, CIHPTYPE].Text = SR.RMHighPotential_HPType;
            
            gridTestInstruments[RIHDR, CIMFG].Text = SR.RMDielectricAbs_TestInstrumentMfg;
            gridTestInstruments[RIHDR, CIMODEL].Text = SR.RMDielectricAbs_TestInstrumentModel;
            gridTestInstruments[RIHDR, CISERIALNUMBER].Text = SR.RMDielectricAbs_TestInstrumentSN;

            // Cell (1,1) is covered across columns 1 to 11, so this one text fills the whole
            // banner.
            gridTests[RBANR, CBANR].Text = SR.TestTab_HighPotential;
            gridTests[RHDR1,CCONN].Text = SR.TestPlanOverall_Connections;
            gridTests[RHDR1,CINPT].Text = SR.RMDielectricAbs_TestData;
            gridTests[RHDR2,CNUMS].Text = SR.TestPlanOverall_Num;
            gridTests[RHDR2,CENG].Text = SR.RMOverallTest_Energize;
            gridTests[RHDR2,CGND].Text = SR.RMOverallTest_Ground;
            gridTests[RHDR2,CKV].Text = SR.Common_TestkV;
            gridTests[RHDR2,CMINUTES].Text = SR.RMHighPotential_Minutes;
            gridTests[RHDR2,CUAMPS].Text = SR.RMHighPotential_uAmps;
            gridTests[RHDR2,CPF].Text = SR.RMHighPotential_PF;

            // The notes header goes in row 2, column 10, whose covered range reaches column 11.
            InitNoteHeaderLiteral(RHDR1, CNOTES, gridTests);
        }
        
        /// <summary>
        /// Disposes the designer component container when disposing is true. The base Dispose then
        /// tears down the control and its child grids.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the design-time layout of both grids: column widths, covered header ranges, base
        /// styles and placeholder texts. Most header texts are overwritten in
        /// InitializeGridLiterals, and the energize and ground texts of the data rows in
        /// ResyncTestGridToModel, so changing those designer texts has no visible effect at run
        /// time.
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
            this.gridTestInstruments = new Obsaro.UI.Grid.BoundGrid();
            this.gridTests = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridTestInstruments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTests)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTestInstruments
            // 
            this.gridTestInstruments.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridTestInstruments.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.HideCurrentCell;
            this.gridTestInstruments.ColCount = 4;
            this.gridTestInstruments.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 148),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 119),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 165)});
            this.gridTestInstruments.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 4)});
            this.gridTestInstruments.DefaultColWidth = 100;
            this.gridTestInstruments.DefaultRowHeight = 23;
            this.gridTestInstruments.DropDownRowCount = -1;
            this.gridTestInstruments.ForceGridToExactSize = false;
            this.gridTestInstruments.ForceVerticalFitToParent = false;
            this.gridTestInstruments.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTestInstruments.HighlightFrozenLine = false;
            this.gridTestInstruments.HMargin = 10;
            this.gridTestInstruments.HorizontalThumbTrack = true;
            this.gridTestInstruments.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTestInstruments.HScrollPixel = true;
            this.gridTestInstruments.Location = new System.Drawing.Point(34, 102);
            this.gridTestInstruments.MaxRows = -1;
            this.gridTestInstruments.Name = "gridTestInstruments";
            this.gridTestInstruments.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTestInstruments.Properties.MarkColHeader = false;
            this.gridTestInstruments.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle1.StyleInfo.Text = "$Test Instrument";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.Text = "$HP Type";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Model";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Serial Number";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle6.StyleInfo.CellType = "ComboBox";
            this.gridTestInstruments.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6});
            this.gridTestInstruments.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders)));
            this.gridTestInstruments.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTestInstruments.RowCount = 3;
            this.gridTestInstruments.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridTestInstruments.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeByRowCol;
            this.gridTestInstruments.Size = new System.Drawing.Size(587, 97);
            this.gridTestInstruments.SizingParent = this;
            this.gridTestInstruments.SmartSizeBox = false;
            this.gridTestInstruments.TabIndex = 0;
            this.gridTestInstruments.ThemesEnabled = true;
            this.gridTestInstruments.UseNewLayoutApproach = false;
            this.gridTestInstruments.UseRightToLeftCompatibleTextBox = true;
            this.gridTestInstruments.VerticalThumbTrack = true;
            this.gridTestInstruments.VMargin = 10;
            this.gridTestInstruments.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTestInstruments.VScrollPixel = true;
            this.gridTestInstruments.WatermarkString = null;
            this.gridTestInstruments.WrapByColumns = false;
            // 
            // gridTests
            // 
            this.gridTests.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridTests.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.HideCurrentCell;
            this.gridTests.ColCount = 11;
            this.gridTests.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 64),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 21)});
            this.gridTests.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 2, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 2, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 3, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 11)});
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
            this.gridTests.Location = new System.Drawing.Point(21, 220);
            this.gridTests.MaxRows = -1;
            this.gridTests.Name = "gridTests";
            this.gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTests.Properties.MarkColHeader = false;
            this.gridTests.Properties.MarkRowHeader = false;
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
            gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
            gridRangeStyle8.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$High Potential";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Connections";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Test Data";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Text = "$Notes";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "$#";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Energize";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Ground";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "$Test kV";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Minutes";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$uAmps";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "$P/F";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle21.StyleInfo.Text = "1";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle22.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle22.StyleInfo.Text = "$A";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle23.StyleInfo.Text = "$B,C";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 11, 9, 11);
            gridRangeStyle24.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle25.StyleInfo.Text = "2";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle26.StyleInfo.Text = "$B";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle27.StyleInfo.Text = "$C,A";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle28.StyleInfo.Text = "3";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle29.StyleInfo.Text = "$C";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle30.StyleInfo.Text = "$A,B";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle31.StyleInfo.Text = "4";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle32.StyleInfo.Text = "$Misc 1";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 9, 3);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle34.StyleInfo.Text = "5";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle35.StyleInfo.Text = "$Misc 2";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle36.StyleInfo.Text = "6";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle37.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle37.StyleInfo.Text = "$Misc 3";
            this.gridTests.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle37});
            this.gridTests.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders)));
            this.gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTests.RowCount = 9;
            this.gridTests.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 37)});
            this.gridTests.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeByRowCol;
            this.gridTests.Size = new System.Drawing.Size(709, 259);
            this.gridTests.SizingParent = this;
            this.gridTests.SmartSizeBox = false;
            this.gridTests.TabIndex = 1;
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
            // HighPotentialPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridTests);
            this.Controls.Add(this.gridTestInstruments);
            this.Name = "HighPotentialPanel";
            this.Size = new System.Drawing.Size(823, 513);
            this.Controls.SetChildIndex(this.gridTestInstruments, 0);
            this.Controls.SetChildIndex(this.gridTests, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridTestInstruments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTests)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
