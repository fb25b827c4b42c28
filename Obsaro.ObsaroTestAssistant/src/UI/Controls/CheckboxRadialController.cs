/*
 * Switches a set of paired controls, each pair a CheckBox and a RadioButton, between a
 * multi-select checkbox view and a single-select radio view, and reports each change through one
 * callback. The constructor hooks every pair to Button_Clicked. AsRadialControl and
 * AsCheckboxControl then swap which control of each pair is shown, and IsRadial with
 * HasInitialized lets a repeated call for the current mode return early. In both modes the
 * CheckBox's Checked value carries the selection, because the radio view mirrors the chosen radio
 * into its hidden checkbox. Pair order matters: index 0 is the default selection, and the phase
 * methods address indices 0 to 2 directly.
 */
using System;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    /// <summary>
    /// Class that determines whether a two phase control should be displayed with check boxes
    /// for selecting color schemes or a radial selection for channel selection.
    /// </summary>
    internal class CheckboxRadialController
    {
        public delegate void ButtonClicked(object sender, EventArgs e);


        public bool IsRadial { get; set; }
        public bool HasInitialized { get; private set; }

        public ButtonClicked EventClicked;

        /// <summary>
        /// Radios are hooked on Click, so the group logic runs on clicks rather than on Checked
        /// changes made in code. Checkboxes are hooked on CheckedChanged, which also fires when
        /// code sets Checked, so such changes reach EventClicked as well.
        /// </summary>
        public CheckboxRadialController(params ICheckboxRadialControl[] cControls)
        {
            m_cControls = cControls;

            if (m_cControls == null || m_cControls.Length == 0)
            {
                return;
            }

            foreach (ICheckboxRadialControl oControl in m_cControls)
            {
                RadioButton oRadioControl = oControl.RadialControl();
                CheckBox oCheckControl = oControl.CheckboxControl();

                oRadioControl.Click += Button_Clicked;
                oCheckControl.CheckedChanged += Button_Clicked;

            }

            HasInitialized = false;
        }

        public void AsRadialControl()
        {
            // Only a repeat call in radial mode after a full switch is skipped. After
            // AsSinglePhaseControl clears HasInitialized, the whole rebuild runs again.
            if (HasInitialized && IsRadial)
            {
                return;
            }

            IsRadial = true;

            foreach (ICheckboxRadialControl oControl in m_cControls)
            {
                // First, grab references to all the needed controls
                CheckBox oCheckControl = oControl.CheckboxControl();
                RadioButton oRadioControl = oControl.RadialControl();

                // Next, Clear and hide the Checkbox controls onscreen.
                oCheckControl.Visible = false;
                oCheckControl.Checked = false;
                oCheckControl.Enabled = false;

                // Third, Initialize the radio controls to match the newly 
                // hidden check controls and set the proper values and 
                // tooltip text.
                oRadioControl.Checked = false;
                // Each radio takes over its checkbox's position, tab order, AutoSize and text, so
                // the swap keeps the same layout.
                oRadioControl.Location = oCheckControl.Location;
                oRadioControl.Enabled = true;
                oRadioControl.Visible = true;
                oRadioControl.TabStop = false;
                oRadioControl.AutoSize = oCheckControl.AutoSize;
                oRadioControl.TabIndex = oCheckControl.TabIndex;
                oRadioControl.Size = new System.Drawing.Size(14, 13);
                oRadioControl.UseVisualStyleBackColor = true;
                oRadioControl.Text = oCheckControl.Text;
            }

            // Both controls of pair 0 are checked so the default radio choice also shows in the
            // hidden checkbox. That checkbox change raises CheckedChanged and therefore
            // EventClicked.
            m_cControls[0].CheckboxControl().Checked = true;
            m_cControls[0].RadialControl().Checked = true;

            HasInitialized = true;
        }

        public void AsCheckboxControl()
        {
            if (HasInitialized && !IsRadial)
            {
                return;
            }

            IsRadial = false;
            HasInitialized = true;

            foreach (ICheckboxRadialControl oControl in m_cControls)
            {
                CheckBox oCheckControl = oControl.CheckboxControl();
                RadioButton oRadioControl = oControl.RadialControl();

                oCheckControl.Visible = true;
                oCheckControl.Enabled = true;
                // Every pair starts checked, and each checkbox whose value actually changes raises
                // CheckedChanged and so EventClicked.
                oCheckControl.Checked = true;

                oRadioControl.Enabled = false;
                oRadioControl.Visible = false;
            }
        }

        /// <summary>
        /// Call this to ensure the check box states, for said checked by default
        /// </summary>
        public void SetTwoPhaseCheckboxDefault()
        {
            // Needs at least three pairs: pairs 0 and 1 are set on and pair 2 off.
            m_cControls[0].CheckboxControl().Checked = true;
            m_cControls[1].CheckboxControl().Checked = true;
            m_cControls[2].CheckboxControl().Checked = false;
        }

        public void AsSinglePhaseControl()
        {
            m_cControls[0].RadialControl().Visible = false;
            m_cControls[0].CheckboxControl().Visible = false;
            m_cControls[0].CheckboxControl().Checked = true;
            m_cControls[1].CheckboxControl().Checked = false;
            m_cControls[2].CheckboxControl().Checked = false;

            // Clearing HasInitialized makes the next AsRadialControl or AsCheckboxControl call
            // rebuild fully, even for the mode already set, which makes pair 0 visible again.
            HasInitialized = false;
        }

        void Button_Clicked(object sender, EventArgs e)
        {
            // A radio click first enforces single selection, then the original sender is
            // forwarded, so subscribers see the RadioButton or CheckBox that changed.
            if (sender is RadioButton)
            {
                RadioButton oSenderButton = (RadioButton)sender;
                RadioButtonGroupControl(oSenderButton);
            }

            if (this.EventClicked != null)
            {
                EventClicked(sender, e);
            }
        }


        /// <summary>
        /// Keeps one pair selected across all pairs. For example, clicking radio 2 of three checks
        /// checkbox 2 and clears radios and checkboxes 1 and 3. Each checkbox that changes raises
        /// CheckedChanged, so one radio click can fire EventClicked several times.
        /// </summary>
        void RadioButtonGroupControl(RadioButton oRadioBtn)
        {

            foreach (ICheckboxRadialControl oBtn in m_cControls)
            {
                RadioButton oRadio = oBtn.RadialControl();
                CheckBox oCheckbtn = oBtn.CheckboxControl();

                if (oRadio == oRadioBtn)
                {
                    oCheckbtn.Checked = true;
                }
                else
                {
                    oRadio.Checked = false;
                    oCheckbtn.Checked = false;
                }
            }
        }



        private ICheckboxRadialControl[] m_cControls;
    }
}
