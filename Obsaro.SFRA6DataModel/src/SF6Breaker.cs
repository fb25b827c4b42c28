using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// SF6 breaker apparatus with its overall, capacitor and gas test rows.
    /// </summary>
    public class SF6Breaker : Breaker
    {
        /// <summary>
        /// List of overall tests
        /// </summary>
        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<SF6OverallTest> BreakerOverallTests
        {
            // The setter lets the serializer and Copy replace the list outright.
            get { return m_cBreakerOverallTest; }
            set { m_cBreakerOverallTest = value; }
        }

        /// <summary>
        /// Circuit list of capacitor tests for this type
        /// </summary>
        [XmlArray("capacitor-test-set")]
        [XmlArrayItem("capacitor-test")]
        public override List<CapacitorTest> CapacitorTest
        {
            // This overrides the base CapacitorTest so it can be serialized under its own array
            // names, backed by this class's field.
            get { return m_cCapacitorTest; }
            set { m_cCapacitorTest = value; }
        }

        /// <summary>
        /// Returns the base class list
        /// </summary>
        [XmlIgnore]
        public override List<BreakerOverallTestBase> BaseOverallTests
        {
            get
            {
                // A new list is built on each read. Changes to the list itself do not reach
                // BreakerOverallTests.
                return BreakerOverallTests.Cast<BreakerOverallTestBase>().ToList();
            }
        }

        /// <summary>
        /// Overall test rows
        /// </summary>
        private List<SF6OverallTest> m_cBreakerOverallTest = new List<SF6OverallTest>();

        /// <summary>
        /// Capacitor tests
        /// </summary>
        private List<CapacitorTest> m_cCapacitorTest = new List<CapacitorTest>();

        /// <summary>
        ///  Overall test rows
        /// </summary>
        private int m_iOverallTestRows = 12;

        /// <summary>
        /// List of rows that use UST
        /// </summary>
        private HashSet<int> m_cUSTRows = new HashSet<int>() { 6, 7, 8 }; // Rows of Ungrounded Specimen Tests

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
            {8, EBreakerTestMode.Open_UST},
            {9, EBreakerTestMode.Closed},
            {10, EBreakerTestMode.Closed},
            {11, EBreakerTestMode.Closed}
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
        public SF6Breaker()
            : base()
        {
            // GasTest and CapacitorList are created here because BuildGasTest and Copy use them
            // without null checks.
            this.m_cM7BushingTests = new List<M7BushingTestGroup>();

            this.m_cBushingLists = new List<Bushing>();
            this.m_cHotCollarTests = new List<HotCollarTest>();
            this.m_cArresterLists = new List<Arrester>();
            this.m_cSurgeArresterTests = new List<SurgeArresterTest>();
            this.m_oGasTest = new BreakerGasTest();
            this.m_cCapacitorList = new List<Capacitor>();

            InitCircuits();
        }

        /// <summary>
        /// Create a copy of this SF6Breaker
        /// </summary>
        /// <param name="oModel">DataModel</param>
        /// <param name="bIncludeResults">Copy the test results</param>
        /// <returns></returns>
        public SF6Breaker Copy(DataModel oModel, bool bIncludeResults)
        {
            // The copy starts with empty overall rows and gas fields. Copy does not call
            // InitializeTestLists.
            var oNewFile = new SF6Breaker();

            // Shared breaker data is copied first, and the lists below then replace the new
            // instance's defaults.
            CopyBreaker(oNewFile, oModel, bIncludeResults);

            oNewFile.BreakerOverallTests = DataModel.CopyApparatusList<SF6OverallTest>(this.BreakerOverallTests, oModel, bIncludeResults);
            oNewFile.CapacitorList = DataModel.CopyApparatusList<Capacitor>(this.CapacitorList, oModel, bIncludeResults);
            oNewFile.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
            oNewFile.M7BushingTests = DataModel.CopyApparatusList<M7BushingTestGroup>(this.M7BushingTests, oModel, bIncludeResults);
            oNewFile.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            oNewFile.CapacitorTest = DataModel.CopyApparatusList<CapacitorTest>(this.CapacitorTest, oModel, bIncludeResults);
            oNewFile.Arresters = DataModel.CopyApparatusList<Arrester>(this.Arresters, oModel, bIncludeResults);
            oNewFile.SurgeArresterTests = DataModel.CopyApparatusList<SurgeArresterTest>(this.SurgeArresterTests, oModel, bIncludeResults);
            // GasTest is copied through its own Copy, so it must be non-null. The constructor
            // always sets it.
            oNewFile.GasTest = this.GasTest.Copy(oModel, bIncludeResults);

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

            // Initialize the Gas Tests
            this.BuildGasTest();
        }

        /// <summary>
        /// Method to build out a contact collection based on the breaker type
        /// </summary>
        public void BuildOverallTest()
        {
            // Create each overall test row and add it to the list
            for (int iRow = 0; iRow < this.m_iOverallTestRows; ++iRow)
            {
                // There are 12 rows. Rows 0-5 are open GST, rows 6-8 are open UST and rows 9-11
                // are closed. This order differs from the recloser, where the closed rows come
                // before the UST rows.
                SF6OverallTest oOverallTest = new SF6OverallTest();
                // LineId is 1-based, running from "1" to "12".
                oOverallTest.LineId = (iRow + 1).ToString();
                this.BreakerOverallTests.Add(oOverallTest);
            }
        }

        /// <summary>
        /// Method to build out a set of Gas Test rows
        /// </summary>
        public void BuildGasTest()
        {
            // Create each gas field row and add it to the list
            for (int i = 0; i < 3; ++i)
            {
                // Three gas fields are added, with no clearing. If GasFields already holds
                // entries, it ends up with more than 3.
                BreakerGasField gasField = new BreakerGasField();
                this.GasTest.GasFields.Add(gasField);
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

            // empty pole pier string
            string sPier;
            // The phase labels come from the current session preferences and are read on every
            // call, so the connection text follows the user's phase naming.
            string sPierA = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
            string sPierB = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
            string sPierC = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);
            sPier = string.Empty;

            // Set the open contacts
            for (int iRow = 0; iRow < this.m_iOverallTestRows - 6; ++iRow)
            {
                // String array = source, measure, frame
                string[] sStr = new string[4];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Open;
                // With any defined mode, each open GST row uses one terminal equal to its 1-based
                // row number.
                if (eInstrumentMode != EHVMode.Undefined)
                {
                    sStr[1] = (iRow + 1).ToString();
                    sStr[2] = SR.Breaker_Overall_Unused;
                }
                else
                {
                    // With an undefined mode, even rows keep (n, n+1) and odd rows reverse their
                    // pair. Row 0 gives "1","2", row 1 gives "2","1", row 2 gives "3","4" and row
                    // 3 gives "4","3". This is not the shift used by the oil breaker.
                    int iin = iRow + 1;
                    int iout = iin + 1;
                    if (iRow % 2 != 0)
                    {
                        iout = iin - 1;
                    }

                    sStr[1] = iin.ToString();
                    sStr[2] = iout.ToString();
                }

                // Set the pole piers
                if (iRow < 2) sPier = sPierA;
                else if (iRow < 4) sPier = sPierB;
                else sPier = sPierC;
                // The fourth column gives each pair of open rows a phase: rows 0-1 are A, rows 2-3
                // are B and rows 4-5 are C.
                sStr[3] = sPier;

                // Add or update the dictionary object
                cBreakerConnections.Add(iRow, sStr);
            }

            // Set the open contacts
            int iN = 1;
            // The UST rows are 6 to 8, bounded by the row count minus the 3 closed rows.
            for (int iRow = 6; iRow < this.m_iOverallTestRows-3; ++iRow)
            {
                // String array = source, measure, frame
                string[] sStr = new string[4];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Open;
                // iN is 1, 3 and 5, so rows 6, 7 and 8 measure across (1,2), (3,4) and (5,6),
                // whatever the instrument mode.
                sStr[1] = (iN).ToString();
                sStr[2] = (iN + 1).ToString();

                // Set the pole piers
                if (iRow == 6) sPier = sPierA;
                else if (iRow == 7) sPier = sPierB;
                else sPier = sPierC;
                // There is one phase per UST row: row 6 is A, row 7 is B and row 8 is C.
                sStr[3] = sPier;

                // Add or update the dictionary object
                cBreakerConnections.Add(iRow, sStr);
                iN += 2;
            }

            // Set the closed contacts
            iN = 1;
            // The counter is reset, so the closed rows reuse the terminal pairs of the UST rows.
            for (int iRow = 9; iRow < this.m_iOverallTestRows; ++iRow)
            {
                // String array = source, measure, frame
                string[] sStr = new string[4];

                // Update the values based on the row number and our mapping
                sStr[0] = SR.Breaker_Overall_Closed;
                // Each closed row formats the two terminal numbers iN and iN+1.
                sStr[1] = string.Format(SR.Breaker_Overall_nOrn, iN.ToString(), (iN + 1).ToString());
                sStr[2] = SR.Breaker_Overall_Unused;

                // Set the pole piers
                if(iRow == 9) sPier = sPierA;
                else if (iRow == 10) sPier = sPierB;
                else sPier = sPierC;
                // Rows 9, 10 and 11 carry phases A, B and C.
                sStr[3] = sPier;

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
            this.m_eM4100OverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.SF6DeadTankBreaker, ETest.OverallTest, EHVMode.Dual);
            this.m_eM7SingleOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.SF6DeadTankBreaker, ETest.OverallTest, EHVMode.SingleSource);
            this.m_eM7DualOverallTestRowCircuits = CircuitFactory.GetCircuits(EApparatus.SF6DeadTankBreaker, ETest.OverallTest, EHVMode.Undefined);
        }
    }
}
