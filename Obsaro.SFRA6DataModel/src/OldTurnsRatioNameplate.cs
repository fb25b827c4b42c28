/*
 * Holds the legacy turns ratio nameplate attributes that XmlSerializer reads and, through the
 * Convertible base, turns them into a TurnsRatioNameplate.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldTurnsRatioNameplate : Convertible<TurnsRatioNameplate>
    {
        public override TurnsRatioNameplate ConvertObject()
        {
            // The nested initializer sets properties on the TurnsRatioFields instance the new
            // nameplate already holds, so that member must be non-null after construction. Only
            // manufacturer and serial number are copied.
            TurnsRatioNameplate oTRNp = new TurnsRatioNameplate()
            {
                TurnsRatioFields = {
                    Manufacturer = this.m_sManufacturer,
                    SerialNumber = this.m_sSerialNumber
                }
            };
            return oTRNp;
        }

        public override TurnsRatioNameplate ConvertObject(string sExeFolder)
        {
            return new TurnsRatioNameplate();
        }

        /// <summary>
        /// The strings start empty, so an absent attribute converts as an empty value rather than
        /// null.
        /// </summary>
        private System.String m_sManufacturer = string.Empty;
        private System.String m_sSerialNumber = string.Empty;
        private System.String m_sHVWinding = string.Empty;
        private System.String m_sLVWinding = string.Empty;

        [XmlAttribute("mfr")]
        public System.String Manufacturer
        {
            get { return this.m_sManufacturer; }
            set { this.m_sManufacturer = value; }
        }

        [XmlAttribute("serial_num")]
        public System.String SerialNumber
        {
            get { return this.m_sSerialNumber; }
            set { this.m_sSerialNumber = value; }
        }

        [XmlAttribute("hv_winding")]
        public System.String HVWinding
        {
            get { return this.m_sHVWinding; }
            set { this.m_sHVWinding = value; }
        }

        [XmlAttribute("lv_winding")]
        public System.String LVWinding
        {
            get { return this.m_sLVWinding; }
            set { this.m_sLVWinding = value; }
        }
    }
}
