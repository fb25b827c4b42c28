/*
 * Tests the file browsers against real temporary folders: FileBrowser lists only the files
 * matching its type's pattern in one folder and hands the selection to an IFileHandler;
 * FilesTabPanel keeps recent files newest first; the tree browser pastes a copied folder. Each
 * test writes its temporary folder into its own registry subkey, which FileTypeInfo names, so the
 * browser starts there, and deletes both the folder and the subkey in finally. The Host stub
 * records only OpenFiles calls; TreeBrowser exposes the protected tree so that PasteSourceInTree
 * can drive its folder menu.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.UI;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.OuterTabPanels;
using Obsaro.UI.Shared;
using SFRA.Tests.Helpers;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Xunit;

namespace SFRA.Tests.Obsaro.UI
{
    /// <summary>
    /// xUnit makes a new instance of this class for each test, so each test gets a fresh
    /// REGISTRY_SUBKEY.
    /// </summary>
    public class FileBrowserTests
    {
        // The browser keeps its folder in the user's registry, which every Mono program of this
        // user shares (~/.mono/registry): each test keeps its own key, so that no other run's
        // folder (deleted by then) is read.
        private readonly string REGISTRY_SUBKEY = "SFRA.Tests.FileBrowser-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// IFileHandler stub. Only OpenFiles is recorded, once per call with the array it got; the
        /// other handler calls do nothing.
        /// </summary>
        private class Host : IFileHandler
        {
            public readonly List<IFileDescriptor[]> Opened = new List<IFileDescriptor[]>();
            public FileBrowserInfo FileBrowserInfo { get; set; }
            public List<string> CurrentOpenFiles { get; } = new List<string>();
            public void OpenFiles(IFileDescriptor[] aoFiles, EFileOpenType eOpenType, bool bChangeTabs) { Opened.Add(aoFiles); }
            public void HandleNewWindowMenuItemClick(object oSender) { }
            public void ReportFiles(IFileDescriptor[] aoFiles) { }
            public void EnqueueFiles(IFileDescriptor[] aoFiles) { }
            public void EMailFiles(IFileDescriptor[] aoFiles) { }
        }

        private class TreeBrowser : TreeFileBrowser
        {
            public TreeBrowser(IFileHandler oHost) : base(oHost) { }
            /// <summary>
            /// Exposes the protected m_oTree so the paste helper can reach the tree's private menu.
            /// </summary>
            public FileSystemTreeView Tree => m_oTree;
        }

        /// <summary>
        /// Pumps Windows messages until fDone holds or 10 seconds pass. A timeout returns quietly,
        /// so the next assert is the one that fails.
        /// </summary>
        private static void WaitFor(Func<bool> fDone)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (!fDone() && oWatch.ElapsedMilliseconds < 10000)
                Application.DoEvents();
        }

        [Fact]
        public void BrowserListsTheFilesOfItsTypesInTheFolderAndOpensTheSelection()
        {
            // A fresh GUID in the folder name keeps runs from seeing each other's files.
            string sFolder = Path.Combine(Path.GetTempPath(), "ui008-browser-" + Guid.NewGuid().ToString("N"));
            // "sub" holds its own c.sfrx, and notes.txt does not match the pattern; both must stay
            // out of the listing.
            Directory.CreateDirectory(Path.Combine(sFolder, "sub"));
            File.WriteAllText(Path.Combine(sFolder, "a.sfrx"), "a");
            File.WriteAllText(Path.Combine(sFolder, "b.sfrx"), "b");
            File.WriteAllText(Path.Combine(sFolder, "notes.txt"), "c");
            File.WriteAllText(Path.Combine(sFolder, "sub", "c.sfrx"), "d");
            // The single type matches "*.sfrx", names this test's registry subkey and defaults to
            // sFolder.
            var oInfo = new FileBrowserInfo(false, false)
            {
                FileTypesInfo = new[] { new FileTypeInfo(0, "SFRA", new[] { "*.sfrx" }, DefaultFileDescriptor.ColumnInfo, REGISTRY_SUBKEY, sFolder) },
                IsExclusiveTypes = true,
                FileScanner = new DefaultFileScanner(),
            };
            var oHost = new Host { FileBrowserInfo = oInfo };
            // The browser starts in the folder stored for its type.
            Application.UserAppDataRegistry.CreateSubKey(REGISTRY_SUBKEY).SetValue("BrowserFolder", sFolder);
            try
            {
                using (var oForm = new Form())
                {
                    var oBrowser = new FileBrowser(oHost);
                    oForm.Controls.Add(oBrowser);
                    oForm.Show();
                    // The listing fills after activation while messages are pumped, hence the
                    // WaitFor before reading the items.
                    oBrowser.OnActivated();
                    WaitFor(() => oBrowser.FileDescriptors.Length > 0);

                    // Only the folder's own files of the browser's type are listed.
                    string[] asListed = oBrowser.ListView.List.Items.Cast<ListViewItem>().Select(o => o.Text).OrderBy(s => s).ToArray();
                    Assert.Equal(new[] { "a.sfrx", "b.sfrx" }, asListed);
                    // The Open button is the hint control right after the New button's index.
                    Control oOpen = oBrowser.HintControls[oBrowser.HintButtonIndex_New + 1];
                    Assert.False(oOpen.Enabled);

                    // Selecting one file enables Open, which hands the file to the handler.
                    oBrowser.ListView.List.Items[0].Selected = true;
                    Assert.True(oOpen.Enabled);
                    ((Button)oOpen).PerformClick();
                    // Single().Single() demands one OpenFiles call with one file, and that file
                    // must be the descriptor kept in the list item's Tag.
                    Assert.Equal(oBrowser.ListView.List.Items[0].Tag, oHost.Opened.Single().Single());

                    // A missing folder lists nothing.
                    oBrowser.CurrentFolder = Path.Combine(sFolder, "missing");
                    // The listing is checked right after the folder is set, with no wait, so the
                    // change takes effect at once.
                    Assert.Empty(oBrowser.ListView.List.Items);
                }
            }
            finally
            {
                Directory.Delete(sFolder, true);
                // The false argument lets the cleanup go on when the subkey is already gone.
                Application.UserAppDataRegistry.DeleteSubKeyTree(REGISTRY_SUBKEY, false);
            }
        }

        [Fact]
        public void FilesTabShowsTheChosenBrowserAndRecentFilesNewestFirst()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "ui008-mru-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            string sOld = Path.Combine(sFolder, "old.sfrx"), sNew = Path.Combine(sFolder, "new.sfrx");
            File.WriteAllText(sOld, "a");
            File.WriteAllText(sNew, "b");
            // One scanner builds both the browser's descriptors and the ones passed to UpdateMRU.
            var oScanner = new DefaultFileScanner();
            // With UseTreeBrowserWithNewFilter set, the panel's browser is a
            // TreeFileBrowser_NewFilter, as the first assert checks.
            var oInfo = new FileBrowserInfo(false, false)
            {
                FileTypesInfo = new[] { new FileTypeInfo(0, "SFRA", new[] { "*.sfrx" }, DefaultFileDescriptor.ColumnInfo, REGISTRY_SUBKEY, sFolder) },
                MRUColumnInfo = DefaultFileDescriptor.ColumnInfo,
                IsExclusiveTypes = true,
                FileScanner = oScanner,
                UseTreeBrowserWithNewFilter = true,
            };
            Application.UserAppDataRegistry.CreateSubKey(REGISTRY_SUBKEY).SetValue("BrowserFolder", sFolder);
            // The recent files are the user's, which other tests' opens (and other runs) fill too.
            new global::Obsaro.Util.MRUList("MRUFiles", 10).Values = new string[0];
            try
            {
                using (var oFiles = new FilesTabPanel(new Host { FileBrowserInfo = oInfo }))
                {
                    Assert.IsType<TreeFileBrowser_NewFilter>(oFiles.FileBrowser);
                    // No web service is configured, so the panel has no web service panel.
                    Assert.Null(oFiles.WebServicePanel);
                    Assert.NotNull(oFiles.FindInnerTabPageBySelector(EFilePanelTab.Recent));

                    // Opened in the order old, new, old: old comes first and appears once, then
                    // new.
                    oFiles.UpdateMRU(oScanner.GetFileDescriptor(sOld, 0));
                    oFiles.UpdateMRU(oScanner.GetFileDescriptor(sNew, 0));
                    oFiles.UpdateMRU(oScanner.GetFileDescriptor(sOld, 0));
                    // The file opened last comes first, once; a file gone from disk is left out.
                    Func<string[]> fListed = () => oFiles.MruPanel.ListView.List.Items.Cast<ListViewItem>().Select(o => o.Text).ToArray();
                    Assert.Equal(new[] { "old.sfrx", "new.sfrx" }, fListed());
                    File.Delete(sNew);
                    // Only after RefreshFileList does the deleted file drop out of the list.
                    oFiles.MruPanel.RefreshFileList();
                    Assert.Equal(new[] { "old.sfrx" }, fListed());
                }
            }
            finally
            {
                Directory.Delete(sFolder, true);
                Application.UserAppDataRegistry.DeleteSubKeyTree(REGISTRY_SUBKEY, false);
            }
        }

        /// <summary>
        /// Runs fTest on a tree browser rooted at a new folder holding "source" (with a.sfrx) and
        /// "target", with "source" on the clipboard as its Copy puts it. fTest gets the folder, the
        /// root's node and a paste that opens a node's folder menu as a right-click on it opens it
        /// and clicks its Paste (item 2).
        /// </summary>
        private void PasteSourceInTree(Action<string, TreeNodeAdv, Action<TreeNodeAdv>> fTest)
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "ui008-paste-" + Guid.NewGuid().ToString("N"));
            // "target" is created before "source", and the tests take the root's second child
            // (Nodes[1]) to be "target".
            Directory.CreateDirectory(Path.Combine(sFolder, "target"));
            Directory.CreateDirectory(Path.Combine(sFolder, "source"));
            File.WriteAllText(Path.Combine(sFolder, "source", "a.sfrx"), "a");
            var oInfo = new FileBrowserInfo(false, false)
            {
                FileTypesInfo = new[] { new FileTypeInfo(0, "SFRA", new[] { "*.sfrx" }, DefaultFileDescriptor.ColumnInfo, REGISTRY_SUBKEY, sFolder) },
                IsExclusiveTypes = true,
                FileScanner = new DefaultFileScanner(),
            };
            Application.UserAppDataRegistry.CreateSubKey(REGISTRY_SUBKEY).SetValue("BrowserFolder", sFolder);
            try
            {
                using (var oForm = new Form())
                {
                    // TreeBrowser rather than TreeFileBrowser, for access to the protected tree.
                    var oBrowser = new TreeBrowser(new Host { FileBrowserInfo = oInfo });
                    oForm.Controls.Add(oBrowser);
                    oForm.Show();
                    FileSystemTreeView oTree = oBrowser.Tree;
                    // The folder is placed on the clipboard as a file drop list holding its path.
                    Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection { Path.Combine(sFolder, "source") });
                    fTest(sFolder, oTree.Nodes[0], oNode =>
                    {
                        // The private menu method is called with Point.Empty; the node argument
                        // chooses the folder the paste goes into.
                        typeof(FileSystemTreeView).GetMethod("ShowFolderMenu", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(oTree, new object[] { System.Drawing.Point.Empty, oNode });
                        var oMenu = (PopupMenu)typeof(FileSystemTreeView).GetField("m_oFolderMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oTree);
                        oMenu.ParentBarItem.Items[2].PerformClick();
                    });
                }
            }
            finally
            {
                Directory.Delete(sFolder, true);
                Application.UserAppDataRegistry.DeleteSubKeyTree(REGISTRY_SUBKEY, false);
            }
        }

        [Fact]
        public void FolderPastedOnAnotherFolderOfTheTreeBecomesItsSubfolder()
        {
            PasteSourceInTree((sFolder, oRoot, fPaste) =>
            {
                // Onto "target" (the root's second child): a subfolder of the same name.
                fPaste(oRoot.Nodes[1]);
                // The folder arrives whole, as "target/source/a.sfrx", and its contents are not
                // merged into "target".
                Assert.True(File.Exists(Path.Combine(sFolder, "target", "source", "a.sfrx")));
                Assert.False(File.Exists(Path.Combine(sFolder, "target", "a.sfrx")));

                // Onto the folder it came from: a copy with a new name.
                fPaste(oRoot);
                // The copy's folder name comes from SR.File_CopyOf, so the check follows the
                // current language's text.
                Assert.True(File.Exists(Path.Combine(sFolder, global::CysaRo.LocalizedStrings.SR.File_CopyOf("source"), "a.sfrx")));
                // The file must not be spilled loose into the root.
                Assert.False(File.Exists(Path.Combine(sFolder, "a.sfrx")));
            });
        }

        [Fact]
        public void FolderPastedWhereOneOfItsNameIsAsksBeforeOverwritingIt()
        {
            PasteSourceInTree((sFolder, oRoot, fPaste) =>
            {
                string sCopied = Path.Combine(sFolder, "target", "source", "a.sfrx");
                fPaste(oRoot.Nodes[1]);
                // Changing the copied file's text makes an overwrite by the second paste visible.
                File.WriteAllText(sCopied, "edited");

                // Pasted again, the user is asked first, and No skips the folder.
                using (var oDriver = new DialogDriver(oForm => oForm.DialogResult = DialogResult.No))
                {
                    fPaste(oRoot.Nodes[1]);
                    // Exactly one dialog is shown during the second paste.
                    Assert.Single(oDriver.Titles);
                }
                // The file still holds "edited", so answering No left the existing folder as it
                // was.
                Assert.Equal("edited", File.ReadAllText(sCopied));
            });
        }
    }
}
