using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    /// <summary>
    /// The setup of one phase of a demagnetization: as the exciting current phase control, but
    /// with the lead that energizes the winding and the lead that measures it in place of the
    /// test mode.
    /// </summary>
    public class DemagTestControl : M7ExcitingCurrentControl
    {
        private readonly ComboBox m_cbEnergize = new ComboBox();
        private readonly ComboBox m_cbMeasure = new ComboBox();

        public DemagTestControl(int iPhase)
            : base(iPhase)
        {
            ComboTestMode.Visible = false;
            int iHalfWidth = (CONTROL_WIDTH - 9) / 2;
            SetupCombo(m_cbEnergize, new Point(3, 2 * ROW_HEIGHT + 3), iHalfWidth, 3);
            SetupCombo(m_cbMeasure, new Point(6 + iHalfWidth, 2 * ROW_HEIGHT + 3), iHalfWidth, 4);
            Controls.AddRange(new Control[] { m_cbEnergize, m_cbMeasure });
        }

        /// <summary>
        /// The lead that energizes the winding.
        /// </summary>
        public ComboBox ComboEnergize
        {
            get { return m_cbEnergize; }
        }

        /// <summary>
        /// The lead that measures the winding.
        /// </summary>
        public ComboBox ComboMeasure
        {
            get { return m_cbMeasure; }
        }
    }
}
