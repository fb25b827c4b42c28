/*
 * Time units, minutes or seconds; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETimeUnits
    {
        Undefined,
        Min,
        Sec,
      }
}
