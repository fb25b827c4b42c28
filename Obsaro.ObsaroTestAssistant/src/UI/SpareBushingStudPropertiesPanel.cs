/*
 * Shows and edits the upper and lower stud dimensions of a spare bushing's nameplate in a single
 * grid, with a label, value and unit column for each side. On load, the grid's own header row and
 * column and the banner row are hidden, and the designer texts are replaced with localized
 * strings. The grid is laid out again on every panel layout. ResyncToModel fetches the
 * dispatcher's current model and binds each value cell by property name to the nameplate's bushing
 * dimensions. The panel implements the grid's cell-change listener and passes itself into each
 * binding; its CellChanged marks the model changed without looking at the edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Spare Bushing Nameplate Stud Properties
    /// </summary>
    public class SpareBushingStudPropertiesPanel : DtaLeafPanelBase,
        Obsaro.UI.Grid.ICellChangeListener
    {
        // Row constants
        protected const int RBANNER = 1;
        /// <summary>
        /// Rows 1 to 8 match the designer's RowCount of 8, so RUSEABLETHREADS is the last grid row.
        /// </summary>
        protected const int RHEADER1 = 2;
        protected const int RHEADER2 = 3;
        protected const int RTYPE = 4;
        protected const int RLENGTH = 5;
        protected const int RDIAMETER = 6;
        protected const int RTHREADSIZE = 7;
        protected const int RUSEABLETHREADS = 8;

        // Column constants
        protected const int CLABELS1 = 1;
        /// <summary>
        /// CLABELS2 and CLABELS4 are the unit columns 3 and 7.
        /// </summary>
        protected const int CLABELS2 = 3;
        /// <summary>
        /// Label column for the lower side, mirroring CLABELS1 for the upper side.
        /// </summary>
        protected const int CLABELS3 = 5;
        protected const int CLABELS4 = 7;
        /// <summary>
        /// Each side runs label, value, unit: upper in columns 1 to 3, lower in 5 to 7. Column 4 is
        /// a hidden 5-pixel spacer between them.
        /// </summary>
        protected const int CUPPER = 2;
        protected const int CLOWER = 6;

        //Member Variables
        private IContainer components;
        /// <summary>
        /// Created and styled in InitializeComponent with ColCount 7 and RowCount 8, so every row
        /// and column constant above addresses a real cell.
        /// </summary>
        private Obsaro.UI.Grid.BoundGrid grid1;

        public SpareBushingStudPropertiesPanel()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Docking fills the parent, so the 889 by 272 size set by InitializeComponent only
            // applies until the panel is docked.
            Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();
            ExpandTableBanners(new Obsaro.UI.Grid.StyledGrid[] { grid1 });
            // Calling the base last means Load subscribers see a grid that is already configured
            // and localized.
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The grid is laid out after the base layout so it uses the panel's updated size.
            DoNewLayoutSingleSimpleGrid(grid1);
        }

        protected override void ResyncToModel()
        {
            // The model is fetched again before binding because ResyncGridToModel reads
            // m_oModel.Nameplate, which must be the current one.
            m_oModel = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// The grid1 parameter hides the field of the same name, so the bindings apply to whichever
        /// grid the caller passes.
        /// </summary>
        protected override void ResyncGridToModel(Obsaro.UI.Grid.BoundGrid grid1, bool bPreserveColumnWidths)
        {
            Obsaro.SFRA6DataModel.DtaSession oSession = m_oModel.CurrentDtaSession;
            // The cast throws InvalidCastException if the current nameplate is not a
            // SpareBushingNameplate.
            Obsaro.SFRA6DataModel.SpareBushingDimensions bd =
                ((Obsaro.SFRA6DataModel.SpareBushingNameplate)m_oModel.Nameplate).BushingDimensions;
            // Type is bound as free text. The other cells are decimals shown with "0.00", so 12.5
            // displays as 12.50.
            grid1.SetTextBinding(RTYPE, CUPPER, this, null, bd, "UpperType", false);
            // Each cell is the crossing of a row constant and a side column; for example (RLENGTH,
            // CUPPER) is cell (5,2), which is bound to UpperLength. Each binding names its
            // property of bd as a string and receives this panel.
            grid1.SetTextBinding(RTYPE, CLOWER, this, null, bd, "LowerType", false);
            grid1.SetDecimalBinding(RLENGTH, CUPPER, this, null, bd, "UpperLength", "0.00");
            grid1.SetDecimalBinding(RDIAMETER, CUPPER, this, null, bd, "UpperDiameter", "0.00");
            grid1.SetDecimalBinding(RTHREADSIZE, CUPPER, this, null, bd, "UpperThreadSize", "0.00");
            grid1.SetDecimalBinding(RUSEABLETHREADS, CUPPER, this, null, bd, "UpperUseThread", "0.00");
            grid1.SetDecimalBinding(RLENGTH, CLOWER, this, null, bd, "LowerLength", "0.00");
            grid1.SetDecimalBinding(RDIAMETER, CLOWER, this, null, bd, "LowerDiameter", "0.00");
            grid1.SetDecimalBinding(RTHREADSIZE, CLOWER, this, null, bd, "LowerThreadSize", "0.00");
            grid1.SetDecimalBinding(RUSEABLETHREADS, CLOWER, this, null, bd, "LowerUseThread", "0.00");
        }

        /// <summary>
        /// Receives the source grid, the cell position, the bound object and member, and the old
        /// and new values; only the fact of a change is forwarded to the base class.
        /// </summary>
        public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid,
            int ixRow, int ixColumn, object oDataSource,
            string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Every edit is reported the same way, whatever the cell or value; none of the
            // arguments are inspected.
            NotifyModelChanged(false);
        }

        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket the hide and layout settings, so the grid repaints
            // once rather than after each change.
            grid1.BeginUpdate();
            // Row 0 and column 0 are the grid's own header row and column, so hiding them leaves
            // only the rows and columns the constants define.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // The banner row stays hidden, so the header rows are the only title the table shows.
            grid1.HideRows[RBANNER] = true;
            grid1.UseNewLayoutApproach = true;
            grid1.EndUpdate();
        }

        private void InitializeGridLiterals()
        {
            // These replace the "$"-prefixed designer texts with localized strings each time the
            // panel loads.
            grid1[RHEADER1, CLABELS1].Text = LocalizedStrings.SR.App_SBStudProp_Studs;
            // The Upper and Lower headings go in columns 1 and 5 of row 3; the designer's covered
            // ranges (3,1)-(3,3) and (3,5)-(3,7) stretch each heading across its own side.
            grid1[RHEADER2, CLABELS1].Text = LocalizedStrings.SR.App_SBStudProp_Upper;
            grid1[RHEADER2, CLABELS3].Text = LocalizedStrings.SR.App_SBStudProp_Lower;
            grid1[RTYPE, CLABELS1].Text = LocalizedStrings.SR.App_SBStudProp_Type;
            grid1[RLENGTH, CLABELS1].Text = LocalizedStrings.SR.App_SBStudProp_Length;
            grid1[RDIAMETER, CLABELS1].Text = LocalizedStrings.SR.App_SBStudProp_Diameter;
            grid1[RTHREADSIZE, CLABELS1].Text = LocalizedStrings.SR.App_SBStudProp_ThreadSize;
            grid1[RUSEABLETHREADS, CLABELS1].Text = LocalizedStrings.SR.App_SBStudProp_UseableThreads;
            //Lower
            grid1[RTYPE, CLABELS3].Text = LocalizedStrings.SR.App_SBStudProp_Type;
            grid1[RLENGTH, CLABELS3].Text = LocalizedStrings.SR.App_SBStudProp_Length;
            grid1[RDIAMETER, CLABELS3].Text = LocalizedStrings.SR.App_SBStudProp_Diameter;
            grid1[RTHREADSIZE, CLABELS3].Text = LocalizedStrings.SR.App_SBStudProp_ThreadSize;
            grid1[RUSEABLETHREADS, CLABELS3].Text = LocalizedStrings.SR.App_SBStudProp_UseableThreads;
            //Units
            grid1[RTYPE, CLABELS2].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            grid1[RLENGTH, CLABELS2].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            grid1[RDIAMETER, CLABELS2].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            grid1[RTHREADSIZE, CLABELS2].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            grid1[RUSEABLETHREADS, CLABELS2].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            //Lower Units
            grid1[RTYPE, CLABELS4].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            grid1[RLENGTH, CLABELS4].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            grid1[RDIAMETER, CLABELS4].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            grid1[RTHREADSIZE, CLABELS4].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
            grid1[RUSEABLETHREADS, CLABELS4].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            // The base Dispose runs whether or not disposing is true, so the base class always
            // gets to release its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SingleClick;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ClearCurrentCellSelection;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 174)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 3, 7)});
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
            this.grid1.Location = new System.Drawing.Point(5, 5);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Spare Bushing Dimensions";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle3.StyleInfo.Text = "";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle4.StyleInfo.Text = "$Studs";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7);
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle8.StyleInfo.Text = "$Upper";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 5, 2);
            gridRangeStyle9.StyleInfo.CellType = "TextBox";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle10.StyleInfo.Text = "$Lower";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle11.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle12.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle12.StyleInfo.CellType = "TextBox";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Type";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle14.StyleInfo.CellType = "TextBox";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Type";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 5, 6);
            gridRangeStyle16.StyleInfo.CellType = "TextBox";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle17.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Length";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 8, 3);
            gridRangeStyle18.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle18.StyleInfo.Text = "$mm";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle19.StyleInfo.Text = "$Length";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 6, 7);
            gridRangeStyle20.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle20.StyleInfo.Text = "$mm";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Diameter";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Diameter";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Thread Size";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle24.StyleInfo.CellType = "TextBox";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Thread Size";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 6);
            gridRangeStyle26.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle26.StyleInfo.CellType = "TextBox";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 7);
            gridRangeStyle27.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle27.StyleInfo.CellType = "TextBox";
            gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle27.StyleInfo.Text = "$mm";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Useable Threads";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle29.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.Text = "$Useable Threads";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7);
            gridRangeStyle31.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle31.StyleInfo.Text = "$mm";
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
            gridRangeStyle31});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelected | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AutoFit;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 8;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 23)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
            this.grid1.Size = new System.Drawing.Size(832, 262);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // SpareBushingStudPropertiesPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SpareBushingStudPropertiesPanel";
            this.Size = new System.Drawing.Size(889, 272);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
