/*
 * Tests report generation for the SFRA detail and quick reports and the default DTA report.
 * Helpers build a data model and wrap it in a report source, either the live object or a file
 * serialized into a per-test temporary folder, then fill report parameters with the wanted
 * contents switched on. Tests either render through the report engine to PDF or Excel and search
 * the extracted text, or have the report builder prepare files for an external process and
 * deserialize the report data to check nameplate, apparatus and overall-test rows. xUnit makes a
 * new instance for each test, so the constructor creates a fresh folder and Dispose deletes it
 * with everything in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Obsaro.Dta.Reporting.Services;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using Obsaro.IO;
using Obsaro.Reporting.Services;
using Obsaro.SFRA6DataModel;
using Obsaro.Sfra.Reporting.Services;
using Obsaro.Sfra.Reporting.Services.ReportTypes;
using Obsaro.Util;
using Xunit;

namespace SFRA.Tests.Reporting
{
    /// <summary>002's reports: the query engines turn a model into report data, which the builders hand to 005's engine.</summary>
    public class SfraReportTests : IDisposable
    {
        /// <summary>
        /// A GUID makes the folder unique for each test instance.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "sfra002-" + Guid.NewGuid().ToString("N"));

        public SfraReportTests() { Directory.CreateDirectory(m_sDir); }
        public void Dispose() { Directory.Delete(m_sDir, true); }

        /// <summary>A two-winding transformer T-01 with serial SN-R1 and (if asked) one trace T1, selected for the report.
        /// In memory as the open model (object source), or saved to a file as an external process loads it.</summary>
        private SFRAReportParameters Parameters(ReportType oType, bool bFileSource, bool bTrace = true)
        {
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
            oModel.Nameplate.SerialNumber = "SN-R1";
            // One result with two rows of raw test data; TraceVisible is set so the trace is
            // shown.
            var oResult = new SFRATestResult() { SFRARawTestResultData = "20,-10,45\n200,-12,30", DateTested_UTC = new DateTime(2021, 3, 4), TraceVisible = true };
            var oTest = new SFRACustomTest() { TestIdentifier = "T1", RedLead = "H1", BlackLead = "H2", SFRATestResults = new List<SFRATestResult> { oResult } };
            // The result is linked back to its test by hand.
            oResult.TestReference = oTest;
            // Without a trace the test is never added to the apparatus, so the model has no traces
            // although the result is still selected below.
            if (bTrace)
                oModel.CurrentSessionApparatus.SFRACustomTestList.Add(oTest);

            ReportSource oSource = new ReportObjectSource<DataModel, DtaSession> { Name = "T-01", Source = oModel, Reference = oModel.CurrentDtaSession };
            if (bFileSource)
            {
                // The file source replaces the object source; the model is serialized to that path
                // so it can be loaded from the file.
                oSource = new ReportIndexedFileSource { Name = "T-01", Filename = Path.Combine(m_sDir, "T-01.sfrx"), Index = 0 };
                oModel.Serialize(((ReportIndexedFileSource)oSource).Filename);
            }
            var oParms = new SFRAReportParameters { Type = oType, Contents = oType.GetContents() };
            oParms.Sources.Add(oSource);
            // Selects the one result by its id within this source.
            oParms.Selection.Add(new SelectedItem(oSource, oResult.TestResultId, null));
            var oContents = (SfraReportContents)oParms.Contents;
            // The nameplate and the composite magnitude plot are switched on for every caller; a
            // test can switch them off again.
            oContents.MainNameplate.Include = true;
            oContents.CompositePlot_Magnitude.Include = true;
            return oParms;
        }

        /// <summary>The default DTA report of oModel, saved to the file sName.dta as an external process loads it.</summary>
        private DTAReportParameters DtaParameters(DataModel oModel, string sName)
        {
            var oSource = new ReportIndexedFileSource { Name = sName, Filename = Path.Combine(m_sDir, sName + ".dta"), Index = 0 };
            // The model is written to the source's file before the parameters are built, so the
            // builder reads it from disk.
            oModel.Serialize(oSource.Filename);
            var oType = new DefaultDtaReportType();
            var oParms = new DTAReportParameters { Type = oType, Contents = oType.GetContents() };
            oParms.Sources.Add(oSource);
            return oParms;
        }

        private ReportData ExternalData(ReportParameters oParms, Type tParameters, out string sParamFile)
        {
            string sDataFile;
            // The builder writes a parameter file and a data file into the test folder and returns
            // both paths.
            oParms.Type.GetBuilder().PrepareForExternalReportProcess(oParms, m_sDir, out sParamFile, out sDataFile);
            // The parameters type is passed along to the serializer when reading the data file
            // back.
            return new XMLModelSerializer<ReportData>(new[] { tParameters }).Deserialize(sDataFile);
        }

        /// <summary>
        /// Flattens both value columns of every nameplate row; entries can be null, so callers
        /// check for null before searching text.
        /// </summary>
        private static IEnumerable<string> NameplateValues(ReportData oData) =>
            oData.MainNameplateItemsDictionary.Values.SelectMany(l => l).SelectMany(i => new[] { i.Column1, i.Column2 });

        private string Render(SFRAReportParameters oParms, EReportOutput eOutput, ReportOutputToFile oOutput, string sExtension)
        {
            // Every render in a test goes to "report" plus the extension, so a PDF and an Excel
            // file in one test do not overwrite each other.
            oOutput.Filename = Path.Combine(m_sDir, "report" + sExtension);
            oParms.Output = oOutput;
            oParms.ReportOutput = eOutput;
            ReportEngine.DoReport(null, oParms);
            return oOutput.Filename;
        }

        [Fact]
        public void DetailReport_RenderedToPdfAndExcel_HoldsTheNameplateAndTraceRows()
        {
            // Two separate parameter sets are built so each output format renders from its own
            // parameters.
            string sPdf = Render(Parameters(new SfraDetailReportType(), false), EReportOutput.Pdf, new ReportOutputToPdf(), ".pdf");
            string sXlsx = Render(Parameters(new SfraDetailReportType(), false), EReportOutput.XmlSpreadsheet, new ReportOutputToExcel(), ".xlsx");

            string sText = ReportEngineTests.PdfText(sPdf);
            Assert.Contains("SN-R1", sText);
            Assert.Contains("TestIdentifier: T1", sText);
            using (var oBook = new XLWorkbook(sXlsx))
            {
                // All used cells of every worksheet are joined into one text to search.
                string sCells = string.Join("\n", oBook.Worksheets.SelectMany(w => w.CellsUsed()).Select(c => c.GetString()));
                Assert.Contains("SN-R1", sCells);
                Assert.Contains("TestIdentifier: T1", sCells);
            }
        }

        [Fact]
        public void QuickReport_OneClickToPdf_HoldsTheNameplate()
        {
            string sPdf = Render(Parameters(new SfraQuickReportType(), false), EReportOutput.Pdf, new ReportOutputToPdf(), ".pdf");

            Assert.Contains("SN-R1", ReportEngineTests.PdfText(sPdf));
        }

        [Fact]
        public void DetailReport_ForAnExternalProcess_DataAndParametersReadBack()
        {
            var oParms = Parameters(new SfraDetailReportType(), true);
            // The title is set before the files are prepared, so the read-back parameters must
            // carry it.
            oParms.Style.TitleText = "Transformer T-01";

            string sParamFile;
            ReportData oData = ExternalData(oParms, typeof(SFRAReportParameters), out sParamFile);
            SFRAReportParameters oReadBack = SFRAReportParameters.Serializer.Deserialize(sParamFile);

            // The apparatus title comes from the source name, T-01.
            Assert.Equal(new[] { "T-01" }, oData.Apparatuses.Select(a => a.Title));
            Assert.Contains("SN-R1", NameplateValues(oData));
            // The read-back parameters keep the concrete report type and contents classes.
            Assert.IsType<SfraDetailReportType>(oReadBack.XML_Type);
            Assert.Equal("Transformer T-01", oReadBack.Style.TitleText);
            Assert.True(((SfraReportContents)oReadBack.XML_Contents).MainNameplate.Include);
        }

        [Fact]
        public void SfraReportData_ContentSwitchesAndAnEmptyModel()
        {
            // Nameplate switched off: the apparatus stays, its nameplate rows go.
            var oParms = Parameters(new SfraDetailReportType(), true);
            ((SfraReportContents)oParms.Contents).MainNameplate.Include = false;
            string sParamFile;
            ReportData oData = ExternalData(oParms, typeof(SFRAReportParameters), out sParamFile);
            // The apparatus still appears once, but no nameplate rows are produced.
            Assert.Single(oData.Apparatuses);
            Assert.Empty(oData.MainNameplateItemsDictionary);
            // As a report parameter the switched-off section is sent as hidden.
            Assert.Equal("True", oParms.Contents.AsReportParameters().Single(p => p.Name == "MainNameplate").Values[0]);

            // A model without traces: no trace rows in the rendered report.
            string sPdf = Render(Parameters(new SfraDetailReportType(), false, false), EReportOutput.Pdf, new ReportOutputToPdf(), ".pdf");
            // The model has no traces, so the nameplate's serial number is printed but no trace
            // label is.
            string sText = ReportEngineTests.PdfText(sPdf);
            Assert.Contains("SN-R1", sText);
            Assert.DoesNotContain("TestIdentifier:", sText);
        }

        [Fact]
        public void OilCircuitBreakerNameplate_ShowsItsWeight()
        {
            // SFRA report of the open model.
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(EApparatus.OilCircuitBreaker);
            ((OilCircuitBreakerNameplate)oModel.Nameplate).Weight = 4321;
            ((OilCircuitBreakerNameplate)oModel.Nameplate).InterruptingRating = "IR-9";
            // The open model serves as the source, so its nameplate values are read from memory.
            ReportSource oSource = new ReportObjectSource<DataModel, DtaSession> { Name = "B-01", Source = oModel, Reference = oModel.CurrentDtaSession };
            var oType = new SfraDetailReportType();
            var oParms = new SFRAReportParameters { Type = oType, Contents = oType.GetContents() };
            oParms.Sources.Add(oSource);
            ((SfraReportContents)oParms.Contents).MainNameplate.Include = true;
            string sParamFile;
            ReportData oData = ExternalData(oParms, typeof(SFRAReportParameters), out sParamFile);
            // The weight may be formatted with other text, so only a value containing 4321 is
            // required.
            Assert.Contains(NameplateValues(oData), s => s != null && s.Contains("4321"));
            // The interrupting rating must appear exactly once among the nameplate values.
            Assert.Single(NameplateValues(oData), "IR-9");

            // DTA report of a stored file.
            DataModel oDtaModel = DataModel.NewModel(EApparatus.OilCircuitBreaker);
            ((OilCircuitBreakerNameplate)oDtaModel.Nameplate).Weight = 4321;
            ((OilCircuitBreakerNameplate)oDtaModel.Nameplate).InterruptingRating = "IR-9";
            // The same nameplate values, this time in a DTA model read from a file.
            DTAReportParameters oDtaParms = DtaParameters(oDtaModel, "B-02");
            ((DefaultDtaReportContents)oDtaParms.Contents).MainNameplate.Include = true;
            oData = ExternalData(oDtaParms, typeof(DTAReportParameters), out sParamFile);
            Assert.Contains(NameplateValues(oData), s => s != null && s.Contains("4321"));
            Assert.Single(NameplateValues(oData), "IR-9");
        }

        [Fact]
        public void DtaReport_OverallBushingRowKeepsItsNameWhenAnEarlierOneIsUnmeasured()
        {
            // Two-winding rows 27 (CH-bush, not measured) and 28 (CL-bush, measured).
            DataModel oModel = DataModel.NewModel(EApparatus.TwoWindingTransformer);
            // Only row 28 has a current value; row 27 has none.
            oModel.CurrentDtaSession.Apparatus.OverallTests = new List<OverallTest> { new OverallTest { LineId = "27" }, new OverallTest { LineId = "28", mA = 1.5 } };
            DTAReportParameters oParms = DtaParameters(oModel, "D-02");
            ((DefaultDtaReportContents)oParms.Contents).OverallTests.Include = true;

            string sParamFile;
            ReportData oData = ExternalData(oParms, typeof(DTAReportParameters), out sParamFile);

            // Exactly one row is expected and it carries the CL-minus-bush label, so the
            // unmeasured row 27 adds no row and row 28 keeps its own name.
            Assert.Equal(new[] { global::Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_OverallTests_CLMinusBush },
                oData.CalcOverallTestItemsDictionary.Values.SelectMany(l => l).Select(i => i.Measurement));
        }

        [Fact]
        public void DtaReport_CableNameplateShowsItsThicknessNotItsWeight()
        {
            DataModel oModel = DataModel.NewModel(EApparatus.CablesAndTerminations);
            ((CATNameplate)oModel.Nameplate).Weight = 4321;
            ((CATNameplate)oModel.Nameplate).Thickness = 12.5;
            DTAReportParameters oParms = DtaParameters(oModel, "C-01");
            ((DefaultDtaReportContents)oParms.Contents).MainNameplate.Include = true;

            string sParamFile;
            ReportData oData = ExternalData(oParms, typeof(DTAReportParameters), out sParamFile);

            // Exactly one nameplate row must carry the thickness label.
            var oRow = oData.MainNameplateItemsDictionary.Values.SelectMany(l => l)
                .Single(i => i.Label1 == global::Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_MainNameplate_Thickness);
            // StartsWith allows units or other text after the value.
            Assert.StartsWith("12.5", oRow.Column1);
        }

        [Fact]
        public void DtaReport_DataForADtaModel()
        {
            DataModel oModel = DataModel.NewModel(EApparatus.TwoWindingTransformer);
            oModel.Nameplate.SerialNumber = "SN-D1";
            DTAReportParameters oParms = DtaParameters(oModel, "D-01");
            ((DefaultDtaReportContents)oParms.Contents).MainNameplate.Include = true;

            string sParamFile;
            ReportData oData = ExternalData(oParms, typeof(DTAReportParameters), out sParamFile);

            // The DTA apparatus title comes from the source name D-01 as well.
            Assert.Equal(new[] { "D-01" }, oData.Apparatuses.Select(a => a.Title));
            Assert.Contains("SN-D1", NameplateValues(oData));
        }
    }
}
