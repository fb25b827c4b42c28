using System;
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
        static StartTests() => ShippedDefaults.LayBesideHost();

        [Fact]
        public void StartCopiesTheDefaultDataThenEndsAtTheRefusedLicenceCheck()
        {
            Dta oDta = new Dta();
            Assert.True(File.Exists(Path.Combine(Dta.CommonDataFolder, "recommendations.xml")));

            using (DialogDriver oDriver = new DialogDriver(oForm =>
            {
                if (oForm is LicenseDialog)
                    oForm.DialogResult = DialogResult.Cancel;
                else
                    oForm.Close();
            }))
            {
                oDta.Start(false);
                Assert.Contains(oDriver.Titles, s => s.StartsWith(nameof(LicenseDialog)));
            }
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), oForm => oForm is DtaMainForm);
        }

        [Fact]
        public void MainFormBuildsItsOuterTabsAndOpensAnSfraFileIntoThem()
        {
            new Dta();
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimParams.dat"), sFile);
            try
            {
                using (DialogDriver oDriver = new DialogDriver(oForm => oForm.Close()))
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    oForm.Show();
                    Assert.NotNull(oForm.FindOuterTabPageBySelector(ECysaRoMainTabs.Obsaro));
                    Assert.NotNull(oForm.FindOuterTabPageBySelector(EDtaMainTabs.SFRAResults));
                    Assert.NotNull(oForm.FindOuterTabPageBySelector(ECysaRoMainTabs.Help));
                    Assert.Null(oForm.FindOuterTabPageBySelector(EDtaMainTabs.Instrument));      // no licence: a viewer
                    Assert.False(oForm.FindOuterTabPageBySelector(EDtaMainTabs.SFRAResults).Enabled);

                    oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);

                    SFRADataModel oModel = Assert.IsType<SFRADataModel>(DtaDispatcher.Model);
                    Assert.True(oModel.GetAllSFRATestResults(true).Count > 0);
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
        private static Dta DtaBehindTheLicenceCheck()
        {
            Dta oDta = new Dta();
            typeof(Dta).GetField("m_oStarter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(oDta, new ApplicationStarter(null, oDta));
            Dta.SessionPreferences.AlwaysConfirmExit = false;
            Dta.SessionPreferences.ShowMeatballOnLastFormClose = false;
            return oDta;
        }

        /// <summary>A key pressed on the form, as the keyboard hands it on.</summary>
        private static void Press(Form oForm, Keys eKey)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oForm, new object[] { new KeyEventArgs(eKey) });
        }

        [Fact]
        public void StartScreenOpensAMainFormOnTheChosenTabOrEnds()
        {
            Dta oDta = DtaBehindTheLicenceCheck();
            // Down presses from the first choice: SFRA (an empty window on the tab after the logo's,
            // Files/Browse), Recent files, DtaWeb, Exit.
            for (int iDown = 0; iDown < 4; iDown++)
            {
                using (new DialogDriver(oForm =>
                {
                    for (int i = 0; i < iDown; i++)
                        Press(oForm, Keys.Down);
                    Press(oForm, Keys.Enter);
                }))
                {
                    Assert.Equal(iDown < 3 ? DialogResult.OK : DialogResult.Cancel, oDta.ShowMeatball(false));
                }
                DtaMainForm oMainForm = oDta.FindEmptyPSMainForm();
                if (iDown == 3)
                {
                    Assert.Null(oMainForm);
                    break;
                }
                LeafPanelBase oExpected = oMainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files,
                    iDown == 0 ? EFilePanelTab.Browser : iDown == 1 ? EFilePanelTab.Recent : EFilePanelTab.WebService);
                Assert.NotNull(oExpected);
                Assert.Same(oExpected, oMainForm.CurrentLeaf);
                oMainForm.Close();
                Assert.True(oMainForm.IsDisposed);
            }
        }
    }
}
