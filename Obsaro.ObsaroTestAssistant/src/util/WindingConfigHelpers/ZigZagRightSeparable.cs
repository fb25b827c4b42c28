/*
 * Only sets this layout's image resource folder; the rest is inherited.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    class ZigZagRightSeparable : WindingImageHelpersBase
    {
        public ZigZagRightSeparable()
        {
            m_sImageFolder = @"ZigZagRight.Separable";
        }
    }
}
