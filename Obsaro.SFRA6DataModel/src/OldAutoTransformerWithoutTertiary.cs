/*
 * Holds the XML form of an older auto-transformer-without-tertiary record and converts it into an
 * AutoTransformerWithoutTertiary. XmlSerializer fills the properties through their backing fields.
 * It reads bushings and arresters from wrapped container elements and every other list from
 * repeated sibling elements. ConvertObject then converts each section one-to-one into the matching
 * property of the new object. PopulateOverallTest is a separate step run on an already converted
 * object: it rebuilds the overall-test list and keeps only the first converted test, in slot 0.
 */
using System.Xml.Serialization;

using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
	public class OldAutoTransformerWithoutTertiary:Convertible<AutoTransformerWithoutTertiary>
	{
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get => m_oAdminData;
            set => m_oAdminData = value;
        }

        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get => m_oTestConditions;
            set => m_oTestConditions = value;
        }

        /// <summary>
        /// XmlArray wraps the items in one bushings element with bushing children. The XmlElement
        /// lists in this class differ: their items repeat directly as sibling elements with the
        /// given name.
        /// </summary>
        [XmlArray("bushings")]
        [XmlArrayItem("bushing")]
        public List<OldBushing> BushingList
        {
            get => m_cBushingList;
            set => m_cBushingList = value;
        }

        /// <summary>
        /// Uses the same wrapped layout as BushingList: one arresters container holding arrester
        /// items.
        /// </summary>
        [XmlArray("arresters")]
        [XmlArrayItem("arrester")]
        public List<OldArrester> ArresterList
        {
            get => m_cArresterList;
            set => m_cArresterList = value;
        }
        [XmlElement("overall_test")]
        public List<OldOverallTest> OverallTest
        {
            get => m_cOverallTest;
            set => m_cOverallTest = value;
        }
        [XmlElement("bushing_test")]
        public List<OldBushingTest> BushingTest
        {
            get => m_cBushingTest;
            set => m_cBushingTest = value;
        }

        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get => m_cHotCollarTest;
            set => m_cHotCollarTest = value;
        }

        [XmlElement("insul_fluid_test")]
        public List<OldInsulatingFluidTest> InsulatingFluidTest
        {
            get => m_cInsulatingFluidTest;
            set => m_cInsulatingFluidTest = value;
        }
        [XmlElement("xf_oil_quality")]
        public List<OldInsulatingFluidOilQuality> InsulatingFluidOilQuality
        {
            get => m_cInsulatingFluidOilQuality;
            set => m_cInsulatingFluidOilQuality = value;
        }
        [XmlElement("water_content")]
        public OldWaterContent WaterContent
        {
            get => m_oWaterContent;
            set => m_oWaterContent = value;
        }
        [XmlElement("dissolved_gas")]
        public List<OldDissolvedGas> DissolvedGas
        {
            get => m_cDissolvedGas;
            set => m_cDissolvedGas = value;
        }

        /// <summary>
        /// One mi_1x_test element feeds two targets in ConvertObject: the manual test, and the
        /// gas-space test through ConvertGasSpace.
        /// </summary>
        [XmlElement("mi_1x_test")]
        public OldManualData ManualData
        {
            get => m_oMData;
            set => m_oMData = value;
        }

        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get => m_cDiagnosticTest;
            set => m_cDiagnosticTest = value;
        }

        [XmlElement("xf_aux")]
        public OldXfAux XfAux
        {
            get => m_oXfAux;
            set => m_oXfAux = value;
        }

        [XmlElement("sa_test")]
        public List<OldSurgeArresterTest> SurgeArresterTest
        {
            get => m_cSurgeArresterTest;
            set => m_cSurgeArresterTest = value;
        }

        [XmlElement("tap_changer_np")]
        public List<OldTapChangerNameplate> TapChangerNameplate
        {
            get => m_cTapChangerNameplate;
            set => m_cTapChangerNameplate = value;
        }

        [XmlElement("exc_conns")]
        public OldExcitingConnections ExcitingConnections
        {
            get => m_oExcitingConnections;
            set => m_oExcitingConnections = value;
        }
        [XmlElement("exc_test")]
        public List<OldExcitingTest> ExcitingTest
        {
            get => m_cExcitingTest;
            set => m_cExcitingTest = value;
        }

        [XmlElement("dr_hl_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindings
        {
            get => m_oCapWindings;
            set => m_oCapWindings = value;
        }

        [XmlElement("dr_hl_conns")]
        public OldObsaroRatioConnections DRConnections
        {
            get => m_oDRConnections;
            set => m_oDRConnections = value;
        }

        [XmlElement("dr_hl_test")]
        public List<OldObsaroRatioTest> ObsaroRatioTest
        {
            get => m_cObsaroRatioTest;
            set => m_cObsaroRatioTest = value;
        }

        [XmlElement("tr_hl_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplate
        {
            get => m_oTurnsRatioNameplate;
            set => m_oTurnsRatioNameplate = value;
        }

        [XmlElement("tr_hl_conns")]
        public OldTurnsRatioConnections TurnsRatioConnections
        {
            get => m_oTurnsRatioConnections;
            set => m_oTurnsRatioConnections = value;
        }

        [XmlElement("tr_hl_test")]
        public List<OldTurnsRatioTest> TurnsRatioTest
        {
            get => m_cTurnsRatioTest;
            set => m_cTurnsRatioTest = value;
        }

        [XmlElement("lr_hl_3phase_equiv")]
        public List<OldLR3PhaseEquiv> LR3PhaseEquiv
        {
            get => m_cLR3PhaseEquiv;
            set => m_cLR3PhaseEquiv = value;
        }

        /// <summary>
        /// The Hi and Lo lists share the element type OldLRPerPhase and differ only in their XML
        /// names. They therefore convert into the separate LRPerPhaseHi and LRPerPhaseLo lists.
        /// </summary>
        [XmlElement("lr_hl_per_phase_hi")]
        public List<OldLRPerPhase> LRPerPhaseHi
        {
            get => m_oLRPerPhaseHi;
            set => m_oLRPerPhaseHi = value;
        }

        [XmlElement("lr_hl_per_phase_lo")] 
        public List<OldLRPerPhase> LRPerPhaseLo
        {
            get => m_oLRPerPhaseLo; 
            set => m_oLRPerPhaseLo = value;
        }
        [XmlElement("lr_hl_single")]
        public List<OldLRSinglePhase> LRSinglePhase
        {
            get => m_oLRSinglePhase;
            set => m_oLRSinglePhase = value;
        }

        /// <summary>
        /// Builds the whole target in one object initializer. Single sections convert through their
        /// own ConvertObject, and lists go through ConvertList, which pairs each old type with its
        /// new type. Overall tests are converted here as a plain list in XML order;
        /// PopulateOverallTest reshapes them later as its own step.
        /// </summary>
        public override AutoTransformerWithoutTertiary ConvertObject()
        {
            return new AutoTransformerWithoutTertiary
            {
                AdminData = AdminData.ConvertObject(),
                TestConditions = TestConditions.ConvertObject(),
                Bushings = ConvertList<OldBushing,Bushing>(m_cBushingList),
                Arresters = ConvertList<OldArrester,Arrester>(m_cArresterList),
                OverallTests = ConvertList<OldOverallTest,OverallTest>(m_cOverallTest),
                BushingTests = ConvertList<OldBushingTest,BushingTest>(m_cBushingTest),
                HotCollarTests = ConvertList<OldHotCollarTest,HotCollarTest>(m_cHotCollarTest),
                InsulatingFluidTests = ConvertList<OldInsulatingFluidTest,InsulatingFluidTest>(m_cInsulatingFluidTest),
                InsulatingFluidOilQuality = ConvertList<OldInsulatingFluidOilQuality,InsulatingFluidOilQuality>(m_cInsulatingFluidOilQuality),
                WaterContentTest = WaterContent.ConvertObject(),
                DissolvedGas = ConvertList<OldDissolvedGas,DissolvedGas>(m_cDissolvedGas),
                ManualTest = ManualData.ConvertObject(),
                GasSpaceTest = ManualData.ConvertGasSpace(),
                ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest,DiagnosticTest>(m_cDiagnosticTest),
                TransformerLayout = XfAux.ConvertObject(),
                SurgeArresterTests = ConvertList<OldSurgeArresterTest,SurgeArresterTest>(m_cSurgeArresterTest),
                ExcitingConnections = ExcitingConnections.ConvertObject(),
                ExcitingTests = ConvertList<OldExcitingTest, ExcitingTest>(m_cExcitingTest),
                DRCapWindings = DRCapWindings.ConvertObject(),
                DRConnections = DRConnections.ConvertObject(),
                ObsaroRatioTest = ConvertList<OldObsaroRatioTest,ObsaroRatioTest>(m_cObsaroRatioTest),
                TurnsRatioNameplate = TurnsRatioNameplate.ConvertObject(),
                TurnsRatioConnections = TurnsRatioConnections.ConvertObject(),
                TurnsRatioTests = ConvertList<OldTurnsRatioTest,TurnsRatioTest>(m_cTurnsRatioTest),
                LR3PhaseEquiv = ConvertList<OldLR3PhaseEquiv,LR3PhaseEquiv>(m_cLR3PhaseEquiv),
                LRPerPhaseHi = ConvertList<OldLRPerPhase,LRPerPhase>(m_oLRPerPhaseHi),
                LRPerPhaseLo = ConvertList<OldLRPerPhase,LRPerPhase>(m_oLRPerPhaseLo),
                LRSinglePhase = ConvertList<OldLRSinglePhase,LRSinglePhase>(m_oLRSinglePhase),
            };
        }

        /// <summary>
        /// This overload ignores its argument and all deserialized data and returns a new default
        /// AutoTransformerWithoutTertiary.
        /// </summary>
        public override AutoTransformerWithoutTertiary ConvertObject(string sExeFolder)
        {
            return new AutoTransformerWithoutTertiary();
        }

        /// <summary>
        /// Reshapes the overall tests of an already converted object into the built layout, with
        /// the first old test on top. Each current entry is first copied with Copy(oNewModel, true)
        /// into a snapshot. This comes first because BuildOverallTestList then runs on the same
        /// object, and the old entries are read back only from the snapshot. For example, three
        /// converted tests leave just the first at index 0, and the other two are dropped.
        /// OverallTests must already be filled, as ConvertObject does.
        /// </summary>
        public void PopulateOverallTest(DataModel oNewModel, AutoTransformerWithoutTertiary oNew)
        {
            List<OverallTest> cTempList = new List<OverallTest>();
            foreach (OverallTest oTest in oNew.OverallTests)
                cTempList.Add(oTest.Copy(oNewModel, true));

            oNew.BuildOverallTestList();
            // An empty snapshot leaves the freshly built list unchanged, and returning here also
            // avoids reading cTempList[0].
            if (cTempList.Count == 0)
                return;
            
            // Writing index 0 relies on BuildOverallTestList leaving at least one entry in
            // OverallTests.
            oNew.OverallTests[0] = cTempList[0];
            // The restored test's insulation is reset to the first insulation definition, so slot
            // 0 matches the built layout whatever insulation the old data named.
            oNew.OverallTests[0].Insulation = AutoTransformerWithoutTertiary.AutoTranformerWithoutTertiaryInsulationDefs[0];
        }
        
        /// <summary>
        /// These initializers give every section a default, so a document missing an element still
        /// converts. Absent lists stay empty, and absent single sections convert from a fresh
        /// default object.
        /// </summary>
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        private List<OldArrester> m_cArresterList = new List<OldArrester>();
        private List<OldOverallTest> m_cOverallTest = new List<OldOverallTest>();
        private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
        private List<OldInsulatingFluidOilQuality> m_cInsulatingFluidOilQuality = new List<OldInsulatingFluidOilQuality>();
        private OldWaterContent m_oWaterContent = new OldWaterContent();
        private List<OldDissolvedGas> m_cDissolvedGas = new List<OldDissolvedGas>();
        private OldManualData m_oMData = new OldManualData();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private OldXfAux m_oXfAux = new OldXfAux();
        private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();
        private List<OldTapChangerNameplate> m_cTapChangerNameplate = new List<OldTapChangerNameplate>();
        private OldExcitingConnections m_oExcitingConnections = new OldExcitingConnections();
        private List<OldExcitingTest> m_cExcitingTest = new List<OldExcitingTest>();
        private OldObsaroRatioCapWindings m_oCapWindings = new OldObsaroRatioCapWindings();
        private OldObsaroRatioConnections m_oDRConnections = new OldObsaroRatioConnections();
        private List<OldObsaroRatioTest> m_cObsaroRatioTest = new List<OldObsaroRatioTest>();
        private OldTurnsRatioNameplate m_oTurnsRatioNameplate = new OldTurnsRatioNameplate();
        private OldTurnsRatioConnections m_oTurnsRatioConnections = new OldTurnsRatioConnections();
        private List<OldTurnsRatioTest> m_cTurnsRatioTest = new List<OldTurnsRatioTest>();
        private List<OldLR3PhaseEquiv> m_cLR3PhaseEquiv = new List<OldLR3PhaseEquiv>();
        private List<OldLRPerPhase> m_oLRPerPhaseHi = new List<OldLRPerPhase>();
        private List<OldLRPerPhase> m_oLRPerPhaseLo = new List<OldLRPerPhase>();
        private List<OldLRSinglePhase> m_oLRSinglePhase = new List<OldLRSinglePhase>();
    }
}
