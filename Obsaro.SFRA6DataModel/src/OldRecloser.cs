/*
 * Holds a recloser record read by XmlSerializer and converts it into a Recloser. ConvertObject
 * copies each section through its own ConvertObject or the ConvertList helper, then calls
 * ConvertOverallTest. ConvertOverallTest builds a key from each old overall row's position, test
 * mode and energized terminal, and looks it up in LinePosition to find its slot in a prebuilt
 * grid. It sets the layout's top, middle and bottom phases from the rows placed first, third and
 * fifth, then renumbers every row. Fields start as empty objects and lists, so absent sections
 * convert to empty ones.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;



namespace Obsaro.SFRA6DataModel
{
    #region CRecloser
    public class OldRecloser : Convertible<Recloser>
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
        private List<OldOilQuality> m_cOilQuality = new List<OldOilQuality>();
        private List<OldRecloserOverall> m_cOverallTest = new List<OldRecloserOverall>();
        private OldMI29Test m_oMI29Test = new OldMI29Test();

        /// <summary>
        /// Keys are Position, TestMode and Energize joined by single spaces. Position "CLS", mode
        /// "GST" and terminal "3" give "CLS GST 3", which is index 7. The "CLS GND" keys share
        /// indices 6 to 8 with the "CLS GST" keys, so both spellings land in the same row, and if
        /// both appear the later old row wins.
        /// </summary>
        private Dictionary<string, int> LinePosition = new Dictionary<string, int>()
        {
            {"OPEN GND 1", 0},
            {"OPEN GND 2", 1},
            {"OPEN GND 3", 2},
            {"OPEN GND 4", 3},
            {"OPEN GND 5", 4},
            {"OPEN GND 6", 5},
            {"CLS GST 1", 6},
            {"CLS GST 3", 7},
            {"CLS GST 5", 8},
            {"OPEN UST 1", 9},
            {"OPEN UST 3", 10},
            {"OPEN UST 5", 11},

            //these are transitional values in 0.3-0.4 release
            {"CLS GND 1", 6},
            {"CLS GND 3", 7},
            {"CLS GND 5", 8},

        };
        #endregion

        #region Overried Members
        /// <summary>
        /// Fills a new Recloser section by section; the overall test step runs last and also sets
        /// the layout phases.
        /// </summary>
        public override Recloser ConvertObject()
        {
            Recloser oNew = new Recloser();

            #region Admin&Test Conditions
            oNew.AdminData = AdminData.ConvertObject();
            oNew.TestConditions = TestConditions.ConvertObject();
            #endregion

            #region Bushings
            oNew.Bushings = ConvertList<OldBushing, Bushing>(m_cBushingList);
            oNew.BushingTests = ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
            oNew.HotCollarTests = ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            #endregion Bushings

            // No Resistor Section for Recloser

            // No Surge Arrester Section for Recloser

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
        /// Ignores the folder argument and returns an empty Recloser without reading the old data.
        /// </summary>
        public override Recloser ConvertObject(string sExeFolder)
        {
            return new Recloser();
        }

        #endregion

        #region Convert Overall Test
        /// <summary>
        /// BuildOverallTest must run first because rows are assigned by index into the grid it
        /// creates. Layout is read once afterwards and receives the phase assignments.
        /// </summary>
        private void ConvertOverallTest(Recloser oNew)
        {
            oNew.BuildOverallTest();
            BreakerLayout oLayOut = oNew.Layout;

            foreach (OldRecloserOverall oOldTest in m_cOverallTest)
            {
                RecloserOverallTest oNewTest = oOldTest.ConvertObject();

                StringBuilder testKey = new StringBuilder();
                // Each part is trimmed separately, but whitespace inside a part stays, so any
                // extra inner space makes the key miss and the row is logged and dropped.
                testKey.Append(oOldTest.Position.Trim()).Append(" ").Append(oOldTest.TestMode.Trim()).Append(" ").Append(oOldTest.Energize.Trim());
                try
                {
                    int iLinePosition = LinePosition[testKey.ToString()];

                    // An index outside the grid throws here, so that row and its phase are both
                    // skipped.
                    oNew.BreakerOverallTests[iLinePosition] = oNewTest;

                    EPhaseDesignations ePhase = EPhaseDesignations.Undefined;

                    // The first, third and fifth slots are "OPEN GND 1", "OPEN GND 3" and "OPEN
                    // GND 5", so only those rows set PhaseTop, PhaseMiddle and PhaseBottom. A
                    // phase that converts to Undefined leaves the layout value unchanged.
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
                    // The failure is logged with the built key, and the next old row is processed.
                    Breaker_obsaro_data.s_oLog.Error("Recloser Overall Test Conversion failed, Label: " + testKey.ToString());
                }
            }

            // Renumbers every grid row from 1 in index order, so the "OPEN UST 5" row at index 11
            // gets LineId "12".
            int linecounter = 1;
            foreach (RecloserOverallTest oNewTest in oNew.BreakerOverallTests)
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
        /// Reads a "bushings" wrapper element holding "bushing" items, not repeated sibling
        /// elements.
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
        /// Oil quality rows are read from the "aux_oil_quality" element and converted into
        /// InsulatingFluidOilQuality.
        /// </summary>
        [XmlElement("aux_oil_quality")]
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

        /// <summary>
        /// Consumed only by ConvertOverallTest, which places each row by its composed key.
        /// </summary>
        [XmlElement("ov_29_test")]
        public List<OldRecloserOverall> OverallTest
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

        [XmlElement("mi_29_test")]
        public OldMI29Test MI29Test
        {
            get
            {
                return m_oMI29Test;
            }
            set
            {
                m_oMI29Test = value;
            }
        }

        #endregion Properties
    }
    #endregion CRecloser
}
