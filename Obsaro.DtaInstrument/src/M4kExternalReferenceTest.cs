/*
 * Runs an external-reference test on an instrument over an IChannel from a BackgroundWorker,
 * reporting progress through three result objects told apart by their Status. RunM4kTest fixes the
 * order of steps. It measures the line frequency in its own start, request and stop cycle, then
 * checks the expected reference current and derives a voltage scale from it. It optionally sets
 * the current channel scale, initializes the test and sends runtime parameters. It then starts the
 * test and polls in RunExternalSourceTest until the readings settle at the chosen scale. The
 * scale, filter, sample count and last phase are fields shared by these steps, and a simulated
 * channel gets random readings.
 */
using System;
using System.Threading;
using BelreLio;
using System.ComponentModel;
using Obsaro.DtaCommon;
using ObsaroLog = log4net;

namespace Obsaro.DtaInstrument
{
  /// <summary>
  /// Carries an EM4kMsg code in Msg. The base constructor gets no text, so callers must read Msg
  /// rather than Message.
  /// </summary>
  public class ExtRefException : Exception
  {
    private EM4kMsg m_eMsg;

    public EM4kMsg Msg
    {
      get { return m_eMsg; }
      set { m_eMsg = value; }
    }

    public ExtRefException(EM4kMsg eMsg)
    {
      Msg = eMsg;
    }
  }

  internal class ExternalReferenceTest : M4100TestBase, IDisposable
  {

    private ExternalReferenceTestParameters m_oTestSetup;
    /// <summary>
    /// Reused on every poll and sent with ReportProgress; the loop switches its Status between
    /// RANGING and INTERMEDIATE.
    /// </summary>
    protected ExternalReferenceTestResults m_oIntermediateResults = new ExternalReferenceTestResults();
    /// <summary>
    /// The same instance is reported for every stage or warning message, with only Message changed
    /// each time.
    /// </summary>
    protected ExternalReferenceTestResults m_oWarning = new ExternalReferenceTestResults();
    /// <summary>
    /// Filled from the last poll's data after the loop ends; Message is set to ERrefTestDone last.
    /// </summary>
    public ExternalReferenceTestResults m_oFinalResults = new ExternalReferenceTestResults();
    /// <summary>
    /// Replaced by each poll's data object, so after the loop it holds the readings of the last
    /// pass.
    /// </summary>
    private M4kTestData m_oTestData = new M4kTestData();
    /// <summary>
    /// Reused by every SendRuntimeParms call, so a field not reassigned on a call keeps its earlier
    /// value.
    /// </summary>
    private M4UpdateTest m_oUpdateTest = new M4UpdateTest();
    /// <summary>
    /// Starts as the FIR filter; during collection the loop switches it to LOWPASS_AVERAGED and
    /// back.
    /// </summary>
    private EFilter m_eFilterType = EFilter.FIR_SLOW_RESULTS;
    /// <summary>
    /// Phase from the last SendRuntimeParms call that was not NR_NOCHANGE; an NR_NOCHANGE call
    /// resends this phase.
    /// </summary>
    private EPowerFactorTestPhase m_eLastPhase;
    /// <summary>
    /// The clamped value from 1 to 255 set by SendRuntimeParms. Each poll requests this many
    /// samples, and the loop compares the instrument's averaged count against it.
    /// </summary>
    private ushort m_iSamplesToAvg;
    private bool m_bDisposed = false;
    private float m_fCfgMaxKVolt;
    private float m_fCfgLineFreq;
    private int m_iCfgRefType;
    /// <summary>
    /// m_iRunVoltScale is the scale sent to the instrument: CheckRefCurrent sets it first and
    /// OptimizeVoltScale later, capped at 16383. m_iPrimVoltScale holds the scale in force before
    /// optimization and is 0 until then. The loop waits for the instrument to report
    /// m_iPrimVoltScale before it stops.
    /// </summary>
    private int m_iRunVoltScale;
    private int m_iPrimVoltScale;

    private static readonly ObsaroLog.ILog s_oLog = ObsaroLog.LogManager.GetLogger(typeof(ExternalReferenceTest));

    /// <summary>
    /// Only stores the collaborators. The runner comes later from RunM4kTest, which must run first
    /// because the other methods report progress through m_oRunner.
    /// </summary>
    public ExternalReferenceTest(M4100Instrument oInst, IChannel oChannel,
      ExternalReferenceTestParameters oERTP)
    {
      m_oChannel = oChannel;
      m_oTestSetup = oERTP;
      m_oInstrument = oInst;
    }

    /// <summary>
    /// Runs the whole test on the worker thread and leaves the outcome in m_oFinalResults. The line
    /// frequency must be known before CheckRefCurrent, which needs it for capacitive admittance,
    /// and before SendRuntimeParms, which sends it and derives the sample count from it.
    /// CheckRefCurrent must set the run scale before any parameters are sent. An ExtRefException
    /// from CheckRefCurrent leaves this method before the test is initialized.
    /// </summary>
    public void RunM4kTest(BackgroundWorker oRunner, DoWorkEventArgs e)
    {
      s_oLog.Info("RunExternalReferenceTest Begin");
      m_oRunner = oRunner;
      m_oWorkEventArgs = e;
      m_oFinalResults.Status = TEST_STATUS.FINAL;
      m_oWarning.Status = TEST_STATUS.WARN;
      m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;
      m_fCfgMaxKVolt = (float)m_oTestSetup.MaxKVolts;
      m_iCfgRefType = m_oTestSetup.TestMode;
      CalcWattsAdjustment(m_oTestSetup.CircuitDescription, m_fCfgMaxKVolt);
      m_fCfgLineFreq = MeasureLineFrequency(m_fCfgMaxKVolt);
      // Pauses one second between the frequency run's StopTest and the reference current check.
      System.Threading.Thread.Sleep(1000);
      CheckRefCurrent();
      // Cancellation is checked here, again after the parameters are sent, and at the top of each
      // poll.
      if (m_oRunner.CancellationPending)
      {
        CancelTest();
      }
      // Any attenuation other than 1 changes the current channel scale, with a warning reported
      // before and after the change. Dispose resets the scale when the base flag shows it was set.
      if (m_oTestSetup.CurrentAtten != 1)
      {
        m_oWarning.Message = EM4kMsg.LRsetCurrentScale;
        m_oRunner.ReportProgress(0, m_oWarning);
        SetIChannelScale(m_oTestSetup.CurrentAtten);
        m_oWarning.Message = EM4kMsg.LRsetCurrentScaleDone;
        m_oRunner.ReportProgress(0, m_oWarning);
      }
      // The instrument receives the reference values and the run scale before StartTest begins the
      // test.
      InitializeTest();
      SendRuntimeParms(EPowerFactorTestPhase.NR_NORMAL);
      if (m_oRunner.CancellationPending)
      {
        CancelTest();
      }
      StartTest();
      RunExternalSourceTest();
      m_oFinalResults.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
      m_oFinalResults.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
      // Amps become milliamps and the tangent delta is multiplied by 100, so 0.0083 A reads 8.3
      // and 0.002 reads 0.2.
      m_oFinalResults.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000;
      m_oFinalResults.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000;
      m_oFinalResults.Watts = m_oTestData.fWatts;
      m_oFinalResults.PowerFactor = m_oTestData.fPowerFactor;
      m_oFinalResults.DissFactor = (m_oTestData.fTangentDelta * 100);
      m_oFinalResults.ReferencePeak = m_oTestData.fReferencePeak;
      // The configured models pick parallel or series values for capacitance and inductance
      // independently.
      if (m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.PARALLEL_MODEL)
      {
        m_oFinalResults.Capacitance = m_oTestData.fParallelCap;
      }
      else
      {
        m_oFinalResults.Capacitance = m_oTestData.fSeriesCap;
      }
      if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.PARALLEL_MODEL)
      {
        m_oFinalResults.Inductance = m_oTestData.fParallelInd;
      }
      else
      {
        m_oFinalResults.Inductance = m_oTestData.fSeriesInd;
      }
      // Simulation overwrites the final readings with random values up to 10 percent above fixed
      // bases. Power factor is watts × 10 / milliamps, so 4.2 W and 8.3 mA give about 5.06.
      if (m_oChannel.IsSimulated())
      {
        Random oRand = new Random();
        m_oFinalResults.kVoltsMeasured1 = m_oTestSetup.MaxKVolts;
        m_oFinalResults.kVoltsForMeters = m_oTestSetup.MaxKVolts;
        m_oFinalResults.MilliAmpsMeasured1 = 8.3f * (1 + 0.1f * (float)oRand.NextDouble());
        m_oFinalResults.MilliAmpsForMeters = m_oFinalResults.MilliAmpsMeasured1;
        m_oFinalResults.Watts = 4.2f * (1 + 0.1f * (float)oRand.NextDouble());
        m_oFinalResults.PowerFactor = (m_oFinalResults.Watts * 10d) / (m_oFinalResults.MilliAmpsMeasured1);
        m_oFinalResults.Capacitance = 6e-12f * (1 + 0.1f * (float)oRand.NextDouble());
        m_oFinalResults.Inductance = 3e-4f * (1 + 0.1f * (float)oRand.NextDouble());
      }
      m_oFinalResults.Message = EM4kMsg.ERrefTestDone;
    }

    /// <summary>
    /// Checks that the reference current at full test voltage lies between 0.1 mA and 15 mA, and
    /// sets the initial run scale from the same admittance. Admittance is 1/RefRes for type 1, or
    /// 2πf·C for type 0 with RefCap in picofarads. Any other type, a zero value or a zero frequency
    /// leaves it at 0 and throws ERrefCurNoCalc. For example, type 0 with 1000 pF at 60 Hz gives
    /// 3.77e-7 S, so 10 kV draws 3.77 mA and passes.
    /// </summary>
    private void CheckRefCurrent()
    {
      float fVolts = 2.2f;
      float fM423IPrimAvg = 7.5f;
      float fM423CSecAvg = 56.1f;
      float fM423RatioImpAvg = 11.94f;
      float fSpecVolts = m_fCfgMaxKVolt * 1000f;
      float fFreq = m_fCfgLineFreq;
      float fAdmit = 0;
      if (m_iCfgRefType == 1 && m_oTestSetup.RefRes != 0)
      {
        fAdmit = (1 / (float)m_oTestSetup.RefRes);
      }
      else if (m_iCfgRefType == 0)
      {
        float fCsp = (float)m_oTestSetup.RefCap * 1e-12f;
        fAdmit = 2 * (float)Math.PI * fFreq * fCsp;
      }
      if (fAdmit == 0)
      {
        throw new ExtRefException(EM4kMsg.ERrefCurNoCalc);
      }
      // The scale is 2.2 × 16384 divided by the product of the fixed constants, the admittance and
      // the specified volts, capped at 16383. For 1000 pF at 60 Hz that product before volts is
      // about 2.678e-3, so 36044.8 / 2.678e-3 / 10000 gives about 1345.
      float fAmpTest = (float)Math.Sqrt(2) * fM423IPrimAvg * fM423CSecAvg * fM423RatioImpAvg * fAdmit;
      float fV = fVolts * 16384f / fAmpTest / fSpecVolts;
      m_iRunVoltScale = (int)(fV < 16383 ? fV : 16383);
      float fAmpsIn = fSpecVolts * fAdmit;
      // For a resistor, 10 kV across 1 MΩ gives 10 mA and passes, while 500 kΩ gives 20 mA and
      // throws ERrefCurTooHigh.
      if (fAmpsIn > 0.015f)
      {
        throw new ExtRefException(EM4kMsg.ERrefCurTooHigh);
      }
      if (fAmpsIn < 0.0001f)
      {
        throw new ExtRefException(EM4kMsg.ERrefCurTooLow);
      }
    }

    /// <summary>
    /// Sends the test setup for an external source with the reference values. MeasureLineFrequency
    /// sends the same fixed settings but with zero reference values.
    /// </summary>
    private void InitializeTest()
    {
      s_oLog.Debug(string.Format("InitializeTest, RefCap: {0}, RefPF: {1}, RefRes: {2}",
        m_oTestSetup.RefCap, m_oTestSetup.RefPf, m_oTestSetup.RefRes));
      M4InitializeTest oIt = new M4InitializeTest();
      oIt.iTestType = 1;//4WB
      oIt.iVoltageSource = 1;//external
      oIt.iBeeperEnable = 0;//disable beeper
      oIt.iStrobeEnforce = 0;//disable hightbeam inhibit
      oIt.iSafetySwitchEnforce = 0;//disable grounded state interlocks
      oIt.iLvInsertEnforce = 0;//disable aux primary lowvoltage connector
      oIt.iMaxVolts = 10;//doesn't matter with external
      oIt.iXfmrMaxTempTime = 3600;//doesn't matter with external?
      oIt.fXfmrTemp = 35;//doesn't matter with external?
      // Type 1 sends resistance and power factor with zero capacitance. Any other value is treated
      // as a capacitor, with 1000 pF sent as 1e-9 F. CheckRefCurrent has already thrown for types
      // other than 0 and 1.
      if (m_iCfgRefType == 1)
      {
        oIt.fExtRefCapacitance = 0.0f;
        oIt.fExtRefResistance = (float)m_oTestSetup.RefRes;
        oIt.fExtRefPwrFactor = (float)m_oTestSetup.RefPf;
      }
      else
      {
        oIt.fExtRefCapacitance = (float)m_oTestSetup.RefCap * 1e-12f;
        oIt.fExtRefResistance = 0.0f;
        oIt.fExtRefPwrFactor = (float)m_oTestSetup.RefPf * (-1); // Note that U/I stores +PF while the instrument expects -PF
      } // thus is is imeadiately changed to -PF.
      oIt.Execute(m_oChannel);//send command to instrument
    }

    /// <summary>
    /// Called once before StartTest, again with NR_NORMAL after OptimizeVoltScale, and with
    /// NR_NOCHANGE when the loop restores the primary scale, which resends the last phase.
    /// </summary>
    private void SendRuntimeParms(EPowerFactorTestPhase ePhase)
    {
      m_oUpdateTest.mode_latch1 = (ushort)EModeLatch1.ML1_PRIME_STATUS;
      m_oUpdateTest.mode_latch2 = GetModeLatch2();
      if (m_iCfgRefType == 0)
      {
        m_oUpdateTest.reference_type = (short)EReferenceType.EXT_CAPACITOR;
      }
      else if (m_iCfgRefType == 1)
      {
        m_oUpdateTest.reference_type = (short)EReferenceType.EXT_RESISTOR;
      }
      m_oUpdateTest.ac_dc_test = (short)EM7AcDcFunctions.AC;//ac no bias
      m_oUpdateTest.enable_volt_correct = 0;//only for 4bots in which we don't support anymore
      m_oUpdateTest.test_voltage_or_current = (short)EMainTrans.MAIN;
      m_oUpdateTest.voltage_or_current_scale = (ushort)m_iRunVoltScale;
      m_oUpdateTest.voltage_or_current_range = (short)ECurrentRange.CR_LOW;
      m_oUpdateTest.frequency = m_fCfgLineFreq;
      if (ePhase != EPowerFactorTestPhase.NR_NOCHANGE)
      {
        m_eLastPhase = ePhase;
      }
      m_oUpdateTest.test_phase = (short)m_eLastPhase;
      float fValue = 0;
      if (m_fCfgLineFreq > 0)
      {
        // Samples to average are SettlingTime divided by 1280 periods of 256 × frequency, which
        // equals SettlingTime × frequency / 5. A SettlingTime of 10 at 60 Hz gives 120. A
        // frequency of 0 or below leaves 0, which is raised to 1, and counts above 255 are cut to
        // 255.
        fValue = (float)(m_oInstrument.ConfigParams.SettlingTime / ((1 / (256f * m_fCfgLineFreq)) * 1280));
      }
      m_oUpdateTest.samples_to_avg = (ushort)(fValue);
      if (m_oUpdateTest.samples_to_avg < 1)
      {
        m_oUpdateTest.samples_to_avg = 1;
      }
      else if (m_oUpdateTest.samples_to_avg > 255)
      {
        m_oUpdateTest.samples_to_avg = 255;
      }
      m_iSamplesToAvg = m_oUpdateTest.samples_to_avg;
      s_oLog.Debug(
        string.Format("SendRuntimeParms= ML2: {0}, RefType: {1}, VoltScale: {2}",
        m_oUpdateTest.mode_latch2, m_oUpdateTest.reference_type, m_oUpdateTest.voltage_or_current_scale));
      s_oLog.Debug(
        string.Format("SendRuntimeParms= Freq: {0}, Phase: {1}, SampAvg: {2}",
        m_oUpdateTest.frequency, m_oUpdateTest.test_phase, m_oUpdateTest.samples_to_avg));
      m_oUpdateTest.Execute(m_oChannel);
    }

    /// <summary>
    /// Picks the second mode latch from the circuit description, the current attenuation and the
    /// instrument type, starting from ML2_EXT_UST_BLUE.
    /// </summary>
    private ushort GetModeLatch2()
    {
      EModeLatch2 eMl2 = EModeLatch2.ML2_EXT_UST_BLUE;
      // Depends on enum declaration order, since only descriptions declared after GSTLL_UST enter
      // this branch. Here an attenuation above 1 takes priority over the two custom circuits, and
      // any other description keeps the default.
      if (m_oTestSetup.CircuitDescription > ECircuitDescription.GSTLL_UST)
      {
        if (m_oTestSetup.CurrentAtten > 1)
        {
          eMl2 = EModeLatch2.ML2_EXT_GST_CT; //Custom1 = GST w/ Current Transducer installed
        }
        else if (m_oTestSetup.CircuitDescription == ECircuitDescription.M_UST_CUST)
        {
          eMl2 = EModeLatch2.ML2_EXT_GAR_BLUE; //Custom2 = UST
        }
        else if (m_oTestSetup.CircuitDescription == ECircuitDescription.M_GST_GND_CUST)
        {
          eMl2 = EModeLatch2.ML2_EXT_GST_GND_BLUE;
        }
      }
      else if (m_oInstrument.InstrumentType == EInstrument.INSTR_MCM)
      {
        eMl2 = EModeLatch2.ML2_EXT_UST_BLUE;
        switch (m_oTestSetup.CircuitDescription)
        {
          case ECircuitDescription.GST_GROUND_RED_BLUE:
            eMl2 = EModeLatch2.ML2_GST_GND_RED_BLUE;
            break;
          case ECircuitDescription.GST_GUARD_RED:
            eMl2 = EModeLatch2.ML2_GST_GAR_RED;
            break;
          case ECircuitDescription.GST_GUARD_RED_BLUE:
            eMl2 = EModeLatch2.ML2_GST_GAR_RED_BLUE;
            break;
          case ECircuitDescription.UST_GUARD_RED:
            eMl2 = EModeLatch2.ML2_UST_RED;
            break;
          case ECircuitDescription.UST_GUARD_RED_BLUE:
            eMl2 = EModeLatch2.ML2_UST_RED_BLUE;
            break;
          case ECircuitDescription.GST_GUARD_BLUE:
            eMl2 = EModeLatch2.ML2_GST_GAR_BLUE;
            break;
          case ECircuitDescription.UST_GUARD_BLUE:
            eMl2 = EModeLatch2.ML2_UST_BLUE;
            break;
        }
      }
      return (ushort)eMl2;
    }

    /// <summary>
    /// Polls until the readings settle at the primary scale, then resets the current channel scale
    /// and stops the test. Once PerformMeasurement is set and the data has settled, the scale is
    /// optimized and iOptCount becomes 1. Two passes later the filter switches to LOWPASS_AVERAGED.
    /// When enough samples are averaged, it returns to FIR with the primary scale restored.
    /// </summary>
    private void RunExternalSourceTest()
    {
      s_oLog.Debug("External Reference Test");
      bool bStopTest = false;
      bool bValuesStable = false;
      int iOptCount = 0;
      // Only simulation reads iSettleCount. It reports scale 5 until PerformMeasurement is seen,
      // then the primary scale, so the simulated loop can reach its stop condition.
      int iSettleCount = 5;
      M4RequestResults oRr = new M4RequestResults(m_oTestSetup.TestType);
      bool bSettling = true;
      while (!bStopTest)
      {
        if (m_oRunner.CancellationPending)
        {
          CancelTest();
        }
        if (m_oChannel.IsSimulated())
        {
          Thread.Sleep(200);
        }
        oRr = new M4RequestResults(m_oTestSetup.TestType);
        oRr.m_iSamplesToAvg = (short)m_iSamplesToAvg;
        oRr.m_eFilterTypeOut = m_eFilterType;
        oRr.Execute(m_oChannel);
        // Ranging data is still published but not adjusted. Ramping counts as settling and blocks
        // both collection and stopping.
        bool bRanging = oRr.CheckDataState(DATA_STATE.Ranging);
        bSettling = oRr.CheckDataState(DATA_STATE.Ramping);
        if (!bRanging)
        {
          AdjustResults(oRr, false, false);
        }
        if (m_oChannel.IsSimulated())
        {
          Random oRand = new Random();
          oRr.m_oTestData.fkVoltageMeasured1 = (float)m_oTestSetup.MaxKVolts;
          oRr.m_oTestData.fkVoltageForMeters = (float)m_oTestSetup.MaxKVolts;
          oRr.m_oTestData.fAmpsMeasured1 = 8.3e-3f * (1 + 0.1f * (float)oRand.NextDouble());
          oRr.m_oTestData.fAmpsForMeters = oRr.m_oTestData.fAmpsMeasured1;
          oRr.m_oTestData.fWatts = 4.2f * (1 + 0.1f * (float)oRand.NextDouble());
          oRr.m_oTestData.fPowerFactor = oRr.m_oTestData.fWatts * 10 / (oRr.m_oTestData.fAmpsMeasured1 * 1000);
          oRr.m_oTestData.fParallelRes = 60000 * (1 + 0.01f * (float)oRand.NextDouble());
          oRr.m_oTestData.fParallelCap = 6e-12f * (1 + 0.1f * (float)oRand.NextDouble());
          oRr.m_oTestData.fParallelInd = 3e-4f * (1 + 0.1f * (float)oRand.NextDouble());
          oRr.m_oTestData.fReferencePeak = (0.85f) * oRr.m_oTestData.fkVoltageMeasured1 / oRr.m_oTestData.fkVoltageMeasured1;
          if (iSettleCount < 1)
          {
            oRr.m_oTestData.iVoltageScale = (ushort)m_iPrimVoltScale;
          }
          else
          {
            oRr.m_oTestData.iVoltageScale = 5;
          }
          oRr.m_oTestData.iSamplesAveraged = (short)m_iSamplesToAvg;
        }
        m_oTestData = oRr.m_oTestData;
        m_oIntermediateResults.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
        m_oIntermediateResults.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
        m_oIntermediateResults.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000;
        m_oIntermediateResults.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000;
        m_oIntermediateResults.Watts = m_oTestData.fWatts;
        m_oIntermediateResults.PowerFactor = m_oTestData.fPowerFactor;
        m_oIntermediateResults.DissFactor = (m_oTestData.fTangentDelta * 100);
        m_oIntermediateResults.ReferencePeak = m_oTestData.fReferencePeak;
        if (m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.PARALLEL_MODEL)
        {
          m_oIntermediateResults.Capacitance = m_oTestData.fParallelCap;
        }
        else
        {
          m_oIntermediateResults.Capacitance = m_oTestData.fSeriesCap;
        }
        if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.PARALLEL_MODEL)
        {
          m_oIntermediateResults.Inductance = m_oTestData.fParallelInd;
        }
        else
        {
          m_oIntermediateResults.Inductance = m_oTestData.fSeriesInd;
        }
        if (bRanging)
        {
          m_oIntermediateResults.Status = TEST_STATUS.RANGING;
        }
        else
        {
          m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;
        }
        // DataStable is raised once the readings are steady with a positive voltage, before
        // collection starts.
        if (!bRanging && !bSettling && m_oTestData.fkVoltageMeasured1 > 0 && !bValuesStable)
        {
          m_oIntermediateResults.DataStable = true;
        }
        m_oRunner.ReportProgress(0, m_oIntermediateResults);
        // Counts passes once collection has begun, so the filter switch below waits until
        // iOptCount reaches 3.
        if (iOptCount > 0)
        {
          iOptCount++;
        }
        if (m_oInstrument.PerformMeasurement)
        {
          s_oLog.Debug(string.Format("PerformMeasure; Settling: {0}, KVolt: {1}, Collecting: {2}",
            bSettling, m_oTestData.fkVoltageMeasured1, bValuesStable));
          iSettleCount = 0;
          // bValuesStable allows only one optimization, and the new scale is sent at once with
          // NR_NORMAL.
          if (!bSettling && m_oTestData.fkVoltageMeasured1 > 0 && !bValuesStable)
          {
            OptimizeVoltScale();
            iOptCount = 1;
            bValuesStable = true;
            m_oWarning.Message = EM4kMsg.LRcollecting;
            m_oRunner.ReportProgress(0, m_oWarning);
            SendRuntimeParms(EPowerFactorTestPhase.NR_NORMAL);
          }
        }
        // Before optimization m_iPrimVoltScale is 0, so the loop stops here only if the instrument
        // reports scale 0. The restoring pass sets iOptCount to 0 after this check, so stopping
        // comes on a later pass once the instrument reports the restored scale.
        if (iOptCount == 0 && !bSettling && m_oTestData.iVoltageScale == m_iPrimVoltScale)
        {
          bStopTest = true;
        }
        if (iOptCount > 2 && !bSettling)
        {
          if (m_eFilterType != EFilter.LOWPASS_AVERAGED)
          {
            m_eFilterType = EFilter.LOWPASS_AVERAGED;
          }
          else if (m_eFilterType == EFilter.LOWPASS_AVERAGED && m_oTestData.iSamplesAveraged >= m_iSamplesToAvg)
          {
            m_eFilterType = EFilter.FIR_SLOW_RESULTS;
            iOptCount = 0;
            m_iRunVoltScale = m_iPrimVoltScale;
            SendRuntimeParms(EPowerFactorTestPhase.NR_NOCHANGE);
          }
        }
      }
      s_oLog.Debug("Stopping external reference test");
      // Dispose runs before StopTest; if it throws, StopTest is not sent.
      Dispose();
      StopTest oSt = new StopTest();
      oSt.Execute(m_oChannel);
    }

    /// <summary>
    /// Runs a short stand-alone test to read the line frequency. It sends the real test's
    /// initialization with zero reference values and an idle update at a starting 60 Hz. It then
    /// calls StartTest, makes one full-duration line-frequency request and sends StopTest.
    /// fMaxKVolts is only logged, and simulation returns 60.
    /// </summary>
    private float MeasureLineFrequency(float fMaxKVolts)
    {
      s_oLog.Debug(string.Format("Measure Line Frequency; MaxKVolts: {0}", fMaxKVolts));
      m_oWarning.Message = EM4kMsg.ERlineFreqStart;
      m_oRunner.ReportProgress(0, m_oWarning);
      M4InitializeTest oIt = new M4InitializeTest();
      oIt.iTestType = 1;//4WB
      oIt.iVoltageSource = 1;//external
      oIt.iBeeperEnable = 0;//disable beeper
      oIt.iStrobeEnforce = 0;//disable hightbeam inhibit
      oIt.iSafetySwitchEnforce = 0;//disable grounded state interlocks
      oIt.iLvInsertEnforce = 0;//disable aux primary lowvoltage connector
      oIt.iMaxVolts = 10;//doesn't matter with external
      oIt.iXfmrMaxTempTime = 3600;//doesn't matter with external?
      oIt.fXfmrTemp = 35;//doesn't matter with external?
      oIt.fExtRefCapacitance = 0;
      oIt.fExtRefResistance = 0;
      oIt.fExtRefPwrFactor = 0;
      oIt.Execute(m_oChannel);//send command to instrument
      M4UpdateTest oUt = new M4UpdateTest();
      oUt.mode_latch1 = 0;//command idle
      oUt.mode_latch2 = 0;//no Oguard or MCom
      oUt.reference_type = (short)EReferenceType.EXT_CAPACITOR;//not used
      oUt.ac_dc_test = (short)EM7AcDcFunctions.AC;//not used for ir testing only to set up isource
      oUt.enable_volt_correct = 0;//not used
      oUt.test_phase = (short)EPowerFactorTestPhase.NR_NORMAL;//doesn't matter
      oUt.voltage_or_current_scale = 0;//doesn't matter
      oUt.voltage_or_current_range = (short)ECurrentRange.CR_LOW;//doesn't matter
      oUt.test_voltage_or_current = (short)EMainTrans.MAIN;//doesn't matter
      oUt.frequency = 60.0f;//usually set from config after first measurement but needed for first
      oUt.samples_to_avg = 0;//use all data
      oUt.Execute(m_oChannel);
      StartTest();
      M4RequestResults oRr = new M4RequestResults(ETest.TST_LINE_FREQ);
      oRr.m_iSamplesToAvg = 0; //full duration results
      oRr.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS; //fir filter for final results
      oRr.Execute(m_oChannel);
      if (m_oChannel.IsSimulated())
      {
        oRr.m_oTestData.fFrequencyMeas = 60;
      }
      m_oWarning.Message = EM4kMsg.ERlineFreqEnd;
      m_oRunner.ReportProgress(0, m_oWarning);
      s_oLog.Debug("Line Freq: " + oRr.m_oTestData.fFrequencyMeas);
      StopTest oSt = new StopTest();
      oSt.Execute(m_oChannel);
      // The result becomes m_fCfgLineFreq. A value of 0 makes CheckRefCurrent throw for a
      // capacitor reference and makes SendRuntimeParms fall back to one sample.
      return oRr.m_oTestData.fFrequencyMeas;
    }

    /// <summary>
    /// Saves the run scale as the primary scale, then rescales it so the reference peak would be
    /// 0.5. A peak of 0.85 at scale 1345 gives 0.5 / 0.85 × 1345, about 791. A zero peak gives 0,
    /// and results above 16383 are capped.
    /// </summary>
    private void OptimizeVoltScale()
    {
      m_iPrimVoltScale = m_iRunVoltScale;
      float fVs = m_oTestData.fReferencePeak;
      float fCalc = 0;
      if (fVs != 0)
      {
        fCalc = (0.5f / fVs) * m_iRunVoltScale;
      }
      m_iRunVoltScale = (int)fCalc;
      if (m_iRunVoltScale > 16383)
      {
        m_iRunVoltScale = 16383;
      }
    }

    #region Dispose
    /// <summary>
    /// Acts only once. If the base flag shows the current channel scale was set, it resets the
    /// scale. A failed reset is rethrown as IChannelException with LRresetIChannelError, leaving
    /// m_bDisposed false.
    /// </summary>
    public void Dispose()
    {
      if (!m_bDisposed)
      {
        if (m_bSetIChannel)
        {
          try
          {
            ResetIChannelScale();
          }
          catch (Exception)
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
