/*
 * Builds and queries a surge arrester catalog. The first read of
 * SurgeArresterTable.SingletonInstance deserializes surgearresters.xml from the common data
 * folder, sorts the records by manufacturer code and numbers each one with its position.
 * GetSurgeArresterLimits matches a nameplate against that catalog, and SurgeArresterManufacturers
 * turns the sorted list into inclusive index ranges per manufacturer. SurgeArresterHelper adds
 * small conversions: stack order text to a position number, a manufacturer code to a limit file
 * name, and a session's arresters to a layout string. The manufacturer ranges stay correct only
 * because the singleton sorts before any caller walks the catalog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using log4net;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Static helpers used alongside the catalog; they hold no state of their own apart from the
    /// fixed stack label table.
    /// </summary>
    public class SurgeArresterHelper
    {
        /// <summary>
        /// Converts free-text stack order labels into 1-based stack positions through a fixed
        /// lookup table.
        /// </summary>
        private class StackMapping
        {
            /// <summary>
            /// One immutable label-to-position pair in the lookup table.
            /// </summary>
            private struct StackMap
            {
                private readonly string sMapFrom;
                private readonly int iMapTo;

                public StackMap(string sMapFrom, int iMapTo)
                {
                    this.sMapFrom = sMapFrom;
                    this.iMapTo = iMapTo;
                }

                public string MapFrom { get { return sMapFrom; } }
                public int MapTo { get { return iMapTo; } }
            }

            /// <summary>
            /// Entries are compared against lower-cased, trimmed input, so every label here must be
            /// lower case to ever match; the empty label maps to position 1.
            /// </summary>
            private static readonly System.Collections.Generic.IList<StackMap> cStackMap = new System.Collections.ObjectModel.ReadOnlyCollection<StackMap>(new[]
                {
                    new StackMap("", 1),                                       // IS
	                new StackMap("first", 1),  new StackMap("second", 2),      // ENU
                    new StackMap("third", 3),  new StackMap("fourth", 4),      // ENU
                    new StackMap("top", 1),    new StackMap("middle", 2),      // ENU
                    new StackMap("bottom", 3), new StackMap("single", 1),      // ENU
                    new StackMap("1st", 1),    new StackMap("2nd", 2),         // US
                    new StackMap("3rd", 3),    new StackMap("4th", 4)          // US
                });

            /// <summary>
            /// Scans the table and returns the position of the first entry whose label equals the
            /// normalised input; anything unmatched falls back to 1. For example, " Second "
            /// becomes "second" and gives 2, while "fifth" gives 1. A null argument throws on
            /// ToLower.
            /// </summary>
            public int GetMap(string sMapFrom)
            {
                sMapFrom = sMapFrom.ToLower().Trim();

                // Fallback position for labels not in the table.
                int iMapTo = 1;

                foreach (StackMap oStack in cStackMap)
                {
                    if (oStack.MapFrom == sMapFrom)
                    {
                        iMapTo = oStack.MapTo;
                        break;
                    }
                }

                return iMapTo;
            }
        }

        /// <summary>
        /// Picks the limit file for a manufacturer code. Only the five listed codes get their own
        /// file, and the match is exact and case-sensitive: "GE" gives "SAGE.XML", but "ge" or any
        /// other code gives "SA_1.XML".
        /// </summary>
        public static string GetLimitFilename(string sMfgCode)
        {
            string sFilename = "SA";

            if (sMfgCode == "A-BB" ||
                sMfgCode == "COB" ||
                sMfgCode == "GE" ||
                sMfgCode == "OB" ||
                sMfgCode == "W")
            {
                sFilename += sMfgCode;
            }
            else
            {
                sFilename += "_1";
            }

            sFilename += ".XML";

            return sFilename;
        }

        /// <summary>
        /// Left-pads to width 2 so one-digit and two-digit stack numbers have equal length: "3"
        /// becomes " 3", while "12" and longer strings are returned unchanged.
        /// </summary>
        public static string SortAdjust(string sStackOrder)
        {
            return sStackOrder.PadLeft(2);
        }

        /// <summary>
        /// A fresh mapper per call is cheap because the lookup table is static and shared.
        /// </summary>
        public static int ConvertStackOrder(string sSourceStackOrder)
        {
            StackMapping oStackMap = new StackMapping();
            return oStackMap.GetMap(sSourceStackOrder);
        }

        /// <summary>
        /// Finds the highest StackOrder among all arresters in the current session by walking every
        /// arrester location, then each nameplate in that phase's stack. Returns that maximum as
        /// text only when it is between 1 and 6; otherwise it returns null. For example, stacks
        /// with orders 1, 2 and 3 give "3", and a session with no arresters leaves the maximum at 0
        /// and gives null.
        /// </summary>
        public static string HelpLayoutToString(DataModel oModel)
        {
            string sLayout = null;

            int iMaxNumStack = 0;
            foreach (string sPhaseRefLabel in oModel.CurrentSessionArresterLocationsCollection())
            {     
                var cPhaseRefLabels = oModel.GetArresterStackByPhase(oModel.CurrentDtaSession, sPhaseRefLabel);
                foreach (ArresterNameplate cPhaseRefLabel in cPhaseRefLabels)
                {
                    // Nameplates whose Id has no arrester in the current session are skipped
                    // rather than treated as an error.
                    Arrester oArrester = oModel.FindArresterInCurrentSessionByID(cPhaseRefLabel.Id);
                    if (oArrester != null && oArrester.StackOrder > iMaxNumStack)
                    {
                        iMaxNumStack = oArrester.StackOrder;
                    }
                }
            }

            if (iMaxNumStack >= 1 && iMaxNumStack <= 6)
            {
                sLayout = iMaxNumStack.ToString();
            }

            return sLayout;
        }

    }

    /// <summary>
    /// XML shape is a TABLE root holding one RECORD element per SurgeArresterInfo.
    /// </summary>
    [XmlRoot("TABLE")]
    public class SurgeArresterTable
    {
        // the fields m_cSurgeArresterInfo should only be accessed read only via this property
        [XmlElement("RECORD")]
        public List<SurgeArresterInfo> SurgeArresterCatalog
        {
            get { return m_cSurgeArresterInfo; }
            set { m_cSurgeArresterInfo = value; }
        }

        /// <summary>
        /// Reads a whole table from the file at the given path; the file must exist, and any I/O or
        /// XML error propagates to the caller.
        /// </summary>
        private static SurgeArresterTable Deserialize(string sFilePath)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SurgeArresterTable));

            FileStream readStream = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);

            SurgeArresterTable oTestStandard = (SurgeArresterTable)xmlSerializer.Deserialize(readStream);

            // Releases the file handle once the object graph has been built.
            readStream.Close();

            return oTestStandard;
        }

        /// <summary>
        /// Stays null until SingletonInstance is first read; after that it is never reset.
        /// </summary>
        private static SurgeArresterTable s_oSingletonInstance = null; // the singleton instance of the surge arrester information
        
        // returns the singleton instance of the surge arrester information. Data is read from XML
        // file once at the beginning and stored in memory until the program terminates.
        public static SurgeArresterTable SingletonInstance
        {
            get
            {
                if (s_oSingletonInstance == null)
                {
                    // The instance is stored before loading, so if the file is missing or fails to
                    // parse, the catalog stays empty but non-null and loading is not attempted
                    // again.
                    s_oSingletonInstance = new SurgeArresterTable();

                    string sCommonSurgeArresterInfoFile = System.IO.Path.Combine(DataModel.CommonDataFolder, "surgearresters.xml");

                    try
                    {
                        // A missing file produces an empty catalog without any log entry.
                        if (File.Exists(sCommonSurgeArresterInfoFile))
                        {
                            SurgeArresterTable oCommonSurgeArresterTable = Deserialize(sCommonSurgeArresterInfoFile);
                            s_oSingletonInstance.SurgeArresterCatalog.AddRange(oCommonSurgeArresterTable.SurgeArresterCatalog);
                        }
                    }
                    catch (Exception lException)
                    {
                        // Only the exception message is logged, appended directly after "failed";
                        // the empty instance is still returned.
                        ILog oLogger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                        oLogger.Error("Reading file: " + sCommonSurgeArresterInfoFile + " failed" + lException.Message);
                    }

                    // Sorting puts records with equal MfgCode next to each other, which
                    // SurgeArresterManufacturers needs for its ranges. List.Sort is not stable, so
                    // records for the same manufacturer may not keep their file order.
                    s_oSingletonInstance.SurgeArresterCatalog.Sort(SurgeArresterInfo.MfgCodeAscending);
                    // After this loop, the record at list index i has MasterRecordIdx i; these are
                    // the indexes that FirstIdx and LastIdx refer to.
                    int iMasterIdx = 0;
                    foreach (SurgeArresterInfo oSurgeArresterInfo in s_oSingletonInstance.SurgeArresterCatalog)
                    {
                        oSurgeArresterInfo.MasterRecordIdx = iMasterIdx++;
                    }
                }

                return s_oSingletonInstance;
            }
        }

        // this field should not be directly accessed; the public property should be used instead
        // and treat it as read only
        private List<SurgeArresterInfo> m_cSurgeArresterInfo = new List<SurgeArresterInfo>();

        // given the manufacturer code, type, overall catalog and unit catalog selection strings and the stack position, find the
        // surge arrester electrical specification parameters.  Also pass a string containing the misc info from the database.
        public static SurgeArresterInfo GetSurgeArresterLimits(
            string sMfgCode, string sType, string sOverallCatalog, string sUnitCatalog, 
            string sMiscInfo, int iStackPosition)
        {
            // Collects every record whose manufacturer, type, overall catalog, unit catalog and
            // stack position all match, ignoring case under the invariant culture. The stack
            // position is compared as the integer's decimal text, so a record stored as "02" does
            // not match 2.
            SurgeArresterTable oSurgeArresterTable = SingletonInstance;
            string sStackPosition = iStackPosition.ToString();

            List<SurgeArresterInfo> cSurgeArrInfo = new List<SurgeArresterInfo>();
            // check that we have a table and it is good
            if (oSurgeArresterTable != null)
            {
                foreach (SurgeArresterInfo oSurgeArresterInfo in oSurgeArresterTable.SurgeArresterCatalog)
                {
                    if (oSurgeArresterInfo.MfgCode.Equals(sMfgCode,   StringComparison.InvariantCultureIgnoreCase) &&
                        oSurgeArresterInfo.AppType.Equals(sType,      StringComparison.InvariantCultureIgnoreCase) &&
                        oSurgeArresterInfo.OverallCatalogNumber.Equals(sOverallCatalog, StringComparison.InvariantCultureIgnoreCase) && 
                        oSurgeArresterInfo.UnitCatalogNumber.Equals(sUnitCatalog, StringComparison.InvariantCultureIgnoreCase) &&
                        oSurgeArresterInfo.StackPosition.Equals(sStackPosition, StringComparison.InvariantCultureIgnoreCase)
                        )
                    {
                        cSurgeArrInfo.Add(oSurgeArresterInfo);
                    }
                }
            }
            
            // No match gives null. A single match is returned without checking MiscInfo. Several
            // matches are told apart by MiscInfo: with two records that differ only by "A" and
            // "B", passing "b" returns the "B" record, and passing anything else, including null,
            // returns null.
            switch (cSurgeArrInfo.Count)
            {
                case 0:
                {
                    return null;
                }

                case 1:
                {
                    return cSurgeArrInfo[0];
                }

                default:
                {
                    foreach (SurgeArresterInfo oSurgeArresterInfo in cSurgeArrInfo)
                    {
                        if (oSurgeArresterInfo.MiscInfo.Equals(sMiscInfo, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return oSurgeArresterInfo;
                        }
                    }
                    return null;
                }
            }
        }

        // create a look up table of first and last indexes into the master surge arrestor table
        public static Dictionary<string, SurgeArresterMfgLookup> SurgeArresterManufacturers()
        {
            // Walks the sorted catalog, tracking runs of equal upper-cased MfgCode, and records
            // each run's inclusive first and last index when the code changes. For codes GE, GE,
            // OB: at index 2 the code changes and GE gets (0,1), then the final run adds OB (2,2).
            // Each code must form a single contiguous run, because a second run of the same code
            // makes Dictionary.Add throw.
            Dictionary<string, SurgeArresterMfgLookup> cSurgeArresterMfgs = new Dictionary<string, SurgeArresterMfgLookup>();

            string sLastMfgCode = string.Empty;
            int iMfgStartIdx = 0;
            int iCounter = -1;
            bool bIsFirstTime = true;

            // create look up for start and end indexes into master table for each table manufacturer
            // note - this code depends heavily on the surge arrester XML file being sorted by manufacturer 
            foreach (SurgeArresterInfo oSurgeArresterInfo in SurgeArresterTable.SingletonInstance.SurgeArresterCatalog)
            {
                // iCounter is the current record's index in the master list.
                ++iCounter;

                if (oSurgeArresterInfo.MfgCode.ToUpper() != sLastMfgCode)
                {
                    // Nothing is emitted on the first change, since no earlier run exists yet.
                    // Leading records with an empty MfgCode never register a change, so they get
                    // no entry.
                    if (!bIsFirstTime)
                    {
                        AddMfgLookupRecord(cSurgeArresterMfgs, sLastMfgCode, iMfgStartIdx, iCounter - 1);
                    }
                    else
                    {
                        bIsFirstTime = false;
                    }

                    sLastMfgCode = oSurgeArresterInfo.MfgCode.ToUpper();
                    iMfgStartIdx = iCounter;
                }
            }

            // Emits the final run, which no later code change would close; an empty catalog leaves
            // iCounter at -1 and returns an empty dictionary.
            if (iCounter != -1)
            {
                AddMfgLookupRecord(cSurgeArresterMfgs, sLastMfgCode, iMfgStartIdx, iCounter);
            }

            return cSurgeArresterMfgs;
        }

        /// <summary>
        /// Adds a lookup keyed by the upper-cased code, but only when ManufacturerTable resolves a
        /// non-empty long name; other codes are silently left out of the result.
        /// </summary>
        private static void AddMfgLookupRecord(Dictionary<string, SurgeArresterMfgLookup> cSurgeArresterMfgs, string sLastMfgCode, int iMfgStartIdx, int iCurrentIdx)
        {
            string sLongMfgName = ManufacturerTable.GetManufacturerFromMfgCode(sLastMfgCode);

            if (sLongMfgName.Length > 0)
            {
                SurgeArresterMfgLookup oSurgeArresterMfgLookup = new SurgeArresterMfgLookup();

                oSurgeArresterMfgLookup.FirstIdx = iMfgStartIdx;
                oSurgeArresterMfgLookup.LastIdx = iCurrentIdx;
                oSurgeArresterMfgLookup.LongMfgName = sLongMfgName;

                cSurgeArresterMfgs.Add(sLastMfgCode, oSurgeArresterMfgLookup);
            }
        }
    }


    /// <summary>
    /// One RECORD row from the catalog XML. String fields start empty and numeric fields start at
    /// Double.MinValue, so a numeric element missing from the file can be told apart from a real
    /// zero. The DefaultValue attributes only affect what XmlSerializer omits on output; they do
    /// not set the fields.
    /// </summary>
    public class SurgeArresterInfo : IComparable<SurgeArresterInfo>
    {
        public SurgeArresterInfo()
        {
        }

        [XmlElement("mfr_code")]
        [DefaultValue("")]
        public string MfgCode
        {
            get
            {
                return m_sMfgCode;
            }
            set
            {
                m_sMfgCode = value;
            }
        }
        private string m_sMfgCode = string.Empty;

        [XmlElement("ov_cat_num")]
        [DefaultValue("")]
        public string OverallCatalogNumber
        {
            get
            {
                return m_sOverallCatalogNumber;
            }
            set
            {
                m_sOverallCatalogNumber = value;
            }
        }
        private string m_sOverallCatalogNumber = string.Empty;

        [XmlElement("un_cat_num")]
        [DefaultValue("")]
        public string UnitCatalogNumber
        {
            get
            {
                return m_sUnitCatalogNumber;
            }
            set
            {
                m_sUnitCatalogNumber = value;
            }
        }
        private string m_sUnitCatalogNumber = string.Empty;

        [XmlElement("misc_info")]
        [DefaultValue("")]
        public string MiscInfo
        {
            get
            {
                return m_sMiscInfo;
            }
            set
            {
                m_sMiscInfo = value;
            }
        }
        private string m_sMiscInfo = string.Empty;

        [XmlElement("app_type")]
        [DefaultValue("")]
        public string AppType
        {
            get
            {
                return m_sAppType;
            }
            set
            {
                m_sAppType = value;
            }
        }
        private string m_sAppType = string.Empty;

        /// <summary>
        /// Kept as text, so any ordering on it is textual rather than numeric.
        /// </summary>
        [XmlElement("stack_order")]
        [DefaultValue("")]
        public string StackOrder
        {
            get
            {
                return m_sStackOrder;
            }
            set
            {
                m_sStackOrder = value;
            }
        }
        private string m_sStackOrder = string.Empty;

        [XmlElement("kv_rating")]
        [DefaultValue(0)]
        public double KVRating
        {
            get
            {
                return m_dKVRating;
            }
            set
            {
                m_dKVRating = value;
            }
        }
        /// <summary>
        /// Double.MinValue marks a rating that was not read from the file.
        /// </summary>
        private double m_dKVRating = Double.MinValue;

        [XmlElement("kv_test")]
        [DefaultValue(0)]
        public double KVTest
        {
            get
            {
                return m_dKVTest;
            }
            set
            {
                m_dKVTest = value;
            }
        
        }
        private double m_dKVTest = Double.MinValue;

        [XmlElement("metalox")]
        [DefaultValue("")]
        public string Metalox
        {
            get
            {
                return m_sMetalox;
            }
            set
            {
                m_sMetalox = value;
            }
        }
        private string m_sMetalox = string.Empty;

        [XmlElement("watts_lo")]
        [DefaultValue(0)]
        public double WattsLo
        {
            get
            {
                return m_dWattsLo;
            }
            set
            {
                m_dWattsLo = value;
            }
        }
        private double m_dWattsLo = Double.MinValue;

        [XmlElement("watts_hi")]
        [DefaultValue(0)]
        public double WattsHi
        {
            get
            {
                return m_dWattsHi;
            }
            set
            {
                m_dWattsHi = value;
            }
        }
        private double m_dWattsHi = Double.MinValue;

        /// <summary>
        /// Matched against the decimal text of an int in GetSurgeArresterLimits.
        /// </summary>
        [XmlElement("stack_position")]
        [DefaultValue("")]
        public string StackPosition
        {
            get
            {
                return m_sStackPosition;
            }
            set
            {
                m_sStackPosition = value;
            }
        }
        private string m_sStackPosition = string.Empty;

	    // Comparison definitions to allow sorting
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> MfgCodeAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.MfgCode.CompareTo(s2.MfgCode);};
	    /// <summary>
	    /// Each Descending delegate swaps the arguments of its Ascending partner. String fields use
	    /// culture-sensitive CompareTo, and a null field in either record throws.
	    /// </summary>
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> OverallCatalogNumberAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.OverallCatalogNumber.CompareTo(s2.OverallCatalogNumber);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> UnitCatalogNumberAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.UnitCatalogNumber.CompareTo(s2.UnitCatalogNumber);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> MiscellaneousAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.MiscInfo.CompareTo(s2.MiscInfo);};
	    /// <summary>
	    /// Textual comparison: "10" sorts before "9".
	    /// </summary>
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> StackOrderAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.StackOrder.CompareTo(s2.StackOrder);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> TypeAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.AppType.CompareTo(s2.AppType);};
	    /// <summary>
	    /// Records with no rating keep Double.MinValue, so they sort first ascending and last
	    /// descending.
	    /// </summary>
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> RatedKvAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.KVRating.CompareTo(s2.KVRating);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> TestKvAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.KVTest.CompareTo(s2.KVTest);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> MfgCodeDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.MfgCode.CompareTo(s1.MfgCode);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> OverallCatalogNumberDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.OverallCatalogNumber.CompareTo(s1.OverallCatalogNumber);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> UnitCatalogNumberDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.UnitCatalogNumber.CompareTo(s1.UnitCatalogNumber);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> MiscellaneousDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.MiscInfo.CompareTo(s1.MiscInfo);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> StackOrderDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.StackOrder.CompareTo(s1.StackOrder);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> TypeDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.AppType.CompareTo(s1.AppType);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> RatedKvDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.KVRating.CompareTo(s1.KVRating);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> TestKvDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.KVTest.CompareTo(s1.KVTest);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> StackPositionAscending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s1.StackPosition.CompareTo(s2.StackPosition);};
	    [XmlIgnore]
	    public static Comparison<SurgeArresterInfo> StackPositionDescending = delegate(SurgeArresterInfo s1, SurgeArresterInfo s2) {return s2.StackPosition.CompareTo(s1.StackPosition);};

        /// <summary>
        /// Excluded from XML, so it stays -1 until SingletonInstance numbers the sorted catalog.
        /// </summary>
        [XmlIgnore]
        public int MasterRecordIdx
        {
            get
            {
                return m_iRecordIdx;
            }
            set
            {
                m_iRecordIdx = value;
            }
        }
        private int m_iRecordIdx = -1;

        /// <summary>
        /// Orders records by comparing the ToString text of each; a null argument throws.
        /// </summary>
        public int CompareTo(SurgeArresterInfo other)
        {
            return ToString().CompareTo(other.ToString());
        }
    }

    // required public fields lookup information needed by the catalog selector files.  The widget tree is flat and each manufacturer 
    // uses the start and end overall catalog numbers to divide up the flat tree into smaller hierarchal pieces that can be more easily 
    // displayed for the user. Limitations: only cares about overall catalog, nothing about the unit/catalog nor the rest of the nameplate.
    public class SurgeArresterMfgLookup
    {
        /// <summary>
        /// Full manufacturer name resolved from the code by ManufacturerTable; entries are only
        /// created when this name is non-empty.
        /// </summary>
        public string LongMfgName
        {
            get
            {
                return m_sLongMfgName;
            }
            set
            {
                m_sLongMfgName = value;
            }
        }
        private string m_sLongMfgName = string.Empty;

        /// <summary>
        /// Inclusive index of the manufacturer's first record in the sorted master catalog; -1
        /// until set.
        /// </summary>
        public int FirstIdx
        {
            get
            {
                return m_iFirstIdx;
            }
            set
            {
                m_iFirstIdx = value;
            }
        }
        private int m_iFirstIdx = -1;

        /// <summary>
        /// Inclusive index of the manufacturer's last record, so FirstIdx equals LastIdx for a
        /// manufacturer with one record.
        /// </summary>
        public int LastIdx
        {
            get
            {
                return m_iLastIdx;
            }
            set
            {
                m_iLastIdx = value;
            }
        }
        private int m_iLastIdx = -1;
    }
}
