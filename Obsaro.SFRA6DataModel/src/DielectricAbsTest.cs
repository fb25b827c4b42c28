using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This test measures the insulation resistance (IR) at intervals of specified time intervals. 
    /// It allows the user to discern the integrity of an insulation system and allows better 
    /// analysis for deterioration due to condensation or aging.
    /// </summary>
    public class DielectricAbsTest : ICopyApparatus<DielectricAbsTest>
    {
        #region Serialized Properties

        /// <summary>
        /// configures the test instrument used for executing the test
        /// </summary>
        [XmlElement("test-instrument")]
        public TestInstrument TestInstrument
        {
            get { return m_oInstrument; }
            set { m_oInstrument = value; }
        }

        /// <summary>
        /// a list of test row classes containing the results
        /// </summary>
        [XmlArray("diaeletric-abs-test-rows"), XmlArrayItem("test-row")]
        public List<DielectricAbsTestRow> TestRows
        {
            get { return m_cTestRows; }
            set { m_cTestRows = value; }
        }

        /// <summary>
        /// a list of rotor test row classes containing the results
        /// </summary>
        [XmlArray("diaeletric-abs-rotortest-rows"), XmlArrayItem("rotortest-row")]
        public List<DielectricAbsTestRow> RotorTestRows
        {
            get { return m_cRotorTestRows; }
            set { m_cRotorTestRows = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// The instrument and both row lists are deep-copied, so the copy shares no rows with this
        /// test. It throws if any of them is null.
        /// </summary>
        public DielectricAbsTest Copy(DataModel oModel, bool bIncludeResults)
        {
            DielectricAbsTest oEntry = new DielectricAbsTest();
            oEntry.TestInstrument = TestInstrument.Copy(oModel, bIncludeResults);            
            // The rotor rows are copied before the main rows. Each row's Copy decides which
            // measured values carry over.
            oEntry.RotorTestRows = DataModel.CopyApparatusList(RotorTestRows, oModel, bIncludeResults);            
            oEntry.TestRows = DataModel.CopyApparatusList(TestRows, oModel, bIncludeResults);
            return oEntry;

        }
        #endregion

        #region Private Data

        TestInstrument m_oInstrument = new TestInstrument();
        List<DielectricAbsTestRow> m_cTestRows = new List<DielectricAbsTestRow>();
        List<DielectricAbsTestRow> m_cRotorTestRows = new List<DielectricAbsTestRow>();
        
        #endregion Private Data
    }
}
