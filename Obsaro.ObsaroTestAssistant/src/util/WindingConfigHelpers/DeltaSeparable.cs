/*
 * Sets only the inherited image folder field and keeps no image or terminal tables of its own.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    internal class DeltaSeparable : WindingImageHelpersBase
    {
        public DeltaSeparable()
        {
            m_sImageFolder = @"Delta.Separable";            
        }
    }
}
