/*
 * Runs a power factor test on an M7 instrument from a BackgroundWorker and adjusts each reading it
 * produces. The constructor picks the LED set for the circuit and, for a simulated channel,
 * installs a default Simulator. RunTestEntry lights the cables, reports a starting message and
 * sends the runtime parameters. It then sets relays, starts the instrument and hands off to one of
 * three ramp routines, and afterwards stops the sequence and resets the LEDs. The result overrides
 * zero the readings when no voltage is present, can rescale them to a 10 kV reference, and add
 * extended results to intermediate data.
 */
using BelreLio;
using System;
using System.ComponentModel;
using System.Linq;

namespace Obsaro.DtaInstrument
{
	public class M7PowerFactorTest : M7100TestBase
	{
		protected static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7PowerFactorTest));

		protected PowerFactorTestParameters m_oTestParameters;
		protected Obsaro.DtaCommon.EM7NewLedSet[] m_oLedSet;
		/// <summary>
		/// Public and created up front, so its status and IWC data exist before the test runs.
		/// </summary>
		public PowerFactorTestResults m_oFinalResults = new PowerFactorTestResults();

		public M7PowerFactorTest(M7x00Instrument oInst, IChannel oChannel, PowerFactorTestParameters oPftp)
		{
			m_oChannel = oChannel;
			m_oTestParameters = oPftp;
			m_oInstrument = oInst;

			// m_oInstrument has to be assigned before this line, because the LED set reads the
			// strobe setting from its configuration.
			m_oLedSet = Obsaro.DtaCommon.RelayUtil.GetLEDSet(m_oTestParameters.CircuitDescription, m_oInstrument.ConfigParams.StrobeEnforced);

			// With empty test type and parameter the Simulator falls through to DefaultVIW for its
			// readings and opens no file; the cast requires the channel to be an MChannelBase.
			if (oChannel.IsSimulated())
			{
				((MChannelBase)oChannel).CurrentSimulator = new Simulator("", "");
			}
		}

		public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
		{
			s_oLog.Info("RunPowerFactorTestBase: Start");
			s_oLog.Debug(string.Format("MaxKv: {0}, LineType: {1}, Circuit: {2}", m_oTestParameters.RequestedTestkV, m_oTestParameters.TestMode, m_oTestParameters.CircuitDescription));
			s_oLog.Debug(string.Format("VoltStep: {0}, Frequency: {1}, Range: {2}, Settling: {3}", m_oInstrument.ConfigParams.AutoVoltageStep, m_oTestParameters.BaseFrequency, m_oInstrument.ConfigParams.FrequencyRange, m_oInstrument.ConfigParams.SettlingTime));
			s_oLog.Debug(string.Format("CapModel: {0}, IndModel: {1}", m_oInstrument.ConfigParams.CapacitanceModel, m_oInstrument.ConfigParams.InductanceModel));
			s_oLog.Debug(string.Format("Beeper: {0}, LV Enforced: {1}, SafetySwitch: {2}, Strobe: {3}",
				m_oInstrument.ConfigParams.BeeperEnabled, m_oInstrument.ConfigParams.InsertEnforced, m_oTestParameters.SafetySwitchEnforced, m_oInstrument.ConfigParams.StrobeEnforced));

			// Both must be stored before the cancellation checks below, which read m_oRunner.
			m_oRunner = oRunner;
			m_oWorkEventArgs = e;

			// ...don't change default results status due to early exit from failure
			m_oFinalResults.Status = TEST_STATUS.FINAL;

			f.Status = TEST_STATUS.WARN;
			d.Status = TEST_STATUS.INTERMEDIATE;

			///Exit out if no test started yet
			if (m_oRunner.CancellationPending == true)
			{
				CancelTest();
			}

			SetInstrumentCablesActiveState(m_oLedSet);

			///Exit out if no test started yet
			if (m_oRunner.CancellationPending == true)
			{
				CancelTest();
			}

			//...raise voltage to test level with intermediate meter values
			f = new TapChangerTestResults();
			f.Status = TEST_STATUS.WARN;
			// The message depends on ramping mode and test mode; in automatic mode a test mode
			// other than high or normal frequency leaves Message unset.
			if (m_oInstrument.ConfigParams.RampingMode == EVoltageRampingMode.MANUAL)
			{
				if (m_oTestParameters.TestMode == Obsaro.DtaCommon.EInstrumentTestMode.HIGH_FREQUENCY)
				{
					f.Message = EM4kMsg.ManualPFHighFreqRaiseVoltageFiltering;
				}
				else
				{
					f.Message = EM4kMsg.ManualPFNormalRaiseVoltageFiltering;
				}
			}
			else
			{
				if (m_oTestParameters.TestMode == Obsaro.DtaCommon.EInstrumentTestMode.HIGH_FREQUENCY)
				{
					f.Message = EM4kMsg.PFhighFreqAutoRamp;
				}
				else if (m_oTestParameters.TestMode == Obsaro.DtaCommon.EInstrumentTestMode.NORMAL_FREQUENCY)
				{
					f.Message = EM4kMsg.PFnormAutoRamp;
				}
			}
			m_oMsgSeq.Message = f;
			// This message is reported with progress 0 before any test parameters are sent.
			m_oRunner.ReportProgress(0, m_oMsgSeq);

			InitializeTest(m_oTestParameters);

			// Define and send parameter message
			M7UpdateTest oTest7update;
			// Manual ramping sends 0 kV as the starting level; automatic ramping sends the
			// requested test kV.
			if(m_oInstrument.ConfigParams.RampingMode == EVoltageRampingMode.MANUAL)
			{
				oTest7update = SetupRuntimeParms(0.0f, m_oTestParameters, EPowerFactorTestPhase.NR_NORMAL);
			}
			else
			{
				oTest7update = SetupRuntimeParms((float)m_oTestParameters.RequestedTestkV, m_oTestParameters, EPowerFactorTestPhase.NR_NORMAL);
			}
			SendM7UpdateTestParametersMessage(oTest7update, m_oRunner);

			///Exit out if no test started yet
			if (m_oRunner.CancellationPending == true)
			{
				CancelTest();
			}

			// Relays are set after the parameters are sent and before StartTest.
			SetRelaysOrLeadConfiguration(m_oTestParameters.TestType, m_oTestParameters.CircuitDescription);

			m_oInstrument.StartTest();

			InitializeTestIwcData(m_oFinalResults.Test_IwcData);

			// Resonator tuning takes priority over the ramping mode and always uses the manual
			// normal ramp, even when automatic ramping is configured.
			if (m_oTestParameters.IsResonatorTuningTest == true)
			{
				ManualNormalRampTest(m_oTestParameters, m_oFinalResults);
			}
			else if (m_oInstrument.ConfigParams.RampingMode == EVoltageRampingMode.MANUAL)
			{
				ManualInterferenceSuppressionRampTest(m_oTestParameters, m_oFinalResults);
			}
			else
			{
				InterferenceSuppressionRampTest(m_oTestParameters, m_oFinalResults);
			}
			// Stop and LED reset run after whichever ramp routine returns.
			m_oInstrument.M7StopTestSequence(m_oRunner, m_oTestParameters.TestType, null);
			ResetInstrumentCablesActiveState(m_oLedSet);
		}

		protected override void IntermediateResults(M4kTestData oTestData, M4kThermalData oThermalData)
		{
			// Base processing runs first, then ExtendedResults works on d from the same test and
			// thermal data.
			base.IntermediateResults(oTestData, oThermalData);
			ExtendedResults(d, oTestData, oThermalData);
		}

		/// <summary>
		/// Set instrument and cables to active with the relevent ledset
		/// </summary>
		/// <param name="oLedSet"></param>
		private void SetInstrumentCablesActiveState(Obsaro.DtaCommon.EM7NewLedSet[] oLedSet)
		{
			this.m_oInstrument.SetInstrumentCablesActiveState(oLedSet);
		}

		/// <summary>
		/// Reset instrument and cables to inactive
		/// </summary>
		/// <param name="oLedSet"></param>
		private void ResetInstrumentCablesActiveState(Obsaro.DtaCommon.EM7NewLedSet[] oLedSet)
		{
			this.m_oInstrument.ResetInstrumentCablesActiveState(oLedSet);
		}

		/// <summary>
		/// Adjust some results that don't get processed by the FPGA.
		/// </summary>
		/// <param name="rr"></param>
		protected override void AdjustResults(M7RequestResults rr, bool bDisplayTo10KV)
		{
			// Zero meter voltage forces every current, power, capacitance, inductance, resistance
			// and peak value to zero, along with the amplifier input current in the thermal data.
			if (rr.m_oTestData.fkVoltageForMeters == 0.0F)
			{
				s_oLog.Debug("AdjustResults:  KVoltMeas = 0");
				rr.m_oTestData.fkVoltageMeasured1 = 0.0f;
				rr.m_oTestData.fkVoltageMeasured2 = 0.0f;
				rr.m_oTestData.fAmpsMeasured1 = 0.0f;
				rr.m_oTestData.fAmpsMeasured2 = 0.0f;
				rr.m_oTestData.fAmpsForMeters = 0.0f;
				rr.m_oTestData.fWatts = 0.0f;
				rr.m_oTestData.fPowerFactor = 0.0f;
				rr.m_oTestData.fTangentDelta = 0.0f;
				rr.m_oTestData.fSeriesCap = 0.0f;
				rr.m_oTestData.fParallelCap = 0.0f;
				rr.m_oTestData.fSeriesInd = 0.0f;
				rr.m_oTestData.fParallelInd = 0.0f;
				rr.m_oTestData.fSeriesRes = 0.0f;
				rr.m_oTestData.fSeriesInd = 0.0f;
				rr.m_oTestData.fParallelRes = 0.0f;
				rr.m_oTestData.fParallelInd = 0.0f;
				rr.m_oTestData.fSpecimenPeak = 0.0f;
				rr.m_oTestData.fSpecimenPeakMin = 0.0f;
				rr.m_oTestData.fSpecimenPeakMax = 0.0f;
				rr.m_oThermalData.fAmpInputCurrent = 0.0f;
			}

			// Current scales with voltage and watts with its square: at 2.5 kV the ratio is 4, so
			// 0.01 A becomes 0.04 A and 0.5 W becomes 8 W.
			if (bDisplayTo10KV)
			{
				float main = rr.m_oTestData.fAmpsMeasured1;
				float watts = rr.m_oTestData.fWatts;
				// Skipped at zero measured voltage to avoid dividing by zero, leaving the values
				// as they are.
				if (rr.m_oTestData.fkVoltageMeasured1 != 0.0)
				{
					float ratio = 10.0f / rr.m_oTestData.fkVoltageMeasured1;
					rr.m_oTestData.fAmpsMeasured1 = ratio * main;
					rr.m_oTestData.fWatts = ratio * ratio *watts;
				}
			}
		}
	}
}
