namespace Obsaro.ObsaroTestAssistant.UI
{
	partial class RMTipUpPlotPanel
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
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Obsaro.ObsaroTestAssistant.UI.RMTipUpPlotPanel));
			this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
			this.pnlNorth = new System.Windows.Forms.Panel();
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			this.dateBrowser = new Obsaro.ObsaroTestAssistant.UI.DateBrowser2();
			this.ctrlTipUpPlot = new Obsaro.ObsaroTestAssistant.UI.TipUpPlotControl();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
			this.pnlNorth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// borderLayout1
			// 
			this.borderLayout1.ContainerControl = this;
			this.borderLayout1.HGap = 0;
			this.borderLayout1.VGap = 0;
			// 
			// pnlNorth
			// 
			this.pnlNorth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlNorth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.pnlNorth.Controls.Add(this.grid1);
			this.pnlNorth.Controls.Add(this.dateBrowser);
			this.pnlNorth.Location = new System.Drawing.Point(0, 0);
			this.borderLayout1.SetMinimumSize(this.pnlNorth, new System.Drawing.Size(1225, 90));
			this.pnlNorth.Name = "pnlNorth";
			this.borderLayout1.SetPosition(this.pnlNorth, Syncfusion.Windows.Forms.Tools.BorderPosition.Top);
			this.borderLayout1.SetPreferredSize(this.pnlNorth, new System.Drawing.Size(257, 100));
			this.pnlNorth.Size = new System.Drawing.Size(919, 100);
			this.pnlNorth.TabIndex = 3;
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.OneClickWithAutoEdit;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.Activate;
			this.grid1.ColCount = 5;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 267),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 191),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 177)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 5)});
			this.grid1.DefaultColWidth = 100;
			this.grid1.DefaultRowHeight = 23;
			this.grid1.DropDownRowCount = -1;
			this.grid1.ForceGridToExactSize = false;
			this.grid1.ForceVerticalFitToParent = false;
			this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1.GridLineColor = System.Drawing.SystemColors.GrayText;
			this.grid1.HighlightFrozenLine = false;
			this.grid1.HMargin = 10;
			this.grid1.HorizontalThumbTrack = true;
			this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.HScrollPixel = true;
			this.grid1.Location = new System.Drawing.Point(2, 2);
			this.grid1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(3);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle2.StyleInfo.Text = "$Power Factor Plot Selector";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle3.StyleInfo.Text = "";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle4.StyleInfo.Text = "$Group:";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle5.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle5.StyleInfo.CellType = "ComboBox";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Text = "$Test Session to Compare:";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle7.StyleInfo.BaseStyle = "ComboExclusive";
			this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7});
			this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowOutsizeMouse | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.Sizable | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCurrentCellWidth;
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 2;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.ComplexContent;
			this.grid1.Size = new System.Drawing.Size(498, 59);
			this.grid1.SizingParent = this.pnlNorth;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 3;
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
			// dateBrowser
			// 
			this.dateBrowser.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.dateBrowser.AutoSize = true;
			this.dateBrowser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dateBrowser.BackColor = System.Drawing.Color.AliceBlue;
			this.dateBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dateBrowser.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dateBrowser.Location = new System.Drawing.Point(579, 27);
			this.dateBrowser.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.dateBrowser.Name = "dateBrowser";
			this.dateBrowser.Size = new System.Drawing.Size(325, 46);
			this.dateBrowser.TabIndex = 2;
			// 
			// ctrlTipUpPlot
			// 
			this.ctrlTipUpPlot.Location = new System.Drawing.Point(0, 100);
			this.ctrlTipUpPlot.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ctrlTipUpPlot.Name = "ctrlTipUpPlot";
			this.borderLayout1.SetPosition(this.ctrlTipUpPlot, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
			this.borderLayout1.SetPreferredSize(this.ctrlTipUpPlot, new System.Drawing.Size(970, 590));
			this.ctrlTipUpPlot.Size = new System.Drawing.Size(919, 529);
			this.ctrlTipUpPlot.TabIndex = 4;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "");
			this.imageList1.Images.SetKeyName(9, "");
			this.imageList1.Images.SetKeyName(10, "");
			this.imageList1.Images.SetKeyName(11, "");
			this.imageList1.Images.SetKeyName(12, "");
			this.imageList1.Images.SetKeyName(13, "");
			// 
			// RMTipUpPlotPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ctrlTipUpPlot);
			this.Controls.Add(this.pnlNorth);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "RMTipUpPlotPanel";
			this.Size = new System.Drawing.Size(919, 629);
			this.Controls.SetChildIndex(this.pnlNorth, 0);
			this.Controls.SetChildIndex(this.ctrlTipUpPlot, 0);
			((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
			this.pnlNorth.ResumeLayout(false);
			this.pnlNorth.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
		private System.Windows.Forms.Panel pnlNorth;
		private DateBrowser2 dateBrowser;
		private System.Windows.Forms.ImageList imageList1;
		private Obsaro.UI.Grid.BoundGrid grid1;
		private TipUpPlotControl ctrlTipUpPlot;

	}
}
