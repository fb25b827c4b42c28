using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    ///<summary>
    ///Contains open data for MI29 tests.
    ///</summary>
    public class OldMI29Open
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
        /// Gets or sets the mi id.
        /// </summary>
        /// <value> Doubling testing mi id. </value>
        [XmlAttribute("mi_id")]
        public string MIId
        {
            // Kept as text; the open and closed records share attribute names, so the element name
            // alone tells them apart in the file.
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
            // A missing value stays double.MinValue and reads back as that number's text, not as
            // empty.
            get { return System.Convert.ToString(m_dInsRes); }
            // Parsing is left to obsaro_data.ConvertToDouble, which decides what blank or
            // malformed text becomes.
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
            // Round-trips through a double, so formatting such as trailing zeros in the source
            // text is not kept.
            get { return System.Convert.ToString(m_dHighPot); }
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
        /// Gets or sets the hi rating.
        /// </summary>
        /// <value> Testing hi rating used in obsaro testing. </value>
        [XmlAttribute("hi_rtg")]
        public string HiRating
        {
            // Kept as text; this record has no CT resistance fields, unlike the closed record.
            get { return m_sHiRating; }
            set { m_sHiRating = value; }
        }
    }
}
