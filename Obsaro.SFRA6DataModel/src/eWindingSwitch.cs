/*
 * Whether winding sections are switched in series or in parallel; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EWindingSwitch
    {
        Undefined,
        Serial,
        Parallel
      }
}
