namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class MoveBushingDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Obsaro.ObsaroTestAssistant.UI.MoveBushingDialog));
			this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
			this.lbl_MoveInstructions = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.gridSummary = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
			this.gradientPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
			this.SuspendLayout();
			//
			// gradientPanel1
			//
			this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
			this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(239))))), System.Drawing.Color.AliceBlue);
			this.gradientPanel1.Controls.Add(this.lbl_MoveInstructions);
			this.gradientPanel1.Controls.Add(this.btnCancel);
			this.gradientPanel1.Controls.Add(this.btnOK);
			this.gradientPanel1.Controls.Add(this.gridSummary);
			this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
			this.gradientPanel1.Name = "gradientPanel1";
			this.gradientPanel1.Size = new System.Drawing.Size(1024, 508);
			this.gradientPanel1.TabIndex = 0;
			//
			// lbl_MoveInstructions
			//
			this.lbl_MoveInstructions.AutoSize = true;
			this.lbl_MoveInstructions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_MoveInstructions.ForeColor = System.Drawing.Color.DarkBlue;
			this.lbl_MoveInstructions.Location = new System.Drawing.Point(11, 13);
			this.lbl_MoveInstructions.Name = "lbl_MoveInstructions";
			this.lbl_MoveInstructions.Size = new System.Drawing.Size(54, 19);
			this.lbl_MoveInstructions.TabIndex = 6;
			this.lbl_MoveInstructions.Text = "label1";
			//
			// btnCancel
			//
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnCancel.Location = new System.Drawing.Point(454, 448);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(119, 30);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "$Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// btnOK
			//
			this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnOK.Location = new System.Drawing.Point(280, 448);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(119, 30);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "$OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// gridSummary
			//
			this.gridSummary.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.gridSummary.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.Default;
			this.gridSummary.ColCount = 9;
			this.gridSummary.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 30),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 65),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 123),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 124),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 118),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 69),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 110),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 89),
									  new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 56)});
			this.gridSummary.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
										 Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 9)});
			this.gridSummary.DefaultColWidth = 100;
			this.gridSummary.DefaultRowHeight = 23;
			this.gridSummary.DropDownRowCount = -1;
			this.gridSummary.ForceGridToExactSize = false;
			this.gridSummary.ForceVerticalFitToParent = false;
			this.gridSummary.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridSummary.GridLineColor = System.Drawing.SystemColors.GrayText;
			this.gridSummary.HighlightFrozenLine = false;
			this.gridSummary.HMargin = 10;
			this.gridSummary.HorizontalThumbTrack = true;
			this.gridSummary.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridSummary.HScrollPixel = true;
			this.gridSummary.Location = new System.Drawing.Point(4, 46);
			this.gridSummary.Margin = new System.Windows.Forms.Padding(4);
			this.gridSummary.MaxRows = -1;
			this.gridSummary.Name = "gridSummary";
			this.gridSummary.Properties.BackgroundColor = System.Drawing.Color.Transparent;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 3, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle3.StyleInfo.Text = "$Bushings Summary";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle5.StyleInfo.Text = "$Serial#";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Font.Italic = false;
			gridRangeStyle6.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle7.StyleInfo.Font.Italic = false;
			gridRangeStyle7.StyleInfo.Text = "$Type";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.Text = "$Class";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.Text = "$Catalog#";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.Font.Italic = false;
			gridRangeStyle10.StyleInfo.Text = "$Rated kV";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.Text = "$Amps";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle12.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle12.StyleInfo.CellValueType = typeof(string);
			gridRangeStyle12.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
			gridRangeStyle12.StyleInfo.Text = "H1";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 9);
			gridRangeStyle13.StyleInfo.BaseStyle = "ReadOnly";
			this.gridSummary.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
										   gridRangeStyle13});
			this.gridSummary.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.Default

 | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SyncPartnerPanes;
			this.gridSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gridSummary.RowCount = 15;
			this.gridSummary.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
									 new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.gridSummary.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeShortText;
			this.gridSummary.Size = new System.Drawing.Size(1018, 368);
			this.gridSummary.SizingParent = this.gradientPanel1;
			this.gridSummary.SmartSizeBox = false;
			this.gridSummary.TabIndex = 3;
			this.gridSummary.ThemesEnabled = true;
			this.gridSummary.UseNewLayoutApproach = false;
			this.gridSummary.UseRightToLeftCompatibleTextBox = true;
			this.gridSummary.VerticalThumbTrack = true;
			this.gridSummary.VMargin = 10;
			this.gridSummary.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridSummary.VScrollPixel = true;
			this.gridSummary.WatermarkString = null;
			this.gridSummary.WrapByColumns = false;
			this.gridSummary.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.gridSummary_CellClick);
			//
			// MoveBushingDialog
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1024, 508);
			this.Controls.Add(this.gradientPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MoveBushingDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MoveBushingDialog";
			((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
			this.gradientPanel1.ResumeLayout(false);
			this.gradientPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
		private Obsaro.UI.Grid.BoundGrid gridSummary;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lbl_MoveInstructions;
	}
}
