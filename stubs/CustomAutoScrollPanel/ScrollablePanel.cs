// Stand-in for the CustomAutoScrollPanel control library (outside code, not served by any
// registry): ScrollablePanel, a panel that scrolls its children. It hands on to the WinForms
// Panel's own auto-scrolling; the scroll positions are positive pixel offsets. Written from the
// project's callers (the plot legend).
using System.Drawing;
using System.Windows.Forms;

namespace CustomAutoScrollPanel
{
    public class ScrollablePanel : Panel
    {
        /// <summary>How far the content is scrolled to the left, in pixels.</summary>
        public int AutoScrollHPos
        {
            get { return -AutoScrollPosition.X; }
            set { AutoScrollPosition = new Point(value, AutoScrollVPos); }
        }

        /// <summary>How far the content is scrolled up, in pixels.</summary>
        public int AutoScrollVPos
        {
            get { return -AutoScrollPosition.Y; }
            set { AutoScrollPosition = new Point(AutoScrollHPos, value); }
        }

        public int AutoScrollHorizontalMinimum
        {
            get { return HorizontalScroll.Minimum; }
            set { HorizontalScroll.Minimum = value; }
        }

        public int AutoScrollHorizontalMaximum
        {
            get { return HorizontalScroll.Maximum; }
            set { HorizontalScroll.Maximum = value; }
        }

        public int AutoScrollVerticalMinimum
        {
            get { return VerticalScroll.Minimum; }
            set { VerticalScroll.Minimum = value; }
        }

        public int AutoScrollVerticalMaximum
        {
            get { return VerticalScroll.Maximum; }
            set { VerticalScroll.Maximum = value; }
        }

        public bool EnableAutoScrollHorizontal
        {
            get { return HorizontalScroll.Enabled; }
            set { HorizontalScroll.Enabled = value; }
        }

        public bool EnableAutoScrollVertical
        {
            get { return VerticalScroll.Enabled; }
            set { VerticalScroll.Enabled = value; }
        }

        public bool VisibleAutoScrollHorizontal
        {
            get { return HorizontalScroll.Visible; }
            set { HorizontalScroll.Visible = value; }
        }

        public bool VisibleAutoScrollVertical
        {
            get { return VerticalScroll.Visible; }
            set { VerticalScroll.Visible = value; }
        }
    }
}
