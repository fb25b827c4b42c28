using System;
using System.Windows.Forms;
using Obsaro.UI.Shared;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Base of the inner test-plan and instrument panels that run something: their Run hint
    /// button (tagged EButtonHint.Run) calls RunButton_Clicked, which each panel overrides with
    /// its test, and is enabled or disabled through SetRunButtonEnabled. The Run button is the
    /// panel's hint control unless the panel sets its own.
    /// </summary>
    public class DtaInnerTestRunPanelBase : DtaLeafPanelBase
    {
        public DtaInnerTestRunPanelBase()
        {
            HintControls = new Control[]
            {
                new HintPanelButton(LocalizedStrings.SR.HintButton_Run, new EventHandler(hintButton_Clicked), EButtonHint.Run)
            };
        }

        /// <summary>
        /// Runs the panel's test; panels that run one override it.
        /// </summary>
        protected virtual void RunButton_Clicked(Object oSender, EventArgs e)
        {
        }

        /// <summary>
        /// The hint buttons' click handler: Run runs the panel's test.
        /// </summary>
        protected void hintButton_Clicked(object oSender, EventArgs e)
        {
            if (((Control)oSender).Tag is EButtonHint eButton && eButton == EButtonHint.Run)
            {
                RunButton_Clicked(oSender, e);
            }
        }

        /// <summary>
        /// Enables or disables the hint buttons whose text is sButtonLabel.
        /// </summary>
        protected void SetButtonEnabled(string sButtonLabel, bool bEnabled)
        {
            if (HintControls == null)
            {
                return;
            }
            foreach (Control oControl in HintControls)
            {
                if (oControl is HintPanelButton && oControl.Text == sButtonLabel)
                {
                    oControl.Enabled = bEnabled;
                }
            }
        }

        /// <summary>
        /// Shows or hides the hint buttons tagged eButton.
        /// </summary>
        protected void ShowButton(EButtonHint eButton, bool bVisible)
        {
            foreach (Control oControl in HintButtons(eButton))
            {
                oControl.Visible = bVisible;
            }
        }

        /// <summary>
        /// Puts sText on the hint buttons tagged eButton.
        /// </summary>
        protected void SetHintButtonText(EButtonHint eButton, string sText)
        {
            foreach (Control oControl in HintButtons(eButton))
            {
                oControl.Text = sText;
            }
        }

        private System.Collections.Generic.List<Control> HintButtons(EButtonHint eButton)
        {
            System.Collections.Generic.List<Control> cButtons = new System.Collections.Generic.List<Control>();
            if (HintControls != null)
            {
                foreach (Control oControl in HintControls)
                {
                    if (oControl.Tag is EButtonHint eTag && eTag == eButton)
                    {
                        cButtons.Add(oControl);
                    }
                }
            }
            return cButtons;
        }

        /// <summary>
        /// Enables or disables the Run hint button.
        /// </summary>
        protected void SetRunButtonEnabled(bool bEnabled)
        {
            foreach (Control oControl in HintButtons(EButtonHint.Run))
            {
                oControl.Enabled = bEnabled;
            }
        }
    }
}
