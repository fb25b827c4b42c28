namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class ExcitingCurrentPlotPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlSouth;
        private System.Windows.Forms.CheckBox chkOdd;
        private System.Windows.Forms.CheckBox chkEven;
        private Syncfusion.Windows.Forms.Tools.FlowLayout pnlSouthFlowLayout;

        private ExcitingCurrentPlotControl ctrlExcitingPlot;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcitingCurrentPlotPanel));
            this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.pnlSouth = new System.Windows.Forms.Panel();
            this.chkOdd = new System.Windows.Forms.CheckBox();
            this.chkEven = new System.Windows.Forms.CheckBox();
            this.ctrlExcitingPlot = new ExcitingCurrentPlotControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlSouthFlowLayout = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
            this.pnlSouth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSouthFlowLayout)).BeginInit();
            this.SuspendLayout();
            // 
            // borderLayout1
            // 
            this.borderLayout1.ContainerControl = this;
            this.borderLayout1.HGap = 0;
            this.borderLayout1.VGap = 0;
            // 
            // pnlSouth
            // 
            this.pnlSouth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSouth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.pnlSouth.Controls.Add(this.chkOdd);
            this.pnlSouth.Controls.Add(this.chkEven);
            this.pnlSouth.Location = new System.Drawing.Point(0, 604);
            this.borderLayout1.SetMinimumSize(this.pnlSouth, new System.Drawing.Size(1225, 65));
            this.pnlSouth.Name = "pnlSouth";
            this.borderLayout1.SetPosition(this.pnlSouth, Syncfusion.Windows.Forms.Tools.BorderPosition.Bottom);
            this.borderLayout1.SetPreferredSize(this.pnlSouth, new System.Drawing.Size(257, 25));
            this.pnlSouth.Size = new System.Drawing.Size(919, 25);
            this.pnlSouth.TabIndex = 5;
            // 
            // chkOdd
            // 
            this.chkOdd.AutoSize = true;
            this.chkOdd.Checked = true;
            this.chkOdd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOdd.Location = new System.Drawing.Point(20, 5);
            this.chkOdd.Name = "chkOdd";
            this.chkOdd.Size = new System.Drawing.Size(153, 17);
            this.chkOdd.TabIndex = 0;
            this.chkOdd.Text = "$Show odd numbered taps";
            this.chkOdd.UseVisualStyleBackColor = true;
            this.chkOdd.CheckedChanged += new System.EventHandler(this.chkOdd_CheckedChanged);
            // 
            // chkEven
            // 
            this.chkEven.AutoSize = true;
            this.chkEven.Checked = true;
            this.chkEven.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEven.Location = new System.Drawing.Point(198, 5);
            this.chkEven.Name = "chkEven";
            this.chkEven.Size = new System.Drawing.Size(109, 17);
            this.chkEven.TabIndex = 2;
            this.chkEven.Text = "$Show even taps";
            this.chkEven.UseVisualStyleBackColor = true;
            this.chkEven.CheckedChanged += new System.EventHandler(this.chkEven_CheckedChanged);
            // 
            // ctrlExcitingPlot
            // 
            this.ctrlExcitingPlot.Location = new System.Drawing.Point(0, 0);
            this.ctrlExcitingPlot.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlExcitingPlot.Name = "ctrlExcitingPlot";
            this.borderLayout1.SetPosition(this.ctrlExcitingPlot, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
            this.borderLayout1.SetPreferredSize(this.ctrlExcitingPlot, new System.Drawing.Size(804, 452));
            this.ctrlExcitingPlot.Size = new System.Drawing.Size(919, 604);
            this.ctrlExcitingPlot.TabIndex = 6;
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
            // pnlSouthFlowLayout
            // 
            this.pnlSouthFlowLayout.Alignment = Syncfusion.Windows.Forms.Tools.FlowAlignment.Bottom;
            this.pnlSouthFlowLayout.ContainerControl = this.pnlSouth;
            this.pnlSouthFlowLayout.HGap = 25;
            this.pnlSouthFlowLayout.HorzNearMargin = 20;
            this.pnlSouthFlowLayout.TopMargin = 5;
            // 
            // ExcitingCurrentPlotPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlExcitingPlot);
            this.Controls.Add(this.pnlSouth);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ExcitingCurrentPlotPanel";
            this.Size = new System.Drawing.Size(919, 629);
            this.Controls.SetChildIndex(this.pnlSouth, 0);
            this.Controls.SetChildIndex(this.ctrlExcitingPlot, 0);
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
            this.pnlSouth.ResumeLayout(false);
            this.pnlSouth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSouthFlowLayout)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
