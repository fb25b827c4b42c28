/*
 * Binds one mi_25_closed element of OldMI25Test to a plain record with an mi_id and three numeric
 * readings: ins_res, hi_pot and ct_res. Each reading has an auto and a manual rating string
 * declared beside it. There is no conversion method here. Numbers are parsed into double fields by
 * obsaro_data.ConvertToDouble and formatted back with Convert.ToString.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldMI25Closed
    {
        private string m_sMIId = string.Empty;
        [XmlAttribute("mi_id")]
        public string MIId
        {
            get { return m_sMIId; }
            set { m_sMIId = value; }
        }
        /// <summary>
        /// double.MinValue marks a reading that was never set, so reading InsRes back gives that
        /// value's text rather than an empty string.
        /// </summary>
        private double m_dInsRes = double.MinValue;
        [XmlAttribute("ins_res")]
        public string InsRes
        {
            get { return System.Convert.ToString(m_dInsRes); }
            // Attribute text is parsed with obsaro_data.ConvertToDouble. This class does not
            // handle parse failures itself.
            set { m_dInsRes = obsaro_data.ConvertToDouble(value); }
        }
        /// <summary>
        /// The _IR, _HP and _CR suffixes group the rating attributes with the readings declared
        /// just before them: ins_res, hi_pot and ct_res.
        /// </summary>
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
        /// <summary>
        /// ct_res and its IR_auto_cr and IR_man_cr ratings exist only in this class, not in
        /// OldMI25Open.
        /// </summary>
        private double m_dCTRes = double.MinValue;
        [XmlAttribute("ct_res")]
        public string CTRes
        {
            // The getter uses Convert.ToString, so the text follows the current culture's number
            // format.
            get { return System.Convert.ToString(m_dCTRes); }
            set { m_dCTRes = obsaro_data.ConvertToDouble(value); }
        }
        private string m_sIRAuto_CR = string.Empty;
        [XmlAttribute("IR_auto_cr")]
        public string IRAuto_CR
        {
            get { return m_sIRAuto_CR; }
            set { m_sIRAuto_CR = value; }
        }
        private string m_sIRMan_CR = string.Empty;
        [XmlAttribute("IR_man_cr")]
        public string IRMan_CR
        {
            get { return m_sIRMan_CR; }
            set { m_sIRMan_CR = value; }
        }
    }
}
