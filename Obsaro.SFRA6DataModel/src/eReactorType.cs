/*
 * Reactor kind, shunt or series; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EReactorType
    {
        Undefined,
        Shunt,
        Series
      }
}
