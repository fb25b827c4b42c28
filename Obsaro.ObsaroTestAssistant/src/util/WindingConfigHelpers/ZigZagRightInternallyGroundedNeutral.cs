/*
 * Only selects this layout's image resource folder; all other settings come from the base class.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    class ZigZagRightInternallyGroundedNeutral : WindingImageHelpersBase
    {
        public ZigZagRightInternallyGroundedNeutral()
        {
            m_sImageFolder = @"ZigZagRight.InternallyGroundedNeutral";
        }
    }
}
