/*
 * Converts a legacy rotating-machine XML document, a nameplate plus one dta_data element per
 * session, into a DataModel. ConvertObject(string) converts the nameplate and each old session,
 * adds a placeholder session when there are none, then runs fixed passes: bushing ids, stator
 * coils into diagnostic tests, blank dielectric rows removed, rotor tests folded into stator
 * tests, insulation-resistance rows rebuilt. Index-based passes rely on new sessions matching
 * DtaData one to one. Apparatus type and configuration are also written to public static fields.
 * Static helpers load and save the legacy format.
 */
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.Util;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Root of a legacy rotating-machine file. Serialized as the "obsaro_data" element, and it
    /// converts into a DataModel whose apparatus type is RotatingMachine.
    /// </summary>
    [XmlRoot("obsaro_data")]
    public class RM_obsaro_data : Convertible<DataModel>
    {
        /// <summary>
        /// Converted first in ConvertObject; its RMNameplate result supplies the configuration that
        /// decides how insulation-resistance rows are laid out.
        /// </summary>
        [XmlElement("nameplate")]
        public OldRotatingMachineryRootNameplate Nameplate
        {
            get { return m_oNameplate; }
            set { m_oNameplate = value; }
        }

        [XmlAttribute("xmlns")]
        public string XMLNS
        {
            get { return m_sXMLNS; }
            set { m_sXMLNS = value; }
        }
        
        /// <summary>
        /// One element per legacy session; new sessions are created in this order and later passes
        /// pair them with these entries by index.
        /// </summary>
        [XmlElement("dta_data")]
        public List<OldRMDtaData> DtaData
        {
            get { return m_cDtaData; }
            set { m_cDtaData = value; }
        }

        public override DataModel ConvertObject(string sExeFolder)
        {
            // Built as Unknown and then given RotatingMachinery; the static ApparatusType is set
            // to the same value and so holds the type of the most recent conversion.
            DataModel oNewModel = new DataModel(EApparatus.Unknown);
            oNewModel.ApparatusType = EApparatus.RotatingMachinery;
            ApparatusType = EApparatus.RotatingMachinery;

            // The cast expects the nameplate converter to return an RMNameplate; any other type
            // throws InvalidCastException here.
            oNewModel.Nameplate = (RMNameplate)Nameplate.ConvertObject(sExeFolder);

            RMNameplate oNameplate = (RMNameplate)oNewModel.Nameplate;
            // Static field, so every instance sees the configuration of the most recently
            // converted file.
            oConfiguration = oNameplate.Configuration;

            // Each OldRMDtaData becomes one DtaSession in list order; passes that loop to
            // DtaData.Count use these same positions.
            oNewModel.DtaSession = ConvertList<OldRMDtaData, DtaSession>(m_cDtaData);
            // With no old sessions the passes bounded by DtaData.Count and ConvertIRTest do
            // nothing, but the passes that loop over oNewModel.DtaSession still visit the
            // placeholder added here.
            if (oNewModel.DtaSession.Count == 0)
            {
                // Add new session since there are no data
                DtaSession oSession = new DtaSession(oNewModel.ApparatusType);
                oSession.SessionCreatedDate_UTC = DateTime.MinValue; // force the date back in time
                oNewModel.DtaSession.Add(oSession);
                oNewModel.CurrentSessionApparatus.InitializeTestLists();
            }

            ConversionUtil.CreateApparatusNotesFromNameplateNotes(oNewModel);

            // Ids and status come first; the test-id pass that follows reads the same per-session
            // Bushings lists.
            SetBushingIds_Status(oNewModel);
            SetBushingTestId(oNewModel);
            ConversionUtil.SetHotCollarTestIds(oNewModel);
            ConversionUtil.SetBushingVoltage(oNewModel);
            ConvertStatorCoils(oNewModel);
            // Both dielectric filters run before ConvertDARotorTest, so only rotor rows holding at
            // least one measured number are moved into DATest.RotorTestRows.
            RemoveDieletricRows(oNewModel);
            RemoveRotorDieletricRows(oNewModel);
            ConvertDARotorTest(oNewModel);
            ConvertWRRotorTest(oNewModel);
            ConvertIRRotorTest(oNewModel);
            // Runs last and reads the old sessions directly, placing their rows into the layout
            // BuildIRTest creates for the nameplate configuration.
            ConvertIRTest(oNewModel.DtaSession, oNameplate, DtaData);

            return oNewModel;
        }

        /// <summary>
        /// Only the overload taking the exe folder converts anything; this one returns an empty
        /// model with Unknown apparatus.
        /// </summary>
        public override DataModel ConvertObject()
        {
            return new DataModel(EApparatus.Unknown);
        }

        /// <summary>
        /// For each session index below DtaData.Count, every bushing nameplate is matched by serial
        /// number against that session's bushings; the status check then runs once over the whole
        /// model.
        /// </summary>
        private void SetBushingIds_Status(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                List<Bushing> cBushings = oNew.DtaSession[i].Apparatus.Bushings;
                for (int j = 0; j < oNew.Nameplate.BushingNameplateList.Count; j++)
                {
                    string sSerialNumber = oNew.Nameplate.BushingNameplateList[j].SerialNumber;
                    BushingNameplate oBushingNameplate = oNew.Nameplate.BushingNameplateList[j];
                    ConversionUtil.SetOneId_Status(cBushings, sSerialNumber, oBushingNameplate);
                }
            }
            ConversionUtil.CheckBushingStatus(oNew);
        }

        /// <summary>
        /// Gives each bushing test an id from the bushing list of the same session, over the same
        /// session indices as SetBushingIds_Status.
        /// </summary>
        private void SetBushingTestId(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                List<BushingTest> cBushingTests = oNew.DtaSession[i].Apparatus.BushingTests;
                List<Bushing> cBushings = oNew.DtaSession[i].Apparatus.Bushings;
                for (int j = 0; j < cBushingTests.Count; j++)
                {
                    BushingTest oBushingTest = cBushingTests[j];
                    ConversionUtil.SetOneTestId(cBushings, oBushingTest);
                }
            }
        }

        /// <summary>
        /// Turns each session's stator-coil rows into DiagnosticTest entries on
        /// ObsoleteDiagnosticTests, then sets SCTest to null.
        /// </summary>
        private void ConvertStatorCoils(DataModel oNew)
        {
            foreach (DtaSession oSession in oNew.DtaSession)
            {
                RotatingMachinery oRotatingMachinery = (RotatingMachinery)oSession.Apparatus;
                StatorCoilsTest oStatorCoilsTest = oRotatingMachinery.SCTest;
                // Sessions with no stator-coil test, or one with no rows, keep SCTest and
                // ObsoleteDiagnosticTests as they were.
                if (oStatorCoilsTest != null && oStatorCoilsTest.TestRows.Count > 0)
                {
                    bool bAddToList = false;
                    // The list is read from this session's apparatus, and a newly created list is
                    // assigned back to it, so each session keeps its own rows.
                    List<DiagnosticTest> cNewList = oRotatingMachinery.ObsoleteDiagnosticTests;
                    // An existing list is appended to in place; only a newly created list has to
                    // be assigned back.
                    if (cNewList == null)
                    {
                        cNewList = new List<DiagnosticTest>();
                        bAddToList = true;
                    }

                    foreach (StatorCoilsTestRow oStatorCoilsTestRow in oStatorCoilsTest.TestRows)
                    {
                        DiagnosticTest oDiagnosticTest = new DiagnosticTest();
                        oDiagnosticTest.TesterRating = oStatorCoilsTestRow.TesterRating;

                        oDiagnosticTest.IwcData = oStatorCoilsTestRow.IwcData;
                        oDiagnosticTest.mA = oStatorCoilsTestRow.mA;
                        oDiagnosticTest.MeasuredCapacitance = oStatorCoilsTestRow.MeasuredCapacitance;
                        oDiagnosticTest.Note = oStatorCoilsTestRow.Note;
                        oDiagnosticTest.Pfm = oStatorCoilsTestRow.Pfm;
                        // The row's Connection text becomes the Specimen, and every row of one
                        // test gets the same circuit description from the test-level Circuit
                        // string.
                        oDiagnosticTest.Specimen = oStatorCoilsTestRow.Connection;
                        oDiagnosticTest.TestkV = oStatorCoilsTestRow.TestkV;
                        oDiagnosticTest.Watts = oStatorCoilsTestRow.Watts;
                        oDiagnosticTest.M4100CircuitDescription = ConvertCircuitMode(oStatorCoilsTest.Circuit);

                        cNewList.Add(oDiagnosticTest);
                    }
                    if (bAddToList)
                        oRotatingMachinery.ObsoleteDiagnosticTests = cNewList;

                    oRotatingMachinery.SCTest = null;
                }
            }
        }

        /// <summary>
        /// Matches the exact legacy circuit text, including case, spacing and commas; any other
        /// string, null included, falls to the default and stays Unknown. For example "UST Measure
        /// Red, Ground Blue" gives UST_Red_gBlue.
        /// </summary>
        private ECircuitDescription ConvertCircuitMode(string sCircuit)
        {
            ECircuitDescription eCircuitMode = ECircuitDescription.Unknown;
            switch (sCircuit)
            {
                case "GST Ground Red, Blue":
                    eCircuitMode = ECircuitDescription.GSTg_Red_Blue;
                    break;
                case "GST Guard Red, Blue":
                    eCircuitMode = ECircuitDescription.GSTG_Red_Blue;
                    break;
                case "GST Guard Red, Ground Blue":
                    eCircuitMode = ECircuitDescription.GSTG_Red_gBlue;
                    break;
                case "GST Guard Blue, Ground Red":
                    eCircuitMode = ECircuitDescription.GSTG_gRed_Blue;
                    break;
                case "UST Measure Red, Blue":
                    eCircuitMode = ECircuitDescription.UST_Red_Blue;
                    break;
                case "UST Measure Red, Ground Blue":
                    eCircuitMode = ECircuitDescription.UST_Red_gBlue;
                    break;
                case "UST Measure Blue, Ground Red":
                    eCircuitMode = ECircuitDescription.UST_gRed_Blue;
                    break;
                default:
                    break;
            }

            return eCircuitMode;
        }

        /// <summary>
        /// Rebuilds each session's DATest row list from the rows IsEmptyRow does not treat as
        /// blank.
        /// </summary>
        private void RemoveDieletricRows(DataModel oNew)
        {
            foreach (DtaSession oSession in oNew.DtaSession)
            {
                DielectricAbsTest oTest = ((RotatingMachinery)oSession.Apparatus).DATest;
                List<DielectricAbsTestRow> cNewRows = new List<DielectricAbsTestRow>();
                foreach (DielectricAbsTestRow oRow in oTest.TestRows)
                {
                    if (!IsEmptyRow(oRow))
                    {
                        // The rebuilt list holds the objects returned by Copy against the new
                        // model, not the original rows.
                        DielectricAbsTestRow oNewRow = oRow.Copy(oNew, true);
                        cNewRows.Add(oNewRow);
                    }
                }
                oTest.TestRows = cNewRows;
            }
        }

        private void RemoveRotorDieletricRows(DataModel oNew)
        {
            foreach (DtaSession oSession in oNew.DtaSession)
            {
                // Same filtering as RemoveDieletricRows, applied to the rotor dielectric test of
                // each session.
                RotorDATest oTest = ((RotatingMachinery)oSession.Apparatus).RotorDATest;
                List<RotorDATestRow> cNewRows = new List<RotorDATestRow>();
                foreach (RotorDATestRow oRow in oTest.TestRows)
                {
                    if (!IsEmptyDARotorRow(oRow))
                    {
                        RotorDATestRow oNewRow = oRow.Copy(oNew, true);
                        cNewRows.Add(oNewRow);
                    }
                }
                oTest.TestRows = cNewRows;
            }
        }

        /// <summary>
        /// A row is blank only when all six numbers still hold the double.MinValue sentinel; Time,
        /// Note and ratings are not checked. So a row with only a note is dropped, while one with
        /// TestkV 0.5 and nothing else set is kept.
        /// </summary>
        private bool IsEmptyRow(DielectricAbsTestRow oRow)
        {
            return oRow.TestkV == double.MinValue &&
                            oRow.uAmps == double.MinValue &&
                            oRow.Meg == double.MinValue &&
                            oRow.Meg20C == double.MinValue &&
                            oRow.CorrectionFactor == double.MinValue &&
                            oRow.PI == double.MinValue;
        }

        /// <summary>
        /// Same six-field test as IsEmptyRow; the two differ only in row type.
        /// </summary>
        private bool IsEmptyDARotorRow(RotorDATestRow oRow)
        {
            return oRow.TestkV == double.MinValue &&
                            oRow.uAmps == double.MinValue &&
                            oRow.Meg == double.MinValue &&
                            oRow.Meg20C == double.MinValue &&
                            oRow.CorrectionFactor == double.MinValue &&
                            oRow.PI == double.MinValue;
        }

        /// <summary>
        /// Copies each remaining rotor dielectric row field by field into a DielectricAbsTestRow
        /// and hands the list to the session's DATest.
        /// </summary>
        private void ConvertDARotorTest(DataModel oNew)
        {
            foreach (DtaSession oSession in oNew.DtaSession)
            {
                RotatingMachinery oRotatingMachinery = (RotatingMachinery)oSession.Apparatus;
                RotorDATest oOldRotorTest = oRotatingMachinery.RotorDATest;
                DielectricAbsTest oNewTest = oRotatingMachinery.DATest;

                List<DielectricAbsTestRow> cRows = new List<DielectricAbsTestRow>();
                foreach (RotorDATestRow oRow in oOldRotorTest.TestRows)
                {
                    DielectricAbsTestRow oNewRow = new DielectricAbsTestRow();
                    oNewRow.ExpertSystemRating = oRow.ExpertSystemRating;
                    oNewRow.TesterRating = oRow.TesterRating;
                    oNewRow.Meg = oRow.Meg;
                    oNewRow.Meg20C = oRow.Meg20C;
                    oNewRow.Note = oRow.Note;
                    oNewRow.PI = oRow.PI;
                    oNewRow.TestkV = oRow.TestkV;
                    oNewRow.Time = oRow.Time;
                    oNewRow.TimeUnits = oRow.TimeUnits;
                    oNewRow.uAmps = oRow.uAmps;
                    cRows.Add(oNewRow);
                }

                // test using rotor rows as dielectric absorption test rows
                oNewTest.RotorTestRows = cRows;

                // clear rotor rows
                oOldRotorTest.TestRows = new List<RotorDATestRow>();
            }
        }

        /// <summary>
        /// Moves the single rotor winding-resistance row of each session into WRTest.RotorTestRow,
        /// copying ratings, correction factor, note and both resistance values, then replaces the
        /// rotor row with a new blank one.
        /// </summary>
        private void ConvertWRRotorTest(DataModel oNew)
        {
            foreach (DtaSession oSession in oNew.DtaSession)
            {
                RotatingMachinery oRotatingMachinery = (RotatingMachinery)oSession.Apparatus;
                RotorWRTestRow oRotorRow = oRotatingMachinery.RotorWRTest.TestRows;
                RMWindingResistanceTest oNewTest = oRotatingMachinery.WRTest;

                RMWindingResistenceTestRow oNewRow = new RMWindingResistenceTestRow();
                oNewRow.ExpertSystemRating = oRotorRow.ExpertSystemRating;
                oNewRow.TesterRating = oRotorRow.TesterRating;
                oNewRow.CorrectionFactor = oRotorRow.CorrectionFactor;
                oNewRow.mOhms = oRotorRow.mOhms;
                oNewRow.Note = oRotorRow.Note;
                oNewRow.mOhms25C = oRotorRow.mOhms25C;

                oNewTest.RotorTestRow = oNewRow;
                oRotatingMachinery.RotorWRTest.TestRows = new RotorWRTestRow();
            }

        }

        /// <summary>
        /// Same move for the rotor insulation-resistance row into IRTest.RotorTestRow, leaving a
        /// new blank rotor row behind.
        /// </summary>
        private void ConvertIRRotorTest(DataModel oNew)
        {
            foreach (DtaSession oSession in oNew.DtaSession)
            {
                RotatingMachinery oRotatingMachinery = (RotatingMachinery)oSession.Apparatus;
                RotorIRTestRow oRotorRow = oRotatingMachinery.RotorIRTest.TestRows;
                InsulationResistanceTest oNewTest = oRotatingMachinery.IRTest;

                InsulationResistanceTestRow oNewRow = new InsulationResistanceTestRow();
                oNewRow.CorrectionFactor = oRotorRow.CorrectionFactor;
                oNewRow.ExpertSystemRating = oRotorRow.ExpertSystemRating;
                oNewRow.TesterRating = oRotorRow.TesterRating;
                // The converted rotor row is always given line id "1".
                oNewRow.LineId = "1";
                oNewRow.Meg = oRotorRow.Meg;
                oNewRow.Meg20C = oRotorRow.Meg20C;
                oNewRow.Note = oRotorRow.Note;
                oNewRow.TestkV = oRotorRow.TestkV;

                oNewTest.RotorTestRow = oNewRow;
                oRotatingMachinery.RotorIRTest.TestRows = new RotorIRTestRow();
            }
        }

        /// <summary>
        /// Maps energized and grounded terminal text to a group index by exact, case-sensitive
        /// comparison. "WDG" and any unlisted pair both give 0, the same as A energized with B,C
        /// grounded. For example energize "B" with ground "A" gives 4, and energize "A,B,C" gives 6
        /// whatever the ground. A null sEnergize throws NullReferenceException, and a null sGround
        /// throws when sEnergize is "A", "B" or "C".
        /// </summary>
        public static int ConvertGroupNumber(string sEnergize, string sGround)
        {
            int nGroupNumber = 0;
            if (sEnergize.Equals("WDG"))
                return nGroupNumber;

            if (sEnergize.Equals("A") && sGround.Equals("B,C"))
            {
                nGroupNumber = 0;
            }
            else if (sEnergize.Equals("B") && sGround.Equals("C,A"))
            {
                nGroupNumber = 1;
            }
            else if (sEnergize.Equals("C") && sGround.Equals("A,B"))
            {
                nGroupNumber = 2;
            }
            else if (sEnergize.Equals("A") && sGround.Equals("C"))
            {
                nGroupNumber = 3;
            }
            else if (sEnergize.Equals("B") && sGround.Equals("A"))
            {
                nGroupNumber = 4;
            }
            else if (sEnergize.Equals("C") && sGround.Equals("B"))
            {
                nGroupNumber = 5;
            }
            else if (sEnergize.Equals("A,B,C"))
            {
                nGroupNumber = 6;
            }
            return nGroupNumber;
        }

        /// <summary>
        /// Twelve-terminal version: groups 0 to 5 depend on energize and ground text, groups 6 to
        /// 20 also need the UST terminal, and 21 and 22 need only the energize text. Ground strings
        /// must match exactly, including the double space between terminal sets. For example
        /// energize "B", ground "C,A  B',C'" and UST "A'" give 13; no match gives 0.
        /// </summary>
        public static int Convert12TerminalGroupNumber(string sEnergize, string sGround, string sUst)
        {
            int nGroupNumber = 0;
            if (sEnergize.Equals("A") && sGround.Equals("B,C A',B',C'"))
            {
                nGroupNumber = 0;
            }
            else if (sEnergize.Equals("B") && sGround.Equals("C,A A',B',C'"))
            {
                nGroupNumber = 1;
            }
            else if (sEnergize.Equals("C") && sGround.Equals("A,B A',B',C'"))
            {
                nGroupNumber = 2;
            }
            else if (sEnergize.Equals("A'") && sGround.Equals("A,B,C B',C'"))
            {
                nGroupNumber = 3;
            }
            else if (sEnergize.Equals("B'") && sGround.Equals("A,B,C C',A'"))
            {
                nGroupNumber = 4;
            }
            else if (sEnergize.Equals("C'") && sGround.Equals("A,B,C A',B'"))
            {
                nGroupNumber = 5;
            }
            else if (sEnergize.Equals("A") && sGround.Equals("C  A',B',C'") && sUst.Equals("B"))
            {
                nGroupNumber = 6;
            }
            else if (sEnergize.Equals("A") && sGround.Equals("B,C  B',C'") && sUst.Equals("A'"))
            {
                nGroupNumber = 7;
            }
            else if (sEnergize.Equals("A") && sGround.Equals("B,C  C',A'") && sUst.Equals("B'"))
            {
                nGroupNumber = 8;
            }
            else if (sEnergize.Equals("A") && sGround.Equals("B,C  A',B'") && sUst.Equals("C'"))
            {
                nGroupNumber = 9;
            }
            else if (sEnergize.Equals("B") && sGround.Equals("A  A',B',C'") && sUst.Equals("C"))
            {
                nGroupNumber = 10;
            }
            else if (sEnergize.Equals("B") && sGround.Equals("C,A  C',A'") && sUst.Equals("B'"))
            {
                nGroupNumber = 11;
            }
            else if (sEnergize.Equals("B") && sGround.Equals("C,A  A',B'") && sUst.Equals("C'"))
            {
                nGroupNumber = 12;
            }
            else if (sEnergize.Equals("B") && sGround.Equals("C,A  B',C'") && sUst.Equals("A'"))
            {
                nGroupNumber = 13;
            }
            else if (sEnergize.Equals("C") && sGround.Equals("B  ,A'B',C'") && sUst.Equals("A"))
            {
                nGroupNumber = 14;
            }
            else if (sEnergize.Equals("C") && sGround.Equals("A,B  A',B'") && sUst.Equals("C'"))
            {
                nGroupNumber = 15;
            }
            else if (sEnergize.Equals("C") && sGround.Equals("A,B  B',C'") && sUst.Equals("A'"))
            {
                nGroupNumber = 16;
            }
            else if (sEnergize.Equals("C") && sGround.Equals("A,B  C',A'") && sUst.Equals("B'"))
            {
                nGroupNumber = 17;
            }
            else if (sEnergize.Equals("A'") && sGround.Equals("A,B,C  C',B'") && sUst.Equals("B'"))
            {
                nGroupNumber = 18;
            }
            else if (sEnergize.Equals("B'") && sGround.Equals("A,B,C  A',C'") && sUst.Equals("C'"))
            {
                nGroupNumber = 19;
            }
            else if (sEnergize.Equals("C'") && sGround.Equals("A,B,C  B',C'") && sUst.Equals("A'"))
            {
                nGroupNumber = 20;
            }
            else if (sEnergize.Equals("A,B,C"))
            {
                nGroupNumber = 21;
            }
            else if (sEnergize.Equals("A',B',C'"))
            {
                nGroupNumber = 22;
            }

            return nGroupNumber;
        }

        /// <summary>
        /// Pairs each old session with the new session at the same index. BuildIRTest lays out rows
        /// for the nameplate configuration, then the old rows are placed by terminal count;
        /// configurations not listed keep the built rows unchanged.
        /// </summary>
        private void ConvertIRTest(List<DtaSession> cSessions, RMNameplate oNP, List<OldRMDtaData> cOldSessions)
        {
            int nSessionIndex = 0;
            foreach (OldRMDtaData oOldSession in cOldSessions)
            {
                RotatingMachinery oNewSpecimen = (RotatingMachinery)cSessions[nSessionIndex].Apparatus;
                OldRotatingMachinery oOldSpecimen = oOldSession.RotatingMachinery;

                oNewSpecimen.BuildIRTest(oNP.Configuration);

                switch (oNP.Configuration)
                {
                    case ERMConfiguration.Configuration_3_Winding:
                    case ERMConfiguration.Configuration_3_Terminal:
                    case ERMConfiguration.Single_Phase:
                    case ERMConfiguration.Three_Phase_3_4_Term:
                        ConvertIRThreeTerminals(oNewSpecimen.IRTest.TestRows, oOldSpecimen.IrTest);
                        break;
                    case ERMConfiguration.Configuration_6_Terminal:
                    case ERMConfiguration.Configuration_9_Terminal:
                    case ERMConfiguration.Three_Phase_6_Term:
                    case ERMConfiguration.Three_Phase_6_Term_WaterCooled:
                        ConvertIRSixTerminals(oNewSpecimen.IRTest.TestRows, oOldSpecimen.IrTest);
                        break;
                    case ERMConfiguration.Configuration_12_Terminal:
                    case ERMConfiguration.Three_Phase_12_Term:
                        ConvertIRTwelveTerminals(oNewSpecimen.IRTest.TestRows, oOldSpecimen.IrTest);
                        break;
                    default:
                        break;
                }

                nSessionIndex++;
            }
        }

        /// <summary>
        /// Only the first old row is used, and it replaces slot 0 whole, so its group number is
        /// whatever the converted row carries.
        /// </summary>
        private void ConvertIRThreeTerminals(List<InsulationResistanceTestRow> cTestList, List<OldInsulationResistanceTest> cOldIRTest)
        {
            if (cOldIRTest.Count > 0)
            {
                cTestList[0] = cOldIRTest[0].ConvertObject();
            }
        }

        /// <summary>
        /// Each old row replaces the built row at the slot its LineId maps to and takes that slot's
        /// GroupNumber, keeping the layout's grouping; for example LineId "7" goes to slot 3 and
        /// "10" to slot 5. Unlisted ids are skipped, a repeated id overwrites the earlier row, and
        /// the built list needs at least seven rows or the assignment throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void ConvertIRSixTerminals(List<InsulationResistanceTestRow> cTestList, List<OldInsulationResistanceTest> cOldIRTest)
        {
            foreach (OldInsulationResistanceTest oOldIR in cOldIRTest)
            {
                InsulationResistanceTestRow oIRRow = new InsulationResistanceTestRow();

                oIRRow = oOldIR.ConvertObject();

                switch (oOldIR.LineId)
                {
                    case "1":
                        oIRRow.GroupNumber = cTestList[0].GroupNumber;
                        cTestList[0] = oIRRow;
                        break;
                    case "2":
                        oIRRow.GroupNumber = cTestList[1].GroupNumber;
                        cTestList[1] = oIRRow;
                        break;
                    case "3":
                        oIRRow.GroupNumber = cTestList[2].GroupNumber;
                        cTestList[2] = oIRRow;
                        break;
                    case "4":
                        oIRRow.GroupNumber = cTestList[6].GroupNumber;
                        cTestList[6] = oIRRow;
                        break;
                    case "5":
                        oIRRow.GroupNumber = cTestList[4].GroupNumber;
                        cTestList[4] = oIRRow;
                        break;
                    case "7":
                        oIRRow.GroupNumber = cTestList[3].GroupNumber;
                        cTestList[3] = oIRRow;
                        break;
                    case "10":
                        oIRRow.GroupNumber = cTestList[5].GroupNumber;
                        cTestList[5] = oIRRow;
                        break;
                }
            }
        }

        /// <summary>
        /// Same placement over 13 line ids for twelve-terminal machines; for example LineId "8"
        /// goes to slot 11 and "13" to slot 21, each keeping the slot's GroupNumber. The built list
        /// needs at least 22 rows or the assignment throws ArgumentOutOfRangeException.
        /// </summary>
        private void ConvertIRTwelveTerminals(List<InsulationResistanceTestRow> cTestList, List<OldInsulationResistanceTest> cOldIRTest)
        {
            foreach (OldInsulationResistanceTest oOldIR in cOldIRTest)
            {
                InsulationResistanceTestRow oIRRow = new InsulationResistanceTestRow();

                oIRRow = oOldIR.ConvertObject();

                switch (oOldIR.LineId)
                {
                    case "1":
                        oIRRow.GroupNumber = cTestList[0].GroupNumber;
                        cTestList[0] = oIRRow;
                        break;
                    case "2":
                        oIRRow.GroupNumber = cTestList[1].GroupNumber;
                        cTestList[1] = oIRRow;
                        break;
                    case "3":
                        oIRRow.GroupNumber = cTestList[2].GroupNumber;
                        cTestList[2] = oIRRow;
                        break;
                    case "4":
                        oIRRow.GroupNumber = cTestList[3].GroupNumber;
                        cTestList[3] = oIRRow;
                        break;
                    case "5":
                        oIRRow.GroupNumber = cTestList[4].GroupNumber;
                        cTestList[4] = oIRRow;
                        break;
                    case "6":
                        oIRRow.GroupNumber = cTestList[5].GroupNumber;
                        cTestList[5] = oIRRow;
                        break;
                    case "7":
                        oIRRow.GroupNumber = cTestList[9].GroupNumber;
                        cTestList[9] = oIRRow;
                        break;
                    case "8":
                        oIRRow.GroupNumber = cTestList[11].GroupNumber;
                        cTestList[11] = oIRRow;
                        break;
                    case "9":
                        oIRRow.GroupNumber = cTestList[14].GroupNumber;
                        cTestList[14] = oIRRow;
                        break;
                    case "10":
                        oIRRow.GroupNumber = cTestList[7].GroupNumber;
                        cTestList[7] = oIRRow;
                        break;
                    case "11":
                        oIRRow.GroupNumber = cTestList[10].GroupNumber;
                        cTestList[10] = oIRRow;
                        break;
                    case "12":
                        oIRRow.GroupNumber = cTestList[17].GroupNumber;
                        cTestList[17] = oIRRow;
                        break;
                    case "13":
                        oIRRow.GroupNumber = cTestList[21].GroupNumber;
                        cTestList[21] = oIRRow;
                        break;
                }

                oOldIR.ConvertObject();
            }
        }

        /// <summary>
        /// Writes through the shared static serializer and reports any exception only as false,
        /// with nothing logged.
        /// </summary>
        public bool Serialize(string sFilePath)
        {
            try
            {
                s_oOldRMDataModelSerializer.Serialize(this, sFilePath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Failures are logged with the outer message plus the inner exception's message when it
        /// has one, and the caller gets null instead of an exception.
        /// </summary>
        public static RM_obsaro_data Deserialize(string sFilePath)
        {
            try
            {
                return s_oOldRMDataModelSerializer.Deserialize(sFilePath);
            }
            catch (Exception oException)
            { 
                string sMessage = oException.Message;
                if (oException.InnerException != null && oException.InnerException.Message.Length > 0)
                    sMessage += " " + oException.InnerException.Message;
                s_oLog.Error("Deserialize Failed: " + sFilePath + ": " + sMessage);
                return null;
            }
        }

        /// <summary>
        /// Uses a new XmlSerializer instead of the shared one and catches nothing, so malformed XML
        /// reaches the caller as an exception.
        /// </summary>
        public static RM_obsaro_data Deserialize(TextReader oReader)
        {
            XmlSerializer oSerializer = new XmlSerializer(typeof(RM_obsaro_data));
            return (RM_obsaro_data)oSerializer.Deserialize(oReader);
        }

        /// <summary>
        /// Goes through the TextReader overload, so errors propagate rather than turning into null.
        /// </summary>
        public static RM_obsaro_data DeserializeFromString(string sXML)
        {
            StringReader oReader = new StringReader(sXML); // This both is a text reader AND disposable
            RM_obsaro_data oRMData = Deserialize(oReader);
            oReader.Close();
            return oRMData;
        }

        /// <summary>
        /// Defaults are non-null, so ConvertObject has objects to work on when the nameplate or
        /// dta_data elements are absent; an absent dta_data gives an empty list and so one
        /// placeholder session.
        /// </summary>
        private OldRotatingMachineryRootNameplate m_oNameplate = new OldRotatingMachineryRootNameplate();
        private string m_sXMLNS = string.Empty;
        private List<OldRMDtaData> m_cDtaData = new List<OldRMDtaData>();

        /// <summary>
        /// One serializer instance is shared by Serialize and Deserialize(string) across all
        /// instances.
        /// </summary>
        private static XMLModelSerializer<RM_obsaro_data> s_oOldRMDataModelSerializer = new XMLModelSerializer<RM_obsaro_data>();

        /// <summary>
        /// Logger named after this class, found through reflection on the declaring type of the
        /// static initializer.
        /// </summary>
        public static ILog s_oLog = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Written by each ConvertObject(string) call, so both fields keep the values of the most
        /// recent conversion.
        /// </summary>
        public static EApparatus ApparatusType = EApparatus.Unknown;
        public static ERMConfiguration oConfiguration = ERMConfiguration.Unkown;
    }
}
