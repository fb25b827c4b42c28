/*
 * Instrument filter choices. The numbers combine bitwise, so NoiseReductionHighPass (6) equals
 * HighPass (2) plus NoiseReduction (4).
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ESFRA_InstrumentFilter
    {
        Standard = 0,
        Adaptive = 1,
        HighPass = 2,
        NoiseReduction = 4,
        NoiseReductionHighPass = 6
      }
}
