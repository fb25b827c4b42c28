using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class holds old terminations test information
    /// </summary>
    public class OldTerminationsTest : Convertible<BushingTest>
    {
        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Bushing test object in new model</returns>
        public override BushingTest ConvertObject()
        {
            // SerialNumber is the termination id. It must match OldTerminations.TerminationId for
            // a test to line up with its bushing.
            return new BushingTest
            {
                SerialNumber            = m_sTermId,
                TestkV                  = m_dTestkV,
                mA                      = m_dmA, 
                Watts                   = m_dWatts,
                Pfm                     = m_dPfm,
                Pfc                     = m_dPfc,
                CorrectionFactor        = m_dCorrectionFactor,
                MeasuredCapacitance     = m_dMeasuredCapacitance,
                Insulation              = m_sInsulation == "C1" ? EBushingInsulation.C1 : EBushingInsulation.C2,
                ExpertSystemRating      = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating            = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                Note                    = m_sNote,
                IwcData                 = IwcData.ConvertObject()
            };
        }

        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Bushing test object in new model</returns>
        public override BushingTest ConvertObject(string sExeFolder)
        {
            // This overload ignores sExeFolder and carries no values across.
            return new BushingTest();
        }

        /// <summary>
        /// Gets or sets the insulation value
        /// </summary>
        [XmlAttribute("insulation")]
        public string Insulation
        {
            // Only the exact, case-sensitive text "C1" maps to C1. Anything else, including empty
            // or "c1", becomes C2.
            get { return m_sInsulation; }
            set { m_sInsulation = value; }
        }

        /// <summary>
        /// Gets or sets the term id  value
        /// </summary>
        [XmlAttribute("term_id")]
        public string TerminationId
        {
            get { return m_sTermId; }
            set { m_sTermId = value; }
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
        /// Gets or sets the pfm value
        /// </summary>
        [XmlAttribute("pfm")]
        public string Pfm
        {
            get { return System.Convert.ToString(m_dPfm); }
            set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the pfc value
        /// </summary>
        [XmlAttribute("pfc")]
        public string Pfc
        {
            get { return System.Convert.ToString(m_dPfc); }
            set { m_dPfc = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the cf value
        /// </summary>
        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get { return System.Convert.ToString(m_dCorrectionFactor); }
            set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the capacitance value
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
            // IR_auto and IR_man become the expert-system and tester ratings through
            // ConversionUtil.ConvertLegacyRating.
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
            // The message keys are kept on the old object only and are not copied into
            // BushingTest.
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
            // XmlSerializer sets this only when an iwc_data element is present. Otherwise the
            // default instance from the field initializer is converted.
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        private string m_sInsulation      = string.Empty;
        private string m_sTermId          = string.Empty;
        private string m_sIRAuto          = string.Empty;
        private string m_sIRMan           = string.Empty;
        private string m_sMsgKeys         = string.Empty;
        private string m_sNote            = string.Empty;
        private double m_dTestkV          = obsaro_data.DOUBLENULL; 
        private double m_dmA              = obsaro_data.DOUBLENULL;
        private double m_dWatts           = obsaro_data.DOUBLENULL;
        private double m_dPfm             = obsaro_data.DOUBLENULL;
        private double m_dPfc             = obsaro_data.DOUBLENULL;
        private double m_dCorrectionFactor    = obsaro_data.DOUBLENULL;
        private double m_dMeasuredCapacitance = obsaro_data.DOUBLENULL;
        /// <summary>
        /// The default instance keeps ConvertObject from dereferencing null when the element is
        /// absent. An explicit null from a caller would still throw.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();
    }
}
