using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Vacuum breaker apparatus with its overall test rows.
    /// </summary>
    public class VacuumBreaker : Breaker
    {
        /// <summary>
        /// List of overall tests
        /// </summary>
        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<VacuumBreakerOverallTest> BreakerOverallTests
        {
            // The setter replaces the list, so rows built earlier are discarded when the
            // serializer or Copy assigns a new one.
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        /// <summary>
        /// Returns the base class list
        /// </summary>
        [XmlIgnore]
        public override List<BreakerOverallTestBase> BaseOverallTests
        {
            get
            {
                // A new list is returned on each read. The row objects are shared with
                // BreakerOverallTests.
                return BreakerOverallTests.Cast<BreakerOverallTestBase>().ToList();
            }
        }

        /// <summary>
        /// Overall test rows
        /// </summary>
        private List<VacuumBreakerOverallTest> m_cOverallTest = new List<VacuumBreakerOverallTest>();

        /// <summary>
        /// Overall test rows
        /// </summary>
        private int m_iOverallTestRows = 9;

        /// <summary>
        /// List of rows that use UST
        /// </summary>
        private HashSet<int> m_cUSTRows = new HashSet<int>() { 6, 7, 8 };

        /// <summary>
        ///  mapping of rows to test mode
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
            {6, EBreakerTestMode.Open_UST},
            {7, EBreakerTestMode.Open_UST},
            {8, EBreakerTestMode.Open_UST}
        };

        /// <summary>
        /// mapping of rows to bushing source rows
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, List<int>> BushingSourceRows = new Dictionary<int, List<int>>()
        {
            {6, new List<int>(){ 0, 1 } },
            {7, new List<int>(){ 2, 3 } },
            {8, new List<int>(){ 4, 5 } }
        };

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VacuumBreaker()
            : base()
        {
            // A high potential test is created here, but Copy does not copy it, so copies keep a
            // fresh one.
            this.m_cM7BushingTests = new List<M7BushingTestGroup>();

            this.m_cBushingLists = new List<Bushing>();
            this.m_cHotCollarTests = new List<HotCollarTest>();
            this.m_cInsulatingFluidTests = new List<InsulatingFluidTest>();
            this.m_cInsulatingFluidOilQuality = new List<InsulatingFluidOilQuality>();
            this.m_cDissolvedGas = new List<DissolvedGas>();
            this.m_oWaterContentTest = new WaterContentTest();
            this.m_oHighPotTest = new BreakerHighPotentialTest();

            // The circuit tables are loaded at construction for every instance, including copies.
            InitCircuits();
        }

        /// <summary>
        /// Create a copy of this VacuumBreaker
        /// </summary>
        /// <param name="oModel">DataModel</param>
        /// <param name="bIncludeResults">Copy the test results</param>
        /// <returns></returns>
        public VacuumBreaker Copy(DataModel oModel, bool bIncludeResults)
        {
            // The copy gets its overall rows only from the copied list, not from BuildOverallTest.
            var oNewFile = new VacuumBreaker();

            CopyBreaker(oNewFile, oModel, bIncludeResults);

            oNewFile.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
            oNewFile.M7BushingTests = DataModel.CopyApparatusList<M7BushingTestGroup>(this.M7BushingTests, oModel, bIncludeResults);
            oNewFile.InsulatingFluidTests = DataModel.CopyApparatusList<InsulatingFluidTest>(this.InsulatingFluidTests, oModel, bIncludeResults);
            oNewFile.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            oNewFile.BreakerOverallTests = DataModel.CopyApparatusList<VacuumBreakerOverallTest>(this.BreakerOverallTests, oModel, bIncludeResults);
            oNewFile.InsulatingFluidOilQuality = DataModel.CopyApparatusList<InsulatingFluidOilQuality>(this.InsulatingFluidOilQuality, oModel, bIncludeResults);
            oNewFile.DissolvedGas = DataModel.CopyApparatusList<DissolvedGas>(this.DissolvedGas, oModel, bIncludeResults);
            // WaterContentTest must be non-null. The constructor always creates it.
            oNewFile.WaterContentTest = this.WaterContentTest.Copy(oModel, bIncludeResults);

            return oNewFile;
        }

        /// <summary>
        /// Initialize each of the test's lists of contacts, this has to be done in a special way due to the way that it is serialized
        /// </summary>
        public override void InitializeTestLists()
        {
            // Call the base first
            base.InitializeTestLists();

            // Initialize the overall test
            this.BuildOverallTest();
        }

        /// <summary>
        /// Method to build out a contact collection based on the breaker type
        /// </summary>
        public void BuildOverallTest()
        {
            // Create each overall test row and add it to the list
            for (int iRow = 0; iRow < this.m_iOverallTestRows; ++iRow)
            {
                // There are 9 rows. Rows 0-5 are open GST and rows 6-8 are open UST. This type has
                // no closed rows.
                VacuumBreakerOverallTest oOverallTest = new VacuumBreakerOverallTest();
                // LineId is the 1-based row number.
                oOverallTest.LineId = (iRow + 1).ToString();
                // Rows are appended, so repeated calls duplicate them.
                this.BreakerOverallTests.Add(oOverallTest);
            }
        }

        /// <summary>
        /// Method to return a dictionary of strings that represent the measurement conenctions.
        /// </summary>
        /// <returns>string[] of write connections: Source, Measure</returns>
        public Dictionary<int, string[]> OverallConnections(EHVMode eInstrumentMode)
        {
            // Create the return object
            Dictionary<int, string[]> cBreakerConnections = new Dictionary<int, string[]>();

            // Set the open contacts
            for (int iRow = 0; iRow < this.m_iOverallTestRows - 3; ++iRow)
            {
                // String array = source, measure
                string[] sStr = new string[3];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Open;
                // With any defined mode, each open GST row uses a single terminal numbered by its
                // 1-based row.
                if (eInstrumentMode != EHVMode.Undefined)
                {
                    sStr[1] = (iRow + 1).ToString();
                    sStr[2] = SR.Breaker_Overall_Unused;
                }
                else
                {
                    // With an undefined mode, odd rows reverse the pair of the even row before
                    // them. Row 0 gives "1","2" and row 1 gives "2","1", and so on up to row 5,
                    // which gives "6","5".
                    int iin = iRow + 1;
                    int iout = iin + 1;
                    if (iRow % 2 != 0)
                    {
                        iout = iin - 1;
                    }

                    sStr[1] = iin.ToString();
                    sStr[2] = iout.ToString();
                }

                // Add or update the dictionary object
                cBreakerConnections.Add(iRow, sStr);
            }

            // Set the ungrounded open contacts
            int iN = 1;
            // The UST rows run from fixed index 6 to the end. That needs exactly 3 rows after the
            // 6 open GST rows, matching BushingSourceRows.
            for (int iRow = 6; iRow < this.m_iOverallTestRows; ++iRow)
            {
                // String array = source, measure, frame
                string[] sStr = new string[3];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Open;
                // iN is 1, 3 and 5, giving the pairs (1,2), (3,4) and (5,6) in every mode.
                sStr[1] = iN.ToString();
                sStr[2] = (iN + 1).ToString();

                // Add or update the dictionary object
                cBreakerConnections.Add(iRow, sStr);
                iN += 2;
            }

            // return the dictionary
            return cBreakerConnections;
        }

        /// <summary>
        /// Initialize the circuits rows
        /// </summary>
        private void InitCircuits()
        {
            // The Dual, SingleSource and Undefined modes fill the M4100, M7Single and M7Dual
            // circuit fields respectively.
            this.m_eM4100OverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.VacuumBreaker, ETest.OverallTest, EHVMode.Dual);
            this.m_eM7SingleOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.VacuumBreaker, ETest.OverallTest, EHVMode.SingleSource);
            this.m_eM7DualOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.VacuumBreaker, ETest.OverallTest, EHVMode.Undefined);
        }
    }
}
