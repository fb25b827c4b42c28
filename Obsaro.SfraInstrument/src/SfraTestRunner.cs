using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// Base of the runners of one SFRA sweep: the test and result being filled, the number of
    /// points in the sweep and the caller's progress handler.
    /// </summary>
    public abstract class SfraTestRunner
    {
        private readonly Form m_oMainForm;

        protected SfraTestRunner(Form mainForm)
        {
            m_oMainForm = mainForm;
        }

        public SFRATestBase CurrentTest { get; set; }

        public SFRATestResult CurrentTestResult { get; set; }

        public int PointsInSweep { get; set; }

        public TestProgressEventHandler TestProgressUpdate { get; protected set; }

        public abstract void StartTest(SFRATestBase test, TestProgressEventHandler testProgressEventHandler);

        /// <summary>
        /// Appends every streamed result to the current test result before passing the event on, so
        /// the stored results grow as the sweep reports points.
        /// </summary>
        protected void OnTestProgressUpdate(object oSender, TestProgressEventArgs e)
        {
            if (e.Results != null && e.Results.Any())
            {
                foreach (var item in e.Results)
                {
                    CurrentTestResult.InstrumentResults.InstrumentResults.Add(item);
                }
            }
            TestProgressUpdate?.Invoke(oSender, e);
        }

        /// <summary>
        /// Shows the message over the main form, on its thread when called from another one.
        /// </summary>
        public DialogResult ShowMessageBox(string sText, string sCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon)
        {
            if (m_oMainForm != null && m_oMainForm.InvokeRequired)
            {
                return (DialogResult)m_oMainForm.Invoke(new Func<DialogResult>(() => MessageBox.Show(m_oMainForm, sText, sCaption, eButtons, eIcon)));
            }
            return m_oMainForm != null ? MessageBox.Show(m_oMainForm, sText, sCaption, eButtons, eIcon)
                                       : MessageBox.Show(sText, sCaption, eButtons, eIcon);
        }

        /// <summary>
        /// iPoints frequencies from dLow to dHigh, lowest first: evenly spaced on a log scale when
        /// bLogarithmic, else linearly.
        /// </summary>
        public List<double> CalculateFrequencies(double dLow, double dHigh, int iPoints, bool bLogarithmic)
        {
            List<double> lstFrequencies = new List<double>();
            if (iPoints < 1)
            {
                return lstFrequencies;
            }
            if (iPoints == 1)
            {
                lstFrequencies.Add(dLow);
                return lstFrequencies;
            }
            for (int i = 0; i < iPoints; i++)
            {
                double dFraction = (double)i / (iPoints - 1);
                lstFrequencies.Add(bLogarithmic ? dLow * Math.Pow(dHigh / dLow, dFraction)
                                                : dLow + (dHigh - dLow) * dFraction);
            }
            return lstFrequencies;
        }
    }
}
