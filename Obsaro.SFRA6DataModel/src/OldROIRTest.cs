/*
 * Reads one legacy row from XML attributes into string and double fields, then converts it into a
 * RotorIRTestRow. Numbers go through obsaro_data.ConvertToDouble when set and back through
 * Convert.ToString when written. The IR_auto and IR_man codes become the expert-system and tester
 * ratings via ConversionUtil.ConvertLegacyRating. The conversion reads no shared static state, so
 * the result depends only on this element's attributes.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldROIRTest : Convertible<RotorIRTestRow>
    {
        [XmlAttribute("connection")]
        public string Connection { get { return m_sConnection; } set { m_sConnection = value; } }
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

        private string m_sConnection = string.Empty;
        /// <summary>
        /// As in the other legacy rows, double.MinValue marks a reading whose attribute never
        /// appeared, and it is passed through to the converted row as is.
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
        /// Builds the row in one object initializer; absent text attributes arrive as empty strings
        /// and absent numbers as double.MinValue.
        /// </summary>
        public override RotorIRTestRow ConvertObject()
        {
            return new RotorIRTestRow()
            {
                Connection = m_sConnection,
                CorrectionFactor = m_dCorrectionFactor,
                ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                Meg = m_dMeg,
                Meg20C = m_dMeg20C,
                Note = m_sNote,
                TestkV = m_dTestkV
            };
        }
        /// <summary>
        /// Returns a default row, leaving out every parsed value.
        /// </summary>
        public override RotorIRTestRow ConvertObject(string sExeFolder)
        {
            return new RotorIRTestRow();
        }
    }
}
