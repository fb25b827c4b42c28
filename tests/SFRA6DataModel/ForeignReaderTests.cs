/*
 * Writes small files in each supported foreign format into a temporary directory, reads each with
 * its reader and converts it through the matching SFRADataModel factory. The tests then check the
 * serial number, leads, frequencies and point count. SingleTest, Listed and Points are the shared
 * checks: the converted session, the file descriptor path and the raw point lines. Tests that
 * depend on number formatting switch the thread culture to de-DE and restore the saved culture in
 * a finally block. xUnit builds a new instance per test, so each test gets its own directory and
 * file names can repeat across tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model;
using Obsaro.SFRA6DataModel.model.FRAXModel;
using Obsaro.SFRA6DataModel.model.FRAXModel.Reader;
using Obsaro.SFRA6DataModel.model.IECFraModel;
using Obsaro.SFRA6DataModel.model.IECFraModel.Reader;
using Obsaro.SFRA6DataModel.model.OldXFRAModel;
using Obsaro.SFRA6DataModel.model.OldXFRAModel.Reader;
using Obsaro.SFRA6DataModel.model.OldSFRAModel;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Data;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels;
using Obsaro.SFRA6DataModel.model.Omicron;
using Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV;
using Obsaro.SFRA6DataModel.model.Omicron.Readers;
using Obsaro.SFRA6DataModel.model.Vanguard.JSON;
using Obsaro.SFRA6DataModel.model.Vanguard.JSON.Readers;
using Obsaro.SFRA6DataModel.model.Vanguard.XML;
using Obsaro.SFRA6DataModel.model.Vanguard.XML.Readers;
using Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV.Reader;
using SFRA.Tests.Helpers;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace SFRA.Tests.SFRA6DataModel
{
    /// <summary>
    /// Each foreign file format: a small file written here, read by its reader and turned into an
    /// SFRA model by its converter.
    /// </summary>
    public class ForeignReaderTests : IDisposable
    {
        /// <summary>
        /// Formatting the GUID with "N" gives 32 hex digits without hyphens, so each instance gets
        /// a unique directory name under the temp path.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "sfra017-" + Guid.NewGuid().ToString("N"));

        public ForeignReaderTests() { Directory.CreateDirectory(m_sDir); }
        /// <summary>
        /// The recursive delete also removes the zip archives and any files a reader or converter
        /// left in the directory.
        /// </summary>
        public void Dispose() { Directory.Delete(m_sDir, true); }

        private string Write(string sName, string sText)
        {
            string sPath = Path.Combine(m_sDir, sName);
            // WriteAllText replaces any file of the same name, so a test can reuse a name such as
            // trace.xml without leftovers from an earlier write.
            File.WriteAllText(sPath, sText);
            return sPath;
        }

        /// <summary>
        /// The converted model holds one session with the file's traces as custom tests.
        /// </summary>
        private static SFRACustomTest SingleTest(SFRADataModel oModel, ESessionOrigin eOrigin)
        {
            Assert.NotNull(oModel);
            Assert.Equal(eOrigin, oModel.CurrentSessionApparatus.AdminData.SessionOrigin);
            // Assert.Single fails on zero or several custom tests and otherwise returns the only
            // one, so every caller also asserts that the file produced exactly one test.
            return Assert.Single(oModel.CurrentSessionApparatus.SFRACustomTestList);
        }

        /// <summary>The Files tab lists the file as valid, with the serial number its converter reads.</summary>
        private static void Listed(string sFile, string sSerial)
        {
            DtaFileDescriptor oDescriptor = new DtaFileDescriptor { FullPath = sFile };
            // The && short-circuits, so IsValid is only consulted once ReadModel has returned
            // true.
            Assert.True(oDescriptor.ReadModel() && oDescriptor.IsValid);
            Assert.Equal(sSerial, oDescriptor.SerialNumber);
        }

        private static string[] Points(SFRACustomTest oTest)
        {
            // Splitting on '\n' gives one entry per line, so the counts of three match three
            // points only while the text has no trailing newline. The culture test below pins the
            // exact lines.
            return Assert.Single(oTest.SFRATestResults).SFRARawTestResultData.Split('\n');
        }

        /// <summary>A Megger file: points are frequency, source and measured amplitude, source and
        /// measured phase, impedance, signal phase in radians.</summary>
        internal const string FraxText =
            "<?xml version=\"1.0\"?>\n<Frameworx><Nameplate version=\"1\"><Company>Utility</Company><Location>Yard</Location>" +
            "<Manufacturer>ACME</Manufacturer><SerialNumber>SN-F1</SerialNumber><Year>2001</Year><Phase>3</Phase>" +
            "<KV1>138</KV1><KV2>13.8</KV2><KV3>0</KV3><MVA1>25</MVA1><MVA2>25</MVA2><MVA3>0</MVA3><NLTCPos>5</NLTCPos><LTCPos>33</LTCPos>" +
            "<Tester>JD</Tester><Notes>routine</Notes><Impedance>50</Impedance><AmbientTemp>21</AmbientTemp><RH>45</RH></Nameplate>" +
            "<Frax><TestRecord><Date>03/04/2021</Date><Time>10:00:00</Time>" +
            "<Sweep><Name>Short circuit</Name><Date>03/04/2021</Date><Time>10:00:00</Time></Sweep>" +
            "<Sweep><Name>H1-H2</Name><Date>03/04/2021</Date><Time>10:05:00</Time><Color>#FF0000</Color>" +
            "<BandSettings inverted=\"false\"><Band><StartFreq>20</StartFreq><StopFreq>2000</StopFreq></Band></BandSettings>" +
            "<System><Serial>F-1</Serial></System>" +
            "<Data>20,1,0.1,0,0,50,0.5;200,1,0.05,0,0,50,0.2;2000,1,0.01,0,0,50,-0.1;</Data></Sweep>" +
            "</TestRecord></Frax></Frameworx>";

        /// <summary>An Omicron FRA file: one trace of three points.</summary>
        internal static string OmicronFraText()
        {
            // The xmlns attribute on the root makes this the default namespace of every element in
            // the document.
            string sNs = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd";
            string sPoints = "";
            // Each inner array gives a point's ID, frequency, AbsDB and ArgGrad value. Every point
            // carries TraceID 7, matching the single Traces record, which ties all three points to
            // that trace.
            foreach (string[] a in new[] { new[] { "1", "20", "-10", "45" }, new[] { "2", "200", "-12", "30" }, new[] { "3", "2000", "-20", "-10" } })
                sPoints += "<ResultPoints><ResultPointID>" + a[0] + "</ResultPointID><TraceID>7</TraceID><Freq>" + a[1] + "</Freq><AbsDB>" + a[2] + "</AbsDB><ArgGrad>" + a[3] + "</ArgGrad></ResultPoints>";
            // One trace, one transformer and one test record. The transformer's serial SN-O1 and
            // the test's tester JD are what the conversion tests assert.
            return
                "<?xml version=\"1.0\"?>\n<DsTransformersTests xmlns=\"" + sNs + "\">" +
                "<Traces><TraceID>7</TraceID><Name>H1-H2</Name><Red>H1</Red><Blue>H2</Blue><TapSetting>5</TapSetting>" +
                "<ColorR>255</ColorR><ColorG>0</ColorG><ColorB>0</ColorB><DevSerialNumber>O-1</DevSerialNumber><Date>2021-03-04</Date></Traces>" +
                sPoints +
                "<Transformers><TransformerID>1</TransformerID><SerialNumber>SN-O1</SerialNumber><Manufacturer>ACME</Manufacturer><Phases>3</Phases></Transformers>" +
                "<Tests><TestID>1</TestID><TestName>Routine</TestName><Tester>JD</Tester><Date>2021-03-04</Date><StartFreq>20</StartFreq><StopFreq>2000</StopFreq></Tests>" +
                "</DsTransformersTests>";
        }

        [Fact]
        public void XfraFileConverted()
        {
            // Header lines are "key: value" pairs, followed by a tab-separated frequency,
            // magnitude and phase table. The start and stop frequencies asserted below are the
            // first and last rows, 20 and 1000.
            string sFile = Write("trace.xfra",
                "identifier: H1-H2 open\ndate: 2020-05-01\ntime: 10h15\ntransformer manufacturer: ACME\n" +
                "transformer serial number: SN-X1\nresponse terminal: H2\nreference terminal: H1\n" +
                "shorted terminals: none\ngrounded terminals: none\ntap position: 3\ntest instrument: FRA-1\ntested by: JD\ncomments: routine\n" +
                "frequency\tmagnitude\tphase\n20\t-10.5\t45\n100\t-12\t30\n1000\t-20\t-10\n");

            // Read returns the model untyped, so the cast picks the format's model class.
            XFRAModel oRead = (XFRAModel)new XFRAReader(sFile).Read();
            SFRADataModel oModel = SFRADataModel.ConvertXFRAToSFRAObjectFactory(new List<XFRAModel> { oRead }, EApparatus.TwoWindingTransformer);

            // The session origin recorded for this format is CIGRE.
            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.CIGRE);
            Assert.Equal("SN-X1", oModel.Nameplate.SerialNumber);
            Assert.Equal("H1-H2 open", oTest.TestIdentifier);
            Assert.Equal(20, oTest.StartFrequency);
            Assert.Equal(1000, oTest.StopFrequency);
            Assert.Equal(3, Points(oTest).Length);
        }

        [Fact]
        public void XfraFilesOfOneTransformerEachNameAndDateTheirTrace()
        {
            List<XFRAModel> aRead = new List<XFRAModel>();
            // Each pair is a trace identifier and its time. The identifier also names the file, so
            // the two files do not overwrite each other. Both files share serial SN-X1 and the
            // date.
            foreach (string[] a in new[] { new[] { "H1-H2 open", "10h15" }, new[] { "X1-X2 open", "11h30" } })
                aRead.Add((XFRAModel)new XFRAReader(Write(a[0] + ".xfra", "identifier: " + a[0] + "\ndate: 2020-05-01\ntime: " + a[1] +
                    "\ntransformer manufacturer: ACME\ntransformer serial number: SN-X1\nshorted terminals: none\ngrounded terminals: none\ntap position: 3\ntest instrument: FRA-1\ntested by: JD\ncomments: routine\nfrequency\tmagnitude\tphase\n20\t-10.5\t45\n1000\t-20\t-10\n")).Read());
            SFRADataModel oModel = SFRADataModel.ConvertXFRAToSFRAObjectFactory(aRead, EApparatus.TwoWindingTransformer);

            // Index 1 is the second file's test, so the assertion also fixes that custom tests
            // keep the order of the input list.
            SFRATestResult oSecond = Assert.Single(oModel.CurrentSessionApparatus.SFRACustomTestList[1].SFRATestResults);
            Assert.Equal("X1-X2 open", oSecond.TraceName);
            // The date 2020-05-01 and the time "11h30" combine to 11:30:00. DateTime equality
            // compares ticks only, so this check does not depend on the value's Kind.
            Assert.Equal(new DateTime(2020, 5, 1, 11, 30, 0), oSecond.DateTested_UTC);
        }

        [Fact]
        public void OmicronPtmCsvFileConverted()
        {
            // Each bracketed section has a semicolon-separated header row and one or more value
            // rows, with blank lines between sections. The three [Data] rows all carry Index 1,
            // which ties them to the trace with Index 1 in [Traces].
            string sFile = Write("trace.csv",
                "[Format]\nFileVersion;SoftwareVersion\n4.3;2.0\n\n" +
                "[Transformer]\nSerialNumber;Manufacturer;TransformerType;AutoTransformer;AdditionalInfo;TransformerLocation;VectorGroup;ManufactureYear;MVA;HighV;LowV;TertiaryV;phases\n" +
                "SN-P1;ACME;Power;false;none;Yard;Dyn11;1999;25;138;13.8;0;3\n\n" +
                "[Test]\nTestName;TestDate;Location;Tester;Temperature;Notes;StartFrequency;StopFrequency\nT1;2021-03-04;Yard;JD;20;0;20;2000\n\n" +
                "[Traces]\nIndex;Color;SweepName;Date;Comment;RedChannel;BlueChannel\n1;#FF0000;H1-H2;2021-03-04;first;H2;H1\n\n" +
                "[Data]\nIndex;Frequency;Magnitude;Phase\n1;20;-10;45\n1;200;-12;30\n1;2000;-20;-10\n\n");

            // This reader is called through ReadOmicronPTMCSVModel, not Read, and returns its
            // model already typed.
            OmicronPTMCSV oRead = new OmicronPTMCSVReader(sFile).ReadOmicronPTMCSVModel();
            SFRADataModel oModel = SFRADataModel.ConvertOmicronCSVToSFRAObjectFactory(oRead, EApparatus.TwoWindingTransformer);

            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.OMICRON_PTM_43);
            Assert.Equal("SN-P1", oModel.Nameplate.SerialNumber);
            Assert.Equal("H1-H2", oTest.TestIdentifier);
            Assert.Equal(2000, oTest.StopFrequency);
            Assert.Equal(3, Points(oTest).Length);
            // Listed reads the same file a second time through DtaFileDescriptor, independently of
            // the direct reader call above.
            Listed(sFile, "SN-P1");
        }

        [Fact]
        public void IecXmlFileConverted()
        {
            // Points are given as attributes. The reference terminal H1 is what later appears as
            // the red lead.
            string sFile = Write("trace.xml",
                "<?xml version=\"1.0\"?>\n<IECFraFile version=\"1\">" +
                "<Transformer identifier=\"T1\"><Date>2021-03-04</Date><Time>10:00</Time><Manufacturer>ACME</Manufacturer>" +
                "<YearManufactured>1999</YearManufactured><SerialNumber>SN-I1</SerialNumber><Phases>3</Phases></Transformer>" +
                "<MeasurementSetup><TestIdentifier>H1-H2</TestIdentifier><ReferenceTerminal>H1</ReferenceTerminal>" +
                "<ResponseTerminal>H2</ResponseTerminal><Comments>routine</Comments></MeasurementSetup>" +
                "<MeasurementResult><Point frequency=\"20\" amplitude=\"-10\" phase=\"45\"/><Point frequency=\"200\" amplitude=\"-12\" phase=\"30\"/>" +
                "<Point frequency=\"2000\" amplitude=\"-20\" phase=\"-10\"/></MeasurementResult></IECFraFile>");

            IECFraModel.IECFraFile oRead = (IECFraModel.IECFraFile)new IECFraReader(sFile).Read();
            // The IEC converter, like the XFRA one, takes a list of read files.
            SFRADataModel oModel = SFRADataModel.ConvertIECXMLToSFRAObjectFactory(new List<IECFraModel.IECFraFile> { oRead }, EApparatus.TwoWindingTransformer);

            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.IEC_XML);
            Assert.Equal("SN-I1", oModel.Nameplate.SerialNumber);
            Assert.Equal("H1-H2", oTest.TestIdentifier);
            Assert.Equal("H1", oTest.RedLead);
            Assert.Equal(3, Points(oTest).Length);
            Listed(sFile, "SN-I1");
        }

        [Fact]
        public void FraxFileConverted()
        {
            // The record has two sweeps; the first, "Short circuit", has no Data or band settings.
            // SingleTest still expects exactly one custom test.
            string sFile = Write("trace.frax", FraxText);

            FraxDataModel.Frameworx oRead = (FraxDataModel.Frameworx)new FraxReader(sFile).Read();
            SFRADataModel oModel = SFRADataModel.ConvertMeggerFraxSFRAObjectFactory(oRead, EApparatus.TwoWindingTransformer);

            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.MEGGER_XML);
            Assert.Equal("SN-F1", oModel.Nameplate.SerialNumber);
            TestConditions oConditions = oModel.CurrentSessionApparatus.TestConditions;
            // The nameplate's AmbientTemp 21 and RH 45 become the air temperature and humidity.
            // Comparing tuples checks both values in one assertion.
            Assert.Equal((21.0, 45.0), (oConditions.AirTemperature, oConditions.Humidity));
            // The file has no terminal elements, so H1 and H2 can only come from the sweep name
            // "H1-H2".
            Assert.Equal("H1", oTest.RedLead);
            Assert.Equal("H2", oTest.BlackLead);
            Assert.Equal(2000, oTest.StopFrequency);
            InstrumentResult oFirst = Assert.Single(oTest.SFRATestResults).InstrumentResults.InstrumentResults[0];
            // The first point has source amplitude 1 and measured amplitude 0.1, and
            // 20·log10(0.1/1) = -20 dB. The comparison is to six decimal places.
            Assert.Equal(-20, oFirst.Magnitude, 6);
            Listed(sFile, "SN-F1");
        }

        [Fact]
        public void OmicronFraFileConverted()
        {
            string sFile = Write("trace.fra", OmicronFraText());

            // The .fra model type is nested in OmicronFra, so the untyped Read result is cast to
            // it.
            OmicronFra.OmicronFRAXMLModel oRead = (OmicronFra.OmicronFRAXMLModel)new OmicronFraReader(sFile).Read();
            SFRADataModel oModel = SFRADataModel.ConvertOmicronFraToSFRAObjectFactory(oRead, EApparatus.TwoWindingTransformer);

            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.OMICRON_FRAX_XML);
            Assert.Equal("SN-O1", oModel.Nameplate.SerialNumber);
            // The trace's Blue element is H2, and that is what becomes the black lead.
            Assert.Equal("H2", oTest.BlackLead);
            // The tester comes from the Tests record, not from the trace.
            Assert.Equal("JD", oModel.CurrentSessionApparatus.AdminData.Tester);
            Assert.Equal(3, Points(oTest).Length);
            Listed(sFile, "SN-O1");
        }

        [Fact]
        public void VanguardXmlFileConverted()
        {
            // The seven comma-separated values per point hold, in order, the same numbers the JSON
            // test below gives as FFreq, FRefAmp, FRefPhase, FSigAmp, FSigPhase, FImpAmp and
            // FImpPhase.
            string sFile = Write("trace.xml",
                "<?xml version=\"1.0\"?>\n<Vanguard><TestPlan version=\"2.1\"><Mfr>ACME</Mfr><sn>SN-V1</sn>" +
                "<kV1>138</kV1><kV2>13.8</kV2><kV3>0</kV3><MVA1>25</MVA1><MVA2>25</MVA2><MVA3>0</MVA3>" +
                "<TestDate>03/04/2021 10:00:00</TestDate><Notes>routine</Notes></TestPlan>" +
                "<TestRecord><Sweep><Name>H1-H2</Name><Color>#FF0000</Color>" +
                "<Data>20,1,0,0.1,0.5,50,0;200,1,0,0.05,0.2,50,0;2000,1,0,0.01,-0.1,50,0;</Data></Sweep></TestRecord></Vanguard>");

            VanguardXMLModel oRead = (VanguardXMLModel)new VanguardXMLReader(sFile).Read();
            SFRADataModel oModel = SFRADataModel.ConvertVanguardXMLToSFRA(oRead, EApparatus.TwoWindingTransformer);

            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.VANGUARD_XML);
            Assert.Equal("SN-V1", oModel.Nameplate.SerialNumber);
            Assert.Equal("H1-H2", oTest.TestIdentifier);
            Assert.Equal(2000, oTest.StopFrequency);
            // This test counts converted instrument results rather than raw point lines.
            Assert.Equal(3, Assert.Single(oTest.SFRATestResults).InstrumentResults.InstrumentResults.Count);
            Listed(sFile, "SN-V1");
        }

        [Fact]
        public void VanguardJsonFileConverted()
        {
            // Builds three sample objects that differ only in frequency (20, 200 and 2000). They
            // are joined with commas into the body of the Sample array.
            string sSamples = string.Join(",", new[] { 20, 200, 2000 }.Select(f =>
                "{\"FFreq\":" + f + ",\"FRefAmp\":1,\"FRefPhase\":0,\"FSigAmp\":0.1,\"FSigPhase\":0.5,\"FImpAmp\":50,\"FImpPhase\":0}"));
            string sFile = Write("trace.vfratest",
                "{\"AppName\":\"Vanguard\",\"AppVersion\":\"1\",\"FileVersion\":\"1\"," +
                "\"TestPlan\":{\"Mfr\":\"ACME\",\"Sn\":\"SN-J1\",\"Mva1\":\"25\",\"Mva2\":\"25\",\"Mva3\":\"0\",\"KV1\":\"138\",\"KV2\":\"13.8\",\"KV3\":\"0\"," +
                "\"TestDate\":\"2021-03-04\",\"Notes\":\"routine\"}," +
                "\"Sweep\":[{\"Name\":\"H1-H2\",\"ReferenceTerminalInput\":\"H1\",\"ResponseTerminalOutput\":\"H2\",\"TapPosition\":\"3\"," +
                "\"Date\":\"2021-03-04 10:00:00\",\"Color\":\"#FF0000\",\"Sample\":[" + sSamples + "]}]}");

            VanguardTest.VanguardJSONModel oRead = (VanguardTest.VanguardJSONModel)new VanguardJSONReader(sFile).Read();
            SFRADataModel oModel = SFRADataModel.ConvertVanguardJSONToSFRA(oRead, EApparatus.TwoWindingTransformer);

            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.VANGUARD_JSON);
            Assert.Equal("SN-J1", oModel.Nameplate.SerialNumber);
            // The red lead H1 is the sweep's ReferenceTerminalInput.
            Assert.Equal("H1", oTest.RedLead);
            Assert.Equal(2000, oTest.StopFrequency);
            Assert.Equal(3, Assert.Single(oTest.SFRATestResults).InstrumentResults.InstrumentResults.Count);
            Listed(sFile, "SN-J1");
        }

        [Fact]
        public void OmicronArchivesListed()
        {
            // A .tfra archive holds the .fra file; a .dbefra archive holds .tfra archives.
            string sTfra = Path.Combine(m_sDir, "trace.tfra"), sDbefra = Path.Combine(m_sDir, "trace.dbefra");
            // The inner .fra entry is fed from in-memory UTF-8 bytes of the same text the .fra
            // test uses, so both archives resolve to serial SN-O1.
            using (ZipStorer oZip = ZipStorer.Create(sTfra, ""))
                oZip.AddStream(ZipStorer.Compression.Deflate, "trace.fra", new MemoryStream(Encoding.UTF8.GetBytes(OmicronFraText())), DateTime.Now, "");
            // The first archive's using block has already ended, so its file is complete before it
            // is opened here and stored whole as an entry of the outer archive.
            using (ZipStorer oZip = ZipStorer.Create(sDbefra, ""))
            using (Stream oTfra = File.OpenRead(sTfra))
                oZip.AddStream(ZipStorer.Compression.Deflate, "trace.tfra", oTfra, DateTime.Now, "");

            Listed(sTfra, "SN-O1");
            // The outer archive holds only an archive, so the serial number must come from the
            // .fra file two levels down.
            Listed(sDbefra, "SN-O1");
        }

        [Fact]
        public void OldSfraFileConverted()
        {
            SfraData oOld = new SfraData();
            oOld.Transformer.SerialNumber = "SN-S1";
            oOld.Transformer.WindingCount = 2;
            oOld.Transformer.HV = 138;
            oOld.Transformer.LV1 = 13.8;
            oOld.TestSetup.TraceName = "H1-H2";
            oOld.TestSetup.TestSetting = new TestSetting("H1", "H2");
            oOld.TestSetup.TimeStamp = new DateTime(2021, 3, 4, 10, 0, 0);
            oOld.TestSetup.TestDate = oOld.TestSetup.TimeStamp;
            // Initialize(3) comes before the three SetSingleResult calls, whose first arguments 0,
            // 1 and 2 index the points.
            oOld.Initialize(3);
            oOld.SetSingleResult(new SingleFrequencyResult(0, 20, -10, 45));
            oOld.SetSingleResult(new SingleFrequencyResult(1, 200, -12, 30));
            oOld.SetSingleResult(new SingleFrequencyResult(2, 2000, -20, -10));
            // The model is serialized and written as a .sfra file, so the reader below reads
            // exactly what SerializeToString produces.
            string sFile = Write("trace.sfra", SfraData.SerializeToString(oOld));

            SfraData oRead = (SfraData)new SFRAReader(sFile).Read();
            // With WindingCount 2 this resolves to a two-winding transformer, as asserted next.
            EApparatus eType = SFRADataModel.DetermineApparatusTypeFromLegacy(oRead);
            SFRADataModel oModel = SFRADataModel.ConvertSFRAObjectFactory(new List<SfraData> { oRead }, eType);

            Assert.Equal(EApparatus.TwoWindingTransformer, eType);
            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.SFRA_3_5_XML);
            Assert.Equal("SN-S1", oModel.Nameplate.SerialNumber);
            Assert.Equal("H1", oTest.RedLead);
            Assert.Equal(3, Points(oTest).Length);
        }

        [Fact]
        public void OldSfraTraceConvertedUnderADecimalCommaKeepsItsValues()
        {
            SfraData oOld = new SfraData();
            oOld.Transformer.WindingCount = 2;
            oOld.TestSetup.TraceName = "H1-H2";
            oOld.TestSetup.TestSetting = new TestSetting("H1", "H2");
            oOld.Initialize(2);
            oOld.SetSingleResult(new SingleFrequencyResult(0, 20.5, -10.25, 45.5));
            oOld.SetSingleResult(new SingleFrequencyResult(1, 200, -12.5, 30));
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            // The culture is changed just before the try so that the finally block restores it
            // even if conversion or assertion fails.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                SFRADataModel oModel = SFRADataModel.ConvertSFRAObjectFactory(new List<SfraData> { oOld }, EApparatus.TwoWindingTransformer);
                // Under de-DE the lines still use '.' as the separator and six decimals. For
                // example, the point 20.5, -10.25, 45.5 becomes "20.500000,-10.250000,45.500000".
                Assert.Equal(new[] { "20.500000,-10.250000,45.500000", "200.000000,-12.500000,30.000000" },
                    Points(SingleTest(oModel, ESessionOrigin.SFRA_3_5_XML)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }

        [Fact]
        public void OldSfraNameplateReadAlikeAcrossDecimalCultures()
        {
            SfraData oOld = new SfraData();
            oOld.Transformer.LV1 = 13.8;
            oOld.Initialize(2);
            oOld.SetSingleResult(new SingleFrequencyResult(0, 20, -10, 45));
            oOld.SetSingleResult(new SingleFrequencyResult(1, 200, -12, 30));
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                string sText = SfraData.SerializeToString(oOld);
                // Replace only alters the text if SerializeToString wrote "13.8" with a dot under
                // de-DE. Otherwise the first assertion would read the dot form again.
                string sBefore = Write("before.sfra", sText.Replace("<lv1>13.8</lv1>", "<lv1>13,8</lv1>"));     // as written before under a decimal comma
                // The comma form is read under de-DE and the dot form under en-US, and both must
                // give 13.8.
                Assert.Equal(13.8, ((SfraData)new SFRAReader(sBefore).Read()).Transformer.LV1);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal(13.8, ((SfraData)new SFRAReader(Write("now.sfra", sText)).Read()).Transformer.LV1);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }

        [Fact]
        public void OldSfraCsvFileConverted()
        {
            SfraCsvData oCsv = new SfraCsvData();
            oCsv.Nameplate.SerialNumber = "SN-C1";
            oCsv.Nameplate.Manufacturer = "ACME";
            oCsv.Nameplate.TestDate = "03/04/2021";
            oCsv.Nameplate.TestTime = "10:00:00";
            oCsv.Nameplate.WindingCount = "2";
            oCsv.Nameplate.PhaseCount = "3";
            // The trace name has no separator between terminals, yet the leads asserted below are
            // H1 and H2.
            SfraWaveform oTrace = new SfraWaveform() { Tracename = "H1H2" };
            foreach (double[] a in new[] { new[] { 20.0, -10, 45 }, new[] { 200.0, -12, 30 }, new[] { 2000.0, -20, -10 } })
            {
                oTrace.Frequency.Add(a[0]);
                oTrace.MagnitudeRms.Add(a[1]);
                // Peak and RMS magnitudes are given the same values, so the converted points do
                // not depend on which column is used.
                oTrace.MagnitudePeak.Add(a[1]);
                oTrace.Phase.Add(a[2]);
            }
            oCsv.Waveforms.Add(oTrace);
            string sFile = Path.Combine(m_sDir, "trace.csv");
            oCsv.Save(sFile);

            // bConfirm is passed by ref as false. The editing test below sets it to true and must
            // then drive a dialog.
            bool bConfirm = false;
            SfraData[] aRead = SFRACSVReader.ImportCsv(sFile, out bool bSuccess, out string sMessage, ref bConfirm, out bool bSkipOne, out bool bSkipAll);
            // The apparatus type comes from the first imported record only.
            SFRADataModel oModel = SFRADataModel.ConvertSFRAObjectFactory(aRead.ToList(), SFRADataModel.DetermineApparatusTypeFromLegacy(aRead[0]));

            SFRACustomTest oTest = SingleTest(oModel, ESessionOrigin.SFRA_1_2_CSV);
            Assert.Equal("SN-C1", oModel.Nameplate.SerialNumber);
            Assert.Equal("H1", oTest.RedLead);
            Assert.Equal("H2", oTest.BlackLead);
            Assert.Equal(3, Points(oTest).Length);
        }

        [Fact]
        public void OldSfraCsvNameplateEditedOnImport()
        {
            SfraCsvData oCsv = new SfraCsvData();
            oCsv.Nameplate.VoltagePrimary = 138;
            SfraWaveform oTrace = new SfraWaveform() { Tracename = "H1H2" };
            foreach (double dfFrequency in new[] { 20.0, 2000 })
            {
                oTrace.Frequency.Add(dfFrequency);
                oTrace.MagnitudeRms.Add(-10);
                oTrace.MagnitudePeak.Add(-10);
                oTrace.Phase.Add(45);
            }
            oCsv.Waveforms.Add(oTrace);
            string sFile = Path.Combine(m_sDir, "edit.csv");
            oCsv.Save(sFile);

            bool bConfirm = true;
            SfraData[] aRead;
            // DialogDriver runs the callback on the dialog that ImportCsv opens. Controls.Find
            // with true searches nested controls, and Single fails unless exactly one match
            // exists.
            using (new DialogDriver(oDlg =>
            {
                ((GridControl)oDlg.Controls.Find("grid1", true).Single())[11, 2].Text = "140";     // kV Primary, as typed
                ((Button)oDlg.Controls.Find("btnOK", true).Single()).PerformClick();
            }))
            {
                // ImportCsv runs inside the using block, so the driver is still active when the
                // dialog appears.
                aRead = SFRACSVReader.ImportCsv(sFile, out bool bSuccess, out string sMessage, ref bConfirm, out bool bSkipOne, out bool bSkipAll);
            }
            // The value typed into the dialog, 140, replaces the 138 saved in the file as the
            // high-voltage rating.
            Assert.Equal(140, Assert.Single(aRead).Transformer.HV);
        }

        [Fact]
        public void OldSfraCsvV3FileReadsEachPlot()
        {
            SfraCsvData oCsv = new SfraCsvData();
            oCsv.Nameplate.SerialNumber = "SN-C3";
            oCsv.Nameplate.WindingConfigString = "D-D";
            string sFile = Path.Combine(m_sDir, "v3.csv");
            oCsv.Save(sFile);
            // The saved file supplies the nameplate block that is reused below. If "[nameplate"
            // were absent, IndexOf would return -1 and Substring would throw.
            string sNameplate = File.ReadAllText(sFile);
            // A 3.0 file has four columns per plot: its own frequency, RMS, peaks and phase.
            File.WriteAllText(sFile, "[FRA Data v3.0],,,,,,,\ntemp,20,RH,40,temp,21,RH,41\n" +
                "A freq,A RMS,A Peaks,A Phase,B freq,B RMS,B Peaks,B Phase\n20,-1,-1,10,20,-2,-2,20\n200,-3,-3,30,200,-4,-4,40\n\n" +
                sNameplate.Substring(sNameplate.IndexOf("[nameplate")));

            bool bConfirm = false;
            SfraData[] aRead = SFRACSVReader.ImportCsv(sFile, out bool bSuccess, out string sMessage, ref bConfirm, out bool bSkipOne, out bool bSkipAll);
            // Index 1 is the 200 Hz row: -3 for plot A and -4 for plot B. One SfraData comes back
            // per plot, in column order.
            Assert.Equal(new[] { -3.0, -4.0 }, aRead.Select(o => o.GetValue(ESelector.Magnitude, 1)));
            // The nameplate's winding string "D-D" becomes DeltaDelta.
            Assert.Equal(ECSVWindingConfiguration.DeltaDelta, aRead[0].Transformer.WindingConfig);
        }

        [Fact]
        public void MalformedForeignFilesReadAsNothing()
        {
            // The XML is cut off inside an unclosed element. Each XML reader below must return
            // null for it rather than throw.
            string sBroken = Write("broken.xml", "<IECFraFile version=\"1\"><Transformer>");
            Assert.Null(new IECFraReader(sBroken).Read());
            Assert.Null(new FraxReader(sBroken).Read());
            Assert.Null(new OmicronFraReader(sBroken).Read());
            Assert.Null(new VanguardXMLReader(sBroken).Read());
            // A CSV with only a [Transformer] section, missing the other sections, also reads as
            // null.
            Assert.Null(new OmicronPTMCSVReader(Write("broken.csv", "[Transformer]\nSerialNumber\nSN\n")).ReadOmicronPTMCSVModel());
            // An empty list of files converts to null rather than to an empty model.
            Assert.Null(SFRADataModel.ConvertIECXMLToSFRAObjectFactory(new List<IECFraModel.IECFraFile>(), EApparatus.TwoWindingTransformer));
        }

        [Fact]
        public void ForeignFilesReadAlikeUnderACommaDecimalCulture()
        {
            CultureInfo oWas = Thread.CurrentThread.CurrentCulture;
            // Under de-DE a culture-sensitive parse of "20.5" would not give 20.5, so each
            // assertion below checks that these readers ignore the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string sXfra = Write("trace.xfra", "identifier: H1-H2\ndate: 2020-05-01\ntime: 10h15\ntransformer manufacturer: ACME\n" +
                    "transformer serial number: SN-X1\ntap position: 3\nfrequency\tmagnitude\tphase\n20.5\t-10.5\t45\n1000\t-20\t-10\n");
                SFRADataModel oXfra = SFRADataModel.ConvertXFRAToSFRAObjectFactory(new List<XFRAModel> { (XFRAModel)new XFRAReader(sXfra).Read() }, EApparatus.TwoWindingTransformer);
                InstrumentResult oPoint = SingleTest(oXfra, ESessionOrigin.CIGRE).SFRATestResults[0].InstrumentResults.InstrumentResults[0];
                // The first table row, "20.5" and "-10.5", must come through as 20.5 and -10.5.
                Assert.Equal((20.5, -10.5), (oPoint.Frequency, oPoint.Magnitude));

                // Only the first point has AbsDB -10 (the others are -12 and -20), so Replace
                // changes that single value to -10.5.
                string sFra = Write("trace.fra", OmicronFraText().Replace("<AbsDB>-10</AbsDB>", "<AbsDB>-10.5</AbsDB>"));
                SFRADataModel oFra = SFRADataModel.ConvertOmicronFraToSFRAObjectFactory((OmicronFra.OmicronFRAXMLModel)new OmicronFraReader(sFra).Read(), EApparatus.TwoWindingTransformer);
                Assert.Equal(-10.5, SingleTest(oFra, ESessionOrigin.OMICRON_FRAX_XML).SFRATestResults[0].InstrumentResults.InstrumentResults[0].Magnitude);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oWas;
            }
        }

        [Fact]
        public void UnloadableCsvListedInvalid()
        {
            // SfraCsvData cannot load an empty file, and ImportCsv then gives null.
            DtaFileDescriptor oDescriptor = new DtaFileDescriptor { FullPath = Write("empty.csv", "") };
            // ReadModel returns true even though the content is unusable. Validity is reported
            // separately through IsValid.
            Assert.True(oDescriptor.ReadModel());
            Assert.False(oDescriptor.IsValid);
        }
    }
}
