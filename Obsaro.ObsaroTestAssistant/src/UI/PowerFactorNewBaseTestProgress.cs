/*
 * Runs a power factor test on a background worker and defines the constructor sequence shared by
 * the power factor progress forms built on it. The constructor reads the resonator and ramping
 * mode from the inputs, then calls the overridable ConfigureMeters so a derived form builds its
 * meters for that mode. The DoWork handler resets the per-run flags and the result status, then
 * holds the instrument lock while the instrument runs the whole test. After the run it can set the
 * dialog result and reports 100 percent progress on success.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// summary description for PowerFactorNewBaseTestProgress.
    /// </summary>
    public abstract class PowerFactorNewBaseTestProgress : PowerFactorBaseTestProgress
    {
        #region Constructor & Finalize

        public PowerFactorNewBaseTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, PowerFactorTestParameters[] cTestParams, PowerFactorTestResults[] cTestResults, List<GridRowList> cDisplayList)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
            // Only the first test parameter set decides resonator mode for the whole run, and it
            // is stored before ConfigureMeters because the derived meter setup branches on it.
            m_bIsResonatorTest = cTestParams[0].IsResonatorTuningTest;
            m_bUserIsControllingVoltage = (oConfigParams.RampingMode == EVoltageRampingMode.UserControlled);

            ConfigureMeters();
        }

        #endregion

        #region Protected Methods

        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            // The result stays false unless RunTest returns; the cast further down needs RunTest
            // to return a boolean.
            e.Result = false;

            // Cleared before the run so that a value left over from an earlier run cannot set
            // DialogResult to OK.
            m_bAcceptPartialResultsEvent = false;
            m_oInstrument.PerformMeasurement = false;

            InitializeTestResultsStatus(m_cTestResults);

            try
            {
                DTAInstrument.LockInstrument();
                e.Result = m_oInstrument.RunTest(m_oConfigParams, m_cTestParams, m_cTestResults,
                    worker, e);
            }
            finally
            {
                // The unlock sits in finally so the instrument lock is released even when RunTest
                // throws.
                DTAInstrument.UnlockInstrument();
            }

            // HACK: the MTE2000, to be compatible with the M4000, has the main form hide the progress form.  Force the progress form
            // back open and keep the data in the grid.
            if (m_bAcceptPartialResultsEvent)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            if ((bool)e.Result)
            {
                worker.ReportProgress(100);
            }
        }

        #endregion
    }
}
