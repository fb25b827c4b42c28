using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CysaRo;
using BelreLio;
using Obsaro.IO;
using Obsaro.UI;
using Obsaro.UI.OuterTabPanels;
using Obsaro.UI.Shared;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Summary description for InstrumentsTabPanel.
    /// </summary>
    public class InstrumentsTabPanel : DtaOuterTabPanelBase
    {
        //**************************************************************************************************************************************************************************************//
        #region StartupFunctions
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public InstrumentsTabPanel()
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
            // InstrumentsTabPanel
            // 
            this.Name = "InstrumentsTabPanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).EndInit();
            this.m_oInnerTabForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        //**************************************************************************************************************************************************************************************//
        private void BuildUI()
        {
            base.MaxInnerTabControlSize = new Size( 1000, 750 );
            AddInnerTabPanel(new SfraInstrumentPanel(), SR.InstrumentTab_Available, EDtaInstrumentTabs.Available);
            AddInnerTabPanel(new SfraUpdateFirmwarePanel(), SR.InstrumentTab_UpdateFirmware, EDtaInstrumentTabs.UpdateFirmware);
        }

        public override void OnActivated()
        {
            base.OnActivated();

            if (DtaDispatcher.Model != null)
                DisplayHints(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), DtaDispatcher.Model.ApparatusType));
        }
        #endregion
    }
}
