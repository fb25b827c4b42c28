using System;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    /// <summary>
    /// Obsaro Controls do not have a strict rule such that the tab control is required to adhere to
    /// Use this as a tab control when not wanting to display the top of the tab control
    /// </summary>
    class TablessControl : TabControl
    {
        /// <summary>
        /// Answering 1 to the adjust-rect message lets the pages fill the whole control; tabs stay
        /// visible in the designer.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Hide tabs by trapping the TCM_ADJUSTRECT message
            if (m.Msg == 0x1328 && !this.DesignMode)

                m.Result = (IntPtr)1;
            else
                base.WndProc(ref m);

        }
    }
}
