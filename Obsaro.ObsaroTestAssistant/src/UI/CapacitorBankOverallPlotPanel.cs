/*
 * Shows a capacitor bank plot with a drop-down that chooses which channel's data cursor is
 * visible. OnLoad fills the drop-down with "Off" plus a capacitance entry and a power-factor entry
 * for each defined phase, then selects "Off". The selection handler maps each entry to a channel
 * index on the plot control. DoLayout keeps the readout group box over the plot's lower-right
 * corner, and ResyncToModel rebuilds the plot from the dispatcher's current session.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class CapacitorBankOverallPlotPanel : DtaLeafPanelBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CapacitorBankOverallPlotPanel()
        {
            InitializeComponent();

            cmbPlotChoices.SelectedIndexChanged += new EventHandler(cmbPlotChoices_SelectedIndexChanged);

            Dock = DockStyle.Fill;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            DoLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            // InitChoices must run first, because InitCursorReadouts selects index 0, which exists
            // only once "Off" has been added.
            InitChoices();
            InitCursorReadouts();

            base.OnLoad(e);
        }

        private void cmbPlotChoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entry 0 is "Off", so subtracting 1 gives -1 for off and 0, 1, 2... for the cap and
            // PF entries in the order InitChoices added them; e.g. entry 2 (first phase PF) maps
            // to channel 1.
            int index = cmbPlotChoices.SelectedIndex - 1;
            if (index == ctrlCapBankPlot.SelectedChannelIndex)
                return;

            // Hide the previous channel's cursor before switching, so the old cursor does not stay
            // on screen next to the new one.
            if (ctrlCapBankPlot.SelectedChannelIndex != -1)
            {
                ctrlCapBankPlot.DataCursors[ctrlCapBankPlot.SelectedChannelIndex].Visible = false;
            }

            ctrlCapBankPlot.SelectedChannelIndex = index;

            if (ctrlCapBankPlot.SelectedChannelIndex == -1)
                return;

            ctrlCapBankPlot.DataCursors[ctrlCapBankPlot.SelectedChannelIndex].Visible = true;
            ctrlCapBankPlot.DataCursors[ctrlCapBankPlot.SelectedChannelIndex].Color = cColors[ctrlCapBankPlot.SelectedChannelIndex];
        }

        #region Public Methods
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ctrlCapBankPlot.BuildPlot(m_oModel, m_oModel.CurrentDtaSession);          
            UpdateDateBrowser();
        }
        #endregion Public Methods

        #region hidden Private Methods
        void DoLayout()
        {
            SuspendLayout();

            cursorReadoutsPanel.BringToFront();
            // With Right 919 and Bottom 629, the 133 x 47 box lands at Left 781, Top 577, leaving
            // a 5-pixel gap to each edge.
            cursorReadoutsPanel.Left = Right - cursorReadoutsPanel.Width - 5;
            cursorReadoutsPanel.Top = Bottom - cursorReadoutsPanel.Height - 5;

            ResumeLayout(false);
        }
		   void InitCursorReadouts()
        {
            this.cmbPlotChoices.SelectedIndex = 0;
            this.ctrlCapBankPlot.DataCursors[0].Visible = false; 
        }
        void InitChoices()
        {
            this.cmbPlotChoices.Items.Add("Off");
            foreach (EPhaseDesignations enumVal in System.Enum.GetValues(typeof(EPhaseDesignations)))
            {
                if (enumVal != EPhaseDesignations.Undefined)
                {
                    string phase = Dta.SessionPreferences.GetPhaseText(enumVal);
                    string labelCap = SR.CapBank_Analysis_PhasexCapLabel(phase);
                    string labelPF = SR.CapBank_Analysis_PhasexPowerFactorLabel(phase);
                    this.cmbPlotChoices.Items.Add(labelCap);
                    this.cmbPlotChoices.Items.Add(labelPF);
                }

             }
        }
        #endregion Private Methods
    }
}
