/*
 * Converts the XML form of an older air-magnetic breaker record into an AirMagneticBreaker. After
 * XmlSerializer fills the backing fields, ConvertObject maps the admin data, test conditions and
 * hot-collar and diagnostic lists directly. It then runs two placement passes: normal overall
 * tests go into BreakerOverallTests and investigate tests go into OverallInvestigateTest. In both
 * passes each old test's 1-based LineId selects its slot. A test whose id cannot be placed is
 * logged and skipped, and the conversion carries on.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace Obsaro.SFRA6DataModel
{
    public class OldAirMagneticBreaker:Convertible<AirMagneticBreaker>
    {
        [XmlElement("admin_data")]
        public OldAdminData AdminData 
        { 
            get => m_oAdminData; 
            set => m_oAdminData = value; 
        }

        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions 
        { 
            get => m_oTestConditions; 
            set => m_oTestConditions = value; 
        }

        [XmlElement("ov_25_test")]
        public List<OldAirMagneticBreakerOverall> OverallTest
        {
            get => m_cOverallTest;
            set => m_cOverallTest = value;
        }

        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get => m_cHotCollarTest;
            set => m_cHotCollarTest = value;
        }

        /// <summary>
        /// Investigate tests are kept apart from the normal overall tests and are converted into
        /// OverallInvestigateTest rather than BreakerOverallTests.
        /// </summary>
        [XmlElement("iv_25_test")]
        public List<OldAirMagneticBreakerOverallInvestigate> OverallInvestigateTest
        {
            get => m_cOverallInvestigateTest;
            set => m_cOverallInvestigateTest = value;
        }

        [XmlElement("mi_25_test")]
        public OldMI25Test MI25Test
        {
            get => m_oMI25Test;
            set => m_oMI25Test = value;
        }
        
        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get => m_cDiagnosticTest;
            set => m_cDiagnosticTest = value;
        }
        
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private List<OldAirMagneticBreakerOverall> m_cOverallTest = new List<OldAirMagneticBreakerOverall>();
        private OldMI25Test m_oMI25Test = new OldMI25Test();
        private List<OldAirMagneticBreakerOverallInvestigate> m_cOverallInvestigateTest = new List<OldAirMagneticBreakerOverallInvestigate>();

        public override AirMagneticBreaker ConvertObject()
        {
            AirMagneticBreaker oNew = new AirMagneticBreaker();
            oNew.AdminData = AdminData.ConvertObject();
            oNew.TestConditions = TestConditions.ConvertObject();
            oNew.HotCollarTests = ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            oNew.ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            ConvertOverallTest(oNew);
            ConvertOverallInvestigateTest(oNew);
            
            return oNew;
        }

        /// <summary>
        /// This overload ignores its argument and all deserialized data and returns a new default
        /// AirMagneticBreaker.
        /// </summary>
        public override AirMagneticBreaker ConvertObject(string sExeFolder)
        {
            return new AirMagneticBreaker();
        }

        private void ConvertOverallTest(AirMagneticBreaker oNew)
        {
            // Prepares BreakerOverallTests with the On flag before converted tests overwrite slots
            // by LineId. Slots that no old test names keep whatever this call put there.
            oNew.BuildOverallTest(oNew.BreakerOverallTests, EOnOff.On);
            foreach (var oOldTest in m_cOverallTest)
            {
                AirMagneticBreakerOverallTest oTest = oOldTest.ConvertObject();
                
                try
                {
                    // LineId is 1-based, so "3" goes to index 2. A non-numeric id throws
                    // FormatException, a null id converts to 0 and gives index -1, and an id past
                    // the end of the list also throws. Each case is caught and logged, skipping
                    // only that test. Duplicate ids overwrite one another, and the last one wins.
                    int index = Convert.ToInt32(oOldTest.LineId) - 1;
                    oNew.BreakerOverallTests[index] = oTest;
                }
                catch (Exception)
                {
                    Breaker_obsaro_data.s_oLog.Error("Air Magnetic Breaker Overall Test Conversion failed, LineId: " + oOldTest.LineId);
                }
            }
        }

        private void ConvertOverallInvestigateTest(AirMagneticBreaker oNew)
        {
            // Uses the same placement scheme as ConvertOverallTest, but the target is
            // OverallInvestigateTest and it is built with the Off flag. Old investigate tests also
            // convert into AirMagneticBreakerOverallTest, so both lists hold the same element
            // type.
            oNew.BuildOverallTest(oNew.OverallInvestigateTest, EOnOff.Off);
            foreach (var oOldTest in m_cOverallInvestigateTest)
            {
                AirMagneticBreakerOverallTest oTest = oOldTest.ConvertObject();
                
                try
                {
                    int index = Convert.ToInt32(oOldTest.LineId) - 1;
                    oNew.OverallInvestigateTest[index] = oTest;
                }
                catch(Exception)
                {
                    // The log text reuses the "Label" wording, but the value shown is the LineId
                    // that failed to place.
                    Breaker_obsaro_data.s_oLog.Error("Air Magnetic Breaker Overall Investigate Test Conversion failed, Label: " + oOldTest.LineId);
                }
            }
        }
    }
    
}
