/*
 * Surroundings of the apparatus at test time; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ESurroundingConditions
    {
        Undefined,
        TypicalOrdinary,
        OverheadLine,
        EnergizedBusbar,
        SeeNotes,
        Other
      }
}
