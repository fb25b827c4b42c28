/*
 * Keeps the zero-based layout index in m_iCurrentLayout and clamps it once on entry. The arrow
 * buttons step it by one, and UpdateLayout then refreshes the label and disables whichever arrow
 * would leave the range. SelectedLayout hands back the index as it stands.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Steps through the live tank breaker layouts (0 to LTB_LAYOUTS - 1, shown from 1) and
    /// returns the one chosen with OK.
    /// </summary>
    public class LiveTankBreakerLayoutDialog : Form
    {
        private int m_iCurrentLayout;
        private Label lblLayoutNumber;
        private Button btnPrevious;
        private Button btnNext;

        public LiveTankBreakerLayoutDialog(int iCurrentLayout)
        {
            // Clamps the starting value into 0..LTB_LAYOUTS - 1. For example, -3 becomes 0, and
            // anything past the last layout becomes LTB_LAYOUTS - 1.
            m_iCurrentLayout = Math.Max(0, Math.Min(iCurrentLayout, LiveTankBreaker.LTB_LAYOUTS - 1));

            Text = SR.LiveTankLayoutDlg_Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 90);
            btnPrevious = new Button { Text = "<", Location = new Point(10, 10), Width = 40 };
            lblLayoutNumber = new Label { Location = new Point(60, 14), Size = new Size(200, 20), TextAlign = ContentAlignment.MiddleCenter };
            btnNext = new Button { Text = ">", Location = new Point(270, 10), Width = 40 };
            // The handlers do no bounds checks. The index stays in range only because UpdateLayout
            // disables the arrow at each end.
            btnPrevious.Click += (s, e) => { m_iCurrentLayout--; UpdateLayout(); };
            btnNext.Click += (s, e) => { m_iCurrentLayout++; UpdateLayout(); };
            Button btnOk = new Button { Text = SR.LiveTankLayoutDlg_SelectLayout, DialogResult = DialogResult.OK, Location = new Point(130, 56), AutoSize = true };
            Button btnCancel = new Button { Text = SR.LiveTankLayoutDlg_CancelBtn, DialogResult = DialogResult.Cancel, Location = new Point(235, 56) };
            Controls.AddRange(new Control[] { btnPrevious, lblLayoutNumber, btnNext, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // Called once here so the label and arrow states match the starting layout before the
            // form is shown.
            UpdateLayout();
        }

        /// <summary>
        /// The chosen layout number (zero-based, as the nameplate stores it).
        /// </summary>
        public int SelectedLayout
        {
            // Returns the current index whatever button closed the form, so the caller must check
            // DialogResult.
            get { return m_iCurrentLayout; }
        }

        private void UpdateLayout()
        {
            // The label counts from 1, so index 0 reads as layout 1 of LTB_LAYOUTS.
            lblLayoutNumber.Text = string.Format(SR.LiveTankLayoutDlg_LayoutNumber, m_iCurrentLayout + 1, LiveTankBreaker.LTB_LAYOUTS);
            btnPrevious.Enabled = m_iCurrentLayout > 0;
            btnNext.Enabled = m_iCurrentLayout < LiveTankBreaker.LTB_LAYOUTS - 1;
        }
    }
}
