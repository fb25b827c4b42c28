/*
 * Holds the nameplate data of a voltage regulator and keeps it in step with XML through
 * XmlSerializer attributes, a tap changer collection, validation, and the check-then-merge steps
 * used when two data models are combined. Numeric fields start at double.MinValue and enum fields
 * at Undefined to mean "not entered", and DefaultValue attributes keep those values out of the
 * XML. Merging runs in two steps: MergeCriteriaCheck first collects a localized message for every
 * conflicting key value, then MergeNameplate fills this nameplate from the second model. Each step
 * calls the base Nameplate version first and passes on to TapChangerNameplates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Globalization;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
	/// <summary>
	/// Voltage Regulator test nameplate
	/// Contains data from a nameplate found on a Voltage Regulator. An instance of this
	/// class must be placed in the <b>Nameplate</b> data attribute of an instance
	/// of the <b>DataModel</b> class. 
	/// </summary>
	public class VoltageRegulatorNameplate: Nameplate
	{
        /// <summary>
        /// Names of the data members that the regulator nameplate panel binds grid cells to, and
        /// that CellChanged gets back.
        /// </summary>
        public const string DATA_MFRDISPLAY = nameof(MfrForDisplay);
        public const string DATA_MFGLOCATION = nameof(MfgLocation);
        public const string DATA_DESIGN = nameof(Design);
        /// <summary>
        /// Names TypeForDisplay rather than Type, so a grid edit goes through ValueSubstitution
        /// before reaching m_sType.
        /// </summary>
        public const string DATA_TYPEDISPLAY = nameof(TypeForDisplay);
        public const string DATA_COOLANT = nameof(Coolant);
        public const string DATA_TANKTYPE = nameof(TankType);
        public const string DATA_VOLUMEUNITS = nameof(VolumeUnits);
        public const string DATA_WEIGHTUNITS = nameof(WeightUnits);
        public const string DATA_VAUNITS = nameof(VaUnits);
        public const string DATA_YEARMFG = nameof(YearOfMfg);
        public const string DATA_AMPS = nameof(Amps);
        public const string DATA_STYLE = nameof(Style);
        public const string DATA_LTCCOUNTER = nameof(LTCCounter);
        public const string DATA_CTRLWIRE_DIAMETER = nameof(CtrlWireDiameter);
        #region Attributes
        /// <summary>
        /// Enum fields start at Undefined and numeric fields at double.MinValue; those values mark
        /// a field that was never entered and are what the DefaultValue attributes compare against.
        /// </summary>
        private ENumPhases m_ePhases = ENumPhases.Undefined;
        private EClasses  m_eClass = EClasses.Undefined;
        private ECoolants m_eCoolant = ECoolants.Undefined;
        private ETankTypes m_eTankType = ETankTypes.Undefined;
        private EWeightUnits m_eWeightUnits = EWeightUnits.Undefined;
        private EOilVolUnits m_eVolumeUnits = EOilVolUnits.Undefined;
        private EVAUnits m_eVaUnits = EVAUnits.Undefined;
        private EVRDesign m_eDesign = EVRDesign.Undefined;
        private string m_sType = string.Empty;
        private string m_sCatalogNum = string.Empty;
        private string m_sWireDia = string.Empty;
        private string m_sStyle = string.Empty;
        private double m_dBIL = double.MinValue;
        private double m_dKV = double.MinValue;
        private double m_dOilVolume = double.MinValue;
        private double m_dVa = double.MinValue;
        private double m_dWeight = double.MinValue;
        private double m_dLTCCounter = double.MinValue;
        private double m_dAmps = double.MinValue;
        private double m_dImpedance = double.MinValue;
        private TapChangerNameplates m_oTapChangerNameplates = new TapChangerNameplates();
        #endregion // Attributes
        #region Public Properties
        /// <summary>
        /// Type
        /// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        /// <summary>
        /// Type for display in the UI
        /// </summary>
        [XmlIgnore]
        public string TypeForDisplay
        {
            // Type and TypeForDisplay share m_sType: Type is what gets serialized, while this
            // XmlIgnore view converts the stored value with ValueSubstitution on every get and
            // set.
            get { return ValueSubstitution.GetType(m_sType); } 
            set { m_sType = ValueSubstitution.SetType(value); }
        }

        /// <summary>
        /// eDesign
        /// </summary>
        [XmlAttribute("design")]
        public EVRDesign Design
        {
            get { return m_eDesign; }
            set { m_eDesign = value; }
        }


        /// <summary>
        /// Class of the voltage regulator
        /// </summary>
        [XmlAttribute("class")]
        public EClasses ClassName
        {
            get { return m_eClass; }
            set { m_eClass = value; }
        }
		
		/// <summary>
		/// Has no DefaultValue attribute, so XmlSerializer writes the coolant even when it is
		/// Undefined; Design, ClassName and TankType work the same way.
		/// </summary>
		[XmlAttribute("coolant")]
		public ECoolants Coolant
		{ 
			get { return m_eCoolant; }
			set { m_eCoolant = value; }
		}
		
		/// <summary>
		/// Description of the transformer's tank type
		/// </summary>
		[XmlAttribute("tanktype")]
		public ETankTypes TankType
		{ 
			get { return m_eTankType; }
			set { m_eTankType = value; }
		}
		
        /// <summary>
        /// With DefaultValue(double.MinValue), XmlSerializer leaves the kv attribute out while the
        /// rating is still unset.
        /// </summary>
        [XmlAttribute("kv")]
        [DefaultValue(double.MinValue)]
        public double KV
        {
            get { return m_dKV; }
            set { m_dKV = value; }
        }

        [XmlAttribute("phases")]
        [DefaultValue(ENumPhases.Undefined)]
        public ENumPhases Phases
        {
            get { return m_ePhases; }
            set { m_ePhases = value; }
        }

        /// <summary>
        /// Basic Impulse Level in kV
        /// </summary>
        [XmlAttribute("BIL")]
        [DefaultValue(double.MinValue)]
        public double BIL
        {
            get { return m_dBIL; }
            set { m_dBIL = value; }
        }

        [XmlAttribute("weight")]
        [DefaultValue(double.MinValue)]
        public double Weight
        {
            get { return m_dWeight; }
            set { m_dWeight = value; }
        }

        [XmlAttribute("weight-units")]
        [DefaultValue(EWeightUnits.Undefined)]
        public EWeightUnits WeightUnits
        {
            get { return m_eWeightUnits; }
            set { m_eWeightUnits = value; }
        }

        [XmlAttribute("oil-volume")]
        [DefaultValue(double.MinValue)]
        public double OilVolume
        {
            get { return m_dOilVolume; }
            set { m_dOilVolume = value; }
        }

        /// <summary>
        /// Unlike Weight and WeightUnits, this unit and VaUnits have no DefaultValue, so they are
        /// written even while Undefined.
        /// </summary>
        [XmlAttribute("volume-units")]
        public EOilVolUnits VolumeUnits
        {
            get { return m_eVolumeUnits; }
            set { m_eVolumeUnits = value; }
        }

        [XmlAttribute("va")]
        [DefaultValue(double.MinValue)]
        public double Va
        {
            get { return m_dVa; }
            set { m_dVa = value; }
        }
       
        [XmlAttribute("va-units")]
        public EVAUnits VaUnits
        {
            get { return m_eVaUnits; }
            set { m_eVaUnits = value; }
        }

        [XmlAttribute("ltc-counter")]
        [DefaultValue(double.MinValue)]
        public double LTCCounter
        {
            get { return m_dLTCCounter; }
            set { m_dLTCCounter = value; }
        }

        /// <summary>
        /// Percent impedance parsed from a string
        /// Does not serialize out, only used when reading in data multi-result files (STR file)
        /// </summary>
        [XmlAttribute("impedance")]
        public string ImpedanceAsString
        {
            // Returning null keeps XmlSerializer from writing an impedance attribute, so saved
            // files carry the value only through dbl-impedance.
            get { return null; }
            set
            {
                // Parses with the invariant culture and NumberStyles.Float: "7.25" gives 7.25,
                // while "7,25" or "1,000" fails and resets the field to the unset marker
                // double.MinValue rather than keeping an older value.
                if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out m_dImpedance))
                {
                    m_dImpedance = double.MinValue;
                }
            }
        }

        /// <summary>
        /// Percent impedance
        /// </summary>
        [XmlAttribute("dbl-impedance")]
        [DefaultValue(double.MinValue)] 
        public double Impedance
        {
            get { return m_dImpedance; }
            set { m_dImpedance = value; }
        }

        /// <summary>
        /// Amps 
        /// </summary>
        [XmlAttribute("amps")]
        [DefaultValue(double.MinValue)]
        public double Amps
        {
            get { return m_dAmps; }
            set { m_dAmps = value; }
        }

        /// <summary>
        /// Manufacturer's catalog number
        /// </summary>
        [XmlAttribute("catalog-number")]
        public string CatalogNumber
        {
            get { return m_sCatalogNum; }
            set { m_sCatalogNum = value; }
        }
		
		/// <summary>
        /// Wire diameter
		/// </summary>
		[XmlAttribute("ctrl-wire-diameter")]
		public string CtrlWireDiameter
		{ 
			get { return m_sWireDia; }
            set { m_sWireDia = value; }
		}
        /// <summary>
        /// Style
        /// </summary>
        [XmlAttribute("style")]
        public string Style
        {
            get { return m_sStyle; }
            set { m_sStyle = value; }
        }
	
        /// <summary>
        /// Tap Changer Nameplates
        /// </summary>
        [XmlElement("tapchanger-nameplates")]
        public TapChangerNameplates TapChangerNameplates
        {
            get { return m_oTapChangerNameplates; }
            set { m_oTapChangerNameplates = value; }
        }

        /// <summary>
        /// List of Tap Changer Nameplates
        /// </summary>
        [XmlIgnore]
        public List<TapChangerNameplate> TapChangerNameplateList
        {
            // Reads and writes the list inside the existing TapChangerNameplates object; the
            // setter swaps only that list, not the container.
            get { return m_oTapChangerNameplates.NameplateList; }
            set { m_oTapChangerNameplates.NameplateList = value; }
        }
        #endregion //  Properties
        #region Public methods
        /// <summary>
        /// Tests for valid nameplate
        /// Checks for a few other attributes not in the base class and returns a list of only true exceptions
        /// </summary>
        public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
        {
            // The base checks run first and their list is extended here, so a caller gets base and
            // regulator exceptions in one list.
            List<ENameplateExceptions> oNameplateExceptions = base.CheckValidNameplate(oModel);

            // A regulator whose class was never set is reported as NoClass; no other field is
            // checked here.
            if (ClassName == EClasses.Undefined)
                oNameplateExceptions.Add(ENameplateExceptions.NoClass);

            return oNameplateExceptions;
        }

        /// <summary>
        /// Add a tap changer to the TapChanger collection
        /// </summary>
        public void AddTapChanger(TapChangerNameplate oTapChanger)
        {
            TapChangerNameplateList.Add(oTapChanger);
        }


        /// <summary>
        /// Returns nameplate Phases as a string, which will act as a keyword
        /// for the scan report title file.
        /// </summary>
        public override string HelpConfigToString()
        {
            // Stays null unless Phases is Single ("1Ph") or Three ("3Ph"), so Undefined or any
            // other phase count gives the caller null.
            string sConfig = null;

            switch (Phases)
            {
                case ENumPhases.Single:
                    sConfig = "1Ph";
                    break;
                case ENumPhases.Three:
                    sConfig = "3Ph";
                    break;
            }

            return sConfig;
        }
        /// <summary>
        /// Returns false if the base check or any regulator check fails. Every check runs without
        /// an early return, so cMergeAnalysis gets one message per conflicting group rather than
        /// only the first.
        /// </summary>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bOK = true;


            // A base failure only clears bOK; the regulator comparisons still run so their
            // messages are added as well.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bOK = false;


            // Assumes the second model also holds a VoltageRegulatorNameplate; any other nameplate
            // type makes this cast throw InvalidCastException.
            VoltageRegulatorNameplate oNp2 = (VoltageRegulatorNameplate)(oModel2.Nameplate);
            if (Coolant != oNp2.Coolant)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Coolant));
                bOK = false;
            }
            if (Phases != oNp2.Phases)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_NumPhases));
                bOK = false;
            }
            if (TankType != oNp2.TankType)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_TankType));
                bOK = false;
            }
            // Value and unit are tested as a pair and compared as stored, with no unit conversion,
            // so one message covers both; doubles must be exactly equal.
            if ((Va != oNp2.Va) || (VaUnits != oNp2.VaUnits))
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_MVA_KVA));
                bOK = false;
            }
            if (KV != oNp2.KV)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Rated_kV));
                bOK = false;
            }

            // The tap changer collections are compared by TapChangerNameplates, which adds its own
            // messages to the same list.
            if (!TapChangerNameplates.MergeCriteriaCheck(this.TapChangerNameplates, oNp2.TapChangerNameplates, cMergeAnalysis))
            {
                bOK = false;
            }
            return bOK;
        }
    
        /// <summary>
        /// Get the nameplate from second model and overwrite existing nameplate when a value is empty and replace DateCreated with second 
        /// </summary>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            // The base fields merge first, and the second model's nameplate is cast the same way
            // as in MergeCriteriaCheck, so the same type precondition holds.
            base.MergeNameplate(oModel2, cGuidFixup);
            VoltageRegulatorNameplate oNp2 = (VoltageRegulatorNameplate)(oModel2.Nameplate);

            // Each field goes through the inherited Merge overload for its type, which decides
            // from the current and second values which one is kept; the write-only
            // ImpedanceAsString is not merged, since Impedance already carries that value.
            Type = Merge(Type, oNp2.Type);
            Design = Merge(Design, oNp2.Design);
            ClassName= Merge(ClassName, oNp2.ClassName);
            Coolant = Merge(Coolant, oNp2.Coolant);
            TankType = Merge(TankType, oNp2.TankType);
            KV = Merge(KV, oNp2.KV);
            Phases = Merge(Phases, oNp2.Phases);
            BIL = Merge(BIL, oNp2.BIL);
            Weight = Merge(Weight, oNp2.Weight);
            WeightUnits = Merge(WeightUnits, oNp2.WeightUnits);
            OilVolume= Merge(OilVolume, oNp2.OilVolume);
            VolumeUnits= Merge(VolumeUnits, oNp2.VolumeUnits);
            Va= Merge(Va, oNp2.Va);
            VaUnits= Merge(VaUnits, oNp2.VaUnits);
            LTCCounter= Merge(LTCCounter, oNp2.LTCCounter);
            Impedance = Merge(Impedance, oNp2.Impedance);
            Amps= Merge(Amps, oNp2.Amps);
            CatalogNumber= Merge(CatalogNumber, oNp2.CatalogNumber);
            CtrlWireDiameter= Merge(CtrlWireDiameter, oNp2.CtrlWireDiameter);
            Style = Merge(Style, oNp2.Style);

            // Tap changers merge last and receive cGuidFixup, the list the base merge also gets,
            // for recording merged GUIDs.
            TapChangerNameplates.Merge(this.TapChangerNameplates, oNp2.TapChangerNameplates, cGuidFixup);
        }
        #endregion
    }
}
