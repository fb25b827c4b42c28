using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsaro.IO
{
    /// <summary>
    /// One entry in the file browser; IsFile tells whether it is a file.
    /// </summary>
    public interface IFileDescriptor
    {
        #region Interface

        /// <summary>
        /// Builds the list row; bIsMru marks a row for the Recent list.
        /// </summary>
        ListViewItem MakeListViewItem(bool bIsMru);
        /// <summary>
        /// The base path works the same way as in AddItem and AddMruItem.
        /// </summary>
        ListViewItem MakeListViewItem(string sPathRelativeTo, bool bIsMru);
        FileListColumnInfo[] ListColumns { get; }
        int FileType { get; set; }
        string FullPath { get; set; }
        bool IsFile { get; }
        /// <summary>
        /// ixColumn is a column index; the method returns the text used when filtering that column.
        /// </summary>
        string GetFilterText(int ixColumn);
        bool IsValid { get; }

        #endregion
    }

    /// <summary>
    /// The base for file actions; the derived interfaces add optional abilities that a caller finds
    /// with a type check.
    /// </summary>
    public interface IFileHandler
    {
        #region Interface

        FileBrowserInfo FileBrowserInfo { get; }

        void HandleNewWindowMenuItemClick(object oSender);
        /// <summary>
        /// The same descriptor array form is used by every action below.
        /// </summary>
        void OpenFiles(IFileDescriptor[] aoFiles, EFileOpenType eOpenType, bool bChangeTabs);
        void ReportFiles(IFileDescriptor[] aoFiles);
        void EnqueueFiles(IFileDescriptor[] aoFiles);
        void EMailFiles(IFileDescriptor[] aoFiles);
        List<string> CurrentOpenFiles { get; }

        #endregion
    }

    /// <summary>
    /// Wraps the browser ListView; the ValidSelected members all describe one selection.
    /// </summary>
    public interface IFileListView
    {
        #region Interface

        /// <summary>
        /// ValidSelectedCount is -1 for an invalid selection, so a count == 0 test misses that
        /// case; use ValidSelectedCountEmpty, which covers both.
        /// </summary>
        IFileDescriptor[] ValidSelectedFileDescriptors { get; }

        /// <summary>
        /// If the selection is invalid (e.g. missing) -1.
        /// </summary>
        int ValidSelectedCount { get; }

        /// <summary>
        /// Exactly one valid file is selected.
        /// </summary>
        bool ValidSelectedCountExactly1 { get; }

        /// <summary>
        /// No files are selected OR the selection is invalid (e.g. missing).
        /// </summary>
        bool ValidSelectedCountEmpty { get; }

        /// <summary>
        /// At least two valid files are selected.
        /// </summary>
        bool ValidSelectedCountGTOne { get; }

        /// <summary>
        /// Get the underlying List View widget for interface functions that don't need to be exposed.
        /// </summary>
        ListView List { get; }

        /// <summary>
        /// Replace the Context menu.
        /// </summary>
        Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu ContextPopupMenu { set; }

        /// <summary>
        /// Obsolete with error set to true, so any use fails to compile; the member stays only to
        /// redirect callers to SetColumnInfo.
        /// </summary>
        [Obsolete("use SetColumnInfos (FileListColumnInfo[] aoInfo, int ixColumnGroup)", true)]
        FileListColumnInfo[] ColumnInfo { set; }

        /// <summary>
        /// The infos apply to the column group indexed by ixColumnGroup.
        /// </summary>
        void SetColumnInfo(FileListColumnInfo [] aoColumnInfo, int ixColumnGroup);

        /// <summary>
        /// Add a file to the Recent tab.
        /// </summary>
        /// <param name="sPathRelativeTo"></param>
        /// <param name="oDescriptor"></param>
        void AddMruItem(string sPathRelativeTo, IFileDescriptor oDescriptor);

        /// <summary>
        /// Add a file repesentation to the file browser list widget.
        /// </summary>
        /// <param name="sPathRelativeTo"></param>
        /// <param name="oDescriptor"></param>
        void AddItem(string sPathRelativeTo, IFileDescriptor oDescriptor);

        /// <summary>
        /// Add one or more file representations to the file browser list widget.
        /// (Same as AddItem but more efficient for bunches - Adds processed in batches rather than one by one.)
        /// </summary>
        /// <param name="sPathRelativeTo"></param>
        /// <param name="aoDescriptor">Items to add </param>
        /// <param name="bClearList">Clear the list before adding.</param>
        void AddItems(string sPathRelativeTo, IFileDescriptor[] aoDescriptor, bool bClearList);

        /// <summary>
        /// Clear all entries from the file browser list widget.
        /// </summary>
        void Clear();

        /// <summary>
        /// Wipe and regenerate the column structure (the View top row).
        /// </summary>
        void RebuildColumns();

        /// <summary>
        /// Saves the current selection so it can be reapplied, for example after Clear and
        /// AddItems.
        /// </summary>
        void SaveSelections();
        /// <summary>
        /// Returns a bool that callers can test after reapplying the saved selection.
        /// </summary>
        bool RestoreSelections();

        #endregion
    }

    /// <summary>
    /// Both methods return void, so scan results arrive only through the listener's
    /// DataListChanged.
    /// </summary>
    public interface IFileScanner
    {
        #region Interface

        void BeginScanFiles(IFileScannerListener oListener, string sFolder, bool bIncludeSubfolders, List<FileTypeInfo> cSelectedTypeInfo, Control oParentControl);
        /// <summary>
        /// The array overload scans several folders in one call.
        /// </summary>
        void BeginScanFiles(IFileScannerListener oListener, string[] asFolder, bool bIncludeSubfolders, List<FileTypeInfo> cSelectedTypeInfo, Control oParentControl);

        IFileDescriptor GetFileDescriptor(string sPath, int iTemplateFileType);
        /// <summary>
        /// oQualifier is untyped; its meaning belongs to the implementer.
        /// </summary>
        IFileDescriptor GetFileDescriptor(string sPath, int iTemplateFileType, object oQualifier);

        #endregion   
    }//Endinterface

    public interface IFileScannerListener
    {
        #region Interface

        /// <summary>
        /// bWasInterrupted marks a list from a scan that did not run to the end.
        /// </summary>
        void DataListChanged(IFileDescriptor[] aoEntries, bool bWasInterrupted);

        #endregion
    }
}
