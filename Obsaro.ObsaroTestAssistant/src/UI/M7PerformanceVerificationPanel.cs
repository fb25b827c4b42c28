/*
 * Diagnostics panel that runs the M7 performance verification on a background worker. Literals set
 * the result and progress captions and a red banner with the test count and duration. Test IDs map
 * to localized names from EM7100PerformanceVerificationTests, with a numbered fallback. DoWork
 * locks the instrument and sets the in-progress flag, then runs the verification on the selected
 * instrument, which writes into m_oResults. The flag is cleared and the instrument unlocked in a
 * finally block, even if the run throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class M7PerformanceVerificationPanel : M7DiagnosticsPanelBase
    {
        public M7PerformanceVerificationPanel() : base(M7DiagnosticType.PerformanceVerification)
        {
            
        }

        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();

            diagResultsGrid[1, 1].Text = SR.M7Diagnostics_M7PerformanceVerificationResults;
            progressGrid[1, 1].Text = SR.M7Diagnostics_ClickOnRunTest(SR.M7Diagnostics_M7PerformanceVerification);
            lblPowerCycleRequired.ForeColor = System.Drawing.Color.Red;
            // The banner states 2 tests taking 30 minutes.
            lblPowerCycleRequired.Text = SR.M7Diagnostics_These_N_TestsTake_X_MinutesBanner(2, 30);
            lblPowerCycleRequired.Visible = true;
        }

        protected override string GetDiagnosticTestName(int iTestID)
        {
            // IDs outside the enum fall back to a localized "test number" text.
            if (Enum.IsDefined(typeof(EM7100PerformanceVerificationTests), iTestID))
            {
                return DtaLib.Localizer.EnumString(typeof(EM7100PerformanceVerificationTests), iTestID);
            }
            else
            {
                return SR.M7Diagnostics_TestNumber(iTestID);
            }
        }

        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The lock is taken before the flag is set, and the finally block undoes them in
                // reverse order.
                DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;
                // The selected instrument is cast to M7x00Instrument, which throws if it is
                // another type; the finally block still clears the flag and unlocks.
                BackgroundWorker worker = (BackgroundWorker)sender;
                ((DtaInstrument.M7x00Instrument)(object)DTAInstrument.SelectedInstrument).RunM7NewPerformanceVerification(m_oResults, worker, e);
            }
            finally
            {
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                DTAInstrument.UnlockInstrument();
            }
        }

        protected override string GetRunningDiagsStatusLine(int iTestNumberInProgress)
        {
            string sTestInProgress = string.Empty;
            string sStatus = string.Empty;

            //Get test description based on iTestNumberInProgress
            if (Enum.IsDefined(typeof(EM7100PerformanceVerificationTests), iTestNumberInProgress))
            {
                sTestInProgress = DtaLib.Localizer.EnumString(typeof(EM7100PerformanceVerificationTests), iTestNumberInProgress);
            }
            else
            {
                // Unknown IDs show as a number, e.g. 5 becomes "#5".
                sTestInProgress = string.Format("#{0}", iTestNumberInProgress);
            }
            const int iPhaseAngleTest = 1;
            const int iCurrentTransformerTest = 2;
            // Tests 1 and 2 get the click-stop hint appended after the in-progress text; the other
            // tests get the in-progress text alone.
            if (iTestNumberInProgress == iPhaseAngleTest || iTestNumberInProgress == iCurrentTransformerTest)
            {
                sStatus = string.Format("{0} {1}", SR.M7Diagnostics_TestInProgress(sTestInProgress), SR.M7Diagnostics_LongRunningTests_ClickStopTest);
            }
            else
            {
                // An empty test name leaves the status line empty.
                if (sTestInProgress.Length > 0)
                {
                    sStatus = SR.M7Diagnostics_TestInProgress(sTestInProgress);
                }
            }
            return sStatus;
        }

    }
} //namespace
