/*
 * Hosts the exciting current plot with two checkboxes that filter odd and even taps. ResyncToModel
 * pushes the checkbox states and the 10 kV reference preference into the plot control. Each
 * checkbox change calls NotifyModelResync so the new state is applied, and activation and
 * deactivation are passed on to the plot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using LocalizedStrings = Obsaro.ObsaroTestAssistant.LocalizedStrings;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public partial class ExcitingCurrentPlotPanel: DtaLeafPanelBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ExcitingCurrentPlotPanel()
		{
			InitializeComponent();

            // Replace the designer's placeholder captions with localized text.
            this.chkEven.Text = LocalizedStrings.SR.PlotExCur_ShowEvenTaps;
            this.chkOdd.Text = LocalizedStrings.SR.PlotExCur_ShowOddTaps;

			Dock = DockStyle.Fill;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			DoLayout();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			PreferredLocation = new Point(5,5);
		}

	    /// <summary>
		/// Called to synchronize to the state of the current model.
		/// </summary>
		protected override void ResyncToModel()
		{
			m_oModel = DtaDispatcher.Model;

			ctrlExcitingPlot.ShowOddTaps = chkOdd.Checked;
			ctrlExcitingPlot.ShowEvenTaps = chkEven.Checked;
			ctrlExcitingPlot.ShowReferenced10kV = Dta.SessionPreferences.Show10kVReferences;

			ctrlExcitingPlot.SignalControl.LegendForm.Visible = true;
		}

		#region Public Functions
		public override void OnActivated()
		{
			base.OnActivated();
			// Re-read the preference on activation so a change made while this panel was inactive
			// is shown.
			ctrlExcitingPlot.ShowReferenced10kV = Dta.SessionPreferences.Show10kVReferences;

			ctrlExcitingPlot.Activate();
		}				

		public override void OnDeactivated()
		{
			base.OnDeactivated();

			ctrlExcitingPlot.Deactivate();
		}
		#endregion Public Functions

		#region Private Functions
		void DoLayout()
		{
			SuspendLayout();

			ResumeLayout(false);
		}
		private void chkOdd_CheckedChanged(object sender, EventArgs e)
		{
			// The checkbox state is read only in ResyncToModel, so a change takes effect through a
			// resync request.
			NotifyModelResync(true);
		}
		private void chkEven_CheckedChanged(object sender, EventArgs e)
		{
			NotifyModelResync(true);
		}
		#endregion Private Functions
	}
}
