/*
 * Reads a legacy overall test record, made of XML attributes plus a nested iwc_data element, and
 * converts it into an OverallTest. Numeric attributes are parsed into doubles as the serializer
 * sets them. The two rating attributes stay as text until ConvertObject passes them through
 * ConversionUtil.ConvertLegacyRating. The nested element is converted by OldIwcData's own
 * ConvertObject.
 */
using System;
using System.Xml.Serialization;
using CysaRo;

namespace Obsaro.SFRA6DataModel
{
    public class OldOverallTest : Convertible<OverallTest>
    {
        /// <summary>
        /// Copies each parsed value across, so an attribute missing from the XML yields
        /// double.MinValue in the matching OverallTest property.
        /// </summary>
        public override OverallTest ConvertObject()
        {
            OverallTest converted = new OverallTest();

            converted.LineId = m_sLineId;
            converted.TestkV = m_dTestkV;
            converted.mA = m_dmA;
            converted.Watts = m_dWatts;
            converted.Pfm = m_dPfm;
            converted.Pfc = m_dPfc;
            converted.CorrectionFactor = m_dCorrectionFactor;
            converted.MeasuredCapacitance = m_dMeasuredCapacitance;
            // IR_auto feeds ExpertSystemRating and IR_man feeds TesterRating. Both go through the
            // same legacy rating converter, and an absent attribute reaches it as an empty string.
            converted.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            converted.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            converted.Note = m_sNote;
            // Conversion of the nested element is delegated. The field starts with a new
            // OldIwcData, so a record without an iwc_data element still has an object to convert.
            converted.IwcData = m_oIwcData.ConvertObject();

            return converted;
        }

        public override OverallTest ConvertObject(string sExeFolder)
        {
            return new OverallTest();
        }

        [XmlAttribute("line_id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        [XmlAttribute("eng")]
        public string Energize
        {
            get { return m_sEnergize; }
            set { m_sEnergize = value; }
        }

        [XmlAttribute("gnd")]
        public string Ground
        {
            get { return m_sGround; }
            set { m_sGround = value; }
        }

        [XmlAttribute("gar")]
        public string Guard
        {
            get { return m_sGuard; }
            set { m_sGuard = value; }
        }

        [XmlAttribute("ust")]
        public string Ust
        {
            get { return m_sUst; }
            set { m_sUst = value; }
        }

        /// <summary>
        /// XML attribute names are case-sensitive, so test_kV, mA, IR_auto and IR_man are read only
        /// when they appear with exactly this casing.
        /// </summary>
        [XmlAttribute("test_kV")]
        public string TestkV
        {
            // Formatting uses the current culture, so the written text of a value such as 12.5
            // depends on the machine's decimal separator. An unread value writes out as the text
            // of double.MinValue.
            get { return Convert.ToString(m_dTestkV); }
            set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("mA")]
        public string mA
        {
            get { return Convert.ToString(m_dmA); }
            set { m_dmA = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("watts")]
        public string Watts
        {
            get { return Convert.ToString(m_dWatts); }
            set { m_dWatts = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("pfm")]
        public string Pfm
        {
            get { return Convert.ToString(m_dPfm); }
            set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("pfc")]
        public string Pfc
        {
            get { return Convert.ToString(m_dPfc); }
            set { m_dPfc = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get { return Convert.ToString(m_dCorrectionFactor); }
            set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance
        {
            get { return Convert.ToString(m_dMeasuredCapacitance); }
            set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("insulation")]
        public string Insulation
        {
            get { return m_sInsulation; }
            set { m_sInsulation = value; }
        }

        [XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get { return m_sIRAuto; }
            set { m_sIRAuto = value; }
        }

        [XmlAttribute("IR_man")]
        public string IRMan
        {
            get { return m_sIRMan; }
            set { m_sIRMan = value; }
        }

        [XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get { return m_sMsgKeys; }
            set { m_sMsgKeys = value; }
        }

        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        /// <summary>
        /// String fields default to empty and double fields to double.MinValue. double.MinValue
        /// marks an attribute that was not read, and ConvertObject passes it through unchanged.
        /// </summary>
        string m_sLineId = string.Empty;
        string m_sEnergize = string.Empty;
        string m_sGround = string.Empty;
        string m_sGuard = string.Empty;
        string m_sUst = string.Empty;
        double m_dTestkV = double.MinValue;
        double m_dmA = double.MinValue;
        double m_dWatts = double.MinValue;
        double m_dPfm = double.MinValue;
        double m_dPfc = double.MinValue;
        double m_dCorrectionFactor = double.MinValue;
        double m_dMeasuredCapacitance = double.MinValue;
        string m_sInsulation = string.Empty;
        string m_sIRAuto = string.Empty;
        string m_sIRMan = string.Empty;
        string m_sMsgKeys = string.Empty;
        string m_sNote = string.Empty;
        OldIwcData m_oIwcData = new OldIwcData();
    }
}
