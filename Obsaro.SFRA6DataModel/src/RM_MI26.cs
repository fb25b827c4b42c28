/*
 * Maps the attributes of legacy MI26 records for a closed and an open state onto properties,
 * keeping measured values as doubles and ratings as text. Each measurement has an automatic and a
 * manual rating attribute, suffixed _ir, _hp and, on the closed record only, _cr. Numeric setters
 * parse text through obsaro_data.ConvertToDouble and getters format it back with Convert.ToString.
 * Neither class converts itself into another type.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Closed-state record: insulation resistance, high-pot and CT resistance values, each followed
    /// by its own auto and manual rating strings.
    /// </summary>
    public class OldMI26Closed
    {
        /// <summary>
        /// double.MinValue marks a value whose attribute was absent from the XML.
        /// </summary>
        private double m_dInsRes = double.MinValue;
        private double m_dCTRes = double.MinValue;
        private double m_dHighPot = double.MinValue;

        /// <summary>
        /// Text fields default to empty strings, so an absent attribute reads back as empty rather
        /// than null.
        /// </summary>
        private string m_sMIId = string.Empty;
        private string m_sIRAuto_IR = string.Empty;
        private string m_sIRMan_IR = string.Empty;
        private string m_sIRAuto_HP = string.Empty;
        private string m_sIRMan_HP = string.Empty;
        private string m_sIRAuto_CR = string.Empty;
        private string m_sIRMan_CR = string.Empty;

        [XmlAttribute("mi_id")]
        public string MIId
        {
            get { return m_sMIId; }

            set { m_sMIId = value; }
        }

        [XmlAttribute("ins_res")]
        public string InsRes
        {
            // The getter formats with the current culture, so an unset value reads back as the
            // text of double.MinValue rather than an empty string.
            get { return Convert.ToString(m_dInsRes); }

            set { m_dInsRes = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("hi_pot")]
        public string HighPot
        {
            get { return Convert.ToString(m_dHighPot); }

            set { m_dHighPot = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("ct_res")]
        public string CTRes
        {
            get { return Convert.ToString(m_dCTRes); }

            set { m_dCTRes = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("IR_auto_ir")]
        public string IRAuto_IR
        {
            get { return m_sIRAuto_IR; }

            set { m_sIRAuto_IR = value; }
        }

        [XmlAttribute("IR_man_ir")]
        public string IRMan_IR
        {
            get { return m_sIRMan_IR; }

            set { m_sIRMan_IR = value; }
        }

        [XmlAttribute("IR_auto_hp")]
        public string IRAuto_HP
        {
            get { return m_sIRAuto_HP; }

            set { m_sIRAuto_HP = value; }
        }

        [XmlAttribute("IR_man_hp")]
        public string IRMan_HP
        {
            get { return m_sIRMan_HP; }

            set { m_sIRMan_HP = value; }
        }

        /// <summary>
        /// This rating pair has no counterpart in OldMI26Open.
        /// </summary>
        [XmlAttribute("IR_auto_cr")]
        public string IRAuto_CR
        {
            get { return m_sIRAuto_CR; }

            set { m_sIRAuto_CR = value; }
        }

        [XmlAttribute("IR_man_cr")]
        public string IRMan_CR
        {
            get { return m_sIRMan_CR; }

            set { m_sIRMan_CR = value; }
        }
   }

    /// <summary>
    /// Open-state record: the same mi_id, ins_res, hi_pot and _ir/_hp rating attributes as the
    /// closed record, without ct_res or the _cr pair.
    /// </summary>
    public class OldMI26Open
    {
        /// <summary>
        /// Same unset sentinel as the closed record.
        /// </summary>
        private double m_dInsRes = double.MinValue;
        private double m_dHighPot = double.MinValue;

        private string m_sMIId = string.Empty;
        private string m_sIRAuto_IR = string.Empty;
        private string m_sIRMan_IR = string.Empty;
        private string m_sIRAuto_HP = string.Empty;
        private string m_sIRMan_HP = string.Empty;

        [XmlAttribute("mi_id")]
        public string MIId
        {
            get { return m_sMIId; }

            set { m_sMIId = value; }
        }

        [XmlAttribute("ins_res")]
        public string InsRes
        {
            get { return Convert.ToString(m_dInsRes); }

            set { m_dInsRes = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("hi_pot")]
        public string HighPot
        {
            get { return Convert.ToString(m_dHighPot); }

            set { m_dHighPot = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("IR_auto_ir")]
        public string IRAuto_IR
        {
            get { return m_sIRAuto_IR; }

            set { m_sIRAuto_IR = value; }
        }

        [XmlAttribute("IR_man_ir")]
        public string IRMan_IR
        {
            get { return m_sIRMan_IR; }

            set { m_sIRMan_IR = value; }
        }

        [XmlAttribute("IR_auto_hp")]
        public string IRAuto_HP
        {
            get { return m_sIRAuto_HP; }

            set { m_sIRAuto_HP = value; }
        }

        [XmlAttribute("IR_man_hp")]
        public string IRMan_HP
        {
            get { return m_sIRMan_HP; }

            set { m_sIRMan_HP = value; }
        }
    }
}
