namespace Obsaro.ObsaroTestAssistant.UI
{
	partial class DryTypeNameplatePanel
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
			if ( disposing && components != null )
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DryTypeNameplatePanel));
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
            this.HVImageList = new System.Windows.Forms.ImageList(this.components);
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // HVImageList
            // 
            this.HVImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HVImageList.ImageStream")));
            this.HVImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.HVImageList.Images.SetKeyName(0, "Undefined.png");
            this.HVImageList.Images.SetKeyName(1, "DeltaUpIsolated.png");
            this.HVImageList.Images.SetKeyName(2, "DeltaDownIsolated.png");
            this.HVImageList.Images.SetKeyName(3, "DeltaLeftIsolated.png");
            this.HVImageList.Images.SetKeyName(4, "DeltaRightIsolated.png");
            this.HVImageList.Images.SetKeyName(5, "DeltaUp.png");
            this.HVImageList.Images.SetKeyName(6, "DeltaDown.png");
            this.HVImageList.Images.SetKeyName(7, "DeltaLeft.png");
            this.HVImageList.Images.SetKeyName(8, "DeltaRight.png");
            this.HVImageList.Images.SetKeyName(9, "WyeUpWithNeutral.png");
            this.HVImageList.Images.SetKeyName(10, "WyeDownWithNeutral.png");
            this.HVImageList.Images.SetKeyName(11, "WyeLeftWithNeutral.png");
            this.HVImageList.Images.SetKeyName(12, "WyeRightWithNeutral.png");
            this.HVImageList.Images.SetKeyName(13, "WyeUpIsolated.png");
            this.HVImageList.Images.SetKeyName(14, "WyeDownIsolated.png");
            this.HVImageList.Images.SetKeyName(15, "WyeLeftIsolated.png");
            this.HVImageList.Images.SetKeyName(16, "WyeRightIsolated.png");
            this.HVImageList.Images.SetKeyName(17, "WyeUp.png");
            this.HVImageList.Images.SetKeyName(18, "WyeDown.png");
            this.HVImageList.Images.SetKeyName(19, "WyeLeft.png");
            this.HVImageList.Images.SetKeyName(20, "WyeRight.png");
            this.HVImageList.Images.SetKeyName(21, "WyeUpWithGround.png");
            this.HVImageList.Images.SetKeyName(22, "WyeDownWithGround.png");
            this.HVImageList.Images.SetKeyName(23, "WyeLeftWithGround.png");
            this.HVImageList.Images.SetKeyName(24, "WyeRightWithGround.png");
            this.HVImageList.Images.SetKeyName(25, "ZigZagUp.png");
            this.HVImageList.Images.SetKeyName(26, "ZigZagDown.png");
            this.HVImageList.Images.SetKeyName(27, "Single.png");
            this.HVImageList.Images.SetKeyName(28, "ScottTee.png");
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.grid1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
            this.grid1.ColCount = 14;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 131),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 74)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 7, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 8, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 1, 9, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 11, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 1, 12, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 8, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 3, 9, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 3, 10, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 3, 12, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 7, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 8, 8, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 1, 18, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 12, 8, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 3, 16, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 5, 16, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 2, 19, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 11, 19, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(21, 11, 21, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 11, 20, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 11, 22, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 13, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 7, 22, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(21, 7, 21, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 7, 20, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 7, 19, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 13, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 2, 22, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 4, 22, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 8, 7, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 1, 14, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 3, 14, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 8, 16, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 12, 16, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 8, 15, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 12, 15, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 8, 9, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 12, 9, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 3, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 11, 4, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 4, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 2, 23, 3)});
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
            this.grid1.Location = new System.Drawing.Point(5, 5);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(7);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(11);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(13);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(1, 2);
            gridRangeStyle5.StyleInfo.CellType = "Static";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle6.StyleInfo.CellType = "Static";
            gridRangeStyle6.StyleInfo.Text = "$Nameplate";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.CellType = "Static";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle7.StyleInfo.Text = "$Company Information";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 5);
            gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 14);
            gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle10.StyleInfo.CellType = "Static";
            gridRangeStyle10.StyleInfo.Text = "$Company";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2);
            gridRangeStyle11.StyleInfo.CellType = "Static";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3);
            gridRangeStyle12.StyleInfo.CellType = "ComboBox";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 4, 4);
            gridRangeStyle13.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle13.StyleInfo.Text = "";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle14.StyleInfo.CellType = "Static";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Location";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle16.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle16.StyleInfo.Text = "";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle17.StyleInfo.CellType = "TextBox";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle18.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle18.StyleInfo.CellType = "ComboBox";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle19.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle19.StyleInfo.CellType = "TextBox";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle20.StyleInfo.CellType = "Static";
            gridRangeStyle20.StyleInfo.Text = "$Division";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle21.StyleInfo.CellType = "Static";
            gridRangeStyle21.StyleInfo.Text = "$Special Id";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 8);
            gridRangeStyle22.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle22.StyleInfo.CellType = "Static";
            gridRangeStyle22.StyleInfo.Text = "";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 11);
            gridRangeStyle23.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 13);
            gridRangeStyle24.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle25.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
            gridRangeStyle26.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle26.StyleInfo.CellType = "Static";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle27.StyleInfo.CellType = "Static";
            gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle27.StyleInfo.Text = "$Transformer Information";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 5);
            gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 7, 6, 14);
            gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.CellType = "Static";
            gridRangeStyle30.StyleInfo.Text = "$Serial Number";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 14, 2);
            gridRangeStyle31.StyleInfo.CellType = "Static";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 8);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle32.StyleInfo.Text = "$Winding Configuration";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 9, 7, 14);
            gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.CellType = "Static";
            gridRangeStyle34.StyleInfo.Text = "$Number of Phases";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 10, 3);
            gridRangeStyle35.StyleInfo.CellType = "ComboBox";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 8);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle36.StyleInfo.Text = "$High Voltage";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 12);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle37.StyleInfo.Text = "$Low Voltage";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle38.StyleInfo.CellType = "Static";
            gridRangeStyle38.StyleInfo.Text = "$Configuration";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 8, 9, 9);
            gridRangeStyle39.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle39.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle39.StyleInfo.CellType = "Static";
            gridRangeStyle39.StyleInfo.ImageIndex = 0;
            gridRangeStyle39.StyleInfo.ImageList = null;
            gridRangeStyle39.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.StretchImage;
            gridRangeStyle39.StyleInfo.Text = "";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 10);
            gridRangeStyle40.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle40.StyleInfo.BaseStyle = "Image";
            gridRangeStyle40.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle40.StyleInfo.CellType = "Image";
            gridRangeStyle40.StyleInfo.ImageIndex = 0;
            gridRangeStyle40.StyleInfo.ImageList = null;
            gridRangeStyle40.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.StretchImage;
            gridRangeStyle40.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242))))));
            gridRangeStyle40.StyleInfo.Text = "";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 12);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle41.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle41.StyleInfo.CellType = "Static";
            gridRangeStyle41.StyleInfo.ImageIndex = 0;
            gridRangeStyle41.StyleInfo.ImageList = null;
            gridRangeStyle41.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.StretchImage;
            gridRangeStyle41.StyleInfo.Text = "";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 13);
            gridRangeStyle42.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle42.StyleInfo.CellType = "Static";
            gridRangeStyle42.StyleInfo.ImageList = this.HVImageList;
            gridRangeStyle42.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.StretchImage;
            gridRangeStyle42.StyleInfo.Text = "";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 14);
            gridRangeStyle43.StyleInfo.BaseStyle = "Image";
            gridRangeStyle43.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle43.StyleInfo.CellType = "Image";
            gridRangeStyle43.StyleInfo.ImageList = this.HVImageList;
            gridRangeStyle43.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.StretchImage;
            gridRangeStyle43.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242))))));
            gridRangeStyle43.StyleInfo.Text = "";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle44.StyleInfo.CellType = "Static";
            gridRangeStyle44.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 8, 10, 10);
            gridRangeStyle45.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle45.StyleInfo.BaseStyle = "Image";
            gridRangeStyle45.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle45.StyleInfo.CellType = "Image";
            gridRangeStyle45.StyleInfo.ImageIndex = 0;
            gridRangeStyle45.StyleInfo.ImageList = null;
            gridRangeStyle45.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.FitImage;
            gridRangeStyle45.StyleInfo.Text = "";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 12, 12, 14);
            gridRangeStyle46.StyleInfo.BaseStyle = "Image";
            gridRangeStyle46.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle46.StyleInfo.CellType = "Image";
            gridRangeStyle46.StyleInfo.ImageList = null;
            gridRangeStyle46.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.FitImage;
            gridRangeStyle46.StyleInfo.Text = "";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle47.StyleInfo.CellType = "Static";
            gridRangeStyle47.StyleInfo.Text = "$Manufacturer Location";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3);
            gridRangeStyle48.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle48.StyleInfo.CellType = "TextBox";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 8);
            gridRangeStyle49.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle49.StyleInfo.BaseStyle = "Image";
            gridRangeStyle49.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle49.StyleInfo.CellType = "Image";
            gridRangeStyle49.StyleInfo.ImageIndex = 0;
            gridRangeStyle49.StyleInfo.ImageList = null;
            gridRangeStyle49.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.Squeeze;
            gridRangeStyle49.StyleInfo.Text = "";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 9, 12, 10);
            gridRangeStyle50.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle50.StyleInfo.BaseStyle = "Image";
            gridRangeStyle50.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle50.StyleInfo.CellType = "Image";
            gridRangeStyle50.StyleInfo.ImageIndex = 0;
            gridRangeStyle50.StyleInfo.ImageList = null;
            gridRangeStyle50.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.FitImage;
            gridRangeStyle50.StyleInfo.Text = "";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.CellType = "Static";
            gridRangeStyle51.StyleInfo.Text = "$CCT Designation";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 8, 12, 10);
            gridRangeStyle52.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle52.StyleInfo.BaseStyle = "Image";
            gridRangeStyle52.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle52.StyleInfo.CellType = "Image";
            gridRangeStyle52.StyleInfo.ImageIndex = 0;
            gridRangeStyle52.StyleInfo.ImageList = null;
            gridRangeStyle52.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.FitImage;
            gridRangeStyle52.StyleInfo.Text = "";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.CellType = "Static";
            gridRangeStyle53.StyleInfo.Text = "$Weight";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 5);
            gridRangeStyle54.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 6);
            gridRangeStyle55.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 8);
            gridRangeStyle56.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle56.StyleInfo.BaseStyle = "Image";
            gridRangeStyle56.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle56.StyleInfo.CellType = "Image";
            gridRangeStyle56.StyleInfo.ImageIndex = 0;
            gridRangeStyle56.StyleInfo.ImageList = null;
            gridRangeStyle56.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.FitImage;
            gridRangeStyle56.StyleInfo.Text = "";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 9);
            gridRangeStyle57.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle57.StyleInfo.BaseStyle = "Image";
            gridRangeStyle57.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle57.StyleInfo.CellType = "Image";
            gridRangeStyle57.StyleInfo.ImageIndex = 0;
            gridRangeStyle57.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.FitImage;
            gridRangeStyle57.StyleInfo.Text = "";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 10);
            gridRangeStyle58.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.None;
            gridRangeStyle58.StyleInfo.BaseStyle = "Image";
            gridRangeStyle58.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle58.StyleInfo.CellType = "Image";
            gridRangeStyle58.StyleInfo.ImageIndex = 0;
            gridRangeStyle58.StyleInfo.ImageList = null;
            gridRangeStyle58.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.FitImage;
            gridRangeStyle58.StyleInfo.Text = "";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 12, 13, 14);
            gridRangeStyle59.StyleInfo.BaseStyle = "Image";
            gridRangeStyle59.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle59.StyleInfo.CellType = "Image";
            gridRangeStyle59.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.FitImage;
            gridRangeStyle59.StyleInfo.Text = "";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 1);
            gridRangeStyle60.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle60.StyleInfo.CellType = "Static";
            gridRangeStyle60.StyleInfo.Text = "$BIL";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 5);
            gridRangeStyle61.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle61.StyleInfo.CellType = "";
            gridRangeStyle61.StyleInfo.Text = "";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 6);
            gridRangeStyle62.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle62.StyleInfo.CellType = "";
            gridRangeStyle62.StyleInfo.Text = "$kV";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 8);
            gridRangeStyle63.StyleInfo.BaseStyle = "Image";
            gridRangeStyle63.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle63.StyleInfo.CellType = "Image";
            gridRangeStyle63.StyleInfo.Font.Bold = true;
            gridRangeStyle63.StyleInfo.ImageList = null;
            gridRangeStyle63.StyleInfo.Text = "";
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 9);
            gridRangeStyle64.StyleInfo.BaseStyle = "Image";
            gridRangeStyle64.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle64.StyleInfo.CellType = "Image";
            gridRangeStyle64.StyleInfo.Text = "";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 10);
            gridRangeStyle65.StyleInfo.BaseStyle = "Image";
            gridRangeStyle65.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle65.StyleInfo.CellType = "Image";
            gridRangeStyle65.StyleInfo.ImageList = null;
            gridRangeStyle65.StyleInfo.Text = "";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 12);
            gridRangeStyle66.StyleInfo.BaseStyle = "Image";
            gridRangeStyle66.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle66.StyleInfo.CellType = "Image";
            gridRangeStyle66.StyleInfo.Font.Bold = true;
            gridRangeStyle66.StyleInfo.Text = "";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 13);
            gridRangeStyle67.StyleInfo.BaseStyle = "Image";
            gridRangeStyle67.StyleInfo.CellType = "Image";
            gridRangeStyle67.StyleInfo.Font.Bold = true;
            gridRangeStyle67.StyleInfo.Text = "";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 14);
            gridRangeStyle68.StyleInfo.BaseStyle = "Image";
            gridRangeStyle68.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle68.StyleInfo.CellType = "Image";
            gridRangeStyle68.StyleInfo.Font.Bold = true;
            gridRangeStyle68.StyleInfo.Text = "";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 1, 16, 1);
            gridRangeStyle69.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle69.StyleInfo.CellType = "Static";
            gridRangeStyle69.StyleInfo.Text = "";
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 2, 16, 2);
            gridRangeStyle70.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle70.StyleInfo.CellType = "Static";
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 3, 16, 4);
            gridRangeStyle71.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 5, 15, 6);
            gridRangeStyle72.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle72.StyleInfo.CellType = "";
            gridRangeStyle72.StyleInfo.Text = "";
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 8);
            gridRangeStyle73.StyleInfo.BaseStyle = "Image";
            gridRangeStyle73.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle73.StyleInfo.Text = "";
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 9);
            gridRangeStyle74.StyleInfo.BaseStyle = "Image";
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 10);
            gridRangeStyle75.StyleInfo.BaseStyle = "Image";
            gridRangeStyle75.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle75.StyleInfo.Text = "";
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 12);
            gridRangeStyle76.StyleInfo.BaseStyle = "Image";
            gridRangeStyle76.StyleInfo.CellType = "Image";
            gridRangeStyle76.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle76.StyleInfo.Text = "";
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 13);
            gridRangeStyle77.StyleInfo.BaseStyle = "Image";
            gridRangeStyle77.StyleInfo.CellType = "Image";
            gridRangeStyle77.StyleInfo.Text = "";
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 14);
            gridRangeStyle78.StyleInfo.BaseStyle = "Image";
            gridRangeStyle78.StyleInfo.CellType = "Image";
            gridRangeStyle78.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle78.StyleInfo.Text = "";
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 5);
            gridRangeStyle79.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle79.StyleInfo.CellType = "TextBox";
            gridRangeStyle79.StyleInfo.Text = "";
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 6);
            gridRangeStyle80.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle80.StyleInfo.CellType = "Static";
            gridRangeStyle80.StyleInfo.Text = "";
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 8);
            gridRangeStyle81.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle81.StyleInfo.CellType = "TextBox";
            gridRangeStyle81.StyleInfo.Font.Bold = true;
            gridRangeStyle81.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle81.StyleInfo.Text = "$Click to Configure...";
            gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 9, 16, 10);
            gridRangeStyle82.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle82.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 11);
            gridRangeStyle83.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle83.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 12);
            gridRangeStyle84.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle84.StyleInfo.Font.Bold = true;
            gridRangeStyle84.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle84.StyleInfo.Text = "$Click to Configure...";
            gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 13, 16, 14);
            gridRangeStyle85.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle85.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(17);
            gridRangeStyle86.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 1);
            gridRangeStyle87.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle87.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle87.StyleInfo.Text = "$Required By Expert System";
            gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 2, 18, 5);
            gridRangeStyle88.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 1);
            gridRangeStyle89.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle89.StyleInfo.Text = "$Year of Mfg.";
            gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 7);
            gridRangeStyle90.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle90.StyleInfo.Text = "$Cooling Class";
            gridRangeStyle91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 8);
            gridRangeStyle91.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle91.StyleInfo.Text = "";
            gridRangeStyle92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 9);
            gridRangeStyle92.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle92.StyleInfo.Text = "$Tank Type";
            gridRangeStyle93.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 10);
            gridRangeStyle93.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle93.StyleInfo.Text = "";
            gridRangeStyle94.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 11, 22, 11);
            gridRangeStyle94.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle95.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 12, 21, 12);
            gridRangeStyle95.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle96.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 13, 21, 13);
            gridRangeStyle96.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle97.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 14, 21, 14);
            gridRangeStyle97.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle98.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 1);
            gridRangeStyle98.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle98.StyleInfo.Text = "$MVA/KVA";
            gridRangeStyle99.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 3);
            gridRangeStyle99.StyleInfo.CellType = "TextBox";
            gridRangeStyle100.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 6);
            gridRangeStyle100.StyleInfo.CellType = "ComboBox";
            gridRangeStyle101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 7);
            gridRangeStyle101.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle101.StyleInfo.Text = "$Tank Type";
            gridRangeStyle102.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 8, 20, 10);
            gridRangeStyle102.StyleInfo.Text = "";
            gridRangeStyle103.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 1);
            gridRangeStyle103.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle103.StyleInfo.Text = "$Rated kV";
            gridRangeStyle104.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 2);
            gridRangeStyle104.StyleInfo.Text = "$H";
            gridRangeStyle105.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 3);
            gridRangeStyle105.StyleInfo.Text = "";
            gridRangeStyle106.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 4);
            gridRangeStyle106.StyleInfo.Text = "$X";
            gridRangeStyle107.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 5);
            gridRangeStyle107.StyleInfo.Text = "";
            gridRangeStyle108.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 6);
            gridRangeStyle108.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle108.StyleInfo.Text = "";
            gridRangeStyle109.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 7);
            gridRangeStyle109.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle109.StyleInfo.Text = "$Insulation Material";
            gridRangeStyle110.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 8);
            gridRangeStyle110.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle110.StyleInfo.Text = "";
            gridRangeStyle111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 9);
            gridRangeStyle111.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle112.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 10);
            gridRangeStyle112.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle113.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 1);
            gridRangeStyle113.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle113.StyleInfo.Text = "$Windings";
            gridRangeStyle114.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 2);
            gridRangeStyle114.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle115.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 3);
            gridRangeStyle115.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle116.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 4);
            gridRangeStyle116.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle117.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 5, 23, 6);
            gridRangeStyle117.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle118.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 7);
            gridRangeStyle118.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle118.StyleInfo.Text = "$Winding Insulation System";
            gridRangeStyle119.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 8, 22, 10);
            gridRangeStyle119.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle120.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(23, 1);
            gridRangeStyle120.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle120.StyleInfo.Text = "% Impedance";
            gridRangeStyle121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 4, 23, 14);
            gridRangeStyle121.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle121});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelected | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSyncedRanges;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 23;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 27),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 27),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(8, 29)});
            this.grid1.Size = new System.Drawing.Size(985, 560);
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
            // DryTypeNameplatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.grid1);
            this.Name = "DryTypeNameplatePanel";
            this.Size = new System.Drawing.Size(1063, 578);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private Obsaro.UI.Grid.BoundGrid grid1;
		private System.Windows.Forms.ImageList HVImageList;
	}
}
