/*
 * Displays and runs bushing capacitance and power-factor tests for the current session in a
 * Syncfusion-based bound grid, with one section of rows per bushing test group. ResyncGridToModel
 * rebuilds the grid from the session's M7BushingTests. It first calls DefineGrouping to list which
 * rows may be selected together, then binds each visible test item's cells and records which grid
 * row each numbered display row sits on. Selection changes are checked against those groups, and
 * the Run path turns the selected grid rows into one bushing index plus test item indexes,
 * validates voltages, and hands the work to BushingTestPlan. Grid edits arrive through
 * CellChanged, and the link bar sets the insulation filter, which decides whether each section
 * holds seven rows or two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using log4net;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.DtaCommon;
using BelreLio;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.util;


namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The panel both listens for bound-cell edits and serves as a knowledge-base support target;
    /// the row arithmetic throughout assumes data starts at grid row 3 and each bushing occupies
    /// m_iRowsPerSection consecutive rows, the last of which is a blank spacer.
    /// </summary>
    public class BushingTestPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        /// <summary>
        /// CellChanged and CalculateTestIndicesFromSelectedGridRow subtract this before dividing by
        /// m_iRowsPerSection; it equals RFIRSTDATA, and DefineGrouping starts from the literal 3,
        /// so all three describe the same row.
        /// </summary>
        private const int s_ixRow1stBushing = 3;		// Count begins at one

        protected const int RHDR1            = 1;    // N.B.  This is the human observable
        protected const int RHDR2            = 2;    // first row index. Headers are rows 1-2.
        protected const int RFIRSTDATA       = 3;    // N.B.  This is the first row of datain the grid.

        /// <summary>
        /// Column indices into grid1; column 0 is hidden by InitializeGrid, and the gaps at 9, 19
        /// and 24 are the narrow spacer columns named by CINVISIBLE1 to CINVISIBLE3.
        /// </summary>
        protected const int CSADD_BTN        = 1;
        protected const int CROWNUM          = 2;
        protected const int CBUSHINGID       = 3;
        protected const int CLOCATION        = 4;
        protected const int CCONDUCTOR       = 5;
        protected const int CTAP             = 6;
        protected const int CINSULATION      = 7;
        protected const int CTESTKV          = 8;
        protected const int CACTUALKV        = 10;
        protected const int CAMPS            = 11;
        protected const int CWATTS           = 12;
        protected const int CCORRFCTR        = 13;
        protected const int CMEASUREDPF      = 14;
        protected const int CPFCORRECTED     = 15;
        protected const int CNPPOWRFACTR     = 16;
        protected const int CCAPACITANCE     = 17;
        protected const int CNPCAPITANCE     = 18;
        protected const int CEXPSYS          = 20;
        protected const int CEXBUTTON        = 21;
        protected const int CTESTRATEING     = 22;
        protected const int CTESTRICON       = 23;
        protected const int CNOTES           = 25;
        protected const int CNOTESBUTTON     = 26;
        protected const int CDELBUTTON       = 27;

        // Common section headers
        protected const int CSETUPHDR        = 2;
        /// <summary>
        /// Row-1 banner cells: InitializeLiterals writes the Setup and Results banners here, and
        /// the notes banner shares column 25 with CNOTES.
        /// </summary>
        protected const int CRESULTSHDR      = 10;
        protected const int CNOTESHDR        = 25;   // Common literal

        /// <summary>
        /// Five-pixel spacer columns between the setup, results, ratings and notes blocks;
        /// ResyncGridToModel makes column 9, CINVISIBLE2 and CINVISIBLE3 invisible on every test
        /// row it builds.
        /// </summary>
        protected const int CINVISIBLE1      =  9;
        protected const int CINVISIBLE2      = 19;
        protected const int CINVISIBLE3      = 24;

        /// <summary>
        /// Indexed by the 1-based display row number shown in CROWNUM and holding that test's grid
        /// row, or -1 when the slot is unused or the bushing is out of service; slot 0 is never
        /// filled, which is why the array has one extra slot.
        /// </summary>
        private int[]     m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// Highest display row number assigned in the last rebuild; passed together with the
        /// mapping to the RunTest dialog.
        /// </summary>
        private int       m_iLastDisplayRowNumber;

        private StringCollection m_cBushingDesignations = new StringCollection();

        /// <summary>
        /// Both maps are cleared and refilled on every rebuild; m_cTestAtLineNumber is keyed by the
        /// display row number.
        /// </summary>
        private Dictionary<int, BushingTestItem> m_cTestAtLineNumber = new Dictionary<int, BushingTestItem>();
        private Dictionary<int, BushingTestItem> m_cTestAtGridRow = new Dictionary<int, BushingTestItem>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private Obsaro.UI.Grid.BoundGrid grid1;
        /// <summary>
        /// Insulation filter chosen from the link bar: ALL shows every test item, and C1 to C4 show
        /// only items of that insulation, which also shrinks each section to two rows.
        /// </summary>
        private EBushingInsulation m_eTestFilter;
        private SplitButton splitButton1;
        /// <summary>
        /// Set at the start of ResyncGridToModel: 7 under ALL (six test rows plus a blank spacer)
        /// and 2 under a single-insulation filter (one test row plus the spacer).
        /// </summary>
        private int m_iRowsPerSection;
        /// <summary>
        /// Kept in the same order as m_asToolbarLabels built in InitializeLiterals, so
        /// ControlLinkBar_Click can use one index into both.
        /// </summary>
        private EBushingInsulation[]
                 m_oBushingInsulation = { EBushingInsulation.ALL,
                                          EBushingInsulation.C1, EBushingInsulation.C2,
                                          EBushingInsulation.C3, EBushingInsulation.C4 };
        private String[] m_asToolbarLabels;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private LinkBarControl ctrlLinkBar;
        /// <summary>
        /// Sets of grid rows that may be selected together, rebuilt by DefineGrouping; a row in no
        /// set cannot anchor a selection, and the RunTest dialog receives the sets in
        /// multiple-selection mode.
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();

        #region Constructor

        /// <summary>
        /// Starts with no insulation filter; grid layout, literals and the link bar are configured
        /// later in OnLoad.
        /// </summary>
        public BushingTestPanel() : base()
        {
            InitializeComponent();

            // SelectionChanging lets the panel veto a selection that crosses groups before it
            // takes effect.
            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
            grid1.SelectionChanging += new GridSelectionChangingEventHandler(grid1_SelectionChanging);

            m_eTestFilter = EBushingInsulation.ALL;

            this.Dock = DockStyle.Fill;
        }

        #endregion Constructor

        /// <summary>
        /// Opens the RunTest dialog with the same display-to-grid row mapping that LookupDisplayRow
        /// uses, adding m_cGroups in multiple-selection mode. The dialog is disposed before its
        /// result is used, and OK runs through the normal Run button path with null arguments.
        /// </summary>
        public override void F2RunTest()
        {
            RunTest oRunTest = null;
            if (grid1.RowSelectionMode == EGridRowSelectionMode.Single)
            {
                oRunTest = new RunTest(grid1, ERowSelectionMode.Single,
                                        m_iSelectableDisplayRowToGridRowMapping,
                                        m_iLastDisplayRowNumber);
            }
            else
            {
                oRunTest = new RunTest(grid1, ERowSelectionMode.Multiple,
                                        m_iSelectableDisplayRowToGridRowMapping,
                                        m_iLastDisplayRowNumber, m_cGroups);
            }

            DialogResult eDialogResult = oRunTest.ShowDialog();
            oRunTest.Dispose();
            oRunTest = null;

            if (eDialogResult == DialogResult.OK)
            {
                this.RunButton_Clicked(null, null);
            }
        }

        /// <summary>
        /// Disposes the designer components only when called from Dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// Designer layout with 27 columns and an eight-row template under two header rows. The
        /// data rows here are only a starting shape, because ResyncGridToModel resets RowCount to 2
        /// and appends sections, and several header texts set here are overwritten at load by
        /// InitializeLiterals.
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
            Syncfusion.Windows.Forms.Tools.SplitButtonRenderer splitButtonRenderer1 = new Syncfusion.Windows.Forms.Tools.SplitButtonRenderer();
            this.grid1 = new BoundGrid();
            this.splitButton1 = new Syncfusion.Windows.Forms.Tools.SplitButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.ctrlLinkBar = new LinkBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellButtonCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCell;
            this.grid1.ColCount = 27;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 73),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 96),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 102),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(82, 66)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 1, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 20, 1, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 8, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 8, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 1, 18)});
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
            this.grid1.Location = new System.Drawing.Point(4, 106);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(19);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(23, 24);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(27);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Setup";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle6.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle6.StyleInfo.Text = "";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
            gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Results";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 1, 15);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 20);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Ratings";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 22);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 25);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Notes";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "#";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Bushing Designation";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle18.StyleInfo.Text = "$Location";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle19.StyleInfo.Text = "$Center Conductor";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle20.StyleInfo.Text = "$Tap";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle21.StyleInfo.Text = "$Insulation System";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle23.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle24.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "$I\\n[mA]";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Loss\\n[W]";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$TCF\\n[#]";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$PF\\n[%]";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle29.StyleInfo.Text = "$PF*TCF\\n[%]";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle30.StyleInfo.Text = "$NP PF\\n[%]";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
            gridRangeStyle31.StyleInfo.Text = "$Cap\\n[pF]";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
            gridRangeStyle32.StyleInfo.Text = "$NP Cap\\n[pF]";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle33.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 20);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.StyleInfo.Text = "$Ask FRAnK (tm)";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "$Manual";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 24);
            gridRangeStyle37.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 26, 2, 27);
            gridRangeStyle38.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle39.StyleInfo.CellType = "TextBox";
            gridRangeStyle39.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle39.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle39.StyleInfo.Text = "1";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle40.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 8, 4);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle42.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.StyleInfo.Text = "$Red LV Lead";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 8, 7);
            gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 8, 8);
            gridRangeStyle44.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 8, 18);
            gridRangeStyle45.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 20, 8, 20);
            gridRangeStyle46.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle47.StyleInfo.CellType = "TextBox";
            gridRangeStyle47.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle47.StyleInfo.Text = "2";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 8, 3);
            gridRangeStyle48.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 5, 8, 7);
            gridRangeStyle49.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle50.StyleInfo.CellType = "TextBox";
            gridRangeStyle50.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle50.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle50.StyleInfo.Text = "3";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.CellType = "TextBox";
            gridRangeStyle51.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle51.StyleInfo.Text = "4";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle52.StyleInfo.CellType = "TextBox";
            gridRangeStyle52.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle52.StyleInfo.Text = "5";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.CellType = "TextBox";
            gridRangeStyle53.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle53.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle53.StyleInfo.Text = "6";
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
            gridRangeStyle53});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSyncedAll;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 8;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 43),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 23)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValues;
            this.grid1.Size = new System.Drawing.Size(1259, 238);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 5;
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
            // splitButton1
            // 
            this.splitButton1.BackColor = System.Drawing.SystemColors.Control;
            this.splitButton1.DropDownPosition = Syncfusion.Windows.Forms.Tools.Position.Bottom;
            this.splitButton1.Location = new System.Drawing.Point(784, 29);
            this.splitButton1.Name = "splitButton1";
            splitButtonRenderer1.SplitButton = null;
            this.splitButton1.Renderer = splitButtonRenderer1;
            this.splitButton1.ShowDropDownOnButtonClick = false;
            this.splitButton1.Size = new System.Drawing.Size(102, 59);
            this.splitButton1.Style = Syncfusion.Windows.Forms.Tools.SplitButtonVisualStyle.Standard;
            this.splitButton1.TabIndex = 19;
            this.splitButton1.Text = "$Test";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(200, 20);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(85, 17);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(363, 77);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(63, 17);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "C1 + C2";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(488, 77);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(56, 17);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Inv C1";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // ctrlLinkBar
            // 
            this.ctrlLinkBar.AutoSize = true;
            this.ctrlLinkBar.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLinkBar.Location = new System.Drawing.Point(229, 42);
            this.ctrlLinkBar.Name = "ctrlLinkBar";
            this.ctrlLinkBar.Size = new System.Drawing.Size(231, 25);
            this.ctrlLinkBar.TabIndex = 55;
            // 
            // BushingTestPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctrlLinkBar);
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BushingTestPanel";
            this.Size = new System.Drawing.Size(1299, 599);
            this.Controls.SetChildIndex(this.grid1, 0);
            this.Controls.SetChildIndex(this.ctrlLinkBar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion InitializeComponent

        /// <summary>
        /// InitializeLiterals must run before InitializeLinkBarControl because it fills
        /// m_asToolbarLabels, which the link bar reads; selections are cleared so the Run button
        /// state computed below starts from an empty selection.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.InitializeGrid();
            this.InitializeLiterals();
            this.InitializeLinkBarControl();

            grid1.Selections.Clear();

            ExpandTableBanners(new StyledGrid[] { this.grid1 });
            // if we're switching from a TF / CT / PT, then the RunButton might
            // be incorrectly enabled; make sure it agrees with the grid. 
            this.SetRunButtonEnabled(this.grid1); 
            base.OnLoad(e);
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Positions the grid and link bar after each base layout pass, so the arrangement is
            // reapplied on every resize.
            this.DoNewLayoutOneGridPlusLinkBar(this.grid1, this.ctrlLinkBar);
        }
        /// <summary>
        /// Every label built from m_asToolbarLabels gets the same click handler;
        /// ControlLinkBar_Click tells them apart by Name.
        /// </summary>
        private void InitializeLinkBarControl()
        {
            this.ctrlLinkBar.InitializeToolStrips(m_asToolbarLabels);
            foreach (ToolStripLabel oToolStripLabel in this.ctrlLinkBar.GetToolStripLabels())
            {
                oToolStripLabel.Click += new System.EventHandler(this.ControlLinkBar_Click);
            }
        }
        /// <summary>
        /// Refreshes the Run button on every selected-row change.
        /// </summary>
        private void grid1_SelectedRowChanged(Object sender, SelectedRowChangedEventArgs e)
        {
            SetRunButtonEnabled((BoundGrid)sender);
        }

		/// <summary>
		/// Splits each selected grid row into a bushing index and a test item index, appending item
		/// indexes to cTestIdx in the order of cSelectedRows so the two lists stay parallel for the
		/// validators. Only the bushing index of the last row is returned, and -1 comes back for an
		/// empty list. Example under ALL with seven rows per section: row 12 gives iDiff 9, bushing
		/// 9 / 7 = 1 and item 9 - 7 = 2.
		/// </summary>
		private int CalculateTestIndicesFromSelectedGridRow(List<int> cSelectedRows,
                                                            List<int> cTestIdx)
        {
            int iBushingIdx = -1;
            foreach (int iRow in cSelectedRows)
            {
                int iDiff = iRow - s_ixRow1stBushing;
                iBushingIdx = iDiff/this.m_iRowsPerSection;
                int iTestIndex = -1;

                // Under a single-insulation filter each section shows one test row, so the item
                // index comes from the filter (C1 is item 0 through C4 as item 3) rather than from
                // the row offset.
                switch (this.m_eTestFilter)
                {
                    case EBushingInsulation.C1:
                        iTestIndex = 0;
                        break;
                    case EBushingInsulation.C2:
                        iTestIndex = 1;
                        break;
                    case EBushingInsulation.C3:
                        iTestIndex = 2;
                        break;
                    case EBushingInsulation.C4:
                        iTestIndex = 3;
                        break;
                    default:
                        iTestIndex = iDiff - iBushingIdx * this.m_iRowsPerSection;
                        break;
                }
                cTestIdx.Add(iTestIndex);
            }
            return iBushingIdx;
        }
        /// <summary>
        /// Keeps a new selection inside one group from m_cGroups: the top of the row range being
        /// selected is the anchor, and its bottom is the row under the cursor.
        /// </summary>
        private void grid1_SelectionChanging(Object sender, GridSelectionChangingEventArgs e)
        {
            int iUnderCursor = 0;
            int iAnchor = 0;

            // Focus changes and requests that are already cancelled pass through untouched, as do
            // empty requests with no reason.
            if (e.Reason == GridSelectionReason.GotFocus || e.Cancel)
            {
                return;
            }
            if (e.Reason == GridSelectionReason.NotSet && e.Range.IsEmpty)
            {
                return;
            }
            if (e.Range.RangeType == GridRangeInfoType.Rows)
            {
                iUnderCursor = e.Range.Bottom;
                iAnchor = e.Range.Top;
            }
            else if (e.ClickRange.RangeType == GridRangeInfoType.Rows)
            {
                iUnderCursor = e.ClickRange.Bottom;
                iAnchor = e.ClickRange.Top;
            }
            // When neither range is a row range, both rows stay 0, and since row 0 belongs to no
            // group the request is cancelled; so is any drag whose far end leaves the anchor's
            // group. Example with groups {3} and {4, 5, 6}: dragging from 4 to 6 is allowed, but
            // dragging from 3 to 4 is cancelled.
            List<int> cGroup = FindGrouping(iAnchor);
            if ((cGroup == null) || (!cGroup.Contains(iUnderCursor)))
            {
                e.Cancel = true;
                return;
            }
            GridModelSelections oSelections = grid1.Selections;
            // With several ranges already selected, any row range reaching outside the anchor's
            // group clears every row selection while letting this change proceed.
            if (oSelections.Ranges.Count > 1)
            {
                foreach (GridRangeInfo oRange in oSelections.Ranges)
                {
                    if (oRange.RangeType == GridRangeInfoType.Rows)
                    {
                        if ((!cGroup.Contains(oRange.Top)) || (!cGroup.Contains(oRange.Bottom)))
                        {
                            ClearRowSelections(this.grid1);
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first group containing the row, or null when no group does.
        /// </summary>
        private List<int> FindGrouping(int iIdx)
        {
            foreach (List<int> cCandidate in m_cGroups)
            {
                if (cCandidate.Contains(iIdx))
                {
                    return cCandidate;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the selected tests of one bushing. The rows become a bushing index plus parallel
        /// test indexes, the group is validated by the check that fits the apparatus type, each
        /// test gets a display row number and a circuit description, and
        /// BushingTestPlan.TestSequencer performs the sequence. Nothing runs if TestOldSession
        /// refuses or no row is selected.
        /// </summary>
        protected override void RunButton_Clicked(Object oSender, EventArgs e)
        {
            if (!TestOldSession())
            {
                return;
            }
            List<int> cSelectedRow = new List<int>();
            if (grid1.RowSelectionMode == EGridRowSelectionMode.Single)
            {
                cSelectedRow.Add(this.grid1.SelectedRow);
            }
            else
            {
                cSelectedRow = this.grid1.SelectedRows;
            }
            if (cSelectedRow.Count == 0)
            {
                return;
            }
            
            List<int> cTestIdx = new List<int>();
			// Only the last row's bushing index is used, so all selected rows are expected to lie
			// in one section; every group from DefineGrouping lies within a single section.
			int index = CalculateTestIndicesFromSelectedGridRow(cSelectedRow,cTestIdx);

            M7BushingTestGroup oM7BushingTest = this.m_oModel.CurrentDtaSession.Apparatus.M7BushingTests[index];

            //
            // Perform client side validation to see if the control is ready
            // to test.
            //
            bool bValid = true;
            if (DtaDispatcher.Model.ApparatusType == EApparatus.CEXPSYS)
            {
                bValid = ValidTerminationsRow(oM7BushingTest,
                                                    cTestIdx, cSelectedRow);
            }
            else
            {
                bValid = ValidBushingRow(oM7BushingTest,
                                                    cTestIdx, cSelectedRow);
            }

            if (bValid)
            {
                List<ECircuitDescription> cCircuitDescriptions = new List<ECircuitDescription>();
                List<int> cDisplayRows = new List<int>();
                foreach (int iSelectedRow in cSelectedRow)
                {
                    // Display numbers are what the test plan and messages show; a row missing from
                    // the mapping yields -1.
                    cDisplayRows.Add(this.LookupDisplayRow(iSelectedRow));
                }

                foreach (int iTestIdx in cTestIdx)
                {
                    // The circuit depends on the instrument configuration and on the insulation of
                    // each chosen test item.
                    cCircuitDescriptions.Add(oM7BushingTest.GetBushingCircuitDescription(DTAInstrument.InstrumentConfiguration, oM7BushingTest.BushingTestItems[iTestIdx].Insulation));
                }
                
                BushingTestPlan oBushingTestPlan = new BushingTestPlan(DtaDispatcher.Model);
                
                M7BushingTestGroup oBushingTests = this.m_oModel.CurrentDtaSession.Apparatus.M7BushingTests[index];

                if (oBushingTestPlan.TestSequencer(oBushingTests, cTestIdx,
                                                    cDisplayRows, cCircuitDescriptions))
                {
                    this.DtaDispatcher.TestCompleted();
                    // After a successful run, the first-to-last span of the original selection is
                    // reselected so the Run button state reflects the same rows.
                    DtaLeafPanelBase.SetRowSelection(grid1,cSelectedRow[0],cSelectedRow[cSelectedRow.Count-1]);
                    SetRunButtonEnabled(this.grid1);
                }
            }
        }
        /// <summary>
        /// Linear search of the display-to-grid mapping that returns the display row whose grid row
        /// matches, or -1. Rows of out-of-service bushings are never recorded, so they also return
        /// -1.
        /// </summary>
        private int LookupDisplayRow(int iSelectedRow)
        {
            for (int iDisplayRow=0; iDisplayRow < this.m_iSelectableDisplayRowToGridRowMapping.Length; iDisplayRow++)
            {
                if (this.m_iSelectableDisplayRowToGridRowMapping[iDisplayRow] == iSelectedRow)
                {
                    return iDisplayRow;
                }
            }
            return -1;
        }

        /// <summary>
        /// Matches the clicked label's Name against m_asToolbarLabels, and the matching index picks
        /// the filter from m_oBushingInsulation; for example, the second label selects C1. The
        /// model change is reported only when a dispatcher is attached.
        /// </summary>
        private void ControlLinkBar_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripLabel))
            {
                ToolStripLabel oToolStripLabel = (ToolStripLabel)sender;

                for (int i = 0; i < this.m_asToolbarLabels.Length; i++)
                {
                    if (oToolStripLabel.Name.Equals(this.m_asToolbarLabels[i]))
                    {
                        m_eTestFilter = m_oBushingInsulation[i];
                        if (this.DtaDispatcher != null)
                        {
                            NotifyModelChanged(true);
                        }
                        break;
                    }
                }
            }
        }

        private void splitButton1_Click(object sender, EventArgs e)
        {
        }

        public void KbRun()
        {
        }

        // Kb Process Results Functions
        public void KbProcessResults(EKb eKBType,
                                     String sOutput,
                                     Object oTag)
        {
        }

        /// <summary>
        /// Refreshes the cached model and session from the dispatcher (a null model leaves both
        /// null), rebuilds the grid while keeping column widths, then runs the knowledge-base
        /// check.
        /// </summary>
        protected override void ResyncToModel()
        {
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oSession = oModel==null? null : oModel.CurrentDtaSession;
            m_oModel = oModel;
            m_oDtaSession = oSession;

            ResyncSingleGridToModel(this.grid1, true); // Always try to preserve column widths. 
            TestRunKb(true);
        }

		/// <summary>
		/// Builds m_cGroups from the same section layout as ResyncGridToModel, so it must run after
		/// m_iRowsPerSection is set. iQty is the number of groupable rows per section: four under
		/// ALL and one under a filter. Out-of-service bushings still advance iAbsRow but add no
		/// group.
		/// </summary>
		private void DefineGrouping()
		{
			int iQty = 4;
			if (this.m_eTestFilter != EBushingInsulation.ALL)
            {
                iQty = 1;
            }
            DtaSession oSession = this.m_oModel.CurrentDtaSession;

			this.m_cGroups.Clear();
			int iAbsRow = 3;
            int iLastRow = -1;

            foreach (M7BushingTestGroup oBushing in oSession.Apparatus.M7BushingTests)
			{
                if (this.m_oModel.IsBushingInService(oBushing.BushingId, oSession))
                {
                    iLastRow = iAbsRow + iQty - 1;
                    List<int> cGroup = new List<int>();
                    // HVNEXT and HV12kV split a section into its first row alone and the rows
                    // after it, while HVLT keeps them together; other configurations add no group,
                    // so their rows cannot be selected. Example under ALL on HV12kV for the first
                    // bushing: {3} and {4, 5, 6}; under a filter the second group is empty and is
                    // not added.
                    switch (DTAInstrument.InstrumentConfiguration)
                    {
                        case EHVMode.HVNEXT:
                        case EHVMode.HV12kV:
                            {
                                // the C1 or C2 test
                                cGroup = new List<int>();
                                cGroup.Add(iAbsRow);
                                this.m_cGroups.Add(cGroup);

                                // the 2,3, & 4 tests
                                cGroup = new List<int>();
                                for (int iRow = iAbsRow + 1; iRow <= iLastRow; iRow++)
                                {
                                    cGroup.Add(iRow);
                                }
                                if (cGroup.Count > 0)
                                {
                                    this.m_cGroups.Add(cGroup);
                                }
                                break;
                            }
                        case EHVMode.HVLT:
                            {
                                // tests form a group
                                cGroup = new List<int>();
                                for (int iRow = iAbsRow; iRow <= iLastRow; iRow++)
                                {
                                    cGroup.Add(iRow);
                                }
                                this.m_cGroups.Add(cGroup);
                                break;
                            }
                    }
                }
				iAbsRow = iAbsRow + this.m_iRowsPerSection;
			}
		}
        /// <summary>
        /// Rebuilds the whole grid. Results are recalculated, the section height and groups are
        /// reset from the filter, the grid is cut back to its two header rows, and one section per
        /// bushing test group is appended and bound to the model. Display numbering in CROWNUM runs
        /// continuously across bushings and counts only items that pass the filter.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            BushingTestPlan oTestPlan = new BushingTestPlan(this.m_oModel);
            RecalculateResults(oTestPlan);

            switch (this.m_eTestFilter)
            { 
                case EBushingInsulation.C1:
                case EBushingInsulation.C2:
                case EBushingInsulation.C3:
                case EBushingInsulation.C4:
                    {
                        this.m_iRowsPerSection = 2;
                        break;
                    }
                default:
                    {
                        this.m_iRowsPerSection = 7;
                        break;
                    }
            }
            this.DefineGrouping();
            DtaSession oSession = this.m_oModel.CurrentDtaSession;

            this.SetupLossFactorHeadings(this.grid1, CSETUPHDR, CMEASUREDPF, CPFCORRECTED);
            ClearRowSelections(this.grid1);
            this.SetRunButtonEnabled(this.grid1);
            this.m_cRowsToSkip.Clear();
            // RowCount drops to the two header rows, so every section is rebuilt from scratch.
            this.grid1.RowCount = 2;
            this.m_cTestAtLineNumber.Clear();
            this.m_cTestAtGridRow.Clear();
            int iBushingQty = oSession.Apparatus.M7BushingTests.Count;
            // With no bushing test groups, the grid keeps only its header rows.
            if (iBushingQty == 0)
            {
                return;
            }
            // Six slots per bushing cover the six test rows a section can show, plus the unused
            // slot 0; -1 marks rows that cannot be run.
            this.m_iSelectableDisplayRowToGridRowMapping = new int[iBushingQty * 6 + 1];
            for (int i = 0; i < this.m_iSelectableDisplayRowToGridRowMapping.Length; i++)
            {
                this.m_iSelectableDisplayRowToGridRowMapping[i] = (-1);
            }

            // Choices for the designation combo are termination IDs for CEXPSYS apparatus and
            // bushing designations otherwise; CellChanged resolves the picked string the same way.
            StringCollection cDesignations = (this.m_oModel.ApparatusType == EApparatus.CEXPSYS) ? this.m_oModel.CurrentSessionTerminationIDsCollection() : this.m_oModel.CurrentSessionBushingDesignationsCollection();

            int iRow = RFIRSTDATA;
            this.m_iLastDisplayRowNumber = 0;
            foreach (M7BushingTestGroup oM7BushingTestGroup in oSession.Apparatus.M7BushingTests)
            {
                this.grid1.RowCount = this.grid1.RowCount + m_iRowsPerSection;
                // iRowToDelete remembers the section's first row, the only row that gets the DROP
                // button. Example under ALL starting at row 3: the test rows are 3 to 8
                // (iC2WillBegin is 8) and row 9 is the spacer, so with six items the next section
                // starts at 10.
                int iRowToDelete = iRow;
                // Make room for each bushing test
                int iC2WillBegin = iRow + this.m_iRowsPerSection - 1 - 1;
                int iBlankRow = iC2WillBegin + 1;

                // Hides the marker and spacer columns across the section's test rows.
                this.grid1.SetBaseStyle(EGridBaseStyle.Invisible,
                                        GridRangeInfo.Cells(iRow, 1,
                                                            iC2WillBegin, 1));
                this.grid1.SetBaseStyle(EGridBaseStyle.Invisible,
                                        GridRangeInfo.Cells(iRow, 9,
                                                            iC2WillBegin, 9));
                this.grid1.SetBaseStyle(EGridBaseStyle.Invisible,
                                        GridRangeInfo.Cells(iRow, CINVISIBLE2,
                                                            iC2WillBegin, CINVISIBLE2));
                this.grid1.SetBaseStyle(EGridBaseStyle.Invisible,
                                        GridRangeInfo.Cells(iRow, CINVISIBLE3,
                                                            iC2WillBegin, CINVISIBLE3));
                // Makes the spacer row ten pixels high and invisible, separating one bushing from
                // the next.
                grid1.SetRowHeight(iBlankRow, iBlankRow, 10);
                grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Row(iBlankRow));
                this.grid1.SetBaseStyle(EGridBaseStyle.RowHeader3,	// Bushing Num and Location
                                        GridRangeInfo.Cells(iRow, 2,
                                                            iC2WillBegin, 2));
                this.grid1.SetBaseStyle(EGridBaseStyle.RowHeader3,
                                        GridRangeInfo.Cells(iRow, 4,
                                                            iC2WillBegin, 4));
                this.grid1.SetBaseStyle(EGridBaseStyle.RowHeader3,	// Format Extra col
                                        GridRangeInfo.Cells(iRow, 5,
                                                            iC2WillBegin, 7));
                this.grid1.SetBaseStyle(EGridBaseStyle.RowHeader3,	// Setup is a RowHeader
                                        GridRangeInfo.Cells(iRow, 10,
                                                            iC2WillBegin, CNPCAPITANCE));

                // Set the designator text
                this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRow, 3, iC2WillBegin, 3));
                // The designation cell covers column 3 across all of the section's test rows, so
                // one combo serves the whole bushing.
                this.grid1.SetBaseStyle(EGridBaseStyle.ComboEditRO,
                                        GridRangeInfo.Cell(iRow, 3));
                bool bBushingIsInService = this.m_oModel.IsBushingInService(oM7BushingTestGroup.BushingId,oSession);
                // Out-of-service bushings get read-only rows, a replacement status text and an
                // entry in m_cRowsToSkip, and their rows never enter the display-to-grid mapping.
                if (bBushingIsInService)
                {
                    this.grid1.SetBaseStyle(EGridBaseStyle.ComboEditRO, GridRangeInfo.Cell(iRow, 3));

                    string sBushingDesignation = (this.m_oModel.ApparatusType == EApparatus.CEXPSYS) ? this.m_oModel.FindBushingTerminationID(oM7BushingTestGroup.BushingId, this.m_oModel.CurrentDtaSession) : this.m_oModel.FindBushingDesignation(oM7BushingTestGroup.BushingId, this.m_oModel.CurrentDtaSession);
                    this.grid1.SetChoiceListBinding(iRow, 3, this,
                                                    sBushingDesignation,
                                                    null, "Designation", cDesignations);
                    // An empty designation leaves the combo blank.
                    if (sBushingDesignation.Length > 0)
                    {
                        this.grid1.SetCellValue(iRow, 3, sBushingDesignation);
                    }
                }
                else
                {
                    ReadOnlyRow(grid1,GridRangeInfo.Auto(iRow, 3, iC2WillBegin, CTESTRICON));
                    this.grid1.SetCellValue(iRow, 3, SR.AppBushing_StatusReplace);
                    this.m_cRowsToSkip.Add(iRow);
                }

                BushingNameplate oBushingNP = this.m_oModel.GetNameplateBushing(oM7BushingTestGroup.BushingId);
                string sInsulationPercent = string.Empty;
                bool bEnableTestKv = true;
                foreach (BushingTestItem oBushingTestItem in oM7BushingTestGroup.BushingTestItems)
                {
                    if ((this.m_eTestFilter == EBushingInsulation.ALL)
                        ||
                        (this.m_eTestFilter == oBushingTestItem.Insulation))
                    {
                        // Each displayed item takes the next display number, even for an
                        // out-of-service bushing, but only in-service rows are recorded as
                        // runnable.
                        this.m_iLastDisplayRowNumber++;
                        this.grid1.SetCellValue(iRow, CROWNUM, this.m_iLastDisplayRowNumber.ToString());
                        if (bBushingIsInService)
                        {
                            this.m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iRow;
                        }
                        if (oBushingNP != null)
                        {
                            this.grid1[iRow, CLOCATION].Text = oBushingNP.Location;
                        }
                        bEnableTestKv = true;
                        // The insulation decides the row's content. C1 and C2 show nameplate PF
                        // and capacitance, C3 and C4 have those cells removed, and the two
                        // cross-check rows replace the lead and insulation cells with a label and
                        // cannot set a test voltage.
                        switch (oBushingTestItem.Insulation)
                        {
                            case EBushingInsulation.C1:         // for C1 Test Row
                            case EBushingInsulation.C2:         // for C2 Test Rows
                                string NPPF = string.Empty;
                                string NPCap = string.Empty;
                                if (oBushingNP != null)
                                {
                                    switch (oBushingTestItem.Insulation)
                                    {
                                        case EBushingInsulation.C1:
                                            NPPF = this.m_oModel.ConvertDouble(oBushingNP.C1pF);
                                            NPCap = this.m_oModel.ConvertDouble(oBushingNP.C1Cap);
                                            break;
                                        case EBushingInsulation.C2:
                                            NPPF = this.m_oModel.ConvertDouble(oBushingNP.C2pF);
                                            NPCap = this.m_oModel.ConvertDouble(oBushingNP.C2Cap);
                                            break;
                                    }
                                }
                                sInsulationPercent = Dta7DataModelLib.Localizer.EnumString(typeof(EBushingInsulation), oBushingTestItem.Insulation);
                                this.grid1.SetCellValue(iRow, CINSULATION, sInsulationPercent);
                                this.grid1.SetCellValue(iRow, CNPPOWRFACTR, NPPF);
                                this.grid1.SetCellValue(iRow, CNPCAPITANCE, NPCap);
                                break;
                            
                            case EBushingInsulation.C3:         // for C3 Test Rows
                            case EBushingInsulation.C4:         // for C4 Test Row
                                sInsulationPercent = Dta7DataModelLib.Localizer.EnumString(typeof(EBushingInsulation), oBushingTestItem.Insulation);
                                this.grid1.SetCellValue(iRow, CINSULATION, sInsulationPercent);
                                this.grid1.SetBaseStyle(EGridBaseStyle.Delete,
                                                        GridRangeInfo.Cell(iRow, CNPPOWRFACTR));
                                this.grid1.SetBaseStyle(EGridBaseStyle.Delete,
                                                        GridRangeInfo.Cell(iRow, CNPCAPITANCE));
                                break;
                            
                            case EBushingInsulation.C1PC2:		// for C1+C2 Cross-check
                                this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CCONDUCTOR, iRow, CINSULATION));
                                // The cited rows are counted back from this row's display number:
                                // if the C1+C2 row is number 5, the text cites rows 1, 2 and 3.
                                sInsulationPercent = string.Format("{0}  ({1} + {2}) - {3}", SR.TestB_Crosscheck, SR.TestBC1C2_Row((m_iLastDisplayRowNumber - 4).ToString()), SR.TestBC1C2_Row((m_iLastDisplayRowNumber - 3).ToString()), SR.TestBC1C2_Row((m_iLastDisplayRowNumber - 2).ToString()));
                                this.grid1.SetCellValue(iRow, CCONDUCTOR, sInsulationPercent);
                                this.grid1.SetBaseStyle(EGridBaseStyle.Delete,
                                                        GridRangeInfo.Cell(iRow, CNPPOWRFACTR));
                                this.grid1.SetBaseStyle(EGridBaseStyle.Delete,
                                                        GridRangeInfo.Cell(iRow, CNPCAPITANCE));
                                bEnableTestKv = false;
                                break;
                            case EBushingInsulation.C1MC2:		// for C1-C2 Cross-check
                                this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CCONDUCTOR, iRow, CINSULATION));
                                // Also counted back from this row's number: a C1-C2 row numbered 6
                                // cites rows 1 and 4.
                                sInsulationPercent = string.Format("{0}  ({1} - {2})", SR.TestB_Crosscheck, SR.TestBC1C2_Row((m_iLastDisplayRowNumber - 5).ToString()), SR.TestBC1C2_Row((m_iLastDisplayRowNumber - 2).ToString()));
                                
                                this.grid1.SetCellValue(iRow, CCONDUCTOR, sInsulationPercent);
                                this.grid1.SetBaseStyle(EGridBaseStyle.Delete,
                                                        GridRangeInfo.Cell(iRow, CNPPOWRFACTR));
                                this.grid1.SetBaseStyle(EGridBaseStyle.Delete,
                                                        GridRangeInfo.Cell(iRow, CNPCAPITANCE));
                                bEnableTestKv = false;
                                break;
                        }

                        // Only rows that can set a voltage get the requested-kV binding, its
                        // min/max validation and the measured-kV binding; cross-check rows hide
                        // both cells.
                        if (bEnableTestKv)
                        {
                            this.grid1.SetDecimalBinding(iRow, CTESTKV, this,
                                                        null, oBushingTestItem,
                                                        "RequestedTestkV", "0.000");
                            this.SetBushingTestKvMinMax(this.grid1, oBushingNP, oBushingTestItem.Insulation, iRow, CTESTKV);
                            this.grid1.SetDecimalBinding(iRow, CACTUALKV, this,
                                                        null, oBushingTestItem,
                                                        "TestkV", "0.000");
                        }
                        else
                        {
                            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible,
                                                    GridRangeInfo.Cell(iRow, CTESTKV));
                            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible,
                                                    GridRangeInfo.Cell(iRow, CACTUALKV));
                        }
                        this.grid1.SetDecimalBinding(iRow, CCORRFCTR, this,
                                                    null, oBushingTestItem,
                                                    "CorrectionFactor", "0.00");
                        this.grid1.SetDecimalBinding(iRow, CAMPS, this,
                                                    null, oBushingTestItem,
                                                    "mA", "0.000");
                        this.grid1.SetDecimalBinding(iRow, CWATTS, this,
                                                    null, oBushingTestItem,
                                                    "Watts", "0.000");
                        this.grid1.SetDecimalBinding(iRow, CCAPACITANCE, this,
                                                    null, oBushingTestItem,
                                                    "MeasuredCapacitance", "0.0");

                        this.SetupLossFactorCells(this.grid1, iRow,
                                                    CMEASUREDPF,
                                                    CPFCORRECTED, oBushingTestItem);

                        this.SetupRatingCells(this.grid1, iRow, CEXPSYS, oBushingTestItem);
                        this.SetupInlineNoteCells(this.grid1, iRow, CNOTES,
                                                    CNOTESBUTTON, oBushingTestItem);
                        // Only the section's first displayed row carries the delete button, whose
                        // DROP member makes CellChanged remove the whole bushing group.
                        if (iRow == iRowToDelete)
                        {
                            this.SetDeleteButtons(iRow,iRow,CDELBUTTON,this.grid1, SR.TestPlan_DeleteTest, "DROP");
                        }
                        switch (oBushingTestItem.Insulation)
                        {
                            case EBushingInsulation.C1:
                            case EBushingInsulation.C2:
                                //
                                // These are the only tests that involve a %PF reading
                                //
                                this.grid1.SetCellBackColor(
                                    Color.FromArgb(223, 255, 232),
                                    GridRangeInfo.Cells(iRow, CPFCORRECTED, iRow, CNPPOWRFACTR));
                                break;
                        }

                        // Moves to the next test row before filing the item; Dictionary.Add throws
                        // on a repeated key, and the Clear calls above reset both maps for each
                        // rebuild.
                        iRow++;
                        this.m_cTestAtGridRow.Add(iRow, oBushingTestItem);
                        this.m_cTestAtLineNumber.Add(this.m_iLastDisplayRowNumber, oBushingTestItem);
                    }
                }
                // Skips the blank spacer row, so a section ends one row after its last displayed
                // item.
                ++iRow;
            }
            // Lead names are filled in afterwards by walking the same rows in the same order.
            UpdateConnections(oGrid);
        }

        /// <summary>
        /// C1 keeps the instrument's maximum. C2 to C4 are capped at 5.0 kV, or at 2.0 kV when the
        /// nameplate kV is set and within (0, 72]. Example: a 69 kV nameplate gives 2.0, while a
        /// 115 kV nameplate or no nameplate gives 5.0; double.MinValue counts as an unset nameplate
        /// voltage.
        /// </summary>
        private void SetBushingTestKvMinMax(BoundGrid oGrid, BushingNameplate oBushingNP, EBushingInsulation eInsulation, int iRow, int iCol)
        {
            double dblMaximumTestHV_kV = DTAInstrument.MaximumHV_kV;
            switch (eInsulation)
            {
                case EBushingInsulation.C2:
                case EBushingInsulation.C3:
                case EBushingInsulation.C4:
                    //
                    // Update the Maximum HV_kV for this Insulation System based 
                    // on Bushing Nameplate Voltage.
                    //
                    dblMaximumTestHV_kV = 5.0;

                    if ((oBushingNP != null) && ((oBushingNP.kV > double.MinValue) && ((oBushingNP.kV > 0.0) && (oBushingNP.kV <= 72.0))))
                    {
                        dblMaximumTestHV_kV = 2.0;
                    }
                    break;
            }
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Voltage, SR.TestProgress_VoltageUnits_kV, DTAInstrument.MinimumHV_kV, dblMaximumTestHV_kV);
           
        }

        /// <summary>
        /// Writes the two test leads for each displayed test into the conductor and tap columns. It
        /// advances iRow exactly as ResyncGridToModel does (one row per filtered item plus one
        /// spacer per bushing), so a layout change there must be mirrored here. Circuits come from
        /// the transformer bushing circuit list, indexed 0 to 3 for C1 to C4, and other insulations
        /// get None.
        /// </summary>
        private void UpdateConnections(BoundGrid oGrid)
        {
            ECircuitDescription[] cCircuitDescriptions = CircuitFactory.GetCircuits(EApparatus.TF, ETest.BushingCapAndPF, DTAInstrument.InstrumentConfiguration);
            DtaSession oSession = this.m_oModel.CurrentDtaSession;

            int iRow = RFIRSTDATA;
            foreach (M7BushingTestGroup oBushingTest in oSession.Apparatus.M7BushingTests)
            {
                Dictionary<EBushingInsulation, string[]> cTestCircuitMappings = oBushingTest.BushingTestConnections(DTAInstrument.InstrumentConfiguration);
                foreach (BushingTestItem oTestItem in oBushingTest.BushingTestItems)
                {
                    if ((this.m_eTestFilter == EBushingInsulation.ALL)
                        ||
                        (oTestItem.Insulation == this.m_eTestFilter))
                    {
                        if (cTestCircuitMappings.ContainsKey(oTestItem.Insulation))
                        {
                            ECircuitDescription eCircuitDesc = ECircuitDescription.None;
                            switch (oTestItem.Insulation)
                            {
                                case EBushingInsulation.C1:
                                    {
                                        eCircuitDesc = cCircuitDescriptions[0];
                                        break;
                                    }
                                case EBushingInsulation.C2:
                                    {
                                        eCircuitDesc = cCircuitDescriptions[1];
                                        break;
                                    }
                                case EBushingInsulation.C3:
                                    {
                                        eCircuitDesc = cCircuitDescriptions[2];
                                        break;
                                    }
                                case EBushingInsulation.C4:
                                    {
                                        eCircuitDesc = cCircuitDescriptions[3];
                                        break;
                                    }
                            }
                            // Element 0 of the connection pair fills the conductor column and
                            // element 1 fills the tap column; items without a connection entry are
                            // skipped but still take a row.
                            DisplayTestLead(this.grid1, iRow, CLOCATION + 1, cTestCircuitMappings[oTestItem.Insulation][0], eCircuitDesc);
                            DisplayTestLead(this.grid1, iRow, CLOCATION + 2, cTestCircuitMappings[oTestItem.Insulation][1], eCircuitDesc);
                        }
                        ++iRow;
                    }
                }
                ++iRow;
            }
        }

        /// <summary>
        /// Handles edits from bound cells by switching on the data member each binding was given:
        /// ADD from the add-row button, DROP from a section's delete button, and Designation from
        /// the designation combo. Other members leave bModelChanged false.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol,
                                Object oDataSource, string sDataMember,
                                Object oTag, Object oNewValue, Object oOldValue)
        {
            bool bModelChanged = false;
            bool bAddrDelRow = false;
            bool bReselectNeeded = false;

            switch (sDataMember)
            {
                case "ADD":
                    {
                        M7BushingTestGroup oM7BushingTest = new M7BushingTestGroup();
                        oM7BushingTest.InitializeTestResultsList();
                        this.m_oModel.CurrentSessionApparatus.M7BushingTests.Add(oM7BushingTest);
                        bModelChanged = true;
                        bAddrDelRow = true;
                        break;
                    }
                case "DROP":
                    {
                        // Converts the grid row into a bushing index and a 1-based display number
                        // for the prompt. Example under ALL: delete on row 10 gives iRowNum 8,
                        // bushing 8 / 7 = 1 and shown number 8 - 1 = 7, the first display row of
                        // the second bushing.
                        int iRowNum = (ixRow - s_ixRow1stBushing) + 1;
                        int iBushingNum = iRowNum / this.m_iRowsPerSection;
                        iRowNum = iRowNum - iBushingNum;

                        string sMsg = string.Format(SR.GeneralMsg_DeleteTestRow, iRowNum);

                        this.HighlightRow(this.grid1, ixRow);
                        DialogResult eResult = MessageBox.Show(null, sMsg,
                                                                SR.GeneralMsg_DeleteTitle,
                                                                MessageBoxButtons.OKCancel,
                                                                MessageBoxIcon.Warning);
                        if (eResult == DialogResult.OK)
                        {
                            this.m_oModel.CurrentSessionApparatus.M7BushingTests.RemoveAt(iBushingNum);
                            if (ixRow == this.grid1.SelectedRow)
                            {
                                this.grid1.SelectRow(-1);
                            }
                        }
                        // The change is reported even when the user cancels.
                        bModelChanged = true;
                        break;
                    }
                case "Designation":
                    {
                        // Any row of a section maps to its bushing, e.g. row 10 under ALL gives
                        // (10 - 3) / 7 = 1.
                        int iBushingIdx = (ixRow - s_ixRow1stBushing)/m_iRowsPerSection;					// Label rows are skipped
                        M7BushingTestGroup oM7BushingTestGroup = this.m_oModel.CurrentDtaSession.Apparatus.M7BushingTests[iBushingIdx];
                        Bushing oBushing = null;
                        if (this.m_oModel.ApparatusType == EApparatus.CEXPSYS)
                        {
                            oBushing = this.m_oModel.FindBushingByTerminationID(((string)oNewValue));
                        }
                        else
                        {
                            oBushing = this.m_oModel.FindBushing(((string)oNewValue));
                        }

                        // A string that matches no bushing leaves the group unchanged and reports
                        // no model change.
                        if (oBushing != null)
                        {
                            oM7BushingTestGroup.BushingId = oBushing.Id;
                            bModelChanged = true;
                        }
                        break;
                    }
            }

            //
            // Inform dispatcher I made changes, or not.
            //
            this.NotifyModelChanged(bModelChanged);

            // At the end of input session, and reselect the entire
            // bushing so the Run enabling logic can get to work disabling the 
            // test button

            SetRunButtonEnabled(this.grid1);

            // Only ADD sets both flags. Focus then moves to the test-kV cell of the last section's
            // first row, RowCount - m_iRowsPerSection + 1, because each section adds
            // m_iRowsPerSection rows after the two headers.
            if (bModelChanged && bAddrDelRow)
            {
                DtaLeafPanelBase.ClearRowSelections(oSrcGrid);

				int iRow = this.grid1.RowCount - m_iRowsPerSection + 1;

                ScrollGridAndFocus(oSrcGrid, iRow, CTESTKV);
                oSrcGrid.CurrentCell.EndEdit();
                oSrcGrid.CurrentCell.MoveTo(iRow, CTESTKV);
            }
            else
            {
                if (bReselectNeeded)
                {
                    oSrcGrid.SelectRow(ixRow);
                }
            }
        }

        /// <summary>
        /// Runtime grid setup inside BeginUpdate/EndUpdate. The grid's own header row and column 0
        /// are hidden, the two header rows are frozen, the add button in row 2, column 1 reports
        /// ADD to CellChanged, and multiple row selection is enabled. The location column is shown
        /// only for CEXPSYS apparatus.
        /// </summary>
        private void InitializeGrid()
        {
            this.grid1.BeginUpdate();
            
            this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
			this.grid1.UseNewLayoutApproach = true;

            if (DtaDispatcher.Model.ApparatusType == EApparatus.CEXPSYS)
            {
                this.grid1.HideCols[CLOCATION] = false;
            }
            else
            {
                this.grid1.HideCols[CLOCATION] = true;
            }

			this.grid1.Rows.FrozenCount = 2;
            BuildAddaRowButton(RHDR2,CSETUPHDR,								// Set me just above CSETUPHDR
                                        CSADD_BTN,
                                        this.grid1,SR.TestPlan_AddTest,
                                        new string[] { "ADD" });					// The 1st choice
            this.grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            
            this.grid1.HeaderRowCount = 2;
            this.grid1.MarkerColumn = CSADD_BTN;

            this.grid1.DropDownRowCount = 25;

            ConfigureRatingsColumns(this.grid1, CSETUPHDR, CEXPSYS, true);
			ConfigureInlineNotesCells(this.grid1, CNOTES);

            this.grid1.EndUpdate(false);
        }

        /// <summary>
        /// Writes localized header texts over the designer placeholders and builds the link bar
        /// labels; the bushing ID heading depends on the apparatus type, and the toolbar label
        /// order must match m_oBushingInsulation.
        /// </summary>
        private void InitializeLiterals()
        {
            //
            // Common headers
            //
            grid1[RHDR1, CSETUPHDR].Text   = SR.TestBC1C2_Setup;
            grid1[RHDR1, CRESULTSHDR].Text = SR.TestBC1C2_Results;

            //
			// Colunn headings
            //
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.CEXPSYS:
                    {
                        grid1[RHDR2, CBUSHINGID].Text = SR.TestBC1C2_ID;
                        grid1[RHDR2, CLOCATION].Text  = SR.TestBC1C2_Location;
                        break;
                    }
                case EApparatus.Breaker8:
                case EApparatus.Breaker1:
                case EApparatus.Breaker3:
                case EApparatus.Breaker2:
                case EApparatus.Breaker5:
                case EApparatus.Breaker6:
                case EApparatus.Breaker7:
                    {
                        grid1[RHDR2, CBUSHINGID].Text = SR.Breaker_Overall_Pole;
                        break;
                    }
                default:
                    {
                        grid1[RHDR2, CBUSHINGID].Text = SR.TestBC1C2_BushingDesignation;
                        break;
                    }
            }
            grid1[RHDR2, CROWNUM].Text       = SR.TestBC1C2_Num;
            grid1[RHDR2, CCONDUCTOR].Text    = SR.TestBC1C2_Conductor;
            grid1[RHDR2, CTAP].Text          = SR.TestBC1C2_Tap;
            grid1[RHDR2, CINSULATION].Text   = SR.TestBC1C2_Insulation;
            grid1[RHDR2, CNPPOWRFACTR].Text  = SR.TestBC1C2_NPPF;
            grid1[RHDR2, CNPCAPITANCE].Text  = SR.TestBC1C2_NPCapPf;
            grid1[RHDR2, CTESTKV].Text       = SR.Common_TestkV;
            grid1[RHDR2, CCORRFCTR].Text     = SR.TestBC1C2_Correction;
            grid1[RHDR2, CACTUALKV].Text     = SR.TestBC1C2_V;
            grid1[RHDR2, CAMPS].Text         = SR.TestBC1C2_I;
            grid1[RHDR2, CWATTS].Text        = SR.TestBC1C2_Loss;
            grid1[RHDR2, CMEASUREDPF].Text   = SR.TestBC1C2_MeasuredPF;
            grid1[RHDR2, CPFCORRECTED].Text  = SR.TestBC1C2_CorrectedPF;
            grid1[RHDR2, CCAPACITANCE].Text  = SR.TestBC1C2_Capacitance;

            InitExpertSectionHeaderLiterals(RHDR1,CEXPSYS,grid1,false);

            InitNoteHeaderLiteral(RHDR1,CNOTES,grid1);

            //
            // Command bar
            //
            this.m_asToolbarLabels = new string[] {
                SR.AppBushing_SelectAll,
                Dta7DataModelLib.Localizer.EnumString(typeof(EBushingInsulation), EBushingInsulation.C1),
                Dta7DataModelLib.Localizer.EnumString(typeof(EBushingInsulation), EBushingInsulation.C2),
                Dta7DataModelLib.Localizer.EnumString(typeof(EBushingInsulation), EBushingInsulation.C3),
                Dta7DataModelLib.Localizer.EnumString(typeof(EBushingInsulation), EBushingInsulation.C4),
            };
        }

        /// <summary>
        /// Checks one bushing group before a run, showing a message box and returning false at the
        /// first failing stage: missing designation, missing nameplate kV, out-of-range requested
        /// voltages, then a yes/no prompt for high energized-tap voltages. cTestIdx and
        /// cSelectedRow are parallel, so iCnt names both the test item and its grid row.
        /// </summary>
        private bool ValidBushingRow(M7BushingTestGroup oM7BushingTest, List<int> cTestIdx, List<int> cSelectedRow)
        {
            //
            // If a bushing designator and/or nameplate kV has not been
            // defined, do not allow a test run until it is entered.
            //
            // 1.  Bushing designator
            //
            string designation = m_oModel.FindBushingDesignation(oM7BushingTest.BushingId, m_oModel.CurrentDtaSession);
            // An empty designation blocks the run with an error.
            if (designation.Length == 0)
            {
                MessageBox.Show(SR.TestBC1C2_SelectDesignatorBeforeTesting,
                                CysaRo.LocalizedStrings.SR.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //
            // 2.  Nameplate kV
            //
            BushingNameplate oBushingNP = DtaDispatcher.Model.GetNameplateBushing(oM7BushingTest.BushingId);
            // double.MinValue and 0 both count as no nameplate voltage.
            if ((oBushingNP == null) || (oBushingNP.kV == double.MinValue) || (oBushingNP.kV == 0.0))
            {
                MessageBox.Show(SR.TestBC1C2_MissingBushingNameplateVoltage,
                                CysaRo.LocalizedStrings.SR.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //
            // Validate hotV1/X1 and energized taps are entered.
            //
            double dblTestLimit_10kV = 0.0;
            double dblTestLimit_2kV = 0.0;
            string sMessage1 = string.Empty;
            // Limits follow the nameplate kV: above 72 kV, energized taps may go up to 5.0 kV,
            // with a prompt above 2.0 kV; from above 0 to 72 kV, the limits are 2.0 and 0.5. A
            // negative nameplate kV leaves both limits at 0, so any C2 to C4 request above 0 kV
            // fails the range check.
            if (oBushingNP.kV > 72.0)
            {
                dblTestLimit_10kV = 5.0;
                dblTestLimit_2kV = 2.0;
                sMessage1 = SR.TestBC1C2_EnterCorrectC2TestVoltage_GreaterThan72kV;
            }
            else if ((oBushingNP.kV > 0.0) && (oBushingNP.kV <= 72.0))
            {
                dblTestLimit_10kV = 2.0;
                dblTestLimit_2kV = 0.5;
                sMessage1 = SR.TestBC1C2_EnterCorrectC2TestVoltage_72kVorLower;
            }
            List<int> cDisplayRows1 = new List<int>();
            List<int> cDisplayRows2 = new List<int>();
            // C1 rows are checked against the instrument range, and C2 to C4 rows against the
            // instrument minimum and the first limit; offending display rows are collected for one
            // combined message.
            for (int iCnt = 0; iCnt < cTestIdx.Count; iCnt++)
            {
                BushingTestItem oBushingTest = oM7BushingTest.BushingTestItems[cTestIdx[iCnt]];
                switch (oBushingTest.Insulation)
                {
                    case EBushingInsulation.C1:         // for C1 Test Row
                        {
                            if (oBushingTest.RequestedTestkV == double.MinValue ||
                                oBushingTest.RequestedTestkV < DTAInstrument.MinimumHV_kV ||
                                oBushingTest.RequestedTestkV > DTAInstrument.MaximumHV_kV)
                            {
                                //
                                // Center conductor voltage is invalid
                                //
                                cDisplayRows1.Add(this.LookupDisplayRow(cSelectedRow[iCnt]));
                            }
                            break;
                        }
                    case EBushingInsulation.C2:         // for C2 Test Rows
                    case EBushingInsulation.C3:         // for C3 Test Rows
                    case EBushingInsulation.C4:         // for C4 Test Row
                        {
                            if (oBushingTest.RequestedTestkV == double.MinValue ||
                                oBushingTest.RequestedTestkV < DTAInstrument.MinimumHV_kV ||
                                oBushingTest.RequestedTestkV > dblTestLimit_10kV)
                            {
                                //
                                // Energized tap voltage is missing or invalid.
                                //
                                cDisplayRows2.Add(this.LookupDisplayRow(cSelectedRow[iCnt]));
                            }
                            break;
                        }
                }
            }
            if ((cDisplayRows1.Count > 0) || (cDisplayRows2.Count > 0))
            {
                StringBuilder oStr = new StringBuilder();
                if (cDisplayRows1.Count > 0)
                {
                    oStr.Append(string.Format(SR.TestB_CenterConductorVoltageMax, DTAInstrument.MinimumHV_kV, DTAInstrument.MaximumHV_kV));
                    oStr.Append("  ");
                    foreach(int iDispIdx in cDisplayRows1)
                    {
                        oStr.Append(iDispIdx.ToString()).Append(", ");
                    }
                    // Removes the trailing separator after the last row number.
                    oStr.Length = oStr.Length - 2;
                    oStr.Append("\n\n");
                }
                if (cDisplayRows2.Count > 0)
                {
                    oStr.Append(string.Format(SR.TestB_EnergizedTapVoltageMax, DTAInstrument.MinimumHV_kV, dblTestLimit_10kV));
                    oStr.Append("  ");
                    foreach (int iDispIdx in cDisplayRows2)
                    {
                        oStr.Append(iDispIdx.ToString()).Append(", ");
                    }
                    oStr.Length = oStr.Length - 2;
                    oStr.Append("\n\n");
                }
                MessageBox.Show(oStr.ToString(),
                                CysaRo.LocalizedStrings.SR.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            //
            // Energized taps exceeding 2 kV must be adjusted to
            // limit the hot voltage to a reasonable value relative to
            // the nameplate kV.
            //
            // 1.  Prepare list of any energized taps that exceed 2 kV.
            //
            cDisplayRows2.Clear();
            // Second pass over the C2 to C4 rows only; a continue inside the switch moves on to
            // the next loop pass. Example on a 115 kV bushing: a C2 request of 3.000 kV passed the
            // first check (at most 5.0) but exceeds 2.0, so it is listed.
            for (int iCnt = 0; iCnt < cTestIdx.Count; iCnt++)
            {
                BushingTestItem oBushingTest = oM7BushingTest.BushingTestItems[cTestIdx[iCnt]];
                switch (oBushingTest.Insulation)
                {
                    case EBushingInsulation.C1:         // for C1 Test Row
                        {
                            continue;
                        }
                    case EBushingInsulation.C2:         // for C2 Test Rows
                    case EBushingInsulation.C3:         // for C3 Test Rows
                    case EBushingInsulation.C4:         // for C4 Test Row
                        {
                            double dblEnergizeTapHV_kV = double.MinValue;
                            try
                            {
                                // Rounds to three decimals through a string, so the comparison
                                // sees the value as the grid displays it; a parse failure marks
                                // the value as unset.
                                dblEnergizeTapHV_kV = double.Parse((oBushingTest.RequestedTestkV).ToString("0.000"));
                            }
                            catch (Exception)
                            {
                                dblEnergizeTapHV_kV = double.MinValue;
                            }
                            if ((dblEnergizeTapHV_kV > dblTestLimit_2kV) ||
                                (dblEnergizeTapHV_kV == double.MinValue))
                            {
                                // Energized tap voltage is missing or invalid.
                                cDisplayRows2.Add(this.LookupDisplayRow(cSelectedRow[iCnt]));
                            }
                            break;
                        }
                }
            }

            //
            // Ask the user if it is OK for the TestAssistant to adjust
            // the energized test voltage(s).
            //
            if (cDisplayRows2.Count > 0)
            {
                StringBuilder oStr = new StringBuilder();
                string sDispRows = string.Empty;
                foreach (int iDispIdx in cDisplayRows2)
                {
                    sDispRows = sDispRows + iDispIdx.ToString() + ", ";
                }
                sDispRows = sDispRows.Substring(0, sDispRows.Length - 2);
                oStr.Append(SR.TestBC1C2_Row(sDispRows));
                oStr.Append("\n\n");
                oStr.Append(string.Format(sMessage1));
                oStr.Append("\n\n" + "\u00a0" + "\u00a0" + "\u00a0");

                // Answering No stops the run; Yes lets it continue.
                if (MessageBox.Show(oStr.ToString(), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }

            //
            // The game is on since all validation passed.
            //
            return true;
        }

        /// <summary>
        /// Counterpart for CEXPSYS apparatus: requires a designation for the group, then checks
        /// each chosen test's requested kV with IsValid_HVkV and lists the failing display rows in
        /// one error message. There is no tap-limit prompt.
        /// </summary>
        private bool ValidTerminationsRow(M7BushingTestGroup oM7BushingTest, List<int> cTestIdx, List<int> cSelectedRow)
        {
            //
            // If a bushing designator and/or nameplate kV has not been
            // defined, do not allow a test run until it is entered.
            //
            // 1.  Bushing designator
            //
            string designation = m_oModel.FindBushingDesignation(oM7BushingTest.BushingId, m_oModel.CurrentDtaSession);
            if (designation.Length == 0)
            {
                MessageBox.Show(SR.TestBC1C2_SelectTerminationBeforeTesting,
                                CysaRo.LocalizedStrings.SR.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //
            // Validate all termination tests HV/X1V are entered.
            //
            List<int> cDisplayRows1 = new List<int>();
            for (int iCnt = 0; iCnt < cTestIdx.Count; iCnt++)
            {
                BushingTestItem oBushingTest = oM7BushingTest.BushingTestItems[cTestIdx[iCnt]];
                if ((oBushingTest.RequestedTestkV == double.MinValue) ||  
                    !IsValid_HVkV(oBushingTest.RequestedTestkV))
                {
                    //
                    // Termination test voltages missing or invalid
                    //
                    cDisplayRows1.Add(this.LookupDisplayRow(cSelectedRow[iCnt]));
                }
            }
            if (cDisplayRows1.Count > 0)
            {
                StringBuilder oStr = new StringBuilder();
                oStr.Append(string.Format(SR.TestBC1C2_MissingOrInvalidVoltageInRows, DTAInstrument.MinimumHV_kV, DTAInstrument.MaximumHV_kV));
                oStr.Append("\n\n" + "\u00a0" + "\u00a0" + "\u00a0");
                foreach (int iDispIdx in cDisplayRows1)
                {
                    oStr.Append(iDispIdx.ToString()).Append(", ");
                }
                oStr.Length = oStr.Length - 2;
                oStr.Append("\n\n");
                MessageBox.Show(oStr.ToString(),
                                CysaRo.LocalizedStrings.SR.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //
            // The game is on since all validation passed.
            //
            return true;
        }
        /// <summary>
        /// Reduces knowledge-base output to the filtered insulation. Under a filter, the expected
        /// LineIDs are base + n for n = 0, 1, 2 and so on, with base 0.0 to 0.3 for C1 to C4; each
        /// match raises the target by 1.0, so IDs must arrive in increasing order. Example under
        /// C2: 0.1 is kept and 1.1 is then sought, so a 2.1 seen before any 1.1 is dropped.
        /// </summary>
        private List<KbOutputInfo> FiltercInfos(List<KbOutputInfo> cInfos)
        {
            if (this.m_eTestFilter == EBushingInsulation.ALL)
            {
                return cInfos;
            }

            float fFilterLineId = 0.0f;
            switch (this.m_eTestFilter)
            {
                case EBushingInsulation.C1:
                    fFilterLineId = 0.0f;
                    break;
                case EBushingInsulation.C2:
                    fFilterLineId = 0.1f;
                    break;
                case EBushingInsulation.C3:
                    fFilterLineId = 0.2f;
                    break;
                case EBushingInsulation.C4:
                    fFilterLineId = 0.3f;
                    break;
            }

            List<KbOutputInfo> cNewInfos = new List<KbOutputInfo>();

            foreach (KbOutputInfo oOutputInfo in cInfos)
            {
                if (oOutputInfo.LineID == fFilterLineId)
                {
                    cNewInfos.Add(oOutputInfo);
                    fFilterLineId = fFilterLineId + 1.0f;
                }
            }
            return cNewInfos;
        }
        #region History Lookup Table

        private void KbBuildHistory()
        {
        }

        /// <summary>
        /// Collects bushing tests under a key made of the designation and the nameplate serial
        /// number, joined by a vertical bar.
        /// </summary>
        private class BushingHistoryDictionary : Dictionary<string, HistoryInfo>
        {
            /// <summary>
            /// Out-of-service bushings and bushings without a nameplate are ignored; the first test
            /// for a key creates its HistoryInfo, and every test for that key updates it.
            /// </summary>
            public void Add(DataModel oModel, DtaSession oSession, BushingTest oTest)
            {
                if (!oModel.IsBushingInService(oTest.BushingId, oSession))
                {
                    return;
                }
                
                BushingNameplate oNameplate = oModel.GetNameplateBushing(oTest.BushingId);
                string sKey = MakeKey(oModel, oSession, oTest, oNameplate);

                if (sKey != null)
                {
                    if (!this.ContainsKey(sKey))
                    {
                        this[sKey] = new HistoryInfo();
                    }
                    this[sKey].Update(oTest);
                }
            }
            public static string MakeKey(DataModel oModel,
                                         DtaSession oSession,
                                         BushingTest oTest,
                                         BushingNameplate oNameplate)
            {
                if (oNameplate == null)
                {
                    return null;
                }
                return oModel.FindBushingDesignation(oTest.BushingId, oSession) + "|" + oNameplate.SerialNumber;
            }
            /// <summary>
            /// Both queries return false for unknown keys instead of throwing.
            /// </summary>
            public bool HasInitial(string sKey)
            {
                return this.ContainsKey(sKey) && this[sKey].HasInit;
            }

            public bool HasPrevious(string sKey)
            {
                return this.ContainsKey(sKey) && this[sKey].HasPrev;
            }
        }
        #endregion History Lookup Table

        /// <summary>
        /// Explicit interface member that exposes the panel's top-level control to knowledge-base
        /// code.
        /// </summary>
        Control IKbSupport.TopLevelControl
        {
            get { return this.TopLevelControl; }
        }

        /// <summary>
        /// Starts from the base keys for Bushing and replaces the second key with the nameplate's
        /// help configuration for transformer, reactor and voltage regulator apparatus; other types
        /// set it to null. The parameter is not used.
        /// </summary>
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            string[] asKeys = base.QuickHelpKeys("Bushing");

            String sConfig = null;

            switch (this.m_oModel.ApparatusType)
            {
                case EApparatus.TF:
                case EApparatus.Reactor:
                case EApparatus.Reactor1Phase:
                case EApparatus.Reactor3Phase:
                    sConfig = ((TransformerNameplate)this.m_oModel.Nameplate).HelpConfigToString();
                    break;
                case EApparatus.VoltageRegulator:
                    sConfig = ((VoltageRegulatorNameplate)this.m_oModel.Nameplate).HelpConfigToString();
                    break;
                case EApparatus.CReactor:
                    sConfig = ((ReactorNameplate)this.m_oModel.Nameplate).HelpConfigToString();
                    break;
                default:
                    break;
            }

            asKeys[1] = sConfig;
            return asKeys;
        }
    } /* End Class a BushingTestPanel */
} /* End namespace */
