/*
 * Represents a rotor power-factor test: the inherited power-factor fields plus a connection label,
 * which Copy transfers only when results are included, before BasicCopy copies the base fields.
 */
using System.Xml;
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    public class RotorTest : PowerFactorTestBase, ICopyApparatus<RotorTest>
    {
        private string m_sConnection = string.Empty;
        [XmlAttribute("connection")]
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        public RotorTest Copy(DataModel oModel, bool bIncludeResults)
        {
            RotorTest oRow = new RotorTest();

            if (bIncludeResults)
            {
                oRow.Connection = this.Connection;
            }

            BasicCopy(oRow, oModel, bIncludeResults);
            return oRow;
        }
    }
}
