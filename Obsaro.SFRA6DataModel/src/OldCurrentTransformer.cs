/*
 * Holds a current-transformer test record that System.Xml.Serialization attributes map to XML, and
 * converts it into a CurrentTransformer. ConvertObject builds the new object part by part from the
 * backing fields but leaves the overall test rows untouched. ConvertOverallTest places those rows
 * separately and needs the target DataModel and session. It appends to the session's
 * ObsoleteDiagnosticTests list, which ConvertObject fills, so for a session built by ConvertObject
 * it runs after that call. Rows whose TestMode contains Misc become diagnostic tests; the other
 * rows overwrite the session's built overall rows at remapped positions.
 */
namespace Obsaro.SFRA6DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Obsaro.DtaCommon;

    /// <summary>
    /// This is the current transformer test class
    /// </summary>
    public class OldCurrentTransformer : Convertible<CurrentTransformer>
    {
        #region Accessors

        /// <summary>
        /// admin data
        /// </summary>
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            // The getters and setters only pass the backing fields through. XmlSerializer reads
            // and writes the element named in each attribute through them.
            get
            {
                return m_oAdminData;
            }
            set
            {
                m_oAdminData = value;
            }
        }
        /// <summary>
        /// test conditions
        /// </summary>
        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get
            {
                return m_oTestConditions;
            }
            set
            {
                m_oTestConditions = value;
            }
        }
        /// <summary>
        /// overall test list
        /// </summary>
        [XmlElement("ov_35_test")]
        public List<OldCurrentTransformerOverall> OverallTest
        {
            // ConvertObject does not convert these rows. ConvertOverallTest splits and places
            // them, because it needs the target DataModel and session.
            get
            {
                return m_cOverallTest;
            }
            set
            {
                m_cOverallTest = value;
            }
        }
        /// <summary>
        /// list of bushing
        /// </summary>
        [XmlArray("bushings")]
        [XmlArrayItem("bushing")]
        public List<OldBushing> BushingList
        {
            // XmlArray with XmlArrayItem makes this list a bushings wrapper holding one bushing
            // element per item. The lists marked only with XmlElement appear as repeated elements
            // directly inside the record.
            get
            {
                return m_cBushingList;
            }
            set
            {
                m_cBushingList = value;
            }
        }
        /// <summary>
        /// bushing hot collar test list
        /// </summary>
        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get
            {
                return m_cHotCollarTest;
            }
            set
            {
                m_cHotCollarTest = value;
            }
        }
        /// <summary>
        /// insulating fluid list
        /// </summary>
        [XmlElement("insul_fluid_test")]
        public List<OldInsulatingFluidTest> InsulatingFluidTest
        {
            get
            {
                return m_cInsulatingFluidTest;
            }
            set
            {
                m_cInsulatingFluidTest = value;
            }
        }
        /// <summary>
        /// insulating fluid oil quality list
        /// </summary>
        [XmlElement("xf_oil_quality")]
        public List<OldInsulatingFluidOilQuality> InsulatingFluidOilQuality
        {
            get
            {
                return m_cInsulatingFluidOilQuality;
            }
            set
            {
                m_cInsulatingFluidOilQuality = value;
            }
        }
        /// <summary>
        /// water content test
        /// </summary>
        [XmlElement("water_content")]
        public OldWaterContent WaterContent
        {
            get
            {
                return m_oWaterContent;
            }
            set
            {
                m_oWaterContent = value;
            }
        }
        /// <summary>
        /// dissolved gas test list
        /// </summary>
        [XmlElement("dissolved_gas")]
        public List<OldDissolvedGas> DissolvedGas
        {
            get
            {
                return m_cDissolvedGas;
            }
            set
            {
                m_cDissolvedGas = value;
            }
        }
        /// <summary>
        /// manual data
        /// </summary>
        [XmlElement("mi_3x_test")]
        public OldManualData ManualData
        {
            get
            {
                return m_oMData;
            }
            set
            {
                m_oMData = value;
            }
        }
        /// <summary>
        /// Obsolete diagnostics test list
        /// </summary>
        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get
            {
                // ConvertObject converts these into ObsoleteDiagnosticTests, and
                // ConvertOverallTest later appends the misc overall rows to the list that property
                // returns.
                return m_cDiagnosticTest;
            }
            set
            {
                m_cDiagnosticTest = value;
            }
        }
        /// <summary>
        /// obsaro ratio C winding nameplate
        /// </summary>
        [XmlElement("exc_35_np")]
        public OldExc35Np ExecNp
        {
            get
            {
                // Only RatedVolts of this nameplate reaches the converted object: ConvertObject
                // copies it into the exciting connections.
                return m_oExcNp;
            }
            set
            {
                m_oExcNp = value;
            }
        }
        /// <summary>
        /// obsaro ratio C winding connections
        /// </summary>
        [XmlElement("exc_conns")]
        public OldExcConns ExecConns
        {
            get
            {
                return m_oExcConn;
            }
            set
            {
                m_oExcConn = value;
            }
        }
        /// <summary>
        /// exec34 test list
        /// </summary>
        [XmlElement("exc_35_test")]
        public List<OldExc35Test> ExecTest
        {
            get
            {
                return m_cExcTest;
            }
            set
            {
                m_cExcTest = value;
            }
        }
        /// <summary>
        /// DR 34 (34.0) Connections
        /// </summary>
        [XmlElement("dr_35_conns")]
        public OldDR35Conns DRConns
        {
            get
            {
                return m_oDRConn;
            }
            set
            {
                m_oDRConn = value;
            }
        }
        /// <summary>
        /// DR 34 (34.0) Cap Winding
        /// </summary>
        [XmlElement("dr_35_cap_wdg")]
        public OldDRCapWinding DRCapWinding
        {
            get
            {
                return m_oDRCapWinding;
            }
            set
            {
                m_oDRCapWinding = value;
            }
        }
        /// <summary>
        /// DR 34 (34.0) List
        /// </summary>
        [XmlElement("dr_35_test")]
        public List<OldDR35Test> DRTest
        {
            get
            {
                return m_cDRTest;
            }
            set
            {
                m_cDRTest = value;
            }
        }
        /// <summary>
        /// turns ratio 34 nameplate
        /// </summary>
        [XmlElement("tr_35_np")]
        public OldTR35Np TRNp
        {
            get
            {
                return m_oTRNp;
            }
            set
            {
                m_oTRNp = value;
            }
        }
        /// <summary>
        /// turns ratio 34 connections
        /// </summary>
        [XmlElement("tr_35_conns")]
        public OldTRConns TRConns
        {
            get
            {
                return m_oTRConn;
            }
            set
            {
                m_oTRConn = value;
            }
        }
        /// <summary>
        /// turns ratio 34 test list
        /// </summary>
        [XmlElement("tr_35_test")]
        public List<OldTR35Test> TRTest
        {
            get
            {
                return m_cTRTest;
            }
            set
            {
                m_cTRTest = value;
            }
        }

        #endregion /*Accessors*/

        /// <summary>
        /// Every backing field starts as an empty instance. An element missing from the XML
        /// therefore leaves a non-null default, so ConvertObject can call into each part without a
        /// null check.
        /// </summary>
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldCurrentTransformerOverall> m_cOverallTest = new List<OldCurrentTransformerOverall>();
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
        private List<OldInsulatingFluidOilQuality> m_cInsulatingFluidOilQuality = new List<OldInsulatingFluidOilQuality>();
        private OldWaterContent m_oWaterContent = new OldWaterContent();
        private List<OldDissolvedGas> m_cDissolvedGas = new List<OldDissolvedGas>();
        private OldManualData m_oMData = new OldManualData();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private OldExc35Np m_oExcNp = new OldExc35Np();
        private OldExcConns m_oExcConn = new OldExcConns();
        private List<OldExc35Test> m_cExcTest = new List<OldExc35Test>();
        private OldDRCapWinding m_oDRCapWinding = new OldDRCapWinding();
        private OldDR35Conns m_oDRConn = new OldDR35Conns();
        private List<OldDR35Test> m_cDRTest = new List<OldDR35Test>();
        private OldTR35Np m_oTRNp = new OldTR35Np();
        private OldTRConns m_oTRConn = new OldTRConns();
        private List<OldTR35Test> m_cTRTest = new List<OldTR35Test>();

        /// <summary>
        /// Constructor
        /// </summary>
        public OldCurrentTransformer()
        {

        }
        /// <summary>
        /// Converts the old objects to the new objects
        /// </summary>
        /// <returns></returns>
        public override CurrentTransformer ConvertObject()
        {
            // Single objects convert through their own ConvertObject, and lists go through the
            // inherited ConvertList helper with the old and new element types. Each part reads its
            // own field or property.
            CurrentTransformer toRet = new CurrentTransformer();

            // AdminData, TestConditions, WaterContent and ManualData are read through their
            // properties, the rest directly from fields; both refer to the same objects.
            toRet.AdminData = this.AdminData.ConvertObject();
            toRet.TestConditions = this.TestConditions.ConvertObject();
            toRet.Bushings = this.ConvertList<OldBushing, Bushing>(m_cBushingList);
            toRet.HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            toRet.InsulatingFluidTests = this.ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(m_cInsulatingFluidTest);
            toRet.InsulatingFluidOilQuality = this.ConvertList<OldInsulatingFluidOilQuality, InsulatingFluidOilQuality>(m_cInsulatingFluidOilQuality);
            toRet.WaterContentTest = WaterContent.ConvertObject();
            toRet.DissolvedGas = this.ConvertList<OldDissolvedGas, DissolvedGas>(m_cDissolvedGas);
            toRet.ManualTest = ManualData.ConvertObject();
            toRet.ObsoleteDiagnosticTests = this.ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            toRet.ExcitingConnections = ExecConns.ConvertObject();
            // This line must follow the previous one, because that line replaces
            // ExcitingConnections with a fresh object and a RatedVolts set earlier would be lost.
            // The value is the exciting nameplate's RatedVolts passed through
            // obsaro_data.ConvertToDouble.
            toRet.ExcitingConnections.RatedVolts = obsaro_data.ConvertToDouble(m_oExcNp.RatedVolts);
            toRet.ExcitingTests = this.ConvertList<OldExc35Test, ExcitingTest>(m_cExcTest);


            // The ratio parts are converted from their fields directly: nameplate, connections and
            // cap winding as single objects, and the test rows as lists.
            toRet.DRCapWindings = m_oDRCapWinding.ConvertObject();
            toRet.DRConnections = m_oDRConn.ConvertObject();
            toRet.ObsaroRatioTest = this.ConvertList<OldDR35Test, ObsaroRatioTest>(m_cDRTest);

            toRet.TurnsRatioNameplate = m_oTRNp.ConvertObject();
            toRet.TurnsRatioConnections = m_oTRConn.ConvertObject();
            toRet.TurnsRatioTests = this.ConvertList<OldTR35Test, TurnsRatioTest>(m_cTRTest);

            return toRet;
        }
        
        /// <summary>
        /// Converts the old objects to the new objects
        /// </summary>
        /// <param name="sExeFolder"></param>
        /// <returns></returns>
        public override CurrentTransformer ConvertObject(string sExeFolder)
        {
            return new CurrentTransformer();
        }


        /// <summary>
        /// Converts the object with access to the parent objects
        /// as Set in the DataModel.
        /// </summary>
        /// <param name="oNewModel"></param>
        /// <param name="oNewSession"></param>
        public void ConvertOverallTest(DataModel oNewModel, CurrentTransformer oNewSession)
        {
            // One pass splits the rows and keeps their relative order in each group. Misc rows
            // become diagnostic tests; the rest go into the fixed overall rows.
            List<OldCurrentTransformerOverall> cNormalC = new List<OldCurrentTransformerOverall>();
            List<OldCurrentTransformerOverall> cMiscTest = new List<OldCurrentTransformerOverall>();

            string sMisc = "Misc";
            foreach (OldCurrentTransformerOverall oTest in m_cOverallTest)
            {
                // A row counts as misc when TestMode contains Misc anywhere, with a case-sensitive
                // comparison. For example, Misc 2 and OddMisc match, but misc does not. TestMode
                // must not be null, since nothing here catches that.
                if (oTest.TestMode.IndexOf(sMisc) != -1)
                {
                    cMiscTest.Add(oTest);
                }
                else
                {
                    cNormalC.Add(oTest);
                }
            }


            // The normal rows overwrite entries of the session's built OverallTest list. The
            // helper remaps their ids and skips rows it cannot place.
            ConvertCurrentTransformerOverallTestList(oNewModel, oNewSession, cNormalC);

            // Misc rows are appended, in their original order, after any tests already in this
            // list, such as those ConvertObject converted from the record's diagnostic_test
            // elements. The list must not be null.
            List<DiagnosticTest> tests = oNewSession.ObsoleteDiagnosticTests;
            // Copy over the misc tests
            foreach (OldCurrentTransformerOverall oTest in cMiscTest)
            {
                DiagnosticTest oNewDiagnositcTest = new DiagnosticTest();
                // Each misc row maps field by field onto a new DiagnosticTest. Numeric text goes
                // through obsaro_data.ConvertToDouble, and IRMan goes through ConvertLegacyRating
                // to become the tester rating.
                oNewDiagnositcTest.TesterRating = ConversionUtil.ConvertLegacyRating(oTest.IRMan);
                oNewDiagnositcTest.IwcData = oTest.IwcData.ConvertObject();
                oNewDiagnositcTest.mA = obsaro_data.ConvertToDouble(oTest.mA);
                oNewDiagnositcTest.MeasuredCapacitance = obsaro_data.ConvertToDouble(oTest.MeasuredCapacitance);
                oNewDiagnositcTest.Note = oTest.Note;
                oNewDiagnositcTest.Pfm = obsaro_data.ConvertToDouble(oTest.Pfm);
                oNewDiagnositcTest.TestkV = obsaro_data.ConvertToDouble(oTest.TestkV);
                // Every copied row gets the MiscTest circuit description, the only value set here
                // that is not taken from the old row.
                oNewDiagnositcTest.M4100CircuitDescription = ECircuitDescription.MiscTest;
                tests.Add(oNewDiagnositcTest);
            }
        }
        /// <summary>
        /// Converts the overall test list with no access to the parent objects
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="cTestRows"></param>
        private void ConvertCurrentTransformerOverallTestList(DataModel oNewModel, CurrentTransformer oNew, List<OldCurrentTransformerOverall> cTestRows)
        {
            // BuildCurrentTransformerOverallList prepares the session's OverallTest rows. Each old
            // row below overwrites one of them by index, and a slot that no old row maps to keeps
            // its built content.
            oNew.BuildCurrentTransformerOverallList();
            List<CurrentTransformerOverallTest> newList = new List<CurrentTransformerOverallTest>();
            // newList holds copies of the built rows, so each circuit description read below comes
            // from a built row even after slots of OverallTest have been replaced in this loop.
            foreach(CurrentTransformerOverallTest ct in oNew.OverallTest)
            {
                newList.Add(ct.Copy(oNewModel, true));
            }
            foreach (OldCurrentTransformerOverall oTest in cTestRows)
            {
                // Any exception while handling one row drops only that row, and the loop goes on
                // with the next. This covers an unparsable id, an index outside the list, and a
                // failure inside the row's own ConvertObject.
                try
                {
                    // Text that Convert.ToInt32 cannot parse throws here, and the row is skipped.
                    int iId = Convert.ToInt32(oTest.LineId);
                    /*
                    CET = 1
                    CHL = 3
                    CL = 4
                    CTL = 2
                    */

                    int iNewId = 0;
                    // This check bounds only the old id, so the remapped index can still fall past
                    // the end and the catch then skips the row. For example, with three built rows
                    // old id 2 passes the check but maps to id 4, and newList[3] throws.
                    if (iId <= oNew.OverallTest.Count)
                    {
                        CurrentTransformerOverallTest oNewTest = oTest.ConvertObject();
                        //Re-map the ids
                        switch (iId)
                        {
                            // Old ids 1, 2, 3 and 4 become 1, 3, 4 and 2. Any other id leaves
                            // iNewId at 0, so newList[-1] throws and the row is skipped. For
                            // example, old LineId 2 becomes id 3, takes newList[2]'s description
                            // and replaces OverallTest[2].
                            case 1:
                                iNewId = 1;
                                break;
                            case 2:
                                iNewId = 3;
                                break;
                            case 3:
                                iNewId = 4;
                                break;
                            case 4:
                                iNewId = 2;
                                break;
                        }

                        // The converted row keeps its measured values but takes the circuit
                        // description of the built row for its target slot and the new one-based
                        // id as LineId.
                        oNewTest.CircuitDescription = newList[iNewId - 1].CircuitDescription;
                        oNewTest.LineId = iNewId.ToString();
                        // Replacing by index keeps the list length unchanged. If two old rows map
                        // to the same slot, the later one wins.
                        oNew.OverallTest[iNewId - 1] = oNewTest;
                    }
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
