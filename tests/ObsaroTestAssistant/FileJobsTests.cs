/*
 * Runs the main form's file jobs end to end on real files in a temp folder made for each test:
 * opening, offering autosaved copies for recovery, importing legacy and foreign formats, saving in
 * place and as a new file, writing a temporary copy, closing, merging, cloning and e-mailing. Each
 * test writes its files with SfrxFile or by serializing an older model, turns them into
 * descriptors through Files, and drives the dispatcher under a DialogDriver whose handler, often
 * built by Answer, clicks or closes each dialog the job shows. The constructor turns autosave on
 * into a subfolder and turns dry-type conversion and merge candidates off; Dispose deletes the
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model.OldSFRAModel;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Data;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels;
using Obsaro.UI;
using Obsaro.UI.Grid;
using SFRA.Tests.Helpers;
using SFRA.Tests.SFRA6DataModel;
using Xunit;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The Files jobs of the main form's dispatcher (011 DtaDispatcher): open, recover, import, save,
    /// close, merge, clone and e-mail, on small files written into a temp folder. Files are opened
    /// without changing to the SFRA Results tab (its plot is another job's).
    /// </summary>
    public class FileJobsTests : IDisposable
    {
        static FileJobsTests() => ShippedDefaults.LayBesideHost();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test has its own folder, and its
        /// autosave subfolder is made under it.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "sfrafiles-" + Guid.NewGuid().ToString("N"));

        public FileJobsTests()
        {
            Directory.CreateDirectory(m_sDir);
            // Dta is built before its session preferences are written.
            new Dta();
            // Autosave goes inside the test folder so Dispose removes it; the recovery tests
            // create that subfolder themselves before writing copies into it.
            Dta.SessionPreferences.AutoSaveTest = true;
            Dta.SessionPreferences.AutoSaveFolder = Path.Combine(m_sDir, "autosave");
            // Both are off for every test; only the merge-candidates test switches
            // ShowMergeCandidates back on.
            Dta.SessionPreferences.ConvertToDryType = false;
            Dta.SessionPreferences.ShowMergeCandidates = false;
        }

        public void Dispose() { Directory.Delete(m_sDir, true); }

        /// <summary>
        /// Writes a new two-winding model with the given serial and UTC session creation time into
        /// the test folder and returns its path; a failed Serialize fails the test at once.
        /// </summary>
        private string SfrxFile(string sName, string sSerial, DateTime oCreated)
        {
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
            oModel.Nameplate.SerialNumber = sSerial;
            oModel.CurrentDtaSession.SessionCreatedDate_UTC = oCreated;
            string sFile = Path.Combine(m_sDir, sName);
            Assert.True(oModel.Serialize(sFile));
            return sFile;
        }

        /// <summary>The files as the browser's scan lists them.</summary>
        private static IFileDescriptor[] Files(params string[] asFiles)
        {
            // CurrentDTAFileDescriptors is reached through the type, so it is shared; clearing it
            // first keeps descriptors from earlier calls out of the result.
            DtaFileScanner.CurrentDTAFileDescriptors.Clear();
            foreach (string sFile in asFiles)
            {
                DtaFileDescriptor oDescriptor = new DtaFileDescriptor { FullPath = sFile };
                // Each descriptor reads its file before it is listed;
                // ForeignFileListedValidOpensAsThePickedApparatus then filters on IsValid.
                oDescriptor.ReadModel();
                DtaFileScanner.CurrentDTAFileDescriptors.Add(oDescriptor);
            }
            // The result is an array copy of the shared list, taken after all the given files have
            // been added.
            return DtaFileScanner.CurrentDTAFileDescriptors.ToArray();
        }

        private static void Open(DtaMainForm oForm, string sFile)
        {
            oForm.DtaDispatcher.OpenFiles(Files(sFile), EFileOpenType.UseDefault, false);
        }

        /// <summary>Answers a dialog: the file dialog with a path, a named button by a click, any other by closing.</summary>
        private static Action<Form> Answer(string sSaveAs = null, string sButton = null)
        {
            // Returns the handler rather than running it, so one Answer can be given to a
            // DialogDriver or called on a dialog from inside another handler.
            return oDlg =>
            {
                // Find searches nested controls too; with no button name there is nothing to find,
                // and the empty array lets the dialog fall through to closing.
                Control[] aoButton = sButton == null ? new Control[0] : oDlg.Controls.Find(sButton, true);
                // The Save As case is taken only when a path was given, and the dialog is matched
                // by its title text.
                if (sSaveAs != null && oDlg.Text == "Save As")
                {
                    // Mono's file dialog may still be filling itself in: the name is given until it closes.
                    Timer oRetry = new Timer { Interval = 200 };
                    oRetry.Tick += (s, e) =>
                    {
                        // Each tick, 200 ms apart, types the path and clicks Save while the dialog
                        // is visible; once it has closed the timer disposes itself and stops.
                        if (!oDlg.Visible) { oRetry.Dispose(); return; }
                        // The file-name box is the one control whose exact type is ComboBox, not a
                        // subclass, and that is not a drop-down list; Single fails if there is
                        // none or more than one.
                        oDlg.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = sSaveAs;
                        oDlg.Controls.OfType<Button>().Single(c => c.Text == "Save").PerformClick();
                    };
                    oRetry.Start();
                }
                else if (aoButton.Length > 0)
                    ((Button)aoButton[0]).PerformClick();
                else
                    oDlg.Close();
            };
        }

        [Fact]
        public void AutosavedCopyNewerThanTheFileIsOfferedAndOpenedUnderTheFilesName()
        {
            // The file is stamped an hour old, so the autosaved copy written next is newer than
            // it.
            string sFile = SfrxFile("T1.sfrx", "SN-1", DateTime.UtcNow);
            File.SetLastWriteTime(sFile, DateTime.Now.AddHours(-1));
            Directory.CreateDirectory(Dta.SessionPreferences.AutoSaveFolder);
            SFRADataModel oAuto = SFRADataModel.DeserializeFull(sFile);
            oAuto.Nameplate.SerialNumber = "RECOVERED";
            // The copy is named after T1 and holds a changed serial, so the opened model shows
            // whether the copy or the file was used.
            oAuto.Serialize(Path.Combine(Dta.SessionPreferences.AutoSaveFolder, "AutoSave_T1_2026-01-01_000000_000.sfrx"));

            using (DialogDriver oDriver = new DialogDriver(Answer(sButton: "btnUseRecoveredFile")))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                Open(oForm, sFile);
                // The titles the driver saw are checked by prefix, since the recovery dialog's
                // title starts with its type name.
                Assert.Contains(oDriver.Titles, s => s.StartsWith(nameof(FileRecoveryDialog)));
                Assert.Equal("RECOVERED", DtaDispatcher.Model.Nameplate.SerialNumber);
                // The recovered model is open, yet the current file path stays the original
                // file's, not the autosave's.
                Assert.Equal(sFile, DtaDispatcher.CurrentOpenFile);
            }
        }

        [Fact]
        public void AutosavedCopiesOfFilesOfLikeNamesAreNotOffered()
        {
            string sFile = SfrxFile("T1.sfrx", "SN-1", DateTime.UtcNow);
            File.SetLastWriteTime(sFile, DateTime.Now.AddHours(-1));
            Directory.CreateDirectory(Dta.SessionPreferences.AutoSaveFolder);
            // Copies for T10 and T1_AT begin like T1's name but belong to other files; none of
            // them may be offered for T1.
            foreach (string sOther in new[] { "T10", "T1_AT" })
                File.Copy(SfrxFile(sOther + ".sfrx", "SN-" + sOther, DateTime.UtcNow), Path.Combine(Dta.SessionPreferences.AutoSaveFolder, "AutoSave_" + sOther + "_2026-01-01_000000_000.sfrx"));

            using (DialogDriver oDriver = new DialogDriver(Answer(sButton: "btnUseRecoveredFile")))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                // A file whose name differs from T1 only by a dot is opened and autosaved through
                // the program, so its copy is named by the dispatcher, not by the test.
                Open(oForm, SfrxFile("T.1.sfrx", "SN-T.1", DateTime.UtcNow));
                Assert.True(oForm.DtaDispatcher.AutoSave());        // T.1's autosave, named by the program
                Open(oForm, sFile);
                // No dialog at all was shown, so no copy was offered, and the file's own serial
                // was read.
                Assert.Empty(oDriver.Titles);
                Assert.Equal("SN-1", DtaDispatcher.Model.Nameplate.SerialNumber);
            }
        }

        [Fact]
        public void RecoveryDialogTextHoldsTheAutosavedCopysAndTheFilesDates()
        {
            // Two fixed, distinct times for the file and the copy, so each can be searched for in
            // the dialog's text.
            DateTime oFileTime = new DateTime(2024, 2, 3, 4, 5, 6), oAutoTime = new DateTime(2025, 7, 8, 9, 10, 11);
            string sFile = SfrxFile("T3.sfrx", "SN-3", DateTime.UtcNow);
            Directory.CreateDirectory(Dta.SessionPreferences.AutoSaveFolder);
            string sAuto = Path.Combine(Dta.SessionPreferences.AutoSaveFolder, "AutoSave_T3_2026-01-01_000000_000.sfrx");
            // The copy is equal to the file; only the write times, set after copying, differ, and
            // the copy's is the later one.
            File.Copy(sFile, sAuto);
            File.SetLastWriteTime(sFile, oFileTime);
            File.SetLastWriteTime(sAuto, oAutoTime);
            string sText = null;
            using (DialogDriver oDriver = new DialogDriver(oDlg =>
            {
                // Only the recovery dialog's text is kept; every dialog, that one included, is
                // then closed.
                if (oDlg is FileRecoveryDialog) sText = oDlg.Controls.Find("txtExplanation", true).Single().Text;
                oDlg.Close();
            }))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                Open(oForm, sFile);
            }
            // Each time must appear in the current culture's long date format, then a space, then
            // the long time format.
            foreach (DateTime oTime in new[] { oAutoTime, oFileTime })
                Assert.Contains(oTime.ToLongDateString() + " " + oTime.ToLongTimeString(), sText);
        }

        [Fact]
        public void FilesTabBuildsWhenTheLastBrowsedFolderIsGone()
        {
            // Application.UserAppDataRegistry is this application's per-user key; the
            // BrowserFolder value read here is written back in finally.
            RegistryKey oKey = Application.UserAppDataRegistry;
            object oWas = oKey.GetValue("BrowserFolder");
            // Points the last browsed folder at a subfolder that was never created.
            oKey.SetValue("BrowserFolder", Path.Combine(m_sDir, "gone"));
            try
            {
                using (DialogDriver oDriver = new DialogDriver(Answer()))
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    oForm.Show();
                    Assert.NotNull(oForm.FindOuterTabPageBySelector(ECysaRoMainTabs.Files));
                }
            }
            finally
            {
                // With no earlier value an empty string is written, since RegistryKey.SetValue
                // throws on a null value.
                oKey.SetValue("BrowserFolder", oWas ?? "");
            }
        }

        [Fact]
        public void LegacySfraFileImported()
        {
            // Builds a small legacy SFRA model: a two-winding transformer with HV and LV1 ratings
            // and one trace H1-H2 with two frequency points.
            SfraData oOld = new SfraData();
            oOld.Transformer.SerialNumber = "SN-S1";
            oOld.Transformer.WindingCount = 2;
            oOld.Transformer.HV = 138;
            oOld.Transformer.LV1 = 13.8;
            oOld.TestSetup.TraceName = "H1-H2";
            oOld.TestSetup.TestSetting = new TestSetting("H1", "H2");
            oOld.TestSetup.TimeStamp = new DateTime(2021, 3, 4, 10, 0, 0);
            oOld.TestSetup.TestDate = oOld.TestSetup.TimeStamp;
            // Initialize is called with 2 before the two SetSingleResult calls that give the
            // points.
            oOld.Initialize(2);
            oOld.SetSingleResult(new SingleFrequencyResult(0, 20, -10, 45));
            oOld.SetSingleResult(new SingleFrequencyResult(1, 2000, -20, -10));
            string sFile = Path.Combine(m_sDir, "old.sfra");
            File.WriteAllText(sFile, SfraData.SerializeToString(oOld));

            using (DialogDriver oDriver = new DialogDriver(Answer()))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                Open(oForm, sFile);
                Assert.Equal(EApparatus.TwoWindingTransformer, DtaDispatcher.Model.ApparatusType);
                Assert.Equal("SN-S1", DtaDispatcher.Model.Nameplate.SerialNumber);
                // The one trace is imported as the only custom SFRA test, and its trace name
                // becomes the TestIdentifier.
                Assert.Equal("H1-H2", Assert.Single(DtaDispatcher.Model.CurrentSessionApparatus.SFRACustomTestList).TestIdentifier);
            }
        }

        [Fact]
        public void ForeignFileListedValidOpensAsThePickedApparatus()
        {
            // The .frax text comes from ForeignReaderTests; the apparatus picker shown on open is
            // answered with index 2 of cboApparatus, the three-winding transformer the assert
            // below expects.
            string sFile = Path.Combine(m_sDir, "trace.frax");
            File.WriteAllText(sFile, ForeignReaderTests.FraxText);
            using (DialogDriver oDriver = new DialogDriver(oDlg =>
            {
                ((ComboBox)oDlg.Controls.Find("cboApparatus", true).Single()).SelectedIndex = 2;     // three-winding
                ((Button)oDlg.Controls.Find("btnSelect", true).Single()).PerformClick();
            }))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                // Open takes the browser's valid selection only (FileBrowserListView.ValidSelectedFileDescriptors).
                oForm.DtaDispatcher.OpenFiles(Files(sFile).Where(o => o.IsValid).ToArray(), EFileOpenType.UseDefault, false);
                Assert.Equal(EApparatus.ThreeWindingTransformer, DtaDispatcher.Model.ApparatusType);
                Assert.Equal("SN-F1", DtaDispatcher.Model.Nameplate.SerialNumber);
            }
        }

        [Fact]
        public void SavedInPlaceAndSavedAsANewFile()
        {
            string sFile = SfrxFile("T2.sfrx", "SN-2", DateTime.UtcNow);
            string sNew = Path.Combine(m_sDir, "T2-copy.sfrx");
            using (DialogDriver oDriver = new DialogDriver(Answer(sSaveAs: sNew)))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                Open(oForm, sFile);
                DtaDispatcher.Model.Nameplate.SerialNumber = "SAVED";
                // SaveTestPlan(false) writes over the open file, and reading the file back shows
                // the changed serial.
                Assert.True(oForm.DtaDispatcher.SaveTestPlan(false));
                Assert.Equal("SAVED", SFRADataModel.DeserializeFull(sFile).Nameplate.SerialNumber);

                // SaveTestPlan(true) asks for a path, which Answer types into Save As; the
                // dispatcher then moves to the new file in its current path, the model's FilePath
                // and the window title.
                Assert.True(oForm.DtaDispatcher.SaveTestPlan(true));
                Assert.Equal(sNew, DtaDispatcher.CurrentOpenFile);
                Assert.Equal(sNew, DtaDispatcher.Model.FilePath);       // the report tree's file column
                Assert.Contains("T2-copy.sfrx", oForm.Text);
                Assert.Equal("SAVED", SFRADataModel.DeserializeFull(sNew).Nameplate.SerialNumber);
            }
        }

        [Fact]
        public void ImportedFileSavedAsSfrxThenCancelledAtTheBackupQuestionKeepsItsPath()
        {
            string sFile = Path.Combine(m_sDir, "trace.frax");
            File.WriteAllText(sFile, ForeignReaderTests.FraxText);
            string sNew = Path.Combine(m_sDir, "trace.sfrx");
            // Three dialogs are answered: the apparatus picker with index 1, Save As with the new
            // .sfrx path, and any other by setting DialogResult to Cancel.
            using (DialogDriver oDriver = new DialogDriver(oDlg =>
            {
                if (oDlg is SFRADTAApparatusPicker)
                {
                    ((ComboBox)oDlg.Controls.Find("cboApparatus", true).Single()).SelectedIndex = 1;
                    ((Button)oDlg.Controls.Find("btnSelect", true).Single()).PerformClick();
                }
                else if (oDlg.Text == "Save As")
                    Answer(sSaveAs: sNew)(oDlg);
                else
                    oDlg.DialogResult = DialogResult.Cancel;      // the backup question
            }))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                Open(oForm, sFile);
                // Saving the imported file asks for an .sfrx path; cancelling the backup question
                // afterwards makes the save fail, writes no new file and keeps the imported path
                // as current.
                Assert.False(oForm.DtaDispatcher.SaveTestPlan(false));
                Assert.False(File.Exists(sNew));
                Assert.Equal(sFile, DtaDispatcher.CurrentOpenFile);
            }
        }

        [Fact]
        public void ReportsTemporaryCopyIsTheFileWrittenAndGoesWithIt()
        {
            string sFile = SfrxFile("R1.sfrx", "SN-R", DateTime.UtcNow);
            using (DialogDriver oDriver = new DialogDriver(Answer()))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                Open(oForm, sFile);
                // SaveModelToTemp returns the path of the copy it wrote, and reading that back
                // shows it holds the open model.
                string sTemp = oForm.DtaDispatcher.SaveModelToTemp(DtaDispatcher.Model);
                Assert.Equal("SN-R", SFRADataModel.DeserializeFull(sTemp).Nameplate.SerialNumber);
                File.Delete(sTemp);     // as the report panels do after rendering
                // No file with the copy's base name and any extension is left after deleting it,
                // so nothing beside the copy stays behind.
                Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(sTemp), Path.GetFileNameWithoutExtension(sTemp) + ".*"));
            }
        }

        [Fact]
        public void CloseAsksToSaveAChangedFileThenClosesIt()
        {
            string sFile = SfrxFile("T3.sfrx", "SN-3", DateTime.UtcNow);
            // Every dialog answers No, so the save question returns No and nothing is written.
            using (DialogDriver oDriver = new DialogDriver(oDlg => oDlg.DialogResult = DialogResult.No))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                Open(oForm, sFile);
                // Marks the model as changed, which is what makes CheckSave ask.
                oForm.DtaDispatcher.ModelNeedsSave = true;
                Assert.Equal(DialogResult.No, oForm.DtaDispatcher.CheckSave());
                // After closing, the static Model is null and CurrentOpenFile is the empty string,
                // not null.
                oForm.DtaDispatcher.CloseCurrentFile();
                Assert.Null(DtaDispatcher.Model);
                Assert.Equal("", DtaDispatcher.CurrentOpenFile);
            }
        }

        [Fact]
        public void TwoFilesOfOneTransformerMergedIntoANewFileAndSetAside()
        {
            // The same serial with sessions created in different years gives one transformer with
            // two sessions to merge.
            string sOld = SfrxFile("M1-2019.sfrx", "SN-M", new DateTime(2019, 1, 1));
            string sNew = SfrxFile("M1-2021.sfrx", "SN-M", new DateTime(2021, 1, 1));
            string sMerged = Path.Combine(m_sDir, "merged.sfrx");
            using (DialogDriver oDriver = new DialogDriver(Answer(sSaveAs: sMerged)))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                // MergeFiles asks for the merged path; afterwards the merged file is open and
                // holds both sessions, and each source has been renamed with a trailing ~ so it is
                // gone under its own name.
                oForm.DtaDispatcher.MergeFiles(Files(sOld, sNew));
                Assert.Equal(sMerged, DtaDispatcher.CurrentOpenFile);
                Assert.Equal(sMerged, DtaDispatcher.Model.FilePath);
                Assert.Equal(2, SFRADataModel.DeserializeFull(sMerged).DtaSession.Count);
                Assert.True(File.Exists(sOld + "~") && !File.Exists(sOld));
                Assert.True(File.Exists(sNew + "~") && !File.Exists(sNew));
            }
        }

        [Fact]
        public void MergeCandidatesReviewedInThePickerAndMerged()
        {
            // The only test with merge candidates on; the next test's constructor turns it off
            // again.
            Dta.SessionPreferences.ShowMergeCandidates = true;
            string sOld = SfrxFile("P1-2019.sfrx", "SN-P", new DateTime(2019, 1, 1));
            string sNew = SfrxFile("P1-2021.sfrx", "SN-P", new DateTime(2021, 1, 1));
            string sMerged = Path.Combine(m_sDir, "reviewed.sfrx");
            // Starts at -1, outside the asserted range, so a picker whose timer never fired fails
            // the range check.
            int icLayouts = -1;
            string sSerialShown = null, sSessionsShown = null;
            using (DialogDriver oDriver = new DialogDriver(oDlg =>
            {
                if (oDlg is MergePickerDialog)
                {
                    // Left showing a while, the picker lays itself out a few times at most, not without end.
                    int icSeen = 0;
                    // Counts the Layout events from the moment the picker is handled until the
                    // timer fires 500 ms later.
                    oDlg.Layout += (s, e) => icSeen++;
                    Timer oLater = new Timer { Interval = 500 };
                    // Fires once: the timer disposes itself, stores the layout count and the cells
                    // [3, 2] of apparatusGrid and [3, 3] of mergefilesGrid, then clicks Merge.
                    oLater.Tick += (s, e) => { oLater.Dispose(); icLayouts = icSeen; sSerialShown = ((BoundGrid)oDlg.Controls.Find("apparatusGrid", true).Single())[3, 2].Text; sSessionsShown = ((BoundGrid)oDlg.Controls.Find("mergefilesGrid", true).Single())[3, 3].Text; ((Button)oDlg.Controls.Find("btnMerge", true).Single()).PerformClick(); };
                    oLater.Start();
                }
                else if (oDlg.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Retry))
                    oDlg.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.Retry).PerformClick();     // review the group
                else
                    Answer(sSaveAs: sMerged)(oDlg);
            }))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                // The two files are passed as the first list, with an empty array as the second
                // and null as the third.
                oForm.DtaDispatcher.HandleFileListChanged(Files(sOld, sNew), new IFileDescriptor[0], null);
                // Up to 10 layouts pass; -1 would mean the count was never read.
                Assert.InRange(icLayouts, 0, 10);
                Assert.Equal("SN-P", sSerialShown);     // the apparatus grid's serial number value cell
                Assert.Equal("1", sSessionsShown);      // the first candidate's session count
                Assert.Equal(2, SFRADataModel.DeserializeFull(sMerged).DtaSession.Count);
            }
        }

        [Fact]
        public void ClonedFromTheFileListsMenuIntoANewFileWithOneEmptySessionAndMarkedSerial()
        {
            string sFile = SfrxFile("C1.sfrx", "SN-C", new DateTime(2019, 1, 1));
            string sClone = Path.Combine(m_sDir, "C1-clone.sfrx");
            using (DialogDriver oDriver = new DialogDriver(Answer(sSaveAs: sClone)))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                ListView oList = oForm.FileBrowser.ListView.List;
                // Adds the file to the browser's list for the test folder and selects it, so a
                // right-click has an item to act on.
                oForm.FileBrowser.ListView.AddItems(m_sDir, Files(sFile), true);
                oList.Items[0].Selected = true;
                // OnMouseUp is called by reflection with the right button at point 5,5; the menu's
                // strip is then read through two private members.
                NameplateJobsTests.Invoke(oList, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));     // a right click in the list
                ContextMenuStrip oMenu = (ContextMenuStrip)NameplateJobsTests.Member(NameplateJobsTests.Member(oList, "m_oContextMenu"), "m_oStrip");
                ((ToolStripItem)Assert.Single(oMenu.Items)).PerformClick();      // Clone
                SFRADataModel oClone = SFRADataModel.DeserializeFull(sClone);
                // The clone's serial keeps the source serial, followed by a space and an opening
                // bracket.
                Assert.StartsWith("SN-C [", oClone.Nameplate.SerialNumber);
                // The clone has exactly one session, and its creation time is not the source
                // session's.
                Assert.NotEqual(new DateTime(2019, 1, 1), Assert.Single(oClone.DtaSession).SessionCreatedDate_UTC);
            }
        }

        [Fact]
        public void EMailOfTwoFilesLeavesAMessageNamingBothAttachments()
        {
            string sOne = SfrxFile("E1.sfrx", "SN-E", DateTime.UtcNow), sTwo = SfrxFile("E2.sfrx", "SN-E", DateTime.UtcNow);
            string sMail = Path.Combine(m_sDir, "mail");
            // Cleared again in finally, so later tests run without the variable.
            Environment.SetEnvironmentVariable("SFRA_MAIL_DIR", sMail);     // the mail program stand-in's folder
            try
            {
                using (DialogDriver oDriver = new DialogDriver(Answer()))
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    oForm.Show();
                    oForm.DtaDispatcher.EMailFiles(Files(sOne, sTwo));
                    // No dialog was shown, so the e-mail went through without a prompt or an error
                    // message.
                    Assert.Empty(oDriver.Titles);
                    // Exactly one message file is written for both files, and it names each
                    // attachment by file name and full path.
                    string sMessage = File.ReadAllText(Assert.Single(Directory.GetFiles(sMail)));
                    Assert.Contains("Attachment: E1.sfrx (" + sOne + ")", sMessage);
                    Assert.Contains("Attachment: E2.sfrx (" + sTwo + ")", sMessage);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("SFRA_MAIL_DIR", null);
            }
        }
    }
}
