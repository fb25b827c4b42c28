/*
 * Holds a breaker overall test with one extra arc-chutes setting, written as the XML attribute
 * "arc_chutes". Copy builds the new test through the inherited BasicCopy and then adds that
 * setting, whether or not results are included.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class AirBlastOverallTest : BreakerOverallTestBase, ICopyApparatus<AirBlastOverallTest>
    {
        private EOnOff m_eArcChutes;
        [XmlAttribute("arc_chutes")]
        public EOnOff ArcChutes { get => m_eArcChutes; set => m_eArcChutes = value; }

        public AirBlastOverallTest Copy(DataModel oModel, bool bIncludeResults)
        {
            AirBlastOverallTest oNewTest = new AirBlastOverallTest();
            BasicCopy(oNewTest, oModel, bIncludeResults);
            oNewTest.ArcChutes = this.ArcChutes;            
            return oNewTest;
        }
    }
}
