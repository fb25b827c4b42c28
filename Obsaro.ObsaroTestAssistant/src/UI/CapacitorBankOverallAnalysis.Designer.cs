namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class CapacitorBankOverallAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.balancingCurrentsGrid = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.balancingCurrentsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
            this.grid1.ColCount = 20;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 89),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 22)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 14, 2, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 19, 1, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 1, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 1, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 2, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 14, 1, 17)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(29, 80);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(6);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(13);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(17, 18);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Capacitor Identification";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Phase A";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Phase B";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Phase C";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 14);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Ratings";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 19);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Notes";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle12.StyleInfo.Text = "$#";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Section";
            gridRangeStyle13.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Group";
            gridRangeStyle14.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Capacitor";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "$Capacitance (uF)";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$%ΔC";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$Capacitance (uF)";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "$%ΔC";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$Capacitance (uF)";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$%ΔC";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Expert System";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Tester";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle25.StyleInfo.Text = "1";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 12, 4);
            gridRangeStyle26.StyleInfo.Text = "";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle27.StyleInfo.Text = "2";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle28.StyleInfo.Text = "3";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle29.StyleInfo.Text = "4";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle30.StyleInfo.Text = "5";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle31.StyleInfo.Text = "6";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle32.StyleInfo.Text = "7";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle33.StyleInfo.Text = "8";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle34.StyleInfo.Text = "9";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle35.StyleInfo.Text = "10";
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
            gridRangeStyle35});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 12;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 44)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(998, 280);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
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
            // balancingCurrentsGrid
            // 
            this.balancingCurrentsGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
            this.balancingCurrentsGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
            this.balancingCurrentsGrid.ColCount = 5;
            this.balancingCurrentsGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.balancingCurrentsGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 5)});
            this.balancingCurrentsGrid.DefaultColWidth = 100;
            this.balancingCurrentsGrid.DefaultRowHeight = 23;
            this.balancingCurrentsGrid.DropDownRowCount = -1;
            this.balancingCurrentsGrid.ForceGridToExactSize = false;
            this.balancingCurrentsGrid.ForceVerticalFitToParent = false;
            this.balancingCurrentsGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.balancingCurrentsGrid.HighlightFrozenLine = false;
            this.balancingCurrentsGrid.HMargin = 10;
            this.balancingCurrentsGrid.HorizontalThumbTrack = true;
            this.balancingCurrentsGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.balancingCurrentsGrid.HScrollPixel = true;
            this.balancingCurrentsGrid.Location = new System.Drawing.Point(58, 391);
            this.balancingCurrentsGrid.Margin = new System.Windows.Forms.Padding(2);
            this.balancingCurrentsGrid.MaxRows = -1;
            this.balancingCurrentsGrid.Name = "balancingCurrentsGrid";
            this.balancingCurrentsGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.balancingCurrentsGrid.Properties.MarkColHeader = false;
            this.balancingCurrentsGrid.Properties.MarkRowHeader = false;
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle36.StyleInfo.Text = "$Balancing Currents (A)";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.StyleInfo.Text = "$Phase A";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle38.StyleInfo.Text = "$Phase B";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle39.StyleInfo.Text = "$Phase C";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle40.StyleInfo.Text = "$ΔI";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle41.StyleInfo.Text = "$%ΔI";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 5);
            gridRangeStyle42.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.StyleInfo.Text = "*";
            this.balancingCurrentsGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42});
            this.balancingCurrentsGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside;
            this.balancingCurrentsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.balancingCurrentsGrid.RowCount = 3;
            this.balancingCurrentsGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.balancingCurrentsGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.balancingCurrentsGrid.Size = new System.Drawing.Size(700, 78);
            this.balancingCurrentsGrid.SizingParent = this;
            this.balancingCurrentsGrid.SmartSizeBox = false;
            this.balancingCurrentsGrid.TabIndex = 2;
            this.balancingCurrentsGrid.ThemesEnabled = true;
            this.balancingCurrentsGrid.UseNewLayoutApproach = false;
            this.balancingCurrentsGrid.UseRightToLeftCompatibleTextBox = true;
            this.balancingCurrentsGrid.VerticalThumbTrack = true;
            this.balancingCurrentsGrid.VMargin = 10;
            this.balancingCurrentsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.balancingCurrentsGrid.VScrollPixel = true;
            this.balancingCurrentsGrid.WatermarkString = null;
            this.balancingCurrentsGrid.WrapByColumns = false;
            // 
            // CapacitorBankOverallAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.balancingCurrentsGrid);
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CapacitorBankOverallAnalysis";
            this.Size = new System.Drawing.Size(1106, 514);
            this.Controls.SetChildIndex(this.grid1, 0);
            this.Controls.SetChildIndex(this.balancingCurrentsGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.balancingCurrentsGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obsaro.UI.Grid.BoundGrid grid1;
        private Obsaro.UI.Grid.BoundGrid balancingCurrentsGrid;
    }
}
