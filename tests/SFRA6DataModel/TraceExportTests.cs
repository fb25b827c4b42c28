/*
 * Checks that one measured trace survives export to the IEC XML, CSV and CIGRE XFRA formats, and
 * survives the model's own save and load. ModelWithOneTrace builds a two-winding model whose
 * single custom test holds a three-point raw trace. The first test writes that trace in all three
 * formats into the instance's temp folder and reads each file back with its matching reader. The
 * second test saves and reloads the whole model under a German culture. xUnit creates a new class
 * instance for every test, so each test gets its own folder, and Dispose deletes that folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model.IECFraModel;
using Obsaro.SFRA6DataModel.model.IECFraModel.Reader;
using Obsaro.SFRA6DataModel.model.OldXFRAModel;
using Obsaro.SFRA6DataModel.model.OldXFRAModel.Reader;
using Xunit;

namespace SFRA.Tests.SFRA6DataModel
{
    public class TraceExportTests : IDisposable
    {
        /// <summary>
        /// The Guid keeps folders from concurrent runs apart. The "N" format writes it as 32 hex
        /// digits with no dashes.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "sfra017-" + Guid.NewGuid().ToString("N"));

        public TraceExportTests() { Directory.CreateDirectory(m_sDir); }
        /// <summary>
        /// The delete is recursive, so it also removes the exported files inside the folder.
        /// </summary>
        public void Dispose() { Directory.Delete(m_sDir, true); }

        private static SFRADataModel ModelWithOneTrace(out SFRATestResult oResult)
        {
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
            oModel.Nameplate.SerialNumber = "SN-E1";
            // The raw data holds one point per line as frequency, magnitude and phase, separated
            // by commas: here 20, 200 and 2000 Hz. Both tests expect exactly these three points
            // back.
            oResult = new SFRATestResult() { SFRARawTestResultData = "20,-10,45\n200,-12,30\n2000,-20,-10", DateTested_UTC = new DateTime(2021, 3, 4) };
            SFRACustomTest oTest = new SFRACustomTest() { TestIdentifier = "T1", RedLead = "H1", BlackLead = "H2", SFRATestResults = new List<SFRATestResult> { oResult } };
            // The result points back to its test, and the test lists the result, so the link is
            // set in both directions before the test joins the session.
            oResult.TestReference = oTest;
            oModel.CurrentSessionApparatus.SFRACustomTestList.Add(oTest);
            return oModel;
        }

        [Fact]
        public void TracesExportedToIecCsvAndCigre()
        {
            SFRATestResult oResult;
            SFRADataModel oModel = ModelWithOneTrace(out oResult);
            List<SFRATestResult> cSelected = new List<SFRATestResult> { oResult };

            // All three exports go into the same folder. The lookups below use Single() by
            // extension, so each export must write exactly one file with its own extension.
            oModel.WriteExternalFile(m_sDir, EExportType.IEC, cSelected);
            oModel.WriteExternalFile(m_sDir, EExportType.CSV, cSelected);
            oModel.WriteExternalFile(m_sDir, EExportType.CIGRE, cSelected);

            string sIec = Directory.GetFiles(m_sDir, "*.xml").Single();
            IECFraModel.IECFraFile oIec = (IECFraModel.IECFraFile)new IECFraReader(sIec).Read();
            Assert.Equal("SN-E1", oIec.Transformer.SerialNumber);
            // The frequencies are compared as strings, so the IEC reader keeps them as the text
            // that was written.
            Assert.Equal(new[] { "20", "200", "2000" }, oIec.MeasurementResult.Select(p => p.Frequency));

            string[] asCsv = File.ReadAllLines(Directory.GetFiles(m_sDir, "*.csv").Single());
            // The CSV has header lines before the points, so counting starts on the line after
            // this header, and empty lines are skipped.
            int iHeader = Array.IndexOf(asCsv, "frequency(Hz),amplitude(dB),phase(°)");
            Assert.Equal(3, asCsv.Skip(iHeader + 1).Count(s => s.Length > 0));

            XFRAModel oCigre = (XFRAModel)new XFRAReader(Directory.GetFiles(m_sDir, "*.XFRA").Single()).Read();
            Assert.Equal("SN-E1", oCigre.SerialNumber);
            Assert.Equal(3, oCigre.DataPoints.frequency.Count);
            // Converting the read XFRA model back into an SFRA model checks that the lead
            // assignment survives the CIGRE format.
            SFRACustomTest oReadBack = SFRADataModel.ConvertXFRAToSFRAObjectFactory(new List<XFRAModel> { oCigre }, EApparatus.TwoWindingTransformer).CurrentSessionApparatus.SFRACustomTestList.Single();
            Assert.Equal(new[] { "H1", "H2" }, new[] { oReadBack.RedLead, oReadBack.BlackLead });     // the leads come back on their sides
        }

        [Fact]
        public void TraceSavedAndLoadedBackUnderDecimalComma()
        {
            SFRATestResult oResult;
            SFRADataModel oModel = ModelWithOneTrace(out oResult);
            string sFile = Path.Combine(m_sDir, "model.sfrx");
            // The culture is saved so that the finally block can restore it. Without that, later
            // code on this thread would still run under de-DE.
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");     // a decimal comma
            SFRADataModel oLoaded;
            try
            {
                Assert.True(oModel.Serialize(sFile));
                oLoaded = SFRADataModel.DeserializeFull(sFile);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }

            InstrumentResult oPoint = oLoaded.CurrentSessionApparatus.SFRACustomTestList.Single().SFRATestResults.Single().InstrumentResults.InstrumentResults.First();
            // The first point must come back as 20 Hz, -10 and 45, the values on the first raw
            // line. The comparison runs after the culture is restored.
            Assert.Equal((20.0, -10.0, 45.0), (oPoint.Frequency, oPoint.Magnitude, oPoint.Phase));
        }
    }
}
