/*
 * Runs the VFLR ramp measurement for one row of an SEVMS test sequence on an M7 instrument.
 * RunRampTest polls the instrument for averaged results in a loop, reports each sample as
 * intermediate results, and moves through three states: waiting for the ranging, ramping and
 * target-zone flags to clear, waiting until enough samples are averaged, and waiting for the
 * measured voltage to pass VoltageLevelOk. The loop also ends when the give-up timer expires,
 * after which the last sample becomes the row's FINAL or FAIL result. SetupRuntimeParms builds the
 * update message carrying the row's voltage and frequency.
 */
using System;
using log4net;

namespace Obsaro.DtaInstrument
{
	public class M7VflrTest : SEVMSTest
	{
	    /// <summary>
	    /// States only advance in the declared order and never go back.
	    /// </summary>
	    private enum VflrTestState
	    {
	        Settling,
	        WaitingForSampleDuration,
	        TakeMeasurement
	    }
	    protected M4kThermalData m_oThermalData;
	    /// <summary>
	    /// One object is reused and reported on every poll, so its values are those of the latest
	    /// sample.
	    /// </summary>
	    protected VflrTestResults m_oIntermediateResults = new VflrTestResults();
	    protected VflrTestResults m_oWarning = new VflrTestResults();
	    protected M4kTestData m_oTestData = new M4kTestData();
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7VflrTest));
        public M7VflrTest(
            M7x00Instrument oInst,
            IChannel oChannel,
            VflrTestParameters[] cTestParameters,
            VflrTestResults[] cTestResults)
        {
            m_oInstrument = oInst;
            m_oChannel = oChannel;
            m_cSEVMSTestParameters = cTestParameters;
            m_cSEVMSTestResults = cTestResults;
            m_oSEVMSWarning = new VflrTestResults();
        }
        protected override void RunRampTest(
            SEVMSTestParameters oTestParamBase,
            SEVMSTestResults oTestResultsBase)
	    {
	        VflrTestParameters oTestParams = (VflrTestParameters)oTestParamBase;
	        VflrTestResults oLocalTestResults = (VflrTestResults)oTestResultsBase;
	        VflrTestState vflrTestState = VflrTestState.Settling;

	        bool bCompleteRampTest = false;

	        // The settling time serves both as the sample count to average and in the give-up
	        // time; for example 30 gives 30 samples and a 50 s timeout passed as 50000.
	        int nSamplesToAvg = (int)m_oInstrument.ConfigParams.SettlingTime;
	        int nGiveUpTheseManyseconds = 20 + nSamplesToAvg; // ReqDuration + 20 seconds;

	        int iExtSensorInserted = 0;
	        double fExtTemp=0.0, fExtHumidity= 0.0;

	        MTimer oTimeOutTimer = new MTimer(nGiveUpTheseManyseconds * 1000);

	        s_oLog.Debug(String.Format("Starting Vflr Ramp Test, Settling Timer: {0} sec  Giveup Timer: {1} sec", nSamplesToAvg, nGiveUpTheseManyseconds));

	        while (!bCompleteRampTest)
		    {
			    if(m_oRunner.CancellationPending)
			    {
				    CancelTest();
			    }

			    // Simulated channels pause 200 ms on each pass to pace the polling.
			    if (m_oChannel.IsSimulated()) 
				    System.Threading.Thread.Sleep(200);		

			    M7RequestResults oRequestResults = new M7RequestResults(oTestParams.TestType);
			    if (m_oChannel.IsSimulated())
			    {
				    // Only simulated requests carry the requested voltage; the measured frequency
				    // is then overwritten with the requested one below.
				    oRequestResults.m_fKVoltRequested = (float)oTestParams.RequestedTestkV;
					
			    }
			    oRequestResults.m_iSamplesToAvg = (short)nSamplesToAvg;
			    oRequestResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
			    oRequestResults.Execute(m_oChannel);

			    if (m_oChannel.IsSimulated())
			    {
				    oRequestResults.m_oTestData.fFrequencyMeas = oTestParams.Frequency;
			    }

			    m_oTestData = oRequestResults.m_oTestData;

			    // Ranging, ramping and the target-zone flag together decide when settling ends;
			    // only ranging changes the reported status.
			    bool bRanging = oRequestResults.CheckM7DataState(DATA_STATE.Ranging);
			    bool bRamping = oRequestResults.CheckM7DataState(DATA_STATE.Ramping);
                bool bOutsideTargetZone = oRequestResults.CheckM7DataState(DATA_STATE.OutsideTargetZone);

			    if(bRanging)
				    m_oIntermediateResults.Status = TEST_STATUS.RANGING;
			    else
				    m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;
			    m_oIntermediateResults.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
			    m_oIntermediateResults.kVoltsMeasured2 = m_oTestData.fkVoltageMeasured2;
			    m_oIntermediateResults.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
			    m_oIntermediateResults.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000.0f;
			    m_oIntermediateResults.MilliAmpsMeasured2 = m_oTestData.fAmpsMeasured2 * 1000.0f ;
			    m_oIntermediateResults.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000.0f;

				    // Power factor, watts, capacitance and inductance are reported only for valid
				    // samples and as zero otherwise; series or parallel values follow the
				    // configured model.
				    if (m_oTestData.eDataState ==  DATA_STATE.Valid)
				    {
					    m_oIntermediateResults.PowerFactor = m_oTestData.fPowerFactor;
					    m_oIntermediateResults.Watts = m_oTestData.fWatts;
					    if (m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL)
						    m_oIntermediateResults.Capacitance = m_oTestData.fSeriesCap;
					    else
						    m_oIntermediateResults.Capacitance = m_oTestData.fParallelCap;

					    if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)			
						    m_oIntermediateResults.Inductance = m_oTestData.fSeriesInd;
					    else
						    m_oIntermediateResults.Inductance = m_oTestData.fParallelInd;
				    }
				    else
				    {
					    m_oIntermediateResults.PowerFactor = 0.0;
					    m_oIntermediateResults.Watts = 0.0;
					    m_oIntermediateResults.Capacitance = 0.0;
					    m_oIntermediateResults.Inductance = 0.0;
				    }

			    m_oIntermediateResults.ActualFrequency = m_oTestData.fFrequencyMeas;
			    m_oIntermediateResults.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
                m_oIntermediateResults.kVoltsMeasured2 = m_oTestData.fkVoltageMeasured2;
			    m_oIntermediateResults.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
			    m_oIntermediateResults.RequestedFrequency = oTestParams.Frequency;
			    m_oIntermediateResults.InitializingInstrument = oTestParams.InitializingInstrument;
			    m_oIntermediateResults.SEVMSTestParametersIdx = oTestParams.TestRow;
			    m_oIntermediateResults.MaxPeakVoltage = oRequestResults.m_oThermalData.fOvertempVal;
			    m_oIntermediateResults.MaxPeakCurrent = oRequestResults.m_oThermalData.fCooldownTemp;

			    // External temperature and humidity are latched only on passes where the sensor
			    // reports 1, and reach the final results only if the last pass still reports it.
			    iExtSensorInserted = oRequestResults.m_oThermalData.iExtSensorInserted;
			    if (iExtSensorInserted == 1)
			    {
				    fExtTemp = oRequestResults.m_oThermalData.fExtTemperature;
				    fExtHumidity = oRequestResults.m_oThermalData.fExtHumidity;
			    }

			    m_oIntermediateResults.Message = EM4kMsg.NoMessage;

			    m_oRunner.ReportProgress(0, m_oIntermediateResults);

			    s_oLog.Debug(String.Format("Vflr - Measurement Status: {0}{1}{2}", bRanging ? "Ranging, " : "", bRamping ? "Ramping, " : "", bOutsideTargetZone ? "OutsideTargetZone, " : ""));

			    switch (vflrTestState)
			    {
				    case VflrTestState.Settling:
					    s_oLog.Debug("Vflr - Voltage Ranging or Ramping");
					    // Settling ends only on a sample with none of the three flags set, which
					    // also restarts the give-up timer.
					    if (!(bRanging || bRamping || bOutsideTargetZone))
					    {
						    oTimeOutTimer.RestartTimeOutTimer();
						    s_oLog.Debug("Vflr - GiveUp Timer Started");
						    vflrTestState = VflrTestState.WaitingForSampleDuration;
					    }
					    break;
				    case VflrTestState.WaitingForSampleDuration:
					    s_oLog.Debug(String.Format("Vflr - Waiting for Sampling Duration, {0} seconds.  ValueNow:{1}", nSamplesToAvg, m_oTestData.iSamplesAveraged));
					    
                        // Waits until the instrument's averaged-sample count reaches the requested
                        // count, for example 30 of 30.
                        if (m_oTestData.iSamplesAveraged >= nSamplesToAvg)
						    vflrTestState = VflrTestState.TakeMeasurement; 
					    break;
				    case VflrTestState.TakeMeasurement:
					    s_oLog.Debug("Vflr - Taking Measurement");
					    // Stays in this state, polling again, until the voltage check passes or
					    // the timeout hits.
					    if (VoltageLevelOk(m_oTestData.fkVoltageMeasured1, (float)oTestParams.RequestedTestkV))
					    {
						    oTimeOutTimer.StopTimeOutTimer();
						    s_oLog.Debug("Vflr - Success");
						    bCompleteRampTest = true;
					    }
					    break;
			    }

			    // Checked after every pass, so the timeout ends the loop in any state.
			    if (oTimeOutTimer.TimeOut)
			    {
				    bCompleteRampTest = true;
			    }

		    }

		    oLocalTestResults.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
		    oLocalTestResults.kVoltsMeasured2 = m_oTestData.fkVoltageMeasured2;
		    oLocalTestResults.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
		    oLocalTestResults.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000.0f;
		    oLocalTestResults.MilliAmpsMeasured2 = m_oTestData.fAmpsMeasured2 * 1000.0f;
		    oLocalTestResults.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000.0f;
			    // Unlike the intermediate results, power factor and watts are copied whatever the
			    // sample's data state.
			    oLocalTestResults.PowerFactor = m_oTestData.fPowerFactor;
			    oLocalTestResults.Watts = m_oTestData.fWatts;
		    oLocalTestResults.ActualFrequency = m_oTestData.fFrequencyMeas;
		    oLocalTestResults.RequestedFrequency = oTestParams.Frequency;
		    oLocalTestResults.InitializingInstrument = oTestParams.InitializingInstrument;
		    oLocalTestResults.Resistance = m_oTestData.fSeriesRes;
		    if(m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL)
			    oLocalTestResults.Capacitance = m_oTestData.fSeriesCap;
		    else
			    oLocalTestResults.Capacitance = m_oTestData.fParallelCap;
		    // Reactance from the series inductance as 2π times frequency times inductance.
		    oLocalTestResults.Reactance = 6.2831855f * m_oTestData.fFrequencyMeas * m_oTestData.fSeriesInd;

		    if (iExtSensorInserted == 1)
		    {
			    oLocalTestResults.AirTemp = fExtTemp;
			    oLocalTestResults.Humidity = fExtHumidity;
		    }

		    // Judged on the last sample only, so a loop ended by timeout can still pass if that
		    // sample is within level.
		    if (VoltageLevelOk(m_oTestData.fkVoltageMeasured1, (float)oTestParams.RequestedTestkV))
		    {
			    oLocalTestResults.Status = TEST_STATUS.FINAL;
			    oLocalTestResults.Message = EM4kMsg.DFRTestDone;
		    }
		    else
		    {
			    oLocalTestResults.Status = TEST_STATUS.FAIL;
			    oLocalTestResults.Message = EM4kMsg.DFRTestVoltageNotReached;
			    s_oLog.Debug("Vflr - Voltage Not Achieved");
		    }

		    m_oRunner.ReportProgress(0, oLocalTestResults);

            s_oLog.Debug("Vflr - Stopping ramp test");
	    }
        /// <summary>
        /// Builds a calibration-style a.c. update with voltage correction enabled and the
        /// instrument's scale and range.
        /// </summary>
        protected override M7UpdateTest SetupRuntimeParms(SEVMSTestParameters oTestParams)
        {
            // Vflr T300 and TransferMeasurement
            bool bVsi300 = false;
            short ac_dc_test = 0;
            M7UpdateTest oUpdateTest = new M7UpdateTest(bVsi300);
            oUpdateTest.mode_latch1 = 0xffff;
            oUpdateTest.mode_latch2 = 0xffff;
            oUpdateTest.reference_type = 0;
            oUpdateTest.ac_dc_test = ac_dc_test;
            oUpdateTest.enable_volt_correct = 1;
            oUpdateTest.test_phase = 0;		// a.c. (calibration)
            // kV to volts truncated to a short, so the value fits only up to 32767 V; for example
            // 12 kV sends 12000.
            oUpdateTest.test_voltage_or_current = (short)(oTestParams.RequestedTestkV * 1000);	// kV to volts
            oUpdateTest.voltage_or_current_scale = (ushort)m_oInstrument.VoltageOrCurrentScale;
            oUpdateTest.voltage_or_current_range = (short)(m_oInstrument.VoltageOrCurrentRange);	// for 4 digit display;
            oUpdateTest.frequency = ((VflrTestParameters)oTestParams).Frequency;
            return oUpdateTest;
        }
    }
}
