/*
 * Runs a single calibration reading on an M4100 channel from a BackgroundWorker. RunM4kTest sends
 * an initialize command and an update command built from the requested kV and the configured
 * settling time. It then starts the instrument and polls result requests until the reading is
 * valid and fully averaged, or until a timer expires. Finally it stops the instrument, copies the
 * last reading into m_oFinalResults and reports that object through the worker's progress event,
 * marked final or failed depending on the timer.
 */
using System;
using System.ComponentModel;
using log4net;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Calibration measurement on an M4100: energizes the selected reference at the requested
    /// voltage, waits until the reading is valid and averaged over the settling time, and returns
    /// the measured voltage, parallel resistance, loss angle and frequency.
    /// </summary>
    public class CalibrationTest : M4100TestBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(CalibrationTest));

        private CalibrationTestParameters m_oTestSetup;
        /// <summary>
        /// Public and reused: each run overwrites its calibration type, readings, status and
        /// message.
        /// </summary>
        public CalibrationTestResults m_oFinalResults = new CalibrationTestResults();

        public CalibrationTest(M4100Instrument oInst, IChannel oChannel, CalibrationTestParameters oCtp)
        {
            m_oChannel = oChannel;
            m_oTestSetup = oCtp;
            m_oInstrument = oInst;
        }

        public void RunM4kTest(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info(string.Format("Calibration Test: {0} {1}", m_oTestSetup.CalibrationType, m_oTestSetup.FCTest));
            m_oRunner = oRunner;
            m_oWorkEventArgs = e;
            m_oFinalResults.CalibrationType = m_oTestSetup.CalibrationType;

            M4InitializeTest oInit = new M4InitializeTest();
            // The kV request is scaled by 1000 and rounded, so 2.5 kV is sent as 2500; the update
            // command below sends the same value.
            oInit.iMaxVolts = (short)Math.Round(m_oTestSetup.RequestedTestkV * 1000);
            oInit.Execute(m_oChannel);

            M4UpdateTest oUpdate = new M4UpdateTest();
            oUpdate.enable_volt_correct = 1;
            oUpdate.test_voltage_or_current = (short)Math.Round(m_oTestSetup.RequestedTestkV * 1000);
            oUpdate.frequency = s_fOnFreq[(int)EBaseFrequency.FREQ_60HZ];
            // The settling time is truncated to a whole number and kept at least 1, so 0.4 gives 1
            // and 10.7 gives 10; this count also sets the loop's sample target and the timer
            // length.
            oUpdate.samples_to_avg = (ushort)Math.Max(1, (int)m_oInstrument.ConfigParams.SettlingTime);
            oUpdate.Execute(m_oChannel);
            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            StartTest();

            int iSamplesToAvg = oUpdate.samples_to_avg;
            // The timer allows 20 plus one unit per averaged sample, times 1000: with 10 samples
            // it gets 30000.
            MTimer oTimeOut = new MTimer((20 + iSamplesToAvg) * 1000);
            oTimeOut.StartTimeOutTimer();
            M4RequestResults oResults;
            // Each pass builds a fresh request, and the loop ends once the state is Valid with at
            // least iSamplesToAvg samples averaged, or when the timer has run out.
            do
            {
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }
                if (m_oChannel.IsSimulated())
                {
                    // Only a simulated channel is paced here, so its polls come no faster than one
                    // every 200 ms.
                    System.Threading.Thread.Sleep(200);
                }
                oResults = new M4RequestResults(m_oTestSetup.TestType);
                if (m_oChannel.IsSimulated())
                {
                    oResults.m_fKVoltRequested = (float)m_oTestSetup.RequestedTestkV;
                }
                oResults.m_iSamplesToAvg = (short)iSamplesToAvg;
                oResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
                oResults.Execute(m_oChannel);
            }
            while (!(oResults.m_oTestData.eDataState == DATA_STATE.Valid && oResults.m_oTestData.iSamplesAveraged >= iSamplesToAvg) && !oTimeOut.TimeOut);

            oTimeOut.StopTimeOutTimer();
            StopTest();

            // On timeout the last reading is still copied, so FAIL results carry values too;
            // VoltageMax and kVoltsMeasured1 take the same reading, as do SinTheta and
            // PowerFactor.
            M4kTestData oTestData = oResults.m_oTestData;
            m_oFinalResults.VoltageMax = oTestData.fkVoltageMeasured1;
            m_oFinalResults.ParallelRes = oTestData.fParallelRes;
            m_oFinalResults.SinTheta = oTestData.fPowerFactor;
            m_oFinalResults.PoleFreq = oTestData.fFrequencyMeas;
            m_oFinalResults.kVoltsMeasured1 = oTestData.fkVoltageMeasured1;
            m_oFinalResults.MilliAmpsMeasured1 = oTestData.fAmpsMeasured1 * 1000;
            m_oFinalResults.Watts = oTestData.fWatts;
            m_oFinalResults.PowerFactor = oTestData.fPowerFactor;
            if (oTimeOut.TimeOut)
            {
                m_oFinalResults.Status = TEST_STATUS.FAIL;
                m_oFinalResults.Message = EM4kMsg.PFvoltNotReached;
            }
            else
            {
                m_oFinalResults.Status = TEST_STATUS.FINAL;
                m_oFinalResults.Message = EM4kMsg.PFtestDone;
            }
            m_oRunner.ReportProgress(0, m_oFinalResults);
        }
    }
}
