/*
 * Hosts report building for test files in three inner tabs: details, content and styling. The
 * content and styling panels are handed to the details panel, which holds the file list and builds
 * the output. Each hint button carries an EReportOutput value that the shared click handler passes
 * to the details panel. SetReportFileList and OnDeactivated share a flag so that a file list given
 * by a caller is cleared once, on the next deactivation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Reporting.Services;
using Obsaro.UI.Shared;
using Obsaro.IO;
using System.ComponentModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ReportPanel : DtaOuterTabPanelBase
    {
        #region --- Attributes ---

        /// <summary>
        /// Created in BuildUI from the constructor, so it exists before any file list is set or any
        /// hint button is clicked.
        /// </summary>
        private SFRA_ReportDetailsPanel m_oPnlDetails;

        /// <summary>
        /// True means the displayed list should be cleared on the next deactivation; it starts
        /// true, so the first deactivation clears the list even if none was set.
        /// </summary>
        private bool m_bResetFileList = true;

        private IContainer components = null;

        #endregion

        #region --- Construction ---

        //-------------------------------------------------------
        public ReportPanel()
        {
            BuildUI();
        }

        /// <summary>
        /// Trace: SetReportFileList(files) sets the flag, a deactivation clears it and passes null,
        /// and a second deactivation returns early until a new list arrives.
        /// </summary>
        public override void OnDeactivated()
        {
            base.OnDeactivated();

            if (m_bResetFileList == false)
                return;

            m_bResetFileList = false;
            SetReportFileList(null);
        }

        /// <summary>
        /// Only a non-null list re-arms the flag, so the null passed from OnDeactivated does not
        /// trigger another clear.
        /// </summary>
        public void SetReportFileList(IFileDescriptor[] aoFiles)
        {
            // This panel stays instanced even after the TestPanel has closed
            // A null is used to clear the panel after the TestPanel has closed
            if (aoFiles != null)
                m_bResetFileList = true;

            m_oPnlDetails.SetFileList(aoFiles);
        }
        #endregion
        #region --- Callbacks ---

        //-------------------------------------------------------
        private void hintBtn_Clicked(object oSender,
            System.EventArgs e)
        {
            // Senders with no Tag are ignored; a Tag that is not an EReportOutput would make the
            // cast below throw.
            object oTag = ((Control)oSender).Tag;
            if (oTag == null)
                return;

            m_oPnlDetails.BuildReport((EReportOutput)oTag);
        }

        private void BuildUI()
        {
            // Details
            ReportStylingPanel oPnlStyle = new ReportStylingPanel();
            SFRA_ReportContentPanel oPnlContent = new SFRA_ReportContentPanel();
            // The styling and content panels are created first because the details panel's
            // constructor takes them; the three tabs are then added in this order.
            m_oPnlDetails = new SFRA_ReportDetailsPanel(this, oPnlStyle, oPnlContent);
            base.AddInnerTabPanel(m_oPnlDetails, SR.ReportTab_Tests, EDtaReportTabs.Details);
            base.AddInnerTabPanel(oPnlContent, SR.ReportTab_Content, EDtaReportTabs.Content);
            base.AddInnerTabPanel(oPnlStyle, SR.ReportTab_Styling, EDtaReportTabs.Styling);

            // Hint text setup
            EventHandler oClickHandler = new EventHandler(hintBtn_Clicked);

            // Make the tab control smaller, but not too small
            MaxInnerTabControlSize = new Size(1050, 700);

            // Set up the hints for the top portion of the panel.
            HintText = SR.Rept_Hint;


            // Determine which report types are enabled based on our report library
            List<Control> aoControl = new List<Control>();

            // Always enable visual(native) report output
            aoControl.Add(new HintPanelButton(CysaRo.LocalizedStrings.SR.Reports_Preview,
                oClickHandler, EReportOutput.VisualStudio));

            aoControl.Add(new HintPanelButton(CysaRo.LocalizedStrings.SR.Reports_Print,
                oClickHandler, EReportOutput.Print));

            aoControl.Add(new HintPanelButton(CysaRo.LocalizedStrings.SR.Reports_Pdf,
                oClickHandler, EReportOutput.Pdf));

            aoControl.Add(new HintPanelButton(CysaRo.LocalizedStrings.SR.Reports_Word,
                oClickHandler, EReportOutput.Word));

            aoControl.Add(new HintPanelButton(CysaRo.LocalizedStrings.SR.Reports_ToExcel,
               oClickHandler, EReportOutput.XmlSpreadsheet));

            // Five output buttons are added unconditionally; the HTML button is added only when
            // the report engine reports SyncFusion enabled.
            if (ReportEngine.IsSyncFusionEngineEnabled())
            {
                aoControl.Add(new HintPanelButton(CysaRo.LocalizedStrings.SR.Reports_Html,
                    oClickHandler, EReportOutput.Html));
            }

            // The array keeps the order in which the buttons were added.
            HintControls = aoControl.ToArray();
        }
        #endregion

        #region --- Windows generated code ---

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, but the base cleanup runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }                
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.m_oHintPanel)).BeginInit();
            this.m_oInnerTabForm.SuspendLayout();
            ((ISupportInitialize)(this.m_oInnerTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oInnerTabForm
            // 
            this.m_oInnerTabForm.ClientSize = new System.Drawing.Size(1284, 1076);
            this.m_oInnerTabForm.Controls.SetChildIndex(this.m_oInnerTabControl, 0);
            // 
            // m_oInnerTabControl
            // 
            this.m_oInnerTabControl.Size = new System.Drawing.Size(1284, 1076);
            // 
            // ReportPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ReportPanel";
            ((ISupportInitialize)(this.m_oHintPanel)).EndInit();
            this.m_oInnerTabForm.ResumeLayout(false);
            ((ISupportInitialize)(this.m_oInnerTabControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
