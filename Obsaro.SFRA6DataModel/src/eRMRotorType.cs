/*
 * Rotor construction choices for rotating machines, from Undefined at 0 through Other at 7.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ERMRotorType
    {
        Undefined,
        Cylindrical,
        SplitCylindrical,
        Synchronous,
        Armature,
        SquirrelCage,
        Wound,
        Other
      }
}
