using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Reporting.Services;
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
        static ReportJobsTests() => ShippedDefaults.LayBesideHost();

        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "rj-" + Guid.NewGuid().ToString("N"));
        private string m_sOutput;

        public ReportJobsTests()
        {
            Directory.CreateDirectory(m_sDir);
            new Dta();
        }

        public void Dispose() => Directory.Delete(m_sDir, true);

        /// <summary>A two-winding transformer SN-R1 with one custom test T1 and one result, saved as an .sfrx.</summary>
        private string SavedFile()
        {
            string sFile = Path.Combine(m_sDir, "T-01.sfrx");
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
            oModel.Nameplate.SerialNumber = "SN-R1";
            var oResult = new SFRATestResult() { SFRARawTestResultData = "20,-10,45\n200,-12,30", DateTested_UTC = DateTime.UtcNow.AddDays(-1), TraceVisible = true };
            var oTest = new SFRACustomTest() { TestIdentifier = "T1", RedLead = "H1", BlackLead = "H2", SFRATestResults = new List<SFRATestResult> { oResult } };
            oResult.TestReference = oTest;
            oModel.CurrentSessionApparatus.SFRACustomTestList.Add(oTest);
            oModel.Serialize(sFile);
            return sFile;
        }

        private static IEnumerable<Control> Descendants(Control oParent) =>
            oParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>The save dialog gets the output name; the progress dialog closes itself when
        /// the report is written; any other box is closed.</summary>
        private void Answer(Form oForm)
        {
            ComboBox oName = Descendants(oForm).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*."));
            if (oForm.GetType().Name == "DialogForm" && oName != null)
            {
                oName.Text = m_sOutput;
                Descendants(oForm).OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
            }
            else if (!(oForm is ReportProgressDialog))
                oForm.Close();
        }

        private string ClickReport(DtaMainForm oForm, EReportOutput eOutput, string sName)
        {
            m_sOutput = Path.Combine(m_sDir, sName);
            ReportPanel oPanel = (ReportPanel)oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Report);
            oPanel.HintControls.OfType<Button>().First(b => eOutput.Equals(b.Tag)).PerformClick();
            return m_sOutput;
        }

        private static RadioButton Field(SFRA_ReportDetailsPanel oPanel, string sName) =>
            (RadioButton)typeof(SFRA_ReportDetailsPanel).GetField(sName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(oPanel);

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

                string sPdf = ClickReport(oForm, EReportOutput.Pdf, "oneclick.pdf");

                string sText = ReportEngineTests.PdfText(sPdf);
                Assert.Contains("SN-R1", sText);
                Assert.Contains("ItemType: Plot", sText);
            }
        }

        [Fact]
        public void FilesPickedInTheBrowser_DetailedReportOfTheirTickedResults()
        {
            string sFile = SavedFile();
            using (new DialogDriver(Answer))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                oForm.DtaDispatcher.CloseCurrentFile();     // with a file open, the Reports tab reports that one
                oForm.DtaDispatcher.ReportFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } });
                var oDetails = (SFRA_ReportDetailsPanel)oForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Details);
                Field(oDetails, "rbDetailsReport").Checked = true;

                string sPdf = ClickReport(oForm, EReportOutput.Pdf, "files.pdf");

                // The first session is ticked with its tests and results, so the detail holds the result's summary row.
                Assert.Contains("SerialNumber: SN-R1; SpecialId: ; SessionDate:", ReportEngineTests.PdfText(sPdf));
            }
        }
    }
}
