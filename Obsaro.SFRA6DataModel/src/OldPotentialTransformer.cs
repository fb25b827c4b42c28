/*
 * Holds a potential-transformer test record that System.Xml.Serialization attributes map to XML,
 * and converts it into a PotentialTransformer. ConvertObject first maps every part that converts
 * on its own. It then places the overall and supplemental rows into row lists that it builds on
 * the new object, so those two steps come last. Overall rows move to remapped slots, and
 * supplemental rows go to the slot given by their own id. A row that cannot be parsed or placed is
 * dropped without stopping the rest.
 */
namespace Obsaro.SFRA6DataModel
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// This is the potential transformer test class
    /// </summary>
    public class OldPotentialTransformer : Convertible<PotentialTransformer>
    {
        #region Accessors

        /// <summary>
        /// admin data
        /// </summary>
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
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
        [XmlElement("ov_31_test")]
        public List<OldPotentialOverallTest> OverallTest
        {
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
        /// supplemental overall test list
        /// </summary>
        [XmlElement("su_31_test")]
        public List<OldPotentialOverallTest> SupplementalOverallTest
        {
            // Uses the same row type as OverallTest, but these rows fill the supplemental list by
            // their own id without remapping.
            get
            {
                return m_cSuppOverallTest;
            }
            set
            {
                m_cSuppOverallTest = value;
            }
        }
        /// <summary>
        /// list of bushing
        /// </summary>
        [XmlArray("bushings")]
        [XmlArrayItem("bushing")]
        public List<OldBushing> BushingList
        {
            // Read from a bushings wrapper with one bushing element per item, because of XmlArray
            // and XmlArrayItem.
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
        /// bushing test list
        /// </summary>
        [XmlElement("bushing_test")]
        public List<OldBushingTest> BushingTest
        {
            get
            {
                return m_cBushingTest;
            }
            set
            {
                m_cBushingTest = value;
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
                return m_cDiagnosticTest;
            }
            set
            {
                m_cDiagnosticTest = value;
            }
        }
        /// <summary>
        /// DR 41 (40) Connections
        /// </summary>
        [XmlElement("dr_41_conns")]
        public OldDR35Conns DRConns
        {
            // Reuses the OldDR35Conns type under the dr_41_conns element. TRNp and TRConns
            // likewise reuse OldTR35Np and OldTRConns under tr_41 element names.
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
        /// DR 41 (40) Cap Winding
        /// </summary>
        [XmlElement("dr_41_cap_wdg")]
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
        /// DR 41 (40) List
        /// </summary>
        [XmlElement("dr_41_test")]
        public List<OldDR41Test> DRTest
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
        /// turns ratio 41 nameplate
        /// </summary>
        [XmlElement("tr_41_np")]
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
        /// turns ratio 41 connections
        /// </summary>
        [XmlElement("tr_41_conns")]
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
        /// turns ratio 41 test list
        /// </summary>
        [XmlElement("tr_41_test")]
        public List<OldTR41Test> TRTest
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

        #region Private Members

        /// <summary>
        /// Each field starts as an empty instance, so an element absent from the XML leaves a
        /// non-null default for ConvertObject to read.
        /// </summary>
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldPotentialOverallTest> m_cOverallTest = new List<OldPotentialOverallTest>();
        private List<OldPotentialOverallTest> m_cSuppOverallTest = new List<OldPotentialOverallTest>();
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
        private List<OldInsulatingFluidOilQuality> m_cInsulatingFluidOilQuality = new List<OldInsulatingFluidOilQuality>();
        private OldWaterContent m_oWaterContent = new OldWaterContent();
        private List<OldDissolvedGas> m_cDissolvedGas = new List<OldDissolvedGas>();
        private OldManualData m_oMData = new OldManualData();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();

        private OldDRCapWinding m_oDRCapWinding = new OldDRCapWinding();
        private OldDR35Conns m_oDRConn = new OldDR35Conns();
        private List<OldDR41Test> m_cDRTest = new List<OldDR41Test>();
        private OldTR35Np m_oTRNp = new OldTR35Np();
        private OldTRConns m_oTRConn = new OldTRConns();
        private List<OldTR41Test> m_cTRTest = new List<OldTR41Test>();

        #endregion /*Private Members*/

        /// <summary>
        /// Constructor
        /// </summary>
        public OldPotentialTransformer()
        {

        }
        /// <summary>
        /// Converts the old objects to the new objects
        /// </summary>
        /// <returns></returns>
        public override PotentialTransformer ConvertObject()
        {
            // Single objects convert through their own ConvertObject, and lists go through the
            // inherited ConvertList helper. The overall and supplemental rows are placed at the
            // end by the two helpers.
            PotentialTransformer toRet = new PotentialTransformer();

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
            // The same manual data feeds both ManualTest and, through ConvertGasSpace,
            // GasSpaceTest.
            toRet.GasSpaceTest = ManualData.ConvertGasSpace();
            toRet.BushingTests = this.ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);


            toRet.DRCapWindings = m_oDRCapWinding.ConvertObject();
            toRet.DRConnections = m_oDRConn.ConvertObject();
            toRet.ObsaroRatioTest = this.ConvertList<OldDR41Test, ObsaroRatioTest>(m_cDRTest);

            toRet.TurnsRatioNameplate = m_oTRNp.ConvertObject();
            toRet.TurnsRatioConnections = m_oTRConn.ConvertObject();
            toRet.TurnsRatioTests = this.ConvertList<OldTR41Test, TurnsRatioTest>(m_cTRTest);
            
            //CONVERT OVERALL TEST
            ConvertOverallTestList(toRet);
            // Each helper builds its row list on toRet and then overwrites slots from the old
            // rows. Both run after the other parts are set.
            ConvertSupplementalTestList(toRet);

            return toRet;
        }
        /// <summary>
        /// Converts the old objects to the new objects
        /// </summary>
        /// <param name="sExeFolder"></param>
        /// <returns></returns>
        public override PotentialTransformer ConvertObject(string sExeFolder)
        {
            return new PotentialTransformer();
        }

        /// <summary>
        /// Converts the overall test list with no access to the parent objects
        /// </summary>
        /// <param name="oNew"></param>
        private void ConvertOverallTestList(PotentialTransformer oNew)
        {
            // BuildPotentialTransformerOverallList prepares PTOverallTests. Old rows overwrite
            // built slots by index, and a slot that no old row maps to keeps its built content.
            oNew.BuildPotentialTransformerOverallList();
            foreach (OldPotentialOverallTest oTest in this.OverallTest)
            {
                // An exception while handling one row drops only that row and the loop continues.
                // This covers a bad id, an index outside the list, and a failure inside the row's
                // ConvertObject.
                try
                {
                    // Text that Convert.ToInt32 cannot parse throws here, and the catch skips the
                    // row.
                    int iId = Convert.ToInt32(oTest.LineId);

                    int iNewId = 0;
                    // Only the old id is bounded. The remapped index can still reach past the end:
                    // with five built rows, old id 5 maps to index 5, which throws and is skipped.
                    if (iId <= oNew.PTOverallTests.Count)
                    {
                        PotentialTransformerOverallTest oNewTest = oTest.ConvertObject();
                        //Re-map the ids
                        iNewId = iId - 1;
                        // iNewId starts as the zero-based form of the old id. Ids 2 to 5 step one
                        // slot further, so old row 2 lands in slot 3 and old row 5 in slot 6. Id 6
                        // moves to slot 2, and id 1 or any id above 6 stays in its own slot. An id
                        // of 0 or less gives a negative index and is dropped.
                        switch (iId)
                        {
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                                iNewId++;
                                break;
                            case 6:
                                iNewId = 1;
                                break;
                            case 1:
                            default:
                                break;
                        }

                        // The description is read from the target slot before that slot is
                        // overwritten. If an earlier row with a duplicate id already filled the
                        // slot, that row carries the same built description. The later row then
                        // replaces it.
                        oNewTest.CircuitDescription = oNew.PTOverallTests[iNewId].CircuitDescription;
                        // LineId is rewritten in one-based form, so index 1 becomes "2".
                        oNewTest.LineId = (iNewId + 1).ToString();
                        oNew.PTOverallTests[iNewId] = oNewTest;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Converts the supplemental test list with no access to the parent objects
        /// </summary>
        /// <param name="oNew"></param>
        private void ConvertSupplementalTestList(PotentialTransformer oNew)
        {
            // BuildPotentialTransformerSupplementalList prepares SupplementalTestRows. A slot that
            // no old row targets keeps its built content.
            oNew.BuildPotentialTransformerSupplementalList();
            foreach (OldPotentialOverallTest oTest in this.SupplementalOverallTest)
            {
                // A parse failure, an out-of-range index or a conversion error drops only the
                // current row.
                try
                {
                    int iId = Convert.ToInt32(oTest.LineId);

                    // Ids are one-based with no remap: id 3 replaces SupplementalTestRows[2]. An
                    // id of 0 or less passes this check but indexes below zero, so the catch drops
                    // it.
                    if (iId <= oNew.SupplementalTestRows.Count)
                    {
                        PotentialTransformerOverallTest oSuppTest = oTest.ConvertObject();
                        
                        // Only the circuit description comes from the built row. LineId stays as
                        // the old row had it, and a later row with the same id replaces an earlier
                        // one.
                        oSuppTest.CircuitDescription = oNew.SupplementalTestRows[iId - 1].CircuitDescription;
                        oNew.SupplementalTestRows[iId - 1] = oSuppTest;
                    }
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
