/*
 * Turns a legacy vacuum breaker record, read through the XmlSerializer attributes on its
 * properties, into a VacuumBreaker. ConvertObject converts each section with its own ConvertObject
 * or the inherited ConvertList, including insulating fluid tests, oil quality and water content.
 * ConvertOverallTest then puts each overall line into a fixed slot of the new breaker's overall
 * tests, chosen by the trimmed No label through LinePosition. Lines in slots 0, 2 and 4 also set
 * the layout's top, middle and bottom phases, and all entries are numbered afterwards.
 */
namespace Obsaro.SFRA6DataModel
{
    public class OldVacuumBreaker : Convertible<VacuumBreaker>
    {
        public OldVacuumBreaker()
        {
        }

        #region IConvertible
        public override VacuumBreaker ConvertObject()
        {
            VacuumBreaker oNew = new VacuumBreaker();

            oNew.AdminData = this.AdminData.ConvertObject();
            oNew.TestConditions = this.TestConditions.ConvertObject();
            oNew.Bushings = this.ConvertList<OldBushing, Bushing>(m_cBushingList);
            oNew.BushingTests = this.ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
            oNew.HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            oNew.InsulatingFluidTests = this.ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(m_cInsulatingFluidTest);
            oNew.InsulatingFluidOilQuality = this.ConvertList<OldOilQuality, InsulatingFluidOilQuality>(m_cOilQuality);
            oNew.WaterContentTest = this.WaterContent.ConvertObject();
            oNew.ObsoleteDiagnosticTests = this.ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            // Runs after the other sections and writes into oNew directly instead of returning a
            // value.
            ConvertOverallTest(oNew);

            return oNew;
        }

        /// <summary>
        /// Returns an empty VacuumBreaker: sExeFolder is not read and none of this object's data is
        /// carried over.
        /// </summary>
        public override VacuumBreaker ConvertObject(string sExeFolder)
        {
            return new VacuumBreaker();
        }

        private void ConvertOverallTest(VacuumBreaker oNew)
        {
            // Called before the loop, which stores converted lines into BreakerOverallTests by
            // integer index rather than adding them, and edits Layout in place.
            oNew.BuildOverallTest();
            BreakerLayout oLayout = oNew.Layout;

            foreach (OldVacuumBreakerOverall oOverallTest in this.m_cOverallTest)
            {
                // This conversion sits outside the try block, so an exception from it leaves
                // ConvertOverallTest instead of being logged.
                VacuumBreakerOverallTest oOverallNew = oOverallTest.ConvertObject();
                // The slot key comes from No, not from a connection field; only outer whitespace
                // is trimmed, so the double spaces inside the keys must match exactly.
                string sConnection = oOverallTest.No.Trim();
                try
                {
                    // An unknown label throws KeyNotFoundException, which the catch logs; that
                    // line is dropped and the loop moves on.
                    int iLineNo = LinePosition[sConnection];
                    // A later line with the same label overwrites an earlier one in this slot.
                    oNew.BreakerOverallTests[iLineNo] = oOverallNew;
                    EPhaseDesignations ePhase = EPhaseDesignations.Undefined;

                    // Cases are one-based slot numbers. Example: "ENG 3  FLT 4" maps to slot 2, so
                    // case 3 sets PhaseMiddle; "ENG 1  FLT 2" sets PhaseTop and "ENG 5  FLT 6"
                    // PhaseBottom. An Undefined phase leaves the layout's value unchanged.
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
                            if (ePhase != EPhaseDesignations.Undefined)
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
                    Breaker_obsaro_data.s_oLog.Error("Vacuum Breaker Overall Test Conversion failed, Label: " + sConnection);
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

        private System.Collections.Generic.List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new System.Collections.Generic.List<OldInsulatingFluidTest>();
        [System.Xml.Serialization.XmlElement("insul_fluid_test")]
        public System.Collections.Generic.List<OldInsulatingFluidTest> InsulatingFluidTest
        {
            get { return m_cInsulatingFluidTest; }
            set { m_cInsulatingFluidTest = value; }
        }

        private OldWaterContent m_oWaterContent = new OldWaterContent();
        [System.Xml.Serialization.XmlElement("water_content")]
        public OldWaterContent WaterContent
        {
            get { return m_oWaterContent; }
            set { m_oWaterContent = value; }
        }

        private System.Collections.Generic.List<OldVacuumBreakerOverall> m_cOverallTest = new System.Collections.Generic.List<OldVacuumBreakerOverall>();
        [System.Xml.Serialization.XmlElement("ov_27_test")]
        public System.Collections.Generic.List<OldVacuumBreakerOverall> OverallTest
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        private System.Collections.Generic.List<OldOilQuality> m_cOilQuality = new System.Collections.Generic.List<OldOilQuality>();
        [System.Xml.Serialization.XmlElement("ocb_oil_quality")]
        public System.Collections.Generic.List<OldOilQuality> OilQuality
        {
            get { return m_cOilQuality; }
            set { m_cOilQuality = value; }
        }

        private OldMI27Test m_oMI27Test = new OldMI27Test();
        [System.Xml.Serialization.XmlElement("mi_27_test")]
        public OldMI27Test MI27Test
        {
            get { return m_oMI27Test; }
            set { m_oMI27Test = value; }
        }
        #endregion
        #region static
        /// <summary>
        /// Maps a trimmed No label to its slot in BreakerOverallTests: 0 to 5 for the six ENG/FLT
        /// pairs and 6 to 8 for the three ENG/UST pairs. Lookup is ordinal and case-sensitive.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> LinePosition = new System.Collections.Generic.Dictionary<string, int>()
        {
            { "ENG 1  FLT 2", 0 },
            { "ENG 2  FLT 1", 1 },
            { "ENG 3  FLT 4", 2 },
            { "ENG 4  FLT 3", 3 },
            { "ENG 5  FLT 6", 4 },
            { "ENG 6  FLT 5", 5 },
            { "ENG 1  UST 2", 6 },
            { "ENG 3  UST 4", 7},
            { "ENG 5  UST 6", 8 }
        };
        #endregion static
    }
}
