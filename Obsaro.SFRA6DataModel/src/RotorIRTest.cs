/*
 * Holds a rotor insulation-resistance test: one instrument and a single RotorIRTestRow under a
 * "rotor-ir-test-row" element. Despite the plural property name, it holds one row, not a list.
 * Copy duplicates both parts through their own Copy methods.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class RotorIRTest : ICopyApparatus<RotorIRTest>
    {
        private TestInstrument m_oInstrument = new TestInstrument();
        [XmlElement("test-instrument")]
        public TestInstrument TestInstrument
        {
            get { return m_oInstrument; }
            set { m_oInstrument = value; }
        }

        private RotorIRTestRow m_oTestRows = new RotorIRTestRow();
        [XmlElement("rotor-ir-test-row")]
        public RotorIRTestRow TestRows
        {
            get { return m_oTestRows; }
            set { m_oTestRows = value; }
        }

        public RotorIRTest Copy(DataModel oModel, bool bIncludeResults)
        {
            RotorIRTest oTest = new RotorIRTest()
            {
                TestInstrument = this.TestInstrument.Copy(oModel, bIncludeResults),
                TestRows = this.TestRows.Copy(oModel, bIncludeResults)
            };
            return oTest;
        }
    }
}
