/*
 * Deserializes a legacy mi_25 test block. Its attributes give a maker, a serial number and one
 * numeric setting for each of three instruments tagged ir, hp and cr, plus hp_acdc, hp_time and a
 * note. Each mi_25_open child becomes an OldMI25Open and each mi_25_closed child becomes an
 * OldMI25Closed, collected into two lists. No conversion method is defined here, so the class only
 * holds what the XML carried.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldMI25Test
    {
        private string m_sIRMfr = string.Empty;
        [XmlAttribute("ir_mfr")]
        public string IRMfr
        {
            get { return m_sIRMfr; }
            set { m_sIRMfr = value; }
        }
        private string m_sIRSN = string.Empty;
        [XmlAttribute("ir_sn")]
        public string IRSN
        {
            get { return m_sIRSN; }
            set { m_sIRSN = value; }
        }
        /// <summary>
        /// Numeric settings default to double.MinValue when absent and are parsed through
        /// obsaro_data.ConvertToDouble when set.
        /// </summary>
        private double m_dIRVolts = double.MinValue;
        [XmlAttribute("ir_volts")]
        public string IRVolts
        {
            get { return System.Convert.ToString(m_dIRVolts); }
            set { m_dIRVolts = obsaro_data.ConvertToDouble(value); }
        }
        private string m_sHPMfr = string.Empty;
        [XmlAttribute("hp_mfr")]
        public string HPMfr
        {
            get { return m_sHPMfr; }
            set { m_sHPMfr = value; }
        }
        private string m_sHPSN = string.Empty;
        [XmlAttribute("hp_sn")]
        public string HPSN
        {
            get { return m_sHPSN; }
            set { m_sHPSN = value; }
        }
        /// <summary>
        /// The XML attribute is hp_volt, singular, while the property is HPVolts. Only the
        /// attribute name has to match the files.
        /// </summary>
        private double m_dHPVolts = double.MinValue;
        [XmlAttribute("hp_volt")]
        public string HPVolts
        {
            get { return System.Convert.ToString(m_dHPVolts); }
            set { m_dHPVolts = obsaro_data.ConvertToDouble(value); }
        }
        private string m_sHPACDC = string.Empty;
        [XmlAttribute("hp_acdc")]
        public string HPACDC
        {
            get { return m_sHPACDC; }
            set { m_sHPACDC = value; }
        }
        /// <summary>
        /// hp_time is numeric and follows the same double.MinValue default and ConvertToDouble
        /// parse path as the other settings.
        /// </summary>
        private double m_dHPTime = double.MinValue;
        [XmlAttribute("hp_time")]
        public string HPTime
        {
            get { return System.Convert.ToString(m_dHPTime); }
            set { m_dHPTime = obsaro_data.ConvertToDouble(value); }
        }
        private string m_sCRMfr = string.Empty;
        [XmlAttribute("cr_mfr")]
        public string CRMfr
        {
            get { return m_sCRMfr; }
            set { m_sCRMfr = value; }
        }
        private string m_sCRSN = string.Empty;
        [XmlAttribute("cr_sn")]
        public string CRSN
        {
            get { return m_sCRSN; }
            set { m_sCRSN = value; }
        }
        private double m_dCRAmps = double.MinValue;
        [XmlAttribute("cr_amps")]
        public string CRAmps
        {
            get { return System.Convert.ToString(m_dCRAmps); }
            set { m_dCRAmps = obsaro_data.ConvertToDouble(value); }
        }
        /// <summary>
        /// XmlElement on a list means each item appears as a repeated mi_25_open element directly
        /// under this one, with no wrapping element. The list starts empty, so a block without such
        /// children yields a zero-length list rather than null.
        /// </summary>
        private List<OldMI25Open> m_oMI25Open = new List<OldMI25Open>();
        [XmlElement("mi_25_open")]
        public List<OldMI25Open> MI25Open
        {
            get { return m_oMI25Open; }
            set { m_oMI25Open = value; }
        }
        /// <summary>
        /// Closed records use the same unwrapped layout, one mi_25_closed element per list entry.
        /// </summary>
        private List<OldMI25Closed> m_oMI25Closed = new List<OldMI25Closed>();
        [XmlElement("mi_25_closed")]
        public List<OldMI25Closed> MI25Closed
        {
            get { return m_oMI25Closed; }
            set { m_oMI25Closed = value; }
        }
        private string m_sNote = string.Empty;
        /// <summary>
        /// The note is an attribute, so it is read as a single string and defaults to empty when
        /// missing.
        /// </summary>
        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }
    }
}
