/*
 * Keeps every row added in m_cAllItems and shows in Items only those the current Filter accepts,
 * so a filter can be widened again without building rows from the descriptors a second time. Rows
 * come from IFileDescriptor.MakeListViewItem through AddItem, AddItems and AddMruItem. Each row's
 * Tag holds its descriptor, which the selection properties, the double-click opener, selection
 * saving and the Delete key all read back. Rows leave through Clear or DeleteSelectedFiles, and
 * both keep the two lists in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools.XPMenus;

using CysaRo.LocalizedStrings;
using Obsaro.IO;
using Obsaro.UI.Shared;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The list of files in a file browser: one row per file descriptor (its MakeListViewItem),
    /// the columns of the current type, sorting by a click on a column, opening by a double
    /// click, deleting local files with the Delete key. A filter (the column filter display)
    /// keeps only the rows it accepts.
    /// </summary>
    public class FileBrowserListView : ListView, IFileListView
    {
        private readonly EFileList m_eFileList;
        private readonly IFileHandler m_oFileHandler;
        private readonly bool m_bIgnoreDeleteKey;
        private readonly bool m_bSameColumnsAll;
        private readonly bool m_bLocalFiles;
        private FileListColumnInfo[] m_aoColumnInfo;
        private int m_ixColumnGroup;
        private int m_ixSortColumn = -1;
        private bool m_bSortAscending = true;
        private PopupMenu m_oContextMenu;
        /// <summary>
        /// Every row added, whether the filter accepts it or not, in the order it was added; Items
        /// always holds a subset of it.
        /// </summary>
        private readonly List<ListViewItem> m_cAllItems = new List<ListViewItem>();
        /// <summary>
        /// Full paths stored by SaveSelections and matched again by RestoreSelections.
        /// </summary>
        private List<string> m_cSavedSelections = new List<string>();
        private Predicate<IFileDescriptor> m_oFilter;

        public FileBrowserListView(EFileList eFileList, IFileHandler oFileHandler, EventHandler evtSelectedIndexChanged,
            FileListColumnInfo[] aoColumns, int ixColumnGroup, bool bIgnoreDeleteKey, bool bSameColumnsAll, bool bLocalFiles,
            bool bMultiSelect = true)
        {
            m_eFileList = eFileList;
            m_oFileHandler = oFileHandler;
            m_bIgnoreDeleteKey = bIgnoreDeleteKey;
            m_bSameColumnsAll = bSameColumnsAll;
            m_bLocalFiles = bLocalFiles;
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = bMultiSelect;
            ShowItemToolTips = true;
            Dock = DockStyle.Fill;
            if (evtSelectedIndexChanged != null)
                SelectedIndexChanged += evtSelectedIndexChanged;
            SetColumnInfo(aoColumns, ixColumnGroup);
        }

        #region IFileListView
        /// <summary>
        /// Rows with no descriptor Tag or with an invalid descriptor are left out, so the array can
        /// be shorter than SelectedItems.Count.
        /// </summary>
        public IFileDescriptor[] ValidSelectedFileDescriptors
        {
            get
            {
                List<IFileDescriptor> cFiles = new List<IFileDescriptor>();
                foreach (ListViewItem oItem in SelectedItems)
                {
                    IFileDescriptor oFile = oItem.Tag as IFileDescriptor;
                    if (oFile != null && oFile.IsValid)
                        cFiles.Add(oFile);
                }
                return cFiles.ToArray();
            }
        }

        /// <summary>
        /// Gives -1 when any selected row is invalid, otherwise the number of selected rows.
        /// Example: three rows selected with one invalid gives -1, so ValidSelectedCountEmpty is
        /// true and ValidSelectedCountGTOne is false.
        /// </summary>
        public int ValidSelectedCount
        {
            get
            {
                foreach (ListViewItem oItem in SelectedItems)
                {
                    IFileDescriptor oFile = oItem.Tag as IFileDescriptor;
                    if (oFile == null || !oFile.IsValid)
                        return -1;
                }
                return SelectedItems.Count;
            }
        }

        public bool ValidSelectedCountExactly1
        {
            get { return ValidSelectedCount == 1; }
        }

        public bool ValidSelectedCountEmpty
        {
            // True both for no selection (0) and for a selection that holds an invalid row (-1).
            get { return ValidSelectedCount <= 0; }
        }

        public bool ValidSelectedCountGTOne
        {
            get { return ValidSelectedCount > 1; }
        }

        public ListView List
        {
            get { return this; }
        }

        public PopupMenu ContextPopupMenu
        {
            set { m_oContextMenu = value; }
        }

        FileListColumnInfo[] IFileListView.ColumnInfo
        {
            set { SetColumnInfo(value, 0); }
        }

        public void SetColumnInfo(FileListColumnInfo[] aoColumnInfo, int ixColumnGroup)
        {
            m_aoColumnInfo = aoColumnInfo;
            // When all lists share the same columns, the group index passed in is ignored and 0 is
            // stored.
            m_ixColumnGroup = m_bSameColumnsAll ? 0 : ixColumnGroup;
            RebuildColumns();
        }

        public void AddMruItem(string sPathRelativeTo, IFileDescriptor oDescriptor)
        {
            AddRow(oDescriptor.MakeListViewItem(sPathRelativeTo, true));
        }

        public void AddItem(string sPathRelativeTo, IFileDescriptor oDescriptor)
        {
            // Only the MRU list passes true as the second argument; AddMruItem always passes true.
            AddRow(oDescriptor.MakeListViewItem(sPathRelativeTo, m_eFileList == EFileList.MRU));
        }

        public void AddItems(string sPathRelativeTo, IFileDescriptor[] aoDescriptor, bool bClearList)
        {
            // BeginUpdate and EndUpdate hold off redrawing while many rows are added.
            BeginUpdate();
            if (bClearList)
                Clear();
            foreach (IFileDescriptor oDescriptor in aoDescriptor)
                AddItem(sPathRelativeTo, oDescriptor);
            EndUpdate();
        }

        /// <summary>
        /// Hides ListView.Clear, which would also remove the columns; this version empties only the
        /// rows, in both lists. A call through a plain ListView reference, such as the List
        /// property, reaches the base method instead and leaves m_cAllItems untouched.
        /// </summary>
        public new void Clear()
        {
            m_cAllItems.Clear();
            Items.Clear();
        }

        public void RebuildColumns()
        {
            BeginUpdate();
            // Columns are rebuilt from scratch in array order; a null array leaves the list with
            // no columns.
            Columns.Clear();
            if (m_aoColumnInfo != null)
            {
                foreach (FileListColumnInfo oInfo in m_aoColumnInfo)
                    Columns.Add(oInfo.Text, oInfo.Width);
            }
            EndUpdate();
        }

        public void SaveSelections()
        {
            // A new list replaces the old one, so each call forgets the paths saved before.
            m_cSavedSelections = new List<string>();
            foreach (ListViewItem oItem in SelectedItems)
            {
                IFileDescriptor oFile = oItem.Tag as IFileDescriptor;
                if (oFile != null)
                    m_cSavedSelections.Add(oFile.FullPath);
            }
        }

        /// <summary>
        /// Selects again the rows of the saved files; true when at least one is back.
        /// </summary>
        public bool RestoreSelections()
        {
            bool bAny = false;
            // Only shown rows are visited, so a saved file whose row the filter hides stays
            // unselected; every other shown row is deselected.
            foreach (ListViewItem oItem in Items)
            {
                IFileDescriptor oFile = oItem.Tag as IFileDescriptor;
                bool bSelect = oFile != null && m_cSavedSelections.Contains(oFile.FullPath);
                oItem.Selected = bSelect;
                bAny |= bSelect;
            }
            return bAny;
        }
        #endregion

        #region Filter
        /// <summary>
        /// Keeps only the rows whose file the filter accepts; null shows every row.
        /// </summary>
        public Predicate<IFileDescriptor> Filter
        {
            get { return m_oFilter; }
            set
            {
                m_oFilter = value;
                BeginUpdate();
                // Items is rebuilt from m_cAllItems, so rows hidden by an earlier filter come back
                // when the new one accepts them.
                Items.Clear();
                foreach (ListViewItem oItem in m_cAllItems)
                {
                    if (Accepts(oItem))
                        Items.Add(oItem);
                }
                EndUpdate();
            }
        }

        private bool Accepts(ListViewItem oItem)
        {
            // While a filter is set, a row whose Tag is not a descriptor is never shown.
            return m_oFilter == null || (oItem.Tag is IFileDescriptor && m_oFilter((IFileDescriptor)oItem.Tag));
        }

        private void AddRow(ListViewItem oItem)
        {
            m_cAllItems.Add(oItem);
            if (Accepts(oItem))
                Items.Add(oItem);
        }
        #endregion

        #region Events
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            // Clicking the sorted column again flips the direction, and any other column starts
            // ascending. Example: clicking column 2, then 2 again, then 0 sorts ascending, then
            // descending, then ascending.
            m_bSortAscending = (e.Column == m_ixSortColumn) ? !m_bSortAscending : true;
            m_ixSortColumn = e.Column;
            // A column with no info gets a default FileListColumnInfo, and its IsDate and IsNumber
            // go to the comparer.
            FileListColumnInfo oInfo = (m_aoColumnInfo != null && e.Column < m_aoColumnInfo.Length) ? m_aoColumnInfo[e.Column] : new FileListColumnInfo();
            ListViewItemSorter = new SimpleListViewItemComparer(e.Column, oInfo.IsDate, oInfo.IsNumber, m_bSortAscending);
            Sort();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            IFileDescriptor[] aoFiles = ValidSelectedFileDescriptors;
            // Invalid rows are left out, and nothing opens when no selected row is valid.
            if (aoFiles.Length > 0)
                m_oFileHandler.OpenFiles(aoFiles, EFileOpenType.UseDefault, true);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && m_oContextMenu != null)
                m_oContextMenu.Show(this, e.Location);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Delete acts only on a list of local files, and only when the list was not told to
            // ignore the key.
            if (e.KeyCode == Keys.Delete && !m_bIgnoreDeleteKey && m_bLocalFiles)
                DeleteSelectedFiles();
        }

        /// <summary>
        /// Deletes the selected files after the user agrees; a file open in the program is not
        /// deleted.
        /// </summary>
        private void DeleteSelectedFiles()
        {
            IFileDescriptor[] aoFiles = ValidSelectedFileDescriptors;
            if (aoFiles.Length == 0)
                return;
            // A single file is named in the question; several files are only counted.
            string sQuery = aoFiles.Length == 1 ? SR.FileBrowserMenu_DeleteQuerySingle(Path.GetFileName(aoFiles[0].FullPath))
                                                : SR.FileBrowserMenu_DeleteQueryPlural(aoFiles.Length);
            if (MessageBox.Show(this, sQuery, SR.FileBrowserMenu_DeleteQueryTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (IFileDescriptor oFile in aoFiles)
            {
                // A file that is open is reported and skipped, and the rest of the selection is
                // still deleted.
                if (m_oFileHandler.CurrentOpenFiles != null && m_oFileHandler.CurrentOpenFiles.Contains(oFile.FullPath))
                {
                    MessageBox.Show(this, SR.FileBrowserMenu_IsDeleteOpenFile(oFile.FullPath), SR.FileBrowserMenu_DeleteQueryTitle);
                    continue;
                }
                try
                {
                    File.Delete(oFile.FullPath);
                    // The row is found by reference to its descriptor and removed from both lists,
                    // so a later filter change cannot bring it back; break stops at the first
                    // match.
                    foreach (ListViewItem oItem in SelectedItems)
                    {
                        if (oItem.Tag == oFile)
                        {
                            m_cAllItems.Remove(oItem);
                            Items.Remove(oItem);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed delete is reported, its row stays, and the loop goes on with the
                    // next file.
                    MessageBox.Show(this, SR.FileBrowserListView_OperationFailed(SR.FileBrowserMenu_Delete, ex.Message), SR.FileBrowserMenu_DeleteQueryTitle);
                }
            }
        }
        #endregion
    }
}
