/*
 * Handler delegate taking a sender and PreparePasteEventArgs.
 */
using Syncfusion.Windows.Forms;

namespace Obsaro.UI.Grid
{
    public delegate void PreparePasteEventHandler(object sender, PreparePasteEventArgs e);
}
