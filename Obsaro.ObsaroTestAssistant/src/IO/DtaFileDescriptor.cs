using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model;
using static Obsaro.SFRA6DataModel.model.FRAXModel.FraxDataModel;
using Obsaro.SFRA6DataModel.model.OldSFRAModel;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers;
using Obsaro.SFRA6DataModel.model.OldXFRAModel;
using Obsaro.SFRA6DataModel.model.OldXFRAModel.Reader;
using CysaRo;
using CysaRo.LocalizedStrings;
using log4net;
using Obsaro.SFRA6DataModel.model.FRAXModel.Reader;
using static Obsaro.SFRA6DataModel.model.IECFraModel.IECFraModel;
using Obsaro.SFRA6DataModel.model.IECFraModel.Reader;
using Obsaro.SFRA6DataModel.model.Vanguard.XML.Readers;
using Obsaro.SFRA6DataModel.model.Vanguard.XML;
using Obsaro.SFRA6DataModel.model.Omicron.Readers;
using static Obsaro.SFRA6DataModel.model.Omicron.OmicronFra;
using Obsaro.SFRA6DataModel.model.Vanguard.JSON.Readers;
using static Obsaro.SFRA6DataModel.model.Vanguard.JSON.VanguardTest;
using Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV;
using Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV.Reader;


namespace Obsaro.ObsaroTestAssistant.IO
{
    /// <summary>
    /// Implements the IFileDescriptor interface for old .DTA and .M4K test files.
    /// </summary>
    public class DtaFileDescriptor : IFileDescriptor
    {

        #region Constants and Structures

        private static readonly ILog s_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Column layouts for the File Browser list view. 
        /// </summary>
        private static readonly FileListColumnInfo[] s_aFileListColumnInfo =
        {
                                                                                       new FileListColumnInfo(SR.Main_FileList_File, 200, false),
                                                                                       new FileListColumnInfo(SR.Main_FileList_Location, 115, false),
                                                                                       new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_Apparatus, 200, false),
                                                                                       new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_SerialNumber, 100, false),
                                                                                       new FileListColumnInfo(SR.Main_FileList_Special, 100, false),
                                                                                       new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_CCT, 200, false),
                                                                                       new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_TestSessions, 50, false, true),
                                                                                       new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_TestDate, 100, true),
                                                                                       new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_Modified, 100, true),
                                                                                   };

        #endregion

        /// <summary>
        /// Flag that specifies whether or not the file has passed the validity test. 
        /// </summary>
        private Boolean m_bIsValid = true;

        /// <summary>
        /// The location associated with this DTA file (It is a star string for multi-session DTA files).
        /// </summary>
        private string m_sLocation = string.Empty;

        /// <summary>
        /// The CCT associated with this DTA file (It is a star string for multi-session DTA files).
        /// </summary>
        private string m_sApparatus = String.Empty;

        /// <summary>
        /// Serial Number of Transformer in the DTA file.
        /// </summary>
        private string m_sSerialNumber = String.Empty;

        /// <summary>
        /// Special ID of the Transformer in the DTA file.
        /// </summary>
        private string m_sSpecialID = String.Empty;

        /// <summary>
        /// Number of test sessions in the file. Single-session formats set it to 1; the legacy DTA
        /// and DataModel readers take it from the session list, so it can be 0.
        /// </summary>
        private Int32 m_icSessionCount = 0;

        /// <summary>
        /// Circuit designation. Formats that carry none set it to "*", and it stays empty until a
        /// reader assigns it.
        /// </summary>
        private string m_sCCT = String.Empty;

        /// <summary>
        /// Latest Test Date (It is a star string for multi-session DTA files).
        /// </summary>
        string m_sLatestTestDate = String.Empty;

        /// <summary>
        /// File name this DtaFileDescriptor is associated with.
        /// </summary>
        string m_sFile = String.Empty;
        private EApparatus m_eApparatusType;
        private EFileType m_eFileType;
        private DateTime m_oDateTimeModified = DateTime.MinValue;
        private String m_sVersion = string.Empty;
        
        /// <summary>
        /// The full path and filename for this DTA file.
        /// </summary>
        private String m_sFullPath = string.Empty;

        /// <summary>
        /// Which reader recognised the file. Only some readers set it, so a file read by the others
        /// keeps its previous value, starting at Undermined.
        /// </summary>
        private EFileType m_eFileCategory = EFileType.Undermined;
        private String m_sManufacturer = String.Empty;
        

        

        #region Properties

 

        /// <summary>
        /// True if this file was loaded as a MRU, otherwise false.
        /// </summary>
        public bool IsMru { get; private set; }

        /// <summary>
        /// Determines if the file passes the basics of validity checks.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return m_bIsValid;
            }
        }

        /// <summary>
        /// Determines if the file described by this FileDescriptor is an actual file or only a placeholder.
        /// </summary>
        public bool IsFile
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the descriptions of the columns used to list the file.
        /// </summary>
        /// <returns>The column descriptions.</returns>
        public FileListColumnInfo[] ListColumns
        {
            get
            {
                return s_aFileListColumnInfo;
            }
        }

        /// <summary>
        /// Gets the array of FileListColumnInfo structures associated with this FileDescriptorType.
        /// </summary>
        public static FileListColumnInfo[] ColumnInfo
        {
            get
            {
                return s_aFileListColumnInfo;
            }
        }


        /// <summary>
        /// Gets or sets the apparatus type of the file.
        /// </summary>
        public EApparatus ApparatusType
        {
            get
            {
                return m_eApparatusType;
            }
            set
            {
                m_eApparatusType = value;
            }
        }
        
        /// <summary>
        /// Gets or sets serial number. 
        /// </summary>
        public String SerialNumber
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

        public string Manufacturer
        {
            get
            {
                return m_sManufacturer;
            }
            set
            {
                m_sManufacturer = value;
            }
        }
        /// <summary>
        /// Gets the full path name of the file associated with this FileDescriptor.
        /// </summary>
        public String FullPath
        {
            get
            {
                return m_sFullPath;
            }
            set
            {
                m_sFullPath = value;
            }
        }

        /// <summary>
        /// Gets the file type code associated with this descriptor. The sole purpose of FileType
        /// codes is to distinguish "DTA" format files from the older formats, namely ".M4K".
        /// </summary>
        public int FileType
        {
            get
            {
                return (int)m_eFileType;
            }
            set
            {
                m_eFileType = (EFileType) value;
            }
        }

        public Int32 SessionCount
        {
            get
            {
                return m_icSessionCount;
            }
            set
            {
                m_icSessionCount = value;
            }
        }

        public String TestDate
        {
            get
            {
                return m_sLatestTestDate;
            }
            set
            {
                m_sLatestTestDate = value;
            }
        }
        /// <summary>
        /// Gets when this file was last modified (whether manually or programmatically).
        /// </summary>
        public DateTime ModifiedDate
        {
            get
            {
                return m_oDateTimeModified;
            }
            set
            {
                m_oDateTimeModified = value;
            }
        }

        /// <summary>
        /// Gets or sets special ID of the transformer. 
        /// </summary>
        public String SpecialID
        {
            get
            {
                return m_sSpecialID;
            }
            set
            {
                m_sSpecialID = value;
            }
        }

        /// <summary>
        /// Gets Apparatus of the DTA (If it is not Single-Session Transformer DTA then it will be a wild card ('*') star string).
        /// </summary>
        public String ApparatusTypeForDisplay
        {
            get
            {
                return m_sApparatus;
            }
        }

        /// <summary>
        /// Gets CCT of the instance of the DtaFileDescriptor (If it is not Single-Session Transformer DTA then it will be a wild card ('*') star string).
        /// </summary>
        public String Location
        {
            get
            {
                return m_sLocation;
            }
        }

        public String CCT
        {
            get
            {
                return m_sCCT;
            }
        }
        public String Version
        {
            get
            {
                return m_sVersion;
            }
            set
            {
               m_sVersion = value;
            }
        }

        public string FileHash
        {
            get
            {
                // Built by plain concatenation with no separator, so different field splits can
                // give the same string. For example, "AB" + "C" and "A" + "BC" both give "ABC"
                // before FileType is appended.
                return ApparatusKey + m_sSerialNumber + m_sManufacturer+ FileType.ToString();
                
            }
        }

        /// <summary>
        /// gets or sets the file category
        /// </summary>
        public EFileType FileCategory
        {
            get { return m_eFileCategory; }
            set { m_eFileCategory = value; }
        }

        #endregion

        /// <summary>
        /// Stays "UNKNOWN" unless the SFRA CSV, SFRA or SFRA6 reader assigns it. It feeds FileHash.
        /// </summary>
        public string ApparatusKey { get; set; } = "UNKNOWN"; //used to identify the model

        /// <summary>
        /// Constructor for the DtaFileDescriptor class.
        /// </summary>
        public DtaFileDescriptor()
        {
            
            
        }

        /// <summary>
        /// Creates a ListViewItem corresponding to the file this FileDescriptor describes and
        /// returns it to the caller. This method is a wrapper that supplies a NULL path-relative
        /// pathname, causing the full path of the file to be displayed.
        /// </summary>
        /// <param name="bIsMru">True if this file was loaded as a MRU, otherwise false.</param>
        /// <returns>Returns the constructed ListViewItem</returns>
        public ListViewItem MakeListViewItem(bool bIsMru)
        {
            return MakeListViewItem(null, bIsMru);
        }

        /// <summary>
        /// Creates a ListViewItem corresponding to the file this FileDescriptor describes and
        /// returns it to the caller. If sPathRelativeTo is non-null, then the display of the
        /// filename will be relative to that path.
        /// </summary>
        /// <param name="sPathRelativeTo">Path name to display relative to.</param>
        /// <param name="bIsMru">True if this file was loaded as a MRU, otherwise false.</param>
        /// <returns>Returns the constructed ListViewItem</returns>
        public ListViewItem MakeListViewItem(string sPathRelativeTo, bool bIsMru)
        {
            // Recorded before any re-read, so the scanner reads IsMru as false for descriptors
            // that have never been listed.
            IsMru = bIsMru;

            //  check to see if the underlying file has changes and needs to be re-read
            DateTime oDateTime = File.GetLastWriteTime(FullPath);
            // Re-reads only when the file on disk is newer than the stored time. ReadModel sets
            // m_oDateTimeModified itself, so assigning it again afterwards just keeps the value
            // that was compared.
            if (oDateTime > m_oDateTimeModified)
            {
                //  the underlying file has changed, re-read
                ReadModel();
                m_oDateTimeModified = oDateTime;
            }

            // Some readers also set m_sFile, but it is recomputed here so the first column always
            // follows the current full path.
            m_sFile = Path.GetFileName(m_sFullPath);
            
            //  make the location to be "Invalid File" if the file is invalid
            if (!m_bIsValid )
                m_sLocation = SR.BrowserFileInvalid;
            // The column order must match s_aFileListColumnInfo and GetFilterText: file, location,
            // apparatus, serial, special ID, circuit, sessions, test date, modified.
            ListViewItem oItem = new ListViewItem(new string[] 
                                    { m_sFile, m_sLocation, m_sApparatus , m_sSerialNumber, m_sSpecialID, m_sCCT, m_icSessionCount.ToString(), m_sLatestTestDate, m_oDateTimeModified.ToString("G")});

            oItem.ToolTipText = FullPath;

            //set text to darker gray if file is invalid
            if (!IsValid)
            {
                oItem.ForeColor = Color.Gray;
            }

            // The descriptor rides on the item so that selecting a row can find its file again.
            oItem.Tag = this;

            return oItem;
        }

        /// <summary>
        /// Get the text that should be used to filter based upon the type of column.  Used when there are two
        /// user visible columns composed of one file description.
        /// </summary>
        /// <param name="ixColumn">the internal column</param>
        /// <returns>the filter test associated with that column</returns>
        public string GetFilterText(Int32 ixColumn)
        {
            // The indexes follow the column order built in MakeListViewItem. Any index outside 0
            // to 8 returns null.
            switch (ixColumn)
            {
                case 0: return m_sFile;
                case 1: return m_sLocation;
                case 2: return m_sApparatus;
                case 3: return m_sSerialNumber;
                case 4: return m_sSpecialID;
                case 5: return m_sCCT;
                case 6: return m_icSessionCount.ToString();
                case 7: return m_sLatestTestDate;
                case 8: return m_oDateTimeModified.ToString("G");
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Creates an empty ListViewItem.
        /// </summary>
        /// <returns>Returns an empty ListViewItem</returns>
        private ListViewItem CreateEmptyListItem()
        {
            // This has ten empty cells against nine columns.
            return new ListViewItem(new string[] 
                                    { string.Empty, string.Empty,  string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
        }

        /// <summary>
        /// Does a read of the underlying file and sets the appropriate fields in the object.
        /// </summary>
        /// <returns>True if the operation completed successfull, otherwise false.</returns>
        public bool ReadModel()
        {
            // A missing file returns false before m_bIsValid is reset, so the earlier validity and
            // fields stay as they were.
            if (!File.Exists(m_sFullPath))
                return false;
            // Basic builds do not list legacy DTA files. Returning false makes the scanner drop
            // them.
            if (Dta.DtaBuildType == EBuildType.Basic && m_eFileType == EFileType.LegacyDTA5)
                return false;

            // Assumed invalid until a reader succeeds. An extension that matches no case therefore
            // stays invalid but still returns true, so it is listed greyed out.
            m_bIsValid = false;
            m_oDateTimeModified = File.GetLastWriteTime(m_sFullPath);
            // Comparison is lower-case without the dot, so "File.SFRX" matches "sfrx".
            string sExt = Path.GetExtension(m_sFullPath).Replace(".", "").ToLower();
            // The foreign readers convert as a two-winding transformer only to fill the listed
            // summary (a converter builds no session apparatus for Unknown); the apparatus is
            // picked when the file is opened.



            switch (sExt)
            {
                case "dta":
                    m_bIsValid = ReadLegacyFile();
                    break;
                case "vfratest":
                    m_bIsValid = ReadVanguardJSONFile();
                    break;
                case "sfra":
                    m_bIsValid = ReadSFRAModel();
                    break;
                case "fra":
                    m_bIsValid = ReadOmicronFRA();
                    break;
                case "csv":
                    m_bIsValid = ReadSFRACSVModel();
                    // A CSV is first tried as SFRA CSV. Only if that fails is it tried as an
                    // Omicron PTM export.
                    if (m_bIsValid == true)
                        break;

                    m_bIsValid = ReadOmicronPTM();
                    break;
                case "sfrx":
                    m_bIsValid = ReadSFRA6Model();
                    break;
                case "frx":
                    m_bIsValid = ReadMeggerFRAX();
                    break;
                case "frax":
                    m_bIsValid = ReadMeggerFRAX();
                    break;
                case "ptm":
                    m_bIsValid = ReadOmicronPTM();
                    break;
                case "xfra":
                    m_bIsValid = ReadCigreXFRAModel();
                    break;
                case "tfra":
                    m_bIsValid = ReadOmicronTFRA();
                    // Unlike the other formats, a failed TFRA read returns false, so the scanner
                    // drops the file instead of listing it as invalid.
                    if (m_bIsValid == true)
                        break;
                    else
                        return false;
                case "dbefra":
                    m_bIsValid = ReadOmicronDBFera();
                    break;
                case "xml":
                    {
                        
                            m_bIsValid = ReadVanguardXML();
                            // XML is tried as Vanguard first, then as IEC. It stays invalid only
                            // if both fail.
                            if (m_bIsValid == false)
                                m_bIsValid = ReadIECXML();
                        break;
                    }
            }
            return true;
        }

        private bool SetInFileBrowser<U>() where U : IFileReader, new()
        {
            return false;
        }

        /// <summary>
        /// Reads a Vanguard XML export, converts it to the SFRA model and copies its summary.
        /// Returns false if the reader yields no Vanguard model.
        /// </summary>
        private Boolean ReadVanguardXML()
        {
            SFRADataModel dataModel = null;
            VanguardXMLModel dataModelVanguardXML = (new VanguardXMLReader(m_sFullPath)).Read() as VanguardXMLModel;
            if (dataModelVanguardXML != null)
            {
                dataModel = SFRADataModel.ConvertVanguardXMLToSFRA(dataModelVanguardXML, EApparatus.TwoWindingTransformer);
                UpdateFromModel(dataModel);


                m_eFileCategory = EFileType.VanguardXML;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Opens the archive and reads the entries whose name contains ".tfra" through
        /// ReadOmicronTFRA, until one of them reads.
        /// </summary>
        private Boolean ReadOmicronDBFera()
        {
            using (var zip = ZipStorer.Open(m_sFullPath, FileAccess.Read))
            {
                var _dir = zip.ReadCentralDir();
    



                foreach (ZipStorer.ZipFileEntry _entry in _dir)
                {
                    if (Path.GetFileName(_entry.FilenameInZip).Contains(".tfra") == true)
                    {
                        // Each matching entry is extracted to a new random file in the temp
                        // folder.
                        string path = Path.GetTempPath() + Path.GetRandomFileName();
                        zip.ExtractFile(_entry, path);
                        // The extracted file is read; FullPath keeps naming the scanned archive.
                        if (ReadOmicronTFRA(path))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// A TFRA file is a zip. The first entry whose name contains ".fra" and has a
        /// "&lt;Traces&gt;" line is parsed as Omicron FRA XML. An empty InternalFilename means
        /// "read m_sFullPath"; the DBEFRA path passes an extracted temp file instead.
        /// </summary>
        private Boolean ReadOmicronTFRA(string InternalFilename = "")
        {
            using (var zip = ZipStorer.Open(InternalFilename.Equals("") ? m_sFullPath : InternalFilename, FileAccess.Read))
            {
                var _dir = zip.ReadCentralDir();

                

                
                foreach (ZipStorer.ZipFileEntry _entry in _dir)
                {
                   
                    // "Contains" rather than an extension check, so a name like "x.fra.bak" also
                    // matches.
                    if (Path.GetFileName(_entry.FilenameInZip).Contains(".fra") == true)
                    {
                        string path = Path.GetTempPath() + Path.GetRandomFileName();
                        zip.ExtractFile(_entry, path);
                        FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                        // This reader and its stream are never disposed, so the extracted file
                        // stays open while it is parsed.
                        var stream = new StreamReader(fileStream, Encoding.UTF8, true, 128);
                        String line = "";
                        while ((line = stream.ReadLine()) != null)
                        {
                            // "<Traces>" is used as the marker that the extracted entry is FRA
                            // trace XML. Entries without it are skipped.
                            if (line.Contains("<Traces>"))
                            {
                                zip.Close();
                                // The extracted temp path is passed in so the parse does not use
                                // m_sFullPath, which still names the archive.
                                return ReadOmicronFRA(path);
                            }
                        }

                    }

                }
                zip.Close();

            }
            return false;
        }

        /// <summary>
        /// Reads an Omicron PTM CSV. A file with no data points counts as unreadable even if its
        /// header parsed.
        /// </summary>
        private Boolean ReadOmicronPTM()
        {
            List<SfraData> _srfaData = new List<SfraData>();
            OmicronPTMCSV ptmCSV = new OmicronPTMCSVReader(m_sFullPath).ReadOmicronPTMCSVModel(); 
            if (ptmCSV != null)
            {
                if (ptmCSV.DataPoints.Count == 0)
                    return false;
                SFRADataModel dataModel;
                dataModel = SFRADataModel.ConvertOmicronCSVToSFRAObjectFactory(ptmCSV, EApparatus.TwoWindingTransformer);
                if (dataModel!= null)
                {
                    UpdateFromModel(dataModel);
                    m_eFileCategory = EFileType.OmicronPTM;
                    return true;
                }
            }
            return false;
        }
        private Boolean ReadMeggerFRAX()
        {
            Frameworx dataModel = (new FraxReader(m_sFullPath).Read() as Frameworx);
            if (dataModel != null)
            {
                SFRADataModel dataModelSFRA = SFRADataModel.ConvertMeggerFraxSFRAObjectFactory(dataModel, EApparatus.TwoWindingTransformer);
                if (dataModelSFRA != null)
                {
                    UpdateFromModel(dataModelSFRA);
                    return true;
                }
            }
            return false;
        }
        private Boolean ReadIECXML()
        {
            
            IECFraFile dataModel = (new IECFraReader(m_sFullPath).Read() as IECFraFile);
            if (dataModel != null)
            {
                List<IECFraFile> dataModelelList = new List<IECFraFile>();
                dataModelelList.Add(dataModel);
                SFRADataModel dataModelSFRA = SFRADataModel.ConvertIECXMLToSFRAObjectFactory(dataModelelList, EApparatus.TwoWindingTransformer);
                if (dataModelSFRA != null)
                {
                    UpdateFromModel(dataModelSFRA);
                    m_eFileCategory = EFileType.IECXML;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// An empty InternalFilename means "read m_sFullPath". The TFRA path passes an extracted
        /// temp file instead.
        /// </summary>
        private Boolean ReadOmicronFRA(string InternalFilename = "")
        {
            List<SfraData> _srfaData = new List<SfraData>();
            OmicronFRAXMLModel dataModel = (new OmicronFraReader(InternalFilename.Equals("") ? m_sFullPath : InternalFilename).Read() as OmicronFRAXMLModel);
            if (dataModel != null)
            {
                SFRADataModel dataModelSFRA = SFRADataModel.ConvertOmicronFraToSFRAObjectFactory(dataModel, EApparatus.TwoWindingTransformer);
                if (dataModelSFRA != null)
                {
                    UpdateFromModel(dataModelSFRA);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the other converting readers, the converted model is not checked for null before
        /// UpdateFromModel.
        /// </summary>
        private Boolean ReadVanguardJSONFile()
        {
            SFRADataModel dataModel = null;
            VanguardJSONModel dataModelVangJson = (new VanguardJSONReader(m_sFullPath).Read() as VanguardJSONModel);
            if (dataModelVangJson != null)
            {
                dataModel = SFRADataModel.ConvertVanguardJSONToSFRA(dataModelVangJson, EApparatus.TwoWindingTransformer);
                UpdateFromModel(dataModel);


                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the summary from the first record only. All other records are ignored and the
        /// session count is fixed at 1.
        /// </summary>
        private Boolean ReadSFRACSVModel()
        {
            
            List<SfraData> _srfaData = new List<SfraData>();

            bool bIsPMVersion2 = false;
            bool bIsTauTest = false;
            bool bIsVanguardSFRAData = false;
            bool bIsBaselineMultiChannel;
            string sCsvFormat;
            // bIsPMVersion2 is passed by ref and starts false. The other flags are outputs that
            // are not used here.
            // ImportCsv gives null for a file it cannot load (an empty file, for one).
            _srfaData = (SFRACSVReader.ImportCsv(m_sFullPath, out bIsBaselineMultiChannel, out sCsvFormat,
                   ref bIsPMVersion2, out bIsTauTest, out bIsVanguardSFRAData) ?? new SfraData[0]).ToList();
            if (_srfaData.Count == 0)
            {
                return false;
            }
            var data = _srfaData[0];
            if (data != null)
            {
                m_icSessionCount = 1;
                m_sApparatus = CysaRo.CysaRo.Localizer.EnumString(typeof(Obsaro.IO.EApparatus), Obsaro.SFRA6DataModel.SFRADataModel.DetermineApparatusTypeFromLegacy(data));
                m_sSerialNumber = data.Transformer.SerialNumber.StarString();
                m_sManufacturer = data.Transformer.Manufacturer.StarString();
                
                m_sCCT = "*";
                m_sSpecialID = data.Transformer.SpecialId.StarString();

                ApparatusKey = Obsaro.SFRA6DataModel.SFRADataModel.DetermineApparatusTypeFromLegacy(data).ToString();
                m_eApparatusType = Obsaro.SFRA6DataModel.SFRADataModel.DetermineApparatusTypeFromLegacy(data);
                m_sLocation = data.Location.Location.StarString();
                m_sLatestTestDate = data.TestSetup.TestDate.ToString("G");
                //parse out for file
                m_sFile = Path.GetFileName(m_sFullPath);

                m_eFileCategory = EFileType.LegacySFRACSV;
                return true;
            }
            return false;

        }
        /// <summary>
        /// Reads a CIGRE XFRA file. The apparatus is always shown as unknown, and the special ID
        /// column shows the manufacturer.
        /// </summary>
        public bool ReadCigreXFRAModel()
        {

          
            XFRAModel dataModel = (new XFRAReader(m_sFullPath).Read() as XFRAModel);
            if (dataModel != null)
            {
                m_icSessionCount = 1;
                m_sApparatus = ObsaroTestAssistant.LocalizedStrings.SR.SFRA_UnknownApparatusType;
                m_sSerialNumber = dataModel.SerialNumber;
                m_sManufacturer = dataModel.Manufacturer;
                m_sSpecialID = dataModel.Manufacturer;
                m_eApparatusType = EApparatus.Apparatus_UnknownUsingDTALabel;
                m_sLocation = dataModel.Substation;
                // TestDate is never null: a file without a test date gives DateTime.MinValue.
                m_sLatestTestDate = dataModel.TestDate.Value.ToString("G");
                //parse out for file
                m_sFile = Path.GetFileName(m_sFullPath);
                m_sCCT = "*";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads an SFRA file as a single session. The circuit is always shown as "*".
        /// </summary>
        public Boolean ReadSFRAModel()
        {
            var data = SfraData.Deserialize(m_sFullPath);
            if (data != null)
            {
                m_sApparatus = CysaRo.CysaRo.Localizer.EnumString(typeof(Obsaro.IO.EApparatus), Obsaro.SFRA6DataModel.SFRADataModel.DetermineApparatusTypeFromLegacy(data));
                m_sSerialNumber = data.Transformer.SerialNumber.StarString();
                m_sManufacturer = data.Transformer.Manufacturer.StarString();
                m_sSpecialID = data.Transformer.SpecialId.StarString();
                m_eApparatusType = SFRADataModel.DetermineApparatusTypeFromLegacy(data);
                m_sCCT = "*";
                m_sLocation = data.Location.Location.StarString();
                m_sLatestTestDate = data.TestSetup.TestDate.ToString("G");
                //parse out for file
                m_sFile = Path.GetFileName(m_sFullPath);

                ApparatusKey = Obsaro.SFRA6DataModel.SFRADataModel.DetermineApparatusTypeFromLegacy(data).ToString();
                m_icSessionCount = 1;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Does a read of a DTA5 data file and sets the appropriate fields in the object.
        /// </summary>
        /// <returns>True if the operation completed successfull, otherwise false.</returns>
        public bool ReadLegacyFile()
        {
            obsaro_data dataModel = obsaro_data.Deserialize(m_sFullPath);
            if (dataModel == null)
                return false;

            m_icSessionCount = dataModel.DtaData.Count;

            // The apparatus name is localised from the nameplate's type string, but
            // m_eApparatusType is always set to the DTA-label unknown value below.
            m_sApparatus = CysaRo.CysaRo.Localizer.EnumString(typeof(Obsaro.IO.EApparatus), ConversionUtil.StringToEApparatus(dataModel.Nameplate.Apparatus_Type));
            m_sSerialNumber = dataModel.Nameplate.SerialNumber.StarString();
            m_sSpecialID = dataModel.Nameplate.SpecialId.StarString();

            m_eApparatusType = EApparatus.Apparatus_UnknownUsingDTALabel;
            if (m_icSessionCount > 0)
            {
                OldDtaData dataNode = dataModel.DtaData[0];

                m_sLocation = dataNode.Location.StarString();
                m_sCCT = dataNode.CCTDesignation.StarString();
                m_sLatestTestDate = dataNode.TestDate;
            }

            return true;
        }

        /// <summary>
        /// Does a read of a DTA6 data file and sets the appropriate fields in the object.
        /// </summary>
        /// <returns>True if the operation completed successfull, otherwise false.</returns>
        public bool ReadDta6Model()
        {
            DataModel dataModel = DataModel.Deserialize(m_sFullPath);
            if (dataModel == null)
                return false;

            if (!VersionStringHelpers.IsValidVersion(dataModel.CreatedByVersion, dataModel.ModifiedByVersion))
            {
                s_oLog.Debug(String.Format("Incompatible File:{0}  CreatedByVersion:{1} ModifiedByVersion:{2}",
                    m_sFullPath, dataModel.CreatedByVersion, dataModel.ModifiedByVersion));
                return false;
            }

            UpdateFromModel(dataModel);
            return true;
        }

        /// <summary>
        /// Does a read of a SFRA6 data file with a DataModel by using the legacy file
        /// </summary>
        /// <returns>True if the operation completed successfull, otherwise false.</returns>
        public bool ReadSFRA6Model()
        {
            SFRADataModel dataModel = SFRADataModel.Deserialize(m_sFullPath);  

            if (dataModel == null)
                return false;

            // The back references are restored before any model data is read.
            dataModel.AssignBackReferences();

            // ApparatusType for conversion
            ApparatusKey = dataModel.Nameplate.Apparatus_Type.ToString();

            // The result is ignored, so SFRA6 files are accepted whatever their version.
            VersionStringHelpers.IsValidVersion(dataModel.CreatedByVersion, dataModel.ModifiedByVersion);

            UpdateFromModel(dataModel);
            return true;
        }

        /// <summary>
        /// Updates the meta data from an object model.
        /// </summary>
        /// <param name="oModel">The DataModel</param>
        public void UpdateFromModel(DataModel oModel)
        {
            m_icSessionCount = oModel.DtaSession.Count;

            m_sApparatus = CysaRo.CysaRo.Localizer.EnumString(typeof(Obsaro.IO.EApparatus), oModel.ApparatusType);

            m_sSerialNumber = oModel.Nameplate.SerialNumber.StarString();
            m_sManufacturer = oModel.Nameplate.Mfr.StarString();

            m_sSpecialID = oModel.Nameplate.SpecialId.StarString();
            m_eApparatusType = oModel.ApparatusType;
            // An empty or null modifying version becomes an empty string.
            m_sVersion = !String.IsNullOrEmpty(oModel.ModifiedByVersion) ? oModel.ModifiedByVersion : String.Empty;
            if (m_icSessionCount > 0)
            {
                DtaSession session = oModel.DtaSession[0];

                m_sLocation = session.Location.StarString();
                m_sCCT = session.CCTDesignation.StarString();
                // The test date shown is the first session's creation time in UTC, formatted with
                // the current culture's "G" pattern.
                m_sLatestTestDate = session.SessionCreatedDate_UTC.ToString("G");
            }
        }

        /// <summary>
        /// Does a read of a clipboard data file and sets the appropriate fields in the object.
        /// </summary>
        /// <returns>True if the operation completed successfull, otherwise false.</returns>
        public bool ReadClipboardFile()
        {
            DtaDispatcher.M4kFileType eType = DtaDispatcher.DetermineM4kFileType(m_sFullPath);
            switch (eType)
            {
                case DtaDispatcher.M4kFileType.Clipboard:
                    obsaroM4k dataModelM4K = obsaroM4k.Deserialize(m_sFullPath);
                    if (dataModelM4K == null)
                        return false;

                    m_icSessionCount = 1;

                    m_sLocation = dataModelM4K.M4kNameplate.Location;
                    m_sSerialNumber = dataModelM4K.M4kNameplate.SerialNumber;
                    m_sSpecialID = dataModelM4K.M4kNameplate.SpecialId;
                    // Nameplate values are copied as they are, without StarString, unlike the
                    // other readers.
                    m_sLatestTestDate = dataModelM4K.TestDate;
                    m_sApparatus = "M4000 Clipboard Data";
                    break;
                case DtaDispatcher.M4kFileType.ExternalReference:
                    obsaroM4kExt dataModelM4KExt = obsaroM4kExt.Deserialize(m_sFullPath);
                    if (dataModelM4KExt == null)
                        return false;

                    m_icSessionCount = 1;

                    m_sLocation = dataModelM4KExt.M4kExtNameplate.Location;
                    m_sSerialNumber = dataModelM4KExt.M4kExtNameplate.SerialNumber;
                    m_sSpecialID = dataModelM4KExt.M4kExtNameplate.SpecialId;
                    m_sApparatus = "M4000 External Reference Data";
                    break;
                case DtaDispatcher.M4kFileType.LeakageReactance:
                    obsaroM4kLrt dataModelM4KLrt = obsaroM4kLrt.Deserialize(m_sFullPath);
                    if (dataModelM4KLrt == null)
                        return false;

                    m_sLocation = dataModelM4KLrt.LrNameplate.Location;
                    // The first serial number is used only when the list is not empty. Otherwise
                    // the previous serial number is kept.
                    if (dataModelM4KLrt.LrNameplate.SerialNumbers.Count > 0)
                        m_sSerialNumber = dataModelM4KLrt.LrNameplate.SerialNumbers[0];
                    m_icSessionCount = 1;
                    m_sLatestTestDate = dataModelM4KLrt.TestDate;
                    m_sApparatus = "M4000 Leakage Reactance Data";
                    break;
            }

            return true;

        }
        /// <summary>
        /// Valid only if the DTA marker comment appears within the first five lines. A shorter file
        /// without it fails.
        /// </summary>
        private bool LegacyFilePassesSniffTest()
        {
            using (StreamReader oStream = new StreamReader(m_sFullPath))
            {
                for (int ixLine = 0; ixLine < 5; ixLine++)
                {
                    string sLine = oStream.ReadLine();
                    if (sLine == null)
                        return false;
                    if (sLine.Contains("<!--Obsaro DTA Data XML document-->"))
                        return true;
                }
            }

            return false;
        }
    }
}
