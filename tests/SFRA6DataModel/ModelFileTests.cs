/*
 * Round-trips apparatus data models through files and XML strings, and converts legacy XML
 * documents into the current model, checking that values, list sizes and concrete types come back
 * intact. Each test gets its own temporary directory: the constructor creates it, and Dispose
 * deletes it with its contents. xUnit builds a new class instance for every test, so no two tests
 * share that directory. Saving goes through Serialize to a path or through SerializeToString, and
 * loading goes through the matching Deserialize call. The legacy tests parse an old-layout string
 * with one of the *_obsaro_data types and call ConvertObject to get a DataModel.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Xunit;

namespace SFRA.Tests.SFRA6DataModel
{
    public class ModelFileTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) makes the directory name unique, so a
        /// run never picks up files left behind by an earlier one.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "sfra017-" + Guid.NewGuid().ToString("N"));

        public ModelFileTests() { Directory.CreateDirectory(m_sDir); }
        /// <summary>
        /// The recursive flag (true) also removes any files a test wrote; without it, Delete fails
        /// on a non-empty directory.
        /// </summary>
        public void Dispose() { Directory.Delete(m_sDir, true); }

        [Fact]
        public void SfraModelSavedAndLoadedBack()
        {
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
            oModel.Nameplate.SerialNumber = "SN-2W-1";
            // One custom test row is added so the reload can prove that the list survives, not
            // only the nameplate fields.
            oModel.CurrentSessionApparatus.SFRACustomTestList.Add(new SFRACustomTest() { TestIdentifier = "H1-H2", RedLead = "H1", BlackLead = "H2" });
            string sFile = Path.Combine(m_sDir, "model.sfrx");

            // Serialize reports success as a bool, so a failed write fails the test here rather
            // than at load time.
            Assert.True(oModel.Serialize(sFile));
            SFRADataModel oLoaded = SFRADataModel.DeserializeFull(sFile);

            Assert.Equal(EApparatus.TwoWindingTransformer, oLoaded.ApparatusType);
            Assert.Equal("SN-2W-1", oLoaded.Nameplate.SerialNumber);
            // The apparatus must come back as the concrete TwoWindingTransformer, not just as the
            // base type held by the property.
            Assert.IsType<TwoWindingTransformer>(oLoaded.CurrentSessionApparatus);
            Assert.Equal("H1-H2", oLoaded.CurrentSessionApparatus.SFRACustomTestList.Single().TestIdentifier);
        }

        [Fact]
        public void DtaModelSavedAndLoadedBack()
        {
            DataModel oModel = DataModel.NewModel(EApparatus.OilCircuitBreaker);
            OilCircuitBreaker oBreaker = (OilCircuitBreaker)oModel.CurrentSessionApparatus;
            // InitializeTestLists creates the fixed lists counted after the reload (12 insulation
            // rows, 9 overall tests), and CRFields[1] needs at least two entries to exist.
            oBreaker.InitializeTestLists();
            oBreaker.ContactResistanceTest.CRFields[1].MicroOhms = 42.5;
            string sFile = Path.Combine(m_sDir, "model.dtax");

            Assert.True(oModel.Serialize(sFile));
            DataModel oLoaded = DataModel.Deserialize(sFile);

            OilCircuitBreaker oLoadedBreaker = Assert.IsType<OilCircuitBreaker>(oLoaded.CurrentSessionApparatus);
            Assert.Equal(42.5, oLoadedBreaker.ContactResistanceTest.CRFields[1].MicroOhms);
            Assert.Equal(12, oLoadedBreaker.InsulationTest.IRFields.Count);
            Assert.Equal(9, oLoadedBreaker.BreakerOverallTests.Count);
            // A file written with the current root element loads without the older-version flag,
            // unlike the renamed-root case in a later test.
            Assert.False(oLoaded.IsImportedFromOlderDataModelVersion);
        }

        [Fact]
        public void DtaModelKeepsTheExcitingTestColumnLabels()
        {
            DataModel oModel = DataModel.NewModel(EApparatus.TwoWindingTransformer);
            // The ExcitingTest(true) constructor is expected to create three IWC entries labelled
            // "1", "2" and "3".
            oModel.CurrentSessionApparatus.ExcitingTests.Add(new ExcitingTest(true));

            // Serializing to a string and back tests the same format without touching the disk.
            DataModel oLoaded = DataModel.DeserializeFromString(DataModel.SerializeToString(oModel));

            Assert.Equal(new[] { "1", "2", "3" }, oLoaded.CurrentSessionApparatus.ExcitingTests.Single().IwcData.Select(d => d.IwcCol));
            // A new session's copy keeps them too.
            Assert.Equal(new[] { "1", "2", "3" }, oModel.CreateAndReturnNewTestSession().Apparatus.ExcitingTests.Single().IwcData.Select(d => d.IwcCol));
        }

        [Fact]
        public void DtaModelDatesReadBackAlikeOnAnotherCulture()
        {
            // CurrentCulture is per-thread state, so it is saved here and restored in finally to
            // keep later tests on the original culture.
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                DateTime oCreated = new DateTime(2024, 5, 1, 10, 20, 30);
                DataModel oModel = DataModel.NewModel(EApparatus.TwoWindingTransformer);
                oModel.CurrentDtaSession.SessionCreatedDate_UTC = oCreated;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");     // a Buddhist-era calendar
                // The model is written under th-TH and read back under en-US; getting the same
                // DateTime back shows the stored text does not depend on the culture's calendar.
                string sXml = DataModel.SerializeToString(oModel);

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal(oCreated, DataModel.DeserializeFromString(sXml).CurrentDtaSession.SessionCreatedDate_UTC);

                // A file saved before on a machine whose time separator is a dot still loads there.
                string sCreated = "session-created-date-utc=\"2024-05-01 10:20:30\"";
                // The date is expected in fixed year-month-day, 24-hour form with colons, whatever
                // culture wrote it.
                Assert.Contains(sCreated, sXml);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
                // Only the colons are swapped, so "10:20:30" becomes "10.20.30" while the dashes
                // in the date stay, and the fi-FI reader must still parse it.
                DataModel oOld = DataModel.DeserializeFromString(sXml.Replace(sCreated, sCreated.Replace(':', '.')));
                Assert.Equal(oCreated, oOld.CurrentDtaSession.SessionCreatedDate_UTC);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }

        [Fact]
        public void DtaModelLoadRefusesNewerAndMalformedFilesAndAcceptsTheOldRoot()
        {
            string sXml = DataModel.SerializeToString(DataModel.NewModel(EApparatus.TwoWindingTransformer));
            // The attribute is built from CURRENT_XML_VERSION, so the test keeps up when the
            // constant changes.
            string sVersion = "xml-version=\"" + DataModel.CURRENT_XML_VERSION + "\"";
            Assert.Contains(sVersion, sXml);

            // A version one above the current one makes the load return null instead of a model.
            Assert.Null(DataModel.DeserializeFromString(sXml.Replace(sVersion, "xml-version=\"" + (DataModel.CURRENT_XML_VERSION + 1) + "\"")));
            // Cutting the string in half breaks the XML mid-element, and the load must return null
            // rather than throw.
            Assert.Null(DataModel.DeserializeFromString(sXml.Substring(0, sXml.Length / 2)));

            // Renaming the "DataModel-R2" root to "DataModel" still loads, but sets the
            // imported-from-older flag.
            DataModel oOld = DataModel.DeserializeFromString(sXml.Replace("DataModel-R2", "DataModel"));
            Assert.True(oOld.IsImportedFromOlderDataModelVersion);
            Assert.IsType<TwoWindingTransformer>(oOld.CurrentSessionApparatus);
        }

        [Fact]
        public void OldLiveTankBreakerFileKeepsEachPhasesOverallRows()
        {
            // Layout 1 has three rows a phase; the old file has three more in each phase block.
            string sRows = "";
            // line_id and test_kV both carry i, so each kept row's kV shows which source line it
            // came from.
            for (int i = 1; i <= 18; i++)
                sRows += "<ov_23_test line_id=\"" + i + "\" eng=\"HV\" test_kV=\"" + i + "\" />";
            Breaker_obsaro_data oOld = Breaker_obsaro_data.DeserializeFromString("<obsaro_data><nameplate apparatus_type=\"live_tank_breaker\"><BX_nameplate num_modules=\"1\" /></nameplate>" +
                "<dta_data><live_tank_breaker>" + sRows + "</live_tank_breaker></dta_data></obsaro_data>");
            DataModel oModel = oOld.ConvertObject(m_sDir);

            LiveTankBreaker oBreaker = Assert.IsType<LiveTankBreaker>(oModel.CurrentSessionApparatus);
            // The 18 rows form three phase blocks of six (1–6, 7–12, 13–18), and only the first
            // three of each are expected to survive: 1, 2, 3, 7, 8, 9, 13, 14, 15.
            Assert.Equal(new double[] { 1, 2, 3, 7, 8, 9, 13, 14, 15 }, oBreaker.BreakerOverallTests.Select(t => t.TestkV));
        }

        [Fact]
        public void ConvertedCommonNeutralBushingIsClassedCommonHL()
        {
            DataModel oModel = DataModel.NewModel(EApparatus.OilCircuitBreaker);
            BushingNameplate oNameplate = new BushingNameplate();
            oModel.Nameplate.BushingNameplateList.Add(oNameplate);
            // The bushing is linked to the nameplate only through the shared Id, and its "H0X0"
            // designation is what should class that nameplate as CommonHL.
            oModel.CurrentSessionApparatus.Bushings.Add(new Bushing() { Id = oNameplate.Id, Designation = "H0X0" });

            ConversionUtil.SetBushingVoltage(oModel);

            Assert.Equal(EBushingVoltage.CommonHL, oNameplate.Voltage);
        }

        [Fact]
        public void OldDtaCurrentTransformerFileKeepsItsAmps()
        {
            obsaro_data oOld = obsaro_data.DeserializeFromString(
                "<obsaro_data><nameplate apparatus_type=\"current_transformer\"><CT_nameplate amps=\"1200\" Va_0=\"30\" /></nameplate></obsaro_data>");
            // Only the amps attribute is checked; Va_0 is there so the element carries more than
            // one value.
            DataModel oModel = oOld.ConvertObject(m_sDir);

            Assert.Equal(1200, Assert.IsType<CurrentTransformerNameplate>(oModel.Nameplate).Amps);
        }

        [Fact]
        public void OldRotatingMachineFilesKeepTheirInsulationResistanceRowsAndTwelveTerminalGroups()
        {
            // The helper wraps a terminal configuration and a set of legacy test elements into one
            // rotating machinery document and converts it.
            Func<string, string, DataModel> Convert = (sConfig, sTests) => RM_obsaro_data.DeserializeFromString(
                "<obsaro_data><nameplate apparatus_type=\"rotating_machinery\"><RM_nameplate config=\"" + sConfig + "\" /></nameplate>" +
                "<dta_data><rotating_machinery>" + sTests + "</rotating_machinery></dta_data></obsaro_data>").ConvertObject(m_sDir);

            // A six-terminal machine's line 4 goes to the seventh row, a twelve-terminal one's line 13 to the 22nd.
            RotatingMachinery oSix = (RotatingMachinery)Convert("3-phase, 6 Terminals", "<ir_60_test line_id=\"4\" meg=\"40\" />").CurrentSessionApparatus;
            Assert.Equal(40, oSix.IRTest.TestRows[6].Meg);
            RotatingMachinery oTwelve = (RotatingMachinery)Convert("3-phase, 12 Terminals", "<ir_60_test line_id=\"13\" meg=\"13\" />" +
                "<da_60_test line_id=\"2\" eng=\"B\" gnd=\"C,A A',B',C'\" meg=\"5\" />").CurrentSessionApparatus;
            Assert.Equal(13, oTwelve.IRTest.TestRows[21].Meg);
            // The single da_60_test element must give exactly one DA row, placed in group 1.
            Assert.Equal(1, Assert.Single(oTwelve.DATest.TestRows).GroupNumber);
        }
    }
}
