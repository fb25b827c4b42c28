/*
 * Maps one legacy XML row into a RotorDATestRow. Numeric attributes are parsed into doubles as the
 * serializer sets them, and ratings are converted from their legacy codes. The single time
 * attribute is split by ConversionUtil.ConvertTime into a time string plus an ETimeUnits value.
 * ConvertObject fills the row field by field from this state.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldRODATest : Convertible<RotorDATestRow>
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
        [XmlAttribute("uAmps")]
        public string uAmps { get { return System.Convert.ToString(m_duAmps); } set { m_duAmps = obsaro_data.ConvertToDouble(value); } }
        /// <summary>
        /// PI is parsed like the other numbers and copied straight through; it is not recomputed
        /// from the megohm readings.
        /// </summary>
        [XmlAttribute("PI")]
        public string PI { get { return System.Convert.ToString(m_dPI); } set { m_dPI = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("time")]
        public string Time { get { return m_sTime; } set { m_sTime = value; } }
        [XmlAttribute("IR_auto")]
        public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }
        [XmlAttribute("IR_man")]
        public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }
        [XmlAttribute("msg_keys")]
        public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }
        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }

        private string m_sConnection = string.Empty;
        private double m_dTestkV = double.MinValue;
        private double m_dCorrectionFactor = double.MinValue;
        private double m_dMeg = double.MinValue;
        private double m_dMeg20C = double.MinValue;
        private double m_duAmps = double.MinValue;
        private double m_dPI = double.MinValue;
        private string m_sIRAuto = string.Empty;
        private string m_sIRMan = string.Empty;
        private string m_sMsgKeys = string.Empty;
        private string m_sNote = string.Empty;
        /// <summary>
        /// Holds the legacy time text exactly as read; it is split into value and units only during
        /// conversion.
        /// </summary>
        private string m_sTime = string.Empty;

        public override RotorDATestRow ConvertObject()
        {
            RotorDATestRow oConverted = new RotorDATestRow();
            oConverted.Connection = m_sConnection;
            oConverted.CorrectionFactor = m_dCorrectionFactor;
            oConverted.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oConverted.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oConverted.Meg = m_dMeg;
            oConverted.Meg20C = m_dMeg20C;
            oConverted.Note = m_sNote;
            oConverted.PI = m_dPI;
            oConverted.TestkV = m_dTestkV;

            // These starting values are passed by ref. They are what the row receives for any part
            // ConvertTime leaves unset: Undefined units and an empty time string.
            ETimeUnits eTimeUnits = ETimeUnits.Undefined;
            string sTime = string.Empty;
            // The two ref outputs come first and the legacy text last.
            ConversionUtil.ConvertTime(ref eTimeUnits, ref sTime, m_sTime);
            oConverted.Time = sTime;
            oConverted.TimeUnits = eTimeUnits;
            oConverted.uAmps = m_duAmps;

            return oConverted;
        }

        /// <summary>
        /// Returns a default row; the time attribute is not split and no rating is converted.
        /// </summary>
        public override RotorDATestRow ConvertObject(string sExeFolder)
        {
            return new RotorDATestRow();
        }
    }
}
