/*
 * Binds the mfr, serial_num and model XML attributes to string properties with no conversion step.
 * Each value stays an empty string when its attribute is absent from the element.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldInsulationResistanceAux
    {
        [XmlAttribute("mfr")]
        public string Mfr { get { return m_sMfg; } set { m_sMfg = value; } }
        [XmlAttribute("serial_num")]
        public string SerialNumber { get { return m_sSerialNumber; } set { m_sSerialNumber = value; } }
        [XmlAttribute("model")]
        public string Model { get { return m_sModel; } set { m_sModel = value; } }

        private string m_sMfg = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sModel = string.Empty;
    }
}
