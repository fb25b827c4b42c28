using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    /// <summary>
    /// The setup of one phase, hosted in a grid cell above the phase's result columns: the phase's
    /// check box (or radio button, when only one phase may be picked), the two terminals the test
    /// leads are connected to, and the test mode.
    /// </summary>
    public class M7ExcitingCurrentControl : UserControl, ICheckboxRadialControl
    {
        protected const int CONTROL_WIDTH = 226;
        protected const int ROW_HEIGHT = 24;

        private readonly CheckBox m_chkPhase = new CheckBox();
        private readonly RadioButton m_rbPhase = new RadioButton();
        private readonly ComboBox m_cbConn1 = new ComboBox();
        private readonly ComboBox m_cbConn2 = new ComboBox();
        private readonly ComboBox m_cbTestMode = new ComboBox();
        private readonly ToolTip m_oToolTip = new ToolTip();

        /// <summary>
        /// The control of phase iPhase (1 to 3).
        /// </summary>
        public M7ExcitingCurrentControl(int iPhase)
        {
            Name = GetType().Name + iPhase;

            m_chkPhase.Location = new Point(3, 3);
            m_chkPhase.AutoSize = true;
            m_chkPhase.TabIndex = 0;
            m_rbPhase.Visible = false;
            m_rbPhase.Enabled = false;

            int iHalfWidth = (CONTROL_WIDTH - 9) / 2;
            SetupCombo(m_cbConn1, new Point(3, ROW_HEIGHT + 3), iHalfWidth, 1);
            SetupCombo(m_cbConn2, new Point(6 + iHalfWidth, ROW_HEIGHT + 3), iHalfWidth, 2);
            SetupCombo(m_cbTestMode, new Point(3, 2 * ROW_HEIGHT + 3), CONTROL_WIDTH - 6, 3);

            Controls.AddRange(new Control[] { m_chkPhase, m_rbPhase, m_cbConn1, m_cbConn2, m_cbTestMode });
            Size = new Size(CONTROL_WIDTH, 3 * ROW_HEIGHT + 6);
        }

        /// <summary>
        /// A pick-only combo at oLocation.
        /// </summary>
        protected static void SetupCombo(ComboBox oCombo, Point oLocation, int iWidth, int iTabIndex)
        {
            oCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            oCombo.Location = oLocation;
            oCombo.Width = iWidth;
            oCombo.TabIndex = iTabIndex;
        }

        /// <summary>
        /// The terminal the first test lead is connected to.
        /// </summary>
        public ComboBox ComboBoxConn1
        {
            get { return m_cbConn1; }
        }

        /// <summary>
        /// The terminal the second test lead is connected to.
        /// </summary>
        public ComboBox ComboBoxConn2
        {
            get { return m_cbConn2; }
        }

        /// <summary>
        /// The test mode (circuit) of this phase.
        /// </summary>
        public ComboBox ComboTestMode
        {
            get { return m_cbTestMode; }
        }

        /// <summary>
        /// Whether this phase is picked for the test.
        /// </summary>
        public bool IsChecked
        {
            get { return m_chkPhase.Checked; }
        }

        /// <summary>
        /// Names the phase after its designation (A, R, U...).
        /// </summary>
        public void InitializeControlLiterals(string sPhaseDesignation)
        {
            m_chkPhase.Text = SR.TestExCur_Phase(sPhaseDesignation);
            m_rbPhase.Text = m_chkPhase.Text;
        }

        /// <summary>
        /// Shows sText as the tip of the control and of everything in it.
        /// </summary>
        public void SetToolTip(string sText)
        {
            m_oToolTip.SetToolTip(this, sText);
            foreach (Control oControl in Controls)
            {
                m_oToolTip.SetToolTip(oControl, sText);
            }
        }

        public void ClearConnection1()
        {
            m_cbConn1.Items.Clear();
        }

        public void ClearConnection2()
        {
            m_cbConn2.Items.Clear();
        }

        public void AddConnection1Range(string[] asConnections)
        {
            m_cbConn1.Items.AddRange(asConnections);
        }

        public void AddConnection2Range(string[] asConnections)
        {
            m_cbConn2.Items.AddRange(asConnections);
        }

        /// <summary>
        /// The terminals the first lead may be connected to (the primary winding's).
        /// </summary>
        public void SetPrimaryWindingConnections(string[] asConnections)
        {
            ClearConnection1();
            AddConnection1Range(asConnections);
        }

        /// <summary>
        /// The terminals the second lead may be connected to.
        /// </summary>
        public void SetSecondaryWindingConnections(string[] asConnections)
        {
            ClearConnection2();
            AddConnection2Range(asConnections);
        }

        public CheckBox CheckboxControl()
        {
            return m_chkPhase;
        }

        public RadioButton RadialControl()
        {
            return m_rbPhase;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_oToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
