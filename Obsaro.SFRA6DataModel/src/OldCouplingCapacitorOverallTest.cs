using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class holds the old Coupling Capacitor Overall Test information
    /// </summary>
    public class OldCouplingCapacitorOverallTest : Convertible<CouplingCapacitorOverallTest>
    {
        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Coupling Capacitor Overall Test object in new model</returns>
        public override CouplingCapacitorOverallTest ConvertObject()
        {
            // Only the measured values, ratings, note, IWC data and line id are transferred.
            return new CouplingCapacitorOverallTest
            {
                TestkV                 = m_dTestkV,
                mA                     = m_dmA, 
                Watts                  = m_dWatts,
                Pfm                    = m_dPfm,
                Pfc                    = m_dPfc,
                MeasuredCapacitance    = m_dMeasuredCapacitance,
                ExpertSystemRating     = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating           = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                Note                   = m_sNote,
                IwcData                = IwcData.ConvertObject(),
                LineId                 = m_sLineId
            };
        }

        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Coupling Capacitor Overall Test object in new model</returns>
        public override CouplingCapacitorOverallTest ConvertObject(string sExeFolder)
        {
            // This overload ignores sExeFolder and returns an empty test.
            return new CouplingCapacitorOverallTest();
        }

        /// <summary>
        /// Gets or sets the phase designation
        /// </summary>
        [XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        /// <summary>
        /// Gets or sets the test kV
        /// </summary>
        [XmlAttribute("test_kV")]
        public string TestkV
        {
            get { return System.Convert.ToString(m_dTestkV); }
            set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the current value
        /// </summary>
        [XmlAttribute("mA")]
        public string mA
        {
            get { return System.Convert.ToString(m_dmA); }
            set { m_dmA = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the watts value
        /// </summary>
        [XmlAttribute("watts")]
        public string Watts
        {
            get { return System.Convert.ToString(m_dWatts); }
            set { m_dWatts = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the Pfm value
        /// </summary>
        [XmlAttribute("pfm")]
        public string Pfm
        {
            get { return System.Convert.ToString(m_dPfm); }
            set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the Pfc value
        /// </summary>
        [XmlAttribute("pfc")]
        public string Pfc
        {
            get { return System.Convert.ToString(m_dPfc); }
            set { m_dPfc = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the measured capacitance value
        /// </summary>
        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance
        {
            get { return System.Convert.ToString(m_dMeasuredCapacitance); }
            set { m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the IR auto value
        /// </summary>
        [XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get { return m_sIRAuto; }
            set { m_sIRAuto = value; }
        }

        /// <summary>
        /// Gets or sets the IR Manual value
        /// </summary>
        [XmlAttribute("IR_man")]
        public string IRMan
        {
            get { return m_sIRMan; }
            set { m_sIRMan = value; }
        }

        /// <summary>
        /// Gets or sets the message keys
        /// </summary>
        [XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get { return m_sMsgKeys; }
            set { m_sMsgKeys = value; }
        }

        /// <summary>
        /// Gets or sets the note value
        /// </summary>
        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// Gets or sets the auto iwc data
        /// </summary>
        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        /// <summary>
        /// Gets or sets the line id value
        /// </summary>
        [XmlAttribute("line_id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        /// <summary>
        /// Gets or sets the test mode value
        /// </summary>
        [XmlAttribute("test_mode")]
        public string TestMode
        {
            // The test mode and the eng, gnd, gar and ust lead settings are kept as raw text and
            // are not used in conversion.
            get { return m_sTestMode; }
            set { m_sTestMode = value; }
        }

        /// <summary>
        /// Gets or sets the ENG value
        /// </summary>
        [XmlAttribute("eng")]
        public string Eng
        {
            get { return m_sEng; }
            set { m_sEng = value; }
        }

        /// <summary>
        /// Gets or sets the GND value
        /// </summary>
        [XmlAttribute("gnd")]
        public string Gnd
        {
            get { return m_sGnd; }
            set { m_sGnd = value; }
        }

        /// <summary>
        /// Gets or sets the GAR value
        /// </summary>
        [XmlAttribute("gar")]
        public string Gar
        {
            get { return m_sGar; }
            set { m_sGar = value; }
        }

        /// <summary>
        /// Gets or sets the UST value
        /// </summary>
        [XmlAttribute("ust")]
        public string Ust
        {
            get { return m_sUst; }
            set { m_sUst = value; }
        }

        /// <summary>
        /// Gets or sets the measure value
        /// </summary>
        [XmlAttribute("measure")]
        public string Measure
        {
            // This measure stays a string, unlike the megger measure, which is parsed to double.
            get { return m_sMeasure; }
            set { m_sMeasure = value; }
        }

        /// <summary>
        /// Gets or sets the prc derived units value
        /// </summary>
        [XmlAttribute("Prc_units")]
        public string PrcUnits
        {
            // The attribute name "Prc_units" starts with a capital letter; XML attribute names are
            // case-sensitive, so it must match exactly.
            get { return m_sPrcUnits; }
            set { m_sPrcUnits = value; }
        }
        
        /// <summary>
        /// Doubles start at DOUBLENULL, so any attribute missing from the file passes through as
        /// that sentinel.
        /// </summary>
        private double m_dTestkV                  = obsaro_data.DOUBLENULL;
        private double m_dmA                      = obsaro_data.DOUBLENULL;
        private double m_dWatts                   = obsaro_data.DOUBLENULL;
        private double m_dPfm                     = obsaro_data.DOUBLENULL;
        private double m_dPfc                     = obsaro_data.DOUBLENULL;
        private double m_dMeasuredCapacitance     = obsaro_data.DOUBLENULL;
        private string m_sIRAuto                  = string.Empty;
        private string m_sIRMan                   = string.Empty;
        private string m_sMsgKeys                 = string.Empty;
        private string m_sNote                    = string.Empty;
        private string m_sPhase                   = string.Empty;
        private string m_sLineId                  = string.Empty;
        private string m_sTestMode                = string.Empty;
        private string m_sEng                     = string.Empty;
        private string m_sGnd                     = string.Empty;
        private string m_sGar                     = string.Empty;
        private string m_sUst                     = string.Empty;
        private string m_sMeasure                 = string.Empty;
        private string m_sPrcUnits                = string.Empty;
        /// <summary>
        /// This default lets IwcData.ConvertObject() run when the record has no iwc_data element.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();
    }
}
