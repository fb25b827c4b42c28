using System;
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Implement interface of IConvertible. The object is used to hold legacy test data.
    /// </summary>
    public class OldDryTypeTipupTest : Convertible<DryTypeOverallTest>
    {
        /// <summary>
        /// Construct legacy test data.
        /// </summary>
        public OldDryTypeTipupTest() { }

        /// <summary>
        /// Convert legacy format to the new format.
        /// </summary>
        /// <returns>a new instance including converted data.</returns>
        public override DryTypeOverallTest ConvertObject()
        {
            // Only the line id, the power-factor readings, the two ratings, the note and the iwc
            // data reach the new test. Energize, ground, guard, ust, insulation and message keys
            // are read from the file but are not copied, so anything stored in them is not carried
            // into the converted test.
            DryTypeOverallTest oTest = new DryTypeOverallTest()
            {
                LineId = m_sLineId,
                TestkV = m_dTestkV,
                mA = m_dmA,
                Watts = m_dWatts,
                Pfm = m_dPfm,
                TipUp = m_dTipup,
                MeasuredCapacitance = m_dMeasuredCapacitance,
                ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                Note = m_sNote,
                IwcData = IwcData.ConvertObject()
            };

            // Numeric fields that never appeared in the file still hold double.MinValue, and that
            // value is copied as it stands. Code reading the converted test should treat it as
            // "not set" rather than as a reading.
            return oTest;
        }

        /// <summary>
        /// Converts the object.
        /// </summary>
        /// <param name="sExeFolder">The s exe folder.</param>
        /// <returns>DryTypeOverallTest.</returns>
        public override DryTypeOverallTest ConvertObject(string sExeFolder)
        {
            // This overload ignores the folder argument and returns an empty test with none of the
            // loaded data. Callers that want the converted readings must use the parameterless
            // ConvertObject.
            return new DryTypeOverallTest();
        }

        /// <summary>
        /// The line identifier
        /// </summary>
        [XmlAttribute("line_id")] public string LineId { get { return m_sLineId; } set { m_sLineId = value; } }

        /// <summary>
        /// The energize
        /// </summary>
        [XmlAttribute("eng")] public string Energize { get { return m_sEnergize; } set { m_sEnergize = value; } }

        /// <summary>
        /// The ground
        /// </summary>
        [XmlAttribute("gnd")] public string Ground { get { return m_sGround; } set { m_sGround = value; } }

        /// <summary>
        /// The guard
        /// </summary>
        [XmlAttribute("gar")] public string Guard { get { return m_sGuard; } set { m_sGuard = value; } }

        /// <summary>
        /// The ust
        /// </summary>
        [XmlAttribute("ust")] public string Ust { get { return m_sUst; } set { m_sUst = value; } }

        /// <summary>
        /// The test k v
        /// </summary>
        [XmlAttribute("test_kV")] public string TestkV { get { return Convert.ToString(m_dTestkV); } set { m_dTestkV = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The ma
        /// </summary>
        [XmlAttribute("mA")] public string mA { get { return Convert.ToString(m_dmA); } set { m_dmA = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The watts
        /// </summary>
        [XmlAttribute("watts")] public string Watts { get { return Convert.ToString(m_dWatts); } set { m_dWatts = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The PFM
        /// </summary>
        [XmlAttribute("pfm")] public string Pfm { get { return Convert.ToString(m_dPfm); } set { m_dPfm = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The PFM tip up
        /// </summary>
        [XmlAttribute("pfm_tipup")] public string Tipup { get { return Convert.ToString(m_dTipup); } set { m_dTipup = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The measure capacitance
        /// </summary>
        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance
        {
            // The getter renders the stored double with Convert.ToString, so a value that was
            // never set reads back as the text of double.MinValue rather than as an empty string.
            get { return Convert.ToString(m_dMeasuredCapacitance); }
            // Each numeric attribute is parsed once, at load time, through
            // obsaro_data.ConvertToDouble, and from then on only the double is kept. The original
            // text is not retained, so a later write produces the formatted double and not the
            // characters that were in the file.
            set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// The insulation
        /// </summary>
        [XmlAttribute("insulation")] public string Insulation { get { return m_sInsulation; } set { m_sInsulation = value; } }

        /// <summary>
        /// The ir auto
        /// </summary>
        [XmlAttribute("IR_auto")] public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }

        /// <summary>
        /// The ir man
        /// </summary>
        [XmlAttribute("IR_man")] public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }

        /// <summary>
        /// The message keys
        /// </summary>
        [XmlAttribute("msg_keys")] public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }

        /// <summary>
        /// The note
        /// </summary>
        [XmlAttribute("note")] public string Note { get { return m_sNote; } set { m_sNote = value; } }

        /// <summary>
        /// Gets or sets the iwc data.
        /// </summary>
        /// <value>The iwc data.</value>
        [XmlElement("iwc_data")] public OldIwcData IwcData { get { return m_oIwcData; } set { m_oIwcData = value; } }

        /// <summary>
        /// The line identifier
        /// </summary>
        private string m_sLineId = string.Empty;
        /// <summary>
        /// The energize
        /// </summary>
        private string m_sEnergize = string.Empty;
        /// <summary>
        /// The ground
        /// </summary>
        private string m_sGround = string.Empty;
        /// <summary>
        /// The guard
        /// </summary>
        private string m_sGuard = string.Empty;
        /// <summary>
        /// The ust
        /// </summary>
        private string m_sUst = string.Empty;
        /// <summary>
        /// The test k v
        /// </summary>
        private double m_dTestkV = double.MinValue;
        /// <summary>
        /// The ma
        /// </summary>
        private double m_dmA = double.MinValue;
        /// <summary>
        /// The watts
        /// </summary>
        private double m_dWatts = double.MinValue;
        /// <summary>
        /// The PFM
        /// </summary>
        private double m_dPfm = double.MinValue;
        /// <summary>
        /// The PFM tip up
        /// </summary>
        private double m_dTipup = double.MinValue;
        /// <summary>
        /// The measure capacitance
        /// </summary>
        private double m_dMeasuredCapacitance = double.MinValue;
        /// <summary>
        /// The insulation
        /// </summary>
        private string m_sInsulation = string.Empty;
        /// <summary>
        /// The ir auto
        /// </summary>
        private string m_sIRAuto = string.Empty;
        /// <summary>
        /// The ir man
        /// </summary>
        private string m_sIRMan = string.Empty;
        /// <summary>
        /// The message keys
        /// </summary>
        private string m_sMsgKeys = string.Empty;
        /// <summary>
        /// The note
        /// </summary>
        private string m_sNote = string.Empty;

        /// <summary>
        /// The m o iwc data
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();
    }


}
