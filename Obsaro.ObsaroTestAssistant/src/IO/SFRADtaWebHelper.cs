/*
 * Connects to the same DAM and DTA web services as the DTA helper, but lists, downloads and
 * uploads SFRA data. Connect must run first, because it stores the DTA user key in the auth header
 * that IsConnected and later service calls use. GetFiles builds DtaDTAWebFileDescriptor rows from
 * the server's SFRA apparatus records, takes the version and FileType from each record's XML
 * version text, and caches the list per database. DownloadXml returns the server's download
 * records unchanged, and UploadXml turns the upload status into display text followed by a
 * per-test count summary.
 */
using System;
using System.Collections.Generic;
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
	/// Helper class to download and upload data to the website via web service
	/// </summary>
	public class SFRADtaWebHelper : WebServicesHelper
	{
		/// <summary>
		/// These typed views are public, so callers can reach the service proxies directly. The
		/// casts hold because the constructor stores these exact types.
		/// </summary>
		public DtaWeb WebService
		{
			get{return (DtaWeb)m_oWebService;}
		}
		public DtaDamService DamWebService
		{
			get{return (DtaDamService)m_oDamService;}
		}

        /// <summary>
        /// Creates both proxies and an auth header with no UserKey, so IsConnected stays false
        /// until Connect succeeds. An exception here is only written to the console.
        /// </summary>
        public SFRADtaWebHelper()
        {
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
                // A null key returns false without a server call; otherwise IsKeyValid decides,
                // and any exception yields false.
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
            // Throws InvalidCastException unless the object is a DatabaseInfo.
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
            // Steps run in order: DAM key and encryption, DAM token, Login2, storing dtaKey, then
            // both database lists. The username is recorded only after all of them succeed.
            m_oWebService.Url = sURL;
            m_oDamService.Url = sDamURL;
            m_sConnectedUsername = string.Empty ;
			sError=string.Empty ;
            try
            {
                string sDamKey =null;
                // An empty password sends the caller's existing abEncryptedPW unchanged; otherwise
                // new encrypted bytes are returned through the ref parameter.
                if (! String.IsNullOrEmpty(sClearTextPW))
                {
                    sDamKey = DamWebService.GetKey(sDamCompany, sUsername);
                    if (String.IsNullOrEmpty(sDamKey))//Failed to get key_error.
                    {
                        ILog oLog;
                        string sMsg;
                        oLog = LogManager.GetLogger(GetCurrentMethod().DeclaringType);
                        sMsg = String.Format("Unable to obtain encryption key \n  Url {0}\n   user {1}\n   company {2}\n",
                                             sDamURL, sUsername, sDamCompany);
                        oLog.Debug(sMsg);

                        sError = CysaRo.LocalizedStrings.SR.DtaWebError_BadUserCompany;
                        return false;
                    }
                    abEncryptedPW = EncryptionHelper.Encrypt(sClearTextPW, sDamKey);
                }


                // Only this token, never the password, is passed on to the DTA login element.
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
				// A reply starting with "*" means the login failed, and its text is logged.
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

                // The stored key authorizes every later DTA call made through the auth header.
                XmlNode oNode = xReturn.SelectSingleNode("dtaKey");
                String sKey = oNode.InnerText;
				
                if(sKey != null)
                {
                    this.WebService.AuthHeaderValue.UserKey = sKey;

					// Download and upload databases are listed separately.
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
            // After an exception or a null key, the key is cleared so IsConnected reports false.
            WebService.AuthHeaderValue.UserKey = null;
            return false;
        }
		
		public override void Disconnect()
		{
			// Only the key is cleared; the proxies and database lists remain.
			WebService.AuthHeaderValue.UserKey = null;
		}

		public override string SelectedDatabaseName
		{
			get
			{
				return ((DatabaseInfo)SelectedDownloadDB).DatabaseName; 
			}
		}

		
		/// <summary>
		/// Gets a list of existing dta tests from the database.
		/// </summary>
		public override List<IFileDescriptor> GetFiles(object oDatabase, FileDescriptorCache eCacheUsage)
		{
			// Returns null, not an empty list, when no download database exists.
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
                // Unless the cache is set to UseIfAvailable, the server is queried and the cache entry is
                // replaced.
                if (eCacheUsage == FileDescriptorCache.UseIfAvailable)
                {
                    // A cache hit returns without contacting the server.
                    oFileDescriptorList = GetCachedDownloadFileDescriptors(iDatabaseID);
                    if (oFileDescriptorList != null)
                        return oFileDescriptorList;
                }

				// Every returned record becomes a descriptor, since this helper applies no
				// apparatus-type filter.
				ApparatusTraceInfo[] aoTestInfo = WebService.SfraDbApparatus(iDatabaseID);
                oFileDescriptorList = MakeDescriptorList(aoTestInfo, iDatabaseID);

                //Add this list to our cache
                base.AddFileDescriptorsToCache(iDatabaseID, oFileDescriptorList);

				return oFileDescriptorList;
			}
            catch (System.Exception e)
            {
                // On failure a warning dialog appears, the error is logged, null is returned, and
                // the cache is not touched.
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
		private List<IFileDescriptor> MakeDescriptorList(ApparatusTraceInfo[] aoTestInfo, object oDatabaseID)
		{
			// Always returns a list, empty when the server sent null.
			List<IFileDescriptor> oFileDescriptorList = new List<IFileDescriptor>();
			if (aoTestInfo != null)
			{
			    foreach( ApparatusTraceInfo oTestInfo in aoTestInfo )
			    {
				    DtaDTAWebFileDescriptor oDescriptor = new DtaDTAWebFileDescriptor();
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
                    // The upper-cased XmlVersion sets both version and FileType: "sfra5" gives
                    // SFRA5 with FileType 4, and "SFRA6" gives SFRA6 with 3. Any other text keeps
                    // the default FileType of 2 and the default version value.
                    switch (oTestInfo.XmlVersion.ToUpper())
                    {
                        case "SFRA5":
                            oDescriptor.DtaWebFileVersion = EFileVersion.SFRA5;
                            oDescriptor.FileType = 4;
                            break;
                        case "SFRA6":
                            oDescriptor.DtaWebFileVersion = EFileVersion.SFRA6;
                            oDescriptor.FileType = 3;
                            break;
                    }
                    oFileDescriptorList.Add(oDescriptor);
                }
			}
			return oFileDescriptorList;
		}


        public TestDownload[] DownloadXml(object oDatabaseID, object oTestID)
        {
            // Returns the server's records exactly as received; no XML document is built here.
            return WebService.SfraDownload(oTestID, oDatabaseID);
        }

        /// <summary>
        /// Uploads the file to the selected database and reports the resulting status,
        /// including any error message returned by the website.
		/// </summary>
        public WebServiceUploadInfo UploadXml(string sXml, string sFilename)
		{
            // An upload database must already be selected, since its DatabaseID is read by casting
            // the selection to DatabaseInfo; sFilename is sent to the server along with the XML.
            SfraUploadStatus oStatus = WebService.SfraUpload(((DatabaseInfo)m_oSelectedUploadDB).DatabaseID, sXml, sFilename, true, false);
            WebServiceUploadInfo oUploadInfo = new WebServiceUploadInfo();
            // A non-empty server Error takes precedence over the status mapping, but the test
            // summary is still appended.
            if (oStatus.Error != null && oStatus.Error != String.Empty)
            {
                oUploadInfo.HasError = true;
                oUploadInfo.InfoText = oStatus.Error;
            }
            else
            {
                // Only Restricted also sets HasError, and NewDb shows the new-apparatus text with
                // "*" appended.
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
                    oUploadInfo.InfoText = CysaRo.LocalizedStrings.SR.DtaWeb_UploadNewApparatus + "*";
            }

            oUploadInfo.InfoText += DtaTestStatus(oStatus.Tests);

            return oUploadInfo;
		}

		/// <summary>
		/// Unchanged and other statuses count only toward the total. For example, three tests with
		/// one Inserted and two Excluded give the format arguments 3, 1, 0, 2, 0. A null array
		/// gives all zeros.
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
