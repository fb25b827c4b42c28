using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsaro.IO;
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
    /// The SFRA results jobs (011 SFRAResultsPanel's inner tabs, the test summary) on an .sfrx file
    /// opened into the main form.
    /// </summary>
    public class SfraResultsJobsTests
    {
        static SfraResultsJobsTests() => ShippedDefaults.LayBesideHost();

        private static void WithOpenFile(Action<DtaMainForm> oJob)
        {
            new Dta();
            Dta.SessionPreferences.ConvertToDryType = false;
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimParams.dat"), sFile);
            try
            {
                using (DialogDriver oDriver = new DialogDriver(oForm => oForm.Close()))
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    oForm.Show();
                    oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);
                    Application.DoEvents();
                    oJob(oForm);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        private static T Child<T>(Control oParent) where T : Control
        {
            return oParent.Controls.OfType<T>().FirstOrDefault();
        }

        [Fact]
        public void ResultsTabPlotsTheOpenFilesTraces()
        {
            WithOpenFile(oForm =>
            {
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                Application.DoEvents();
                Assert.IsType<SFRA_ResultsPanel>(oPanel);
                CheckedListBox lstTraces = Child<CheckedListBox>(oPanel);
                Assert.Equal(1, lstTraces.Items.Count);
                lstTraces.SetItemChecked(0, true);
                Application.DoEvents();
                Assert.Equal(1, Child<SFRA_ResultsPlotControl>(oPanel).SignalControl.PlotModel.Signals.Count);
            });
        }
    }
}
