/*
 * Only assigns its folder name to the inherited image folder field; it sets no image or terminal
 * tables.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    internal class WyeInaccessibleNeutral : WindingImageHelpersBase
    {
        public WyeInaccessibleNeutral()
        {
            m_sImageFolder = @"Wye.InaccessibleNeutral";
        }
    }
}
