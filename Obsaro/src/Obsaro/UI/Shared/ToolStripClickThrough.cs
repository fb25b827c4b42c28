using System;
using System.Windows.Forms;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// A tool strip whose buttons take the click that activates their window (ClickThrough):
    /// the first click on an inactive window runs the button instead of being used up.
    /// </summary>
    public class ToolStripClickThrough : ToolStrip
    {
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int MA_ACTIVATEANDEAT = 2;
        private const int MA_ACTIVATE = 1;

        public bool ClickThrough { get; set; }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (ClickThrough && m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
                m.Result = (IntPtr)MA_ACTIVATE;
        }
    }
}
