/*
 * Holds a winding-resistance test for a rotating machine: the conductor material, the instrument
 * used, a list of stator rows and a separate rotor row. Conductor defaults to Copper. Copy builds
 * a new test with the conductor copied directly, and with the instrument and every row duplicated
 * through their own Copy methods.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    public class RMWindingResistanceTest : ICopyApparatus<RMWindingResistanceTest>
    {
        private EConductor m_eConductor = EConductor.Copper;
        [XmlAttribute("wr_conductor")]
        public EConductor Conductor
        {
            get { return m_eConductor; }
            set { m_eConductor = value; }
        }

        private TestInstrument m_oInstrument = new TestInstrument();
        [XmlElement("test-instrument")]
        public TestInstrument TestInstrument
        {
            get { return m_oInstrument; }
            set { m_oInstrument = value; }
        }

        private List<RMWindingResistenceTestRow> m_cTestRows = new List<RMWindingResistenceTestRow>();
        [XmlArray("winding-res-test-rows")]
        [XmlArrayItem("test-row")]
        public List<RMWindingResistenceTestRow> TestRows
        {
            get { return m_cTestRows; }
            set { m_cTestRows = value; }
        }

        private RMWindingResistenceTestRow m_cRotorTestRow = new RMWindingResistenceTestRow();
        [XmlElement("rotor-test-row")]
        public RMWindingResistenceTestRow RotorTestRow
        {
            get { return m_cRotorTestRow; }
            set { m_cRotorTestRow = value; }
        }

        public RMWindingResistanceTest Copy(DataModel oModel, bool bIncludeResults)
        {
            // The object initializer sets the private backing fields directly, which is allowed
            // inside the class. The list goes through CopyApparatusList, so the new test owns its
            // own row objects, and the same bIncludeResults flag reaches each row and the
            // instrument.
            RMWindingResistanceTest oTest = new RMWindingResistanceTest()
            {
                m_eConductor = this.m_eConductor,
                m_oInstrument = this.m_oInstrument.Copy(oModel, bIncludeResults),
                m_cRotorTestRow = this.m_cRotorTestRow.Copy(oModel, bIncludeResults),
                m_cTestRows = DataModel.CopyApparatusList<RMWindingResistenceTestRow>(TestRows, oModel, bIncludeResults)
            };
            return oTest;
        }
    }
}
