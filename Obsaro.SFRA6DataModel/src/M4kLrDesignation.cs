/*
 * Plain XML-bound pair of strings: the phase label comes from an attribute and the designation
 * text from a child element. Both start empty rather than null, so an element missing either part
 * still reads as an empty string.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrDesignation
    {
        #region Member Variables
        private string m_sDesignation = string.Empty;
        private string m_sPhase = string.Empty;

        #endregion

        #region Properties
        /// <summary>
        /// phase
        /// </summary>
        [
        XmlAttribute("phase")
        ]
        public string Phase
        {
            get
            {
                return m_sPhase;
            }
            set
            {
                m_sPhase = value;
            }
        }

        /// <summary>
        /// designation
        /// </summary>
        [
        XmlElement("designation")
        ]
        public string Designation
        {
            get
            {
                return m_sDesignation;
            }
            set
            {
                m_sDesignation = value;
            }
        }
        #endregion
    }
}
