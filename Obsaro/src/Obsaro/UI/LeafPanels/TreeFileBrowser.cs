using System;
using System.IO;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;

using Obsaro.IO;
using Obsaro.UI.Shared;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The Browse tab with a folder tree at its left: the tree starts at the root folder of the
    /// current type, and selecting a folder in it lists that folder's files.
    /// </summary>
    public class TreeFileBrowser : FileBrowser
    {
        protected FileSystemTreeView m_oTree;
        protected Splitter m_oSplitter;

        public TreeFileBrowser(IFileHandler oFileHost) : base(oFileHost)
        {
            m_oTree = new FileSystemTreeView();
            m_oTree.Dock = DockStyle.Left;
            m_oTree.Width = 250;
            m_oTree.FileHandler = oFileHost;
            m_oTree.FileBrowser = this;
            m_oSplitter = new Splitter();
            m_oSplitter.Dock = DockStyle.Left;
            m_pnlList.Controls.Add(m_oSplitter);
            m_pnlList.Controls.Add(m_oTree);
            m_oTree.RootPath = ReadRootFolder();
            // With no root (the stored folders are gone) the tree is empty: nothing to select.
            if (m_oTree.RootPath != null && !string.IsNullOrEmpty(CurrentFolder))
                m_oTree.SelectNode(CurrentFolder);
            m_oTree.AfterSelect += new EventHandler(tree_AfterSelect);
        }

        /// <summary>
        /// The root of the folder tree: the stored root, else the current folder.
        /// </summary>
        private string ReadRootFolder()
        {
            string sRoot = Application.UserAppDataRegistry.GetValue(FOLDER_KEY_ROOT) as string;
            if (string.IsNullOrEmpty(sRoot) || !Directory.Exists(sRoot))
                sRoot = Directory.Exists(CurrentFolder) ? CurrentFolder : null;
            return sRoot;
        }

        private void tree_AfterSelect(object oSender, EventArgs e)
        {
            if (m_oTree.SelectedNode == null || m_oTree.RootPath == null)
                return;
            string sFolder = Path.Combine(m_oTree.RootPath, m_oTree.RelativePathOfSelectedNode);
            if (sFolder != CurrentFolder)
                CurrentFolder = sFolder;
        }
    }
}
