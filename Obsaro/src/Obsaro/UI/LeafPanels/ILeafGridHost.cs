/*
 * Lets a grid notify its host of a change, with layout, dirty and resync flags.
 */
using System.Windows.Forms;

namespace Obsaro.UI.LeafPanels
{
    public interface ILeafGridHost
    {
        void NotifyGridChanged(bool bLayout, bool bDirty, bool bResync);
    }
}
