using System;
using System.IO;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;
using Obsaro.Util;

namespace Obsaro.IO
{
	/// <summary>
	/// Default file descriptor is a file.  Let sub-classes override for
	/// databases.
	/// </summary>
    public class DefaultFileDescriptor : IFileDescriptor
    {
		protected int m_iFileType;
		protected string m_sFullPath = string.Empty;
		protected object m_oModel;

		public int FileType
		{
			get
			{
				return m_iFileType;
			}

			set
			{
				m_iFileType = value;
			}
		}

		public object Model
		{
			get
			{
				return m_oModel;
			}

			set
			{
				m_oModel = value;
			}
		}

		#region - IFileDescriptor implementation -

		public string FullPath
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

		public virtual bool IsFile
		{
			get
			{
				return true;
			}
		}

		public virtual bool IsValid
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Defines order and length and display style of columns e.g. we desire 
		/// default columns to be in order Name,  Folder,  Date  modified.
		/// Default returns static columns
		/// Static because acccessed by File Scanner
		/// </summary>
		public static FileListColumnInfo[] ColumnInfo
		{
			get
			{
				return s_aFileListColumnInfo;
			}
		}

		public virtual FileListColumnInfo[] ListColumns
		{
			get
			{
				return s_aFileListColumnInfo;
			}
		}

		/// <summary>
		/// Make a list view item showing just the file name
		/// </summary>
		/// <param name="bIsMru"></param>
		/// <returns></returns>
		public virtual ListViewItem MakeListViewItem(bool bIsMru)
		{
			return MakeListViewItem(string.Empty, bIsMru);
		}

		/// <summary>
		/// Make a list view item showing the path relative to the given folder.
		/// </summary>
		/// <param name="sPathRelativeTo"></param>
		/// <param name="bIsMru"></param>
		/// <returns></returns>
		public virtual ListViewItem MakeListViewItem(string sPathRelativeTo, bool bIsMru)
		{
			string sFileName = Path.GetFileName(m_sFullPath);
			string sFilePath = Path.GetDirectoryName(m_sFullPath);

			// Strips sPathRelativeTo from both values; with an empty string, as from the other
			// overload, the full folder stays.
			sFileName = IOUtils.SubtractPath(sFileName, sPathRelativeTo);
			sFilePath = IOUtils.SubtractPath(sFilePath, sPathRelativeTo);

			// Reads the file system on each call; for a missing file File.GetLastWriteTime returns
			// a fixed placeholder date, not an exception.
			DateTime oWhenModified = File.GetLastWriteTime(this.FullPath);

			ListViewItem oListItem = new ListViewItem(new string[]{ sFileName, sFilePath, oWhenModified.ToString() });
			oListItem.Tag = this;
			oListItem.ToolTipText = m_sFullPath;
			return oListItem;
		}

		/// <summary>
		/// Column indexes follow s_aFileListColumnInfo: 0 name, 1 folder, 2 modified date; anything
		/// else gives null.
		/// </summary>
		public virtual string GetFilterText(int ixColumn)
		{
			switch (ixColumn)
			{
				case 0:
					return Path.GetFileName(m_sFullPath);
				case 1:
					return Path.GetDirectoryName(m_sFullPath);
				case 2:
					return File.GetLastWriteTime(this.FullPath).ToString();
				default:
					return null;
			}
		}


		#endregion - IFileDescriptor implementation -


		//placed this here because this only an abstraction for other file based download browsers //
		protected static FileListColumnInfo[] s_aFileListColumnInfo = new FileListColumnInfo[3]
		{ new FileListColumnInfo(SR.BrowserColumn_File, 200, false),
			new FileListColumnInfo(SR.BrowserColumn_Path, 350, false),
			new FileListColumnInfo(SR.BrowserColumn_Modified, 200, true)
		};
	}

}//namespace Obsaro.IO
