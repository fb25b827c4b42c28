/*
 * Holds nameplate data for a CAT asset and maps each field to an XML attribute for XmlSerializer.
 * Numeric ratings use Double.MinValue as the unset value, and because the same value is given as
 * their DefaultValue, the serializer leaves unset numbers out of the XML. Insulation and
 * InsulationForDisplay share one backing field, and only Insulation is serialized. Merging leans
 * on the base Nameplate: the criteria check adds nothing beyond the base checks, and
 * MergeNameplate combines every field with the second model's nameplate after the base merge has
 * run.
 */
namespace Obsaro.SFRA6DataModel
{
  using Obsaro.IO;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;

  public class CATNameplate : Nameplate
  {
    private ECATConfiguration m_eConfig;
    private string m_sConductorSize = string.Empty;
    private string m_sMfgTradeName = string.Empty;
    private string m_sInsulationType = string.Empty;
    /// <summary>
    /// Double.MinValue marks a rating that has not been entered; the matching DefaultValue
    /// attributes on the properties depend on it, so changing it here means changing them too.
    /// </summary>
    private double m_dBIL = Double.MinValue;
    private double m_dkV = Double.MinValue;
    private double m_dWeight = Double.MinValue;
    private double m_dThickness = Double.MinValue;
    /// <summary>
    /// Unit enums start at their zero value and carry no DefaultValue, so they are always written
    /// to the XML, even when the paired length or thickness is unset.
    /// </summary>
    private ELengthUnits m_eThicknessUnits;
    private double m_dLength = Double.MinValue;
    private ELengthUnits m_eLengthUnits;

    private EInstallation m_eInstallation;

    #region Properties

    [XmlAttribute("config")]
    public ECATConfiguration Config
    {
      get { return this.m_eConfig; }
      set { this.m_eConfig = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("kV")]
    public double KV
    {
      get {return this.m_dkV;}
      set { this.m_dkV = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("BIL")]
    public double BIL
    {
      get { return this.m_dBIL; }
      set { this.m_dBIL= value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("weight")]
    public double Weight
    {
      get { return this.m_dWeight; }
      set { this.m_dWeight = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("length")]
    public double Length
    {
      get { return this.m_dLength; }
      set { this.m_dLength = value; }
    }

    [XmlAttribute("length-units")]
    public ELengthUnits LengthUnits
    {
      get { return this.m_eLengthUnits; }
      set { this.m_eLengthUnits = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("thickness")]
    public double Thickness
    {
      get { return this.m_dThickness; }
      set { this.m_dThickness = value; }
    }

    [XmlAttribute("thickness-units")]
    public ELengthUnits ThicknessUnits
    {
      get { return this.m_eThicknessUnits; }
      set { this.m_eThicknessUnits = value; }
    }
    
    [XmlAttribute("installation")]
    public EInstallation Installation
    {
      get { return this.m_eInstallation; }
      set { this.m_eInstallation = value; }
    }

    [XmlAttribute("insulation-type")]
    public string Insulation
    {
      get { return this.m_sInsulationType; }
      set { this.m_sInsulationType = value; }
    }

    /// <summary>
    /// Not serialized; it reads and writes the same field as Insulation, passing the value through
    /// ValueSubstitution in each direction, so what is stored is what Insulation serializes.
    /// </summary>
    [XmlIgnore]
    public string InsulationForDisplay
    {
      get { return ValueSubstitution.GetType(this.m_sInsulationType); }
      set { this.m_sInsulationType = ValueSubstitution.SetType(value); }
    }

    [XmlAttribute("conductor-size")]
    public string ConductorSize
    {
      get { return this.m_sConductorSize; }
      set { this.m_sConductorSize = value; }
    }

    [XmlAttribute("mfr-trade-name")]
    public string MfgTradeName
    {
      get { return this.m_sMfgTradeName; }
      set { this.m_sMfgTradeName = value; }
    }
    #endregion

    /// <summary>
    /// Applies only the base Nameplate checks, so no CAT-specific field can cause this check to
    /// fail.
    /// </summary>
    public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
    {
      bool bRetVal = true;
      if (base.MergeCriteriaCheck(oModel2, cMergeAnalysis) == false)
      {
        bRetVal = false;
      }
      return bRetVal;
    }

    public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
    {
      base.MergeNameplate(oModel2, cGuidFixup);
      // The cast throws InvalidCastException unless the second model's nameplate is also a
      // CATNameplate, so only models of this nameplate type can be merged here.
      CATNameplate oNameplate2 = (CATNameplate)oModel2.Nameplate;
      this.Config = Merge(this.Config, oNameplate2.Config);
      this.KV = Merge(this.KV, oNameplate2.KV);
      this.BIL = Merge(this.BIL, oNameplate2.BIL);
      this.Weight = Merge(this.Weight, oNameplate2.Weight);
      this.Length = Merge(this.Length, oNameplate2.Length);
      this.LengthUnits = Merge(this.LengthUnits, oNameplate2.LengthUnits);
      this.Thickness = Merge(this.Thickness, oNameplate2.Thickness);
      this.ThicknessUnits = Merge(this.ThicknessUnits, oNameplate2.ThicknessUnits);
      this.Installation = Merge(this.Installation, oNameplate2.Installation);
      this.Insulation = Merge(this.Insulation, oNameplate2.Insulation);
      this.ConductorSize = Merge(this.ConductorSize, oNameplate2.ConductorSize);
      this.MfgTradeName = Merge(this.MfgTradeName, oNameplate2.MfgTradeName);
    }
  }
}
