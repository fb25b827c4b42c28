/*
 * Drives a shown main form through its Reports, Preferences and Help licence tabs as a user would,
 * then checks the written report files, the painted preview and the preferences read back
 * afterwards. Each test writes its input files into its own temporary folder, which the
 * constructor creates and Dispose deletes with everything in it. Before the main form, a
 * DialogDriver is set up with a callback, mostly Answer, that fills in or closes the dialogs the
 * form raises. ClickReport stores the output path in m_sOutput just before pressing a report
 * button, so Answer can type that path into the save dialog. Several tests that change session
 * preferences put the earlier values back in a finally block and save them, so later tests start
 * from the same settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
using SFRA.Tests.Helpers;
using SFRA.Tests.Reporting;
using Xunit;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The Reports tab (011 ReportPanel and SFRA_ReportDetailsPanel handing on to 005's
    /// ReportHelper), its content and styling, and the Preferences and licence panels, driven on a
    /// main form as a user drives them.
    /// </summary>
    public class ReportJobsTests : IDisposable
    {
        /// <summary>
        /// A static constructor runs once, before the first instance of the class is made, so this
        /// call comes before every test's own setup.
        /// </summary>
        static ReportJobsTests() => ShippedDefaults.LayBesideHost();

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder; the "N"
        /// format gives 32 hex digits with no hyphens.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "rj-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so a test can run the exit cleanup on an instance, while the preferences are
        /// reached through the static Dta.SessionPreferences.
        /// </summary>
        private readonly Dta m_oDta;
        /// <summary>
        /// Written by ClickReport and read by Answer; it carries the wanted output path from the
        /// click to the save dialog the click opens.
        /// </summary>
        private string m_sOutput;

        public ReportJobsTests()
        {
            // Created first, because SavedFile and the key, logo and old-file writers all put
            // their files in this folder.
            Directory.CreateDirectory(m_sDir);
            m_oDta = new Dta();
        }

        /// <summary>
        /// Passing true deletes the folder with every file the test wrote in it.
        /// </summary>
        public void Dispose() => Directory.Delete(m_sDir, true);

        /// <summary>A two-winding transformer SN-R1 with one custom test (T1) and one result (tested
        /// yesterday), saved as an .sfrx (T-01); sTest2 adds a second custom test like it, in a new
        /// session (the first in the file) when bNewSession.</summary>
        private string SavedFile(string sName = "T-01", string sTest = "T1", DateTime? dtTested = null, string sTest2 = null, bool bNewSession = false)
        {
            // The .sfrx extension is added here, so sName is given without one, as "T-01".
            string sFile = Path.Combine(m_sDir, sName + ".sfrx");
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
            oModel.Nameplate.SerialNumber = "SN-R1";
            // The first row holds 20 and -10; DataAnalysisPlots_DrawTheTracesAndTheirDifference
            // reads -10 back as T1's magnitude at 20 Hz. With no dtTested the result is dated one
            // day before now.
            var oResult = new SFRATestResult() { SFRARawTestResultData = "20,-10,45\n200,-12,30", DateTested_UTC = dtTested ?? DateTime.UtcNow.AddDays(-1), TraceVisible = true };
            var oTest = new SFRACustomTest() { TestIdentifier = sTest, RedLead = "H1", BlackLead = "H2", SFRATestResults = new List<SFRATestResult> { oResult } };
            // The result points back to its test as well as being listed under it, so the link
            // runs both ways.
            oResult.TestReference = oTest;
            oModel.CurrentSessionApparatus.SFRACustomTestList.Add(oTest);
            // Called after T1 is added, so T1 stays in the earlier session and sTest2 is added to
            // the new current session, which the summary says comes first in the file.
            if (bNewSession)
                oModel.NewTestSession();
            if (sTest2 != null)
                oModel.CurrentSessionApparatus.SFRACustomTestList.Add(new SFRACustomTest() { TestIdentifier = sTest2, SFRATestResults = new List<SFRATestResult> { new SFRATestResult() { SFRARawTestResultData = oResult.SFRARawTestResultData, DateTested_UTC = oResult.DateTested_UTC, TraceVisible = true } } });
            // The whole model, with every session, is written to the one file whose path is
            // returned.
            oModel.Serialize(sFile);
            return sFile;
        }

        /// <summary>
        /// Pre-order and depth-first: each control comes before its own children, to any depth.
        /// First() over this sequence therefore picks the match nearest the top of the tree.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control oParent) =>
            oParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>The save dialog gets the output name; the progress dialog closes itself when
        /// the report is written; any other box is closed.</summary>
        private void Answer(Form oForm)
        {
            // Only controls of exactly type ComboBox count, so subclasses are skipped. A combo
            // whose text holds "(*." is skipped too, as a file-type filter list would be, which
            // leaves the file-name box.
            ComboBox oName = Descendants(oForm).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*."));
            // The dialog type is matched by name, and only when it has such a name box, so other
            // forms named DialogForm fall through to the else branch.
            if (oForm.GetType().Name == "DialogForm" && oName != null)
            {
                oName.Text = m_sOutput;
                // The first button whose text contains "Save" is pressed after the name is typed,
                // so the report is written to m_sOutput.
                Descendants(oForm).OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
            }
            else if (!(oForm is ReportProgressDialog))
                oForm.Close();
        }

        /// <summary>
        /// The path is stored before the click because the save dialog appears during PerformClick,
        /// and Answer needs the path at that moment. The returned path is only a file name in the
        /// folder; for a preview, nothing has to be written there.
        /// </summary>
        private string ClickReport(DtaMainForm oForm, EReportOutput eOutput, string sName)
        {
            m_sOutput = Path.Combine(m_sDir, sName);
            ReportPanel oPanel = (ReportPanel)oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Report);
            // The button is found by its Tag: eOutput.Equals returns false for a null Tag or one
            // of another type, and First throws if no button matches.
            oPanel.HintControls.OfType<Button>().First(b => eOutput.Equals(b.Tag)).PerformClick();
            return m_sOutput;
        }

        /// <summary>
        /// Reads a private field by name through reflection. Only fields declared on
        /// SFRA_ReportDetailsPanel itself are found this way, and a wrong name gives a null
        /// FieldInfo, so GetValue throws.
        /// </summary>
        private static T Field<T>(SFRA_ReportDetailsPanel oPanel, string sName) =>
            (T)typeof(SFRA_ReportDetailsPanel).GetField(sName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(oPanel);

        /// <summary>Shows the inner preferences tab eTab, changes the named control on it as a user
        /// would, and leaves the panel; returns the preferences the next start reads.</summary>
        private static SessionDtaPreferences ChangeAndLeave(DtaMainForm oForm, EDtaPreferenceTabs eTab, string sControl, Action<Control> fChange)
        {
            // First throws in the next step if no control on this panel has the given name.
            Control oPanel = oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Preferences, eTab, true);
            fChange(Descendants(oPanel).First(c => c.Name == sControl));
            // Raises the panel's Leave event directly, as moving focus off the panel would, so the
            // panel's leave handling runs.
            Leave(oPanel);
            // A new instance, not the shared Dta.SessionPreferences, so the caller checks values
            // read back rather than the object held in memory.
            return new SessionDtaPreferences();
        }

        /// <summary>
        /// Control.OnLeave is protected, so reflection calls it; it raises the Leave event without
        /// focus ever moving.
        /// </summary>
        private static void Leave(Control oPanel) =>
            typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(oPanel, new object[] { EventArgs.Empty });

        [Fact]
        public void ReportContentAndStyling_KeptForTheNextStart()
        {
            // Both earlier values are kept so the finally block can put them back, whatever the
            // test does.
            SFRAReportContentPreferences oWas = Dta.SessionPreferences.SFRAReportContentPreferences;
            string sWasHeader = Dta.SessionPreferences.ReportHeader;
            string sFile = SavedFile();
            // The driver is created before the form, so it is disposed after the form, and it can
            // answer dialogs raised while the form closes.
            using (new DialogDriver(Answer))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                try
                {
                    oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Report);
                    Control oContent = oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Content, true);
                    CheckBox oNotes = (CheckBox)Descendants(oContent).First(c => c.Name == "chkSummary_ApparatusNotes");
                    // The stored value is flipped, so the check below fails if nothing is saved,
                    // whatever the box held before the test.
                    bool bNotes = !oNotes.Checked;
                    oNotes.Checked = bNotes;
                    // Leaving the content panel lets it hand the changed tick on before the
                    // styling panel is used.
                    Leave(oContent);
                    Control oStyling = oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Styling, true);
                    // The header is typed without a Leave, yet the report made next and the next
                    // start both carry it.
                    Descendants(oStyling).First(c => c.Name == "txtHeader").Text = "Substation 7";
                    // Shows that the typed header reaches the PDF, before the exit cleanup saves
                    // it.
                    Assert.Contains("Substation 7", ReportEngineTests.PdfText(ClickReport(oForm, EReportOutput.Pdf, "styled.pdf")));

                    m_oDta.PerformExitCleanup(oForm);       // as the starter does once the last window has closed

                    // A fresh preferences object, read after the exit cleanup, shows what a later
                    // start would see.
                    SessionDtaPreferences oNextStart = new SessionDtaPreferences();
                    Assert.Equal(bNotes, oNextStart.SFRAReportContentPreferences.ApparatusNotes);
                    Assert.Equal("Substation 7", oNextStart.ReportHeader);
                }
                finally
                {
                    // Put back in the shared preferences, then saved, so the stored settings match
                    // those from before the test.
                    Dta.SessionPreferences.SFRAReportContentPreferences = oWas;
                    Dta.SessionPreferences.ReportHeader = sWasHeader;
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                }
            }
        }

        [Fact]
        public void GeneralPreferences_ConfirmExitKeptForTheNextStart()
        {
            bool bWas = Dta.SessionPreferences.AlwaysConfirmExit;
            // Any dialog that opens here is simply closed.
            using (new DialogDriver(oForm => oForm.Close()))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                try
                {
                    // The tick is set to the opposite of the stored value, so an equal result can
                    // only come from the change being kept.
                    Assert.Equal(!bWas, ChangeAndLeave(oForm, EDtaPreferenceTabs.General, "chkAlwaysConfirmExit", c => ((CheckBox)c).Checked = !bWas).AlwaysConfirmExit);
                }
                finally
                {
                    Dta.SessionPreferences.AlwaysConfirmExit = bWas;
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                }
            }
        }

        [Fact]
        public void SfraConfigurationPreferences_MergeCandidatesKeptForTheNextStart()
        {
            bool bWas = Dta.SessionPreferences.ShowMergeCandidates;
            using (new DialogDriver(oForm => oForm.Close()))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                try
                {
                    // Same pattern as the confirm-exit test, on the configuration tab's
                    // merge-candidate box.
                    Assert.Equal(!bWas, ChangeAndLeave(oForm, EDtaPreferenceTabs.SFRA_Config, "chkDetectMergeCandidates", c => ((CheckBox)c).Checked = !bWas).ShowMergeCandidates);
                }
                finally
                {
                    Dta.SessionPreferences.ShowMergeCandidates = bWas;
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                }
            }
        }

        [Fact]
        public void DtaWebPreferences_UserNameKeptForTheNextStart()
        {
            string sWas = Dta.SessionPreferences.WebServiceUsername;
            using (new DialogDriver(oForm => oForm.Close()))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                try
                {
                    // The text is set to a value the stored name is unlikely to hold already, then
                    // read back through a fresh preferences object.
                    Assert.Equal("tester-7", ChangeAndLeave(oForm, EDtaPreferenceTabs.DtaWeb, "txtDtaWebUsername", c => c.Text = "tester-7").WebServiceUsername);
                }
                finally
                {
                    // The earlier name is put back and saved, even when the assertion fails.
                    Dta.SessionPreferences.WebServiceUsername = sWas;
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                }
            }
        }

        [Fact]
        public void LicencePanel_AKeyIsRefused()
        {
            using (DialogDriver oDriver = new DialogDriver(oForm => oForm.Close()))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                var oPanel = (DtaLicensePanel)oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.License, true);
                // The key is put straight into the panel's property rather than typed into a
                // control.
                oPanel.NewLicenseText = "AAAA-BBBB-CCCC";
                // Buttons on this panel are found by their exact text; First throws if the text
                // differs.
                Descendants(oPanel).OfType<Button>().First(b => b.Text == "License Apply").PerformClick();

                // The refused key leaves the edition as it was.
                Assert.False(SFRALicenseOptions.IsProfessionalEdition);
                // At least one dialog title was recorded by the driver while the key was applied,
                // which means the user was shown a message.
                Assert.NotEmpty(oDriver.Titles);
                // The panel stays shown after the refusal.
                Assert.True(oPanel.Visible);
                Assert.False(Descendants(oPanel).OfType<Button>().First(b => b.Text == "License Deactivate").Visible);     // nothing to deactivate
                // The Instrument outer tab is still not present, so the refused key added no tab.
                Assert.Null(oForm.FindOuterTabPageBySelector(EDtaMainTabs.Instrument));
            }
        }

        [Fact]
        public void LicencePanel_AKeyIsLoadedFromAFile()
        {
            string sKeyFile = Path.Combine(m_sDir, "key.txt");
            // The key file holds the same text the refusal test applies by hand.
            File.WriteAllText(sKeyFile, "AAAA-BBBB-CCCC");
            using (new DialogDriver(oForm =>
            {
                // Same name-box search as Answer: the file path goes into the plain combo box, not
                // into the file-type list.
                Descendants(oForm).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = sKeyFile;
                Descendants(oForm).OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
            }))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                var oPanel = (DtaLicensePanel)oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.License, true);
                Descendants(oPanel).OfType<Button>().First(b => b.Text == "License LoadFromFile").PerformClick();
                // The panel's key text now equals the file's contents.
                Assert.Equal("AAAA-BBBB-CCCC", oPanel.NewLicenseText);
            }
        }

        [Fact]
        public void ReportStyling_ALogoIsPickedFromAFile()
        {
            string sWas = Dta.SessionPreferences.ReportLogoPath, sLogo = Path.Combine(m_sDir, "logo.png");
            // A small real image is saved so the picked file is one that can be loaded as a logo.
            using (Bitmap oBmp = new Bitmap(8, 8)) oBmp.Save(sLogo);
            using (new DialogDriver(oForm =>
            {
                Descendants(oForm).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = sLogo;
                Descendants(oForm).OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
            }))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                try
                {
                    // A file is opened first, as the styling panel is reached through the Reports
                    // tab of an open file.
                    oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = SavedFile() } }, EFileOpenType.UseDefault, true);
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Report);
                    Control oStyling = oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Styling, true);
                    ((Button)Descendants(oStyling).First(c => c.Name == "btnBrowseIcon")).PerformClick();
                    // The picked path is written into the shared preferences at once, without a
                    // Leave.
                    Assert.Equal(sLogo, Dta.SessionPreferences.ReportLogoPath);
                }
                finally
                {
                    // Only the in-memory value is put back here.
                    Dta.SessionPreferences.ReportLogoPath = sWas;
                }
            }
        }

        [Fact]
        public void ReportsTab_OneClickPdfOfTheOpenFile()
        {
            string sFile = SavedFile();
            using (new DialogDriver(Answer))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);
                oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Report);

                // The returned path is where Answer told the save dialog to write.
                string sPdf = ClickReport(oForm, EReportOutput.Pdf, "oneclick.pdf");

                string sText = ReportEngineTests.PdfText(sPdf);
                // The serial number comes from the nameplate that SavedFile set.
                Assert.Contains("SN-R1", sText);
                // The overlay plot item holds its plot image and the trace's row (its name and leads).
                Assert.Contains("Name: Magnitude; Title: ; Description: ; PlotType: Sfra Plot; Bytes: [image]", sText);
                // T1's leads H1 and H2 from SavedFile appear in its row; the winding fields are
                // empty because the test never sets them.
                Assert.Contains("TestIdentifier: T1; HVWinding: ; LVWinding: ; RedLead: H1; BlackLead: H2", sText);
            }
        }

        [Fact]
        public void ReportsTab_HtmlOfTheOpenFileUnderTheSyncfusionEngine()
        {
            Application.UserAppDataRegistry.SetValue("ReportingEngine", "SyncFusion");     // offers the Html button
            string sFile = SavedFile();
            try
            {
                using (new DialogDriver(Answer))
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    oForm.Show();
                    oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Report);

                    // The sub-reports' data: the nameplate's serial number and the trace's row.
                    string sText = File.ReadAllText(ClickReport(oForm, EReportOutput.Html, "oneclick.html"));
                    Assert.Contains("SN-R1", sText);
                    Assert.Contains("TestIdentifier: T1; HVWinding: ; LVWinding: ; RedLead: H1; BlackLead: H2", sText);
                }
            }
            finally
            {
                // Removed in finally, so tests that follow get the default engine and no Html
                // button.
                Application.UserAppDataRegistry.DeleteValue("ReportingEngine");
            }
        }

        /// <summary>The dark pixels a control paints on white through its own OnPaint.</summary>
        private static int Ink(Control oControl)
        {
            // The bitmap matches the control's size; a control with zero width or height makes the
            // Bitmap constructor throw.
            using (var oPicture = new Bitmap(oControl.Width, oControl.Height))
            {
                using (Graphics g = Graphics.FromImage(oPicture))
                {
                    // A white background means only pixels the control paints can count as ink.
                    g.Clear(Color.White);
                    // OnPaint is protected, so reflection calls it with a Graphics on the bitmap,
                    // drawing the control without showing it on screen.
                    typeof(Control).GetMethod("OnPaint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(oControl, new object[] { new PaintEventArgs(g, oControl.ClientRectangle) });
                }
                int iInk = 0;
                // Only the red channel is tested: black text (R 0) counts, and so does any colour
                // with R below 100; white (R 255) does not.
                for (int x = 0; x < oPicture.Width; x++)
                    for (int y = 0; y < oPicture.Height; y++)
                        iInk += oPicture.GetPixel(x, y).R < 100 ? 1 : 0;
                return iInk;
            }
        }

        [Fact]
        public void ReportsTab_PreviewShowsTheReportAndLeavesTheMainWindowUsable()
        {
            string sFile = SavedFile();
            int iInk = 0;
            using (new DialogDriver(oDialog =>
            {
                // Measured before Answer runs, because Answer closes the preview dialog in the
                // next step.
                if (oDialog.GetType().Name == "ReportPreviewDialog")
                    iInk = Ink(oDialog.Controls.OfType<Panel>().First(c => !(c is FlowLayoutPanel)));      // the page
                // The progress dialog is left open by Answer; the preview and any other box are
                // closed.
                Answer(oDialog);
            }))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);
                oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Report);

                // No file name is checked in this test; only the preview dialog's painting and the
                // windows' state are.
                ClickReport(oForm, EReportOutput.Preview, "unused");
                // The message loop goes on, as the program's does, until the report's worker has ended.
                var oWorker = typeof(ReportProgressDialog).GetField("s_oWorker", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                // At most 500 rounds with a 10 ms sleep each, about five seconds plus the event
                // handling; if the field is still set after that, the loop ends and the asserts
                // decide.
                for (int i = 0; i < 500 && oWorker.GetValue(null) != null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }

                // More than 5000 dark pixels means the page showed real text rather than a blank
                // or nearly blank page.
                Assert.True(iInk > 5000, "the first page's text is drawn: " + iInk);
                // The main form and every form among its child controls must be enabled again, so
                // no window is left blocked after the preview closes.
                Assert.All(Descendants(oForm).OfType<Form>().Prepend(oForm), oWindow => Assert.True(oWindow.Enabled));
            }
        }

        [Fact]
        public void FilesPickedInTheBrowser_DetailedReportOfTheirTickedResults()
        {
            string sFile = SavedFile();
            // Set so the test can show that the title is replaced when files are picked.
            Dta.SessionPreferences.ReportSelectorPreferences.ReportTitle = "An earlier title";
            using (new DialogDriver(Answer))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                oForm.DtaDispatcher.CloseCurrentFile();     // with a file open, the Reports tab reports that one
                // With no file open, the picked files become what the Reports tab reports.
                oForm.DtaDispatcher.ReportFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } });
                var oDetails = (SFRA_ReportDetailsPanel)oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Details);
                // The detailed report is chosen by ticking its private radio button, as the user
                // would.
                Field<RadioButton>(oDetails, "rbDetailsReport").Checked = true;

                string sPdf = ClickReport(oForm, EReportOutput.Pdf, "files.pdf");

                // The first session is ticked with its tests and results, so the detail holds the result's summary row, named by its test.
                string sText = ReportEngineTests.PdfText(sPdf);
                // The session's header row carries the nameplate's serial number.
                Assert.Contains("SerialNumber: SN-R1; SpecialId: ; SessionDate:", sText);
                Assert.Contains("TestPlan: DtaReport Summary Custom; TestIdentification: T1;", sText);
                // The title becomes the file's name without its extension, replacing the earlier
                // one.
                Assert.Equal("T-01", Field<TextBox>(oDetails, "txtReportTitle").Text);
            }
        }

        [Fact]
        public void OldAutotransformerFilesPickedForAReportAreListed()
        {
            // With a tertiary (AT nameplate) and a tap changer, and without one (XA nameplate).
            string[] asNodes = OldFilesListedForAReport(
                "<obsaro_data><nameplate apparatus_type=\"autotransformer_with_tertiary\" serial_num=\"SN-AT1\"><AT_nameplate /></nameplate>" +
                "<dta_data><autotransformer_with_tertiary><tap_changer_np line_id=\"1\" description=\"De-Energized Tap Changer\" mfr=\"ACME\" /></autotransformer_with_tertiary></dta_data></obsaro_data>",
                "<obsaro_data><nameplate apparatus_type=\"autotransformer_without_tertiary\" serial_num=\"SN-AT2\"><XA_nameplate /></nameplate>" +
                "<dta_data><autotransformer_without_tertiary /></dta_data></obsaro_data>");
            // One top node for each old file, in the order the files were passed in.
            Assert.Equal(2, asNodes.Length);
            Assert.Contains("SN-AT1", asNodes[0]);
            Assert.Contains("SN-AT2", asNodes[1]);
        }

        [Fact]
        public void OldCouplingCapacitorAndCableFilesPickedForAReportAreListed()
        {
            // Each gets its coupling capacitor or cables nameplate and apparatus.
            string[] asNodes = OldFilesListedForAReport(
                "<obsaro_data><nameplate apparatus_type=\"coupling_capacitor_potential_device\" serial_num=\"SN-CC1\"><CC_nameplate /></nameplate>" +
                "<dta_data><coupling_capacitor_potential_device /></dta_data></obsaro_data>",
                "<obsaro_data><nameplate apparatus_type=\"cables_and_pot_heads\" serial_num=\"SN-CP1\"><CP_nameplate /></nameplate>" +
                "<dta_data><cables_and_pot_heads /></dta_data></obsaro_data>");
            // Each of the two apparatus kinds gets its own top node, in the order given.
            Assert.Equal(2, asNodes.Length);
            Assert.Contains("SN-CC1", asNodes[0]);
            Assert.Contains("SN-CP1", asNodes[1]);
        }

        /// <summary>Writes each old file, picks them all on the Reports tab (accepting the tap changer
        /// check each conversion shows) and returns the texts of the report tree's nodes.</summary>
        private string[] OldFilesListedForAReport(params string[] asXml)
        {
            var cFiles = new List<IFileDescriptor>();
            for (int i = 0; i < asXml.Length; i++)
            {
                // Each file gets its own name, from its place in the list: Old-0.xml, Old-1.xml
                // and so on.
                string sFile = Path.Combine(m_sDir, "Old-" + i + ".xml");
                File.WriteAllText(sFile, asXml[i]);
                cFiles.Add(new DtaFileDescriptor { FullPath = sFile });
            }
            // Every dialog raised while converting is accepted through its AcceptButton, so each
            // dialog shown here must have one.
            using (new DialogDriver(oDlg => ((Button)oDlg.AcceptButton).PerformClick()))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                // The current file is closed first, so the Reports tab lists the picked files.
                oForm.DtaDispatcher.CloseCurrentFile();
                oForm.DtaDispatcher.ReportFiles(cFiles.ToArray());
                var oDetails = (SFRA_ReportDetailsPanel)oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Details);
                var oTree = Field<TestSelectionControl>(oDetails, "ctrlTestSelection").TreeView;
                // Only top-level nodes are read; the texts are gathered before the using block
                // disposes the form.
                return Enumerable.Range(0, oTree.Nodes.Count).Select(i => oTree.Nodes[i].Text).ToArray();
            }
        }

        /// <summary>Shows the main form with the file open on the Reports tab, its detailed report
        /// picked, and gives the report's selection.</summary>
        private static TestSelectionControl DetailedReportSelection(DtaMainForm oForm, string sFile)
        {
            oForm.Show();
            oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);
            oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Report);
            var oDetails = (SFRA_ReportDetailsPanel)oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Details);
            // Ticking the detailed report's radio button selects it, as a user's click would.
            Field<RadioButton>(oDetails, "rbDetailsReport").Checked = true;
            // The selection control is returned while the form still lives; the caller's using
            // block owns the form.
            return Field<TestSelectionControl>(oDetails, "ctrlTestSelection");
        }

        [Fact]
        public void DetailedReport_SelectNoneThenTickOneTest()
        {
            string sFile = SavedFile(sTest2: "T2");
            using (new DialogDriver(Answer))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                var oSelection = DetailedReportSelection(oForm, sFile);
                // The link's protected OnClick is called through reflection, which runs its
                // select-none handling and leaves nothing ticked.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(oSelection.SelectNoneLink, new object[] { EventArgs.Empty });
                oSelection.TreeView.Nodes[0].Nodes[0].Nodes[0].Nodes[1].Checked = true;     // file, session, test plan, T2

                // The session is partly ticked, so the report buttons are on and report T2 alone.
                string sText = ReportEngineTests.PdfText(ClickReport(oForm, EReportOutput.Pdf, "ticked.pdf"));
                // Only the one ticked test reaches the report; T1, unticked, is left out.
                Assert.Contains("TestIdentifier: T2", sText);
                Assert.DoesNotContain("TestIdentifier: T1", sText);
            }
        }

        [Fact]
        public void DetailedReport_AClickOnThePartlyTickedFileTicksAllItsSessions()
        {
            // T1 is in the earlier session and T2 in the new one, which is first in the file.
            string sFile = SavedFile(sTest2: "T2", bNewSession: true);
            using (new DialogDriver(Answer))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                // The top node of the selection tree is the file itself.
                var oFileNode = DetailedReportSelection(oForm, sFile).TreeView.Nodes[0];
                oFileNode.Checked = !oFileNode.Checked;     // a click on its box: only the first session (T2's) was ticked

                string sText = ReportEngineTests.PdfText(ClickReport(oForm, EReportOutput.Pdf, "all.pdf"));
                // After the click, both sessions are reported, so both tests appear.
                Assert.Contains("TestIdentifier: T1", sText);
                Assert.Contains("TestIdentifier: T2", sText);
            }
        }

        [Fact]
        public void DataAnalysisPlots_DrawTheTracesAndTheirDifference()
        {
            using (new DialogDriver(Answer))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = SavedFile(sTest2: "T2") } }, EFileOpenType.UseDefault, true);
                // The opened file's model is reached through the dispatcher's static Model, and
                // its current session is used.
                DtaSession oSession = DtaDispatcher.Model.CurrentDtaSession;
                // With this file, cResults[0] is T1, which the magnitude check below relies on.
                List<SFRATestResult> cResults = ((SFRADataModel)DtaDispatcher.Model).GetAllTraceInfo(oSession);
                var oDetails = (SFRA_ReportDetailsPanel)oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Details, true);

                // The dB difference item's plots, asked for as the report's query engine asks: the traces, then their difference.
                oDetails.GetPlotImage(DtaDispatcher.Model, oSession, EReportPlotImage.SFRAResponse, cResults, ESfraPlotType.Simple, true, false, true, false);
                // RawData times RawScale gives the scaled value at the first point; from
                // SavedFile's first row this is -10, compared to 3 decimal places.
                Assert.Equal(-10, cResults[0].SignalInfo.RawData[0] * cResults[0].SignalInfo.RawScale, 3);     // T1's magnitude at 20 Hz
                // The second request asks for the comparison plot, on the same results, after the
                // traces have been drawn.
                oDetails.GetPlotImage(DtaDispatcher.Model, oSession, EReportPlotImage.SFRAResponse, cResults, ESfraPlotType.Comparison, true, false, false, false);
                // After the comparison request, the first result's plot shows the difference on
                // its Y axis.
                Assert.Contains("Difference", cResults[0].SignalInfo.PlotRegion.YAxis.TitleText);
            }
        }

        [Fact]
        public void CapacitorBankReport_GetsOnePlotOfItsThreePhases()
        {
            DataModel oModel = DataModel.NewModel(EApparatus.CapacitorBank);
            var oNameplate = (CapacitorBankNameplate)oModel.Nameplate;
            // A chained assignment sets both counts to 1.
            oNameplate.Sections = oNameplate.Groups = 1;
            oNameplate.Units = 3;
            using (ReportDetailsPanel oFactory = new ReportDetailsPanel())
            {
                // As a DTA report asks for it: the image kind the model's plot getter names.
                DataModel.ReportImageFactory = oFactory;
                try
                {
                    // The model's own overall-plot getter yields a plot when a factory is set.
                    Assert.NotNull(oModel.GetCapacitorBankOverallPlot(oModel.DtaSession[0]));
                    // Asking the factory directly for the capacitor bank image gives exactly one
                    // image.
                    Assert.Single(oFactory.GetPlotImage(oModel, oModel.DtaSession[0], EReportPlotImage.CapBank));
                }
                finally { DataModel.ReportImageFactory = null; }
            }
        }

        [Fact]
        public void FilesPickedInTheBrowser_ReportByTheDateRangePickedBefore()
        {
            ReportSelectorPreferences oWas = Dta.SessionPreferences.ReportSelectorPreferences;
            // A tuple copies the three values now, since oWas is a reference to an object whose
            // properties may change during the test.
            var oRange = (oWas.ReportingReportOption, oWas.FromDate, oWas.ToDate);
            // Two files, each with one test, dated far apart, so that a range can hold one and not
            // the other.
            IFileDescriptor[] aoFiles = { new DtaFileDescriptor { FullPath = SavedFile("T-21", "T21", new DateTime(2021, 3, 4)) },
                new DtaFileDescriptor { FullPath = SavedFile("T-23", "T23", new DateTime(2023, 6, 1)) } };
            try
            {
                // The range picked on one main form is the one the next shows and reports by.
                foreach (bool bReport in new[] { false, true })
                    using (new DialogDriver(Answer))
                    using (DtaMainForm oForm = new DtaMainForm())
                    {
                        oForm.Show();
                        oForm.DtaDispatcher.CloseCurrentFile();
                        oForm.DtaDispatcher.ReportFiles(aoFiles);
                        var oDetails = (SFRA_ReportDetailsPanel)oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Details);
                        var oSelection = Field<TestSelectionControl>(oDetails, "ctrlTestSelection");
                        if (!bReport)
                        {
                            // The range covers the first file's test date and ends before the
                            // second file's.
                            oSelection.DateRangeOption = true;
                            oSelection.FromDate = new DateTime(2021, 1, 1);
                            oSelection.ToDate = new DateTime(2021, 12, 31);
                            // Leaving the pass disposes the form, so the range must outlive that
                            // form to reach the next one.
                            continue;
                        }
                        // Only the second pass picks the detailed report and writes the PDF.
                        Field<RadioButton>(oDetails, "rbDetailsReport").Checked = true;
                        string sText = ReportEngineTests.PdfText(ClickReport(oForm, EReportOutput.Pdf, "range.pdf"));
                        // The first file's test falls inside the picked range and is reported; the
                        // second file's test comes after the range and is left out.
                        Assert.Contains("TestIdentifier: T21", sText);
                        Assert.DoesNotContain("TestIdentifier: T23", sText);
                    }
            }
            finally
            {
                (oWas.ReportingReportOption, oWas.FromDate, oWas.ToDate) = oRange;
                // The three earlier values are written back into the same object and then saved.
                Dta.SessionPreferences.SaveAllRegistrySettings(true);
            }
        }
    }
}
