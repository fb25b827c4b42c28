/*
 * Models a rotating machine as an XML-serializable apparatus whose stator, rotor, outage, cooling
 * and inspection parts each live in a field created up front, so a new instance has every part in
 * place. Copy builds a fresh instance, lets CopyApparatus copy the shared apparatus data, then
 * replaces each list and part with a copy made through DataModel.CopyApparatusList or the part's
 * own Copy, passing bIncludeResults through. InitializeTestLists runs the base initialization and
 * then tops the high potential test up to one row per phase. BuildIRTest is a separate call that
 * rebuilds the insulation resistance rows for a chosen winding configuration.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Rotating machine (element "rotating-machinery"): generator or motor, with its stator and
    /// rotor tests, outage conditions, water cooling and visual inspection.
    /// </summary>
    public class RotatingMachinery : Apparatus
    {
        /// <summary>
        /// Rows of a new high potential test: one for each phase.
        /// </summary>
        private const int HIGH_POT_PHASE_ROWS = 3;

        /// <summary>
        /// Each part starts as an empty object because Copy calls Copy on every one of them
        /// directly, with no null check.
        /// </summary>
        private RMOverallTest m_oOverallTest = new RMOverallTest();
        private InsulationResistanceTest m_oIRTest = new InsulationResistanceTest();
        private DielectricAbsTest m_oDATest = new DielectricAbsTest();
        private HighPotTest m_oHPTest = new HighPotTest();
        private RMWindingResistanceTest m_oWRTest = new RMWindingResistanceTest();
        private ElectricMagProbeTest m_oEPTest = new ElectricMagProbeTest();
        private StatorCoilsTest m_oSCTest = new StatorCoilsTest();
        private RotorIRTest m_oRotorIRTest = new RotorIRTest();
        private RotorDATest m_oRotorDATest = new RotorDATest();
        private RotorWRTest m_oRotorWRTest = new RotorWRTest();
        private OutageConditions m_oOutageConditions = new OutageConditions();
        private WaterCooling m_oCoolingDetail = new WaterCooling();
        private List<VisualInspection> m_cVisualInspectionList = new List<VisualInspection>();

        public RotatingMachinery()
            : base()
        {
            // Only these three base lists are created here; they hold the bushings, bushing tests
            // and hot collar tests that Copy carries over for this apparatus.
            m_cBushingLists = new List<Bushing>();
            m_cBushingTests = new List<BushingTest>();
            m_cHotCollarTests = new List<HotCollarTest>();
        }

        [XmlElement("overall-test")]
        public RMOverallTest OverallTest { get { return m_oOverallTest; } set { m_oOverallTest = value; } }

        [XmlElement("insulation-resistance-test")]
        public InsulationResistanceTest IRTest { get { return m_oIRTest; } set { m_oIRTest = value; } }

        [XmlElement("dielectric-absorption-test")]
        public DielectricAbsTest DATest { get { return m_oDATest; } set { m_oDATest = value; } }

        [XmlElement("high-potential-test")]
        public HighPotTest HPTest { get { return m_oHPTest; } set { m_oHPTest = value; } }

        [XmlElement("winding-resistance-test")]
        public RMWindingResistanceTest WRTest { get { return m_oWRTest; } set { m_oWRTest = value; } }

        [XmlElement("electromagnetic-probe-test")]
        public ElectricMagProbeTest EPTest { get { return m_oEPTest; } set { m_oEPTest = value; } }

        [XmlElement("stator-coils-test")]
        public StatorCoilsTest SCTest { get { return m_oSCTest; } set { m_oSCTest = value; } }

        [XmlElement("rotor-insulation-resistance-test")]
        public RotorIRTest RotorIRTest { get { return m_oRotorIRTest; } set { m_oRotorIRTest = value; } }

        [XmlElement("rotor-dielectric-absorption-test")]
        public RotorDATest RotorDATest { get { return m_oRotorDATest; } set { m_oRotorDATest = value; } }

        [XmlElement("rotor-winding-resistance-test")]
        public RotorWRTest RotorWRTest { get { return m_oRotorWRTest; } set { m_oRotorWRTest = value; } }

        /// <summary>
        /// This overrides the base property so the outage conditions serialize under this element
        /// name, backed by this class's field.
        /// </summary>
        [XmlElement("outage-conditions")]
        public override OutageConditions OutageConditions { get { return m_oOutageConditions; } set { m_oOutageConditions = value; } }

        [XmlElement("water-cooling")]
        public override WaterCooling CoolingDetail { get { return m_oCoolingDetail; } set { m_oCoolingDetail = value; } }

        /// <summary>
        /// The list serializes as one "visual-inspection-set" element holding one
        /// "visual-inspection" child per entry.
        /// </summary>
        [XmlArray("visual-inspection-set")]
        [XmlArrayItem("visual-inspection")]
        public List<VisualInspection> VisualInspectionList { get { return m_cVisualInspectionList; } set { m_cVisualInspectionList = value; } }

        public RotatingMachinery Copy(DataModel oModel, bool bIncludeResults)
        {
            RotatingMachinery oNew = new RotatingMachinery();
            // Shared apparatus data is copied first, and each assignment below then replaces a
            // default part that the constructor made for the new instance.
            CopyApparatus(oNew, oModel, bIncludeResults);
            oNew.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
            oNew.BushingTests = DataModel.CopyApparatusList<BushingTest>(this.BushingTests, oModel, bIncludeResults);
            oNew.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            // Outage conditions and cooling go through the overridden properties, so their copies
            // land in this class's fields.
            oNew.OutageConditions = this.OutageConditions.Copy(oModel, bIncludeResults);
            oNew.CoolingDetail = this.CoolingDetail.Copy(oModel, bIncludeResults);
            oNew.VisualInspectionList = DataModel.CopyApparatusList<VisualInspection>(this.VisualInspectionList, oModel, bIncludeResults);
            oNew.OverallTest = this.OverallTest.Copy(oModel, bIncludeResults);
            oNew.IRTest = this.IRTest.Copy(oModel, bIncludeResults);
            oNew.DATest = this.DATest.Copy(oModel, bIncludeResults);
            oNew.HPTest = this.HPTest.Copy(oModel, bIncludeResults);
            oNew.WRTest = this.WRTest.Copy(oModel, bIncludeResults);
            oNew.EPTest = this.EPTest.Copy(oModel, bIncludeResults);
            oNew.SCTest = this.SCTest.Copy(oModel, bIncludeResults);
            oNew.RotorIRTest = this.RotorIRTest.Copy(oModel, bIncludeResults);
            oNew.RotorDATest = this.RotorDATest.Copy(oModel, bIncludeResults);
            oNew.RotorWRTest = this.RotorWRTest.Copy(oModel, bIncludeResults);
            return oNew;
        }

        public override void InitializeTestLists()
        {
            // The base initialization runs first, then the high potential rows are added.
            // BuildHighPotTestList only adds rows and never clears, so calling this again does not
            // grow the list past three.
            base.InitializeTestLists();
            BuildHighPotTestList();
        }

        /// <summary>
        /// Gives the high potential test one row for each phase it lacks; rows already there
        /// (for example converted from a legacy file) are kept.
        /// </summary>
        public void BuildHighPotTestList()
        {
            // For example, a test that arrives with 1 row gets 2 new rows, giving 3. One that
            // arrives with 4 rows gets none, and all 4 are kept.
            while (m_oHPTest.TestRows.Count < HIGH_POT_PHASE_ROWS)
            {
                m_oHPTest.TestRows.Add(new HighPotTestRow());
            }
        }

        /// <summary>
        /// Replaces the insulation resistance rows with the rows of the winding configuration,
        /// the same count as the overall test: one for a single phase or 3 or 4 terminals, 7 for
        /// 6 or 9 terminals, 23 for 12 terminals. Each row is its own group, numbered from 1.
        /// </summary>
        public void BuildIRTest(ERMConfiguration eConfiguration)
        {
            int iRows;
            // For example, Three_Phase_12_Term picks the twelve-terminal count, and any
            // configuration not listed here, single phase included, falls to the default count.
            switch (eConfiguration)
            {
                case ERMConfiguration.SixTerminals:
                case ERMConfiguration.Watercooled:
                case ERMConfiguration.Configuration_9_Terminal:
                case ERMConfiguration.Three_Phase_6_Term:
                case ERMConfiguration.Three_Phase_6_Term_WaterCooled:
                    iRows = RMOverallTest.SIX_TERMINAL_OVERALL_TESTROWS;
                    break;
                case ERMConfiguration.TwelveTerminals:
                case ERMConfiguration.Three_Phase_12_Term:
                    iRows = RMOverallTest.TWELVE_TERMINAL_OVERALL_TESTROWS;
                    break;
                default:
                    iRows = RMOverallTest.SINGLEPHASE_OR_3_OR_4_TERMINAL_OVERALL_TESTROWS;
                    break;
            }
            List<InsulationResistanceTestRow> cRows = new List<InsulationResistanceTestRow>();
            for (int i = 0; i < iRows; i++)
            {
                InsulationResistanceTestRow oRow = new InsulationResistanceTestRow();
                // LineId and GroupNumber are both 1-based and equal, so the third row gets LineId
                // "3" and group 3.
                oRow.LineId = (i + 1).ToString();
                oRow.GroupNumber = i + 1;
                cRows.Add(oRow);
            }
            // The whole list is replaced, so any rows already in the test are dropped along with
            // their results.
            m_oIRTest.TestRows = cRows;
        }
    }
}
