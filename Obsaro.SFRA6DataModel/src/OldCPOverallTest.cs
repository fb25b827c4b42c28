namespace Obsaro.SFRA6DataModel
{
  using System;
  using System.Xml.Serialization;

  /// <summary>
  /// Defines a legacy test class for the capacitance and power factor tests for instrument transformers.
  /// </summary>
  public class OldCPOverallTest : Convertible<CATOverallTest>
  {
    /// <summary>
    /// Converts the old.x data to the new format.
    /// </summary>
    /// <returns>A new CATOverallTest.</returns>
    public override CATOverallTest ConvertObject()
    {
        // RequestedTestkV is the measured kV rounded to one decimal place, for example 10.04
        // becomes 10.0 and 10.05 becomes 10.0 under Math.Round's default banker's rounding.
        CATOverallTest cb = new CATOverallTest(
                        ) {
            TestkV = m_dTestkV,
            RequestedTestkV = Math.Round(m_dTestkV, 1),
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

        // Group and circuit are set from the raw connection text only after the object is built,
        // so this call sees the values already assigned.
        obsaro_data.ConfigureCATOverallGroupAndCircuit(cb, Connection);

        return cb;
    }

    /// <summary>
    /// Converts the old.x data to the new format using the exe folder as context.
    /// </summary>
    /// <param name="sExeFolder">The exe folder.</param>
    /// <returns>A handle to a CAT OverallTest data structure.</returns>
    public override CATOverallTest ConvertObject(string sExeFolder)
    {
      // The folder is ignored and an empty CATOverallTest is returned, with no group or circuit
      // set.
      return new CATOverallTest();
    }

    /// <summary>
    /// Gets or sets the connection attribute.
    /// </summary>
    /// <value>
    /// The connection attribute.
    /// </value>
    [XmlAttribute("connection")]
    public string Connection
    {
      get { return m_sConnection; }
      set { m_sConnection = value; }
    }
    /// <summary>
    /// Gets or sets the phase.
    /// </summary>
    /// <value>
    /// The phase.
    /// </value>
    [XmlAttribute("phase")]
    public string Phase
    {
      get { return m_sPhase; }
      set { m_sPhase = value; }
    }
    /// <summary>
    /// Gets or sets the testk v.
    /// </summary>
    /// <value>
    /// The testk v.
    /// </value>
    [XmlAttribute("test_kV")]
    public string TestkV
    {
      // A missing attribute keeps double.MinValue and writes it back as text.
      get { return Convert.ToString(m_dTestkV); }
      set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the milliamps.
    /// </summary>
    /// <value>
    /// The milliamps.
    /// </value>
    [XmlAttribute("mA")]
    public string mA
    {
      get { return Convert.ToString(m_dmA); }
      set { m_dmA = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the power in watts.
    /// </summary>
    /// <value>
    /// The watts.
    /// </value>
    [XmlAttribute("watts")]
    public string Watts
    {
      get { return Convert.ToString(m_dWatts); }
      set { m_dWatts = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the measured PF.
    /// </summary>
    /// <value>
    /// The pfm.
    /// </value>
    [XmlAttribute("pfm")]
    public string Pfm
    {
      get { return Convert.ToString(m_dPfm); }
      set { m_dPfm = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the calculated PF.
    /// </summary>
    /// <value>
    /// The pfc.
    /// </value>
    [XmlAttribute("pfc")]
    public string Pfc
    {
      get { return Convert.ToString(m_dPfc); }
      set { m_dPfc = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the correction factor.
    /// </summary>
    /// <value>
    /// The correction factor.
    /// </value>
    [XmlAttribute("corr_fctr")]
    public string CorrectionFactor
    {
      get { return Convert.ToString(m_dCorrectionFactor); }
      set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the measured capacitance espressed in picofarads.
    /// </summary>
    /// <value>
    /// The measured capacitance.
    /// </value>
    [XmlAttribute("meas_cap")]
    public string MeasuredCapacitance
    {
      // The value is passed on unchanged, with no unit conversion.
      get { return Convert.ToString(m_dMeasuredCapacitance); }
      set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the computer generated IR auto rating.
    /// </summary>
    /// <value>
    /// The ir auto.
    /// </value>
    [XmlAttribute("IR_auto")]
    public string IRAuto
    {
      // The rating text stays raw until ConvertLegacyRating maps it during ConvertObject.
      get { return m_sIRAuto; }
      set { m_sIRAuto = value; }
    }
    /// <summary>
    /// Gets or sets the IR man, a precalculated rating
    /// </summary>
    /// <value>
    /// The ir man.
    /// </value>
    [XmlAttribute("IR_man")]
    public string IRMan
    {
      get { return m_sIRMan; }
      set { m_sIRMan = value; }
    }
    /// <summary>
    /// Gets or sets the messages keys as a bitmask.
    /// </summary>
    /// <value>
    /// The messages keys as a bitmask.
    /// </value>
    [XmlAttribute("msg_keys")]
    public string MsgKeys
    {
      get { return m_sMsgKeys; }
      set { m_sMsgKeys = value; }
    }
    /// <summary>
    /// Gets or sets the userdata field for test.
    /// </summary>
    /// <value>
    /// The note.
    /// </value>
    [XmlAttribute("note")]
    public string Note
    {
      get { return m_sNote; }
      set { m_sNote = value; }
    }
    /// <summary>
    /// Gets or sets the iwc data.
    /// </summary>
    /// <value>
    /// The iwc data instance.
    /// </value>
    [XmlElement("iwc_data")]
    public OldIwcData IwcData
    {
      // This defaults to an empty instance so that ConvertObject can dereference it when the XML
      // has no iwc_data element.
      get { return m_oIwcData; }
      set { m_oIwcData = value; }
    }

    /// <summary>
    /// The m_s connection
    /// </summary>
    private string m_sConnection = string.Empty;
    /// <summary>
    /// The m_s phase
    /// </summary>
    private string m_sPhase = string.Empty;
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
    /// The m_o iwc data
    /// </summary>
    private OldIwcData m_oIwcData = new OldIwcData();
  }
}
