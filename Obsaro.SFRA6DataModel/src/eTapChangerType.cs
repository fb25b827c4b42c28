/*
 * Tap changer kind, DETC or LTC; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETapChangerType
    {
        Undefined,
        DETC,
        LTC,
      }
}
