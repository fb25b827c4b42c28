/*
 * Holds the SFRA data model that is saved as XML, converts imported sweep files of several formats
 * into it, and exports its traces again as IEC XML, CSV or tab-separated text. The converters
 * share one path: build a model with a session for the confirmed apparatus type, add an LTC and a
 * DETC tap changer on the high winding, fill the transformer nameplate and session notes from the
 * source metadata, then turn each sweep into a custom test holding its results, finishing each
 * with ConfigureInitialTapChangerSettingsForATest and back references from result to test. Most
 * converters catch their own failures, log them and return null rather than a partial model, and
 * only the legacy SfraData converter splits its input into one session per test day. The accessor
 * methods create missing per-session test lists on first use, GetAllTraceInfo stamps results with
 * display data, and WriteExternalFile walks the current session's standard and then custom tests,
 * writing files through CreateTraceExtract.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using BelreLio;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.model.FRAXModel;
using Obsaro.SFRA6DataModel.model.IECFraModel;
using Obsaro.SFRA6DataModel.model.IECFraModel.Writer;
using Obsaro.SFRA6DataModel.model.OldSFRAModel;
using Obsaro.SFRA6DataModel.model.Omicron;
using Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels;
using Obsaro.SFRA6DataModel.model.OldXFRAModel;
using Obsaro.SFRA6DataModel.model.Vanguard.JSON;
using Obsaro.SFRA6DataModel.model.Vanguard.XML;
using Obsaro.Util;
using SR = Obsaro.SFRA6DataModel.LocalizedStrings.SR;


namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Supports serialization of the .sfra file.  The data model for the SFRA 6 run-time application and the .sfra data file.
    /// </summary>
    [XmlRoot("SFRADataModel", Namespace = "", IsNullable = false)]
    public class SFRADataModel : DataModel
    {

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild the model when a file
        /// is read; code that builds models goes through the apparatus-type constructor or
        /// NewSFRAModel instead.
        /// </summary>
        [Obsolete("Do not use this constructor. It is here for serialization only.")]
        public SFRADataModel() : base()
        {
        }

        public SFRADataModel(EApparatus eApparatus) : base(eApparatus)
        {
        }


        #region Class LeadConfig
        /// <summary>
        /// Pair of terminal names read from a sweep or trace name by LeadSniffer; the converters
        /// put the red lead into a test's RedLead, which the export writes as the reference
        /// terminal, and the black lead into BlackLead, written as the response terminal.
        /// </summary>
        public class LeadConfig
        {
            public string RedLead { get; set; }
            public string BlackLead { get; set; }
        }
        #endregion


        #region Serialization methods


        override public bool Serialize(string sFilePath)
        {
            try
            {
                if (!AttributesHelper.HasAssembly)
                {
                    CreatedByVersion = "";
                    CopyrightNotice = "";
                }
                else
                {
                    ModifiedByVersion = AttributesHelper.VersionString;
                    CopyrightNotice = AttributesHelper.GetAttribute<System.Reflection.AssemblyCopyrightAttribute>().Copyright;
                }
                // Writing CURRENT_XML_VERSION marks the saved file as the newest layout, whatever
                // version the model was read from.
                XML_Version = CURRENT_XML_VERSION;
                new XMLModelSerializer<SFRADataModel>().Serialize(this, sFilePath);
                return true;
            }
            catch (Exception e)
            {
                // Only the message is logged, not the stack trace; callers learn of the failure
                // only from the false return below.
                s_oLog.Error("Save operation Failed " + sFilePath + ": " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// Same version stamping as Serialize, but applied to the model passed in and written to a
        /// string; nothing is caught here, so a serializer error reaches the caller as an
        /// exception.
        /// </summary>
        public  static string SerializeToString(SFRADataModel oData)
        {
            if (!AttributesHelper.HasAssembly)
            {
                oData.CreatedByVersion = "";
                oData.CopyrightNotice = "";
            }
            else
            {
                oData.ModifiedByVersion = AttributesHelper.VersionString;
                oData.CopyrightNotice = AttributesHelper.GetAttribute<System.Reflection.AssemblyCopyrightAttribute>().Copyright;
            }

            oData.XML_Version = CURRENT_XML_VERSION;

            // Because the output goes to a StringWriter, XmlSerializer writes an XML declaration
            // naming utf-16, which matters if the string is later stored as bytes in a different
            // encoding.
            var oSerializer = new XmlSerializer(typeof(SFRADataModel));
            StringBuilder oSb = new StringBuilder();
            StringWriter oStr = new System.IO.StringWriter(oSb);
            oSerializer.Serialize(oStr, oData);
            // Closing the writer leaves the StringBuilder's contents intact, so its text can still
            // be read afterward.
            oStr.Close();
            return oSb.ToString();     
        }

        /// <summary>
        /// Reads a model from file and returns null on any failure, printing the exception to the
        /// console; results are not linked back to their tests here, so use DeserializeFull when
        /// TestReference is needed.
        /// </summary>
        public static SFRADataModel Deserialize(string sFilePath)
        {
            SFRADataModel oModel = null;
            try
            {
                oModel = XmlSerializerHelper.DeserializeFromFile<SFRADataModel>(sFilePath);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return oModel;
        }

        public static SFRADataModel DeserializeFull(string sFilePath)
        {
            SFRADataModel oModel = null;
            try
            {
                oModel = XmlSerializerHelper.DeserializeFromFile<SFRADataModel>(sFilePath);
                // Plain XML reading builds the object tree without the result-to-test links, so
                // they are rebuilt right after loading; if the helper returned null, this call
                // throws and ends in the same null return.
                oModel.AssignBackReferences();
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return oModel;
        }

        /// <summary>
        /// Like Deserialize but reads from an XML string and stays silent: any failure yields null
        /// with no log or console output.
        /// </summary>
        public static SFRADataModel DeserializeFromString(string sXML)
        {
            SFRADataModel oModel = null;
            try
            {
                oModel = XmlSerializerHelper.DeserializeFromString<SFRADataModel>(sXML);
            }
            catch (Exception)
            {
                oModel = null;
            }
            return oModel;
        }
        #endregion Serialization


        /// <summary>
        /// For conversion and the sfra notes to the database.
        /// </summary>
        /// <returns></returns>
        public List<string> LoadedFileNamesForConversion()
        {
            // Collects the ConvertedFileName of every result in the custom tests of all sessions,
            // but only for tests whose MetaData.ImportedFileName is non-empty; the legacy SfraData
            // converter is the converter here that fills ImportedFileName. Standard tests are not
            // visited.
            List<string> oConvertedFilenames = new List<string>();
            foreach (DtaSession oSession in DtaSession)
            {
                foreach (var SFRAConvertedCustomTest in oSession.Apparatus.SFRACustomTestList)
                {
                    foreach(var oTest in SFRAConvertedCustomTest.SFRATestResults)
                    {
                        // The check is made per test, so every result of a matching test adds its
                        // own file name, duplicates included.
                        if(!SFRAConvertedCustomTest.MetaData.ImportedFileName.Equals(string.Empty))
                            oConvertedFilenames.Add(oTest.ConvertedFileName);
                    }
                }
            }
            return oConvertedFilenames;
        }

        /// <summary>
        /// Sets every result's TestReference to the test that holds it, across standard and custom
        /// tests of all sessions; DeserializeFull relies on this after loading a file.
        /// </summary>
        public void AssignBackReferences()
        {
            foreach (DtaSession oSession in DtaSession)
            {
                // OfType lets the standard tests join the custom ones as SFRATestBase, and Union
                // visits each test object once even if it appears in both lists.
                foreach (var oTest in oSession.Apparatus.SFRACustomTestList.Union(oSession.Apparatus.SFRAStandardTestList.OfType<SFRATestBase>()))
                {
                    foreach (var oResult in oTest.SFRATestResults)
                    {
                        oResult.TestReference = oTest;
                    }
                }
            }
        }

        /// <summary>
        /// This method is so that we do not need to show a test type to select in the final 
        /// combined conversion report.
        /// </summary>
        /// <param name="oModel"></param>
        /// <returns></returns>
        public static EApparatus DetermineApparatusTypeFromLegacy(SfraData oModel)
        {
            //Modeled off of the wiki list for determining the apparatus types.
            double TransRatio = oModel.Transformer.HV / oModel.Transformer.LV1;

            // Checks run top to bottom and the first match wins, keyed mainly on WindingCount: one
            // winding with LV1 above 1 gives TwoWinding_1TerminalGroup, one winding otherwise
            // Reactor, two windings with a positive Tertiary AutotransformerWithoutTertiary, two
            // with Tertiary 0 TwoWindingTransformer, and three ThreeWindingTransformer. Counts
            // other than 1, 2 and 3 end at Unknown; e.g. WindingCount 2 with Tertiary 0 returns
            // TwoWindingTransformer before the ratio test is reached.
            if (oModel.Transformer.WindingCount == 1 && oModel.Transformer.LV1 > 1)
                return EApparatus.TwoWinding_1TerminalGroup;
            else if (oModel.Transformer.WindingCount == 1)
                return EApparatus.Reactor;
            else if (oModel.Transformer.WindingCount == 2 && oModel.Transformer.Tertiary > 0)
                return EApparatus.AutotransformerWithoutTertiary;
            else if (oModel.Transformer.WindingCount == 2 && oModel.Transformer.Tertiary == 0)
                return EApparatus.TwoWindingTransformer;
            else if (oModel.Transformer.WindingCount == 3)
                return EApparatus.ThreeWindingTransformer;
            else if (oModel.Transformer.WindingCount == 2 && (TransRatio > 0.95 && TransRatio < 1.05))
                return EApparatus.Reactor;
            else
                return EApparatus.Unknown;
        }

        /// <summary>
        /// This method creates a data model for an SFRA test session based on the chosen apparatus type.
        /// </summary>
        /// <param name="eApparatus"></param>
        /// <returns></returns>
        public static SFRADataModel NewSFRAModel(EApparatus eApparatus)
        {
            // Builds an empty model holding exactly one session created for the given apparatus
            // type.
            var oModel = new SFRADataModel(eApparatus);
            var oSession = new DtaSession(eApparatus);
            oModel.DtaSession.Add(oSession);

            return oModel;
        }

        /// <summary>
        /// Adds SFRA counts to what the base class reports: for the standard and custom SFRA test
        /// names it adds the number of results (traces) in that session's lists, not the number of
        /// tests; other test names keep the base count unchanged.
        /// </summary>
        public override int GetSingleTestCount(DtaSession oSession, ETestNames eTestName)
        {
            int iCount = base.GetSingleTestCount(oSession, eTestName);

            switch (eTestName)
            {
                case ETestNames.SFRA_StandardTest:
                    iCount += GetSFRA_StandardTestCount(oSession);
                    break;

                case ETestNames.SFRA_CustomTest:
                    iCount += GetSFRA_CustomTestCount(oSession);
                    break;
            }

            return iCount;
        }

        /// <summary>
        /// Total results across both SFRA lists of a session; e.g. a standard test with 2 results
        /// and a custom test with 3 gives 5.
        /// </summary>
        public int GetCombinedSFRATestCount(DtaSession oSession)
        {
            return GetSFRA_StandardTestCount(oSession) + GetSFRA_CustomTestCount(oSession);
        }

        /// <summary>
        /// Counts the sessions that hold at least one SFRA result; the ref date is filled only
        /// while isNullDate reports it empty, so it takes the created date of the first such
        /// session in list order and a date the caller already set is left alone.
        /// </summary>
        public int GetCombinedSFRATestCountAndLastDate(ref DateTime oTestDate_UTC)
        {
            int count = 0;
            foreach (DtaSession oSession in DtaSession)
            {
                if (GetCombinedSFRATestCount(oSession) > 0)
                {
                    ++count;
                    if (isNullDate(oTestDate_UTC))
                    {
                        oTestDate_UTC = oSession.SessionCreatedDate_UTC;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Turns every standard test that has results into a custom test of the same session and
        /// then empties the standard list, so standard tests without results are dropped rather
        /// than moved.
        /// </summary>
        public void MoveStandardTestsToCustomTests(string sConfiguration)
        {
            foreach (DtaSession oSession in DtaSession)
            {
                //get the existing list of standard and custom tests.
                List<SFRAStandardTest> oStandardTestList = GetSFRAStandardTestList(oSession);
                List<SFRACustomTest> oCustomTestList = GetSFRACustomTestList(oSession);
                // The loop reads the same list instance that is cleared after it; clearing inside
                // the loop would invalidate the enumerator and throw, so the Clear waits until
                // every test has been copied.
                foreach (SFRAStandardTest oTest in oSession.Apparatus.SFRAStandardTestList)
                {
                    if (oTest.SFRATestResults.Count == 0)
                        continue;

                    SFRACustomTest newCustomTest = new SFRACustomTest();
                    oTest.BaseCopy(newCustomTest, this, true);

                    // Every moved test gets the same identifier built from sConfiguration, e.g.
                    // "As Found" gives "As Found Configuration", so moved tests differ only in
                    // their other fields.
                    newCustomTest.TestIdentifier = String.Format("{0} Configuration", sConfiguration);
                    oCustomTestList.Add(newCustomTest);
                }
                // remove all the standard tests.
                oStandardTestList.Clear();
            }
        }

        /// <summary>
        /// Formats a color as #RRGGBB with two uppercase hex digits per channel and drops alpha;
        /// e.g. R 255, G 0, B 128 gives "#FF0080".
        /// </summary>
        public static String ToHexString(System.Drawing.Color c)
        {
            return String.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }

        #region Conversion Section
        /// <summary>
        /// Called by the FormSFRAImportExport view model, this converts a Vanguard JSON model to an SFRADataModel
        /// The SFRADataModel stores one session and one apparatus for; a different conversion routine should be used to combine these.
        /// </summary>
        /// <param name="oVanguardJsonModel"></param>
        /// <returns></returns>
        public static SFRADataModel ConvertVanguardJSONToSFRA(VanguardTest.VanguardJSONModel oVanguardJsonModel, EApparatus eUserConfirmedDTAApparatusType)
        {
            // THIS IS A SINGLE APPARATUS DESERIALIZATION //

            // Create the local SFRAModel to hold all data
            var SFRAModel = new SFRADataModel(eUserConfirmedDTAApparatusType);
            // Builds a one-session model from the JSON sweep model: session date, admin data, two
            // tap changers and, for transformer types, the nameplate and a note from the test
            // plan; then each sweep with samples becomes one custom test with one result. Any
            // exception in this try is logged and makes the method return null.
            try
            {
                // The new SFRA session needs an Apparatus
                var oSession = new DtaSession(eUserConfirmedDTAApparatusType);
                // Add to the SFRAModel a session
                SFRAModel.DtaSession.Add(oSession);
                // These run before the nameplate branch below reads Nameplate and casts it to the
                // transformer nameplate types.
                SFRAModel.ApparatusType = eUserConfirmedDTAApparatusType;
                SFRAModel.SetNameplateType(eUserConfirmedDTAApparatusType);
                // Set the date
                oSession.SessionCreatedDate_UTC = DateTime.TryParse(oVanguardJsonModel.TestPlan.TestDate, out DateTime oDateTime) ? oDateTime : DateTime.Today;
                // ConversionDate records when the import ran in local time, while the session date
                // above is the file's test date parsed with the current culture, or today when
                // that fails.
                oSession.Apparatus.AdminData.ConversionDate = System.DateTime.Now;
                oSession.Apparatus.AdminData.SessionOrigin = ESessionOrigin.VANGUARD_JSON;
                oSession.Apparatus.AdminData.TestSetType = ETestSetType.Vanguard;
                // CreatedByVersion is cleared for imported data; Serialize later refreshes only
                // ModifiedByVersion, so a saved file does not name this build as its creator.
                SFRAModel.CreatedByVersion = null;
                var oMetaData = oVanguardJsonModel.TestPlan;

                // Tap Changer Setup
                TapChangerNameplate LTC = SFRAModel.AddTapChanger(ETapChangerType.LTC, EWinding.High);
                // Both tap changers start on the high winding;
                // ConfigureInitialTapChangerSettingsForATest later moves the LTC to the low
                // winding when the first test is set up.
                TapChangerNameplate DETC = SFRAModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);
                if (LTC != null && oMetaData.DetCpos != null)
                    DETC.StepsAsString = oMetaData.DetCpos;
                if (DETC != null && oMetaData.LtCpos != null)
                    LTC.StepsAsString = oMetaData.LtCpos;

                // This handles the nameplate for the app preview
                //  Sets te NameplateObject with standard metadata concerns: datamodel, vanguard
                if (
                    eUserConfirmedDTAApparatusType == EApparatus.ThreeWindingTransformer ||
                    eUserConfirmedDTAApparatusType == EApparatus.TwoWindingTransformer ||
                    eUserConfirmedDTAApparatusType == EApparatus.AutotransformerWithoutTertiary ||
                    eUserConfirmedDTAApparatusType == EApparatus.TwoWinding_1TerminalGroup ||
                    eUserConfirmedDTAApparatusType == EApparatus.SplitPhaseTransformer)
                {

                    // as yields null for a nameplate that is not a TransformerNameplate, in which
                    // case the next line throws and the outer catch returns null.
                    var oNamePlate = SFRAModel.Nameplate as TransformerNameplate;

                    // The null-conditional operator keeps a missing manufacturer or serial null
                    // instead of throwing; StarString is applied only to values that are present.
                    oNamePlate.Mfr = oMetaData.Mfr?.StarString();
                    oNamePlate.MfrForDisplay = oMetaData.Mfr?.StarString();
                    oNamePlate.SerialNumber = oMetaData.Sn?.StarString(); 
                    oNamePlate.SpecialId = "*";

                    // cleandigits strips leading letters and parses the rest, so "MVA25" gives 25
                    // and text it cannot parse gives 0.
                    oNamePlate.Va1 = SFRAModel.cleandigits(oMetaData.Mva1);
                    oNamePlate.Va2 = SFRAModel.cleandigits(oMetaData.Mva2);
                    oNamePlate.Va3 = SFRAModel.cleandigits(oMetaData.Mva3);
                    oNamePlate.KV0 = SFRAModel.cleandigits(oMetaData.KV1);
                    oNamePlate.KV1 = SFRAModel.cleandigits(oMetaData.KV2);
                    oNamePlate.KV2 = SFRAModel.cleandigits(oMetaData.KV3);

                    //Order and sequence of these steps imperative
                    string sNote = "";
                    var TestPlan = oMetaData;
                    // The operator notes are read outside the inner try, so a null Notes throws
                    // here and the whole conversion returns null; the remaining note text is
                    // guarded separately.
                    SFRAModel.CurrentDtaSession.SessionNote = SR.Note_Operator_Notes + ": " + TestPlan.Notes.Trim();
                    // Null fields concatenate as empty text, and any failure in this block only
                    // leaves sNote empty rather than ending the conversion, so the session note
                    // then keeps just the operator notes.
                    try
                    {
                        sNote = "\r\n                 " + SR.Note_Additional_Apparatus_Information + "\r\n                 " + SR.TestAdmin_AirTemp + ": " + oMetaData.AirTemp + ". " + SR.TestAdmin_Weather + ": " + oMetaData.Weather + ", " + SR.TestAdmin_Humidity + ": " + oMetaData.PctRh + " \r\n                 " + SR.Note_Vector + ": " + oMetaData.VectorGroup + " \r\n" +
                            "                 " + SR.Note_Type + ": " + oMetaData.Type + ", ID: " + oMetaData.TransformerId + "\r\n" +
                            "                 " + SR.Note_Substation + ": " + oMetaData.Substation + "\r\n" +
                            "                 " + SR.Note_Designation + ": " + oMetaData.Designation + "\r\n" +
                            "                 " + SR.Note_Type + ": " + oMetaData.MeasurementType + "\r\n" +
                            "                 " + SR.ECoolants_Oil + ": " + oMetaData.OilStatus + ", " + SR.TestPlanInsFluid_ErrorTemp + ": " + oMetaData.TapOilTemp + "\r\n" +
                            "                 " + SR.Note_System_Software + ": " + oVanguardJsonModel.AppName + " " + oVanguardJsonModel.AppVersion + "\r\n" +
                            "                 " + SR.Note_FileVersion + ": " + oVanguardJsonModel.FileVersion;
                    }
                    catch (System.Exception e)
                    {
                        DataModel.s_oLog.Debug("Vanguard JSON Note Error");
                        DataModel.s_oLog.Debug(e.StackTrace);
                    }
                    SFRAModel.CurrentDtaSession.SessionNote += sNote;

                    // The casts are discarded; their only effect is to throw InvalidCastException
                    // when the nameplate is not the matching two- or three-winding type, which
                    // ends the conversion with null.
                    switch (eUserConfirmedDTAApparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                            _ = (TwoWindingNameplate)SFRAModel.Nameplate;
                            break;
                        case EApparatus.ThreeWindingTransformer:
                            _ = (ThreeWindingNameplate)SFRAModel.Nameplate;
                            break;
                    }
                }

                // Conversion 
                List<SFRACustomTest> cTests = new List<SFRACustomTest>();
                // One counter for all sweeps; each result advances it twice, once for CustomColor
                // and once for DefaultColor, so the first trace takes palette slots 0 and 1 and
                // the second 2 and 3.
                int iTraceSequence = 0;
                // Inside this lambda return moves on to the next sweep, so a sweep without samples
                // produces no test at all.
                oVanguardJsonModel.Sweep.ToList().ForEach(VanguardSweepModel =>
                {

                    if (VanguardSweepModel.Sample == null)
                        return;
                    VanguardTest.GetFrequencyPoints(VanguardSweepModel);

                    DateTime iDateTime;
                    try
                    {
                        var dateString = VanguardSweepModel.Date.Split(' ')[0];
                        var timeString = VanguardSweepModel.Date.Split(' ')[1];
                        ConvertDateStrings_To_DateTime_UTC(dateString, timeString);
                    }
                    catch (Exception e)
                    {
                        iDateTime = DateTime.Today;
                        s_oLog.Debug("Vanguard Date ERROR");
                        s_oLog.Debug(e.StackTrace);
                    }

                    // Each sweep becomes one custom test with one result; missing terminal names
                    // become "*", and the frequency range runs from the lowest to the highest
                    // sample frequency.
                    SFRACustomTest oCustomTest = new SFRACustomTest
                    {
                        RedLead = VanguardSweepModel.ReferenceTerminalInput ?? "*",
                        BlackLead = VanguardSweepModel.ResponseTerminalOutput ?? "*",
                        Shorted = VanguardSweepModel.ShortedTerminals ?? "*",
                        Grounded = VanguardSweepModel.GroundedTerminals ?? "*",
                        TestIdentifier = VanguardSweepModel.Name,
                        StartFrequency = VanguardSweepModel.Sample.Min(s => s.FFreq),
                        StopFrequency = VanguardSweepModel.Sample.Max(s => s.FFreq),
                        TapChangers = SFRAModel.BuildTapChangerReferences(EWindingPairs.HighToLow),
                        SFRATestResults = new List<SFRATestResult>{
                            new SFRATestResult()
                            {
                                // The source color string is kept as it came, and the result's
                                // date is the whole sweep Date parsed with the current culture, or
                                // DateTime.MinValue when that parse fails.
                                OriginalImportedTraceColorAsString  = VanguardSweepModel.Color,
                                InstrumentResults                   = VanguardTest.ConvertToSFRAInstrumentCollection(VanguardSweepModel),
                                DateTested_UTC                      = (DateTime.TryParse(VanguardSweepModel.Date, out iDateTime) ? iDateTime : DateTime.MinValue),
                                TraceName                           = VanguardSweepModel.Name,
                                CustomColor                         = ColorHelper.DefaultHotColors[iTraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                                DefaultColor                        = ColorHelper.DefaultHotColors[iTraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                                TraceVisible                        = true,
                                ColorSetInConversion                = true
                            }
                        },
                        MetaData =
                        {
                            SFRATestNote =
                            {
                                TestIdentifier = VanguardSweepModel.Name ?? "",
                                TestSetupNote = VanguardSweepModel.Comment ?? "",
                                DetcNote = VanguardSweepModel.TapPosition ?? "",
                                LtcNote = VanguardSweepModel.TapPosition ?? "",
                                TestEquipmentNote = VanguardSweepModel.TestInstrument ?? ""
                            }
                        }
                    };

                    //This function is needed to set the winding for the Vanguard conversion.
                    ConfigureInitialTapChangerSettingsForATest(SFRAModel, oCustomTest);
                    // Select is lazy, so ToList forces the assignment to run for every result; the
                    // list it builds is discarded.
                    oCustomTest.SFRATestResults.Select(test => test.TestReference = oCustomTest).ToList(); //Sets the back references 

                    cTests.Add(oCustomTest);
                });

                //DataSet
                SFRAModel.CurrentSessionApparatus.SFRACustomTestList = cTests;
                // SFRANoteHelper returns RTF built from each custom test's notes, and this
                // assignment replaces the session note text assembled above.
                SFRAModel.CurrentDtaSession.SessionNote = SFRANoteHelper(SFRAModel);
            }
            catch (Exception e)
            {
                s_oLog.Debug("Failure in: " + EConversionSystem.VanguardXMLToSFRA.ToString());
                s_oLog.Debug(e.StackTrace);
                // A partial model is never returned from this path: after any failure the caller
                // gets null and finds details only in the debug log.
                SFRAModel = null;
            }
            return SFRAModel;
        }

        /// <summary>
        /// Converts a Vanguard XML model to an SFRADataModel holding one session and one apparatus.
        /// </summary>
        /// <param name="VanguardXMLModel"></param>
        /// <param name="eUserConfirmedDTAApparatusType"></param>
        /// <returns></returns>
        public static SFRADataModel ConvertVanguardXMLToSFRA(VanguardXMLModel VanguardXMLModel, EApparatus eUserConfirmedDTAApparatusType)
        {
            // THIS IS A SINGLE APPARATUS DESERIALIZATION //
            SFRADataModel oModel = new SFRADataModel(eUserConfirmedDTAApparatusType);
            // The new SFRA session needs an Apparatus
            var oSession = new DtaSession(eUserConfirmedDTAApparatusType);
            // This setup is not inside a try, so a failure before the sweep loop, such as a null
            // Notes further down, reaches the caller as an exception instead of a null return.
            oModel.DtaSession.Add(oSession);
            oModel.ApparatusType = eUserConfirmedDTAApparatusType;
            oModel.SetNameplateType(eUserConfirmedDTAApparatusType);

            // Set the date
            DateTime oSessionDate;
            // TestDate is read as a date and a time separated by a space; a value without a space
            // throws IndexOutOfRangeException and falls back to today, while text that will not
            // parse comes back as MinValue from ConvertDateStrings_To_DateTime_UTC without
            // throwing.
            try
            {
                string[] sDateParts = VanguardXMLModel.TestPlan.TestDate.Split(' ');
                oSessionDate = ConvertDateStrings_To_DateTime_UTC(sDateParts[0], sDateParts[1]);
            }
            catch (Exception e)
            {
                oSessionDate = DateTime.Today;
                s_oLog.Debug("Vanguard Date ERROR");
                s_oLog.Debug(e.StackTrace);
            }
            // The session date is reused below as the test date of every result, since this path
            // reads no per-sweep date.
            oSession.SessionCreatedDate_UTC = oSessionDate;
            oSession.Apparatus.AdminData.ConversionDate = System.DateTime.Now;
            oSession.Apparatus.AdminData.SessionOrigin = ESessionOrigin.VANGUARD_XML;
            oSession.Apparatus.AdminData.TestSetType = ETestSetType.Vanguard;
            oModel.CreatedByVersion = null;
            var oTestPlan = VanguardXMLModel.TestPlan;

            // Tap Changer Setup
            TapChangerNameplate LTC = oModel.AddTapChanger(ETapChangerType.LTC, EWinding.High);
            TapChangerNameplate DETC = oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);
            if (LTC != null && oTestPlan.DETCpos != null)
                DETC.StepsAsString = oTestPlan.DETCpos;
            if (DETC != null && oTestPlan.DETCpos != null)
                LTC.StepsAsString = oTestPlan.DETCpos;

            // This handles the transformer nameplate information
            if (eUserConfirmedDTAApparatusType == EApparatus.ThreeWindingTransformer ||
                eUserConfirmedDTAApparatusType == EApparatus.TwoWindingTransformer ||
                eUserConfirmedDTAApparatusType == EApparatus.AutotransformerWithoutTertiary ||
                eUserConfirmedDTAApparatusType == EApparatus.TwoWinding_1TerminalGroup ||
                eUserConfirmedDTAApparatusType == EApparatus.SplitPhaseTransformer)
            {
                var oNamePlate = oModel.Nameplate as TransformerNameplate;
                // Nulls become empty strings before StarString, so missing identity fields cannot
                // throw here.
                oNamePlate.SerialNumber = SFRAExtensionHelpers.StarString(oTestPlan.Sn ?? "");
                oNamePlate.Mfr = SFRAExtensionHelpers.StarString(oTestPlan.Mfr ?? "");
                oNamePlate.MfrForDisplay = SFRAExtensionHelpers.StarString(oTestPlan.Mfr ?? "");
                oNamePlate.SpecialId = "*";

                // Leading unit letters are stripped before parsing, so "MVA40" gives 40 and
                // unparsable text gives 0.
                oNamePlate.Va1 = oModel.cleandigits(oTestPlan.MVA1);
                oNamePlate.Va2 = oModel.cleandigits(oTestPlan.MVA2);
                oNamePlate.Va3 = oModel.cleandigits(oTestPlan.MVA3);
                oNamePlate.KV0 = oModel.cleandigits(oTestPlan.KV1);
                oNamePlate.KV1 = oModel.cleandigits(oTestPlan.KV2);
                oNamePlate.KV2 = oModel.cleandigits(oTestPlan.KV3);

                //Order and sequence of these steps imperative
                string sNote = "";
                var TestPlan = oTestPlan;
                // A null Notes throws here outside any catch, while null fields inside the next
                // try only leave sNote empty, since they are trimmed there.
                oModel.CurrentDtaSession.SessionNote = SR.Note_Operator_Notes + ": " + TestPlan.Notes.Trim();
                try
                {
                    sNote = "\r\n                 " + SR.Note_Additional_Apparatus_Information + ":\r\n" +
                            "                 " + SR.TestAdmin_AirTemp + ": " + TestPlan.AirTemp.Trim() + ".  " + SR.TestAdmin_Weather + ": " + TestPlan.Weather.Trim() + ", " + SR.TestAdmin_Humidity + ": " + TestPlan.PctRH.Trim() + "% \r\n" +
                            "                 " + SR.Note_Vector + ": " + TestPlan.VectorGroup.Trim() + " \r\n" +
                            "                 " + SR.Note_Type + ": " + TestPlan.Type + "\r\n" +
                            "                 " + SR.Note_Substation + ": " + TestPlan.Substation.Trim() + "\r\n" +
                            "                 " + SR.Note_Designation + ": " + TestPlan.Designation.Trim() + "\r\n" +
                            "                 " + SR.Note_Type + ": " + TestPlan.MeasurementType.Trim() + "\r\n" +
                            "                 " + SR.ECoolants_Oil + ":" + TestPlan.OilStatus.Trim() + ",  " + SR.TestPlanInsFluid_ErrorTemp + ": " + TestPlan.TapOilTemp.Trim() + "\r\n" +
                            "                 " + SR.Note_System_Software + ":  " + TestPlan.Version.Trim() + "  ";
                }
                catch (Exception e)
                {
                    s_oLog.Debug(e.StackTrace);
                }
                oModel.CurrentDtaSession.SessionNote += sNote;

                // Discarded casts that only check the nameplate subtype; a mismatch throws
                // InvalidCastException, which nothing in this method catches.
                switch (eUserConfirmedDTAApparatusType)
                {
                    case EApparatus.TwoWindingTransformer:
                        _ = (TwoWindingNameplate)oModel.Nameplate;
                        break;
                    case EApparatus.ThreeWindingTransformer:
                        _ = (ThreeWindingNameplate)oModel.Nameplate;
                        break;
                }
            }

            // Conversion 
            List<SFRACustomTest> cTests = new List<SFRACustomTest>();
            // Each result advances this counter once, for CustomColor only; DefaultColor comes
            // from the file's own color.
            int TraceSequence = 0;
            VanguardXMLModel.TestRecord.Sweep.ForEach(VanguardSweepModel =>
            {
                // Each sweep has its own try; a failure sets oModel to null, and later sweeps with
                // data then fail on oModel too, so one bad sweep makes the method return null.
                try
                {
                    // A sweep without data is skipped and adds no test.
                    if (VanguardSweepModel.Data == null)
                        return;
                    // The data text is parsed here only to find the frequency range; the result's
                    // points are built separately from the same Data by
                    // ConvertToSFRAInstrumentCollection.
                    double[] dfFreq = VanguardXMLModel.ReadVanguardFormattedData(VanguardSweepModel.Data).dfFreq;

                    // Terminal names are not in this format, so all four are set to "*".
                    SFRACustomTest oCustomTest = new SFRACustomTest
                    {
                        RedLead = "*",
                        BlackLead = "*",
                        Shorted = "*",
                        Grounded = "*",
                        TestIdentifier = VanguardSweepModel.Name,
                        StartFrequency = dfFreq.Min(),
                        StopFrequency = dfFreq.Max(),
                        TapChangers = oModel.BuildTapChangerReferences(EWindingPairs.HighToLow),
                        SFRATestResults = new List<SFRATestResult>{
                            new SFRATestResult()
                            {
                                // DefaultColor is parsed from the sweep's HTML color string; a
                                // string ColorTranslator cannot read throws and, through the
                                // catch, empties the whole conversion.
                                OriginalImportedTraceColorAsString  = VanguardSweepModel.Color,
                                InstrumentResults                   = VanguardXMLModel.ConvertToSFRAInstrumentCollection(VanguardSweepModel.Data),
                                DateTested_UTC                      = oSession.SessionCreatedDate_UTC,
                                TraceName                           = VanguardSweepModel.Name,
                                CustomColor                         = ColorHelper.DefaultHotColors[TraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                                DefaultColor                        = ColorTranslator.FromHtml(VanguardSweepModel.Color),
                                TraceVisible                        = true,
                                ColorSetInConversion                = true
                            }
                        }
                    };

                    //This function is needed to set the winding for the Vanguard conversion.
                    ConfigureInitialTapChangerSettingsForATest(oModel, oCustomTest);
                    // Select is lazy; ToList forces each result's TestReference to be set to its
                    // new test.
                    oCustomTest.SFRATestResults.Select(test => test.TestReference = oCustomTest).ToList(); //Sets the back references 
                    cTests.Add(oCustomTest);

                    //DataSet
                    oModel.CurrentSessionApparatus.SFRACustomTestList = cTests;
                }
                catch (Exception e)
                {
                    s_oLog.Debug("Failure in: " + EConversionSystem.VanguardXMLToSFRA.ToString());
                    s_oLog.Debug(e.StackTrace);
                    // Once oModel is null it stays null, because every later step that uses it
                    // fails into this same catch.
                    oModel = null;
                }
            });
            return oModel;
        }

        public static SFRADataModel ConvertOmicronCSVToSFRAObjectFactory(OmicronPTMCSV PTMDataModel, EApparatus eUserConfirmedDTAApparatusType)
        {
            // THIS IS A SINGLE APPARATUS DESERIALIZATION //
            SFRADataModel oModel = new SFRADataModel(eUserConfirmedDTAApparatusType);
            // Builds a one-session model from the CSV run model: nameplate and note from its
            // transformer block, then one custom test per test run with points read from the
            // shared DataPoints table. A failure anywhere is logged and the method returns null.
            try {
                // The new SFRA session needs an Apparatus
                var oSession = new DtaSession(eUserConfirmedDTAApparatusType);
                // Add to the SFRAModel a session
                oModel.DtaSession.Add(oSession);
                // Set the date
                DateTime iDateTime;
                // The session date is the parsed TestDate, read with the current culture, or today
                // when it cannot be parsed.
                oSession.SessionCreatedDate_UTC = (DateTime.TryParse(PTMDataModel.TestBlock.TestDate, out iDateTime) ? iDateTime : DateTime.Today);

                oSession.Apparatus.AdminData.ConversionDate = System.DateTime.Now;
                oSession.Apparatus.AdminData.SessionOrigin = ESessionOrigin.OMICRON_PTM_43;
                oSession.Apparatus.AdminData.TestSetType = ETestSetType.Omicron;

                OmicronPTMCSV.Transformer Template = PTMDataModel.NamePlate;

                // Tap Changer Setup
                // OmicronCSV has no tap changer information inside the file.
                oModel.AddTapChanger(ETapChangerType.LTC, EWinding.High);
                // The file holds no tap changer data, so both tap changers are added with defaults
                // on the high winding.
                oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);

                // This handles the transformer nameplate information
                Nameplate oNamePlate = null;
                if (eUserConfirmedDTAApparatusType == EApparatus.ThreeWindingTransformer ||
                eUserConfirmedDTAApparatusType == EApparatus.TwoWindingTransformer ||
                eUserConfirmedDTAApparatusType == EApparatus.AutotransformerWithoutTertiary ||
                eUserConfirmedDTAApparatusType == EApparatus.TwoWinding_1TerminalGroup ||
                eUserConfirmedDTAApparatusType == EApparatus.SplitPhaseTransformer)
                {
                    //This handles the nameplate for the app preview.
                    oNamePlate = oModel.Nameplate as TransformerNameplate;

                    // Serial and manufacturer are trimmed without null checks, so a missing value
                    // throws and the conversion returns null.
                    oNamePlate.SerialNumber = Template.SerialNumber.Trim();
                    oNamePlate.Mfr = Template.Manufacturer.Trim();
                    oNamePlate.MfrForDisplay = Template.Manufacturer.Trim();
                    oNamePlate.SpecialId = "*";

                    // Phase counts other than 1 and 3 map to Undefined.
                    switch (Template.phases)
                    {
                        case 1:
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Single;
                            break;
                        case 3:
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Three;
                            break;
                        default:
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Undefined;
                            break;
                    }
                    ((TransformerNameplate)oNamePlate).Va1 = Template.MVA;
                    ((TransformerNameplate)oNamePlate).KV0 = Template.HighV;
                    ((TransformerNameplate)oNamePlate).KV1 = Template.LowV;
                    ((TransformerNameplate)oNamePlate).KV2 = Template.TertiaryV;
                    // The session note is reset here and only the apparatus block below is
                    // appended to it.
                    oModel.CurrentDtaSession.SessionNote = "";

                    //Order and sequence of these steps imperative
                    string sNote = "";
                    OmicronPTMCSV.Transformer TestPlan = Template;
                    try
                    {
                        // Each field ends with its own line break and indent; a null field that is
                        // trimmed throws, which leaves sNote empty but does not end the
                        // conversion.
                        sNote = "\r\n                   " + SR.Note_Additional_Apparatus_Information + ": " + TestPlan.AdditionalInfo.Trim() + " \r\n" +
                               "                   " + SR.Note_Vector + ": " + TestPlan.VectorGroup.Trim() + " \r\n" +
                               "                   " + SR.Note_Type + ": " + TestPlan.TransformerType + "\r\n" +
                               "                   " + SR.Note_AutoTransformer + ": " + TestPlan.AutoTransformer.ToString() + "\r\n" +
                               "                   " + SR.App_Nameplate_Location + ": " + TestPlan.TransformerLocation.Trim() + "\r\n" +
                               "                   " + SR.Note_System_Software + ": " + PTMDataModel.FileFormat.SoftwareVersion + "\r\n" +
                               "                   " + SR.Note_FileVersion + ": " + PTMDataModel.FileFormat.FileVersion;
                    }
                    catch (Exception e)
                    {
                        DataModel.s_oLog.Debug("Omicron Note Fail");
                        DataModel.s_oLog.Debug(e.StackTrace);
                    }
                    oModel.CurrentDtaSession.SessionNote += sNote;

                    switch (eUserConfirmedDTAApparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                            oNamePlate = (TwoWindingNameplate)oModel.Nameplate;
                            break;
                        case EApparatus.ThreeWindingTransformer:
                            oNamePlate = (ThreeWindingNameplate)oModel.Nameplate;
                            break;
                    }
                }

                // Conversion 
                int TraceSequence = 0;
                List<SFRACustomTest> cTests = new List<SFRACustomTest>();
                // Each test run becomes one custom test with one result; the runs share one
                // palette counter.
                PTMDataModel.TestRuns.ForEach(SFRADataModel =>
                {
                    // Order 1: Sniffer Function (Set Lead numbers)
                    DateTime iDateTime;
                    oModel.LeadSniffer(SFRADataModel.SweepName, false);
                    DateTime.TryParse(SFRADataModel.Date + " ", out iDateTime); //PTM sets the date only.
                    // Frequencies are looked up in the shared DataPoints table by the run's Index,
                    // which also selects the run's points for the result below.
                    double[] dfFreq = OmicronPTMCSV.GetFrequencyPoints(SFRADataModel.Index, PTMDataModel.DataPoints);
                    double Min = dfFreq.Min();
                    double Max = dfFreq.Max();

                    // An empty frequency array makes Min throw before this point, ending the
                    // conversion with null.
                    SFRACustomTest oCustomTest = new SFRACustomTest
                    {
                        RedLead = SFRADataModel.RedChannel.Trim() ?? "",
                        BlackLead = SFRADataModel.BlueChannel.Trim() ?? "",
                        StartFrequency = Min,
                        StopFrequency = Max,
                        TapChangers = oModel.BuildTapChangerReferences(EWindingPairs.HighToLow),
                        TestIdentifier = SFRADataModel.SweepName,
                        SFRATestResults = new List<SFRATestResult>{
                            new SFRATestResult()
                            {       // Test Tab
                                // The file's color string is parsed into CustomColor, the palette
                                // supplies DefaultColor, and the counter advances once per run.
                                OriginalImportedTraceColorAsString = SFRADataModel.Color,
                                SFRARawTestResultData = OmicronPTMCSV.ConvertToSFRAPointCollection(SFRADataModel.Index, PTMDataModel.DataPoints),
                                DateTested_UTC = (DateTime.TryParse(SFRADataModel.Date, out iDateTime) ? iDateTime : DateTime.MinValue),
                                CustomColor                         = ColorTranslator.FromHtml(SFRADataModel.Color),
                                DefaultColor                        = ColorHelper.DefaultCustomColors[TraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                                ColorSetInConversion                = true,
                                TraceName                           = SFRADataModel.SweepName,  //This can be changed later
                                TraceVisible                        = true  //This is on default
                            }
                        },
                        MetaData =
                        {
                            SFRATestNote =
                            {
                                TestIdentifier = SFRADataModel.SweepName,
                                TestSetupNote = SFRADataModel.Comment
                            }
                        }
                    };

                    //Tap Condition and Assignment for Test Tab of Conversion Window
                    foreach (TapChangerRefFields TapRef in oCustomTest.TapChangers.References)
                    {
                        // Applies the same DETC and LTC settings that
                        // ConfigureInitialTapChangerSettingsForATest applies again just below; a
                        // reference without a matching tap changer throws here.
                        TapChangerNameplate TapChanger = oModel.FindTapChanger(TapRef.TCId);
                        switch (TapRef.TapChangerType)
                        {                      
                            // Tap Assignment
                            case ETapChangerType.DETC:
                                TapRef.Position = TapChanger.StepsDown;
                                TapChanger.Winding = EWinding.High;
                                break;
                            case ETapChangerType.LTC:
                                TapChanger.Winding = EWinding.Low;
                                ETapNamingPreference Preference = TapChanger.NamingPreference;
                                break;
                        }
                    }
                    ConfigureInitialTapChangerSettingsForATest(oModel, oCustomTest);
                    oCustomTest.SFRATestResults.Select(test => test.TestReference = oCustomTest).ToList(); //Sets the back references 
                    cTests.Add(oCustomTest);
                });
                //DataSet
                oModel.CurrentSessionApparatus.SFRACustomTestList = cTests;
                // The final session note is the RTF built from the converted tests' notes,
                // replacing the apparatus text assembled earlier.
                oModel.CurrentDtaSession.SessionNote = SFRANoteHelper(oModel);
            }
            catch (Exception e) {
                s_oLog.Debug("Failure in: " + EConversionSystem.CSVToSFRA.ToString());
                s_oLog.Debug(e.StackTrace);
                oModel = null;
            }
            return oModel;
        }

        public static SFRADataModel ConvertXFRAToSFRAObjectFactory(List<XFRAModel> XFRADataModels, EApparatus eUserConfirmedDTAApparatusType, int SequenceID = 0)
        {
            // arg3 is in the case a trace is imported into a particular 'Hot' or 'Cold' trace sequence.
            // Currently shows in the Analysis (Hot) sequence and the Custom Test sequence (Cold)
            SFRADataModel oModel = new SFRADataModel(eUserConfirmedDTAApparatusType);
            // Builds one session from a list of XFRAModel files: the first file supplies the
            // session date, nameplate and note, every file becomes one custom test, and the
            // distinct testing resources become the session tester.
            try
            {
                // The new SFRA session needs an Apparatus
                var oSession = new DtaSession(eUserConfirmedDTAApparatusType);
                // Add to the DataModel a session
                oModel.DtaSession.Add(oSession);

                // The session date comes from the first file (DateTime.MinValue without one). An
                // empty list throws, and the conversion returns null.
                oSession.SessionCreatedDate_UTC = XFRADataModels[0].TestDate.Value;

                oSession.Apparatus.AdminData.ConversionDate = System.DateTime.Now;
                oSession.Apparatus.AdminData.SessionOrigin = ESessionOrigin.CIGRE;

                // Only the first file's serial, manufacturer and notes reach the nameplate and
                // session note; later files add their tests and testing resource only.
                XFRAModel TemplateBase = XFRADataModels[0];

                // Tap Changer Setup
                // XFRA has no windings or tap changer information inside the file.
                oModel.AddTapChanger(ETapChangerType.LTC, EWinding.High);
                oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);

                // This handles the transformer nameplate information
                if (eUserConfirmedDTAApparatusType == EApparatus.ThreeWindingTransformer ||
                eUserConfirmedDTAApparatusType == EApparatus.TwoWindingTransformer ||
                eUserConfirmedDTAApparatusType == EApparatus.AutotransformerWithoutTertiary ||
                eUserConfirmedDTAApparatusType == EApparatus.TwoWinding_1TerminalGroup ||
                eUserConfirmedDTAApparatusType == EApparatus.SplitPhaseTransformer)
                {
                    //This handles the nameplate for the app preview
                    var oNamePlate = oModel.Nameplate as TransformerNameplate;
                    // Serial and manufacturer are trimmed without null checks, so a missing value
                    // throws and the conversion returns null.
                    oNamePlate.SerialNumber = TemplateBase.SerialNumber.Trim();
                    oNamePlate.Mfr = TemplateBase.Manufacturer.Trim();
                    oNamePlate.MfrForDisplay = TemplateBase.Manufacturer.Trim();
                    oNamePlate.SpecialId = "*";

                    // The file format carries no phase, power or voltage data, so these fields are
                    // set to Undefined and 0.
                    oNamePlate.Phases = ENumPhases.Undefined;
                    oNamePlate.Va1 = 0;                                           // no MVA information in old XFRA
                    oNamePlate.KV0 = 0;                                           // no KV information in old XFRA
                    oNamePlate.KV1 = 0;
                    oNamePlate.KV2 = 0;

                    // Appended with +=, so the first file's notes follow whatever the new session
                    // note held; the SFRANoteHelper call after the loop replaces this text.
                    oModel.CurrentDtaSession.SessionNote += TemplateBase.Notes;

                    switch (eUserConfirmedDTAApparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                            _ = (TwoWindingNameplate)oModel.Nameplate;
                            break;
                        case EApparatus.ThreeWindingTransformer:
                            _ = (ThreeWindingNameplate)oModel.Nameplate;
                            break;
                    }
                }

                // Conversion 
                int TraceSequence = 0;
                List<SFRACustomTest> cTests = new List<SFRACustomTest>();

                // Distinct testing resources across all files; after the loop they are joined with
                // commas into the session Tester, e.g. resources A and B give "A,B".
                HashSet<string> hsTester = new HashSet<string>();
                // Each file becomes one custom test with one result.
                XFRADataModels.ForEach(xfraDataModel =>
                {
                    // A file without frequency points makes Min throw, which ends the conversion
                    // with null.
                    double[] dfFreq = xfraDataModel.DataPoints.frequency.ToArray();
                    double Min = dfFreq.Min();
                    double Max = dfFreq.Max();

                    // Red and black terminal names are taken as given, while the grounded and
                    // shorted names pass through StarString.
                    SFRACustomTest oCustomTest = new SFRACustomTest
                    {
                        TestIdentifier = xfraDataModel.Identifier,
                        RedLead = xfraDataModel.RedTerminal,
                        BlackLead = xfraDataModel.BlackTerminal,
                        StartFrequency = Min,
                        StopFrequency = Max,
                        Grounded = SFRAExtensionHelpers.StarString(xfraDataModel.GroundedTerminal),
                        Shorted = SFRAExtensionHelpers.StarString(xfraDataModel.ShortedTerminals),
                        TapChangers = oModel.BuildTapChangerReferences(EWindingPairs.HighToLow),
                        SFRATestResults = new List<SFRATestResult>{
                             new SFRATestResult()
                             {
                                 // Legacy algorithm seperating the color from the other traces when it exports.
                                 OriginalImportedTraceColorAsString = "",                    //Imported traces (Legacy were only hot)
                                 SFRARawTestResultData = XFRAModel.ConvertToSFRADataPoints(xfraDataModel.DataPoints),
                                 DateTested_UTC = (DateTime)xfraDataModel.TestDate,
                                 CustomColor                         = ColorHelper.DefaultCustomColors[TraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                                 DefaultColor                        = ColorHelper.DefaultCustomColors[TraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                                 ColorSetInConversion                = true,
                                 TraceVisible                        = true,
                                 TraceName                           = xfraDataModel.Identifier
                             }
                         },
                        MetaData =
                        {
                             SFRATestNote =
                             {
                                 TestIdentifier = xfraDataModel.Identifier,
                                 TestSetupNote = xfraDataModel.Notes,
                                 DetcNote = xfraDataModel.TapPosition,
                                 TestEquipmentNote = xfraDataModel.TestInstrument
                             }
                         }
                    };

                    // Added once per file, so the set grows only for resources not seen before.
                    hsTester.Add(SFRAExtensionHelpers.StarString(xfraDataModel.TestingResource));
                    // Tap Settings (SFRA Library calls Tap setting 'Winding')
                    foreach (TapChangerRefFields TapRef in oCustomTest.TapChangers.References)
                    {
                        // Same DETC and LTC settings that
                        // ConfigureInitialTapChangerSettingsForATest applies again just below.
                        TapChangerNameplate TapChanger = oModel.FindTapChanger(TapRef.TCId);
                        switch (TapRef.TapChangerType)
                        {                          
                            // Tap Assignment
                            case ETapChangerType.DETC:
                                TapRef.Position = TapChanger.StepsDown;
                                TapChanger.Winding = EWinding.High;
                                break;
                            case ETapChangerType.LTC:
                                TapChanger.Winding = EWinding.Low;
                                ETapNamingPreference Naming = TapChanger.NamingPreference;
                                break;
                        }
                    }

                    ConfigureInitialTapChangerSettingsForATest(oModel, oCustomTest);
                    oCustomTest.SFRATestResults.Select(test => test.TestReference = oCustomTest).ToList(); //Sets the back references 
                    cTests.Add(oCustomTest);
                });
                // Aggregate throws on an empty sequence, hence the Count check before joining.
                if (hsTester.Count > 0)
                {
                    oSession.Apparatus.AdminData.Tester = hsTester.Aggregate((a, b) => a + "," + b);
                } //-- End of the Conversion

                //DataSet
                oModel.CurrentSessionApparatus.SFRACustomTestList = cTests;
                // The session note becomes the RTF built from the converted tests' notes,
                // replacing the notes appended above.
                oModel.CurrentDtaSession.SessionNote = SFRANoteHelper(oModel);
            }
            catch (Exception e)
            {
                s_oLog.Debug("Failure in: " + EConversionSystem.XFRAToSFRA.ToString());
                s_oLog.Debug(e.StackTrace);
                oModel = null;
            }
            return oModel;
        }

        public static SFRADataModel ConvertOmicronFraToSFRAObjectFactory(OmicronFra.OmicronFRAXMLModel FraDataModels, EApparatus UserConfirmedDTAApparatusType)
        {
            // THIS IS A SINGLE APPARATUS DESERIALIZATION //
            SFRADataModel oModel = new SFRADataModel(UserConfirmedDTAApparatusType);
            // Builds one session from the FRA XML model: its Transformers block gives the
            // nameplate and note, its Tests block the date and a frequency range shared by all
            // traces, and each trace becomes one custom test whose points come from a buffer built
            // before the loop.
            try {
                // The new SFRA session needs an Apparatus
                var oSession = new DtaSession(UserConfirmedDTAApparatusType);
                // Add to the SFRAModel a session
                oModel.DtaSession.Add(oSession);
                oModel.ApparatusType = UserConfirmedDTAApparatusType;
                oModel.SetNameplateType(UserConfirmedDTAApparatusType);

                // Set the date
                DateTime iDateTime;
                // The session date is the Tests block date parsed with the current culture, or
                // today when that fails.
                oSession.SessionCreatedDate_UTC = (DateTime.TryParse(FraDataModels.Tests.Date, out iDateTime) ? iDateTime : DateTime.Today);

                oSession.Apparatus.AdminData.ConversionDate = System.DateTime.Now;
                oSession.Apparatus.AdminData.SessionOrigin = ESessionOrigin.OMICRON_FRAX_XML;
                oSession.Apparatus.AdminData.TestSetType = ETestSetType.Omicron;

                // One transformer block serves as nameplate source for every trace.
                var TemplateBase = FraDataModels.Transformers;

                // Tap Changer Setup
                // OmicronFRA has no windings or tap changer information inside the file.
                oModel.AddTapChanger(ETapChangerType.LTC, EWinding.High);
                oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);

                // This handles the transformer nameplate information
                Nameplate oNamePlate = null;
                if (UserConfirmedDTAApparatusType == EApparatus.ThreeWindingTransformer ||
                UserConfirmedDTAApparatusType == EApparatus.TwoWindingTransformer ||
                UserConfirmedDTAApparatusType == EApparatus.AutotransformerWithoutTertiary ||
                UserConfirmedDTAApparatusType == EApparatus.TwoWinding_1TerminalGroup ||
                UserConfirmedDTAApparatusType == EApparatus.SplitPhaseTransformer)
                {
                    //This handles the nameplate for the app preview: Class is in the data model
                    oNamePlate = oModel.Nameplate as TransformerNameplate;
                    // Missing serial and manufacturer become empty strings before StarString, and
                    // Mfr then copies the display value.
                    oNamePlate.SerialNumber = SFRAExtensionHelpers.StarString(TemplateBase.SerialNumber ?? "");
                    oNamePlate.SpecialId = "*";
                    oNamePlate.MfrForDisplay = SFRAExtensionHelpers.StarString(TemplateBase.Manufacturer ?? "");
                    oNamePlate.Mfr = oNamePlate.MfrForDisplay;

                    // Phases is compared as trimmed text; anything but "1" or "3" gives Undefined,
                    // and a null Phases throws.
                    switch (TemplateBase.Phases.Trim())
                    {
                        case "1":
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Single;
                            break;
                        case "3":
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Three;
                            break;
                        default:
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Undefined;
                            break;
                    }

                    ((TransformerNameplate)oNamePlate).Va1 = oModel.cleandigits(TemplateBase.MVA ?? "0");
                    ((TransformerNameplate)oNamePlate).KV0 = oModel.cleandigits(TemplateBase.HighV ?? "0");
                    ((TransformerNameplate)oNamePlate).KV1 = oModel.cleandigits(TemplateBase.LowV ?? "0");
                    ((TransformerNameplate)oNamePlate).KV2 = oModel.cleandigits(TemplateBase.TertiaryV ?? "0");
                    // The session note is reset so only the apparatus block below remains.
                    oModel.CurrentDtaSession.SessionNote = "";

                    //Order and sequence of these steps imperative
                    string sNote = "";
                    var TestPlan = TemplateBase;
                    try
                    {
                        // Every field falls back to "*" when missing, so null fields cannot make
                        // this block fail.
                        sNote = "\r\n                 " + SR.Note_Additional_Apparatus_Information + ":\r\n" +
                                "                 " + SR.Note_Transformer_ID + ": " + (TestPlan.TransformerID ?? "*") + "\r\n" +
                                "                 " + SR.Note_Vector + ": " + (TestPlan.VectorGroup ?? "*") + " \r\n" +
                                "                 " + SR.Note_Type + ": " + (TestPlan.Type ?? "*") + "\r\n" +
                                "                 " + SR.Note_AutoTransformer + ": " + (TestPlan.Autotransformer ?? "*") + "\r\n" +
                                "                 " + SR.App_Nameplate_Location + ": " + (TestPlan.Location ?? "*") + "\r\n" +
                                "                 " + SR.Note_Number + ": " + (TestPlan.Number ?? "*") + "\r\n" +
                                "                 " + SR.Note_TestName + ": " + (FraDataModels.Tests.TestName ?? "*") + "\r\n" +
                                "                 " + SR.TestPlanInsFluid_ErrorTemp + ": " + (FraDataModels.Tests.Temperature ?? "*") + "\r\n" +
                                "                 " + SR.NotesDialog_Title + ": " + (FraDataModels.Tests.Comment ?? "*") + "\r\n" +
                                "                 " + SR.TestAdmin_Tester + ": " + (FraDataModels.Tests.Tester ?? "*") + " " + (FraDataModels.Tests.TestID ?? "*") + "\r\n" +
                                "                  ";
                    }
                    catch (Exception e)
                    {
                        s_oLog.Debug("Failure Converting Notes, OmicronSFRA");
                        s_oLog.Debug(e.StackTrace);
                    }
                    oModel.CurrentDtaSession.SessionNote += sNote;

                    switch (UserConfirmedDTAApparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                            oNamePlate = (TwoWindingNameplate)oModel.Nameplate;
                            break;
                        case EApparatus.ThreeWindingTransformer:
                            oNamePlate = (ThreeWindingNameplate)oModel.Nameplate;
                            break;
                    }
                }

                // All traces' points are gathered into one buffer up front, and each trace picks
                // its own by TraceID in ConvertToSFRAPointCollection.
                var oResultPointBuffer = OmicronFra.OmicronFraPointCollection(FraDataModels);

                // Conversion 
                List<SFRACustomTest> cTests = new List<SFRACustomTest>();
                int iTraceSequence = 0;
                // Distinct values across traces; after the loop they are joined with commas into
                // the session Location, the Tester and the TestSetSerialNumber.
                HashSet<string> hsLocation = new HashSet<string>();
                HashSet<string> hsTestedBy = new HashSet<string>();
                HashSet<string> hsSerial = new HashSet<string>();
                // Each trace becomes one custom test with one result.
                FraDataModels.Traces.ForEach(OmicronTestModel =>
                {
                    // This region is an important part of the correct conversion process
                    oModel.LeadSniffer(OmicronTestModel.Name, false);

                    DateTime iDateTime;
                    DateTime.TryParse(OmicronTestModel.Date + " ", out iDateTime); //PTM sets the date only.
                    var t = FraDataModels.Tests;
                    double Min = Convert.ToDouble(t.StartFreq);
                    double Max = Convert.ToDouble(t.StopFreq);
                    SFRACustomTest oCustomTest = new SFRACustomTest();

                    hsLocation.Add(SFRAExtensionHelpers.StarString(TemplateBase.Location ?? ""));
                    hsTestedBy.Add(SFRAExtensionHelpers.StarString(FraDataModels.Tests.Tester ?? ""));
                    hsSerial.Add(SFRAExtensionHelpers.StarString(OmicronTestModel.DevSerialNumber ?? ""));
                    // MetaData for Test Nameplate
                    oCustomTest.MetaData.SFRATestNote.Sequence = iTraceSequence;
                    // Missing trace names become empty strings in the note.
                    oCustomTest.MetaData.SFRATestNote.TestIdentifier = OmicronTestModel.Name ?? "";
                    // some metadata included in the customtest class directly. Needed to convert
                    // then include some of the metadata in the IECCIGREFile for Export.
                    oCustomTest.MetaData.SFRATestNote.TestEquipmentNote = SR.Note_Delta_Winding_Open + ": " + OmicronTestModel.DeltaWindingOpen + " \r\n" +
                                                                          "                                               " + SR.Note_Other_Windings + ": " + OmicronTestModel.OtherWindings;
                    // The trace's tap setting is kept as the LTC note.
                    oCustomTest.MetaData.SFRATestNote.LtcNote = OmicronTestModel.TapSetting ?? "";


                    oCustomTest.TestIdentifier = OmicronTestModel.Name;
                    oCustomTest.RedLead = SFRAExtensionHelpers.StarString(OmicronTestModel.Red ?? "");
                    oCustomTest.BlackLead = SFRAExtensionHelpers.StarString(OmicronTestModel.Blue ?? "");
                    oCustomTest.StartFrequency = Min;
                    oCustomTest.StopFrequency = Max;

                    //Tap Changers OmicronFRAX has none, Original XFRA has one position for one LTC and DETC (int)
                    oCustomTest.TapChangers = oModel.BuildTapChangerReferences(EWindingPairs.HighToLow);


                    oCustomTest.Grounded = "*";
                    oCustomTest.Shorted = "*";
                    // CustomColor and DefaultColor are both built from the trace's own red, green
                    // and blue values.
                    oCustomTest.SFRATestResults = new List<SFRATestResult>{
                        new SFRATestResult()
                        {
                            OriginalImportedTraceColorAsString = "#"+(OmicronTestModel.ColorR).ToString("X") +(OmicronTestModel.ColorG).ToString("X")+(OmicronTestModel.ColorB).ToString("X"),
                            SFRARawTestResultData = OmicronFra.ConvertToSFRAPointCollection(OmicronTestModel.TraceID, oResultPointBuffer),
                            DateTested_UTC  = DateTime.TryParse(OmicronTestModel.Date, out iDateTime) ? iDateTime : DateTime.MinValue,
                            CustomColor     = Color.FromArgb(OmicronTestModel.ColorR, OmicronTestModel.ColorG, OmicronTestModel.ColorB),
                            DefaultColor    = Color.FromArgb(OmicronTestModel.ColorR, OmicronTestModel.ColorG, OmicronTestModel.ColorB),
                            TraceVisible    = true,
                            TraceName       = (OmicronTestModel.Name ?? "").StarString(),
                            ColorSetInConversion = true
                        }
                    };

                    //This function is needed to set the winding for the conversion.
                    //The enums are too complex in the original conversion to do this in a single go.
                    ConfigureInitialTapChangerSettingsForATest(oModel, oCustomTest);
                    // Select is lazy; ToList forces the back references to be assigned.
                    oCustomTest.SFRATestResults.Select(test => test.TestReference = oCustomTest).ToList(); //Sets the back references 
                    cTests.Add(oCustomTest);
                });
                //This method returns our sfra notes
                oSession.SessionNote = SFRANoteHelper(oModel);

                // Aggregate throws on an empty set, hence the Count checks before each join.
                if (hsTestedBy.Count > 0)
                {
                    oSession.Apparatus.AdminData.Tester = hsTestedBy.Aggregate((a, b) => a + "," + b);
                }

                if (hsLocation.Count > 0)
                {
                    oSession.Location = hsLocation.Aggregate((a, b) => a + "," + b);
                }

                if (hsSerial.Count > 0)
                {
                    oSession.Apparatus.AdminData.TestSetSerialNumber = hsSerial.Aggregate((a, b) => a + "," + b);
                }

                //DataSet
                oModel.CurrentSessionApparatus.SFRACustomTestList = cTests;
            }
            catch (Exception e)
            {
                s_oLog.Debug("Failure in: " + EConversionSystem.OmicronFraToSFRA.ToString());
                s_oLog.Debug(e.StackTrace);
                oModel = null;
            }
            return oModel;
        }

        public static SFRADataModel ConvertIECXMLToSFRAObjectFactory(List<IECFraModel.IECFraFile> oIECFraFile, EApparatus UserConfirmedDTAApparatusType, int TraceSequence = 0)
        {
            // An empty list returns null before any model is built; otherwise the first file
            // supplies nameplate and session date, each file becomes one custom test, and
            // TraceSequence sets the starting palette index.
            if (oIECFraFile.Count == 0) return null;
            SFRADataModel oModel = new SFRADataModel(UserConfirmedDTAApparatusType);
            try
            {
                // The new SFRA session needs an Apparatus
                var oSession = new DtaSession(UserConfirmedDTAApparatusType);
                // Add to the SFRAModel a session
                oModel.DtaSession.Add(oSession);
                oModel.ApparatusType = UserConfirmedDTAApparatusType;
                oModel.SetNameplateType(UserConfirmedDTAApparatusType);
                // Set the date

                // IEC FILE SET; TAKE NAMEPLATE FROM FIRST FILE
                var Template = oIECFraFile[0].Transformer;
                DateTime iDateTime;
                // Date and time are joined with a space and parsed with the current culture;
                // failure gives today.
                oSession.SessionCreatedDate_UTC = DateTime.TryParse(Template.Date + " " + Template.Time, out iDateTime) ? iDateTime : DateTime.Today;
                oSession.Apparatus.AdminData.ConversionDate = System.DateTime.Now;
                oSession.Apparatus.AdminData.SessionOrigin = ESessionOrigin.IEC_XML;

                oModel.CreatedByVersion = null;

                // Both tap changers are added on this winding, since the files carry no winding or
                // tap data.
                EWinding Winding = EWinding.High;

                // Tap Changer Setup
                // IEC Files have no windings or tap changer information inside the file.
                TapChangerNameplate LTC = oModel.AddTapChanger(ETapChangerType.LTC, Winding);
                TapChangerNameplate DETC = oModel.AddTapChanger(ETapChangerType.DETC, Winding);

                // This handles the transformer nameplate information
                if (UserConfirmedDTAApparatusType == EApparatus.ThreeWindingTransformer ||
                UserConfirmedDTAApparatusType == EApparatus.TwoWindingTransformer ||
                UserConfirmedDTAApparatusType == EApparatus.AutotransformerWithoutTertiary ||
                UserConfirmedDTAApparatusType == EApparatus.TwoWinding_1TerminalGroup ||
                UserConfirmedDTAApparatusType == EApparatus.SplitPhaseTransformer)
                {
                    //This handles the nameplate for the app preview
                    var oNamePlate = oModel.Nameplate as TransformerNameplate;
                    oNamePlate.Mfr = SFRAExtensionHelpers.StarString(Template.Manufacturer);
                    oNamePlate.MfrForDisplay = SFRAExtensionHelpers.StarString(Template.Manufacturer);
                    oNamePlate.SerialNumber = SFRAExtensionHelpers.StarString(Template.SerialNumber);

                    int iYearOfManufacture = 0;
                    // A year that does not parse leaves YearOfMfg at 0.
                    int.TryParse(Template.Year, out iYearOfManufacture);
                    oNamePlate.YearOfMfg = iYearOfManufacture;

                    // Split-phase skips the subtype check; the other cases only throw
                    // InvalidCastException when the nameplate is not the expected subtype, which
                    // ends the conversion with null.
                    switch (UserConfirmedDTAApparatusType)
                    {
                        case EApparatus.SplitPhaseTransformer:
                            break;
                        case EApparatus.TwoWinding_1TerminalGroup:
                            _ = (AutoTransformerNameplate)oModel.Nameplate;
                            break;
                        case EApparatus.AutotransformerWithoutTertiary:
                            _ = (AutoTransformerNameplate)oModel.Nameplate;
                            break;
                        case EApparatus.TwoWindingTransformer:
                            _ = (TwoWindingNameplate)oModel.Nameplate;
                            break;
                        case EApparatus.ThreeWindingTransformer:
                            _ = (ThreeWindingNameplate)oModel.Nameplate;
                            break;
                    }
                }

                // Conversion 
                List<SFRACustomTest> cTests = new List<SFRACustomTest>();
                // A set, so identical comments across files appear once in the session note.
                HashSet<string> hsNotes = new HashSet<string>();
                oIECFraFile.ForEach(IECTestRecord =>
                {
                    DateTime iDateTime;
                    // A failed parse leaves iDateTime at DateTime.MinValue, which becomes the
                    // result's test date.
                    DateTime.TryParse(IECTestRecord.Transformer.Date + " " + IECTestRecord.Transformer.Time, out iDateTime);

                    // Frequency Range Settings
                    List<double> dfFreq = IECFraModel.GetFrequencyPoints(IECTestRecord.MeasurementResult).ToList();
                    // A record with no frequency points makes Min throw and the conversion returns
                    // null.
                    double Min = dfFreq.Min();
                    double Max = dfFreq.Max();

                    // Terminal fields map directly: reference and response terminals become the
                    // red and black leads, connected terminals Shorted and earthed terminals
                    // Grounded.
                    SFRACustomTest oCustomTest = new SFRACustomTest
                    {
                        TestIdentifier = SFRAExtensionHelpers.StarString(IECTestRecord.MeasurementSetup.TestName),
                        RedLead = IECTestRecord.MeasurementSetup.ReferenceTerminal,
                        BlackLead = IECTestRecord.MeasurementSetup.ResponseTerminal,
                        StartFrequency = Min,
                        StopFrequency = Max,
                        TapChangers = oModel.BuildTapChangerReferences(EWindingPairs.HighToLow),
                        Shorted = IECTestRecord.MeasurementSetup.ConnectedTerminals,
                        Grounded = IECTestRecord.MeasurementSetup.EarthedTerminals
                    };
                    hsNotes.Add(IECTestRecord.MeasurementSetup.Comments);
                    // Each result advances the palette counter twice, once for each color.
                    oCustomTest.SFRATestResults = new List<SFRATestResult>{
                        new SFRATestResult()
                        {
                            SFRARawTestResultData   = IECFraModel.ConvertToSFRAPointCollection(IECTestRecord.MeasurementResult),
                            DateTested_UTC          = iDateTime,
                            CustomColor             = ColorHelper.DefaultCustomColors[TraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                            DefaultColor            = ColorHelper.DefaultCustomColors[TraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                            TraceVisible            = true,
                            ColorSetInConversion    = true,
                            TraceName               = SFRAExtensionHelpers.StarString(IECTestRecord.MeasurementSetup.TestName),
                        }
                    };

                    //This function is needed to set the winding for the conversion.
                    // The enums are too complex in the original conversion to do this in a single go.
                    ConfigureInitialTapChangerSettingsForATest(oModel, oCustomTest);
                    oCustomTest.SFRATestResults.Select(test => test.TestReference = oCustomTest).ToList(); //Sets the back references 
                    cTests.Add(oCustomTest);
                });
                //DataSet
                oModel.CurrentSessionApparatus.SFRACustomTestList = cTests;
                if (hsNotes.Count > 0)
                {
                    // The distinct comments joined by commas replace the session note.
                    oModel.CurrentDtaSession.SessionNote = hsNotes.Aggregate((a, b) => a + "," + b);
                }
            }
            catch (Exception e)
            {
                s_oLog.Debug("Failure in: " + EConversionSystem.IECXMLToSFRA.ToString());
                s_oLog.Debug(e.StackTrace);
                oModel = null;
            }
            return oModel;
        }

        public static SFRADataModel ConvertMeggerFraxSFRAObjectFactory(FraxDataModel.Frameworx FrameworkXModel, EApparatus UserConfirmedDTAApparatusType)
        {
            // THIS IS A SINGLE APPARATUS DESERIALIZATION //
            SFRADataModel oModel = new SFRADataModel(UserConfirmedDTAApparatusType);
            // Builds one session from the framework model: nameplate, tap positions, conditions
            // and a note from its Nameplate block, then one custom test per sweep that carries
            // data; sweeps without data are only listed in the session note.
            try {
                // The new SFRA session needs an Apparatus
                var oSession = new DtaSession(UserConfirmedDTAApparatusType);
                // Add to the SFRAModel a session
                oModel.DtaSession.Add(oSession);
                oModel.ApparatusType = UserConfirmedDTAApparatusType;
                oModel.SetNameplateType(UserConfirmedDTAApparatusType);
                // Nameplate block that feeds the nameplate, tap positions, test conditions and
                // note.
                var TemplateBase = FrameworkXModel.Nameplate;

                // Date and time pass through ConvertDateStrings_To_DateTime_UTC, so the session
                // date is UTC and MinValue when the text cannot be parsed.
                oSession.SessionCreatedDate_UTC = ConvertDateStrings_To_DateTime_UTC(FrameworkXModel.Frax.TestRecord.Date, FrameworkXModel.Frax.TestRecord.Time);
                oSession.Apparatus.AdminData.ConversionDate = System.DateTime.Now;
                oSession.Apparatus.AdminData.SessionOrigin = ESessionOrigin.MEGGER_XML;
                oSession.Apparatus.AdminData.TestSetType = ETestSetType.Megger;
                oModel.CreatedByVersion = null;

                // Tap Changer Setup
                // Adds the tap changers with the maximum steps, from what was loaded.
                TapChangerNameplate LTC = oModel.AddTapChanger(ETapChangerType.LTC, EWinding.High);
                // Their step strings are filled from LTCPos and NLTCPos inside the transformer
                // branch, so other apparatus types keep default steps.
                TapChangerNameplate DETC = oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);

                // This handles the transformer nameplate information
                Nameplate oNamePlate = null;
                if (UserConfirmedDTAApparatusType == EApparatus.ThreeWindingTransformer ||
                UserConfirmedDTAApparatusType == EApparatus.TwoWindingTransformer ||
                UserConfirmedDTAApparatusType == EApparatus.AutotransformerWithoutTertiary ||
                UserConfirmedDTAApparatusType == EApparatus.TwoWinding_1TerminalGroup ||
                UserConfirmedDTAApparatusType == EApparatus.SplitPhaseTransformer)
                {
                    //This handles the nameplate for the app preview
                    oNamePlate = oModel.Nameplate as TransformerNameplate;
                    // Serial, year and tap positions are trimmed without null checks, so a missing
                    // value throws and the conversion returns null.
                    oNamePlate.SerialNumber = TemplateBase.SerialNumber.Trim();
                    int iYearOfMfg;
                    // YearOfMfg is set only when the trimmed year parses.
                    if (int.TryParse(TemplateBase.Year.Trim(), out iYearOfMfg))
                        oNamePlate.YearOfMfg = iYearOfMfg;
                    oNamePlate.Mfr = SFRAExtensionHelpers.StarString(TemplateBase.Manufacturer);
                    oNamePlate.MfrForDisplay = SFRAExtensionHelpers.StarString(TemplateBase.Manufacturer);

                    // Oltc and Detc
                    // Sets the current step from the metadata of the nameplate.
                    if (LTC != null)
                        LTC.StepsAsString = TemplateBase.LTCPos.Trim();
                    if (DETC != null)
                        DETC.StepsAsString = TemplateBase.NLTCPos.Trim();

                    // Phase text other than "1" or "3" gives Undefined.
                    switch (TemplateBase.Phase.Trim())
                    {
                        case "1":
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Single;
                            break;
                        case "3":
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Three;
                            break;
                        default:
                            ((TransformerNameplate)oNamePlate).Phases = ENumPhases.Undefined;
                            break;
                    }
                    ((TransformerNameplate)oNamePlate).Va1 = oModel.cleandigits(TemplateBase.MVA1);
                    ((TransformerNameplate)oNamePlate).Va2 = oModel.cleandigits(TemplateBase.MVA2);
                    ((TransformerNameplate)oNamePlate).Va3 = oModel.cleandigits(TemplateBase.MVA3);
                    ((TransformerNameplate)oNamePlate).KV0 = oModel.cleandigits(TemplateBase.KV1);
                    ((TransformerNameplate)oNamePlate).KV1 = oModel.cleandigits(TemplateBase.KV2);
                    ((TransformerNameplate)oNamePlate).KV2 = oModel.cleandigits(TemplateBase.KV3);
                    // This assignment starts the session note; the device and condition text built
                    // next is appended to it.
                    oModel.CurrentDtaSession.SessionNote = LocalizedStrings.SR.Note_Operator_Notes + " : " + TemplateBase.Notes;

                    //Order and sequence of these steps imperative
                    string sNote = "";
                    // Device details come from the second sweep (index 1); with fewer than two
                    // sweeps this throws outside the inner try and the conversion returns null.
                    var TestPlan = FrameworkXModel.Frax.TestRecord.Sweep[1].System;
                    try
                    {
                        sNote = "\r\n" + LocalizedStrings.SR.Note_Megger_Device_Information + "\r\n" + LocalizedStrings.SR.App_Nameplate_SerialNumber + ": " + TestPlan.Serial + " \r\n" +
                                LocalizedStrings.SR.Note_Calibration_Date + ": " + TestPlan.CalibrateDate + "\r\n" +
                                LocalizedStrings.SR.Note_System_Software + ": " + TestPlan.SystemSW + "\r\n" +
                                LocalizedStrings.SR.Note_System_Hardware + ": " + TestPlan.SystemHW + "\r\n" +
                                LocalizedStrings.SR.Note_System_FPGA + ": " + TestPlan.SystemFPGA + "\r\n" +
                                "\r\n" + LocalizedStrings.SR.Note_Additional_Apparatus_Information + ":" + "\r\n" + LocalizedStrings.SR.Note_Object + ": " + TemplateBase.Object + "\r\n" +
                                LocalizedStrings.SR.NPWindingConfig + ": " + TemplateBase.WindingConfig + "\r\n" +
                                LocalizedStrings.SR.AppTaps_DETCPositions + ": " + TemplateBase.NLTCPos + "\r\n" +
                                LocalizedStrings.SR.AppTaps_OLTCPositions + ": " + TemplateBase.LTCPos + "\r\n" +
                                LocalizedStrings.SR.ECoreType_Shell + " " + LocalizedStrings.SR.ECoreType_Shell + " : " + TemplateBase.ShellCore + "\r\n" +
                                LocalizedStrings.SR.RMNameplate_Cooling + ": " + TemplateBase.Cooling + "\r\n" + "\r\n" +
                                LocalizedStrings.SR.TestTab_OutageConditions + ":\r\n" + LocalizedStrings.SR.TestAdmin_Reason + ": " + TemplateBase.Reason + "\r\n" +
                                LocalizedStrings.SR.TestAdmin_AirTemp + ": " + TemplateBase.AmbientTemp + "\r\n" +
                                LocalizedStrings.SR.TestAdmin_Humidity + ": " + TemplateBase.RH + "\r\n" +
                                LocalizedStrings.SR.TestAdmin_Weather + ": " + TemplateBase.Weather + "\r\n" +
                                LocalizedStrings.SR.TestDGA_TopOilTemp + ": " + TemplateBase.TopOilTemp + "\r\n" + "\r\n" +
                                LocalizedStrings.SR.TestProgress_Impedance + ": " + TemplateBase.Impedance + "\r\n";

                    }
                    catch (Exception e)
                    {
                        s_oLog.Debug("Failure in Converting Notes: " + EConversionSystem.MeggerFraToSFRA.ToString());
                        s_oLog.Debug(e.StackTrace);
                        // oModel is set to null here, so the next line throws and the outer catch
                        // also returns null: a note failure ends the whole conversion.
                        oModel = null;
                    }
                    oModel.CurrentDtaSession.SessionNote += sNote;
                    // Tester comes straight from the nameplate block.
                    oSession.Apparatus.AdminData.Tester = TemplateBase.Tester;
                    double dfAmbientTemp;
                    // Unparsable temperature or humidity becomes 0, since TryParse sets its out
                    // value to 0 on failure.
                    double.TryParse(TemplateBase.AmbientTemp, out dfAmbientTemp);
                    oSession.Apparatus.TestConditions.AirTemperature = dfAmbientTemp;

                    double dfHumidity;
                    double.TryParse(TemplateBase.RH, out dfHumidity);
                    oSession.Apparatus.TestConditions.Humidity = dfHumidity;

                    switch (UserConfirmedDTAApparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                            oNamePlate = (TwoWindingNameplate)oModel.Nameplate;
                            break;
                        case EApparatus.ThreeWindingTransformer:
                            oNamePlate = (ThreeWindingNameplate)oModel.Nameplate;
                            break;
                    }
                }

                // Conversion 
                List<SFRACustomTest> cTests = new List<SFRACustomTest>();
                int TraceSequence = 0;
                double dfImpedance = 50;
                if (!TemplateBase.Impedance.Trim().Equals(""))
                {
                    double.TryParse(TemplateBase.Impedance.Trim(), out dfImpedance);
                }
                HashSet<string> hsLocation = new HashSet<string>();
                // Each sweep with data becomes one custom test with one result.
                FrameworkXModel.Frax.TestRecord.Sweep.ForEach(fraxTestRecord =>
                {
                    // Add the trace names
                    SFRADataModel.LeadConfig SweepNameSplit = null;
                    // A sweep without data appends its name, date and time to the session note and
                    // produces no test.
                    if (fraxTestRecord.Data != null)
                    {
                        SweepNameSplit = oModel.LeadSniffer(fraxTestRecord.Name,false);
                    }
                    else
                    {
                        oModel.CurrentDtaSession.SessionNote += " " + fraxTestRecord.Name + " " + fraxTestRecord.Date + " " + fraxTestRecord.Time;
                        return;
                    }

                    // Find the frequency range
                    DateTime iDateTime = ConvertDateStrings_To_DateTime_UTC(fraxTestRecord.Date, fraxTestRecord.Time);
                    double Min;
                    double Max;
                    // Unless Inverted is exactly "false", bands are read as running from high to
                    // low, so the first band's start is the maximum; e.g. bands 20–2000 and
                    // 2000–2000000 give 20 to 2000000, and the same bands listed in reverse order
                    // with Inverted set give the same range.
                    if (fraxTestRecord.BandSettings.Inverted == "false")
                    {
                        Min = Convert.ToDouble(fraxTestRecord.BandSettings.Band[0].StartFreq);
                        Max = Convert.ToDouble(fraxTestRecord.BandSettings.Band[fraxTestRecord.BandSettings.Band.Count - 1].StopFreq);
                    }
                    else
                    {
                        Max = Convert.ToDouble(fraxTestRecord.BandSettings.Band[0].StartFreq);
                        Min = Convert.ToDouble(fraxTestRecord.BandSettings.Band[fraxTestRecord.BandSettings.Band.Count - 1].StopFreq);
                    }

                    // Leads come from the sweep name through LeadSniffer, while shorted and
                    // grounded terminals are not in this format and become "*".
                    SFRACustomTest oCustomTest = new SFRACustomTest
                    {
                        TestIdentifier = SFRAExtensionHelpers.StarString(fraxTestRecord.Name),
                        RedLead = (fraxTestRecord.Data != null) ? SweepNameSplit.RedLead : "*",
                        BlackLead = (fraxTestRecord.Data != null) ? SweepNameSplit.BlackLead : "*",
                        StartFrequency = Min,
                        StopFrequency = Max,
                        TapChangers = oModel.BuildTapChangerReferences(EWindingPairs.HighToLow),
                        Shorted = "*",
                        Grounded = "*"
                    };
                    // Every sweep adds the same nameplate location, so the set ends with at most
                    // one entry.
                    hsLocation.Add(SFRAExtensionHelpers.StarString(TemplateBase.Location));

                    // Test Tab
                    oCustomTest.SFRATestResults = new List<SFRATestResult>{
                        new SFRATestResult()
                        {
                            OriginalImportedTraceColorAsString = fraxTestRecord.Color,
                            InstrumentResults = FraxDataModel.ConvertToSFRAInstrumentCollection(fraxTestRecord.Data),
                            DateTested_UTC                      = iDateTime,
                            CustomColor                         = ColorTranslator.FromHtml(fraxTestRecord.Color),
                            DefaultColor                        = ColorHelper.DefaultCustomColors[TraceSequence++ % ColorHelper.DefaultCustomColors.Length],
                            TraceVisible                        = true,
                            ColorSetInConversion                = true,
                            TraceName                           = SFRAExtensionHelpers.StarString(fraxTestRecord.Name),
                        }
                    };

                    //This function is needed to set the winding for the conversion.
                    // The enums are too complex in the original conversion to do this in a single go.
                    ConfigureInitialTapChangerSettingsForATest(oModel, oCustomTest);
                    oCustomTest.SFRATestResults.Select(test => test.TestReference = oCustomTest).ToList(); //Sets the back references 
                    cTests.Add(oCustomTest);
                });

                // Sets UI display info
                if (hsLocation.Count > 0)
                {
                    oSession.Location = hsLocation.Aggregate((a, b) => a + "," + b);
                }

                // The collected tests replace the apparatus custom list; the session note is not
                // rebuilt from the tests on this path.
                oModel.CurrentSessionApparatus.SFRACustomTestList = cTests;
            }
            catch (Exception e)
            {
                s_oLog.Debug("Failure in: " + EConversionSystem.MeggerFraToSFRA.ToString());
                s_oLog.Debug(e.StackTrace);
                oModel = null;
            }

            return oModel;
        }

        public static SFRADataModel ConvertSFRAObjectFactory(List<SfraData> SFRADataModels, EApparatus UserConfirmedDTAApparatusType, bool ForAnalysis = false, int SequenceID = 0)
        {
            // arg3 is in the case a trace is imported into a particular 'Hot' or 'Cold' trace sequence.
            // Currently shows in the Analysis (Hot) sequence and the Custom Test sequence (Cold)

            if (SFRADataModels.Count == 0) return null;
            // Converts legacy SfraData inputs into a model with one session per test day; an empty
            // list returns null. Within a day, inputs with the same trace name and terminals form
            // one custom test whose results are the group's members, and each day's nameplate, tap
            // changers and notes come from its first input.
            SFRADataModel oModel = new SFRADataModel(UserConfirmedDTAApparatusType);
            // Set when the first input is flagged as CSV; from then on it steers the session
            // origin, lead sniffing and which notes are kept.
            bool isCSVConversion = false;

            try
            {
                oModel.ApparatusType = UserConfirmedDTAApparatusType;
                oModel.SetNameplateType(UserConfirmedDTAApparatusType);

                TapChangerNameplate LTC = null;
                TapChangerNameplate DETC = null;
                Nameplate oNamePlate = null;
                // Stays false for apparatus types outside the nameplate branch, which also skips
                // the oil level mapping below.
                bool isStarIdInSet = false;

                // Apparatus notes gathered across all days; repeats are dropped by the set, and
                // the text is joined into ApparatusNote at the end.
                HashSet<string> hsNotes = new HashSet<string>();
                Dictionary<string, List<SfraData>> oSessionDict = new Dictionary<string, List<SfraData>>();

                // Sorts to dictionary of SfraData List in a chronological fashion.
                SFRADataModels.ForEach(model =>
                {
                    // Key is the test date as year, month and day digits; "yyy" prints four digits
                    // for four-digit years, so the keys sort as text in date order.
                    string sDate = model.TestSetup.TestDate.Date.ToString("yyyMMdd");

                    if (!oSessionDict.ContainsKey(sDate))
                    {
                        // New Session
                        oSessionDict.Add(sDate, new List<SfraData>() { model });
                    }
                    else
                    {
                        // Add to Session
                        oSessionDict[sDate].Add(model);
                    }
                });

                HashSet<string> hsSerialNumbers = new HashSet<string>();
                oSessionDict = oSessionDict.OrderBy(s => s.Key)             //Sort dictionary by key to ensure chronological order
                    .ToDictionary(s => s.Key, z => z.Value);


                foreach (var session in oSessionDict)
                {
                    //needed to iterate through multiple sessions.
                    List<SfraData> sessionModel = session.Value;
                    DtaSession oSession = null;
                    // Only the first date group takes the plain new session. Every later group
                    // gets a fresh session through CreateAndReturnNewTestSession, so each test day
                    // becomes its own session in the model.
                    if (oModel.DtaSession.Count == 0)
                    {
                        oSession = new DtaSession(UserConfirmedDTAApparatusType);
                        oModel.DtaSession.Add(oSession);
                    }
                    else
                    {
                        oSession = oModel.CreateAndReturnNewTestSession();
                    }
                    // Nameplate and tap changer data for the whole day are taken from the day's
                    // first input.
                    var TemplateBase = sessionModel[0].Transformer;

                    oModel.ApparatusType = UserConfirmedDTAApparatusType;
                    oModel.SetNameplateType(UserConfirmedDTAApparatusType);

                    // Tap Changer Setup
                    LTC = oModel.AddTapChanger(ETapChangerType.LTC, EWinding.High);
                    DETC = oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);
                    // This handles the transformer nameplate information
                    if (UserConfirmedDTAApparatusType == EApparatus.ThreeWindingTransformer ||
                    UserConfirmedDTAApparatusType == EApparatus.TwoWindingTransformer ||
                    UserConfirmedDTAApparatusType == EApparatus.AutotransformerWithoutTertiary ||
                    UserConfirmedDTAApparatusType == EApparatus.TwoWinding_1TerminalGroup ||
                    UserConfirmedDTAApparatusType == EApparatus.SplitPhaseTransformer ||
                    UserConfirmedDTAApparatusType == EApparatus.Reactor||
                    UserConfirmedDTAApparatusType == EApparatus.Reactor)
                    {
                        //This handles the nameplate for the app preview
                        oNamePlate = oModel.Nameplate as TransformerNameplate;
                        isStarIdInSet = true;
                        // The first input's IsCSVConversion decides for all days; CSV winding
                        // configurations are translated through ConvertCSVConfigToSFRAConfig.
                        if (SFRADataModels[0].IsCSVConversion)
                        {
                            isCSVConversion = true;
                            (oModel.Nameplate as TransformerNameplate).ConvertCSVConfigToSFRAConfig(TemplateBase.WindingConfig);
                        }


                        TransformerNameplate NamePlateOld = oNamePlate as TransformerNameplate;

                        // This is a wrapper function around the SerialNumber Variable
                        NamePlateOld.SerialNumber = SFRAExtensionHelpers.StarString(TemplateBase.SerialNumber);
                        // SpecialId gets the company IDs appended after all days are converted.
                        NamePlateOld.SpecialId = SFRAExtensionHelpers.StarString(TemplateBase.SpecialId);  //This string is used as the name of the device
                        NamePlateOld.Mfr = SFRAExtensionHelpers.StarString(TemplateBase.Manufacturer);
                        NamePlateOld.YearOfMfg = TemplateBase.ManufactureYear;

                        // Types other than the five listed leave IEEETransformerType as it was.
                        switch (TemplateBase.TransformerType)
                        {
                            case (TransformerType.GSU):     //Generation, Generator Step-Up GSU
                                NamePlateOld.IEEETransformerType = EIEEETransformerType.Generation_GSU;
                                break;
                            case (TransformerType.TRANS):   //Transmission
                                NamePlateOld.IEEETransformerType = EIEEETransformerType.Transmission;
                                break;
                            case (TransformerType.DIST):    //Distribution
                                NamePlateOld.IEEETransformerType = EIEEETransformerType.Distribution;
                                break;
                            case (TransformerType.FURNACE):
                                NamePlateOld.IEEETransformerType = EIEEETransformerType.ArcFurnace;
                                break;
                            case (TransformerType.UNKNOWN):
                                NamePlateOld.IEEETransformerType = EIEEETransformerType.Unknown;
                                break;
                        }
                        // Tap changer identity is copied only for non-CSV input and only when the
                        // source has that tap changer; missing fields become "*".
                        if (!isCSVConversion)
                        {
                            //needed this because legacy csv conversion classes were not instantiated.
                            if (LTC != null && TemplateBase.LTC != null)
                            {
                                LTC.Manufacturer = TemplateBase.LTC.Manufacturer ?? "*";
                                LTC.ManufacturerForDisplay = TemplateBase.LTC.Manufacturer ?? "*";
                                LTC.SerialNumber = TemplateBase.LTC.SerialNumber ?? "*";
                            }
                            if (DETC != null && TemplateBase.DETC != null)
                            {
                                DETC.Manufacturer = TemplateBase.DETC.Manufacturer ?? "*";
                                DETC.ManufacturerForDisplay = TemplateBase.DETC.Manufacturer ?? "*";
                                DETC.SerialNumber = TemplateBase.DETC.SerialNumber ?? "*";
                            }

                        }
                        // The phase count comes from the very first input, not this day's
                        // template; only single-phase also sets the configuration to SINGLE.
                        int iPhaseCount = SFRADataModels[0].Transformer.PhaseCount;
                        switch (iPhaseCount)
                        {
                            case 1:
                                NamePlateOld.Phases = ENumPhases.Single;
                                NamePlateOld.Configuration = EConfiguration.SINGLE;
                                break;
                            case 3:
                                NamePlateOld.Phases = ENumPhases.Three;
                                break;
                            default:
                                NamePlateOld.Phases = ENumPhases.Undefined;
                                break;
                        }

                        //Nameplate MVA & RatedVoltage same as old Nameplate 
                        NamePlateOld.Va0 = TemplateBase.MVA1;
                        NamePlateOld.Va1 = TemplateBase.MVA2;
                        NamePlateOld.Va2 = TemplateBase.MVA3;
                        NamePlateOld.Va3 = TemplateBase.MVAMaximum;
                        NamePlateOld.PctImpedance = TemplateBase.ImpedanceHV_LV1;
                    }
                    ((TransformerNameplate)oNamePlate).VaUnits = EVAUnits.MVA;

                    // Voltages are filled only for these four types; split-phase and reactor keep
                    // their earlier kV values. The VaUnits line above dereferences oNamePlate, so
                    // an apparatus type outside the branch leaves it null and the conversion ends
                    // with null.
                    switch (UserConfirmedDTAApparatusType)
                    {
                        case EApparatus.TwoWinding_1TerminalGroup:
                            ((TransformerNameplate)oNamePlate).KV0 = TemplateBase.HV;
                            ((TransformerNameplate)oNamePlate).KV1 = TemplateBase.LV1;
                            break;
                        case EApparatus.AutotransformerWithoutTertiary:
                            ((TransformerNameplate)oNamePlate).KV0 = TemplateBase.HV;
                            ((TransformerNameplate)oNamePlate).KV1 = TemplateBase.LV1;
                            ((TransformerNameplate)oNamePlate).KV2 = TemplateBase.Tertiary;
                            break;
                        case EApparatus.TwoWindingTransformer:
                            ((TransformerNameplate)oNamePlate).KV0 = TemplateBase.HV;
                            ((TransformerNameplate)oNamePlate).KV1 = TemplateBase.LV1;
                            break;
                        case EApparatus.ThreeWindingTransformer:
                            ((TransformerNameplate)oNamePlate).KV0 = TemplateBase.HV;
                            ((TransformerNameplate)oNamePlate).KV1 = TemplateBase.LV1;
                            ((TransformerNameplate)oNamePlate).KV2 = TemplateBase.Tertiary;
                            break;
                    }

                    // Note Generation for Conversion.

                    hsNotes.Add(SR.Note_Legacy_Nameplate);
                    // Nameplate values that have no field in the new nameplate are kept as text
                    // notes; the set drops repeats, so days with identical values add them once,
                    // and the dashed line appears once overall.
                    hsNotes.Add(SR.Note_ReactanceHVLV2 + ":\t" + TemplateBase.ImpedanceHV_LV2.ToString());
                    hsNotes.Add(SR.Note_ReactanceHVTert + ":\t" + TemplateBase.ImpedanceHV_Tertiary.ToString());
                    hsNotes.Add(SR.Note_ReactanceLVTert + ":\t" + TemplateBase.ImpedanceLV_Tertiary.ToString());
                    hsNotes.Add(SR.Note_ReactanceLV2 + ":\t" + TemplateBase.LV2.ToString());
                    hsNotes.Add(SR.Note_Current + ":\t" + TemplateBase.Current.ToString());
                    hsNotes.Add("" + "------------------------");
                    // The session created date is the earliest TimeStamp of the day's inputs,
                    // while FirstTestDate and LastTestDate below use TestDate.
                    oSession.SessionCreatedDate_UTC = sessionModel.Select(s => s.TestSetup.TimeStamp).Min();
                    oSession.Apparatus.AdminData.ConversionDate = System.DateTime.Now;

                    // Session Build
                    // Create the proper session object (two sessions)
                    ETestSessionReason eSessionReason = ETestSessionReason.Undefined;
                    // The reason is matched by name, ignoring case; on failure the out value
                    // becomes the enum's zero value.
                    Enum.TryParse<ETestSessionReason>(sessionModel[0].TestSetup.Reason.ToString(), true, out eSessionReason);

                    oSession.Apparatus.AdminData.TestSessionReason = eSessionReason;
                    // Origin records whether the day came from legacy CSV or legacy XML input.
                    oSession.Apparatus.AdminData.SessionOrigin = isCSVConversion ? ESessionOrigin.SFRA_1_2_CSV : ESessionOrigin.SFRA_3_5_XML;
                    oModel.CreatedByVersion = null;


                    oSession.FirstTestDate_UTC = sessionModel.Select(s => s.TestSetup.TestDate).Min();
                    oSession.LastTestDate_UTC = sessionModel.Select(s => s.TestSetup.TestDate).Max();

                    // Sets the customtest information for the session.
                    List<SFRACustomTest> sessionTests = new List<SFRACustomTest>();
                    // Per-day sets; after the day's tests are built, each non-empty set is joined
                    // with commas into a session or admin field.
                    Dictionary<string, string> sMetaDataSession = new Dictionary<string, string>();
                    var testingCompanies = new HashSet<string>();
                    var testedBy = new HashSet<string>();
                    HashSet<String> SerialNumbers = new HashSet<String>();
                    HashSet<String> Bay = new HashSet<String>();
                    HashSet<String> Location = new HashSet<String>();
                    HashSet<DateTime> CalibrationTimes = new HashSet<DateTime>();
                    //=================================================================================

                    int TraceSequence = 0;

                    // Group key to a pair of the last input seen for that key and all inputs with
                    // that key in input order.
                    var groupedSweep = new Dictionary<string, Tuple<SfraData, List<SfraData>>>();
                    string groupKey = "";

                    foreach (SfraData ConvertData in sessionModel)
                    {
                        TestSetup ConvertTestData = ConvertData.TestSetup;

                        //Used to group sweeps that have saving errors
                        TestSetting setting = ConvertTestData.TestSetting;
                        // Blank leads are read from the trace name with LeadSniffer, which for CSV
                        // input splits a four-character name into two two-character leads.
                        var blackLead = setting.BlackLead.Trim().Equals("") ? oModel.LeadSniffer(ConvertTestData.TraceName, isCSVConversion).BlackLead : setting.BlackLead.Trim();
                        var redLead = setting.RedLead.Trim().Equals("") ? oModel.LeadSniffer(ConvertTestData.TraceName, isCSVConversion).RedLead : setting.RedLead.Trim();
                        // Inputs of one day with the same trace name, leads, shorted and grounded
                        // terminals share a key; e.g. two files with identical names and settings
                        // become one test with two results.
                        groupKey = ConvertTestData.TraceName +
                                  SFRAExtensionHelpers.StarString(blackLead) +
                                  SFRAExtensionHelpers.StarString(redLead) +
                                  SFRAExtensionHelpers.StarString(setting.ShortedTerminal) +
                                  SFRAExtensionHelpers.StarString(setting.GroundedTerminal);

                        // For an existing key the input joins the list and replaces Item1, so
                        // Item1 ends as the group's last input.
                        if (groupedSweep.ContainsKey(groupKey))
                        {
                            var currentGroup = groupedSweep[groupKey].Item2;
                            currentGroup.Add(ConvertData);
                            groupedSweep[groupKey] = new Tuple<SfraData, List<SfraData>>(ConvertData, currentGroup);
                        }
                        else
                        {
                            groupedSweep.Add(groupKey, new Tuple<SfraData, List<SfraData>>(ConvertData, new List<SfraData>() { ConvertData }));
                        }

                    }

                    // Each group makes one custom test; its metadata, notes and leads come from
                    // Item1, the group's last input, and its results from all members.
                    foreach (var group in groupedSweep)
                    {
                        SfraData ConvertData = group.Value.Item1;
                        TestSetup ConvertTestData = ConvertData.TestSetup;
                        TestEquipment ConvertTestEquipment = ConvertData.TestEquipment;
                        TestOrganization ConvertTestOrganization = ConvertData.TestOrganization;
                        ApparatusLocation ConvertApparatusLocation = ConvertData.Location;
                        TestSetting TestSetting = ConvertData.TestSetup.TestSetting;

                        string apparatusNote = "";
                        // Apparatus notes are gathered only for non-CSV input; tap changer
                        // manufacture years are added when both tap changers exist, skipping empty
                        // or "0" years.
                        if (!isCSVConversion)
                        {
                            if (TemplateBase.DETC != null && TemplateBase.LTC != null)
                            {
                                // Add LTC and DETC Manufacture years to notes
                                string MfrLTC = TemplateBase.DETC.ManufactureYear.ToString().Trim();
                                string MfrDETC = TemplateBase.LTC.ManufactureYear.ToString().Trim();

                                string TapChangerMfrYears = "";
                                if (!MfrLTC.Equals(string.Empty) && !MfrLTC.Equals("0"))
                                    TapChangerMfrYears = "\n" + LocalizedStrings.SR.ETapDescription_DETC + " " + LocalizedStrings.SR.App_Nameplate_YearofMfr + ": " + MfrLTC;
                                if (!MfrDETC.Equals(string.Empty) && !MfrDETC.Equals("0"))
                                    TapChangerMfrYears += "\n" + LocalizedStrings.SR.ETapDescription_OnLine + " " + LocalizedStrings.SR.App_Nameplate_YearofMfr + ": " + MfrDETC;

                                apparatusNote = ConvertData.Transformer.Notes + TapChangerMfrYears;
                            }
                            else
                            {
                                apparatusNote = ConvertData.Transformer.Notes;
                            }
                            // appends the apparatus notes here;
                            hsNotes.Add(apparatusNote);
                        }

                        // Frequencies are snapped to the nearest default frequency and ordered, so
                        // a source whose start is above its stop still gives Start ≤ Stop; e.g.
                        // start 2000000 and stop 20 become the snapped 20 to the snapped 2000000.
                        SFRACustomTest oCustomTest = new SFRACustomTest
                        {
                            Grounded = TestSetting.GroundedTerminal.StarString(),
                            Shorted = TestSetting.ShortedTerminal.StarString(),
                            TapChangers = oModel.BuildTapChangerReferences(EWindingPairs.HighToLow),
                            BlackLead = TestSetting.BlackLead.Trim().Equals("") ? oModel.LeadSniffer(ConvertTestData.TraceName, SFRADataModels[0].IsCSVConversion).BlackLead : TestSetting.BlackLead.Trim(),
                            RedLead = TestSetting.RedLead.Trim().Equals("") ? oModel.LeadSniffer(ConvertTestData.TraceName, SFRADataModels[0].IsCSVConversion).RedLead : TestSetting.RedLead.Trim(),
                            StartFrequency = Math.Min(FindClosestFrequency(ConvertTestData.StartFrequency), FindClosestFrequency(ConvertTestData.StopFrequency)),
                            StopFrequency = Math.Max(FindClosestFrequency(ConvertTestData.StartFrequency), FindClosestFrequency(ConvertTestData.StopFrequency)),
                            TestIdentifier = ConvertTestData.TraceName.StarString(),

                            //Extended trace information to be used in the conversion report and other tools needing this information  
                            MetaData =
                            {
                                ImportedFileName = ConvertData.Filename
                            }
                        };
                        // Both the test's TestedBy and the operator are collected; a non-empty
                        // company is appended in parentheses after the operator.
                        testedBy.Add(ConvertTestData.TestedBy.Trim());
                        testedBy.Add(ConvertTestOrganization.Operator.Trim() + (!ConvertTestOrganization.Company.Trim().Equals("") ? (" (" + ConvertTestOrganization.Company.Trim() + ")") : ""));

                        // Company IDs are gathered across all days and appended to SpecialId once
                        // at the end.
                        hsSerialNumbers.Add(ConvertTestOrganization.CompanyId.Trim());
                        Bay.Add(ConvertApparatusLocation.BayId.Trim());
                        // Equipment serial and instrument serial are joined by a space; when one
                        // is blank, the Trim below removes the leftover space.
                        var SerialNumber2 = (ConvertTestEquipment.SerialNumber.Trim() + " " + ConvertTestData.InstrumentSerialNumber.Trim());
                        SerialNumbers.Add(SerialNumber2.Trim());
                        CalibrationTimes.Add(ConvertTestEquipment.CalibrationDate);
                        Location.Add(ConvertApparatusLocation.Location.Trim());
                        testingCompanies.Add(ConvertTestData.TestingCompany.Trim());
                        //Built the sfraDataModel for more than one "Nameplate" object to carry the Oil Level data
                        if (isStarIdInSet)
                        {
                            // Within a day the last group's oil level wins; Absent maps to Empty,
                            // and values not listed leave the level unchanged.
                            switch (ConvertData.TestSetup.OilLevel)
                            {
                                case OilLevel.Full:
                                    oSession.Apparatus.SFRAAdminData.OilLevel = EOilLevel.Full;
                                    break;
                                case OilLevel.Partial:
                                    oSession.Apparatus.SFRAAdminData.OilLevel = EOilLevel.Partial;
                                    break;
                                case OilLevel.Absent:
                                    oSession.Apparatus.SFRAAdminData.OilLevel = EOilLevel.Empty;
                                    break;
                                case OilLevel.Undefined:
                                    oSession.Apparatus.SFRAAdminData.OilLevel = EOilLevel.Undefined;
                                    break;

                            }
                        }

                        // extract the test results for the trace
                        oCustomTest.SFRATestResults = ExtractTestResults(group.Value.Item2, ForAnalysis, ref TraceSequence, SequenceID);

                        // Applies the start-up tap settings after the results exist, then links
                        // each result back to the test.
                        ConfigureInitialTapChangerSettingsForATest(oModel, oCustomTest);
                        oCustomTest.SFRATestResults.Select(test => test.TestReference = oCustomTest).ToList(); //Sets the back references 

                        // MetaData for the Test Note.
                        SFRATestNotes testNotes = oCustomTest.MetaData.SFRATestNote;
                        // ExtractTestResults advanced TraceSequence once per result, so Sequence
                        // holds the number of results built so far this day, e.g. 2 and then 5 for
                        // groups of 2 and 3.
                        testNotes.Sequence = TraceSequence;
                        testNotes.TestIdentifier = ConvertTestData.TraceName.Replace("\n", "").Trim();
                        testNotes.TestEquipmentNote = ConvertTestEquipment.Notes.Replace("\n", "").Trim();
                        if (TemplateBase.DETC != null && TemplateBase.LTC != null)
                        {
                            // For CSV input both tap notes are empty; otherwise each is the source
                            // notes with line breaks removed, followed by a comma and the
                            // localized range label when a range is given.
                            testNotes.LtcNote = !isCSVConversion ? (TemplateBase.LTC.Notes.Replace("\n", "") + " " +
                                                (TemplateBase.LTC.Range.Replace("\n", "").Trim() != "" ? "," + LocalizedStrings.SR.Note_Range + ": " + TemplateBase.LTC.Range.Replace("\n", "").Trim() : "") +
                                                " ") : "";
                            testNotes.DetcNote = !isCSVConversion ? (TemplateBase.DETC.Notes.Replace("\n", "") + " " +
                                                (TemplateBase.DETC.Range.Replace("\n", "").Trim() != "" ? "," + LocalizedStrings.SR.Note_Range + ": " + TemplateBase.DETC.Range.Replace("\n", "").Trim() : "") +
                                                " ") : "";
                        }
                        testNotes.TestSetupNote = ConvertTestData.Notes.Replace("\n", "").Trim();
                        testNotes.TestOrganizationNote = ConvertTestOrganization.Notes.Replace("\n", "").Trim();
                        testNotes.TestTemplateField = TemplateBase.TestTemplate.Replace("\n", "").Trim();
                        // Add the test to the session
                        sessionTests.Add(oCustomTest);
                    }

                    // Assigned on this day's own session rather than through
                    // CurrentSessionApparatus, so each day's tests stay in their session.
                    oSession.Apparatus.SFRACustomTestList = sessionTests;

                    oSession.SessionNote = SFRANoteHelper(oModel);
                    if (Location.Count > 0)
                    {
                        oSession.Location = Location.Aggregate((a, b) => a + "," + b);
                    }
                    if (testingCompanies.Count > 0)
                    {
                       oSession.Company = testingCompanies.Aggregate((a, b) => a + "," + b);
                    }
                    if(testedBy.Count > 0)
                    {
                        oSession.Apparatus.AdminData.Tester = testedBy.Aggregate((a, b) => a + "," + b);
                    }
                    if (SerialNumbers.Count > 0)
                    {
                        oSession.Apparatus.AdminData.TestSetSerialNumber = SerialNumbers.Aggregate((a, b) => a + "," + b);
                    }
                    if (Bay.Count > 0)
                    {
                        oSession.Apparatus.AdminData.TestBay = Bay.Aggregate((a, b) => a + "," + b);
                    }
                    if (CalibrationTimes.Count > 0)
                    {
                        // The latest calibration date among the day's inputs is kept.
                        oSession.Apparatus.AdminData.FieldCalibrationDate = CalibrationTimes.Max();
                    }
                }

                // Non-blank company IDs from all days are appended to the nameplate's SpecialId
                // after a slash, e.g. "T1" with IDs A and B gives "T1/A,B".
                if(hsSerialNumbers.Count > 0)
                {
                    if(hsSerialNumbers.Aggregate((a, b) => a + "," + b).Trim() != string.Empty)
                        oNamePlate.SpecialId = "" + oNamePlate.SpecialId + "/"+hsSerialNumbers.Aggregate((a, b) => a + "," + b).Trim();
                }
                // Each non-blank note is trimmed and followed by a space, newline and space, so
                // ApparatusNote carries one note per line.
                string sApparatusNotes = "";
                foreach (string s in hsNotes)
                {
                    if (s.Trim() != string.Empty)
                        sApparatusNotes += " " + s.Trim() + " \n ";
                }
                oModel.ApparatusNote = sApparatusNotes;
            }
            catch (Exception e)
            {
                s_oLog.Debug("Failure in: " + EConversionSystem.LegacySFRAtoSFRA.ToString());
                s_oLog.Debug((SFRADataModels[0].IsCSVConversion ? "CSV Conversion " : ".sfra Conversion  ") + " Failure");
                s_oLog.Debug(e.StackTrace);
                // Any failure in any day discards all days: the caller gets null and the log
                // records whether the input was CSV.
                oModel = null;
            }

            return oModel;
        }

        // When which function is called for trace extraction, this determines the closest trace.
        private static double FindClosestFrequency(double dfFrequency)
        {
            // Snaps a frequency to the nearest entry of the default table, read as ascending:
            // values at or beyond either end clamp to that end, and a value exactly midway goes to
            // the upper entry. E.g. with neighbours 10 and 20, 12 gives 10 and 15 gives 20.
            double[] adfFrequencies = SFRATestBase.DefaultFrequencies;
            if (dfFrequency <= adfFrequencies[0]) return adfFrequencies[0];
            if (dfFrequency >= adfFrequencies[adfFrequencies.Length - 1]) return adfFrequencies[adfFrequencies.Length - 1];
            for (int i = 0; i < adfFrequencies.Length - 1; i++)
            {
                double dfFromLower = dfFrequency - adfFrequencies[i];
                double dfToUpper = adfFrequencies[i + 1] - dfFrequency;
                // A pair brackets the value when it lies between the two neighbours, inclusive on
                // both sides.
                if (dfFromLower >= 0 & dfToUpper >= 0)
                {
                    if (dfFromLower < dfToUpper)
                        return adfFrequencies[i];

                    return adfFrequencies[i + 1];
                }
            }
            // Reached only when no pair brackets the value, e.g. for NaN, which fails every
            // comparison; callers then get 0.
            return 0;
        }


        /// <summary>
        /// Builds one result per SfraData in input order, taking points, file name, acquisition
        /// method, test date and trace name from the input and colors from the palettes;
        /// iTraceSequence is passed by ref, so colors keep counting across the groups of one day.
        /// </summary>
        private static List<SFRATestResult> ExtractTestResults(List<SfraData> oSfraData, bool bForAnalysis, ref int iTraceSequence, int iSequenceID)
        {
            var testResults = new List<SFRATestResult>();
            //from the TestAnalyze.cs & its storing in SFRATestResult
            foreach (var oData in oSfraData)
            {
                // Holds the parsed acquisition method; the ternary below falls back to Undefined
                // when the name does not match.
                var enu = EAcquisitionMethod.Undefined;

                // Initializer assignments run in order, so CustomColor and DefaultColor use the
                // counter before OriginalImportedTraceColorAsString increments it, one step per
                // result. For analysis imports a positive iSequenceID picks one fixed hot color
                // (slot iSequenceID − 1) for every result; otherwise colors follow the counter.
                testResults.Add(new SFRATestResult
                {
                    SFRARawTestResultData = SFRATestResult.SetSFRAMagPhaseDataToCSV(oData),
                    ConvertedFileName = oData.Filename,
                    AcquisitionMethod = Enum.TryParse(oData.TestSetup.AcquisitionMethod.ToString(), true, out enu) ? enu : EAcquisitionMethod.Undefined,
                    CustomColor = bForAnalysis ? ColorHelper.DefaultHotColors[iSequenceID > 0 ? (iSequenceID - 1) % ColorHelper.DefaultHotColors.Length : iTraceSequence % ColorHelper.DefaultCustomColors.Length] : ColorHelper.DefaultCustomColors[iTraceSequence % ColorHelper.DefaultCustomColors.Length],
                    DefaultColor = bForAnalysis ? ColorHelper.DefaultHotColors[iSequenceID > 0 ? (iSequenceID - 1) % ColorHelper.DefaultHotColors.Length : iTraceSequence % ColorHelper.DefaultCustomColors.Length] : ColorHelper.DefaultCustomColors[iTraceSequence % ColorHelper.DefaultCustomColors.Length],
                    OriginalImportedTraceColorAsString = ToHexString(ColorHelper.DefaultCustomColors[iTraceSequence++ % ColorHelper.DefaultCustomColors.Length]),
                    DateTested_UTC = oData.TestSetup.TestDate,
                    TraceName = oData.TestSetup.TraceName.Trim(),
                    TraceVisible = true,
                    ColorSetInConversion = true,
                });
            }
            // An empty input list gives an empty result list, leaving the counter unchanged.
            return testResults;
        }


        /// <summary>
        /// Applies start-up tap settings for a new test: each DETC reference gets the tap changer's
        /// StepsDown as its position and the DETC goes on the high winding, while the LTC goes on
        /// the low winding. The winding changes act on the shared tap changer nameplates, so each
        /// converted test reapplies the same values.
        /// </summary>
        private static void ConfigureInitialTapChangerSettingsForATest(SFRADataModel oModel, SFRACustomTest SFRAConvertedCustomTest)
        {
            foreach (var TapRef in SFRAConvertedCustomTest.TapChangers.References)
            {
                // A reference whose TCId has no tap changer gives null and the next access throws,
                // which the converters' catches turn into a null model.
                TapChangerNameplate TapChanger = oModel.FindTapChanger(TapRef.TCId);
                switch (TapRef.TapChangerType)
                {
                    // Tap Assignment
                    case ETapChangerType.DETC:
                        TapRef.Position = TapChanger.StepsDown;
                        TapChanger.Winding = EWinding.High;
                        break;

                    case ETapChangerType.LTC:
                        TapChanger.Winding = EWinding.Low;
                        ETapNamingPreference Naming = TapChanger.NamingPreference;
                        break;
                }
            }
        }
        #endregion

        // This function strips all words from the startof the string and returns a number
        public double cleandigits(string input)
        {
            // Only letters at the very start are removed: "MVA 25.5" leaves " 25.5", which parses
            // as 25.5, while "25MVA" keeps its letters and fails. A null input throws
            // ArgumentNullException.
            String trimmedString = Regex.Replace(input, "^[A-Za-z]+", "");
            double convertedValue;
            // A failed parse returns 0, since TryParse sets its out value to 0; parsing follows
            // the current culture.
            double.TryParse(trimmedString, out convertedValue);
            return convertedValue;
        }

        // Grabs notes from each SFRACustom Test, appents to a string, and returns that string
        public static string SFRANoteHelper(SFRADataModel dataModel)
        {
            // The RichTextBox serves only as an RTF builder; each test adds a bold heading with
            // its identifier and then six note lines for template, LTC, DETC, equipment,
            // organization and setup notes, each just a space when its note is empty, so every
            // test takes the same number of lines.
            var r = new RichTextBox();
            Font newFontBold = new Font(r.Font.FontFamily, r.Font.Size, FontStyle.Bold);

            // Reads the current session's custom list, so the tests must already be assigned there
            // for their notes to appear.
            foreach (SFRACustomTest oSFRATest in dataModel.GetSFRACustomTestList())
            {
                var note = oSFRATest.MetaData.SFRATestNote;

                // Moving the caret to the end and setting SelectionFont makes the text appended
                // next use that font: bold for the heading, the box's default font after it.
                r.SelectionStart = r.Text.Length;
                r.SelectionFont = newFontBold;
                r.AppendText(SR.Note_Notes_For_Test + " " + note.TestIdentifier);

                r.SelectionStart = r.Text.Length;
                r.SelectionFont = r.Font;
                r.AppendText(Environment.NewLine);
                r.AppendText(" " + (note.TestTemplateField != "" ? SR.Note_Test_Template_Notes + note.TestTemplateField : ""));
                r.AppendText(Environment.NewLine);
                // LTC and DETC notes are tested after Trim, the other notes as they are, so an
                // equipment or setup note made only of spaces still prints its label.
                r.AppendText(" " + (note.LtcNote.Trim() != "" ? SR.Note_LTC_Notes + " : " + note.LtcNote : ""));
                r.AppendText(Environment.NewLine);
                r.AppendText(" " + (note.DetcNote.Trim() != "" ? SR.Note_DETC_Notes + " : " + note.DetcNote : ""));
                r.AppendText(Environment.NewLine);
                r.AppendText(" " + (note.TestEquipmentNote != "" ? SR.Note_Test_EquipNotes + " : " + note.TestEquipmentNote : ""));
                r.AppendText(Environment.NewLine);
                r.AppendText(" " + (note.TestOrganizationNote != "" ? SR.Note_Test_Organizaton_Notes + " : " + note.TestOrganizationNote : ""));
                r.AppendText(Environment.NewLine);
                r.AppendText(" " + (note.TestSetupNote != "" ? SR.Note_Test_Setup_Notes + " : " + note.TestSetupNote : ""));
                r.AppendText(Environment.NewLine);
                r.AppendText(Environment.NewLine);
                r.AppendText(Environment.NewLine);
            }
            // The result is RTF, not plain text; CreateTraceExtract loads it back into a
            // RichTextBox to get plain lines.
            return r.Rtf;
        }

        #region Sorting Methods (Leads)
        // This function returns the leads for every test conversion
        private SFRADataModel.LeadConfig LeadSniffer(string TestName, bool csv = false)
        {
            // Both leads stay empty when nothing matches.
            string RedLead = "";
            string BlackLead = "";
            // CSV names of exactly four characters are split in half, e.g. "H1X1" gives H1 and X1.
            if (csv && TestName.Length == 4)
            {
                RedLead = TestName.Substring(0, 2);
                BlackLead = TestName.Substring(2, 2);
            }
            else
            {
                // Finds the first "lead-lead" pair, each lead being a word character followed by a
                // digit, or one or two word characters, optionally followed by parenthesised text;
                // e.g. "H1-X1 short" gives H1 and X1.
                var Lead = System.Text.RegularExpressions.Regex.Match(TestName, @"(\w\d(?:\(.*\))*|\w{1,2}(?:\(.*\))*)-(\w\d(?:\(.*\))*|\w{1,2}(?:\(.*\))*)");
                // \w also matches underscores, so they are removed from the captured leads.
                RedLead = Lead.Groups[1].Value.Replace("_", "");
                BlackLead = Lead.Groups[2].Value.Replace("_", "");
                // A parenthesised suffix is cut off, e.g. "H1(A)" becomes H1.
                if( RedLead.Contains("(")){
                    RedLead = RedLead.Split('(')[0];
                }
                if( BlackLead.Contains("(")){
                    BlackLead = BlackLead.Split('(')[0];
                }
                // Leads are upper-cased unless the captured text is exactly a lowercase u, v, w or
                // n, which keep their case; e.g. "h1-x1" gives H1 and X1, while "u-v" stays u and
                // v.
                if (!(Lead.Groups[1].Value == "u" || Lead.Groups[1].Value == "v" || Lead.Groups[1].Value == "w" || Lead.Groups[1].Value == "n"))
                    RedLead = RedLead.ToUpper();
                if (!(Lead.Groups[2].Value == "u" || Lead.Groups[2].Value == "v" || Lead.Groups[2].Value == "w" || Lead.Groups[2].Value == "n"))
                    BlackLead = BlackLead.ToUpper();
            }
            return new SFRADataModel.LeadConfig()
            {
                RedLead = RedLead,
                BlackLead = BlackLead
            };
        }
        #endregion Sorting Methods

        #region Region Accessor methods.
        /// <summary>
        /// Returns a new list of Copy(this, true) results for each standard test of the current
        /// session; the list is separate from the session's own list.
        /// </summary>
        public List<SFRAStandardTest> GetSFRAStandardTestListCopies()
        {
            return CurrentDtaSession.Apparatus.SFRAStandardTestList
                .Select(test => test.Copy(this, true)).ToList() ?? new List<SFRAStandardTest>();
        }

        /// <summary>
        /// Same as the standard version, for the current session's custom tests.
        /// </summary>
        public List<SFRACustomTest> GetSFRACustomTestListCopies()
        {
            return CurrentDtaSession.Apparatus.SFRACustomTestList
                .Select(test => test.Copy(this, true)).ToList() ?? new List<SFRACustomTest>();
        }

        public List<SFRAStandardTest> GetSFRAStandardTestList()
        {
            return GetSFRAStandardTestList(CurrentDtaSession);
        }

        /// <summary>
        /// Creates and stores an empty remote trace list on first access, so callers always get the
        /// session's own list and their additions stay in the session.
        /// </summary>
        public List<AnalysisTrace> GetSFRARemoteTraceList(DtaSession oSession)
        {
            var oRemote = oSession.Apparatus.SFRARemoteTraces;

            if (oRemote == null)
                oSession.Apparatus.SFRARemoteTraces = oRemote = new List<AnalysisTrace>();

            return oRemote;
        }

        public List<AnalysisTrace> GetRemoteTraces()
        {
            return GetSFRARemoteTraceList(CurrentDtaSession);
        }

        /// <summary>
        /// Same lazy creation as the remote trace list: a missing standard list is replaced by a
        /// stored empty one, so the result is never null.
        /// </summary>
        public List<SFRAStandardTest> GetSFRAStandardTestList(DtaSession oSession)
        {
            var oTest = oSession.Apparatus.SFRAStandardTestList;

            if (oTest == null)
                oSession.Apparatus.SFRAStandardTestList = oTest = new List<SFRAStandardTest>();

            return oTest;
        }

        public List<SFRACustomTest> GetSFRACustomTestList()
        {
            return GetSFRACustomTestList(CurrentDtaSession);
        }

        /// <summary>
        /// Same lazy creation for the custom list; converters and the note helper rely on it never
        /// being null.
        /// </summary>
        public List<SFRACustomTest> GetSFRACustomTestList(DtaSession oSession)
        {
            var oTest = oSession.Apparatus.SFRACustomTestList;

            if (oTest == null)
                oSession.Apparatus.SFRACustomTestList = oTest = new List<SFRACustomTest>();

            return oTest;
        }

        public List<SFRATestResult> GetAllSFRATestResults(bool bIncludeForeignResults)
        {
            return GetAllSFRATestResults(CurrentDtaSession, bIncludeForeignResults);
        }

        /// <summary>
        /// Foreign traces, when requested, come first, then the session's own results; DisplayOrder
        /// is renumbered 1, 2, 3… over the combined list, overwriting any earlier order on the
        /// shared result objects.
        /// </summary>
        public List<SFRATestResult> GetAllSFRATestResults(DtaSession oSession, bool bIncludeForeignResults)
        {
            var oSFRATest = new List<SFRATestResult>();

            if (bIncludeForeignResults)
                oSFRATest.AddRange(oSession.SFRAForeignTraces);

            oSFRATest.AddRange(GetLatestTraceInfo(oSession));

            int iDisplayOrder = 1;
            foreach (var Test in oSFRATest)
            {
                Test.DisplayOrder = iDisplayOrder++;
            }
            return oSFRATest;
        }

        public List<SFRATestResult> GetLatestTraceInfo()
        {
            return GetLatestTraceInfo(CurrentDtaSession);
        }

        /// <summary>
        /// Forwards to GetAllTraceInfo, so the latest-only filtering happens there.
        /// </summary>
        public List<SFRATestResult> GetLatestTraceInfo(DtaSession oSession)
        {
            return GetAllTraceInfo(oSession);
        }

        /// <summary>
        /// Flattens results of standard then custom tests and stamps each with display data:
        /// whether it is standard, its owning test, its place in the row and tap setting text for
        /// both windings. When SFRA_ShowLatestTraceOnly is set only the first result of each test
        /// is kept and reported as 1 of 1; otherwise a test with three results yields rows 1, 2 and
        /// 3 of 3.
        /// </summary>
        public List<SFRATestResult> GetAllTraceInfo(DtaSession oSession)
        {
            List<SFRATestBase>[] SFRATestBaseArray = {
                GetSFRAStandardTestList(oSession).ToList<SFRATestBase>(),
                GetSFRACustomTestList(oSession).ToList<SFRATestBase>()
            };
            List<SFRATestResult> SFRAResults = new List<SFRATestResult>();

            // The preference is read once, so a change during the loop does not mix the two modes.
            bool bLatestOnly = SessionDtaPreferences.Current.SFRA_ShowLatestTraceOnly;

            for (int i = 0; i < SFRATestBaseArray.Length; ++i)
            {
                foreach (var SFRATestBase in SFRATestBaseArray[i])
                {
                    if (SFRATestBase.SFRATestResults.Count > 0)
                    {
                        int iTraceNum = 1;
                        foreach (var SFRATestResult in SFRATestBase.SFRATestResults)
                        {
                            // Index 0 of the array holds the standard list, so i == 0 marks
                            // standard results.
                            SFRATestResult.IsStandardTest = i == 0;
                            SFRATestResult.TestReference = SFRATestBase;
                            if (bLatestOnly)
                            {
                                SFRATestResult.NumTracesInTestRow = 1;
                                SFRATestResult.TraceNumInTestRow = 1;
                            }
                            else
                            {
                                SFRATestResult.NumTracesInTestRow = SFRATestBase.SFRATestResults.Count;
                                SFRATestResult.TraceNumInTestRow = iTraceNum++;
                            }

                            // Tap setting string
                            SFRATestResult.HVWindingTCRefsDescription = CreateTCRefsDisplayForWinding(SFRATestBase, EWinding.High);
                            // Tap setting text for the high and low windings is rebuilt on each
                            // call from the test's current references.
                            SFRATestResult.LVWindingTCRefsDescription = CreateTCRefsDisplayForWinding(SFRATestBase, EWinding.Low);

                            SFRAResults.Add(SFRATestResult);
                            // Breaking after the first result keeps only the result at index 0 of
                            // each test.
                            if (bLatestOnly)
                                break;
                        }
                    }
                }
            }
            return SFRAResults;
        }

        /// <summary>
        /// Joins "label:position" for each tap changer reference on the given winding, separated by
        /// ", "; a test with no references on that winding gives an empty string.
        /// </summary>
        public string CreateTCRefsDisplayForWinding(SFRATestBase oTest, EWinding eWinding)
        {
            string sDescription = string.Empty;
            foreach (TapChangerRefFields oTapChangerRef in oTest.TapChangers.ReferencesByWinding(this, eWinding))
            {
                TapChangerNameplate oTapChanger = oTapChangerRef.GetTapChangerNameplate(this);
                string sLabel = BuildTapChangerLabel(oTapChanger);
                string sPosition = oTapChanger.GetStepPosition(oTapChangerRef.Position, false);

                if (sDescription.Length > 0)
                    sDescription += ", ";
                sDescription += string.Format("{0}:{1}", sLabel, sPosition);
            }
            return sDescription;
        }

        /// <summary>
        /// Counts results, not tests, over the session's standard tests; the getter creates an
        /// empty list when none exists, so a session without tests gives 0.
        /// </summary>
        public int GetSFRA_StandardTestCount(DtaSession oSession)
        {
            var oStandard = GetSFRAStandardTestList(oSession);
            int count = 0;
            if (oStandard != null)
            {
                foreach (var oTest in oStandard)
                {
                    count += oTest.SFRATestResults.Count;
                }
            }
            return count;
        }

        /// <summary>
        /// Same result count for the session's custom tests.
        /// </summary>
        public int GetSFRA_CustomTestCount(DtaSession oSession)
        {
            var oCustom = GetSFRACustomTestList(oSession);
            int count = 0;
            if (oCustom != null)
            {
                foreach (var oCustomTest in oCustom)
                {
                    count += oCustomTest.SFRATestResults.Count;
                }
            }
            return count;
        }

        /// <summary>
        /// Appends a blank custom test to the current session with tap references for the
        /// high-to-low winding pair; DETC references start at the tap changer's StepsDown position.
        /// Unlike ConfigureInitialTapChangerSettingsForATest, no tap changer winding is changed
        /// here.
        /// </summary>
        public void Add_SFRACustomTest()
        {
            List<SFRACustomTest> oCustom = GetSFRACustomTestList();

            // Create a new empty test and populate with some default values
            SFRACustomTest oTest = new SFRACustomTest();
            oTest.TapChangers = this.BuildTapChangerReferences(EWindingPairs.HighToLow);
            foreach (TapChangerRefFields oTapField in oTest.TapChangers.References)
            {
                TapChangerNameplate oTapChangerNameplate = this.FindTapChanger(oTapField.TCId);
                switch (oTapField.TapChangerType)
                {
                    case ETapChangerType.DETC:
                        oTapField.Position = oTapChangerNameplate.StepsDown;
                        break;
                    case ETapChangerType.LTC:
                        ETapNamingPreference Preference = oTapChangerNameplate.NamingPreference;
                        break;
                }
            }

            // Add it to the session
            oCustom.Add(oTest);
        }

        /// <summary>
        /// Removes the first element equal to the given test from the current session; a test that
        /// is not present leaves the list unchanged.
        /// </summary>
        public void Delete_SFRACustomTest(SFRACustomTest oSFRACustomTest)
        {
            GetSFRACustomTestList().Remove(oSFRACustomTest);
        }

        /// <summary>
        /// Writes the selected test results of the current session to IEC, CSV or CIGRE export files.
        /// </summary>
        public void WriteExternalFile(string directory, EExportType eExportType, List<SFRATestResult> oSFRATestResult = null, string sIECversion = "1.0")
        {
            // A null selection becomes an empty list, and CreateTraceExtract returns at once for
            // an empty selection, so no files are written unless results are selected.
            if(oSFRATestResult == null)
            {
                oSFRATestResult = new List<SFRATestResult>();
            }
            // Any exception is logged and swallowed, so files already written stay on disk and the
            // caller gets no signal.
            try
            {
                DtaSession oSession = this.CurrentDtaSession;
                Nameplate oNameplate = this.Nameplate;
                TransformerNameplate oTransformerNameplate = this.Nameplate as TransformerNameplate;

                List<SFRACustomTest> oSFRACustomTestList = GetSFRACustomTestList();
                List<SFRAStandardTest> oSFRAStandardTestList = GetSFRAStandardTestList();

                //IEC Test 
                DtaSession oIECsession = oSession;
                IECFraModel.IECFraFile oIECFraModel = new IECFraModel.IECFraFile();


                // Phase settings other than single and three are exported as 0.
                int iPhaseCount = 0;
                if (oTransformerNameplate != null)
                {
                    switch (oTransformerNameplate.Phases)
                    {
                        case ENumPhases.Single:
                            iPhaseCount = 1;
                            break;
                        case ENumPhases.Three:
                            iPhaseCount = 3;
                            break;
                    }
                }

                // One transformer header is shared by all files: date as yyyy-MM-dd and time as
                // hours, "h", minutes (e.g. 14h05) from the session creation date, and the year
                // left empty when it is 0 or less.
                var IECTransformerNameplate = new IECFraModel.Transformer()
                {
                    SerialNumber = oNameplate.SerialNumber,
                    Identifier = oNameplate.SpecialId,
                    Manufacturer = oNameplate.Mfr,
                    Date = oIECsession.SessionCreatedDate_UTC.ToString("yyyy-MM-dd"),
                    Time = oIECsession.SessionCreatedDate_UTC.ToString("HH") + "h" + oIECsession.SessionCreatedDate_UTC.ToString("mm"),
                    Apparatus = oNameplate.Apparatus_Type,
                    PhaseCount = iPhaseCount.ToString(),
                    TransformerConfig = (oTransformerNameplate != null) ? oTransformerNameplate.Configuration : EConfiguration.Undefined,
                    PhaseConfig = (oTransformerNameplate != null) ? oTransformerNameplate.PhaseConfiguration : EPhaseConfiguration.Undefined,
                    Year = (oNameplate.YearOfMfg > 0) ? oNameplate.YearOfMfg.ToString() : "",
                };

                // Test numbers count every test, with or without results, so a number is the
                // test's 1-based position in its list; custom tests restart at 1.
                int iTestNumber = 1;
                foreach (var SFRAStandardTest in oSFRAStandardTestList)
                {
                    if (SFRAStandardTest.SFRATestResults.Count > 0)
                    {
                        CreateTraceExtract(iTestNumber, sIECversion, directory, oNameplate, oIECsession, IECTransformerNameplate, SFRAStandardTest, eExportType, oSFRATestResult);
                    }
                    iTestNumber++;
                }
                iTestNumber = 1;
                foreach (var SFRACustomTest in oSFRACustomTestList)
                {
                    if (SFRACustomTest.SFRATestResults.Count > 0)
                    {
                        CreateTraceExtract(iTestNumber, sIECversion, directory, oNameplate, oIECsession, IECTransformerNameplate, SFRACustomTest, eExportType, oSFRATestResult);
                    }
                    iTestNumber++;
                }


            }
            catch (Exception e)
            {
                s_oLog.Debug(e.StackTrace);
            }
        }

        /// <summary>
        /// Writes one export file per selected result of a test: it gathers plain-text notes from
        /// the apparatus and session RTF, fills the measurement setup with leads, terminals, tap
        /// positions and conditions, then converts the result's points and writes IEC XML, CSV or
        /// tab-separated XFRA text.
        /// </summary>
        private void CreateTraceExtract(int testNumber, string version, string directory, Nameplate oNamePlate, DtaSession oSession, IECFraModel.Transformer oIECTransformerNameplate, SFRATestBase oSFRATest, EExportType eExportType, List<SFRATestResult> oSFRAResult)
        {
            IECFraModel.IECFraFile oProcessedData;
            RichTextBox rtb = new RichTextBox();
            // Returns before any work when nothing is selected.
            if (oSFRAResult.Count == 0) { return; }
            string OLTC = "";
            string Notes = "";
            oProcessedData = new IECFraModel.IECFraFile();

            double PeakVoltage = 1;
            // The exported peak voltage is the test's TargetVoltage.
            PeakVoltage = oSFRATest.TargetVoltage;
            oProcessedData.Transformer = oIECTransformerNameplate;

            try
            {
                // ApparatusNote is RTF; loading it into the RichTextBox gives plain text whose
                // non-blank lines are trimmed and joined with ";", e.g. lines "a", "", " b" give
                // "a;b".
                if (!this.ApparatusNote.Trim().Equals(string.Empty))
                {
                    rtb.Rtf = this.ApparatusNote;
                    if (!rtb.Text.Trim().Equals(string.Empty))
                    {
                        Notes = SR.MainTab_Apparatus + " " + SR.TestTab_Notes + ": " + rtb.Text.Trim().Split('\n').ToList().Where(s => !s.Trim().Equals(string.Empty)).Aggregate((a, b) => a.Trim() + ";" + b.Trim());
                    }
                }
            }
            catch
            {
                // Text that is not valid RTF makes loading throw, and Notes is then replaced by a
                // fixed header and error text.
                Notes = SR.Notes_Hdr + " " + SR.PrefsConfigError;
            }
            try
            {
                // Session notes are appended on a new line the same way, with the session label
                // taken from a format string whose placeholder is removed.
                rtb.Rtf = this.CurrentDtaSession.SessionNote;
                if (!rtb.Text.Trim().Equals(string.Empty))
                {
                    Notes += "\n" + SR.TapChgPositionConverter_Session.Replace("{0}", "") + " " + SR.TestTab_Notes + ": " + rtb.Text.Trim().Split('\n').ToList().Where(s => !s.Trim().Equals(string.Empty)).Aggregate((a, b) => a.Trim() + ";" + b.Trim());
                }
            }
            catch
            {
                // A failure here replaces the apparatus notes gathered above as well.
                Notes = SR.Notes_Hdr + " " + SR.PrefsConfigError;
            }
            // Grounded terminals become EarthedTerminals and shorted ones ConnectedTerminals; the
            // red lead is the reference terminal and the black lead the response terminal.
            // Internal temperatures below −200 are written as an empty string.
            oProcessedData.MeasurementSetup = new IECFraModel.MeasurementSetup()
            {
                EarthedTerminals = oSFRATest.Grounded,
                ConnectedTerminals = oSFRATest.Shorted,
                MeasureingEquipment = new IECFraModel.MeasureingEquipment()
                {
                    Instrument = oSession.Apparatus.AdminData.TestSetType.ToString(),
                    Manufacturer = "Obsaro",
                    Serial = oSession.Apparatus.AdminData.TestSetSerialNumber
                },
                FluidFilled = oSession.Apparatus.SFRAAdminData.OilLevel.ToString(),
                ReferenceTerminal = oSFRATest.RedLead,
                ResponseTerminal = oSFRATest.BlackLead,
                TransformerTemperature = oSession.Apparatus.TestConditions.InternalTemperature < -200 ? "" : oSession.Apparatus.TestConditions.InternalTemperature.ToString(),
                PeakVoltage = PeakVoltage,
                TestName = oSFRATest.TestIdentifier,
                Comments = Notes,
                DETC = string.Empty,
                OLTC = new IECFraModel.IECOLTC()
            };

            try
            {
                // Only tap changers whose nameplate type is DETC or LTC fill the setup, and with
                // several of one type the last wins; a tap changer without a nameplate throws, is
                // logged and leaves the remaining ones unprocessed.
                for (int i = 0; i < oSession.Apparatus.TapChangers.Count; i++)
                {
                    TapChanger TapChanger = oSession.Apparatus.TapChangers[i];
                    switch (this.FindTapChanger(TapChanger.Id).TapChangerType)
                    {
                        case ETapChangerType.Undefined:
                            continue;
                        case ETapChangerType.DETC:
                            oProcessedData.MeasurementSetup.DETC = TapChanger.PositionLeft.ToString();
                            continue;
                        case ETapChangerType.LTC:
                            oProcessedData.MeasurementSetup.OLTC = new IECFraModel.IECOLTC()
                            {
                                Value = TapChanger.PositionLeft,
                                From = TapChanger.PositionFound
                            };
                            // OLTC holds the LTC's PositionLeft for file names and the CSV, or
                            // "--" when it is empty; without an LTC it stays empty.
                            OLTC = TapChanger.PositionLeft.Equals(string.Empty) ? "--" : TapChanger.PositionLeft;
                            continue;
                    }
                }
            }
            catch (Exception e)
            {
                s_oLog.Debug(e.StackTrace);
            }

            // Only results in the caller's selection are exported; the same oProcessedData object
            // is reused and overwritten for each one.
            foreach (var oTestResult in oSFRATest.SFRATestResults)
            {
                if (oSFRAResult.Contains(oTestResult))
                {
                    List<IECFraModel.IECPoint> TestResult = new List<IECFraModel.IECPoint>();

                    oProcessedData.MeasurementSetup.TestDate = oTestResult.DateTested_UTC;

                    // Points come from the raw instrument results; with reference data each point
                    // carries seven values, otherwise three, and InstrumentPointCount records
                    // which for the writers.
                    SfraData.SFRARawDataCollection PointCollections = oTestResult.GetSFRAFIMPCSVPlots(oTestResult.InstrumentResults.RawInstrumentResults);

                    for (int i = 0; i < PointCollections.Frequency.Length; i++)
                    {
                        if (PointCollections.HasReferenceData)
                        {
                            oProcessedData.InstrumentPointCount = 7;
                            TestResult.Add(new IECFraModel.IECPoint()
                            {

                                Amplitude = PointCollections.NormalData.Magnitude[i].ToString(),
                                Frequency = PointCollections.Frequency[i].ToString(),
                                Phase = PointCollections.NormalData.Phase[i].ToString(),
                                Impedance = PointCollections.NormalData.Impedance[i].ToString(),
                                RefAmplitude = PointCollections.ReferenceData.Magnitude[i].ToString(),
                                RefImpedance = PointCollections.ReferenceData.Impedance[i].ToString(),
                                RefPhase = PointCollections.ReferenceData.Phase[i].ToString()
                            });
                        }
                        else
                        {
                            oProcessedData.InstrumentPointCount = 3;
                            TestResult.Add(new IECFraModel.IECPoint()
                            {

                                Amplitude = PointCollections.NormalData.Magnitude[i].ToString(),
                                Frequency = PointCollections.Frequency[i].ToString(),
                                Phase = PointCollections.NormalData.Phase[i].ToString()
                            });
                        }
                    }

                    oProcessedData.MeasurementResult = TestResult;

                    oProcessedData.Version = version;

                    string IdentifierForFilename = "";
                    // A blank TestIdentifier falls back to the test number, e.g. "3".
                    string testNum = !String.IsNullOrWhiteSpace(oSFRATest.TestIdentifier) ? oSFRATest.TestIdentifier : testNumber.ToString("D");

                    // IEC and XFRA names use test, red lead, black lead, OLTC, date and time; CSV
                    // names start with serial and SpecialId and put the black lead before the red,
                    // e.g. "T1_H1_X1_5_<date>_14h05.xml" for IEC.
                    switch (eExportType)
                    {
                        case EExportType.IEC:
                            IdentifierForFilename = testNum + "_" + oSFRATest.RedLead + "_" + oSFRATest.BlackLead + "_" + OLTC + "_" + oIECTransformerNameplate.Date + "_" + oIECTransformerNameplate.Time + ".xml";
                            break;
                        case EExportType.CSV:
                            IdentifierForFilename = oNamePlate.SerialNumber + "_" + oNamePlate.SpecialId + "_" + testNum + "_" + oSFRATest.BlackLead + "_" + oSFRATest.RedLead + "_" + oIECTransformerNameplate.Date + "_" + oIECTransformerNameplate.Time + ".csv";
                            break;
                        case EExportType.CIGRE:
                            IdentifierForFilename = testNum + "_" + oSFRATest.RedLead + "_" + oSFRATest.BlackLead + "_" + OLTC + "_" + oIECTransformerNameplate.Date + "_" + oIECTransformerNameplate.Time + ".XFRA";
                            break;
                    }

                    // A result without points gets a suffix so its file name shows that no data
                    // was stored.
                    if (oProcessedData.MeasurementResult.Count == 0)
                    {
                        IdentifierForFilename += "_NoTestDataStored.xml";
                    }

                    // MakeValidFileName is applied only to the name; the directory is joined with
                    // a backslash as given.
                    string FileName = directory + "\\" + FileHelper.MakeValidFileName(IdentifierForFilename);


                    switch (eExportType)
                    {
                        case EExportType.IEC:
                            // IEC output goes through IECFraWriter; the CSV and XFRA text are
                            // written inline below.
                            new IECFraWriter(FileName, oProcessedData).WriteFile();
                            break;
                        case EExportType.CSV:
                            using (StreamWriter swCSV = new StreamWriter(FileName))
                            {
                                swCSV.WriteLine("\uFEFF" + SR.Note_Obsaro_CSV_Version + "," + oProcessedData.Version + "\t");
                                swCSV.WriteLine(SR.TestPlanList_Names + "," + oProcessedData.MeasurementSetup.TestName + "\t");
                                swCSV.WriteLine(SR.NPTestDate + "," + oProcessedData.Transformer.Date + "\t");
                                swCSV.WriteLine(SR.NPTestTime + "," + oProcessedData.Transformer.Time + "\t");
                                swCSV.WriteLine(SR.NPManufacturer + "," + oProcessedData.Transformer.Manufacturer + "\t");
                                swCSV.WriteLine(SR.NPSerialNumber + "," + oProcessedData.Transformer.SerialNumber + "\t");
                                swCSV.WriteLine(SR.NPNumPhases + "," + oProcessedData.Transformer.PhaseCount + "\t");
                                swCSV.WriteLine($"{SR.Merge_PhaseConfiguration},{oProcessedData.Transformer.PhaseConfig}\t");
                                swCSV.WriteLine($"{SR.NPConfiguration},{oProcessedData.Transformer.TransformerConfig}\t");
                                swCSV.WriteLine(SR.Note_Reference_Terminal + "," + oProcessedData.MeasurementSetup.ReferenceTerminal + "\t");
                                swCSV.WriteLine(SR.Note_Response_Terminal + "," + oProcessedData.MeasurementSetup.ResponseTerminal + "\t");
                                swCSV.WriteLine(SR.Note_Grounded_Terminals + "," + oProcessedData.MeasurementSetup.EarthedTerminals + "\t");
                                swCSV.WriteLine(SR.Note_Shorted_Terminals + "," + oProcessedData.MeasurementSetup.ConnectedTerminals + "\t");
                                swCSV.WriteLine(SR.ETapChangerType_LTC + "," + OLTC + "\t");
                                swCSV.WriteLine(SR.ETapChangerType_DETC + "," + oProcessedData.MeasurementSetup.DETC.ToString() + "\t");
                                swCSV.WriteLine(SR.App_Nameplate_YearofMfr + "," + oProcessedData.Transformer.Year + "\t");
                                swCSV.WriteLine($"{SR.FileBrowser_TestDate},{oProcessedData.MeasurementSetup.TestDate}\t");
                                swCSV.WriteLine(SR.Note_Instrument_Model + "," + oProcessedData.MeasurementSetup.MeasureingEquipment.Manufacturer + ":" + oProcessedData.MeasurementSetup.MeasureingEquipment.Instrument + ":" + oProcessedData.MeasurementSetup.MeasureingEquipment.Serial + " " + "\t");
                                swCSV.WriteLine(SR.TestAdmin_AirTemp + "," + oProcessedData.MeasurementSetup.TransformerTemperature + "\t");
                                swCSV.WriteLine($"{SR.Note_Peak_Voltage},{oProcessedData.MeasurementSetup.PeakVoltage}\t");
                                swCSV.WriteLine(SR.TestTab_Notes + "," + Notes);
                                swCSV.WriteLine("");
                                // Header and columns follow the point count: three columns without
                                // reference data, seven with it; any other count writes the header
                                // lines only.
                                switch (oProcessedData.InstrumentPointCount)
                                {
                                    case 3:
                                        swCSV.WriteLine("frequency(Hz),amplitude(dB),phase(°)");
                                        oProcessedData.MeasurementResult.ForEach(point =>
                                        {
                                            swCSV.WriteLine(point.Frequency + "," + point.Amplitude + "," + point.Phase);
                                        });
                                        break;
                                    case 7:
                                        swCSV.WriteLine("frequency(Hz),amplitude(dB),phase(°),impedance(Ω),refamplitude(dB),refphase(°),refimpedance(Ω) ");
                                        oProcessedData.MeasurementResult.ForEach(point =>
                                        {
                                            swCSV.WriteLine(point.Frequency + "," + point.Amplitude + "," + point.Phase + "," +
                                                            point.Impedance + "," + point.RefAmplitude + "," + point.RefPhase + "," + point.RefImpedance);
                                        });
                                        break;
                                }
                            }
                            break;
                        case EExportType.CIGRE:
                            // Tab-separated text with lower-case "name: value" header lines, then
                            // the same column layouts as the CSV.
                            using (StreamWriter swCIGRE = new StreamWriter(FileName))
                            {
                                swCIGRE.WriteLine("identifier: " + oProcessedData.MeasurementSetup.TestName);
                                swCIGRE.WriteLine("date: " + oProcessedData.Transformer.Date);
                                swCIGRE.WriteLine("time: " + oProcessedData.Transformer.Time);
                                swCIGRE.WriteLine("transformer manufacturer: " + oProcessedData.Transformer.Manufacturer);
                                swCIGRE.WriteLine("transformer serial number: " + oProcessedData.Transformer.SerialNumber);
                                swCIGRE.WriteLine("test instrument: " + oProcessedData.MeasurementSetup.MeasureingEquipment.Instrument + " S/N:(" + oProcessedData.MeasurementSetup.MeasureingEquipment.Serial + ")");
                                swCIGRE.WriteLine("reference terminal: " + oProcessedData.MeasurementSetup.ReferenceTerminal);
                                swCIGRE.WriteLine("response terminal: " + oProcessedData.MeasurementSetup.ResponseTerminal);
                                swCIGRE.WriteLine("shorted terminals: " + oProcessedData.MeasurementSetup.ConnectedTerminals);
                                swCIGRE.WriteLine("grounded terminals: " + oProcessedData.MeasurementSetup.EarthedTerminals);
                                // The tap line combines the LTC value and the DETC position as
                                // "O:<ltc>,D:<detc>".
                                swCIGRE.WriteLine("tap position: O:" + oProcessedData.MeasurementSetup.OLTC.Value + ",D:" + oProcessedData.MeasurementSetup.DETC);
                                swCIGRE.WriteLine("year of mfr: " + oProcessedData.Transformer.Year);
                                swCIGRE.WriteLine($"vector group: {oProcessedData.Transformer.TransformerConfig}");
                                swCIGRE.WriteLine("air temperature: " + oProcessedData.MeasurementSetup.TransformerTemperature);
                                // Environment.NewLine sequences in the notes are replaced by "-".
                                swCIGRE.WriteLine("comments: " + Notes.Replace(Environment.NewLine, "-"));
                                swCIGRE.WriteLine("");
                                //Output CIGRE Export data
                                switch (oProcessedData.InstrumentPointCount)
                                {
                                    case 3:
                                        swCIGRE.WriteLine("frequency(Hz)\tamplitude(dB)\tphase(°)");
                                        oProcessedData.MeasurementResult.ForEach(point =>
                                        {
                                            swCIGRE.WriteLine(point.Frequency + "\t" + point.Amplitude + "\t" + point.Phase);
                                        });
                                        break;
                                    case 7:
                                        swCIGRE.WriteLine("frequency(Hz)\tamplitude(dB)\tphase(°)\timpedance(Ω)\trefamplitude(dB)\trefphase(°)\trefimpedance(Ω) ");
                                        oProcessedData.MeasurementResult.ForEach(point =>
                                        {
                                            swCIGRE.WriteLine(point.Frequency + "\t" + point.Amplitude + "\t" + point.Phase + "\t" +
                                                              point.Impedance + "\t" + point.RefAmplitude + "\t" + point.RefPhase + "\t" + point.RefImpedance);
                                        });
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// This function returns a datetime object from a string representing date and time.
        /// </summary>
        /// <param name="sDate"></param>
        /// <param name="sTime"></param>
        /// <returns></returns>
        public static DateTime ConvertDateStrings_To_DateTime_UTC(string sDate, string sTime)
        {
            // A null or empty date gives DateTime.MinValue without parsing; the time is optional
            // and is appended after a space.
            if (sDate == null || sDate.Length == 0)
                return DateTime.MinValue;

            DateTime oDateTime;
            var oStr = new StringBuilder(sDate);

            if (sTime != null && sTime.Length > 0)
            {
                oStr.Append(" ").Append(sTime);
            }

            try
            {
                // Parsing uses en-US rules whatever the machine's culture, so numeric dates are
                // read month first and 12-hour times with AM or PM are accepted.
                IFormatProvider oUSCulture = new CultureInfo("en-US", false);

                oDateTime = DateTime.Parse(oStr.ToString(), oUSCulture);

                // Values without zone information are taken as local time, so ToUniversalTime
                // shifts them by the machine's offset; strings that carry an offset are already
                // adjusted by Parse.
                if (oDateTime.Kind == DateTimeKind.Unspecified)
                {
                    oDateTime = DateTime.SpecifyKind(oDateTime, DateTimeKind.Local);
                }

                oDateTime = oDateTime.ToUniversalTime();
            }
            catch (FormatException)
            {
                // Only FormatException is caught, and text that cannot be parsed comes back as
                // DateTime.MinValue.
                oDateTime = DateTime.MinValue;
            }

            return oDateTime;
        }
    }
}
