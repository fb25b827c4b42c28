/*
 * Holds a legacy hot-collar test read from XML attributes and one iwc_data child element, and
 * converts it into a HotCollarTest. Numeric attributes parse into double fields that begin at
 * Double.MinValue, and string fields begin empty. ConvertObject copies the fields across and
 * uppercases the designation. It also turns the test-mode text into an ECircuitDescription through
 * ConvertTestMode, converts the legacy rating strings, and hands the nested OldIwcData to its own
 * ConvertObject.
 */
using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
  /*Value codes
  * -1.79769e+308 = NaN
  * -1.79769e+307 =Inf
  * -1.79769e+306 = -Inf
  * -1.79769e+305 = 0x1 1111 1111 1111 (13-bit) = Inf or NaN
 */

  public class OldHotCollarTest:Convertible<HotCollarTest>
  {
    /// <summary>
    /// No numeric value is checked, so unread attributes arrive as Double.MinValue. Designation and
    /// TestMode must be non-null here because both are uppercased.
    /// </summary>
    public override HotCollarTest ConvertObject()
    {
      return new HotCollarTest
      {
        SerialNumber = m_sSerialNumber,
        Designation = m_sDesignation.ToUpper(),
        CircuitDescription = ConvertTestMode(m_sTestMode),
        SkirtNumber = m_sSkirtNumber,
        TestkV = m_dTestkV,
        mA = m_dmA,
        Watts = m_dWatts,
        ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
        TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
        Note = m_sNote,
        IwcData = IwcData.ConvertObject()
      };
    }
    public override HotCollarTest ConvertObject(string sExeFolder)
    {
      return new HotCollarTest();
    }

    /// <summary>
    /// The input is uppercased first, so matching ignores case: "Guard" gives GSTG. An empty
    /// string, or any text other than the three listed, stays CircuitTestMode_Unsupported.
    /// </summary>
    private ECircuitDescription ConvertTestMode(string sTestMode)
    {
      ECircuitDescription eResult = ECircuitDescription.CircuitTestMode_Unsupported;

      switch(sTestMode.ToUpper())
      {
        case "GROUND":
          eResult = ECircuitDescription.CircuitTestMode_GST;
          break;
        case "GUARD":
          eResult = ECircuitDescription.CircuitTestMode_GSTG;
          break;
        case "UST":
          eResult = ECircuitDescription.CircuitTestMode_GSTGr;
          break;
      }

      return eResult;
    }

    #region Properties

    [XmlAttribute("bh_designation")]
    public string Designation
    {
      get { return m_sDesignation; }
      // The designation is stored exactly as read and is uppercased only during conversion.
      set { m_sDesignation = value; }
    }
    [XmlAttribute("bh_serial_num")]
    public string SerialNumber
    {
      get { return m_sSerialNumber; }
      set { m_sSerialNumber = value; }
    }

    [XmlAttribute("test_mode")]
    public string TestMode
    {
      get { return m_sTestMode; }
      set { m_sTestMode = value; }
    }

    [XmlAttribute("skirt_num")]
    public string SkirtNumber
    {
      get { return m_sSkirtNumber; }
      set { m_sSkirtNumber = value; }
    }

    /// <summary>
    /// Numeric attributes are parsed by obsaro_data.ConvertToDouble and held as doubles. Their
    /// defaults are Double.MinValue until the attribute is read.
    /// </summary>
    [XmlAttribute("test_kV")]
    public string TestkV
    {
      get { return Convert.ToString(m_dTestkV); }
      set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("mA")]
    public string mA
    {
      get { return Convert.ToString(m_dmA); }
      set { m_dmA = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("watts")]
    public string Watts
    {
      get { return Convert.ToString(m_dWatts); }
      set { m_dWatts = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("IR_auto")]
    public string IRAuto
    {
      get { return m_sIRAuto; }
      set { m_sIRAuto = value; }
    }

    [XmlAttribute("IR_man")]
    public string IRMan
    {
      get { return m_sIRMan; }
      set { m_sIRMan = value; }
    }

    [XmlAttribute("msg_keys")]
    public string MsgKeys
    {
      get { return m_sMsgKeys; }
      set { m_sMsgKeys = value; }
    }

    [XmlAttribute("note")]
    public string Note
    {
      get { return m_sNote; }
      set { m_sNote = value; }
    }

    [XmlElement("iwc_data")]
    public OldIwcData IwcData
    {
      get { return m_oIwcData; }
      set { m_oIwcData = value; }
    }

    #endregion Properties

    #region Variables

    private string m_sSerialNumber = string.Empty;
    private string m_sDesignation = string.Empty;
    private string m_sTestMode = string.Empty;
    private string m_sSkirtNumber = string.Empty;
    private double m_dTestkV = Double.MinValue;
    private double m_dmA = Double.MinValue;
    private double m_dWatts = Double.MinValue;
    private string m_sIRAuto = string.Empty;
    private string m_sIRMan = string.Empty;
    private string m_sMsgKeys = string.Empty;
    private string m_sNote = string.Empty;
    /// <summary>
    /// Created up front so ConvertObject can call IwcData.ConvertObject without a null check.
    /// </summary>
    private OldIwcData m_oIwcData = new OldIwcData();

    #endregion Variables
  }
}
