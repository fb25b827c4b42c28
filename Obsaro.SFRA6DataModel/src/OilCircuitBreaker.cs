using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Oil circuit breaker apparatus with its overall test rows.
    /// </summary>
    public class OilCircuitBreaker : Breaker
    {
        /// <summary>
        /// List of overall tests
        /// </summary>
        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<OcbOverallTest> BreakerOverallTests
        {
            // The setter replaces the whole list, so the XML serializer and Copy can substitute a
            // new list. Any row previously built by BuildOverallTest is dropped.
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
                // This returns a new list on every read. Adding or removing items on the result
                // never changes BreakerOverallTests, but the row objects themselves are shared.
                return BreakerOverallTests.Cast<BreakerOverallTestBase>().ToList();
            }
        }

        /// <summary>
        /// Overall test rows
        /// </summary>
        private List<OcbOverallTest> m_cOverallTest = new List<OcbOverallTest>();

        /// <summary>
        ///  Overall test rows
        /// </summary>
        private int m_iOverallTestRows = 9;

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
            {6, EBreakerTestMode.Closed},
            {7, EBreakerTestMode.Closed},
            {8, EBreakerTestMode.Closed}
        };

        /// <summary>
        /// mapping of rows to bushing source rows
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, List<int>> BushingSourceRows = new Dictionary<int, List<int>>()
        {
            {6, new List<int>(){ 0, 1} },
            {7, new List<int>(){ 2, 3} },
            {8, new List<int>(){ 4, 5} }
        };

        /// <summary>
        /// Default Constructor
        /// </summary>
        public OilCircuitBreaker()
            : base()
        {
            // These lists are created here so that Copy and the serializer can fill them without
            // null checks. This class does not create a high potential test, unlike the vacuum
            // breaker and the recloser.
            this.m_cM7BushingTests = new List<M7BushingTestGroup>();

            this.m_cBushingLists = new List<Bushing>();
            this.m_cHotCollarTests = new List<HotCollarTest>();
            this.m_cArresterLists = new List<Arrester>();
            this.m_cSurgeArresterTests = new List<SurgeArresterTest>();
            this.m_cInsulatingFluidTests = new List<InsulatingFluidTest>();
            this.m_cInsulatingFluidOilQuality = new List<InsulatingFluidOilQuality>();
            this.m_cDissolvedGas = new List<DissolvedGas>();
            this.m_oWaterContentTest = new WaterContentTest();
            this.m_cFdsTest = new List<FdsTest>();

            // The circuit tables depend only on the apparatus type, so every instance, including
            // the one made inside Copy, loads them at construction.
            InitCircuits();
        }

        /// <summary>
        /// Create a copy of this OilCircuitBreaker
        /// </summary>
        /// <param name="oModel">DataModel</param>
        /// <param name="bIncludeResults">Copy the test results</param>
        /// <returns></returns>
        public OilCircuitBreaker Copy(DataModel oModel, bool bIncludeResults)
        {
            // The new instance starts with empty overall rows. Copy does not call
            // InitializeTestLists, so its rows come only from the copied list below.
            var oNewFile = new OilCircuitBreaker();

            // Shared breaker fields are copied first. The type-specific lists below then overwrite
            // whatever the new instance's constructor created.
            CopyBreaker(oNewFile, oModel, bIncludeResults);

            oNewFile.Arresters = DataModel.CopyApparatusList<Arrester>(this.Arresters, oModel, bIncludeResults);
            oNewFile.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
            oNewFile.M7BushingTests = DataModel.CopyApparatusList<M7BushingTestGroup>(this.M7BushingTests, oModel, bIncludeResults);
            oNewFile.InsulatingFluidTests = DataModel.CopyApparatusList<InsulatingFluidTest>(this.InsulatingFluidTests, oModel, bIncludeResults);
            oNewFile.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            oNewFile.BreakerOverallTests = DataModel.CopyApparatusList<OcbOverallTest>(this.BreakerOverallTests, oModel, bIncludeResults);
            oNewFile.SurgeArresterTests = DataModel.CopyApparatusList<SurgeArresterTest>(this.SurgeArresterTests, oModel, bIncludeResults);
            oNewFile.InsulatingFluidOilQuality = DataModel.CopyApparatusList<InsulatingFluidOilQuality>(this.InsulatingFluidOilQuality, oModel, bIncludeResults);
            oNewFile.DissolvedGas = DataModel.CopyApparatusList<DissolvedGas>(this.DissolvedGas, oModel, bIncludeResults);
            // WaterContentTest is copied through its own Copy, so it must not be null here. The
            // constructor always sets it.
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
                // There are 9 rows. Rows 0-5 are open GST and rows 6-8 are closed, as
                // RowToTestMode lists them.
                OcbOverallTest oOverallTest = new OcbOverallTest();
                // LineId is 1-based, so row 0 gets "1" and row 8 gets "9".
                oOverallTest.LineId = (iRow + 1).ToString();
                // Rows are appended, not replaced. Calling this twice without clearing leaves 18
                // rows, and the row-keyed maps then cover only the first 9.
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
                // With any defined instrument mode, each open row uses one terminal, numbered by
                // its 1-based row, and the second column is marked unused.
                if (eInstrumentMode != EHVMode.Undefined)
                {
                    sStr[1] = (iRow + 1).ToString();
                    sStr[2] = SR.Breaker_Overall_Unused;
                }
                else
                {
                    // With an undefined mode, the open rows pair up on the same two terminals.
                    // Rows 0 and 1 both give "1","2", rows 2 and 3 give "3","4", and rows 4 and 5
                    // give "5","6".
                    int iin = iRow + 1;
                    int iout = iin + 1;
                    if (iRow % 2 != 0)
                    {
                        // An odd row shifts both numbers down by one, so it repeats the pair of
                        // the even row before it.
                        iin -= 1;
                        iout -= 1;
                    }

                    sStr[1] = iin.ToString();
                    sStr[2] = iout.ToString();
                }

                // Add or update the dictionary object
                cBreakerConnections.Add(iRow, sStr);
            }

            // Set the closed contacts
            int iN = 1;
            // The closed rows start at fixed index 6, so changing m_iOverallTestRows does not move
            // them. The row count must stay at least 6 for them to follow the open rows with no
            // gap.
            for (int iRow = 6; iRow < this.m_iOverallTestRows; ++iRow)
            {
                // String array = source, measure, frame
                string[] sStr = new string[3];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Closed;
                // iN is 1, 3 and 5 for rows 6, 7 and 8, so each closed row names the terminal pair
                // of two open rows. This matches BushingSourceRows, where row 6 maps to rows 0 and
                // 1.
                sStr[1] = string.Format(SR.Breaker_Overall_nOrn, iN.ToString(), (iN + 1).ToString());
                sStr[2] = SR.Breaker_Overall_Unused;

                // Add or update the dictionary object
                cBreakerConnections.Add(iRow, sStr);
                // The step of 2 keeps the pairs (1,2), (3,4) and (5,6) from overlapping.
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
            // The three circuit tables are keyed by the modes Dual, SingleSource and Undefined, in
            // that order, for the fields named M4100, M7Single and M7Dual.
            this.m_eM4100OverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.OilCircuitBreaker, ETest.OverallTest, EHVMode.Dual);
            this.m_eM7SingleOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.OilCircuitBreaker, ETest.OverallTest, EHVMode.SingleSource);
            this.m_eM7DualOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.OilCircuitBreaker, ETest.OverallTest, EHVMode.Undefined);
        }
    }
}
