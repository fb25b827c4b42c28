/*
 * Sets up the M7x00 diagnostics panel by filling in the inherited settings and texts, then
 * overriding the two steps that talk to the instrument. The worker handler runs the diagnostics
 * into m_oResults. The info method fills m_oDiagnosticInfoList either with a fixed simulated list
 * or from the instrument. Both steps lock the instrument and raise
 * MInstrumentPanel.InstrumentDiagnosticInProgress while they run, and undo both in finally blocks.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.Properties;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class M7NewDiagnosticsPanel : M7NewDiagnosticsPanelBase
    {
        public M7NewDiagnosticsPanel()
            : base()
        {
            // These three inherited fields hold the run type, the log filename prefix and the log
            // browser title; the performance-verification panel sets the same fields with its own
            // values.
            m_eDiagnosticType = M7NewDiagnosticType.Diagnostics;
            m_sLogFilenamePrefix = "M7100 Diagnostics";
            m_sLogFileBrowserTitle = SR.M7Diagnostics_M7Diagnostic;
        }

        protected override void InitializeLiterals()
        {
            // The base call comes first, so the two cell texts set below are the last values
            // written to cell [1,1] of each grid.
            base.InitializeLiterals();

            diagResultsGrid[1, 1].Text = SR.M7Diagnostics_M7100DiagnosticTestResults;
            progressGrid[1, 1].Text = SR.M7Diagnostics_ClickOnRunTest(SR.M7Diagnostics_M7Diagnostic);
        }
        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The cast below assumes the selected instrument is an M7x00Instrument; a failed
                // cast ends up in the catch like any other error.
                DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;

                BackgroundWorker worker = (BackgroundWorker)sender;
                ((M7x00Instrument)(DTAInstrument.SelectedInstrument)).RunM7NewDiagnostics(m_oResults, worker, e);
            }
            catch (Exception ex)
            {
                // Any failure is passed to the instrument's exception handling together with the
                // results, and the run is then marked Aborted, so the exception does not leave
                // DoWork.
                DTAInstrument.SelectedInstrument.ProcessException(ex, m_oResults);
                m_oResults.Status = TEST_STATUS.Aborted;
            }
            finally
            {
                // This runs on success and on failure, so every run ends with the flag cleared and
                // the instrument released.
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                DTAInstrument.UnlockInstrument();
            }
        }
        // Retrieves a group of M7x00 diagnostic tests from a list of tests defined within 
        // the M7x00 spec. Populates m_oDiagnosticInfoList with info about the tests.
        protected override void GetM7100DiagnosticInfo()
        {
            // Clearing first means a failed retrieval leaves the list empty or partial rather than
            // holding entries from an earlier call.
            m_oDiagnosticInfoList.Clear();
            try
            {
                DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;

                M7x00Instrument m7x00Instrument = (M7x00Instrument)(DTAInstrument.SelectedInstrument);
                // A simulated instrument gets a fixed list of ten entries; only the first has a
                // non-zero error code and a true final argument.
                if (m7x00Instrument.IsSimulated == true)
                {
                    // eDiagnosticID, sDiagnosticName, nEstimatedRunTime ms, nDiagnosticErrorCode
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.LVSOutput, "LVS Output", 55, (ushort)0xC008, true));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.All_OK, "All OK", 83, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.InternalEth, "Internal Ethernet", 24, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.SDCardMatch, "SD Card Match", 15, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.MeasureBoardVoltage, "Measurement Board Voltage", 5, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.LineDock, "Line dock", 4, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.CableConnect, "Cable Connectivity", 3, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.GroundCont, "Ground Continuity Interrupt", 3, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.I2CScan, "I2C Scan", 3, 0x0, false));
                    m_oDiagnosticInfoList.Add(new M7DiagnosticInfo(M7DiagnosticID.PFCStatus, "PFC Status", 1, 0x0, false));
                }
                else
                {
                    try
                    {
                        // Exceptions here are swallowed, so the panel continues with whatever the
                        // call added; there is no outer catch, so errors from the lock or the cast
                        // still propagate once finally has run.
                        m7x00Instrument.GetM7DiagnosticsTestList(m_oDiagnosticInfoList);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            finally
            {
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                DTAInstrument.UnlockInstrument();
            }
        }
    }
}
