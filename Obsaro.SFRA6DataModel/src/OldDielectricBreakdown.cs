using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class holds old dielectric break down information
    /// </summary>
    public class OldDielectricBreakdown : Convertible<InsulatingFluidOilQuality>
    {
        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Oil quality object in new model</returns>
        public override InsulatingFluidOilQuality ConvertObject()
        {
            // Only the four parsed numbers and the colour carry over. Numbers that were missing
            // from the XML stay at DOUBLENULL and are copied as that value.
            return new InsulatingFluidOilQuality
            {
                ASTMd1816       =   m_dAstm1816,
                ASTMd877        =   m_dAstm877,
                Color           =   m_sColor,
                IFT             =   m_dIft,
                NeutralNum      =   m_dNeutral
            };
        }

        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Oil quality object in new model</returns>
        public override InsulatingFluidOilQuality ConvertObject(string sExeFolder)
        {
           return new InsulatingFluidOilQuality();
        }

        /// <summary>
        /// The colour is kept as raw text, so an absent attribute leaves it as the empty string.
        /// </summary>
        [XmlAttribute("color")]
        public string Color
        {
            get { return m_sColor; }
            set { m_sColor = value; }
        }

        /// <summary>
        /// Gets or sets the high range ASTM d1816 value
        /// </summary>
        [XmlAttribute("astm_d1816")]
        public string Astm1816
        {
            // The number is written back with System.Convert.ToString under the current culture. A
            // DOUBLENULL value is written as that number, not as an empty attribute.
            get { return System.Convert.ToString(m_dAstm1816); }
            // Text is parsed through obsaro_data.ConvertToDouble, so what empty or malformed text
            // yields depends on that helper.
            set { m_dAstm1816 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the low range ASTM d877 value
        /// </summary>
        [XmlAttribute("astm_d877")]
        public string Astm877
        {
            get { return System.Convert.ToString(m_dAstm877); }
            set { m_dAstm877 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the neutral number value
        /// </summary>
        [XmlAttribute("neutral_num")]
        public string NeutralNumber
        {
            get { return System.Convert.ToString(m_dNeutral); }
            set { m_dNeutral = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the interfacial tension (IFT) value
        /// </summary>
        [XmlAttribute("ift")]
        public string Ift
        {
            get { return System.Convert.ToString(m_dIft); }
            set { m_dIft = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the auto IR color value
        /// </summary>
        [XmlAttribute("IR_auto_color")]
        public string IRAutoColor
        {
            // The IR_* attributes are stored exactly as read and are never parsed.
            get { return m_sIRAutoColor; }
            set { m_sIRAutoColor = value; }
        }

        /// <summary>
        /// Gets or sets the manual IR color value
        /// </summary>
        [XmlAttribute("IR_man_color")]
        public string IRManColor
        {
            get { return m_sIRManColor; }
            set { m_sIRManColor = value; }
        }

        /// <summary>
        /// Gets or sets the auto ASTM d1816 value
        /// </summary>
        [XmlAttribute("IR_auto_d1816")]
        public string IRAuto1816
        {
            get { return m_sIRAuto1816; }
            set { m_sIRAuto1816 = value; }
        }

        /// <summary>
        /// Gets or sets the manual ASTM d1816 value
        /// </summary>
        [XmlAttribute("IR_man_d1816")]
        public string IRMan1816
        {
            get { return m_sIRMan1816; }
            set { m_sIRMan1816 = value; }
        }

        /// <summary>
        /// Gets or sets the auto ASTM d877 value
        /// </summary>
        [XmlAttribute("IR_auto_d877")]
        public string IRAuto877
        {
            get { return m_sIRAuto877; }
            set { m_sIRAuto877 = value; }
        }

        /// <summary>
        /// Gets or sets the manual ASTM d877 value
        /// </summary>
        [XmlAttribute("IR_man_d877")]
        public string IRMan877
        {
            get { return m_sIRMan877; }
            set { m_sIRMan877 = value; }
        }

        /// <summary>
        /// Gets or sets the auto neutral number value
        /// </summary>
        [XmlAttribute("IR_auto_neut")]
        public string IRAutoNeut
        {
            get { return m_sIRAutoNeut; }
            set { m_sIRAutoNeut = value; }
        }

        /// <summary>
        /// Gets or sets the manual neutral number value
        /// </summary>
        [XmlAttribute("IR_man_neut")]
        public string IRManNeut
        {
            get { return m_sIRManNeut; }
            set { m_sIRManNeut = value; }
        }

        /// <summary>
        /// Gets or sets the auto IFT value
        /// </summary>
        [XmlAttribute("IR_auto_ift")]
        public string IRAutoIft
        {
            get { return m_sIRAutoIft; }
            set { m_sIRAutoIft = value; }
        }
            
        /// <summary> 
        /// Gets or sets the manual IFT value 
        /// </summary>
        [XmlAttribute("IR_man_ift")]
        public string IRManIft
        {
            get { return m_sIRManIft; }
            set { m_sIRManIft = value; }
        }
    
        /// <summary>
        /// String fields start empty, so attributes missing from the XML read back as the empty
        /// string rather than null.
        /// </summary>
        private string m_sColor                   = string.Empty;
        private string m_sIRAutoColor             = string.Empty;
        private string m_sIRManColor              = string.Empty;
        private string m_sIRAuto1816              = string.Empty;
        private string m_sIRMan1816               = string.Empty;
        private string m_sIRAuto877               = string.Empty;
        private string m_sIRMan877                = string.Empty;
        private string m_sIRAutoNeut              = string.Empty;
        private string m_sIRManNeut               = string.Empty;
        private string m_sIRAutoIft               = string.Empty;
        private string m_sIRManIft                = string.Empty;
        /// <summary>
        /// DOUBLENULL marks a value as not present. ConvertObject passes it through unchanged, so
        /// the new model must treat it the same way.
        /// </summary>
        private double m_dAstm1816                = obsaro_data.DOUBLENULL;
        private double m_dAstm877                 = obsaro_data.DOUBLENULL;
        private double m_dNeutral                 = obsaro_data.DOUBLENULL;
        private double m_dIft                     = obsaro_data.DOUBLENULL;
    }
}
