using System;

namespace Obsaro.Plotting.UI
{
    /// <summary>
    /// Gets cursor tracking changes; the flag tells whether cursor order changed.
    /// </summary>
    public interface ICursorTrackingListener
    {
        /// <summary>
        /// oSource is the moved cursor, an axis info object after a scroll, or null after a bulk
        /// change.
        /// </summary>
        void HandleCursorTrackingChange(object oSource, bool bCursorsWereReordered);
    }

    public class CursorTrackingEventArgs
    {
        private object m_oObject;
        private bool m_bWasReordered;

        public bool WasReordered
        {
            get { return m_bWasReordered; }
            set { m_bWasReordered = value; }
        }

        public object Object
        {
            get { return m_oObject; }
            set { m_oObject = value; }
        }
    }
}
