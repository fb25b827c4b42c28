namespace Obsaro.Plotting.UI
{
    partial class SignalControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalControl));
            Solvonex.Classes.PlotChannelDifferential plotChannelDifferential1 = new Solvonex.Classes.PlotChannelDifferential();
            Solvonex.Classes.PlotDataView plotDataView1 = new Solvonex.Classes.PlotDataView();
            Solvonex.Classes.PlotLabelBasic plotLabelBasic1 = new Solvonex.Classes.PlotLabelBasic();
            Solvonex.Classes.PlotLabelBasic plotLabelBasic2 = new Solvonex.Classes.PlotLabelBasic();
            Solvonex.Classes.PlotLegendBasic plotLegendBasic1 = new Solvonex.Classes.PlotLegendBasic();
            Solvonex.Classes.PlotYAxis plotYAxis1 = new Solvonex.Classes.PlotYAxis();
            this.cmbTimebase = new System.Windows.Forms.ComboBox();
            this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.lblSampleCount = new System.Windows.Forms.Label();
            this.toolStrip1 = new Obsaro.UI.Shared.ToolStripClickThrough();
            this.tsBtnResetAll = new System.Windows.Forms.ToolStripButton();
            this.tsBtnResetVisible = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnCursors = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCursors2View = new System.Windows.Forms.ToolStripButton();
            this.tsBtnReadouts = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnCopy = new System.Windows.Forms.ToolStripSplitButton();
            this.miCopyPictureToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.miCopyDataToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrintSetup = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnLegend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.plot1 = new DPlot();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTimebase
            // 
            this.cmbTimebase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTimebase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimebase.Font = new System.Drawing.Font("Tahoma", 6.139535F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimebase.Location = new System.Drawing.Point(952, 569);
            this.borderLayout1.SetMinimumSize(this.cmbTimebase, new System.Drawing.Size(121, 20));
            this.cmbTimebase.Name = "cmbTimebase";
            this.borderLayout1.SetPreferredSize(this.cmbTimebase, new System.Drawing.Size(121, 20));
            this.cmbTimebase.Size = new System.Drawing.Size(121, 18);
            this.cmbTimebase.TabIndex = 2;
            // 
            // borderLayout1
            // 
            this.borderLayout1.ContainerControl = this;
            this.borderLayout1.HGap = 0;
            this.borderLayout1.VGap = 0;
            // 
            // lblSampleCount
            // 
            this.lblSampleCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSampleCount.AutoSize = true;
            this.lblSampleCount.Location = new System.Drawing.Point(9, 571);
            this.borderLayout1.SetMinimumSize(this.lblSampleCount, new System.Drawing.Size(101, 17));
            this.lblSampleCount.Name = "lblSampleCount";
            this.borderLayout1.SetPreferredSize(this.lblSampleCount, new System.Drawing.Size(101, 17));
            this.lblSampleCount.Size = new System.Drawing.Size(86, 13);
            this.lblSampleCount.TabIndex = 4;
            this.lblSampleCount.Text = "<sample count>";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.ClickThrough = true;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnResetAll,
            this.tsBtnResetVisible,
            this.tsBtnZoomOut,
            this.tsBtnZoomIn,
            this.toolStripSeparator1,
            this.tsBtnCursors,
            this.tsBtnCursors2View,
            this.tsBtnReadouts,
            this.toolStripSeparator2,
            this.tsBtnCopy,
            this.tsBtnSave,
            this.toolStripSeparator3,
            this.tsBtnPrint,
            this.tsBtnPrintSetup,
            this.tsBtnPreview,
            this.toolStripSeparator4,
            this.tsBtnLegend,
            this.toolStripSeparator5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.borderLayout1.SetMinimumSize(this.toolStrip1, new System.Drawing.Size(1076, 25));
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.borderLayout1.SetPosition(this.toolStrip1, Syncfusion.Windows.Forms.Tools.BorderPosition.North);
            this.borderLayout1.SetPreferredSize(this.toolStrip1, new System.Drawing.Size(1076, 25));
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(439, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 5;
            // 
            // tsBtnResetAll
            // 
            this.tsBtnResetAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnResetAll.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnResetAll.Image")));
            this.tsBtnResetAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnResetAll.Name = "tsBtnResetAll";
            this.tsBtnResetAll.Size = new System.Drawing.Size(23, 22);
            this.tsBtnResetAll.Tag = "RESETALL";
            this.tsBtnResetAll.ToolTipText = "$Unzoom and restore all";
            // 
            // tsBtnResetVisible
            // 
            this.tsBtnResetVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnResetVisible.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnResetVisible.Image")));
            this.tsBtnResetVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnResetVisible.Name = "tsBtnResetVisible";
            this.tsBtnResetVisible.Size = new System.Drawing.Size(23, 22);
            this.tsBtnResetVisible.Tag = "RESETVISIBLE";
            this.tsBtnResetVisible.Text = "tsBtnResetVisible";
            this.tsBtnResetVisible.ToolTipText = "$Unzoom all visible";
            // 
            // tsBtnZoomOut
            // 
            this.tsBtnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZoomOut.Image")));
            this.tsBtnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnZoomOut.Name = "tsBtnZoomOut";
            this.tsBtnZoomOut.Size = new System.Drawing.Size(23, 22);
            this.tsBtnZoomOut.Tag = "ZOOMOUT";
            this.tsBtnZoomOut.Text = "tsBtnZoomOut";
            this.tsBtnZoomOut.ToolTipText = "$Zoom Out 2x";
            // 
            // tsBtnZoomIn
            // 
            this.tsBtnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZoomIn.Image")));
            this.tsBtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnZoomIn.Name = "tsBtnZoomIn";
            this.tsBtnZoomIn.Size = new System.Drawing.Size(23, 22);
            this.tsBtnZoomIn.Tag = "ZOOMIN";
            this.tsBtnZoomIn.Text = "tsBtnZoomIn";
            this.tsBtnZoomIn.ToolTipText = "$Zoom in 2x";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnCursors
            // 
            this.tsBtnCursors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnCursors.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCursors.Image")));
            this.tsBtnCursors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCursors.Name = "tsBtnCursors";
            this.tsBtnCursors.Size = new System.Drawing.Size(23, 22);
            this.tsBtnCursors.Tag = "CURSORS";
            this.tsBtnCursors.Text = "tsBtnCursors";
            this.tsBtnCursors.ToolTipText = "$Show/Hide Cursors";
            // 
            // tsBtnCursors2View
            // 
            this.tsBtnCursors2View.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnCursors2View.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCursors2View.Image")));
            this.tsBtnCursors2View.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCursors2View.Name = "tsBtnCursors2View";
            this.tsBtnCursors2View.Size = new System.Drawing.Size(23, 22);
            this.tsBtnCursors2View.Tag = "CURSORS2VIEW";
            this.tsBtnCursors2View.Text = "tsBtnCursors2View";
            this.tsBtnCursors2View.ToolTipText = "$Force cursors into view";
            // 
            // tsBtnReadouts
            // 
            this.tsBtnReadouts.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnReadouts.Image")));
            this.tsBtnReadouts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnReadouts.Name = "tsBtnReadouts";
            this.tsBtnReadouts.Size = new System.Drawing.Size(76, 22);
            this.tsBtnReadouts.Tag = "READOUTS";
            this.tsBtnReadouts.Text = "Readouts";
            this.tsBtnReadouts.ToolTipText = "$Show/hide cursor readouts";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnCopy
            // 
            this.tsBtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCopyPictureToolStrip,
            this.miCopyDataToolStrip});
            this.tsBtnCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCopy.Image")));
            this.tsBtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCopy.Name = "tsBtnCopy";
            this.tsBtnCopy.Size = new System.Drawing.Size(32, 22);
            this.tsBtnCopy.Tag = "COPY";
            this.tsBtnCopy.Text = "tsBtnCopy";
            this.tsBtnCopy.ToolTipText = "Copy plot or data to clipboard";
            // 
            // miCopyPictureToolStrip
            // 
            this.miCopyPictureToolStrip.Checked = true;
            this.miCopyPictureToolStrip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miCopyPictureToolStrip.Name = "miCopyPictureToolStrip";
            this.miCopyPictureToolStrip.Size = new System.Drawing.Size(142, 22);
            this.miCopyPictureToolStrip.Tag = "COPYPICTURE";
            this.miCopyPictureToolStrip.Text = "Copy Picture";
            this.miCopyPictureToolStrip.Click += new System.EventHandler(this.miCopyPictureToolStrip_Click);
            // 
            // miCopyDataToolStrip
            // 
            this.miCopyDataToolStrip.Name = "miCopyDataToolStrip";
            this.miCopyDataToolStrip.Size = new System.Drawing.Size(142, 22);
            this.miCopyDataToolStrip.Tag = "COPYDATA";
            this.miCopyDataToolStrip.Text = "Copy Data";
            this.miCopyDataToolStrip.Click += new System.EventHandler(this.miCopyDataToolStrip_Click);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSave.Image")));
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSave.Tag = "SAVE";
            this.tsBtnSave.Text = "toolStripButton8";
            this.tsBtnSave.ToolTipText = "$Save plot image (only) to file";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrint.Tag = "PRINT";
            this.tsBtnPrint.Text = "toolStripButton9";
            this.tsBtnPrint.ToolTipText = "$Print plot";
            // 
            // tsBtnPrintSetup
            // 
            this.tsBtnPrintSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrintSetup.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrintSetup.Image")));
            this.tsBtnPrintSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintSetup.Name = "tsBtnPrintSetup";
            this.tsBtnPrintSetup.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrintSetup.Tag = "PRINTSETUP";
            this.tsBtnPrintSetup.Text = "toolStripButton10";
            this.tsBtnPrintSetup.ToolTipText = "$Print page setup";
            // 
            // tsBtnPreview
            // 
            this.tsBtnPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPreview.Image")));
            this.tsBtnPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPreview.Name = "tsBtnPreview";
            this.tsBtnPreview.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPreview.Tag = "PRINTPREVIEW";
            this.tsBtnPreview.Text = "toolStripButton11";
            this.tsBtnPreview.ToolTipText = "$Print preview";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnLegend
            // 
            this.tsBtnLegend.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnLegend.Image")));
            this.tsBtnLegend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLegend.Name = "tsBtnLegend";
            this.tsBtnLegend.Size = new System.Drawing.Size(66, 22);
            this.tsBtnLegend.Tag = "LEGEND";
            this.tsBtnLegend.Text = "Legend";
            this.tsBtnLegend.ToolTipText = "$Show/hide legend";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // plot1
            // 
            this.plot1.LoadingBegin();
            this.plot1.BackColor = System.Drawing.Color.Transparent;
            this.plot1.Border.Color = System.Drawing.Color.Black;
            this.plot1.Border.Margin = 1;
            this.plot1.Border.Style = Solvonex.Types.BorderStyleControl.Flat;
            plotChannelDifferential1.Color = System.Drawing.Color.DarkCyan;
            plotChannelDifferential1.MarkersTurnOffLimit = 0;
            plotChannelDifferential1.Name = "Channel 1";
            plotChannelDifferential1.TitleText = "Channel 1";
            plotChannelDifferential1.YAxisName = "Y-Axis 2";
            this.plot1.Channels.Add(plotChannelDifferential1);
            plotDataView1.AxesControlKeyboardStyle = default(Solvonex.Types.PlotDataViewAxesControlStyle);
            plotDataView1.AxesControlMouseStyle = default(Solvonex.Types.PlotDataViewAxesControlStyle);
            plotDataView1.AxesControlWheelStyle = default(Solvonex.Types.PlotDataViewAxesControlStyle);
            plotDataView1.Color = System.Drawing.Color.FromArgb(255, 0, 0);
            plotDataView1.ContextMenuEnabled = false;
            plotDataView1.DockOrder = 0;
            ((Solvonex.Classes.PlotFill)plotDataView1.FillInside).Brush.SolidColor = System.Drawing.Color.WhiteSmoke;
            ((Solvonex.Classes.PlotFill)plotDataView1.FillInside).Brush.Visible = true;
            ((Solvonex.Classes.PlotFill)plotDataView1.FillInside).Pen.Color = System.Drawing.Color.FromArgb(255, 255, 192);
            plotDataView1.FillOutside.Brush.SolidColor = System.Drawing.Color.WhiteSmoke;
            plotDataView1.FillOutside.Brush.Visible = true;
            plotDataView1.Name = "Data-View 1";
            plotDataView1.TitleText = "Data-View 1";
            plotDataView1.UserCanEdit = false;
            this.plot1.DataViews.Add(plotDataView1);
            this.plot1.DefaultGridLineColor = System.Drawing.Color.PaleGoldenrod;
            this.plot1.ForeColor = System.Drawing.Color.Black;
            plotLabelBasic1.DockOrder = 1;
            plotLabelBasic1.DockSide = Solvonex.Types.AlignmentQuadSide.Left;
            plotLabelBasic1.DockStyle = default(Solvonex.Types.PlotDockStyleAll);
            plotLabelBasic1.MarginOuter = 0D;
            plotLabelBasic1.Name = "Label 1";
            plotLabelBasic1.TextLayout.LineLimit = true;
            plotLabelBasic1.TextRotation = Solvonex.Types.PlotAutoRotation.Rotate0;
            plotLabelBasic2.ContextMenuEnabled = false;
            plotLabelBasic2.DockOrder = 0;
            plotLabelBasic2.DockStyle = default(Solvonex.Types.PlotDockStyleAll);
            plotLabelBasic2.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLabelBasic2.Name = "Label 2";
            plotLabelBasic2.TextLayout.LineLimit = true;
            plotLabelBasic2.UserCanEdit = false;
            plotLabelBasic2.Visible = false;
            this.plot1.Labels.Add(plotLabelBasic1);
            this.plot1.Labels.Add(plotLabelBasic2);
            plotLegendBasic1.CanFocus = false;
            plotLegendBasic1.ContextMenuEnabled = false;
            plotLegendBasic1.DockOrder = 0;
            plotLegendBasic1.DockStyle = default(Solvonex.Types.PlotDockStyleAll);
            plotLegendBasic1.Enabled = false;
            plotLegendBasic1.Fill.Brush.SolidColor = System.Drawing.Color.White;
            plotLegendBasic1.Fill.Pen.Thickness = 5D;
            plotLegendBasic1.Name = "Legend 1";
            plotLegendBasic1.TitleText = "Legend 1";
            plotLegendBasic1.UserCanEdit = false;
            plotLegendBasic1.Visible = false;
            this.plot1.Legends.Add(plotLegendBasic1);
            this.plot1.Location = new System.Drawing.Point(0, 25);
            this.borderLayout1.SetMinimumSize(this.plot1, new System.Drawing.Size(1076, 562));
            this.plot1.Name = "plot1";
            this.borderLayout1.SetPosition(this.plot1, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
            this.borderLayout1.SetPreferredSize(this.plot1, new System.Drawing.Size(1076, 592));
            this.plot1.Size = new System.Drawing.Size(1076, 567);
            this.plot1.TabIndex = 0;
            plotYAxis1.DockOrder = 0;
            plotYAxis1.Name = "Y-Axis 2";
            ((Solvonex.Classes.ScaleDisplay)plotYAxis1.ScaleDisplay).GeneratorFixed.MinorCount = 1;
            plotYAxis1.Title.Text = "Y-Axis 2";
            this.plot1.YAxes.Add(plotYAxis1);
            this.plot1.LoadingEnd();
            // 
            // SignalControl
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblSampleCount);
            this.Controls.Add(this.cmbTimebase);
            this.Controls.Add(this.plot1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SignalControl";
            this.Size = new System.Drawing.Size(1076, 592);
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected DPlot plot1;
        private System.Windows.Forms.ComboBox cmbTimebase;
        private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
        private System.Windows.Forms.Label lblSampleCount;
        public Obsaro.UI.Shared.ToolStripClickThrough toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnResetAll;
        private System.Windows.Forms.ToolStripButton tsBtnResetVisible;
        private System.Windows.Forms.ToolStripButton tsBtnZoomIn;
        private System.Windows.Forms.ToolStripButton tsBtnZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnCursors;
        private System.Windows.Forms.ToolStripButton tsBtnCursors2View;
        private System.Windows.Forms.ToolStripButton tsBtnReadouts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSplitButton tsBtnCopy;
        private System.Windows.Forms.ToolStripMenuItem miCopyPictureToolStrip;
        private System.Windows.Forms.ToolStripMenuItem miCopyDataToolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;
        private System.Windows.Forms.ToolStripButton tsBtnPrintSetup;
        private System.Windows.Forms.ToolStripButton tsBtnPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsBtnLegend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
