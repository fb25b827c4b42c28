/*
 * A folder tree control rooted at one disk folder. It loads subfolders lazily, keeps tri-state
 * check marks, and offers a right-click menu that creates, copies, pastes, renames and deletes
 * folders on disk. The single top node is labelled with RootPath's last segment and the tree's
 * Root text holds RootPath's parent directory, so disk paths are rebuilt by combining that parent
 * with a node's FullPath. Children are read one level ahead in OnBeforeExpand through FillNode,
 * and FindNodeFromPath fills nodes as it descends. Menu actions run in folderMenu_clicked, renames
 * commit in EndEdit by moving the directory, and a small class creates a topmost native balloon
 * tooltip window.
 */
using System;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Obsaro.Util;
using System.IO;
using System.Collections.Specialized;
using Microsoft.VisualBasic.FileIO;
using CysaRo.LocalizedStrings;
using Obsaro.IO;
using Obsaro.UI.LeafPanels;
using Syncfusion.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// TreeView showing the local file system
    /// </summary>
    public class FileSystemTreeView : TreeViewAdv
    {
        /// <summary>
        /// Each value is stored as the Tag of its menu item in ShowFolderMenu and cast back from
        /// the sender in folderMenu_clicked.
        /// </summary>
        enum EFolderAction { New, Delete, Rename, Copy, Paste }

        /// <summary>
        /// Both lists hold node FullPath strings. Restore removes an entry once it has been applied
        /// to a node.
        /// </summary>
        private List<string> m_cExpandedPaths = new List<string>();
        private List<string> m_cCheckedPaths = new List<string>();

        /// <summary>
        /// Set when a New or Rename edit starts from the menu. While it is set, OnBeforeEdit
        /// captures the editor and EndEdit moves the directory on disk instead of only changing the
        /// label.
        /// </summary>
        private bool m_bIsEditingFolder;
        /// <summary>
        /// FullPath of the node when the rename began. EndEdit combines it with RootPath's parent
        /// to find the source directory.
        /// </summary>
        private string m_sPrevNodePath;
        private string m_sRootPath;
        /// <summary>
        /// Label of the top node: the last path segment, or the whole path when there is none.
        /// </summary>
        private string m_sRoot;
        /// <summary>
        /// Built on the first right-click and reused. Its parent item's Tag holds the node that was
        /// clicked.
        /// </summary>
        private PopupMenu m_oFolderMenu;
        /// <summary>
        /// Text box captured in OnBeforeEdit. EndEdit reads the typed folder name from it.
        /// </summary>
        private TextBox m_oNodeEditor;

        /// <summary>
        /// Its CurrentOpenFiles are checked before a folder is deleted.
        /// </summary>
        private IFileHandler m_oFileHandler;
        /// <summary>
        /// Asked to ScanFiles after Paste and Delete.
        /// </summary>
        private FileLeafPanelBase m_oFileBrowser;

        /// <summary>
        /// True when the selection is the single top node, the folder named by RootPath.
        /// </summary>
        public bool IsAtRoot
        {
            get { return this.SelectedNode == this.Nodes[0]; }
        }

        public string RelativePathOfSelectedNode
        {
            get { return GetRelativePath(SelectedNode); }
        }

        /// <summary>
        /// Strips the top node's label from the node's FullPath with SubtractPath. OnBeforeExpand
        /// combines the result with RootPath to reach the folder on disk.
        /// </summary>
        private string GetRelativePath(TreeNodeAdv oNode)
        {
            // root is Root.Text + Nodes[0].Text
            // return full path - subtract root path
            return IOUtils.SubtractPath(oNode.FullPath, this.Nodes[0].Text);
        }

        /// <summary>
        /// Root folder of file system
        /// </summary>
        public string RootPath
        {
            get { return m_sRootPath; }
            // Rebuilds the whole tree. Example: "C:\Data\Docs" gives the label "Docs" and Root
            // text "C:\Data". For "C:\", GetFileName is empty, so the label becomes "C:\". Setting
            // null only clears the nodes.
            set
            {
                m_sRootPath = value;
                m_sRoot = Path.GetFileName(value);
                if (m_sRoot == string.Empty)
                    m_sRoot = value;

                this.Nodes.Clear();
                if (value != null)
                {
                    // Every node is given LabelEdit and the check handler, here, in FillNode and
                    // for New, so the tri-state logic reaches all nodes.
                    TreeNodeAdv oNode = new TreeNodeAdv(m_sRoot);
                    oNode.LabelEdit = true;
                    this.Root.Text = Path.GetDirectoryName(m_sRootPath);
                    this.Root.Nodes.Add(oNode);
                    oNode.CheckStateChanged += new EventHandler(oNode_CheckStateChanged);

                    // Loads the top node's children. Expanding it then loads their children, so
                    // those nodes show expand buttons.
                    FillNode(oNode, m_sRootPath);
                    oNode.Expand();
                }
            }
        }

        public IFileHandler FileHandler
        {
            get { return m_oFileHandler; }
            set { m_oFileHandler = value; }
        }

        public FileLeafPanelBase FileBrowser
        {
            get { return m_oFileBrowser; }
            set { m_oFileBrowser = value; }
        }

        public FileSystemTreeView()
        {
            this.LabelEdit = true;
        }

        /// <summary>
        /// Records the FullPath of each expanded node at any depth and of each checked node, so a
        /// later Restore can reapply them after RootPath rebuilds the tree.
        /// </summary>
        public void SaveExpandedAndCheckedNodes()
        {
            m_cExpandedPaths.Clear();
            AddExpandedPaths(Nodes);

            foreach (TreeNodeAdv tn in CheckedNodes)
            {
                m_cCheckedPaths.Add(tn.FullPath);
            }
        }

        /// <summary>
        /// Set checked and expanded nodes; should be called after RootPath is set
        /// </summary>
        public void RestoreExpandedAndCheckedNodes()
        {
            RestoreExpandedAndCheckedNodes(Nodes);
        }

        private void AddExpandedPaths(TreeNodeAdvCollection cNodes)
        {
            foreach (TreeNodeAdv oNode in cNodes)
            {
                if (oNode.Expanded) m_cExpandedPaths.Add(oNode.FullPath);
                if (oNode.HasChildren)
                {
                    AddExpandedPaths(oNode.Nodes);
                }
            }
        }

        /// <summary>
        /// Expanding before recursing lets OnBeforeExpand load the grandchildren, so saved paths
        /// deeper down can still be matched in the same pass. Recursion only goes into nodes that
        /// have children.
        /// </summary>
        private void RestoreExpandedAndCheckedNodes(TreeNodeAdvCollection cNodes)
        {
            foreach (TreeNodeAdv oNode in cNodes)
            {
                if (m_cCheckedPaths.Contains(oNode.FullPath))
                {
                    m_cCheckedPaths.Remove(oNode.FullPath);
                    oNode.Checked = true;
                }

                if (oNode.HasChildren)
                {
                    if (m_cExpandedPaths.Contains(oNode.FullPath))
                    {
                        m_cExpandedPaths.Remove(oNode.FullPath);
                        oNode.Expand();
                    }
                    RestoreExpandedAndCheckedNodes(oNode.Nodes);
                }
            }
        }

        /// <summary>
        /// Fill in children for this node if doesn't exist yet
        /// </summary>
        protected override void OnBeforeExpand(TreeViewAdvCancelableNodeEventArgs e)
        {
            // The node's children already exist. This loads each child's own children, one level
            // ahead, so the children get expand buttons. FillNode skips nodes that already have
            // children, so a node is read from disk only once.
            string sParentPath = Path.Combine(m_sRootPath, GetRelativePath(e.Node));
            foreach (TreeNodeAdv oChild in e.Node.Nodes)
            {
                FillNode(oChild, Path.Combine(sParentPath, oChild.Text));
            }
            base.OnBeforeExpand(e);
        }

        /// <summary>
        /// Hides any tooltip popup when the pointer leaves. ToolTipControl is cast to
        /// PopupControlContainer.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            ((PopupControlContainer)base.ToolTipControl).HidePopup();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A pending folder edit is committed, not cancelled, before the click can change the
            // selection.
            if (m_bIsEditingFolder)
                EndEdit(false);

            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right)
            {
                // PointToNode may return null when the click is on empty space. That null is
                // stored as the menu's Tag.
                ShowFolderMenu(e.Location, PointToNode(e.Location));
            }
        }

        /// <summary>
        /// Item indices follow the order set in ShowFolderMenu: 1 is Copy and 2 is Paste. Copy
        /// needs exactly one selected node, and Paste needs files on the clipboard.
        /// </summary>
        private void folderMenu_BeforePopup(object sender, CancelMouseEventArgs e)
        {
            m_oFolderMenu.ParentBarItem.Items[1].Enabled = (SelectedNodes.Count == 1);
            m_oFolderMenu.ParentBarItem.Items[2].Enabled = (Clipboard.GetFileDropList().Count > 0);
        }

        private void folderMenu_clicked(object oSender, EventArgs args)
        {
            // A null Tag means the right-click hit no node.
            if (((BarItem)m_oFolderMenu.ParentBarItem).Tag == null)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }

            EFolderAction eFolderAction = (EFolderAction)((BarItem)oSender).Tag;
            TreeNodeAdv oNode = ((TreeNodeAdv)((BarItem)m_oFolderMenu.ParentBarItem).Tag);
            // Example: RootPath "C:\Data\Docs" with node FullPath "Docs\A" gives "C:\Data\Docs\A".
            // When RootPath has no parent, the FullPath is used alone.
            string sPath = Path.Combine(Path.GetDirectoryName(m_sRootPath) ?? string.Empty, oNode.FullPath);
            string sMessage;
            DialogResult eOverwrite = DialogResult.None;

            switch (eFolderAction)
            {
                case EFolderAction.Copy:
                    // Places the folder on the clipboard as a file drop list, the same format
                    // Paste reads.
                    Clipboard.SetFileDropList(new StringCollection() { sPath });
                    return;

                case EFolderAction.Paste:
                    // Each clipboard entry is handled in turn. Cancel stops the remaining entries,
                    // No skips only the current one, and a failed copy shows an error and moves
                    // on.
                    foreach (string sFile in Clipboard.GetFileDropList())
                    {
                        string sOriginalFile = Path.GetFileName(sFile);
                        string sTargetFile = Path.Combine(sPath, sOriginalFile);
                        bool bIsFromFolder = Directory.Exists(sFile);
                        // Pasting into the folder the file or folder came from makes a copy with a
                        // new name rather than overwriting the source.
                        bool bIsCopy = (sFile == sTargetFile);

                        // The warning text depends on whether the source is a folder. It is shown
                        // only if the target already exists.
                        sMessage = SR.File_TargetExists(sOriginalFile);
                        if (bIsFromFolder)
                        {
                            // A folder is copied as a subfolder of the same name in the target
                            // folder: CopyDirectory with overwrite merges it into one already there.
                            sMessage = SR.File_FolderExists(sOriginalFile);
                        }
                        // The source-equals-target test is an exact, case-sensitive string
                        // comparison.
                        if (bIsCopy)
                        {
                            sTargetFile = FileHelper.CreateCopyFilename(sTargetFile);
                        }

                        if (File.Exists(sTargetFile) || Directory.Exists(sTargetFile))
                        {
                            eOverwrite = MessageBox.Show(TopLevelControl, sMessage, SR.Confirm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        }
                        else
                        {
                            eOverwrite = DialogResult.Yes;
                        }

                        if (eOverwrite == DialogResult.Cancel)
                            return;

                        if (eOverwrite == DialogResult.No) // No = Skip
                            continue;

                        if (eOverwrite == DialogResult.Yes)
                        {
                            try
                            {
                                if (Directory.Exists(sFile))
                                {
                                    // The true argument lets existing files in the target be
                                    // overwritten, which matches the Yes answer.
                                    FileSystem.CopyDirectory(sFile, sTargetFile, true);
                                }
                                else
                                {
                                    FileSystem.CopyFile(sFile, sTargetFile, true);
                                }
                            }
                            catch (Exception oEx)
                            {
                                sMessage = string.Format("$Failed: \nFrom: {0}\nTo   :{1}\n{2}", sFile, sTargetFile, oEx.Message);
                                MessageBox.Show(TopLevelControl, sMessage, SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    break;

                case EFolderAction.New:
                    // The new node is added and the children sorted before the directory exists.
                    // Sorted order is what FindNodeFromPath's BinarySearch relies on.
                    TreeNodeAdv oNew = new TreeNodeAdv(UniqueFolderName(sPath));
                    oNew.LabelEdit = true;
                    oNew.CheckStateChanged += new EventHandler(oNode_CheckStateChanged);
                    oNode.Nodes.Add(oNew);
                    oNode.Nodes.Sort();
                    string sNewFolder = Path.Combine(sPath, oNew.Text);
                    try
                    {
                        System.IO.Directory.CreateDirectory(sNewFolder);
                        oNode.Expand();
                    }
                    catch (Exception oEx)
                    {
                        sMessage = string.Format("$Failed to create: \n{0}\n{1}", sNewFolder, oEx.Message);
                        MessageBox.Show(TopLevelControl, sMessage, SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    oNode = oNew;
                    // Falls through into Rename so the user types the name at once. EndEdit then
                    // moves the placeholder NewFolder directory to that name.
                    goto case EFolderAction.Rename;

                case EFolderAction.Rename:
                    // The path is recorded before editing changes the label, so EndEdit still
                    // knows the old directory.
                    m_sPrevNodePath = oNode.FullPath;
                    m_bIsEditingFolder = true;
                    oNode.LabelEdit = true;
                    BeginEdit(oNode);
                    return;

                case EFolderAction.Delete:

                    // Deleting is refused if any open file's path starts with this folder's path,
                    // compared case-insensitively.
                    foreach (string sOpenFile in m_oFileHandler.CurrentOpenFiles)
                    {
                        if (sOpenFile != null && sOpenFile.StartsWith(sPath, StringComparison.OrdinalIgnoreCase))
                        {
                            MessageBox.Show(TopLevelControl, SR.FolderTreeView_FolderContainsOpenFile, SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    eOverwrite = MessageBox.Show(TopLevelControl, SR.FolderTreeView_DeleteQuery(oNode.Text), SR.FolderTreeView_DeleteQueryTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (eOverwrite != DialogResult.Yes)
                        break;

                    try
                    {
                        // The folder goes to the recycle bin. The node is removed only after the
                        // delete succeeds.
                        FileSystem.DeleteDirectory(sPath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                        oNode.Parent.Nodes.Remove(oNode);
                    }
                    catch (Exception oEx)
                    {
                        MessageBox.Show(TopLevelControl, SR.FolderTreeView_DeleteFailed(oEx.Message), SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    break;
            }

            // Reached after Paste and after Delete, whether the delete was confirmed, declined or
            // failed. The other actions return before this.
            m_oFileBrowser.ScanFiles();
        }

        protected override void OnBeforeEdit(TreeNodeAdvBeforeEditEventArgs e)
        {
            base.OnBeforeEdit(e);

            // Only menu-started edits capture the editor. Edits begun in other ways go through the
            // plain base EndEdit.
            if (m_bIsEditingFolder)
                m_oNodeEditor = e.TextBox;
        }

        /// <summary>
        /// Keeps tri-state marks consistent. Checking a node grays its unchecked ancestors.
        /// Unchecking a node that still has a checked or gray child grays it instead, which raises
        /// this handler again and stops at the Indeterminate test. Otherwise parents are cleared
        /// upward once all their children are unchecked.
        /// </summary>
        private void oNode_CheckStateChanged(object oSender, EventArgs e)
        {
            TreeNodeAdv oNode = (TreeNodeAdv)oSender;
            if (oNode.CheckState == CheckState.Indeterminate)
                return;

            if (oNode.Checked)
            {
                GrayAllUncheckedParents(oNode);
            }
            else if (IsAnyChildCheckedOrGrayed(oNode))
            {
                oNode.CheckState = CheckState.Indeterminate;
            }
            else
            {
                TestGrayAllUncheckedParents(oNode);
            }
        }

        public override void EndEdit(bool bCancel)
        {
            if (m_bIsEditingFolder)
            {
                string sRootDir = Path.GetDirectoryName(m_sRootPath) ?? string.Empty;
                string sRootRelative = Path.GetDirectoryName(this.ActiveNode.FullPath);
                // Example: ActiveNode FullPath "Docs\A\NewFolder" with "Reports" typed gives
                // "C:\Data\Docs\A\Reports". Keeping the same name counts as an existing target, so
                // it aborts with a beep.
                string sNewPath = Path.Combine(Path.Combine(sRootDir, sRootRelative), m_oNodeEditor.Text);
                bool bShouldAbort = (bCancel || Directory.Exists(sNewPath));

                if (!bShouldAbort)
                {
                    try
                    {
                        // A failed move aborts the edit in the same way as a cancel or an existing
                        // target.
                        Directory.Move(Path.Combine(sRootDir, m_sPrevNodePath), sNewPath);
                    }
                    catch
                    {
                        bShouldAbort = true;
                    }
                }

                if (bShouldAbort)
                    System.Media.SystemSounds.Beep.Play();


                // The node is captured before base.EndEdit runs. After a successful rename its
                // siblings are re-sorted so binary searches still find the new name.
                TreeNodeAdv oEditedNode = this.ActiveNode;
                base.EndEdit(bShouldAbort);
                if (!bShouldAbort)
                    oEditedNode.Parent.Nodes.Sort();

                m_bIsEditingFolder = false;
            }
            else
                base.EndEdit(bCancel);
        }

        /// <summary>
        /// Create nodes using column info
        /// </summary>
        private void FillNode(TreeNodeAdv oParent, string sPath)
        {
            // A node that already has children is left as is. If reading the directory fails, the
            // node stays empty and is read again on its next fill.
            if (oParent.Nodes.Count != 0) return;

            string[] sFolders;
            try
            {
                sFolders = Directory.GetDirectories(sPath);
            }
            catch (Exception)
            {
                // ignore access exceptions; sometimes the user doesn't have access to the 
                // this node and it blows up when you create it
                return;
            }
            foreach (string sFolder in sFolders)
            {
                TreeNodeAdv oNode = new TreeNodeAdv(Path.GetFileName(sFolder));
                oNode.LabelEdit = true;
                oNode.CheckStateChanged += new EventHandler(oNode_CheckStateChanged);
                oParent.Nodes.Add(oNode);
            }
            // Sorting keeps every child list ordered for FindNodeFromPath's BinarySearch.
            oParent.Nodes.Sort();
        }

        /// <summary>
        /// Walks upward, graying each unchecked parent. It stops at Root or at the first parent
        /// that is already checked or gray.
        /// </summary>
        private void GrayAllUncheckedParents(TreeNodeAdv oNode)
        {
            if (oNode == Root) return;

            TreeNodeAdv oParent = oNode.Parent;
            if (oParent.CheckState == CheckState.Unchecked)
            {
                oParent.CheckState = CheckState.Indeterminate;

                GrayAllUncheckedParents(oParent);
            }
        }

        /// <summary>
        /// Stops as soon as any sibling, including the node itself, is checked or gray. Only gray
        /// parents are cleared, so a checked parent keeps its mark.
        /// </summary>
        private void TestGrayAllUncheckedParents(TreeNodeAdv oNode)
        {
            if (oNode == Root) return;

            TreeNodeAdv oParent = oNode.Parent;
            foreach (TreeNodeAdv oBrother in oParent.Nodes)
            {
                if (oBrother.CheckState != CheckState.Unchecked)
                    return;
            }

            if (oParent.CheckState == CheckState.Indeterminate)
            {
                oParent.CheckState = CheckState.Unchecked;
                TestGrayAllUncheckedParents(oParent);
            }
        }

        /// <summary>
        /// Gray children count as well as checked ones, so partial selections deeper down keep the
        /// node gray.
        /// </summary>
        private bool IsAnyChildCheckedOrGrayed(TreeNodeAdv oNode)
        {
            foreach (TreeNodeAdv oChild in oNode.Nodes)
            {
                if (oChild.CheckState != CheckState.Unchecked)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Select node for path, or the closest match going up
        /// </summary>
        /// <param name="sPath">Path to find</param>
        public void SelectNode(string sPath)
        {
            // With partial matching, a path that does not fully exist selects its deepest existing
            // ancestor.
            TreeNodeAdv oNode = FindNodeFromPath(sPath, true);
            this.SelectedNode = oNode;
        }

        public void CheckNode(string sPath)
        {
            TreeNodeAdv oNode = FindNodeFromPath(sPath, true);
            if (oNode != null)
            {
                CheckNode(oNode);
            }
        }

        /// <summary>
        /// Removes Root's text and then the top node's label, splits the rest on backslashes and
        /// binary-searches each level by label. Example: RootPath "C:\Data\Docs" and
        /// "C:\Data\Docs\A\B" give the parts "A" and "B". If "B" is missing, partial matching
        /// returns A, otherwise null.
        /// </summary>
        public TreeNodeAdv FindNodeFromPath(string sPath, bool bReturnPartialMatch)
        {
            // add special case for root for remote folder view
            if (m_sRootPath == sPath)
                return Root.Nodes[0];

            sPath = IOUtils.SubtractPath(sPath, Root.Text);
            sPath = IOUtils.SubtractPath(sPath, Root.Nodes[0].Text);
            string[] sParts = sPath.Split('\\');

            string sPathSoFar = m_sRootPath;
            TreeNodeAdv oPrevMatched = Root.Nodes[0];

            foreach (string sPart in sParts)
            {
                int iIndex = oPrevMatched.Nodes.BinarySearch(sPart);
                if (iIndex < 0)
                {
                    if (bReturnPartialMatch)
                        break;

                    oPrevMatched = null;
                    break;
                }

                oPrevMatched = oPrevMatched.Nodes[iIndex];

                // append next part of path to current search
                sPathSoFar = Path.Combine(sPathSoFar, sPart);

                // before we continue our search, make sure we have loaded this far
                FillNode(oPrevMatched, sPathSoFar);
            }

            return oPrevMatched;
        }

        /// <summary>
        /// Expands the parent so the checked node is visible, unless the parent is the tree's Root.
        /// </summary>
        public void CheckNode(TreeNodeAdv oNode)
        {
            oNode.Checked = true;
            if (oNode.Parent != this.Root)
                oNode.Parent.Expand();
        }

        /// <summary>
        /// Show appropriate folder menu at node.
        /// </summary>
        private void ShowFolderMenu(Point oLocation, TreeNodeAdv oNode)
        {
            // Item order fixes the indices that BeforePopup enables by position. Separators are
            // placed at indices 1 and 3.
            if (m_oFolderMenu == null)
            {
                EventHandler oEventHandler = new EventHandler(folderMenu_clicked);
                ParentBarItem oParent = MenuHelper.CreateParentItem(string.Empty);
                oParent.Items.Add(MenuHelper.CreateItem(SR.FolderTreeView_NewFolder, oEventHandler, EFolderAction.New));
                oParent.Items.Add(MenuHelper.CreateItem(SR.FileBrowserMenu_CopyClip, oEventHandler, EFolderAction.Copy));
                oParent.Items.Add(MenuHelper.CreateItem(SR.FileBrowserMenu_Paste, oEventHandler, EFolderAction.Paste));
                oParent.Items.Add(MenuHelper.CreateItem(SR.FolderTreeView_Rename, oEventHandler, EFolderAction.Rename));
                oParent.Items.Add(MenuHelper.CreateItem(SR.FolderTreeView_Delete, oEventHandler, EFolderAction.Delete));

                oParent.SeparatorIndices.Add(1);
                oParent.SeparatorIndices.Add(3);
                m_oFolderMenu = new PopupMenu();
                m_oFolderMenu.ParentBarItem = oParent;

                m_oFolderMenu.BeforePopup += new CancelMouseEventHandler(folderMenu_BeforePopup);
            }

            ((BarItem)m_oFolderMenu.ParentBarItem).Tag = oNode;
            // The Tag is replaced on every right-click, so the click handler always acts on the
            // latest node, or on null.
            m_oFolderMenu.Show(this, oLocation);
        }

        /// <summary>
        /// Return new unique folder name
        /// </summary>
        private string UniqueFolderName(string sPath)
        {
            // Tries "NewFolder", then "NewFolder (2)" through "NewFolder (499)". It returns null
            // if all of them exist.
            string sName = "NewFolder";
            if (!Directory.Exists(Path.Combine(sPath, sName)))
                return sName;

            for (int i = 2; i < 500; i++)
            {
                sName = "NewFolder (" + i + ")";
                if (!Directory.Exists(Path.Combine(sPath, sName)))
                    return sName;
            }

            return null;
        }
    }

    /// <summary>
    /// This class creates the basic native window for a tooltip.
    /// </summary>
    internal sealed class NativeTooltipWindow : NativeWindow
    {
        /// <summary>
        /// Win32 tooltip control class name. TTS_BALLOON asks for the balloon style.
        /// </summary>
        private const string TOOLTIP_CLASS = "tooltips_class32";
        private const Int32 TTS_BALLOON = 0x40;

        public NativeTooltipWindow()
            : base()
        { }

        public Boolean IsHandleCreated
        { get { return Handle != IntPtr.Zero; } }

        public void CreateHandle(IWin32Window topLevelControl)
        {
            // After the window is created, SetWindowPos puts it in the topmost z-order, passing
            // zero position and size.
            CreateHandle(GetCreateParams(topLevelControl));

            //Show on top
            NativeMethods.SetWindowPos(this.Handle, NativeMethods.HWND_TOPMOST, 0, 0, 0, 0,
                                        19);
        }

        #region GetCreateParams

        /// <summary>
        /// The popup window is owned by the given top-level window's handle. It combines WS_POPUP
        /// with the balloon style and uses no extended style or caption.
        /// </summary>
        public CreateParams GetCreateParams(IWin32Window topLevelControl)
        {
            var cp = new CreateParams();

            cp.Parent = topLevelControl.Handle;
            cp.ClassName = TOOLTIP_CLASS;
            cp.Style = NativeMethods.WS_POPUP | TTS_BALLOON;
            cp.ExStyle = 0;
            cp.Caption = string.Empty;

            return cp;
        }

        #endregion //GetCreateParams
    }
}
