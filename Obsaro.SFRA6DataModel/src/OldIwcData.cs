/*
 * Holds one legacy iwc_data record: a column label plus twelve numeric readings in a left group
 * and a right group. It converts each reading into an IwcData property. Each numeric attribute
 * parses through a string property into a double that starts at Double.MinValue, and ConvertObject
 * copies all of them unchanged. The other legacy test records call ConvertObject on this class,
 * once per test for the hot-collar and fluid tests and once per list item for exciting tests.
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
  public class OldIwcData : Convertible<IwcData>
  {
    /// <summary>
    /// The names do not line up on all three sides: attribute "m_mulL" binds to property MulL and
    /// field m_dMulL, which feeds target MmulL. In the same way, m_dWulL feeds WmulL and m_dPulL
    /// feeds PmulL. When adding a reading, match the attribute, field and target by hand.
    /// </summary>
    public override IwcData ConvertObject()
    {
      return new IwcData()
      {
        IwcCol = m_sIwcCol,
        MmtrL = m_dMmtrL,
        MmulL = m_dMulL,
        WmtrL = m_dWmtrL,
        WmulL = m_dWulL,
        PmtrL = m_dPmtrL,
        PmulL = m_dPulL,
        MmtrR = m_dMmtrR,
        MmulR = m_dMulR,
        WmtrR = m_dWmtrR,
        WmulR = m_dWulR,
        PmtrR = m_dPmtrR,
        PmulR = m_dPulR
      };
    }

    public override IwcData ConvertObject(string sExeFolder)
    {
      // Returns a default IwcData and ignores both the folder argument and every stored field.
      return new IwcData();
    }

    #region Properties

    [XmlAttribute("iwc_col")]
    public string IwcCol
    {
      // The column label is copied as text with no check.
      get { return m_sIwcCol; }
      set { m_sIwcCol = value; }
    }

    [XmlAttribute("m_mtrL")]
    public string MmtrL
    {
      // All twelve numeric properties follow this pattern. A missing attribute leaves the field at
      // Double.MinValue, and reading the property back returns that value's text.
      get { return Convert.ToString(m_dMmtrL); }
      set { m_dMmtrL = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("m_mulL")]
    public string MulL
    {
      get { return Convert.ToString(m_dMulL); }
      set { m_dMulL = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("w_mtrL")]
    public string WmtrL
    {
      get { return Convert.ToString(m_dWmtrL); }
      set { m_dWmtrL = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("w_mulL")]
    public string WulL
    {
      get { return Convert.ToString(m_dWulL); }
      set { m_dWulL = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("p_mtrL")]
    public string PmtrL
    {
      get { return Convert.ToString(m_dPmtrL); }
      set { m_dPmtrL = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("p_mulL")]
    public string PulL
    {
      get { return Convert.ToString(m_dPulL); }
      set { m_dPulL = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("m_mtrR")]
    public string MmtrR
    {
      get { return Convert.ToString(m_dMmtrR); }
      set { m_dMmtrR = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("m_mulR")]
    public string MulR
    {
      get { return Convert.ToString(m_dMulR); }
      set { m_dMulR = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("w_mtrR")]
    public string WmtrR
    {
      get { return Convert.ToString(m_dWmtrR); }
      set { m_dWmtrR = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("w_mulR")]
    public string WulR
    {
      get { return Convert.ToString(m_dWulR); }
      set { m_dWulR = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("p_mtrR")]
    public string PmtrR
    {
      get { return Convert.ToString(m_dPmtrR); }
      set { m_dPmtrR = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("p_mulR")]
    public string PulR
    {
      get { return Convert.ToString(m_dPulR); }
      set { m_dPulR = obsaro_data.ConvertToDouble(value); }
    }

    #endregion Properties

    #region Variables

    /// <summary>
    /// Starts empty, and the numeric fields below start at Double.MinValue. Twelve readings are
    /// held, six per side.
    /// </summary>
    private string m_sIwcCol = string.Empty;
    private double m_dMmtrL = Double.MinValue;
    private double m_dMulL = Double.MinValue;
    private double m_dWmtrL = Double.MinValue;
    private double m_dWulL = Double.MinValue;
    private double m_dPmtrL = Double.MinValue;
    private double m_dPulL = Double.MinValue;
    private double m_dMmtrR = Double.MinValue;
    private double m_dMulR = Double.MinValue;
    private double m_dWmtrR = Double.MinValue;
    private double m_dWulR = Double.MinValue;
    private double m_dPmtrR = Double.MinValue;
    private double m_dPulR = Double.MinValue;

    #endregion Variables
  }
}
