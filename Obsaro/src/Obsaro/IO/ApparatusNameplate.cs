/*
 * Describes one piece of apparatus by nine identifying strings and a type value. XmlSerializer
 * maps each of them to an XML attribute with a hyphenated name such as "model-number". The
 * properties only read and write their backing fields, so the class holds no logic of its own.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.IO
{
    public class ApparatusNameplate
    {
        [XmlAttribute("name")]
        public string Name
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        [XmlAttribute("manufacturer")]
        public string Manufacturer
        {
            get { return m_sManufacturer; }
            set { m_sManufacturer = value; }
        }

        [XmlAttribute("model-number")]
        public string ModelNumber
        {
            get { return m_sModelNumber; }
            set { m_sModelNumber = value; }
        }

        [XmlAttribute("description")]
        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }

        [XmlAttribute("serial-number")]
        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        [XmlAttribute("special-id")]
        public string SpecialID
        {
            get { return m_sSpecialID; }
            set { m_sSpecialID = value; }
        }

        [XmlAttribute("location")]
        public string Location
        {
            get { return m_sLocation; }
            set { m_sLocation = value; }
        }

        [XmlAttribute("company")]
        public string Company
        {
            get { return m_sCompany; }
            set { m_sCompany = value; }
        }

        [XmlAttribute("division")]
        public string Division
        {
            get { return m_sDivision; }
            set { m_sDivision = value; }
        }

        /// <summary>
        /// XmlSerializer leaves the apparatus-type attribute out when the value equals Unknown. A
        /// reader that finds no such attribute keeps whatever the field already holds.
        /// </summary>
        [XmlAttribute("apparatus-type")]
        [DefaultValue(EApparatus.Unknown)]
        public EApparatus ApparatusType
        {
            get { return m_eApparatus; }
            set { m_eApparatus = value; }
        }
        /// <summary>
        /// This field is not initialized here, so a new instance starts at the enum's zero value.
        /// </summary>
        private EApparatus m_eApparatus;

        /// <summary>
        /// The strings start empty rather than null, so any attribute missing from the XML reads
        /// back as an empty string.
        /// </summary>
        private string m_sName = string.Empty;
        private string m_sManufacturer = string.Empty;
        private string m_sModelNumber = string.Empty;
        private string m_sDescription = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sSpecialID = string.Empty;
        private string m_sLocation = string.Empty;
        private string m_sCompany = string.Empty;
        private string m_sDivision = string.Empty;

    }
}
