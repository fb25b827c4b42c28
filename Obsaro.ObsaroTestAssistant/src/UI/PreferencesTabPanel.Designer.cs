using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.UI.OuterTabPanels;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Shared;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Summary description for PreferencesTabPanel.
    /// </summary>
    public class PreferencesTabPanel : OuterTabPanelBase 
    {
        //**************************************************************************************************************************************************************************************//
        #region StartupFunctions

        //Required designer variable.
        private System.ComponentModel.Container components = null;

        public PreferencesTabPanel()
        {
            InitializeComponent();
            this.BuildUI ();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).BeginInit();
            this.m_oInnerTabForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oInnerTabControl
            // 
            this.m_oInnerTabForm.ClientSize = new System.Drawing.Size(1284, 1076);
            this.m_oInnerTabForm.Controls.SetChildIndex(this.m_oInnerTabControl, 0);
            this.m_oInnerTabControl.Size = new System.Drawing.Size(1284, 1076);
            // 
            // PreferencesTabPanel
            // 
            this.Name = "PreferencesTabPanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).EndInit();
            this.m_oInnerTabForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        //**************************************************************************************************************************************************************************************//
        private void BuildUI()
        {
            base.MaxInnerTabControlSize = new Size(1050, 700);
            switch (Dta.DtaBuildType)
            {
                case EBuildType.ObsaroDTA_Dfr:
                case EBuildType.ObsaroDTA_TanDelta:
                    AddInnerTabPanel(new SFRA_ConfigurationPanel(), SR.PrefsTab_Config, EDtaPreferenceTabs.Config);
                    AddInnerTabPanel(new InstrumentConfigurationPanel(), SR.PrefsTab_Instrument, EDtaPreferenceTabs.Instrument);
                    AddInnerTabPanel(new ExtRefPreferencesPanel(), SR.PrefsTab_ExternalReference, EDtaPreferenceTabs.ExtRef);
                    AddInnerTabPanel(new DtaWebPreferencesPanel(), SR.PrefsTab_DtaWeb_Wrap, EDtaPreferenceTabs.DtaWeb);
                    AddInnerTabPanel(new DFRPreferencesPanel(), SR.PrefsTab_PlottingSettings, EDtaPreferenceTabs.PlotDfr);
                    break;
                case EBuildType.ObsaroDTA_SFRA:
                case EBuildType.SFRA_Doctor:
                case EBuildType.SFRA_Pro:
                case EBuildType.SFRA_Viewer:
                    AddInnerTabPanel(new SFRA_ConfigurationPanel(), SR.PrefsTab_Config, EDtaPreferenceTabs.SFRA_Config);
                    AddInnerTabPanel( new DtaWebPreferencesPanel() , SR.PrefsTab_DtaWeb_Wrap, EDtaPreferenceTabs.DtaWeb);
                    break;
            }
            AddInnerTabPanel(new GeneralPreferencesPanel(), SR.PrefsTab_General, EDtaPreferenceTabs.General);
        }
        #endregion
    }
}
