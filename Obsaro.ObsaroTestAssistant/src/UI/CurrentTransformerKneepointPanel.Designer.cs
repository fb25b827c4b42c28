namespace Obsaro.ObsaroTestAssistant.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class CurrentTransformerKneepointPanel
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
            if ( disposing && ( components != null ) )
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
            this.kpSetupGrid = new Obsaro.UI.Grid.BoundGrid();
            this.pnlGrid = new Panel();
            this.ctrlLinkBar = new Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl();
            this.pnlToolstrip = new Panel();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.kneepointTabCtrl = new Controls.TablessControl();
            this.setupTab = new TabPage();
            this.plotTab = new TabPage();
            this.currentTransformerKneepointPlotPanel = new CurrentTransformerKneepointPlotPanel();
            this.tabulationTab = new TabPage();
            this.pnlTabulation = new Panel();
            this.lblTest = new Label();
            this.cmbTest = new ComboBox();
            this.gridTabulation = new Obsaro.UI.Grid.BoundGrid();
            this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this.kpSetupGrid ) ).BeginInit();
            this.pnlGrid.SuspendLayout();
            this.pnlToolstrip.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.fileSystemWatcher1 ) ).BeginInit();
            this.kneepointTabCtrl.SuspendLayout();
            this.setupTab.SuspendLayout();
            this.plotTab.SuspendLayout();
            this.tabulationTab.SuspendLayout();
            this.pnlTabulation.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gridTabulation ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.borderLayout1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // kpSetupGrid
            // 
            this.kpSetupGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.kpSetupGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.IgnoreMouseClick;
            this.kpSetupGrid.ColCount = 13;
            this.kpSetupGrid.ColWidthEntries.AddRange( new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 120),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 21)} );
            this.kpSetupGrid.CoveredRanges.AddRange( new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 1, 12)} );
            this.kpSetupGrid.DefaultColWidth = 100;
            this.kpSetupGrid.DefaultRowHeight = 23;
            this.kpSetupGrid.DropDownRowCount = -1;
            this.kpSetupGrid.ForceGridToExactSize = false;
            this.kpSetupGrid.ForceVerticalFitToParent = false;
            this.kpSetupGrid.ForeColor = SystemColors.ControlText;
            this.kpSetupGrid.HighlightFrozenLine = false;
            this.kpSetupGrid.HMargin = 10;
            this.kpSetupGrid.HorizontalThumbTrack = true;
            this.kpSetupGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.kpSetupGrid.HScrollPixel = true;
            this.kpSetupGrid.Location = new Point( 3, 3 );
            this.kpSetupGrid.MaxRows = -1;
            this.kpSetupGrid.Name = "kpSetupGrid";
            this.kpSetupGrid.Properties.BackgroundColor = Color.AliceBlue;
            this.kpSetupGrid.Properties.MarkColHeader = false;
            this.kpSetupGrid.Properties.MarkRowHeader = false;
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 2, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Color.AliceBlue );
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.CellType = "Static";
            gridRangeStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle7.StyleInfo.Text = "$Setup";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 7);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 2, 9);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Color.AliceBlue );
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle11.StyleInfo.Text = "$Result";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 1, 12);
            gridRangeStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 13, 2, 13);
            gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Color.AliceBlue );
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.CellType = "Static";
            gridRangeStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle14.StyleInfo.Text = "$#";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle15.StyleInfo.Text = "$Terminal";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle16.StyleInfo.Text = "$Source";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle17.StyleInfo.Text = "$Terminal 1";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle18.StyleInfo.Text = "$Terminal 2";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle19.StyleInfo.Text = "$V [kV]";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle20.StyleInfo.Text = "I [A]";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle21.StyleInfo.Text = "IEEE 30d [kV]";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle22.StyleInfo.Text = "IEEE 45d [kV]";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo( Syncfusion.Drawing.GradientStyle.Vertical, Color.FromArgb( 203, 199, 184 ), Color.FromArgb( 238, 234, 216 ) );
            gridRangeStyle23.StyleInfo.Text = "IEEE 10d/50d [kV]";
            this.kpSetupGrid.RangeStyles.AddRange( new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle23} );
            this.kpSetupGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders;
            this.kpSetupGrid.RightToLeft = RightToLeft.No;
            this.kpSetupGrid.RowCount = 2;
            this.kpSetupGrid.RowHeightEntries.AddRange( new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 46)} );
            this.kpSetupGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeEntireGrid;
            this.kpSetupGrid.Size = new Size( 913, 124 );
            this.kpSetupGrid.SizingParent = this.pnlGrid;
            this.kpSetupGrid.SmartSizeBox = false;
            this.kpSetupGrid.TabIndex = 1;
            this.kpSetupGrid.ThemesEnabled = true;
            this.kpSetupGrid.UseNewLayoutApproach = false;
            this.kpSetupGrid.UseRightToLeftCompatibleTextBox = true;
            this.kpSetupGrid.VerticalThumbTrack = true;
            this.kpSetupGrid.VMargin = 10;
            this.kpSetupGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.kpSetupGrid.VScrollPixel = true;
            this.kpSetupGrid.WatermarkString = null;
            this.kpSetupGrid.WrapByColumns = false;
            // 
            // pnlGrid
            // 
            this.pnlGrid.BackColor = Color.AliceBlue;
            this.pnlGrid.Controls.Add( this.kpSetupGrid );
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new Point( 3, 3 );
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new Size( 1092, 519 );
            this.pnlGrid.TabIndex = 0;
            // 
            // ctrlLinkBar
            // 
            this.ctrlLinkBar.AutoSize = true;
            this.ctrlLinkBar.BackColor = Color.Transparent;
            this.ctrlLinkBar.Location = new Point( 3, 3 );
            this.ctrlLinkBar.Name = "ctrlLinkBar";
            this.ctrlLinkBar.Size = new Size( 209, 25 );
            this.ctrlLinkBar.TabIndex = 56;
            // 
            // pnlToolstrip
            // 
            this.pnlToolstrip.Controls.Add( this.ctrlLinkBar );
            this.pnlToolstrip.Dock = DockStyle.Top;
            this.pnlToolstrip.Location = new Point( 0, 0 );
            this.pnlToolstrip.Name = "pnlToolstrip";
            this.pnlToolstrip.Size = new Size( 1106, 65 );
            this.pnlToolstrip.TabIndex = 57;
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // kneepointTabCtrl
            // 
            this.kneepointTabCtrl.Controls.Add( this.setupTab );
            this.kneepointTabCtrl.Controls.Add( this.plotTab );
            this.kneepointTabCtrl.Controls.Add( this.tabulationTab );
            this.kneepointTabCtrl.Dock = DockStyle.Fill;
            this.kneepointTabCtrl.Location = new Point( 0, 65 );
            this.kneepointTabCtrl.Name = "kneepointTabCtrl";
            this.kneepointTabCtrl.SelectedIndex = 0;
            this.kneepointTabCtrl.Size = new Size( 1106, 551 );
            this.kneepointTabCtrl.TabIndex = 58;
            // 
            // setupTab
            // 
            this.setupTab.Controls.Add( this.pnlGrid );
            this.setupTab.Location = new Point( 4, 22 );
            this.setupTab.Name = "setupTab";
            this.setupTab.Padding = new Padding( 3 );
            this.setupTab.Size = new Size( 1098, 525 );
            this.setupTab.TabIndex = 0;
            this.setupTab.Text = "$Setup";
            this.setupTab.UseVisualStyleBackColor = true;
            // 
            // plotTab
            // 
            this.plotTab.Controls.Add( this.currentTransformerKneepointPlotPanel );
            this.plotTab.Location = new Point( 4, 22 );
            this.plotTab.Name = "plotTab";
            this.plotTab.Padding = new Padding( 3 );
            this.plotTab.Size = new Size( 1098, 525 );
            this.plotTab.TabIndex = 1;
            this.plotTab.Text = "$Plot";
            this.plotTab.UseVisualStyleBackColor = true;
            // 
            // currentTransformerKneepointPlotPanel
            // 
            this.currentTransformerKneepointPlotPanel.Dock = DockStyle.Fill;
            this.currentTransformerKneepointPlotPanel.Location = new Point( 3, 3 );
            this.currentTransformerKneepointPlotPanel.Name = "currentTransformerKneepointPlotPanel";
            this.currentTransformerKneepointPlotPanel.Size = new Size( 1092, 519 );
            this.currentTransformerKneepointPlotPanel.TabIndex = 0;
            // 
            // tabulationTab
            // 
            this.tabulationTab.Controls.Add( this.pnlTabulation );
            this.tabulationTab.Location = new Point( 4, 22 );
            this.tabulationTab.Name = "tabulationTab";
            this.tabulationTab.Size = new Size( 1098, 525 );
            this.tabulationTab.TabIndex = 2;
            this.tabulationTab.Text = "$Tabulation";
            this.tabulationTab.UseVisualStyleBackColor = true;
            // 
            // pnlTabulation
            // 
            this.pnlTabulation.BackColor = Color.AliceBlue;
            this.pnlTabulation.Controls.Add( this.lblTest );
            this.pnlTabulation.Controls.Add( this.cmbTest );
            this.pnlTabulation.Controls.Add( this.gridTabulation );
            this.pnlTabulation.Location = new Point( 3, 3 );
            this.pnlTabulation.Name = "pnlTabulation";
            this.pnlTabulation.Size = new Size( 1092, 519 );
            this.pnlTabulation.TabIndex = 0;
            // 
            // lblTest
            // 
            this.lblTest.AutoSize = true;
            this.lblTest.Location = new Point( 105, 23 );
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new Size( 38, 13 );
            this.lblTest.TabIndex = 56;
            this.lblTest.Text = "$Test:";
            // 
            // cmbTest
            // 
            this.cmbTest.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTest.FormattingEnabled = true;
            this.cmbTest.Location = new Point( 149, 20 );
            this.cmbTest.Name = "cmbTest";
            this.cmbTest.Size = new Size( 121, 21 );
            this.cmbTest.TabIndex = 55;
            this.cmbTest.SelectedIndexChanged += new System.EventHandler( this.cmbTest_SelectedIndexChanged );
            // 
            // gridTabulation
            // 
            this.gridTabulation.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridTabulation.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.IgnoreMouseClick;
            this.gridTabulation.ColCount = 4;
            this.gridTabulation.ColWidthEntries.AddRange( new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 21)} );
            this.gridTabulation.CoveredRanges.AddRange( new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 3)} );
            this.gridTabulation.DefaultColWidth = 100;
            this.gridTabulation.DefaultRowHeight = 23;
            this.gridTabulation.DropDownRowCount = -1;
            this.gridTabulation.ForceGridToExactSize = false;
            this.gridTabulation.ForceVerticalFitToParent = false;
            this.gridTabulation.ForeColor = SystemColors.ControlText;
            this.gridTabulation.HighlightFrozenLine = false;
            this.gridTabulation.HMargin = 10;
            this.gridTabulation.HorizontalThumbTrack = true;
            this.gridTabulation.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTabulation.HScrollPixel = true;
            this.gridTabulation.Location = new Point( 373, 4 );
            this.gridTabulation.Margin = new Padding( 4 );
            this.gridTabulation.MaxRows = -1;
            this.gridTabulation.Name = "gridTabulation";
            this.gridTabulation.Properties.BackgroundColor = Color.AliceBlue;
            this.gridTabulation.Properties.MarkColHeader = false;
            this.gridTabulation.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 6, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Measurement Data";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle4.StyleInfo.Text = "$Baseline Measurement";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle24.StyleInfo.Text = "$Voltage [kV]";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle25.StyleInfo.Text = "$Current [A]";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle26.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle26.StyleInfo.Text = "";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 5, 3);
            gridRangeStyle27.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 6, 4);
            gridRangeStyle28.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 4);
            gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
            this.gridTabulation.RangeStyles.AddRange( new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29} );
            this.gridTabulation.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders;
            this.gridTabulation.RightToLeft = RightToLeft.No;
            this.gridTabulation.RowCount = 6;
            this.gridTabulation.RowHeightEntries.AddRange( new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 28),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 28),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 29),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 6)} );
            this.gridTabulation.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeEntireGrid;
            this.gridTabulation.Size = new Size( 316, 152 );
            this.gridTabulation.SizingParent = this.pnlTabulation;
            this.gridTabulation.SmartSizeBox = false;
            this.gridTabulation.TabIndex = 54;
            this.gridTabulation.ThemesEnabled = true;
            this.gridTabulation.UseNewLayoutApproach = false;
            this.gridTabulation.UseRightToLeftCompatibleTextBox = true;
            this.gridTabulation.VerticalThumbTrack = true;
            this.gridTabulation.VMargin = 10;
            this.gridTabulation.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTabulation.VScrollPixel = true;
            this.gridTabulation.WatermarkString = null;
            this.gridTabulation.WrapByColumns = false;
            // 
            // borderLayout1
            // 
            this.borderLayout1.ContainerControl = this;
            this.borderLayout1.HGap = 0;
            this.borderLayout1.VGap = 0;
            // 
            // CurrentTransformerKneepointPanel
            // 
            this.Controls.Add( this.kneepointTabCtrl );
            this.Controls.Add( this.pnlToolstrip );
            this.Font = new Font( "Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
            this.Margin = new Padding( 4 );
            this.Name = "CurrentTransformerKneepointPanel";
            this.Controls.SetChildIndex( this.pnlToolstrip, 0 );
            this.Controls.SetChildIndex( this.kneepointTabCtrl, 0 );
            ( (System.ComponentModel.ISupportInitialize)( this.kpSetupGrid ) ).EndInit();
            this.pnlGrid.ResumeLayout( false );
            this.pnlToolstrip.ResumeLayout( false );
            this.pnlToolstrip.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.fileSystemWatcher1 ) ).EndInit();
            this.kneepointTabCtrl.ResumeLayout( false );
            this.setupTab.ResumeLayout( false );
            this.plotTab.ResumeLayout( false );
            this.tabulationTab.ResumeLayout( false );
            this.pnlTabulation.ResumeLayout( false );
            this.pnlTabulation.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gridTabulation ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.borderLayout1 ) ).EndInit();
            this.ResumeLayout( false );
        }

        #endregion

        private Obsaro.UI.Grid.BoundGrid kpSetupGrid;
        private Panel pnlToolstrip;
        private Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl ctrlLinkBar;
        private Obsaro.ObsaroTestAssistant.UI.Controls.TablessControl kneepointTabCtrl;
        private TabPage plotTab;
        private TabPage setupTab;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private Panel pnlGrid;
        private TabPage tabulationTab;
        private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
        private CurrentTransformerKneepointPlotPanel currentTransformerKneepointPlotPanel;
        private Panel pnlTabulation;
        private Obsaro.UI.Grid.BoundGrid gridTabulation;
        private Label lblTest;
        private ComboBox cmbTest;
    }
}
