using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Air magnetic breaker (element "airmagnetic-breaker"). Its overall test is taken twice on
    /// the same nine rows: with the arc chutes on, and again with them off to investigate.
    /// </summary>
    public class AirMagneticBreaker : Breaker
    {
        private const int OVERALL_TEST_ROWS = 9;

        private List<AirMagneticBreakerOverallTest> m_cOverallTest = new List<AirMagneticBreakerOverallTest>();
        private List<AirMagneticBreakerOverallTest> m_cOverallInvestigateTest = new List<AirMagneticBreakerOverallTest>();

        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<AirMagneticBreakerOverallTest> BreakerOverallTests { get { return m_cOverallTest; } set { m_cOverallTest = value; } }

        [XmlArray("overall-investigate-test-set")]
        [XmlArrayItem("overall-investigate-test")]
        public List<AirMagneticBreakerOverallTest> OverallInvestigateTest { get { return m_cOverallInvestigateTest; } set { m_cOverallInvestigateTest = value; } }

        /// <summary>
        /// A new list each read; the row objects are shared with BreakerOverallTests.
        /// </summary>
        [XmlIgnore]
        public override List<BreakerOverallTestBase> BaseOverallTests
        {
            get { return BreakerOverallTests.Cast<BreakerOverallTestBase>().ToList(); }
        }

        /// <summary>
        /// A new list each read; the row objects are shared with OverallInvestigateTest.
        /// </summary>
        [XmlIgnore]
        public List<BreakerOverallTestBase> BaseOverallInvestigateTests
        {
            get { return OverallInvestigateTest.Cast<BreakerOverallTestBase>().ToList(); }
        }

        public AirMagneticBreaker()
            : base()
        {
            m_cBushingLists = new List<Bushing>();
            m_cHotCollarTests = new List<HotCollarTest>();
            m_oHighPotTest = new BreakerHighPotentialTest();
            InitCircuits();
        }

        public AirMagneticBreaker Copy(DataModel oModel, bool bIncludeResults)
        {
            AirMagneticBreaker oBreaker = new AirMagneticBreaker();
            CopyBreaker(oBreaker, oModel, bIncludeResults);
            oBreaker.Bushings = DataModel.CopyApparatusList<Bushing>(Bushings, oModel, bIncludeResults);
            oBreaker.HotCollarTests = DataModel.CopyApparatusList(HotCollarTests, oModel, bIncludeResults);
            oBreaker.BreakerOverallTests = DataModel.CopyApparatusList(BreakerOverallTests, oModel, bIncludeResults);
            oBreaker.OverallInvestigateTest = DataModel.CopyApparatusList(OverallInvestigateTest, oModel, bIncludeResults);
            return oBreaker;
        }

        public override void InitializeTestLists()
        {
            base.InitializeTestLists();
            BuildOverallTest(BreakerOverallTests, EOnOff.On);
            BuildOverallTest(OverallInvestigateTest, EOnOff.Off);
        }

        /// <summary>
        /// Empties cTests and fills it with the nine rows, LineId "1" to "9", all with the given
        /// arc chute state.
        /// </summary>
        public void BuildOverallTest(List<AirMagneticBreakerOverallTest> cTests, EOnOff eArcChutes)
        {
            cTests.Clear();
            for (int i = 0; i < OVERALL_TEST_ROWS; i++)
            {
                AirMagneticBreakerOverallTest oTest = new AirMagneticBreakerOverallTest(eArcChutes);
                oTest.LineId = (i + 1).ToString();
                cTests.Add(oTest);
            }
        }

        private void InitCircuits()
        {
            m_eM4100OverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Breaker, ETest.Overall, EHVMode.M4100);
            m_eM7SingleOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Breaker, ETest.Overall, EHVMode.Single);
            m_eM7DualOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Breaker, ETest.Overall, EHVMode.Dual);
        }
    }
}
