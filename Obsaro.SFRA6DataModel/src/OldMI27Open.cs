namespace Obsaro.SFRA6DataModel
{
  using System;
  using System.Xml.Serialization;
  /// <summary>
  /// OldMI27Open describes the legacy input values for Test Connection Opened type Circuit Breaker Overall tests. Test Connection is defined as follows: MI27_OPEN, SivBRT, SivCOIL
  /// </summary>
  public class OldMI27Open
  {
    /// <summary>
    /// Gets or sets the mI id.
    /// </summary>
    /// <value>
    /// The mI id.
    /// </value>
    [XmlAttribute("mi_id")]
    public string MIId
    {
      // It has the same fields as OldMI27Closed except CTRes, and like that class it has no
      // conversion method.
      get { return m_sMIId; }
      set { m_sMIId = value; }
    }
    /// <summary>
    /// Gets or sets the insRes.
    /// </summary>
    /// <value>
    /// A string.
    /// </value>
    [XmlAttribute("ins_res")]
    public string InsRes
    {
      // A missing attribute leaves double.MinValue, which is written back out as its text form.
      get { return Convert.ToString(m_dInsRes); }
      set { m_dInsRes = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the HighPot.
    /// </summary>
    /// <value>
    /// A string.
    /// </value>
    [XmlAttribute("hi_pot")]
    public string HighPot
    {
      // This value is stored as raw text and is not parsed.
      get { return m_sHighPot; }
      set { m_sHighPot = value; }
    }
    /// <summary>
    /// Gets or sets the HpAc.
    /// </summary>
    /// <value>
    /// A string.
    /// </value>
    [XmlAttribute("hp_ac")]
    public string HpAc
    {
      get { return Convert.ToString(m_dHpAc); }
      set { m_dHpAc = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// Gets or sets the HpDc.
    /// </summary>
    /// <value>
    /// A string.
    /// </value>
    [XmlAttribute("hp_dc")]
    public string HpDc
    {
      get { return Convert.ToString(m_dHpDc); }
      set { m_dHpDc = obsaro_data.ConvertToDouble(value); }
    }
    /// <summary>
    /// The m_d ins res
    /// </summary>
    private double m_dInsRes = double.MinValue;
    /// <summary>
    /// The m_d hp ac
    /// </summary>
    private double m_dHpAc = double.MinValue;
    /// <summary>
    /// The m_d hp dc
    /// </summary>
    private double m_dHpDc = double.MinValue;
    /// <summary>
    /// The m_s mi id
    /// </summary>
    private string m_sMIId = string.Empty;
    /// <summary>
    /// The m_s high pot
    /// </summary>
    private string m_sHighPot = string.Empty;
  }
}
