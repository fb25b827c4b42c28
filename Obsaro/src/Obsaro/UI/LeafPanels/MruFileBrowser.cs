using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;
using Obsaro.IO;
using Obsaro.Util;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The Recent tab of the Files tab: the files opened last, newest first, kept in the
    /// registry. A file no longer on disk is left out.
    /// </summary>
    public class MruFileBrowser : FileLeafPanelBase
    {
        private const string MRU_SUBKEY = "MRUFiles";
        private const int MAX_MRU_COUNT = 10;

        private readonly MRUList m_oMruList = new MRUList(MRU_SUBKEY, MAX_MRU_COUNT);
        private Button m_btnClear;

        public MruFileBrowser(IFileHandler oFileHost)
        {
            m_oFileHandler = oFileHost;
            m_oFileBrowserScanner = oFileHost.FileBrowserInfo.FileScanner;
            m_aoTypeInfo = oFileHost.FileBrowserInfo.FileTypesInfo;
            BasicBuildListView(this, oFileHost.FileBrowserInfo.MRUColumnInfo ?? m_aoTypeInfo[0].ColumnsInfo, EFileList.MRU, true);
            m_btnClear = new Button();
            m_btnClear.Text = SR.MRUClear;
            m_btnClear.Dock = DockStyle.Bottom;
            m_btnClear.Click += new EventHandler(btnClear_Click);
            Controls.Add(m_btnClear);
            m_bNeedsFileScan = true;
        }

        /// <summary>
        /// Puts the file at the top of the recent files.
        /// </summary>
        public void UpdateMRU(IFileDescriptor oFile)
        {
            m_oMruList.AddValue(oFile.FullPath);
            ScanFiles();
        }

        /// <summary>
        /// Lists the recent files again from the registry.
        /// </summary>
        internal override void ScanFiles()
        {
            List<IFileDescriptor> cFiles = new List<IFileDescriptor>();
            foreach (string sPath in m_oMruList.Values)
            {
                int iType = FileTypeOf(sPath);
                IFileDescriptor oFile = iType >= 0 ? m_oFileBrowserScanner.GetFileDescriptor(sPath, iType) : null;
                if (oFile != null)
                    cFiles.Add(oFile);
            }
            m_aoDescriptor = cFiles.ToArray();
            m_oListView.Clear();
            foreach (IFileDescriptor oFile in m_aoDescriptor)
                m_oListView.AddMruItem(string.Empty, oFile);
            fileListView_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The file type whose templates (such as *.sfrx) match the file, -1 for none.
        /// </summary>
        private int FileTypeOf(string sPath)
        {
            string sExtension = Path.GetExtension(sPath);
            foreach (FileTypeInfo oType in m_aoTypeInfo)
            {
                foreach (string sTemplate in oType.Templates)
                {
                    if (string.Equals(Path.GetExtension(sTemplate), sExtension, StringComparison.OrdinalIgnoreCase))
                        return oType.FileType;
                }
            }
            return -1;
        }

        private void btnClear_Click(object oSender, EventArgs e)
        {
            m_oMruList.Values = new string[0];
            ScanFiles();
        }
    }
}
