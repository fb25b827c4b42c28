/*
 * Turns a legacy SF6 breaker record, read through the XmlSerializer attributes on its properties,
 * into an SF6Breaker. ConvertObject converts each section with its own ConvertObject or the
 * inherited ConvertList. ConvertOverallTest then places each overall line into a fixed slot of the
 * new breaker's overall tests, chosen by the trimmed Connection label through LinePosition. The
 * lines landing in slots 0, 2 and 4 also set the layout's top, middle and bottom phases, and
 * afterwards the entries are numbered in collection order.
 */
namespace Obsaro.SFRA6DataModel
{
    public class OldSF6Breaker : Convertible<SF6Breaker>
    {
        public OldSF6Breaker()
        {
        }

        #region IConvertible
        public override SF6Breaker ConvertObject()
        {
            SF6Breaker oNew = new SF6Breaker();

            oNew.AdminData = this.AdminData.ConvertObject();
            oNew.TestConditions = this.TestConditions.ConvertObject();
            oNew.CapacitorList = this.ConvertList<OldCapacitor, Capacitor>(m_cCapacitorList);
            oNew.Bushings = this.ConvertList<OldBushing, Bushing>(m_cBushingList);
            oNew.BushingTests = this.ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
            oNew.HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            oNew.CapacitorTest = this.ConvertList<OldCapacitorTest, CapacitorTest>(m_cCapacitorTest);
            oNew.Arresters = this.ConvertList<OldArrester, Arrester>(m_cArresterList);
            oNew.SurgeArresterTests = this.ConvertList<OldSurgeArresterTest, SurgeArresterTest>(m_cSurgeArresterTest);
            oNew.ObsoleteDiagnosticTests = this.ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            // Runs after the other sections and writes into oNew directly instead of returning a
            // value.
            ConvertOverallTest(oNew);

            return oNew;
        }

        /// <summary>
        /// Returns an empty SF6Breaker: sExeFolder is not read and none of this object's data is
        /// carried over.
        /// </summary>
        public override SF6Breaker ConvertObject(string sExeFolder)
        {
            return new SF6Breaker();
        }

        private void ConvertOverallTest(SF6Breaker oNew)
        {
            // Called before the loop, which stores converted lines into BreakerOverallTests by
            // integer index rather than adding them, and edits Layout in place.
            oNew.BuildOverallTest();
            BreakerLayout oLayout = oNew.Layout;

            foreach (OldSF6OverallTest oOverallTest in this.m_cOverallTest)
            {
                // This conversion sits outside the try block, so an exception from it leaves
                // ConvertOverallTest instead of being logged.
                SF6OverallTest oOverallNew = oOverallTest.ConvertObject();
                // Only outer whitespace is trimmed; inner spacing and case must match a
                // LinePosition key exactly, including the two spaces in the closed-breaker labels.
                string sConnection = oOverallTest.Connection.Trim();
                try
                {
                    // An unknown label throws KeyNotFoundException, which the catch logs; that
                    // line is dropped and the loop moves on.
                    int iLineNo = LinePosition[sConnection];
                    // A later line with the same label overwrites an earlier one in this slot.
                    oNew.BreakerOverallTests[iLineNo] = oOverallNew;
                    EPhaseDesignations ePhase = EPhaseDesignations.Undefined;

                    // Cases are one-based slot numbers. Example: "OPEN GND 3" maps to slot 2, so
                    // case 3 sets PhaseMiddle; slots 0 and 4 set PhaseTop and PhaseBottom. An
                    // Undefined phase leaves the layout's value unchanged.
                    switch (iLineNo + 1)
                    {
                        case 1:
                            ePhase = ConversionUtil.ConvertPhase(oOverallTest.Phase);
                    if (ePhase != EPhaseDesignations.Undefined)
							{
								oLayout.PhaseTop = ePhase;
							}
							break;
                        case 3:
							ePhase = ConversionUtil.ConvertPhase(oOverallTest.Phase);
                    if (ePhase !=EPhaseDesignations.Undefined)
							{
								oLayout.PhaseMiddle = ePhase;
							}
							break;
                        case 5:
							ePhase = ConversionUtil.ConvertPhase(oOverallTest.Phase);
                    if (ePhase != EPhaseDesignations.Undefined)
							{
								oLayout.PhaseBottom = ePhase;
							}
							break;
                        default:
                            break;
                    }
                }
                catch (System.Exception)
                {
                    Breaker_obsaro_data.s_oLog.Error("SF6 Overall Test Conversion failed, Label: " + sConnection);
                }
            }

            //Renumber line ids if necessary:
            int id = 1;
            // Numbers every entry of BreakerOverallTests from 1 in collection order, including
            // slots that no old line filled.
            foreach (var oTest in oNew.BreakerOverallTests)
            {
                oTest.LineId = id.ToString();
                ++id;
            }
        }
        #endregion
        #region properties
        private OldAdminData m_oAdminData = new OldAdminData();
        [System.Xml.Serialization.XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get { return m_oAdminData; }
            set { m_oAdminData = value; }
        }

        private OldTestConditions m_oTestConditions = new OldTestConditions();
        [System.Xml.Serialization.XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get { return m_oTestConditions; }
            set { m_oTestConditions = value; }
        }

        private System.Collections.Generic.List<OldBushing> m_cBushingList = new System.Collections.Generic.List<OldBushing>();
        [System.Xml.Serialization.XmlArray("bushings"), System.Xml.Serialization.XmlArrayItem("bushing")]
        public System.Collections.Generic.List<OldBushing> BushingList
        {
            get { return m_cBushingList; }
            set { m_cBushingList = value; }
        }

        private System.Collections.Generic.List<OldBushingTest> m_cBushingTest = new System.Collections.Generic.List<OldBushingTest>();
        [System.Xml.Serialization.XmlElement("bushing_test")]
        public System.Collections.Generic.List<OldBushingTest> BushingTest
        {
            get { return m_cBushingTest; }
            set { m_cBushingTest = value; }
        }

        private System.Collections.Generic.List<OldHotCollarTest> m_cHotCollarTest = new System.Collections.Generic.List<OldHotCollarTest>();
        [System.Xml.Serialization.XmlElement("hot_collar_test")]
        public System.Collections.Generic.List<OldHotCollarTest> HotCollarTest
        {
            get { return m_cHotCollarTest; }
            set { m_cHotCollarTest = value; }
        }

        private System.Collections.Generic.List<OldDiagnosticTest> m_cDiagnosticTest = new System.Collections.Generic.List<OldDiagnosticTest>();
        [System.Xml.Serialization.XmlElement("diagnostic_test")]
        public System.Collections.Generic.List<OldDiagnosticTest> DiagnosticTest
        {
            get { return m_cDiagnosticTest; }
            set { m_cDiagnosticTest = value; }
        }

        private System.Collections.Generic.List<OldCapacitor> m_cCapacitorList = new System.Collections.Generic.List<OldCapacitor>();
        [System.Xml.Serialization.XmlArray("capacitors"), System.Xml.Serialization.XmlArrayItem("capacitor")]
        public System.Collections.Generic.List<OldCapacitor> CapacitorList
        {
            get { return m_cCapacitorList; }
            set { m_cCapacitorList = value; }
        }

        private System.Collections.Generic.List<OldCapacitorTest> m_cCapacitorTest = new System.Collections.Generic.List<OldCapacitorTest>();
        [System.Xml.Serialization.XmlElement("cap_test")]
        public System.Collections.Generic.List<OldCapacitorTest> CapacitorTest
        {
            get { return m_cCapacitorTest; }
            set { m_cCapacitorTest = value; }
        }

        private System.Collections.Generic.List<OldSF6OverallTest> m_cOverallTest = new System.Collections.Generic.List<OldSF6OverallTest>();
        [System.Xml.Serialization.XmlElement("ov_2b_test")]
        public System.Collections.Generic.List<OldSF6OverallTest> OverallTest
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        private OldMI2BTest m_oMI2BTest = new OldMI2BTest();
        [System.Xml.Serialization.XmlElement("mi_2b_test")]
        public OldMI2BTest MI2BTest
        {
            get { return m_oMI2BTest; }
            set { m_oMI2BTest = value; }
        }

        private System.Collections.Generic.List<OldArrester> m_cArresterList = new System.Collections.Generic.List<OldArrester>();
        [System.Xml.Serialization.XmlArray("arresters"), System.Xml.Serialization.XmlArrayItem("arrester")]
        public System.Collections.Generic.List<OldArrester> ArresterList
        {
            get { return m_cArresterList; }
            set { m_cArresterList = value; }
        }

        private System.Collections.Generic.List<OldSurgeArresterTest> m_cSurgeArresterTest = new System.Collections.Generic.List<OldSurgeArresterTest>();
        [System.Xml.Serialization.XmlElement("sa_test")]
        public System.Collections.Generic.List<OldSurgeArresterTest> SurgeArresterTest
        {
            get { return m_cSurgeArresterTest; }
            set { m_cSurgeArresterTest = value; }
        }
        #endregion
        #region static
        /// <summary>
        /// Maps a trimmed connection label to its slot in BreakerOverallTests: 0 to 5 for the six
        /// open grounded lines, 6 to 8 for UST 1, 3 and 5, and 9 to 11 for the closed pairs. Lookup
        /// is ordinal and case-sensitive.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> LinePosition = new System.Collections.Generic.Dictionary<string, int>()
        {
            { "OPEN GND 1", 0 },
            { "OPEN GND 2", 1 },
            { "OPEN GND 3", 2 },
            { "OPEN GND 4", 3 },
            { "OPEN GND 5", 4 },
            { "OPEN GND 6", 5 },
            { "OPEN UST 1", 6 },
            { "OPEN UST 3", 7},
            { "OPEN UST 5", 8 },
            { "CLS  GND 1+2", 9 },
            { "CLS  GND 3+4", 10 },
            { "CLS  GND 5+6", 11 }
        };

        #endregion static
    }
}
