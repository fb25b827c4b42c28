/*
 * Holds a test session's administrative details as XML attributes that XmlSerializer reads and
 * writes through the public properties, while private fields keep the values and their not-set
 * defaults. Each string-serialized date has one field seen three ways: the raw UTC value, a
 * local-time view converted on every access, and a formatted text attribute, which is what the
 * serializer uses. A legacy "test-set" attribute is accepted only on read and mapped onto the
 * test-set enum. Copy builds a new instance from the fields, with a flag that decides whether the
 * session's results come along.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>	
    /// A class that holds the information about the data file. Certain common elements 
    /// (i.e., dates and times of testing, testing personnel, etc.) need to be easily accessible. 
    /// </summary>	

    public class AdminData
    {
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value; it is set either through
        /// TestSetType or indirectly when ObsoleteTestSet maps legacy text.
        /// </summary>
        private ETestSetType m_eTestSetType;

        /// <summary>
        /// Independent of the free-text m_sReason; nothing in this class keeps the enum and the
        /// text consistent with each other.
        /// </summary>
        private ETestSessionReason m_eTestSessionReason;

        /// <summary>
        /// int.MinValue marks the crew size and the counters as not yet set.
        /// </summary>
        private int m_iCrewSize = DataModel.NO_VALUE_INT;

        /// <summary>
        /// The counters share the crew size's not-set sentinel. No Specified or ShouldSerialize
        /// members exist for them, so XmlSerializer writes the sentinel as an ordinary integer and
        /// reads it back unchanged.
        /// </summary>
        private int m_iCounter1 = DataModel.NO_VALUE_INT;

        private int m_iCounter2 = DataModel.NO_VALUE_INT;

        private int m_iCounter3 = DataModel.NO_VALUE_INT;

        /// <summary>
        /// String fields start empty rather than null, so an attribute missing from a file leaves
        /// an empty string that callers can use without null checks.
        /// </summary>
        private string m_sCopies =  string.Empty;

        private string m_sTestSetSerialNumber =  string.Empty;

        private string m_sTester =  string.Empty;

        private string m_sCheckedBy =  string.Empty;

        private string m_sWorkOrder =  string.Empty;

        private string m_sTestSetModel =  string.Empty;

        private string m_sPurchaseOrder =  string.Empty;

        private string m_sInsuranceBook =  string.Empty;

        private string m_sTravelTime =  string.Empty;

        private string m_sDuration =  string.Empty;

        private string m_sLastSheet =  string.Empty;
        
        /// <summary>
        /// Written only by the ObsoleteTestSet setter and by Copy, and read only through the
        /// TestSet property.
        /// </summary>
        private string m_sTestSet = string.Empty;

        /// <summary>
        /// Free text serialized as "reason", kept apart from the enum in m_eTestSessionReason.
        /// </summary>
        private string m_sReason =  string.Empty;

        private string m_sSheetNumber =  string.Empty;

        
        /// <summary>
        /// Dates start out as DataModel.NullDate() until a real value is assigned or read.
        /// </summary>
        private DateTime m_oRetestDate = DataModel.NullDate();

        /// <summary>
        /// Same not-set default and UTC convention as the retest date.
        /// </summary>
        private DateTime m_oCheckDate = DataModel.NullDate();

        private DateTime m_oLastDate = DataModel.NullDate();


        /// <summary>
        /// Treated like the other formatted UTC dates, even though it is grouped with the resonator
        /// counter.
        /// </summary>
        private DateTime m_oResonatorTestDate = DataModel.NullDate();

        private string m_sResonatorCounter =  string.Empty;

        /// <summary>
        /// Defaults to 60 Hz when neither a file nor a caller sets it; Copy carries it over only
        /// together with the results.
        /// </summary>
        ELineFrequency m_eLineFrequency = ELineFrequency.Hertz60;

        /// <summary>
        /// The two version strings are serialized, but Copy never transfers them, so a copy starts
        /// with empty versions.
        /// </summary>
        private string m_sFirmwareVersion = string.Empty;
        private string m_sDTAVersion = string.Empty;


        /// <summary>
        /// Attribute names form the file format: if one is renamed, XmlSerializer ignores the old
        /// attribute in existing files and the property keeps its default.
        /// </summary>
        [XmlAttribute("test-bay")]
        public string TestBay { get; set; } = string.Empty;

        /// <summary>
        /// The three calibration dates have no initializer, so they start at default(DateTime)
        /// rather than DataModel.NullDate().
        /// </summary>
        private DateTime m_oFactoryCalibrationDate;
        private DateTime m_oFactoryCalibrationDueDate;
        private DateTime m_oFieldCalibrationDate;

        /// <summary>
        /// Starts at the enum's zero value; Copy never transfers it.
        /// </summary>
        private ESessionOrigin m_eSessionOrigin;

        [XmlAttribute("copies")]
        public string Copies
        {
            get
            {
                return m_sCopies;
            }
            set
            {
                m_sCopies = value;
            }
        }


        /// <summary>
        /// Serialized with an underscore in its name, unlike most attributes here; the text must
        /// match exactly for files to load the value.
        /// </summary>
        [XmlAttribute("top_sn")]
        public string TestSetSerialNumber
        {
            get
            {
                return m_sTestSetSerialNumber;
            }
            set
            {
                m_sTestSetSerialNumber = value;
            }
        }


        [XmlAttribute("tested-by")]
        public string Tester
        {
            get
            {
                return m_sTester;
            }
            set
            {
                m_sTester = value;
            }
        }

        /// <summary>
        /// Returns the stored value as is, with whatever DateTime Kind it carries; no conversion
        /// happens here.
        /// </summary>
        [XmlIgnore()]
        public DateTime RetestDate_UTC
        {
            get
            {
                return m_oRetestDate;
            }
            set
            {
                m_oRetestDate = value;
            }
        }

        /// <summary>
        /// The local-time views convert on every access; the field itself always holds the UTC
        /// value.
        /// </summary>
        [XmlIgnore()]
        public DateTime RetestDate_LocalTime
        {
            get
            {
                // ToLocalTime returns a Local-kind value unchanged and shifts a Utc or Unspecified
                // one by the machine's current offset, so results depend on the machine's time
                // zone.
                return m_oRetestDate.ToLocalTime();
            }
            set
            {
                // ToUniversalTime leaves a Utc-kind value unchanged and shifts Local or
                // Unspecified ones; for example, 12:00 local at UTC+2 is stored as 10:00.
                m_oRetestDate = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// The stored text uses the invariant pattern "yyyy-MM-dd HH:mm:ss" with no zone marker,
        /// and is read back with the invariant culture. The Kind of the
        /// parsed value is not set to UTC, so ToLocalTime in the local views treats it as local
        /// time.
        /// </summary>
        [XmlAttribute("retest-date-utc")]
        public string XML_RetestDate_UTC
        {
            get
            {
                // The pattern has no fractional seconds, so a write followed by a read loses any
                // milliseconds; the not-set date is formatted and written like any real value.
                return m_oRetestDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                // Empty or malformed text throws, which stops deserialization.
                m_oRetestDate = ConversionUtil.ParseXmlDate(value); ;
            }
        }

        [XmlIgnore()]
        public DateTime CheckDate_UTC
        {
            // Raw UTC access, with no Kind conversion, as for the retest date.
            get
            {
                return m_oCheckDate;
            }
            set
            {
                m_oCheckDate = value;
            }
        }

        [XmlIgnore()]
        public DateTime CheckDate_LocalTime
        {
            get
            {
                // Converted on every read, so a value taken once may differ from a later one if
                // the machine's time zone changes.
                return m_oCheckDate.ToLocalTime();
            }
            set
            {
                m_oCheckDate = value.ToUniversalTime();
            }
        }

        [XmlAttribute("check-date-utc")]
        public string XML_CheckDate_UTC
        {
            get
            {
                // Same invariant pattern as the retest date, so sub-second precision is lost on
                // save.
                return m_oCheckDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                m_oCheckDate = ConversionUtil.ParseXmlDate(value); ;
            }
        }


        [XmlAttribute("checked-by")]
        public string CheckedBy
        {
            get
            {
                return m_sCheckedBy;
            }
            set
            {
                m_sCheckedBy = value;
            }
        }


        /// <summary>
        /// Free text with no format check; any string round-trips unchanged.
        /// </summary>
        [XmlAttribute("wo")]
        public string WorkOrder
        {
            get
            {
                return m_sWorkOrder;
            }
            set
            {
                m_sWorkOrder = value;
            }
        }

        /// <summary>
        /// This property is serialized under the attribute name "bottom-sn" even though it holds
        /// the test-set model; the name must stay as it is to read existing files.
        /// </summary>
        [XmlAttribute("bottom-sn")]
        public string TestSetModel
        {
            get
            {
                return m_sTestSetModel;
            }

            set
            {
                m_sTestSetModel = value;
            }
        }

        /// <summary>
        /// Stored and serialized as plain text with no validation.
        /// </summary>
        [XmlAttribute("po-num")]
        public string PurchaseOrder
        {
            get
            {
                return m_sPurchaseOrder;
            }
            set
            {
                m_sPurchaseOrder = value;
            }
        }

        [XmlAttribute("insurance-book")]
        public string InsuranceBook
        {
            get
            {
                return m_sInsuranceBook;
            }
            set
            {
                m_sInsuranceBook = value;
            }
        }

        /// <summary>
        /// Travel time and duration are kept as text, so no arithmetic or unit rules apply to them
        /// here.
        /// </summary>
        [XmlAttribute("travel-time")]
        public string TravelTime
        {
            get
            {
                return m_sTravelTime;
            }
            set
            {
                m_sTravelTime = value;
            }
        }

        [XmlAttribute("duration")]
        public string Duration
        {
            get
            {
                return m_sDuration;
            }
            set
            {
                m_sDuration = value;
            }
        }

        /// <summary>
        /// Unlike the other dates, the string form is declared before the raw UTC and local views,
        /// but it writes to the same single field.
        /// </summary>
        [XmlAttribute("last-date-utc")]
        public string XML_LastDate_UTC
        {
            get
            {
                return m_oLastDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }

            set
            {
                // This setter is the only path a file takes into m_oLastDate; the two DateTime
                // views below never touch the XML.
                m_oLastDate = ConversionUtil.ParseXmlDate(value);
            }
        }

        [XmlIgnore()]
        public DateTime LastDate_UTC
        {
            get { return m_oLastDate; }
            set { m_oLastDate = value; }
        }

        [XmlIgnore()]
        public DateTime LastDate_LocalTime
        {
            // Expression-bodied form of the same local-time conversion used for the other dates.
            get { return m_oLastDate.ToLocalTime(); }
            set { m_oLastDate = value.ToUniversalTime(); }
        }

        /// <summary>
        /// Free-text sheet reference, copied only with the results.
        /// </summary>
        [XmlAttribute("last-sheet")]
        public string LastSheet
        {
            get
            {
                return m_sLastSheet;
            }
            set
            {
                m_sLastSheet = value;
            }
        }

        /// <summary>
        /// The getter returns null, so XmlSerializer never writes this attribute. It is only read
        /// from older files and mapped onto TestSetType.
        /// </summary>
        [XmlAttribute("test-set")]
        public string ObsoleteTestSet
        {
            // Because null is returned, XmlSerializer omits the attribute on save, so legacy text
            // read from a file is never written back.
            get
            {
                return null;
            }
            set
            {
                m_sTestSet = value;
                // The initial Undefined value is overwritten by TryParse, whether it succeeds or
                // fails.
                ETestSetType eTestSetType = ETestSetType.Undefined;
                // Name matching ignores case. A numeric string also parses, even when it matches
                // no defined member.
                if (Enum.TryParse<ETestSetType>(value, true, out eTestSetType))
                {
                    TestSetType = eTestSetType;
                }
                else
                {
                    // Any text that is not an enum name, except "M7100", falls back to M4000. A
                    // null value throws here, because TryParse fails and Equals is then called on
                    // null.
                    if (value.Equals("M7100", StringComparison.CurrentCultureIgnoreCase))
                        TestSetType = ETestSetType.M7100_DualHV;
                    else
                        TestSetType = ETestSetType.M4000;
                }
            }
        }
        /// <summary>
        /// Holds the raw text last read from the "test-set" attribute; it is empty for data that
        /// never had that attribute.
        /// </summary>
        [Obsolete("Use TestSetType enum", false)]
        public string TestSet
        {
            // The property has only a getter, so XmlSerializer neither writes nor reads it, and
            // the raw legacy text never reaches saved files.
            get
            {
                return m_sTestSet;
            }
        }

        /// <summary>
        /// Written by enum member name; a file holding a name the enum lacks makes XmlSerializer
        /// throw during deserialization.
        /// </summary>
        [XmlAttribute("test-set-type")]
        public ETestSetType TestSetType
        {
            get
            {
                return m_eTestSetType;
            }
            set
            {
                m_eTestSetType = value;
            }
        }

        [XmlAttribute("reason")]
        public string Reason
        {
            get
            {
                return m_sReason;
            }
            set
            {
                m_sReason = value;
            }
        }


        /// <summary>
        /// Serialized as "reason-enum", separate from the "reason" text attribute.
        /// </summary>
        [XmlAttribute("reason-enum")]
        public ETestSessionReason TestSessionReason
        {
            get
            {
                return m_eTestSessionReason;
            }
            set
            {
                m_eTestSessionReason = value;
            }
        }


        [XmlAttribute("sheet-num")]
        public string SheetNumber
        {
            get
            {
                return m_sSheetNumber;
            }
            set
            {
                m_sSheetNumber = value;
            }
        }

        /// <summary>
        /// Stored as a plain int with no range check, so negative values other than the sentinel
        /// are accepted.
        /// </summary>
        [XmlAttribute("crew-size")]
        public int CrewSize
        {
            get
            {
                return m_iCrewSize;
            }
            set
            {
                m_iCrewSize = value;
            }
        }

        /// <summary>
        /// The three counters are independent integers; each keeps the not-set sentinel until it is
        /// assigned.
        /// </summary>
        [XmlAttribute("counter-1")]
        public int Counter1
        {
            get
            {
                return m_iCounter1;
            }
            set
            {
                m_iCounter1 = value;
            }
        }

        [XmlAttribute("counter-2")]
        public int Counter2
        {
            get
            {
                return m_iCounter2;
            }
            set
            {
                m_iCounter2 = value;
            }
        }

        [XmlAttribute("counter-3")]
        public int Counter3
        {
            get
            {
                return m_iCounter3;
            }
            set
            {
                m_iCounter3 = value;
            }
        }

        /// <summary>
        /// Kept as text, unlike the integer counters, so it has no not-set sentinel and starts
        /// empty.
        /// </summary>
        [XmlAttribute("resonator-counter")]
        public string ResonatorCounter
        {
            get
            {
                return m_sResonatorCounter;
            }

            set
            {
                m_sResonatorCounter = value;
            }
        }

        [XmlIgnore()]
        public DateTime ResonatorDateTested_UTC
        {
            get
            {
                // Raw access to the same field that the resonator string and local-time views use.
                return m_oResonatorTestDate;
            }

            set
            {
                m_oResonatorTestDate = value;
            }
        }

        [XmlIgnore()]
        public DateTime ResonatorDateTested_LocalTime
        {
            get
            {
                return m_oResonatorTestDate.ToLocalTime();
            }

            set
            {
                m_oResonatorTestDate = value.ToUniversalTime();
            }
        }

        [XmlAttribute("resonator-date-tested-utc")]
        public string XML_ResonatorDateTestedString_UTC
        {
            get
            {
                // Same "yyyy-MM-dd HH:mm:ss" invariant pattern as the other string dates, so all
                // of them share one parser on read.
                return m_oResonatorTestDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }

            set
            {
                m_oResonatorTestDate = ConversionUtil.ParseXmlDate(value);
            }
        }

        /// <summary>
        /// Serialized as an xs:dateTime attribute, unlike the formatted UTC string dates above.
        /// </summary>
        [XmlAttribute("factory-calibration-date")]
        public DateTime FactoryCalibrationDate
        {
            get
            {
                return m_oFactoryCalibrationDate;
            }

            set
            {
                m_oFactoryCalibrationDate = value;
            }
        }


        /// <summary>
        /// The property holds the due date, but the attribute is named
        /// "factory-recalibration-date"; both names must stay as they are for files to map onto
        /// this field.
        /// </summary>
        [XmlAttribute("factory-recalibration-date")]
        public DateTime FactoryRecalibrationDueDate
        {
            get
            {
                return m_oFactoryCalibrationDueDate;
            }

            set
            {
                m_oFactoryCalibrationDueDate = value;
            }
        }


        /// <summary>
        /// Like the factory dates, this is written in XmlSerializer's own DateTime text form, not
        /// the custom pattern.
        /// </summary>
        [XmlAttribute("field-calibration-date")]
        public DateTime FieldCalibrationDate
        {
            get
            {
                return m_oFieldCalibrationDate;
            }

            set
            {
                m_oFieldCalibrationDate = value;
            }
        }
        /// <summary>
        /// The only attribute here named in PascalCase; the name must match exactly in files.
        /// </summary>
        [XmlAttribute("LineFrequency")]
        public ELineFrequency LineFrequency
        {
            get
            {
                return m_eLineFrequency;
            }
            set
            {
                m_eLineFrequency = value;
            }
        }

       
        [XmlAttribute("firmware-version")]
        public string FirmwareVersion
        {
            get
            {
                return m_sFirmwareVersion;
            }
            set
            {
                m_sFirmwareVersion = value;
            }
        }

        /// <summary>
        /// Kept apart from the firmware version; both are free text.
        /// </summary>
        [XmlAttribute("dta-version")]
        public string DTAVersion
        {
            get
            {
                return m_sDTAVersion;
            }
            set
            {
                m_sDTAVersion = value;
            }
        }


        /// <summary>
        /// The attribute name is spelt "session-orign"; changing it would stop existing files from
        /// loading this value.
        /// </summary>
        [XmlAttribute("session-orign")]
        public ESessionOrigin SessionOrigin
        {
            // Written by enum member name, like TestSetType.
            get
            {
                return m_eSessionOrigin;
            }
            set
            {
                m_eSessionOrigin = value;
            }
        }

        /// <summary>
        /// An auto-property with no initializer, so it starts at default(DateTime); Copy never
        /// transfers it.
        /// </summary>
        [XmlAttribute("conversion-date")]
        public DateTime ConversionDate { get; set; }

        /// <summary>
        /// Always copies the test-set text and type, insurance book and resonator data. Tester, dates,
        /// counters, calibration and line frequency are copied only when bIncludeResults is true.
        /// TestSessionReason, firmware and DTA versions, SessionOrigin and
        /// ConversionDate are never copied, and oModel is not used.
        /// </summary>
        public AdminData Copy(DataModel oModel, bool bIncludeResults)
        {
            // The object initializer sets private fields directly, which is allowed because the
            // code is inside AdminData, and this skips the property setters.
            AdminData oData = new AdminData
            {
                m_sTestSet = m_sTestSet,
                m_eTestSetType = m_eTestSetType,
                m_sInsuranceBook = m_sInsuranceBook,      
                m_sResonatorCounter = m_sResonatorCounter,
                m_oResonatorTestDate = m_oResonatorTestDate,
            };

            // When false, every field not set above keeps its declared default: empty strings, the
            // not-set sentinels, DataModel.NullDate() or default(DateTime).
            if (bIncludeResults)
            {
                oData.m_sTestSetSerialNumber = m_sTestSetSerialNumber;
                oData.m_sTestSetModel = m_sTestSetModel;
                oData.m_oLastDate = m_oLastDate;
                oData.m_sCopies = m_sCopies;
                oData.m_sTester = m_sTester;
                oData.m_sCheckedBy = m_sCheckedBy;
                oData.m_sWorkOrder = m_sWorkOrder;
                oData.m_sPurchaseOrder = m_sPurchaseOrder;
                oData.m_sTravelTime = m_sTravelTime;
                oData.m_sDuration = m_sDuration;
                oData.m_sLastSheet = m_sLastSheet;
                // The free-text reason is copied here, but its enum counterpart is not.
                oData.m_sReason = m_sReason;
                oData.m_sSheetNumber = m_sSheetNumber;
                oData.m_oRetestDate = m_oRetestDate;
                oData.m_oCheckDate = m_oCheckDate;
                oData.m_iCrewSize = m_iCrewSize;
                oData.m_iCounter1 = m_iCounter1;
                oData.m_iCounter2 = m_iCounter2;
                oData.m_iCounter3 = m_iCounter3;
                oData.m_oFactoryCalibrationDate = m_oFactoryCalibrationDate;
                oData.m_oFactoryCalibrationDueDate = m_oFactoryCalibrationDueDate;
                oData.m_oFieldCalibrationDate = m_oFieldCalibrationDate;
                oData.m_eLineFrequency = m_eLineFrequency;
                // TestBay is copied through its property because it is an auto-property with no
                // named backing field.
                oData.TestBay = TestBay;
            }
            // Every copied field is a string, a DateTime, an int or an enum, so the copy shares no
            // mutable state with the original.
            return oData;
        }


    }

}
