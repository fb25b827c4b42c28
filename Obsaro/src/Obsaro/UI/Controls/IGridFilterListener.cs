/*
 * Callback that receives whether a grid filter is active and its filter text.
 */
namespace Obsaro.UI.Controls
{
    public interface IGridFilterListener
    {
        #region Interface

        void FilterChanged(bool bIsActive, string sFilter);

        #endregion    
    }
}
