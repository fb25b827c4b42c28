/*
 * Holds a list of gas fields, each written as a "gas-fields" XML element. Copy returns a new test
 * whose list is rebuilt by DataModel.CopyApparatusList with the same model and results flag.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class BreakerGasTest : ICopyApparatus<BreakerGasTest>
    {
        private List<BreakerGasField> m_cGasFields = new List<BreakerGasField>();
        [XmlElement("gas-fields")]
        public List<BreakerGasField> GasFields { get => m_cGasFields; set => m_cGasFields = value; }

        public BreakerGasTest Copy(DataModel oModel, bool bIncludeResults)
        {
            return new BreakerGasTest()
            {
                GasFields = DataModel.CopyApparatusList(this.GasFields, oModel, bIncludeResults)
            };
        }
    }
}
