/*
 * Drives the program's start and its main form in-process. Each test builds a Dta, answers every
 * form the program shows through a DialogDriver callback, and then checks which forms, tabs and
 * open file are left. The first test runs Start as far as the licence dialog and cancels it. The
 * others step past the check: DtaBehindTheLicenceCheck sets Dta's private splash and starter
 * fields by reflection, and the tests then create main forms through CreateNewDtaMainForm and
 * StartUI. DtaDispatcher's model and command-line file and the session preferences are static and
 * shared across tests. The helper therefore clears the model and switches both exit preferences
 * off, and tests that change shared values put them back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.Licensing;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.Startup;
using Obsaro.UI;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.Shared;
using Syncfusion.Windows.Forms.Tools;
using SFRA.Tests.Helpers;
using Xunit;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The program's start (011 Dta) as far as the licence check lets it, and the main form that
    /// lies behind the check, built on its own.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Runs before the first instance of the class is created, so before any of its tests.
        /// </summary>
        static StartTests() => ShippedDefaults.LayBesideHost();

        [Fact]
        public void StartCopiesTheDefaultDataThenEndsAtTheRefusedLicenceCheck()
        {
            // The recommendations file must already be in the common data folder after
            // construction alone, before Start is called.
            Dta oDta = new Dta();
            Assert.True(File.Exists(Path.Combine(Dta.CommonDataFolder, "recommendations.xml")));

            // Every form shown while the driver is live goes to this callback. The licence dialog
            // is answered with Cancel, the refusal Start must stop at. Any other form is closed,
            // so nothing is left waiting modally.
            using (DialogDriver oDriver = new DialogDriver(oForm =>
            {
                if (oForm is LicenseDialog)
                    oForm.DialogResult = DialogResult.Cancel;
                else
                    oForm.Close();
            }))
            {
                oDta.Start(false);
                // The driver records a title for each form it handled; one starting with the
                // dialog's type name shows that the licence check was reached.
                Assert.Contains(oDriver.Titles, s => s.StartsWith(nameof(LicenseDialog)));
            }
            // This is checked after the driver is disposed: a refused check must leave no main
            // form among the application's open forms.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), oForm => oForm is DtaMainForm);
        }

        [Fact]
        public void MainFormBuildsItsOuterTabsAndOpensAnSfraFileIntoThem()
        {
            // The Dta is built only for what its constructor sets up; the main form below is
            // created directly, with no starter and no licence.
            new Dta();
            // The unique temporary name ends in .sfrx, so the copied SimParams.dat is opened as an
            // SFRA file and no two runs share it.
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            // SimParams.dat must be deployed beside the test assembly; the copy is deleted in
            // finally whether or not the asserts pass.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimParams.dat"), sFile);
            try
            {
                using (DialogDriver oDriver = new DialogDriver(oForm => oForm.Close()))
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    oForm.Show();
                    // Obsaro, SFRA Results and Help must exist from the start, and SFRA Results
                    // stays disabled while no file is open.
                    Assert.NotNull(oForm.FindOuterTabPageBySelector(ECysaRoMainTabs.Obsaro));
                    Assert.NotNull(oForm.FindOuterTabPageBySelector(EDtaMainTabs.SFRAResults));
                    Assert.NotNull(oForm.FindOuterTabPageBySelector(ECysaRoMainTabs.Help));
                    Assert.Null(oForm.FindOuterTabPageBySelector(EDtaMainTabs.Instrument));      // no licence: a viewer
                    Assert.False(oForm.FindOuterTabPageBySelector(EDtaMainTabs.SFRAResults).Enabled);

                    // The file is opened through the form's dispatcher, but the loaded model is
                    // read back from the static DtaDispatcher.Model, which every form and test
                    // shares.
                    oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);

                    SFRADataModel oModel = Assert.IsType<SFRADataModel>(DtaDispatcher.Model);
                    Assert.True(oModel.GetAllSFRATestResults(true).Count > 0);
                    // Loading a file that holds at least one SFRA result is what enables the SFRA
                    // Results tab.
                    Assert.True(oForm.FindOuterTabPageBySelector(EDtaMainTabs.SFRAResults).Enabled);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// A Dta as Start leaves it once the licence check has passed: the check itself stays shut,
        /// so the test lays the starter that Start would make behind it.
        /// </summary>
        private static Dta DtaBehindTheLicenceCheck(out ApplicationStarter oStarter)
        {
            Dta oDta = new Dta();
            // The same embedded splash image is handed to the starter here and stored in Dta's
            // private field below, so both hold one object.
            Image oSplash = new Bitmap(typeof(Dta).Assembly.GetManifestResourceStream("Obsaro.ObsaroTestAssistant.image.fade-in_noFrank.png"));
            oStarter = new ApplicationStarter(oSplash, oDta);
            // The splash is closed at once, since the test shows no start-up.
            oStarter.CloseSplash();
            // Start fills these two private fields itself. Reflection sets them here so that
            // ShowMeatball and CreateNewDtaMainForm find the starter. If a field were renamed,
            // GetField would return null and this line would throw.
            typeof(Dta).GetField("m_oSplashImage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(oDta, oSplash);
            typeof(Dta).GetField("m_oStarter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(oDta, oStarter);
            typeof(DtaDispatcher).GetField("s_oModel", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);     // no file left open by another test
            // With both preferences off, closing a form neither asks for confirmation nor reopens
            // the start screen, unless a test turns them back on.
            Dta.SessionPreferences.AlwaysConfirmExit = false;
            Dta.SessionPreferences.ShowMeatballOnLastFormClose = false;
            return oDta;
        }

        /// <summary>A key pressed on the form, as the keyboard hands it on.</summary>
        private static void Press(Form oForm, Keys eKey)
        {
            // Calls the protected Control.OnKeyDown directly instead of going through the message
            // loop, so the form's key handling runs at once inside the DialogDriver callback.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oForm, new object[] { new KeyEventArgs(eKey) });
        }

        [Fact]
        public void StartScreenOpensAMainFormOnTheChosenTabOrEnds()
        {
            Dta oDta = DtaBehindTheLicenceCheck(out ApplicationStarter oStarter);
            // Down presses from the first choice: SFRA (an empty window on the tab after the logo's,
            // Files/Browse), Recent files, DtaWeb, Exit.
            for (int iDown = 0; iDown < 4; iDown++)
            {
                // A fresh driver is used for each pass. On the start screen it presses Down iDown
                // times and then Enter, so pass 0 picks the first choice; every other form is
                // closed.
                using (new DialogDriver(oForm =>
                {
                    if (!(oForm is ObsaroMeatball))
                    {
                        oForm.Close();
                        return;
                    }
                    for (int i = 0; i < iDown; i++)
                        Press(oForm, Keys.Down);
                    Press(oForm, Keys.Enter);
                }))
                {
                    // The first three choices return OK and open a window; the fourth, after three
                    // Downs, is Exit and returns Cancel.
                    Assert.Equal(iDown < 3 ? DialogResult.OK : DialogResult.Cancel, oDta.ShowMeatball(false));
                    if (iDown == 3)
                    {
                        // Exit must leave the starter with no forms, and the loop stops because
                        // there is no further choice.
                        Assert.Empty(oStarter.Forms);
                        break;
                    }
                    // Each opening choice must give exactly one main form, showing the Files tab's
                    // panel for that choice: pass 0 gives Browser, 1 gives Recent and 2 gives
                    // WebService.
                    DtaMainForm oMainForm = Assert.IsType<DtaMainForm>(Assert.Single(oStarter.Forms));
                    LeafPanelBase oExpected = oMainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files,
                        iDown == 0 ? EFilePanelTab.Browser : iDown == 1 ? EFilePanelTab.Recent : EFilePanelTab.WebService);
                    Assert.NotNull(oExpected);
                    Assert.Same(oExpected, oMainForm.CurrentLeaf);
                    // Closing the window here must empty the starter's form list, so that the next
                    // pass's Single sees only its own new window.
                    oMainForm.Close();
                    Assert.Empty(oStarter.Forms);
                }
            }
        }

        [Fact]
        public void ClosingTheLastWindowConfirmsClosesItsFileAndEndsOrShowsTheStartScreen()
        {
            Dta oDta = DtaBehindTheLicenceCheck(out ApplicationStarter oStarter);
            // Set by the starter's ThreadExit handler; this is how the test sees that the
            // program's loop ended.
            bool bEnded = false;
            oStarter.ThreadExit += (s, e) => bEnded = true;
            Dta.SessionPreferences.AlwaysConfirmExit = true;
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            // A new two-winding transformer model saved to the temporary file gives the window a
            // file to close.
            SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer).Serialize(sFile);
            // The driver callback reads this each time the exit confirmation appears, so changing
            // it between closes changes the answer: false cancels and true exits.
            bool bExit = false;
            try
            {
                using (DialogDriver oDriver = new DialogDriver(oForm =>
                {
                    if (oForm is ConfirmExitDialog)
                        oForm.DialogResult = bExit ? DialogResult.OK : DialogResult.Cancel;
                    else if (oForm is ObsaroMeatball)
                        Press(oForm, Keys.Enter);       // SFRA: a new window
                    else
                        oForm.Close();
                }))
                {
                    // Created through Dta so that it is registered with the starter, then started
                    // as Start would start it.
                    DtaMainForm oMainForm = oDta.CreateNewDtaMainForm();
                    oMainForm.StartUI();
                    oMainForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);

                    // Unsaved changes are asked about first: Cancel there keeps the window.
                    oMainForm.Dispatcher.ModelNeedsSave = true;
                    oMainForm.Close();
                    Assert.Same(oMainForm, Assert.Single(oStarter.Forms));
                    Assert.StartsWith("MessageBoxForm", Assert.Single(oDriver.Titles));       // no exit confirmation after it
                    // Cleared so that the next close goes straight to the exit confirmation.
                    oMainForm.Dispatcher.ModelNeedsSave = false;

                    // Cancel in the confirmation keeps the window and its file.
                    oMainForm.Close();
                    Assert.Same(oMainForm, Assert.Single(oStarter.Forms));
                    Assert.NotNull(DtaDispatcher.Model);

                    // Exit closes the file and the window, and the program's loop ends.
                    bExit = true;
                    oMainForm.Close();
                    Assert.Empty(oStarter.Forms);
                    Assert.Null(DtaDispatcher.Model);
                    // ThreadExit has already fired during Close, because this was the starter's
                    // last form.
                    Assert.True(bEnded);
                    Assert.StartsWith(nameof(ConfirmExitDialog), oDriver.Titles.Last());

                    // With the start screen on the last close, it is asked instead, and a choice
                    // there keeps the program running in a new window.
                    Dta.SessionPreferences.AlwaysConfirmExit = false;
                    Dta.SessionPreferences.ShowMeatballOnLastFormClose = true;
                    // A second window from the same Dta. On its last close the start screen now
                    // appears instead of the confirmation, and the driver's Enter there picks
                    // SFRA, which opens a new window.
                    oMainForm = oDta.CreateNewDtaMainForm();
                    oMainForm.StartUI();
                    oMainForm.Close();
                    // The closed window is gone, and the starter holds only the window the start
                    // screen opened.
                    DtaMainForm oNewForm = Assert.IsType<DtaMainForm>(Assert.Single(oStarter.Forms));
                    Assert.NotSame(oMainForm, oNewForm);
                    // Switched off again before that window is closed, so the last close ends the
                    // test instead of reopening the start screen; AlwaysConfirmExit is already
                    // false, so no confirmation appears either.
                    Dta.SessionPreferences.ShowMeatballOnLastFormClose = false;
                    oNewForm.Close();
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void AFileNamedOnTheCommandLineOpensInTheFirstWindow()
        {
            Dta oDta = DtaBehindTheLicenceCheck(out ApplicationStarter oStarter);
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer).Serialize(sFile);
            // What CheckForCommandLineFilename keeps of "SFRA.exe <file>.sfrx" (the test host's own
            // command line names none).
            FieldInfo oCommandLineFile = typeof(DtaDispatcher).GetField("s_sCommandLineFilename", BindingFlags.NonPublic | BindingFlags.Static);
            // The static is set directly to the temporary file and reset to empty in finally,
            // because every later test sees it.
            oCommandLineFile.SetValue(null, sFile);
            try
            {
                using (new DialogDriver(oForm => oForm.Close()))
                {
                    // As Start does: the first main form, then the command-line file into it.
                    DtaMainForm oMainForm = oDta.CreateNewDtaMainForm();
                    oMainForm.StartUI();
                    // The call goes through the static DtaDispatcher.DtaMainForm, so the file
                    // reaches oMainForm only if that static refers to the form just started.
                    DtaDispatcher.DtaMainForm.DtaDispatcher.OpenCommandLineFile();

                    // After the open, the current file, the window title and the enabled SFRA
                    // Results tab must all reflect the command-line file.
                    Assert.Equal(sFile, DtaDispatcher.CurrentOpenFile);
                    Assert.Contains(Path.GetFileName(sFile), oMainForm.Text);
                    Assert.True(oMainForm.FindOuterTabPageBySelector(EDtaMainTabs.SFRAResults).Enabled);
                    oMainForm.Close();
                    Assert.Empty(oStarter.Forms);
                }
            }
            finally
            {
                oCommandLineFile.SetValue(null, string.Empty);
                File.Delete(sFile);
            }
        }

        [Fact]
        public void ObsaroTabLeadsWithTheLogoAndNamesTheProduct()
        {
            Dta oDta = DtaBehindTheLicenceCheck(out ApplicationStarter oStarter);
            using (new DialogDriver(oForm => oForm.Close()))
            {
                DtaMainForm oMainForm = oDta.CreateNewDtaMainForm();
                oMainForm.StartUI();
                // The Obsaro tab must be the first control of its parent and carry an image.
                TabPageAdv oTab = oMainForm.FindOuterTabPageBySelector(ECysaRoMainTabs.Obsaro);
                Assert.Equal(0, oTab.Parent.Controls.IndexOf(oTab));
                Assert.NotNull(oTab.Image);

                oMainForm.SelectOuterTabPageBySelector(ECysaRoMainTabs.Obsaro);
                LeafPanelBase oLeaf = oMainForm.CurrentLeaf;
                // Inside the Obsaro tab, the inner panel is keyed by the same selector, and
                // selecting the outer tab makes that panel the current leaf.
                Assert.Same(oMainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Obsaro, ECysaRoMainTabs.Obsaro), oLeaf);
                Assert.StartsWith("Obsaro" + Environment.NewLine + "SFRA ", oLeaf.Controls.Cast<Control>().Single().Text);   // the exe's company and product
                oMainForm.Close();
            }
        }

        [Fact]
        public void HelpTabWelcomesWithTheSplashAndHoldsAboutAndLicence()
        {
            Dta oDta = DtaBehindTheLicenceCheck(out ApplicationStarter oStarter);
            using (new DialogDriver(oForm => oForm.Close()))
            {
                DtaMainForm oMainForm = oDta.CreateNewDtaMainForm();
                oMainForm.StartUI();
                // SelectInnerTabPanelBySelectors returns the panel it made current, as the
                // CurrentLeaf check for About confirms below; the Welcome panel must have a
                // background image.
                Assert.NotNull(oMainForm.SelectInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.Welcome).BackgroundImage);
                Assert.IsType<DtaLicensePanel>(oMainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.License));

                AboutPanel oAbout = Assert.IsType<AboutPanel>(oMainForm.SelectInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.About));
                Assert.Same(oAbout, oMainForm.CurrentLeaf);
                // The About panel's first control shows the product name.
                Assert.Equal("SFRA", oAbout.Controls[0].Text);
                oMainForm.Close();
            }
        }
    }
}
