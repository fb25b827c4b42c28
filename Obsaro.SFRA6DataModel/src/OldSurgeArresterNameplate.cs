/*
 * Maps three attributes of a surge arrester nameplate from an older XML layout, parsing the
 * diagram id as an int and the impedance as a double.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldSurgeArresterNameplate
    {
        [XmlAttribute("class")]
        public string Class { get => m_sClass; set => m_sClass = value; }
        [XmlAttribute("diagram_id")]
        public string DiagramId { get => Convert.ToString(m_iDiagramId); set => m_iDiagramId = obsaro_data.ConvertToInt(value); }
        [XmlAttribute("impedance")]
        public string Impedance { get => Convert.ToString(m_dImpedance); set => m_dImpedance = obsaro_data.ConvertToDouble(value); }

        string m_sClass = string.Empty;
        /// <summary>
        /// MinValue marks a number the XML did not supply.
        /// </summary>
        int m_iDiagramId = int.MinValue;
        double m_dImpedance = double.MinValue;
    }
}
