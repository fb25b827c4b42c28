/*
 * Whether a machine's rotor is in place or removed; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ERotorState
    {
        Undefined,
        In,
        Removed,
      }
}
