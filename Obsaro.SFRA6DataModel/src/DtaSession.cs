/*
 * Holds one test session: where and for whom it was run, its time zone, three UTC timestamps, the
 * apparatus under test, and in-memory SFRA trace lists and limit tables. XmlSerializer maps the
 * session to attributes plus one apparatus child element, and that element's name picks the
 * concrete Apparatus subclass. The traces and limits are marked XmlIgnore and never reach the XML.
 * Each timestamp has a DateTime property and string properties for the current and an older
 * attribute name; both names are read on load, but only the current one is written. A new session
 * needs SetApparatusType, directly or through the enum constructor, before Apparatus or Breaker is
 * non-null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    public class DtaSession
    {
        /// <summary>
        /// Name of the data member that nameplate panels bind the CCT designation cell to.
        /// </summary>
        public const string DATA_CCT = nameof(CCTDesignation);

        #region class constructors

        /// <summary>
        /// Leaves the apparatus null; XmlSerializer needs this parameterless constructor and then
        /// fills Apparatus from the child element.
        /// </summary>
        public DtaSession()
        {
        }

        /// <summary>
        /// Builds the apparatus subclass for the given kind at once, so Apparatus and Breaker are
        /// usable without a separate call.
        /// </summary>
        public DtaSession(EApparatus eApparatus)
        {
            SetApparatusType(eApparatus);
        }

        #endregion

        #region public members

        /// <summary>
        /// Defaults to the machine's zone name at construction time and is saved as plain text, so
        /// a loaded session keeps the name it was saved with.
        /// </summary>
        [XmlAttribute("current-timezone")]
        public string CurrentTimeZone
        {
            get { return m_sTimeZone; }
            set { m_sTimeZone = value; }
        }

        /// <summary>
        /// Defaults to Hours * 60 + Minutes of the local offset when the object was built; both
        /// parts carry the offset's sign, so a zone at UTC-05:30 gives -300 + -30 = -330. A loaded
        /// value overwrites it.
        /// </summary>
        [XmlAttribute("utc-offset-minutes")]
        public int UTCOffsetMinutes
        {
            get { return m_iUTCOffsetMinutes; }
            set { m_iUTCOffsetMinutes = value; }
        }

        [XmlAttribute("location")]
        public string Location
        {
            get { return m_sLocation; }
            set { m_sLocation = value; }
        }

        [XmlAttribute("division")]
        public string Division
        {
            get { return m_sDivision; }
            set { m_sDivision = value; }
        }

        [XmlAttribute("company")]
        public string Company
        {
            get { return m_sCompany; }
            set { m_sCompany = value; }
        }

        /// <summary>
        /// Its property name is what DATA_CCT holds through nameof, so renaming this property
        /// changes the binding key too.
        /// </summary>
        [XmlAttribute("cct-designation")]
        public string CCTDesignation
        {
            get { return m_sCCTDesignation; }
            set { m_sCCTDesignation = value; }
        }

        [XmlAttribute("session-note")]
        public string SessionNote
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// Starts at DateTime.UtcNow for a new object and is replaced on load by whichever creation
        /// attribute is present.
        /// </summary>
        [XmlIgnore]
        public DateTime SessionCreatedDate_UTC
        {
            get { return m_oSessionCreatedDate; }
            set { m_oSessionCreatedDate = value; }
        }


        /// <summary>
        /// The getter returns null, so XmlSerializer omits this older attribute on save. On load it
        /// is still read and parsed with DateTime.Parse under the current culture, which throws
        /// FormatException on text it cannot read.
        /// </summary>
        [XmlAttribute("test-date-time-utc")]
        public string Obsolete_XML_SessionCreatedDate_UTC
        {
            get { return null; }
            set { m_oSessionCreatedDate = DateTime.Parse(value); }
        }

        /// <summary>
        /// Writes the creation time as yyyy-MM-dd HH:mm:ss with the invariant culture, dropping
        /// fractional seconds and the DateTimeKind. Reading goes through
        /// ConversionUtil.ParseXmlDate. Both this setter and the older one assign the same field,
        /// so if a file carries both attributes, the one applied last wins.
        /// </summary>
        [XmlAttribute("session-created-date-utc")]
        public string XML_SessionCreatedDate_UTC
        {
            get { return m_oSessionCreatedDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
            set { m_oSessionCreatedDate = ConversionUtil.ParseXmlDate(value); }
        }


        /// <summary>
        /// Starts at DataModel.NullDate() and keeps that value until a test date is set or loaded.
        /// </summary>
        [XmlIgnore]
        public DateTime FirstTestDate_UTC
        {
            get { return m_oFirstTestDate; }
            set { m_oFirstTestDate = value; }
        }

        /// <summary>
        /// Older attribute name for the first test date, read only; the null getter keeps it out of
        /// saved files.
        /// </summary>
        [XmlAttribute("date-last-modifed-utc")]
        public string Obsolete_XML_FirstTestDate_UTC
        {
            get { return null; }
            set { m_oFirstTestDate = DateTime.Parse(value); }
        }

        /// <summary>
        /// Same format and parsing as the creation date; an unset first test date is written as the
        /// formatted DataModel.NullDate() value.
        /// </summary>
        [XmlAttribute("first-test-date-utc")]
        public string XML_FirstTestDate_UTC
        {
            get { return m_oFirstTestDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
            set { m_oFirstTestDate = ConversionUtil.ParseXmlDate(value); }
        }


        [XmlIgnore]
        public DateTime LastTestDate_UTC
        {
            get { return m_oLastTestDate; }
            set { m_oLastTestDate = value; }
        }

        /// <summary>
        /// Older name for the last test date, read only, like the other obsolete date attributes.
        /// </summary>
        [XmlAttribute("end-date")]
        public string Obsolete_XML_LastTestDate_UTC
        {
            get { return null; }
            set { m_oLastTestDate = DateTime.Parse(value); }
        }

        [XmlAttribute("last-test-date-utc")]
        public string XML_LastTestDate_UTC
        {
            get { return m_oLastTestDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
            set { m_oLastTestDate = ConversionUtil.ParseXmlDate(value); }
        }

        /// <summary>
        /// Each XmlElement pairs an element name with a subclass: on save the runtime type of the
        /// apparatus picks the name, and on load the name picks the class. A subclass without an
        /// entry here cannot be serialized through this property. A new kind also needs a case in
        /// SetApparatusType to be created.
        /// </summary>
        [XmlElement("two-winding-transformer", typeof(TwoWindingTransformer))]
        [XmlElement("three-winding-transformer", typeof(ThreeWindingTransformer))]
        [XmlElement("rotating-machinery", typeof(RotatingMachinery))]

        [XmlElement("sf6-breaker", typeof(SF6Breaker))]
        [XmlElement("oil-breaker", typeof(OilCircuitBreaker))]
        [XmlElement("vacuum-breaker", typeof(VacuumBreaker))]
        [XmlElement("airblast-breaker", typeof(AirBlastBreaker))]
        [XmlElement("airmagnetic-breaker", typeof(AirMagneticBreaker))]
        [XmlElement("livetank-breaker", typeof(LiveTankBreaker))]
        [XmlElement("recloser-breaker", typeof(Recloser))]

        [XmlElement("current-transformer", typeof(CurrentTransformer))]
        [XmlElement("potential-transformer", typeof(PotentialTransformer))]
        [XmlElement("surge-arrester", typeof(SurgeArrester))]
        [XmlElement("coupling-capacitor", typeof(CouplingCapacitor))]
        [XmlElement("cables-and-terminations", typeof(CablesAndTerminations))]
        [XmlElement("miscellaneous", typeof(MiscellaneousApparatus))]
        [XmlElement("reactor", typeof(Reactor))]
        [XmlElement("spare-bushing", typeof(SpareBushing))]
        [XmlElement("voltage-regulator", typeof(VoltageRegulator))]
        [XmlElement("autotransformer-with-tertiary", typeof(AutoTransformerWithTertiary))]
        [XmlElement("autotransformer-without-tertiary", typeof(AutoTransformerWithoutTertiary))]
        [XmlElement("capacitor-bank", typeof(CapacitorBank))]
        [XmlElement("drytype-transformer", typeof(DryTypeTransformer))]
        public Apparatus Apparatus
        {
            get { return m_oApparatus; }
            set { m_oApparatus = value; }
        }

        /// <summary>
        /// Casts the stored apparatus, so it throws InvalidCastException when the apparatus is not
        /// a Breaker and returns null when no apparatus is set.
        /// </summary>
        [XmlIgnore]
        public Breaker Breaker
        {
            get { return (Breaker)m_oApparatus; }
        }

        /// <summary>
        /// The three trace lists start empty for each instance and are not part of the session XML,
        /// so after a load they hold nothing until filled again.
        /// </summary>
        [XmlIgnore]
        public List<SFRATestResult> SFRAForeignTraces
        {
            get { return m_oSFRAImportedTraces; }
            set { m_oSFRAImportedTraces = value; }
        }

        [XmlIgnore]
        public List<SFRATestResult> SFRAAnalysisTraces
        {
            get { return m_oSFRAAnalysisTraces; }
            set { m_oSFRAAnalysisTraces = value; }
        }

        [XmlIgnore]
        public List<SFRATestResult> SFRALeakageChannelTraces
        {
            get { return m_oSFRALeakageChannelTraces; }
            set { m_oSFRALeakageChannelTraces = value; }
        }

        #endregion

        #region private members

        // Records the offset to UTC in Minutes at the Current Timezone that the tests department was in when these tests were created
        private int m_iUTCOffsetMinutes = System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).Hours * 60
                                          +
                                          System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).Minutes;

        private string m_sLocation = string.Empty;
        private string m_sDivision = string.Empty;
        private string m_sCompany = string.Empty;
        private string m_sCCTDesignation = string.Empty;
        private string m_sNote = string.Empty;
        private string m_sTimeZone = System.TimeZone.CurrentTimeZone.IsDaylightSavingTime(System.DateTime.Now)
            ? System.TimeZone.CurrentTimeZone.DaylightName
            : System.TimeZone.CurrentTimeZone.StandardName;

        private DateTime m_oSessionCreatedDate = DateTime.UtcNow;
        private DateTime m_oFirstTestDate = DataModel.NullDate();
        private DateTime m_oLastTestDate = DataModel.NullDate();

        private List<SFRATestResult> m_oSFRAImportedTraces = new List<SFRATestResult>();
        private List<SFRATestResult> m_oSFRAAnalysisTraces = new List<SFRATestResult>();
        private List<SFRATestResult> m_oSFRALeakageChannelTraces = new List<SFRATestResult>();
        private List<double> m_dCorrelationBandLimits = new List<double>();


        private Apparatus m_oApparatus;


        /// <summary>
        /// These limit tables are public fields with per-instance defaults. XmlIgnore keeps them
        /// out of the file, so any change to them lasts only as long as this object.
        /// </summary>
        [XmlIgnore]
        public List<double> SFRADifferentialLimits = new List<double>()
        {
            2D,
            5D
        };

        [XmlIgnore]
        public List<double> SFRACorrelationBandLimit = new List<double>()
        {
            100,
            1000,
            10000,
            100000,
            500000,
            1000000
        };
        [XmlIgnore]
        public List<double> SFRACorrelationCalcLimits = new List<double>()
        {
            .95,
            .99
        };
        [XmlIgnore]
        public List<double> SFRACorrelationResults = new List<double>();
        #endregion


        /// <summary>
        /// Replaces the apparatus with a fresh, empty instance of the class for the given kind,
        /// discarding any previous apparatus data. Some kinds share a class. A kind with no case
        /// leaves the current apparatus unchanged, which on a new session means it stays null.
        /// </summary>
        public void SetApparatusType(EApparatus eApparatus)
        {
            switch (eApparatus)
            {
                case EApparatus.TwoWindingTransformer:
                // The split-phase kind maps to the same class as the two-winding kind.
                case EApparatus.SplitPhaseTransformer:
                    m_oApparatus = new TwoWindingTransformer();

                    break;
                case EApparatus.ThreeWindingTransformer:
                    m_oApparatus = new ThreeWindingTransformer();
                    break;
                case EApparatus.RotatingMachinery:
                    m_oApparatus = new RotatingMachinery();
                    break;
                case EApparatus.SF6DeadTankBreaker:
                    m_oApparatus = new SF6Breaker();
                    break;
                case EApparatus.OilCircuitBreaker:
                    m_oApparatus = new OilCircuitBreaker();
                    break;
                case EApparatus.VacuumBreaker:
                    m_oApparatus = new VacuumBreaker();
                    break;
                case EApparatus.AirMagneticBreaker:
                    m_oApparatus = new AirMagneticBreaker();
                    break;
                case EApparatus.AirBlastBreaker:
                    m_oApparatus = new AirBlastBreaker();
                    break;
                case EApparatus.LiveTankBreaker:
                    m_oApparatus = new LiveTankBreaker();
                    break;
                case EApparatus.Recloser:
                    m_oApparatus = new Recloser();
                    break;
                case EApparatus.AutotransformerWithoutTertiary:
                // A two-winding unit with one terminal group is built as an autotransformer
                // without tertiary.
                case EApparatus.TwoWinding_1TerminalGroup:
                    m_oApparatus = new AutoTransformerWithoutTertiary();
                    break;
                case EApparatus.AutotransformerWithTertiary:
                    m_oApparatus = new AutoTransformerWithTertiary();
                    break;
                case EApparatus.CurrentTransformer:
                    m_oApparatus = new CurrentTransformer();
                    break;
                case EApparatus.PotentialTransformer:
                    m_oApparatus = new PotentialTransformer();
                    break;
                case EApparatus.CablesAndTerminations:
                    m_oApparatus = new CablesAndTerminations();
                    break;
                case EApparatus.Miscellaneous:
                    m_oApparatus = new MiscellaneousApparatus();
                    break;
                case EApparatus.Reactor:
                    m_oApparatus = new Reactor();
                    break;
                case EApparatus.SpareBushing:
                    m_oApparatus = new SpareBushing();
                    break;
                case EApparatus.VoltageRegulator:
                    m_oApparatus = new VoltageRegulator();
                    break;
                case EApparatus.SurgeArrester:
                    m_oApparatus = new SurgeArrester();
                    break;
                case EApparatus.CouplingCapacitor:
                    m_oApparatus = new CouplingCapacitor();
                    break;
                case EApparatus.CapacitorBank:
                    m_oApparatus = new CapacitorBank();
                    break;
                case EApparatus.DryTypeTransformer:
                    m_oApparatus = new DryTypeTransformer();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns a new session carrying only location, division, company and CCT designation.
        /// Everything else takes new-object defaults: the creation time becomes now, time zone and
        /// offset come from the current machine, test dates reset, trace lists are empty and the
        /// apparatus is null.
        /// </summary>
        public DtaSession Copy()
        {
            return new DtaSession()
            {
                Location = Location,
                Division = Division,
                Company = Company,
                CCTDesignation = CCTDesignation
            };
        }


    }
}
