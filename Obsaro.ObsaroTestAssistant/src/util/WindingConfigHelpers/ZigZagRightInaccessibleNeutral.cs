/*
 * Only selects this layout's image resource folder; all other settings come from the base class.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    class ZigZagRightInaccessibleNeutral : WindingImageHelpersBase
    {
        public ZigZagRightInaccessibleNeutral()
        {
            m_sImageFolder = @"ZigZagRight.InaccessibleNeutral";
        }
    }
}
