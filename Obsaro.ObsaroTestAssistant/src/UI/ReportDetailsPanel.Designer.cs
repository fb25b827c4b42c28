using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.UI;
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// ReportDetailsPanel
    public partial class ReportDetailsPanel : DtaLeafPanelBase, IReportImageFactory
    {
        private int m_iPassFailMask;
        private bool m_bControlsInitialized;
        private ReportPanel m_oReportPanel;
        private ReportContentPanel m_oContentPanel;
        private Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView m_oTree;
        private ReportStylingControl m_oStylingControl;
        private ReportSelectorPreferences m_oReportSelectorPreferences;
        private Obsaro.IO.IFileDescriptor[] m_aoFileDescriptors;   // will default to current model test data if null

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTestSelection = new Obsaro.Reporting.Services.UI.TestSelectionControl();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtReportTitle = new System.Windows.Forms.TextBox();
            this.grpDrilldown = new System.Windows.Forms.GroupBox();
            this.chkFilterWarning = new System.Windows.Forms.CheckBox();
            this.chkFilterFailed = new System.Windows.Forms.CheckBox();
            this.chkFilterPassed = new System.Windows.Forms.CheckBox();
            this.chkFilterLatestRun = new System.Windows.Forms.CheckBox();
            this.rbFilterBy = new System.Windows.Forms.RadioButton();
            this.rbFilterAll = new System.Windows.Forms.RadioButton();
            this.grpDrilldown.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlTestSelection
            // 
            this.ctrlTestSelection.AllAvailableOption = true;
            this.ctrlTestSelection.DateRangeOption = false;
            this.ctrlTestSelection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTestSelection.ForeColor = System.Drawing.Color.Navy;
            this.ctrlTestSelection.FromDate = new System.DateTime(2009, 7, 8, 7, 19, 29, 62);
            this.ctrlTestSelection.IgnoreCollectionChanged = false;
            this.ctrlTestSelection.Location = new System.Drawing.Point(0, 58);
            this.ctrlTestSelection.Name = "ctrlTestSelection";
            this.ctrlTestSelection.RecentMonths = 12;
            this.ctrlTestSelection.RecentTestsOption = false;
            this.ctrlTestSelection.Size = new System.Drawing.Size(746, 154);
            this.ctrlTestSelection.TabIndex = 32;
            this.ctrlTestSelection.TestCountText = "Tests Selected";
            this.ctrlTestSelection.ToDate = new System.DateTime(2009, 7, 7, 17, 14, 17, 46);
            this.ctrlTestSelection.TreeListGroupTitle = "Select Tests to Report";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(20, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(127, 27);
            this.lblTitle.TabIndex = 33;
            this.lblTitle.Text = "$Report Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReportTitle
            // 
            this.txtReportTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReportTitle.Location = new System.Drawing.Point(153, 13);
            this.txtReportTitle.Name = "txtReportTitle";
            this.txtReportTitle.Size = new System.Drawing.Size(571, 27);
            this.txtReportTitle.TabIndex = 34;
            // 
            // grpDrilldown
            // 
            this.grpDrilldown.BackColor = System.Drawing.Color.Transparent;
            this.grpDrilldown.Controls.Add(this.chkFilterWarning);
            this.grpDrilldown.Controls.Add(this.chkFilterFailed);
            this.grpDrilldown.Controls.Add(this.chkFilterPassed);
            this.grpDrilldown.Controls.Add(this.chkFilterLatestRun);
            this.grpDrilldown.Controls.Add(this.rbFilterBy);
            this.grpDrilldown.Controls.Add(this.rbFilterAll);
            this.grpDrilldown.Location = new System.Drawing.Point(392, 72);
            this.grpDrilldown.Name = "grpDrilldown";
            this.grpDrilldown.Size = new System.Drawing.Size(332, 100);
            this.grpDrilldown.TabIndex = 36;
            this.grpDrilldown.TabStop = false;
            this.grpDrilldown.Text = "$Test Run Filtering **INVISIBLE**";
            this.grpDrilldown.Visible = false;
            // 
            // chkFilterWarning
            // 
            this.chkFilterWarning.AutoSize = true;
            this.chkFilterWarning.Enabled = false;
            this.chkFilterWarning.Location = new System.Drawing.Point(200, 58);
            this.chkFilterWarning.Name = "chkFilterWarning";
            this.chkFilterWarning.Size = new System.Drawing.Size(78, 18);
            this.chkFilterWarning.TabIndex = 36;
            this.chkFilterWarning.Text = "$Warning";
            this.chkFilterWarning.UseVisualStyleBackColor = true;
            // 
            // chkFilterFailed
            // 
            this.chkFilterFailed.AutoSize = true;
            this.chkFilterFailed.Enabled = false;
            this.chkFilterFailed.Location = new System.Drawing.Point(120, 58);
            this.chkFilterFailed.Name = "chkFilterFailed";
            this.chkFilterFailed.Size = new System.Drawing.Size(63, 18);
            this.chkFilterFailed.TabIndex = 35;
            this.chkFilterFailed.Text = "$Failed";
            this.chkFilterFailed.UseVisualStyleBackColor = true;
            // 
            // chkFilterPassed
            // 
            this.chkFilterPassed.AutoSize = true;
            this.chkFilterPassed.Enabled = false;
            this.chkFilterPassed.Location = new System.Drawing.Point(38, 58);
            this.chkFilterPassed.Name = "chkFilterPassed";
            this.chkFilterPassed.Size = new System.Drawing.Size(70, 18);
            this.chkFilterPassed.TabIndex = 34;
            this.chkFilterPassed.Text = "$Passed";
            this.chkFilterPassed.UseVisualStyleBackColor = true;
            // 
            // chkFilterLatestRun
            // 
            this.chkFilterLatestRun.AutoSize = true;
            this.chkFilterLatestRun.Checked = true;
            this.chkFilterLatestRun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFilterLatestRun.Enabled = false;
            this.chkFilterLatestRun.Location = new System.Drawing.Point(19, 78);
            this.chkFilterLatestRun.Name = "chkFilterLatestRun";
            this.chkFilterLatestRun.Size = new System.Drawing.Size(177, 18);
            this.chkFilterLatestRun.TabIndex = 33;
            this.chkFilterLatestRun.Text = "$Show only latest test runs";
            this.chkFilterLatestRun.UseVisualStyleBackColor = true;
            // 
            // rbFilterBy
            // 
            this.rbFilterBy.AutoSize = true;
            this.rbFilterBy.Enabled = false;
            this.rbFilterBy.Location = new System.Drawing.Point(19, 38);
            this.rbFilterBy.Name = "rbFilterBy";
            this.rbFilterBy.Size = new System.Drawing.Size(181, 18);
            this.rbFilterBy.TabIndex = 31;
            this.rbFilterBy.Text = "$Show only test runs that...";
            this.rbFilterBy.UseVisualStyleBackColor = true;
            // 
            // rbFilterAll
            // 
            this.rbFilterAll.AutoSize = true;
            this.rbFilterAll.Checked = true;
            this.rbFilterAll.Location = new System.Drawing.Point(19, 18);
            this.rbFilterAll.Name = "rbFilterAll";
            this.rbFilterAll.Size = new System.Drawing.Size(77, 18);
            this.rbFilterAll.TabIndex = 30;
            this.rbFilterAll.TabStop = true;
            this.rbFilterAll.Text = "$Show all";
            this.rbFilterAll.UseVisualStyleBackColor = true;

            // 
            // ReportDetailsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.grpDrilldown);
            this.Controls.Add(this.txtReportTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.ctrlTestSelection);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Name = "ReportDetailsPanel";
            this.Size = new System.Drawing.Size(998, 733);
            this.grpDrilldown.ResumeLayout(false);
            this.grpDrilldown.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private TestSelectionControl ctrlTestSelection;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtReportTitle;
        private System.Windows.Forms.GroupBox grpDrilldown;
        private CheckBox chkFilterWarning;
        private CheckBox chkFilterFailed;
        private CheckBox chkFilterPassed;
        private CheckBox chkFilterLatestRun;
        private RadioButton rbFilterBy;
        private RadioButton rbFilterAll;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
