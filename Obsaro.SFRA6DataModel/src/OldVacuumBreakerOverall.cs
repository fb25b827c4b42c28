namespace Obsaro.SFRA6DataModel
{
  using System;
  using System.Xml.Serialization;
 /// <summary>
  /// OldVacuumBreakerOverall describes a VacuumBreaker overall test
  /// </summary>
  public class OldVacuumBreakerOverall : Convertible<VacuumBreakerOverallTest>
  {
  /// <summary>
  /// Converts the object from a legacy structure to a new structure using the assembly folder as a context.
  /// </summary>
  /// <returns>A new instance of a VacuumBreaker OverallTest class.</returns>
  public override VacuumBreakerOverallTest ConvertObject()
  {
      // Fields missing from the legacy XML reach the new test as double.MinValue.
      VacuumBreakerOverallTest vbot = new VacuumBreakerOverallTest()
      {
          TestkV = m_dTestkV,
          mA = m_dmA,
          Watts = m_dWatts,
          Pfm = m_dPfm,
          Pfc = m_dPfc,
          CorrectionFactor = m_dCorrectionFactor,
          ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
          TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
          Note = m_sNote,
          IwcData = IwcData.ConvertObject()
      };

      return vbot;
  }

  /// <summary>
  /// Converts the object from a legacy structure to a new structure using a specified folder as context.
  /// </summary>
  /// <param name="sExeFolder">The name of the legacy file to use as context for the current legacy structure.</param>
  /// <returns>A new instance of a VacuumBreaker OverallTest.</returns>
  public override VacuumBreakerOverallTest ConvertObject(string sExeFolder)
  {
      // The folder argument is ignored and the result is an empty test with no legacy values.
      return new VacuumBreakerOverallTest();
  }
    
    
    /// <summary>
    /// Gets or sets the no.
    /// </summary>
    /// <value>
    /// The no.
    /// </value>
    [XmlAttribute("no")]
    public string No
    {
      get { return m_sNo; }
      set { m_sNo = value; }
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
      // A missing attribute keeps double.MinValue and writes it back as text when saved.
      get { return Convert.ToString(m_dTestkV); }
      set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the m a.
    /// </summary>
    /// <value>
    /// The m a.
    /// </value>
    [XmlAttribute("mA")]
    public string mA
    {
      get { return Convert.ToString(m_dmA); }
      set { m_dmA = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the watts.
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
    /// Gets or sets the pfm.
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
    /// Gets or sets the pfc.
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
    /// Gets or sets the IR auto.
    /// </summary>
    /// <value>
    /// The IR auto.
    /// </value>
    [XmlAttribute("IR_auto")]
    public string IRAuto
    {
      // The rating text is stored raw; ConvertLegacyRating maps it only during conversion.
      get { return m_sIRAuto; }
      set { m_sIRAuto = value; }
    }
    /// <summary>
    /// Gets or sets the IR man.
    /// </summary>
    /// <value>
    /// The IR man.
    /// </value>
    [XmlAttribute("IR_man")]
    public string IRMan
    {
      get { return m_sIRMan; }
      set { m_sIRMan = value; }
    }
    /// <summary>
    /// Gets or sets the msg keys.
    /// </summary>
    /// <value>
    /// The msg keys.
    /// </value>
    [XmlAttribute("msg_keys")]
    public string MsgKeys
    {
      get { return m_sMsgKeys; }
      set { m_sMsgKeys = value; }
    }
    /// <summary>
    /// Gets or sets the note.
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
    /// The iwc data.
    /// </value>
    [XmlElement("iwc_data")]
    public OldIwcData IwcData
    {
      get { return m_oIwcData; }
      set { m_oIwcData = value; }
    }
    /// <summary>
    /// Gets or sets the test mode.
    /// </summary>
    /// <value>
    /// The test mode.
    /// </value>
    [XmlAttribute("test_mode")]
    public string TestMode
    {
      // The test mode is kept as text from the file and does not change how the conversion runs.
      get { return m_sTestMode; }
      set { m_sTestMode = value; }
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
    /// The m_s no
    /// </summary>
    private string m_sNo = string.Empty;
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
    /// The m_s test mode
    /// </summary>
    private string m_sTestMode = string.Empty;
    /// <summary>
    /// The m_o iwc data
    /// </summary>
    private OldIwcData m_oIwcData = new OldIwcData();
  }
}
