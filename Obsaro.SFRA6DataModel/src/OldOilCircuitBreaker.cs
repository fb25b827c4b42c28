/*
 * Holds an oil circuit breaker record read by XmlSerializer and converts it into an
 * OilCircuitBreaker. ConvertObject copies each section through its own ConvertObject or the
 * ConvertList helper, then calls ConvertOverallTest. ConvertOverallTest looks up each old overall
 * row's trimmed "No" label in LinePosition to find its slot in a prebuilt grid. It sets the
 * layout's top, middle and bottom phases from the rows placed at labels 1, 3 and 5, then renumbers
 * all rows. Fields start as empty objects and lists, so absent sections convert to empty ones.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Obsaro.SFRA6DataModel
{
    #region COilCircuit (OCB)
    public class OldOilCircuitBreaker : Convertible<OilCircuitBreaker>
    {
        #region Fields
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
        private OldWaterContent m_oWaterContent = new OldWaterContent();
        private List<OldOilCircuitOverall> m_cOverallTest = new List<OldOilCircuitOverall>();
        private List<OldOilQuality> m_cOilQuality = new List<OldOilQuality>();
        private OldMI21Test m_oMI21Test = new OldMI21Test();
        private List<OldArrester> m_cArresterList = new List<OldArrester>();
        private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();

        /// <summary>
        /// Maps an old row label to a zero-based index in BreakerOverallTests. A label not listed
        /// here, such as "7" or "1, 2" with a space, throws KeyNotFoundException inside the try, so
        /// that row is logged and dropped. Two old rows with the same label end with the later one
        /// in the slot.
        /// </summary>
        private Dictionary<string, int> LinePosition = new Dictionary<string, int>()
        {
            {"1", 0},
            {"2", 1},
            {"3", 2},
            {"4", 3},
            {"5", 4},
            {"6", 5},
            {"1,2", 6}, // new grounded rows for PI measurements. These come after all other tests in 3P
            {"3,4", 7}, // new grounded rows for PI measurements.   
            {"5,6", 8} // new grounded rows for PI measurements.

        };
        #endregion

        /// <summary>
        /// Fills a new OilCircuitBreaker section by section; the overall test step runs last and
        /// also sets the breaker's layout phases.
        /// </summary>
        public override OilCircuitBreaker ConvertObject()
        {
            OilCircuitBreaker oNew = new OilCircuitBreaker();

            #region Admin&Test Conditions
            oNew.AdminData = AdminData.ConvertObject();
            oNew.TestConditions = TestConditions.ConvertObject();
            #endregion

            #region Bushings
            oNew.Bushings = ConvertList<OldBushing, Bushing>(m_cBushingList);
            oNew.BushingTests = ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
            oNew.HotCollarTests = ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            #endregion Bushings


            #region Arrester
            oNew.Arresters = ConvertList<OldArrester, Arrester>(m_cArresterList);
            oNew.SurgeArresterTests = ConvertList<OldSurgeArresterTest, SurgeArresterTest>(m_cSurgeArresterTest);
            #endregion Arrester


            #region Insulating Fluid
            oNew.InsulatingFluidTests = ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(m_cInsulatingFluidTest);
            oNew.InsulatingFluidOilQuality = ConvertList<OldOilQuality, InsulatingFluidOilQuality>(m_cOilQuality);            

            #region Water Content Test
            oNew.WaterContentTest = WaterContent.ConvertObject();
            #endregion Water Content Test

            #endregion Insulating Fluid


            #region Diagnostics

            oNew.ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            #endregion Diagnostics


            #region Overall Test
            ConvertOverallTest(oNew);
            #endregion Overall Test

            return oNew;

         }

        /// <summary>
        /// Ignores the folder argument and returns an empty OilCircuitBreaker without reading the
        /// old data.
        /// </summary>
        public override OilCircuitBreaker ConvertObject(string sExeFolder)
        {
            return new OilCircuitBreaker();
        }


        #region Convert Overall Test
        /// <summary>
        /// BuildOverallTest must run before any row is placed, since rows are assigned by index
        /// into the grid it creates. Layout is read once, after the grid is built, and the phase
        /// assignments below are written to it.
        /// </summary>
        private void ConvertOverallTest(OilCircuitBreaker oNew)
        {
            oNew.BuildOverallTest();
            BreakerLayout oLayOut = oNew.Layout;

            foreach (OldOilCircuitOverall oOldTest in m_cOverallTest)
            {
                OcbOverallTest oNewTest = oOldTest.ConvertObject();

                // Trim removes only outer whitespace, so the label must otherwise match a
                // LinePosition key exactly.
                string phaseId = oOldTest.No.Trim();

                try
                {
                    int iLinePosition = LinePosition[phaseId];

                    // The row is placed before its phase is examined. An index beyond the grid
                    // throws here, so neither the row nor its layout phase is applied.
                    oNew.BreakerOverallTests[iLinePosition] = oNewTest;

                    EPhaseDesignations ePhase = EPhaseDesignations.Undefined;

                    // Adding one turns the index back into the label number, so only rows labelled
                    // "1", "3" and "5" touch the layout. For example, a row labelled "3" whose
                    // phase converts to PhaseB makes PhaseMiddle PhaseB. A phase that converts to
                    // Undefined leaves the layout value as it was.
                    switch (iLinePosition + 1)
                    {
                        case 1: // before all other test lines.
                            ePhase = ConversionUtil.ConvertPhase(oOldTest.Phase);
                            if (ePhase != EPhaseDesignations.Undefined)
                            {
                                oLayOut.PhaseTop = ePhase;
                            }
                            break;

                        case 3: // after top and first set of inner tests.
                            ePhase = ConversionUtil.ConvertPhase(oOldTest.Phase);
                            if (ePhase != EPhaseDesignations.Undefined)
                            {
                                oLayOut.PhaseMiddle = ePhase;
                            }
                            break;

                        case 5:  // after the middle and second set of inner test.
                            ePhase = ConversionUtil.ConvertPhase(oOldTest.Phase);
                            if (ePhase != EPhaseDesignations.Undefined)
                            {
                                oLayOut.PhaseBottom = ePhase;
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                    // The failure is logged with the trimmed label and conversion continues with
                    // the next old row.
                    Breaker_obsaro_data.s_oLog.Error("Oil Circuit Overall Test Conversion failed, Label: " + phaseId);
                }
            }

            // Renumbers every grid row from 1 in index order, whether or not an old row filled it.
            // The grounded rows at indices 6 to 8 get LineId 7, 8 and 9.
            int linecounter = 1;
            foreach (OcbOverallTest oNewTest in oNew.BreakerOverallTests)
            {
                oNewTest.LineId = linecounter.ToString();
                linecounter++;
            }


        }
        #endregion Convert Overall Test


        #region Properties
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get
            {
                return m_oAdminData;
            }
            set
            {
                m_oAdminData = value;
            }
        }

        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get
            {
                return m_oTestConditions;
            }
            set
            {
                m_oTestConditions = value;
            }
        }

        /// <summary>
        /// Reads a "bushings" wrapper element holding "bushing" items, unlike the repeated sibling
        /// elements read by the XmlElement lists.
        /// </summary>
        [XmlArray("bushings")]
        [XmlArrayItem("bushing")]
        public List<OldBushing> BushingList
        {
            get
            {
                return m_cBushingList;
            }
            set
            {
                m_cBushingList = value;
            }
        }

        [XmlElement("bushing_test")]
        public List<OldBushingTest> BushingTest
        {
            get
            {
                return m_cBushingTest;
            }
            set
            {
                m_cBushingTest = value;
            }
        }

        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get
            {
                return m_cHotCollarTest;
            }
            set
            {
                m_cHotCollarTest = value;
            }
        }

        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get
            {
                return m_cDiagnosticTest;
            }
            set
            {
                m_cDiagnosticTest = value;
            }
        }

        [XmlElement("insul_fluid_test")]
        public List<OldInsulatingFluidTest> InsulatingFluidTest
        {
            get
            {
                return m_cInsulatingFluidTest;
            }
            set
            {
                m_cInsulatingFluidTest = value;
            }
        }

        [XmlElement("water_content")]
        public OldWaterContent WaterContent
        {
            get
            {
                return m_oWaterContent;
            }
            set
            {
                m_oWaterContent = value;
            }
        }

        /// <summary>
        /// Consumed only by ConvertOverallTest, which places each row by its "No" label.
        /// </summary>
        [XmlElement("ov_21_test")]
        public List<OldOilCircuitOverall> OverallTest
        {
            get
            {
                return m_cOverallTest;
            }
            set
            {
                m_cOverallTest = value;
            }
        }

        [XmlElement("ocb_oil_quality")]
        public List<OldOilQuality> OilQuality
        {
            get
            {
                return m_cOilQuality;
            }
            set
            {
                m_cOilQuality = value;
            }
        }

        [XmlElement("mi_21_test")]
        public OldMI21Test MI21Test
        {
            get
            {
                return m_oMI21Test;
            }
            set
            {
                m_oMI21Test = value;
            }
        }

        /// <summary>
        /// Reads an "arresters" wrapper holding "arrester" items.
        /// </summary>
        [XmlArray("arresters")]
        [XmlArrayItem("arrester")]
        public List<OldArrester> ArresterList
        {
            get
            {
                return m_cArresterList;
            }
            set
            {
                m_cArresterList = value;
            }
        }

        [XmlElement("sa_test")]
        public List<OldSurgeArresterTest> SurgeArresterTest
        {
            get
            {
                return m_cSurgeArresterTest;
            }
            set
            {
                m_cSurgeArresterTest = value;
            }
        }
        #endregion Properties
    }
    #endregion COilCircuit
}
