/*
 * Handler delegate taking a sender and SelectedRowChangedEventArgs.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.UI.Grid
{
    public delegate void SelectedRowChangedEventHandler(object sender, SelectedRowChangedEventArgs e);
}
