namespace Obsaro.ObsaroTestAssistant.UI
{
	partial class DGAPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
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
            this.gridDGA = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridDGA)).BeginInit();
            this.SuspendLayout();
            // 
            // gridDGA
            // 
            this.gridDGA.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ActivateAndSelect;
            this.gridDGA.AllowDrop = true;
            this.gridDGA.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.BeginEditCurrentCellOnNextClick;
            this.gridDGA.ColCount = 16;
            this.gridDGA.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 18),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 117),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 44),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 46),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 39),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 84),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 21)});
            this.gridDGA.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 2, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 5, 2, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 2, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 2, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 2, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 2, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 2, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 2, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 13, 2, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 14, 2, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 15, 2, 15)});
            this.gridDGA.DefaultColWidth = 100;
            this.gridDGA.DefaultRowHeight = 23;
            this.gridDGA.DropDownRowCount = -1;
            this.gridDGA.ForceGridToExactSize = false;
            this.gridDGA.ForceVerticalFitToParent = false;
            this.gridDGA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridDGA.GridLineColor = System.Drawing.SystemColors.GrayText;
            this.gridDGA.HighlightFrozenLine = false;
            this.gridDGA.HMargin = 10;
            this.gridDGA.HorizontalThumbTrack = true;
            this.gridDGA.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.gridDGA.HScrollPixel = true;
            this.gridDGA.Location = new System.Drawing.Point(0, 23);
            this.gridDGA.Margin = new System.Windows.Forms.Padding(4);
            this.gridDGA.MaxRows = -1;
            this.gridDGA.Name = "gridDGA";
            this.gridDGA.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 2, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.Text = "$Sample Location";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Top Oil Temp";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "H2";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "O2";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "N2";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "CH4";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "CO";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "C2H6";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "CO2";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "C2H4";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Text = "C2H2";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 13);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Total Gas";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 14);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.Text = "$Combined Gas";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 15);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Estimated TSG % of Gas";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 16, 2, 16);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle17.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle17.StyleInfo.Text = "";
            this.gridDGA.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle17});
            this.gridDGA.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExcludeFrozen | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExcludeFooter)));
            this.gridDGA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridDGA.RowCount = 3;
            this.gridDGA.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 12),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 22)});
            this.gridDGA.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeDisplayText;
            this.gridDGA.Size = new System.Drawing.Size(884, 115);
            this.gridDGA.SizingParent = this;
            this.gridDGA.SmartSizeBox = false;
            this.gridDGA.TabIndex = 11;
            this.gridDGA.ThemesEnabled = true;
            this.gridDGA.UseNewLayoutApproach = false;
            this.gridDGA.UseRightToLeftCompatibleTextBox = true;
            this.gridDGA.VerticalThumbTrack = true;
            this.gridDGA.VMargin = 10;
            this.gridDGA.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.gridDGA.VScrollPixel = true;
            this.gridDGA.WatermarkString = null;
            this.gridDGA.WrapByColumns = false;
            // 
            // DGAPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridDGA);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DGAPanel";
            this.Size = new System.Drawing.Size(975, 244);
            this.Controls.SetChildIndex(this.gridDGA, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridDGA)).EndInit();
            this.ResumeLayout(false);

		}

        #endregion

        private Obsaro.UI.Grid.BoundGrid gridDGA;
        







    }
}
