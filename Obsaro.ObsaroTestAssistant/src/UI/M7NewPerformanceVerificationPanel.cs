/*
 * Sets up the M7x00 performance-verification panel, the counterpart of the diagnostics panel, by
 * setting the run type, log naming and texts and by overriding the worker and test-list steps. The
 * worker handler runs the verification into m_oResults. The list method fills
 * m_oDiagnosticInfoList from a fixed simulated set or from the instrument, then shows a banner
 * with the test count and an estimated total time. Both steps hold the instrument lock and the
 * in-progress flag only while they run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Properties;
using Obsaro.ObsaroTestAssistant.Test;



namespace Obsaro.ObsaroTestAssistant.UI
{
    public class M7NewPerformanceVerificationPanel : M7NewDiagnosticsPanelBase
    {
        public M7NewPerformanceVerificationPanel()
            : base()
        {
            // These are the same three inherited fields as in the diagnostics panel, set to
            // performance-verification values.
            m_eDiagnosticType = M7NewDiagnosticType.PerformanceVerification;
            m_sLogFilenamePrefix = "M7100 Performance Verification";
            m_sLogFileBrowserTitle = SR.M7Diagnostics_M7PerformanceVerification;
        }
        protected override void InitializeLiterals()
        {
            // Calling the base first lets the two cell texts below replace whatever the base wrote
            // to cell [1,1].
            base.InitializeLiterals();

            diagResultsGrid[1, 1].Text = SR.M7Diagnostics_M7PerformanceVerificationResults;
            progressGrid[1, 1].Text = SR.M7Diagnostics_ClickOnRunTest(SR.M7Diagnostics_M7PerformanceVerification);
        }
        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The lock, flag and abort handling match the diagnostics panel; only the
                // instrument call differs.
                DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;

                BackgroundWorker worker = (BackgroundWorker)sender;
                ((M7x00Instrument)(DTAInstrument.SelectedInstrument)).RunM7NewPerformanceVerification(m_oResults, worker, e);
            }
            catch (Exception ex)
            {
                // The instrument handles the exception with the results first, then the run is
                // marked Aborted, so a failure does not escape the worker.
                DTAInstrument.SelectedInstrument.ProcessException(ex, m_oResults);
                m_oResults.Status = TEST_STATUS.Aborted;
            }
            finally
            {
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                DTAInstrument.UnlockInstrument();
            }
        }
        // Retrieves a group of M7x00 diagnostic tests from a list of tests defined within 
        // the M7x00 spec. Populates m_oDiagnosticInfoList with info about the tests.
        protected override void GetM7100DiagnosticInfo()
        {
            m_oDiagnosticInfoList.Clear();
            try
            {
                DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;

                M7x00Instrument m7x00Instrument = (M7x00Instrument)(DTAInstrument.SelectedInstrument);
                // Simulated runs use three fixed validation entries with estimated times of 600,
                // 1200 and 900; only the first has a non-zero error code and a true final
                // argument.
                if (m7x00Instrument.IsSimulated == true)
                {
                    // eDiagnosticID, sDiagnosticName, nEstimatedRunTime ms, nDiagnosticErrorCode
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.RefModVal, "Ref Module Validation", 600, (ushort)0xC008, true));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.MeasModVal, "Measurement Module Validation", 1200, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.SrcModVal, "Source Module Validation", 900, 0x0, false));
                }
                else
                {
                    try
                    {
                        // A failure here is swallowed, so the banner below is still built,
                        // possibly from an empty list with a count of 0.
                        m7x00Instrument.GetM7PerformanceVerificationTestList(m_oDiagnosticInfoList);
                    }
                    catch (Exception)
                    {
                    }
                }

                // With the simulated list, nTestsToDo is 3; the minutes estimate is requested only
                // after the list has been filled.
                int nTestsToDo = m_oDiagnosticInfoList.Count;   // Number of Performance Verification tests in this run.
                int nEstimatedTimeMin = TimeEstimateForAllTestsInMinutes();
                lblPowerCycleRequired.Text = SR.M7Diagnostics_These_N_TestsTake_X_MinutesBanner(nTestsToDo, nEstimatedTimeMin);
                // The banner is made visible after each successful pass, but nothing in this
                // method hides it again.
                lblPowerCycleRequired.Visible = true;
            }
            catch (Exception ex)
            {
                // Unlike the diagnostics panel, errors from the lock, the cast or the banner are
                // logged at debug level and not rethrown, so the panel may be left with a partial
                // list and no updated banner.
                s_oLog.Debug(string.Format("GetM7PerformanceVerificationTestList() returned exception {0}, Message:{1}", ex.ToString(), ex.Message));
            }
            finally
            {
                // The finally block clears the flag and unlocks on every path, including after the
                // logged exception.
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                DTAInstrument.UnlockInstrument();
            }
        }
    }
}
