/*
 * Voltage regulator design, step or induction; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EVRDesign
    {
        Undefined,
        Step,
        Induction
      }
}
