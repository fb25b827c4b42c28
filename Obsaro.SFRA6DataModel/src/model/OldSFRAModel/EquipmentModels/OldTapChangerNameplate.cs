/*
 * Holds tap changer nameplate data (serial number, manufacturer, manufacture year, range and
 * notes) and converts it to and from a tapChangerNameplate XML element. It does this both through
 * XmlSerializer attributes and through the ParseXmlNode and ToXmlNode methods. Each setter
 * enforces a limit: strings must be non-null and no longer than their maximum, and the year must
 * lie between 0 and 9999. ParseXmlNode reads only version "1" elements and routes every value
 * through those setters, while ToXmlNode writes the same element names back. Equality compares all
 * five fields, with notes normalized for line breaks and outer whitespace, and the hash uses a
 * subset of them.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

// This class is a version of the TapChangerNameplate class required by all of the 
// code in SFRA that was copied over from TapChanger.
namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels
{
    [XmlRoot(ElementName = "tapChangerNameplate")]
    public class OldTapChangerNameplate
    {
        /// <summary>
        /// Element names used by ParseXmlNode and ToXmlNode; they match the XmlElement names on the
        /// properties, so both serialization paths agree.
        /// </summary>
        readonly string _tapChangerNameplateNodeName = "tapChangerNameplate";
        readonly string _serialNumberNodeName   = "serialNumber";
        readonly string _manufacturerNodeName   = "manufacturer";
        readonly string _manufactureYearNodeName = "manufactureYear";
        readonly string _rangeNodeName          = "range";
        readonly string _notesNodeName          = "notes";
        readonly string _versionAttributeName   = "version";

        string _serialNumber        = String.Empty;
        string _manufacturer        = String.Empty;
        /// <summary>
        /// Starts at the minimum year, 0, so a nameplate that never receives a year holds 0.
        /// </summary>
        int _manufactureYear        = ManufactureYearMin;
        string _range               = String.Empty;
        string _notes               = String.Empty;

        /// <summary>
        /// Leaves every field at its initializer: empty strings, year 0 and version "1".
        /// </summary>
        public OldTapChangerNameplate()
        { ; }

        public OldTapChangerNameplate(string serialNumber)
        {
            // Goes through the setter, so a null or over-60-character serial number throws from
            // the constructor.
            SerialNumber = serialNumber;
        }

        [XmlElement(ElementName = "serialNumber")]
        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                if (value == null)
                    throw new NullReferenceException();

                if (value.Length > SerialNumberMaxLength)
                    throw new ArgumentOutOfRangeException();

                _serialNumber = value;
            }
        }

        [XmlElement(ElementName = "manufacturer")]
        public string Manufacturer
        {
            get { return _manufacturer; }
            set
            {
                if (value == null)
                    throw new NullReferenceException();

                if (value.Length > ManufacturerMaxLength)
                    throw new ArgumentOutOfRangeException();

                _manufacturer = value;
            }
        }

        [XmlElement(ElementName = "manufactureYear")]
        public int ManufactureYear
        {
            get { return _manufactureYear; }
            set
            {
                // Both bounds are inclusive: 0 and 9999 are accepted, while -1 and 10000 throw
                // ArgumentOutOfRangeException.
                if ( value < ManufactureYearMin || value > ManufactureYearMax )
                    throw new ArgumentOutOfRangeException();

                _manufactureYear = value;
            }
        }

        [XmlElement(ElementName = "range")]
        public string Range
        {
            get { return _range; }
            set
            {
                if (value == null)
                    throw new NullReferenceException();

                if (value.Length > RangeMaxLength)
                    throw new ArgumentOutOfRangeException();

                _range = value;
            }
        }
        
        [XmlElement(ElementName = "notes")]
        public string Notes
        {
            get { return _notes; }
            set
            {
                if (value == null)
                    throw new NullReferenceException();

                if (value.Length > NotesMaxLength)
                    throw new ArgumentOutOfRangeException();

                _notes = value;
            }
        }


        /// <summary>
        /// Written by ToXmlNode as the version attribute; ParseXmlNode accepts only "1", so another
        /// value set here produces XML this class cannot read back.
        /// </summary>
        private string _objectVersion = "1";
        [XmlAttribute(AttributeName = "version")]
        public string Version
        {
            get
            { return _objectVersion; }
            set
            {
                _objectVersion = value;
            }
        }

        /// <summary>
        /// Static limits read by the setters; callers can check values against them before
        /// assigning.
        /// </summary>
        public static int SerialNumberMaxLength { get { return 60; } }
        public static int ManufacturerMaxLength { get { return 60; } }
        public static int RangeMaxLength        { get { return 60; } }
        public static int ManufactureYearMax    { get { return 9999; } }
        public static int ManufactureYearMin    { get { return 0;    } }
        public static int NotesMaxLength        { get { return 32000;} }


        // EQUALITY AND HASH CODE OVERRIDES ////////////////////////////////////////
        // These methods are based on general guidelines from the Microsoft MSDN site
        // for implementing equality for custom objects.
        // http://msdn.microsoft.com/en-us/library/ms173147.aspx
        public override bool Equals(Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannnot be cast to OldTapChangerNameplate return false.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            // String fields are compared exactly except notes, which lose every \n and \r and are
            // trimmed first, so "Note\r\n" equals "Note".
            OldTapChangerNameplate that = (OldTapChangerNameplate)obj;

            // Return true if the fields match
            if (  !object.Equals(this.SerialNumber,     that.SerialNumber)
               || !object.Equals(this.Manufacturer,     that.Manufacturer)
               || !object.Equals(this.Range,            that.Range)
               || !object.Equals(this.Notes.Replace("\n", "").Replace("\r", "").Trim(), that.Notes.Replace("\n", "").Replace("\r", "").Trim()) )
            {
                return false;
            }

            // The year is compared separately from the strings; all five fields must match for the
            // objects to be equal.
            if (!this.ManufactureYear.Equals(that.ManufactureYear))
            {
                return false;
            }

            return true;
        }

        public static bool operator ==(OldTapChangerNameplate tc1, OldTapChangerNameplate tc2)
        {
            // object.Equals deals with nulls before calling the override: two null nameplates are
            // equal, and one null against a non-null is not.
            return object.Equals(tc1, tc2);
        }

        public static bool operator !=(OldTapChangerNameplate tc1, OldTapChangerNameplate tc2)
        {
            return !(tc1 == tc2);
        }

        public override int GetHashCode()
        {
            // Only serial number, manufacturer and range are hashed, and Equals compares each of
            // them exactly. Equal nameplates therefore hash equal, while nameplates differing only
            // in year or notes share a hash.
            return SerialNumber.GetHashCode()
                 + Manufacturer.GetHashCode()
                 + Range.GetHashCode();
        }
        // END EQUALITY AND HASH CODE OVERRIDES ////////////////////////////////////


        // UTILITY METHODS /////////////////////////////////////////////////////////
        public void ParseXmlNode(XmlNode root)
        {
            if (root == null)
                throw new ArgumentNullException();

            // The cast requires root to be an element; a version attribute that is absent or not
            // "1" leads to the Unknown version exception.
            string version = ((XmlElement)root).GetAttribute(_versionAttributeName);

            if (version == "1")
            {
                XmlNode node;
                
                // Children are looked up by name, so their order in the input does not matter, and
                // an absent child keeps the current value.
                node = root.SelectSingleNode(_serialNumberNodeName);
                if (node != null)
                    SerialNumber = node.InnerText;

                node = root.SelectSingleNode(_manufacturerNodeName);
                if (node != null)
                    Manufacturer = node.InnerText;

                node = root.SelectSingleNode(_manufactureYearNodeName);
                // Convert.ToInt32 throws FormatException on empty or non-numeric text, and a
                // parsed value outside 0 to 9999, such as -5, then fails in the setter. Fields
                // assigned before a throw keep their new values.
                if (node != null)
                    ManufactureYear = Convert.ToInt32(node.InnerText);

                node = root.SelectSingleNode(_rangeNodeName);
                if (node != null)
                    Range = node.InnerText;

                node = root.SelectSingleNode(_notesNodeName);
                if (node != null)
                    Notes = node.InnerText;
            }
            else
                throw new ArgumentOutOfRangeException("Unknown version");
        }

        public XmlNode ToXmlNode(XmlDocument document)
        {
            // The returned element belongs to the document but is not attached to it; the caller
            // must append it.
            XmlNode root = document.CreateNode(XmlNodeType.Element, _tapChangerNameplateNodeName, null);
            ((XmlElement)root).SetAttribute(_versionAttributeName, _objectVersion);

            XmlNode node;

            node = document.CreateElement(_serialNumberNodeName);
            node.InnerText = SerialNumber;
            root.AppendChild(node);

            node = document.CreateElement(_manufacturerNodeName);
            node.InnerText = Manufacturer;
            root.AppendChild(node);

            node = document.CreateElement(_manufactureYearNodeName);
            // The year is written as plain digits: 1998 becomes "1998", which Convert.ToInt32 in
            // ParseXmlNode reads back as 1998.
            node.InnerText = ManufactureYear.ToString();
            root.AppendChild(node);

            node = document.CreateElement(_rangeNodeName);
            node.InnerText = Range;
            root.AppendChild(node);

            node = document.CreateElement(_notesNodeName);
            node.InnerText = Notes;
            root.AppendChild(node);

            return root;
        }
        // END UTILITY METHODS /////////////////////////////////////////////////////
        
    }
}
