/*
 * Lets an object take Windows Forms key-down event arguments passed on to it.
 */
namespace Obsaro.UI.Shared
{
    public interface IKeyDownHandler
    {
        #region Interface

        void HandleKeyDown(System.Windows.Forms.KeyEventArgs e);

        #endregion
    }
}
