/*
 * Winding pairs a measurement spans; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EWindingPairs
    {
        Undefined,
        HighToLow,
        HighToTertiary,
        LowToTertiary,
      }
}
