/*
 * Holds one help message as a KEY and TEXT pair read from XML; DefaultValue("") marks empty as the
 * default, so XmlSerializer leaves empty values out when writing.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.ObsaroTestAssistant.util
{
    public class CCHelpText
    {
        private string m_sKey = string.Empty;
        private string m_sText = string.Empty;

        [XmlElement("KEY")]
        [DefaultValue("")]
        public string Key
        {
            get { return m_sKey; }
            set { m_sKey = value; }
        }

        [XmlElement("TEXT")]
        [DefaultValue("")]
        public string Text
        {
            get { return m_sText; }
            set { m_sText = value; }
        }
    }
}
