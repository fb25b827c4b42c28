/*
 * Reads one legacy row from XML attributes and converts it into an InsulationResistanceTestRow.
 * Strings are stored as given. Numeric attributes go through obsaro_data.ConvertToDouble when the
 * serializer sets them and come back via Convert.ToString when it writes them. ConvertObject
 * copies the identifier, note and measured values directly and passes the two legacy rating codes
 * through ConversionUtil.ConvertLegacyRating.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldInsulationResistanceTest : Convertible<InsulationResistanceTestRow>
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
        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor { get { return System.Convert.ToString(m_dCorrectionFactor); } set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("meg")]
        public string Meg { get { return System.Convert.ToString(m_dMeg); } set { m_dMeg = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("meg20C")]
        public string Meg20C { get { return System.Convert.ToString(m_dMeg20C); } set { m_dMeg20C = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("IR_auto")]
        public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }
        [XmlAttribute("IR_man")]
        public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }
        [XmlAttribute("msg_keys")]
        public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }
        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }

        private string m_sLineId = string.Empty;
        private string m_sEnergize = string.Empty;
        private string m_sGround = string.Empty;
        private string m_sUst = string.Empty;
        /// <summary>
        /// double.MinValue marks a numeric attribute that never appeared in the XML, and the
        /// converted row receives it unchanged.
        /// </summary>
        private double m_dTestkV = double.MinValue;
        private double m_dCorrectionFactor = double.MinValue;
        private double m_dMeg = double.MinValue;
        private double m_dMeg20C = double.MinValue;
        private string m_sIRAuto = string.Empty;
        private string m_sIRMan = string.Empty;
        private string m_sMsgKeys = string.Empty;
        private string m_sNote = string.Empty;

        /// <summary>
        /// The automatic code fills ExpertSystemRating and the manual code fills TesterRating. The
        /// numbers keep double.MinValue if their attributes were absent.
        /// </summary>
        public override InsulationResistanceTestRow ConvertObject()
        {
            return new InsulationResistanceTestRow()
            {
                CorrectionFactor = m_dCorrectionFactor,
                ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                LineId = m_sLineId,
                Meg = m_dMeg,
                Meg20C = m_dMeg20C,
                Note = m_sNote,
                TestkV = m_dTestkV
            };
        }
        /// <summary>
        /// Returns a row from the default constructor only, without any of the parsed values.
        /// </summary>
        public override InsulationResistanceTestRow ConvertObject(string sExeFolder)
        {
            return new InsulationResistanceTestRow();
        }
    }
}
