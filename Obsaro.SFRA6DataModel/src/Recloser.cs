using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Recloser apparatus with its overall test rows.
    /// </summary>
    public class Recloser : Breaker
    {
        /// <summary>
        /// List of overall tests
        /// </summary>
        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<RecloserOverallTest> BreakerOverallTests
        {
            // The setter replaces the whole list, as it does for the other breaker types, so the
            // serializer or Copy can swap in a new list.
            get { return m_cBreakerOverallTest; }
            set { m_cBreakerOverallTest = value; }
        }

        /// <summary>
        /// Returns the base class list
        /// </summary>
        [XmlIgnore]
        public override List<BreakerOverallTestBase> BaseOverallTests
        {
            get
            {
                // This returns a fresh list on each read. The RecloserOverallTest objects it holds
                // are the same instances.
                return m_cBreakerOverallTest.Cast<BreakerOverallTestBase>().ToList();
            }
        }

        /// <summary>
        /// Overall test rows
        /// </summary>
        private List<RecloserOverallTest> m_cBreakerOverallTest = new List<RecloserOverallTest>();

        /// <summary>
        /// Overall test rows
        /// </summary>
        private int m_iOverallTestRows = 12;

        /// <summary>
        /// List of rows that use UST
        /// </summary>
        private HashSet<int> m_cUSTRows = new HashSet<int>() { 9, 10, 11 }; // Rows of Ungrounded Specimen Tests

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
            {8, EBreakerTestMode.Closed},
            {9, EBreakerTestMode.Open_UST},
            {10, EBreakerTestMode.Open_UST},
            {11, EBreakerTestMode.Open_UST}
        };

        /// <summary>
        /// mapping of rows to bushing source rows
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, List<int>> BushingSourceRows = new Dictionary<int, List<int>>()
        {
            {6, new List<int>(){ 0 } },
            {7, new List<int>(){ 2 } },
            {8, new List<int>(){ 4 } },
            {9, new List<int>(){ 0, 1 } },
            {10, new List<int>(){ 2, 3 } },
            {11, new List<int>(){ 4, 5 } }
        };

        /// <summary>
        /// Default Constructor
        /// </summary>
        public Recloser()
            : base()
        {
            // No arrester, surge arrester or dissolved gas lists are created for this type, and
            // Copy does not copy them either.
            this.m_cM7BushingTests = new List<M7BushingTestGroup>();

            this.m_cBushingLists = new List<Bushing>();
            this.m_cHotCollarTests = new List<HotCollarTest>();
            this.m_cInsulatingFluidTests = new List<InsulatingFluidTest>();
            this.m_cInsulatingFluidOilQuality = new List<InsulatingFluidOilQuality>();
            this.m_oWaterContentTest = new WaterContentTest();
            // This high potential test is created here, but Copy below does not copy it. A copy
            // keeps a new, empty instance from its own constructor.
            this.m_oHighPotTest = new BreakerHighPotentialTest();

            // The circuit tables are loaded at construction, so instances made by Copy have them
            // too.
            InitCircuits();
        }

        /// <summary>
        /// Create a copy of this Recloser
        /// </summary>
        /// <param name="oModel">DataModel</param>
        /// <param name="bIncludeResults">Copy the test results</param>
        /// <returns></returns>
        public Recloser Copy(DataModel oModel, bool bIncludeResults)
        {
            // Copy does not rebuild the overall rows. They come only from the copied list.
            var oNewFile = new Recloser();

            CopyBreaker(oNewFile, oModel, bIncludeResults);

            // The overall rows are copied after CopyBreaker, so they replace anything CopyBreaker
            // might have set on the new instance.
            oNewFile.BreakerOverallTests = DataModel.CopyApparatusList<RecloserOverallTest>(this.BreakerOverallTests, oModel, bIncludeResults);
            oNewFile.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
            oNewFile.M7BushingTests = DataModel.CopyApparatusList<M7BushingTestGroup>(this.M7BushingTests, oModel, bIncludeResults);
            oNewFile.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            oNewFile.InsulatingFluidTests = DataModel.CopyApparatusList<InsulatingFluidTest>(this.InsulatingFluidTests, oModel, bIncludeResults);
            oNewFile.InsulatingFluidOilQuality = DataModel.CopyApparatusList<InsulatingFluidOilQuality>(this.InsulatingFluidOilQuality, oModel, bIncludeResults);
            // WaterContentTest must be non-null. The constructor guarantees this for every
            // instance.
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
                // There are 12 rows. Rows 0-5 are open GST, rows 6-8 are closed and rows 9-11 are
                // open UST, following RowToTestMode.
                RecloserOverallTest oOverallTest = new RecloserOverallTest();
                // LineId is the 1-based row number, "1" to "12".
                oOverallTest.LineId = (iRow + 1).ToString();
                // Rows are appended without clearing, so a second call doubles the list.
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
            for (int iRow = 0; iRow < this.m_iOverallTestRows - 6; ++iRow)
            {
                // String array = source, measure
                string[] sStr = new string[3];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Open;
                // With any defined mode, each open GST row uses a single terminal equal to its
                // 1-based row number.
                if (eInstrumentMode != EHVMode.Undefined)
                {
                    sStr[1] = (iRow + 1).ToString();
                    sStr[2] = SR.Breaker_Overall_Unused;
                }
                else
                {
                    // With an undefined mode, rows 0 and 1 both give "1","2", rows 2 and 3 give
                    // "3","4", and rows 4 and 5 give "5","6". An odd row shifts both values down
                    // by one.
                    int iin = iRow + 1;
                    int iout = iin + 1;
                    if (iRow % 2 != 0)
                    {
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
            // The closed rows are 6 to 8, bounded by the row count minus the 3 UST rows. Adding
            // rows would change this bound.
            for (int iRow = 6; iRow < this.m_iOverallTestRows - 3; ++iRow)
            {
                // String array = source, measure, frame
                string[] sStr = new string[3];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Closed;
                // iN takes the values 1, 3 and 5. Each closed row formats two terminal numbers, iN
                // and iN+1.
                sStr[1] = string.Format(SR.Breaker_Overall_nOrn, iN.ToString(), (iN + 1).ToString());
                sStr[2] = SR.Breaker_Overall_Unused;

                // Add or update the dictionary object
                cBreakerConnections.Add(iRow, sStr);
                // The step of 2 keeps the three closed rows on distinct terminal pairs.
                iN += 2;
            }

            // The counter is reset, so the UST rows reuse the same terminal numbering as the
            // closed rows. Rows 9, 10 and 11 give (1,2), (3,4) and (5,6).
            iN = 1;
            // Set the Ungrounded Specimen Test contacts
            //Rows 9,10,11
            for (int iRow = 9; iRow < this.m_iOverallTestRows; ++iRow)
            {
                // String array = source, measure, frame
                string[] sStr = new string[3];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Open;
                // The UST rows always use a two-terminal pair, whatever the instrument mode. That
                // matches BushingSourceRows, where row 9 maps to rows 0 and 1.
                sStr[1] = iN.ToString();
                sStr[2] = (iN + 1).ToString();

                // Add or update the dictionary object
                cBreakerConnections.Add(iRow, sStr);
                // This gives one pair per pole. Three UST rows use terminals 1 through 6.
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
            // The mode keys Dual, SingleSource and Undefined fill the M4100, M7Single and M7Dual
            // circuit fields in turn.
            this.m_eM4100OverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Recloser, ETest.OverallTest, EHVMode.Dual);
            this.m_eM7SingleOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Recloser, ETest.OverallTest, EHVMode.SingleSource);
            this.m_eM7DualOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.Recloser, ETest.OverallTest, EHVMode.Undefined);
        }
    }
}
