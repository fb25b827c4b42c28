namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class CurrentTransformerOverallPanel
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
			var gridColWidth = new Syncfusion.Windows.Forms.Grid.GridColWidth[24];
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Location = new System.Drawing.Point(65, 40);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 0);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.RedirectToCurrentCell;
			this.grid1.ColCount = 23;
			gridColWidth[0] = new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35);
			gridColWidth[1] = new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26);
			gridColWidth[2] = new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 23);
			gridColWidth[3] = new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 45);
			gridColWidth[4] = new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 45);
			gridColWidth[5] = new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 45);
			gridColWidth[6] = new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 61);
			gridColWidth[7] = new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 54);
			gridColWidth[8] = new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5);
			gridColWidth[9] = new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 49);
			gridColWidth[10] = new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 55);
			gridColWidth[11] = new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 58);
			gridColWidth[12] = new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 59);
			gridColWidth[13] = new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 61);
			gridColWidth[14] = new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 59);
			gridColWidth[15] = new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 80);
			gridColWidth[16] = new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5);
			gridColWidth[17] = new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 89);
			gridColWidth[18] = new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 24);
			gridColWidth[19] = new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 108);
			gridColWidth[20] = new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 28);
			gridColWidth[21] = new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 5);
			gridColWidth[22] = new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 71);
			gridColWidth[23] = new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 22);
			this.grid1.ColWidthEntries.AddRange(gridColWidth);
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 22, 1, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 22, 2, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 17, 1, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 6, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 5, 6, 5)});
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
			this.grid1.Location = new System.Drawing.Point(13, 120);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.grid1.Properties.MarkColHeader = false;
			this.grid1.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(16);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(20, 21);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 6, 1);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle5.StyleInfo.Text = "$Setup";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Text = "";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle7.StyleInfo.Text = "$Test Results";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.Text = "";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.Text = "$Ratings";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 22);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.Text = "$Notes";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle11.StyleInfo.Text = "$#";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle12.StyleInfo.Text = "$H1";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle13.StyleInfo.Text = "$H2";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle14.StyleInfo.Text = "$Tap";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle15.StyleInfo.Text = "$Insulation System";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle16.StyleInfo.Text = "$Test kV";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
			gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle17.StyleInfo.Text = "$Test kV";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle18.StyleInfo.Text = "$mA";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
			gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle19.StyleInfo.Text = "$Watts";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
			gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle20.StyleInfo.Text = "$Corr. Factor";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle21.StyleInfo.Text = "$%PF Meas.";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle22.StyleInfo.Text = "$%PF Corr.";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle23.StyleInfo.Text = "$Capacitance (pF)";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
			gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle24.StyleInfo.Text = "$Expert System";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle25.StyleInfo.Text = "$Tester";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
			gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 6, 2);
			gridRangeStyle27.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 4);
			gridRangeStyle28.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle28.StyleInfo.Text = "$HV1";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5);
			gridRangeStyle29.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 4, 6);
			gridRangeStyle30.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle30.StyleInfo.Text = "$CH";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 6, 15);
			gridRangeStyle31.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 23, 6, 23);
			gridRangeStyle32.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
			gridRangeStyle33.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle33.StyleInfo.Text = "";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 6, 4);
			gridRangeStyle34.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 5, 6, 5);
			gridRangeStyle35.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle35.StyleInfo.Text = "$HV2";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
			gridRangeStyle36.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle36.StyleInfo.Text = "$C1";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
			gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle37.StyleInfo.Text = "$Tap";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
			gridRangeStyle38.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle38.StyleInfo.Text = "$C2";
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
            gridRangeStyle38});
			this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeToFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.Default;
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 6;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 46)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeCells;
			this.grid1.Size = new System.Drawing.Size(1112, 254);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 4;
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
			// CurrentTransformerOverallPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grid1);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "CurrentTransformerOverallPanel";
			this.Size = new System.Drawing.Size(1258, 482);
			this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			this.Controls.SetChildIndex(this.grid1, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Obsaro.UI.Grid.BoundGrid grid1;
    }
}
