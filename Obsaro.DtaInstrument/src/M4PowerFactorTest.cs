/*
 * Runs a power factor measurement on an M4100 from a BackgroundWorker. RunM4kTest marks its result
 * final and hands both objects to RunPowerFactorTest, which derived classes also call once per
 * row. That method prepares IWC data and the watts adjustment, initializes the instrument, sends
 * runtime parameters, starts it, runs one of three ramp routines and stops it. Cancellation is
 * checked after each preparation stage.
 */
using System.ComponentModel;
using log4net;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Power factor test on an M4100: initializes the test, sends the runtime parameters, starts
    /// the instrument, ramps the voltage manually or automatically and stops the instrument.
    /// </summary>
    public class M4PowerFactorTest : M4100TestBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M4PowerFactorTest));

        protected PowerFactorTestParameters m_oTestParameters;
        public PowerFactorTestResults m_oFinalResults = new PowerFactorTestResults();

        public M4PowerFactorTest(M4100Instrument oInst, IChannel oChannel, PowerFactorTestParameters oPftp)
        {
            m_oChannel = oChannel;
            m_oTestParameters = oPftp;
            m_oInstrument = oInst;
            // A simulated channel gets a fresh Simulator for every test object built, and the cast
            // requires that channel to be an MChannelBase.
            if (oChannel.IsSimulated())
            {
                ((MChannelBase)oChannel).CurrentSimulator = new Simulator("", "");
            }
        }

        public void RunM4kTest(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            m_oRunner = oRunner;
            m_oWorkEventArgs = e;
            // Status is set to FINAL before the run, so it stays FINAL unless the ramp routines
            // change it.
            m_oFinalResults.Status = TEST_STATUS.FINAL;
            RunPowerFactorTest(m_oTestParameters, m_oFinalResults);
        }

        /// <summary>
        /// Runs one power factor measurement into oTestResults.
        /// </summary>
        protected void RunPowerFactorTest(PowerFactorTestParameters oTestParams, PowerFactorTestResults oTestResults)
        {
            s_oLog.Debug(string.Format("MaxKv: {0}, LineType: {1}, Circuit: {2}", oTestParams.RequestedTestkV, oTestParams.TestMode, oTestParams.CircuitDescription));

            InitializeTestIwcData(oTestResults.Test_IwcData);
            CalcWattsAdjustment(oTestParams);
            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            InitializeTest(oTestParams);
            // Manual ramping starts at 0 kV, automatic ramping sends the requested voltage.
            bool bManual = m_oInstrument.ConfigParams.RampingMode == EVoltageRampingMode.MANUAL;
            SendRuntimeParms(oTestParams, bManual ? 0.0f : (float)oTestParams.RequestedTestkV, false, EPowerFactorTestPhase.NR_NORMAL);
            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            StartTest();
            // A resonator tuning test always uses the manual normal ramp, even in automatic mode,
            // where the requested voltage was already sent above.
            if (oTestParams.IsResonatorTuningTest)
            {
                ManualNormalRampTest(oTestParams, oTestResults);
            }
            else if (bManual)
            {
                ManualInterferenceSuppressionRampTest(oTestParams, oTestResults);
            }
            else
            {
                InterferenceSuppressionRampTest(oTestParams, oTestResults);
            }
            // StopTest runs after every ramp path; RunPowerFactorTest returns nothing, so results
            // reach callers only through oTestResults.
            StopTest();
        }
    }
}
