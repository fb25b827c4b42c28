/*
 * Holds a transformer's nameplate as XML-serialized state. Unset values are recorded two ways:
 * enum settings carry a DefaultValue so XmlSerializer drops them from the file, and numbers use
 * double.MinValue as the unset marker. The nameplate also holds details for each winding, a
 * leakage-reactance list and the tap-changer nameplates. A chosen EConfiguration is turned into
 * winding types through three static tables, one per winding. SetWindingConfiguration pushes the
 * HV and LV results into the winding details, while InitializeWindingImages picks the drawings
 * separately. Merging two files takes two steps: MergeCriteriaCheck lists every mismatch with the
 * second model's nameplate, then MergeNameplate combines the remaining fields, tap changers before
 * leakage reactances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using Obsaro.IO;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Data;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
  /// <summary>
  /// Some results depend on the runtime type as well as on overrides: CheckValidNameplate treats
  /// DryTypeNameplate instances differently, and HasTertiary treats ThreeWindingNameplate and
  /// AutoTransformerNameplate instances differently.
  /// </summary>
  public class TransformerNameplate : Nameplate
  {
    /// <summary>
    /// Setting any of Va0 to Va3 rounds the value to this many decimals. Math.Round rounds halves
    /// to even, so 12.34 becomes 12.3 and 12.25 becomes 12.2.
    /// </summary>
    public const int VA_ROUNDING_DIGITS = 1; //to 0.1 (used in VA_0, VA_1, VA_2, VA_3 fields based on real world examples)
    /// <summary>
    /// Decimal places for kV values. The KV properties in this class store nothing, so this applies
    /// only where a subclass overrides them.
    /// </summary>
    public const int KV_ROUNDING_DIGITS = 2; //to .01 (based on IEEE standard example)
    /// <summary>
    /// Names of the data members that nameplate panels bind grid cells to, and that CellChanged
    /// gets back. The regulator panel binds these on a VoltageRegulatorNameplate, whose kV, VA and
    /// impedance are single values, and company, division and location on the session.
    /// </summary>
    public const string DATA_SERIAL_NUMBER = nameof(SerialNumber);
    /// <summary>
    /// nameof makes each constant the bare member name, here "Phases". Renaming the property keeps
    /// the binding name in step. The constant is not the XML attribute name, which for this
    /// property is "phases".
    /// </summary>
    public const string DATA_NUMPHASES = nameof(Phases);
    /// <summary>
    /// The binding name "ClassName" and the serialized attribute "class" differ, so these constants
    /// cannot be used to look up XML attributes.
    /// </summary>
    public const string DATA_CLASS = nameof(ClassName);
    public const string DATA_OILVOL = nameof(OilVolume);
    public const string DATA_WEIGHT = nameof(Weight);
    public const string DATA_BIL = nameof(BIL);
    /// <summary>
    /// YearOfMfg is not declared in this class. nameof finds it among the inherited members, and
    /// the constant is still just "YearOfMfg".
    /// </summary>
    public const string DATA_YEARMFG = nameof(YearOfMfg);
    public const string DATA_VAUNITS = nameof(VaUnits);
    /// <summary>
    /// Qualifying the member with VoltageRegulatorNameplate only changes where nameof looks it up.
    /// The constant holds just "KV", with no type name in front.
    /// </summary>
    public const string DATA_KV = nameof(VoltageRegulatorNameplate.KV);
    public const string DATA_VA = nameof(VoltageRegulatorNameplate.Va);
    public const string DATA_IMPEDANCE = nameof(VoltageRegulatorNameplate.Impedance);
    /// <summary>
    /// These three resolve against DtaSession. Their values are plain member names such as
    /// "Company", and the string carries no sign of which object owns the member.
    /// </summary>
    public const string DATA_COMPANY = nameof(DtaSession.Company);
    public const string DATA_DIVISION = nameof(DtaSession.Division);
    public const string DATA_LOCATION = nameof(DtaSession.Location);

    /// <summary>
    /// This is the only enum field given an explicit start value. It equals the property's
    /// DefaultValue, so a new nameplate writes no phase-configuration attribute. The other enum
    /// fields start at their type's zero value.
    /// </summary>
    private EPhaseConfiguration m_ePhaseConfiguration = EPhaseConfiguration.InternallyConnected;
    private EClasses m_eClass;
    private EConfiguration m_eConfig;
    private ENumPhases m_ePhases;
    /// <summary>
    /// Coolant and tank type are protected, unlike the fields around them, so a subclass overriding
    /// the virtual Coolant or TankType property can still read and write the stored value.
    /// </summary>
    protected ECoolants m_eCoolant;
    protected ETankTypes m_eTankType;
    private EVAUnits m_eVaUnits;
    private EOilVolUnits m_eVolumeUnits;
    private EWeightUnits m_eWeightUnits;
    /// <summary>
    /// These three enums are separate from the WindingType held inside the details objects below.
    /// SetWindingConfiguration updates the HV and LV details, but of these enums it writes only
    /// TertiaryWinding.
    /// </summary>
    private EWindingConfiguration m_eHVWinding;
    private EWindingConfiguration m_eLVWinding;
    private EWindingConfiguration m_eTertiaryWinding;
    /// <summary>
    /// The image choices are saved as attributes of their own, so loading a file restores the
    /// drawings without InitializeWindingImages being called.
    /// </summary>
    private EWindingImage m_eHVWindingImage;
    private EWindingImage m_eLVWindingImage;
    private EWindingImage m_eTVWindingImage;
    /// <summary>
    /// With no initializer, each line field starts at its enum's zero value. The attribute is left
    /// out of the file only while the value equals LineToLine, the DefaultValue on its property.
    /// </summary>
    private EWindingLine m_eHVWindingLine;
    private EWindingLine m_eLVWindingLine;
    private EWindingLine m_eTertiaryWindingLine;
    /// <summary>
    /// Each details object is created up front and tagged with its winding.
    /// SetWindingConfiguration, the merge methods and HelpConfigToString can therefore use them on
    /// a new nameplate without creating them first.
    /// </summary>
    private WindingDetails m_oHVWindingDetails = new WindingDetails(EWinding.High);
    private WindingDetails m_oLVWindingDetails = new WindingDetails(EWinding.Low);
    private WindingDetails m_oTVWindingDetails = new WindingDetails(EWinding.Tertiary);
    /// <summary>
    /// Starts at its enum's zero value, while the property's DefaultValue is Unknown. The attribute
    /// is omitted only when the value equals Unknown.
    /// </summary>
    private EIEEETransformerType m_eIEEETransformerType;
    /// <summary>
    /// double.MinValue marks a numeric field as unset. It matches the DefaultValue on each
    /// property, so XmlSerializer leaves the attribute out of the file while the field is unset.
    /// </summary>
    private double m_dPctImpedance = double.MinValue;
    /// <summary>
    /// The remaining numeric fields share the unset marker. Code that uses one of these numbers
    /// without first testing for double.MinValue would read an unset field as a huge negative
    /// value.
    /// </summary>
    private double m_dOilVolume = double.MinValue;
    /// <summary>
    /// Inside this class the four Va fields change only through their setters. Each stored value is
    /// therefore either the unset marker or a number already rounded to one decimal.
    /// </summary>
    private double m_dVa0 = double.MinValue;
    private double m_dVa1 = double.MinValue;
    private double m_dVa2 = double.MinValue;
    private double m_dVa3 = double.MinValue;
    private double m_dBIL = double.MinValue;
    private double m_dWeight = double.MinValue;
    /// <summary>
    /// Its property is XmlIgnore, so this flag is not saved. A freshly loaded nameplate has it
    /// false until some code sets it.
    /// </summary>
    private bool m_bImagesInitialized = false;
    /// <summary>
    /// Starts as an empty list rather than null. Adding entries or merging works on a new nameplate
    /// without creating the list first.
    /// </summary>
    private List<LReactanceNameplate> m_cLRHLNameplate = new List<LReactanceNameplate>();
    /// <summary>
    /// Holds the tap-changer list. TapChangerNameplateList and AddTapChanger reach that list
    /// through whichever holder object is current.
    /// </summary>
    private TapChangerNameplates m_oTapChangerNameplates = new TapChangerNameplates();

    /// <summary>
    /// The setter only stores the value. Winding details and images change only when
    /// SetWindingConfiguration or InitializeWindingImages is called with a configuration.
    /// </summary>
    [XmlAttribute("config")]
    [DefaultValue(EConfiguration.Undefined)]
    public EConfiguration Configuration
    {
      get { return m_eConfig; }
      set { m_eConfig = value; }
    }

    /// <summary>
    /// CheckValidNameplate reports NoClass while this is Undefined, except on dry-type nameplates.
    /// </summary>
    [XmlAttribute("class")]
    [DefaultValue(EClasses.Undefined)]
    public EClasses ClassName
    {
      get { return m_eClass; }
      set { m_eClass = value; }
    }

    /// <summary>
    /// Virtual, so a subclass can change what both MergeCriteriaCheck and the file see for the
    /// coolant.
    /// </summary>
    [XmlAttribute("coolant")]
    [DefaultValue(ECoolants.Undefined)]
    public virtual ECoolants Coolant
    {
      get { return m_eCoolant; }
      set { m_eCoolant = value; }
    }

    [XmlAttribute("tanktype")]
    [DefaultValue(ETankTypes.Undefined)]
    public virtual ETankTypes TankType
    {
      get { return m_eTankType; }
      set { m_eTankType = value; }
    }

    [XmlAttribute("weight-units")]
    [DefaultValue(EWeightUnits.Undefined)]
    public EWeightUnits WeightUnits
    {
      get { return m_eWeightUnits; }
      set { m_eWeightUnits = value; }
    }

    [XmlAttribute("phases")]
    [DefaultValue(ENumPhases.Undefined)]
    public ENumPhases Phases
    {
      get { return m_ePhases; }
      set { m_ePhases = value; }
    }

    [XmlAttribute("volume-units")]
    [DefaultValue(EOilVolUnits.Undefined)]
    public EOilVolUnits VolumeUnits
    {
      get { return m_eVolumeUnits; }
      set { m_eVolumeUnits = value; }
    }

    /// <summary>
    /// One unit serves all four Va ratings. MergeCriteriaCheck compares it together with them and
    /// reports them under a single message.
    /// </summary>
    [XmlAttribute("Va-units")]
    [DefaultValue(EVAUnits.Undefined)]
    public EVAUnits VaUnits
    {
      get { return m_eVaUnits; }
      set { m_eVaUnits = value; }
    }

    [XmlAttribute("hv-winding")]
    [DefaultValue(EWindingConfiguration.Undefined)]
    public EWindingConfiguration HVWinding
    {
      get { return m_eHVWinding; }
      set { m_eHVWinding = value; }
    }

    [XmlAttribute("lv-winding")]
    [DefaultValue(EWindingConfiguration.Undefined)]
    public EWindingConfiguration LVWinding
    {
      get { return m_eLVWinding; }
      set { m_eLVWinding = value; }
    }

    [XmlAttribute("tertiary-winding")]
    [DefaultValue(EWindingConfiguration.Undefined)]
    public EWindingConfiguration TertiaryWinding
    {
      get { return m_eTertiaryWinding; }
      set { m_eTertiaryWinding = value; }
    }

    /// <summary>
    /// The DefaultValue matches the field initializer, so a nameplate that never changed this
    /// setting writes no attribute for it.
    /// </summary>
    [XmlAttribute("phase-configuration")]
    [DefaultValue(EPhaseConfiguration.InternallyConnected)]
    public EPhaseConfiguration PhaseConfiguration
    {
      get { return m_ePhaseConfiguration; }
      set { m_ePhaseConfiguration = value; }
    }

    /// <summary>
    /// The three image attributes are filled by InitializeWindingImages, and also by whatever the
    /// loaded file contained.
    /// </summary>
    [XmlAttribute("HVWindingImage")]
    [DefaultValue(EWindingImage.Undefined)]
    public EWindingImage HVWindingImage
    {
      get { return m_eHVWindingImage; }
      set { m_eHVWindingImage = value; }
    }

    [XmlAttribute("LVWindingImage")]
    [DefaultValue(EWindingImage.Undefined)]
    public EWindingImage LVWindingImage
    {
      get { return m_eLVWindingImage; }
      set { m_eLVWindingImage = value; }
    }

    [XmlAttribute("TertiaryWindingImage")]
    [DefaultValue(EWindingImage.Undefined)]
    public EWindingImage TVWindingImage
    {
      get { return m_eTVWindingImage; }
      set { m_eTVWindingImage = value; }
    }

    /// <summary>
    /// DefaultValue here is LineToLine. The attribute is written for any other value, including the
    /// field's start value if that differs.
    /// </summary>
    [XmlAttribute("HVWindingLine")]
    [DefaultValue(EWindingLine.LineToLine)]
    public EWindingLine HVWindingLine
    {
      get { return m_eHVWindingLine; }
      set { m_eHVWindingLine = value; }
    }

    [XmlAttribute("LVWindingLine")]
    [DefaultValue(EWindingLine.LineToLine)]
    public EWindingLine LVWindingLine
    {
      get { return m_eLVWindingLine; }
      set { m_eLVWindingLine = value; }
    }

    [XmlAttribute("TertiaryWindingLine")]
    [DefaultValue(EWindingLine.LineToLine)]
    public EWindingLine TertiaryWindingLine
    {
      get { return m_eTertiaryWindingLine; }
      set { m_eTertiaryWindingLine = value; }
    }

    /// <summary>
    /// Each winding's details are written as a child element named after the winding, not as
    /// attributes.
    /// </summary>
    [XmlElement("HVWindingDetails")]
    public WindingDetails HVWindingDetails
    {
      get { return m_oHVWindingDetails; }
      set { m_oHVWindingDetails = value; }
    }

    [XmlElement("LVWindingDetails")]
    public WindingDetails LVWindingDetails
    {
      get { return m_oLVWindingDetails; }
      set { m_oLVWindingDetails = value; }
    }

    [XmlElement("TVWindingDetails")]
    public WindingDetails TVWindingDetails
    {
      get { return m_oTVWindingDetails; }
      set { m_oTVWindingDetails = value; }
    }

    /// <summary>
    /// This base nameplate stores no voltages. It always reads as unset and ignores writes, and
    /// XmlIgnore keeps it out of the file. Subclasses that hold voltages override it.
    /// </summary>
    [XmlIgnore]
    public virtual double KV0
    {
      // Writes are discarded. Setting KV0 on a plain TransformerNameplate and reading it back
      // gives double.MinValue, not the value set.
      get { return double.MinValue; }
      set { }
    }

    /// <summary>
    /// Same placeholder behaviour as KV0: XmlIgnore, always the unset marker, writes dropped.
    /// </summary>
    [XmlIgnore]
    public virtual double KV1
    {
      get { return double.MinValue; }
      set { }
    }

    [XmlIgnore]
    public virtual double KV2
    {
      get { return double.MinValue; }
      set { }
    }

    /// <summary>
    /// XmlIgnore keeps this flag out of the file, so it describes only the current session's state.
    /// </summary>
    [XmlIgnore]
    public bool ImagesInitialized
    {
      get { return m_bImagesInitialized; }
      set { m_bImagesInitialized = value; }
    }

    /// <summary>
    /// Oil volume is written only while it differs from the unset marker.
    /// </summary>
    [XmlAttribute("oil-volume")]
    [DefaultValue(double.MinValue)]
    public double OilVolume
    {
      // Stored as given, without the rounding the Va setters apply, so 12.345 stays 12.345.
      get { return m_dOilVolume; }
      set { m_dOilVolume = value; }
    }

    /// <summary>
    /// Because the setter rounds, the value written to the file is always the rounded one.
    /// </summary>
    [XmlAttribute("Va-0")]
    [DefaultValue(double.MinValue)]
    public double Va0
    {
      get { return m_dVa0; }
      // Rounding happens on every write, including when XmlSerializer reads the attribute back. A
      // file holding 99.96 therefore loads as 100.0.
      set { m_dVa0 = RoundedDouble(value, VA_ROUNDING_DIGITS); }
    }

    [XmlAttribute("Va-1")]
    [DefaultValue(double.MinValue)]
    public double Va1
    {
      get { return m_dVa1; }
      // A small rating such as 0.04 rounds to 0.0. That is a set value, and it no longer equals
      // the unset marker.
      set { m_dVa1 = RoundedDouble(value, VA_ROUNDING_DIGITS); }
    }

    [XmlAttribute("Va-2")]
    [DefaultValue(double.MinValue)]
    public double Va2
    {
      get { return m_dVa2; }
      set { m_dVa2 = RoundedDouble(value, VA_ROUNDING_DIGITS); }
    }

    [XmlAttribute("Va-3")]
    [DefaultValue(double.MinValue)]
    public double Va3
    {
      get { return m_dVa3; }
      set { m_dVa3 = RoundedDouble(value, VA_ROUNDING_DIGITS); }
    }

    [XmlAttribute("BIL")]
    [DefaultValue(double.MinValue)]
    public double BIL
    {
      get { return m_dBIL; }
      // BIL is stored unrounded, unlike the Va ratings.
      set { m_dBIL = value; }
    }

    [XmlAttribute("weight")]
    [DefaultValue(double.MinValue)]
    public double Weight
    {
      get { return m_dWeight; }
      set { m_dWeight = value; }
    }

    [XmlAttribute("ieee-transformer-type")]
    [DefaultValue(EIEEETransformerType.Unknown)]
    public EIEEETransformerType IEEETransformerType
    {
      get { return m_eIEEETransformerType; }
      set { m_eIEEETransformerType = value; }
    }

    [XmlAttribute("pct-impedance")]
    [DefaultValue(double.MinValue)]
    public double PctImpedance
    {
      // Percent impedance is stored without rounding.
      get { return m_dPctImpedance; }
      set { m_dPctImpedance = value; }
    }

    /// <summary>
    /// XmlArray wraps the entries in an outer "leakage-reactance-nameplates" element, with one
    /// "leakage-reactance-nameplate" child per entry.
    /// </summary>
    [XmlArray("leakage-reactance-nameplates")]
    [XmlArrayItem("leakage-reactance-nameplate")]
    public List<LReactanceNameplate> LReactanceHLNameplate
    {
      // The getter returns the list itself. Callers that add or remove entries change this
      // nameplate directly, and the merge methods pass it on in the same way.
      get { return m_cLRHLNameplate; }
      set { m_cLRHLNameplate = value; }
    }

    /// <summary>
    /// The base class has only the HL leakage-reactance list. It returns null here, so callers must
    /// check for null before using the list.
    /// </summary>
    [XmlIgnore]
    public virtual List<LReactanceNameplate> LReactanceHTNameplate
    {
      // This returns null while the HL list starts empty, so code handling all three reactance
      // lists cannot treat them alike.
      get { return null; }
      set { }
    }

    [XmlIgnore]
    public virtual List<LReactanceNameplate> LReactanceLTNameplate
    {
      // The setter discards its value, so assigning a list here and reading it back gives null.
      get { return null; }
      set { }
    }

    /// <summary>
    /// The whole holder object is written as one "tapchanger-nameplates" element.
    /// </summary>
    [XmlElement("tapchanger-nameplates")]
    public TapChangerNameplates TapChangerNameplates
    {
      // Replacing this holder also changes what TapChangerNameplateList returns, because that
      // property reads through it.
      get { return m_oTapChangerNameplates; }
      set { m_oTapChangerNameplates = value; }
    }

    /// <summary>
    /// XmlIgnore is needed because the same list is already saved inside TapChangerNameplates.
    /// Serializing both would write the tap changers twice.
    /// </summary>
    [XmlIgnore]
    public List<TapChangerNameplate> TapChangerNameplateList
    {
      // Reads from the current holder on each access, so it follows any replacement of
      // TapChangerNameplates.
      get { return m_oTapChangerNameplates.NameplateList; }
      // Writes into the current holder rather than replacing it, so TapChangerNameplates and this
      // property keep showing the same data.
      set { m_oTapChangerNameplates.NameplateList = value; }
    }

    /// <summary>
    /// Returns null in this class, so callers must check for null. A subclass that has a layout
    /// overrides this.
    /// </summary>
    [XmlIgnore]
    public virtual PhysicalLayout PhysicalLayout
    {
      // Writes are ignored, as with the other placeholder members of this class.
      get { return null; }
      set { }
    }

    /// <summary>
    /// Starts from the base class's list and appends to it. The base exceptions come first, and
    /// this class adds at most one entry, NoClass.
    /// </summary>
    public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
    {
      List<ENameplateExceptions> cRet = base.CheckValidNameplate(oModel);

      // Dry-type nameplates skip the class requirement and keep only the base checks.
      if (this is DryTypeNameplate)
        return cRet;

      // Any ClassName other than Undefined passes, whether it was chosen in the program or loaded
      // from a file.
      if (ClassName == EClasses.Undefined)
        cRet.Add(ENameplateExceptions.NoClass);

      return cRet;
    }

    /// <summary>
    /// The unset marker is returned as it is, so a value that was never set stays equal to the XML
    /// default and is never rounded.
    /// </summary>
    protected double RoundedDouble(double dValue, int iRoundingDigits)
    {
      // An exact == comparison is enough here, because unset fields hold the constant itself,
      // copied and never computed.
      if (dValue == double.MinValue)
        return dValue;

      // Math.Round throws ArgumentOutOfRangeException when iRoundingDigits is below 0 or above 15.
      // The callers in this class pass VA_ROUNDING_DIGITS, which is 1.
      return Math.Round(dValue, iRoundingDigits);
    }

    /// <summary>
    /// Only HV and LV are derived from the configuration here. The tertiary is cleared, and a
    /// subclass with a third winding overrides this to set it.
    /// </summary>
    public virtual void SetWindingConfiguration(EApparatus eApparatusType, EConfiguration eConfiguration)
    {
      // HV is looked up and configured before LV. If the LV lookup throws, the HV details keep
      // their change. For D_Y the HV details become Delta.
      ConfigureWindingDetails(HVWindingDetails, GetHVConfiguration(eConfiguration));
      // For D_Y the LV details become Wye. Subtype and terminal rotation survive only on a winding
      // whose type did not change.
      ConfigureWindingDetails(LVWindingDetails, GetLVConfiguration(eConfiguration));

      // Only the TertiaryWinding enum is written here. TVWindingDetails keeps its winding type,
      // subtype and rotation.
      TertiaryWinding = EWindingConfiguration.Undefined;
    }

    /// <summary>
    /// Maps each configuration to its HV winding type. The lookup throws KeyNotFoundException for
    /// any configuration missing from the table, so a new EConfiguration value needs an entry here,
    /// in the LV table and in the TV table.
    /// </summary>
    private static Dictionary<EConfiguration, EWindingType> cHVConfiguration =
      new Dictionary<EConfiguration, EWindingType>
      {
        {EConfiguration.D_D,     EWindingType.Delta },
        {EConfiguration.D_Y,     EWindingType.Delta},
        {EConfiguration.D_ZZY,   EWindingType.Delta},
        {EConfiguration.Y_D,     EWindingType.Wye},
        {EConfiguration.Y_Y,     EWindingType.Wye},
        {EConfiguration.ZIG_ZAG, EWindingType.ZigZag},
        {EConfiguration.ZZY_D,   EWindingType.ZigZag},
        {EConfiguration.SCOTT_TEE, EWindingType.ScottTee},
        {EConfiguration.SINGLE,  EWindingType.Single},
        {EConfiguration.D_D_D,   EWindingType.Delta },
        {EConfiguration.D_D_Y,   EWindingType.Delta},
        {EConfiguration.D_Y_D,   EWindingType.Delta},
        {EConfiguration.D_Y_Y,   EWindingType.Delta},
        {EConfiguration.Y_D_D,   EWindingType.Wye},
        {EConfiguration.Y_Y_D,   EWindingType.Wye},
        {EConfiguration.Y_D_Y,   EWindingType.Wye},
        {EConfiguration.Y_Y_Y,   EWindingType.Wye},
        {EConfiguration.Y_Z_Z,   EWindingType.Wye},
        {EConfiguration.D_Z_Z,   EWindingType.Delta},
        {EConfiguration.Y_Y_Z,   EWindingType.Wye },
        {EConfiguration.Delta,   EWindingType.Delta},
        {EConfiguration.Wye,     EWindingType.Wye},
        {EConfiguration.Undefined, EWindingType.Undefined},
        // the configurations 011 adds: the winding types their letters name; Undefined where they name none
        {EConfiguration.A, EWindingType.Undefined},
        {EConfiguration.AutoTransformer, EWindingType.Undefined},
        {EConfiguration.AutoTransformerQBooster, EWindingType.Undefined},
        {EConfiguration.AutoTransformerTertiary, EWindingType.Undefined},
        {EConfiguration.AutoTransformerWithQBooster, EWindingType.Undefined},
        {EConfiguration.AutoTransformerWithTertiaryAndQBoosterConfiguration, EWindingType.Undefined},
        {EConfiguration.AutotransformerNoTertiary, EWindingType.Undefined},
        {EConfiguration.AutotransformerWithTertiary, EWindingType.Undefined},
        {EConfiguration.DYn, EWindingType.Delta},
        {EConfiguration.DZn, EWindingType.Delta},
        {EConfiguration.D_YN_D, EWindingType.Delta},
        {EConfiguration.D_YN_Y, EWindingType.Delta},
        {EConfiguration.DeltaGround, EWindingType.Delta},
        {EConfiguration.DualD1d0, EWindingType.Delta},
        {EConfiguration.DualD1d6, EWindingType.Delta},
        {EConfiguration.DualD1y0, EWindingType.Delta},
        {EConfiguration.DualD1y6, EWindingType.Delta},
        {EConfiguration.DualY1d0, EWindingType.Wye},
        {EConfiguration.DualY1d6, EWindingType.Wye},
        {EConfiguration.DualY1y0, EWindingType.Wye},
        {EConfiguration.DualY1y6, EWindingType.Wye},
        {EConfiguration.DualZ1z0, EWindingType.ZigZag},
        {EConfiguration.GeneratorTransformer, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerFrontYOr4, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerRearYOr4, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.NeutralGrounding, EWindingType.Undefined},
        {EConfiguration.SLost, EWindingType.Undefined},
        {EConfiguration.SineDoubleWinding, EWindingType.Undefined},
        {EConfiguration.SingleA2a0, EWindingType.Undefined},
        {EConfiguration.SingleAa, EWindingType.Undefined},
        {EConfiguration.SingleD1d1, EWindingType.Delta},
        {EConfiguration.SingleDd, EWindingType.Delta},
        {EConfiguration.SingleDy, EWindingType.Delta},
        {EConfiguration.SingleDz, EWindingType.Delta},
        {EConfiguration.SingleGroundingBank, EWindingType.Undefined},
        {EConfiguration.SingleReactor, EWindingType.Undefined},
        {EConfiguration.SingleRegulator, EWindingType.Undefined},
        {EConfiguration.SingleShuntReactor, EWindingType.Undefined},
        {EConfiguration.SingleSingleWinding, EWindingType.Undefined},
        {EConfiguration.SingleYd, EWindingType.Wye},
        {EConfiguration.SingleYy, EWindingType.Wye},
        {EConfiguration.SingleYz, EWindingType.Wye},
        {EConfiguration.SingleZ1z0, EWindingType.ZigZag},
        {EConfiguration.Tee, EWindingType.ScottTee},
        {EConfiguration.ThreePhaseAuto, EWindingType.Undefined},
        {EConfiguration.ThreePhaseAutoTertiary, EWindingType.Undefined},
        {EConfiguration.ThreePhaseReactor, EWindingType.Undefined},
        {EConfiguration.ThreePhaseRegulator, EWindingType.Undefined},
        {EConfiguration.TwoWindingDelta, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactorFrontYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactorRearYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingWye, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactorFrontYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactorRearYOr4, EWindingType.Undefined},
        {EConfiguration.Waiting, EWindingType.Undefined},
        {EConfiguration.Wind1Wind3, EWindingType.Undefined},
        {EConfiguration.Wind1Wind3WyeNeutral, EWindingType.Undefined},
        {EConfiguration.WyeGround, EWindingType.Wye},
        {EConfiguration.WyeNeutral, EWindingType.Wye},
        {EConfiguration.YN_Y, EWindingType.Wye},
        {EConfiguration.YN_YN_D, EWindingType.Wye},
        {EConfiguration.YN_YN_Y, EWindingType.Wye},
        {EConfiguration.YN_Y_D, EWindingType.Wye},
        {EConfiguration.YZn, EWindingType.Wye},
        {EConfiguration.YnD, EWindingType.Wye},
        {EConfiguration.YnY, EWindingType.Wye},
        {EConfiguration.YnYn, EWindingType.Wye},
        {EConfiguration.Za, EWindingType.Undefined},
        {EConfiguration.ZigZag1D0, EWindingType.ZigZag},
        {EConfiguration.ZigZag1Y0, EWindingType.ZigZag},
        {EConfiguration._2WindingTransformerQBooster, EWindingType.Undefined},
        {EConfiguration.barConnectedBreaker, EWindingType.Undefined},
        {EConfiguration.nA, EWindingType.Undefined},
        {EConfiguration.nY, EWindingType.Undefined}
      };

    /// <summary>
    /// Public and static, so the HV type can be read for any configuration without a nameplate. For
    /// example, Y_D_D gives Wye.
    /// </summary>
    public static EWindingType GetHVConfiguration(EConfiguration eConfiguration)
    {
      return cHVConfiguration[eConfiguration];
    }

    /// <summary>
    /// LV winding type for each configuration. For example, D_Y gives Delta on HV and Wye on LV.
    /// </summary>
    private static Dictionary<EConfiguration, EWindingType> cLVConfiguration =
      new Dictionary<EConfiguration, EWindingType>
      {
        {EConfiguration.D_D,     EWindingType.Delta },
        {EConfiguration.D_Y,     EWindingType.Wye},
        {EConfiguration.D_ZZY,   EWindingType.ZigZag},
        {EConfiguration.Y_D,     EWindingType.Delta},
        {EConfiguration.Y_Y,     EWindingType.Wye},
        {EConfiguration.ZIG_ZAG, EWindingType.ZigZag},
        {EConfiguration.ZZY_D,   EWindingType.Delta},
        {EConfiguration.SCOTT_TEE, EWindingType.ScottTee},
        {EConfiguration.SINGLE,  EWindingType.Single},
        {EConfiguration.D_D_D,   EWindingType.Delta },
        {EConfiguration.D_D_Y,   EWindingType.Delta},
        {EConfiguration.D_Y_D,   EWindingType.Wye},
        {EConfiguration.D_Y_Y,   EWindingType.Wye},
        {EConfiguration.Y_D_D,   EWindingType.Delta},
        {EConfiguration.Y_Y_D,   EWindingType.Wye},
        {EConfiguration.Y_D_Y,   EWindingType.Delta},
        {EConfiguration.Y_Y_Y,   EWindingType.Wye},
        {EConfiguration.Y_Z_Z,   EWindingType.ZigZag},
        {EConfiguration.D_Z_Z,   EWindingType.ZigZag},
        {EConfiguration.Y_Y_Z,   EWindingType.Wye },
        {EConfiguration.Delta,   EWindingType.Delta},
        {EConfiguration.Wye,     EWindingType.Wye},
        {EConfiguration.Undefined, EWindingType.Undefined},
        // the configurations 011 adds: the winding types their letters name; Undefined where they name none
        {EConfiguration.A, EWindingType.Undefined},
        {EConfiguration.AutoTransformer, EWindingType.Undefined},
        {EConfiguration.AutoTransformerQBooster, EWindingType.Undefined},
        {EConfiguration.AutoTransformerTertiary, EWindingType.Undefined},
        {EConfiguration.AutoTransformerWithQBooster, EWindingType.Undefined},
        {EConfiguration.AutoTransformerWithTertiaryAndQBoosterConfiguration, EWindingType.Undefined},
        {EConfiguration.AutotransformerNoTertiary, EWindingType.Undefined},
        {EConfiguration.AutotransformerWithTertiary, EWindingType.Undefined},
        {EConfiguration.DYn, EWindingType.Wye},
        {EConfiguration.DZn, EWindingType.ZigZag},
        {EConfiguration.D_YN_D, EWindingType.Wye},
        {EConfiguration.D_YN_Y, EWindingType.Wye},
        {EConfiguration.DeltaGround, EWindingType.Delta},
        {EConfiguration.DualD1d0, EWindingType.Delta},
        {EConfiguration.DualD1d6, EWindingType.Delta},
        {EConfiguration.DualD1y0, EWindingType.Wye},
        {EConfiguration.DualD1y6, EWindingType.Wye},
        {EConfiguration.DualY1d0, EWindingType.Delta},
        {EConfiguration.DualY1d6, EWindingType.Delta},
        {EConfiguration.DualY1y0, EWindingType.Wye},
        {EConfiguration.DualY1y6, EWindingType.Wye},
        {EConfiguration.DualZ1z0, EWindingType.ZigZag},
        {EConfiguration.GeneratorTransformer, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerFrontYOr4, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerRearYOr4, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.NeutralGrounding, EWindingType.Undefined},
        {EConfiguration.SLost, EWindingType.Undefined},
        {EConfiguration.SineDoubleWinding, EWindingType.Undefined},
        {EConfiguration.SingleA2a0, EWindingType.Undefined},
        {EConfiguration.SingleAa, EWindingType.Undefined},
        {EConfiguration.SingleD1d1, EWindingType.Delta},
        {EConfiguration.SingleDd, EWindingType.Delta},
        {EConfiguration.SingleDy, EWindingType.Wye},
        {EConfiguration.SingleDz, EWindingType.ZigZag},
        {EConfiguration.SingleGroundingBank, EWindingType.Undefined},
        {EConfiguration.SingleReactor, EWindingType.Undefined},
        {EConfiguration.SingleRegulator, EWindingType.Undefined},
        {EConfiguration.SingleShuntReactor, EWindingType.Undefined},
        {EConfiguration.SingleSingleWinding, EWindingType.Undefined},
        {EConfiguration.SingleYd, EWindingType.Delta},
        {EConfiguration.SingleYy, EWindingType.Wye},
        {EConfiguration.SingleYz, EWindingType.ZigZag},
        {EConfiguration.SingleZ1z0, EWindingType.ZigZag},
        {EConfiguration.Tee, EWindingType.ScottTee},
        {EConfiguration.ThreePhaseAuto, EWindingType.Undefined},
        {EConfiguration.ThreePhaseAutoTertiary, EWindingType.Undefined},
        {EConfiguration.ThreePhaseReactor, EWindingType.Undefined},
        {EConfiguration.ThreePhaseRegulator, EWindingType.Undefined},
        {EConfiguration.TwoWindingDelta, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactorFrontYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactorRearYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingWye, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactorFrontYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactorRearYOr4, EWindingType.Undefined},
        {EConfiguration.Waiting, EWindingType.Undefined},
        {EConfiguration.Wind1Wind3, EWindingType.Undefined},
        {EConfiguration.Wind1Wind3WyeNeutral, EWindingType.Undefined},
        {EConfiguration.WyeGround, EWindingType.Wye},
        {EConfiguration.WyeNeutral, EWindingType.Wye},
        {EConfiguration.YN_Y, EWindingType.Wye},
        {EConfiguration.YN_YN_D, EWindingType.Wye},
        {EConfiguration.YN_YN_Y, EWindingType.Wye},
        {EConfiguration.YN_Y_D, EWindingType.Wye},
        {EConfiguration.YZn, EWindingType.ZigZag},
        {EConfiguration.YnD, EWindingType.Delta},
        {EConfiguration.YnY, EWindingType.Wye},
        {EConfiguration.YnYn, EWindingType.Wye},
        {EConfiguration.Za, EWindingType.Undefined},
        {EConfiguration.ZigZag1D0, EWindingType.Delta},
        {EConfiguration.ZigZag1Y0, EWindingType.Wye},
        {EConfiguration._2WindingTransformerQBooster, EWindingType.Undefined},
        {EConfiguration.barConnectedBreaker, EWindingType.Undefined},
        {EConfiguration.nA, EWindingType.Undefined},
        {EConfiguration.nY, EWindingType.Undefined}
      };

    /// <summary>
    /// For the three-part configurations in the first block of the table, the LV type is the middle
    /// letter: Y_D_Y gives Delta and D_Y_D gives Wye.
    /// </summary>
    public static EWindingType GetLVConfiguration(EConfiguration eConfiguration)
    {
      return cLVConfiguration[eConfiguration];
    }

    /// <summary>
    /// Two-winding configurations map to Undefined because they have no tertiary. SINGLE maps to
    /// Single so a single-phase unit gets the same type on all three windings.
    /// </summary>
    private static Dictionary<EConfiguration, EWindingType> cTVConfiguration =
  new Dictionary<EConfiguration, EWindingType>
  {
        {EConfiguration.D_D,     EWindingType.Undefined },
        {EConfiguration.D_Y,     EWindingType.Undefined},
        {EConfiguration.D_ZZY,   EWindingType.Undefined},
        {EConfiguration.Y_D,     EWindingType.Undefined},
        {EConfiguration.Y_Y,     EWindingType.Undefined},
        {EConfiguration.ZIG_ZAG, EWindingType.Undefined},
        {EConfiguration.ZZY_D,   EWindingType.Undefined},
        {EConfiguration.SCOTT_TEE, EWindingType.Undefined},
        {EConfiguration.SINGLE,  EWindingType.Single},
        {EConfiguration.D_D_D,   EWindingType.Delta },
        {EConfiguration.D_D_Y,   EWindingType.Wye},
        {EConfiguration.D_Y_D,   EWindingType.Delta},
        {EConfiguration.D_Y_Y,   EWindingType.Wye},
        {EConfiguration.Y_D_D,   EWindingType.Delta},
        {EConfiguration.Y_Y_D,   EWindingType.Delta},
        {EConfiguration.Y_D_Y,   EWindingType.Wye},
        {EConfiguration.Y_Y_Y,   EWindingType.Wye},
        {EConfiguration.Y_Z_Z,   EWindingType.ZigZag},
        {EConfiguration.D_Z_Z,   EWindingType.ZigZag},
        {EConfiguration.Y_Y_Z,   EWindingType.ZigZag },
        {EConfiguration.Delta,   EWindingType.Delta},
        {EConfiguration.Wye,     EWindingType.Wye},
        {EConfiguration.Undefined, EWindingType.Undefined},
        // the configurations 011 adds: the winding types their letters name; Undefined where they name none
        {EConfiguration.A, EWindingType.Undefined},
        {EConfiguration.AutoTransformer, EWindingType.Undefined},
        {EConfiguration.AutoTransformerQBooster, EWindingType.Undefined},
        {EConfiguration.AutoTransformerTertiary, EWindingType.Undefined},
        {EConfiguration.AutoTransformerWithQBooster, EWindingType.Undefined},
        {EConfiguration.AutoTransformerWithTertiaryAndQBoosterConfiguration, EWindingType.Undefined},
        {EConfiguration.AutotransformerNoTertiary, EWindingType.Undefined},
        {EConfiguration.AutotransformerWithTertiary, EWindingType.Undefined},
        {EConfiguration.DYn, EWindingType.Undefined},
        {EConfiguration.DZn, EWindingType.Undefined},
        {EConfiguration.D_YN_D, EWindingType.Delta},
        {EConfiguration.D_YN_Y, EWindingType.Wye},
        {EConfiguration.DeltaGround, EWindingType.Delta},
        {EConfiguration.DualD1d0, EWindingType.Delta},
        {EConfiguration.DualD1d6, EWindingType.Delta},
        {EConfiguration.DualD1y0, EWindingType.Wye},
        {EConfiguration.DualD1y6, EWindingType.Wye},
        {EConfiguration.DualY1d0, EWindingType.Delta},
        {EConfiguration.DualY1d6, EWindingType.Delta},
        {EConfiguration.DualY1y0, EWindingType.Wye},
        {EConfiguration.DualY1y6, EWindingType.Wye},
        {EConfiguration.DualZ1z0, EWindingType.ZigZag},
        {EConfiguration.GeneratorTransformer, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerFrontYOr4, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerRearYOr4, EWindingType.Undefined},
        {EConfiguration.GeneratorTransformerWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.NeutralGrounding, EWindingType.Undefined},
        {EConfiguration.SLost, EWindingType.Undefined},
        {EConfiguration.SineDoubleWinding, EWindingType.Undefined},
        {EConfiguration.SingleA2a0, EWindingType.Undefined},
        {EConfiguration.SingleAa, EWindingType.Undefined},
        {EConfiguration.SingleD1d1, EWindingType.Undefined},
        {EConfiguration.SingleDd, EWindingType.Undefined},
        {EConfiguration.SingleDy, EWindingType.Undefined},
        {EConfiguration.SingleDz, EWindingType.Undefined},
        {EConfiguration.SingleGroundingBank, EWindingType.Undefined},
        {EConfiguration.SingleReactor, EWindingType.Undefined},
        {EConfiguration.SingleRegulator, EWindingType.Undefined},
        {EConfiguration.SingleShuntReactor, EWindingType.Undefined},
        {EConfiguration.SingleSingleWinding, EWindingType.Undefined},
        {EConfiguration.SingleYd, EWindingType.Undefined},
        {EConfiguration.SingleYy, EWindingType.Undefined},
        {EConfiguration.SingleYz, EWindingType.Undefined},
        {EConfiguration.SingleZ1z0, EWindingType.Undefined},
        {EConfiguration.Tee, EWindingType.Undefined},
        {EConfiguration.ThreePhaseAuto, EWindingType.Undefined},
        {EConfiguration.ThreePhaseAutoTertiary, EWindingType.Undefined},
        {EConfiguration.ThreePhaseReactor, EWindingType.Undefined},
        {EConfiguration.ThreePhaseRegulator, EWindingType.Undefined},
        {EConfiguration.TwoWindingDelta, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactorFrontYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingDeltaWithTertiaryReactorRearYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingWye, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactor, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactorFrontYOr4, EWindingType.Undefined},
        {EConfiguration.TwoWindingWyeWithTertiaryReactorRearYOr4, EWindingType.Undefined},
        {EConfiguration.Waiting, EWindingType.Undefined},
        {EConfiguration.Wind1Wind3, EWindingType.Undefined},
        {EConfiguration.Wind1Wind3WyeNeutral, EWindingType.Undefined},
        {EConfiguration.WyeGround, EWindingType.Wye},
        {EConfiguration.WyeNeutral, EWindingType.Wye},
        {EConfiguration.YN_Y, EWindingType.Undefined},
        {EConfiguration.YN_YN_D, EWindingType.Delta},
        {EConfiguration.YN_YN_Y, EWindingType.Wye},
        {EConfiguration.YN_Y_D, EWindingType.Delta},
        {EConfiguration.YZn, EWindingType.Undefined},
        {EConfiguration.YnD, EWindingType.Undefined},
        {EConfiguration.YnY, EWindingType.Undefined},
        {EConfiguration.YnYn, EWindingType.Undefined},
        {EConfiguration.Za, EWindingType.Undefined},
        {EConfiguration.ZigZag1D0, EWindingType.Delta},
        {EConfiguration.ZigZag1Y0, EWindingType.Wye},
        {EConfiguration._2WindingTransformerQBooster, EWindingType.Undefined},
        {EConfiguration.barConnectedBreaker, EWindingType.Undefined},
        {EConfiguration.nA, EWindingType.Undefined},
        {EConfiguration.nY, EWindingType.Undefined}
  };

    /// <summary>
    /// For those same three-part configurations, the tertiary type is the last letter: D_D_Y gives
    /// Wye and Y_Y_Z gives ZigZag.
    /// </summary>
    public static EWindingType GetTVConfiguration(EConfiguration eConfiguration)
    {
      return cTVConfiguration[eConfiguration];
    }

    /// <summary>
    /// Subtype and terminal rotation only make sense for one winding type, so they are cleared when
    /// the type changes. Setting the same type again keeps them.
    /// </summary>
    public virtual void ConfigureWindingDetails(WindingDetails oWindingDetails, EWindingType eNewWindingType)
    {
      // The details object's own type is compared here, not the nameplate's HVWinding, LVWinding
      // or TertiaryWinding enums.
      if (oWindingDetails.WindingType != eNewWindingType)
      {
        oWindingDetails.WindingType = eNewWindingType;
        // For example, a Wye winding with a subtype that is switched to Delta comes out as Delta,
        // with subtype and rotation both Undefined.
        oWindingDetails.WindingSubType = EWindingSubType.Undefined;
        oWindingDetails.TerminalRotation = ETerminalRotation.Undefined;
      }
    }

    /// <summary>
    /// A value not listed below leaves Configuration as it was. Three-winding configurations have
    /// no CSV equivalent.
    /// </summary>
    public void ConvertCSVConfigToSFRAConfig(ECSVWindingConfiguration eConfiguration)
    {
      // Only Configuration changes here. Winding details and images keep their old values until
      // SetWindingConfiguration and InitializeWindingImages are called with the new configuration.
      switch (eConfiguration)
      {
        // DeltaWye becomes D_Y, which the winding tables turn into HV Delta and LV Wye.
        case ECSVWindingConfiguration.DeltaWye:
          this.Configuration = EConfiguration.D_Y;
          break;
        case ECSVWindingConfiguration.WyeDelta:
          this.Configuration = EConfiguration.Y_D;
          break;
        case ECSVWindingConfiguration.WyeWye:
          this.Configuration = EConfiguration.Y_Y;
          break;
        // DeltaDelta becomes D_D, so both windings map to Delta.
        case ECSVWindingConfiguration.DeltaDelta:
          this.Configuration = EConfiguration.D_D;
          break;
        case ECSVWindingConfiguration.ZigZag:
          this.Configuration = EConfiguration.ZIG_ZAG;
          break;
        case ECSVWindingConfiguration.Scott:
          this.Configuration = EConfiguration.SCOTT_TEE;
          break;
        // DZzy becomes D_ZZY, which the tables turn into HV Delta and LV ZigZag.
        case ECSVWindingConfiguration.DZzy:
          this.Configuration = EConfiguration.D_ZZY;
          break;
        case ECSVWindingConfiguration.ZzyD:
          this.Configuration = EConfiguration.ZZY_D;
          break;
        // OnePhase becomes SINGLE, which the three tables map to Single on HV, LV and tertiary
        // alike.
        case ECSVWindingConfiguration.OnePhase:
          this.Configuration = EConfiguration.SINGLE;
          break;
        // Unknown explicitly writes Undefined and overwrites any earlier configuration, whereas an
        // unlisted value leaves the old one in place.
        case ECSVWindingConfiguration.Unknown:
          this.Configuration = EConfiguration.Undefined;
          break;
      }
    }

    /// <summary>
    /// Two-winding cases set only HV and LV, so the tertiary image keeps whatever value it had. A
    /// configuration not listed changes no image at all. This method does not set
    /// ImagesInitialized.
    /// </summary>
    public void InitializeWindingImages(EConfiguration eConfiguration)
    {
      // Wherever HV is a delta or a wye, a delta or wye LV or tertiary is drawn Left when its type
      // differs from HV's and Up when it matches. Zig-zags are always drawn Up.
      switch (eConfiguration)
      {
        case EConfiguration.D_D:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.DeltaUp;
          break;

        // HV is a delta, so the differing wye LV is drawn Left with neutral.
        case EConfiguration.D_Y:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.WyeLeftWithNeutral;
          break;

        case EConfiguration.Y_Y:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.WyeUpWithNeutral;
          break;

        case EConfiguration.Y_D:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.DeltaLeft;
          break;

        case EConfiguration.D_ZZY:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.ZigZagUp;
          break;

        // With a zig-zag HV, the delta LV is drawn Up, so the Left rule for differing windings
        // does not apply here.
        case EConfiguration.ZZY_D:
          this.HVWindingImage = EWindingImage.ZigZagUp;
          this.LVWindingImage = EWindingImage.DeltaUp;
          break;

        // The three-winding cases set all three images, so nothing from an earlier configuration
        // remains.
        case EConfiguration.D_D_D:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.DeltaUp;
          this.TVWindingImage = EWindingImage.DeltaUp;
          break;

        case EConfiguration.D_D_Y:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.DeltaUp;
          this.TVWindingImage = EWindingImage.WyeLeftWithNeutral;
          break;

        case EConfiguration.D_Y_D:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.WyeLeftWithNeutral;
          this.TVWindingImage = EWindingImage.DeltaUp;
          break;

        case EConfiguration.D_Y_Y:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.WyeLeftWithNeutral;
          this.TVWindingImage = EWindingImage.WyeLeftWithNeutral;
          break;

        case EConfiguration.Y_Y_Y:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.TVWindingImage = EWindingImage.WyeUpWithNeutral;
          break;

        case EConfiguration.Y_Y_D:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.TVWindingImage = EWindingImage.DeltaLeft;
          break;

        // The tertiary matches the wye HV and is drawn Up, while the delta LV differs and is drawn
        // Left.
        case EConfiguration.Y_D_Y:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.DeltaLeft;
          this.TVWindingImage = EWindingImage.WyeUpWithNeutral;
          break;

        case EConfiguration.Y_D_D:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.DeltaLeft;
          this.TVWindingImage = EWindingImage.DeltaLeft;
          break;

        case EConfiguration.Y_Y_Z:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.TVWindingImage = EWindingImage.ZigZagUp;
          break;

        case EConfiguration.Y_Z_Z:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.ZigZagUp;
          this.TVWindingImage = EWindingImage.ZigZagUp;
          break;

        case EConfiguration.D_Z_Z:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.ZigZagUp;
          this.TVWindingImage = EWindingImage.ZigZagUp;
          break;

        // The single-letter Delta and Wye cases draw all three windings alike, tertiary included.
        case EConfiguration.Delta:
          this.HVWindingImage = EWindingImage.DeltaUp;
          this.LVWindingImage = EWindingImage.DeltaUp;
          this.TVWindingImage = EWindingImage.DeltaUp;
          break;

        // A single-phase unit shows the Single image on every winding, matching the tables, which
        // give Single on all three.
        case EConfiguration.SINGLE:
          this.HVWindingImage = EWindingImage.Single;
          this.LVWindingImage = EWindingImage.Single;
          this.TVWindingImage = EWindingImage.Single;
          break;

        case EConfiguration.Wye:
          this.HVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.LVWindingImage = EWindingImage.WyeUpWithNeutral;
          this.TVWindingImage = EWindingImage.WyeUpWithNeutral;
          break;

        // Unlike the other two-winding cases, ZIG_ZAG and SCOTT_TEE also overwrite the tertiary
        // image.
        case EConfiguration.ZIG_ZAG:
          this.HVWindingImage = EWindingImage.ZigZagUp;
          this.LVWindingImage = EWindingImage.ZigZagUp;
          this.TVWindingImage = EWindingImage.ZigZagUp;
          break;

        case EConfiguration.SCOTT_TEE:
          this.HVWindingImage = EWindingImage.ScottTee;
          this.LVWindingImage = EWindingImage.ScottTee;
          this.TVWindingImage = EWindingImage.ScottTee;
          break;
      }
    }

    /// <summary>
    /// Appends with no duplicate check, so adding the same nameplate twice lists it twice.
    /// </summary>
    public void AddTapChanger(TapChangerNameplate oTapChanger)
    {
      this.TapChangerNameplateList.Add(oTapChanger);
    }

    /// <summary>
    /// Every check runs even after one fails, so cMergeAnalysis collects every mismatch rather than
    /// only the first. Returns true only if the base check and all checks here pass.
    /// </summary>
    public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
    {
      // Starts true and can only be turned to false below.
      bool bRet = true;

      // The base check runs first, so its messages come first in cMergeAnalysis.
      if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
      {
        bRet = false;
      }

      // Throws InvalidCastException if the other model's nameplate is not a TransformerNameplate.
      TransformerNameplate oNameplate2 = (TransformerNameplate)oModel2.Nameplate;

      // Each simple field adds one message naming that field when the two nameplates differ.
      if (this.Phases != oNameplate2.Phases)
      {
        cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_NumPhases));
        bRet = false;
      }

      if (this.Configuration != oNameplate2.Configuration)
      {
        cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Configuration));
        bRet = false;
      }

      // The year of manufacture is compared exactly; no tolerance is applied.
      if (this.YearOfMfg != oNameplate2.YearOfMfg)
      {
        cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_YearofMfr));
        bRet = false;
      }

      // Coolant and TankType are virtual, so an override decides the values compared on both
      // nameplates.
      if (this.Coolant != oNameplate2.Coolant)
      {
        cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Coolant));
        bRet = false;
      }

      if (this.TankType != oNameplate2.TankType)
      {
        cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_TankType));
        bRet = false;
      }

      // The ratings are compared exactly. Their setters have already rounded both sides to 0.1, so
      // 12.34 and 12.31 both store 12.3 and count as equal. An unset value differs from any set
      // value.
      if (this.Va0 != oNameplate2.Va0 ||
        this.Va1 != oNameplate2.Va1 ||
        this.Va2 != oNameplate2.Va2 ||
        this.Va3 != oNameplate2.Va3 ||
        this.VaUnits != oNameplate2.VaUnits)
      {
        // A single message covers all four ratings and the units, so it does not say which one
        // differed.
        cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_MVA_KVA));
        bRet = false;
      }

      // Leakage-reactance entries are checked together with both tap-changer lists, because each
      // entry is compared in the context of its file's tap changers.
      if (!LReactanceNameplate.MergeCriteriaCheck(this.LReactanceHLNameplate,
        oNameplate2.LReactanceHLNameplate,
        this.TapChangerNameplateList,
        oNameplate2.TapChangerNameplateList,
        cMergeAnalysis))
      {
        bRet = false;
      }

      // Tap changers are checked after the leakage reactances, so their messages follow in that
      // order.
      if (!TapChangerNameplates.MergeCriteriaCheck(this.TapChangerNameplates,
        oNameplate2.TapChangerNameplates,
        cMergeAnalysis))
      {
        bRet = false;
      }

      // All three windings are compared whatever the configuration, including the tertiary of a
      // two-winding unit.
      if (!WindingDetails.MergeCriteriaCheck(EWinding.High, this.HVWindingDetails, oNameplate2.HVWindingDetails, cMergeAnalysis))
        bRet = false;

      if (!WindingDetails.MergeCriteriaCheck(EWinding.Low, this.LVWindingDetails, oNameplate2.LVWindingDetails, cMergeAnalysis))
        bRet = false;

      if (!WindingDetails.MergeCriteriaCheck(EWinding.Tertiary, this.TVWindingDetails, oNameplate2.TVWindingDetails, cMergeAnalysis))
        bRet = false;

      // False if the base check or any check here failed; cMergeAnalysis then holds a message for
      // each failure that reported one.
      return bRet;
    }

    /// <summary>
    /// Assumes MergeCriteriaCheck passed first, since the fields it requires to match are not
    /// merged here. The cast throws if the other nameplate is not a TransformerNameplate.
    /// </summary>
    public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
    {
      // The base merge runs first on the same cGuidFixup list that the steps below receive.
      base.MergeNameplate(oModel2, cGuidFixup);

      // If the cast fails, the base merge above has already changed this nameplate.
      TransformerNameplate oNameplate2 = (TransformerNameplate)oModel2.Nameplate;

      // Each field is combined with the matching value from the second file. The order here does
      // not matter because no field depends on another.
      ClassName = Merge(this.ClassName, oNameplate2.ClassName);
      // The matching Merge overload is chosen by each field's type, enum or double.
      WeightUnits = Merge(this.WeightUnits, oNameplate2.WeightUnits);
      VolumeUnits = Merge(this.VolumeUnits, oNameplate2.VolumeUnits);
      OilVolume = Merge(this.OilVolume, oNameplate2.OilVolume);
      // Writing through the Va setters rounds the merged value to one decimal once more.
      Va1 = Merge(this.Va1, oNameplate2.Va1);
      Va2 = Merge(this.Va2, oNameplate2.Va2);
      Va3 = Merge(this.Va3, oNameplate2.Va3);
      BIL = Merge(this.BIL, oNameplate2.BIL);
      Weight = Merge(this.Weight, oNameplate2.Weight);
      PhaseConfiguration = Merge(this.PhaseConfiguration, oNameplate2.PhaseConfiguration);

      // The line settings of all three windings are merged, even on a two-winding unit.
      this.HVWindingLine = Merge(this.HVWindingLine, oNameplate2.HVWindingLine);
      this.LVWindingLine = Merge(this.LVWindingLine, oNameplate2.LVWindingLine);
      this.TertiaryWindingLine = Merge(this.TertiaryWindingLine, oNameplate2.TertiaryWindingLine);

      // The tap changers are merged before the leakage reactances. The reactance merge that
      // follows then sees the merged tap-changer list and any GUID fixups recorded while merging
      // it.
      TapChangerNameplates.Merge(this.TapChangerNameplates,
        oNameplate2.TapChangerNameplates,
        cGuidFixup);

      // The same cGuidFixup list that went to the base merge and the tap-changer merge is passed
      // on here.
      LReactanceNameplate.Merge(this.LReactanceHLNameplate,
        oNameplate2.LReactanceHLNameplate,
        this.TapChangerNameplateList,
        oNameplate2.TapChangerNameplateList,
        cGuidFixup);

      // Winding details are merged last, one winding at a time. HV, LV and tertiary are
      // independent of each other.
      WindingDetails.Merge(this.HVWindingDetails,  oNameplate2.HVWindingDetails);
      // Each call merges into this nameplate's details object, so the objects created by the field
      // initializers are kept.
      WindingDetails.Merge(this.LVWindingDetails,  oNameplate2.LVWindingDetails);
      WindingDetails.Merge(this.TVWindingDetails,  oNameplate2.TVWindingDetails);
    }

    //This method set the helpId for a transformer
    public override string HelpConfigToString()
    {
      // Single-phase units share one help id whatever their configuration.
      if (Phases == ENumPhases.Single)
      {
        // This is checked before Configuration, so a single-phase unit gets "1PH" even when its
        // Configuration is Undefined.
        return "1PH";
      }

      // With no configuration there is no help topic, and the winding designators are not
      // consulted.
      if (Configuration == EConfiguration.Undefined)
      {
        return string.Empty;
      }

      // Both designators are read before either is tested, so an empty HV designator still causes
      // LV's to be read.
      string strHv = HVWindingDetails.HelpDesignator();
      string strLv = LVWindingDetails.HelpDesignator();

      // A partial id is never returned. If any winding has no designator the result is empty, so
      // no help topic is chosen.
      if (strHv == string.Empty || strLv == string.Empty)
      {
        return string.Empty;
      }
      else
      {
        // The id is the HV designator followed by LV, then the tertiary when there is one. For
        // example, designators "D" and "Y" give "DY".
        string strConfig = strHv + strLv;

        // The tertiary designator is used only when HasTertiary says the nameplate has a third
        // winding. Otherwise the id stops after LV.
        if (HasTertiary())
        {
          string strTertiary = TVWindingDetails.HelpDesignator();

          if (strTertiary == string.Empty)
          {
            // A missing tertiary designator empties the whole id, following the same rule as HV
            // and LV.
            return string.Empty;
          }
          else
          {
            // With designators "D", "Y" and "D", the result is "DYD".
            strConfig += strTertiary;
          }
        }
      return strConfig;

      }

    }

    /// <summary>
    /// Three-winding nameplates always have a tertiary. Autotransformers have one only for the
    /// configurations listed, and every other nameplate has none.
    /// </summary>
    private bool HasTertiary()
    {
      // The type test comes first, so a three-winding nameplate returns true without Configuration
      // being looked at.
      if (this is ThreeWindingNameplate)
      {
        return true;
      }
      else if (this is AutoTransformerNameplate)
      {
        // For autotransformers only the four three-part configurations listed count as having a
        // tertiary.
        switch (Configuration)
        {
          case EConfiguration.Y_Y_D:
          case EConfiguration.Y_Y_Y:
          case EConfiguration.D_Y_D:
          case EConfiguration.D_Y_Y:
            return true;
          default:
            // Other three-part configurations, such as Y_D_D, give false for an autotransformer.
            return false;
        }
      }
      else
      {
        // Every other nameplate type gives false, even one holding a three-part configuration such
        // as D_D_D.
        return false;
      }
    }
  }
}
