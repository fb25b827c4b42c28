/*
 * Only selects this layout's image resource folder; all other settings come from the base class.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    class ZigZagLeftInternallyGroundedNeutral : WindingImageHelpersBase
    {
        public ZigZagLeftInternallyGroundedNeutral()
        {
            m_sImageFolder = @"ZigZagLeft.InternallyGroundedNeutral";
        }
    }
}
