namespace Obsaro.UI.LeafPanels
{
  /// <summary>
  /// One user operation that a leaf panel can undo and redo (LeafPanelBase.DoAction,
  /// UndoAction, RedoAction). Act performs the operation for the first time, takes it back, or
  /// performs it again; the flags tell the panel how to notify the model afterwards.
  /// </summary>
  public abstract class UndoRedoAction
  {
    public enum EUndoRedoAction
    {
      FirstTime,
      Undo,
      Redo
    }

    /// <summary>
    /// Text shown on the Undo/Redo buttons, e.g. SR.UndoRedoAction_CellChange.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// The operation changed the model, so it needs a save.
    /// </summary>
    public bool ChangesModel { get; set; } = true;

    /// <summary>
    /// The panel that performed the operation resyncs too, not only the other panels.
    /// </summary>
    public bool RequiresFullResync { get; set; }

    /// <summary>
    /// No model notification at all after an undo or redo.
    /// </summary>
    public bool SuppressNotify { get; set; }

    protected UndoRedoAction(string sDescription)
    {
      Description = sDescription;
    }

    public abstract void Act(EUndoRedoAction eAction);
  }
}
