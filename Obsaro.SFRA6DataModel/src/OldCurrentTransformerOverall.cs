using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class OldCurrentTransformerOverall.
    /// Implements the <see cref="Obsaro.SFRA6DataModel.Convertible{CurrentTransformerOverallTest}" />
    /// </summary>
    /// <seealso cref="Obsaro.SFRA6DataModel.Convertible{CurrentTransformerOverallTest}" />
    public class OldCurrentTransformerOverall : Convertible<CurrentTransformerOverallTest>
    {

        /// <summary>
        /// Convert legacy format to the new format.
        /// </summary>
        /// <returns>
        /// a new instance including converted data.
        /// </returns>
        public override CurrentTransformerOverallTest ConvertObject()
        {
            // Phase, line id, test mode, eng, gar and ust are read from the file but are not
            // copied into the new test. The power-factor readings, the correction factor, the
            // capacitance, the two ratings, the note and the iwc data are the only values that
            // carry over. A numeric value that was missing from the file arrives as
            // double.MinValue.
            return new CurrentTransformerOverallTest()
            {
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

        /// <summary>
        /// Converts the object.
        /// </summary>
        /// <param name="sExeFolder">The s exe folder.</param>
        /// <returns>CurrentTransformerOverallTest.</returns>
        public override CurrentTransformerOverallTest ConvertObject(string sExeFolder)
        {
            // This overload does not use the folder and returns a blank test without the loaded
            // values. The parameterless ConvertObject is the overload that performs the actual
            // conversion.
            return new CurrentTransformerOverallTest();
        }

        /// <summary>
        /// Gets or sets the phase.
        /// </summary>
        /// <value>The phase.</value>
        [XmlAttribute("phase")] public string Phase { get { return m_sPhase; } set { m_sPhase = value; } }

        /// <summary>
        /// The test k V legacy
        /// </summary>
        [XmlAttribute("test_kV")] public string TestkV { get { return Convert.ToString(m_dTestkV); } set { m_dTestkV = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The ma legacy
        /// </summary>
        [XmlAttribute("mA")] public string mA { get { return Convert.ToString(m_dmA); } set { m_dmA = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The watts legacy
        /// </summary>
        [XmlAttribute("watts")] public string Watts { get { return Convert.ToString(m_dWatts); } set { m_dWatts = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The PFM legacy
        /// </summary>
        [XmlAttribute("pfm")] public string Pfm { get { return Convert.ToString(m_dPfm); } set { m_dPfm = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The PFC legacy
        /// </summary>
        [XmlAttribute("pfc")] public string Pfc { get { return Convert.ToString(m_dPfc); } set { m_dPfc = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The correction factor legacy
        /// </summary>
        [XmlAttribute("corr_fctr")] public string CorrectionFactor { get { return Convert.ToString(m_dCorrectionFactor); } set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The measure capacitance legacy
        /// </summary>
        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance
        {
            // Convert.ToString on the stored double means an absent reading serializes as the text
            // of double.MinValue. An absent reading is therefore not written out as an empty
            // attribute.
            get { return Convert.ToString(m_dMeasuredCapacitance); }
            // The text is turned into a double as soon as it is deserialized, and only the parsed
            // double is kept. Whatever ConvertToDouble returns for blank or malformed text becomes
            // the stored reading.
            set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// The ir auto legacy
        /// </summary>
        [XmlAttribute("IR_auto")] public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }

        /// <summary>
        /// The ir man legacy
        /// </summary>
        [XmlAttribute("IR_man")] public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }

        /// <summary>
        /// The message keys
        /// </summary>
        [XmlAttribute("msg_keys")] public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }

        /// <summary>
        /// The note legacy
        /// </summary>
        [XmlAttribute("note")] public string Note { get { return m_sNote; } set { m_sNote = value; } }

        /// <summary>
        /// Gets or sets the iwc data.
        /// </summary>
        /// <value>The iwc data.</value>
        [XmlElement("iwc_data")] public OldIwcData IwcData { get { return m_oIwcData; } set { m_oIwcData = value; } }

        #region new_properties

        /// <summary>
        /// The line identifier
        /// </summary>
        [XmlAttribute("line_id")] public string LineId { get { return m_sLineId; } set { m_sLineId = value; } }

        /// <summary>
        /// The test mode
        /// </summary>
        [XmlAttribute("test_mode")] public string TestMode { get { return m_sTestMode; } set { m_sTestMode = value; } }

        /// <summary>
        /// The eng
        /// </summary>
        [XmlAttribute("eng")] public string Eng { get { return m_sEng; } set { m_sEng = value; } }

        /// <summary>
        /// The gar
        /// </summary>
        [XmlAttribute("gar")] public string Gar { get { return m_sGar; } set { m_sGar = value; } }

        /// <summary>
        /// The ust
        /// </summary>
        [XmlAttribute("ust")] public string Ust { get { return m_sUst; } set { m_sUst = value; } }

        #endregion

        /// <summary>
        /// The test k V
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
        /// The PFC
        /// </summary>
        private double m_dPfc = double.MinValue;
        /// <summary>
        /// The correction factor
        /// </summary>
        private double m_dCorrectionFactor = double.MinValue;
        /// <summary>
        /// The measure capacitance
        /// </summary>
        private double m_dMeasuredCapacitance = double.MinValue;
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
        /// The phase
        /// </summary>
        private string m_sPhase = string.Empty;

        /// <summary>
        /// The line identifier
        /// </summary>
        private string m_sLineId = string.Empty;
        /// <summary>
        /// The test mode
        /// </summary>
        private string m_sTestMode = string.Empty;
        /// <summary>
        /// The eng
        /// </summary>
        private string m_sEng = string.Empty;
        /// <summary>
        /// The gar
        /// </summary>
        private string m_sGar = string.Empty;
        /// <summary>
        /// The ust
        /// </summary>
        private string m_sUst = string.Empty;

        /// <summary>
        /// The m o iwc data
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();
    }
}
