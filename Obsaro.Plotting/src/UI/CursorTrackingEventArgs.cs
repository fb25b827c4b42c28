/*
 * Delegate signature for cursor-tracking events: a sender plus CursorTrackingEventArgs.
 */
namespace Obsaro.Plotting.UI
{
    public delegate void CursorTrackingEventHandler(object oSender, CursorTrackingEventArgs e);
}
