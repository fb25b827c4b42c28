using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Reporting.Services.Controls;

namespace Obsaro.Reporting.Services
{
	/// <summary>
	/// Runs a report in an <see cref="ObsaroReportControl"/> once shown: a preview stays in the
	/// dialog; file output closes it when written, print output when printed.
	/// </summary>
	public class SimpleReportDialog : Form
	{
		private readonly ReportParameters m_oParameters;
		private readonly EReportOutput m_eOutput;
		private readonly ObsaroReportControl m_oReportControl;

		public SimpleReportDialog(ReportParameters oParms, EReportOutput eOutput)
		{
			m_oParameters = oParms;
			m_eOutput = eOutput;
			m_oReportControl = new ObsaroReportControl { Dock = DockStyle.Fill };
			Text = oParms.Style.TitleText;
			ClientSize = new Size(800, 600);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			Controls.Add(m_oReportControl);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Refresh();
			m_oReportControl.InitializeReport(m_oParameters, m_eOutput);
		}
	}
}
