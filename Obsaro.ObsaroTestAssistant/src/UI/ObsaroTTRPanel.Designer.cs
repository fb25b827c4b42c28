using System.Drawing;

using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class ObsaroTTRPanel: DtaInnerTestRunPanelBase,ICellChangeListener, Obsaro.SFRA6DataModel.kb.IKbSupport
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid1 = new BoundGrid();
            this.boundGrid1 = new BoundGrid();
            this.trueCapGrid = new BoundGrid();
            this.oCtrlLinkBar = new Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl();
            this.linkBarControl1 = new Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl();
            this.gridNameplateDetails = new BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trueCapGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNameplateDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
            this.grid1.ColCount = 36;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(28, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(29, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(30, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(31, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(32, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(33, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(34, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(35, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(36, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(37, 100)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 31, 6, 32),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 18, 1, 27),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 25, 5, 27),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 29, 5, 32),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 34, 5, 35),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 5, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 22, 5, 24),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 5, 16)});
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
            this.grid1.Location = new System.Drawing.Point(0, 201);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                HorizontalAlignment=Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(17), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(28), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(33), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(36), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Setup"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 1, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 1, 13), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 16), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 18), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Results"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 19, 1, 20), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 22, 1, 27), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 29), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Ratings"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 34), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Notes"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 35, 5, 35), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 4, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 4, 4), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2", Font={Facename="Tahoma",Size=8.25F}, Interior=new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))), TextColor=System.Drawing.SystemColors.WindowFrame})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2", Font={Facename="Tahoma",Size=8.25F}, Interior=new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))), TextColor=System.Drawing.SystemColors.WindowText})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 4, 13), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2", Font={Facename="Tahoma",Size=8.25F}, Interior=new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))), TextColor=System.Drawing.SystemColors.WindowText})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 5, 27), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                CellType="Control"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 30, 2, 32), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="columnheader4"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 34, 5, 35), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 36), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="", Text=""})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 4, 13), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 4, 16), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 5, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 9, 5, 13), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 16), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="#"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Label High"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 4), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$HV", TextColor = System.Drawing.SystemColors.WindowText, })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$DETC", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Label Low", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$OLTC", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$HV [kV]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 9), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$HV\\n[kA]",
                TextColor = System.Drawing.SystemColors.WindowText, })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 10), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$LV"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 11), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$LV [kV]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 12), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$LV\\n[kA]",
                TextColor = System.Drawing.SystemColors.WindowText, })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 13), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Ratio [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 14), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Min Limit [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 15), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Max Limit [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 16), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Test V [kV]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 17), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 18), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Ratio [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 19), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Δ [%]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 20), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$∠[°]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 21), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Polarity", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 22), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Ratio [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 23), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Δ [%]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 24), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$∠[°]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 25), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Ratio [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 26), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Δ [%]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 27), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$∠[°]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 28), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 29), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Ask FRAnK (tm)", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 30), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 31), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Manual", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 32), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 33), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 34), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4", CellAppearance=Syncfusion.Windows.Forms.Grid.GridCellAppearance.Standard})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 35), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 36), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible", HorizontalAlignment=Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center, Text=""}))});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SmartSize;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 6;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 29),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 48)});
            this.grid1.Size = new System.Drawing.Size(1610, 252);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 31;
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
            // boundGrid1
            // 
            this.boundGrid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.boundGrid1.BanneredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 5, 4)});
            this.boundGrid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
            this.boundGrid1.ColCount = 27;
            this.boundGrid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 90),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 87),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(28, 100)});
            this.boundGrid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 22, 6, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 1, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 13, 5, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 5, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 20, 5, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 5, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 5, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 4, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 5, 5, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 5, 4)});
            this.boundGrid1.DefaultColWidth = 100;
            this.boundGrid1.DefaultRowHeight = 23;
            this.boundGrid1.ForceGridToExactSize = false;
            this.boundGrid1.ForceVerticalFitToParent = false;
            this.boundGrid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.boundGrid1.HighlightFrozenLine = false;
            this.boundGrid1.HMargin = 10;
            this.boundGrid1.HorizontalThumbTrack = true;
            this.boundGrid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.boundGrid1.HScrollPixel = true;
            this.boundGrid1.Location = new System.Drawing.Point(0, 4);
            this.boundGrid1.Margin = new System.Windows.Forms.Padding(4);
            this.boundGrid1.MaxRows = -1;
            this.boundGrid1.Name = "boundGrid1";
            this.boundGrid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.boundGrid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                HorizontalAlignment=Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(19), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(24), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(27), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Setup"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Results"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 1, 18), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 20), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Ratings"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 25), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Notes"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 26, 5, 26), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 4, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 2, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2", Font={Facename="Tahoma",Size=8.25F}, Interior=new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))), TextColor=System.Drawing.SystemColors.WindowText})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 4, 7), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2", Font={Facename="Tahoma",Size=8.25F}, Interior=new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))), TextColor=System.Drawing.SystemColors.WindowText})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 5, 18), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                CellType="Control"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 21, 2, 23), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="columnheader4"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 25, 5, 26), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 27), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="", Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 5, 4), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="Nominal"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 6, 5, 7), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="#"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$OLTC", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 4), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$DETC", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$HV [kV]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$LV [kV]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Ratio [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Test V [kV]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 9), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 10), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Ratio [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 11), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Δ [%]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 12), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$∠[°]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 13), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Ratio [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 14), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Δ [%]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 15), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$∠[°]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 16), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Ratio [:]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 17), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Δ [%]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 18), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$∠[°]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 19), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 20), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Ask FRAnK (tm)", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 21), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 22), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4",
                Text="$Manual", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 23, 6, 24), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 25), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4", CellAppearance=Syncfusion.Windows.Forms.Grid.GridCellAppearance.Standard})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 26), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 27), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible", HorizontalAlignment=Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center, Text=""}))});
            this.boundGrid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SmartSize;
            this.boundGrid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.boundGrid1.RowCount = 6;
            this.boundGrid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 29),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 48)});
            this.boundGrid1.Size = new System.Drawing.Size(1382, 449);
            this.boundGrid1.SizingParent = this;
            this.boundGrid1.SmartSizeBox = false;
            this.boundGrid1.ThemesEnabled = true;
            this.boundGrid1.UseNewLayoutApproach = false;
            this.boundGrid1.UseRightToLeftCompatibleTextBox = true;
            this.boundGrid1.VerticalThumbTrack = true;
            this.boundGrid1.VMargin = 10;
            this.boundGrid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.boundGrid1.VScrollPixel = true;
            this.boundGrid1.WatermarkString = null;
            this.boundGrid1.WrapByColumns = false;
            // 
            // trueCapGrid
            // 
            this.trueCapGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.trueCapGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
            this.trueCapGrid.ColCount = 8;
            this.trueCapGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 138),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 138),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 138)});
            this.trueCapGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 2, 8)});
            this.trueCapGrid.DefaultColWidth = 100;
            this.trueCapGrid.DefaultRowHeight = 23;
            this.trueCapGrid.ForceGridToExactSize = false;
            this.trueCapGrid.ForceVerticalFitToParent = false;
            this.trueCapGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.trueCapGrid.HighlightFrozenLine = false;
            this.trueCapGrid.HMargin = 10;
            this.trueCapGrid.HorizontalThumbTrack = true;
            this.trueCapGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.trueCapGrid.HScrollPixel = true;
            this.trueCapGrid.Location = new System.Drawing.Point(0, 38);
            this.trueCapGrid.Margin = new System.Windows.Forms.Padding(4);
            this.trueCapGrid.MaxRows = -1;
            this.trueCapGrid.Name = "trueCapGrid";
            this.trueCapGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.trueCapGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                HorizontalAlignment=Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(6), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Setup"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 2, 4), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4", Font={Facename="Tahoma",Size=8.25F}, Interior=new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))), TextColor=System.Drawing.SystemColors.WindowText})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible",
                Text="", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2",
                Text="$Results"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 2, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4", Borders={Bottom=new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)}, Font={Size=8.25F}, VerticalAlignment=Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                Borders={Bottom=new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid), Left=new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid), Right=new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid), Top=new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)}, CellType="Static", Interior=new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue)})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4", Font={Facename="Tahoma",Size=8.25F}, Interior=new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))), TextColor=System.Drawing.SystemColors.WindowText})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4", Borders={Bottom=new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)}, Font={Size=8.25F}, VerticalAlignment=Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible", Borders={Bottom=new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)}, Font={Size=8.25F}, VerticalAlignment=Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader4", Borders={Bottom=new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid)}, Font={Size=8.25F}, VerticalAlignment=Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader2"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="#"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Hook"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Cap\\nNut", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Test V [V]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="Invisible"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$Loss [W]", })),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="ColumnHeader3",
                Text="$True Capacitance [pF]", }))});
            this.trueCapGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SmartSize;
            this.trueCapGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trueCapGrid.RowCount = 3;
            this.trueCapGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 29),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 48)});
            this.trueCapGrid.Size = new System.Drawing.Size(809, 155);
            this.trueCapGrid.SizingParent = this;
            this.trueCapGrid.SmartSizeBox = false;
            this.trueCapGrid.TabIndex = 32;
            this.trueCapGrid.ThemesEnabled = true;
            this.trueCapGrid.UseNewLayoutApproach = false;
            this.trueCapGrid.UseRightToLeftCompatibleTextBox = true;
            this.trueCapGrid.VerticalThumbTrack = true;
            this.trueCapGrid.VMargin = 10;
            this.trueCapGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.trueCapGrid.VScrollPixel = true;
            this.trueCapGrid.WatermarkString = null;
            this.trueCapGrid.WrapByColumns = false;
            // 
            // oCtrlLinkBar
            // 
            this.oCtrlLinkBar.AutoSize = true;
            this.oCtrlLinkBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.oCtrlLinkBar.BackColor = System.Drawing.Color.Transparent;
            this.oCtrlLinkBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.oCtrlLinkBar.Location = new System.Drawing.Point(0, 0);
            this.oCtrlLinkBar.Name = "oCtrlLinkBar";
            this.oCtrlLinkBar.Size = new System.Drawing.Size(181, 25);
            this.oCtrlLinkBar.TabIndex = 33;
            // 
            // linkBarControl1
            // 
            this.linkBarControl1.AutoSize = true;
            this.linkBarControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.linkBarControl1.BackColor = System.Drawing.Color.Transparent;
            this.linkBarControl1.Location = new System.Drawing.Point(0, 0);
            this.linkBarControl1.Name = "linkBarControl1";
            this.linkBarControl1.Size = new System.Drawing.Size(726, 59);
            this.linkBarControl1.TabIndex = 33;
            // 
            // gridNameplateDetails
            // 
            this.gridNameplateDetails.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridNameplateDetails.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
            this.gridNameplateDetails.ColCount = 3;
            this.gridNameplateDetails.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 132),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 55)});
            this.gridNameplateDetails.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 3)});
            this.gridNameplateDetails.DefaultColWidth = 100;
            this.gridNameplateDetails.DefaultRowHeight = 23;
            this.gridNameplateDetails.ForceGridToExactSize = false;
            this.gridNameplateDetails.ForceVerticalFitToParent = false;
            this.gridNameplateDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridNameplateDetails.HighlightFrozenLine = false;
            this.gridNameplateDetails.HMargin = 10;
            this.gridNameplateDetails.HorizontalThumbTrack = true;
            this.gridNameplateDetails.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridNameplateDetails.HScrollPixel = true;
            this.gridNameplateDetails.Location = new System.Drawing.Point(894, 38);
            this.gridNameplateDetails.Margin = new System.Windows.Forms.Padding(4);
            this.gridNameplateDetails.MaxRows = -1;
            this.gridNameplateDetails.Name = "gridNameplateDetails";
            this.gridNameplateDetails.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridNameplateDetails.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                BaseStyle="RowHeader2",
                Text="$Ratio Accuracy"})),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2), new Syncfusion.Windows.Forms.Grid.GridBaseStyle(new Syncfusion.Windows.Forms.Grid.GridStyleInfo() {
                CellType="ComboBox"}))});
            this.gridNameplateDetails.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SmartSize;
            this.gridNameplateDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridNameplateDetails.RowCount = 1;
            this.gridNameplateDetails.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridNameplateDetails.Size = new System.Drawing.Size(307, 48);
            this.gridNameplateDetails.SizingParent = this;
            this.gridNameplateDetails.SmartSizeBox = false;
            this.gridNameplateDetails.TabIndex = 59;
            this.gridNameplateDetails.ThemesEnabled = true;
            this.gridNameplateDetails.UseNewLayoutApproach = false;
            this.gridNameplateDetails.UseRightToLeftCompatibleTextBox = true;
            this.gridNameplateDetails.VerticalThumbTrack = true;
            this.gridNameplateDetails.VMargin = 10;
            this.gridNameplateDetails.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridNameplateDetails.VScrollPixel = true;
            this.gridNameplateDetails.WatermarkString = null;
            this.gridNameplateDetails.WrapByColumns = false;
            // 
            // ObsaroTTRPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridNameplateDetails);
            this.Controls.Add(this.oCtrlLinkBar);
            this.Controls.Add(this.trueCapGrid);
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ObsaroTTRPanel";
            this.Size = new System.Drawing.Size(1671, 661);
            this.Controls.SetChildIndex(this.grid1, 0);
            this.Controls.SetChildIndex(this.trueCapGrid, 0);
            this.Controls.SetChildIndex(this.oCtrlLinkBar, 0);
            this.Controls.SetChildIndex(this.gridNameplateDetails, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boundGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trueCapGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridNameplateDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
