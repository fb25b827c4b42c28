/*
 * Where test row notes are shown; InTestRowsOnly at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETestRowNotes
    {
        InTestRowsOnly,
        InSessionNotesAndTestRows,
        InSessionNotesOnly,
      }
}
