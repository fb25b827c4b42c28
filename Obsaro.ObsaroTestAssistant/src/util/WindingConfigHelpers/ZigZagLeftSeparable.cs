/*
 * Only sets this layout's image resource folder; the rest is inherited.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    class ZigZagLeftSeparable : WindingImageHelpersBase
    {
        public ZigZagLeftSeparable()
        {
            m_sImageFolder = @"ZigZagLeft.Separable";
        }
    }
}
