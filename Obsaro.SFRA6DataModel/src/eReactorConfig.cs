/*
 * Reactor phase arrangement choices; the members added after Inseparable_Phases continue at 3
 * (Multi) through 7 (WyeWye).
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EReactorConfig
    {
        Undefined,
        Separable_Phases,
        Inseparable_Phases,
        // names the callers of 011 use
        Multi,
        NoReactors,
        SingleInCore,
        SinglePhase,
        WyeWye
      }
}
