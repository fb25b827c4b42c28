namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class ObsaroDCPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle70 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle72 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle73 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle74 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle75 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle76 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle77 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle78 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle79 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle80 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle82 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle83 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle84 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle85 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle86 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle87 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle88 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle89 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle90 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle91 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle92 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle93 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle94 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle95 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle96 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle97 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle98 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle99 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle100 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle102 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle103 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle104 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle105 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle106 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle107 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle108 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle109 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle110 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle112 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle113 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle114 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle115 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle116 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle117 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle118 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle119 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle120 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle121 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle122 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle123 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle124 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle125 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle126 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle127 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle128 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle129 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle130 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle131 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle132 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle133 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle134 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle135 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle136 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle137 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle138 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle139 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle140 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle141 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle142 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle143 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.btnM7Help = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.PreventCurrentCellMove;
            this.grid1.ColCount = 26;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 84),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 73),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 78),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 71),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 46),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 86),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 91)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 10, 11, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 13, 12, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 16, 12, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 13, 14, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 16, 14, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 13, 13, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 16, 13, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 1, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 22, 3, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 20, 11, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 22, 12, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 2, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 25, 11, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 11, 12, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 11, 13, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 11, 14, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 2, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 20, 3, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 12, 2, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 15, 2, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 20, 2, 23)});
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
            this.grid1.Location = new System.Drawing.Point(4, 120);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(11);
            gridRangeStyle3.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(19);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(24);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Font.Bold = true;
            gridRangeStyle7.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle7.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle7.StyleInfo.Text = "$Setup";
            gridRangeStyle7.StyleInfo.TextColor = System.Drawing.SystemColors.WindowFrame;
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 2, 4);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Font.Bold = true;
            gridRangeStyle8.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle8.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle8.StyleInfo.Text = "";
            gridRangeStyle8.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 5, 2, 6);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Font.Bold = true;
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 2, 7);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Font.Bold = true;
            gridRangeStyle10.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle10.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle10.StyleInfo.Text = "";
            gridRangeStyle10.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Font.Bold = true;
            gridRangeStyle11.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle11.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle11.StyleInfo.Text = "";
            gridRangeStyle11.StyleInfo.TextColor = System.Drawing.SystemColors.WindowFrame;
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle12.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle12.StyleInfo.Text = "$Results";
            gridRangeStyle12.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Results";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 1, 13);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle14.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle14.StyleInfo.Text = "$Results";
            gridRangeStyle14.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 14);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Results";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 15, 1, 16);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle16.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle16.StyleInfo.Text = "$Results";
            gridRangeStyle16.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.Text = "$Results";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 18);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle18.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle18.StyleInfo.Text = "$Results";
            gridRangeStyle18.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 20);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Ratings";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 21, 2, 23);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 1, 26);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.Text = "$Notes";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle22.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle22.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle22.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle22.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle22.StyleInfo.CellType = "Static";
            gridRangeStyle22.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle23.StyleInfo.Font.Bold = true;
            gridRangeStyle23.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle23.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle23.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle23.StyleInfo.Text = "";
            gridRangeStyle23.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle24.StyleInfo.Font.Bold = true;
            gridRangeStyle24.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle24.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle24.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle24.StyleInfo.Text = "";
            gridRangeStyle24.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle25.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle25.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle26.StyleInfo.BaseStyle = "";
            gridRangeStyle26.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle26.StyleInfo.CheckBoxOptions.FlatLook = true;
            gridRangeStyle26.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242))))));
            gridRangeStyle26.StyleInfo.Text = "Min 1";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle27.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle27.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle27.StyleInfo.CheckBoxOptions.FlatLook = true;
            gridRangeStyle27.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242))))));
            gridRangeStyle27.StyleInfo.Text = "";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle28.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle28.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle29.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle29.StyleInfo.BorderMargins.Bottom = 0;
            gridRangeStyle29.StyleInfo.BorderMargins.Left = 0;
            gridRangeStyle29.StyleInfo.BorderMargins.Right = 1;
            gridRangeStyle29.StyleInfo.BorderMargins.Top = 0;
            gridRangeStyle29.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle29.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle29.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle29.StyleInfo.CheckBoxOptions.FlatLook = false;
            gridRangeStyle29.StyleInfo.Description = "$10 Minutes";
            gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle29.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242))))));
            gridRangeStyle29.StyleInfo.Text = "Min 10";
            gridRangeStyle29.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Left;
            gridRangeStyle29.StyleInfo.TextMargins.Bottom = 0;
            gridRangeStyle29.StyleInfo.TextMargins.Left = 0;
            gridRangeStyle29.StyleInfo.TextMargins.Right = 0;
            gridRangeStyle29.StyleInfo.TextMargins.Top = 0;
            gridRangeStyle29.StyleInfo.TriState = false;
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle30.StyleInfo.BaseStyle = "Static";
            gridRangeStyle30.StyleInfo.BorderMargins.Left = 1;
            gridRangeStyle30.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle30.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Raised;
            gridRangeStyle30.StyleInfo.CheckBoxOptions.FlatLook = false;
            gridRangeStyle30.StyleInfo.Description = "$10 Minutes";
            gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle30.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242))))));
            gridRangeStyle30.StyleInfo.Text = "$10 Minutes";
            gridRangeStyle30.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Left;
            gridRangeStyle30.StyleInfo.TextMargins.Bottom = 0;
            gridRangeStyle30.StyleInfo.TextMargins.Left = 0;
            gridRangeStyle30.StyleInfo.TextMargins.Right = 0;
            gridRangeStyle30.StyleInfo.TextMargins.Top = 0;
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle31.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridRangeStyle31.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 20, 2, 23);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 25, 2, 26);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 9, 1);
            gridRangeStyle35.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "#";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle37.StyleInfo.Text = "$HV Winding";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle38.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle38.StyleInfo.Text = "$LV Winding";
            gridRangeStyle38.StyleInfo.TextColor = System.Drawing.Color.Black;
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle39.StyleInfo.Text = "$X1";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle40.StyleInfo.Text = "$Y1";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle41.StyleInfo.Text = "$Insulation System";
            gridRangeStyle41.StyleInfo.TextColor = System.Drawing.Color.Black;
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle42.StyleInfo.Text = "$Voltage [kV]";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle43.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle44.StyleInfo.Text = "$Voltage [kV]";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle45.StyleInfo.Text = "$TCF        [#]";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle46.StyleInfo.Text = "$l [mA]";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
            gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle47.StyleInfo.Text = "$R [O]";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
            gridRangeStyle48.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle48.StyleInfo.Text = "$R*TCF [O]";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 15);
            gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle49.StyleInfo.Text = "$l [mA]";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 16);
            gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle50.StyleInfo.Text = "$R [O]";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
            gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle51.StyleInfo.Text = "$R*TCF [O]";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 18);
            gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle52.StyleInfo.Text = "$P1[#]";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 19);
            gridRangeStyle53.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 20);
            gridRangeStyle54.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle54.StyleInfo.Text = "$Ask FRAnK (tm)";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 21);
            gridRangeStyle55.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 22);
            gridRangeStyle56.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle56.StyleInfo.Text = "$Manual";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 24);
            gridRangeStyle57.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 25);
            gridRangeStyle58.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 26);
            gridRangeStyle59.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle59.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle59.StyleInfo.Text = "";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle60.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle60.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle60.StyleInfo.CellType = "Static";
            gridRangeStyle60.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle60.StyleInfo.Text = "1";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 9, 3);
            gridRangeStyle61.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle61.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle61.StyleInfo.Text = "HV1";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 9, 4);
            gridRangeStyle62.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle62.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle62.StyleInfo.Text = "HV2";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 5, 9, 6);
            gridRangeStyle63.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle63.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle64.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle64.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle64.StyleInfo.Text = "CH+CHL";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 8, 9, 8);
            gridRangeStyle65.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle65.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle65.StyleInfo.Text = "*";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 10, 9, 10);
            gridRangeStyle66.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle66.StyleInfo.Text = "*";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 11, 9, 11);
            gridRangeStyle67.StyleInfo.Text = "*";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 12, 9, 14);
            gridRangeStyle68.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle68.StyleInfo.Text = "*";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 15);
            gridRangeStyle69.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle69.StyleInfo.BorderMargins.Bottom = 0;
            gridRangeStyle69.StyleInfo.BorderMargins.Left = 0;
            gridRangeStyle69.StyleInfo.Text = "*";
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 16);
            gridRangeStyle70.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle70.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.Color.Black);
            gridRangeStyle70.StyleInfo.Text = "*";
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 17, 9, 18);
            gridRangeStyle71.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle71.StyleInfo.Text = "*";
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 20, 9, 20);
            gridRangeStyle72.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 22);
            gridRangeStyle73.StyleInfo.Text = "";
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 26, 9, 26);
            gridRangeStyle74.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle74.StyleInfo.CellType = "TextBox";
            gridRangeStyle74.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle74.StyleInfo.Text = "";
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle75.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle75.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle75.StyleInfo.CellType = "Static";
            gridRangeStyle75.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle75.StyleInfo.Text = "2";
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
            gridRangeStyle76.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle76.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle76.StyleInfo.Text = "CH";
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 15, 9, 18);
            gridRangeStyle77.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle77.StyleInfo.Text = "*";
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle78.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle78.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle78.StyleInfo.CellType = "Static";
            gridRangeStyle78.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle78.StyleInfo.Text = "3";
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7);
            gridRangeStyle79.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle79.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle79.StyleInfo.Text = "CHL (UST)";
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle80.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle80.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle80.StyleInfo.CellType = "Static";
            gridRangeStyle80.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle80.StyleInfo.Text = "4";
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 7);
            gridRangeStyle81.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle81.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle81.StyleInfo.Text = "CH+CHL";
            gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle82.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle82.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle82.StyleInfo.CellType = "Static";
            gridRangeStyle82.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle82.StyleInfo.Text = "5";
            gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7);
            gridRangeStyle83.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle83.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle83.StyleInfo.Text = "CH";
            gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle84.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle84.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle84.StyleInfo.CellType = "Static";
            gridRangeStyle84.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle84.StyleInfo.Text = "6";
            gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 7);
            gridRangeStyle85.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle85.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle85.StyleInfo.Text = "CHL (UST)";
            gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(10);
            gridRangeStyle86.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 10);
            gridRangeStyle87.StyleInfo.ImageList = null;
            gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 12, 10, 13);
            gridRangeStyle88.StyleInfo.ImageList = null;
            gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 15);
            gridRangeStyle89.StyleInfo.ImageList = null;
            gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 18, 10, 22);
            gridRangeStyle90.StyleInfo.ImageList = null;
            gridRangeStyle91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 26);
            gridRangeStyle91.StyleInfo.BaseStyle = "";
            gridRangeStyle92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 14, 1);
            gridRangeStyle92.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle93.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle93.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle93.StyleInfo.Text = "$Setup";
            gridRangeStyle93.StyleInfo.TextColor = System.Drawing.SystemColors.WindowFrame;
            gridRangeStyle94.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 4);
            gridRangeStyle94.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle94.StyleInfo.TextColor = System.Drawing.SystemColors.WindowFrame;
            gridRangeStyle95.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 5, 11, 6);
            gridRangeStyle95.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle96.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 7, 11, 8);
            gridRangeStyle96.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle96.StyleInfo.TextColor = System.Drawing.SystemColors.WindowFrame;
            gridRangeStyle97.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 10);
            gridRangeStyle97.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle97.StyleInfo.Text = "$Results";
            gridRangeStyle97.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle98.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 11);
            gridRangeStyle98.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle99.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 12, 11, 13);
            gridRangeStyle99.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle99.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle100.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 14);
            gridRangeStyle100.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 15, 11, 16);
            gridRangeStyle101.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle101.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle102.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 17);
            gridRangeStyle102.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle103.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 18);
            gridRangeStyle103.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle103.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle104.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 20);
            gridRangeStyle104.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle104.StyleInfo.Text = "$Ratings";
            gridRangeStyle105.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 25);
            gridRangeStyle105.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle105.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle105.StyleInfo.Text = "$Notes";
            gridRangeStyle106.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 26);
            gridRangeStyle106.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle106.StyleInfo.Text = "$Notes";
            gridRangeStyle107.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle107.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle107.StyleInfo.Text = "#";
            gridRangeStyle108.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 3);
            gridRangeStyle108.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle108.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle108.StyleInfo.Text = "$Core";
            gridRangeStyle109.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 4);
            gridRangeStyle109.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle109.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle109.StyleInfo.Text = "$Core Ground Position";
            gridRangeStyle109.StyleInfo.TextColor = System.Drawing.Color.Black;
            gridRangeStyle110.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 7);
            gridRangeStyle110.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle110.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle110.StyleInfo.Text = "$Insulation System";
            gridRangeStyle110.StyleInfo.TextColor = System.Drawing.Color.Black;
            gridRangeStyle111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 8);
            gridRangeStyle111.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle111.StyleInfo.Text = "$Voltage [kV]";
            gridRangeStyle112.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 9);
            gridRangeStyle112.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle113.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 10);
            gridRangeStyle113.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle113.StyleInfo.Text = "$Voltage [kV]";
            gridRangeStyle114.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 11);
            gridRangeStyle114.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle114.StyleInfo.Text = "$TCF [#]";
            gridRangeStyle115.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 12);
            gridRangeStyle115.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle115.StyleInfo.Text = "$l         [mA]";
            gridRangeStyle116.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 13);
            gridRangeStyle116.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle116.StyleInfo.Text = "$I [mA]";
            gridRangeStyle117.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 15);
            gridRangeStyle117.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle117.StyleInfo.Text = "$l         [mA]";
            gridRangeStyle118.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 16);
            gridRangeStyle118.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle118.StyleInfo.Text = "$R [O]";
            gridRangeStyle119.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 18);
            gridRangeStyle119.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle119.StyleInfo.Text = "$P1    [#]";
            gridRangeStyle120.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 19);
            gridRangeStyle120.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 20);
            gridRangeStyle121.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle121.StyleInfo.Text = "$Ask FRAnK (tm)";
            gridRangeStyle122.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 21);
            gridRangeStyle122.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle123.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 22);
            gridRangeStyle123.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle123.StyleInfo.Text = "$Manual";
            gridRangeStyle124.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 24);
            gridRangeStyle124.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle125.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 25);
            gridRangeStyle125.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle126.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 26);
            gridRangeStyle126.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle126.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle126.StyleInfo.Text = "";
            gridRangeStyle127.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            gridRangeStyle127.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle127.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle127.StyleInfo.CellType = "Static";
            gridRangeStyle127.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle127.StyleInfo.Text = "7";
            gridRangeStyle128.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 14, 3);
            gridRangeStyle128.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle128.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle128.StyleInfo.Text = "HV1";
            gridRangeStyle129.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 4);
            gridRangeStyle129.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle129.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle129.StyleInfo.Text = "$Connected";
            gridRangeStyle130.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 7);
            gridRangeStyle130.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle130.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle130.StyleInfo.Text = "$Ground strap";
            gridRangeStyle131.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 8, 14, 8);
            gridRangeStyle131.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle131.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle131.StyleInfo.Text = "*";
            gridRangeStyle132.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 10, 14, 10);
            gridRangeStyle132.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle132.StyleInfo.Text = "*";
            gridRangeStyle133.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 11, 14, 11);
            gridRangeStyle133.StyleInfo.Text = "*";
            gridRangeStyle134.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 12, 14, 12);
            gridRangeStyle134.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle135.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 13, 14, 13);
            gridRangeStyle135.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle135.StyleInfo.Text = "*";
            gridRangeStyle136.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 15, 14, 15);
            gridRangeStyle136.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle137.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 16, 14, 16);
            gridRangeStyle137.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle137.StyleInfo.Text = "*";
            gridRangeStyle138.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 18, 14, 18);
            gridRangeStyle138.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle139.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 20, 14, 20);
            gridRangeStyle139.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle140.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 26, 14, 26);
            gridRangeStyle140.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle140.StyleInfo.CellType = "TextBox";
            gridRangeStyle140.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle140.StyleInfo.Text = "";
            gridRangeStyle141.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            gridRangeStyle141.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle141.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            gridRangeStyle141.StyleInfo.CellType = "Static";
            gridRangeStyle141.StyleInfo.ImageFromByteArray = true;
            gridRangeStyle141.StyleInfo.Text = "8";
            gridRangeStyle142.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 4);
            gridRangeStyle142.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle142.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle142.StyleInfo.Text = "$Disconnected";
            gridRangeStyle143.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 7);
            gridRangeStyle143.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle143.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle143.StyleInfo.Text = "$Core/frame";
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
            gridRangeStyle60,
            gridRangeStyle61,
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64,
            gridRangeStyle65,
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68,
            gridRangeStyle69,
            gridRangeStyle70,
            gridRangeStyle71,
            gridRangeStyle72,
            gridRangeStyle73,
            gridRangeStyle74,
            gridRangeStyle75,
            gridRangeStyle76,
            gridRangeStyle77,
            gridRangeStyle78,
            gridRangeStyle79,
            gridRangeStyle80,
            gridRangeStyle81,
            gridRangeStyle82,
            gridRangeStyle83,
            gridRangeStyle84,
            gridRangeStyle85,
            gridRangeStyle86,
            gridRangeStyle87,
            gridRangeStyle88,
            gridRangeStyle89,
            gridRangeStyle90,
            gridRangeStyle91,
            gridRangeStyle92,
            gridRangeStyle93,
            gridRangeStyle94,
            gridRangeStyle95,
            gridRangeStyle96,
            gridRangeStyle97,
            gridRangeStyle98,
            gridRangeStyle99,
            gridRangeStyle100,
            gridRangeStyle101,
            gridRangeStyle102,
            gridRangeStyle103,
            gridRangeStyle104,
            gridRangeStyle105,
            gridRangeStyle106,
            gridRangeStyle107,
            gridRangeStyle108,
            gridRangeStyle109,
            gridRangeStyle110,
            gridRangeStyle111,
            gridRangeStyle112,
            gridRangeStyle113,
            gridRangeStyle114,
            gridRangeStyle115,
            gridRangeStyle116,
            gridRangeStyle117,
            gridRangeStyle118,
            gridRangeStyle119,
            gridRangeStyle120,
            gridRangeStyle121,
            gridRangeStyle122,
            gridRangeStyle123,
            gridRangeStyle124,
            gridRangeStyle125,
            gridRangeStyle126,
            gridRangeStyle127,
            gridRangeStyle128,
            gridRangeStyle129,
            gridRangeStyle130,
            gridRangeStyle131,
            gridRangeStyle132,
            gridRangeStyle133,
            gridRangeStyle134,
            gridRangeStyle135,
            gridRangeStyle136,
            gridRangeStyle137,
            gridRangeStyle138,
            gridRangeStyle139,
            gridRangeStyle140,
            gridRangeStyle141,
            gridRangeStyle142,
            gridRangeStyle143});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 14;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 29),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 48),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(9, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(10, 45),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(11, 57),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(12, 40)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(1312, 470);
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
            this.grid1.CheckBoxClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grid1_CheckBoxClick);
            this.grid1.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grid1_CellClick);
            // 
            // btnM7Help
            // 
            this.btnM7Help.Location = new System.Drawing.Point(906, 26);
            this.btnM7Help.Name = "btnM7Help";
            this.btnM7Help.Size = new System.Drawing.Size(102, 59);
            this.btnM7Help.TabIndex = 12;
            this.btnM7Help.Text = "button1";
            this.btnM7Help.UseVisualStyleBackColor = true;
            // 
            // ObsaroDCPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ObsaroDCPanel";
            this.Size = new System.Drawing.Size(1387, 611);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obsaro.UI.Grid.BoundGrid grid1;
        private System.Windows.Forms.Button btnM7Help;
    }
}
