/*
 * Holds a legacy insulating-fluid test read from XML attributes and one iwc_data child element,
 * and converts it into an InsulatingFluidTest. Seven numeric readings pass through string
 * properties into double fields that start at Double.MinValue. ConvertObject copies the sample
 * location, the readings and the note, converts the IR_auto and IR_man texts into ratings, and
 * lets OldIwcData convert the nested element.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  /*Value codes
  * -1.79769e+308 = NaN
  * -1.79769e+307 =Inf
  * -1.79769e+306 = -Inf
  * -1.79769e+305 = 0x1 1111 1111 1111 (13-bit) = Inf or NaN
 */

  public class OldInsulatingFluidTest:Convertible<InsulatingFluidTest>
  {
    /// <summary>
    /// Nothing is guarded or rounded here, unlike test kV in OldExcitingTest. Every Double.MinValue
    /// default passes straight into the new test.
    /// </summary>
    public override InsulatingFluidTest ConvertObject()
    {
      return new InsulatingFluidTest
      {
        SampleLocation = m_sSampleLocation,
        LiquidTemp = m_dLiquidTemp,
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
    }
    public override InsulatingFluidTest ConvertObject(string sExeFolder)
    {
      return new InsulatingFluidTest();
    }

    #region Properties

    /// <summary>
    /// The sample location stays a plain string, while the oil-quality record turns its description
    /// into an enum.
    /// </summary>
    [XmlAttribute("sample_loc")]
    public string SampleLocation
    {
      get { return m_sSampleLocation; }
      set { m_sSampleLocation = value; }
    }

    [XmlAttribute("liquid_temp")]
    public string LiquidTemp
    {
      get { return Convert.ToString(m_dLiquidTemp); }
      // The text is parsed once here. Reading the property back gives Convert.ToString of the
      // stored double, not the original attribute text.
      set { m_dLiquidTemp = obsaro_data.ConvertToDouble(value); }
    }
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

    [XmlAttribute("pfm")]
    public string Pfm
    {
      get { return Convert.ToString(m_dPfm); }
      set { m_dPfm = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("pfc")]
    public string Pfc
    {
      get { return Convert.ToString(m_dPfc); }
      set { m_dPfc = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("corr_fctr")]
    public string CorrectionFactor
    {
      get { return Convert.ToString(m_dCorrectionFactor); }
      set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
    }

    /// <summary>
    /// The rating stays raw legacy text until ConvertObject passes it to
    /// ConversionUtil.ConvertLegacyRating.
    /// </summary>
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

    /// <summary>
    /// String fields default to empty and numeric fields to Double.MinValue, the marker for an
    /// attribute that was never read.
    /// </summary>
    private string m_sSampleLocation = string.Empty;
    private double m_dLiquidTemp = Double.MinValue;
    private double m_dTestkV = Double.MinValue;
    private double m_dmA = Double.MinValue;
    private double m_dWatts = Double.MinValue;
    private double m_dPfm = Double.MinValue;
    private double m_dPfc = Double.MinValue;
    private double m_dCorrectionFactor = Double.MinValue;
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
