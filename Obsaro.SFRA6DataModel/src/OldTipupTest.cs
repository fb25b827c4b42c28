using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel 
{
    /// <summary>
    /// This class holds old tip up test information
    /// </summary>
    public class OldTipupTest : Convertible<CATOverallTest>
    {
        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Tipup Test object in new model</returns>
        public override CATOverallTest ConvertObject()
        {
            // The test is built first and then given its group and circuit, because the configure
            // call works on the populated object.
            CATOverallTest oTest = new CATOverallTest
            {
                LineId                 = m_sLineId,
                TestkV                 = m_dTestkV,
                mA                     = m_dmA, 
                Watts                  = m_dWatts,
                Pfm                    = m_dPfm,
                Pfc                    = m_dPfc,
                TipUp                  = m_dTipUp,
                CorrectionFactor       = m_dCorrectionFactor,
                MeasuredCapacitance    = m_dMeasuredCapacitance,
                ExpertSystemRating     = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating           = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                Note                   = m_sNote,
                IwcData                = IwcData.ConvertObject()
            };

            // The group and circuit come only from the raw connection text. The phase attribute
            // plays no part in this.
            obsaro_data.ConfigureCATOverallGroupAndCircuit(oTest, Connection);

            // Message keys and phase are not transferred to the new test.
            return oTest;
        }

        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Tipup Test object in new model</returns>
        public override CATOverallTest ConvertObject(string sExeFolder)
        {
            // This overload ignores sExeFolder and returns an empty test.
            return new CATOverallTest();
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
        /// Gets or sets the connection value
        /// </summary>
        [XmlAttribute("connection")]
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        /// <summary>
        /// Gets or sets the phase value
        /// </summary>
        [XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        /// <summary>
        /// Gets or sets the test kV value
        /// </summary>
        [XmlAttribute("test_kV")]
        public string TestkV
        {
            get { return System.Convert.ToString(m_dTestkV); }
            set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ma value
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
        /// Gets or sets the correction factor value
        /// </summary>
        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get { return System.Convert.ToString(m_dCorrectionFactor); }
            set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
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
        /// Gets or sets the Pfm tipup value
        /// </summary>
        [XmlAttribute("pfm_tipup")]
        public string TipUp
        {
            // The XML name is pfm_tipup, but the value maps to TipUp in the new model.
            get { return System.Convert.ToString(m_dTipUp); }
            set { m_dTipUp = obsaro_data.ConvertToDouble(value); }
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
        /// Gets or sets the IR manual value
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
        /// Connection must stay a raw string, since it is handed unchanged to
        /// ConfigureCATOverallGroupAndCircuit.
        /// </summary>
        private string m_sConnection      = string.Empty;
        private string m_sPhase           = string.Empty;
        private string m_sIRAuto          = string.Empty;
        private string m_sIRMan           = string.Empty;
        private string m_sMsgKeys         = string.Empty;
        private string m_sNote            = string.Empty;
        private string m_sLineId          = string.Empty;
        private double m_dTestkV          = obsaro_data.DOUBLENULL; 
        private double m_dmA              = obsaro_data.DOUBLENULL;
        private double m_dWatts           = obsaro_data.DOUBLENULL;
        private double m_dPfm             = obsaro_data.DOUBLENULL;
        private double m_dPfc             = obsaro_data.DOUBLENULL;
        private double m_dTipUp           = obsaro_data.DOUBLENULL;
        private double m_dCorrectionFactor    = obsaro_data.DOUBLENULL;
        private double m_dMeasuredCapacitance = obsaro_data.DOUBLENULL;
        /// <summary>
        /// Created up front so that IwcData.ConvertObject() has an object even when the XML has no
        /// iwc_data element.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();
    }
}
