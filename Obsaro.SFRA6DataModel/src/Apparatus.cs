using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obsaro.DtaCommon;
using Obsaro.IO;
using static Obsaro.SFRA6DataModel.LocalizedStrings.SR;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class to hold the details specific to an fixed-geometry object in a station.
    /// </summary>
    /// <remarks></remarks>
    public class Apparatus
    {
        // Overall admin data
        private AdminData m_oAdminData = new AdminData();

        // Overall test conditions data
        private TestConditions m_oTestConditions = new TestConditions();

        // SFRA Admin Data
        private SFRA_AdminData m_oSFRAAdminData = new SFRA_AdminData();
        /// <summary>
        /// Stores the SFRA remote traces
        /// </summary>
        /// <remarks></remarks>
        [XmlIgnore()]
        public List<AnalysisTrace> SFRARemoteTraces { get; set; } = new List<AnalysisTrace>();
        
        /// <summary>
        /// These test and equipment lists are not created by the constructor and stay null until a
        /// subclass, loader or caller assigns them; callers must test for null first.
        /// </summary>
        protected List<BushingTest> m_cBushingTests;
        protected List<M7BushingTestGroup> m_cM7BushingTests;
        protected List<ExcitingTest> m_cExcitingTests;
        protected List<Bushing> m_cBushingLists;
        protected List<Arrester> m_cArresterLists;
        protected List<SurgeArresterTest> m_cSurgeArresterTests;
        protected List<HotCollarTest> m_cHotCollarTests;
        protected List<InsulatingFluidTest> m_cInsulatingFluidTests;
        /// <summary>
        /// The XML element and array names below are the persisted file format; renaming one breaks
        /// reading of previously saved files.
        /// </summary>
        [XmlElement("admin-data")]
        public AdminData AdminData { get { return m_oAdminData; } set { m_oAdminData = value; } }

        [XmlElement("test-conditions")]
        public TestConditions TestConditions { get { return m_oTestConditions; } set { m_oTestConditions = value; } }

        [XmlElement("sfra-admin-data")]
        public SFRA_AdminData SFRAAdminData { get { return m_oSFRAAdminData; } set { m_oSFRAAdminData = value; } }
        [XmlArray("bushing-test-set")]
        [XmlArrayItem("bushing-test")]
        public List<BushingTest> BushingTests { get { return m_cBushingTests; } set { m_cBushingTests = value; } }
        [XmlArray("m7-bushing-test-set")]
        [XmlArrayItem("m7-bushing-test")]
        public List<M7BushingTestGroup> M7BushingTests { get { return m_cM7BushingTests; } set { m_cM7BushingTests = value; } }
        [XmlArray("exciting-current-test-set")]
        [XmlArrayItem("exciting-current-test")]
        public List<ExcitingTest> ExcitingTests { get { return m_cExcitingTests; } set { m_cExcitingTests = value; } }
        [XmlArray("bushing-designations")]
        [XmlArrayItem("bushing")]
        public List<Bushing> Bushings { get { return m_cBushingLists; } set { m_cBushingLists = value; } }
        [XmlArray("arresters")]
        [XmlArrayItem("arrester")]
        public List<Arrester> Arresters { get { return m_cArresterLists; } set { m_cArresterLists = value; } }
        [XmlArray("surge-arrester-test-set")]
        [XmlArrayItem("surge-arrester-test")]
        public List<SurgeArresterTest> SurgeArresterTests { get { return m_cSurgeArresterTests; } set { m_cSurgeArresterTests = value; } }
        /// <summary>
        /// Public property allowing users' create, read, update, and delete capacitor test set details (such as bushing tests)
        /// </summary>
        [XmlArray("hot-collar-test-set")]
        [XmlArrayItem("hot-collar-test")]
        public List<HotCollarTest> HotCollarTests { get { return m_cHotCollarTests; } set { m_cHotCollarTests = value; } }

        /// <summary>
        /// Public property allowing users' create, read, update, and delete insulatingfluid test set details 
        /// </summary>
        [XmlArray("insulatingfluid-test-set")]
        [XmlArrayItem("insulatingfluid-test")]
        public List<InsulatingFluidTest> InsulatingFluidTests { get { return m_cInsulatingFluidTests; } set { m_cInsulatingFluidTests = value; } }

        /// <summary>
        /// Created empty by the constructor, so this list is non-null on a freshly built apparatus
        /// even though its element name remains in the file format.
        /// </summary>
        protected List<DiagnosticTest> m_cObsoleteDiagnosticTests;

        [XmlArray("diagnostic-test-set")]
        [XmlArrayItem("diagnostic-test")]
        public List<DiagnosticTest> ObsoleteDiagnosticTests { get { return m_cObsoleteDiagnosticTests; } set { m_cObsoleteDiagnosticTests = value; } }

        /// <summary>
        /// Also created empty by the constructor, unlike most of the other lists here.
        /// </summary>
        protected List<ConfigurablePowerFactorTest> m_cConfigurablePowerFactorTests;

        /// <summary>
        /// Public property allowing creation/reading/updating/deleting of configurable power factor tests
        /// </summary>
        [XmlArray("configurable-powerfactor-test-set")]
        [XmlArrayItem("configurable-powerfactor-test")]
        public List<ConfigurablePowerFactorTest> ConfigurablePowerFactorTests { get { return m_cConfigurablePowerFactorTests; } set { m_cConfigurablePowerFactorTests = value; } }

        /// <summary>
        /// Public property allowing users' create, read, update, and delete tap changer details 
        /// </summary>
        protected List<TapChanger> m_cTapChangers;
        /// <summary>
        /// Left null by this class; AddTapChanger, RemoveTapChanger and FindTapChanger all
        /// enumerate it directly, so it must be assigned before any of them is called.
        /// </summary>
        [XmlArray("tapchangers")]
        [XmlArrayItem("tapchanger")]
        public List<TapChanger> TapChangers { get { return m_cTapChangers; } set { m_cTapChangers = value; } }


        protected List<InsulatingFluidOilQuality> m_cInsulatingFluidOilQuality;

        /// <summary>
        /// Public property allowing users' create, read, update, and delete Insulating Fluid Oil Quality details 
        /// </summary>
        [XmlArray("insulating-fluid-oil-quality-set")]
        [XmlArrayItem("insulating-fluid-oil-quality")]
        public List<InsulatingFluidOilQuality> InsulatingFluidOilQuality { get { return m_cInsulatingFluidOilQuality; } set { m_cInsulatingFluidOilQuality = value; } }

        protected List<TurnsRatioTest> m_cTurnsRatioTests;
        [XmlArray("turns-ratio-test-set")]
        [XmlArrayItem("turns-ratio-test")]
        public List<TurnsRatioTest> TurnsRatioTests { get { return m_cTurnsRatioTests; } set { m_cTurnsRatioTests = value; } }

        protected List<ObsaroDCTest> m_cObsaroDCTests;

        /// <summary>
        /// Public property allowing users' create, read, update, and delete M5100 tests 
        /// </summary>
        [XmlArray("dobledc-test-set")]
        [XmlArrayItem("dobledc-test")]
        public List<ObsaroDCTest> ObsaroDCTests { get { return m_cObsaroDCTests; } set { m_cObsaroDCTests = value; } }

        // DGA Data
        protected List<DissolvedGas> m_cDissolvedGas;

        /// <summary>
        /// Public property allowing users' create, read, update, and delete DGA test
        /// </summary>
        [XmlArray("dissolved-gas")]

        public List<DissolvedGas> DissolvedGas { get { return m_cDissolvedGas; } set { m_cDissolvedGas = value; } }

        /// <summary>
        /// Public virtual property for returning many manual winding resistance tests
        /// </summary>
        [XmlArray("winding-resistance-test-set")]
        [XmlArrayItem("winding-resistance-test")]
        public virtual List<ManualWindingResistanceTest> ManualWindingResistanceTests { get { return null; } set { } }

        /// <summary>
        /// Public virtual property for returning a single winding resistance winding detail
        /// </summary>
        [XmlElement("winding-resistance-winding-detail")]
        public virtual WindingResistanceWindingDetail WindingResistanceWindingDetail { get { return null; } set { } }

        /// <summary>
        /// The three winding sets are copied by CopyApparatus only when the target apparatus
        /// already holds a non-null set for that winding.
        /// </summary>
        protected M7WRTestAndConnections m_oM7WRTestsWinding1;
        /// <summary>
        /// Public virtual property for returning a single M7 winding resistance test set for winding 1, where phase 1,2,3 is a single test set
        /// </summary>
        [XmlElement("m7winding-resistance-tests-winding-1")]
        public virtual M7WRTestAndConnections M7WRTestsWinding1 { get { return m_oM7WRTestsWinding1; } set { m_oM7WRTestsWinding1 = value; } }
        protected M7WRTestAndConnections m_oM7WRTestsWinding2;
        /// <summary>
        /// Public virtual property for returning a single M7 winding resistance test set for winding 2, where phase 1,2,3 is a single test set
        /// </summary>
        [XmlElement("m7winding-resistance-tests-winding-2")]
        public virtual M7WRTestAndConnections M7WRTestsWinding2 { get { return m_oM7WRTestsWinding2; } set { m_oM7WRTestsWinding2 = value; } }
        protected M7WRTestAndConnections m_oM7WRTestsWinding3;
        /// <summary>
        /// Public virtual property for returning a single M7 winding resistance test set for winding 3, where phase 1,2,3 is a single test set
        /// </summary>
        [XmlElement("m7winding-resistance-tests-winding-3")]
        public virtual M7WRTestAndConnections M7WRTestsWinding3 { get { return m_oM7WRTestsWinding3; } set { m_oM7WRTestsWinding3 = value; } }

        protected DemagnetizationTest m_oDemagTests;
        /// <summary>
        /// Public virtual property for returning a single M7 demagnetization tests
        /// </summary>
        [XmlElement("demagnetization-test-set")]
        public virtual DemagnetizationTest DemagTests { get { return m_oDemagTests; } set { m_oDemagTests = value; } }

        /// <summary>
        /// The BuildDefaultDfrTestList methods add rows straight into this set, so it must be
        /// assigned before any of them runs.
        /// </summary>
        protected DfrTestSet m_oDfrTestSet;
        /// <summary>
        /// Public property for the DFR test set for M5100
        /// </summary>
        [XmlElement("dfr-test-set")]
        public DfrTestSet DfrTestSet { get { return m_oDfrTestSet; } set { m_oDfrTestSet = value; } }

        protected List<VflrTest> m_cVflrTest;

        /// <summary>
        /// Public property allowing users' create, read, update, and delete VFLR test set details 
        /// </summary>
        [XmlArray("vflr-test-set")]
        [XmlArrayItem("vflr-test")]
        public List<VflrTest> VflrTests { get { return m_cVflrTest; } set { m_cVflrTest = value; } }

        protected List<FdsTest> m_cFdsTest;

        /// <summary>
        /// Public property allowing users' create, read, update, and delete FDS test 
        /// </summary>
        [XmlArray("fds-test-set")]
        [XmlArrayItem("fds-test")]
        public List<FdsTest> FdsTests { get { return m_cFdsTest; } set { m_cFdsTest = value; } }

        /// <summary>
        /// The summary below sits between the attributes and the property, so documentation tools
        /// do not attach it to this property.
        /// </summary>
        protected List<CurrentTransformerKneepointTest> m_cKneepointTests;
        [XmlArray("kneepoint-test-set")]
        [XmlArrayItem("kneepoint-test")]
        /// <summary>
        /// Public property allowing users' create, read, update, and delete kneepoint test 
        /// </summary>
        public List<CurrentTransformerKneepointTest> KneepointTests { get { return m_cKneepointTests; } set { m_cKneepointTests = value; } }

        // Water Cooling
        [XmlIgnore()]
        public virtual WaterCooling CoolingDetail { get { return null; } set { } }

        /// <summary>
        /// Not copied by CopyApparatus; a copy keeps whatever the target already holds here.
        /// </summary>
        protected ManualTest m_oManualTest;

        /// <summary>
        /// Public property allowing users' create, read, update, and delete data to attach to a ManualTest instance
        /// </summary>
        [XmlElement("manual-data")]
        public ManualTest ManualTest { get { return m_oManualTest; } set { m_oManualTest = value; } }

        protected WaterContentTest m_oWaterContentTest;

        /// <summary>
        /// Public property allowing users' create, read, update, and delete data to attach to a WaterContentTest instance
        /// </summary>
        [XmlElement("water-content")]
        public WaterContentTest WaterContentTest { get { return m_oWaterContentTest; } set { m_oWaterContentTest = value; } }

        protected TurnsRatioConnections m_oTurnsRatioConnections;
        /// <summary>
        /// Public property allowing users' create, read, update, and delete turns ratio connection data 
        /// </summary>
        [XmlElement("turns-ratio-connections")]
        public TurnsRatioConnections TurnsRatioConnections { get { return m_oTurnsRatioConnections; } set { m_oTurnsRatioConnections = value; } }

        protected TurnsRatioNameplate m_oTurnsRatioNameplate;
        /// <summary>
        /// Public property allowing users' create, read, update, and delete turns ratio nameplate data 
        /// </summary>
        [XmlElement("turns-ratio-nameplate")]
        public TurnsRatioNameplate TurnsRatioNameplate { get { return m_oTurnsRatioNameplate; } set { m_oTurnsRatioNameplate = value; } }

        // Capacitor (all M5100) and Shunt reactors (all sizes) contain data fitting into
        // the capacitors object.
        protected List<ContactResistanceTest> m_cConfigurableContactResistanceTests;
        /// <summary>
        /// Public property for the set of contact resistance tests, needed for the 3.8.10 version of the MSL for M5100 breakers and installed in this base class until a shunt reactor dll is created.
        /// </summary>
        [XmlArray("configurable-contact-resistance-test-set")]
        [XmlArrayItem("contact-resistance-test")]
        public List<ContactResistanceTest> ConfigurableContactResistanceTests
        {
            get
            {
                // The constructor fills this with an empty list, so it is non-null unless a caller
                // or the deserializer sets it to null.
                return m_cConfigurableContactResistanceTests;
            }
            set
            {
                m_cConfigurableContactResistanceTests = value;
            }
        }

        /// <summary>
        /// Used to retrieve a list of capacitors in order from top to bottom. Returns
        /// a shallow copy that should be used to read only.
        /// </summary>
        [XmlIgnore()]
        public virtual List<Capacitor> CapacitorList { get { return null; } set { } }

        // OutageConditions are for M5100
        /// <summary>
        /// OutageCondition is for M5100
        /// </summary>
        [XmlIgnore()]
        public virtual OutageConditions OutageConditions { get { return null; } set { } }

        /// <summary>
        /// Both SFRA lists are copied unconditionally by CopyApparatus, replacing whatever the
        /// target held, unlike the conditionally copied lists.
        /// </summary>
        protected List<SFRAStandardTest> m_oSFRAStandardTestList;
        /// <summary>
        /// Public property allowing users' create, read, update, and delete standard Sweep Frequency Response Analysis (SFRA) test set details
        /// </summary>
        [XmlArray("sfra-standard-test-set")]
        [XmlArrayItem("sfra-standard-test-row-set")]
        public List<SFRAStandardTest> SFRAStandardTestList { get { return m_oSFRAStandardTestList; } set { m_oSFRAStandardTestList = value; } }

        protected List<SFRACustomTest> m_oSFRACustomTestList;
        /// <summary>
        /// Public property allowing users' create, read, update, and delete custom Sweep Frequency Response Analysis (SFRA) test set details
        /// </summary>
        [XmlArray("sfra-custom-test-set")]
        [XmlArrayItem("sfra-custom-test-row-set")]
        public List<SFRACustomTest> SFRACustomTestList { get { return m_oSFRACustomTestList; } set { m_oSFRACustomTestList = value; } }

        // Overall test data. Overall test data only channel definitions are placed in the base class.
        // The base class is overridden in several subclasses where there are additional details.
        [XmlIgnore()]
        public virtual List<OverallTest> OverallTests { get { return null; } set { } }
        /// <summary>
        /// Only these four apparatus types report a standard SFRA test plan; add a type here to
        /// enable it.
        /// </summary>
        [XmlIgnore()]
        private EApparatus[] SFRA_ApparatusTypesWithStdTestPlan = new EApparatus[] { EApparatus.DoubleBreakerC1, EApparatus.DoubleBreakerC2, EApparatus.DoubleBreakerC3, EApparatus.DoubleBreakerC4 };
        /// <summary> M7SingleOverallTestRowCircuits </summary>
        protected ECircuitDescription[] m_eM7SingleOverallTestRowCircuits;

        /// <summary> M7DualOverallTestRowCircuits </summary>
        protected ECircuitDescription[] m_eM7DualOverallTestRowCircuits;
        /// <summary> M7DualOverallTestRowCircuits for M4100 </summary>
        protected ECircuitDescription[] m_eM4100OverallTestRowCircuits;

        /// <summary>
        /// Only the contact resistance, diagnostic and configurable power factor lists are created
        /// here; the others start null.
        /// </summary>
        public Apparatus()
        {
            ConfigurableContactResistanceTests = new List<ContactResistanceTest>();
            ObsoleteDiagnosticTests = new List<DiagnosticTest>();
            ConfigurablePowerFactorTests = new List<ConfigurablePowerFactorTest>();            
        }

        /// <summary>
        /// Default Test Plans for SFRA application has not been finalized yet; this method returns whether an apparatus has implemented standard test plan
        /// </summary>
        /// <returns></returns>
        public bool IsSFRAStandardTestPlanSupported(EApparatus eThisApparatus)
        {
            // Linear search over a four-entry array; returns true on the first match.
            foreach (EApparatus eApparatus in SFRA_ApparatusTypesWithStdTestPlan)
            {
                //If the IEDApparatus is in SFRA_ApparatusTypesWithStdTestPlan lists, then return true
                if (eApparatus == eThisApparatus) return true;
            }
            //If the IEDApparatus is NOT in SFRA_ApparatusTypesWithStdTestPlan lists, then return false   
            return false;
        }

        /// <summary>
        /// Returns a new list containing the same group objects, so adding or removing entries does
        /// not change M7BushingTests, but editing a group does. An empty list is returned when
        /// M7BushingTests is null.
        /// </summary>
        public List<M7BushingTestGroup> GetBushingTestGroups()
        {
            List<M7BushingTestGroup> cList = new List<M7BushingTestGroup>();
            if (this.M7BushingTests != null)
            {
                foreach (M7BushingTestGroup tempGroup in this.M7BushingTests)
                {
                    cList.Add(tempGroup);
                }
            }
            return cList;
        }
    
        /// <summary>
        /// Copies data from this apparatus into apparatus oNew
        /// </summary>
        /// <param name="bIncludeResults">Whether to copy results</param>
        /// <remarks></remarks>
        public void CopyApparatus(Apparatus oNew, DataModel oModel, bool bIncludeResults)
        {
            // Admin data and test conditions are always copied; both are expected to be non-null
            // on this apparatus.
            oNew.AdminData = this.AdminData.Copy(oModel, bIncludeResults);
            oNew.TestConditions = this.TestConditions.Copy(oModel, bIncludeResults);

            // Copy the base class lists, if they exist

            // DFR
            if (oNew.DfrTestSet != null)
            {
                // The null check is on the target, not the source: a section is copied only if
                // oNew already has it, and this apparatus must then have it too, or Copy is called
                // on null.
                oNew.DfrTestSet = this.DfrTestSet.Copy(oModel, bIncludeResults);
            }

            // VFLR
            if ((oNew.VflrTests != null))
            {
                // List copies are done through the model helper, which receives the results flag,
                // so results are kept or dropped in the same way for every list.
                oNew.VflrTests = DataModel.CopyApparatusList<VflrTest>(this.VflrTests, oModel, bIncludeResults);
            }

            // VFPF
            if (oNew.FdsTests != null)
            {
                oNew.FdsTests = DataModel.CopyApparatusList<FdsTest>(this.FdsTests, oModel, bIncludeResults);
            }

            // Configurable Contact Resistance
            if (oNew.ConfigurableContactResistanceTests != null)
            {
                oNew.ConfigurableContactResistanceTests = DataModel.CopyApparatusList<ContactResistanceTest>(this.ConfigurableContactResistanceTests, oModel, bIncludeResults);
            }

            // M7WR
            if (oNew.M7WRTestsWinding1 != null)
            {
                // Each winding is handled independently; a null target winding is left null even
                // when this apparatus has data for it.
                oNew.M7WRTestsWinding1 = this.M7WRTestsWinding1.Copy(oModel, bIncludeResults);
            }

            if (oNew.M7WRTestsWinding2 != null)
            {
                oNew.M7WRTestsWinding2 = this.M7WRTestsWinding2.Copy(oModel, bIncludeResults);
            }

            if (oNew.M7WRTestsWinding3 != null)
            {
                oNew.M7WRTestsWinding3 = this.M7WRTestsWinding3.Copy(oModel, bIncludeResults);
            }

            // Configurable Diagnostic Test
            if (oNew.ObsoleteDiagnosticTests != null)
            {
                oNew.ObsoleteDiagnosticTests = DataModel.CopyApparatusList<DiagnosticTest>(this.ObsoleteDiagnosticTests, oModel, bIncludeResults);
            }

            // Configurable Power Factor Tests
            if (oNew.ConfigurablePowerFactorTests != null)
            {
                oNew.ConfigurablePowerFactorTests = DataModel.CopyApparatusList<ConfigurablePowerFactorTest>(this.ConfigurablePowerFactorTests, oModel, bIncludeResults);
            }

            // SFRA Custom Test Set
            oNew.SFRACustomTestList = DataModel.CopyApparatusList<SFRACustomTest>(this.SFRACustomTestList, oModel, bIncludeResults);

            // SFRA Standard Test Set
            oNew.SFRAStandardTestList = DataModel.CopyApparatusList(this.SFRAStandardTestList, oModel, bIncludeResults);            
        }

        /// <summary>
        /// Use this function to initialize specific tests lists so they are properly tied to
        /// overall test entries. For example, VFPF test entries will insert a complete set of
        /// VFPF tests entries immediately after each overall test entry containing VFPF channels.
        /// After this initialization routine is used, that VFPF test entry may not be independently
        /// deleted.
        /// </summary>
        /// <returns></returns>
        public virtual void InitializeTestLists()
        {
        }

        /// <summary>
        /// Returns the list of circuits found in the overall test rows for this subtype of apparatus
        /// </summary>
        /// <param name="eHVMode">M7 Dual, M7 Single, M4100</param>
        /// <returns></returns>
        public ECircuitDescription[] GetOverallCircuitDescriptions(EHVMode eHVMode)
        {
            // Any mode other than the three listed returns null, as does a listed mode whose array
            // was never assigned by a subclass.
            switch (eHVMode)
            {
                case EHVMode.M4100:
                    return m_eM4100OverallTestRowCircuits;
                case EHVMode.M7Dual:
                    return m_eM7DualOverallTestRowCircuits;
                case EHVMode.M7Single:
                    return m_eM7SingleOverallTestRowCircuits;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Constructs a preliminary default DFR test pattern
        /// </summary>
        /// <param name="dDefaultStartFrequency"></param>
        /// <param name="dDefaultStopFrequency"></param>
        /// <remarks></remarks>
        public void BuildDefaultDfrTestListOverall(double dDefaultStartFrequency,
                                                      double dDefaultStopFrequency)
        {
            // This prototype will be replaced by the definitions for the specific instance.

            string[] sInsulation = DfrInsulationDefs();
            // Rows alternate between the two measurement settings, starting with the first: for
            // insulations C1, C2, C3 this gives MM1, MMG, MM1.
            bool bUseCCnn = true;
            // Only the first row gets special handling below.
            bool bFirst = true;

            foreach (string ins in sInsulation)
            {
                DfrTestOverall newDfrTest = new DfrTestOverall();
                newDfrTest.M7_ELV1 = true;

                if (bUseCCnn)
                {
                    newDfrTest.M7_MM1 = true;
                }
                else
                {
                    newDfrTest.M7_MMG = true;
                }

                newDfrTest.Insulation = ins;
                // Every default row requests the same test voltage.
                newDfrTest.RequestedTestkV = 0.14;
                newDfrTest.StartFrequency = dDefaultStartFrequency;

                if (bFirst)
                {
                    // The first row overrides the caller's start frequency with a fixed 1000 and
                    // uses the known geometric capacitance; later rows keep the caller's start
                    // frequency.
                    newDfrTest.StartFrequency = 1000; // DFR will auto-neg this to 3000 for C2 test and above. 
                    newDfrTest.UseKnownGeometricCapacitance = true;
                    bFirst = false;
                }
                newDfrTest.StopFrequency = dDefaultStopFrequency;

                // Rows are appended, so calling this twice duplicates them. With the base
                // DfrInsulationDefs returning an empty array, no row is added.
                DfrTestSet.DfrTestRowsOverall.Add(newDfrTest);
                bUseCCnn = !bUseCCnn;
            }
        }

        public void BuildDefaultDfrTestListBushing(double dDefaultStartFrequency,
                                                                    double dDefaultStopFrequency)
        {
            // This prototype will be replaced by the definitions for the specific instance.

            string[] sInsulation = new string[] { "C1", "C2" };
            // Same alternation as the overall list, so C1 uses MM1 and C2 uses MMG.
            bool bUseCCnn = true;


            foreach (string ins in sInsulation)
            {
                DfrTestBushing newDfrTest = new DfrTestBushing();
                newDfrTest.M7_ELV1 = true;
                if (bUseCCnn)
                {
                    newDfrTest.M7_MM1 = true;
                }
                else
                {
                    newDfrTest.M7_MMG = true;
                }

                newDfrTest.Insulation = ins;
                newDfrTest.RequestedTestkV = 0.14;
                newDfrTest.StartFrequency = dDefaultStartFrequency;

                newDfrTest.StopFrequency = dDefaultStopFrequency;

                // Always appends two rows, regardless of apparatus type.
                DfrTestSet.DfrTestRowsBushing.Add(newDfrTest);
                bUseCCnn = !bUseCCnn;
            }
        }

        public void BuildDefaultDfrTestListMisc(double dDefaultStartFrequency,
                                                                    double dDefaultStopFrequency)
        {
            // This prototype will be replaced by the definitions for the specific instance.

            // Exactly one row will be defined
            DfrTestMisc newDfrTest = new DfrTestMisc();
            newDfrTest.M7_ELV1 = true;
            newDfrTest.M7_MM1 = true;
            newDfrTest.Insulation = "CMISC";
            newDfrTest.RequestedTestkV = 0.14;
            newDfrTest.StartFrequency = dDefaultStartFrequency;

            newDfrTest.StopFrequency = dDefaultStopFrequency;

            // Appends one row per call.
            DfrTestSet.DfrTestRowsMisc.Add(newDfrTest);
        }

        /// <summary>
        /// Function prototype where the VFPF insulation is provided. Must be overridden.
        /// </summary>
        public virtual string[] DfrInsulationDefs()
        {
            // Empty by default, so the default DFR overall builder adds nothing unless a subclass
            // supplies insulations.
            return new string[0];
        }

        /// <summary>
        /// Constructs a preliminary default VFPF test pattern
        /// </summary>
        public void BuildDefaultVFPFTestList(double dDefaultStartFrequency,
                                                double dDefaultStopFrequency)
        {
            // One row per insulation; the base definition is empty, so no rows are added unless
            // overridden.
            string[] sInsulation = this.VFPFInsulationDefs();

            foreach (string ins in sInsulation)
            {
                FdsTest newVFPFTest = new FdsTest();

                newVFPFTest.Insulation = ins;
                newVFPFTest.StartFrequency = dDefaultStartFrequency;
                newVFPFTest.StopFrequency = dDefaultStopFrequency;

                // FdsTests is not created by this class and must be assigned before this is
                // called.
                this.FdsTests.Add(newVFPFTest);
            }
        }

        /// <summary>
        /// Function prototype where the VFPF insulation is provided. Must be overridden.
        /// </summary>
        public virtual string[] VFPFInsulationDefs()
        {
            return new string[0];
        }

        /// <summary>
        /// Constructs a preliminary default Contact Resistance test pattern for Breaker apparatus
        /// </summary>
        public void BuildDefaultContactResistanceTestList(Apparatus oApparatus)
        {
            // Dictionary keys are read as indexes 0 through Count minus 1, so an override must use
            // consecutive keys from 0, or a lookup throws. Each value needs at least three
            // entries: specimen, first contact, second contact.
            Dictionary<int, string[]> Contacts = ConfigurableContactResistanceConnections();

            // The empty base dictionary produces no rows.
            for (int i = 0; i < Contacts.Count; i++)
            {
                ContactResistanceTest newContactResTest = new ContactResistanceTest();

                newContactResTest.Specimen = Contacts[i][0];
                newContactResTest.Contact1 = Contacts[i][1];
                newContactResTest.Contact2 = Contacts[i][2];
                newContactResTest.Phase = EPhaseDesignations.Undefined;

                // The two connection flags are set only for breakers; other types keep their
                // defaults.
                if (oApparatus is Breaker)
                {
                    newContactResTest.ELV1 = true;
                    newContactResTest.MLVN = true;
                }

                // Appends to the existing list, so repeated calls duplicate rows.
                ConfigurableContactResistanceTests.Add(newContactResTest);
            }
        }

        /// <summary>
        /// Function prototype where the ConfigurableContactResistanceConnections is provided. Must be overridden.
        /// </summary>
        public virtual Dictionary<int, string[]> ConfigurableContactResistanceConnections()
        {
            // Returned empty unless a subclass overrides it.
            Dictionary<int, string[]> Contacts = new Dictionary<int, string[]>();

            return Contacts;
        }

        /// <summary>
        /// Adds a tap changer to the tap changer data
        /// </summary>
        /// <param name="oNewTC"></param>
        /// <remarks></remarks>
        public void AddTapChanger(TapChanger oNewTC)
        {
            // Ids must be unique: a tap changer whose Id is already present is silently ignored,
            // even if its other fields differ.
            foreach (TapChanger tc in this.TapChangers)
            {
                if (tc.Id == oNewTC.Id)
                {
                    // Do not add the tap changer as it already exists
                    return;
                }
            }
            // Add the tap changer as it does not already exist.
            this.TapChangers.Add(oNewTC);
        }

        /// <summary>
        /// Remove a tap changer. Do nothing if the tap changer is not present.
        /// </summary>
        /// <param name="oTapChangerId"></param>
        /// <remarks></remarks>
        public void RemoveTapChanger(Guid oTapChangerId)
        {
            List<TapChanger> cList = this.TapChangers;

            // Scans backwards and removes only the first match found from the end; Ids are kept
            // unique by AddTapChanger.
            for (int i = cList.Count - 1; i >= 0; i += -1)
            {
                if (cList[i].Id == oTapChangerId)
                {
                    cList.RemoveAt(i);
                    return;
                }
            }
            return;
        }

        public TapChanger FindTapChanger(Guid oTapChangerId)
        {
            foreach (TapChanger tc in this.TapChangers)
            {
                if (tc.Id == oTapChangerId) return tc;
            }
            // Returns null when no tap changer has the given Id.
            return null;                // Not found.
        }

        /// <summary>
        /// Checks SFRA Custom and Standard lists for TC Id entries.
        /// Since TCs can be deleted, the TC Id entries may not be found.
        /// </summary>
        /// <param name="oModel"></param>
        public void UpdateTapChangersInSFRATestLists(DataModel oModel)
        {

            // Works on the current session's apparatus from the model, not necessarily this
            // instance.
            if (oModel.CurrentDtaSession.Apparatus.SFRAStandardTestList != null)
            {
                foreach (SFRAStandardTest tc in oModel.CurrentDtaSession.Apparatus.SFRAStandardTestList)
                {
                    UpdateTapChangerRefs(oModel, tc.TapChangers);
                }
            }

            if (oModel.CurrentDtaSession.Apparatus.SFRACustomTestList != null)
            {
                foreach (SFRACustomTest tc in oModel.CurrentDtaSession.Apparatus.SFRACustomTestList)
                {
                    UpdateTapChangerRefs(oModel, tc.TapChangers);
                }
            }
        }
 

        private void UpdateTapChangerRefs(DataModel oModel, TapChangerReferences oTCRefs)
        {
            // The new reference list follows the model's nameplate data, high winding first then
            // low, so its order replaces the previous order.
            List<TapChangerNameplate> cWinding1TapChangers = oModel.GetTapChangerListByWinding(EWinding.High);
            List<TapChangerNameplate> cWinding2TapChangers = oModel.GetTapChangerListByWinding(EWinding.Low);
            List<TapChangerRefFields> cNewTCRefs = new List<TapChangerRefFields>();

            foreach (List<TapChangerNameplate> cTapChangers in new List<TapChangerNameplate>[] { cWinding1TapChangers, cWinding2TapChangers})
            {
                foreach (TapChangerNameplate oTapChanger in cTapChangers)
                {
                    int iHomeLocationPosition = 0;
                    // A DETC tap changer's home position is its StepsUp value; every other type
                    // starts at 0. For example, StepsUp 16 gives position 16.
                    if (oTapChanger.TapChangerType == ETapChangerType.DETC)
                    {
                        iHomeLocationPosition = oTapChanger.StepsUp; // .StepsDown below the top position
                    }
                    TapChangerRefFields tcRef = new TapChangerRefFields(oTapChanger.Id, iHomeLocationPosition, oTapChanger.TapChangerType);
                    cNewTCRefs.Add(tcRef);
                }
            }

            // Scan for any entry deleted from the nameplate data and remove the entry from the test list.
            foreach (TapChangerRefFields newRef in cNewTCRefs)
            {
                bool bFound = false;
                // Existing references keep the position the user set; references whose tap changer
                // no longer exists are dropped because only rebuilt entries are kept.
                foreach (TapChangerRefFields oldRef in oTCRefs.References)
                {
                    if (newRef.TCId == oldRef.TCId)
                    {
                        newRef.Position = oldRef.Position;
                        bFound = true;
                        break;
                    }
                }
                if (bFound)
                    continue;

                // New entry: start at the home position
                TapChangerNameplate oNewTC = oModel.FindTapChanger(newRef.TCId);
                int iHomeLocationPosition = 0;
                if (oNewTC.TapChangerType == ETapChangerType.DETC)
                {
                    iHomeLocationPosition = oNewTC.StepsUp; // .StepsDown below the top position
                }
                newRef.Position = iHomeLocationPosition;
            }
            // Replaces the reference list entirely; no old entry object is reused.
            oTCRefs.References = cNewTCRefs;
        }


    }
}
