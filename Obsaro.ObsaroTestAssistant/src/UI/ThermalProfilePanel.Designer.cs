using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class ThermalProfilePanel
    {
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
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.thermalGrid = new Obsaro.UI.Grid.BoundGrid();
            this.progressGrid = new Obsaro.UI.Grid.BoundGrid();
            this.btnStopTest = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.thermalGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // thermalGrid
            // 
            this.thermalGrid.ActivateCurrentCellBehavior = GridCellActivateAction.ActivateOnKeystrokes;
            this.thermalGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ClearExistingCellValue;
            this.thermalGrid.ColCount = 2;
            this.thermalGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 274),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103)});
            this.thermalGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2)});
            this.thermalGrid.DefaultColWidth = 100;
            this.thermalGrid.DefaultRowHeight = 23;
            this.thermalGrid.DropDownRowCount = -1;
            this.thermalGrid.ForceGridToExactSize = false;
            this.thermalGrid.ForceVerticalFitToParent = false;
            this.thermalGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.thermalGrid.HighlightFrozenLine = false;
            this.thermalGrid.HMargin = 10;
            this.thermalGrid.HorizontalThumbTrack = true;
            this.thermalGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.thermalGrid.HScrollPixel = true;
            this.thermalGrid.Location = new System.Drawing.Point(136, 3);
            this.thermalGrid.MaxRows = -1;
            this.thermalGrid.Name = "thermalGrid";
            this.thermalGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.thermalGrid.Properties.MarkColHeader = false;
            this.thermalGrid.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle1.StyleInfo.Text = "$Environmental Information";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle3.StyleInfo.Text = "$Remote Sensor Status";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 4, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle5.StyleInfo.Text = "$External Temperature";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "$External Relative Humidity";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle8.StyleInfo.Text = "$M4100 Internal Temperatures";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Cardcage Temperature";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 11, 2);
            gridRangeStyle10.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Transformer Temperature";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle12.StyleInfo.Text = "$Amplifier Temperature";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Main Reference Temperature";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle14.StyleInfo.Text = "$Calibration Reference Temperature";
            this.thermalGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle14});
            this.thermalGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowMultiRangeResizing | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SizeInPoints | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.CellResizing;
            this.thermalGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.thermalGrid.RowCount = 11;
            this.thermalGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 35)});
            this.thermalGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAlways;
            this.thermalGrid.Size = new System.Drawing.Size(416, 313);
            this.thermalGrid.SizingParent = this;
            this.thermalGrid.SmartSizeBox = false;
            this.thermalGrid.TabIndex = 1;
            this.thermalGrid.ThemesEnabled = true;
            this.thermalGrid.UseNewLayoutApproach = false;
            this.thermalGrid.UseRightToLeftCompatibleTextBox = true;
            this.thermalGrid.VerticalThumbTrack = true;
            this.thermalGrid.VMargin = 10;
            this.thermalGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.thermalGrid.VScrollPixel = true;
            this.thermalGrid.WatermarkString = null;
            this.thermalGrid.WrapByColumns = false;
            // 
            // progressGrid
            // 
            this.progressGrid.ActivateCurrentCellBehavior = GridCellActivateAction.ActivateOnKeystrokes;
            this.progressGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ClearExistingCellValue;
            this.progressGrid.ColCount = 1;
            this.progressGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 861)});
            this.progressGrid.DefaultColWidth = 100;
            this.progressGrid.DefaultRowHeight = 23;
            this.progressGrid.DropDownRowCount = -1;
            this.progressGrid.ForceGridToExactSize = false;
            this.progressGrid.ForceVerticalFitToParent = false;
            this.progressGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressGrid.HighlightFrozenLine = false;
            this.progressGrid.HMargin = 10;
            this.progressGrid.HorizontalThumbTrack = true;
            this.progressGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.progressGrid.HScrollPixel = true;
            this.progressGrid.Location = new System.Drawing.Point(47, 403);
            this.progressGrid.MaxRows = -1;
            this.progressGrid.Name = "progressGrid";
            this.progressGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.progressGrid.Properties.MarkColHeader = false;
            this.progressGrid.Properties.MarkRowHeader = false;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle15.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle15.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle15.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle15.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle16.StyleInfo.Font.Bold = true;
            gridRangeStyle16.StyleInfo.Font.Size = 10F;
            gridRangeStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
            gridRangeStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle16.StyleInfo.Text = "$Test Status";
            gridRangeStyle16.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
            this.progressGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle15,
            gridRangeStyle16});
            this.progressGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowMultiRangeResizing | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SizeInPoints | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.CellResizing;
            this.progressGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.progressGrid.RowCount = 1;
            this.progressGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.progressGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAlways;
            this.progressGrid.Size = new System.Drawing.Size(898, 46);
            this.progressGrid.SizingParent = this;
            this.progressGrid.SmartSizeBox = false;
            this.progressGrid.TabIndex = 2;
            this.progressGrid.ThemesEnabled = true;
            this.progressGrid.UseNewLayoutApproach = false;
            this.progressGrid.UseRightToLeftCompatibleTextBox = true;
            this.progressGrid.VerticalThumbTrack = true;
            this.progressGrid.VMargin = 10;
            this.progressGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.progressGrid.VScrollPixel = true;
            this.progressGrid.WatermarkString = null;
            this.progressGrid.WrapByColumns = false;
            // 
            // btnStopTest
            // 
            this.btnStopTest.AutoSize = true;
            this.btnStopTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnStopTest.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnStopTest.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnStopTest.Location = new System.Drawing.Point(585, 278);
            this.btnStopTest.Name = "btnStopTest";
            this.btnStopTest.Size = new System.Drawing.Size(135, 29);
            this.btnStopTest.TabIndex = 3;
            this.btnStopTest.Text = "$Stop Test";
            this.btnStopTest.UseVisualStyleBackColor = false;
            this.btnStopTest.Click += new System.EventHandler(this.btnStopTest_Click);
            // 
            // ThermalProfilePanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.btnStopTest);
            this.Controls.Add(this.progressGrid);
            this.Controls.Add(this.thermalGrid);
            this.Name = "ThermalProfilePanel";
            this.Size = new System.Drawing.Size(1026, 521);
            this.Controls.SetChildIndex(this.thermalGrid, 0);
            this.Controls.SetChildIndex(this.progressGrid, 0);
            this.Controls.SetChildIndex(this.btnStopTest, 0);
            ((System.ComponentModel.ISupportInitialize)(this.thermalGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private Obsaro.UI.Grid.BoundGrid thermalGrid;
        private Obsaro.UI.Grid.BoundGrid progressGrid;
        private System.Windows.Forms.Button btnStopTest;
    }
}
