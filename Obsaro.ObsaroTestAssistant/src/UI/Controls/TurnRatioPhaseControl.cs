using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    /// <summary>
    /// The phase header of a turns ratio grid (hosted in a "PhaseControl" cell): the phase's
    /// check box and radio button, which a CheckboxRadialController links across the phases, and
    /// the phase's four lead connections, two terminals of each winding side. Phase n keeps its
    /// connections in ConnectionFields Connection(4n-3) to Connection(4n): the two of side 1,
    /// then the two of side 2, as the reports read them.
    /// </summary>
    public class TurnRatioPhaseControl : UserControl, ICheckboxRadialControl
    {
        /// <summary>
        /// RadioButton: the phase is picked with its radio button. None: the phase has no
        /// selection control of its own.
        /// </summary>
        public enum EPhaseControlType
        {
            None,
            RadioButton
        }

        private const int CONNECTIONS_PER_PHASE = 4;

        private readonly EPhaseControlType m_eControlType;
        private readonly int m_iPhase;
        private readonly CheckBox m_oCheckBox = new CheckBox();
        private readonly RadioButton m_oRadioButton = new RadioButton();
        private readonly ComboBox[] m_aoConnections = new ComboBox[CONNECTIONS_PER_PHASE];
        private readonly ToolTip m_oToolTip = new ToolTip();
        private ObsaroRatioConnections m_oConnections;

        public TurnRatioPhaseControl(EPhaseControlType eControlType, int iPhase)
        {
            m_eControlType = eControlType;
            m_iPhase = iPhase;

            m_oCheckBox.AutoSize = true;
            m_oCheckBox.Location = new Point(2, 2);
            m_oRadioButton.AutoSize = true;
            m_oRadioButton.Location = m_oCheckBox.Location;
            m_oRadioButton.Visible = false;
            m_oCheckBox.Visible = m_eControlType != EPhaseControlType.None;
            Controls.Add(m_oCheckBox);
            Controls.Add(m_oRadioButton);

            // Side 1 on the first row, side 2 on the second.
            for (int ix = 0; ix < CONNECTIONS_PER_PHASE; ix++)
            {
                ComboBox oCombo = new ComboBox();
                oCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                oCombo.Width = 48;
                oCombo.Location = new Point(2 + (ix % 2) * 52, 22 + (ix / 2) * 24);
                oCombo.Tag = ix;
                oCombo.SelectedIndexChanged += new EventHandler(connection_SelectedIndexChanged);
                m_aoConnections[ix] = oCombo;
                Controls.Add(oCombo);
            }
            Size = new Size(108, 70);
        }

        public CheckBox CheckboxControl()
        {
            return m_oCheckBox;
        }

        public RadioButton RadialControl()
        {
            return m_oRadioButton;
        }

        /// <summary>
        /// Labels the phase with its designation.
        /// </summary>
        public void InitializeControlLiterals(string sPhaseDesignation)
        {
            m_oCheckBox.Text = SR.Common_Phase(sPhaseDesignation);
            m_oRadioButton.Text = m_oCheckBox.Text;
        }

        public void SetToolTip(string sText)
        {
            m_oToolTip.SetToolTip(this, sText);
            foreach (Control oControl in Controls)
            {
                m_oToolTip.SetToolTip(oControl, sText);
            }
        }

        /// <summary>
        /// Offers the terminal designations of each side and shows the phase's connections held
        /// in oConnections; a choice is written back to them. With no connections (a winding pair
        /// that keeps none) the choices are offered but kept nowhere.
        /// </summary>
        public void InitializeConnectionFields(string[] asSide1, string[] asSide2, ObsaroRatioConnections oConnections)
        {
            m_oConnections = null;
            for (int ix = 0; ix < CONNECTIONS_PER_PHASE; ix++)
            {
                ComboBox oCombo = m_aoConnections[ix];
                oCombo.Items.Clear();
                oCombo.Items.AddRange(ix < 2 ? asSide1 : asSide2);
                string sConnection = oConnections == null ? null : (string)ConnectionProperty(ix).GetValue(oConnections.ConnectionFields, null);
                oCombo.SelectedIndex = string.IsNullOrEmpty(sConnection) ? -1 : oCombo.Items.IndexOf(sConnection);
            }
            m_oConnections = oConnections;
        }

        private PropertyInfo ConnectionProperty(int ixConnection)
        {
            int iConnection = (m_iPhase - 1) * CONNECTIONS_PER_PHASE + ixConnection + 1;
            return typeof(ConnectionFields).GetProperty("Connection" + iConnection);
        }

        private void connection_SelectedIndexChanged(object oSender, EventArgs e)
        {
            ComboBox oCombo = (ComboBox)oSender;
            if (m_oConnections != null && oCombo.SelectedItem != null)
            {
                ConnectionProperty((int)oCombo.Tag).SetValue(m_oConnections.ConnectionFields, (string)oCombo.SelectedItem, null);
            }
        }
    }
}
