/*
 * Binds each mi_25_open element of OldMI25Test to a record with the same attributes as
 * OldMI25Closed, minus the ct_res reading and its two ratings. Numbers are held as doubles and
 * move to and from attribute text through obsaro_data.ConvertToDouble and Convert.ToString.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldMI25Open
    {
        private string m_sMIId = string.Empty;
        [XmlAttribute("mi_id")]
        public string MIId
        {
            get { return m_sMIId; }
            set { m_sMIId = value; }
        }
        /// <summary>
        /// The field starts at double.MinValue, so an absent ins_res attribute is distinguishable
        /// from a parsed zero.
        /// </summary>
        private double m_dInsRes = double.MinValue;
        [XmlAttribute("ins_res")]
        public string InsRes
        {
            get { return System.Convert.ToString(m_dInsRes); }
            set { m_dInsRes = obsaro_data.ConvertToDouble(value); }
        }
        private string m_sIRAuto_IR = string.Empty;
        [XmlAttribute("IR_auto_ir")]
        public string IRAuto_IR
        {
            get { return m_sIRAuto_IR; }
            set { m_sIRAuto_IR = value; }
        }
        private string m_sIRMan_IR = string.Empty;
        [XmlAttribute("IR_man_ir")]
        public string IRMan_IR
        {
            get { return m_sIRMan_IR; }
            set { m_sIRMan_IR = value; }
        }
        private double m_dHighPot = double.MinValue;
        [XmlAttribute("hi_pot")]
        public string HighPot
        {
            get { return System.Convert.ToString(m_dHighPot); }
            set { m_dHighPot = obsaro_data.ConvertToDouble(value); }
        }
        private string m_sIRAuto_HP = string.Empty;
        [XmlAttribute("IR_auto_hp")]
        public string IRAuto_HP
        {
            get { return m_sIRAuto_HP; }
            set { m_sIRAuto_HP = value; }
        }
        private string m_sIRMan_HP = string.Empty;
        [XmlAttribute("IR_man_hp")]
        public string IRMan_HP
        {
            get { return m_sIRMan_HP; }
            set { m_sIRMan_HP = value; }
        }
    }
}
