using Obsaro.DtaCommon;
using System;
using System.Linq;
using log4net;

namespace Obsaro.DtaInstrument
{
    public class M4LeakageReactanceTest : M4100TestBase, IDisposable
    {
        protected LeakageReactanceTestParameters m_oTestSetup;
        protected bool m_bExtSensorInserted = false;
        protected float m_fExtTemperature = 0;
        protected float m_fExtHumidity = 0;
        protected ushort m_iSamplesToAvg;
        protected const float m_fVoltageFactor = 71782.0f;
        protected const float m_fCurrentFactor = 8680.0f;
        protected float m_fMeasFreq = 0;
        protected bool m_bCollectingData = false;
        protected bool m_bDisposed = false;

        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M4LeakageReactanceTest));
        public LeakageReactanceTestResults m_oFinalResults = new LeakageReactanceTestResults();
        protected LeakageReactanceTestResults m_oIntermediateResults = new LeakageReactanceTestResults();
        protected LeakageReactanceTestResults m_oWarning = new LeakageReactanceTestResults();
        protected bool bTestStopped = true;
        protected int m_iAllowRecord = 0;
        protected float m_fVoltageScale = 100.0f;
        // 5/2020:  need the filter to be a member because it's accumulated to ensure the harmonics remain at zero during the test.
        protected EFilter m_eFilterType = EFilter.FIR_SLOW_RESULTS;
        protected M4kTestData oTestData;

        #region Constructor

        public M4LeakageReactanceTest(M4100Instrument oInst, IChannel oChannel, LeakageReactanceTestParameters oLrtp)
        {
            m_oChannel = oChannel;
            m_oTestSetup = oLrtp;
            m_oInstrument = oInst;
        }

        public M4LeakageReactanceTest()
        {

        }
        #endregion

        #region Background Thread Methods
        public void RunM4kTest(System.ComponentModel.BackgroundWorker oRunner, System.ComponentModel.DoWorkEventArgs e, M4100Instrument oInstrument)
        {
            s_oLog.Info("Leakage Reactance Test Starting");

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;
            m_oInstrument = oInstrument;

            m_oFinalResults.Status = TEST_STATUS.FINAL;
            m_oWarning.Status = TEST_STATUS.WARN;
            m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;

            // default current scale for 2 amp range
            m_oWarning.Message = EM4kMsg.LRsetCurrentScale;
            m_oRunner.ReportProgress(0, m_oWarning);

            SetIChannelScale(m_fCurrentFactor);

            if (m_oRunner.CancellationPending)
            { CancelTest(); }

            InitializeTest();

            SendRuntimeParms();

            if (m_oRunner.CancellationPending)
            { CancelTest(); }

            this.StartTest();

            // We will need user intervention to get to 10kV
            m_oWarning.Message = EM4kMsg.LRinProgress;
            m_oRunner.ReportProgress(0, m_oWarning);

            RunTest();

            s_oLog.Debug(String.Format("Ambient Conditions; Sensor: {0}, Temp: {1}, Humidity: {2}", m_bExtSensorInserted, m_fExtTemperature, m_fExtHumidity));

            // Ambient values are copied only when the external sensor reported itself as inserted
            // at the end of the test.
            if (m_bExtSensorInserted)
            {
                m_oFinalResults.AirTemp = m_fExtTemperature;
                m_oFinalResults.Humidity = m_fExtHumidity;
            }

            // Simulated channels override any sensor values with fixed ambient readings.
            if (m_oChannel.IsSimulated())
            {
                m_oFinalResults.AirTemp = 23;
                m_oFinalResults.Humidity = 69;
            }
        }

        protected bool InitializeTest()
        {
            s_oLog.Debug("Initialize");

            M4InitializeTest oMIT = new M4InitializeTest();
            oMIT.iTestType = 0x01;
            oMIT.iVoltageSource = 0x01;
            oMIT.iBeeperEnable = 0x00;
            oMIT.iStrobeEnforce = 0x00;
            oMIT.iSafetySwitchEnforce = 0x00;
            oMIT.iLvInsertEnforce = 0x00;
            oMIT.iMaxVolts = 10000;
            oMIT.iXfmrMaxTempTime = 3600;
            oMIT.fXfmrTemp = 35;
            oMIT.fExtRefCapacitance = 0;
            oMIT.fExtRefResistance = m_fVoltageFactor;
            oMIT.fExtRefPwrFactor = 0;
            oMIT.Execute(m_oChannel);

            return true;
        }

        protected bool SendRuntimeParms()
        {
            M4UpdateTest oMUT = new M4UpdateTest();
            oMUT.mode_latch1 = 0x08;
            oMUT.mode_latch2 = 0x4A;
            oMUT.reference_type = 0x03;
            oMUT.ac_dc_test = 0x00;
            oMUT.enable_volt_correct = 0x00;
            oMUT.test_voltage_or_current = 0x0A;
            oMUT.test_phase = 0x00;
            oMUT.voltage_or_current_scale = (ushort)m_fVoltageScale;
            oMUT.voltage_or_current_range = 0x00;

            oMUT.frequency = 60.0F;
            if (m_oTestSetup.BaseFrequency == EBaseFrequency.FREQ_50HZ)
                oMUT.frequency = 50.0F;

            float fSamplesToAvg = 0.0F;

            // m_fMeasFreq is 0 until the first reading is returned, so the first call before
            // RunTest always sends one sample to average.
            if (m_fMeasFreq > 0.0f)  // If for some reason it isn't set
                fSamplesToAvg = (float)m_oInstrument.ConfigParams.SettlingTime / (1.0f / (256.0f * m_fMeasFreq) * 1280.0f);

            // The cast truncates toward zero, so a settling time shorter than one averaging block
            // yields 0, which the clamp below raises to 1.
            oMUT.samples_to_avg = (ushort)fSamplesToAvg;

            // The instrument field is a ushort but only 1..255 is sent, so the result always fits
            // in one byte.
            if (oMUT.samples_to_avg < 1)
                oMUT.samples_to_avg = 1;
            else if (oMUT.samples_to_avg > 255)
                oMUT.samples_to_avg = 255;

            m_iSamplesToAvg = oMUT.samples_to_avg;

            s_oLog.Debug(String.Format("Runtime parms = Samples: {0}, Freq: {1}", m_iSamplesToAvg, m_fMeasFreq));

            oMUT.Execute(m_oChannel);

            return true;
        }

        // Start the test and measure capacitance for each range
        // Use the Brainboy and Request Results messages to get the data
        private bool RunTest()
        {
            oTestData = new M4kTestData();
            bool bRetVal = false;
            bTestStopped = false;
            M4RequestResults oMRR = new M4RequestResults(ETest.LRT_100);
            bool bRamping = true;

            try
            {
            while (!bTestStopped)
            {
                if (m_oRunner.CancellationPending)
                { CancelTest(); }

                if (m_oChannel.IsSimulated())
                {
                    System.Threading.Thread.Sleep(200);
                }
                oMRR = new M4RequestResults(ETest.LRT_100);
                oMRR.m_iSamplesToAvg = (short)m_iSamplesToAvg;
                oMRR.m_eFilterTypeOut = m_eFilterType;

                oMRR.Execute(m_oChannel, 0x09);  // Brainboy request / each one we get a fresh measurement

                // Warn user if data is unstable
                oMRR.CheckDataState(DATA_STATE.Ranging);
                bRamping = oMRR.CheckDataState(DATA_STATE.Ramping);

                // 11/2019:  correct the results.
                CorrectLeakResults(oMRR);
                oTestData = oMRR.m_oTestData;

                // Simulated values replace the corrected reading after CorrectLeakResults, so the
                // correction is never applied to simulated data.
                if (m_oChannel.IsSimulated())
                {
                    Random rand = new Random();
                    oTestData.iSamplesAveraged = 80;

                    oTestData.fkVoltageForMeters = 0.05f * (1.0f + 0.1f * (float)rand.NextDouble());
                    oTestData.fkVoltageMeasured1 = oTestData.fkVoltageForMeters;
                    oTestData.fAmpsForMeters = 3.1f * (1.0f + 0.1f * (float)rand.NextDouble());
                    oTestData.fAmpsMeasured1 = oTestData.fAmpsForMeters;
                    oTestData.fAmpsMeasured2 = oTestData.fAmpsForMeters;
                    oTestData.fWatts = 61.0f * (1.0f + 0.1f * (float)rand.NextDouble());
                    // Simulated power factor is W*10/(mA). For example, 61 W at 3.1 A gives about
                    // 0.197.
                    oTestData.fPowerFactor = oTestData.fWatts * 10 / (oTestData.fAmpsMeasured1 * 1000);

                    oTestData.fParallelCap = -1;
                    oTestData.fSeriesCap = -1;
                    oTestData.fParallelInd = 0.6f * (1.0f + 0.1f * (float)rand.NextDouble());
                    oTestData.fSeriesInd = 0.6f * (1.0f + 0.1f * (float)rand.NextDouble());
                    oTestData.fParallelRes = 6.3f * (1.0f + 0.1f * (float)rand.NextDouble());
                    oTestData.fSeriesRes = 6.3f * (1.0f + 0.1f * (float)rand.NextDouble());
                    oTestData.fFrequencyMeas = 60.0f;
                }

                if ((bRamping == false) && (oTestData.fkVoltageMeasured1 > 0) && (m_bCollectingData == false))
                {
                    m_oIntermediateResults.DataStable = true;
                }

                RecordLeakResults(m_oIntermediateResults);
                m_oRunner.ReportProgress(0, m_oIntermediateResults);

                // For next request about settling times
                m_fMeasFreq = oTestData.fFrequencyMeas;

                // Checking if data is stable
                if (m_iAllowRecord > 0)
                {
                    ++m_iAllowRecord;
                }

                if (m_oInstrument.PerformMeasurement)
                {
                    s_oLog.Debug(String.Format("PerformMeasure; Settling: {0}, KVolt: {1}, Collecting: {2}", bRamping, oTestData.fkVoltageMeasured1, m_bCollectingData));

                    // Collection starts only once, when ramping has ended and a positive voltage
                    // is read. m_bCollectingData blocks it from starting again until final results
                    // are recorded.
                    if ((bRamping == false) && (oTestData.fkVoltageMeasured1 > 0) && (m_bCollectingData == false))
                    {
                        // optimize the V scale in the scanner for meter ranging.
                        OptimizeVoltScale();
                        m_iAllowRecord = 0x01;
                        m_bCollectingData = true;
                        
                        m_oWarning.Message = EM4kMsg.LRcollecting;
                        m_oRunner.ReportProgress(0, m_oWarning);

                        SendRuntimeParms();
                    }
                }

                // This is a two-step state machine. The first eligible poll switches to the
                // lowpass filter and resets the sample count. Later polls wait until the
                // instrument reports at least m_iSamplesToAvg averaged samples.
                if ((m_iAllowRecord > 0x02) && (bRamping == false))
                {
                    s_oLog.Debug(String.Format("Leak Test Control = Filter: {0}, TestSamples: {1}, TargetSamples: {2}", m_eFilterType, oTestData.iSamplesAveraged, m_iSamplesToAvg));

                    if (m_eFilterType != EFilter.LOWPASS_AVERAGED)
                    {
                        // first state: switch from the sink filter to the lowpass filter
                        s_oLog.Debug("Change to lowpass filter");
                        m_eFilterType = EFilter.LOWPASS_AVERAGED;
                        oTestData.iSamplesAveraged = 0;         // reset
                    }
                    else {
                        // second state: wait until the low pass filter settles.
                        if (oTestData.iSamplesAveraged >= m_iSamplesToAvg)
                        {
                            s_oLog.Debug("Record final results");

                            RecordLeakResults(m_oFinalResults);

                            m_iAllowRecord = 0x00;
                            m_oWarning.Message = EM4kMsg.LRtestDone;
                            m_oRunner.ReportProgress(0, m_oWarning);
                            m_bCollectingData = false;
                            bTestStopped = true;
                        }
                    }
                }

                // Check temperature 
                if (bTestStopped)
                {
                    m_bExtSensorInserted = (oMRR.m_oThermalData.iExtSensorInserted == 0x01);
                    m_fExtTemperature = oMRR.m_oThermalData.fExtTemperature;
                    m_fExtHumidity = oMRR.m_oThermalData.fExtHumidity;
                }
            } // End while

            s_oLog.Debug("Stopping leakage reactance test");
            // Dispose runs before StopTest, so the current channel scale is restored even though
            // the test is stopped afterward. If the reset fails, StopTest is still sent before
            // the IChannelException propagates.
            Dispose();
            }
            finally
            {
            StopTest stopTest = new StopTest();
            stopTest.Execute(m_oChannel);
            }

            return bRetVal;
        }

        private void RecordLeakResults(LeakageReactanceTestResults oLrtr)
        {
            oLrtr.kVoltsMeasured1 = oTestData.fkVoltageMeasured1;
            oLrtr.kVoltsForMeters = oTestData.fkVoltageForMeters;
            oLrtr.MilliAmpsMeasured1 = oTestData.fAmpsMeasured1 * 1000.0f;
            oLrtr.MilliAmpsForMeters = oTestData.fAmpsForMeters * 1000.0f;

            oLrtr.Watts = oTestData.fWatts;
            // The sign of the watts follows a negative power factor, so a capacitive or reversed
            // phase reading is reported as negative power.
            if ((oTestData.fPowerFactor < 0) && (oLrtr.Watts > 0))
                oLrtr.Watts *= -1;
            oLrtr.PowerFactor = oTestData.fPowerFactor;

            oLrtr.Capacitance = -1;

            // 1/2020:  resistance cannot be calculated with a parallel model unless the M4k firmware
            // 2/2020 is using the RS parallel model also on the G2.
            oLrtr.Resistance = oTestData.fSeriesRes;

            if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)
                oLrtr.Inductance = oTestData.fSeriesInd;
            else
                oLrtr.Inductance = oTestData.fParallelInd;

            oLrtr.Frequency = oTestData.fFrequencyMeas;            // catch just in case

            float fFreq = oTestData.fFrequencyMeas;
            float fOffset = 0;

            // Above 55 Hz the factor (50 + offset) becomes 60, so reactance = 60 * 2*pi * L. This
            // equals 2*pi*f*L only when f is exactly 50 or 60. For example, L = 0.6 at 60 Hz gives
            // about 226.2 ohms.
            if (fFreq > 55)
                fOffset = 10;

            float fReactance = 0;
            float fRadianFrequency = (float)(2.0F * Math.PI * fFreq);
            // Reactance always uses the series inductance, even when Inductance above reports the
            // parallel model.
            float fInductance = oTestData.fSeriesInd;  // M4k Inductance

            if (fFreq != 0)
                fReactance = (50 + fOffset) * fRadianFrequency * fInductance / fFreq;

            oLrtr.Reactance = fReactance;

            float fImpedance;
            // Impedance is the vector sum of the reactance and the series resistance. For example,
            // X = 226.2 and R = 6.3 give about 226.3.
            fImpedance = (float)Math.Sqrt((double)(fReactance * fReactance + oTestData.fSeriesRes * oTestData.fSeriesRes));  
            oLrtr.Impedance = fImpedance;
        }

        // 11/2019:  The InTheHand 'Harmonic' Series-RS model is not calculating the series resistance and current correctly, 
        // but the parallel resistance.  This may be a firmware problem, or a BT communications problem, but
        // we don't know which.  To address this, first calculate the correct series resistance.  Then
        // correct the resulting current using I -> sqrt(. fI - fV/50)^2 + (fI * fTheta100/100)^2. 
        void CorrectLeakResults(M4RequestResults rr)
        {
            // The in-phase and quadrature parts of the current come from the power factor and the
            // sine, both scaled by 100. For example, 3 A at PF 20 gives a real part of 0.6 A.
            float fReal = rr.m_oTestData.fAmpsMeasured1 * rr.m_oTestData.fPowerFactor / 100;
            float fImag = rr.m_oTestData.fAmpsMeasured1 * rr.m_oTestData.fSineThetaX100 / 100;

            // Subtracts the real current through a 50 ohm path at the measured kV. For example,
            // 0.05 kV / 50 = 0.001 is removed from the real part before the magnitude is rebuilt.
            float fRealCorrected = fReal - rr.m_oTestData.fkVoltageMeasured1 / 50;
            float corrCurrent = (float)Math.Sqrt(fRealCorrected * fRealCorrected + fImag * fImag);
            rr.m_oTestData.fAmpsMeasured1 = corrCurrent;

            float measV = rr.m_oTestData.fkVoltageMeasured1 * 1000;
            // Removes V^2/50000 from the power, with V in volts taken from kV * 1000. For example,
            // 50 V gives 2500 / 50000 = 0.05 to subtract.
            rr.m_oTestData.fWatts = rr.m_oTestData.fWatts - measV * measV / 50000;

            // When the current or voltage is zero, the power factor and series resistance are left
            // as the instrument reported them, which avoids division by zero.
            if ((corrCurrent != 0) && (measV != 0))
            {
                // P (uW) = I (mA) * V(mV) * cos theta
                rr.m_oTestData.fPowerFactor = rr.m_oTestData.fWatts * 100 / (corrCurrent * measV);
                // P = I^2 * R
                rr.m_oTestData.fSeriesRes = rr.m_oTestData.fWatts / (corrCurrent * corrCurrent);
            }
        }

        // 8/2019:  I set the voltage range to the largest in the impedance matrices: 560nF.  The volatge factor
        // of 7V is the 499nF B2:B (downsampling) factor.
        void OptimizeVoltScale()
        {
            // Meter range is B2 DAC-units / (1000 mV/V_i * DAC-range/V_meter)
            // I do this so that when it's downsampled, it's at full scale
            float A1 = 1.84f;
            float vDAC = 7.5f;                // DAC Max in volts

            float VmeterRange = 56.1f;        // This is the scaling in EVT C
            float maxVoltageScale = 11.94f;        // This is how large the scale factor must be so that B2:B doesn't scale by more than 1 unit for 560nF - 499nF
            // The target sine amplitude in DAC counts is fixed by the reference resistance, the
            // DAC range, the meter range and the maximum scale factor. The scale is then that
            // amplitude divided by the measured millivolts.
            float maxSinAmp = A1 * m_fVoltageFactor * 16384.0f / ((float)Math.Sqrt(2) * vDAC * VmeterRange * maxVoltageScale);

            float Vscale = m_fVoltageScale;
            // With no positive voltage the previous scale is kept. It starts at 100.
            if (oTestData.fkVoltageMeasured1 > 0)
                Vscale = maxSinAmp / (oTestData.fkVoltageMeasured1 * 1000);

            // The scale is capped at 16383. It is later cast to ushort, so any fractional part is
            // dropped when it is sent.
            if (Vscale < 16383.0f)
            {
                m_fVoltageScale = Vscale;
            }
            else
            {
                m_fVoltageScale = 16383.0f;
            }
        }
        #endregion Background Thread Methods

        #region shared with Main

        public new void Dispose()
        {
            // The m_bDisposed flag makes repeated calls harmless. RunTest already calls this once,
            // and callers may call it again.
            if (!m_bDisposed)
            {
                if (m_bSetIChannel)
                {
                    try
                    {
                        ResetIChannelScale();
                    }
                    catch (System.Exception)
                    {
                        throw new IChannelException(EM4kMsg.LRresetIChannelError);
                    }
                }

                m_bDisposed = true;
            }
        }

        #endregion
    }
}
