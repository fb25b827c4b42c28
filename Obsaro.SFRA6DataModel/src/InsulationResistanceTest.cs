/*
 * Describes one test made up of an instrument, a list of rows and a separate rotor row. The rotor
 * row is stored as its own XML element rather than inside the row array. Copy builds a new test
 * and delegates each of the three parts to its own Copy with the same model and flag. What a copy
 * keeps is therefore decided row by row.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
	public class InsulationResistanceTest : ICopyApparatus<InsulationResistanceTest>
	{
        private TestInstrument m_oInstrument = new TestInstrument();
        [XmlElement("test-instrument")]
        public TestInstrument TestInstrument
        {
            get { return m_oInstrument; }
            set { m_oInstrument = value; }
        }

        /// <summary>
        /// Starts as an empty list, so a new test serializes an empty wrapper element.
        /// </summary>
        private List<InsulationResistanceTestRow> m_cTestRows = new List<InsulationResistanceTestRow>();
        [XmlArray("insulation-resistance-test-rows")]
        [XmlArrayItem("test-row")]
        public List<InsulationResistanceTestRow> TestRows
        {
            get { return m_cTestRows; }
            set { m_cTestRows = value; }
        }

        /// <summary>
        /// The rotor row is created up front, so a fresh test can be copied without a null rotor
        /// row.
        /// </summary>
        private InsulationResistanceTestRow m_oRotorTestRow = new InsulationResistanceTestRow();
        [XmlElement("rotor-test-row")]
        public InsulationResistanceTestRow RotorTestRow
        {
            get { return m_oRotorTestRow; }
            set { m_oRotorTestRow = value; }
        }

        #region ICopyApparatus<InsulationResistanceTest> Members

        /// <summary>
        /// Copy throws NullReferenceException if TestInstrument or RotorTestRow has been set to
        /// null.
        /// </summary>
        public InsulationResistanceTest Copy(DataModel oModel, bool bIncludeResults)
        {
            return new InsulationResistanceTest()
            {
                TestInstrument = this.TestInstrument.Copy(oModel, bIncludeResults),
                RotorTestRow = this.RotorTestRow.Copy(oModel, bIncludeResults),
                TestRows = DataModel.CopyApparatusList<InsulationResistanceTestRow>(this.TestRows, oModel, bIncludeResults)
            };
        }

        #endregion
    }
}
