/*
 * Holds the nameplate of a capacitor bank, mapped to XML for XmlSerializer. This covers counts of
 * sections, groups and units, electrical ratings, type, configuration, connection type and the
 * nested CapBankCapacitor element lists. Unset counts and ratings hold int.MinValue or
 * Double.MinValue, which equal their DefaultValue, so they are left out of the XML. Validation
 * adds a missing-type entry to the base results. MergeCriteriaCheck requires phases, counts, type
 * and the nested lists to agree, while MergeNameplate combines the remaining ratings and the
 * nested lists after the base merge. Two helpers turn connection type and configuration into plain
 * keywords.
 */
namespace Obsaro.SFRA6DataModel
{
  using Obsaro.IO;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;

  public class CapacitorBankNameplate : Nameplate
  {
    private int m_icSections = int.MinValue;
    private int m_icGroups = int.MinValue;
    private int m_icUnits = int.MinValue;
    private double m_dBIL = Double.MinValue;
    private double m_dMaxRTBIL = Double.MinValue;
    private double m_dkV = Double.MinValue;
    private double m_dMVAR = Double.MinValue;
    private double m_dLineToGnd = Double.MinValue;
    private ECapBankType m_eType;
    private ECapBankConfiguration m_eConfiguration;
    private ECapBankConnectionType m_eConnectionType;
    /// <summary>
    /// Phases defaults to three, unlike the other enum fields, which start at their zero value.
    /// </summary>
    private ENumPhases m_ePhases = ENumPhases.Three;

    private CapBankCapacitor m_oCapBankCapacitor = new CapBankCapacitor();

    #region Properties

    [DefaultValue(Int32.MinValue), XmlAttribute("sections")]
    public int Sections
    {
      get { return this.m_icSections; }
      set { this.m_icSections = value; }
    }

    /// <summary>
    /// An XML racks attribute is stored into Groups, while the getter always returns int.MinValue,
    /// which equals the DefaultValue, so racks is never written out and Groups carries the value
    /// instead.
    /// </summary>
    [DefaultValue(Int32.MinValue), XmlAttribute("racks")]
    public int Racks
    {
      get { return int.MinValue; }
      set { this.m_icGroups = value; }
    }

    [DefaultValue(Int32.MinValue), XmlAttribute("groups")]
    public int Groups
    {
      get { return this.m_icGroups; }
      set { this.m_icGroups = value; }
    }

    [DefaultValue(Int32.MinValue), XmlAttribute("units")]
    public int Units
    {
      get { return this.m_icUnits; }
      set { this.m_icUnits = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("BIL")]
    public double BIL
    {
      get { return this.m_dBIL; }
      set { this.m_dBIL = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("max-rated-BIL")]
    public double MaxRatedBIL
    {
      get { return this.m_dMaxRTBIL; }
      set { this.m_dMaxRTBIL = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("kV")]
    public double kV
    {
      get { return this.m_dkV; }
      set { this.m_dkV = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("mvar")]
    public double MVAR
    {
      get { return this.m_dMVAR; }
      set { this.m_dMVAR = value; }
    }

    [DefaultValue(Double.MinValue), XmlAttribute("line-to-gnd")]
    public double LineToGnd
    {
      get { return this.m_dLineToGnd; }
      set { this.m_dLineToGnd = value; }
    }

    [XmlAttribute("capbank-type")]
    public ECapBankType CapBankType
    {
      get { return this.m_eType; }
      set { this.m_eType = value; }
    }

    [XmlAttribute("configuration")]
    public ECapBankConfiguration Configuration
    {
      get { return this.m_eConfiguration; }
      set { this.m_eConfiguration = value; }
    }

    [XmlAttribute("connection-type")]
    public ECapBankConnectionType ConnectionType
    {
      get { return this.m_eConnectionType; }
      set { this.m_eConnectionType = value; }
    }

    [XmlElement("cap-bankcapacitor")]
    public CapBankCapacitor CapBankCapacitor
    {
      get { return this.m_oCapBankCapacitor; }
      set { this.m_oCapBankCapacitor = value; }
    }

    [XmlAttribute("phases")]
    public ENumPhases Phases
    {
      get { return this.m_ePhases; }
      set { this.m_ePhases = value; }
    }

    #endregion

    /// <summary>
    /// Starts from the base list and appends NoType when CapBankType is Undefined; no other field
    /// is checked here.
    /// </summary>
    public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
    {
      List<ENameplateExceptions> cExList = base.CheckValidNameplate(oModel);
      if (this.CapBankType == ECapBankType.Undefined)
      {
        cExList.Add(ENameplateExceptions.NoType);
      }
      return cExList;
    }

    public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
    {
      // All checks run even after one fails, so cMergeAnalysis lists every mismatch; the result is
      // true only if none failed.
      bool bRetVal = true;
      if (base.MergeCriteriaCheck(oModel2, cMergeAnalysis) == false)
      {
        bRetVal = false;
      }
      // Throws InvalidCastException if the second model's nameplate is not a
      // CapacitorBankNameplate.
      CapacitorBankNameplate oNameplate2 = (CapacitorBankNameplate)oModel2.Nameplate;
      if (this.Phases != oNameplate2.Phases)
      {
        cMergeAnalysis.Add(string.Format(Obsaro.SFRA6DataModel.LocalizedStrings.SR.Merge_NameplateValuesDontMatch, Obsaro.SFRA6DataModel.LocalizedStrings.SR.Merge_PhaseConfiguration));
        bRetVal = false;
      }
      // The three counts are compared together under one message; unset counts are int.MinValue,
      // so two unset counts match, but 4 sections against an unset count does not.
      if (this.Sections != oNameplate2.Sections || this.Groups != oNameplate2.Groups || this.Units != oNameplate2.Units)
      {
        cMergeAnalysis.Add(string.Format(Obsaro.SFRA6DataModel.LocalizedStrings.SR.Merge_NameplateValuesDontMatch, Obsaro.SFRA6DataModel.LocalizedStrings.SR.Merge_SectionsGroupsUnits));
        bRetVal = false;
      }
      if (this.CapBankType != oNameplate2.CapBankType)
      {
        cMergeAnalysis.Add(string.Format(Obsaro.SFRA6DataModel.LocalizedStrings.SR.Merge_NameplateValuesDontMatch, Obsaro.SFRA6DataModel.LocalizedStrings.SR.Merge_Type));
        bRetVal = false;
      }
      
      if (!CapBankCapacitor.MergeCriteriaCheck(this.CapBankCapacitor, oNameplate2.CapBankCapacitor, cMergeAnalysis))
      {
        bRetVal = false;
      }

      return bRetVal;
    }

    public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
    {
      base.MergeNameplate(oModel2, cGuidFixup);
      // Phases, Sections, Groups, Units and CapBankType are not merged here; MergeCriteriaCheck
      // reports a mismatch when any of them differ.
      CapacitorBankNameplate oNameplate2 = (CapacitorBankNameplate)oModel2.Nameplate;
      this.BIL = Merge(this.BIL, oNameplate2.BIL);
      this.MaxRatedBIL = Merge(this.MaxRatedBIL, oNameplate2.MaxRatedBIL);
      this.kV = Merge(this.kV, oNameplate2.kV);
      this.MVAR = Merge(this.MVAR, oNameplate2.MVAR);
      this.LineToGnd = Merge(this.LineToGnd, oNameplate2.LineToGnd);
      this.Configuration = Merge(this.Configuration, oNameplate2.Configuration);
      this.ConnectionType = Merge(this.ConnectionType, oNameplate2.ConnectionType);
      // The nested lists are merged last, with this nameplate's CapBankCapacitor passed as master
      // and the second model's as slave, sharing cGuidFixup.
      CapBankCapacitor.Merge(this.CapBankCapacitor, oNameplate2.CapBankCapacitor, cGuidFixup);
    }

    public override string HelpConfigToString()
    {
      string sRetVal = string.Empty;
      // String maps to Series and ParallelSerial to SeriesParallel; any connection type not listed
      // below yields an empty string.
      switch (this.ConnectionType)
      {
        case ECapBankConnectionType.Parallel:
          sRetVal = "Parallel";
          break;
        case ECapBankConnectionType.String:
          sRetVal = "Series";
          break;
        case ECapBankConnectionType.ParallelSerial:
          sRetVal = "SeriesParallel";
          break;
      }

      return sRetVal;
    }

    public string HelpTestTypeToString()
    {
      string sRetVal = string.Empty;
      // Single, double and two-double Y variants are grouped by grounding; any other configuration
      // value returns an empty string.
      switch (this.Configuration)
      {
        case ECapBankConfiguration.Y_Grounded:
        case ECapBankConfiguration.Double_Y_Grounded:
        case ECapBankConfiguration.TwoDouble_Y_Grounded:
          sRetVal = "Grounded";
          break;
        case ECapBankConfiguration.Y_Ungrounded:
        case ECapBankConfiguration.Double_Y_Ungrounded:
        case ECapBankConfiguration.TwoDouble_Y_Ungrounded:
          sRetVal = "Ungrounded";
          break;
      }
      return sRetVal;
    }
  }
}
