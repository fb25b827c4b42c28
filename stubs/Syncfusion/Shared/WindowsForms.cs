// Stand-in for the few shared Syncfusion.Windows.Forms types the grid needs (the popup closed
// event, scroll bar settings), which no registry serves. Written from the project's callers.
using System;

namespace Syncfusion.Windows.Forms
{
    public enum PopupCloseType
    {
        Done,
        Canceled,
        Deactivated
    }

    public class PopupClosedEventArgs : EventArgs
    {
        public PopupClosedEventArgs(PopupCloseType type) { PopupCloseType = type; }

        public PopupCloseType PopupCloseType { get; }
    }

    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);

    public enum OfficeScrollBars
    {
        None,
        Office2007,
        Office2010,
        Metro
    }

    public enum AccelerateScrollingBehavior
    {
        None,
        Control,
        Timer
    }
}
