/*
 * Gives the diagnostics panel a hint area holding one Run button wired to the inherited hint click
 * handler, then disables the button matching the shared Run label.
 */
using CysaRo.LocalizedStrings;
using System;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class DtaInstrumentDiagnosticsPanelBase : DtaInnerTestRunPanelBase
    {
        public DtaInstrumentDiagnosticsPanelBase()
        {
            // Allow the user to manually Run the diagnostics tests
            EventHandler evt = new EventHandler(hintButton_Clicked);
            // Replaces any inherited hint controls with this single-button array.
            HintControls = new Control[] {
                    new Obsaro.UI.Shared.HintPanelButton(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.HintButton_Run,evt,EButtonHint.Run)
                };

            SetButtonEnabled(CysaRo.LocalizedStrings.SR.HintBtn_Run, false);
        }
    }
}
