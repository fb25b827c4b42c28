using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class BushHotCollarPanel
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectRowRange;
            this.grid1.ColCount = 27;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 96),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 49),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 49),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 90),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 64),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 21)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 22, 3, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 20, 2, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 2, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 2, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 13, 2, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 2, 18),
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
            this.grid1.Location = new System.Drawing.Point(0, 25);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(19);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(24);
            gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Setup";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 2, 5);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle10.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle10.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle10.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 2, 6);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Setup";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 2, 8);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle12.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle12.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle12.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Results";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle14.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle14.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle14.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 13);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle15.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle15.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle15.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 14, 1, 15);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle16.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle16.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle16.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 16);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle17.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle17.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle17.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 18);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle19.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle19.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle19.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 20);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle20.StyleInfo.Text = "$Ratings";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 21, 2, 23);
            gridRangeStyle21.StyleInfo.BaseStyle = "columnheader4";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 25);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle22.StyleInfo.Text = "$Notes";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 27, 2, 27);
            gridRangeStyle23.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle23.StyleInfo.Text = "";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle24.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle24.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle24.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle24.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle24.StyleInfo.CellType = "Static";
            gridRangeStyle24.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 5);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle25.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle25.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle25.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle25.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle26.StyleInfo.BaseStyle = "Static";
            gridRangeStyle26.StyleInfo.BorderMargins.Bottom = 0;
            gridRangeStyle26.StyleInfo.BorderMargins.Left = 0;
            gridRangeStyle26.StyleInfo.BorderMargins.Right = 1;
            gridRangeStyle26.StyleInfo.BorderMargins.Top = 0;
            gridRangeStyle26.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle26.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle26.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle26.StyleInfo.CheckBoxOptions.FlatLook = false;
            gridRangeStyle26.StyleInfo.CheckBoxOptions.UncheckedValue = "false";
            gridRangeStyle26.StyleInfo.Description = "$Standard";
            gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle26.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle26.StyleInfo.ReadOnly = false;
            gridRangeStyle26.StyleInfo.Text = "$Standard (UST)";
            gridRangeStyle26.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Left;
            gridRangeStyle26.StyleInfo.TextMargins.Bottom = 0;
            gridRangeStyle26.StyleInfo.TextMargins.Left = 0;
            gridRangeStyle26.StyleInfo.TextMargins.Right = 0;
            gridRangeStyle26.StyleInfo.TextMargins.Top = 0;
            gridRangeStyle26.StyleInfo.TriState = false;
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle27.StyleInfo.CheckBoxOptions.FlatLook = true;
            gridRangeStyle27.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle27.StyleInfo.Text = "";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle28.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle28.StyleInfo.BorderMargins.Bottom = 0;
            gridRangeStyle28.StyleInfo.BorderMargins.Left = 0;
            gridRangeStyle28.StyleInfo.BorderMargins.Right = 1;
            gridRangeStyle28.StyleInfo.BorderMargins.Top = 0;
            gridRangeStyle28.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle28.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle28.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle28.StyleInfo.CheckBoxOptions.FlatLook = false;
            gridRangeStyle28.StyleInfo.CheckBoxOptions.UncheckedValue = "false";
            gridRangeStyle28.StyleInfo.Description = "$Legacy (GST, optional)";
            gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle28.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle28.StyleInfo.ReadOnly = false;
            gridRangeStyle28.StyleInfo.Text = "false";
            gridRangeStyle28.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Left;
            gridRangeStyle28.StyleInfo.TextMargins.Bottom = 0;
            gridRangeStyle28.StyleInfo.TextMargins.Left = 0;
            gridRangeStyle28.StyleInfo.TextMargins.Right = 0;
            gridRangeStyle28.StyleInfo.TextMargins.Top = 0;
            gridRangeStyle28.StyleInfo.TriState = false;
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle29.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle29.StyleInfo.BorderMargins.Left = 1;
            gridRangeStyle29.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle29.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle29.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle29.StyleInfo.CheckBoxOptions.FlatLook = false;
            gridRangeStyle29.StyleInfo.Description = "$GST (optional)";
            gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle29.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle29.StyleInfo.ReadOnly = true;
            gridRangeStyle29.StyleInfo.Text = "";
            gridRangeStyle29.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Left;
            gridRangeStyle29.StyleInfo.TextMargins.Bottom = 0;
            gridRangeStyle29.StyleInfo.TextMargins.Left = 0;
            gridRangeStyle29.StyleInfo.TextMargins.Right = 0;
            gridRangeStyle29.StyleInfo.TextMargins.Top = 0;
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle30.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle30.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle30.StyleInfo.Description = "$GAR (optional)";
            gridRangeStyle30.StyleInfo.ReadOnly = false;
            gridRangeStyle30.StyleInfo.Text = "False";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle31.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle31.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle31.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle31.StyleInfo.ReadOnly = true;
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 20, 2, 23);
            gridRangeStyle32.StyleInfo.BaseStyle = "columnheader4";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 25);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle33.StyleInfo.Text = "";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle35.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "#";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.StyleInfo.Text = "$Bushing Designation / $ID #";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle38.StyleInfo.Text = "$Serial Number / $Location";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle39.StyleInfo.Text = "$Center Conductor";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle40.StyleInfo.Text = "$Hot Collar";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle41.StyleInfo.Text = "$Skirt";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle42.StyleInfo.Text = "$V [kV]";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle43.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle44.StyleInfo.Text = "$V [kV]";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle45.StyleInfo.Text = "$l [mA]";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle46.StyleInfo.Text = "$Loss [W]";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
            gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle47.StyleInfo.Text = "$V [kV]";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
            gridRangeStyle48.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle48.StyleInfo.Text = "$l [mA]";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 15);
            gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle49.StyleInfo.Text = "$Loss [W]";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 16);
            gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle50.StyleInfo.Text = "$V [kV]";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
            gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle51.StyleInfo.Text = "$l [mA]";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 18);
            gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle52.StyleInfo.Text = "$Loss [W]";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 19);
            gridRangeStyle53.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 20);
            gridRangeStyle54.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle54.StyleInfo.Text = "$Ask FRAnK (tm)";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 22);
            gridRangeStyle55.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle55.StyleInfo.Text = "$Manual";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 24);
            gridRangeStyle56.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 25);
            gridRangeStyle57.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle57.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 27);
            gridRangeStyle58.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle58.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle58.StyleInfo.Text = "";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 3;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 29),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 48)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(1358, 263);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 25;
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
            // BushHotCollarPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BushHotCollarPanel";
            this.Size = new System.Drawing.Size(1362, 642);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }


        private BoundGrid grid1;

    }
}
