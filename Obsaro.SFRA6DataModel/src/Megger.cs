using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class holds old one megger resistance information
    /// </summary>
    public class OldMegger1
    {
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
        /// Gets or sets the measure value
        /// </summary>
        [XmlAttribute("measure")]
        public string Measure
        {
            // The double round-trips through text, so the value written back may differ in format
            // from the original attribute.
            get { return System.Convert.ToString(m_dMeasure); }
            set { m_dMeasure = obsaro_data.ConvertToDouble(value); }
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
        /// Missing attributes leave these fields empty, or at DOUBLENULL for the measure.
        /// </summary>
        private string m_sPhase           = string.Empty;
        private string m_sIRAuto          = string.Empty;
        private string m_sIRMan           = string.Empty;
        private double m_dMeasure         = obsaro_data.DOUBLENULL;
    }

    /// <summary>
    /// This class holds old two megger resistance information
    /// </summary>
    public class OldMegger2
    {
        /// <summary>
        /// Gets or sets the phase left value
        /// </summary>
        [XmlAttribute("phase_L")]
        public string PhaseL
        {
            get { return m_sPhaseL; }
            set { m_sPhaseL = value; }
        }

        /// <summary>
        /// Gets or sets the phase right value
        /// </summary>
        [XmlAttribute("phase_R")]
        public string PhaseR
        {
            get { return m_sPhaseR; }
            set { m_sPhaseR = value; }
        }

        /// <summary>
        /// Gets or sets the measure value
        /// </summary>
        [XmlAttribute("measure")]
        public string Measure
        {
            get { return System.Convert.ToString(m_dMeasure); }
            set { m_dMeasure = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the IR Auto value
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
        /// Both phase ends are kept as separate raw strings; nothing here checks or pairs them.
        /// </summary>
        private string m_sPhaseL          = string.Empty;
        private string m_sPhaseR          = string.Empty;
        private string m_sIRAuto          = string.Empty;
        private string m_sIRMan           = string.Empty;
        private double m_dMeasure         = obsaro_data.DOUBLENULL;
    }
}
