/*
 * Reads one legacy insulating-fluid oil-quality record from XML attributes and converts it into an
 * InsulatingFluidOilQuality. The description text becomes an EFluidLocations value through
 * obsaro_data.ConvertToEFluidLocations, and the color passes through as text. The eight numeric
 * attributes go through string properties that parse into Double fields. Those fields start at
 * Double.MinValue, and ConvertObject copies them unchanged, so a missing attribute reaches the new
 * object as Double.MinValue.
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

  public class OldInsulatingFluidOilQuality : Convertible<InsulatingFluidOilQuality>
  {
    /// <summary>
    /// Each target property takes exactly one field. This record carries no rating, note or
    /// iwc_data, unlike the test records.
    /// </summary>
    public override InsulatingFluidOilQuality ConvertObject()
    {
      return new InsulatingFluidOilQuality
      {
        Description = obsaro_data.ConvertToEFluidLocations(m_sDescription),
        Color = m_sColor,
        SpecificGravity = m_dSpecificGravity,
        ASTMd1816 = m_dASTMd1816,
        ASTMd877 = m_dASTMd877,
        PercentPf25c = m_dPercentPf25c,
        PercentPf100c = m_dPercentPf100c,
        WaterContent = m_dWaterContent,
        NeutralNum = m_dNeutralNum,
        IFT = m_dIFT
      };
    }

    public override InsulatingFluidOilQuality ConvertObject(string sExeFolder)
    {
      return new InsulatingFluidOilQuality();
    }


    #region Properties

    [XmlAttribute("description")]
    public string Description
    {
      get { return m_sDescription; }
      set { m_sDescription = value; }
    }

    [XmlAttribute("color")]
    public string Color
    {
      get { return m_sColor; }
      set { m_sColor = value; }
    }

    /// <summary>
    /// m_dSpecificGravity holds a double parsed from the attribute, like the other numeric fields
    /// here.
    /// </summary>
    [XmlAttribute("sp_gravity")]
    public string SpecificGravity
    {
      // Convert.ToString uses the current culture, so a gravity of 0.88 may come back as "0,88"
      // under a comma-decimal culture.
      get { return Convert.ToString(m_dSpecificGravity); }
      set { m_dSpecificGravity = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("astm_d1816")]
    public string ASTMd1816
    {
      get { return Convert.ToString(m_dASTMd1816); }
      set { m_dASTMd1816 = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("astm_d877")]
    public string ASTMd877
    {
      get { return Convert.ToString(m_dASTMd877); }
      set { m_dASTMd877 = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("percent_pf_25c")]
    public string PercentPf25c
    {
      get { return Convert.ToString(m_dPercentPf25c); }
      set { m_dPercentPf25c = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("percent_pf_100c")]
    public string PercentPf100c
    {
      get { return Convert.ToString(m_dPercentPf100c); }
      set { m_dPercentPf100c = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("water_content")]
    public string WaterContent
    {
      get { return Convert.ToString(m_dWaterContent); }
      set { m_dWaterContent = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("neutral_num")]
    public string NeutralNum
    {
      get { return Convert.ToString(m_dNeutralNum); }
      set { m_dNeutralNum = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("ift")]
    public string IFT
    {
      get { return Convert.ToString(m_dIFT); }
      set { m_dIFT = obsaro_data.ConvertToDouble(value); }
    }

    #endregion Properties

    #region Variables

    /// <summary>
    /// Strings start empty rather than null, so the conversion always passes a non-null description
    /// and color unless a setter assigned null.
    /// </summary>
    private string m_sDescription = string.Empty;
    private string m_sColor = string.Empty;
    /// <summary>
    /// Double.MinValue stands for "attribute not read" and is carried into the new object as it is.
    /// </summary>
    private Double m_dSpecificGravity = Double.MinValue;
    private Double m_dASTMd1816 = Double.MinValue;
    private Double m_dASTMd877 = Double.MinValue;
    private Double m_dPercentPf25c = Double.MinValue;
    private Double m_dPercentPf100c = Double.MinValue;
    private Double m_dWaterContent = Double.MinValue;
    private Double m_dNeutralNum = Double.MinValue;
    private Double m_dIFT = Double.MinValue;

    #endregion Variables
  }
}
