namespace Obsaro.Plotting.UI
{
    /// <summary>
    /// Gets cursor tracking changes; the flag tells whether cursor order changed.
    /// </summary>
    public interface ICursorTrackingListener
    {
        void HandleCursorTrackingChange(object oSource, bool bCursorsWereReordered);
    }
}
