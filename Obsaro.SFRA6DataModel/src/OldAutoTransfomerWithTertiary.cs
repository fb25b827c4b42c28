/*
 * Holds a test record for an auto transformer with tertiary as read from the legacy XML layout,
 * and maps it onto the current AutoTransformerWithTertiary model. XmlSerializer fills the private
 * fields through the public properties, whose attributes give the legacy element names.
 * ConvertObject then builds a new model in one object initializer: single sections through their
 * own ConvertObject, repeated sections through ConvertList. PopulateOverallTest is a separate
 * later step. It takes the already converted object, copies its overall tests against a new
 * DataModel, rebuilds that list, puts back the copies whose LineId matches their slot, and sets
 * insulation definitions by position.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class definitions for the auto transformer with tertiary data for old translations
    /// </summary>
    public class OldAutoTransfomerWithTertiary : Convertible<AutoTransformerWithTertiary>
    {
        //Varibles
        #region variables
        private OldAdminData m_oAdminData = new OldAdminData();
        /// <summary>
        /// Every field starts as an empty object or empty list. XmlSerializer leaves a field alone
        /// when its element is absent, so the conversion still gets something to convert for any
        /// section the old file lacks.
        /// </summary>
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        /// <summary>
        /// Bushings and arresters are the only two sections read from a wrapper element; all other
        /// lists are read from bare repeated elements.
        /// </summary>
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        private List<OldArrester> m_cArresterList = new List<OldArrester>();
        private List<OldOverallTest> m_cOverallTest = new List<OldOverallTest>();
        private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
        private List<OldInsulatingFluidOilQuality> m_cInsulatingFluidOilQuality = new List<OldInsulatingFluidOilQuality>();
        private OldWaterContent m_oWaterContent = new OldWaterContent();
        private List<OldDissolvedGas> m_cDissolvedGas = new List<OldDissolvedGas>();
        /// <summary>
        /// This one element feeds two targets in the converted model, the manual test and the gas
        /// space test.
        /// </summary>
        private OldManualData m_oMData = new OldManualData();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private OldXfAux m_oXfAux = new OldXfAux();
        private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();
        private List<OldTapChangerNameplate> m_cTapChangerNameplate = new List<OldTapChangerNameplate>();
        private OldExcitingConnections m_oExcitingConnections = new OldExcitingConnections();
        private List<OldExcitingTest> m_cExcitingTest = new List<OldExcitingTest>();
        /// <summary>
        /// The next nine fields are three identical sets of cap windings, connections and test
        /// list. They are kept apart only by the hl, ht and lt parts of their element names.
        /// </summary>
        private OldObsaroRatioCapWindings m_oCapWindings = new OldObsaroRatioCapWindings();
        private OldObsaroRatioConnections m_oDRConnections = new OldObsaroRatioConnections();
        private List<OldObsaroRatioTest> m_cObsaroRatioTest = new List<OldObsaroRatioTest>();
        private OldObsaroRatioCapWindings m_oCapWindingsHT = new OldObsaroRatioCapWindings();
        private OldObsaroRatioConnections m_oDRConnectionsHT = new OldObsaroRatioConnections();
        private List<OldObsaroRatioTest> m_cObsaroRatioTestHT = new List<OldObsaroRatioTest>();
        private OldObsaroRatioCapWindings m_oCapWindingsLT = new OldObsaroRatioCapWindings();
        private OldObsaroRatioConnections m_oDRConnectionsLT = new OldObsaroRatioConnections();
        private List<OldObsaroRatioTest> m_cObsaroRatioTestLT = new List<OldObsaroRatioTest>();
        /// <summary>
        /// Turns ratio data follows the same three-way hl/ht/lt split as the ratio fields above,
        /// each set holding a nameplate, connections and a test list.
        /// </summary>
        private OldTurnsRatioNameplate m_oTurnsRatioNameplate = new OldTurnsRatioNameplate();
        private OldTurnsRatioConnections m_oTurnsRatioConnections = new OldTurnsRatioConnections();
        private List<OldTurnsRatioTest> m_cTurnsRatioTest = new List<OldTurnsRatioTest>();
        private OldTurnsRatioNameplate m_oTurnsRatioNameplateHT = new OldTurnsRatioNameplate();
        private OldTurnsRatioConnections m_oTurnsRatioConnectionsHT = new OldTurnsRatioConnections();
        private List<OldTurnsRatioTest> m_cTurnsRatioTestHT = new List<OldTurnsRatioTest>();
        private OldTurnsRatioNameplate m_oTurnsRatioNameplateLT = new OldTurnsRatioNameplate();
        private OldTurnsRatioConnections m_oTurnsRatioConnectionsLT = new OldTurnsRatioConnections();
        private List<OldTurnsRatioTest> m_cTurnsRatioTestLT = new List<OldTurnsRatioTest>();
        /// <summary>
        /// Leakage reactance data is kept as four lists per winding pair (three-phase equivalent,
        /// per-phase high, per-phase low, single phase), repeated for hl, ht and lt, giving twelve
        /// lists.
        /// </summary>
        private List<OldLR3PhaseEquiv> m_cLR3PhaseEquiv = new List<OldLR3PhaseEquiv>();
        private List<OldLRPerPhase> m_oLRPerPhaseHi = new List<OldLRPerPhase>();
        private List<OldLRPerPhase> m_oLRPerPhaseLo = new List<OldLRPerPhase>();
        private List<OldLRSinglePhase> m_oLRSinglePhase = new List<OldLRSinglePhase>();
        private List<OldLR3PhaseEquiv> m_cLR3PhaseEquivHT = new List<OldLR3PhaseEquiv>();
        private List<OldLRPerPhase> m_oLRPerPhaseHiHT = new List<OldLRPerPhase>();
        private List<OldLRPerPhase> m_oLRPerPhaseLoHT = new List<OldLRPerPhase>();
        private List<OldLRSinglePhase> m_oLRSinglePhaseHT = new List<OldLRSinglePhase>();
        private List<OldLR3PhaseEquiv> m_cLR3PhaseEquivLT = new List<OldLR3PhaseEquiv>();
        private List<OldLRPerPhase> m_oLRPerPhaseHiLT = new List<OldLRPerPhase>();
        private List<OldLRPerPhase> m_oLRPerPhaseLoLT = new List<OldLRPerPhase>();
        private List<OldLRSinglePhase> m_oLRSinglePhaseLT = new List<OldLRSinglePhase>();

        #endregion
        //Properties
        #region properties
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            // Returns the live field, so callers editing the result change what ConvertObject will
            // read.
            get { return m_oAdminData; }
            set { m_oAdminData = value; }
        }
        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get { return m_oTestConditions; }
            set { m_oTestConditions = value; }
        }
        /// <summary>
        /// Serialized as one bushings element holding one bushing child per entry, in list order.
        /// </summary>
        [XmlArray("bushings")]
        [XmlArrayItem("bushing")]
        public List<OldBushing> BushingList
        {
            get { return m_cBushingList; }
            set { m_cBushingList = value; }
        }
        /// <summary>
        /// Same wrapper pattern as bushings: an arresters element with arrester children.
        /// </summary>
        [XmlArray("arresters")]
        [XmlArrayItem("arrester")]
        public List<OldArrester> ArresterList
        {
            get { return m_cArresterList; }
            set { m_cArresterList = value; }
        }
        /// <summary>
        /// With XmlElement on a list there is no wrapper. Each overall_test element directly under
        /// the parent becomes one entry, in document order, and zero elements leave the list empty.
        /// </summary>
        [XmlElement("overall_test")]
        public List<OldOverallTest> OverallTest
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }
        [XmlElement("bushing_test")]
        public List<OldBushingTest> BushingTest
        {
            get { return m_cBushingTest; }
            set { m_cBushingTest = value; }
        }
        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get { return m_cHotCollarTest; }
            set { m_cHotCollarTest = value; }
        }
        [XmlElement("insul_fluid_test")]
        public List<OldInsulatingFluidTest> InsulatingFluidTest
        {
            get { return m_cInsulatingFluidTest; }
            set { m_cInsulatingFluidTest = value; }
        }
        [XmlElement("xf_oil_quality")]
        public List<OldInsulatingFluidOilQuality> InsulatingFluidOilQuality
        {
            get { return m_cInsulatingFluidOilQuality; }
            set { m_cInsulatingFluidOilQuality = value; }
        }
        [XmlElement("water_content")]
        public OldWaterContent WaterContent
        {
            get { return m_oWaterContent; }
            set { m_oWaterContent = value; }
        }
        [XmlElement("dissolved_gas")]
        public List<OldDissolvedGas> DissolvedGas
        {
            get { return m_cDissolvedGas; }
            set { m_cDissolvedGas = value; }
        }
        /// <summary>
        /// The element name does not match the property name. The value read here is used twice by
        /// ConvertObject, once through ConvertObject and once through ConvertGasSpace.
        /// </summary>
        [XmlElement("mi_1x_test")]
        public OldManualData ManualData
        {
            get { return m_oMData; }
            set { m_oMData = value; }
        }
        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get { return m_cDiagnosticTest; }
            set { m_cDiagnosticTest = value; }
        }
        /// <summary>
        /// Converted into the TransformerLayout of the new model.
        /// </summary>
        [XmlElement("xf_aux")]
        public OldXfAux XfAux
        {
            get { return m_oXfAux; }
            set { m_oXfAux = value; }
        }
        [XmlElement("sa_test")]
        public List<OldSurgeArresterTest> SurgeArresterTest
        {
            get { return m_cSurgeArresterTest; }
            set { m_cSurgeArresterTest = value; }
        }
        /// <summary>
        /// Read and serialized like the other lists, but ConvertObject never reads it, so tap
        /// changer nameplate data does not reach the converted model.
        /// </summary>
        [XmlElement("tap_changer_np")]
        public List<OldTapChangerNameplate> TapChangerNameplate
        {
            get { return m_cTapChangerNameplate; }
            set { m_cTapChangerNameplate = value; }
        }
        [XmlElement("exc_conns")]
        public OldExcitingConnections ExcitingConnections
        {
            get { return m_oExcitingConnections; }
            set { m_oExcitingConnections = value; }
        }
        [XmlElement("exc_test")]
        public List<OldExcitingTest> ExcitingTest
        {
            get { return m_cExcitingTest; }
            set { m_cExcitingTest = value; }
        }
        /// <summary>
        /// The hl cap windings and connections pair with the dr_hl_test list. An element spelled
        /// with another prefix is not read into this property.
        /// </summary>
        [XmlElement("dr_hl_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindings
        {
            get { return m_oCapWindings; }
            set { m_oCapWindings = value; }
        }
        [XmlElement("dr_hl_conns")]
        public OldObsaroRatioConnections DRConnections
        {
            get { return m_oDRConnections; }
            set { m_oDRConnections = value; }
        }
        /// <summary>
        /// Shares the OldObsaroRatioTest type with the ht and lt lists. Only the element name tells
        /// the three apart.
        /// </summary>
        [XmlElement("dr_hl_test")]
        public List<OldObsaroRatioTest> ObsaroRatioTest
        {
            get { return m_cObsaroRatioTest; }
            set { m_cObsaroRatioTest = value; }
        }
        /// <summary>
        /// The ht set of ratio data, converted into the DR...HT members of the new model.
        /// </summary>
        [XmlElement("dr_ht_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindingsHT
        {
            get { return m_oCapWindingsHT; }
            set { m_oCapWindingsHT = value; }
        }
        [XmlElement("dr_ht_conns")]
        public OldObsaroRatioConnections DRConnectionsHT
        {
            get { return m_oDRConnectionsHT; }
            set { m_oDRConnectionsHT = value; }
        }
        [XmlElement("dr_ht_test")]
        public List<OldObsaroRatioTest> ObsaroRatioTestHT
        {
            get { return m_cObsaroRatioTestHT; }
            set { m_cObsaroRatioTestHT = value; }
        }
        /// <summary>
        /// The lt set, mirroring the hl and ht sets member for member.
        /// </summary>
        [XmlElement("dr_lt_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindingsLT
        {
            get { return m_oCapWindingsLT; }
            set { m_oCapWindingsLT = value; }
        }
        [XmlElement("dr_lt_conns")]
        public OldObsaroRatioConnections DRConnectionsLT
        {
            get { return m_oDRConnectionsLT; }
            set { m_oDRConnectionsLT = value; }
        }
        [XmlElement("dr_lt_test")]
        public List<OldObsaroRatioTest> ObsaroRatioTestLT
        {
            get { return m_cObsaroRatioTestLT; }
            set { m_cObsaroRatioTestLT = value; }
        }
        /// <summary>
        /// The first of three turns ratio sets. Nameplate and connections are single objects, while
        /// the test is a list of repeated tr_hl_test elements.
        /// </summary>
        [XmlElement("tr_hl_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplate
        {
            get { return m_oTurnsRatioNameplate; }
            set { m_oTurnsRatioNameplate = value; }
        }
        [XmlElement("tr_hl_conns")]
        public OldTurnsRatioConnections TurnsRatioConnections
        {
            get { return m_oTurnsRatioConnections; }
            set { m_oTurnsRatioConnections = value; }
        }
        [XmlElement("tr_hl_test")]
        public List<OldTurnsRatioTest> TurnsRatioTest
        {
            get { return m_cTurnsRatioTest; }
            set { m_cTurnsRatioTest = value; }
        }
        [XmlElement("tr_ht_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplateHT
        {
            get { return m_oTurnsRatioNameplateHT; }
            set { m_oTurnsRatioNameplateHT = value; }
        }
        [XmlElement("tr_ht_conns")]
        public OldTurnsRatioConnections TurnsRatioConnectionsHT
        {
            get { return m_oTurnsRatioConnectionsHT; }
            set { m_oTurnsRatioConnectionsHT = value; }
        }
        [XmlElement("tr_ht_test")]
        public List<OldTurnsRatioTest> TurnsRatioTestHT
        {
            get { return m_cTurnsRatioTestHT; }
            set { m_cTurnsRatioTestHT = value; }
        }
        [XmlElement("tr_lt_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplateLT
        {
            get { return m_oTurnsRatioNameplateLT; }
            set { m_oTurnsRatioNameplateLT = value; }
        }
        [XmlElement("tr_lt_conns")]
        public OldTurnsRatioConnections TurnsRatioConnectionsLT
        {
            get { return m_oTurnsRatioConnectionsLT; }
            set { m_oTurnsRatioConnectionsLT = value; }
        }
        [XmlElement("tr_lt_test")]
        public List<OldTurnsRatioTest> TurnsRatioTestLT
        {
            get { return m_cTurnsRatioTestLT; }
            set { m_cTurnsRatioTestLT = value; }
        }
        /// <summary>
        /// Leakage reactance lists for the hl pair. Each maps to the same-named list on the new
        /// model through ConvertList.
        /// </summary>
        [XmlElement("lr_hl_3phase_equiv")]
        public List<OldLR3PhaseEquiv> LR3PhaseEquiv
        {
            get { return m_cLR3PhaseEquiv; }
            set { m_cLR3PhaseEquiv = value; }
        }
        [XmlElement("lr_hl_per_phase_hi")]
        public List<OldLRPerPhase> LRPerPhaseHi
        {
            get { return m_oLRPerPhaseHi; }
            set { m_oLRPerPhaseHi = value; }
        }
        [XmlElement("lr_hl_per_phase_lo")]
        public List<OldLRPerPhase> LRPerPhaseLo
        {
            get { return m_oLRPerPhaseLo; }
            set { m_oLRPerPhaseLo = value; }
        }
        [XmlElement("lr_hl_single")]
        public List<OldLRSinglePhase> LRSinglePhase
        {
            get { return m_oLRSinglePhase; }
            set { m_oLRSinglePhase = value; }
        }
        /// <summary>
        /// Leakage reactance lists for the ht pair, using the same element types as hl under ht
        /// names.
        /// </summary>
        [XmlElement("lr_ht_3phase_equiv")]
        public List<OldLR3PhaseEquiv> LR3PhaseEquivHT
        {
            get { return m_cLR3PhaseEquivHT; }
            set { m_cLR3PhaseEquivHT = value; }
        }
        [XmlElement("lr_ht_per_phase_hi")]
        public List<OldLRPerPhase> LRPerPhaseHiHT
        {
            get { return m_oLRPerPhaseHiHT; }
            set { m_oLRPerPhaseHiHT = value; }
        }
        [XmlElement("lr_ht_per_phase_lo")]
        public List<OldLRPerPhase> LRPerPhaseLoHT
        {
            get { return m_oLRPerPhaseLoHT; }
            set { m_oLRPerPhaseLoHT = value; }
        }
        [XmlElement("lr_ht_single")]
        public List<OldLRSinglePhase> LRSinglePhaseHT
        {
            get { return m_oLRSinglePhaseHT; }
            set { m_oLRSinglePhaseHT = value; }
        }
        /// <summary>
        /// Leakage reactance lists for the lt pair, the last section read from the XML.
        /// </summary>
        [XmlElement("lr_lt_3phase_equiv")]
        public List<OldLR3PhaseEquiv> LR3PhaseEquivLT
        {
            get { return m_cLR3PhaseEquivLT; }
            set { m_cLR3PhaseEquivLT = value; }
        }
        [XmlElement("lr_lt_per_phase_hi")]
        public List<OldLRPerPhase> LRPerPhaseHiLT
        {
            get { return m_oLRPerPhaseHiLT; }
            set { m_oLRPerPhaseHiLT = value; }
        }
        [XmlElement("lr_lt_per_phase_lo")]
        public List<OldLRPerPhase> LRPerPhaseLoLT
        {
            get { return m_oLRPerPhaseLoLT; }
            set { m_oLRPerPhaseLoLT = value; }
        }
        [XmlElement("lr_lt_single")]
        public List<OldLRSinglePhase> LRSinglePhaseLT
        {
            get { return m_oLRSinglePhaseLT; }
            set { m_oLRSinglePhaseLT = value; }
        }
        #endregion

        /// <summary>
        /// Functions on the model
        /// </summary>
        #region

        /// <summary>
        /// Conversion Utilities
        /// </summary>
        /// <returns>The new object from the old</returns>
        public override AutoTransformerWithTertiary ConvertObject()
        {
            // Single sections are converted with their own ConvertObject; repeated sections go
            // through ConvertList with the old and new element types. Bushings and arresters are
            // passed as fields and the rest as properties, but each property returns its field, so
            // the input is the same. ManualData is converted twice, into ManualTest and
            // GasSpaceTest. DiagnosticTest lands in ObsoleteDiagnosticTests. Overall tests are
            // converted as they stand; lining them up by line number and setting insulation is
            // left to PopulateOverallTest.
            return new AutoTransformerWithTertiary
            {
                AdminData = this.AdminData.ConvertObject(),
                TestConditions = this.TestConditions.ConvertObject(),
                Bushings = this.ConvertList<OldBushing, Bushing>(m_cBushingList),
                Arresters = this.ConvertList<OldArrester, Arrester>(m_cArresterList),
                OverallTests = this.ConvertList<OldOverallTest, OverallTest>(OverallTest),
                BushingTests = this.ConvertList<OldBushingTest, BushingTest>(BushingTest),
                HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(HotCollarTest),
                InsulatingFluidTests = this.ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(InsulatingFluidTest),
                InsulatingFluidOilQuality = this.ConvertList<OldInsulatingFluidOilQuality, InsulatingFluidOilQuality>(InsulatingFluidOilQuality),
                WaterContentTest = WaterContent.ConvertObject(),
                DissolvedGas = this.ConvertList<OldDissolvedGas, DissolvedGas>(DissolvedGas),
                ManualTest = ManualData.ConvertObject(),
                GasSpaceTest = ManualData.ConvertGasSpace(),
                ObsoleteDiagnosticTests = this.ConvertList<OldDiagnosticTest, DiagnosticTest>(DiagnosticTest),
                TransformerLayout = XfAux.ConvertObject(),
                SurgeArresterTests = this.ConvertList<OldSurgeArresterTest, SurgeArresterTest>(SurgeArresterTest),
                ExcitingConnections = this.ExcitingConnections.ConvertObject(),
                ExcitingTests = this.ConvertList<OldExcitingTest, ExcitingTest>(ExcitingTest),
                DRCapWindings = DRCapWindings.ConvertObject(),
                DRConnections = DRConnections.ConvertObject(),
                ObsaroRatioTest = this.ConvertList<OldObsaroRatioTest, ObsaroRatioTest>(ObsaroRatioTest),
                DRCapWindingsHT = DRCapWindingsHT.ConvertObject(),
                DRConnectionsHT = DRConnectionsHT.ConvertObject(),
                ObsaroRatioTestHT = this.ConvertList<OldObsaroRatioTest, ObsaroRatioTest>(ObsaroRatioTestHT),
                DRCapWindingsLT = DRCapWindingsLT.ConvertObject(),
                DRConnectionsLT = DRConnectionsLT.ConvertObject(),
                ObsaroRatioTestLT = this.ConvertList<OldObsaroRatioTest, ObsaroRatioTest>(ObsaroRatioTestLT),
                TurnsRatioNameplate = this.TurnsRatioNameplate.ConvertObject(),
                TurnsRatioConnections = this.TurnsRatioConnections.ConvertObject(),
                TurnsRatioTests = this.ConvertList<OldTurnsRatioTest, TurnsRatioTest>(TurnsRatioTest),
                TurnsRatioNameplateHT = TurnsRatioNameplateHT.ConvertObject(),
                TurnsRatioConnectionsHT = TurnsRatioConnectionsHT.ConvertObject(),
                TurnsRatioTestHT = this.ConvertList<OldTurnsRatioTest, TurnsRatioTest>(TurnsRatioTestHT),
                TurnsRatioNameplateLT = TurnsRatioNameplateLT.ConvertObject(),
                TurnsRatioConnectionsLT = TurnsRatioConnectionsLT.ConvertObject(),
                TurnsRatioTestLT = this.ConvertList<OldTurnsRatioTest, TurnsRatioTest>(TurnsRatioTestLT),
                /*
                    Leakage Reactance Tab
                */
                LR3PhaseEquiv = this.ConvertList<OldLR3PhaseEquiv, LR3PhaseEquiv>(LR3PhaseEquiv),
                LRPerPhaseHi = this.ConvertList<OldLRPerPhase, LRPerPhase>(LRPerPhaseHi),
                LRPerPhaseLo = this.ConvertList<OldLRPerPhase, LRPerPhase>(LRPerPhaseLo),
                LRSinglePhase = this.ConvertList<OldLRSinglePhase, LRSinglePhase>(LRSinglePhase),

                /*
                    Leakage Reactance Tab
                */
                LR3PhaseEquivHT = this.ConvertList<OldLR3PhaseEquiv, LR3PhaseEquiv>(LR3PhaseEquivHT),
                LRPerPhaseHiHT = this.ConvertList<OldLRPerPhase, LRPerPhase>(LRPerPhaseHiHT),
                LRPerPhaseLoHT = this.ConvertList<OldLRPerPhase, LRPerPhase>(LRPerPhaseLoHT),
                LRSinglePhaseHT = this.ConvertList<OldLRSinglePhase, LRSinglePhase>(LRSinglePhaseHT),


                /*
                    Leakage Reactance Tab
               */
                LR3PhaseEquivLT = this.ConvertList<OldLR3PhaseEquiv, LR3PhaseEquiv>(LR3PhaseEquivLT),
                LRPerPhaseHiLT = this.ConvertList<OldLRPerPhase, LRPerPhase>(LRPerPhaseHiLT),
                LRPerPhaseLoLT = this.ConvertList<OldLRPerPhase, LRPerPhase>(LRPerPhaseLoLT),
                LRSinglePhaseLT = this.ConvertList<OldLRSinglePhase, LRSinglePhase>(LRSinglePhaseLT)

            };
        }

        /// <summary>
        /// The folder argument is not read, and the result is a default AutoTransformerWithTertiary
        /// carrying none of this object's legacy data. Converted content comes only from the
        /// parameterless overload.
        /// </summary>
        public override AutoTransformerWithTertiary ConvertObject(string sExeFolder)
        {
            // Just to satisfy the interface.
            return new AutoTransformerWithTertiary();
        }

        /// <summary>
        /// Must run after ConvertObject, on the converted object oNew, since it reads
        /// oNew.OverallTests. It rebuilds that list to its standard layout and keeps a converted
        /// test only where the test's line number equals its position. Finally it overwrites
        /// Insulation on every entry with the definition for that position.
        /// </summary>
        public void PopulateOverallTest(DataModel oNewModel, AutoTransformerWithTertiary oNew)
        {
            // Copies are gathered in a separate list before BuildOverallTestList runs, so the
            // restore loop reads them from here rather than from oNew.OverallTests, which that
            // call may change.
            List<OverallTest> oncompleteList = new List<OverallTest>();
            foreach (OverallTest test in oNew.OverallTests)
            {
                // Each test is copied against oNewModel, so the restored entries are tied to the
                // new data model rather than being the converted instances themselves.
                oncompleteList.Add(test.Copy(oNewModel, true));
            }

            // From here on, oNew.OverallTests holds the rebuilt list, and its slots are what the
            // copies may replace.
            oNew.BuildOverallTestList();
            // Copy i can only land in slot i, so the rebuilt list needs at least that many slots
            // when a match occurs.
            for (int i = 0; i < oncompleteList.Count; ++i)
            {
                // LineId is parsed as a whole number. A null or non-numeric LineId makes int.Parse
                // throw, and PopulateOverallTest stops with slots left unfilled.
                int index = int.Parse(oncompleteList[i].LineId);
                // Line ids are one-based and slots zero-based. With LineIds "1","3","2": i=0
                // matches 1 and slot 0 is replaced; i=1 sees 3 and i=2 sees 2, neither matching,
                // so slots 1 and 2 keep the rebuilt tests. Copies out of place are dropped, not
                // moved.
                if ((i + 1) == index)
                {
                    oNew.OverallTests[i] = oncompleteList[i];
                }
            }

            // This runs over every entry of the rebuilt list, restored copies included, so an
            // Insulation value carried over from the old data is replaced. The definitions list
            // must have at least as many entries as OverallTests, or indexing it throws.
            for (int i = 0; i < oNew.OverallTests.Count; ++i)
            {
                // The insulation definition is chosen by position alone. The test in slot 0 gets
                // definition 0, whatever its LineId.
                oNew.OverallTests[i].Insulation = AutoTransformerWithTertiary.AutoTranformerWithTertiaryInsulationDefs[i];
            }
        }

        #endregion
    }
}
