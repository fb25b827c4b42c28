/*
 * Reactor core material choices; Undefined at 0 is the default value.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EReactorCoreType
    {
        Undefined,
        Air,
        Concrete,
        Steel
      }
}
