/*
 * Holds the setup passed into a field calibration and the results it produces. Beside what
 * TestParameters holds, the parameters carry only three enums, and both types set TestType to
 * UNDEFINED because the calibration kind travels separately. The results gather measured values,
 * limit pairs, ratings and a current range. CalibrationTest fills a subset of them from one
 * instrument reading, and Copy transfers a full set from one results object to another.
 */
using Obsaro.DtaCommon;
using log4net;

namespace Obsaro.DtaInstrument
{
  /// <summary>
  /// Field Calibration Test Parameters
  /// </summary>
  public class CalibrationTestParameters : TestParameters
  {
    /// <summary>
    /// Field calibration setup. TestType is always TST_UNKNOWN, and the calibration kind is given
    /// by CalibrationType and CalibrationTest instead.
    /// </summary>
    private EFieldCalibrationTest m_eFCTest;
    /// <summary>
    /// The calibration run copies this value into its results and logs it together with FCTest.
    /// </summary>
    private ECalibration m_eCalibrationType;
    private ECalibration m_eCalibrationTest;

    public EFieldCalibrationTest FCTest
    {
      get { return m_eFCTest; }
      set { m_eFCTest = value; }
    }

    public ECalibration CalibrationType
    {
      get { return m_eCalibrationType; }
      set { m_eCalibrationType = value; }
    }

    public ECalibration CalibrationTest
    {
      get { return m_eCalibrationTest; }
      set { m_eCalibrationTest = value; }
    }
    #region Constructors

    public CalibrationTestParameters()
      : base()
    {
      // The default constructor leaves all three calibration enums at their defaults, so callers
      // set them through the properties.
      TestType = ETest.UNDEFINED;
    }

    public CalibrationTestParameters(ECalibration eCalibrationType,
      ECalibration eCalibrationTest)
      : base()
    {
      TestType = ETest.UNDEFINED;
      CalibrationType = eCalibrationType;
      CalibrationTest = eCalibrationTest;
    }
    #endregion
  }

  /// <summary>
  /// Field Calibration Test Results
  /// </summary>
  public class CalibrationTestResults : TestResults
  {
    /// <summary>
    /// Starts at CR_NONE until assigned; the calibration run in CalibrationTest does not set it.
    /// </summary>
    private ECurrentRange m_eCurrentRange = ECurrentRange.CR_NONE;
    private EModeLatch2 m_eModeLatch2;
    private double m_dkVoltMax;
    private double m_dReferenceResistance;
    private double m_dParallelRes;
    private double m_dSinTheta;
    private double m_dErrorRes;
    private double m_dPoleFreq;
    /// <summary>
    /// The min and max limits start at double.MinValue as a sentinel until they are assigned. Note
    /// that the minimums use MinValue too.
    /// </summary>
    private double m_dMaxErrorRes = (double.MinValue);
    private double m_dMaxSinTheta = (double.MinValue);
    private double m_dMinErrorRes = (double.MinValue);
    private double m_dMinSinTheta = (double.MinValue);
    /// <summary>
    /// Both ratings start Unrated, and the calibration run does not assign them, so they stay
    /// Unrated unless the result is rated afterwards.
    /// </summary>
    private ERating m_eGainRating = ERating.Unrated;
    private ERating m_ePhaseRating = ERating.Unrated;
    private ECalibration m_eCalibrationType;

    public ECurrentRange CurrentRange
    {
      get { return m_eCurrentRange; }
      set { m_eCurrentRange = value; }
    }

    public EModeLatch2 ModeLatch2
    {
      get { return m_eModeLatch2; }
      set { m_eModeLatch2 = value; }
    }

    /// <summary>
    /// Filled by the calibration run from the same first voltage reading it stores in
    /// kVoltsMeasured1.
    /// </summary>
    public double VoltageMax
    {
      get { return m_dkVoltMax; }
      set { m_dkVoltMax = value; }
    }

    public double ReferenceResistance
    {
      get { return m_dReferenceResistance; }
      set { m_dReferenceResistance = value; }
    }

    public double ParallelRes
    {
      get { return m_dParallelRes; }
      set { m_dParallelRes = value; }
    }

    /// <summary>
    /// Filled by the calibration run from the power factor reading, the same value it stores in
    /// PowerFactor.
    /// </summary>
    public double SinTheta
    {
      get { return m_dSinTheta; }
      set { m_dSinTheta = value; }
    }

    /// <summary>
    /// ErrorRes and ReferenceResistance are not set by the calibration run and keep 0 unless
    /// assigned.
    /// </summary>
    public double ErrorRes
    {
      get { return m_dErrorRes; }
      set { m_dErrorRes = value; }
    }

    /// <summary>
    /// Receives the frequency measured by the instrument.
    /// </summary>
    public double PoleFreq
    {
      get { return m_dPoleFreq; }
      set { m_dPoleFreq = value; }
    }

    public double MaxErrorRes
    {
      get { return m_dMaxErrorRes; }
      set { m_dMaxErrorRes = value; }
    }

    public double MaxSinTheta
    {
      get { return m_dMaxSinTheta; }
      set { m_dMaxSinTheta = value; }
    }

    public double MinErrorRes
    {
      get { return m_dMinErrorRes; }
      set { m_dMinErrorRes = value; }
    }

    public double MinSinTheta
    {
      get { return m_dMinSinTheta; }
      set { m_dMinSinTheta = value; }
    }

    public ERating GainRating
    {
      get { return m_eGainRating; }
      set { m_eGainRating = value; }
    }

    public ERating PhaseRating
    {
      get { return m_ePhaseRating; }
      set { m_ePhaseRating = value; }
    }

    public ECalibration CalibrationType
    {
      get { return m_eCalibrationType; }
      set { m_eCalibrationType = value; }
    }

    #region Constructors

    public CalibrationTestResults()
      : base()
    {
      TestType = ETest.UNDEFINED;
    }

    /// <summary>
    /// Used when the calibration kind is known at creation; the calibration run instead uses the
    /// default constructor and sets CalibrationType itself.
    /// </summary>
    public CalibrationTestResults(ECalibration eCalibrationType)
      : base()
    {
      TestType = ETest.UNDEFINED;
      CalibrationType = eCalibrationType;
    }

    #endregion

    private static readonly ILog s_oLog = LogManager.GetLogger(typeof (CalibrationTestResults));

    /// <summary>
    /// Copies the base results first, then every calibration field. Only value-type fields exist
    /// here, so nothing is left shared with oCtr.
    /// </summary>
    public void Copy(CalibrationTestResults oCtr)
    {
      {
        // Every property is assigned straight from oCtr, so its MinValue sentinels and Unrated
        // ratings are copied as they are, and copying an object onto itself leaves it unchanged.
        base.Copy(oCtr);
        this.CurrentRange = oCtr.CurrentRange;
        this.ModeLatch2 = oCtr.ModeLatch2;
        this.VoltageMax = oCtr.VoltageMax;
        this.ReferenceResistance = oCtr.ReferenceResistance;
        this.ParallelRes = oCtr.ParallelRes;
        this.SinTheta = oCtr.SinTheta;
        this.ErrorRes = oCtr.ErrorRes;
        this.PoleFreq = oCtr.PoleFreq;
        this.MaxErrorRes = oCtr.MaxErrorRes;
        this.MaxSinTheta = oCtr.MaxSinTheta;
        this.MinErrorRes = oCtr.MinErrorRes;
        this.MinSinTheta = oCtr.MinSinTheta;
        this.GainRating = oCtr.GainRating;
        this.PhaseRating = oCtr.PhaseRating;
        this.CalibrationType = oCtr.CalibrationType;
        // The debug line is written after the copy, so it shows the values taken from oCtr.
        s_oLog.Debug(
          string.Format("ParallelRes: {0}, SinTheta: {1}, ErrorRes: {2}, PoleFreq: {3}",
          ParallelRes, SinTheta, ErrorRes, PoleFreq));
      }
    }
  }
}
