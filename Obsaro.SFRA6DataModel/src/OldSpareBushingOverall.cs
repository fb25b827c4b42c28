/*
 * Reads one legacy spare-bushing overall test record from XML attributes and an iwc_data child
 * element, then builds a SpareBushingOverallTest from it. The property setters parse numeric
 * readings into double fields while the XML is read, so ConvertObject must run after the
 * serializer has filled the object. ConvertObject copies readings and text straight across and
 * turns the test mode into a circuit description. It also converts the two legacy rating strings
 * into ratings and converts the nested IwcData object through that object's own ConvertObject.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldSpareBushingOverall: Convertible<SpareBushingOverallTest>
    {
        /// <summary>
        /// Values that never appeared in the XML reach the new test unchanged, so numeric fields
        /// carry double.MinValue and text fields an empty string.
        /// </summary>
        public override SpareBushingOverallTest ConvertObject()
        {
            // IR_auto becomes ExpertSystemRating and IR_man becomes TesterRating, both through
            // ConversionUtil.ConvertLegacyRating. The test_mode text goes through the inherited
            // ConvertM4CircuitDescription.
            return new SpareBushingOverallTest
            {
                CircuitDescription = ConvertM4CircuitDescription(m_sTestMode),
                SkirtNumber = m_sSkirtNum,
                TestkV = m_dTestkV,
                mA = m_dmA,
                Watts = m_dWatts,
                Pfm = m_dPfm,
                Pfc = m_dPfc,
                CorrectionFactor = m_dCorrectionFactor,
                MeasuredCapacitance = m_dMeasuredCapacitance,
                ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                Note = m_sNote,
                IwcData = IwcData.ConvertObject()
            };
        }
        #region Attributes

        private string m_sMeasure = String.Empty;
        private string m_sTestMode = string.Empty;
        private string m_sSkirtNum = String.Empty;
        /// <summary>
        /// double.MinValue marks a reading that has not been set, and it stays until the matching
        /// attribute's setter runs.
        /// </summary>
        private double m_dTestkV = double.MinValue;
        private double m_dmA = double.MinValue;
        private double m_dWatts = double.MinValue;
        private double m_dPfm = double.MinValue;
        private double m_dPfc = double.MinValue;
        private double m_dCorrectionFactor = double.MinValue;
        private double m_dMeasuredCapacitance = double.MinValue;
        private string m_sIRAuto = String.Empty;
        private string m_sIRMan = String.Empty;
        private string m_sMsgKeys = String.Empty;
        private string m_sNote = String.Empty;
        /// <summary>
        /// Created up front so IwcData.ConvertObject has an object to call when the iwc_data
        /// element is absent, since the serializer then never calls the setter.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();

        [XmlAttribute("measure")]
        public string Measure { get { return m_sMeasure; } set { m_sMeasure = value; } }

        [XmlAttribute("test_mode")]
        public string TestMode { get { return m_sTestMode; } set { m_sTestMode = value; } }

        [XmlAttribute("skirt_num")]
        public string SkirtNumber { get { return m_sSkirtNum; } set { m_sSkirtNum = value; } }

        /// <summary>
        /// The getter formats the stored double with Convert.ToString, so an unset reading is
        /// written back as the text of double.MinValue rather than as an empty attribute.
        /// </summary>
        [XmlAttribute("test_kV")]
        public string TestkV { get { return Convert.ToString(m_dTestkV); } set { m_dTestkV = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("mA")]
        public string mA { get { return Convert.ToString(m_dmA); } set { m_dmA = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("watts")]
        public string Watts { get { return Convert.ToString(m_dWatts); } set { m_dWatts = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("pfm")]
        public string Pfm { get { return Convert.ToString(m_dPfm); } set { m_dPfm = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("pfc")]
        public string Pfc { get { return Convert.ToString(m_dPfc); } set { m_dPfc = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor { get { return Convert.ToString(m_dCorrectionFactor); } set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance { get { return Convert.ToString(m_dMeasuredCapacitance); } set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); } }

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
        #endregion

        /// <summary>
        /// Returns a default SpareBushingOverallTest without reading any field or the folder
        /// argument.
        /// </summary>
        public override SpareBushingOverallTest ConvertObject(string sExeFolder)
        {
            return new SpareBushingOverallTest();
        }
    }
}
