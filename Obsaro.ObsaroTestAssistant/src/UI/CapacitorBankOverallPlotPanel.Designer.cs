using System.Drawing;

namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class CapacitorBankOverallPlotPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
        private System.Windows.Forms.ImageList imageList1;
        private CapBankPlotControl ctrlCapBankPlot;
        private System.Windows.Forms.GroupBox cursorReadoutsPanel;
        private System.Windows.Forms.ComboBox cmbPlotChoices;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CapacitorBankOverallPlotPanel));
            this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.ctrlCapBankPlot = new CapBankPlotControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cursorReadoutsPanel = new System.Windows.Forms.GroupBox();
            this.cmbPlotChoices = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
            this.cursorReadoutsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderLayout1
            // 
            this.borderLayout1.ContainerControl = this;
            this.borderLayout1.HGap = 0;
            this.borderLayout1.VGap = 0;
            // 
            // ctrlCapBankPlot
            // 
            this.ctrlCapBankPlot.Location = new System.Drawing.Point(0, 0);
            this.ctrlCapBankPlot.Name = "ctrlCapBankPlot";
            this.borderLayout1.SetPosition(this.ctrlCapBankPlot, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
            this.borderLayout1.SetPreferredSize(this.ctrlCapBankPlot, new System.Drawing.Size(945, 646));
            this.ctrlCapBankPlot.SelectedChannelIndex = -1;
            this.ctrlCapBankPlot.Size = new System.Drawing.Size(919, 629);
            this.ctrlCapBankPlot.TabIndex = 4;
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
            // cursorReadoutsPanel
            // 
            this.cursorReadoutsPanel.Controls.Add(this.cmbPlotChoices);
            this.cursorReadoutsPanel.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));           
            this.cursorReadoutsPanel.Location = new System.Drawing.Point(771, 569);
            this.cursorReadoutsPanel.Margin = new System.Windows.Forms.Padding(2);
            this.cursorReadoutsPanel.Name = "cursorReadoutsPanel";
            this.cursorReadoutsPanel.Padding = new System.Windows.Forms.Padding(2);
            this.cursorReadoutsPanel.Size = new System.Drawing.Size(133, 47);
            this.cursorReadoutsPanel.TabIndex = 5;
            this.cursorReadoutsPanel.TabStop = false;
            this.cursorReadoutsPanel.Text = "Cursor Readouts";
            // 
            // cmbPlotChoices
            // 
            this.cmbPlotChoices.AllowDrop = true;
            this.cmbPlotChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlotChoices.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.cmbPlotChoices.FormattingEnabled = true;
            this.cmbPlotChoices.Location = new System.Drawing.Point(15, 17);
            this.cmbPlotChoices.Margin = new System.Windows.Forms.Padding(2);
            this.cmbPlotChoices.Name = "cmbPlotChoices";
            this.cmbPlotChoices.Size = new System.Drawing.Size(104, 20);
            this.cmbPlotChoices.TabIndex = 0;
            // 
            // CapacitorBankOverallPlotPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cursorReadoutsPanel);
            this.Controls.Add(this.ctrlCapBankPlot);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CapacitorBankOverallPlotPanel";
            this.Size = new System.Drawing.Size(919, 629);
            this.Controls.SetChildIndex(this.ctrlCapBankPlot, 0);
            this.Controls.SetChildIndex(this.cursorReadoutsPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
            this.cursorReadoutsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        protected const int PHASEA_CAP = 0;
        protected const int PHASEA_PF = 1;
        protected const int PHASEB_CAP = 2;
        protected const int PHASEB_PF = 3;
        protected const int PHASEC_CAP = 4;
        protected const int PHASEC_PF = 5;
        protected string[] sChannels = new string[]{ "Channel 1",
                                                            "Channel 2",
                                                            "Channel 3",
                                                            "Channel 4",
                                                            "Channel 5",
                                                            "Channel 6"};
        protected System.Drawing.Color[] cColors = new Color[]{ Color.Lime,
                                                                        Color.Sienna,
                                                                        Color.Goldenrod,
                                                                        Color.SpringGreen,
                                                                        Color.Coral,
                                                                        Color.DarkTurquoise};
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
    }
}
