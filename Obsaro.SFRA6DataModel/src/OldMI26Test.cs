/*
 * Deserializes a legacy mi_26 test block with the same attribute set as OldMI25Test, from ir_mfr
 * through hp_time, but with different property names such as IRMfg, HPSerialNumber and HPMinutes.
 * Fields and properties are interleaved out of order, so each property has to be matched to its
 * backing field by name. Repeated mi_26_open and mi_26_closed children are collected into lists of
 * OldMI26Open and OldMI26Closed.
 */
using System.Xml.Serialization;
using System;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
    public class OldMI26Test
    {
        /// <summary>
        /// The field is declared ahead of an unrelated property. Field position does not affect
        /// reading, which is driven by the attributes on the public properties.
        /// </summary>
        private List<OldMI26Open> m_oMI26Open = new List<OldMI26Open>();
        [XmlAttribute("ir_volts")]
        public string IRVolts
        {
            get { return System.Convert.ToString(m_dIRVolts); }
            // Each numeric attribute is kept as a double and exposed as a string, so the XML text
            // form goes through obsaro_data.ConvertToDouble on read.
            set { m_dIRVolts = obsaro_data.ConvertToDouble(value); }
        }
        private List<OldMI26Closed> m_oMI26Closed = new List<OldMI26Closed>();
        [XmlAttribute("hp_volt")]
        public string HPVolt
        {
            // HPVolt reads m_dHPVolts, so the property and field names differ by one letter. Any
            // rename has to keep the pair matched.
            get { return System.Convert.ToString(m_dHPVolts); }
            set { m_dHPVolts = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("cr_amps")]
        public string CRAmps
        {
            get { return System.Convert.ToString(m_dCRAmps); }
            set { m_dCRAmps = obsaro_data.ConvertToDouble(value); }
        }
        /// <summary>
        /// Each mi_26_open element is a list item directly under this element. The list starts
        /// empty, so missing children give zero entries.
        /// </summary>
        [XmlElement("mi_26_open")]
        public List<OldMI26Open> MI26Open
        {
            get { return m_oMI26Open; }
            set { m_oMI26Open = value; }
        }
        [XmlElement("mi_26_closed")]
        public List<OldMI26Closed> MI26Closed
        {
            get { return m_oMI26Closed; }
            set { m_oMI26Closed = value; }
        }
        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }
        private double m_dIRVolts = double.MinValue;
        private double m_dHPVolts = double.MinValue;
        private string m_sNote = string.Empty;
        private double m_dCRAmps = double.MinValue;
        /// <summary>
        /// ir_mfr is exposed as IRMfg. The attribute text, not the property name, is what the XML
        /// must contain.
        /// </summary>
        [XmlAttribute("ir_mfr")]
        public string IRMfg
        {
            get { return m_sIrMfg; }
            set { m_sIrMfg = value; }
        }
        private string m_sIrMfg = string.Empty;
        [XmlAttribute("ir_sn")]
        public string IRSerialNumber
        {
            get { return m_sIRSerialNumber; }
            set { m_sIRSerialNumber = value; }
        }
        private string m_sIRSerialNumber = string.Empty;
        [XmlAttribute("cr_mfr")]
        public string CRMfg
        {
            get { return m_sCRMfg; }
            set { m_sCRMfg = value; }
        }
        private string m_sCRSerialNumber = string.Empty;
        [XmlAttribute("cr_sn")]
        public string CRSerialNumber
        {
            get { return m_sCRSerialNumber; }
            set { m_sCRSerialNumber = value; }
        }
        /// <summary>
        /// m_sCRMfg sits after the cr_sn property but backs CRMfg above. Its empty default applies
        /// when cr_mfr is absent.
        /// </summary>
        private string m_sCRMfg = string.Empty;
        [XmlAttribute("hp_mfr")]
        public string HPMfg
        {
            get { return m_sHPMfg; }
            set { m_sHPMfg = value; }
        }
        [XmlAttribute("hp_sn")]
        public string HPSerialNumber
        {
            get { return m_sHPSerialNumber; }
            set { m_sHPSerialNumber = value; }
        }
        private string m_sHPSerialNumber = string.Empty;
        private string m_sHPMfg = string.Empty;
        [XmlAttribute("hp_acdc")]
        public string HPAcDc
        {
            get { return m_sHPAcDc; }
            set { m_sHPAcDc = value; }
        }
        private string m_sHPAcDc = string.Empty;
        /// <summary>
        /// hp_time maps to HPMinutes and is numeric, so its text goes through ConvertToDouble. An
        /// absent attribute leaves the field at double.MinValue.
        /// </summary>
        [XmlAttribute("hp_time")]
        public string HPMinutes
        {
            get { return System.Convert.ToString(m_dHPMinutes); }
            set { m_dHPMinutes = obsaro_data.ConvertToDouble(value); }
        }
        private double m_dHPMinutes = double.MinValue;
    }
}
