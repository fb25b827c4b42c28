/*
 * Groups a test type string, one test instrument and a list of rows, serialized as one XML element
 * with the rows wrapped under their own array element. Copy builds a new test that always keeps
 * Type and delegates the instrument and every row to their own Copy methods with the same model
 * and flag.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
	public class HighPotTest : ICopyApparatus<HighPotTest>
	{
        private string m_sType = string.Empty;
        [XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        private TestInstrument m_oInstrument = new TestInstrument();
        [XmlElement("test-instrument")]
        public TestInstrument TestInstrument
        {
            get { return m_oInstrument; }
            set { m_oInstrument = value; }
        }

        /// <summary>
        /// The list starts empty rather than null, so a new test serializes with an empty wrapper
        /// element and can be copied without a null check.
        /// </summary>
        private List<HighPotTestRow> m_cTestRows = new List<HighPotTestRow>();
        [XmlArray("high-pot-test-rows")]
        [XmlArrayItem("test-row")]
        public List<HighPotTestRow> TestRows
        {
            get { return m_cTestRows; }
            set { m_cTestRows = value; }
        }

        #region ICopyApparatus<HighPotTest> Members

        /// <summary>
        /// Copy throws NullReferenceException if TestInstrument has been set to null.
        /// </summary>
        public HighPotTest Copy(DataModel oModel, bool bIncludeResults)
        {
            return new HighPotTest()
            {
                Type = this.Type,
                TestInstrument = this.TestInstrument.Copy(oModel, bIncludeResults),
                TestRows = DataModel.CopyApparatusList<HighPotTestRow>(this.TestRows, oModel, bIncludeResults)
            };
        }

        #endregion
    }
}
