/*
 * Holds four free-text attributes of a legacy auxiliary XML element (mfr, serial_num, model and
 * type) for XmlSerializer to fill and read back. No value is parsed or converted, and there is no
 * conversion method to a newer type.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldHPAux
    {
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

        /// <summary>
        /// Like the others it starts as an empty string, which is what a reader gets when the type
        /// attribute is missing.
        /// </summary>
        private string m_sType = string.Empty;

        [XmlAttribute("type")]
        public string Type
        {
            get
            {
                return m_sType;
            }
            set
            {
                m_sType = value;
            }
        }
    }
}
