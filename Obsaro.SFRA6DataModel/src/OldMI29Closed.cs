using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    ///<summary>
    ///Contains closed data for MI29 breaker tests
    ///</summary>
    public class OldMI29Closed
    {
        /// <summary>
        /// Mi id.
        /// </summary>
        private string m_sMIId = string.Empty;

        /// <summary>
        /// Ir auto ir.
        /// </summary>
        private string m_sIRAuto_IR = string.Empty;

        /// <summary>
        /// Ir man ir.
        /// </summary>
        private string m_sIRMan_IR = string.Empty;

        /// <summary>
        /// Ir auto hp.
        /// </summary>
        private string m_sIRAuto_HP = string.Empty;

        /// <summary>
        /// Ir man hp.
        /// </summary>
        private string m_sIRMan_HP = string.Empty;

        /// <summary>
        /// Ir auto cr.
        /// </summary>
        private string m_sIRAuto_CR = string.Empty;

        /// <summary>
        /// Ir man cr.
        /// </summary>
        private string m_sIRMan_CR = string.Empty;

        /// <summary>
        /// Hi rating.
        /// </summary>
        private string m_sHiRating = string.Empty;

        /// <summary>
        /// Ins res.
        /// </summary>
        private double m_dInsRes = double.MinValue;

        /// <summary>
        /// High pot.
        /// </summary>
        private double m_dHighPot = double.MinValue;

        /// <summary>
        /// Ct res.
        /// </summary>
        private double m_dCTRes = double.MinValue;

        /// <summary>
        /// Gets or sets the mi id.
        /// </summary>
        /// <value> Doubling testing mi id. </value>
        [XmlAttribute("mi_id")]
        public string MIId
        {
            // Kept as text with no parsing, so any value in the legacy file passes through
            // unchanged.
            get { return m_sMIId; }
            set { m_sMIId = value; }
        }

        /// <summary>
        /// Gets or sets the ins res.
        /// </summary>
        /// <value> Obsaro testing insulation resistance. </value>
        [XmlAttribute("ins_res")]
        public string InsRes
        {
            // Reading returns the stored double as text; an attribute that was never set reads
            // back as the text of double.MinValue rather than empty.
            get { return System.Convert.ToString(m_dInsRes); }
            // Parsing goes through obsaro_data.ConvertToDouble, so how blank or bad input is
            // handled is decided there.
            set { m_dInsRes = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ir auto ir.
        /// </summary>
        /// <value> Testing auto ir for obsaro testing. </value>
        [XmlAttribute("IR_auto_ir")]
        public string IRAuto_IR
        {
            get { return m_sIRAuto_IR; }
            set { m_sIRAuto_IR = value; }
        }

        /// <summary>
        /// Gets or sets the ir man ir.
        /// </summary>
        /// <value> Testing ir manual ir for obsaro testing. </value>
        [XmlAttribute("IR_man_ir")]
        public string IRMan_IR
        {
            get { return m_sIRMan_IR; }
            set { m_sIRMan_IR = value; }
        }

        /// <summary>
        /// Gets or sets the high pot.
        /// </summary>
        /// <value> Testing high pot used in obsaro testing. </value>
        [XmlAttribute("hi_pot")]
        public string HighPot
        {
            get { return System.Convert.ToString(m_dHighPot); }
            // Same pattern as InsRes: the string attribute is parsed on set and re-formatted on
            // get, so the text that comes back may differ from the file's text.
            set { m_dHighPot = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ir auto hp.
        /// </summary>
        /// <value> Testing ir auto high pot used in obsaro testing. </value>
        [XmlAttribute("IR_auto_hp")]
        public string IRAuto_HP
        {
            get { return m_sIRAuto_HP; }
            set { m_sIRAuto_HP = value; }
        }

        /// <summary>
        /// Gets or sets the ir man high pot.
        /// </summary>
        /// <value> Testing manual ir high pot used in obsaro testing. </value>
        [XmlAttribute("IR_man_hp")]
        public string IRMan_HP
        {
            get { return m_sIRMan_HP; }
            set { m_sIRMan_HP = value; }
        }

        /// <summary>
        /// Gets or sets the ct res.
        /// </summary>
        /// <value> Obsaro testing ct resistance. </value>
        [XmlAttribute("ct_res")]
        public string CTRes
        {
            get { return System.Convert.ToString(m_dCTRes); }
            // Reading an unset value yields the text of double.MinValue, the marker used across
            // these classes for a missing number.
            set { m_dCTRes = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ir auto cr.
        /// </summary>
        /// <value> Testing ir auto cr used in obsaro testing. </value>
        [XmlAttribute("IR_auto_cr")]
        public string IRAuto_CR
        {
            get { return m_sIRAuto_CR; }
            set { m_sIRAuto_CR = value; }
        }

        /// <summary>
        /// Gets or sets the ir man cr.
        /// </summary>
        /// <value> Testing ir manual cr used in obsaro testing. </value>
        [XmlAttribute("IR_man_cr")]
        public string IRMan_CR
        {
            get { return m_sIRMan_CR; }
            set { m_sIRMan_CR = value; }
        }

        /// <summary>
        /// Gets or sets the hi rating.
        /// </summary>
        /// <value> Testing hi rating used in obsaro testing. </value>
        [XmlAttribute("hi_rtg")]
        public string HiRating
        {
            // Kept as text, unlike the numeric readings in this class, and is not validated.
            get { return m_sHiRating; }
            set { m_sHiRating = value; }
        }
    }
}
