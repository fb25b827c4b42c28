using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Old mi 29 test.
    /// </summary>
    public class OldMI29Test
    {
        /// <summary>
        /// Ir mfr.
        /// </summary>
        private string m_sIRMfr = string.Empty;

        /// <summary>
        /// Ir sn.
        /// </summary>
        private string m_sIRSN = string.Empty;

        /// <summary>
        /// Hp mfr.
        /// </summary>
        private string m_sHPMfr = string.Empty;

        /// <summary>
        /// Hp sn.
        /// </summary>
        private string m_sHPSN = string.Empty;

        /// <summary>
        /// Hp acdc.
        /// </summary>
        private string m_sHPACDC = string.Empty;

        /// <summary>
        /// Cr mfr.
        /// </summary>
        private string m_sCRMfr = string.Empty;

        /// <summary>
        /// Cr sn.
        /// </summary>
        private string m_sCRSN = string.Empty;

        /// <summary>
        /// Note.
        /// </summary>
        private string m_sNote = string.Empty;

        /// <summary>
        /// Hp units.
        /// </summary>
        private string m_sHPUnits = string.Empty;

        /// <summary>
        /// Mi 29 open.
        /// </summary>
        private List<OldMI29Open> m_oMI29Open = new List<OldMI29Open>();

        /// <summary>
        /// Mi 29 closed.
        /// </summary>
        private List<OldMI29Closed> m_oMI29Closed = new List<OldMI29Closed>();

        /// <summary>
        /// Ir volts.
        /// </summary>
        private double m_dIRVolts = double.MinValue;

        /// <summary>
        /// Hp volts.
        /// </summary>
        private double m_dHPVolts = double.MinValue;

        /// <summary>
        /// Hp time.
        /// </summary>
        private double m_dHPTime = double.MinValue;

        /// <summary>
        /// Cr amps.
        /// </summary>
        private double m_dCRAmps = double.MinValue;

        /// <summary>
        /// Gets or sets the ir mfr.
        /// </summary>
        /// <value> Mi test bed ir mfr used in mi29 tests. </value>
        [XmlAttribute("ir_mfr")]
        public string IRMfr
        {
            // Kept as text with no parsing.
            get { return m_sIRMfr; }
            set { m_sIRMfr = value; }
        }

        /// <summary>
        /// Gets or sets the ir sn.
        /// </summary>
        /// <value> MI testbed serial number used in MI29 obsaro test. </value>
        [XmlAttribute("ir_sn")]
        public string IRSN
        {
            get { return m_sIRSN; }
            set { m_sIRSN = value; }
        }

        /// <summary>
        /// Gets or sets the ir volts.
        /// </summary>
        /// <value> MI testbed ir volts used in mi29 test. </value>
        [XmlAttribute("ir_volts")]
        public string IRVolts
        {
            // Numeric attributes are parsed on set; an unset value reads back as the text of
            // double.MinValue.
            get { return System.Convert.ToString(m_dIRVolts); }
            set { m_dIRVolts = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the hp mfr.
        /// </summary>
        /// <value> MI testbed high pot mfr used in obsaro testing. </value>
        [XmlAttribute("hp_mfr")]
        public string HPMfr
        {
            get { return m_sHPMfr; }
            set { m_sHPMfr = value; }
        }

        /// <summary>
        /// Gets or sets the hp sn.
        /// </summary>
        /// <value> MI testbed high pot sn used for obsaro testing. </value>
        [XmlAttribute("hp_sn")]
        public string HPSN
        {
            get { return m_sHPSN; }
            set { m_sHPSN = value; }
        }

        /// <summary>
        /// Gets or sets the hp volts.
        /// </summary>
        /// <value> MI testbed hp volts used in MI29 testing. </value>
        [XmlAttribute("hp_volt")]
        public string HPVolts
        {
            // The attribute name is hp_volt, singular, unlike ir_volts; old files use this exact
            // spelling.
            get { return System.Convert.ToString(m_dHPVolts); }
            set { m_dHPVolts = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the hp units.
        /// </summary>
        /// <value> MI testbed hp units used in MI29 testing. </value>
        [XmlAttribute("hp_units")]
        public string HPUnits
        {
            get { return m_sHPUnits; }
            set { m_sHPUnits = value; }
        }

        /// <summary>
        /// Gets or sets the hp acdc.
        /// </summary>
        /// <value> MI testbed hp acdc used in MI29 testing. </value>
        [XmlAttribute("hp_acdc")]
        public string HPACDC
        {
            get { return m_sHPACDC; }
            set { m_sHPACDC = value; }
        }

        /// <summary>
        /// Gets or sets the hp time.
        /// </summary>
        /// <value> MI testbed hp time used in MI29 testing. </value>
        [XmlAttribute("hp_time")]
        public string HPTime
        {
            get { return System.Convert.ToString(m_dHPTime); }
            // Parsed to double like the other readings, so the source text format is not kept.
            set { m_dHPTime = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the cr mfr.
        /// </summary>
        /// <value> MI testbed cr mfr used in MI29 testing. </value>
        [XmlAttribute("cr_mfr")]
        public string CRMfr
        {
            get { return m_sCRMfr; }
            set { m_sCRMfr = value; }
        }

        /// <summary>
        /// Gets or sets the cr sn.
        /// </summary>
        /// <value> MI testbed cr sn used in MI29 testing. </value>
        [XmlAttribute("cr_sn")]
        public string CRSN
        {
            get { return m_sCRSN; }
            set { m_sCRSN = value; }
        }

        /// <summary>
        /// Gets or sets the cr amps.
        /// </summary>
        /// <value> MI testbed cr amps used in MI29 testing. </value>
        [XmlAttribute("cr_amps")]
        public string CRAmps
        {
            get { return System.Convert.ToString(m_dCRAmps); }
            set { m_dCRAmps = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the mi 29 open list.
        /// </summary>
        /// <value> Mi 29 open list used in MI29 testing. </value>
        [XmlElement("mi_29_open")]
        public List<OldMI29Open> MI29Open
        {
            // The XmlElement attribute on a list makes each mi_29_open element a direct child of
            // this test, with no wrapper element.
            get { return m_oMI29Open; }
            // The setter accepts any list, null included; the default is an empty list, so a test
            // with no open records gives no items rather than null.
            set { m_oMI29Open = value; }
        }

        /// <summary>
        /// Gets or sets the mi 29 closed list.
        /// </summary>
        /// <value> MI29 closed list used in MI29 testing. </value>
        [XmlElement("mi_29_closed")]
        public List<OldMI29Closed> MI29Closed
        {
            // Same flattened list mapping as MI29Open, using mi_29_closed elements.
            get { return m_oMI29Closed; }
            set { m_oMI29Closed = value; }
        }

        /// <summary>
        /// Gets or sets the note.
        /// </summary>
        /// <value> Obsaro testing note. </value>
        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }
    }
}
