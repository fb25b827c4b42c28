using System;
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using CysaRo.LocalizedStrings;
using Obsaro.Util;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.IO
{
	/// <summary>
	/// Base class for all file downloading.  Defines common members and only
	/// has implementations for informational stuff.
	/// </summary>
	public abstract class WebServicesHelper
	{
		//---------------------------------------------------------------------
		#region - members -
		//---------------------------------------------------------------------

		protected SoapHttpClientProtocol m_oWebService;
        protected SoapHttpClientProtocol m_oDamService; // the service host for creating new assets in DamIntegration.asmx //
		protected object[] m_aoDownloadDbInfo;
		protected object[] m_aoUploadDbInfo;
		private object m_oSelectedDownloadDB;
		protected object m_oSelectedUploadDB;
		private object m_oPrevSelectedDownloadDB;
		private object m_oPrevSelectedUploadDB;

		protected string m_sConnectedUsername;

		/// <summary>
		/// DownloadFile caches its download file descriptors so it doesn't keep 
		/// having to do a round-trip when switching between databases.
		/// </summary>
		protected Dictionary<Object, List<IFileDescriptor>> DownloadFileDescriptorCache = new Dictionary<Object, List<IFileDescriptor>>();

		//---------------------------------------------------------------------
		#endregion
		//---------------------------------------------------------------------

		//---------------------------------------------------------------------
		#region - Abstract -

		//---------------------------------------------------------------------

		/// <summary>
		/// Defined by sub-classes; simple flags whether there's
		/// a connection to the web service or not.
		/// </summary>
		public abstract bool IsConnected { get; }

		/// <summary>
		/// Name of the database currently selected; the meaning of "selected" is left to the
		/// sub-class.
		/// </summary>
		public abstract string SelectedDatabaseName { get; }

		/// <summary>
		/// Let the sub-class implementation extract the database name from
		/// its db-info object to provide tree text.
		/// </summary>
		/// <param name="oDBInfo"></param>
		/// <returns></returns>
		protected abstract string GetDatabaseName(object oDBInfo);

		/// <summary>
		/// eCacheUsage tells the implementation whether it may answer from
		/// DownloadFileDescriptorCache or must go back to the service.
		/// </summary>
		public abstract List<IFileDescriptor> GetFiles(object oDatabase, FileDescriptorCache eCacheUsage);
        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
        #endregion
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        #region - properties -
        //---------------------------------------------------------------------

        public enum FileDescriptorCache
		{
			/// <summary>
			/// Return cached descriptors for the database when present and only fetch when missing.
			/// </summary>
			UseIfAvailable,
			/// <summary>
			/// Always fetch, ignoring any cached list for the database.
			/// </summary>
			DontUseCache,
		}

		/// <summary>
		/// Sub-classes should use their own war of setting db info to something
		/// specific, but this should be the assignment target.
		/// </summary>
		public object[] DownloadDbInfos
		{
			get
			{
				return m_aoDownloadDbInfo;
			}

			set
			{
				m_aoDownloadDbInfo = value;
				// Changing the download list invalidates every cached descriptor list, since the
				// cache keys are the db-info objects that were just replaced.
				DownloadFileDescriptorCache.Clear();
			}
		}

		public object[] UploadDbInfos
		{
			get
			{
				return m_aoUploadDbInfo;
			}

			set
			{
				// Unlike DownloadDbInfos, setting this leaves the download descriptor cache
				// untouched.
				m_aoUploadDbInfo = value;
			}
		}

		public object SelectedDownloadDB
		{
			get
			{
				return m_oSelectedDownloadDB;
			}

			set
			{
				m_oSelectedDownloadDB = value;
			}
		}

		public object SelectedUploadDB
		{
			get
			{
				return m_oSelectedUploadDB;
			}

			set
			{
				m_oSelectedUploadDB = value;
			}
		}

		public string URL
		{
			get
			{
				// Throws if no web service object has been assigned by the sub-class.
				return m_oWebService.Url;
			}

			set
			{
				m_oWebService.Url = value;
			}
		}

		public string ConnectedUserName
		{
			get
			{
				return m_sConnectedUsername;
			}
		}

		public bool HasDownloadDB
		{
			get
			{
				// A selection left over from a dropped connection does not count as a database.
				return IsConnected && m_oSelectedDownloadDB != null;
			}
		}

		public bool HasUploadDB
		{
			get
			{
				return IsConnected && m_oSelectedUploadDB != null;
			}
		}

		public bool CanUpload
		{
			get
			{
				// An empty upload list counts the same as none.
				return IsConnected && m_aoUploadDbInfo != null && m_aoUploadDbInfo.Length > 0;
			}
		}

		public virtual string NotConnectedText
		{
			get
			{
				return SR.DtaWeb_NotConnected;
			}
		}


		/// <summary>
		/// Override for specific DTAWebNet Enabled sub-class
		/// </summary>
		public virtual bool EnableLogoff
		{
			get { return false; }
		}

		//---------------------------------------------------------------------
		#endregion - properties -
		//---------------------------------------------------------------------

		//---------------------------------------------------------------------
		#region - methods -
		//---------------------------------------------------------------------

        public virtual bool Connect(string sURL, string sDamURL, string sUsername, string sClearTextPW, string sDamCompany, bool isWindowsLogin, ref byte[] abEncryptedPW, out string sError)
		{
            // Base version never connects; sub-classes that support a service override this.
            sError = string.Empty;
			return false;
		}

		public virtual void Disconnect()
		{
		}

		/// <summary>
		/// Gets the cached download file descriptors to avoid reloading a
		/// a whole list of info from a web-service database.
		/// </summary>
		/// <param name="oDatabaseID"></param>
		/// <returns></returns>
		public List<IFileDescriptor> GetCachedDownloadFileDescriptors(object oDatabaseID)
		{
			// Returns null, not an empty list, when nothing is cached, so callers can tell "not
			// loaded" from "no files".
			if (!DownloadFileDescriptorCache.ContainsKey(oDatabaseID))
			{
				return null;
			}

			return (DownloadFileDescriptorCache[oDatabaseID]);
		}

		/// <summary>
		/// Use when file descriptors are created before the corresponding
		/// db-info has been selected.
		/// </summary>
		/// <param name="oDatabaseID"></param>
		/// <param name="cFileDescriptorList"></param>
		public void AddFileDescriptorsToCache(Object oDatabaseID, List<IFileDescriptor> cFileDescriptorList)
		{
			// Remove before Add so an existing entry is replaced instead of Add throwing on a
			// duplicate key.
			DownloadFileDescriptorCache.Remove(oDatabaseID);
			DownloadFileDescriptorCache.Add(oDatabaseID, cFileDescriptorList);
		}

        public List<IFileDescriptor> GetAllDownloadFiles(FileDescriptorCache eCacheUsage)
		{
			// Passes null through when no download database is selected; the sub-class decides how
			// to handle that.
			return GetFiles(m_oSelectedDownloadDB, eCacheUsage);
        }

        public void SaveSelections()
		{
			// Pairs with RestoreSelections to roll the selections back, for instance after a
			// cancelled dialog.
			m_oPrevSelectedDownloadDB = SelectedDownloadDB;
			m_oPrevSelectedUploadDB = SelectedUploadDB;
		}

		public void RestoreSelections()
		{
			SelectedDownloadDB = m_oPrevSelectedDownloadDB;
			SelectedUploadDB = m_oPrevSelectedUploadDB;
		}

		protected XmlElement BuildUserElement(string sCompany, string sUserName, string sLogInKey)
		{
			//Current version number, passed to integration so it can verify against
			//the server version to prevent client/server mismatch
			const string VERSION = "1.4.219.0";
			XmlDocument oXmlResultDocument = new XmlDocument();
			XmlElement oXmlElement = oXmlResultDocument.CreateElement("dtaCoUser");
			oXmlElement.SetAttribute("company", sCompany);
			oXmlElement.SetAttribute("userName", sUserName);
			// Culture is always sent as en-US whatever the current UI culture is.
			oXmlElement.SetAttribute("culture", "en-US");
			oXmlElement.SetAttribute("version", VERSION);
			oXmlElement.SetAttribute("loginKey", sLogInKey);
			return oXmlElement;
		}

		public virtual bool FillDatabaseTree(TreeViewAdv oTree, bool bIsDownloadDBs)
		{
			object oOldSelectedDB = null;
			TreeNodeAdv oNodeToSelect = null;

			// The old selection is only kept when the tree already had a selected node, so a first
			// fill always selects the first node.
			if (oTree.SelectedNode != null)
			{
				oOldSelectedDB = bIsDownloadDBs ? SelectedDownloadDB : SelectedUploadDB;
			}

			oTree.Nodes.Clear();
			object[] aoDbInfo = bIsDownloadDBs ? DownloadDbInfos : UploadDbInfos;

			if (aoDbInfo != null)
			{
				foreach (object oDBInfo in aoDbInfo)
				{
					AddDatabaseNode(oDBInfo, oTree);
				}

				if (oOldSelectedDB != null)
				{
					// Matches by reference on the node Tag, so the same db-info object must
					// survive between fills for the selection to be restored.
					oNodeToSelect = SelectedNodeWithTag(oOldSelectedDB, oTree.Root);
				}

				// An empty but non-null info array leaves nothing to select.
				if (oTree.Nodes.Count > 0)
				{
					oTree.SelectedNode = oNodeToSelect ?? oTree.Nodes[0];
				}

				return true;
			}

			return false;
		}

		private void AddDatabaseNode(object oDBInfo, TreeViewAdv oTree)
		{
			TreeNodeAdvCollection oCollection = oTree.Nodes;
			string sNodeText = GetDatabaseName(oDBInfo);

			// Names like "Db (A\B)" give a tree path A, B under which the node "Db" is placed; the
			// last parentheses are the ones used.
			int iLastLParen = sNodeText.LastIndexOf('(');
			int iLastRParen = sNodeText.LastIndexOf(')');

			if (sNodeText.Contains("("))
			{
				// Each backslash-separated part becomes one nesting level, reusing an existing
				// node with the same text.
				string[] asParentPathTokens = sNodeText.Substring(iLastLParen + 1, iLastRParen - iLastLParen - 1).Split('\\');
				TreeNodeAdv oNode = null;

				for(int ix = 0; ix < asParentPathTokens.Length; ix++)
				{
					string sSubnode = asParentPathTokens[ix].Trim();
					oNode = FindNode(oCollection, sSubnode);
					if (oNode == null)
					{
						oNode = new TreeNodeAdv(sSubnode);
						oCollection.Add(oNode);
					}

					oCollection = oNode.Nodes;
				}
			}

			// Text before the last "(" is kept, dropping the one character in front of it, usually
			// a space; "Db (A\B)" becomes "Db".
			if (iLastLParen > 0)
			{
				sNodeText = sNodeText.Substring(0, iLastLParen - 1).Trim();
			}

			TreeNodeAdv oNewNode = new TreeNodeAdv(sNodeText);
			oNewNode.Tag = oDBInfo;
			oCollection.Add(oNewNode);
		}

		/// <summary>
		/// Only searches one level; nested paths are walked level by level by the caller.
		/// </summary>
		private TreeNodeAdv FindNode(TreeNodeAdvCollection nodes, string text)
		{
			foreach (TreeNodeAdv oNode in nodes)
			{
				if (oNode.Text == text)
				{
					return oNode;
				}
			}

			return null;
		}

		private TreeNodeAdv SelectedNodeWithTag(object oTag, TreeNodeAdv oParent)
		{
			foreach (TreeNodeAdv oNode in oParent.Nodes)
			{
				// Reference comparison, not Equals, so equal but separate info objects do not
				// match.
				if (oNode.Tag == oTag)
				{
					return oNode;
				}
				else if (oNode.HasChildren)
				{
					TreeNodeAdv oChildNode = SelectedNodeWithTag(oTag, oNode);

					if (oChildNode != null)
					{
						return oChildNode;
					}
				}
			}

			return null;
		}

		//---------------------------------------------------------------------
		#endregion - methods -
		//---------------------------------------------------------------------
	}
}
