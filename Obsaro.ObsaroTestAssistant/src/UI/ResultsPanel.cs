/*
 * Shows test results in a single History inner tab with a Close hint button. When a dispatcher
 * model exists, the hint text names its apparatus type.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Shared;
using Obsaro.IO;
using CysaRo;
using BelreLio;
using System.ComponentModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ResultsPanel : DtaOuterTabPanelBase
    {
        #region --- Attributes ---

        private IContainer components = null;

        #endregion

        #region --- Construction ---

        //-------------------------------------------------------
        public ResultsPanel()
        {
            BuildUI();
            // With no model, this constructor leaves HintText unset, so no apparatus name is
            // shown.
            if (DtaDispatcher.Model != null)
            {
                // The EApparatus value is turned into its localized name and placed into the
                // summary hint format string. This runs after BuildUI.
                HintText = String.Format(SR.SummaryPanel_Hint,
                    CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), DtaDispatcher.Model.ApparatusType)); 
            }
        }
        #endregion
        #region --- Functions ---

        private void BuildUI()
        {
            // History
            base.AddInnerTabPanel(new HistoryPanel(), SR.TestSummary_HistoryTab,
                EDtaResultsTabs.History);

            // Make the tab control smaller, but not too small
            MaxInnerTabControlSize = new Size(1050, 700);

            // Set up our Close button
            EventHandler oClickHandler = new EventHandler(hintButton_Clicked);
            // The only hint control is a Close button whose clicks go to hintButton_Clicked with
            // the EButtonHint.Close value.
            HintControls = new Control[]
            {
                new HintPanelButton (CysaRo.LocalizedStrings.SR.HintBtn_Close, oClickHandler, EButtonHint.Close)
            };
        }
        #endregion

        #region --- Windows generated code ---
  
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing is true, and the base disposal
            // always runs.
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
            // ResultsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ResultsPanel";
            ((ISupportInitialize)(this.m_oHintPanel)).EndInit();
            this.m_oInnerTabForm.ResumeLayout(false);
            ((ISupportInitialize)(this.m_oInnerTabControl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
