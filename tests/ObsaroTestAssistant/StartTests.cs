using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.Licensing;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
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
    }
}
