/*
 * Holds the description of one frequency-sweep test: trace name, time stamp, who ran it and on
 * which instrument, start and stop frequencies, input resistance, several enum codes, notes and a
 * nested TestSetting. The data reaches XML in two ways. The XmlElement and XmlIgnore attributes
 * drive XmlSerializer through the public properties, while ParseXmlNode and ToXmlNode read and
 * build the same element names by hand. The hand-written reader looks at the version attribute and
 * runs the version-one, two and three readers in turn, each assigning through the property
 * setters, so bad input surfaces as the setters' exceptions. Time stamps are kept as local time
 * and written as invariant-culture UTC text.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    /// <summary>
    /// Classes that are responsible of Collecting and Storing information related to Test Setup
    /// </summary>
    [Serializable]
    public class TestSetup
    {
        /// <summary>
        /// Length and range limits read by the setters below; TimeStampMinDate is the time stamp a
        /// new instance starts with.
        /// </summary>
        public static readonly DateTime TimeStampMinDate = new DateTime(2000, 1, 1);
        public static readonly int TraceNameMaxLength = 255;
        public static readonly int InstrumentSerialNumberMaxLength = 60;
        public static readonly int TestingCompanyMaxLength = 60;
        public static readonly int TestedByMaxLength = 60;
        public static readonly int RedLeadMaxLength = 60;
        public static readonly int BlackLeadMaxLength = 60;
        /// <summary>
        /// Frequencies are accepted in the closed range 0 to 25.1e6, so values exactly at either
        /// bound pass.
        /// </summary>
        public static readonly double FrequencyMax = 25.1e6;
        public static readonly double FrequencyMin = 0.0;
        /// <summary>
        /// Input resistance is clamped to 0.5 through 1000e3 rather than rejected.
        /// </summary>
        public static readonly double ResistanceMin = 0.5;
        public static readonly double ResistanceMax = 1000.0e3;
        public static readonly double FrequencyStep = 1;
        public static readonly int NotesMaxLength = 32000;

        /// <summary>
        /// Compares trace name, time stamp, serial number, company, tester, notes, test setting,
        /// start and stop frequency, acquisition method, reason, measurement type and oil level,
        /// and returns false at the first difference. InputResistance and the four LTC, DETC and
        /// terminal strings take no part, so two setups that differ only there are equal. The exact
        /// type check means an instance of a derived type never equals a plain TestSetup.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (GetType() != obj.GetType())
            {
                return false;
            }

            var compareToTestSetup = (TestSetup)obj;

            // The two-argument Equals here is the static object.Equals, so two null strings
            // compare equal and a single null gives false without throwing.
            if (!Equals(TraceName, compareToTestSetup.TraceName))
            {
                return false;
            }

            if (!Equals(TimeStamp, compareToTestSetup.TimeStamp))
            {
                return false;
            }

            if (!Equals(InstrumentSerialNumber, compareToTestSetup.InstrumentSerialNumber))
            {
                return false;
            }

            if (!Equals(TestingCompany, compareToTestSetup.TestingCompany))
            {
                return false;
            }

            if (!Equals(TestedBy, compareToTestSetup.TestedBy))
            {
                return false;
            }

            // Notes are compared after deleting every CR and LF and trimming both ends, so "a\r\nb
            // " and "ab" count as equal; the Notes setter refuses null, so Replace is always
            // called on a string.
            if (!Equals(Notes.Replace("\n", "").Replace("\r", "").Trim(), compareToTestSetup.Notes.Replace("\n", "").Replace("\r", "").Trim()))
            {
                return false;
            }

            if (!Equals(TestSetting, compareToTestSetup.TestSetting))
            {
                return false;
            }

            // Value-type members are compared with their own Equals, which needs no null handling.
            if (!StartFrequency.Equals(compareToTestSetup.StartFrequency))
            {
                return false;
            }

            if (!StopFrequency.Equals(compareToTestSetup.StopFrequency))
            {
                return false;
            }

            if (!AcquisitionMethod.Equals(compareToTestSetup.AcquisitionMethod))
            {
                return false;
            }

            if (!Reason.Equals(compareToTestSetup.Reason))
            {
                return false;
            }

            if (!MeasurementType.Equals(compareToTestSetup.MeasurementType))
            {
                return false;
            }

            if (!OilLevel.Equals(compareToTestSetup.OilLevel))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Delegates to static object.Equals, which returns true for two nulls, false when only one
        /// side is null, and otherwise calls the Equals override above.
        /// </summary>
        public static bool operator ==(TestSetup ts1, TestSetup ts2)
        {
            return Equals(ts1, ts2);
        }

        public static bool operator !=(TestSetup ts1, TestSetup ts2)
        {
            return !(ts1 == ts2);
        }

        /// <summary>
        /// Sums the hashes of four members that Equals also compares, so equal setups give the same
        /// sum as long as TestSetting hashes consistently with its own Equals. The addition wraps
        /// on overflow in the default unchecked context. TraceName and InstrumentSerialNumber stay
        /// non-null because their setters reject null and their fields start empty.
        /// </summary>
        public override int GetHashCode()
        {
            return TraceName.GetHashCode() + InstrumentSerialNumber.GetHashCode() + TimeStamp.GetHashCode() + TestSetting.GetHashCode();
        }

        /// <summary>
        /// Maps a reason label to TestReason regardless of letter case, for example "Bushing Repl"
        /// becomes TestReason.BushingReplacment. Any label not listed, including an empty string,
        /// gives TestReason.Undefined instead of throwing. Null is the only input rejected, with an
        /// ArgumentNullException whose parameter name is empty.
        /// </summary>
        public TestReason ConvertReasonStringToEnum(string reason)
        {
            if (reason == null)
            {
                throw new ArgumentNullException(string.Empty);
            }

            // ToUpper uses the current culture, so matching follows that culture's casing rules.
            switch (reason.ToUpper())
            {
                case "ROUTINE":
                    {
                        return TestReason.Routine;
                    }

                case "TROUBLE":
                    {
                        return TestReason.Trouble;
                    }

                case "INITIAL NEW":
                    {
                        return TestReason.InitialNew;
                    }

                case "INITIAL USED":
                    {
                        return TestReason.InitialUsed;
                    }

                case "RECOMMISSION":
                    {
                        return TestReason.Recommission;
                    }

                case "ACCEPTANCE":
                    {
                        return TestReason.Acceptance;
                    }

                case "WARRANTY":
                    {
                        return TestReason.Warranty;
                    }

                case "BUSHING REPL":
                    {
                        return TestReason.BushingReplacment;
                    }

                case "LTC MAINT":
                    {
                        return TestReason.LTCMaintenance;
                    }

                case "BRKR MAINT":
                    {
                        return TestReason.BreakerMaintenance;
                    }

                case "FAULT OPER":
                    {
                        return TestReason.FaultOperation;
                    }

                case "RETEST":
                    {
                        return TestReason.Retest;
                    }

                default:
                    {
                        return TestReason.Undefined;
                    }
            }
        }

        /// <summary>
        /// Serialized as traceName. The setter throws NullReferenceException on null and
        /// ArgumentOutOfRangeException beyond 255 characters, so an overlong name in parsed XML
        /// stops ParseXmlNode.
        /// </summary>
        [XmlElement(ElementName = "traceName")]
        public string TraceName
        {
            get
            {
                return _traceName;
            }

            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > TraceNameMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _traceName = value;
            }
        }

        /// <summary>
        /// Text form of TimeStamp used only by XmlSerializer. The getter converts to UTC and
        /// formats with the invariant culture's general pattern, month/day/year with 24-hour time,
        /// so fractional seconds are dropped.
        /// </summary>
        [XmlElement(ElementName = "timeStamp")]
        public string FormattedTimeStampXML
        {
            get
            {
                var localTime = TimeStamp;
                localTime = localTime.ToUniversalTime();
                return localTime.ToString(CultureInfo.InvariantCulture);
            }

            set
            {
                // Text without a zone offset parses with kind Unspecified, and ToLocalTime treats
                // that as UTC, which reverses the getter's conversion; NoCurrentDateDefault makes
                // a time-only string fall on day one of year one rather than on today.
                _timeStamp = DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault).ToLocalTime();
            }
        }

        /// <summary>
        /// Raw stored stamp, treated as local time: both XML writers call ToUniversalTime on it,
        /// which treats Local and Unspecified values as local.
        /// </summary>
        [XmlIgnore]
        public DateTime TimeStamp
        {
            get
            {
                return _timeStamp;
            }

            set
            {
                _timeStamp = value;
            }
        }

        /// <summary>
        /// Get/Set the TestDate portion of the TimeStamp
        /// </summary>
        [XmlIgnore]
        public DateTime TestDate
        {
            get
            {
                return _timeStamp;
            }

            set
            {
                // Takes year, month and day from the value and hour, minute and second from the
                // current stamp. Milliseconds are dropped and the result's kind becomes
                // Unspecified, which the writers still treat as local. The getter returns the
                // whole stamp, not only its date.
                var date = new DateTime(value.Year, value.Month, value.Day, _timeStamp.Hour, _timeStamp.Minute, _timeStamp.Second);
                _timeStamp = date;
            }
        }

        /// <summary>
        /// Gets or sets the Test Time.
        /// </summary>
        [XmlIgnore]
        public DateTime TestTime
        {
            get
            {
                return _timeStamp;
            }

            set
            {
                // Mirror of TestDate: keeps the stored date and takes hour, minute and second from
                // the value, again losing milliseconds and kind.
                var time = new DateTime(_timeStamp.Year, _timeStamp.Month, _timeStamp.Day, value.Hour, value.Minute, value.Second);
                _timeStamp = time;
            }
        }

        [XmlElement(ElementName = "instrumentSerialNumber")]
        public string InstrumentSerialNumber
        {
            get
            {
                return _instrumentSerialNumber;
            }

            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > InstrumentSerialNumberMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _instrumentSerialNumber = value;
            }
        }

        [XmlElement(ElementName = "testingCompany")]
        public string TestingCompany
        {
            get
            {
                return _testingCompany;
            }

            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > TestingCompanyMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _testingCompany = value;
            }
        }

        [XmlElement(ElementName = "testedBy")]
        public string TestedBy
        {
            get
            {
                return _testedBy;
            }

            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > TestedByMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _testedBy = value;
            }
        }

        [XmlIgnore]
        [Obsolete("The RedLead Property is obsolete; use the TestSetting.RedLead instead")]
        public string RedLead
        {
            get
            {
                return TestSetting.RedLead;
            }

            // Length is checked here and the value is stored on the nested TestSetting. XmlIgnore
            // keeps this property out of XmlSerializer output, so the lead is written only through
            // TestSetting. The version-one reader assigns TestSetting.RedLead directly and skips
            // this check.
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > RedLeadMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                TestSetting.RedLead = value;
            }
        }

        [XmlIgnore]
        [Obsolete("The BlackLead Property is obsolete; use the TestSetting.BlackLead instead")]
        public string BlackLead
        {
            get
            {
                return TestSetting.BlackLead;
            }

            // Same forwarding and checks as RedLead, against the black lead limit.
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                if (value.Length > BlackLeadMaxLength)
                {
                    throw new ArgumentOutOfRangeException();
                }

                TestSetting.BlackLead = value;
            }
        }

        [XmlElement(ElementName = "startFrequency")]
        public double StartFrequency
        {
            get
            {
                return _startFrequency;
            }

            set
            {
                // Range test only; nothing ties start to stop, so a sweep may be stored
                // descending, and LoFrequency and HiFrequency put the ends in order.
                if (value < FrequencyMin || value > FrequencyMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _startFrequency = value;
            }
        }

        [XmlElement(ElementName = "stopFrequency")]
        public double StopFrequency
        {
            get
            {
                return _stopFrequency;
            }

            set
            {
                if (value < FrequencyMin || value > FrequencyMax)
                {
                    throw new ArgumentOutOfRangeException();
                }

                _stopFrequency = value;
            }
        }

        [XmlElement(ElementName = "inputResistance")]
        public double InputResistance
        {
            get
            {
                return _inputResistance;
            }

            set
            {
                // Clamps instead of throwing: 0.1 becomes 0.5, 2e6 becomes 1000e3, and the default
                // 50 is kept unchanged.
                _inputResistance = Math.Max(ResistanceMin, Math.Min(ResistanceMax, value));
            }
        }

        [XmlElement(ElementName = "acquisitionMethod")]
        public AcquisitionMethod AcquisitionMethod
        {
            get
            {
                return _acquisitionMethod;
            }

            set
            {
                _acquisitionMethod = value;
            }
        }

        [XmlElement(ElementName = "reason")]
        public TestReason Reason
        {
            get
            {
                return _reason;
            }

            set
            {
                _reason = value;
            }
        }

        [XmlElement(ElementName = "measurementType")]
        public MeasurementType MeasurementType
        {
            get
            {
                return _measurementType;
            }

            set
            {
                _measurementType = value;
            }
        }

        [XmlElement(ElementName = "oilLevel")]
        public OilLevel OilLevel
        {
            get
            {
                return _oilLevel;
            }

            set
            {
                _oilLevel = value;
            }
        }

        /// <summary>
        /// Lower of the two sweep ends whatever the direction, for example start 20e6 and stop 10
        /// give LoFrequency 10 and HiFrequency 20e6.
        /// </summary>
        [XmlIgnore]
        public double LoFrequency
        {
            get { return Math.Min(_stopFrequency, _startFrequency); }
        }

        [XmlIgnore]
        public double HiFrequency
        {
            get { return Math.Max(_stopFrequency, _startFrequency); }
        }

        /// <summary>
        /// This and the next three strings are held in memory only: XmlIgnore hides them from
        /// XmlSerializer, the hand-written reader and writer never touch them, and Equals ignores
        /// them.
        /// </summary>
        [XmlIgnore]
        public string LTCPosition
        {
            get
            {
                return _LTCPosition;
            }

            set
            {
                _LTCPosition = value;
            }
        }

        [XmlIgnore]
        public string DETCPosition
        {
            get
            {
                return _DETCPosition;
            }

            set
            {
                _DETCPosition = value;
            }
        }

        [XmlIgnore]
        public string TerminalsShorted
        {
            get
            {
                return _TerminalsShorted;
            }

            set
            {
                _TerminalsShorted = value;
            }
        }

        [XmlIgnore]
        public string TerminalsGrounded
        {
            get
            {
                return _TerminalsGrounded;
            }

            set
            {
                _TerminalsGrounded = value;
            }
        }

        [XmlElement(ElementName = "notes")]
        public string Notes
        {
            get
            {
                return _notes;
            }

            set
            {
                // Null is refused so that Equals can normalise the notes without a null check.
                if (value == null)
                {
                    throw new NullReferenceException();
                }

                _notes = value;
            }
        }

        /// <summary>
        /// Both readers parse into the TestSetting instance already held here rather than creating
        /// a new one.
        /// </summary>
        [XmlElement(ElementName = "testSetting")]
        public TestSetting TestSetting
        {
            get { return _testSetting; }
            set { _testSetting = value; }
        }

        /// <summary>
        /// Version attribute for XmlSerializer; ToXmlNode ignores this property and always writes
        /// CurrentObjectVersion, and ParseXmlNode does not update it.
        /// </summary>
        [XmlAttribute(AttributeName = "version")]
        public string Version
        {
            get { return _objectVersion; }
            set { _objectVersion = value; }
        }

        /// <summary>
        /// Highest layout version this class writes; ParseXmlNode accepts "1" up to this value.
        /// </summary>
        private const string CurrentObjectVersion = "3";

        private string _objectVersion = CurrentObjectVersion;

        /// <summary>
        /// Names for the hand-written XML path. They match the XmlElement names above, so both
        /// paths use the same element names, while redLead and blackLead appear only in version-one
        /// input.
        /// </summary>
        private readonly string _testSetupNodeName = "testSetup";
        private readonly string _traceNameNodeName = "traceName";
        private readonly string _timeStampNodeName = "timeStamp";
        private readonly string _instrumentSerialNumberNodeName = "instrumentSerialNumber";
        private readonly string _testingCompanyNodeName = "testingCompany";
        private readonly string _testedByNodeName = "testedBy";
        private readonly string _redLeadNodeName = "redLead";
        private readonly string _blackLeadNodeName = "blackLead";
        private readonly string _startFrequencyNodeName = "startFrequency";
        private readonly string _stopFrequencyNodeName = "stopFrequency";
        private readonly string _inputResistanceNodeName = "inputResistance";
        private readonly string _acquisitionMethodNodeName = "acquisitionMethod";
        private readonly string _measurementTypeNodeName = "measurementType";
        private readonly string _reasonNodeName = "reason";
        private readonly string _oilLevelNodeName = "oilLevel";
        private readonly string _notesNodeName = "notes";
        private readonly string _testSettingNodeName = "testSetting";
        private readonly string _versionAttributeName = "version";

        /// <summary>
        /// Initial values: the empty strings satisfy the non-null rule the setters enforce, and the
        /// 50.0 resistance lies inside the clamped range.
        /// </summary>
        private string _traceName = string.Empty;
        private DateTime _timeStamp = TimeStampMinDate;
        private string _instrumentSerialNumber = string.Empty;
        private string _testingCompany = string.Empty;
        private string _testedBy = string.Empty;
        private double _startFrequency;
        private double _stopFrequency;
        private double _inputResistance = 50.0;

        private AcquisitionMethod _acquisitionMethod = AcquisitionMethod.SFRA1250;
        private MeasurementType _measurementType = MeasurementType.OpenCircuit;
        private string _LTCPosition = string.Empty;
        private string _DETCPosition = string.Empty;
        private string _TerminalsShorted = string.Empty;
        private string _TerminalsGrounded = string.Empty;

        private TestReason _reason = TestReason.Routine;
        private OilLevel _oilLevel = OilLevel.Full;
        private string _notes = string.Empty;

        private TestSetting _testSetting = new TestSetting();

        public TestSetup()
        {
        }

        /// <summary>
        /// Fills this instance from a testSetup element, reading only the children present; absent
        /// elements leave current values as they were, so parsing into a used instance mixes old
        /// and new data. The version attribute decides how many readers run, each later version
        /// adding to the earlier ones: "2" runs the version-one and version-two readers. A missing
        /// attribute yields an empty string and, like any other unknown version, an
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void ParseXmlNode(XmlNode root)
        {
            if (root == null)
            {
                throw new ArgumentNullException();
            }

            // root must be an element, since the cast throws InvalidCastException for other node
            // kinds.
            string version = ((XmlElement)root).GetAttribute(_versionAttributeName);

            switch (version)
            {
                case "1":
                    ReadInformationForVersionOne(version, root);
                    break;
                case "2":
                    ReadInformationForVersionOne(version, root);
                    ReadInformationForVersionTwo(root);
                    break;
                case "3":
                    ReadInformationForVersionOne(version, root);
                    ReadInformationForVersionTwo(root);
                    ReadInformationForVersionThree(root);

                    break;

                default:
                    throw new ArgumentOutOfRangeException("Unknown version");
            }
        }

        private void ReadInformationForVersionThree(XmlNode root)
        {
            XmlNode node = null;

            node = root.SelectSingleNode(_inputResistanceNodeName);
            if (node != null)
            {
                InputResistance = Convert.ToDouble(node.InnerText, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Version two adds the nested testSetting element, which TestSetting parses into the
        /// existing object.
        /// </summary>
        private void ReadInformationForVersionTwo(XmlNode root)
        {
            XmlNode node = null;

            node = root.SelectSingleNode(_testSettingNodeName);
            if (node != null)
            {
                TestSetting.ParseXmlNode(node);
            }
        }

        /// <summary>
        /// Reads the fields common to all versions by name through SelectSingleNode, so child order
        /// does not matter and only the first match of each name is used. Each value goes through
        /// its property setter, so an overlong string or a frequency outside 0 to 25.1e6 throws and
        /// stops the parse part-way, with earlier fields already changed.
        /// </summary>
        private void ReadInformationForVersionOne(string version, XmlNode root)
        {
            XmlNode node = null;

            node = root.SelectSingleNode(_traceNameNodeName);
            if (node != null)
            {
                TraceName = node.InnerText;
            }

            node = root.SelectSingleNode(_timeStampNodeName);
            if (node != null)
            {
                // The stored text is UTC without a zone, so it parses with kind Unspecified and
                // ToLocalTime treats it as UTC, matching what ToXmlNode writes.
                DateTime timeStamp = DateTime.Parse(node.InnerText, CultureInfo.InvariantCulture);
                TimeStamp = timeStamp.ToLocalTime();
            }

            node = root.SelectSingleNode(_instrumentSerialNumberNodeName);
            if (node != null)
            {
                InstrumentSerialNumber = node.InnerText;
            }

            node = root.SelectSingleNode(_testingCompanyNodeName);
            if (node != null)
            {
                TestingCompany = node.InnerText;
            }

            node = root.SelectSingleNode(_testedByNodeName);
            if (node != null)
            {
                TestedBy = node.InnerText;
            }

            // Only version one kept the lead names on the setup itself; from version two they
            // arrive inside testSetting.
            if (string.Compare(version, "1") == 0)
            {
                node = root.SelectSingleNode(_redLeadNodeName);
                if (node != null)
                {
                    TestSetting.RedLead = node.InnerText;
                }

                node = root.SelectSingleNode(_blackLeadNodeName);
                if (node != null)
                {
                    TestSetting.BlackLead = node.InnerText;
                }
            }

            node = root.SelectSingleNode(_startFrequencyNodeName);
            if (node != null)
            {
                StartFrequency = Convert.ToDouble(node.InnerText.Trim() == "" ? "0" : node.InnerText, CultureInfo.InvariantCulture);
            }

            node = root.SelectSingleNode(_stopFrequencyNodeName);
            if (node != null)
            {
                StopFrequency = Convert.ToDouble(node.InnerText.Trim() == "" ? "0" : node.InnerText, CultureInfo.InvariantCulture);
            }

            node = root.SelectSingleNode(_acquisitionMethodNodeName);
            if (node != null)
            {
                // Enums are stored as integers. The cast does not check that the integer names a
                // defined member, so any number in the file is kept as it is, and blank text gives
                // the value 0.
                AcquisitionMethod = (AcquisitionMethod)Convert.ToInt32(node.InnerText.Trim() == "" ? "0" : node.InnerText, CultureInfo.InvariantCulture);
            }

            node = root.SelectSingleNode(_reasonNodeName);
            if (node != null)
            {
                Reason = (TestReason)Convert.ToInt32(node.InnerText.Trim() == "" ? "0" : node.InnerText, CultureInfo.InvariantCulture);
            }

            node = root.SelectSingleNode(_measurementTypeNodeName);
            if (node != null)
            {
                MeasurementType = (MeasurementType)Convert.ToInt32(node.InnerText.Trim() == "" ? "0" : node.InnerText, CultureInfo.InvariantCulture);
            }

            node = root.SelectSingleNode(_oilLevelNodeName);
            if (node != null)
            {
                OilLevel = (OilLevel)Convert.ToInt32(node.InnerText.Trim() == "" ? "0" : node.InnerText, CultureInfo.InvariantCulture);
            }

            // Notes are taken verbatim, line breaks included; Equals later disregards those line
            // breaks.
            node = root.SelectSingleNode(_notesNodeName);
            if (node != null)
            {
                Notes = node.InnerText;
            }
        }

        /// <summary>
        /// Builds a detached testSetup element owned by document, which the caller must append
        /// where it belongs. The layout always matches version three: inputResistance and
        /// testSetting are written, the lead names are not written at this level, and the four
        /// in-memory-only strings are left out.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument document)
        {
            XmlNode node = document.CreateNode(XmlNodeType.Element, _testSetupNodeName, null);
            ((XmlElement)node).SetAttribute(_versionAttributeName, CurrentObjectVersion);

            XmlElement traceNameElement = document.CreateElement(_traceNameNodeName);
            traceNameElement.InnerText = TraceName;
            node.AppendChild(traceNameElement);

            // Converted to UTC and formatted with the invariant culture, the same text the
            // FormattedTimeStampXML getter produces, so both serialization paths agree.
            XmlElement timeStampElement = document.CreateElement(_timeStampNodeName);
            DateTime localTime = TimeStamp;
            localTime = localTime.ToUniversalTime();
            timeStampElement.InnerText = localTime.ToString(CultureInfo.InvariantCulture);
            node.AppendChild(timeStampElement);

            XmlElement instrumentSerialNumberElement = document.CreateElement(_instrumentSerialNumberNodeName);
            instrumentSerialNumberElement.InnerText = InstrumentSerialNumber;
            node.AppendChild(instrumentSerialNumberElement);

            XmlElement testingCompanyElement = document.CreateElement(_testingCompanyNodeName);
            testingCompanyElement.InnerText = TestingCompany;
            node.AppendChild(testingCompanyElement);

            XmlElement testedByElement = document.CreateElement(_testedByNodeName);
            testedByElement.InnerText = TestedBy;
            node.AppendChild(testedByElement);

            XmlElement startFrequencyElement = document.CreateElement(_startFrequencyNodeName);
            startFrequencyElement.InnerText = StartFrequency.ToString(CultureInfo.InvariantCulture);
            node.AppendChild(startFrequencyElement);

            XmlElement stopFrequencyElement = document.CreateElement(_stopFrequencyNodeName);
            stopFrequencyElement.InnerText = StopFrequency.ToString(CultureInfo.InvariantCulture);
            node.AppendChild(stopFrequencyElement);

            XmlElement inputResistanceElement = document.CreateElement(_inputResistanceNodeName);
            inputResistanceElement.InnerText = InputResistance.ToString(CultureInfo.InvariantCulture);
            node.AppendChild(inputResistanceElement);

            XmlElement acquisitionMethodElement = document.CreateElement(_acquisitionMethodNodeName);
            // Enum values are written as integers, the form the reader casts back.
            acquisitionMethodElement.InnerText = ((int)AcquisitionMethod).ToString(CultureInfo.InvariantCulture);
            node.AppendChild(acquisitionMethodElement);

            XmlElement reasonElement = document.CreateElement(_reasonNodeName);
            reasonElement.InnerText = ((int)Reason).ToString(CultureInfo.InvariantCulture);
            node.AppendChild(reasonElement);

            XmlElement measurementTypeElement = document.CreateElement(_measurementTypeNodeName);
            measurementTypeElement.InnerText = ((int)MeasurementType).ToString(CultureInfo.InvariantCulture);
            node.AppendChild(measurementTypeElement);

            XmlElement oilLevelElement = document.CreateElement(_oilLevelNodeName);
            oilLevelElement.InnerText = ((int)OilLevel).ToString(CultureInfo.InvariantCulture);
            node.AppendChild(oilLevelElement);

            XmlElement notesElement = document.CreateElement(_notesNodeName);
            notesElement.InnerText = Notes;
            node.AppendChild(notesElement);

            // The nested settings are serialized by TestSetting and placed last, after notes.
            node.AppendChild(TestSetting.ToXmlNode(document));

            return node;
        }
    }
}
