/*
 * Winding connection choices from Delta (1) to WyeNeutral (9). The members after it continue with
 * SinglePhaseEquivalentT3 at 10 and SinglePhaseEquivalentT4 at 11.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EWindingConfiguration
    {
        Undefined,
        Delta,
        Wye,
        ZigZag,
        ScottTee,
        Single,
        DeltaIsolated,
        WyeIsolated,
        WyeGrounded,
        WyeNeutral,
        // names the callers of 011 use
        SinglePhaseEquivalentT3,
        SinglePhaseEquivalentT4
      }
}
