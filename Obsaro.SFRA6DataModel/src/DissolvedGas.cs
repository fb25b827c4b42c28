/*
 * Records one dissolved-gas result for a fluid location: a temperature, nine gas readings and
 * three totals, all doubles that start at double.MinValue until set. Every value is an XML
 * attribute, and Copy either carries every field across or returns a blank record.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class DissolvedGas : ICopyApparatus<DissolvedGas>
  {
    /// <summary>
    /// Has no initializer, so a new or blank-copied record holds the enum's default zero value.
    /// </summary>
    private EFluidLocations m_eDescription;
    private double m_dTopOilTemp = double.MinValue;
    /// <summary>
    /// Each reading starts at double.MinValue. Paired with DefaultValue(double.MinValue) on its
    /// property, this makes XmlSerializer leave any reading still equal to that value out of the
    /// XML.
    /// </summary>
    private double m_dH2 = double.MinValue;
    private double m_dO2 = double.MinValue;
    private double m_dN2 = double.MinValue;
    private double m_dCh4 = double.MinValue;
    private double m_dCo = double.MinValue;
    private double m_dC2H6 = double.MinValue;
    private double m_dCo2 = double.MinValue;
    private double m_dC2H4 = double.MinValue;
    private double m_dC2H2 = double.MinValue;
    private double m_dTotalGas = double.MinValue;
    private double m_dCombinedGas = double.MinValue;
    private double m_dEstTCGPercent = double.MinValue;

    [XmlAttribute("description")]
    public EFluidLocations Description
    {
      get => this.m_eDescription;
      set => this.m_eDescription = value;
    }

    /// <summary>
    /// Unlike the other doubles, TopOilTemp has no DefaultValue attribute, so XmlSerializer writes
    /// it even while it still holds double.MinValue.
    /// </summary>
    [XmlAttribute("top-oil-temp")]
    public double TopOilTemp
    {
      get => this.m_dTopOilTemp;
      set => this.m_dTopOilTemp = value;
    }

    [XmlAttribute("h2")]
    [DefaultValue(double.MinValue)]
    public double H2
    {
      get => this.m_dH2;
      set => this.m_dH2 = value;
    }

    [DefaultValue(double.MinValue)]
    [XmlAttribute("o2")]
    public double O2
    {
      get => this.m_dO2;
      set => this.m_dO2 = value;
    }

    [XmlAttribute("n2")]
    [DefaultValue(double.MinValue)]
    public double N2
    {
      get => this.m_dN2;
      set => this.m_dN2 = value;
    }

    [DefaultValue(double.MinValue)]
    [XmlAttribute("ch4")]
    public double Ch4
    {
      get => this.m_dCh4;
      set => this.m_dCh4 = value;
    }

    [XmlAttribute("co")]
    [DefaultValue(double.MinValue)]
    public double Co
    {
      get => this.m_dCo;
      set => this.m_dCo = value;
    }

    [DefaultValue(double.MinValue)]
    [XmlAttribute("c2h6")]
    public double C2H6
    {
      get => this.m_dC2H6;
      set => this.m_dC2H6 = value;
    }

    [DefaultValue(double.MinValue)]
    [XmlAttribute("co2")]
    public double Co2
    {
      get => this.m_dCo2;
      set => this.m_dCo2 = value;
    }

    [DefaultValue(double.MinValue)]
    [XmlAttribute("c2h4")]
    public double C2H4
    {
      get => this.m_dC2H4;
      set => this.m_dC2H4 = value;
    }

    [DefaultValue(double.MinValue)]
    [XmlAttribute("c2h2")]
    public double C2H2
    {
      get => this.m_dC2H2;
      set => this.m_dC2H2 = value;
    }

    [DefaultValue(double.MinValue)]
    [XmlAttribute("total-gas")]
    public double TotalGas
    {
      get => this.m_dTotalGas;
      set => this.m_dTotalGas = value;
    }

    [DefaultValue(double.MinValue)]
    [XmlAttribute("combined-gas")]
    public double CombinedGas
    {
      get => this.m_dCombinedGas;
      set => this.m_dCombinedGas = value;
    }

    [XmlAttribute("est-tcg-percent")]
    [DefaultValue(double.MinValue)]
    public double EstTCGPercent
    {
      get => this.m_dEstTCGPercent;
      set => this.m_dEstTCGPercent = value;
    }

    /// <summary>
    /// Copies field by field only when bIncludeResults is true. Otherwise the result is a fresh
    /// record, so even Description is left at its default rather than copied. Fields are written
    /// directly, bypassing the properties.
    /// </summary>
    public DissolvedGas Copy(DataModel oModel, bool bIncludeResults)
    {
      DissolvedGas dissolvedGas = new DissolvedGas();
      if (bIncludeResults)
      {
        dissolvedGas.m_eDescription = this.m_eDescription;
        dissolvedGas.m_dTopOilTemp = this.m_dTopOilTemp;
        dissolvedGas.m_dH2 = this.m_dH2;
        dissolvedGas.m_dO2 = this.m_dO2;
        dissolvedGas.m_dN2 = this.m_dN2;
        dissolvedGas.m_dCh4 = this.m_dCh4;
        dissolvedGas.m_dCo = this.m_dCo;
        dissolvedGas.m_dC2H6 = this.m_dC2H6;
        dissolvedGas.m_dCo2 = this.m_dCo2;
        dissolvedGas.m_dC2H4 = this.m_dC2H4;
        dissolvedGas.m_dC2H2 = this.m_dC2H2;
        dissolvedGas.m_dTotalGas = this.m_dTotalGas;
        dissolvedGas.m_dCombinedGas = this.m_dCombinedGas;
        dissolvedGas.m_dEstTCGPercent = this.m_dEstTCGPercent;
      }
      return dissolvedGas;
    }
  }
}
