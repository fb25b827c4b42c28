/*
 * Points the inherited image folder field at its own folder name; all other inherited state is
 * left as the base sets it.
 */
namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    internal class DeltaStandard : WindingImageHelpersBase
    {
        public DeltaStandard()
        {
            m_sImageFolder = @"Delta.Standard";
        }
    }
}
