using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// A hint button with a pull-down half at its right: the main button runs its action, the
    /// arrow half raises the same click handler as a pulldown (IHintButton.IsPulldown is true for
    /// it), so the handler shows a menu. Both halves carry the same Tag.
    /// </summary>
    public class HintPanelMultiButton : UserControl
    {
        private const int PULLDOWN_WIDTH = 20;

        private HintPanelButton m_oMainButton;
        private HintButtonPulldown m_oPulldown;

        public HintPanelButton MainButton
        {
            get { return m_oMainButton; }
        }

        public HintPanelMultiButton(string sText, EventHandler evtClick, object oTag)
            : this(sText, evtClick, oTag, true)
        {
        }

        public HintPanelMultiButton(string sText, EventHandler evtClick, object oTag, bool bEnabled)
        {
            m_oMainButton = new HintPanelButton(sText, evtClick, oTag, true);
            m_oPulldown = new HintButtonPulldown(new Size(PULLDOWN_WIDTH, m_oMainButton.Height), evtClick, oTag);
            m_oMainButton.Dock = DockStyle.Fill;
            m_oPulldown.Dock = DockStyle.Right;
            Size = new Size(m_oMainButton.Width + PULLDOWN_WIDTH, m_oMainButton.Height);
            Controls.Add(m_oMainButton);
            Controls.Add(m_oPulldown);
            Tag = oTag;
            Name = "mbtn_" + sText.Replace(" ", null);
            Enabled = bEnabled;
        }
    }
}
