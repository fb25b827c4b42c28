/*
 * Tap control mode; there is no Undefined member, so Auto at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETapControlMode
    {
        Auto,
        Manual
      }
}
