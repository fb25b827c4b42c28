#region Using directives

using System.Windows.Forms;

using Microsoft.Win32;

using CysaRo.LocalizedStrings;
using Obsaro.Util;

#endregion

namespace Obsaro.IO
{
    /// <summary>
    /// A folder and file template pair, used so the scanner never searches the same folder with the
    /// same template twice.
    /// </summary>
    public class VisitedFolder
	{
		public VisitedFolder(string sFolder, string sTemplate)
		{
			Folder = sFolder;
			Template = sTemplate;
		}

		internal string Folder;

		internal string Template;

		public override bool Equals(object obj)
		{
            // Equality and hash both use Folder and Template, so List.Contains finds pairs by
            // value.
            return obj is VisitedFolder && ((VisitedFolder)obj).Folder == Folder && ((VisitedFolder)obj).Template == Template;
		}

		public override int GetHashCode()
		{
			// Throws if either Folder or Template is null.
			return Folder.GetHashCode() ^ Template.GetHashCode();
		}
	}

	/// <summary>
	/// Options that configure a file browser: which features and buttons show, the file types
	/// offered and the scanner used.
	/// </summary>
	public class FileBrowserInfo
	{
		public WebServicesHelper WebServicesHelper;
		public bool EnableClipboardOps;
		public bool CanOverlay;
		public bool CanMerge;
		public bool CanMultiFileOpen;
		public bool CanMultiWindow;
        /// <summary>
        /// Field initializers run before the constructor body, so these defaults hold unless the
        /// constructor or caller changes them.
        /// </summary>
        public bool AutoWebLoginOnActivate = true;
        public bool EnableNewButton = true;

		/// <summary>
		/// Legacy option - addToWebDB and downloadWebDatabase methods no longer in use.
		/// </summary>
		public bool CanUploadToDTAWeb;
		public bool UseTreeBrowser;
		public bool UseTreeBrowserWithNewFilter;
		public bool CanReport;
		public bool CanEMail;
		public bool CanEnqueue;
		public bool IsExclusiveTypes;
		public bool EnableBrowserContextMenu;
		public bool EnableWindowsLogin;
		public int DefaultFileType;
		public FileListColumnInfo[] MRUColumnInfo;
		public FileListColumnInfo[] WebServiceBrowserColumnInfo;
		public FileTypeInfo[] FileTypesInfo;
		public IFileScanner FileScanner;

		/// <summary>
		/// store bool for server tab
		/// shows/hides 
		/// </summary>
		public bool ShowlWebServiceTab { get; set; }

		/// <summary>
		/// store bool for upload button
		/// Uploads files from local machine to Authenticated DamWeb server
		/// </summary>
		public bool CanUseUploadWebService { get; set; }

		/// <summary>
		/// store bool for download buuton
		/// Downloads files from Authenticated DamWeb server
		/// </summary>
		public bool CanUseDownloadWebService { get; set; }


		/// <summary>
		/// Connect Button text on toolbar
		/// </summary>
		public string WebConnectBtnTest { get; set; }

		/// <summary>
		/// Upload to web services button text on toolbar
		/// </summary>
		public string WebUploadBtnText { get; set; }

		/// <summary>
		/// Use to get files from web services button text on toolbar
		/// </summary>
		public string WebDownloadBtnText { get; set; }

		/// <summary>
		/// Connect Button tooltip on toolbar
		/// </summary>
		public string WebConnectBtnTest_TT { get; set; }

		/// <summary>
		/// Upload to web services button tooltip on toolbar
		/// </summary>
		public string WebUploadBtnText_TT { get; set; }

		/// <summary>
		/// Use to get files from web services button tooltip on toolbar
		/// </summary>
		public string WebDownloadBtnText_TT { get; set; }

		/// <summary>
		/// No web service helper, so the web-service features have nothing to work with.
		/// </summary>
		public FileBrowserInfo(bool bCanOverlay, bool bCanMultiWindow)
			: this(bCanOverlay, bCanMultiWindow, null)
		{
		}

		public FileBrowserInfo(bool bCanOverlay, bool bCanMultiWindow, WebServicesHelper oWebServicesHelper)
		{
			CanOverlay = bCanOverlay;
			CanMultiWindow = bCanMultiWindow;

			WebServicesHelper = oWebServicesHelper;
			UseTreeBrowser = false;
			CanEMail = false;
			CanReport = false;
			CanMultiFileOpen = false;
			CanEnqueue = false;
			CanMerge = false;
            EnableNewButton = true;
		}
	}

	/// <summary>
	/// Describes one list column; DisplayOrder and Ordinal use -1 to mean unset.
	/// </summary>
	public struct FileListColumnInfo
	{
		public string Text;
		public int Width;
		public int DisplayOrder;
		public bool IsDate;
		public bool IsNumber;
		public bool CanEditColumn;
		public string PicklistCode;
		public int Ordinal;

		/// <summary>
		/// Default columns are editable text columns with no picklist.
		/// </summary>
		public FileListColumnInfo(string sText, int iWidth, bool bIsDate) : this(sText, iWidth, bIsDate, false, true, null)
		{
		}

		public FileListColumnInfo(string sText, int iWidth, bool bIsDate, bool bCanEdit)
			: this(sText, iWidth, bIsDate, false, bCanEdit, null)
		{
		}

		/// <summary>
		/// A picklist code marks a column whose values come from that picklist; such columns are
		/// never date or number columns.
		/// </summary>
		public FileListColumnInfo(string sText, int iWidth, string sPicklistCode)
			: this(sText, iWidth, false, false, true, sPicklistCode)
		{
		}

		public FileListColumnInfo(string sText, int iWidth, string sPicklistCode, bool bCanEdit)
			: this(sText, iWidth, false, false, bCanEdit, sPicklistCode)
		{
		}

		/// <summary>
		/// Only overload that sets DisplayOrder; the others leave it at -1.
		/// </summary>
		public FileListColumnInfo(string sText, int iWidth, bool bIsDate, int iDisplayOrder)
			: this(sText, iWidth, bIsDate)
		{
			DisplayOrder = iDisplayOrder;
		}

		public FileListColumnInfo(string sText, int iWidth, bool bIsDate, bool bIsNumber, bool bCanEdit, string sPicklistCode)
		{
			Text = sText;
			Width = iWidth;
			IsDate = bIsDate;
			IsNumber = bIsNumber;
			DisplayOrder = -1;
			CanEditColumn = bCanEdit;

			PicklistCode = sPicklistCode;

			Ordinal = -1;
		}

		public override string ToString()
		{
			return this.Text;
		}
	}

	/// <summary>
	/// One selectable file type: templates such as "*.ext" to match on disk, the list columns, and
	/// the registry sub key and default folder for it.
	/// </summary>
	public struct FileTypeInfo
	{
		public int FileType;
		public string SelectorText;
		public string[] Templates;
		public string RegistrySubKey;
		public string DefaultFolder;
		public object Tag;
		public bool SuppressContextMenu;
		public FileListColumnInfo[] ColumnsInfo;

		/// <summary>
		/// sTypeName becomes SelectorText.
		/// </summary>
		public FileTypeInfo(int iFileType, string sTypeName, string[] asTemplates, FileListColumnInfo[] aColumnsInfo, string sRegistrySubKey, string sDefaultFolder)
			: this(iFileType, sTypeName, asTemplates, aColumnsInfo, sRegistrySubKey, sDefaultFolder, null)
		{
		}

        public FileTypeInfo( int iFileType, string sSelectorText, string[] asTemplates, FileListColumnInfo[] aColumnsInfo, string sRegistrySubKey,
                             string sDefaultFolder, object oTag )
        {
            this.FileType = iFileType;
            this.SelectorText = sSelectorText;
            this.Templates = asTemplates;
            this.RegistrySubKey = sRegistrySubKey;
            this.DefaultFolder = sDefaultFolder;
            this.ColumnsInfo = aColumnsInfo;
            this.Tag = oTag;
            this.SuppressContextMenu = false;
        }
	}
}
