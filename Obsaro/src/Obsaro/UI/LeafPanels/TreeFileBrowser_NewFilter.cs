using System.Windows.Forms;

using Obsaro.IO;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The tree browser with a column filter bar above its list: the list shows only the files
    /// whose chosen column contains the filter text.
    /// </summary>
    public class TreeFileBrowser_NewFilter : TreeFileBrowser
    {
        public TreeFileBrowser_NewFilter(IFileHandler oFileHost) : base(oFileHost)
        {
            m_oColumnFilter = new ColumnFilterDisplay((FileBrowserListView)m_oListView);
            m_oColumnFilter.Dock = DockStyle.Top;
            m_pnlList.Controls.Add(m_oColumnFilter);
            m_oColumnFilter.SendToBack();
            m_oColumnFilter.ColumnInfo = m_aoTypeInfo[m_ixCurrentType].ColumnsInfo;
        }

        /// <summary>
        /// Hides the filter bar; the list then shows every file again.
        /// </summary>
        public void DisableColumnFilters()
        {
            m_oColumnFilter.ColumnInfo = null;
            m_oColumnFilter.Visible = false;
        }
    }
}
