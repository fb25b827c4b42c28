/*
 * Specializes a shared M7 diagnostics panel for the diagnostics test type. It sets the grid
 * captions, turns numeric test IDs into localized names, and runs the diagnostic sequence on a
 * background worker. The DoWork handler locks the selected instrument and raises a shared
 * in-progress flag. It then passes the results object, the worker and the event args to the
 * instrument's diagnostic routine. Status text for the test that is running comes from the same
 * ID-to-name lookup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using BelreLio;
using Obsaro.DtaInstrument;
using Syncfusion.Styles;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class M7DiagnosticsPanel : M7DiagnosticsPanelBase
    {
        public M7DiagnosticsPanel()
            : base(M7DiagnosticType.Diagnostics)
        {

        }
        #region Protected Methods
        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();
            diagResultsGrid[1, 1].Text = LocalizedStrings.SR.M7Diagnostics_M7100DiagnosticTestResults;

            progressGrid[1, 1].Text = LocalizedStrings.SR.M7Diagnostics_ClickOnRunTest(
                LocalizedStrings.SR.M7Diagnostics_M7Diagnostic);
        }

        protected override string GetDiagnosticTestName(int iTestID)
        {
            // IDs outside the enum fall back to a localized test-number text instead of an enum
            // name.
            if (Enum.IsDefined(typeof(EM7100DiagnosticTest), iTestID))
                return DtaLib.Localizer.EnumString(typeof(EM7100DiagnosticTest), iTestID);

            return LocalizedStrings.SR.M7Diagnostics_TestNumber(iTestID);
        }
        #endregion

        #region Handler methods
        /*
        * Description: Runs M7 diagnostics using a BackgroundWorker thread. 
        *              registered with the backgroundWorker.DoWork event
        * Parameters: 
        *      object sender - sender of the event
        *      DoWorkEventArgs e - event arguments
        * Return Value: None
        *
        */
        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The finally block clears the flag and unlocks the instrument even when the
                // diagnostic run throws, so a failed run does not leave the instrument locked or
                // marked busy.
                Test.DTAInstrument.LockInstrument();
                //Indicate to the instrument that we are running diagnostics
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;

                BackgroundWorker bWorker = (BackgroundWorker)sender;
                ((DtaInstrument.M7x00Instrument)Test.DTAInstrument.SelectedInstrument).RunM7NewDiagnostics(
                   m_oResults, bWorker, e);
            }
            finally
            {
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                Test.DTAInstrument.UnlockInstrument();
            }
        }
        #endregion

        protected override string GetRunningDiagsStatusLine(int iTestNumberInProgress)
        {
            string sTestName = string.Empty;

            string sTestStatus = string.Empty;
            if (Enum.IsDefined(typeof(EM7100DiagnosticTest), iTestNumberInProgress))
                sTestName = DtaLib.Localizer.EnumString(typeof(EM7100DiagnosticTest), iTestNumberInProgress);
            else
            {
                // Unknown IDs show as a hash followed by the number, so 12 gives "#12".
                sTestName = string.Format("#{0}", iTestNumberInProgress);
            }

            // These two distance tests get their own status text instead of the generic
            // in-progress line.
            if ((iTestNumberInProgress == (int)EM7100DiagnosticTest.PFQSvcDistToVA) ||
                (iTestNumberInProgress == (int)EM7100DiagnosticTest.PFQSvcDistToVB))
                sTestStatus = LocalizedStrings.SR.M7Diagnostics_Diags1to10Complete_ClickStopTestToSkipNext2;
            else if (sTestName.Length > 0)
                sTestStatus = LocalizedStrings.SR.M7Diagnostics_TestInProgress(sTestName);
            return sTestStatus;
        }
    }
}
