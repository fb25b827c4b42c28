using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel.model.Tests;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Shows a wait message while the DFR model fit runs on a worker thread (DfrHelper over the
    /// MathPackage), then closes: OK when the fit gave results, Abort when it failed (ErrorMessage
    /// says why).
    /// </summary>
    public class PleaseWaitDlg : Form
    {
        private Label lblMessage;
        private BackgroundWorker m_oWorker;

        public PleaseWaitDlg()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ControlBox = false;
            ClientSize = new Size(320, 90);
            lblMessage = new Label { Location = new Point(10, 10), Size = new Size(300, 40) };
            ProgressBar oProgress = new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(10, 56), Size = new Size(300, 20) };
            Controls.AddRange(new Control[] { lblMessage, oProgress });
            ErrorMessage = string.Empty;

            m_oWorker = new BackgroundWorker();
            m_oWorker.DoWork += (s, e) =>
            {
                Test.PF_Measurements[] cPfm = DfrHelper.CreatePFMeasurementsFromResults(Results, false);
                e.Result = DfrHelper.CalculateModelledResults(cPfm, InputModels);
            };
            m_oWorker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                {
                    ErrorMessage = e.Error.Message;
                    DialogResult = DialogResult.Abort;
                }
                else
                {
                    DialogResult = e.Result != null ? DialogResult.OK : DialogResult.Abort;
                }
            };
        }

        public string WaitMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        /// <summary>
        /// The measured results to fit.
        /// </summary>
        public List<DfrResultsBase> Results { get; set; }

        /// <summary>
        /// The fit's inputs (given and derived).
        /// </summary>
        public DfrInputModelCollection InputModels { get; set; }

        public string ErrorMessage { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_oWorker.RunWorkerAsync();
        }
    }
}
