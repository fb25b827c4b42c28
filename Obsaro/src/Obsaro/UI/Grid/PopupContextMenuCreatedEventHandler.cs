/*
 * Handler delegate taking a sender and PopupContextMenuCreatedEventArgs.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Obsaro.UI.Grid
{
    public delegate void PopupContextMenuCreatedEventHandler(object sender, PopupContextMenuCreatedEventArgs e);
}
