/*
 * Hosts a winding resistance plot control above a strip of two checkboxes that filter odd and even
 * taps. Checkbox changes never touch the plot directly; they call NotifyModelResync(true), and
 * ResyncToModel copies both checkbox states into the plot and shows its legend. Activation and
 * deactivation are passed on to the plot control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class WindingResistancePlotPanel : DtaLeafPanelBase
    {
        private System.ComponentModel.IContainer components;
        private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlSouth;
        private System.Windows.Forms.CheckBox chkOdd;
        private System.Windows.Forms.CheckBox chkEven;
        private Syncfusion.Windows.Forms.Tools.FlowLayout pnlSouthFlowLayout;
        private WindingResistancePlotControl ctrlWRPlot;

        public WindingResistancePlotPanel()
        {
            // Localized strings replace the placeholder texts that InitializeComponent assigns.
            InitializeComponent();

            //localization
            this.chkEven.Text = LocalizedStrings.SR.PlotExCur_ShowEvenTaps;
            this.chkOdd.Text = LocalizedStrings.SR.PlotExCur_ShowOddTaps;

            this.Dock = DockStyle.Fill;
        }

        #region Overrides
        /// <summary>
        /// Makes sure that the control redoes it's layout if the parent container hasn't already done so
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.PreferredLocation = new Point(5, 5);
        }

        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            // The designer starts both checkboxes checked but both plot flags false, so the plot
            // matches the checkboxes only once this runs.
            ctrlWRPlot.ShowOddTaps = chkOdd.Checked;
            ctrlWRPlot.ShowEvenTaps = chkEven.Checked;
            // The plot's legend window is shown again on every resync.
            ctrlWRPlot.SignalControl.LegendForm.Visible = true;
        }

        public override void OnActivated()
        {
            base.OnActivated();
            // The plot control is activated only after the base class has handled activation.
            ctrlWRPlot.Activate();
        }

        public override void OnDeactivated()
        {
            base.OnDeactivated();
            ctrlWRPlot.Deactivate();
        }
        #endregion //Overrides

        private void DoLayout()
        {
            // Suspending and then resuming with false forces no layout pass of its own.
            this.SuspendLayout();

            this.ResumeLayout(false);
        }

        private void chkOdd_CheckedChanged(object sender, EventArgs e)
        {
            // The plot is not updated here; the request goes through the same resync path as the
            // even-tap checkbox.
            NotifyModelResync(true);
        }

        private void chkEven_CheckedChanged(object sender, EventArgs e)
        {
            NotifyModelResync(true);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns borderLayout1, imageList1 and pnlSouthFlowLayout, so
            // disposing it disposes all three.
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindingResistancePlotPanel));
            this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.pnlSouth = new System.Windows.Forms.Panel();
            this.chkOdd = new System.Windows.Forms.CheckBox();
            this.chkEven = new System.Windows.Forms.CheckBox();
            this.ctrlWRPlot = new Obsaro.ObsaroTestAssistant.UI.WindingResistancePlotControl();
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
            this.borderLayout1.SetPosition(this.pnlSouth, Syncfusion.Windows.Forms.Tools.BorderPosition.South);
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
            // ctrlWRPlot
            // 
            this.ctrlWRPlot.Location = new System.Drawing.Point(0, 0);
            this.ctrlWRPlot.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlWRPlot.Name = "ctrlWRPlot";
            this.borderLayout1.SetPosition(this.ctrlWRPlot, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
            this.borderLayout1.SetPreferredSize(this.ctrlWRPlot, new System.Drawing.Size(804, 452));
            this.ctrlWRPlot.ShowEvenTaps = false;
            this.ctrlWRPlot.ShowOddTaps = false;
            this.ctrlWRPlot.Size = new System.Drawing.Size(919, 604);
            this.ctrlWRPlot.TabIndex = 6;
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
            this.pnlSouthFlowLayout.Alignment = Syncfusion.Windows.Forms.Tools.FlowAlignment.Center;
            this.pnlSouthFlowLayout.ContainerControl = this.pnlSouth;
            this.pnlSouthFlowLayout.HGap = 25;
            this.pnlSouthFlowLayout.HorzNearMargin = 20;
            this.pnlSouthFlowLayout.TopMargin = 5;
            // 
            // WindingResistancePlotPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlWRPlot);
            this.Controls.Add(this.pnlSouth);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "WindingResistancePlotPanel";
            this.Size = new System.Drawing.Size(919, 629);
            this.Controls.SetChildIndex(this.pnlSouth, 0);
            this.Controls.SetChildIndex(this.ctrlWRPlot, 0);
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
            this.pnlSouth.ResumeLayout(false);
            this.pnlSouth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSouthFlowLayout)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion //Component DesignerGenrated Code

    }
}
