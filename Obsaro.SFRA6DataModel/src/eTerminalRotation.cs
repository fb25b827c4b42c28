/*
 * Direction of terminal rotation; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETerminalRotation
    {
        Undefined,
        Clockwise,
        CounterClockwise
      }
}
