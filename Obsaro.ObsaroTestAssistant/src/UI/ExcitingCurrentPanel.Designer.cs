namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class ExcitingCurrentPanel
    {
        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();

            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ClearSelectionRect;
            this.grid1.ColCount = 32;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35) /* (0) The invisible column down at the far left */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26) /* (1) the Add button column */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 31) /* Numbers column */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 44) /* Graphs column */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 55) /* label 1 */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 53), /* TC winding 1 */
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 55)/* label 2 */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 53) /* TC winding 2 */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 55) /* label 3 */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 53) /* TC winding 3 */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 50), /* Test V */
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 5) /* gut1 */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 60) /* H1 kV */,
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 60), /* H1 mA */
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 60) /* H1 watts */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 60)/* H1 LC */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 60)/* H2 kV */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 60), /* H2 mA */
                new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 60)/* H2 watts */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 60)/* H2 LC */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 60)/* H3 kV */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 60), /* H3 mA */
                new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 60)/* H3 watts */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 60)/* H3 LC */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 5)/* gut2 */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 82) /* Expert system recommendation */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 22) /* exbutton */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 82) /* tester rating column */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(28, 24) /* tester rating column button */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(29, 5) /* gut3 */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(30, 65) /* notes column */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(31, 23) /* notes expando button */,
                new Syncfusion.Windows.Forms.Grid.GridColWidth(32, 21) /* delete button column */
                });
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 27, 6, 28), // covers the tester header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 25, 6, 26), // covers the expert system header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 12, 5, 15), // covers Ph A header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 5, 19), // covers Ph B header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 20, 5, 23), // covers Ph C header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 1, 23), // covers Results header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 5, 28), // covers analysis header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 30, 5, 31), // covers notes header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 5, 10), // covers Setup header
                Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 10) // covers the 10 kV references check box
            });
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
            this.grid1.Location = new System.Drawing.Point(26, 128);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(11);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(26);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(28, 29);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(31, 32);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle18.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle18.StyleInfo.Description = "$Show References to 10 kV";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle18.StyleInfo.Text = "True";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Results";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 24, 6, 24);
            gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 25);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.Text = "$Ratings";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 30);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle22.StyleInfo.Text = "$Notes";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle23.StyleInfo.Text = "$Setup";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle24.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle24.StyleInfo.Text = "";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle25.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle25.StyleInfo.Text = "";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle26.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 2, 10);
            gridRangeStyle27.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 12, 5, 23);
            gridRangeStyle28.StyleInfo.CellType = "Control";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 25);
            gridRangeStyle29.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle29.StyleInfo.Text = "";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 30);
            gridRangeStyle30.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle30.StyleInfo.Text = "";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 25);
            gridRangeStyle31.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle33.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.StyleInfo.Text = "#";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.StyleInfo.Text = "$Plot";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 4);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "$Label1";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.StyleInfo.Text = "${TC} (HV)";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle38.StyleInfo.Text = "$Label2";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle39.StyleInfo.Text = "${TC} (LV)";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 8);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle40.StyleInfo.Text = "$Label3";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 9);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle41.StyleInfo.Text = "${TC} (TV)";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 10);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle42.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 11);
            gridRangeStyle43.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 12);
            gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle44.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 13);
            gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle45.StyleInfo.Text = "$I\\n[mA]";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 14);
            gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle46.StyleInfo.Text = "$Loss\\n[W]";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 15);
            gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle47.StyleInfo.Text = "$L/C";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 16);
            gridRangeStyle48.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle48.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 17);
            gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle49.StyleInfo.Text = "$I\\n[mA]";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 18);
            gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle50.StyleInfo.Text = "$Loss\\n[W]";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 19);
            gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle51.StyleInfo.Text = "$L/C";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 20);
            gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle52.StyleInfo.Text = "$V\\n[kV]";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 21);
            gridRangeStyle53.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle53.StyleInfo.Text = "$I\\n[mA]";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 22);
            gridRangeStyle54.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle54.StyleInfo.Text = "$Loss\\n[W]";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 23);
            gridRangeStyle55.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle55.StyleInfo.Text = "$L/C";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 25);
            gridRangeStyle56.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle56.StyleInfo.Text = "$Expert System";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 27);
            gridRangeStyle57.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle57.StyleInfo.Text = "$Tester";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 29);
            gridRangeStyle58.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 30, 6, 31);
            gridRangeStyle59.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle59.StyleInfo.Text = "";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 32);
            gridRangeStyle60.StyleInfo.BaseStyle = "Invisible";
            grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59,
            gridRangeStyle60});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid)
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 6;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 27),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 36)});
            this.grid1.Size = new System.Drawing.Size(1510, 203);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 1;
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
            // ExcitingCurrentPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ExcitingCurrentPanel";
            this.Size = new System.Drawing.Size(1601, 623);
            this.Controls.SetChildIndex(this.grid1, 0);

            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Obsaro.UI.Grid.BoundGrid grid1;
    }
}
