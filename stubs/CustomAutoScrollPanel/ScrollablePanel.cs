// Stand-in for the CustomAutoScrollPanel control library (outside code, not served by any
// registry): ScrollablePanel, a panel that scrolls its children. The plot legend uses the same
// members as Syncfusion's ScrollablePanel (settable scroll positions, ranges, enabled and visible
// bars; positions are positive pixel offsets), so it is that stand-in under this library's name.
namespace CustomAutoScrollPanel
{
    public class ScrollablePanel : Syncfusion.Windows.Forms.Tools.ScrollablePanel
    {
    }
}
