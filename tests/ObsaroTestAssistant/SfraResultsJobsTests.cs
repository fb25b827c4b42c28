using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
using Obsaro.UI.Grid;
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

        /// <summary>
        /// Opens the simulator's model (one two-winding trace, H1-H3) as an .sfrx file, with a second
        /// test row holding the same trace when asked, into a new main form.
        /// </summary>
        private static void WithOpenFile(Action<DtaMainForm> oJob, bool bTwoTraces = false)
        {
            new Dta();
            Dta.SessionPreferences.ConvertToDryType = false;
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            XDocument oDoc = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimParams.dat"));
            if (bTwoTraces)
            {
                XElement oRow = oDoc.Descendants("sfra-custom-test-row-set").First();
                oRow.AddAfterSelf(new XElement(oRow));
                oRow.SetAttributeValue("test-identifier", "H2-H3");
                oRow.SetAttributeValue("red-lead", "H2");
            }
            oDoc.Save(sFile);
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
                Assert.Single(lstTraces.Items);
                lstTraces.SetItemChecked(0, true);
                Application.DoEvents();
                Assert.Single(Child<SFRA_ResultsPlotControl>(oPanel).SignalControl.PlotModel.Signals);
            });
        }

        [Fact]
        public void TestSummaryListsEachSessionWithItsTestCounts()
        {
            WithOpenFile(oForm =>
            {
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.Results, EDtaResultsTabs.History);
                Application.DoEvents();
                StyledGrid oGrid = Child<StyledGrid>(Assert.IsType<HistoryPanel>(oPanel));
                Assert.Equal(2, oGrid.RowCount);
                Assert.Equal(0, oGrid[2, 2].CellValue);
                Assert.Equal(1, oGrid[2, 3].CellValue);
            });
        }

        [Fact]
        public void CorrelationOfTwoTracesShowsTheirBandsInTheDetailsDialogAndPlot()
        {
            WithOpenFile(oForm =>
            {
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRACorrelationAnalysis);
                Application.DoEvents();
                AnalysisDetailsDialog oDetails = Application.OpenForms.OfType<AnalysisDetailsDialog>().Single();
                Assert.True(oDetails.Visible);

                // The user ticks both traces for the analysis in the dialog.
                SFRADataModel oModel = (SFRADataModel)DtaDispatcher.Model;
                oModel.GetAllSFRATestResults(true).ForEach(r => r.IsSelectedAnaylsis = true);
                oDetails.Hide();
                oDetails.Show();
                Application.DoEvents();

                Assert.Equal(2, oModel.CurrentDtaSession.SFRAAnalysisTraces.Count);
                Assert.Equal(5, oDetails.CorrelationResults.Count);
                Assert.All(oDetails.CorrelationResults, d => Assert.Equal(1.0, d, 6));      // one trace twice
                Assert.Equal(2, Child<SFRA_ResultsPlotControl>(oPanel).SignalControl.PlotModel.Signals.Count);

                oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Results);
                Application.DoEvents();
                Assert.False(oDetails.Visible);
            }, true);
        }
    }
}
