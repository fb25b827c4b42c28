namespace Obsaro.SFRA6DataModel
{
  using System;
  using System.Xml.Serialization;

  /// <summary>
  /// legacy Overall Test class for Power Factor Transformer Tests.
  /// </summary>
  public class OldSF6OverallTest : Convertible<SF6OverallTest>
  {
    /// <summary>
    /// Converts the old.x using the current assembly folder as the location.
    /// </summary>
    /// <returns>A handle to an sf6 OverallTest data structure.</returns>
    public override SF6OverallTest ConvertObject()
    {
      // Every numeric field starts at double.MinValue, so any attribute missing from the legacy
      // XML reaches the new structure as double.MinValue rather than zero; code that reads the
      // result has to treat that value as "not measured".
      SF6OverallTest sf6OverallTest = new SF6OverallTest()
      {
        InsulatorCount = m_dInsNum,
        Connection = m_sConnection,
        BusLength = m_dBusFt,
        TestkV = m_dTestkV,
        mA = m_dmA,
        Watts = m_dWatts,
        Pfm = m_dPfm,
        Pfc = m_dPfc,
        CorrectionFactor = m_dCorrectionFactor,
        MeasuredCapacitance = m_dMeasuredCapacitance,
        ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
        TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
        Note = m_sNote,
        IwcData = IwcData.ConvertObject()
      };

      return sf6OverallTest;
    }

    /// <summary>
    /// Converts the old.11 data to the new format using the exe folder as the context.
    /// </summary>
    /// <param name="sExeFolder">The sEXE folder.</param>
    /// <returns>
    /// A handle to an sf6 OverallTest data structure.
    /// </returns>
    public override SF6OverallTest ConvertObject(string sExeFolder)
    {
      // This overload ignores the folder and every legacy field, so it always returns an empty
      // SF6OverallTest.
      return new SF6OverallTest();
    }

    /// <summary>
    /// Gets or sets the Connection of the Power Factor Test.
    /// </summary>
    [XmlAttribute("connection")]
    public string Connection
    {
      get { return m_sConnection; }
      set { m_sConnection = value; }
    }
    /// <summary>
    /// Gets or sets the Phase of the Power Factor Test.
    /// </summary>
    [XmlAttribute("phase")]
    public string Phase
    {
      get { return m_sPhase; }
      set { m_sPhase = value; }
    }
    /// <summary>
    /// Gets or sets the BusElevation of the Power Factor Test.
    /// </summary>
    [XmlAttribute("bus_ft")]
    public string BusFt
    {
      // The getter writes a missing value back out as the text of double.MinValue rather than an
      // empty attribute, so saving again does not keep an attribute absent.
      get { return Convert.ToString(m_dBusFt); }
      // Parsing, including what happens with empty or badly formed text, is left to
      // obsaro_data.ConvertToDouble; the same holds for every numeric attribute in this class.
      set { m_dBusFt = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the InsulatorCount of the Power Factor Test.
    /// </summary>
    [XmlAttribute("ins_num")]
    public string InsNum
    {
      // The insulator count is held as a double and handed to InsulatorCount as it is, with no
      // rounding.
      get { return Convert.ToString(m_dInsNum); }
      set { m_dInsNum = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the TestkV of the Power Factor Test.
    /// </summary>
    [XmlAttribute("test_kV")]
    public string TestkV
    {
      get { return Convert.ToString(m_dTestkV); }
      set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the mA of the Power Factor Test.
    /// </summary>
    [XmlAttribute("mA")]
    public string mA
    {
      get { return Convert.ToString(m_dmA); }
      set { m_dmA = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the Watts of the Power Factor Test.
    /// </summary>
    [XmlAttribute("watts")]
    public string Watts
    {
      get { return Convert.ToString(m_dWatts); }
      set { m_dWatts = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the Pfm of the Power Factor Test.
    /// </summary>
    [XmlAttribute("pfm")]
    public string Pfm
    {
      get { return Convert.ToString(m_dPfm); }
      set { m_dPfm = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the Pfc of the Power Factor Test.
    /// </summary>
    [XmlAttribute("pfc")]
    public string Pfc
    {
      get { return Convert.ToString(m_dPfc); }
      set { m_dPfc = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the CorrectionFactor of the Power Factor Test.
    /// </summary>
    [XmlAttribute("corr_fctr")]
    public string CorrectionFactor
    {
      get { return Convert.ToString(m_dCorrectionFactor); }
      set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the MeasuredCapacitance of the Power Factor Test.
    /// </summary>
    [XmlAttribute("meas_cap")]
    public string MeasuredCapacitance
    {
      get { return Convert.ToString(m_dMeasuredCapacitance); }
      set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the IRAuto of the Power Factor Test.
    /// </summary>
    [XmlAttribute("IR_auto")]
    public string IRAuto
    {
      // The raw legacy rating text is stored here and is only turned into a rating during
      // ConvertObject.
      get { return m_sIRAuto; }
      set { m_sIRAuto = value; }
    }
    /// <summary>
    /// Gets or sets the IRMan of the Power Factor Test.
    /// </summary>
    [XmlAttribute("IR_man")]
    public string IRMan
    {
      get { return m_sIRMan; }
      set { m_sIRMan = value; }
    }
    /// <summary>
    /// Gets or sets the MsgKeys of the Power Factor Test.
    /// </summary>
    [XmlAttribute("msg_keys")]
    public string MsgKeys
    {
      // The key string is kept exactly as read and is never decoded in this class.
      get { return m_sMsgKeys; }
      set { m_sMsgKeys = value; }
    }
    /// <summary>
    /// Gets or sets the Note of the Power Factor Test.
    /// </summary>
    [XmlAttribute("note")]
    public string Note
    {
      get { return m_sNote; }
      set { m_sNote = value; }
    }
    /// <summary>
    /// Gets or sets the OldIwcData instance of the Power Factor Test.
    /// </summary>
    [XmlElement("iwc_data")]
    public OldIwcData IwcData
    {
      // XmlSerializer replaces the default instance when the file has an iwc_data element, and
      // keeps the default empty one when it does not.
      get { return m_oIwcData; }
      set { m_oIwcData = value; }
    }

    /// <summary>
    /// The m_d test k
    /// </summary>
    private double m_dTestkV = double.MinValue;
    /// <summary>
    /// The m_dm a
    /// </summary>
    private double m_dmA = double.MinValue;
    /// <summary>
    /// The m_dw atts
    /// </summary>
    private double m_dWatts = double.MinValue;
    /// <summary>
    /// The m_dpfm
    /// </summary>
    private double m_dPfm = double.MinValue;
    /// <summary>
    /// The m_dpfc
    /// </summary>
    private double m_dPfc = double.MinValue;
    /// <summary>
    /// The m_dcorrection factor
    /// </summary>
    private double m_dCorrectionFactor = double.MinValue;
    /// <summary>
    /// The m_d measured capacitance
    /// </summary>
    private double m_dMeasuredCapacitance = double.MinValue;
    /// <summary>
    /// The m_d bus ft
    /// </summary>
    private double m_dBusFt = double.MinValue;
    /// <summary>
    /// The m_d ins num
    /// </summary>
    private double m_dInsNum = double.MinValue;
    /// <summary>
    /// The m_s connection
    /// </summary>
    private string m_sConnection = string.Empty;
    /// <summary>
    /// The m_s ir auto
    /// </summary>
    private string m_sIRAuto = string.Empty;
    /// <summary>
    /// The m_s ir man
    /// </summary>
    private string m_sIRMan = string.Empty;
    /// <summary>
    /// The m_s messages keys as a bitmask
    /// </summary>
    private string m_sMsgKeys = string.Empty;
    /// <summary>
    /// The m_s note
    /// </summary>
    private string m_sNote = string.Empty;
    /// <summary>
    /// The m_s phase
    /// </summary>
    private string m_sPhase = string.Empty;

    /// <summary>
    /// The m_o iwc data
    /// </summary>
    private OldIwcData m_oIwcData = new OldIwcData();
  }
}
