/*
 * Receives undo and redo description strings for setting the undo and redo buttons.
 */
namespace Obsaro.Util
{
    public interface IUndoRedoUI
    {
        #region Interface

        void SetUndoRedoButtons(string sUndoDescription, string sRedoDescription);
  
        #endregion
    }
}
