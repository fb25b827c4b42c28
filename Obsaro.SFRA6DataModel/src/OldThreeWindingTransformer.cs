using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class is used to convert three winding transformers from the old SFRA format to the new blocked format.
    /// </summary>
    public class OldThreeWindingTransformer : Convertible<ThreeWindingTransformer>
    {
        #region Old format properties

        //The following properties exactly match each element/attribute in the XML file. They are no longer used outside this class.
        #region Unused conversion properties
        private OldAdminData m_oAdminData = new OldAdminData();
        /// <summary>
        /// Gets/sets the admin data (file info).
        /// </summary>
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get { return m_oAdminData; }
            set { m_oAdminData = value; }
        }
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        /// <summary>
        /// Gets/sets the test conditions (oil temp, weather, etc.), which applies to all test sets.
        /// </summary>
        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get { return m_oTestConditions; }
            set { m_oTestConditions = value; }
        }
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        /// <summary>
        /// Gets/sets the collection of the bushings observed.
        /// </summary>
        [XmlArray("bushings")]
        [XmlArrayItem("bushing")]
        public List<OldBushing> BushingList { get { return m_cBushingList; } set { m_cBushingList = value; } }

        private List<OldArrester> m_cArresterList = new List<OldArrester>();
        /// <summary>
        /// Gets/sets the collection of the arresters observed.
        /// </summary>
        [XmlArray("arresters")]
        [XmlArrayItem("arrester")]
        public List<OldArrester> ArresterList { get { return m_cArresterList; } set { m_cArresterList = value; } }
        private List<OldOverallTest> m_cOverallTest = new List<OldOverallTest>();
        /// <summary>
        /// Gets/sets the collection of CH, CHL, CL insulation power factors and capacitances.
        /// </summary>
        [XmlElement("overall_test")]
        public List<OldOverallTest> OverallTest
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }
        private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
        /// <summary>
        /// Gets/sets the collection of bushing test set data (C1, Insul, Obsaro, 
        /// PF corr cap, ..., factor)
        /// </summary>
        [XmlElement("bushing_test")]
        public List<OldBushingTest> BushingTest
        {
            get { return m_cBushingTest; }
            set { m_cBushingTest = value; }
        }
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        /// <summary>
        /// Gets/sets the collection of hot collar readings (%1, DisF, insul, factor).
        /// </summary>
        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get { return m_cHotCollarTest; }
            set { m_cHotCollarTest = value; }
        }
        private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
        /// <summary>
        /// Gets/sets the collection of insulating fluid readings (%1, insul, factor).
        /// </summary>
        [XmlElement("insul_fluid_test")]
        public List<OldInsulatingFluidTest> InsulatingFluidTest
        {
            get { return m_cInsulatingFluidTest; }
            set { m_cInsulatingFluidTest = value; }
        }
        private List<OldInsulatingFluidOilQuality> m_cInsulatingFluidOilQuality = new List<OldInsulatingFluidOilQuality>();
        /// <summary>
        /// Gets/sets the collection of insulating fluid oil quality readings.
        /// </summary>
        [XmlElement("xf_oil_quality")]
        public List<OldInsulatingFluidOilQuality> InsulatingFluidOilQuality
        {
            get { return m_cInsulatingFluidOilQuality; }
            set { m_cInsulatingFluidOilQuality = value; }
        }
        private OldWaterContent m_oWaterContent = new OldWaterContent();
        /// <summary>
        /// Gets/sets the water content.
        /// </summary>
        [XmlElement("water_content")]
        public OldWaterContent WaterContent
        {
            get { return m_oWaterContent; }
            set { m_oWaterContent = value; }
        }
        private List<OldDissolvedGas> m_cDissolvedGas = new List<OldDissolvedGas>();
        /// <summary>
        /// Gets/sets the collection of dissolved gas readings (each element is 'n' & value).
        /// </summary>
        [XmlElement("dissolved_gas")]
        public List<OldDissolvedGas> DissolvedGas
        {
            get { return m_cDissolvedGas; }
            set { m_cDissolvedGas = value; }
        }
        private OldManualData m_oMData = new OldManualData();
        /// <summary>
        /// Gets/sets the manual mixed-measurement data that was 1X tested (internal chkboxes, main tank, LTC, and gas space got moved here for 1X testing).
        /// </summary>
        [XmlElement("mi_1x_test")]
        public OldManualData ManualData
        {
            get { return m_oMData; }
            set { m_oMData = value; }
        }
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        /// <summary>
        /// Gets/sets the collection of diagnostic readings (%1, result, range, meas, description).
        /// </summary>
        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get { return m_cDiagnosticTest; }
            set { m_cDiagnosticTest = value; }
        }
        private OldXfAux m_oXfAux = new OldXfAux();
        /// <summary>
        /// Gets/sets the transformer auxilliary component data (which attach to the transformer - platform description here on down).
        /// </summary>
        [XmlElement("xf_aux")]
        public OldXfAux XfAux
        {
            get { return m_oXfAux; }
            set { m_oXfAux = value; }
        }
        private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();
        /// <summary>
        /// Gets/sets the collection of surge arrester tests (%1, corr cap, spec cap, insul, obsaro, factor, temp).
        /// </summary>
        [XmlElement("sa_test")]
        public List<OldSurgeArresterTest> SurgeArresterTest
        {
            get { return m_cSurgeArresterTest; }
            set { m_cSurgeArresterTest = value; }
        }
        private List<OldTapChangerNameplate> m_cTapChangerNameplate = new List<OldTapChangerNameplate>();
        /// <summary>
        /// Gets/sets the ltc nameplate data.
        /// </summary>
        [XmlElement("tap_changer_np")]
        public List<OldTapChangerNameplate> TapChangerNameplate
        {
            get { return m_cTapChangerNameplate; }
            set { m_cTapChangerNameplate = value; }
        }
        private OldExcitingConnections m_oExcitingConnections = new OldExcitingConnections();
        /// <summary>
        /// Gets/sets the excitation current connections that were tested.
        /// </summary>
        [XmlElement("exc_conns")]
        public OldExcitingConnections ExcitingConnections
        {
            get { return m_oExcitingConnections; }
            set { m_oExcitingConnections = value; }
        }
        private List<OldExcitingTest> m_cExcitingTest = new List<OldExcitingTest>();
        /// <summary>
        /// Gets/sets the collection of excitation current measurement data(%1, corr cur, corr volt, insul, obsaro, ratio, angle, patt, group).
        /// </summary>
        [XmlElement("exc_test")]
        public List<OldExcitingTest> ExcitingTest
        {
            get { return m_cExcitingTest; }
            set { m_cExcitingTest = value; }
        }
        private OldObsaroRatioCapWindings m_oCapWindings = new OldObsaroRatioCapWindings();
        /// <summary>
        /// Gets/sets the obsaro ratio capacitance winding data.
        /// </summary>
        [XmlElement("dr_hl_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindings
        {
            get { return m_oCapWindings; }
            set { m_oCapWindings = value; }
        }
        private OldObsaroRatioConnections m_oDRConnections = new OldObsaroRatioConnections();
        /// <summary>
        /// Gets/sets the obsaro ratio connection data.
        /// </summary>
        [XmlElement("dr_hl_conns")]
        public OldObsaroRatioConnections DRConnections
        {
            get { return m_oDRConnections; }
            set { m_oDRConnections = value; }
        }
        private List<OldObsaroRatioTest> m_cObsaroRatioTest = new List<OldObsaroRatioTest>();
        /// <summary>
        /// Gets/sets the collection of obsaro ratio test data (%1, Cv, corr cur, net cap, corr vl, band, ...).
        /// </summary>
        [XmlElement("dr_hl_test")]
        public List<OldObsaroRatioTest> ObsaroRatioTest
        {
            get { return m_cObsaroRatioTest; }
            set { m_cObsaroRatioTest = value; }
        }

        private OldObsaroRatioCapWindings m_oCapWindingsHT = new OldObsaroRatioCapWindings();
        /// <summary>
        /// Gets/sets the obsaro ratio capacitance winding data.
        /// </summary>
        [XmlElement("dr_ht_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindingsHT
        {
            get { return m_oCapWindingsHT; }
            set { m_oCapWindingsHT = value; }
        }
        private OldObsaroRatioConnections m_oDRConnectionsHT = new OldObsaroRatioConnections();
        /// <summary>
        /// Gets/sets the obsaro ratio connection data.
        /// </summary>
        [XmlElement("dr_ht_conns")]
        public OldObsaroRatioConnections DRConnectionsHT
        {
            get { return m_oDRConnectionsHT; }
            set { m_oDRConnectionsHT = value; }
        }
        private List<OldObsaroRatioTest> m_cObsaroRatioTestHT = new List<OldObsaroRatioTest>();
        /// <summary>
        /// Gets/sets the collection of obsaro ratio test data (%1, Cv, corr cur, net cap, corr vl, band, ...).
        /// </summary>
        [XmlElement("dr_ht_test")]
        public List<OldObsaroRatioTest> ObsaroRatioTestHT
        {
            get { return m_cObsaroRatioTestHT; }
            set { m_cObsaroRatioTestHT = value; }
        }

        private OldObsaroRatioCapWindings m_oCapWindingsLT = new OldObsaroRatioCapWindings();
        /// <summary>
        /// Gets/sets the obsaro ratio capacitance winding data.
        /// </summary>
        [XmlElement("dr_lt_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindingsLT
        {
            get { return m_oCapWindingsLT; }
            set { m_oCapWindingsLT = value; }
        }
        private OldObsaroRatioConnections m_oDRConnectionsLT = new OldObsaroRatioConnections();
        /// <summary>
        /// Gets/sets the obsaro ratio connection data.
        /// </summary>
        [XmlElement("dr_lt_conns")]
        public OldObsaroRatioConnections DRConnectionsLT
        {
            get { return m_oDRConnectionsLT; }
            set { m_oDRConnectionsLT = value; }
        }
        private List<OldObsaroRatioTest> m_cObsaroRatioTestLT = new List<OldObsaroRatioTest>();
        /// <summary>
        /// Gets/sets the collection of obsaro ratio test data (%1, Cv, corr cur, net cap, corr vl, band, ...).
        /// </summary>
        [XmlElement("dr_lt_test")]
        public List<OldObsaroRatioTest> ObsaroRatioTestLT
        {
            get { return m_cObsaroRatioTestLT; }
            set { m_cObsaroRatioTestLT = value; }
        }
        private OldTurnsRatioNameplate m_oTurnsRatioNameplate = new OldTurnsRatioNameplate();
        /// <summary>
        /// Gets/sets the turns ratio nameplate values.
        /// </summary>
        [XmlElement("tr_hl_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplate
        {
            get { return m_oTurnsRatioNameplate; }
            set { m_oTurnsRatioNameplate = value; }
        }
        private OldTurnsRatioConnections m_oTurnsRatioConnections = new OldTurnsRatioConnections();
        /// <summary>
        /// Gets/sets the connection that was tested for turns ratio.
        /// </summary>
        [XmlElement("tr_hl_conns")]
        public OldTurnsRatioConnections TurnsRatioConnections
        {
            get { return m_oTurnsRatioConnections; }
            set { m_oTurnsRatioConnections = value; }
        }
        private List<OldTurnsRatioTest> m_cTurnsRatioTest = new List<OldTurnsRatioTest>();
        /// <summary>
        /// Gets/sets the collection of turns ratio test data.
        /// </summary>
        [XmlElement("tr_hl_test")]
        public List<OldTurnsRatioTest> TurnsRatioTest
        {
            get { return m_cTurnsRatioTest; }
            set { m_cTurnsRatioTest = value; }
        }

        private OldTurnsRatioNameplate m_oTurnsRatioNameplateHT = new OldTurnsRatioNameplate();
        /// <summary>
        /// Gets/sets the turns ratio nameplate values.
        /// </summary>
        [XmlElement("tr_ht_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplateHT
        {
            get { return m_oTurnsRatioNameplateHT; }
            set { m_oTurnsRatioNameplateHT = value; }
        }
        private OldTurnsRatioConnections m_oTurnsRatioConnectionsHT = new OldTurnsRatioConnections();
        /// <summary>
        /// Gets/sets the connection that was tested for turns ratio.
        /// </summary>
        [XmlElement("tr_ht_conns")]
        public OldTurnsRatioConnections TurnsRatioConnectionsHT
        {
            get { return m_oTurnsRatioConnectionsHT; }
            set { m_oTurnsRatioConnectionsHT = value; }
        }
        private List<OldTurnsRatioTest> m_cTurnsRatioTestHT = new List<OldTurnsRatioTest>();
        /// <summary>
        /// Gets/sets the collection of turns ratio test data.
        /// </summary>
        [XmlElement("tr_ht_test")]
        public List<OldTurnsRatioTest> TurnsRatioTestHT
        {
            get { return m_cTurnsRatioTestHT; }
            set { m_cTurnsRatioTestHT = value; }
        }

        private OldTurnsRatioNameplate m_oTurnsRatioNameplateLT = new OldTurnsRatioNameplate();
        /// <summary>
        /// Gets/sets the turns ratio nameplate values.
        /// </summary>
        [XmlElement("tr_lt_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplateLT
        {
            get { return m_oTurnsRatioNameplateLT; }
            set { m_oTurnsRatioNameplateLT = value; }
        }
        private OldTurnsRatioConnections m_oTurnsRatioConnectionsLT = new OldTurnsRatioConnections();
        /// <summary>
        /// Gets/sets the connection that was tested for turns ratio.
        /// </summary>
        [XmlElement("tr_lt_conns")]
        public OldTurnsRatioConnections TurnsRatioConnectionsLT
        {
            get { return m_oTurnsRatioConnectionsLT; }
            set { m_oTurnsRatioConnectionsLT = value; }
        }
        private List<OldTurnsRatioTest> m_cTurnsRatioTestLT = new List<OldTurnsRatioTest>();
        /// <summary>
        /// Gets/sets the collection of turns ratio test data.
        /// </summary>
        [XmlElement("tr_lt_test")]
        public List<OldTurnsRatioTest> TurnsRatioTestLT
        {
            get { return m_cTurnsRatioTestLT; }
            set { m_cTurnsRatioTestLT = value; }
        }
        private List<OldLR3PhaseEquiv> m_cLR3PhaseEquiv = new List<OldLR3PhaseEquiv>();
        /// <summary>
        /// Gets/sets the 3-phase leakage reactance data.
        /// </summary>
        [XmlElement("lr_hl_3phase_equiv")]
        public List<OldLR3PhaseEquiv> LR3PhaseEquiv
        {
            get { return m_cLR3PhaseEquiv; }
            set { m_cLR3PhaseEquiv = value; }
        }
        private List<OldLRPerPhase> m_oLRPerPhaseHi = new List<OldLRPerPhase>();
        /// <summary>
        /// Gets/sets the per phase leakage reactance (hi) data.
        /// </summary>
        [XmlElement("lr_hl_per_phase_hi")]
        public List<OldLRPerPhase> LRPerPhaseHi
        {
            get { return m_oLRPerPhaseHi; }
            set { m_oLRPerPhaseHi = value; }
        }
        private List<OldLRPerPhase> m_oLRPerPhaseLo = new List<OldLRPerPhase>();
        /// <summary>
        /// Gets/sets the per phase leakage reactance (lo) data.
        /// </summary>
        [XmlElement("lr_hl_per_phase_lo")]
        public List<OldLRPerPhase> LRPerPhaseLo
        {
            get { return m_oLRPerPhaseLo; }
            set { m_oLRPerPhaseLo = value; }
        }
        private List<OldLRSinglePhase> m_oLRSinglePhase = new List<OldLRSinglePhase>();
        /// <summary>
        /// Gets/sets the One phase leakage reactance, thermal data.
        /// </summary>
        [XmlElement("lr_hl_single")]
        public List<OldLRSinglePhase> LRSinglePhase
        {
            get { return m_oLRSinglePhase; }
            set { m_oLRSinglePhase = value; }
        }

        private List<OldLR3PhaseEquiv> m_cLR3PhaseEquivHT = new List<OldLR3PhaseEquiv>();
        /// <summary>
        /// Gets/sets the 3-phase leakage reactance data.
        /// </summary>
        [XmlElement("lr_ht_3phase_equiv")]
        public List<OldLR3PhaseEquiv> LR3PhaseEquivHT
        {
            get { return m_cLR3PhaseEquivHT; }
            set { m_cLR3PhaseEquivHT = value; }
        }
        private List<OldLRPerPhase> m_oLRPerPhaseHiHT = new List<OldLRPerPhase>();
        /// <summary>
        /// Gets/sets the per phase leakage reactance (hi) data.
        /// </summary>
        [XmlElement("lr_ht_per_phase_hi")]
        public List<OldLRPerPhase> LRPerPhaseHiHT
        {
            get { return m_oLRPerPhaseHiHT; }
            set { m_oLRPerPhaseHiHT = value; }
        }
        private List<OldLRPerPhase> m_oLRPerPhaseLoHT = new List<OldLRPerPhase>();
        /// <summary>
        /// Gets/sets the per phase leakage reactance (lo) data.
        /// </summary>
        [XmlElement("lr_ht_per_phase_lo")]
        public List<OldLRPerPhase> LRPerPhaseLoHT
        {
            get { return m_oLRPerPhaseLoHT; }
            set { m_oLRPerPhaseLoHT = value; }
        }
        private List<OldLRSinglePhase> m_oLRSinglePhaseHT = new List<OldLRSinglePhase>();
        /// <summary>
        /// Gets/sets the One phase leakage reactance, thermal data.
        /// </summary>
        [XmlElement("lr_ht_single")]
        public List<OldLRSinglePhase> LRSinglePhaseHT
        {
            get { return m_oLRSinglePhaseHT; }
            set { m_oLRSinglePhaseHT = value; }
        }

        private List<OldLR3PhaseEquiv> m_cLR3PhaseEquivLT = new List<OldLR3PhaseEquiv>();
        /// <summary>
        /// Gets/sets the 3-phase leakage reactance data.
        /// </summary>
        [XmlElement("lr_lt_3phase_equiv")]
        public List<OldLR3PhaseEquiv> LR3PhaseEquivLT
        {
            get { return m_cLR3PhaseEquivLT; }
            set { m_cLR3PhaseEquivLT = value; }
        }
        private List<OldLRPerPhase> m_oLRPerPhaseHiLT = new List<OldLRPerPhase>();
        /// <summary>
        /// Gets/sets the per phase leakage reactance (hi) data.
        /// </summary>
        [XmlElement("lr_lt_per_phase_hi")]
        public List<OldLRPerPhase> LRPerPhaseHiLT
        {
            get { return m_oLRPerPhaseHiLT; }
            set { m_oLRPerPhaseHiLT = value; }
        }
        private List<OldLRPerPhase> m_oLRPerPhaseLoLT = new List<OldLRPerPhase>();
        /// <summary>
        /// Gets/sets the per phase leakage reactance (lo) data.
        /// </summary>
        [XmlElement("lr_lt_per_phase_lo")]
        public List<OldLRPerPhase> LRPerPhaseLoLT
        {
            get { return m_oLRPerPhaseLoLT; }
            set { m_oLRPerPhaseLoLT = value; }
        }
        private List<OldLRSinglePhase> m_oLRSinglePhaseLT = new List<OldLRSinglePhase>();
        /// <summary>
        /// Gets/sets the One phase leakage reactance, thermal data.
        /// </summary>
        [XmlElement("lr_lt_single")]
        public List<OldLRSinglePhase> LRSinglePhaseLT
        {
            get { return m_oLRSinglePhaseLT; }
            set { m_oLRSinglePhaseLT = value; }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Builds the blocked-format transformer from the deserialized legacy record, one member at
        /// a time. Each list is converted element by element through ConvertList.
        /// </summary>
        public override ThreeWindingTransformer ConvertObject()
        {
            // The HT and LT groups below repeat the HL conversions for their own XML elements.
            // Keep each target paired with its matching source field when editing.
            ThreeWindingTransformer cThreeWdgTrans = new ThreeWindingTransformer();

            cThreeWdgTrans.AdminData = this.AdminData.ConvertObject();
            cThreeWdgTrans.TestConditions = this.TestConditions.ConvertObject();
            cThreeWdgTrans.Bushings = ConvertList<OldBushing, Bushing>(m_cBushingList);
            cThreeWdgTrans.Arresters = ConvertList<OldArrester, Arrester>(m_cArresterList);
            cThreeWdgTrans.OverallTests = ConvertList<OldOverallTest, OverallTest>(m_cOverallTest);
            cThreeWdgTrans.BushingTests = ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
            cThreeWdgTrans.HotCollarTests = ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            cThreeWdgTrans.InsulatingFluidTests = ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(m_cInsulatingFluidTest);
            cThreeWdgTrans.InsulatingFluidOilQuality = ConvertList<OldInsulatingFluidOilQuality, InsulatingFluidOilQuality>(m_cInsulatingFluidOilQuality);
            cThreeWdgTrans.WaterContentTest = this.WaterContent.ConvertObject();
            cThreeWdgTrans.DissolvedGas = ConvertList<OldDissolvedGas, DissolvedGas>(m_cDissolvedGas);
            // The legacy manual block feeds two targets: the manual test here, and the gas space
            // test on the next line.
            cThreeWdgTrans.ManualTest = this.ManualData.ConvertObject();
            cThreeWdgTrans.GasSpaceTest = this.ManualData.ConvertGasSpace();
            cThreeWdgTrans.ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            cThreeWdgTrans.TransformerLayout = this.XfAux.ConvertObject();
            cThreeWdgTrans.SurgeArresterTests = ConvertList<OldSurgeArresterTest, SurgeArresterTest>(m_cSurgeArresterTest);
            cThreeWdgTrans.ExcitingConnections = this.ExcitingConnections.ConvertObject();
            cThreeWdgTrans.ExcitingTests = ConvertList<OldExcitingTest, ExcitingTest>(m_cExcitingTest);
            cThreeWdgTrans.DRCapWindings = this.DRCapWindings.ConvertObject();
            cThreeWdgTrans.DRConnections = this.DRConnections.ConvertObject();
            cThreeWdgTrans.ObsaroRatioTest = ConvertList<OldObsaroRatioTest, ObsaroRatioTest>(m_cObsaroRatioTest);
            cThreeWdgTrans.DRCapWindingsHT = this.DRCapWindingsHT.ConvertObject();
            cThreeWdgTrans.DRConnectionsHT = this.DRConnectionsHT.ConvertObject();
            cThreeWdgTrans.ObsaroRatioTestHT = ConvertList<OldObsaroRatioTest, ObsaroRatioTest>(m_cObsaroRatioTestHT);
            cThreeWdgTrans.DRCapWindingsLT = this.DRCapWindingsLT.ConvertObject();
            cThreeWdgTrans.DRConnectionsLT = this.DRConnectionsLT.ConvertObject();
            cThreeWdgTrans.ObsaroRatioTestLT = ConvertList<OldObsaroRatioTest, ObsaroRatioTest>(m_cObsaroRatioTestLT);
            cThreeWdgTrans.TurnsRatioNameplate = this.TurnsRatioNameplate.ConvertObject();
            cThreeWdgTrans.TurnsRatioConnections = this.TurnsRatioConnections.ConvertObject();
            cThreeWdgTrans.TurnsRatioTests = ConvertList<OldTurnsRatioTest, TurnsRatioTest>(m_cTurnsRatioTest);
            cThreeWdgTrans.TurnsRatioNameplateHT = this.TurnsRatioNameplateHT.ConvertObject();
            cThreeWdgTrans.TurnsRatioConnectionsHT = this.TurnsRatioConnectionsHT.ConvertObject();
            cThreeWdgTrans.TurnsRatioTestHT = ConvertList<OldTurnsRatioTest, TurnsRatioTest>(m_cTurnsRatioTestHT);
            cThreeWdgTrans.TurnsRatioNameplateLT = this.TurnsRatioNameplateLT.ConvertObject();
            cThreeWdgTrans.TurnsRatioConnectionsLT = this.TurnsRatioConnectionsLT.ConvertObject();
            cThreeWdgTrans.TurnsRatioTestLT = ConvertList<OldTurnsRatioTest, TurnsRatioTest>(m_cTurnsRatioTestLT);
            cThreeWdgTrans.LR3PhaseEquiv = ConvertList<OldLR3PhaseEquiv, LR3PhaseEquiv>(m_cLR3PhaseEquiv);
            cThreeWdgTrans.LRPerPhaseHi = ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseHi);
            cThreeWdgTrans.LRPerPhaseLo = ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseLo);
            cThreeWdgTrans.LRSinglePhase = ConvertList<OldLRSinglePhase, LRSinglePhase>(m_oLRSinglePhase);
            cThreeWdgTrans.LR3PhaseEquivHT = ConvertList<OldLR3PhaseEquiv, LR3PhaseEquiv>(m_cLR3PhaseEquivHT);
            cThreeWdgTrans.LRPerPhaseHiHT = ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseHiHT);
            cThreeWdgTrans.LRPerPhaseLoHT = ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseLoHT);
            cThreeWdgTrans.LRSinglePhaseHT = ConvertList<OldLRSinglePhase, LRSinglePhase>(m_oLRSinglePhaseHT);
            cThreeWdgTrans.LR3PhaseEquivLT = ConvertList<OldLR3PhaseEquiv, LR3PhaseEquiv>(m_cLR3PhaseEquivLT);
            cThreeWdgTrans.LRPerPhaseHiLT = ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseHiLT);
            cThreeWdgTrans.LRPerPhaseLoLT = ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseLoLT);
            cThreeWdgTrans.LRSinglePhaseLT = ConvertList<OldLRSinglePhase, LRSinglePhase>(m_oLRSinglePhaseLT);
            // This must run after OverallTests is assigned above. It changes that same list in
            // place, padding it and setting Insulation on every row. It throws when the legacy
            // data holds more than 34 overall test rows.
            PopulateOverallTest(cThreeWdgTrans.OverallTests);

            return cThreeWdgTrans;
        }

        public override ThreeWindingTransformer ConvertObject(string sExeFolder)
        {
            return new ThreeWindingTransformer();
        }

        /// <summary>
        /// Ensures the overall test list contains 34 records, following the insulation order
        /// of the three winding transformer insulation definitions.
        /// </summary>
        /// <param name="cTestList">the list of tests</param>
        private void PopulateOverallTest(List<OverallTest> cTestList)
        {
            // Pads the converted overall test list in place to exactly 34 rows and labels each row
            // by its position. Counts: 0 rows gives 34 new rows with LineIds 1 to 34. 13 rows
            // gives 21 new rows with LineIds 14 to 34. Fewer than 13 rows are gap-filled first,
            // then padded. 14 to 34 rows are only padded, so 34 rows get nothing added. More than
            // 34 rows throws.
            int iCounter = cTestList.Count;
            int iStartCnt = -1;
            const int iOverallTestCnt = 34;

            if (iCounter == 0)
            {
                iStartCnt = 1;
            }
            else if (iCounter == 13)
            {
                iStartCnt = 14;
            }
            else if (iCounter < 13)
            {
                // check for missed ids
                InsertMissingRows(cTestList);
                iCounter = cTestList.Count;
                // The count is read again after gap filling, so padding starts one past the
                // enlarged list.
                iStartCnt = iCounter + 1;
            }
            else if (iCounter > 13 && iCounter <= iOverallTestCnt)
            {
                iStartCnt = iCounter + 1;
            }
            else
            {
                // Only a count above 34 reaches this branch, because a List count is never
                // negative.
                throw new ApplicationException("The Overall Test list contained an unexpected number of records, " + iCounter.ToString() + ".");
            }

            // Padding assumes the existing rows hold LineIds 1 to Count. New rows continue the
            // numbering from Count + 1. If the existing ids are not contiguous from 1, the same
            // LineId can end up on two rows.
            for (int iLoop = iStartCnt; iLoop <= iOverallTestCnt; iLoop++)
            {
                OverallTest cData = new OverallTest();
                cData.LineId = iLoop.ToString();
                cTestList.Add(cData);
            }

            // The insulation label comes from the row's index, not from its LineId. This only
            // lines up when row i holds LineId i + 1. ThreeWindingTranformerInsulationDefs needs
            // at least as many entries as there are rows, or the indexer throws.
            for (int iLoop = 0; iLoop < cTestList.Count; iLoop++)
            {
                cTestList[iLoop].Insulation = ThreeWindingTransformer.ThreeWindingTranformerInsulationDefs[iLoop];
            }
        }

        /// <summary>
        /// Inserts rows that are marked as missing for 3 winding transformer tests in the 
        /// incoming test data set.
        /// </summary>
        /// <param name="cTestList">the list of tests</param>
        private void InsertMissingRows(List<OverallTest> cTestList)
        {
            // check for missed ids
            for (int iLoop = 0; iLoop < cTestList.Count; iLoop++)
            {
                // A row whose LineId is larger than its 1-based position means ids are missing
                // before it. A duplicate or lower id never triggers an insert. LineId must parse
                // as an int. Convert.ToInt32 gives 0 for null and throws FormatException for
                // non-numeric text. Ids missing after the last row are not added here;
                // PopulateOverallTest adds them as padding.
                if (Convert.ToInt32(cTestList[iLoop].LineId) - 1 > iLoop)
                {
                    OverallTest cData = new OverallTest();
                    cData.LineId = (iLoop + 1).ToString();
                    // Inserting at iLoop places the new row before the row that revealed the gap.
                    // This keeps the list in ascending LineId order.
                    cTestList.Insert(iLoop, cData);
                }
            }
        }
        #endregion
    }
}
