/*
 * Binds five XML attributes of a legacy section (res_counter, direction, top_block, bot_block and
 * phase) to string properties. There is no conversion method. Each property stays an empty string
 * when its attribute is missing, since XmlSerializer only calls a setter for attributes that are
 * present.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldOverallAux
    {
        [XmlAttribute("res_counter")]
        public string ResonatorCounter { get { return m_sResonatorCounter; } set { m_sResonatorCounter = value; } }
        [XmlAttribute("direction")]
        public string Direction { get { return m_sDirection; } set { m_sDirection = value; } }
        [XmlAttribute("top_block")]
        public string TopBlock { get { return m_sTopBlock; } set { m_sTopBlock = value; } }
        [XmlAttribute("bot_block")]
        public string BottomBlock { get { return m_sBottomBlock; } set { m_sBottomBlock = value; } }
        [XmlAttribute("phase")]
        public string Phase { get { return m_sPhase; } set { m_sPhase = value; } }

        private string m_sResonatorCounter = string.Empty;
        private string m_sDirection = string.Empty;
        private string m_sTopBlock = string.Empty;
        private string m_sBottomBlock = string.Empty;
        private string m_sPhase = string.Empty;
    }
}
