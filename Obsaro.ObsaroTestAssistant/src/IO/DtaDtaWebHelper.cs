/*
 * Lists, downloads and uploads DTA test data through two web services. The DAM service supplies an
 * encryption key and an authentication token, and the DTA service handles login, database lists,
 * apparatus queries and XML transfer. DtaDtaWebHelper.Connect must succeed first, because it
 * stores the user key in the shared auth header that IsConnected and every later DTA call depend
 * on. GetFiles turns the server's apparatus records into DtaDTAWebFileDescriptor objects and
 * caches them per database. Each descriptor renders itself as a file-browser row whose column
 * order matches the static column table, and UploadXml turns the server's upload status into
 * display text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Obsaro.Util;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.webdtaDAM;
using Obsaro.IO;
using log4net;
using static System.Reflection.MethodBase;

namespace Obsaro.ObsaroTestAssistant.IO
{
	/// <summary>
	/// Describes one apparatus stored on the web server as a file-browser row. It holds the summary
	/// fields copied from the server record and the two server IDs for that record.
	/// </summary>
	public class DtaDTAWebFileDescriptor : IFileDescriptor
	{
		private string m_sLocation = string.Empty;//Relative to root
		private int m_icSessionCount = 0;
		private string m_sSerialNumber = string.Empty;
		private string m_sSpecialID = string.Empty;
		private string m_sCCT = string.Empty;
		private string m_sLatestTestDate = string.Empty;
		private string m_sType = string.Empty;

		private EApparatus m_eApparatusType;
		private EFileVersion m_eDtaWebFileVersion;
		private System.DateTime m_oDateTimeModified = DateTime.MinValue;

        //IFileDescriptor implementation.
        object m_oTestID = null;
        /// <summary>
        /// Both IDs are kept as object and passed through exactly as received from the server;
        /// MakeDescriptorList fills them from the record's ApparatusID and the queried database's
        /// ID.
        /// </summary>
        object m_oDatabaseID = null;


        /// <summary>
        /// Column names and most other information used in constructing the local filebrowser UI.
        /// </summary>
        protected static FileListColumnInfo[] s_aFileListColumnInfo = new FileListColumnInfo[]
            {
                new FileListColumnInfo(CysaRo.LocalizedStrings.SR.Main_FileList_Location, 115,false),
                new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_Apparatus, 200, false),
                new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_SerialNumber, 100, false),
                new FileListColumnInfo(CysaRo.LocalizedStrings.SR.Main_FileList_Special, 100, false),
				new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_CCT, 100, false),
				new FileListColumnInfo(CysaRo.LocalizedStrings.SR.DtaWebColumn_Type, 100, false),
                new FileListColumnInfo(LocalizedStrings.SR.FileBrowser_TestSessions, 50, false),
                new FileListColumnInfo( LocalizedStrings.SR.FileBrowser_TestDate, 130, true),
                new FileListColumnInfo( LocalizedStrings.SR.FileBrowser_DTAVersion, 70, false),
            };

		#region Properties
        public int SessionCount
        {
            get
            {
                return this.m_icSessionCount;
            }
            set
            {
                this.m_icSessionCount = value;
            }
        }

        public string Location
        {
            get
            {
                return this.m_sLocation;
            }
            set
            {
                this.m_sLocation = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this.m_sSerialNumber;
            }
            set
            {
                this.m_sSerialNumber = value;
            }
        }

        public string SpecialID
        {
            get
            {
                return this.m_sSpecialID;
            }
            set
            {
                this.m_sSpecialID = value;
            }
        }

		public string CCT
		{
			get
			{
				return this.m_sCCT;
			}
			set
			{
				this.m_sCCT = value;
			}
		}

		public string Type
		{
			get
			{
				return this.m_sType;
			}
			set
			{
				this.m_sType = value;
			}
		}

		public string LatestTestDate
        {
            get
            {
                return this.m_sLatestTestDate;
            }
            set
            {
                this.m_sLatestTestDate = value;
            }
        }

        public DateTime DateTimeModified
        {
            get
            {
                return this.m_oDateTimeModified;
            }
            set
            {
                this.m_oDateTimeModified = value;
            }
        }

        public EApparatus ApparatusType
        {
            get
            {
                return this.m_eApparatusType;
            }
            set
            {
                this.m_eApparatusType = value;
            }
        }

        /// <summary>
        /// Specifically whether it was selected in the FindFile dialog by a "DTA 7.5" radio button or not.
        /// </summary>
        public EFileVersion DtaWebFileVersion
        {
            get
            {
                return this.m_eDtaWebFileVersion;
            }
            set
            {
                this.m_eDtaWebFileVersion = value;
            }
        }

        #region IFileDescriptor implmentation.
        public object TestID
        {
            get
            {
                return this.m_oTestID;
            }
            set
            {
                this.m_oTestID = value;
            }
        }

        public object DatabaseID
        {
            get
            {
                return this.m_oDatabaseID;
            }
            set
            {
                this.m_oDatabaseID = value;
            }
        }

        /// <summary>
        /// Always true, so every descriptor built from a server record counts as a valid file
        /// entry.
        /// </summary>
        public bool IsValid
		{
			get
			{
				return true;
			}
		}

		public bool IsFile
		{
			get
			{
				return true;
			}
		}
        #endregion

        #endregion

        /// <summary>
        /// Fields keep their defaults until the helper assigns them one by one; FileType stays 2
        /// unless a helper overrides it.
        /// </summary>
        public DtaDTAWebFileDescriptor()
		{}

        /// <summary>
        /// Used in IO helper for creating the FileNPathInformation object when the user opens from the Web server.
        /// </summary>
        public int FileType
        {
            get
            {
                return this.m_iFileType;
            }
            set
            {
                this.m_iFileType = value;
            }
        }

        /// <summary>
        /// Used in IO helper for creating the FileNPathInformation object when the user opens from the Web server.
        /// NOT relevant here.
        /// </summary>
        public string FullPath
        {
            get
            {
                return this.m_sFullPath;
            }
            set
            {
                this.m_sFullPath = value;
            }
        }

		/// <summary>
		/// Used in IO helper for creating the FileNPathInformation object when the user opens from the Web server.
		/// </summary>
        protected int m_iFileType = 2; //Web File.
        protected string m_sFullPath = string.Empty; //NOT relevant here.


        /// <summary>
        /// ListColumns and AllColumns return the same static array instance, so every descriptor
        /// shares it and any change to an element shows up for all of them.
        /// </summary>
        public FileListColumnInfo[] ListColumns
        {
            get { return s_aFileListColumnInfo; }
        }
        
        public static FileListColumnInfo[] AllColumns
        {
            get { return s_aFileListColumnInfo; }
        }

		/// <summary>
		/// Ignores the path argument and builds the same row as the one-argument overload.
		/// </summary>
		public virtual ListViewItem MakeListViewItem( string sPathRelativeTo, bool bIsMru)
        {
            return MakeListViewItem(bIsMru);
        }
	
        /// <summary>
		/// Uses all the columns defined in the s_aListColumnInfo, but sets the text column to m_sLocation
		/// </summary>
		public virtual ListViewItem MakeListViewItem( bool bIsMru)
		{
			// The nine values must stay in the same order as s_aFileListColumnInfo and the indices
			// in GetFilterText. The first value becomes the item text and the rest become
			// subitems, and enum values appear as their member names.
			string[] asListItemData = new string[]
				{
					m_sLocation,
					m_eApparatusType.ToString(), 
					m_sSerialNumber,
					m_sSpecialID,
					m_sCCT,
					m_sType,
					m_icSessionCount.ToString(),
					m_sLatestTestDate,
					m_eDtaWebFileVersion.ToString(),
				};
			ListViewItem oLvi = new ListViewItem( asListItemData);
            // Tag holds the descriptor itself so a selected row can be mapped back to its TestID
            // and DatabaseID.
            oLvi.Tag = this;
            return oLvi;
        }

        /// <summary>
        /// To allow general purpose filtering by user text entry.
        /// </summary>
        public string GetFilterText(int ixColumn)
        {
            // Indices follow the column table; for example, ixColumn 6 returns the session count
            // as text, such as "3". Any index outside 0 to 8 returns null, so callers must handle
            // a column with no filter text.
            switch (ixColumn)
            {
                case 0:
                    return m_sLocation;
                case 1:
                    return m_eApparatusType.ToString();
                case 2:
                    return m_sSerialNumber;
                case 3:
                    return m_sSpecialID;
                case 4:
                    return m_sCCT;
                case 5:
                    return m_sType;
                case 6:
                    return m_icSessionCount.ToString();
                case 7:
                    return m_sLatestTestDate;
                case 8:
                    return m_eDtaWebFileVersion.ToString();
                default:
                    return null;
            }
        }
}
	/// <summary>
	/// Helper class to download and upload data to the website via web service
	/// </summary>
	public class DtaDtaWebHelper : WebServicesHelper
	{
		/// <summary>
		/// Typed views of the base class's service fields. The casts hold because the constructor
		/// stores a DtaWeb and a DtaDamService there.
		/// </summary>
		private DtaWeb WebService
		{
			get{return (DtaWeb)m_oWebService;}
		}
        private DtaDamService DamWebService
		{
			get{return (DtaDamService)m_oDamService;}
		}

        /// <summary>
        /// When true, MakeDescriptorList keeps only apparatus of type Miscellaneous; it is set once
        /// in the constructor.
        /// </summary>
        private bool m_bShowMiscApparatusFilesOnly = false;

        public DtaDtaWebHelper(bool bShowOnlyMiscellaneousApparatusFiles)
        {
			m_bShowMiscApparatusFilesOnly = bShowOnlyMiscellaneousApparatusFiles;
            // Creates both service proxies and an empty auth header. UserKey starts unset, so
            // IsConnected reports false until Connect stores a key. An exception here is only
            // written to the console and is not rethrown.
            try
            {
				m_oWebService = new DtaWeb();
				WebService.AuthHeaderValue = new AuthHeader();

                m_oDamService = new DtaDamService();

				m_oWebService.Timeout = 300000;
                m_oDamService.Timeout = 300000;
            }
            catch (System.Exception e)
            {
                Console.WriteLine("{0}\n{1}", e.Message, e.StackTrace);
            }
        }

        public override bool IsConnected
        {
            get
            {
                // A null UserKey returns false without a server call. Otherwise the server decides
                // through IsKeyValid, and any exception, such as a network failure, also yields
                // false.
                try
                {
                    if (WebService.AuthHeaderValue.UserKey != null)
                    {
                        return WebService.IsKeyValid();
                    }
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        protected override string GetDatabaseName(object oDBInfo)
        {
            // The object must be a DatabaseInfo from the service's database lists; any other type
            // throws InvalidCastException.
            DatabaseInfo oReceivedInfo = (DatabaseInfo)oDBInfo;
            return oReceivedInfo.DatabaseName;
        }

        /// <summary>
        /// Connects the specified user and requests the available security codes and databases avaialble to connected user.
        /// </summary>
        /// <param name="bIsWinLogin">true if using Windows login</param>
        /// <param name="abEncryptedPW">The ByteArray holding the encrypted (or unecrypted if bIsWinLogin == true) pw info</param>
        public override bool Connect( string sURL,string sDamURL, string sUsername, string sClearTextPW, string sDamCompany, bool bIsWinLogin, ref byte[] abEncryptedPW, out string sError)
        {
            // Connect runs in a fixed order: DAM key, password encryption, DAM token, Login2 with
            // the token, storing the returned dtaKey, then loading both database lists. Each
            // failing step returns false with a localized message in sError, and the connected
            // username stays empty unless every step succeeds.
            m_oWebService.Url = sURL;

             m_oDamService.Url = sDamURL;

            m_sConnectedUsername = string.Empty ;
			sError=string.Empty ;
            try
            {
                string sDamKey =null;
                // With no clear-text password, the caller's abEncryptedPW is sent unchanged, so
                // previously encrypted bytes can be reused. Otherwise it is replaced through the
                // ref parameter and the caller receives the newly encrypted bytes.
                if (! String.IsNullOrEmpty(sClearTextPW))
                {
                    sDamKey = DamWebService.GetKey(sDamCompany, sUsername);
                    if (String.IsNullOrEmpty(sDamKey))//Failed to get key_error.
                    {
                        ILog oLog;
                        string sMsg;
                        // The debug message carries the URL, user and company but no password
                        // data.
                        oLog = LogManager.GetLogger(GetCurrentMethod().DeclaringType);
                        sMsg = String.Format("Unable to obtain encryption key \n  Url {0}\n   user {1}\n   company {2}\n",
                                             sDamURL, sUsername, sDamCompany);
                        oLog.Debug(sMsg);

                        sError = CysaRo.LocalizedStrings.SR.DtaWebError_BadUserCompany;
                        return false;
                    }
                    abEncryptedPW = EncryptionHelper.Encrypt(sClearTextPW, sDamKey);
                }


                // The DTA service never sees the password, only this DAM token, which goes into
                // the user element built by the base class.
                string sDamToken = DamWebService.Authenticate(sDamCompany, sUsername,abEncryptedPW);			
                if (String.IsNullOrEmpty( sDamToken))
                {
                    ILog oLog;
                    string sMsg;
                    oLog = LogManager.GetLogger(GetCurrentMethod().DeclaringType);
                    sMsg = String.Format("Unable to obtain authentication token\n  Url {0}\n   user {1}\n   company {2}\n",
                                         sDamURL, sUsername, sDamCompany);
                    oLog.Debug(sMsg);
                    
					sError = CysaRo.LocalizedStrings.SR.DtaWebError_BadUserPwdCompany;
					return false;
                }
             
			    XmlElement xmlUserElement = this.BuildUserElement(sDamCompany,sUsername, sDamToken);

				XmlElement xReturn = this.WebService.Login2(xmlUserElement);
				// The DTA service signals a failed login with text starting with "*". That text is
				// logged at debug level before returning.
				if (xReturn.InnerText.StartsWith("*"))
                {
                    ILog oLog;
                    string sMsg;
                    oLog = LogManager.GetLogger(GetCurrentMethod().DeclaringType);
                    sMsg = String.Format("Exception thrown during login2\n  Url {0}\n   user {1}\n   company {2}\n",
                                         sDamURL, sUsername, sDamCompany);
                    oLog.Debug(sMsg);
                    oLog.Debug(xReturn.InnerText);

					sError = CysaRo.LocalizedStrings.SR.DtaWebError_BadUserPwdCompany;
					return false;
				}

                // The dtaKey text becomes the UserKey in the shared auth header, which IsConnected
                // and later DTA service calls rely on.
                XmlNode oNode = xReturn.SelectSingleNode("dtaKey");
                String sKey = oNode.InnerText;
				
                if(sKey != null)
                {
                    this.WebService.AuthHeaderValue.UserKey = sKey;

					// Download and upload databases come from separate calls, ExportDatabases and
					// ImportDatabases, and are stored as separate lists.
					Object[] aoDBInfo = WebService.ExportDatabases();
					this.DownloadDbInfos = aoDBInfo;

					aoDBInfo = WebService.ImportDatabases();
					this.UploadDbInfos = aoDBInfo;
					
					m_sConnectedUsername = sUsername;
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("{0}\n{1}", ex.Message, ex.StackTrace);
            }
            // Reached after an exception or a null key; clearing the key makes IsConnected report
            // false.
            WebService.AuthHeaderValue.UserKey = null;
            return false;
        }
		
		public override void Disconnect()
		{
			// Disconnecting only clears the key; the service proxies and database lists stay as
			// they are.
			WebService.AuthHeaderValue.UserKey = null;
		}

		public override string SelectedDatabaseName
		{
			get
			{
				// Names the selected download database, not the upload one.
				return ((DatabaseInfo)SelectedDownloadDB).DatabaseName; 
			}
		}

		/// <summary>
		/// Gets a list of existing dta tests from the database.
		/// </summary>
		public override List<IFileDescriptor> GetFiles(object oDatabase, FileDescriptorCache eCacheUsage)
		{
			// Returns null, not an empty list, when no download database is available.
			if (HasDownloadDB)
			{
				return GetFileList(oDatabase, eCacheUsage);
			}
			return null;
		}
		
		public List<IFileDescriptor> GetFileList(object oDatabase, FileDescriptorCache eCacheUsage)
		{
			try
			{
				object iDatabaseID = ((DatabaseInfo)oDatabase).DatabaseID;

                //Do we have this cached?
                List<IFileDescriptor> oFileDescriptorList = null;
                // With UseIfAvailable, a cached list for this database ID is returned without a
                // server call. With any other setting, the server is queried and the result
                // replaces the cache entry.
                if (eCacheUsage == FileDescriptorCache.UseIfAvailable)
                {
                    oFileDescriptorList = GetCachedDownloadFileDescriptors(iDatabaseID);
                    if (oFileDescriptorList != null)
                        return oFileDescriptorList;
                }

                ApparatusInfo[] aoTestInfo = WebService.QueryDbApparatusByVersion(iDatabaseID, 7);
                oFileDescriptorList = MakeDescriptorList(aoTestInfo, iDatabaseID);

                //Add this list to our cache
                base.AddFileDescriptorsToCache(iDatabaseID, oFileDescriptorList);
   
                return oFileDescriptorList;
			}
            catch (System.Exception e)
            {
                // On any failure the user sees a warning dialog, the URL and message are logged at
                // debug level, and null is returned with the cache left as it was.
                MessageBox.Show(CysaRo.LocalizedStrings.SR.DtaWebError_Unsupported, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                ILog oLog;
				string sMsg;
				oLog = LogManager.GetLogger(GetCurrentMethod().DeclaringType);
				sMsg = String.Format("Exception thrown in GetFiles (URL: {0})\n{1}", 
					m_oWebService.Url, 
					e.Message);
				oLog.Debug(sMsg);
            }

			return null;            
		}

		/// <summary>
		/// Makes a list of DtaDTAWebFileDescriptors.  
		/// </summary>
		private List<IFileDescriptor> MakeDescriptorList(ApparatusInfo[] aoTestInfo, object oDatabaseID)
		{
			// Always returns a list; it is empty when the server sent null or every record was
			// filtered out.
			List<IFileDescriptor> oFileDescriptorList = new List<IFileDescriptor>();
			if (aoTestInfo != null)
			{
			    foreach(ApparatusInfo oTestInfo in aoTestInfo )
			    {
                    // With the filter on, a Miscellaneous record is kept and a record of any other
                    // type is skipped; with the filter off, every record is kept.
                    if(!m_bShowMiscApparatusFilesOnly || oTestInfo.ApparatusType == EApparatus.Miscellaneous)
                    {
                        DtaDTAWebFileDescriptor oDescriptor = new DtaDTAWebFileDescriptor();
                        oDescriptor.FileType = 0; //New downloaded type.
                        oDescriptor.DtaWebFileVersion = oTestInfo.Version;
                        oDescriptor.TestID = oTestInfo.ApparatusID;
                        oDescriptor.DatabaseID = oDatabaseID;

                        oDescriptor.SessionCount = oTestInfo.TestCount;
                        oDescriptor.Location = oTestInfo.Location;
                        oDescriptor.ApparatusType = oTestInfo.ApparatusType;
                        oDescriptor.SerialNumber = oTestInfo.SerialNum;
                        oDescriptor.SpecialID = oTestInfo.SpecialID;
                        oDescriptor.CCT = oTestInfo.CctDesignation;
						oDescriptor.Type = oTestInfo.ClassOrType;
                        oDescriptor.LatestTestDate = oTestInfo.LatestTestDate;
						// When the server leaves Version unset, the upper-cased XmlVersion decides
						// it: "dta7.6" becomes DTA7_6, and any other text leaves it Unset. The
						// server record itself is changed, and the assignment after the switch
						// replaces the earlier one so the descriptor gets the resolved value.
						if (oTestInfo.Version == EFileVersion.Unset)
						{
							switch (oTestInfo.XmlVersion.ToUpper())
							{
								case "DTA7.5":
									oTestInfo.Version = EFileVersion.DTA7_5;
									break;
								case "DTA7.6":
									oTestInfo.Version = EFileVersion.DTA7_6;
									break;
							}
						}
						oDescriptor.DtaWebFileVersion = oTestInfo.Version;
                        oFileDescriptorList.Add(oDescriptor);
                    }
			    }
			}
			return oFileDescriptorList;
		}


        public string DownloadXml(object oDatabaseID, object oTestID)
        {     
            // The returned test element belongs to another document. ImportNode with deep set to
            // true copies its whole subtree into the new document, which first receives a UTF-8
            // declaration.
            TestDownload oApparatusDownload = WebService.DtaDownload(oTestID, oDatabaseID);

            XmlDocument oTestDoc = new XmlDocument();
            XmlDeclaration oTestDocDecl = oTestDoc.CreateXmlDeclaration("1.0", Encoding.UTF8.HeaderName, null);
            oTestDoc.AppendChild(oTestDocDecl);
            oTestDoc.AppendChild(oTestDoc.ImportNode(oApparatusDownload.TestXML, true));

            // The returned string starts with that declaration, followed by the test element.
            return oTestDoc.InnerXml;
        }

		public WebServiceUploadInfo UploadXml(string sXml)
		{
            // An upload database must already be selected, since its DatabaseID is read by casting
            // the selection to DatabaseInfo.
            DtaUploadStatus oStatus = WebService.DtaUpload(((DatabaseInfo)m_oSelectedUploadDB).DatabaseID, sXml, null, true);
            WebServiceUploadInfo oUploadInfo = new WebServiceUploadInfo();
            // A non-empty Error from the server takes precedence and skips the status mapping, but
            // the test summary is still appended.
            if (oStatus.Error != null && oStatus.Error != String.Empty)
            {
                oUploadInfo.HasError = true;
                oUploadInfo.InfoText = oStatus.Error;
            }
            else
            {
                // Of these statuses, only Restricted also sets HasError, and NewDb reuses the
                // new-apparatus text with "*" appended. A status not listed leaves InfoText as the
                // new object had it.
                if (oStatus.ApparatusStatus == ItemUploadStatus.Inserted)
                    oUploadInfo.InfoText = CysaRo.LocalizedStrings.SR.DtaWeb_UploadNewApparatus;
                else if (oStatus.ApparatusStatus == ItemUploadStatus.Updated)
                    oUploadInfo.InfoText = SR.DtaWeb_UploadUpdatedApparatus;
                else if (oStatus.ApparatusStatus == ItemUploadStatus.Unchanged)
                    oUploadInfo.InfoText = SR.DtaWeb_UploadUnchangedApparatus;
                else if (oStatus.ApparatusStatus == ItemUploadStatus.Excluded)
                    oUploadInfo.InfoText = SR.DtaWeb_UploadExcludedApparatus;
                else if (oStatus.ApparatusStatus == ItemUploadStatus.Failed)
                    oUploadInfo.InfoText = SR.DtaWeb_UploadFailedApparatus;
                else if (oStatus.ApparatusStatus == ItemUploadStatus.Restricted)
                {
                    oUploadInfo.InfoText = CysaRo.LocalizedStrings.SR.DtaWeb_UploadRestricted;
                    oUploadInfo.HasError = true;
                }
                else if (oStatus.ApparatusStatus == ItemUploadStatus.NewDb)
                    oUploadInfo.InfoText = CysaRo.LocalizedStrings.SR.DtaWeb_UploadNewApparatus +"*";
            }

            // The test summary is appended in every case, including after an error message.
            oUploadInfo.InfoText += DtaTestStatus(oStatus.Tests);

            return oUploadInfo;
		}



		/// <summary>
		/// Counts each test's status; Unchanged and any other status count only toward the total.
		/// For example, five tests with two Inserted, one Updated, one Unchanged and one Failed
		/// give the format arguments 5, 2, 1, 0, 1. A null array gives all zeros.
		/// </summary>
		private string DtaTestStatus(TestUploadInfo[] oTests)
		{
			int iItemCount = 0;
			int iInserted=0;
			int iUpdated=0;
			int iExcluded=0;
			int iFailed=0;

			if (oTests != null)
			{
				iItemCount = oTests.Length;
				for(int ix=0; ix < iItemCount; ix++)
				{
					if (oTests[ix].TestStatus == ItemUploadStatus.Inserted)
						iInserted++;
					else if (oTests[ix].TestStatus == ItemUploadStatus.Updated)
						iUpdated++;
					else if (oTests[ix].TestStatus == ItemUploadStatus.Excluded)
						iExcluded++;
					else if (oTests[ix].TestStatus == ItemUploadStatus.Failed)
						iFailed++;
				}

			}
			return string.Format(SR.DtaWeb_UploadTestsStatus,
								 iItemCount,
								 iInserted,
								 iUpdated,
								 iExcluded,
								 iFailed);
		}
	}
}
