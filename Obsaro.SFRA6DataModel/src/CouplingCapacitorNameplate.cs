/*
 * Describes a coupling capacitor's nameplate for XML storage: scalar ratings, a capacitor
 * arrangement, a list of capacitor rows and a list of magnetic units, on top of the shared
 * Nameplate base. The arrangement drives the rest. BuildCapacitorNameplateRows sizes the capacitor
 * list from it, and the two help methods turn it into an oil or air group and a layout name.
 * Merging takes two steps: MergeCriteriaCheck compares this nameplate with another model's and
 * records each mismatch, then MergeNameplate folds the other model's values into this one, field
 * by field and list by list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
  public class CouplingCapacitorNameplate :
    Nameplate
  {
    [XmlAttribute("type")]
    public string Type
    {
      get { return m_sType; }
      set { m_sType = value; }
    }

    /// <summary>
    /// Not serialized. It reads and writes the same m_sType as Type, but passes the value through
    /// ValueSubstitution, so the displayed text and the stored text can differ.
    /// </summary>
    [XmlIgnore]
    public string TypeForDisplay
    {
      get { return ValueSubstitution.GetType(m_sType); }
      set { m_sType = ValueSubstitution.SetType(value); }
    }

    [XmlAttribute("weight")]
    [DefaultValue(double.MinValue)]
    public double Weight
    {
      get { return m_dWeight; }
      set { m_dWeight = value; }
    }

    [XmlAttribute("weight-units")]
    public EWeightUnits WeightUnits
    {
      get { return m_eWeightUnits; }
      set { m_eWeightUnits = value; }
    }

    [XmlAttribute("kV")]
    [DefaultValue(double.MinValue)]
    public double kV
    {
      get { return m_dkV; }
      set { m_dkV = value; }
    }

    [XmlAttribute("amps")]
    [DefaultValue(double.MinValue)]
    public double Amps
    {
      get { return m_dAmps; }
      set { m_dAmps = value; }
    }

    [XmlAttribute("BIL")]
    [DefaultValue(double.MinValue)]
    public double BIL
    {
      get { return m_dBIL; }
      set { m_dBIL = value; }
    }

    /// <summary>
    /// A new nameplate starts at CA2. This value is not set by BuildCapacitorNameplateRows, which
    /// takes its arrangement as an argument.
    /// </summary>
    [XmlAttribute("cap-arrangement")]
    public ECapArrangement CapArrangement
    {
      get { return m_eCapArrangement; }
      set { m_eCapArrangement = value; }
    }

    [XmlAttribute("line-to-gnd")]
    [DefaultValue(double.MinValue)]
    public double LineToGnd
    {
      get { return m_dLineToGnd; }
      set { m_dLineToGnd = value; }
    }

    [XmlAttribute("impedance")]
    [DefaultValue(double.MinValue)]
    public double Impedance
    {
      get { return m_dImpedance; }
      set { m_dImpedance = value; }
    }

    [XmlAttribute("max-rated-BIL")]
    [DefaultValue(double.MinValue)]
    public double MaxRatedBIL
    {
      get { return m_dMaxRTBIL; }
      set { m_dMaxRTBIL = value; }
    }

    [XmlArray("cap-nameplates")]
    [XmlArrayItem("cap-nameplate")]
    public List<CapNameplate> CapNameplateList
    {
      get { return m_cCapNp; }
      set { m_cCapNp = value; }
    }

    [XmlArray("magnetic-units")]
    [XmlArrayItem("mag-unit")]
    public List<MagUnit> MagneticUnits
    {
      get { return m_cMagUnit; }
      set { m_cMagUnit = value; }
    }

    /// <summary>
    /// Starts from the base class's exception list and appends NoType when Type is null, empty or
    /// only whitespace, so callers get both sets of exceptions in one list.
    /// </summary>
    public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
    {
      List<ENameplateExceptions> cExceptions = base.CheckValidNameplate(oModel);

      if (string.IsNullOrWhiteSpace(Type))
        cExceptions.Add(ENameplateExceptions.NoType);
      return cExceptions;
    }

    /// <summary>
    /// Number of CapNameplate rows for each arrangement, shared by all instances. Each AC variant
    /// has the same count as its plain counterpart; for example, CA3H1 and CA3H1AC both give 6.
    /// </summary>
    private static Dictionary<ECapArrangement, int> cArrangementCount = new Dictionary<ECapArrangement, int>
    {
      {ECapArrangement.CA2, 3},
      {ECapArrangement.CA2H1, 4},
      {ECapArrangement.CA3, 5},
      {ECapArrangement.CA3H1, 6},
      {ECapArrangement.CA3H2, 7},
      {ECapArrangement.CA3H3,8},
      {ECapArrangement.CA2AC, 3},
      {ECapArrangement.CA2H1AC, 4},
      {ECapArrangement.CA3AC, 5},
      {ECapArrangement.CA3H1AC, 6},
      {ECapArrangement.CA3H2AC, 7},
      {ECapArrangement.CA3H3AC, 8}

    };

    /// <summary>
    /// Discards any existing rows and creates one empty CapNameplate per count in
    /// cArrangementCount; for example, CA3 gives 5 rows. The argument only sets the count, and
    /// CapArrangement is not changed here.
    /// </summary>
    public void BuildCapacitorNameplateRows(ECapArrangement eArrangement)
    {
      CapNameplateList = new List<CapNameplate>();
      try
      {

        // An arrangement missing from the table throws KeyNotFoundException, which the catch below
        // logs. The list is then left empty rather than null.
        int iCount = cArrangementCount[eArrangement];

        for (int i = 0; i < iCount; i++)
        {
          CapNameplate cNp = new CapNameplate();
          CapNameplateList.Add(cNp);
        }
      }
      catch (System.Exception oExec1)
      {
        DataModel.s_oLog.Error("CouplingCapacitorNameplate.BuildCapacitorNameplateRows: Unable to find arrangement: " + eArrangement.ToString() + " " + oExec1.Message);
      }
    }

    /// <summary>
    /// Replaces MagneticUnits with exactly two new MagUnit entries, whose volts and amps start at
    /// double.MinValue.
    /// </summary>
    public void BuildMagUnitsRows()
    {
      MagneticUnits = new List<MagUnit>();
      MagneticUnits.Add(new MagUnit());
      MagneticUnits.Add(new MagUnit());
    }

    /// <summary>
    /// Runs every check even after one fails, so cMergeAnalysis collects all mismatches in one
    /// pass. The result is true only if the base check, the arrangement comparison and both list
    /// checks all pass.
    /// </summary>
    public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
    {
      bool bRtn = true;
      if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
        bRtn = false;
      // The other model's nameplate must also be a CouplingCapacitorNameplate; otherwise this cast
      // throws InvalidCastException.
      CouplingCapacitorNameplate oCap2 = (CouplingCapacitorNameplate)oModel2.Nameplate;
      // Differing arrangements are reported with the localized mismatch text and make the result
      // false.
      if (CapArrangement != oCap2.CapArrangement)
      {
        cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_CapArrangement));
        bRtn = false;
      }
      if (!CapNameplate.MergeCriteriaCheck(CapNameplateList, oCap2.CapNameplateList, cMergeAnalysis))
        bRtn = false;
      if (!MagUnit.MergeCriteriaCheck(MagneticUnits, oCap2.MagneticUnits, cMergeAnalysis))
        bRtn = false;

      return bRtn;
    }

    /// <summary>
    /// The base merge runs first and is the only step that receives cGuidFixup. Each scalar then
    /// takes the Nameplate.Merge result of this value and the other one. The two lists are merged
    /// element by element, a step their Merge methods skip when the counts differ. CapArrangement
    /// is not merged and keeps this nameplate's value.
    /// </summary>
    public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
    {
      base.MergeNameplate(oModel2, cGuidFixup);
      CouplingCapacitorNameplate oCap2 = (CouplingCapacitorNameplate)oModel2.Nameplate;

      Type = Merge(Type, oCap2.Type);
      Weight = Merge(Weight, oCap2.Weight);
      WeightUnits = Merge(WeightUnits, oCap2.WeightUnits);
      kV = Merge(kV, oCap2.kV);
      Amps = Merge(Amps, oCap2.Amps);
      BIL = Merge(BIL, oCap2.BIL);
      LineToGnd = Merge(LineToGnd, oCap2.LineToGnd);
      Impedance = Merge(Impedance, oCap2.Impedance);
      MaxRatedBIL = Merge(MaxRatedBIL, oCap2.MaxRatedBIL);
      CapNameplate.Merge(CapNameplateList, oCap2.CapNameplateList);
      MagUnit.Merge(MagneticUnits, oCap2.MagneticUnits);
    }

    /// <summary>
    /// Groups the arrangement: the six plain arrangements give "Oil", their AC counterparts give
    /// "Air", and any other value gives null.
    /// </summary>
    public override string HelpConfigToString()
    {
      string sRtn = null;
      switch (CapArrangement)
      {
        // oil
        case ECapArrangement.CA2:
        case ECapArrangement.CA2H1:
        case ECapArrangement.CA3:
        case ECapArrangement.CA3H1:
        case ECapArrangement.CA3H2:
        case ECapArrangement.CA3H3:
          sRtn = "Oil";
          break;
        // air
        case ECapArrangement.CA2AC:
        case ECapArrangement.CA2H1AC:
        case ECapArrangement.CA3AC:
        case ECapArrangement.CA3H1AC:
        case ECapArrangement.CA3H2AC:
        case ECapArrangement.CA3H3AC:
          sRtn = "Air";
          break;
      }
      return sRtn;
    }

    /// <summary>
    /// Gives each of the twelve arrangements its own layout name. The plain arrangements are
    /// numbered 1 to 6 and the AC ones 7 to 12 in the same order; for example, CA3H1AC gives
    /// Layout-10. Any other value gives null.
    /// </summary>
    public override string HelpLayoutToString()
    {
      string sRtn = null;
      // Assemble the help file name
      switch (CapArrangement)
      {
        case ECapArrangement.CA2:
          sRtn = "Layout-1";
          break;
        case ECapArrangement.CA2H1:
          sRtn = "Layout-2";
          break;
        case ECapArrangement.CA3:
          sRtn = "Layout-3";
          break;
        case ECapArrangement.CA3H1:
          sRtn = "Layout-4";
          break;
        case ECapArrangement.CA3H2:
          sRtn = "Layout-5";
          break;
        case ECapArrangement.CA3H3:
          sRtn = "Layout-6";
          break;
        case ECapArrangement.CA2AC:
          sRtn = "Layout-7";
          break;
        case ECapArrangement.CA2H1AC:
          sRtn = "Layout-8";
          break;
        case ECapArrangement.CA3AC:
          sRtn = "Layout-9";
          break;
        case ECapArrangement.CA3H1AC:
          sRtn = "Layout-10";
          break;
        case ECapArrangement.CA3H2AC:
          sRtn = "Layout-11";
          break;
        case ECapArrangement.CA3H3AC:
          sRtn = "Layout-12";
          break;
      }
      return sRtn;
    }

    #region Class Data 

    private string m_sType = string.Empty;

    /// <summary>
    /// double.MinValue marks an unset number here and in the other double fields. It equals each
    /// property's DefaultValue, so the XmlSerializer omits the attribute for an unset value.
    /// </summary>
    private double m_dWeight = double.MinValue;

    private EWeightUnits m_eWeightUnits;

    private double m_dkV = double.MinValue;

    private double m_dAmps = double.MinValue;

    private double m_dBIL = double.MinValue;

    private double m_dLineToGnd = double.MinValue;

    private double m_dImpedance = double.MinValue;

    private double m_dMaxRTBIL = double.MinValue;

    private List<CapNameplate> m_cCapNp = new List<CapNameplate>();

    private List<MagUnit> m_cMagUnit = new List<MagUnit>();

    private ECapArrangement m_eCapArrangement = ECapArrangement.CA2;

    #endregion
  }
}
