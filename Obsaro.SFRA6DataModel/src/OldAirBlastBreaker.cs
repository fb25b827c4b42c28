/*
 * Converts the XML form of an older air-blast breaker record into an AirBlastBreaker.
 * XmlSerializer fills the properties through their backing fields. ConvertObject then converts the
 * admin data, the test conditions and the hot-collar and diagnostic lists directly. Last, it
 * places each overall test into a fixed slot chosen by its text label rather than by its order in
 * the XML. The field initializers give each section a default, so a missing XML element converts
 * from an empty list or a fresh default object.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace Obsaro.SFRA6DataModel
{
    public class OldAirBlastBreaker:Convertible<AirBlastBreaker>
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
        
        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest 
        { 
            get => m_cHotCollarTest; 
            set => m_cHotCollarTest = value; 
        }
        
        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest 
        { 
            get => m_cDiagnosticTest; 
            set => m_cDiagnosticTest = value; 
        }
        
        [XmlElement("ov_26_test")]
        public List<OldAirBlastOverall> OverallTest 
        { 
            get => m_cOverallTest; 
            set => m_cOverallTest = value; 
        }
        
        [XmlElement("mi_26_test")]
        public OldMI26Test MI26Test
        {
            get => m_oMI26Test;
            set => m_oMI26Test = value;
        }

        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private List<OldAirBlastOverall> m_cOverallTest = new List<OldAirBlastOverall>();
        private OldMI26Test m_oMI26Test = new OldMI26Test();

        /// <summary>
        /// Gives the fixed slot for each overall-test label, looked up after trimming. The nine
        /// labels map to indices 0 to 8 of BreakerOverallTests. Matching is exact and
        /// case-sensitive, so any other spelling or casing is logged and dropped.
        /// </summary>
        private Dictionary<string, int> LinePosition = new Dictionary<string, int>(){
            {"OPN ENG 1 FLT 2", 0},
            {"OPN ENG 2 FLT 1", 1},
            {"OPN ENG 3 FLT 4", 2},
            {"OPN ENG 4 FLT 3", 3},
            {"OPN ENG 5 FLT 6", 4},
            {"OPN ENG 6 FLT 5", 5},
            {"CLS ENG 1,2", 6},
            {"CLS ENG 3,4", 7},
            {"CLS ENG 5,6", 8},
        };

        public override AirBlastBreaker ConvertObject()
        {
            AirBlastBreaker oNew = new AirBlastBreaker();
            oNew.AdminData = AdminData.ConvertObject();
            oNew.TestConditions = TestConditions.ConvertObject();
            oNew.HotCollarTests = ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            oNew.ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            ConvertOverallTest(oNew);
            
            return oNew;
        }

        /// <summary>
        /// This overload ignores its argument and the deserialized fields and returns a freshly
        /// constructed AirBlastBreaker.
        /// </summary>
        public override AirBlastBreaker ConvertObject(string sExeFolder)
        {
            return new AirBlastBreaker();
        }

        private void ConvertOverallTest(AirBlastBreaker oNew)
        {
            // Runs before the loop so that BreakerOverallTests is set up before converted tests
            // are written into it by index.
            oNew.BuildOverallTest();

            foreach (var oOldTest in m_cOverallTest)
            {
                AirBlastOverallTest oTest = oOldTest.ConvertObject();
                string key = oOldTest.No.Trim();
                
                // A label missing from LinePosition throws KeyNotFoundException, and an index past
                // the end of the built list also throws. Both are caught and logged with the
                // label, so one bad entry skips only that test. Two tests with the same label land
                // in one slot, and the later one wins.
                try
                {
                    int index = LinePosition[key];
                    oNew.BreakerOverallTests[index] = oTest;
                }
                catch (Exception)
                {
                    Breaker_obsaro_data.s_oLog.Error("Air Blast Breaker Overall Test Conversion failed, Label: " + key);
                }
            }

            //Assign line ids
            int count = 1;
            // Line ids are 1-based positions, assigned after placement. For example, the test
            // labelled "CLS ENG 3,4" sits at index 7 and so gets LineId "8", whatever id it
            // carried before.
            foreach (var oTest in oNew.BreakerOverallTests)
            {
                oTest.LineId = count.ToString();
                count++;
            }
        }
    }
}
