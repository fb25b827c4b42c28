/*
 * Models an air-blast breaker's nine-row overall test: rows 0–5 are open (GST) tests and rows 6–8
 * are closed tests, each closed row covering the pair of open rows listed in BushingSourceRows.
 * InitializeTestLists fills the row list and OverallConnections supplies the matching per-row
 * connection text for the instrument mode. Copy clones the breaker, with or without results,
 * through the base breaker copy and DataModel list copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    public class AirBlastBreaker : Breaker
    {
        #region Private Fields
        private List<AirBlastOverallTest> m_cOverallTest = new List<AirBlastOverallTest>();
        /// <summary>
        /// Row count used by BuildOverallTest; it matches the keys 0–8 in RowToTestMode and in
        /// OverallConnections.
        /// </summary>
        private int m_iOverallTestRows = 9;

        /// <summary>
        /// A mapping from a row to its test mode.
        /// Key = Row Number; Value = Test Mode
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, EBreakerTestMode> RowToTestMode = new Dictionary<int, EBreakerTestMode>()
        {
            {0, EBreakerTestMode.Open_GST},
            {1, EBreakerTestMode.Open_GST},
            {2, EBreakerTestMode.Open_GST},
            {3, EBreakerTestMode.Open_GST},
            {4, EBreakerTestMode.Open_GST},
            {5, EBreakerTestMode.Open_GST},
            {6, EBreakerTestMode.Closed},
            {7, EBreakerTestMode.Closed},
            {8, EBreakerTestMode.Closed}
        };

        /// <summary>
        /// Identifies which two rows to which a result on a given row applies.
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, List<int>> BushingSourceRows = new Dictionary<int, List<int>>()
        {
            {6, new List<int>() {0, 1}},
            {7, new List<int>() {2, 3}},
            {8, new List<int>() {4, 5}}
        };
        #endregion Private Fields

        #region Public Properties

        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<AirBlastOverallTest> BreakerOverallTests
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        [XmlIgnore]
        public override List<BreakerOverallTestBase> BaseOverallTests
        {
            // Builds a new list on each read, so adding or removing items here does not change
            // BreakerOverallTests.
            get { return BreakerOverallTests.Cast<BreakerOverallTestBase>().ToList(); }
        }
        #endregion Public Properties

        #region Constructors
        /// <summary>
        /// Starts with empty bushing, hot-collar and overall lists; the overall rows are only added
        /// later by InitializeTestLists.
        /// </summary>
        public AirBlastBreaker()
        {
            m_cBushingLists = new List<Bushing>();
            m_cHotCollarTests = new List<HotCollarTest>();
            m_oHighPotTest = new BreakerHighPotentialTest();
            InitCircuits();
        }
        #endregion Constructors

        #region Public Methods

        public AirBlastBreaker Copy(DataModel oModel, bool bIncludeResults)
        {
            AirBlastBreaker oBreaker = new AirBlastBreaker();

            // Base breaker data is copied first; the three lists below then replace the new
            // instance's own lists.
            CopyBreaker(oBreaker, oModel, bIncludeResults);

            oBreaker.Bushings = DataModel.CopyApparatusList<Bushing>(Bushings, oModel, bIncludeResults);
            oBreaker.HotCollarTests = DataModel.CopyApparatusList(HotCollarTests, oModel, bIncludeResults);
            // The new instance never ran BuildOverallTest, so this copied list is its only set of
            // overall rows.
            oBreaker.BreakerOverallTests = DataModel.CopyApparatusList(BreakerOverallTests, oModel, bIncludeResults);

            return oBreaker;
        }

        public override void InitializeTestLists()
        {
            base.InitializeTestLists();
            BuildOverallTest();
        }

        /// <summary>
        /// Appends nine rows with LineId "1" to "9" without clearing first, so a second call leaves
        /// eighteen rows.
        /// </summary>
        public void BuildOverallTest()
        {
            for (int i = 0; i < m_iOverallTestRows; i++)
            {
                AirBlastOverallTest oTest = new AirBlastOverallTest();
                oTest.LineId = (i + 1).ToString();
                BreakerOverallTests.Add(oTest);
            }
        }

        /// <summary>
        /// Provides the connection string information for the full overall test.
        /// Key is the row number.
        /// </summary>
        public Dictionary<int, string[]> OverallConnections(EHVMode eInstrumentMode)
        {
            Dictionary<int, string[]> dConnections = new Dictionary<int, string[]>();
            // Open rows 0–5; each array holds the mode label and two terminal columns.
            for (int i = 0; i < 6; i++)
            {
                string[] asOpenRow = new string[3];
                asOpenRow[0] = SR.Breaker_Overall_Open;
                // Outside Dual mode each row tests one terminal (row 2 gives "3"), and the second
                // column is marked unused.
                if (eInstrumentMode != EHVMode.Dual)
                {
                    asOpenRow[1] = (i + 1).ToString();
                    asOpenRow[2] = SR.Breaker_Overall_Unused;
                }
                else
                {
                    int iFirst = i + 1;
                    int iSecond = iFirst + 1;
                    // Odd rows step back one, so both rows of a pair share terminals: rows 0 and 1
                    // give 1/2, rows 2 and 3 give 3/4, rows 4 and 5 give 5/6.
                    if (i % 2 != 0)
                    {
                        iFirst--;
                        iSecond--;
                    }
                    asOpenRow[1] = iFirst.ToString();
                    asOpenRow[2] = iSecond.ToString();
                }

                dConnections.Add(i, asOpenRow);
            }

            // Closed rows 6–8 join terminal pairs 1/2, 3/4 and 5/6, matching the open-row pairs in
            // BushingSourceRows.
            int iTerminal = 1;
            for (int j = 6; j < 9; j++)
            {
                string[] asClosedRow = new string[3];
                asClosedRow[0] = SR.Breaker_Overall_Closed;
                asClosedRow[1] = string.Format(SR.Breaker_Overall_nOrn, iTerminal.ToString(), (iTerminal + 1).ToString());
                asClosedRow[2] = SR.Breaker_Overall_Unused;
                dConnections.Add(j, asClosedRow);
                iTerminal += 2;
            }

            return dConnections;
        }

        private void InitCircuits()
        {
            // Loads breaker overall-test circuits for each of the three instrument modes into the
            // base class fields.
            m_eM4100OverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Breaker, ETest.Overall, EHVMode.M4100);
            m_eM7SingleOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Breaker, ETest.Overall, EHVMode.Single);
            m_eM7DualOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Breaker, ETest.Overall, EHVMode.Dual);
        }
        #endregion Public Methods
    }
}
