/*
 * Reads one legacy overall test row from XML and converts it into an RMOverallTestRow. Numeric
 * attributes are parsed into doubles as they are set, and text attributes are kept as strings.
 * Ratings go through the legacy rating converter, and the requested test voltage is derived from
 * the measured one. The nested iwc_data element is converted by its own ConvertObject.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Maps one legacy rotating machinery overall power-factor row. The RIV field and the group
    /// number depend on RM_obsaro_data.oConfiguration, which must be set before conversion.
    /// </summary>
    public class OldRMOverallTest : Convertible<RMOverallTestRow>
    {
        [XmlAttribute("line_id")]
        public string LineId { get { return m_sLineId; } set { m_sLineId = value; } }
        [XmlAttribute("eng")]
        public string Energize { get { return m_sEnergize; } set { m_sEnergize = value; } }
        [XmlAttribute("gnd")]
        public string Ground { get { return m_sGround; } set { m_sGround = value; } }
        [XmlAttribute("ust")]
        public string Ust { get { return m_sUst; } set { m_sUst = value; } }
        [XmlAttribute("test_kV")]
        public string TestkV { get { return System.Convert.ToString(m_dTestkV); } set { m_dTestkV = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("mA")]
        public string mA { get { return System.Convert.ToString(m_dmA); } set { m_dmA = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("watts")]
        public string Watts { get { return System.Convert.ToString(m_dWatts); } set { m_dWatts = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("pfm")]
        public string Pfm { get { return System.Convert.ToString(m_dPfm); } set { m_dPfm = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance { get { return System.Convert.ToString(m_dMeasuredCapacitance); } set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("pfm_tipup")]
        public string PFMTipup { get { return System.Convert.ToString(m_dPFMTipup); } set { m_dPFMTipup = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("RIV")]
        public string RIV { get { return System.Convert.ToString(m_dRIV); } set { m_dRIV = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("IR_auto")]
        public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }
        [XmlAttribute("IR_man")]
        public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }
        [XmlAttribute("msg_keys")]
        public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }
        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }
        [XmlElement("iwc_data")]
        public OldIwcData IwcData { get { return m_oIwcData; } set { m_oIwcData = value; } }

        private string m_sLineId = string.Empty;
        private string m_sEnergize = string.Empty;
        private string m_sGround = string.Empty;
        private string m_sUst = string.Empty;
        private double m_dTestkV = double.MinValue;
        private double m_dmA = double.MinValue;
        private double m_dWatts = double.MinValue;
        private double m_dPfm = double.MinValue;
        private double m_dMeasuredCapacitance = double.MinValue;
        private double m_dPFMTipup = double.MinValue;
        private double m_dRIV = double.MinValue;
        private string m_sIRAuto = string.Empty;
        private string m_sIRMan = string.Empty;
        private string m_sMsgKeys = string.Empty;
        private string m_sNote = string.Empty;
        /// <summary>
        /// Created with the object so ConvertObject can convert it even when the row has no
        /// iwc_data child element.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();

        /// <summary>
        /// The configuration checks below read RM_obsaro_data.oConfiguration at call time.
        /// Converting the same row under a different configuration gives a different result.
        /// </summary>
        public override RMOverallTestRow ConvertObject()
        {
            RMOverallTestRow oConverted = new RMOverallTestRow();
            oConverted.LineId = m_sLineId;
            oConverted.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oConverted.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oConverted.IwcData = m_oIwcData.ConvertObject();
            oConverted.mA = m_dmA;
            oConverted.MeasuredCapacitance = m_dMeasuredCapacitance;
            oConverted.Note = m_sNote;
            oConverted.Pfm = m_dPfm;
            oConverted.Tipup = m_dPFMTipup;
            if (RM_obsaro_data.oConfiguration == Obsaro.DtaCommon.ERMConfiguration.Static) //static old assumed all RM_obsaro_data.oConfiguration were measure RIV and not AC watts
            {
                // Only one of ACWatts and RIV receives the reading; the other keeps whatever
                // default the row gives it.
                oConverted.ACWatts = m_dRIV;
            }
            else
            {
                oConverted.RIV = m_dRIV;
            }
            oConverted.TestkV = m_dTestkV;
            oConverted.Watts = m_dWatts;
            // Rounds to one decimal with Math.Round's default midpoint-to-even rule: 10.04 gives
            // 10.0, 10.06 gives 10.1 and 2.25 gives 2.2. TestkV and Watts keep the unrounded
            // figures.
            oConverted.RequestedTestkV = System.Math.Round(m_dTestkV, 1);

            // Hydro uses Convert12TerminalGroupNumber, which also takes the UST string. Every
            // other configuration, Static included, decides the group from energize and ground
            // alone.
            if (RM_obsaro_data.oConfiguration == Obsaro.DtaCommon.ERMConfiguration.Hydro)
            {
                oConverted.GroupNumber = RM_obsaro_data.Convert12TerminalGroupNumber(m_sEnergize, m_sGround, m_sUst);
            }
            else
            {
                oConverted.GroupNumber = RM_obsaro_data.ConvertGroupNumber(m_sEnergize, m_sGround);
            }

            return oConverted;
        }
        /// <summary>
        /// Returns a default row, without the parsed values or any configuration lookup.
        /// </summary>
        public override RMOverallTestRow ConvertObject(string sExeFolder)
        {
            return new RMOverallTestRow();
        }
    }
}
