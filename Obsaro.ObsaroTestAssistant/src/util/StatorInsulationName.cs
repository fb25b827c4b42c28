using System.Xml.Serialization;

namespace Obsaro.ObsaroTestAssistant.util
{
    /// <summary>
    /// Summary description for StatorInsulationName.
    /// 
    /// DO NOT USE CapWords STANDARD FOR THIS JUST YET
    /// BECAUSE IT WILL WRECK THE SERIALIZER
    /// THANKS!
    /// 
    /// </summary>
    public class StatorInsulationName
    {
        /// <summary>
        /// name of stator isulation
        /// </summary>
        private string m_sStatorInsulationName = string.Empty;
        /// <summary>
        /// Gets or sets the Stator Insulation name
        /// </summary>
        [XmlElement("Name")]
        public string StatorInsulation
        {
            // This is serialized as the element "Name", not as the property name.
            get
            {
                return m_sStatorInsulationName;
            }
            set
            {
                m_sStatorInsulationName = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public StatorInsulationName()
        {
        }
    }
}
