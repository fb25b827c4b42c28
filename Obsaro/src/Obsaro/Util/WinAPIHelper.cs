using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Obsaro.Util
{
    /// <summary>
    /// A form's placement (state and normal bounds) kept as a string, e.g. in the preferences.
    /// </summary>
    public static class WinAPIHelper
    {
        /// <summary>
        /// "state,left,top,width,height", the bounds being the form's normal (restored) bounds.
        /// </summary>
        public static string GetPlacement(Form oForm)
        {
            Rectangle oBounds = oForm.WindowState == FormWindowState.Normal ? oForm.Bounds : oForm.RestoreBounds;
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}",
                (int)oForm.WindowState, oBounds.Left, oBounds.Top, oBounds.Width, oBounds.Height);
        }

        /// <summary>
        /// Applies a placement written by GetPlacement; a form kept minimized comes back normal
        /// unless bAllowMinimized. A string of another form leaves the form as it is.
        /// </summary>
        public static void SetPlacement(Form oForm, string sPlacement, bool bAllowMinimized)
        {
            string[] asParts = (sPlacement ?? string.Empty).Split(',');
            int[] aiValues = new int[5];
            if (asParts.Length != aiValues.Length)
                return;
            for (int i = 0; i < asParts.Length; i++)
            {
                if (!int.TryParse(asParts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out aiValues[i]))
                    return;
            }
            FormWindowState eState = (FormWindowState)aiValues[0];
            if (eState == FormWindowState.Minimized && !bAllowMinimized)
                eState = FormWindowState.Normal;
            oForm.StartPosition = FormStartPosition.Manual;
            oForm.WindowState = FormWindowState.Normal;
            oForm.Bounds = new Rectangle(aiValues[1], aiValues[2], aiValues[3], aiValues[4]);
            oForm.WindowState = eState;
        }
    }
}
