/*
 * Reads a legacy exciting-current test from XML attributes and repeated iwc_data elements, then
 * builds an ExcitingTest from it in ConvertObject. Numeric attributes pass through string
 * properties that parse into double fields. Those fields start at Double.MinValue, so
 * ConvertObject can tell which readings were present. The DETC and LTC text goes to the V5
 * position fields, and the numeric positions get the no-position constants. Each OldIwcData child
 * converts itself, and the resulting list is reinitialized unless it holds exactly three entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  /*Value codes
  * -1.79769e+308 = NaN
  * -1.79769e+307 =Inf
  * -1.79769e+306 = -Inf
  * -1.79769e+305 = 0x1 1111 1111 1111 (13-bit) = Inf or NaN
 */

  public class OldExcitingTest:Convertible<ExcitingTest>
  {
    /// <summary>
    /// Call this after XML deserialization has filled the fields. It copies them onto a fresh
    /// ExcitingTest and guards only the test kV and the three mA readings against the
    /// Double.MinValue "not read" marker.
    /// </summary>
    public override ExcitingTest ConvertObject()
    {
      ExcitingTest oTest = new ExcitingTest();

      // The legacy tap positions stay as text in the V5 fields, while the numeric positions get
      // the DataModel no-position constants.
      oTest.V5DETCPosition = m_sDETC;
      oTest.V5LTCPosition = m_sLTC;
      oTest.DETCPosition = DataModel.NO_DETC_POSITION;
      oTest.LTCPosition = DataModel.NO_LTC_POSITION;

      // Only a test kV that was actually read is rounded to one decimal, e.g. 10.26 becomes 10.3;
      // otherwise RequestedTestkV keeps the ExcitingTest default.
      if(m_dTestkV != Double.MinValue)
      {
        oTest.ExcitingFields.RequestedTestkV = Math.Round(m_dTestkV, 1);
      }
      // Each ActualkV takes the unrounded test kV, and only when its matching mA reading was
      // present. With test kV 10.26 and mA2 never read, ActualkV1 and ActualkV3 become 10.26 while
      // ActualkV2 keeps its default.
      if(m_dmA1 != Double.MinValue)
      {
        oTest.ExcitingFields.ActualkV1 = m_dTestkV;
      }
      if(m_dmA2 != Double.MinValue)
      {
        oTest.ExcitingFields.ActualkV2 = m_dTestkV;
      }
      if(m_dmA3 != Double.MinValue)
      {
        oTest.ExcitingFields.ActualkV3 = m_dTestkV;
      }
      // The mA and watts values are copied without a guard, so a missing reading reaches
      // ExcitingTest as Double.MinValue.
      oTest.ExcitingFields.mA1 = m_dmA1;
      oTest.ExcitingFields.mA2 = m_dmA2;
      oTest.ExcitingFields.mA3 = m_dmA3;
      oTest.ExcitingFields.Watts1 = m_dWatts1;
      oTest.ExcitingFields.Watts2 = m_dWatts2;
      oTest.ExcitingFields.Watts3 = m_dWatts3;
      oTest.ExcitingFields.LorC1 = m_sLorC1;
      oTest.ExcitingFields.LorC2 = m_sLorC2;
      oTest.ExcitingFields.LorC3 = m_sLorC3;
      // The raw IR_auto and IR_man strings become the expert-system and tester ratings through
      // ConversionUtil.ConvertLegacyRating.
      oTest.ExcitingFields.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
      oTest.ExcitingFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
      oTest.ExcitingFields.Note = m_sNote;
      oTest.IwcData = ConvertList<OldIwcData, IwcData>(m_cIwcData);
      // Any count other than three triggers InitializeIwcDataList on the converted test, including
      // an empty list when no iwc_data element was read.
      if(oTest.IwcData.Count != 3)
      {
        oTest.InitializeIwcDataList();
      }
      return oTest;
    }
    public override ExcitingTest ConvertObject(string sExeFolder)
    {
      return new ExcitingTest();
    }

    #region Properties

    [XmlAttribute("detc")]
    public string DETC
    {
      get { return m_sDETC; }
      set { m_sDETC = value; }
    }

    [XmlAttribute("ltc")]
    public string LTC
    {
      get { return m_sLTC; }
      set { m_sLTC = value; }
    }

    /// <summary>
    /// XmlElement on a List makes each repeated iwc_data element one list item, with no wrapping
    /// element.
    /// </summary>
    [XmlElement("iwc_data")]
    public List<OldIwcData> IwcData
    {
      get { return m_cIwcData; }
      set { m_cIwcData = value; }
    }

    [XmlAttribute("test_kV")]
    public string TestkV
    {
      // For an attribute that was never read, the getter returns the text of Double.MinValue.
      // Convert.ToString formats with the current culture.
      get { return Convert.ToString(m_dTestkV); }
      set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("mA_1")]
    public string mA1
    {
      get { return Convert.ToString(m_dmA1); }
      set { m_dmA1 = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("mA_2")]
    public string mA2
    {
      get { return Convert.ToString(m_dmA2); }
      set { m_dmA2 = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("mA_3")]
    public string mA3
    {
      get { return Convert.ToString(m_dmA3); }
      set { m_dmA3 = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("watts_1")]
    public string Watts1
    {
      get { return Convert.ToString(m_dWatts1); }
      set { m_dWatts1 = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("watts_2")]
    public string Watts2
    {
      get { return Convert.ToString(m_dWatts2); }
      set { m_dWatts2 = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("watts_3")]
    public string Watts3
    {
      get { return Convert.ToString(m_dWatts3); }
      set { m_dWatts3 = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("l_or_c_1")]
    public string LorC1
    {
      get { return m_sLorC1; }
      set { m_sLorC1 = value; }
    }

    [XmlAttribute("l_or_c_2")]
    public string LorC2
    {
      get { return m_sLorC2; }
      set { m_sLorC2 = value; }
    }

    [XmlAttribute("l_or_c_3")]
    public string LorC3
    {
      get { return m_sLorC3; }
      set { m_sLorC3 = value; }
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

    #endregion Properties

    #region Variables

    private string m_sDETC = string.Empty;
    private string m_sLTC = string.Empty;
    /// <summary>
    /// Starts as an empty list, so ConvertList gets a list unless the setter has replaced it.
    /// </summary>
    private List<OldIwcData> m_cIwcData = new List<OldIwcData>();
    /// <summary>
    /// Double.MinValue is the "not read" marker. ConvertObject compares against it for test kV and
    /// mA1 to mA3.
    /// </summary>
    private double m_dTestkV = Double.MinValue;
    private double m_dmA1 = Double.MinValue;
    private double m_dmA2 = Double.MinValue;
    private double m_dmA3 = Double.MinValue;
    private double m_dWatts1 = Double.MinValue;
    private double m_dWatts2 = Double.MinValue;
    private double m_dWatts3 = Double.MinValue;
    private string m_sLorC1 = string.Empty;
    private string m_sLorC2 = string.Empty;
    private string m_sLorC3 = string.Empty;
    private string m_sIRAuto = string.Empty;
    private string m_sIRMan = string.Empty;
    private string m_sMsgKeys = string.Empty;
    private string m_sNote = string.Empty;

    #endregion Variables
  }
}
