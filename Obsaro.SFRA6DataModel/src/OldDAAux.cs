/*
 * Holds three free-text attributes of a legacy XML element (mfr, serial_num and model) for
 * XmlSerializer to fill and read back; nothing is parsed or converted, so each value is kept
 * exactly as read.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldDAAux
    {
        /// <summary>
        /// Starts empty because XmlSerializer calls a setter only for attributes it finds, so an
        /// element without mfr reads back as an empty string rather than null.
        /// </summary>
        private string m_sMfg = string.Empty;

        [XmlAttribute("mfr")]
        public string Mfr
        {
            get
            {
                return m_sMfg;
            }
            set
            {
                m_sMfg = value;
            }
        }

        private string m_sSerialNumber = string.Empty;

        [XmlAttribute("serial_num")]
        public string SerialNumber
        {
            get
            {
                return m_sSerialNumber;
            }
            set
            {
                m_sSerialNumber = value;
            }
        }
        private string m_sModel = string.Empty;

        [XmlAttribute("model")]
        public string Model
        {
            get
            {
                return m_sModel;
            }
            set
            {
                m_sModel = value;
            }
        }
    }
}
