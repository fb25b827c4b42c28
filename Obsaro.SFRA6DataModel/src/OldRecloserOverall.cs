using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    ///<summary>
    ///Overall recloser breaker test data
    ///</summary>
    public class OldRecloserOverall : Convertible<RecloserOverallTest>
    {
        /// <summary>
        /// The m d test kv.
        /// </summary>
        private double m_dTestkV = double.MinValue;

        /// <summary>
        /// The m d m a.
        /// </summary>
        private double m_dmA = double.MinValue;

        /// <summary>
        /// The m d watts.
        /// </summary>
        private double m_dWatts = double.MinValue;

        /// <summary>
        /// The m d pfm.
        /// </summary>
        private double m_dPfm = double.MinValue;

        /// <summary>
        /// The m d pfc.
        /// </summary>
        private double m_dPfc = double.MinValue;

        /// <summary>
        /// The m d correction factor.
        /// </summary>
        private double m_dCorrectionFactor = double.MinValue;

        /// <summary>
        /// The m d tli.
        /// </summary>
        private double m_dTli = double.MinValue;

        /// <summary>
        /// The m d measured capacitance.
        /// </summary>
        private double m_dMeasuredCapacitance = double.MinValue;

        /// <summary>
        /// The m s ir auto.
        /// </summary>
        private string m_sIRAuto = string.Empty;

        /// <summary>
        /// The m s ir man.
        /// </summary>
        private string m_sIRMan = string.Empty;

        /// <summary>
        /// The m s msg keys.
        /// </summary>
        private string m_sMsgKeys = string.Empty;

        /// <summary>
        /// The m s note.
        /// </summary>
        private string m_sNote = string.Empty;

        /// <summary>
        /// The m s phase.
        /// </summary>
        private string m_sPhase = string.Empty;

        /// <summary>
        /// The m s line id.
        /// </summary>
        private string m_sLineId = string.Empty;

        /// <summary>
        /// The m s ust.
        /// </summary>
        private string m_sUst = string.Empty;



        /// <summary>
        /// The m o iwc data.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();

        #region "CONVERTIBLE INTERFACE METHODS

        /// <summary>
        /// Converts an object to a file format capable of being loaded into 
        /// the SFRA 6.0 applications.
        /// </summary>
        /// <returns> Converted object to 6.0 file format. </returns>
        public override RecloserOverallTest ConvertObject()
        {
            // Numeric fields are copied as stored, so missing readings carry double.MinValue into
            // the new test.
            return new RecloserOverallTest
            {
                Tli = m_dTli,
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
        /// This method is required by the interface, but does nothing and
        /// returns a default constructed object.
        /// </summary>
        /// <param name="sExeFolder"> The root folder. </param>
        /// <returns> Default constructed old recloser overall test </returns>
        public override RecloserOverallTest ConvertObject(string sExeFolder)
        {
            // The folder argument is ignored; the result is a default test with none of this
            // object's data.
            return new RecloserOverallTest();
        }

        #endregion

        #region "PROPERTIES"

        /// <summary>
        /// Retrieves or sets the value for "Phase" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The phase.
        /// </value>
        [XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        /// <summary>
        /// Retrieves or sets the value for "Test_kV" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The test kV.
        /// </value>
        [XmlAttribute("test_kV")]
        public string TestkV
        {
            // The attribute is test_kV with a capital V; XML attribute names are case sensitive,
            // so the spelling must match old files.
            get { return System.Convert.ToString(m_dTestkV); }
            set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Retrieves or sets the value for "mA" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The mA.
        /// </value>
        [XmlAttribute("mA")]
        public string mA
        {
            get { return System.Convert.ToString(m_dmA); }
            set { m_dmA = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Retrieves or sets the value for "Watts" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The watts.
        /// </value>
        [XmlAttribute("watts")]
        public string Watts
        {
            get { return System.Convert.ToString(m_dWatts); }
            set { m_dWatts = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Retrieves or sets the value for "Pfm" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The measured power factor.
        /// </value>
        [XmlAttribute("pfm")]
        public string Pfm
        {
            get { return System.Convert.ToString(m_dPfm); }
            // The measured power factor is kept apart from the corrected one below; both are
            // copied into the new test as stored.
            set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Retrieves or sets the value for "Pfc" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The corrected power factor.
        /// </value>
        [XmlAttribute("pfc")]
        public string Pfc
        {
            get { return System.Convert.ToString(m_dPfc); }
            set { m_dPfc = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Retrieves or sets the value for "CorrectionFactor" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The correction factor.
        /// </value>
        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get { return System.Convert.ToString(m_dCorrectionFactor); }
            // Stored under corr_fctr; parsed to double like the other readings.
            set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Retrieves or sets the value for "measured capacitance" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The measured capacitance.
        /// </value>
        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance
        {
            get { return System.Convert.ToString(m_dMeasuredCapacitance); }
            set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Retrieves or sets the value for "ir_auto" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The automatic insulation rating.
        /// </value>
        [XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get { return m_sIRAuto; }
            set { m_sIRAuto = value; }
        }

        /// <summary>
        /// Retrieves or sets the value for "ir_man" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The manual insulation rating.
        /// </value>
        [XmlAttribute("IR_man")]
        public string IRMan
        {
            get { return m_sIRMan; }
            set { m_sIRMan = value; }
        }

        /// <summary>
        /// Retrieves or sets the value for "msg_keys" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The message keys.
        /// </value>
        /// <remarks>
        /// Will not be converted, this is specific to legacy data and the statistics built based on 
        /// legacy rules.
        /// </remarks>
        [XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get { return m_sMsgKeys; }
            // Loaded so the file can be read, but ConvertObject never copies it.
            set { m_sMsgKeys = value; }
        }

        /// <summary>
        /// Retrieves or sets the value for "note" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The note.
        /// </value>
        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// Retrieves or sets the value for "tli" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The tli.
        /// </value>
        [XmlAttribute("tli")]
        public string Tli
        {
            get { return System.Convert.ToString(m_dTli); }
            // An unset Tli stays double.MinValue, and that value is what ConvertObject copies.
            set { m_dTli = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Retrieves or sets the value for "IwcData" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The iwc data.
        /// </value>
        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        /// <summary>
        /// Retrieves or sets the value for "LineId" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The line id.
        /// </value>
        [XmlAttribute("line_id")]
        public string LineId
        {
            get { return m_sLineId; }
            // Phase, line id, test mode, energize, position and UST are read from the file but
            // ConvertObject does not copy them.
            set { m_sLineId = value; }
        }

        /// <summary>
        /// Gets or sets the test mode.
        /// </summary>
        /// <value> The test mode. </value>
        [XmlAttribute("test_mode")]
        public string TestMode { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the energize.
        /// </summary>
        /// <value> The energize. </value>
        [XmlAttribute("eng")]
        public string Energize { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value> The position. </value>
        [XmlAttribute("bkr_pos")]
        public string Position { get; set; } = string.Empty;

        /// <summary>
        /// Retrieves or sets the value for "UST" of OldRecloserOverall class
        /// </summary>
        /// <value>
        /// The UST.
        /// </value>
        [XmlAttribute("ust")]
        public string UST
        {
            // Kept as text; not carried into the converted test.
            get { return m_sUst; }
            set { m_sUst = value; }
        }

        #endregion

    }
}
