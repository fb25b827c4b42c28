/*
 * Holds a transformer's nameplate data and moves it to and from XML in two ways: ParseXmlNode and
 * ToXmlNode walk an XmlNode tree by hand, while the XmlSerializer attributes drive a second path
 * through the properties. Most numbers have a pair of properties. The typed one enforces the
 * limits returned by the static getters at the end of the class. The string one is the one the
 * serializer uses; it parses leniently and skips those limits. Tap changers sit in two lists whose
 * first entries LTC and DETC expose. Equality compares all nameplate values except Version and
 * WindingConfig, and it compares notes after line breaks and outer spaces are stripped.
 */
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels
{
    /// <summary>
    /// The root name matches _transformerNameplateNodeName, so the serializer's root element and
    /// the node ToXmlNode creates are both named transformerNameplate. ParseXmlNode does not check
    /// the name of the node it is given.
    /// </summary>
    [XmlRoot(ElementName = "transformerNameplate")]
    public class TransformerNameplate
    {
        /// <summary>
        /// ToXmlNode writes this as the version attribute, and it is the default of Version.
        /// ParseXmlNode compares the attribute with the literal "1", not with this field, so
        /// changing it here alone makes ToXmlNode write documents that ParseXmlNode rejects.
        /// </summary>
        private static string _objectVersion = "1";

        /// <summary>
        /// These element names are used by ParseXmlNode and ToXmlNode. The XmlElement, XmlArray and
        /// XmlAttribute attributes on the properties repeat the same strings, so renaming an
        /// element means changing both places to keep the two XML paths producing the same names.
        /// </summary>
        private readonly string _transformerNameplateNodeName = "transformerNameplate";
        private readonly string _serialNumberNodeName = "serialNumber";
        private readonly string _manufacturerNodeName = "manufacturer";
        private readonly string _manufactureYearNodeName = "manufactureYear";
        private readonly string _specialIdNodeName = "specialId";
        private readonly string _currentNodeName = "current";
        private readonly string _hvNodeName = "hv";
        private readonly string _lv1NodeName = "lv1";
        private readonly string _lv2NodeName = "lv2";
        private readonly string _tertiaryNodeName = "tertiary";
        private readonly string _impedanceHV_LV1NodeName = "impedanceHV_LV1";
        private readonly string _impedanceHV_LV2NodeName = "impedanceHV_LV2";
        private readonly string _impedanceHV_TertiaryNodeName = "impedanceHV_Tertiary";
        private readonly string _impedanceLV_TertiaryNodeName = "impedanceLV_Tertiary";
        private readonly string _mvaMaxNodeName = "mvaMaximum";
        private readonly string _mva1NodeName = "mva1";
        private readonly string _mva2NodeName = "mva2";
        private readonly string _mva3NodeName = "mva3";
        private readonly string _testTemplateNodeName = "testTemplate";
        private readonly string _ltcNodeName = "ltc";
        /// <summary>
        /// This XPath is relative to the nameplate node and picks the first tapChangerNameplate
        /// child of ltc. That is the same nesting that XmlArray("ltc") with
        /// XmlArrayItem("tapChangerNameplate") gives LTCx. ParseXmlNode reads no further entries.
        /// </summary>
        private readonly string _ltcXPath = "ltc/tapChangerNameplate";
        private readonly string _detcNodeName = "detc";
        private readonly string _detcXPath = "detc/tapChangerNameplate";
        private readonly string _phaseCountNodeName = "phaseCount";
        private readonly string _windingsCountNodeName = "windingCount";
        private readonly string _transformerTypeNodeName = "transformerType";
        private readonly string _notesNodeName = "notes";

        private readonly string _versionAttributeName = "version";

        /// <summary>
        /// String fields start empty and their setters refuse null, so Equals, GetHashCode and the
        /// Notes.Replace calls always work on non-null values.
        /// </summary>
        private string _serialNumber = String.Empty;
        private string _manufacturer = String.Empty;
        /// <summary>
        /// Defaults come from the limit getters: year 0, one phase and one winding, each a value
        /// the typed setters accept.
        /// </summary>
        private int _manufactureYear = ManufactureYearMin;
        private string _specialId = String.Empty;
        /// <summary>
        /// Double fields start at 0, which is the minimum of each of their ranges.
        /// </summary>
        private double _current;
        private int _phaseCount = PhaseCountMin;
        private string _notes = String.Empty;
        private string _testTemplate = String.Empty;
        private int _windingCount = WindingCountMin;
        private TransformerType _transformerType = TransformerType.DIST;
        private double _hv;
        private double _lv1;
        private double _lv2;
        private double _tertiary;
        private double _impedanceHV_LV1;
        private double _impedanceHV_LV2;
        private double _impedanceHV_Tertiary;
        private double _impedanceLV_Tertiary;
        private double _mvaMax;
        private double _mva1;
        private double _mva2;
        private double _mva3;

        private OldTapChangerNameplate _ltc = new OldTapChangerNameplate();
        private OldTapChangerNameplate _detc = new OldTapChangerNameplate();
        /// <summary>
        /// The first entry of each list is what LTC and DETC return. Both lists start empty, so
        /// those getters return null until a tap changer is assigned.
        /// </summary>
        private List<OldTapChangerNameplate> _ltcx = new List<OldTapChangerNameplate>();
        private List<OldTapChangerNameplate> _detcx = new List<OldTapChangerNameplate>();


        /// <summary>
        /// WindingConfig is not serialized, not written by ToXmlNode and not compared by Equals, so
        /// it does not survive either XML round trip and never affects equality.
        /// </summary>
        [XmlIgnore]
        public ECSVWindingConfiguration WindingConfig { get; set; } = ECSVWindingConfiguration.Unknown;

        /// <summary>
        /// XmlSerializer writes this as an attribute. ToXmlNode ignores this property and always
        /// writes _objectVersion instead.
        /// </summary>
        [XmlAttribute(AttributeName = "version")]
        public string Version { get; set; } = _objectVersion;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; this one leaves every field at
        /// its initial value.
        /// </summary>
        public TransformerNameplate()
        {
        }

        /// <summary>
        /// The value goes through the SerialNumber setter, so null throws NullReferenceException
        /// and more than 60 characters throw ArgumentOutOfRangeException.
        /// </summary>
        public TransformerNameplate(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Fills this instance from a node shaped like ToXmlNode's output. Only the elements
        /// present are assigned; missing ones leave the current values. Each numeric value passes
        /// through its typed setter, so out-of-range data throws. Assignments happen in sequence,
        /// so values read before the failing element keep their new values.
        /// </summary>
        public void ParseXmlNode(XmlNode root)
        {
            // A null node throws ArgumentNullException before the cast below can fail on it.
            if (root == null)
            {
                throw new ArgumentNullException();
            }

            // The cast needs an element node; any other node type throws InvalidCastException. A
            // missing attribute gives an empty string, which is not "1", so it is rejected like
            // any other version.
            var versionAttribute = ((XmlElement)root).GetAttribute(_versionAttributeName);
            if (versionAttribute == "1")
            {
                // Strings are taken as InnerText without trimming, and their setters still enforce
                // the maximum lengths.
                var result = root.SelectSingleNode(_manufacturerNodeName);
                if (result != null)
                {
                    Manufacturer = result.InnerText;
                }
                result = root.SelectSingleNode(_serialNumberNodeName);
                if (result != null)
                {
                    SerialNumber = result.InnerText;
                }
                result = root.SelectSingleNode(_manufactureYearNodeName);
                if (result != null)
                {
                    // Blank or whitespace-only text becomes "0", which the year setter accepts
                    // because ManufactureYearMin is 0. Any other text must be an integer, or
                    // Convert throws FormatException.
                    ManufactureYear = Convert.ToInt32(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_specialIdNodeName);
                if (result != null)
                {
                    SpecialId = result.InnerText;
                }
                result = root.SelectSingleNode(_currentNodeName);
                if (result != null)
                {
                    Current = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_phaseCountNodeName);
                if (result != null)
                {
                    // An empty phaseCount becomes 0, which the PhaseCount setter rejects, so a
                    // blank element throws ArgumentOutOfRangeException. The same holds for
                    // windingCount below, whose minimum is 1.
                    PhaseCount = Convert.ToInt32(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_windingsCountNodeName);
                if (result != null)
                {
                    WindingCount = Convert.ToInt32(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_transformerTypeNodeName);
                if (result != null)
                {
                    // The integer is cast to the enum without checking that it names a member, so
                    // a number such as 99 is stored as it is. This matches ToXmlNode, which writes
                    // the integer.
                    TransformerType = (TransformerType)Convert.ToInt32(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_hvNodeName);
                if (result != null)
                {
                    HV = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_lv1NodeName);
                if (result != null)
                {
                    LV1 = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_lv2NodeName);
                if (result != null)
                {
                    LV2 = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_tertiaryNodeName);
                if (result != null)
                {
                    Tertiary = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_impedanceHV_LV1NodeName);
                if (result != null)
                {
                    ImpedanceHV_LV1 = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_impedanceHV_LV2NodeName);
                if (result != null)
                {
                    ImpedanceHV_LV2 = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_impedanceHV_TertiaryNodeName);
                if (result != null)
                {
                    ImpedanceHV_Tertiary = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_impedanceLV_TertiaryNodeName);
                if (result != null)
                {
                    ImpedanceLV_Tertiary = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_mvaMaxNodeName);
                if (result != null)
                {
                    MVAMaximum = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_mva1NodeName);
                if (result != null)
                {
                    MVA1 = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_mva2NodeName);
                if (result != null)
                {
                    MVA2 = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_mva3NodeName);
                if (result != null)
                {
                    MVA3 = Convert.ToDouble(result.InnerText.Trim() == "" ? "0" : result.InnerText, CultureInfo.InvariantCulture);
                }
                result = root.SelectSingleNode(_testTemplateNodeName);
                if (result != null)
                {
                    TestTemplate = result.InnerText;
                }
                result = root.SelectSingleNode(_notesNodeName);
                if (result != null)
                {
                    Notes = result.InnerText;
                }
                result = root.SelectSingleNode(_ltcXPath);
                if (result != null)
                {
                    // A fresh instance is parsed rather than the current one, so an exception
                    // inside OldTapChangerNameplate.ParseXmlNode leaves LTC as it was.
                    var ltc = new OldTapChangerNameplate();
                    ltc.ParseXmlNode(result);
                    // Assigning LTC stores this tap changer as the first entry of LTCx, which the
                    // LTC getter reads. Parsing into the same instance again replaces that entry.
                    LTC = ltc;
                }
                // A missing detc element leaves DETC unchanged, which is null on a fresh instance.
                result = root.SelectSingleNode(_detcXPath);
                if (result != null)
                {
                    var detc = new OldTapChangerNameplate();
                    detc.ParseXmlNode(result);
                    DETC = detc;
                }
            }
            else
            {
                // Reached for any version other than "1", including a missing attribute, before
                // any field has been changed.
                throw new ArgumentOutOfRangeException("Unknown version");
            }
        }

        /// <summary>
        /// Builds a detached element with every field as a child, in the same order the
        /// serializable properties are declared. Creating the node does not add it to the document,
        /// so the caller must append it. Numbers are written in invariant culture, matching what
        /// ParseXmlNode reads.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument document)
        {
            // CreateNode with a null namespace URI gives an element in no namespace. Because the
            // node type is Element, the cast to XmlElement for SetAttribute holds.
            var root = document.CreateNode(XmlNodeType.Element, _transformerNameplateNodeName, null);
            ((XmlElement)root).SetAttribute(_versionAttributeName, _objectVersion);
            //manufacturer
            var result = document.CreateElement(_manufacturerNodeName);
            result.InnerText = Manufacturer;
            root.AppendChild(result);
            //serial number
            result = document.CreateElement(_serialNumberNodeName);
            result.InnerText = SerialNumber;
            root.AppendChild(result);
            //manufacture year
            result = document.CreateElement(_manufactureYearNodeName);
            result.InnerText = ManufactureYear.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //special id
            result = document.CreateElement(_specialIdNodeName);
            result.InnerText = SpecialId;
            root.AppendChild(result);
            //current
            result = document.CreateElement(_currentNodeName);
            result.InnerText = Current.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //phase count
            result = document.CreateElement(_phaseCountNodeName);
            result.InnerText = PhaseCount.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //windings count
            result = document.CreateElement(_windingsCountNodeName);
            result.InnerText = WindingCount.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //transformer type
            result = document.CreateElement(_transformerTypeNodeName);
            // The enum is written as its integer, which ParseXmlNode casts back. The serializer
            // path uses the TransformerType property and writes the member name instead, so the
            // two formats differ in this element.
            result.InnerText = ((int)TransformerType).ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //hv
            result = document.CreateElement(_hvNodeName);
            result.InnerText = HV.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //lv1
            result = document.CreateElement(_lv1NodeName);
            result.InnerText = LV1.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //lv2
            result = document.CreateElement(_lv2NodeName);
            result.InnerText = LV2.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //tertiary
            result = document.CreateElement(_tertiaryNodeName);
            result.InnerText = Tertiary.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //impedanceHV_LV1
            result = document.CreateElement(_impedanceHV_LV1NodeName);
            result.InnerText = ImpedanceHV_LV1.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //impedanceHV_LV2
            result = document.CreateElement(_impedanceHV_LV2NodeName);
            result.InnerText = ImpedanceHV_LV2.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //impedanceHV_Tertiary
            result = document.CreateElement(_impedanceHV_TertiaryNodeName);
            result.InnerText = ImpedanceHV_Tertiary.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //impedanceLV_Tertiary
            result = document.CreateElement(_impedanceLV_TertiaryNodeName);
            result.InnerText = ImpedanceLV_Tertiary.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //mvaMax
            result = document.CreateElement(_mvaMaxNodeName);
            result.InnerText = MVAMaximum.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //mva1
            result = document.CreateElement(_mva1NodeName);
            result.InnerText = MVA1.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //mva2
            result = document.CreateElement(_mva2NodeName);
            result.InnerText = MVA2.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //mva3
            result = document.CreateElement(_mva3NodeName);
            result.InnerText = MVA3.ToString(CultureInfo.InvariantCulture);
            root.AppendChild(result);
            //testTemplate
            result = document.CreateElement(_testTemplateNodeName);
            result.InnerText = TestTemplate;
            root.AppendChild(result);
            //notes
            result = document.CreateElement(_notesNodeName);
            result.InnerText = Notes;
            root.AppendChild(result);
            //LTC and DETC
            XmlNode childNode = null;
            result = document.CreateElement(_ltcNodeName);

            // A null LTC still produces an ltc element holding a default tap changer, so the
            // output always has both ltc and detc. Reading it back with ParseXmlNode therefore
            // sets LTC and DETC to non-null instances.
            if (LTC == null)
            {
                var nullLTC = new OldTapChangerNameplate();
                childNode = nullLTC.ToXmlNode(document);
            }
            else
            {
                childNode = LTC.ToXmlNode(document);
            }

            // Each wrapper gets exactly one child, the entry that ParseXmlNode's XPath reads.
            // Entries of LTCx or DETCx after the first are not written.
            result.AppendChild(childNode);
            root.AppendChild(result);

            result = document.CreateElement(_detcNodeName);
            if (DETC == null)
            {
                var nullDETC = new OldTapChangerNameplate();
                childNode = nullDETC.ToXmlNode(document);
            }
            else
            {
                childNode = DETC.ToXmlNode(document);
            }

            result.AppendChild(childNode);
            root.AppendChild(result);
            return root;
        }

        /// <summary>
        /// Delegates to the static object.Equals. It returns true for the same reference or two
        /// nulls and false if only one side is null; otherwise it calls the Equals override below.
        /// </summary>
        public static Boolean operator ==(TransformerNameplate tn1, TransformerNameplate tn2)
        {
            return Equals(tn1, tn2);
        }

        /// <summary>
        /// This operator is defined through ==, so the two operators always give opposite answers.
        /// </summary>
        public static Boolean operator !=(TransformerNameplate tn1, TransformerNameplate tn2)
        {
            return !(tn1 == tn2);
        }

        /// <summary>
        /// Compares the nameplate fields of two instances of exactly the same runtime type. Version
        /// and WindingConfig are not compared. Only the first tap changer of each list takes part,
        /// through LTC and DETC.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Comparing GetType results means an instance of a derived type never equals a
            // TransformerNameplate, even with the same values.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            var other = (TransformerNameplate)obj;
            if (!Equals(SerialNumber, other.SerialNumber))
            {
                return false;
            }

            if (!Equals(Manufacturer, other.Manufacturer))
            {
                return false;
            }

            if (!Equals(SpecialId, other.SpecialId))
            {
                return false;
            }

            if (!Equals(TestTemplate, other.TestTemplate))
            {
                return false;
            }

            // The static Equals handles nulls, so two missing tap changers are equal and a single
            // missing one makes the objects unequal. Otherwise OldTapChangerNameplate's own Equals
            // decides.
            if (!Equals(LTC, other.LTC))
            {
                return false;
            }

            if (!Equals(DETC, other.DETC))
            {
                return false;
            }

            // Line breaks are removed and the ends trimmed before comparing. So "a\r\nb " and "ab"
            // are equal, while "a b" and "ab" are not, because inner spaces stay.
            if (!Equals(Notes.Replace("\n", "").Replace("\r", "").Trim(),
                    other.Notes.Replace("\n", "").Replace("\r", "").Trim()))
            {
                return false;
            }

            // double.Equals compares exactly, so 0.1 + 0.2 and 0.3 differ. Unlike ==, it treats
            // NaN as equal to NaN.
            if (!ManufactureYear.Equals(other.ManufactureYear) || !MVAMaximum.Equals(other.MVAMaximum) ||
                !MVA1.Equals(other.MVA1) || !MVA2.Equals(other.MVA2) || !MVA3.Equals(other.MVA3) ||
                !Current.Equals(other.Current) || !PhaseCount.Equals(other.PhaseCount) ||
                !WindingCount.Equals(other.WindingCount) || !TransformerType.Equals(other.TransformerType) ||
                !HV.Equals(other.HV) || !LV1.Equals(other.LV1) || !LV2.Equals(other.LV2) ||
                !Tertiary.Equals(other.Tertiary) || !ImpedanceHV_LV1.Equals(other.ImpedanceHV_LV1) ||
                !ImpedanceHV_LV2.Equals(other.ImpedanceHV_LV2) ||
                !ImpedanceHV_Tertiary.Equals(other.ImpedanceHV_Tertiary) ||
                !ImpedanceLV_Tertiary.Equals(other.ImpedanceLV_Tertiary))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses only the three strings that Equals compares exactly, so equal instances get equal
        /// hashes, while instances differing only in other fields share a hash. The hash changes
        /// when any of the three strings changes, so an instance must not be changed while it is a
        /// key in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return SerialNumber.GetHashCode() + Manufacturer.GetHashCode() + SpecialId.GetHashCode();
        }

        /// <summary>
        /// Returns the serial number, which is empty on a fresh instance.
        /// </summary>
        public override string ToString()
        {
            return SerialNumber;
        }

        /// <summary>
        /// Both XML paths use this property directly. Its setter also runs when XmlSerializer
        /// deserializes, so an over-long value makes deserialization fail.
        /// </summary>
        [XmlElement(ElementName = "manufacturer")]
        public string Manufacturer
        {
            get => _manufacturer;
            set
            {
                // Null throws NullReferenceException, not ArgumentNullException. Anything longer
                // than ManufacturerMaxLength (60) throws ArgumentOutOfRangeException, and exactly
                // 60 characters are allowed.
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > ManufacturerMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _manufacturer = value;
            }
        }

        /// <summary>
        /// Same null and length rules as Manufacturer, with SerialNumberMaxLength of 60 characters.
        /// ToString also returns this value.
        /// </summary>
        [XmlElement(ElementName = "serialNumber")]
        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > SerialNumberMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _serialNumber = value;
            }
        }

        /// <summary>
        /// XmlSerializer reads and writes this string companion instead of ManufactureYear. The
        /// setter skips the 0 to 9999 check, and null text throws at Trim.
        /// </summary>
        [XmlElement(ElementName = "manufactureYear")]
        public string ManufactureYearS
        {
            get => _manufactureYear.ToString();
            set
            {
                _manufactureYear = 0;
                // TryParse uses the current culture and leaves 0 on failure, so "abc" and "" both
                // give 0. "20000" is kept even though ManufactureYear would reject it.
                int.TryParse(value.Trim(), out _manufactureYear);
            }
        }

        /// <summary>
        /// Used by callers and by ParseXmlNode. It accepts 0 to 9999 inclusive, so -1 or 10000
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnore]
        public int ManufactureYear
        {
            get => _manufactureYear;
            set
            {
                if (value < ManufactureYearMin || value > ManufactureYearMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _manufactureYear = value;
            }
        }

        /// <summary>
        /// Same null and length rules as Manufacturer, with SpecialIdMaxLength of 60 characters.
        /// </summary>
        [XmlElement(ElementName = "specialId")]
        public string SpecialId
        {
            get => _specialId;
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > SpecialIdMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _specialId = value;
            }
        }

        /// <summary>
        /// Reads a number as the string companions below write it, in invariant culture like
        /// ParseXmlNode and ToXmlNode, and else in the current culture that files written before
        /// used (such as "1,5" under a decimal comma). Unparsable text leaves 0.
        /// </summary>
        private static void ParseStoredNumber(string text, out double number)
        {
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                double.TryParse(text, out number);
            }
        }

        /// <summary>
        /// Formats in invariant culture and parses through ParseStoredNumber. There is no range
        /// check, and unparsable text leaves 0.
        /// </summary>
        [XmlElement(ElementName = "current")]
        public string CurrentS
        {
            get => _current.ToString(CultureInfo.InvariantCulture);
            set
            {
                // Null text throws NullReferenceException at Trim before any parsing.
                _current = 0.0;
                ParseStoredNumber(value.Trim(), out _current);
            }
        }

        /// <summary>
        /// Accepts 0 to CurrentMax (1E6) inclusive. NaN is not stopped here, because both
        /// comparisons with NaN are false.
        /// </summary>
        [XmlIgnore]
        public double Current
        {
            get => _current;
            set
            {
                if (value < CurrentMin || value > CurrentMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _current = value;
            }
        }

        /// <summary>
        /// Serializer companion of PhaseCount. TryParse uses the current culture, gives 0 on
        /// failure and runs no check, so "2" or "0" are stored even though the PhaseCount setter
        /// would reject them.
        /// </summary>
        [XmlElement(ElementName = "phaseCount")]
        public string PhaseCountS
        {
            get => _phaseCount.ToString();
            set
            {
                _phaseCount = 0;
                int.TryParse(value.Trim(), out _phaseCount);
            }
        }

        /// <summary>
        /// Only 1 and 3 are accepted, the same set as PhaseCountValues. 2 lies between
        /// PhaseCountMin and PhaseCountMax yet still throws ArgumentOutOfRangeException.
        /// </summary>
        [XmlIgnore]
        public int PhaseCount
        {
            get => _phaseCount;
            set
            {
                switch (value)
                {
                    case 1:
                    case 3:
                        _phaseCount = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Serializer companion of WindingCount with the same lenient TryParse, so values outside 1
        /// to 4 are kept unchecked.
        /// </summary>
        [XmlElement(ElementName = "windingCount")]
        public string WindingCountS
        {
            get => _windingCount.ToString();
            set
            {
                _windingCount = 0;
                int.TryParse(value.Trim(), out _windingCount);
            }
        }

        /// <summary>
        /// Accepts 1 to 4 inclusive, the same set that WindingCountValues lists.
        /// </summary>
        [XmlIgnore]
        public int WindingCount
        {
            get => _windingCount;
            set
            {
                if (value < WindingCountMin || value > WindingCountMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _windingCount = value;
            }
        }

        /// <summary>
        /// Serialized directly, so XmlSerializer writes and expects the enum member name. There is
        /// no string companion, and the setter applies no check.
        /// </summary>
        [XmlElement(ElementName = "transformerType")]
        public TransformerType TransformerType
        {
            get => _transformerType;
            set => _transformerType = value;
        }

        /// <summary>
        /// Serializer companion of HV, working like CurrentS: invariant culture first, then the
        /// current culture, with 0 on failure and no limit check.
        /// </summary>
        [XmlElement(ElementName = "hv")]
        public string HVS
        {
            get => _hv.ToString(CultureInfo.InvariantCulture);
            set
            {
                _hv = 0.0;
                ParseStoredNumber(value.Trim(), out _hv);
            }
        }

        /// <summary>
        /// Accepts 0 to HVMax (1E6) inclusive.
        /// </summary>
        [XmlIgnore]
        public double HV
        {
            get => _hv;
            set
            {
                if (value < HVMin || value > HVMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _hv = value;
            }
        }

        /// <summary>
        /// Serializer companion of LV1, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "lv1")]
        public string LV1S
        {
            get => _lv1.ToString(CultureInfo.InvariantCulture);
            set
            {
                _lv1 = 0.0;
                ParseStoredNumber(value.Trim(), out _lv1);
            }
        }

        /// <summary>
        /// LV1 and LV2 share LVMin and LVMax, so both accept 0 to 1E6.
        /// </summary>
        [XmlIgnore]
        public double LV1
        {
            get => _lv1;
            set
            {
                if (value < LVMin || value > LVMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _lv1 = value;
            }
        }

        /// <summary>
        /// Serializer companion of LV2, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "lv2")]
        public string LV2S
        {
            get => _lv2.ToString(CultureInfo.InvariantCulture);
            set
            {
                _lv2 = 0.0;
                ParseStoredNumber(value.Trim(), out _lv2);
            }
        }

        [XmlIgnore]
        public double LV2
        {
            get => _lv2;
            set
            {
                if (value < LVMin || value > LVMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _lv2 = value;
            }
        }

        /// <summary>
        /// Serializer companion of Tertiary, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "tertiary")]
        public string TertiaryS
        {
            get => _tertiary.ToString(CultureInfo.InvariantCulture);
            set
            {
                _tertiary = 0.0;
                ParseStoredNumber(value.Trim(), out _tertiary);
            }
        }

        /// <summary>
        /// Accepts 0 to TertiaryMax (1E6) inclusive.
        /// </summary>
        [XmlIgnore]
        public double Tertiary
        {
            get => _tertiary;
            set
            {
                if (value < TertiaryMin || value > TertiaryMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _tertiary = value;
            }
        }

        /// <summary>
        /// Serializer companion of ImpedanceHV_LV1, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "impedanceHV_LV1")]
        public string ImpedanceHV_LV1S
        {
            get => _impedanceHV_LV1.ToString(CultureInfo.InvariantCulture);
            set
            {
                _impedanceHV_LV1 = 0.0;
                ParseStoredNumber(value.Trim(), out _impedanceHV_LV1);
            }
        }

        /// <summary>
        /// All four impedances share ImpedanceMin and ImpedanceMax, so each accepts 0 to 1E6.
        /// </summary>
        [XmlIgnore]
        public double ImpedanceHV_LV1
        {
            get => _impedanceHV_LV1;
            set
            {
                if (value < ImpedanceMin || value > ImpedanceMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _impedanceHV_LV1 = value;
            }
        }

        /// <summary>
        /// Serializer companion of ImpedanceHV_LV2, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "impedanceHV_LV2")]
        public string ImpedanceHV_LV2S
        {
            get => _impedanceHV_LV2.ToString(CultureInfo.InvariantCulture);
            set
            {
                _impedanceHV_LV2 = 0.0;
                ParseStoredNumber(value.Trim(), out _impedanceHV_LV2);
            }
        }

        [XmlIgnore]
        public double ImpedanceHV_LV2
        {
            get => _impedanceHV_LV2;
            set
            {
                if (value < ImpedanceMin || value > ImpedanceMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _impedanceHV_LV2 = value;
            }
        }

        /// <summary>
        /// This property has no string companion: XmlSerializer reads and writes the double itself.
        /// The range check therefore runs during deserialization, and an out-of-range or
        /// non-numeric value makes it fail, where the other numbers would be kept unchecked or
        /// turned into 0.
        /// </summary>
        [XmlElement(ElementName = "impedanceHV_Tertiary")]
        public double ImpedanceHV_Tertiary
        {
            get => _impedanceHV_Tertiary;
            set
            {
                if (value < ImpedanceMin || value > ImpedanceMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _impedanceHV_Tertiary = value;
            }
        }

        /// <summary>
        /// Serializer companion of ImpedanceLV_Tertiary, parsed the way CurrentS is. Its element
        /// name matches _impedanceLV_TertiaryNodeName.
        /// </summary>
        [XmlElement(ElementName = "impedanceLV_Tertiary")]
        public string ImpedanceLV_TERTS
        {
            get => _impedanceLV_Tertiary.ToString(CultureInfo.InvariantCulture);
            set
            {
                _impedanceLV_Tertiary = 0.0;
                ParseStoredNumber(value.Trim(), out _impedanceLV_Tertiary);
            }

        }

        [XmlIgnore]
        public double ImpedanceLV_Tertiary
        {
            get => _impedanceLV_Tertiary;
            set
            {
                if (value < ImpedanceMin || value > ImpedanceMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _impedanceLV_Tertiary = value;
            }
        }

        /// <summary>
        /// Serializer companion of MVAMaximum, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "mvaMaximum")]
        public string MVAMAXS
        {
            get => _mvaMax.ToString(CultureInfo.InvariantCulture);
            set
            {
                _mvaMax = 0.0;
                ParseStoredNumber(value.Trim(), out _mvaMax);
            }
        }

        /// <summary>
        /// MVAMaximum and MVA1 to MVA3 share MVAMin and MVAMax, 0 to 1E6. None is checked against
        /// another, so MVA1 may be larger than MVAMaximum.
        /// </summary>
        [XmlIgnore]
        public double MVAMaximum
        {
            get => _mvaMax;
            set
            {
                if (value < MVAMin || value > MVAMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _mvaMax = value;
            }
        }

        /// <summary>
        /// Serializer companion of MVA1, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "mva1")]
        public string MVA1S
        {
            get => _mva1.ToString(CultureInfo.InvariantCulture);
            set
            {
                _mva1 = 0.0;
                ParseStoredNumber(value.Trim(), out _mva1);
            }
        }

        [XmlIgnore]
        public double MVA1
        {
            get => _mva1;
            set
            {
                if (value < MVAMin || value > MVAMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _mva1 = value;
            }
        }

        /// <summary>
        /// Serializer companion of MVA2, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "mva2")]
        public string MVA2S
        {
            get => _mva2.ToString(CultureInfo.InvariantCulture);
            set
            {
                _mva2 = 0.0;
                ParseStoredNumber(value.Trim(), out _mva2);
            }
        }

        [XmlIgnore]
        public double MVA2
        {
            get => _mva2;
            set
            {
                if (value < MVAMin || value > MVAMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _mva2 = value;
            }
        }

        /// <summary>
        /// Serializer companion of MVA3, parsed the way CurrentS is.
        /// </summary>
        [XmlElement(ElementName = "mva3")]
        public string MVA3S
        {
            get => _mva3.ToString(CultureInfo.InvariantCulture);
            set
            {
                _mva3 = 0.0;
                ParseStoredNumber(value.Trim(), out _mva3);
            }
        }

        [XmlIgnore]
        public double MVA3
        {
            get => _mva3;
            set
            {
                if (value < MVAMin || value > MVAMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _mva3 = value;
            }
        }

        /// <summary>
        /// Same null and length rules as Manufacturer, with TestTemplateMaxLength of 255
        /// characters.
        /// </summary>
        [XmlElement(ElementName = "testTemplate")]
        public string TestTemplate
        {
            get => _testTemplate;
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > TestTemplateMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _testTemplate = value;
            }
        }

        /// <summary>
        /// Null throws, and up to NotesMaxLength (32000) characters are kept. Line breaks are
        /// stored as given, though Equals ignores them.
        /// </summary>
        [XmlElement(ElementName = "notes")]
        public string Notes
        {
            get => _notes;
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > NotesMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _notes = value;
            }
        }

        /// <summary>
        /// Serializer view of all tap changers under ltc. The setter stores the caller's list
        /// object itself, so later changes made through the caller's reference show here, and its
        /// first entry becomes what LTC returns.
        /// </summary>
        [XmlArray("ltc")]
        [XmlArrayItem("tapChangerNameplate")]
        public List<OldTapChangerNameplate> LTCx
        {
            get => _ltcx;
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                // An empty list throws ArgumentOutOfRangeException at value[0] before anything is
                // stored.
                _ltc = value[0];
                _ltcx = value;
            }
        }


        /// <summary>
        /// Behaves like LTCx, for the detc list and DETC.
        /// </summary>
        [XmlArray("detc")]
        [XmlArrayItem("tapChangerNameplate")]
        public List<OldTapChangerNameplate> DETCx
        {
            get => _detcx;
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                _detc = value[0];
                _detcx = value;
            }
        }


        /// <summary>
        /// Reads the first list entry rather than a separate field, so LTC always matches LTCx[0].
        /// An empty list yields null.
        /// </summary>
        [XmlIgnore]
        public OldTapChangerNameplate LTC
        {
            get
            {
                return _ltcx.Count == 0 ? null : _ltcx[0];
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                _ltc = value;
                // An empty list gains the value as its only entry. Otherwise entry 0 is replaced
                // and the rest are kept, so a list of three stays at three.
                if (_ltcx.Count == 0)
                {
                    _ltcx.Add(value);
                }
                else
                {
                    _ltcx[0] = value;
                }
            }
        }

        /// <summary>
        /// Works like LTC, over the detc list.
        /// </summary>
        [XmlIgnore]
        public OldTapChangerNameplate DETC
        {
            get
            {
                return _detcx.Count == 0 ? null : _detcx[0];
            }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                _detc = value;
                if (_detcx.Count == 0)
                {
                    _detcx.Add(value);
                }
                else
                {
                    _detcx[0] = value;
                }
            }
        }
        //constants for input validation
        public static int SerialNumberMaxLength
        {
            get { return 60; }
        }

        public static int ManufacturerMaxLength
        {
            get { return 60; }
        }

        public static int SpecialIdMaxLength
        {
            get { return 60; }
        }

        /// <summary>
        /// Upper bound for ManufactureYear. Together with ManufactureYearMin of 0, any year from 0
        /// to 9999 is accepted.
        /// </summary>
        public static int ManufactureYearMax
        {
            get { return 9999; }
        }

        public static int ManufactureYearMin
        {
            get { return 0; }
        }

        /// <summary>
        /// The double limits in this block all span 0 to 1E6. The typed setters reject only values
        /// below the minimum or above the maximum, so both ends are allowed.
        /// </summary>
        public static double CurrentMax
        {
            get { return 1E6; }
        }

        public static double CurrentMin
        {
            get { return 0; }
        }

        /// <summary>
        /// Returns a new array on each call, so a caller may modify it without affecting others.
        /// These are the only values the PhaseCount setter accepts.
        /// </summary>
        public static int[] PhaseCountValues
        {
            get { return new int[] { 1, 3 }; }
        }

        /// <summary>
        /// New array on each call, listing every value from WindingCountMin to WindingCountMax.
        /// </summary>
        public static int[] WindingCountValues
        {
            get { return new int[] { 1, 2, 3, 4 }; }
        }

        public static int WindingCountMax
        {
            get { return 4; }
        }

        public static int WindingCountMin
        {
            get { return 1; }
        }

        /// <summary>
        /// PhaseCountMin and PhaseCountMax bound 1 to 3, but the setter also rejects 2, so
        /// PhaseCountValues gives the allowed set.
        /// </summary>
        public static int PhaseCountMax
        {
            get { return 3; }
        }

        public static int PhaseCountMin
        {
            get { return 1; }
        }

        public static double HVMax
        {
            get { return 1E6; }
        }

        public static double HVMin
        {
            get { return 0; }
        }

        public static double LVMax
        {
            get { return 1E6; }
        }

        public static double LVMin
        {
            get { return 0; }
        }

        public static double TertiaryMax
        {
            get { return 1E6; }
        }

        public static double TertiaryMin
        {
            get { return 0; }
        }

        public static double ImpedanceMax
        {
            get { return 1E6; }
        }

        public static double ImpedanceMin
        {
            get { return 0; }
        }

        public static double MVAMax
        {
            get { return 1E6; }
        }

        public static double MVAMin
        {
            get { return 0; }
        }

        /// <summary>
        /// Counted in UTF-16 characters, as string.Length measures them in the Notes setter.
        /// </summary>
        public static int NotesMaxLength
        {
            get { return 32000; }
        }

        public static int TestTemplateMaxLength
        {
            get { return 255; }
        }
    }
}
