/*
 * Only selects this layout's image resource folder; everything else comes from the base class.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    class ZigZagLeftInaccessibleNeutral : WindingImageHelpersBase
    {
        public ZigZagLeftInaccessibleNeutral()
        {
            m_sImageFolder = @"ZigZagLeft.InaccessibleNeutral";
        }
    }
}
