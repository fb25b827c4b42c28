namespace Obsaro.SFRA6DataModel
{
  using System;
  using System.Xml.Serialization;


  /// <summary>
  /// OldMI27Closed describes the legacy input values for Test Connection Closed type Circuit Breaker Overall tests. Test Connection is defined as follows: MI27_CLOSED_B1, MI27_CLOSED_B2, MI27_CLOSED_CTRL, MI27_COMMON, SivROXOpen, SivROXClosed, SivNoR, SivCoil
  /// </summary>
  public class OldMI27Closed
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
      // This class has no conversion method, so its values are only kept for deserialization.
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
      // A missing ins_res attribute leaves double.MinValue, which this getter writes back as text.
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
      // Unlike HpAc and HpDc, hi_pot is kept as text and is never parsed as a number.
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
    /// Gets or sets the ctRes.
    /// </summary>
    /// <value>
    /// A string.
    /// </value>
    [XmlAttribute("ct_res")]
    public string CTRes
    {
      // The ct_res attribute exists only on closed connections; OldMI27Open has no such field.
      get { return Convert.ToString(m_dCTRes); }
      set { m_dCTRes = obsaro_data.ConvertToDouble(value); }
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
    /// The m_d ct res
    /// </summary>
    private double m_dCTRes = double.MinValue;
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
