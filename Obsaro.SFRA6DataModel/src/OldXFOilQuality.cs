namespace Obsaro.SFRA6DataModel
{
  using System;
  using System.Xml.Serialization;

  /// <summary>
  /// OldXFOilQuality describes the legacy input and result fields of what generates the report strings found in a report. Values set upon each refresh of the report
  /// </summary>
  public class OldXFOilQuality
  {
    /// <summary>
    /// Gets or sets the astm1816.
    /// </summary>
    /// <value>
    /// The astm1816.
    /// </value>
    [XmlAttribute("astm_d1816")]
    public string Astm1816
    {
      // None of these oil values are converted here; they are only read from and written back to
      // XML.
      get { return Convert.ToString(m_dAstm1816); }
      set { m_dAstm1816 = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the astm877.
    /// </summary>
    /// <value>
    /// The astm877.
    /// </value>
    [XmlAttribute("astm_d877")]
    public string Astm877
    {
      get { return Convert.ToString(m_dAstm877); }
      set { m_dAstm877 = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the water content.
    /// </summary>
    /// <value>
    /// The water content.
    /// </value>
    [XmlAttribute("water_content")]
    public string WaterContent
    {
      get { return Convert.ToString(m_dWaterContent); }
      set { m_dWaterContent = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the neutral num.
    /// </summary>
    /// <value>
    /// The neutral num.
    /// </value>
    [XmlAttribute("neutral_num")]
    public string NeutralNum
    {
      get { return Convert.ToString(m_dNeutralNum); }
      set { m_dNeutralNum = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    [XmlAttribute("description")]
    public string Description
    {
      // Description and Color are free text and are never parsed.
      get { return m_sDescription; }
      set { m_sDescription = value; }
    }
    /// <summary>
    /// Gets or sets the color.
    /// </summary>
    /// <value>
    /// The color.
    /// </value>
    [XmlAttribute("color")]
    public string Color
    {
      get { return m_sColor; }
      set { m_sColor = value; }
    }
    /// <summary>
    /// Gets or sets the sp gravity.
    /// </summary>
    /// <value>
    /// The sp gravity.
    /// </value>
    [XmlAttribute("sp_gravity")]
    public string SPGravity
    {
      get { return Convert.ToString(m_dSPGravity); }
      set { m_dSPGravity = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the pf25c.
    /// </summary>
    /// <value>
    /// The pf25c.
    /// </value>
    [XmlAttribute("percent_pf_25c")]
    public string PF25c
    {
      // This maps the percent_pf_25c attribute; the property name PF25c leaves out the word
      // "percent".
      get { return Convert.ToString(m_dPercentPF25c); }
      set { m_dPercentPF25c = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the pf100c.
    /// </summary>
    /// <value>
    /// The pf100c.
    /// </value>
    [XmlAttribute("percent_pf_100c")]
    public string PF100c
    {
      get { return Convert.ToString(m_dPercentPF100c); }
      set { m_dPercentPF100c = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the ift.
    /// </summary>
    /// <value>
    /// The ift.
    /// </value>
    [XmlAttribute("ift")]
    public string Ift
    {
      // Ift is parsed as a number like the other numeric attributes here.
      get { return Convert.ToString(m_dIft); }
      set { m_dIft = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// The m_d astm1816
    /// </summary>
    private double m_dAstm1816 = double.MinValue;
    /// <summary>
    /// The m_d astm877
    /// </summary>
    private double m_dAstm877 = double.MinValue;
    /// <summary>
    /// The m_d water content
    /// </summary>
    private double m_dWaterContent = double.MinValue;
    /// <summary>
    /// The m_d neutral num
    /// </summary>
    private double m_dNeutralNum = double.MinValue;
    /// <summary>
    /// The m_s description
    /// </summary>
    private string m_sDescription = string.Empty;
    /// <summary>
    /// The m_s color
    /// </summary>
    private string m_sColor = string.Empty;
    /// <summary>
    /// The m_d sp gravity
    /// </summary>
    private double m_dSPGravity = double.MinValue;
    /// <summary>
    /// The m_d percent pf25c
    /// </summary>
    private double m_dPercentPF25c = double.MinValue;
    /// <summary>
    /// The m_d percent pf100c
    /// </summary>
    private double m_dPercentPF100c = double.MinValue;
    /// <summary>
    /// The m_d ift
    /// </summary>
    private double m_dIft = double.MinValue;
  }
}
