namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Where row notes appear; InTestRowsOnly is zero and so the default.
    /// </summary>
    public enum ETestRowNotes
    {
        InTestRowsOnly,
        InSessionNotesAndTestRows,
        InSessionNotesOnly,
        // Files from before the setting existed read as the default, which the model updater
        // treats as not yet set.
        Undefined = InTestRowsOnly
      }
}
