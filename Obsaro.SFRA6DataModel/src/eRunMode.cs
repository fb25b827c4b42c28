/*
 * Run modes; RunTest is 0 and so is the default value.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ERunMode
    {
        RunTest,
        Recalculate,
        TrueCapacitence
      }
}
