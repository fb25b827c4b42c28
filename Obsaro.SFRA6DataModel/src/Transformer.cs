/*
 * Holds the test sets shared by transformer-like apparatus and maps each one to a fixed XML
 * element, creating every set empty so that a fresh apparatus has none null. The constructor also
 * fills the collections declared by the base class. Pair sets follow one naming pattern: HT or
 * -ht, LT or -lt, or no suffix for high-low. A subclass calls BuildOverallTestList and
 * InitOverallTestRowCircuits, may override ManualDataConnectionDefs, and calls CopyTransformer
 * from its own copy.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Base of the power transformer apparatus (two and three winding, autotransformers with and
    /// without tertiary, dry type) and of the reactor: the tests they share. The ratio, leakage
    /// reactance and VFLR sets come once per winding pair: high-low without suffix, high-tertiary
    /// (HT) and low-tertiary (LT); a transformer without tertiary leaves the HT and LT sets empty.
    /// </summary>
    public class Transformer : Apparatus
    {
        /// <summary>
        /// Protected, unlike the other sets, and replaced wholesale by BuildOverallTestList; the
        /// OverallTests override reads and writes it.
        /// </summary>
        protected List<OverallTest> m_cOverallTest = new List<OverallTest>();
        /// <summary>
        /// A single exciting connections object for the apparatus; the exciting tests themselves
        /// are the base list set in the constructor.
        /// </summary>
        private ExcitingConnections m_oExcitingConnections = new ExcitingConnections();
        /// <summary>
        /// Cap-windings come once per winding pair, like the ratio tests; CopyTransformer passes
        /// the result flag to them but to no connections object.
        /// </summary>
        private ObsaroRatioCapWindings m_oDRCapWindings = new ObsaroRatioCapWindings();
        private ObsaroRatioCapWindings m_oDRCapWindingsHT = new ObsaroRatioCapWindings();
        private ObsaroRatioCapWindings m_oDRCapWindingsLT = new ObsaroRatioCapWindings();
        /// <summary>
        /// Ratio connections for each pair; CopyTransformer copies them with Copy(oModel) alone,
        /// without bIncludeResults.
        /// </summary>
        private ObsaroRatioConnections m_oDRConnections = new ObsaroRatioConnections();
        private ObsaroRatioConnections m_oDRConnectionsHT = new ObsaroRatioConnections();
        private ObsaroRatioConnections m_oDRConnectionsLT = new ObsaroRatioConnections();
        /// <summary>
        /// Ratio test rows of each pair; all three lists share the XML item name obsaro-ratio-test,
        /// and only their set names differ.
        /// </summary>
        private List<ObsaroRatioTest> m_cObsaroRatioTest = new List<ObsaroRatioTest>();
        private List<ObsaroRatioTest> m_cObsaroRatioTestHT = new List<ObsaroRatioTest>();
        private List<ObsaroRatioTest> m_cObsaroRatioTestLT = new List<ObsaroRatioTest>();
        /// <summary>
        /// LVTT ratio rows per pair; their connections below use the same ObsaroRatioConnections
        /// type as the ratio connections.
        /// </summary>
        private List<LV_TTRatioTest> m_cLVTTRatioTest = new List<LV_TTRatioTest>();
        private List<LV_TTRatioTest> m_cLVTTRatioTestHT = new List<LV_TTRatioTest>();
        private List<LV_TTRatioTest> m_cLVTTRatioTestLT = new List<LV_TTRatioTest>();
        private ObsaroRatioConnections m_oLVTTRatioConnections = new ObsaroRatioConnections();
        private ObsaroRatioConnections m_oLVTTRatioConnectionsHT = new ObsaroRatioConnections();
        private ObsaroRatioConnections m_oLVTTRatioConnectionsLT = new ObsaroRatioConnections();
        /// <summary>
        /// Only the HT and LT turns ratio sets live here; the high-low tests, connections and
        /// nameplate are base members set in the constructor.
        /// </summary>
        private List<TurnsRatioTest> m_cTurnsRatioTestHT = new List<TurnsRatioTest>();
        private List<TurnsRatioTest> m_cTurnsRatioTestLT = new List<TurnsRatioTest>();
        private TurnsRatioConnections m_oTurnsRatioConnectionsHT = new TurnsRatioConnections();
        private TurnsRatioConnections m_oTurnsRatioConnectionsLT = new TurnsRatioConnections();
        /// <summary>
        /// Nameplates per pair; unlike the connections, they are copied with the result flag.
        /// </summary>
        private TurnsRatioNameplate m_oTurnsRatioNameplateHT = new TurnsRatioNameplate();
        private TurnsRatioNameplate m_oTurnsRatioNameplateLT = new TurnsRatioNameplate();
        /// <summary>
        /// Leakage reactance comes in three forms, three-phase equivalent, per phase and single
        /// phase, each held once per pair.
        /// </summary>
        private List<LR3PhaseEquiv> m_cLR3PhaseEquiv = new List<LR3PhaseEquiv>();
        private List<LR3PhaseEquiv> m_cLR3PhaseEquivHT = new List<LR3PhaseEquiv>();
        private List<LR3PhaseEquiv> m_cLR3PhaseEquivLT = new List<LR3PhaseEquiv>();
        /// <summary>
        /// Per-phase rows come twice per pair, Hi and Lo, giving six lists that all use the item
        /// name lr-perphase-test.
        /// </summary>
        private List<LRPerPhase> m_cLRPerPhaseHi = new List<LRPerPhase>();
        private List<LRPerPhase> m_cLRPerPhaseHiHT = new List<LRPerPhase>();
        private List<LRPerPhase> m_cLRPerPhaseHiLT = new List<LRPerPhase>();
        private List<LRPerPhase> m_cLRPerPhaseLo = new List<LRPerPhase>();
        private List<LRPerPhase> m_cLRPerPhaseLoHT = new List<LRPerPhase>();
        private List<LRPerPhase> m_cLRPerPhaseLoLT = new List<LRPerPhase>();
        private List<LRSinglePhase> m_cLRSinglePhase = new List<LRSinglePhase>();
        private List<LRSinglePhase> m_cLRSinglePhaseHT = new List<LRSinglePhase>();
        private List<LRSinglePhase> m_cLRSinglePhaseLT = new List<LRSinglePhase>();
        /// <summary>
        /// Only HT and LT VFLR lists live here; the high-low list is the base member m_cVflrTest
        /// set in the constructor.
        /// </summary>
        private List<VflrTest> m_cVflrTestsHT = new List<VflrTest>();
        private List<VflrTest> m_cVflrTestsLT = new List<VflrTest>();
        /// <summary>
        /// Single objects rather than lists, each copied by its own Copy; the layout's copy takes
        /// no result flag.
        /// </summary>
        private GasSpaceTest m_oGasSpaceTest = new GasSpaceTest();
        private TransformerLayout m_oTransformerLayout = new TransformerLayout();

        /// <summary>
        /// The base constructor runs first, so every base collection assigned below replaces
        /// whatever base() left there with a new, empty one.
        /// </summary>
        public Transformer()
            : base()
        {
            this.m_cBushingLists = new List<Bushing>();
            this.m_cArresterLists = new List<Arrester>();
            this.m_cBushingTests = new List<BushingTest>();
            this.m_cM7BushingTests = new List<M7BushingTestGroup>();
            this.m_cHotCollarTests = new List<HotCollarTest>();
            this.m_cSurgeArresterTests = new List<SurgeArresterTest>();
            this.m_cExcitingTests = new List<ExcitingTest>();
            this.m_cTurnsRatioTests = new List<TurnsRatioTest>();
            this.m_oTurnsRatioConnections = new TurnsRatioConnections();
            this.m_oTurnsRatioNameplate = new TurnsRatioNameplate();
            this.m_cVflrTest = new List<VflrTest>();
            this.m_cFdsTest = new List<FdsTest>();
            this.m_cTapChangers = new List<TapChanger>();
            this.m_cInsulatingFluidTests = new List<InsulatingFluidTest>();
            this.m_cInsulatingFluidOilQuality = new List<InsulatingFluidOilQuality>();
            this.m_cDissolvedGas = new List<DissolvedGas>();
            // Test sets held as single objects are created empty too, so that CopyTransformer can
            // call Copy on each of them.
            this.m_oWaterContentTest = new WaterContentTest();
            this.m_oManualTest = new ManualTest();
            this.m_oDfrTestSet = new DfrTestSet();
            this.m_oDemagTests = new DemagnetizationTest();
            this.m_oSFRAStandardTestList = new List<SFRAStandardTest>();
            // Both SFRA lists start empty; nothing here adds standard SFRA tests.
            this.m_oSFRACustomTestList = new List<SFRACustomTest>();
            // One winding resistance set for each winding: high and low here, tertiary where the
            // subclass has one.
            this.m_oM7WRTestsWinding1 = new M7WRTestAndConnections() { Winding = EWinding.High };
            this.m_oM7WRTestsWinding2 = new M7WRTestAndConnections() { Winding = EWinding.Low };
        }

        /// <summary>
        /// Overrides the base property so the overall rows live in this class's field and serialize
        /// under overall-test-set with overall-test items.
        /// </summary>
        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public override List<OverallTest> OverallTests
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        [XmlElement("exciting-current-connections")]
        public ExcitingConnections ExcitingConnections { get { return m_oExcitingConnections; } set { m_oExcitingConnections = value; } }

        [XmlElement("obsaro-ratio-cap-windings")]
        public ObsaroRatioCapWindings DRCapWindings { get { return m_oDRCapWindings; } set { m_oDRCapWindings = value; } }

        [XmlElement("obsaro-ratio-cap-windings-ht")]
        public ObsaroRatioCapWindings DRCapWindingsHT { get { return m_oDRCapWindingsHT; } set { m_oDRCapWindingsHT = value; } }

        [XmlElement("obsaro-ratio-cap-windings-lt")]
        public ObsaroRatioCapWindings DRCapWindingsLT { get { return m_oDRCapWindingsLT; } set { m_oDRCapWindingsLT = value; } }

        [XmlElement("obsaro-ratio-connections")]
        public ObsaroRatioConnections DRConnections { get { return m_oDRConnections; } set { m_oDRConnections = value; } }

        [XmlElement("obsaro-ratio-connections-ht")]
        public ObsaroRatioConnections DRConnectionsHT { get { return m_oDRConnectionsHT; } set { m_oDRConnectionsHT = value; } }

        [XmlElement("obsaro-ratio-connections-lt")]
        public ObsaroRatioConnections DRConnectionsLT { get { return m_oDRConnectionsLT; } set { m_oDRConnectionsLT = value; } }

        /// <summary>
        /// The element and item names are the file format; a renamed element no longer matches what
        /// existing files hold.
        /// </summary>
        [XmlArray("obsaro-ratio-test-set")]
        [XmlArrayItem("obsaro-ratio-test")]
        public List<ObsaroRatioTest> ObsaroRatioTest { get { return m_cObsaroRatioTest; } set { m_cObsaroRatioTest = value; } }

        [XmlArray("obsaro-ratio-test-set-ht")]
        [XmlArrayItem("obsaro-ratio-test")]
        public List<ObsaroRatioTest> ObsaroRatioTestHT { get { return m_cObsaroRatioTestHT; } set { m_cObsaroRatioTestHT = value; } }

        [XmlArray("obsaro-ratio-test-set-lt")]
        [XmlArrayItem("obsaro-ratio-test")]
        public List<ObsaroRatioTest> ObsaroRatioTestLT { get { return m_cObsaroRatioTestLT; } set { m_cObsaroRatioTestLT = value; } }

        [XmlArray("lvttratio-test-set")]
        [XmlArrayItem("lvttratio-test")]
        public List<LV_TTRatioTest> LVTTRatioTest { get { return m_cLVTTRatioTest; } set { m_cLVTTRatioTest = value; } }

        [XmlArray("lvttratio-test-set-ht")]
        [XmlArrayItem("lvttratio-test")]
        public List<LV_TTRatioTest> LVTTRatioTestHT { get { return m_cLVTTRatioTestHT; } set { m_cLVTTRatioTestHT = value; } }

        [XmlArray("lvttratio-test-set-lt")]
        [XmlArrayItem("lvttratio-test")]
        public List<LV_TTRatioTest> LVTTRatioTestLT { get { return m_cLVTTRatioTestLT; } set { m_cLVTTRatioTestLT = value; } }

        /// <summary>
        /// Connections are single objects and use XmlElement, while test sets are lists and use
        /// XmlArray with an item name.
        /// </summary>
        [XmlElement("lvttratio-connections")]
        public ObsaroRatioConnections LVTTRatioConnections { get { return m_oLVTTRatioConnections; } set { m_oLVTTRatioConnections = value; } }

        [XmlElement("lvttratio-connections-ht")]
        public ObsaroRatioConnections LVTTRatioConnectionsHT { get { return m_oLVTTRatioConnectionsHT; } set { m_oLVTTRatioConnectionsHT = value; } }

        [XmlElement("lvttratio-connections-lt")]
        public ObsaroRatioConnections LVTTRatioConnectionsLT { get { return m_oLVTTRatioConnectionsLT; } set { m_oLVTTRatioConnectionsLT = value; } }

        /// <summary>
        /// The HT and LT turns ratio sets each have their own connections and nameplate elements
        /// below, so a pair's ratio data is complete without the high-low members.
        /// </summary>
        [XmlArray("turns-ratio-test-set-ht")]
        [XmlArrayItem("turns-ratio-test")]
        public List<TurnsRatioTest> TurnsRatioTestHT { get { return m_cTurnsRatioTestHT; } set { m_cTurnsRatioTestHT = value; } }

        [XmlArray("turns-ratio-test-set-lt")]
        [XmlArrayItem("turns-ratio-test")]
        public List<TurnsRatioTest> TurnsRatioTestLT { get { return m_cTurnsRatioTestLT; } set { m_cTurnsRatioTestLT = value; } }

        [XmlElement("turns-ratio-connections-ht")]
        public TurnsRatioConnections TurnsRatioConnectionsHT { get { return m_oTurnsRatioConnectionsHT; } set { m_oTurnsRatioConnectionsHT = value; } }

        [XmlElement("turns-ratio-connections-lt")]
        public TurnsRatioConnections TurnsRatioConnectionsLT { get { return m_oTurnsRatioConnectionsLT; } set { m_oTurnsRatioConnectionsLT = value; } }

        [XmlElement("turns-ratio-nameplate-ht")]
        public TurnsRatioNameplate TurnsRatioNameplateHT { get { return m_oTurnsRatioNameplateHT; } set { m_oTurnsRatioNameplateHT = value; } }

        [XmlElement("turns-ratio-nameplate-lt")]
        public TurnsRatioNameplate TurnsRatioNameplateLT { get { return m_oTurnsRatioNameplateLT; } set { m_oTurnsRatioNameplateLT = value; } }

        /// <summary>
        /// The three-phase equivalent sets use lr-3phase-equiv-test items; the pair suffix -ht or
        /// -lt closes the set name, as it does for every pair set.
        /// </summary>
        [XmlArray("lr-3phase-equiv-test-set")]
        [XmlArrayItem("lr-3phase-equiv-test")]
        public List<LR3PhaseEquiv> LR3PhaseEquiv { get { return m_cLR3PhaseEquiv; } set { m_cLR3PhaseEquiv = value; } }

        [XmlArray("lr-3phase-equiv-test-set-ht")]
        [XmlArrayItem("lr-3phase-equiv-test")]
        public List<LR3PhaseEquiv> LR3PhaseEquivHT { get { return m_cLR3PhaseEquivHT; } set { m_cLR3PhaseEquivHT = value; } }

        [XmlArray("lr-3phase-equiv-test-set-lt")]
        [XmlArrayItem("lr-3phase-equiv-test")]
        public List<LR3PhaseEquiv> LR3PhaseEquivLT { get { return m_cLR3PhaseEquivLT; } set { m_cLR3PhaseEquivLT = value; } }

        /// <summary>
        /// The hi or lo part of the set name comes before the pair suffix:
        /// lr-perphase-hi-test-set-ht is the Hi list of the high-tertiary pair.
        /// </summary>
        [XmlArray("lr-perphase-hi-test-set")]
        [XmlArrayItem("lr-perphase-test")]
        public List<LRPerPhase> LRPerPhaseHi { get { return m_cLRPerPhaseHi; } set { m_cLRPerPhaseHi = value; } }

        [XmlArray("lr-perphase-hi-test-set-ht")]
        [XmlArrayItem("lr-perphase-test")]
        public List<LRPerPhase> LRPerPhaseHiHT { get { return m_cLRPerPhaseHiHT; } set { m_cLRPerPhaseHiHT = value; } }

        [XmlArray("lr-perphase-hi-test-set-lt")]
        [XmlArrayItem("lr-perphase-test")]
        public List<LRPerPhase> LRPerPhaseHiLT { get { return m_cLRPerPhaseHiLT; } set { m_cLRPerPhaseHiLT = value; } }

        [XmlArray("lr-perphase-lo-test-set")]
        [XmlArrayItem("lr-perphase-test")]
        public List<LRPerPhase> LRPerPhaseLo { get { return m_cLRPerPhaseLo; } set { m_cLRPerPhaseLo = value; } }

        [XmlArray("lr-perphase-lo-test-set-ht")]
        [XmlArrayItem("lr-perphase-test")]
        public List<LRPerPhase> LRPerPhaseLoHT { get { return m_cLRPerPhaseLoHT; } set { m_cLRPerPhaseLoHT = value; } }

        [XmlArray("lr-perphase-lo-test-set-lt")]
        [XmlArrayItem("lr-perphase-test")]
        public List<LRPerPhase> LRPerPhaseLoLT { get { return m_cLRPerPhaseLoLT; } set { m_cLRPerPhaseLoLT = value; } }

        /// <summary>
        /// The single-phase sets follow the same pattern, with lr-singlephase-test items.
        /// </summary>
        [XmlArray("lr-singlephase-test-set")]
        [XmlArrayItem("lr-singlephase-test")]
        public List<LRSinglePhase> LRSinglePhase { get { return m_cLRSinglePhase; } set { m_cLRSinglePhase = value; } }

        [XmlArray("lr-singlephase-test-set-ht")]
        [XmlArrayItem("lr-singlephase-test")]
        public List<LRSinglePhase> LRSinglePhaseHT { get { return m_cLRSinglePhaseHT; } set { m_cLRSinglePhaseHT = value; } }

        [XmlArray("lr-singlephase-test-set-lt")]
        [XmlArrayItem("lr-singlephase-test")]
        public List<LRSinglePhase> LRSinglePhaseLT { get { return m_cLRSinglePhaseLT; } set { m_cLRSinglePhaseLT = value; } }

        [XmlArray("vflr-test-set-ht")]
        [XmlArrayItem("vflr-test")]
        public List<VflrTest> VflrTestsHT { get { return m_cVflrTestsHT; } set { m_cVflrTestsHT = value; } }

        [XmlArray("vflr-test-set-lt")]
        [XmlArrayItem("vflr-test")]
        public List<VflrTest> VflrTestsLT { get { return m_cVflrTestsLT; } set { m_cVflrTestsLT = value; } }

        /// <summary>
        /// A single gas-space element, copied with the result flag.
        /// </summary>
        [XmlElement("gas-space")]
        public GasSpaceTest GasSpaceTest { get { return m_oGasSpaceTest; } set { m_oGasSpaceTest = value; } }

        [XmlElement("transformer-layout")]
        public TransformerLayout TransformerLayout { get { return m_oTransformerLayout; } set { m_oTransformerLayout = value; } }

        /// <summary>
        /// Replaces the overall rows with one empty row per insulation definition, LineId "1"
        /// upwards.
        /// </summary>
        protected void BuildOverallTestList(EInsulation[] aeInsulationDefs)
        {
            // A new list rather than Clear, so a list handed out earlier by OverallTests keeps its
            // rows; all existing rows and their results are dropped from this apparatus.
            m_cOverallTest = new List<OverallTest>();
            for (int i = 0; i < aeInsulationDefs.Length; i++)
            {
                // LineId is the 1-based position as text: three definitions give rows "1", "2" and
                // "3", each carrying its insulation in array order; an empty array leaves no rows.
                m_cOverallTest.Add(new OverallTest() { LineId = (i + 1).ToString(), Insulation = aeInsulationDefs[i] });
            }
        }

        /// <summary>
        /// The overall test's row circuits of eApparatus, for the M4100 and for the M7 in single
        /// and dual mode.
        /// </summary>
        protected void InitOverallTestRowCircuits(EApparatus eApparatus)
        {
            // Three lookups for the same apparatus and overall test, differing only in HV mode;
            // each result goes into a base field, replacing what was there.
            m_eM4100OverallTestRowCircuits = CircuitFactory.GetCircuits(eApparatus, ETest.Overall, EHVMode.M4100);
            m_eM7SingleOverallTestRowCircuits = CircuitFactory.GetCircuits(eApparatus, ETest.Overall, EHVMode.Single);
            m_eM7DualOverallTestRowCircuits = CircuitFactory.GetCircuits(eApparatus, ETest.Overall, EHVMode.Dual);
        }

        /// <summary>
        /// The insulation resistance connections of the manual test; source and core to earth
        /// unless the transformer has windings to test against each other.
        /// </summary>
        protected virtual EInsResConnection[] ManualDataConnectionDefs
        {
            // A new array on every read, so a caller can change it without affecting later reads;
            // its order is the order of the built connections.
            get { return new EInsResConnection[] { EInsResConnection.SrcToEarth, EInsResConnection.CoreToEarth }; }
        }

        /// <summary>
        /// Builds one manual connection per ManualDataConnectionDefs entry; the list is stored on
        /// the manual test and returned.
        /// </summary>
        public List<ManualConnection> BuildManualDataConnections()
        {
            // Delegates with bStore set, so every call replaces the manual test's connection list.
            return BuildManualDataConnections(true);
        }

        /// <summary>
        /// As BuildManualDataConnections(), but the list is stored on the manual test only when
        /// bStore is set, so a caller can compare it with what a session holds.
        /// </summary>
        public List<ManualConnection> BuildManualDataConnections(bool bStore)
        {
            // With the default definitions the list holds two connections, SrcToEarth then
            // CoreToEarth; an override changes both count and order.
            List<ManualConnection> cConnections = new List<ManualConnection>();
            foreach (EInsResConnection eConnection in ManualDataConnectionDefs)
            {
                ManualConnection oConnection = new ManualConnection();
                // Only the connection kind is set; every other field keeps what a new
                // ManualConnection holds.
                oConnection.Fields.Connection = eConnection;
                cConnections.Add(oConnection);
            }
            // The same list instance is stored and returned, so later changes through the returned
            // list show on the manual test, which the constructor creates.
            if (bStore)
                m_oManualTest.ManualConnection = cConnections;
            // A caller passing false gets a fresh list to compare, while the manual test keeps its
            // own.
            return cConnections;
        }

        /// <summary>
        /// Copies the shared apparatus data and every test set of this class into oNew; a
        /// subclass Copy then copies what it adds.
        /// </summary>
        public void CopyTransformer(Transformer oNew, DataModel oModel, bool bIncludeResults)
        {
            // Runs first, so any of the sets below that CopyApparatus also fills are overwritten
            // by the copies made here.
            CopyApparatus(oNew, oModel, bIncludeResults);

            // Lists are copied through DataModel.CopyApparatusList with the result flag;
            // OverallTests is an override, so a further subclass override decides which list is
            // read and written.
            oNew.OverallTests = DataModel.CopyApparatusList<OverallTest>(this.OverallTests, oModel, bIncludeResults);
            // Bushings through TapChangers are properties of the base class, copied here along
            // with this class's own sets.
            oNew.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
            oNew.Arresters = DataModel.CopyApparatusList<Arrester>(this.Arresters, oModel, bIncludeResults);
            oNew.BushingTests = DataModel.CopyApparatusList<BushingTest>(this.BushingTests, oModel, bIncludeResults);
            oNew.M7BushingTests = DataModel.CopyApparatusList<M7BushingTestGroup>(this.M7BushingTests, oModel, bIncludeResults);
            oNew.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            oNew.SurgeArresterTests = DataModel.CopyApparatusList<SurgeArresterTest>(this.SurgeArresterTests, oModel, bIncludeResults);
            oNew.ExcitingTests = DataModel.CopyApparatusList<ExcitingTest>(this.ExcitingTests, oModel, bIncludeResults);
            oNew.TurnsRatioTests = DataModel.CopyApparatusList<TurnsRatioTest>(this.TurnsRatioTests, oModel, bIncludeResults);
            // Single objects are copied by their own Copy, called on this instance's value, so
            // each must be non-null here; connections objects get no result flag.
            oNew.TurnsRatioConnections = this.TurnsRatioConnections.Copy(oModel);
            oNew.TurnsRatioNameplate = this.TurnsRatioNameplate.Copy(oModel, bIncludeResults);
            oNew.InsulatingFluidTests = DataModel.CopyApparatusList<InsulatingFluidTest>(this.InsulatingFluidTests, oModel, bIncludeResults);
            oNew.InsulatingFluidOilQuality = DataModel.CopyApparatusList<InsulatingFluidOilQuality>(this.InsulatingFluidOilQuality, oModel, bIncludeResults);
            oNew.DissolvedGas = DataModel.CopyApparatusList<DissolvedGas>(this.DissolvedGas, oModel, bIncludeResults);
            oNew.WaterContentTest = this.WaterContentTest.Copy(oModel, bIncludeResults);
            oNew.ManualTest = this.ManualTest.Copy(oModel, bIncludeResults);
            oNew.TapChangers = DataModel.CopyApparatusList<TapChanger>(this.TapChangers, oModel, bIncludeResults);
            oNew.ExcitingConnections = this.ExcitingConnections.Copy(oModel);
            oNew.DRCapWindings = this.DRCapWindings.Copy(oModel, bIncludeResults);
            oNew.DRCapWindingsHT = this.DRCapWindingsHT.Copy(oModel, bIncludeResults);
            oNew.DRCapWindingsLT = this.DRCapWindingsLT.Copy(oModel, bIncludeResults);
            oNew.DRConnections = this.DRConnections.Copy(oModel);
            oNew.DRConnectionsHT = this.DRConnectionsHT.Copy(oModel);
            oNew.DRConnectionsLT = this.DRConnectionsLT.Copy(oModel);
            oNew.ObsaroRatioTest = DataModel.CopyApparatusList<ObsaroRatioTest>(this.ObsaroRatioTest, oModel, bIncludeResults);
            oNew.ObsaroRatioTestHT = DataModel.CopyApparatusList<ObsaroRatioTest>(this.ObsaroRatioTestHT, oModel, bIncludeResults);
            oNew.ObsaroRatioTestLT = DataModel.CopyApparatusList<ObsaroRatioTest>(this.ObsaroRatioTestLT, oModel, bIncludeResults);
            oNew.LVTTRatioTest = DataModel.CopyApparatusList<LV_TTRatioTest>(this.LVTTRatioTest, oModel, bIncludeResults);
            oNew.LVTTRatioTestHT = DataModel.CopyApparatusList<LV_TTRatioTest>(this.LVTTRatioTestHT, oModel, bIncludeResults);
            oNew.LVTTRatioTestLT = DataModel.CopyApparatusList<LV_TTRatioTest>(this.LVTTRatioTestLT, oModel, bIncludeResults);
            oNew.LVTTRatioConnections = this.LVTTRatioConnections.Copy(oModel);
            oNew.LVTTRatioConnectionsHT = this.LVTTRatioConnectionsHT.Copy(oModel);
            oNew.LVTTRatioConnectionsLT = this.LVTTRatioConnectionsLT.Copy(oModel);
            oNew.TurnsRatioTestHT = DataModel.CopyApparatusList<TurnsRatioTest>(this.TurnsRatioTestHT, oModel, bIncludeResults);
            oNew.TurnsRatioTestLT = DataModel.CopyApparatusList<TurnsRatioTest>(this.TurnsRatioTestLT, oModel, bIncludeResults);
            oNew.TurnsRatioConnectionsHT = this.TurnsRatioConnectionsHT.Copy(oModel);
            oNew.TurnsRatioConnectionsLT = this.TurnsRatioConnectionsLT.Copy(oModel);
            oNew.TurnsRatioNameplateHT = this.TurnsRatioNameplateHT.Copy(oModel, bIncludeResults);
            oNew.TurnsRatioNameplateLT = this.TurnsRatioNameplateLT.Copy(oModel, bIncludeResults);
            oNew.LR3PhaseEquiv = DataModel.CopyApparatusList<LR3PhaseEquiv>(this.LR3PhaseEquiv, oModel, bIncludeResults);
            oNew.LR3PhaseEquivHT = DataModel.CopyApparatusList<LR3PhaseEquiv>(this.LR3PhaseEquivHT, oModel, bIncludeResults);
            oNew.LR3PhaseEquivLT = DataModel.CopyApparatusList<LR3PhaseEquiv>(this.LR3PhaseEquivLT, oModel, bIncludeResults);
            oNew.LRPerPhaseHi = DataModel.CopyApparatusList<LRPerPhase>(this.LRPerPhaseHi, oModel, bIncludeResults);
            oNew.LRPerPhaseHiHT = DataModel.CopyApparatusList<LRPerPhase>(this.LRPerPhaseHiHT, oModel, bIncludeResults);
            oNew.LRPerPhaseHiLT = DataModel.CopyApparatusList<LRPerPhase>(this.LRPerPhaseHiLT, oModel, bIncludeResults);
            oNew.LRPerPhaseLo = DataModel.CopyApparatusList<LRPerPhase>(this.LRPerPhaseLo, oModel, bIncludeResults);
            oNew.LRPerPhaseLoHT = DataModel.CopyApparatusList<LRPerPhase>(this.LRPerPhaseLoHT, oModel, bIncludeResults);
            oNew.LRPerPhaseLoLT = DataModel.CopyApparatusList<LRPerPhase>(this.LRPerPhaseLoLT, oModel, bIncludeResults);
            oNew.LRSinglePhase = DataModel.CopyApparatusList<LRSinglePhase>(this.LRSinglePhase, oModel, bIncludeResults);
            oNew.LRSinglePhaseHT = DataModel.CopyApparatusList<LRSinglePhase>(this.LRSinglePhaseHT, oModel, bIncludeResults);
            oNew.LRSinglePhaseLT = DataModel.CopyApparatusList<LRSinglePhase>(this.LRSinglePhaseLT, oModel, bIncludeResults);
            oNew.VflrTestsHT = DataModel.CopyApparatusList<VflrTest>(this.VflrTestsHT, oModel, bIncludeResults);
            oNew.VflrTestsLT = DataModel.CopyApparatusList<VflrTest>(this.VflrTestsLT, oModel, bIncludeResults);
            // The gas space copy takes the result flag; the layout copy takes none.
            oNew.GasSpaceTest = this.GasSpaceTest.Copy(oModel, bIncludeResults);
            oNew.TransformerLayout = this.TransformerLayout.Copy(oModel);
        }
    }
}
