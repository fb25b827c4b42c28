using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Obsaro.IO;
using System.Collections.Generic;
using BelreLio;
using Obsaro.DtaCommon;
using System.Drawing;
using System.Collections;
using Obsaro.Util;
using System.Collections.Specialized;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    [XmlRoot("DataModel-R2", Namespace = "", IsNullable = false)]
    public partial class DataModel : IFilePathHolder
    {
        #region Constants

        /// <summary>
        /// Written into every file by Serialize and SerializeToString. On load, a file whose
        /// xml-version is above this value is refused and the load returns null.
        /// </summary>
        public const int CURRENT_XML_VERSION = 600;

        /// <summary>
        /// Matches the XmlRoot name declared on the class.
        /// </summary>
        private const string sNewDataModelTag = "DataModel-R2";
        /// <summary>
        /// Given to the deserialize helpers as the older root element name. The helper's out flag
        /// later becomes IsImportedFromOlderDataModelVersion.
        /// </summary>
        private const string sOldDataModelTag = "DataModel";

        /// <summary>
        /// Sentinels that mean "no value". Each is the most negative value of its numeric type. The
        /// two -1 constants below mark an absent LTC or DETC position.
        /// </summary>
        public const double NO_VALUE_DOUBLE = double.MinValue;
        public const int NO_VALUE_INT = int.MinValue;
        public const float NO_VALUE_FLOAT = float.MinValue;
        public const int NO_LTC_POSITION = -1;
        public const int NO_DETC_POSITION = -1;

        public const double MA_MUL_CONST = 265;

        #region Extensions
        /// <summary>
        /// These are static accessors over the private extension constants below, so they are never
        /// written to XML. Each returned value includes its leading dot.
        /// </summary>
        [XmlIgnore]
        public static string DtaFileExtension { get { return s_sFileExtension; } }
        [XmlIgnore]
        public static string DtaLegacyExtension { get { return s_sLegacyExtension; } }
        [XmlIgnore]
        public static string ClipboardExtension { get { return s_sClipboardExtension; } }
        [XmlIgnore]
        public static string SFRA6FileExtension { get { return s_sSFRAFileExtension; } }
        [XmlIgnore]
        public static string SFRALegacyExtension { get { return s_sSFRALegacyExtension; } }
        [XmlIgnore]
        public static string SFRALegacyCSVExtension { get { return s_sSFRALegacyCSVExtension; } }
        [XmlIgnore]
        public static string SFRAVanguardJsonExtension { get { return s_sSFRAVanguardJSONExtension; } }

        private const string s_sFileExtension = ".dtax";
        private const string s_sLegacyExtension = ".xml";
        private const string s_sClipboardExtension = ".m4k";
        private const string s_sSFRAFileExtension = ".sfrx";
        private const string s_sSFRALegacyExtension = ".sfra";
        private const string s_sSFRALegacyCSVExtension = ".csv";
        #endregion


        #endregion

        #region Static Reference Methods
        /// <summary>
        /// Both factories are static, so every DataModel instance shares them. Each plot getter in
        /// this class returns null while the matching factory is null.
        /// </summary>
        public static IReportImageFactory ReportImageFactory { get; set; }
        public static ISFRAReportImageFactory SFRAReportImageFactory { get; set; }

        #endregion

        #region Serialized Properties

        /// <summary>
        /// Starts as Unknown. That value makes the ApparatusType getter parse the legacy
        /// ApparatusTypeV6 string on first read.
        /// </summary>
        private EApparatus m_eApparatus = EApparatus.Unknown;
        
        /// <summary>
        /// Stays -1 until a load or a save assigns it. A file without the xml-version attribute
        /// keeps -1, which passes the newer-version check on load.
        /// </summary>
        protected int m_iVersion = -1;
        /// <summary>
        /// Receives the legacy "ApparatusType" element text. ApparatusType converts it to the enum
        /// the first time it is read.
        /// </summary>
        private string m_sApparatusV6 = string.Empty;
        private Nameplate m_oNameplate = new Nameplate();
        private List<DtaSession> m_cDtaSession = new List<DtaSession>();
        private string m_sNote = string.Empty;
        private ETestRowNotes m_eTestRowNotes;
        private List<ExternalInfo> m_cExternalInfo = new List<ExternalInfo>();
        /// <summary>
        /// Defaults to 0, which selects the first session. Session 0 is also the newest session,
        /// because new sessions are inserted at the front.
        /// </summary>
        private int m_CurrentDtaSessionIndex;

        #region Properties
        /// <summary>
        /// This property has no setter. XmlSerializer fills a getter-only list property by adding
        /// items to the list it gets back, so loaded entries land in m_cExternalInfo.
        /// </summary>
        [XmlArray("external-system-properties")]
        [XmlArrayItem("external-system-property")]
        public List<ExternalInfo> ExternalInfo
        {
            get
            {
                return m_cExternalInfo;
            }
        }

        /// <summary>
        /// Legacy string form of the apparatus type. Once ApparatusType has read it, the text is
        /// replaced with "Obsolete", and later saves write that text.
        /// </summary>
        [XmlElement("ApparatusType")]
        public string ApparatusTypeV6
        {
            get
            {
                return m_sApparatusV6;
            }
            set
            {
                m_sApparatusV6 = value;
            }
        }


        [XmlElement("Apparatus")]
        public EApparatus ApparatusType
        {
            // The getter migrates lazily and has side effects. For example, a loaded "reactor"
            // parses case-insensitively to EApparatus.Reactor, is cached, and ApparatusTypeV6
            // becomes "Obsolete". If the parse fails, the out value is the enum's default. The
            // "Obsolete" overwrite happens either way, so a later read that still finds Unknown
            // parses "Obsolete" instead of the original text.
            get
            {
                if(m_eApparatus == EApparatus.Unknown)
                {
                    EApparatus eApparatus = EApparatus.Unknown;
                    Enum.TryParse<EApparatus>(ApparatusTypeV6, true, out eApparatus);
                    ApparatusTypeV6 = "Obsolete";
                    m_eApparatus = eApparatus;
                }
                
                return m_eApparatus;
            }
            set
            {
                m_eApparatus = value;
            }
        }

        /// <summary>
        /// Each element name is bound to one concrete nameplate subclass. On load, the element name
        /// chooses which class is created; on save, the object's runtime type chooses the element
        /// name. A new nameplate class therefore needs an entry here as well as a case in
        /// SetNameplateType.
        /// </summary>
        [XmlElement("two-winding-transformer-nameplate", typeof(TwoWindingNameplate))]
        [XmlElement("three-winding-transformer-nameplate", typeof(ThreeWindingNameplate))]
        [XmlElement("rotating-machinery-nameplate", typeof(RMNameplate))]
        [XmlElement("sf6-breaker-nameplate", typeof(SF6BreakerNameplate))]
        [XmlElement("oil-breaker-nameplate", typeof(OilCircuitBreakerNameplate))]
        [XmlElement("vacuum-breaker-nameplate", typeof(VacuumBreakerNameplate))]
        [XmlElement("airblast-breaker-nameplate", typeof(AirBlastBreakerNameplate))]
        [XmlElement("airmagnetic-breaker-nameplate", typeof(AirMagneticBreakerNameplate))]
        [XmlElement("livetank-breaker-nameplate", typeof(LiveTankBreakerNameplate))]
        [XmlElement("recloser-breaker-nameplate", typeof(RecloserNameplate))]
        [XmlElement("current-transformer-nameplate", typeof(CurrentTransformerNameplate))]
        [XmlElement("potential-transformer-nameplate", typeof(PotentialTransformerNameplate))]
        [XmlElement("couplingcapacitor-nameplate", typeof(CouplingCapacitorNameplate))]
        [XmlElement("autotransformer-nameplate", typeof(AutoTransformerNameplate))]
        [XmlElement("cables-and-terminations-nameplate", typeof(CATNameplate))]
        [XmlElement("miscellaneous-nameplate", typeof(MiscellaneousNameplate))]
        [XmlElement("reactor-nameplate", typeof(ReactorNameplate))]
        [XmlElement("spare-bushing-nameplate", typeof(SpareBushingNameplate))]
        [XmlElement("voltage-regulator-nameplate", typeof(VoltageRegulatorNameplate))]
        [XmlElement("capacitor-bank-nameplate", typeof(CapacitorBankNameplate))]
        [XmlElement("drytype-transformer-nameplate", typeof(DryTypeNameplate))]
        [XmlElement("surge-arrestor-nameplate", typeof(SurgeArresterNameplate))]
        public Nameplate Nameplate
        {
            get
            {
                return m_oNameplate;
            }
            set
            {
                m_oNameplate = value;
            }
        }


        /// <summary>
        /// Both loaded and assigned values pass through ConversionUtil.ConvertRawString, so the
        /// stored note may differ from the text that was assigned.
        /// </summary>
        [XmlAttribute("apparatus-note")]
        public string ApparatusNote
        {
            get
            {
                return m_sNote;
            }
            set
            {
                m_sNote = ConversionUtil.ConvertRawString(value);
            }
        }

        /// <summary>
        /// Index 0 holds the most recently created session, because NewTestSession and
        /// CreateAndReturnNewTestSession insert there. Replacing the whole list does not reset
        /// CurrentDtaSessionIndex.
        /// </summary>
        [XmlArray("dta-sessions")]
        [XmlArrayItem("dta-session")]
        public List<DtaSession> DtaSession
        {
            get
            {
                return m_cDtaSession;
            }
            set
            {
                m_cDtaSession = value;
            }
        }

        [XmlElement("copyright-notice")]
        public string CopyrightNotice
        {
            get;
            set;
        }


        /// <summary>
        /// The constructor sets this from AttributesHelper.VersionString. When no assembly is
        /// present, the save methods blank it, and they leave ModifiedByVersion untouched in that
        /// case.
        /// </summary>
        [XmlAttribute("created-by-version")]
        public string CreatedByVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Set on each save to the running version, but only when AttributesHelper has an assembly.
        /// </summary>
        [XmlAttribute("modified-by-version")]
        public string ModifiedByVersion
        {
            get;
            set;
        }

        [XmlAttribute("xml-version")]
        public int XML_Version
        {
            get
            {
                return m_iVersion;
            }
            // Worked example: an SFRADataModel loading xml-version="76" stores 600, so the later
            // check against CURRENT_XML_VERSION accepts it. A plain DataModel keeps 76 as read.
            set
            {
                //if this is SFRA and the value argument equals 76 (a value incorrectly saved to the SFRA model version) bump it up to X00
                //and all other save to the correct version number.  Data model R2 will always have the correct version number saved.
                if ((this is SFRADataModel) && (value == 76))
                    value = DataModel.CURRENT_XML_VERSION;

                m_iVersion = value;
            }
        }

        [XmlAttribute("test-row-notes")]
        public ETestRowNotes TestRowNotes
        {
            get
            {
                return m_eTestRowNotes;
            }
            set
            {
                m_eTestRowNotes = value;
            }
        }

        /// <summary>
        /// FilePath and FileName exist only at run time and are excluded from XML. Neither the save
        /// nor the load methods here set them.
        /// </summary>
        [XmlIgnore]
        public string FilePath
        {
            get;
            set;
        }

        [XmlIgnore]
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Set only by Deserialize and DeserializeFromString, from the helper's old-format flag. It
        /// is never saved, so it describes only the load that produced this instance.
        /// </summary>
        [XmlIgnore]
        public bool IsImportedFromOlderDataModelVersion
        {
            get;
            set;
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances on load. This
        /// one leaves the version fields null and keeps the plain Nameplate from the field
        /// initializer.
        /// </summary>
        [Obsolete("use the alternate constructor or the static factory method in order that version stuff is properly handled")]                
        public DataModel()
        {
            
        }

        public DataModel(EApparatus eApparatus)
        {

            if(!AttributesHelper.HasAssembly)
            {
                CreatedByVersion = "";
                CopyrightNotice = "";
            }
            else
            {
                CreatedByVersion = AttributesHelper.VersionString;
                CopyrightNotice = AttributesHelper.GetAttribute<System.Reflection.AssemblyCopyrightAttribute>().Copyright;
            }

            ApparatusType = eApparatus;

            SetNameplateType( eApparatus );
        }

        /// <summary>
        /// Adds one session of the same apparatus type, so that index 0 is valid for
        /// CurrentDtaSession and for NewTestSession, which both read the list directly.
        /// </summary>
        public static DataModel NewModel(EApparatus eApparatus)
        {
            DataModel model = new DataModel(eApparatus);

            DtaSession session = new DtaSession(eApparatus);
            

            model.DtaSession.Add(session);

            return model;
        }

        #endregion

        #region File Serial Methods 

        public static string CommonDataFolder { get; set; }

        /// <summary>
        /// Stamps the version fields and XML_Version before writing, and those changes stay on the
        /// instance even if writing fails. Any exception is logged and turned into a false return
        /// value instead of being thrown.
        /// </summary>
        public virtual bool Serialize(string sFilePath)
        {
            try
            {
                if (!AttributesHelper.HasAssembly)
                {
                    CreatedByVersion = "";
                    CopyrightNotice = "";
                }
                else
                {
                    ModifiedByVersion = AttributesHelper.VersionString;
                    CopyrightNotice = AttributesHelper.GetAttribute<System.Reflection.AssemblyCopyrightAttribute>().Copyright;
                }


                XML_Version = DataModel.CURRENT_XML_VERSION;

                s_oDataModelSerializer.Serialize(this, sFilePath);

                return true;
            }
            catch (Exception oEx)
            {
                s_oLog.Error("Save operation Failed " + sFilePath + ": " + oEx.Message);
            }
            

            return false;
        }

        /// <summary>
        /// Applies the same stamping as Serialize but writes to a string through a new
        /// XmlSerializer for typeof(DataModel). Unlike Serialize, it lets exceptions reach the
        /// caller.
        /// </summary>
        public static string SerializeToString(DataModel oData)
        {
            if (!AttributesHelper.HasAssembly)
            {
                oData.CreatedByVersion = "";
                oData.CopyrightNotice = "";
            }
            else
            {
                oData.ModifiedByVersion = AttributesHelper.VersionString;
                oData.CopyrightNotice = AttributesHelper.GetAttribute<System.Reflection.AssemblyCopyrightAttribute>().Copyright;
            }

            oData.XML_Version = CURRENT_XML_VERSION;
            
            XmlSerializer oSerializer = new XmlSerializer(typeof(DataModel));

            StringBuilder sOutput = new StringBuilder();

            StringWriter oStringWriter = new StringWriter(sOutput);

            oSerializer.Serialize(oStringWriter, oData);

            oStringWriter.Close();

            return sOutput.ToString();
        }

        /// <summary>
        /// Any exception thrown during the read is swallowed, and the method returns null. A model
        /// is also refused when its version is newer: xml-version 601 returns null, while 600, 76
        /// or a missing attribute is accepted.
        /// </summary>
        public static DataModel Deserialize(string sFilePath)
        {
            DataModel model = null;
            bool bIsOldFormat = false;

            try
            {
                // first attempt to deserialize using the new xml data model
                 model = XmlSerializerHelper.DeserializeOldXmlFromFile<DataModel>(sOldDataModelTag, sFilePath, out bIsOldFormat);

            }
            catch (Exception)
            {
            }

            if (model != null)
            {
                if (model.XML_Version > DataModel.CURRENT_XML_VERSION)
                {
                    return null;
                }

                // Set only on a successful load. The apparatus-type migration happens later, on
                // the first read of ApparatusType.
                model.IsImportedFromOlderDataModelVersion = bIsOldFormat;
            }

            return model;

        }

        /// <summary>
        /// Follows the same rules as Deserialize, applied to XML text in memory: null on any read
        /// error or on a newer xml-version.
        /// </summary>
        public static DataModel DeserializeFromString(string sXML)
        {
            DataModel model = null;
            bool bIsOldFormat = false;
            try
            {
                // first attempt to deserialize using the new xml data model
                model = XmlSerializerHelper.DeserializeOldXml<DataModel>(sOldDataModelTag, sXML, out bIsOldFormat);
            }
            catch (Exception)
            {
               model = null;
            }

            if (model != null)
            {
                if (model.XML_Version > DataModel.CURRENT_XML_VERSION)
                    return null;

                model.IsImportedFromOlderDataModelVersion = bIsOldFormat;
            }

            return model;
        }

        #endregion

        #region Null Date

        /// <summary>
        /// Builds January 1 of s_iNullYear at midnight, local time. isNullDate compares only the
        /// year, so any date in that year counts as the null date.
        /// </summary>
        public static DateTime NullDate()
        {
            return new DateTime(DataModel.s_iNullYear, 1, 1, 0, 0, 0, DateTimeKind.Local);
        }

        public static bool isNullDate(DateTime oDateTime)
        {
            return (oDateTime.Year == DataModel.s_iNullYear);
        }

        #endregion

        #region Sessions

        /// <summary>
        /// Stores the index of the current session being selected in the select test session control in the select test session window.
        /// This is the session the user will edit data for in the user interface
        /// </summary>
        [XmlIgnore]
        public int CurrentDtaSessionIndex
        {
            get
            {
                return m_CurrentDtaSessionIndex;
            }
            // Any integer is accepted here. An out-of-range value surfaces only when
            // CurrentDtaSession is read.
            set
            {
                m_CurrentDtaSessionIndex = value;
            }
        }

        /// <summary>
        /// Read only property returning the info for the currently selected session
        /// </summary>
        [XmlIgnore]
        public DtaSession CurrentDtaSession
        {
            get
            {
                // No bounds check: an index past the list, or a list left empty, throws
                // ArgumentOutOfRangeException.
                return this.DtaSession[CurrentDtaSessionIndex];
            }
        }

        /// <summary>
        /// Sets the currently selected session
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public DtaSession SelectDtaSession(int Index)
        {
            // The index is stored before the read. An invalid index therefore stays set even
            // though this call throws.
            CurrentDtaSessionIndex = Index;
            return CurrentDtaSession;
        }

        /// <summary>
        /// Creates a new test session by duplicating the first session
        /// the new session is inserted in position 0 of the session list
        /// </summary>
        public void NewTestSession()
        {
            // Uses session 0, the newest, as the template rather than the current session, and
            // throws if the list is empty. Copy() duplicates the session. Its apparatus is then
            // replaced with a copy taken without results, and LastDate_UTC records when the
            // template session was created. After the insert at 0, every older session moves up
            // one index and the new session becomes current.
            DtaSession oCurrentSession = this.DtaSession[0];

            DtaSession oSession = oCurrentSession.Copy();

            CopyApparatusWithoutResults(oCurrentSession, oSession);

            oSession.Apparatus.AdminData.LastDate_UTC = oCurrentSession.SessionCreatedDate_UTC;

            this.DtaSession.Insert(0, oSession);

            CurrentDtaSessionIndex = 0;
        }

        /// <summary>
        /// Creates a new test session by duplicating the first session and returns it
        /// </summary>
        /// <returns></returns>
        public DtaSession CreateAndReturnNewTestSession()
        {
            // Performs the same steps as NewTestSession and also returns the new session, so any
            // change to one method needs the same change in the other.
            DtaSession oCurrentSession = this.DtaSession[0];

            DtaSession oSession = oCurrentSession.Copy();

            CopyApparatusWithoutResults(oCurrentSession, oSession);

            oSession.Apparatus.AdminData.LastDate_UTC = oCurrentSession.SessionCreatedDate_UTC;

            this.DtaSession.Insert(0, oSession);

            CurrentDtaSessionIndex = 0;

            return oSession;
        }

        /// <summary>
        /// Removes a session from the list of sessions in teh data model.  This will be followed by a corresponding
        /// change in the select test session dialog to delete the graphical view of the row for the session
        /// </summary>
        /// <param name="oSession"></param>
        public void DeleteSession(DtaSession oSession)
        {
            // The current index is only kept within the list here; deleting a session at or before
            // it shifts which session CurrentDtaSession returns.
            this.DtaSession.Remove(oSession);
            // Worked example: with 3 sessions and index 2, deleting any session leaves a count of
            // 2 and sets the index to 1. Deleting the only session sets the index to 0 on an empty
            // list, so CurrentDtaSession then throws. A session that is not in the list is not
            // removed, and the index is then left unchanged.
            if (CurrentDtaSessionIndex >= this.DtaSession.Count)
                CurrentDtaSessionIndex = Math.Max(0, this.DtaSession.Count - 1);
        }

        private void CopyApparatusWithoutResults(DtaSession oCurrentSession, DtaSession oSession)
        {
            // The switch uses the model's ApparatusType, not the session's own apparatus object,
            // so a mismatch between them fails the cast with InvalidCastException. Copy(this,
            // false) builds each copy. Apparatus kinds with no case here, including some that
            // SetNameplateType handles, throw NotImplementedException.
            switch (ApparatusType)
            {
                case EApparatus.AutotransformerWithoutTertiary:
                    {
                        AutoTransformerWithoutTertiary oAutotransformer =
                            (AutoTransformerWithoutTertiary)oCurrentSession.Apparatus;
                        oSession.Apparatus = oAutotransformer.Copy(this, false);
                        break;
                    }
                case EApparatus.AutotransformerWithTertiary:
                    {
                        AutoTransformerWithTertiary oAutotransformer =
                            (AutoTransformerWithTertiary)oCurrentSession.Apparatus;
                        oSession.Apparatus = oAutotransformer.Copy(this, false);
                        break;
                    }
                case EApparatus.TwoWindingTransformer:
                    {
                        TwoWindingTransformer oTransformer =
                            (TwoWindingTransformer)oCurrentSession.Apparatus;
                        oSession.Apparatus = oTransformer.Copy(this, false);
                        break;
                    }
                case EApparatus.ThreeWindingTransformer:
                    {
                        ThreeWindingTransformer oTransformer =
                            (ThreeWindingTransformer)oCurrentSession.Apparatus;
                        oSession.Apparatus = oTransformer.Copy(this, false);
                        break;
                    }
                case EApparatus.Reactor:
                    {
                        Reactor oReactor =
                            (Reactor)oCurrentSession.Apparatus;
                        oSession.Apparatus = oReactor.Copy(this, false);
                        break;
                    }
                case EApparatus.OilCircuitBreaker:
                    {
                        OilCircuitBreaker oBreaker =
                            (OilCircuitBreaker)oCurrentSession.Apparatus;
                        oSession.Apparatus = oBreaker.Copy(this, false);
                        break;
                    }
                case EApparatus.VacuumBreaker:
                    {
                        VacuumBreaker oBreaker =
                            (VacuumBreaker)oCurrentSession.Apparatus;
                        oSession.Apparatus = oBreaker.Copy(this, false);
                        break;
                    }
                case EApparatus.AirBlastBreaker:
                    {
                        AirBlastBreaker oBreaker =
                            (AirBlastBreaker)oCurrentSession.Apparatus;
                        oSession.Apparatus = oBreaker.Copy(this, false);
                        break;
                    }
                case EApparatus.AirMagneticBreaker:
                    {
                        AirMagneticBreaker oBreaker =
                            (AirMagneticBreaker)oCurrentSession.Apparatus;
                        oSession.Apparatus = oBreaker.Copy(this, false);
                        break;
                    }
                case EApparatus.SF6DeadTankBreaker:
                    {
                        SF6Breaker oBreaker =
                            (SF6Breaker)oCurrentSession.Apparatus;
                        oSession.Apparatus = oBreaker.Copy(this, false);
                        break;
                    }
                case EApparatus.LiveTankBreaker:
                    {
                        LiveTankBreaker oBreaker =
                            (LiveTankBreaker)oCurrentSession.Apparatus;
                        oSession.Apparatus = oBreaker.Copy(this, false);
                        break;
                    }
                case EApparatus.Recloser:
                    {
                        Recloser oRecloser =
                            (Recloser)oCurrentSession.Apparatus;
                        oSession.Apparatus = oRecloser.Copy(this, false);
                        break;
                    }
                case EApparatus.PotentialTransformer:
                    {
                        PotentialTransformer oTransformer =
                            (PotentialTransformer)oCurrentSession.Apparatus;
                        oSession.Apparatus = oTransformer.Copy(this, false);
                        break;
                    }
                case EApparatus.CurrentTransformer:
                    {
                        CurrentTransformer oTransformer =
                            (CurrentTransformer)oCurrentSession.Apparatus;
                        oSession.Apparatus = oTransformer.Copy(this, false);
                        break;
                    }
                case EApparatus.CouplingCapacitor:
                    {
                        CouplingCapacitor oCapacitor =
                            (CouplingCapacitor)oCurrentSession.Apparatus;
                        oSession.Apparatus = oCapacitor.Copy(this, false);
                        break;
                    }
                case EApparatus.CablesAndTerminations:
                    {
                        CablesAndTerminations oCAT =
                            (CablesAndTerminations)oCurrentSession.Apparatus;
                        oSession.Apparatus = oCAT.Copy(this, false);
                        break;
                    }
                case EApparatus.SpareBushing:
                    {
                        SpareBushing oBushing =
                            (SpareBushing)oCurrentSession.Apparatus;
                        oSession.Apparatus = oBushing.Copy(this, false);
                        break;
                    }
                case EApparatus.Miscellaneous:
                    {
                        MiscellaneousApparatus oMisc =
                            (MiscellaneousApparatus)oCurrentSession.Apparatus;
                        oSession.Apparatus = oMisc.Copy(this, false);
                        break;
                    }
                case EApparatus.VoltageRegulator:
                    {
                        VoltageRegulator oVR =
                            (VoltageRegulator)oCurrentSession.Apparatus;
                        oSession.Apparatus = oVR.Copy(this, false);
                        break;
                    }
                case EApparatus.RotatingMachinery:
                    {
                        RotatingMachinery oRM =
                            (RotatingMachinery)oCurrentSession.Apparatus;
                        oSession.Apparatus = oRM.Copy(this, false);
                        break;
                    }
                case EApparatus.DryTypeTransformer:
                    {
                        DryTypeTransformer oDTT = (DryTypeTransformer)oCurrentSession.Apparatus;
                        oSession.Apparatus = oDTT.Copy(this, false);
                        break;
                    }
                case EApparatus.CapacitorBank:
                    {
                        CapacitorBank oCapBank = (CapacitorBank)oCurrentSession.Apparatus;
                        oSession.Apparatus = oCapBank.Copy(this, false);
                        break;
                    }
                case EApparatus.SurgeArrester:
                    {
                        SurgeArrester oArrester = (SurgeArrester)oCurrentSession.Apparatus;
                        oSession.Apparatus = oArrester.Copy(this, false);
                        break;
                    }
                default:
                    throw new NotImplementedException();
            }
            // This must run after the assignment so that it updates the new copy, not the
            // template's apparatus.
            oSession.Apparatus.UpdateTapChangersInSFRATestLists(this);

        }

        /// <summary>
        /// A new apparatus set created or delected using the session manager must create
        /// and assocaite the correct nameplate with the new session/apparatus set
        /// </summary>
        /// <param name="eApparatus"></param>
        public void SetNameplateType(EApparatus eApparatus)
        {

            // Replaces the current nameplate with a fresh, empty instance, so any existing
            // nameplate data is discarded. Unknown returns early, keeping the old nameplate and
            // skipping the Apparatus_Type update. Several enum values share one class, for example
            // TwoWinding_1TerminalGroup and both autotransformer values all map to
            // AutoTransformerNameplate.
            switch (eApparatus)
            {
                case EApparatus.Unknown:
                    return;
                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.AutotransformerWithTertiary:
                case EApparatus.TwoWinding_1TerminalGroup:
                    {
                        Nameplate = new AutoTransformerNameplate();
                        break;
                    }
                case EApparatus.TwoWindingTransformer:
                case EApparatus.SplitPhaseTransformer:
                    {
                        Nameplate = new TwoWindingNameplate();
                        break;
                    }
                case EApparatus.ThreeWindingTransformer:
                    {
                        Nameplate = new ThreeWindingNameplate();
                        break;
                    }
                case EApparatus.RotatingMachinery:
                    {
                        Nameplate = new RMNameplate();
                        break;
                    }
                case EApparatus.Reactor:
                    {
                        Nameplate = new ReactorNameplate();
                        break;
                    }
                case EApparatus.OilCircuitBreaker:
                    {
                        Nameplate = new OilCircuitBreakerNameplate();
                        break;
                    }
                case EApparatus.VacuumBreaker:
                    {
                        Nameplate = new VacuumBreakerNameplate();
                        break;
                    }
                case EApparatus.AirBlastBreaker:
                    {
                        Nameplate = new AirBlastBreakerNameplate();
                        break;
                    }
                case EApparatus.AirMagneticBreaker:
                    {
                        Nameplate = new AirMagneticBreakerNameplate();
                        break;
                    }
                case EApparatus.SF6DeadTankBreaker:
                    {
                        Nameplate = new SF6BreakerNameplate();
                        break;
                    }
                case EApparatus.LiveTankBreaker:
                    {
                        Nameplate = new LiveTankBreakerNameplate();
                        break;
                    }
                case EApparatus.Recloser:
                    {
                        Nameplate = new RecloserNameplate();
                        break;
                    }
                case EApparatus.CurrentTransformer:
                    {
                        // The current-transformer nameplate must be initialised after it is
                        // assigned, because the cast reads it back through the Nameplate property.
                        Nameplate = new CurrentTransformerNameplate();
                        ((CurrentTransformerNameplate)Nameplate).InitializeCTNameplate();
                        break;
                    }
                case EApparatus.PotentialTransformer:
                    {
                        Nameplate = new PotentialTransformerNameplate();
                        break;
                    }
                case EApparatus.CouplingCapacitor:
                    {
                        Nameplate = new CouplingCapacitorNameplate();
                        
                        // The coupling-capacitor nameplate starts with rows for the SingleGround
                        // arrangement, plus its magnetic-unit rows.
                        CouplingCapacitorNameplate ccNamePlate = (CouplingCapacitorNameplate) Nameplate;
                        ccNamePlate.BuildCapacitorNameplateRows(ECapArrangement.SingleGround);
                        ccNamePlate.BuildMagUnitsRows();
                        break;
                    }
                case EApparatus.CablesAndTerminations:
                    {
                        Nameplate = new CATNameplate();
                        break;
                    }
                case EApparatus.Miscellaneous:
                    {
                        Nameplate = new MiscellaneousNameplate();
                        break;
                    }
                case EApparatus.SpareBushing:
                    {
                        Nameplate = new SpareBushingNameplate();
                        break;
                    }
                case EApparatus.SurgeArrester:
                    {
                        Nameplate = new SurgeArresterNameplate();
                        break;
                    }
                case EApparatus.VoltageRegulator:
                    {
                        Nameplate = new VoltageRegulatorNameplate();
                        break;
                    }
                case EApparatus.CapacitorBank:
                    {
                        Nameplate = new CapacitorBankNameplate();
                        break;
                    }
                case EApparatus.DryTypeTransformer:
                    {
                        Nameplate = new DryTypeNameplate();
                        break;
                    }
                default:
                    throw new NotImplementedException();
            }
            // Stores the enum name as text; EApparatus.Reactor, for example, stores "Reactor".
            // This line is reached for every handled case except Unknown.
            Nameplate.Apparatus_Type = eApparatus.ToString();
        }

        #endregion

        #region Helper methods for Copy, Aggregated Report plots

        /// <summary>
        /// A null list returns null. The result is a new list in the same order, and any element
        /// whose Copy returns null is dropped. For example, three elements where the middle copy is
        /// null give a two-element list.
        /// </summary>
        public static List<T> CopyApparatusList<T>(List<T> oList, DataModel oModel, bool bIncludeResult) where T : ICopyApparatus<T>
        {
            if (oList == null)
            {
                return null;
            }
            List<T> oNewList = new List<T>();
            foreach (T oElement in oList)
            {
                T oNewElement = oElement.Copy(oModel, bIncludeResult);
                if (oNewElement != null)
                {
                    oNewList.Add(oNewElement);
                }
            }
            return oNewList;
        }

        /// <summary>
        /// Returns null when no factory is set or the factory returns null; otherwise it returns
        /// the first image. An empty list from the factory makes img[0] throw.
        /// </summary>
        public Image GetCapacitorBankOverallPlot(DtaSession oSession)
        {
            if (ReportImageFactory != null)
            {
                List<Image> img = ReportImageFactory.GetPlotImage(this, oSession, EReportPlotImage.CapBank);

                if (img != null)
                    return img[0];
            }

            return null;
        }

        public Image GetIexPlot(DtaSession oSession)
        {
            if (ReportImageFactory != null)
            {
                List<Image> img = ReportImageFactory.GetPlotImage(this, oSession, EReportPlotImage.Iex);

                if (img != null)
                    return img[0];
            }

            return null;
        }


        public Image GetWindingResistancePlot(DtaSession oSession)
        {
            if (ReportImageFactory != null)
            {
                List<Image> img = ReportImageFactory.GetPlotImage(this, oSession, EReportPlotImage.WindingResistance);

                if (img != null)
                    return img[0];
            }

            return null;
        }

        /// <summary>
        /// Unlike the single-image getters, this one returns the factory's whole TipUp list.
        /// </summary>
        public List<Image> GetRotatingMachineryOverallPlots(DtaSession oSession)
        {
            if (ReportImageFactory != null)
            {
                return ReportImageFactory.GetPlotImage(this, oSession, EReportPlotImage.TipUp);
            }

            return null;
        }


        public Image GetVFPFPlot(DtaSession oSession)
        {
            if (ReportImageFactory != null)
            {
                List<Image> img = ReportImageFactory.GetPlotImage(this, oSession, EReportPlotImage.VFPF);

                if(img != null)
                    return img[0];
            }

            return null;
        }

        public List<Image> GetSfraResultPlots(DtaSession oDtaSession, ESfraPlotType ePlotType, List<SFRATestResult> cSelectedResults, bool bRenderCompositePlot, bool bRenderIndividualPlots, bool bUseCorrelationCursors, bool bUseLeakageAnalysisCursors)
        {
            if (SFRAReportImageFactory != null)
            {
                // Diff selects the difference image; every other plot type selects the response
                // image. The flags are passed to the factory unchanged.
                EReportPlotImage ePlot = (ePlotType == ESfraPlotType.Diff) ? EReportPlotImage.SFRADifference : EReportPlotImage.SFRAResponse;
                return SFRAReportImageFactory.GetPlotImage(this, oDtaSession, ePlot, cSelectedResults, ePlotType, bRenderCompositePlot, bRenderIndividualPlots, bUseCorrelationCursors, bUseLeakageAnalysisCursors);
            }

            return null;
        }

        /// <summary>
        /// Uses no instance state and only delegates to RtfHelper.
        /// </summary>
        public Image[] GetPages(string sRtf)
        {
            return RtfHelper.GetPageImages(sRtf);
        }

        #endregion

        #region Surge Arresters

        /// <summary>
        /// Groups the nameplates, already in location order, under the location of their in-service
        /// arrester in the given session. Nameplates that are not in service, that have no matching
        /// arrester, or whose location is blank are grouped under the SR.AppBushing_StatusReplace
        /// text. Example: A is in service at "H1" and B is replaced, giving {"H1":[A],
        /// replace-text:[B]}. Keys use the default, case-sensitive comparer.
        /// </summary>
        public Dictionary<string, List<ArresterNameplate>> GetArresterStacks(DtaSession oSession)
        {
            Dictionary<string, List<ArresterNameplate>> cStacked = new Dictionary<string, List<ArresterNameplate>>();
            List<ArresterNameplate> oNamePlates = GetSurgeArresterNameplatesSortedByLocation(oSession);
            foreach (ArresterNameplate oNamePlate in oNamePlates)
            {
                string sLocation = string.Empty;
                if (oNamePlate.Status == EArresterStatus.InService)
                {
                    Arrester oArrester = FindArresterByID(oSession, oNamePlate.Id);
                    if (oArrester != null)
                    {
                        sLocation = oArrester.Location;
                    }
                }
                if (string.IsNullOrWhiteSpace(sLocation))
                {
                    sLocation = SR.AppBushing_StatusReplace;
                }
                List<ArresterNameplate>  oStackedPlates = null;
                if (cStacked.ContainsKey(sLocation))
                {
                    if (!cStacked.TryGetValue(sLocation, out oStackedPlates))
                    {
                        continue;
                    }
                }
                else
                {
                    oStackedPlates = new List<ArresterNameplate>();
                    cStacked.Add(sLocation, oStackedPlates);
                }
                oStackedPlates.Add(oNamePlate);
            }
            return cStacked;
        }


        public List<ArresterNameplate> GetArresterStackByPhase(DtaSession oSession, string sPhase)
        {
            var cArresterStacks = GetArresterStacks(oSession);
            return GetArresterStackByPhase(cArresterStacks, sPhase);
        }

        /// <summary>
        /// The phase is looked up as one of the location keys from GetArresterStacks. When it is
        /// found, the dictionary's own list is returned, so changing it changes the dictionary. A
        /// missing key returns a new empty list, never null.
        /// </summary>
        public List<ArresterNameplate> GetArresterStackByPhase(Dictionary<string, List<ArresterNameplate>> cArresterStacks, string sPhase)
        {
            if (cArresterStacks.ContainsKey(sPhase))
            {
                List<ArresterNameplate> oPlates = new List<ArresterNameplate>();
                if (cArresterStacks.TryGetValue(sPhase, out oPlates))
                {
                    return oPlates;
                }
            }
            return new List<ArresterNameplate>();
        }

        /// <summary>
        /// Reads CurrentDtaSession, so it throws when the current index is outside the session
        /// list.
        /// </summary>
        public Arrester FindArresterInCurrentSessionByID(Guid id)
        {
            return FindArresterByID(CurrentDtaSession, id);
        }

        /// <summary>
        /// Linear search that returns the first arrester with the given Id in that session, or null
        /// when none matches.
        /// </summary>
        public static Arrester FindArresterByID(DtaSession oSession, Guid id)
        {
            foreach (Arrester e in oSession.Apparatus.Arresters)
            {
                if (e.Id == id)
                {
                    return e;
                }
            }

            return null;
        }

        /// <summary>
        /// Searches only the current session's apparatus and returns an empty string when no
        /// arrester has the Id.
        /// </summary>
        public string FindArresterLocation(Guid id)
        {
            List<Arrester> oArresters = CurrentSessionApparatus.Arresters;
            foreach (Arrester oArrester in oArresters)
            {
                if (id == oArrester.Id)
                {
                    return oArrester.Location;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns every arrester whose location matches under current-culture, case-insensitive
        /// comparison. The result is an empty list when none match.
        /// </summary>
        public List<Arrester> FindArresters(string sLocation)
        {
            List<Arrester> oArresters = CurrentSessionApparatus.Arresters;

            List<Arrester> result = new List<Arrester>();

            foreach (Arrester oArrester in oArresters)
            {
                if (oArrester.Location.Equals(sLocation, StringComparison.CurrentCultureIgnoreCase))
                {
                    result.Add(oArrester);
                }
            }
            return result;
        }

        /// <summary>
        /// Skips blank locations and replaced arresters, sorts the rest, then removes adjacent
        /// duplicates with exact, case-sensitive equality. Example: "H2","H1","H1" sorts to
        /// "H1","H1","H2" and yields "H1","H2". Unlike BuildSortedArresterLocations, this keeps
        /// every status except Replaced, not only InService.
        /// </summary>
        public StringCollection CurrentSessionArresterLocationsCollection()
        {
            List<Arrester> oArresters = this.CurrentSessionApparatus.Arresters;

            List<string> cLocations = new List<string>();
            StringCollection result = new StringCollection();

            foreach (Arrester oArrester in oArresters)
            {
                if (oArrester.Location.Trim().Length != 0 && oArrester.Status != EArresterStatus.Replaced)
                {
                    cLocations.Add(oArrester.Location);
                }
            }

            // sort the list
            cLocations.Sort();

            // build the string collection
            string sLastItem = string.Empty;
            foreach (string s in cLocations)
            {
                if (s != sLastItem)
                {
                    result.Add(s);
                }
                sLastItem = s;
            }

            return result;
        }

        /// <summary>
        /// Searches the model-wide nameplate list, not a session, and returns null when no
        /// nameplate has the Id.
        /// </summary>
        public ArresterNameplate GetNameplateArrester(Guid ArresterId)
        {
            foreach (ArresterNameplate oArrester in Nameplate.ArresterNameplateList)
            {
                if (oArrester.Id == ArresterId)
                {
                    return oArrester;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null, not an empty collection, when no session has an in-service arrester.
        /// Otherwise the sorted designators go through BuildDesignationCollection.
        /// </summary>
        public StringCollection BuildArresterLocations()
        {
            SortedList<string, string> oSortedLocations = this.BuildSortedArresterLocations();
            
            if (oSortedLocations.Count != 0)
            {
                return this.BuildDesignationCollection(oSortedLocations);
            }

            return null;
        }

        /// <summary>
        /// Sorts a copy, so the nameplate's own list keeps its order. The comparer receives the
        /// session because arrester locations are stored per session.
        /// </summary>
        public List<ArresterNameplate> GetSurgeArresterNameplatesSortedByLocation(DtaSession oSession)
        {
            var cList = new List<ArresterNameplate>();
            cList.AddRange(Nameplate.ArresterNameplateList);
            cList.Sort(new ArresterComparerLocation(oSession));
            return cList;
        }

        public void SortSurgeArresterNameplates(DtaSession oSession)
        {
            Nameplate.ArresterNameplateList = GetSurgeArresterNameplatesSortedByLocation(oSession);
        }

        /// <summary>
        /// Collects designators of the form "Location-StackOrder" (for example "H1-2") from
        /// in-service arresters in every session. Keys ignore case, so "h1-2" found after "H1-2" is
        /// skipped and the first spelling wins. The SortedList keeps the keys in ordinal,
        /// case-insensitive order.
        /// </summary>
        private SortedList<string, string> BuildSortedArresterLocations()
        {
            SortedList<string, string> oSortedLocations = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);

            for (int iSessions = 0; iSessions < DtaSession.Count; ++iSessions)
            {
                foreach (Arrester oArrester in DtaSession[iSessions].Apparatus.Arresters)
                {
                    if (oArrester.Status == EArresterStatus.InService)
                    {
                        string sLocation = string.Format("{0}-{1}", oArrester.Location, oArrester.StackOrder);
                        if (!oSortedLocations.ContainsKey(sLocation))
                        {
                            if (sLocation.Length > 0)
                            {
                                oSortedLocations.Add(sLocation, sLocation);
                            }
                        }
                    }
                }
            }

            return oSortedLocations;
        }

        /// <summary>
        /// Rebuilds each arrester's designator in the same "Location-StackOrder" form but compares
        /// it case-sensitively. It returns the first test whose ArresterId matches; if a matching
        /// arrester has no test, the search moves on to later arresters. The result is null when
        /// the arrester list is null or nothing matches.
        /// </summary>
        public SurgeArresterTest FindSurgeArresterTest(DtaSession oSession, string sDesignator)
        {
            if (oSession.Apparatus.Arresters == null)
            {
                return null;
            }

            foreach (Arrester it in oSession.Apparatus.Arresters)
            {
                string sLocation = string.Format("{0}-{1}", it.Location, it.StackOrder);
                if (sLocation.Equals(sDesignator))
                {
                    // look and see if we have a corresponding test
                    foreach (SurgeArresterTest oTest in oSession.Apparatus.SurgeArresterTests)
                    {
                        if (oTest.ArresterId == it.Id)
                        {
                            return oTest;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The nameplate is added to the model first, and the new arrester takes that nameplate's
        /// Id, which is the Guid that links the two. Only the current session gets the arrester, so
        /// other sessions have no arrester record for this nameplate.
        /// </summary>
        public Arrester AddArrester()
        {
            ArresterNameplate oNewNameplate = new ArresterNameplate();
            Nameplate.AddArrester(oNewNameplate);


            List<Arrester> oArresters = CurrentSessionApparatus.Arresters;

            Arrester oNewArrester = new Arrester();
            oNewArrester.Id = oNewNameplate.Id;

            oArresters.Add(oNewArrester);

            return oNewArrester;

        }

        /// <summary>
        /// The index counts into the model's nameplate list, not into a session's arrester list. An
        /// out-of-range index throws before the overload that takes an ArresterNameplate is called.
        /// </summary>
        public void DeleteArrester(int iIdx)
        {
            ArresterNameplate oArrester = Nameplate.ArresterNameplateList[iIdx];
            DeleteArrester(oArrester);

        }

        #endregion
    }
}
