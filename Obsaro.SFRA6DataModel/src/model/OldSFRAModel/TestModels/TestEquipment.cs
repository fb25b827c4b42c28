using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    // a class to provide information about the test equipment. Includes the 
    // serial number, the calibration date and notes
    // It knows how to serialize itself into and out of an XML document
    public class TestEquipment
    {
        /// <summary>
        /// Two instances are equal when serial number, calibration date and notes match. Strings
        /// compare case-sensitively, character by character.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }

            // The types must match exactly, so an instance of a subclass never equals a
            // TestEquipment, even with the same field values.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            TestEquipment testEquipment = (TestEquipment) obj;

            if (!Equals(SerialNumber, testEquipment.SerialNumber))
            {
                return false;
            }
            // DateTime equality compares ticks only, so a local value and a UTC value with the
            // same clock reading compare equal.
            if (!Equals(CalibrationDate, testEquipment.CalibrationDate))
            {
                return false;
            }
            // Notes ignore line breaks and outer whitespace, so "a\r\nb " equals "ab". The setter
            // rejects null, so Replace is never called on a null string.
            if (!Equals(Notes.Replace("\n", "").Replace("\r", "").Trim(), testEquipment.Notes.Replace("\n", "").Replace("\r", "").Trim()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The static object.Equals returns true for two nulls and false when only one side is
        /// null. Otherwise it calls the override, so this operator never calls itself.
        /// </summary>
        public static bool operator ==(TestEquipment te1, TestEquipment te2)
        {   
            return Equals(te1, te2);            
        }

        public static bool operator !=(TestEquipment te1, TestEquipment te2)
        {
            return!(te1 == te2);
        }

        /// <summary>
        /// Notes are left out so that notes differing only in line breaks, which Equals treats as
        /// equal, still give the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return SerialNumber.GetHashCode() + CalibrationDate.GetHashCode();
        }

        // The names of the nodes in the XML document we create and consume
        private readonly string _testEquipmentNodeName = "testEquipment";
        private readonly string _serialNumberNodeName = "serialNumber";
        private readonly string _calibrationDateNodeName = "calibrationDate";
        private readonly string _notesNodeName = "notes";


        // The name of the version attribute in the XML document we create and consume
        private readonly string _versionAttributeName = "version";


        private string _objectVersion = "1";

        private string _serialNumber = String.Empty;
        /// <summary>
        /// New instances start at January 1, 2000 with unspecified kind, which ToUniversalTime
        /// treats as local time.
        /// </summary>
        private DateTime _calibrationDate = CalibrationMinDate;
        private string _notes = String.Empty;

        /// <summary>
        /// Default constructor. Exists because for the serializer, sets a calibration date of January 1, 2000
        /// </summary>
        public TestEquipment()
        {
        }

        /// <summary>
        /// Creates a TestEquipment with the SerialNumber given, and January 1 2000 as the calibration date.
        /// </summary>
        /// <param name="serialNumber">Serial Number for the string</param>
        public TestEquipment(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Gets and sets serial number, making sure it isn't too long
        /// </summary>
        [XmlElement(ElementName = "serialNumber")]
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                // Null is rejected so that Equals, GetHashCode and ToXmlNode never meet a null
                // serial number.
                if (value == null)
                {
                    throw new NullReferenceException();
                }
                // Up to 60 characters inclusive are accepted, and so is an empty string.
                if (value.Length > SerialNumberMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _serialNumber = value;
            }
        }

        /// <summary>
        /// Gets and sets the calibration date as a string. We have to have one for the serializer,
        /// and one for getting/setting the DateTime
        /// </summary>
        [XmlElement(ElementName = "calibrationDate")]
        public String FormattedTimeStampXML
        {
            get
            {
                // Written as UTC in the invariant "MM/dd/yyyy HH:mm:ss" form. For example, 14:00
                // local on 5 March 2019 at UTC+2 gives "03/05/2019 12:00:00". Years before 2000
                // are written as they are here, with no replacement as in ToXmlNode.
                var calibrationDateUTC = CalibrationDate;
                calibrationDateUTC = calibrationDateUTC.ToUniversalTime();
                return calibrationDateUTC.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {                
                // The parsed value has no kind, so ToLocalTime treats it as UTC: "03/05/2019
                // 12:00:00" becomes 14:00 local at UTC+2. NoCurrentDateDefault makes a time-only
                // string fall on January 1 of year 1 instead of today. Unparseable text throws
                // FormatException.
                _calibrationDate = DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault).ToLocalTime();
            }
        }

        /// <summary>
        /// Gets and sets the calibration date as a <see cref="DateTime" />.
        /// </summary>
        [XmlIgnore]
        public DateTime CalibrationDate
        {
            get
            {
                return _calibrationDate;
            }
            set
            {                
                _calibrationDate = value;
            }
        }

        /// <summary>
        /// Gets and sets the notes, making sure the length isn't too long
        /// </summary>
        [XmlElement(ElementName = "notes")]
        public string Notes
        {
            get
            {
                return _notes;
            }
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

        [XmlAttribute(AttributeName = "version")]
        public string Version
        {
            get
            {
                return _objectVersion;
            }
            set
            {
                _objectVersion = value;
            }
        }

        #region Static Methods
        /// <summary>
        /// Retrieves the max length for serial numbers
        /// </summary>
        public static int SerialNumberMaxLength
        {
            get
            {
                return 60;
            }
        }

        /// <summary>
        /// Retrieves the max date for a calibration date
        /// </summary>
        public static DateTime CalibrationMaxDate
        {
            get
            {
                // Read anew on every access, so it moves with the clock. It has UTC kind, unlike
                // CalibrationMinDate.
                return DateTime.Now.ToUniversalTime();
            }
        }

        /// <summary>
        /// Retrieves the min date for a calibration date
        /// </summary>
        public static DateTime CalibrationMinDate
        {
            get
            {
                // Unspecified kind. This is also the value that new instances start with.
                return new DateTime(2000, 1, 1);
            }
        }

        /// <summary>
        /// Retrieves the max length for test equipment notes
        /// </summary>
        public static int NotesMaxLength
        {
            get
            {
                return 32000;
            }
        }
        #endregion

        /// <summary>
        /// Fills this instance from a testEquipment element written by ToXmlNode. Only version "1"
        /// is understood.
        /// </summary>
        public void ParseXmlNode(XmlNode root)
        {
            if (root == null)
            {
                throw new ArgumentNullException();
            }

            // The cast throws InvalidCastException if root is not an element.
            var version = ((XmlElement) root).GetAttribute(_versionAttributeName);
            // A missing or different version attribute throws before any field is touched.
            if (version == "1")
            {   
                // Retrieve Serial number node
                XmlNode node = root.SelectSingleNode(_serialNumberNodeName);
                // SelectSingleNode returns the first matching child, so a repeated element is
                // ignored. An absent element leaves the current value. Text that is too long
                // throws from the setter after earlier fields have already been assigned.
                if (node != null)
                {
                    SerialNumber = node.InnerText;
                }

                // Retrieve Calibration Date node
                node = root.SelectSingleNode(_calibrationDateNodeName);
                if (node != null)
                {
                    FormattedTimeStampXML = node.InnerText;

                    DateTime dateLocal = DateTime.Parse(node.InnerText, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
                    DateTime calibrationDate = dateLocal.ToLocalTime();

                    CalibrationDate = calibrationDate;
                }

                // Retrieve Notes node
                node = root.SelectSingleNode(_notesNodeName);
                if (node != null)
                {
                    Notes = node.InnerText;
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("Unknown version");
            }
        }

        /// <summary>
        /// Builds the element with children in the order serial number, calibration date, notes.
        /// The node is created in the document but not attached, so the caller must append it.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument document)
        {
            XmlNode testEquipmentNode = document.CreateNode(XmlNodeType.Element, _testEquipmentNodeName, null);
            ((XmlElement)testEquipmentNode).SetAttribute(_versionAttributeName, _objectVersion);

            XmlElement testEquipmentChild = document.CreateElement(_serialNumberNodeName);
            testEquipmentChild.InnerText = SerialNumber;
            testEquipmentNode.AppendChild(testEquipmentChild);

            var dateString = "January 1, 2000 0:0:0";
            DateTime defaultTime = new DateTime();
            // Invariant parsing gives January 1, 2000, 00:00 with unspecified kind, written as
            // "01/01/2000 00:00:00".
            defaultTime = DateTime.Parse(dateString, System.Globalization.CultureInfo.InvariantCulture);

            testEquipmentChild = document.CreateElement(_calibrationDateNodeName);

            // get the time UTC time
            testEquipmentChild.InnerText = CalibrationDate.ToUniversalTime().ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Only the UTC year is checked. A default DateTime of year 1 is saved as "01/01/2000
            // 00:00:00".
            if ((CalibrationDate.ToUniversalTime().Year) < defaultTime.Year)
            {   // if the calibration date stored in TestEquipment is earlier year than default year
                // then save default DateTime in XML because Jan 1 year 1 is invalid date in c#
                // and when we reload SFRA project we arer gonna have a problem
                testEquipmentChild.InnerText = defaultTime.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            testEquipmentNode.AppendChild(testEquipmentChild);

            testEquipmentChild = document.CreateElement(_notesNodeName);
            testEquipmentChild.InnerText = Notes;
            testEquipmentNode.AppendChild(testEquipmentChild);     

            return testEquipmentNode;
        }
    }
}
