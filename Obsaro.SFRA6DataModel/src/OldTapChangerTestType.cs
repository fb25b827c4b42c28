/*
 * Test kinds for older tap changer data; Undefined is 0, LRNameplate is 6.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum OldTapChangerTestType
    {
        Undefined,
        ExcitationCurrent,
        LR3PhaseEquiv,
        LRPerPhase,
        LRSinglePhase,
        ObsaroRatio,
        LRNameplate
      }
}
