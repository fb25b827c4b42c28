/*
 * Which winding is meant: High, Low or Tertiary, with Undefined at 0.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EWinding
    {
        Undefined,
        High,
        Low,
        Tertiary,
      }
}
