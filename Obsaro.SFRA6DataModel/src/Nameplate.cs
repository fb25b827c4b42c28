/*
 * Holds an apparatus's nameplate data as a model that can be written to and read from XML. The
 * base class Nameplate keeps identity, manufacturer, bushing, arrester and winding data.
 * MiscellaneousNameplate adds ratings, phase and configuration, and nested tap changer, leakage
 * reactance and winding detail objects. Two models are combined in two steps: MergeCriteriaCheck
 * compares the values that must agree and collects a message for each mismatch, and MergeNameplate
 * fills this object's unset values from the other model. "Unset" is marked by a sentinel: an empty
 * string, MinValue for numbers, or an enum's Undefined member. The static Merge overloads keep the
 * master value unless it holds that sentinel.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Web.Script.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Nameplate for general equipment. It adds numeric ratings (BIL, KV0 to KV2, Amps, Va0,
    /// Weight) with their units, phase count, configuration, and nested tap changer, leakage
    /// reactance and per-winding detail objects to the shared base data.
    /// </summary>
    public class MiscellaneousNameplate : Nameplate
    {
        #region Fields

        /// <summary>
        /// Text fields start as an empty string, which the string Merge treats as unset, so a new
        /// object takes each of these values from the model merged into it.
        /// </summary>
        private string m_sClass = String.Empty;
        private string m_sCatalogNum = String.Empty;
        private string m_sCtrlWireDia = String.Empty;
        private string m_sCatalogStyle = string.Empty;
        private string m_sDescription = String.Empty;
        private string m_sEquipType = String.Empty;

        /// <summary>
        /// Double.MinValue marks a rating as not entered. The double Merge and the DefaultValue
        /// attributes on the properties both compare against this exact value, so a different
        /// initializer would make an unset rating look entered.
        /// </summary>
        private double m_dBIL = Double.MinValue;
        private double m_dKV0 = Double.MinValue;
        private double m_dKV1 = Double.MinValue;
        private double m_dKV2 = Double.MinValue;
        private double m_dAmps = Double.MinValue;
        private double m_dVa0 = Double.MinValue;
        private double m_dWeight = Double.MinValue;


        // Enums
        private ENumPhases     m_ePhases;
        /// <summary>
        /// These enum fields have no initializer and start at the enum's zero value. Whether that
        /// counts as unset for Merge depends on which member of each enum is zero.
        /// </summary>
        private EWeightUnits   m_eWeightUnits;
        private EVAUnits       m_eVaUnits;
        private EConfiguration m_eConfig;
        private EWindingConfiguration m_eHVWinding;
        private EWindingConfiguration m_eLVWinding;


        // Nested Classes
        private List<LReactanceNameplate> m_cLRHLNameplate = new List<LReactanceNameplate>();
        /// <summary>
        /// The tap changer nameplates live in a wrapper object whose NameplateList is exposed
        /// through TapChangerNameplateList. Replacing this object also changes what that property
        /// and AddTapChanger use.
        /// </summary>
        private TapChangerNameplates m_oTapChangerNameplates = new TapChangerNameplates();
        /// <summary>
        /// Each detail object is created with its winding side, and MergeCriteriaCheck passes the
        /// same sides, High and Low, when comparing the two models.
        /// </summary>
        private WindingDetails m_oHVWindingDetails = new WindingDetails(EWinding.High);
        private WindingDetails m_oLVWindingDetails = new WindingDetails(EWinding.Low);


        #endregion Fields


        #region Methods


        /// <summary>
        /// Adds through the TapChangerNameplateList property, so the entry lands in the list of
        /// whatever TapChangerNameplates object is current at the time of the call.
        /// </summary>
        public void AddTapChanger(TapChangerNameplate oTapChanger)
        {
            TapChangerNameplateList.Add(oTapChanger);
        }


        #endregion


        #region Properties


        /// <summary>
        /// Compared exactly in MergeCriteriaCheck, and mapped to a short code by
        /// HelpConfigToString.
        /// </summary>
        [XmlAttribute("config")]
        public EConfiguration Configuration
        {
            get
            {
                return m_eConfig;
            }

            set
            {
                m_eConfig = value;
            }
        }


        /// <summary>
        /// HVWinding and LVWinding are written as XML attributes. This class's merge methods
        /// neither compare nor merge them, so the master's values stay as they are.
        /// </summary>
        [XmlAttribute("hv-winding")]
        public EWindingConfiguration HVWinding
        {
            get
            {
                return m_eHVWinding;
            }

            set
            {
                m_eHVWinding = value;
            }
        }

        [XmlAttribute("lv-winding")]
        public EWindingConfiguration LVWinding
        {
            get
            {
                return m_eLVWinding;
            }

            set
            {
                m_eLVWinding = value;
            }
        }

        /// <summary>
        /// Required: a null, empty or whitespace-only class name makes CheckValidNameplate report
        /// NoClass.
        /// </summary>
        [XmlAttribute("class")]
        public string ClassName
        {
            get
            {
                return m_sClass;
            }

            set
            {
                m_sClass = value;
            }
        }


        [XmlAttribute("catalog-number")]
        public string CatalogNum
        {
            get
            {
                return m_sCatalogNum;
            }

            set
            {
                m_sCatalogNum = value;
            }
        }


        /// <summary>
        /// Kept as free text rather than a number, so merging follows the string rule, and only an
        /// empty value is replaced.
        /// </summary>
        [XmlAttribute("ctrl-wire-diameter")]
        public string CtrlWireDiameter
        {
            get
            {
                return m_sCtrlWireDia;
            }

            set
            {
                m_sCtrlWireDia = value;
            }
        }

        [XmlAttribute("description")]
        public string Description
        {
            get
            {
                return m_sDescription;
            }

            set
            {
                m_sDescription = value;
            }
        }


        /// <summary>
        /// DefaultValue(Double.MinValue) lets XmlSerializer leave out kV-0 while the rating is
        /// unset. When the attribute is missing on load, the field keeps its MinValue initializer,
        /// so "unset" survives a save and reload.
        /// </summary>
        [XmlAttribute("kV-0")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double KV0
        {
            get
            {
                return m_dKV0;
            }

            set
            {
                m_dKV0 = value;
            }
        }


        [XmlAttribute("kV-1")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double KV1
        {
            get
            {
                return m_dKV1;
            }

            set
            {
                m_dKV1 = value;
            }
        }


        [XmlAttribute("kV-2")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double KV2
        {
            get
            {
                return m_dKV2;
            }

            set
            {
                m_dKV2 = value;
            }
        }


        /// <summary>
        /// Must be equal in both models for a merge to be allowed. The value Single makes
        /// HelpConfigToString return "1PH" before the configuration is looked at.
        /// </summary>
        [XmlAttribute("phases")]
        public ENumPhases Phases
        {
            get
            {
                return m_ePhases;
            }

            set
            {
                m_ePhases = value;
            }
        }


        [XmlAttribute("BIL")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double BIL
        {
            get
            {
                return m_dBIL;
            }

            set
            {
                m_dBIL = value;
            }
        }


        /// <summary>
        /// Weight and WeightUnits are merged independently. For example, if the master has Weight
        /// 500 with Undefined units and the other model has 400 in some unit, the result is 500 in
        /// the other model's unit.
        /// </summary>
        [XmlAttribute("weight")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double Weight
        {
            get
            {
                return m_dWeight;
            }

            set
            {
                m_dWeight = value;
            }
        }


        [XmlAttribute("weight-units")]
        public EWeightUnits WeightUnits
        {
            get
            {
                return m_eWeightUnits;
            }

            set
            {
                m_eWeightUnits = value;
            }
        }


        [XmlAttribute("amps")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double Amps
        {
            get
            {
                return m_dAmps;
            }

            set
            {
                m_dAmps = value;
            }
        }


        [XmlAttribute("cat-or-style")]
        public string CatalogStyle
        {
            get
            {
                return m_sCatalogStyle;
            }

            set
            {
                m_sCatalogStyle = value;
            }
        }


        [XmlAttribute("Va-0")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double Va0
        {
            get
            {
                return m_dVa0;
            }

            set
            {
                m_dVa0 = value;
            }
        }


        [XmlAttribute("Va-units")]
        public EVAUnits VaUnits
        {
            get
            {
                return m_eVaUnits;
            }

            set
            {
                m_eVaUnits = value;
            }
        }


        [XmlAttribute("equipment-type")]
        public string EquipmentType
        {
            get
            {
                return m_sEquipType;
            }

            set
            {
                m_sEquipType = value;
            }
        }


        /// <summary>
        /// The wrapper is written as one element, and its list is reached in code through
        /// TapChangerNameplateList.
        /// </summary>
        [XmlElement("tapchanger-nameplates")]
        public TapChangerNameplates TapChangerNameplates
        {
            get
            {
                return m_oTapChangerNameplates;
            }
            set
            {
                m_oTapChangerNameplates = value;
            }
        }
        /// <summary>
        /// XmlIgnore keeps the tap changer list from being written twice, since the same list is
        /// already serialized inside the tapchanger-nameplates element.
        /// </summary>
        [XmlIgnore]
        public List<TapChangerNameplate> TapChangerNameplateList
        {
            get
            {
                return m_oTapChangerNameplates.NameplateList;
            }

            set
            {
                m_oTapChangerNameplates.NameplateList = value;
            }
        }

        /// <summary>
        /// Written as a leakage-reactance-nameplates element holding one
        /// leakage-reactance-nameplate element per entry. The merge helpers for this list also
        /// receive both models' tap changer lists.
        /// </summary>
        [XmlArray("leakage-reactance-nameplates")]
        [XmlArrayItem("leakage-reactance-nameplate")]
        public List<LReactanceNameplate> LReactanceHLNameplate
        {
            get
            {
                return m_cLRHLNameplate;
            }

            set
            {
                m_cLRHLNameplate = value;
            }
        }


        [XmlElement("HVWindingDetails")]
        public WindingDetails HVWindingDetails
        {
            get
            {
                return m_oHVWindingDetails;
            }

            set
            {
                m_oHVWindingDetails = value;
            }
        }


        [XmlElement("LVWindingDetails")]
        public WindingDetails LVWindingDetails
        {
            get
            {
                return m_oLVWindingDetails;
            }

            set
            {
                m_oLVWindingDetails = value;
            }
        }

        

        #endregion Properties


        #region Overrides

        /// <summary>
        /// Runs the base checks first, then adds NoClass when the class name is blank. For example,
        /// a ClassName of "  " with no serial number yields NoSerialNumber followed by NoClass.
        /// </summary>
        public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
        {
            List<ENameplateExceptions> cExceptionList = base.CheckValidNameplate(oModel);
            if (String.IsNullOrWhiteSpace(ClassName))
            {
                cExceptionList.Add(ENameplateExceptions.NoClass);
            }
            return cExceptionList;
        }

        /// <summary>
        /// Every check runs even after one fails, so cMergeAnalysis gathers a message for each
        /// mismatch found. bCompatable can only change from true to false.
        /// </summary>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bCompatable = true;
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
            {
                bCompatable = false;
            }
            // The cast throws InvalidCastException when the other model's nameplate is not a
            // MiscellaneousNameplate, so both models must carry this nameplate type.
            MiscellaneousNameplate oModel = (MiscellaneousNameplate)oModel2.Nameplate;
            if (this.Phases != oModel.Phases)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_NumPhases));
                bCompatable = false;
            }
            if (this.Configuration != oModel.Configuration)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Configuration));
                bCompatable = false;
            }
            // The leakage reactance comparison is given both models' tap changer lists as well as
            // the reactance lists.
            if (!LReactanceNameplate.MergeCriteriaCheck(this.LReactanceHLNameplate, oModel.LReactanceHLNameplate, TapChangerNameplateList, oModel.TapChangerNameplateList, cMergeAnalysis))
            {
                bCompatable = false;
            }
            if (!TapChangerNameplates.MergeCriteriaCheck(this.TapChangerNameplates, oModel.TapChangerNameplates, cMergeAnalysis))
            {
                bCompatable = false;
            }
            // The high and low sides are compared one after the other, and each call is told which
            // side it is comparing.
            if (!WindingDetails.MergeCriteriaCheck(EWinding.High, this.HVWindingDetails, oModel.HVWindingDetails, cMergeAnalysis))
            {
                bCompatable = false;
            }
            if (!WindingDetails.MergeCriteriaCheck(EWinding.Low, this.LVWindingDetails, oModel.LVWindingDetails, cMergeAnalysis))
            {
                bCompatable = false;
            }
            return bCompatable;
        }

        /// <summary>
        /// The base merge runs first and fills year, manufacturer and location and merges bushings
        /// and arresters. Then each scalar below is filled only where this object's value is unset.
        /// </summary>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            base.MergeNameplate(oModel2, cGuidFixup);
            MiscellaneousNameplate oModel = (MiscellaneousNameplate)oModel2.Nameplate;
            // For example, a master ClassName of "" with an other value of "X" becomes "X", while
            // "A" against "B" stays "A".
            this.ClassName = Merge(ClassName, oModel.ClassName);
            this.CatalogNum = Merge(CatalogNum, oModel.CatalogNum);
            this.CtrlWireDiameter = Merge(CtrlWireDiameter, oModel.CtrlWireDiameter);
            this.Description = Merge(Description, oModel.Description);
            this.KV0 = Merge(KV0, oModel.KV0);
            this.KV1 = Merge(KV1, oModel.KV1);
            this.KV2 = Merge(KV2, oModel.KV2);
            // Phases is merged even though MergeCriteriaCheck requires both values to be equal.
            // With equal values the master's value is kept.
            this.Phases = Merge(Phases, oModel.Phases);
            this.BIL = Merge(BIL, oModel.BIL);
            this.Weight = Merge(Weight, oModel.Weight);
            this.WeightUnits = Merge(WeightUnits, oModel.WeightUnits);
            this.Amps = Merge(Amps, oModel.Amps);
            this.CatalogStyle = Merge(CatalogStyle, oModel.CatalogStyle);
            this.Va0 = Merge(Va0, oModel.Va0);
            this.VaUnits = Merge(VaUnits, oModel.VaUnits);
            this.EquipmentType = Merge(EquipmentType, oModel.EquipmentType);
            // Tap changers are merged before the leakage reactance list, so the reactance merge
            // receives this nameplate's already merged tap changer list. The same cGuidFixup list
            // is passed to every list merge in this call.
            TapChangerNameplates.Merge(this.TapChangerNameplates, oModel.TapChangerNameplates, cGuidFixup);
            LReactanceNameplate.Merge(this.LReactanceHLNameplate, oModel.LReactanceHLNameplate, TapChangerNameplateList, oModel.TapChangerNameplateList, cGuidFixup);
            WindingDetails.Merge(this.HVWindingDetails, oModel.HVWindingDetails);
            WindingDetails.Merge(this.LVWindingDetails, oModel.LVWindingDetails);
        }

        /// <summary>
        /// Returns a short configuration code. Single phase gives "1PH" whatever the configuration.
        /// Otherwise the configuration is mapped, for example Y_D to "YD" and D_Y_D to "DYD". Both
        /// Delta and D_D give "DD", and both Wye and Y_Y give "YY".
        /// </summary>
        public override string HelpConfigToString()
        {
            string sConfig = null;

            if (this.Phases == ENumPhases.Single)
            {
                return "1PH";
            }

            // Any configuration without a case here leaves sConfig null, so the method returns
            // null, as the base class does.
            switch (this.Configuration)
            {
                case EConfiguration.SINGLE: sConfig = "1PH"; break;
                case EConfiguration.D_D: 
                case EConfiguration.Delta: sConfig = "DD"; break;
                case EConfiguration.D_Y: sConfig = "DY"; break;
                case EConfiguration.Y_D: sConfig = "YD"; break;
                case EConfiguration.Y_Y: 
                case EConfiguration.Wye: sConfig = "YY"; break;
                case EConfiguration.D_D_D: sConfig = "DDD"; break;
                case EConfiguration.D_D_Y: sConfig = "DDY"; break;
                case EConfiguration.D_Y_D: sConfig = "DYD"; break;
                case EConfiguration.D_Y_Y: sConfig = "DYY"; break;
                case EConfiguration.Y_D_D: sConfig = "YDD"; break;
                case EConfiguration.Y_D_Y: sConfig = "YDY"; break;
                case EConfiguration.Y_Y_D: sConfig = "YYD"; break;
                case EConfiguration.Y_Y_Y: sConfig = "YYY"; break;
            }

            return sConfig;
        }

        #endregion
    }
    /// <summary>
    /// Base nameplate shared by nameplate types. It holds identity and manufacturer data, bushing
    /// and arrester lists, and winding properties. It provides virtual validation and merge steps,
    /// plus the static Merge overloads that the merge methods use for single values.
    /// </summary>
    public class Nameplate
    {
        #region Fields

        // Local Data Values
        private string m_sApparatus_type = string.Empty;
        /// <summary>
        /// Strings start empty so the string Merge sees them as unset.
        /// </summary>
        private string m_sMfr = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sSpecialId = String.Empty;
        /// <summary>
        /// int.MinValue marks the year as not entered. It matches both the int Merge sentinel and
        /// the DefaultValue on YearOfMfg, so an unset year is left out of the XML.
        /// </summary>
        private int m_iYearOfMfg = int.MinValue;

        // Nested Fields
        private WindingProperties m_oWindingProperties = new WindingProperties();


        // List
        private List<ArresterNameplate> m_cArresterNameplate = new List<ArresterNameplate>();
        /// <summary>
        /// Both lists start empty rather than null, so Add, BushingCount and the merges can be used
        /// on a freshly created nameplate.
        /// </summary>
        private List<BushingNameplate> m_cBushingNameplate = new List<BushingNameplate>();

        #endregion Fields


        #region Properties

        // Local Data Values
        [XmlAttribute("year-mfg")]
        [System.ComponentModel.DefaultValue(int.MinValue)]
        public int YearOfMfg
        {
            get
            {
                return m_iYearOfMfg;
            }
            set
            {
                m_iYearOfMfg = value;
            }
        }


        [XmlAttribute("apparatus-type")]
        public string Apparatus_Type
        {
            get
            {
                return m_sApparatus_type;
            }
            set
            {
                m_sApparatus_type = value;
            }
        }


        /// <summary>
        /// The getter returns the stored form, and the setter stores whatever
        /// ValueSubstitution.SetManufacturer returns. Both this setter and MfrForDisplay's setter
        /// go through the same call, so the field is always set the same way.
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get
            {
                return m_sMfr;
            }

            set
            {
                m_sMfr = ValueSubstitution.SetManufacturer(value);
            }
        }


        /// <summary>
        /// Not serialized: only Mfr is written to XML. This property returns the stored value after
        /// ValueSubstitution.GetManufacturer.
        /// </summary>
        [XmlIgnore]
        public string MfrForDisplay
        {
            get
            {
                return ValueSubstitution.GetManufacturer(m_sMfr);
            }

            set
            {
                m_sMfr = ValueSubstitution.SetManufacturer(value);
            }
        }


        [XmlAttribute("mfr-location")]
        public string MfgLocation
        {
            get
            {
                return m_sMfgLocation;
            }

            set
            {
                m_sMfgLocation = value;
            }
        }


        /// <summary>
        /// Required for every nameplate type, including surge arresters. It must also match between
        /// models (trimmed, ignoring case) before a merge.
        /// </summary>
        [XmlAttribute("serial-num")]
        public string SerialNumber
        {
            get
            {
                return m_sSerialNumber;
            }
            set
            {
                m_sSerialNumber = value;
            }
        }

        /// <summary>
        /// Must match between models in MergeCriteriaCheck but is never merged.
        /// </summary>
        [XmlAttribute("special-id")]
        public string SpecialId
        {
            get
            {
                return m_sSpecialId;
            }
            set
            {
                m_sSpecialId = value;
            }
        }
        #region Bushing Nameplates


        /// <summary>
        /// The setter replaces the whole list. AddBushing and BushingCount work on whichever list
        /// is current.
        /// </summary>
        [XmlArray("bushing-nameplates")]
        [XmlArrayItem("bushing-nameplate")]
        public List<BushingNameplate> BushingNameplateList
        {
            get
            {
                return m_cBushingNameplate;
            }

            set
            {
                m_cBushingNameplate = value;
            }
        }


        #endregion


        #region Arrester Nameplates

        [XmlArray("arrester-nameplates")]
        [XmlArrayItem("arrester-nameplate")]
        public List<ArresterNameplate> ArresterNameplateList
        {
            get
            {
                return m_cArresterNameplate;
            }

            set
            {
                m_cArresterNameplate = value;
            }
        }


        #endregion


        #region Winding Properties


        /// <summary>
        /// Not used by this class's validation or merge methods.
        /// </summary>
        [XmlElement("winding-properties")]
        public WindingProperties WindingProperties
        {
            get
            {
                return m_oWindingProperties;
            }

            set
            {
                m_oWindingProperties = value;
            }
        }


        #endregion


        #endregion Properties


        #region Methods

        public void AddBushing(BushingNameplate bushing)
        {
            BushingNameplateList.Add(bushing);
        }


        public void AddArrester(ArresterNameplate arrester)
        {
            ArresterNameplateList.Add(arrester);
        }

        /// <summary>
        /// Counts the current bushing list at the time of the call.
        /// </summary>
        public int BushingCount()
        {
            return BushingNameplateList.Count;
        }

        /// <summary>
        /// Does nothing in this base class. The flag defaults to true when callers omit it.
        /// </summary>
        public virtual void InitializeBushingNameplates(DataModel oModel, bool bAddAndRemoveBushings = true)
        {
        }

        /// <summary>
        /// Returns a list of problems found rather than throwing. An empty list means none of these
        /// checks failed.
        /// </summary>
        public virtual List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
        {
            List<ENameplateExceptions> cExceptionList = new List<ENameplateExceptions>();
            if (string.IsNullOrWhiteSpace(SerialNumber))
            {
                cExceptionList.Add(ENameplateExceptions.NoSerialNumber);
            }
            // Surge arrester nameplates return here, so they are only checked for a serial number
            // and skip the manufacturer checks.
            if (this is SurgeArresterNameplate)
            {
                return cExceptionList;
            }
            if (string.IsNullOrWhiteSpace(Mfr))
            {
                cExceptionList.Add(ENameplateExceptions.NoManufacturer);
            }
            // When the manufacturer equals the "other, specified in note" value (compared ignoring
            // case), the apparatus note must contain text.
            if (Mfr.Equals(ManufacturerInfo.Other_SpecifiedinNote, StringComparison.InvariantCultureIgnoreCase))
            {
                // ApparatusNote holds RTF. Loading it into a RichTextBox and reading Text gives
                // the plain text, so a note that has only formatting or whitespace counts as
                // empty.
                RichTextBox oTextBox = new RichTextBox() { Rtf = oModel.ApparatusNote };
                if (oTextBox.Text.Trim().Length == 0)
                {
                    cExceptionList.Add(ENameplateExceptions.OtherMfgRequiresNote);
                }
                // Releases the temporary control once its text has been read.
                oTextBox.Dispose();
            }
            return cExceptionList;
        }

        /// <summary>
        /// Compares serial number, special ID, bushings and arresters. Every check runs, and any
        /// mismatch adds a message to cMergeAnalysis and makes the result false.
        /// </summary>
        public virtual bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            Nameplate oModel = oModel2.Nameplate;
            bool bCompatable = true;
            // Both sides are trimmed and compared ignoring case. For example, " sn-01 " and
            // "SN-01" match.
            if (!this.SerialNumber.Trim().Equals(oModel2.Nameplate.SerialNumber.Trim(), StringComparison.InvariantCultureIgnoreCase))
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_SerialNumber));
                bCompatable = false;
            }
            if (!this.SpecialId.Trim().Equals(oModel2.Nameplate.SpecialId.Trim(), StringComparison.InvariantCultureIgnoreCase))
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_SpecialID));
                bCompatable = false;
            }
            // The bushing comparison is given the other model's ApparatusType together with both
            // bushing lists.
            if (!BushingNameplate.MergeCriteriaCheck(oModel2.ApparatusType, this.BushingNameplateList, oModel.BushingNameplateList, cMergeAnalysis))
            {
                bCompatable = false;
            }
            if(!ArresterNameplate.MergeCriteriaCheck(this.ArresterNameplateList, oModel.ArresterNameplateList, cMergeAnalysis))
            {
                bCompatable = false;
            }
            return bCompatable;
        }

        /// <summary>
        /// Treats this nameplate as master. Only year, manufacturer and location are filled from
        /// the other model, and the bushing and arrester lists are merged with the shared
        /// cGuidFixup list.
        /// </summary>
        public virtual void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            Nameplate oModel = oModel2.Nameplate;
            this.YearOfMfg = Merge(this.YearOfMfg, oModel.YearOfMfg);
            // Assigning through the Mfr setter passes the merged value through SetManufacturer
            // again.
            this.Mfr= Merge(Mfr, oModel.Mfr);
            this.MfgLocation = Merge(MfgLocation, oModel.MfgLocation);
            BushingNameplate.Merge(oModel2.ApparatusType, this.BushingNameplateList, oModel.BushingNameplateList, cGuidFixup);
            ArresterNameplate.Merge(this.ArresterNameplateList, oModel.ArresterNameplateList, cGuidFixup);
        }

        #endregion


        #region Static Methods

        /// <summary>
        /// Only a master that is exactly the empty string is replaced. A whitespace-only master
        /// such as "  " or a null master is kept, and the slave value is returned as it is, even
        /// when it is also empty.
        /// </summary>
        public static string Merge(string sMaster, string sSlave)
        {
            if (sMaster == string.Empty)
            {
                return sSlave;
            }
            return sMaster;
        }

        /// <summary>
        /// Only Double.MinValue counts as unset, so a master of 0 is kept. A master of MinValue
        /// with a slave of 13.8 returns 13.8, and if both are MinValue the result stays unset.
        /// </summary>
        public static double Merge(double dMaster, double dSlave)
        {
            if (dMaster == double.MinValue)
            {
                return dSlave;
            }
            return dMaster;
        }

        /// <summary>
        /// Same rule with int.MinValue as the sentinel, as used for YearOfMfg.
        /// </summary>
        public static int Merge(int iMaster, int iSlave)
        {
            if (iMaster == int.MinValue)
            {
                return iSlave;
            }
            return iMaster;
        }

        /// <summary>
        /// Each enum overload from here on treats its own Undefined member as unset. There is one
        /// overload per enum because each check names that enum's concrete Undefined member.
        /// </summary>
        public static ECapacitorType Merge(ECapacitorType eMaster, ECapacitorType eSlave)
        {
            if (eMaster == ECapacitorType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EBushingVoltage Merge(EBushingVoltage eMaster, EBushingVoltage eSlave)
        {
            if (eMaster == EBushingVoltage.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        /// <summary>
        /// Used for WeightUnits. A master unit is kept whenever it is anything but Undefined,
        /// regardless of the weight value.
        /// </summary>
        public static EWeightUnits Merge(EWeightUnits eMaster, EWeightUnits eSlave)
        {
            if (eMaster == EWeightUnits.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EVBreakerMechDesign Merge(EVBreakerMechDesign eMaster, EVBreakerMechDesign eSlave)
        {
            if (eMaster == EVBreakerMechDesign.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EClasses Merge(EClasses eMaster, EClasses eSlave)
        {
            if (eMaster == EClasses.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EInsulationType Merge(EInsulationType eMaster, EInsulationType eSlave)
        {
            if (eMaster == EInsulationType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EInterruptMedium Merge(EInterruptMedium eMaster, EInterruptMedium eSlave)
        {
            if (eMaster == EInterruptMedium.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static EOilVolUnits Merge(EOilVolUnits eMaster, EOilVolUnits eSlave)
        {
            if (eMaster == EOilVolUnits.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static ELengthUnits Merge(ELengthUnits eMaster, ELengthUnits eSlave)
        {
            if (eMaster == ELengthUnits.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ECATConfiguration Merge(ECATConfiguration eMaster, ECATConfiguration eSlave)
        {
            if (eMaster == ECATConfiguration.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static EInstallation Merge(EInstallation eMaster, EInstallation eSlave)
        {
            if (eMaster == EInstallation.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static ECapBankConfiguration Merge(ECapBankConfiguration eMaster, ECapBankConfiguration eSlave)
        {
            if (eMaster == ECapBankConfiguration.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static ECapBankConnectionType Merge(ECapBankConnectionType eMaster, ECapBankConnectionType eSlave)
        {
            if (eMaster == ECapBankConnectionType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        /// <summary>
        /// Used for Phases. An Undefined master takes the slave's phase count.
        /// </summary>
        public static ENumPhases Merge(ENumPhases eMaster, ENumPhases eSlave)
        {
            if (eMaster == ENumPhases.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EVRDesign Merge(EVRDesign eMaster, EVRDesign eSlave)
        {
            if (eMaster == EVRDesign.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static ECoolants Merge(ECoolants eMaster, ECoolants eSlave)
        {
            if (eMaster == ECoolants.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static ETankTypes Merge(ETankTypes eMaster, ETankTypes eSlave)
        {
            if (eMaster == ETankTypes.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        /// <summary>
        /// Used for VaUnits. The unit is merged on its own, separately from Va0.
        /// </summary>
        public static EVAUnits Merge(EVAUnits eMaster, EVAUnits eSlave)
        {
            if (eMaster == EVAUnits.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static EReactorCoreType Merge(EReactorCoreType eMaster, EReactorCoreType eSlave)
        {
            if (eMaster == EReactorCoreType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static EReactorOhmsUnits Merge(EReactorOhmsUnits eMaster, EReactorOhmsUnits eSlave)
        {
            if (eMaster == EReactorOhmsUnits.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static EReactorType Merge(EReactorType eMaster, EReactorType eSlave)
        {
            if (eMaster == EReactorType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        /// <summary>
        /// An explicit No in the master is kept even when the slave says Yes. Only Undefined is
        /// filled in.
        /// </summary>
        public static EYesNo Merge(EYesNo eMaster, EYesNo eSlave)
        {
            if (eMaster == EYesNo.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ESpareBushingStatus Merge(ESpareBushingStatus eMaster, ESpareBushingStatus eSlave)
        {
            if (eMaster == ESpareBushingStatus.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EMeasurmentStd Merge(EMeasurmentStd eMaster, EMeasurmentStd eSlave)
        {
            if (eMaster == EMeasurmentStd.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ETapNamingPreference Merge(ETapNamingPreference eMaster, ETapNamingPreference eSlave)
        {
            if (eMaster == ETapNamingPreference.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ERMType Merge(ERMType eMaster, ERMType eSlave)
        {
            if (eMaster == ERMType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ERMMachineType Merge(ERMMachineType eMaster, ERMMachineType eSlave)
        {
            if (eMaster == ERMMachineType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ERMInsulationType Merge(ERMInsulationType eMaster, ERMInsulationType eSlave)
        {
            if (eMaster == ERMInsulationType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ERMHpkWUnits Merge(ERMHpkWUnits eMaster, ERMHpkWUnits eSlave)
        {
            if (eMaster == ERMHpkWUnits.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ERMCooling Merge(ERMCooling eMaster, ERMCooling eSlave)
        {
            if (eMaster == ERMCooling.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EPressureUnits Merge(EPressureUnits eMaster, EPressureUnits eSlave)
        {
            if (eMaster == EPressureUnits.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ERMRotorType Merge(ERMRotorType eMaster, ERMRotorType eSlave)
        {
            if (eMaster == ERMRotorType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static RMMotor_NEMA Merge(RMMotor_NEMA eMaster, RMMotor_NEMA eSlave)
        {
            if (eMaster == RMMotor_NEMA.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static RMMotor_Code Merge(RMMotor_Code eMaster, RMMotor_Code eSlave)
        {
            if (eMaster == RMMotor_Code.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static RMExciter_Design Merge(RMExciter_Design eMaster, RMExciter_Design eSlave)
        {
            if (eMaster == RMExciter_Design.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static RMExciter_Type Merge(RMExciter_Type eMaster, RMExciter_Type eSlave)
        {
            if (eMaster == RMExciter_Type.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EPhaseConfiguration Merge(EPhaseConfiguration eMaster, EPhaseConfiguration eSlave)
        {
            if (eMaster == EPhaseConfiguration.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EWindingImage Merge(EWindingImage eMaster, EWindingImage eSlave)
        {
            if (eMaster == EWindingImage.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EWindingLine Merge(EWindingLine eMaster, EWindingLine eSlave)
        {
            if (eMaster == EWindingLine.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EMechanismPosition Merge(EMechanismPosition eMaster, EMechanismPosition eSlave)
        {
            if (eMaster == EMechanismPosition.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EPhaseDesignations Merge(EPhaseDesignations eMaster, EPhaseDesignations eSlave)
        {
            if (eMaster == EPhaseDesignations.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        /// <summary>
        /// Merges two connection lists entry by entry. A null slave returns the master, and a null
        /// master returns null.
        /// </summary>
        public static List<DryTypeDETCConnection> Merge(List<DryTypeDETCConnection> cMaster, List<DryTypeDETCConnection> cSlave)
        {
            if (cSlave == null)
            {
                return cMaster;
            }
            if (cMaster == null)
            {
                return null;
            }
            // Lists of different lengths are not merged. For example, a master with 3 entries and
            // a slave with 2 returns the master list instance unchanged.
            if (cMaster.Count != cSlave.Count)
            {
                return cMaster;
            }
            // Builds a new list of new objects, so neither input list or its entries are changed.
            List<DryTypeDETCConnection> cMergedList = new List<DryTypeDETCConnection>();
            for (int i = 0; i < cMaster.Count; i++)
            {
                DryTypeDETCConnection oMasterConnection = cMaster[i];
                DryTypeDETCConnection oSlaveConnection = cSlave[i];
                DryTypeDETCConnection oMergedConnection = new DryTypeDETCConnection();
                // Each field uses the Merge overload that matches its type. The entries at index i
                // of the master and slave are paired.
                oMergedConnection.Connection = Merge(oMasterConnection.Connection, oSlaveConnection.Connection);
                oMergedConnection.Volts = Merge(oMasterConnection.Volts, oSlaveConnection.Volts);
                oMergedConnection.Amps = Merge(oMasterConnection.Amps, oSlaveConnection.Amps);
                cMergedList.Add(oMergedConnection);
            }
            return cMergedList;
        }

        /// <summary>
        /// Also covers the High and Low values used to build the winding detail objects.
        /// </summary>
        public static EWinding Merge(EWinding eMaster, EWinding eSlave)
        {
            if (eMaster == EWinding.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EWindingType Merge(EWindingType eMaster, EWindingType eSlave)
        {
            if (eMaster == EWindingType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }

        public static EWindingSubType Merge(EWindingSubType eMaster, EWindingSubType eSlave)
        {
            if (eMaster == EWindingSubType.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static EIECVector Merge(EIECVector eMaster, EIECVector eSlave)
        {
            if (eMaster == EIECVector.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        public static ETerminalRotation Merge(ETerminalRotation eMaster, ETerminalRotation eSlave)
        {
            if (eMaster == ETerminalRotation.Undefined)
            {
                return eSlave;
            }
            return eMaster;
        }


        /// <summary>
        /// Returns null in the base class. MiscellaneousNameplate overrides it to return a
        /// configuration code.
        /// </summary>
        public virtual string HelpConfigToString()
        {
            return null;
        }

        /// <summary>
        /// Returns null in the base class. No override of it appears in this file.
        /// </summary>
        public virtual string HelpLayoutToString()
        {
            return null;
        }

        /// <summary>
        /// Appends the designator to a non-blank serial number. For example, "ABC" and "H1" give
        /// "ABC-H1", while a null or whitespace serial gives just "H1".
        /// </summary>
        public static string AutogeneratedSerialNumber(string sSerialNumber, string sDesignator)
        {
            if (!String.IsNullOrWhiteSpace(sSerialNumber))
            {
                return String.Format("{0}-{1}", sSerialNumber, sDesignator);
            }
            return sDesignator;
        }
        #endregion
    }
}
