using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Defines an Electric Magnetic Probe Test
    /// This test is used for the purpose of performing static probe
    /// discharge measurement on the EHV bushings. 
    /// </summary>
    public class ElectricMagProbeTest : ICopyApparatus<ElectricMagProbeTest>
    {
        #region Serialized Properties

        /// <summary>
        /// Sets or gets the type of the probe
        /// </summary>
        [XmlAttribute("probe")]
        public string Probe
        {
            get { return m_sProbe; }
            set { m_sProbe = value; }
        }

        /// <summary>
        /// Sets or gets the unit of the probe
        /// </summary>
        [XmlAttribute("ep-units")]
        public string Units
        {
            get { return m_sUnits; }
            set { m_sUnits = value; }
        }

        /// <summary>
        /// Sets or gets the test procedure
        /// </summary>
        [XmlAttribute("test-proc")]
        public string TestProcedure
        {
            get { return m_sTestProcedure; }
            set { m_sTestProcedure = value; }
        }

        /// <summary>
        /// Sets or gets the electric probe value to be used for test
        /// </summary>
        [XmlAttribute("ep-kV"), DefaultValue(double.MinValue)]
        public double Kv
        {
            get { return m_dKv; }
            set { m_dKv = value; }
        }

        /// <summary>
        /// Sets or gets the soak time in minutes
        /// </summary>
        [XmlAttribute("soak-min"), DefaultValue(double.MinValue)]
        public double SoakMins
        {
            get { return m_dSoakMins; }
            set { m_dSoakMins = value; }
        }
        
        /// <summary>
        /// configures the test instrument to be used for the test
        /// </summary>
        [XmlElement("test-instrument")]
        public TestInstrument TestInstrument
        {
            get { return m_oInstrument; }
            set { m_oInstrument = value; }
        }
        
        /// <summary>
        /// configures the list of result for the test
        /// </summary>
        [XmlArray("elec-mag-probe-test-rows"), XmlArrayItem("test-row")]
        public List<ElectricMagProbeTestRow> TestRows
        {
            get { return m_cTestRows; }
            set { m_cTestRows = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// All settings are copied whatever bIncludeResults is. The flag reaches only the
        /// instrument and each row's Copy.
        /// </summary>
        public ElectricMagProbeTest Copy(DataModel oModel, bool bIncludeResults)
        {
            ElectricMagProbeTest oEntry = new ElectricMagProbeTest();
            oEntry.Kv = Kv;
            oEntry.Probe = Probe;           
            oEntry.SoakMins = SoakMins;
            oEntry.TestProcedure = TestProcedure;
            oEntry.Units = Units;
            oEntry.TestInstrument = TestInstrument.Copy(oModel, bIncludeResults);
            // A null TestRows list or a null TestInstrument makes the copy throw.
            oEntry.TestRows = DataModel.CopyApparatusList(TestRows, oModel, bIncludeResults);
            return oEntry;

        }
        #endregion

        #region Private Data
        string m_sProbe = string.Empty;
        string m_sUnits = string.Empty;
        string m_sTestProcedure = string.Empty;
        /// <summary>
        /// double.MinValue means "not set". It matches DefaultValue, so XmlSerializer leaves the
        /// attribute out.
        /// </summary>
        double m_dKv = double.MinValue;
        double m_dSoakMins = double.MinValue;        

        TestInstrument m_oInstrument = new TestInstrument();
        List<ElectricMagProbeTestRow> m_cTestRows = new List<ElectricMagProbeTestRow>();

        #endregion Private Data
    }
}
