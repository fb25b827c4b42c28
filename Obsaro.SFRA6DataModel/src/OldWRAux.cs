/*
 * Holds four text attributes read from one XML element (mfr, serial_num, model and wr_conductor),
 * each defaulting to an empty string and stored exactly as read, with no conversion step of its
 * own.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldWRAux
    {
        private string m_sMfg = String.Empty;
        [XmlAttribute("mfr")]
        public string Mfr { get { return m_sMfg; } set { m_sMfg = value; } }

        private string m_sSerialNumber = String.Empty;
        [XmlAttribute("serial_num")]
        public string SerialNumber { get { return m_sSerialNumber; } set { m_sSerialNumber = value; } }

        private string m_sModel = String.Empty;
        [XmlAttribute("model")]
        public string Model { get { return m_sModel; } set { m_sModel = value; } }

        private string m_sConductor = String.Empty;
        [XmlAttribute("wr_conductor")]
        public string Conductor { get { return m_sConductor; } set { m_sConductor = value; } }
    }
}
