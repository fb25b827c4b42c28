/*
 * Only assigns its folder name to the inherited image folder field and leaves image and terminal
 * tables to the base.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    internal class WyeInternallyGroundedNeutral : WindingImageHelpersBase
    {
        public WyeInternallyGroundedNeutral()
        {
            m_sImageFolder = @"Wye.InternallyGroundedNeutral";
        }
    }
}
