/*
 * Watches an instrument's test-cable connections on a BackgroundWorker and keeps the host form's
 * Run button, cable labels, NAK label and LTC check box in step with what the instrument reports.
 * StartCableMonitor stores the instrument, sets m_bKeepRunning and starts the worker, whose
 * MonitorCables loop runs only while a ManualResetEvent is set; SuspendCableMonitor resets that
 * event and ResumeCableMonitor sets it again. Each pass reads the panel cable bits, compares them
 * with the required LED set, writes status text to the instrument's front panel, and posts
 * CableMonitorStatus objects through ReportProgress to a CableMonitorDialog. A NakException during
 * a pass shows a message and runs a stop-test recovery on the next step. M4100 instruments never
 * start the worker and are simply reported as verified. StopCableMonitor clears the run flag, and
 * RunWorkerCompleted then disposes the worker, closes the dialog and clears the instrument's cable
 * LEDs.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    using Obsaro.ObsaroTestAssistant.LocalizedStrings;
    using Obsaro.ObsaroTestAssistant.Test;
    using Obsaro.DtaCommon;
    using Obsaro.DtaInstrument;

    /// <summary>
    /// The host form must assign the control properties and TestParameters before starting, because
    /// the loop writes to those controls by name through BaseTestProgress.SetControlPropertyValue.
    /// </summary>
    public class CableMonitor
    {
        protected static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(CableMonitor));
        protected BackgroundWorker BackgroundWorkerThread { get { return backgroundWorker; } }
        /// <summary>
        /// Becomes false once RunWorkerCompleted has nulled the worker, and is always false for an
        /// M4100, which never starts the worker.
        /// </summary>
        public bool IsCableMonitorStarted { get { return (BackgroundWorkerThread != null && m_oInstrument != null && !(m_oInstrument is M4100Instrument)); } }
        public DtaCommon.EM7NewLedSet[] CableConnectionLEDs { get { return m_cCableConnectionLEDs; } set { m_cCableConnectionLEDs = value; } }
        public DtaInstrument.TestParameters[] TestParameters { get; set; }
        public bool StrobeEnforced { get; set; }
        public Button RunButton { get; set; }
        public CheckBox LTCCheckBox { get; set; }
        public Label LabelCheckCable { get; set; }
        public Label LabelNakMessage { get; set; }
        public Label LabelTestStatus { get; set; }

        /// <summary>
        /// Result of one verification pass: Unknown when the instrument could not initialise its
        /// LEDs or report its panel cable status, NOK when a required cable bit is missing.
        /// </summary>
        private enum ECableVerified { Unknown, OK, NOK }
        protected CableMonitorDialog m_dlgCableMonitorStatus = new CableMonitorDialog();
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Overwritten in the constructor with the constructing thread's UI culture; the worker
        /// thread adopts it in backgroundWorker_DoWork.
        /// </summary>
        protected CultureInfo m_oCurrentCulture = new CultureInfo("en-US"); // default culture is US/English
        public DtaInstrument.MInstrument m_oInstrument = null;
        protected DtaCommon.EM7NewLedSet[] m_cCableConnectionLEDs = null;
        /// <summary>
        /// Panel cable bitmask from the last GetPanelCableStatus call; bit n corresponds to the LED
        /// whose enum value is n, and bit 0x2000 is read as the LTC cable.
        /// </summary>
        protected UInt16 m_usInsertedCables = 0;
        /// <summary>
        /// Gate for the monitor loop: while reset, WaitOne times out every second and no instrument
        /// traffic happens; Set lets a pass run.
        /// </summary>
        private EventWaitHandle m_oWaitHandle = new ManualResetEvent(false);
        /// <summary>
        /// Loop-continuation flag shared between the caller's thread and the worker;
        /// StopCableMonitor clears it and the loop checks it before and after each wait.
        /// </summary>
        private bool m_bKeepRunning = false;
        private bool m_bDemagTestStaySuspended = false;
        /// <summary>
        /// This flag and m_bShowFPDCablesOk alternate so each front-panel message is written once
        /// per change of state rather than on every one-second pass.
        /// </summary>
        private bool m_bShowFPDVerifyCables = true;
        private bool m_bShowFPDCablesOk = true;
        /// <summary>
        /// Fixed markers placed around the debug log lines so the monitor's entries stand out in
        /// the log.
        /// </summary>
        private string m_sLogMsgPrefix = "}}}}}}}}}}";
        private string m_sLogMsgSuffix = "{{{{{{{{{{";

        public CableMonitor()
            : base()
        {
            // The worker thread does not take on this thread's UI culture by itself, so it is
            // captured here and applied in backgroundWorker_DoWork so SR strings resolve in the
            // user's language.
            m_oCurrentCulture = Thread.CurrentThread.CurrentUICulture;
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Progress reporting must be enabled or the ReportProgress calls in CablesVerified and
            // CablesDisconnected throw; cancellation is enabled so CancelAsync is accepted,
            // although the loop itself stops on m_bKeepRunning.
            BackgroundWorkerThread.WorkerReportsProgress = true;
            BackgroundWorkerThread.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Best-effort cancellation if the object is finalised while the worker is still busy.
        /// </summary>
        ~CableMonitor()
        {
            if (backgroundWorker != null && backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Precondition: the instrument must be non-null for the non-M4100 path, as
        /// ResumeCableMonitor and the loop dereference it.
        /// </summary>
        public void StartCableMonitor(DtaInstrument.MInstrument oInstrument)
        {
            m_oInstrument = oInstrument;

            // An M4100 gets no polling; the controls are set to the verified state once and the
            // method returns without starting the worker.
            if (m_oInstrument is M4100Instrument)
            {
                // just do fake it for an M4000
                CablesVerified();
                return;
            }

            s_oLog.Debug(String.Format("{0} StartCableMonitor({1}) {2}", m_sLogMsgPrefix, Thread.CurrentThread.ManagedThreadId, m_sLogMsgSuffix));
            // The flag is set before RunWorkerAsync so the loop's while condition is already true
            // when the worker thread starts.
            m_bKeepRunning = true;
            // RunWorkerAsync throws if the worker is already busy, so StartCableMonitor must not
            // be called twice without the worker completing in between.
            BackgroundWorkerThread.RunWorkerAsync();
            // Opens the gate straight away unless Resume's early-return conditions hold, in which
            // case the worker idles until a later Resume.
            ResumeCableMonitor();
        }

        public void SuspendCableMonitor()
        {
            // do nothing for an M4000
            if (m_oInstrument is M4100Instrument)
            {
                return;
            }
            s_oLog.Debug(String.Format("{0} SuspendCableMonitor({1}) {2}", m_sLogMsgPrefix, Thread.CurrentThread.ManagedThreadId, m_sLogMsgSuffix));
            // Resetting the event parks the loop at its next WaitOne; a pass already past the wait
            // still runs to completion.
            m_oWaitHandle.Reset();
            if (m_dlgCableMonitorStatus != null)
                m_dlgCableMonitorStatus.Hide();
        }

        public void ResumeCableMonitor()
        {
            // While this flag is set, Resume leaves the gate closed, even for an M4100.
            if (m_bDemagTestStaySuspended)
            {
                return;
            }

            // do fake it for an M4000 
            // update the indicators and leave
            if (m_oInstrument is M4100Instrument)
            {
                CablesVerified();
                return;
            }

            s_oLog.Debug(String.Format("{0} ResumeCableMonitor({1}) {2}", m_sLogMsgPrefix, Thread.CurrentThread.ManagedThreadId, m_sLogMsgSuffix));
            if (m_oInstrument == null)
            {
                s_oLog.Debug(String.Format("{0} ResumeCableMonitor({1}) m_oInstrument was null {2}", m_sLogMsgPrefix, Thread.CurrentThread.ManagedThreadId, m_sLogMsgSuffix));
                return;
            }
            // After a read timeout on the channel the gate is left closed, so no further polling
            // is attempted on that channel.
            if (m_oInstrument.Channel.ReadTimeOutFlagged)
            {
                s_oLog.Debug(String.Format("{0} ResumeCableMonitor({1}) Channel has ReadTimeOutFlagged set. {2}", m_sLogMsgPrefix, Thread.CurrentThread.ManagedThreadId, m_sLogMsgSuffix));
                return;
            }

            // Setting the ManualResetEvent lets every following WaitOne return true immediately,
            // so passes continue about once a second until Suspend resets it.
            m_oWaitHandle.Set();
        }

        public virtual void StopCableMonitor()
        {
            // do nothing for an M4000
            if (m_oInstrument is M4100Instrument)
            {
                return;
            }

            s_oLog.Debug(String.Format("{0} StopCableMonitor({1}):  bKeepRunning:{2} CableDlgVisible:{3} {4}", m_sLogMsgPrefix, Thread.CurrentThread.ManagedThreadId, m_bKeepRunning, (m_dlgCableMonitorStatus != null && m_dlgCableMonitorStatus.Visible), m_sLogMsgSuffix));
            // Only the first call after a start acts; the loop leaves within about a second,
            // either after its sleep or when the one-second WaitOne times out while suspended.
            if (m_bKeepRunning)
            {
                m_bKeepRunning = false;
                if (BackgroundWorkerThread != null)
                {
                    // The loop does not check CancellationPending; ending it relies on the cleared
                    // flag, and CancelAsync only marks the worker as cancelled.
                    BackgroundWorkerThread.CancelAsync();
                }
            }
        }

        /// <summary>
        /// This function designed to run in a background thread. It keeps calling 
        /// CheckForCablePresent until user presses Stop
        /// </summary>
        protected virtual void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker oWorker = (BackgroundWorker)sender;
            // Applies the culture captured in the constructor to this pool thread before any SR
            // strings are read.
            Thread.CurrentThread.CurrentUICulture = m_oCurrentCulture;
            MonitorCables();
        }

        protected virtual void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only ProgressChangedBase user states are forwarded; any other state object, or null,
            // is ignored.
            if (e.UserState != null && e.UserState is ProgressChangedBase)
            {
                HandleProgressChanged(sender, e);
                return;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs through the synchronization context captured by RunWorkerAsync, which is the UI
            // thread when the monitor was started from it.
            BackgroundWorkerThread.Dispose();
            backgroundWorker = null;

            s_oLog.Debug(String.Format("{0} CableMonitor RunWorkerCompleted({1}) {2}", m_sLogMsgPrefix, Thread.CurrentThread.ManagedThreadId, m_sLogMsgSuffix));
            if (m_oInstrument != null)
            {
                try
                {
                    // The dialog close and the LED clear are done while holding the instrument
                    // lock; any exception is only logged and the finally block always releases the
                    // lock.
                    DTAInstrument.LockInstrument();

                    m_dlgCableMonitorStatus.Close();
                    m_dlgCableMonitorStatus.Dispose();
                    m_dlgCableMonitorStatus = null;

                    // Turns off the cable LEDs that the monitor lit, leaving the front panel clean
                    // after monitoring ends.
                    m_oInstrument.ClearAllInstrumentCableLEDs();
                }
                catch (System.Exception exception)
                {
                    s_oLog.Debug(String.Format("RunWorkerCompleted Exception: {0}", exception.Message));
                }
                finally
                {
                    DTAInstrument.UnlockInstrument();
                }
            }
            else
            {
                s_oLog.Debug(String.Format("{0} RunWorkerCompleted({1}) m_oInstrument was null {2}", m_sLogMsgPrefix, Thread.CurrentThread.ManagedThreadId, m_sLogMsgSuffix));
            }
        }

        /// <summary>
        /// OVERRIDE THIS! By default it does not handle any custom UserState.  Returns true if it can handle the specific event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual bool HandleProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Always returns true, and backgroundWorker_ProgressChanged ignores the result;
            // CableMonitorStatus updates the dialog only when the instrument has cable LEDs.
            if (e.UserState is CableMonitorStatus)
            {
                if (!m_oInstrument.HasCableLEDs())
                    return true;

                m_dlgCableMonitorStatus.UpdateCableIndicators(e.UserState as CableMonitorStatus);
            }
            return true;
        }

        /// <summary>
        /// Called in the background with the intent to sense when the cables are inserted/removed
        /// </summary>
        private void MonitorCables()
        {
            bool bCommsFailure = false;
            UInt16 usPreviousCableStatus = 0;
            // Counts down NOK passes: it starts at 10 and is pre-decremented, so the first ten NOK
            // passes (9 down to 0) show CheckingCables and the eleventh onward shows InsertCables;
            // only a NAK resets it to 10.
            int iCheckCableDotAnimationCounter = 10;
            bool bRunning = false;

            bool bShowNakMessage = false;
            // Times how long the NAK message stays visible; it is restarted after each recovery
            // attempt and checked once per pass.
            MTimer oNakTimer = new MTimer(5000); // 5 seconds
            int iNakBreaker = 10;   // counter to break poll cycle for extended NAK


            try
            {
                while (m_bKeepRunning)
                {
                    // A one-second timeout instead of an infinite wait, so a Stop issued while
                    // suspended is noticed within about a second.
                    if (m_oWaitHandle.WaitOne(1000 /*milliseconds*/))
                    {
                        // Stop may have been called while this thread was waiting; checking again
                        // avoids one more pass of instrument traffic.
                        if (!m_bKeepRunning)
                            break;


                        try
                        {
                            if (CableConnectionLEDs == null)
                            {
                                // The LED set is built lazily on the first pass, so TestParameters
                                // and StrobeEnforced must already be assigned by then.
                                CableConnectionLEDs = BaseTestProgress.SetupCableConnectionLEDs(m_oInstrument, TestParameters, StrobeEnforced);
                            }

                            // bRunning is never reset, so this block writes the initial Verifying
                            // / Cable hookups message at most once per run of the loop.
                            if (m_bShowFPDVerifyCables && !bRunning)
                            {
                                bRunning = true;
                                m_bShowFPDVerifyCables = false;
                                m_bShowFPDCablesOk = true;

                                // The SR lookups happen between SetCultureEnglish and
                                // RestoreCulture, so the instrument display text is resolved under
                                // that culture and not the worker's UI culture.
                                BaseTestProgress.SetCultureEnglish();
                                UpdateInstrumentFrontPanelDisplay(SR.TestProgress_Verifying, SR.TestProgress_CableHookups);
                                BaseTestProgress.RestoreCulture();
                            }

                            // Takes the instrument lock and may throw NakException, which the
                            // catch below handles.
                            ECableVerified nCablesVerified = VerifyTestCableConnections();

                            if (nCablesVerified == ECableVerified.OK)
                            {
                                // On the first OK after a start or after a NOK, CablesOK is
                                // written once; m_bShowFPDVerifyCables is re-armed so a later NOK
                                // writes Verifying again.
                                if (m_bShowFPDCablesOk)
                                {
                                    m_bShowFPDCablesOk = false;
                                    m_bShowFPDVerifyCables = true;

                                    BaseTestProgress.SetCultureEnglish();
                                    UpdateInstrumentFrontPanelDisplay(SR.TestProgress_CablesOK, "");
                                    BaseTestProgress.RestoreCulture();
                                }

                                CablesVerified();
                            }
                            else
                            {
                                // The Run button is disabled for both NOK and Unknown; only an OK
                                // pass enables it again, through CablesVerified.
                                CablesDisconnectedDisableTests();

                                if (nCablesVerified == ECableVerified.NOK)
                                {
                                    if (m_bShowFPDVerifyCables)
                                    {
                                        m_bShowFPDVerifyCables = false;
                                        m_bShowFPDCablesOk = true;

                                        BaseTestProgress.SetCultureEnglish();
                                        UpdateInstrumentFrontPanelDisplay(SR.TestProgress_Verifying, SR.TestProgress_CableHookups);
                                        BaseTestProgress.RestoreCulture();
                                    }

                                    // else the cables are not connected we can not verify the operation is up and running.  Put up a message to check cables.
                                    // do nothing here for the LCD display - we are already trying to verify cable hookups
                                }
                                else
                                {
                                    // Both flags are re-armed and UnableToVerify is written on
                                    // every Unknown pass, so a later OK or NOK still writes its
                                    // own message.
                                    m_bShowFPDVerifyCables = true;
                                    m_bShowFPDCablesOk = true;

                                    s_oLog.Debug("The instrument is not responding to our attempt to verify cable hookups.");

                                    BaseTestProgress.SetCultureEnglish();
                                    UpdateInstrumentFrontPanelDisplay(SR.TestProgress_UnableToVerify, SR.TestProgress_CableHookups);
                                    BaseTestProgress.RestoreCulture();
                                }
                            }

                            // Reads m_usInsertedCables as set by this pass's verification; when
                            // verification stopped early it holds 0, or the earlier value for
                            // simulated or no-status instruments.
                            LTCCableCheck();

                            // If cable connections changed, recheck them
                            if (m_usInsertedCables != usPreviousCableStatus)
                            {
                                // cable status changed, update LEDs
                                CableConnectionLEDs = BaseTestProgress.SetupCableConnectionLEDs(m_oInstrument, TestParameters, StrobeEnforced);
                                // Remembering the mask means the LED set is rebuilt only when the
                                // inserted-cable bits change, not on every pass.
                                usPreviousCableStatus = m_usInsertedCables;
                            }

                            if (nCablesVerified == ECableVerified.NOK)
                            {
                                // animate the Check Cable message for 10 seconds if Cables not verified
                                string sCheckCableMsg;
                                // Pre-decrement: the counter keeps falling below zero on later NOK
                                // passes, so InsertCables stays shown until a NAK resets it.
                                if (--iCheckCableDotAnimationCounter >= 0)
                                    sCheckCableMsg = SR.TestProgress_CheckingCables;
                                else
                                    sCheckCableMsg = SR.TestProgress_InsertCables;
                                CablesDisconnected(sCheckCableMsg);
                            }
                            else
                            {
                                // Any non-NOK result hides the check-cable label; for Unknown,
                                // CablesConnectionUnknown then sets the status text instead.
                                BaseTestProgress.SetControlPropertyValue(LabelCheckCable, "Visible", false);
                            }

                            if (nCablesVerified == ECableVerified.Unknown)
                            {
                                CablesConnectionUnknown();
                            }
                        }

                        catch (NakException nakException)
                        {
                            // NAK occurred during communication - present the NAK message for a few seconds and continue
                            String sMsg = BaseTestProgress.M7NakMsgGenerator(nakException.Msg);
                            BaseTestProgress.SetControlPropertyValue(LabelNakMessage, "Text", sMsg);
                            BaseTestProgress.SetControlPropertyValue(LabelNakMessage, "Visible", true);
                            bCommsFailure = true;
                            iCheckCableDotAnimationCounter = 10;
                        }

                        // Recovery runs on the pass with the NAK; the stop-test and, for M7x00
                        // instruments, the end-of-session call are sent before the next poll.
                        if (bCommsFailure)
                        {
                            // Handle NAK... Send 'b' Break and wait 250ms times 5 for recovery
                            bool bNakDuringRecoveryExit = false;
                            try
                            {
                                // Any exception other than NakException from these calls is
                                // swallowed, and bCommsFailure is then cleared below.
                                StopTest oStopTest = new StopTest();
                                oStopTest.Execute(m_oInstrument.Channel);

                                if (m_oInstrument is M7x00Instrument)
                                {
                                    M7x00Instrument oM7xLocal = (M7x00Instrument)m_oInstrument;
                                    oM7xLocal.M7100EndTestSession(new TestResults());
                                }
                            }
                            catch (System.Exception exception)
                            {
                                // A NAK during recovery keeps bCommsFailure true, so the stop-test
                                // recovery is repeated on the next pass.
                                if ((exception is NakException))
                                {
                                    // we will try to break the cycle for this case
                                    NakException nakException = (NakException)exception;
                                    s_oLog.Debug(String.Format("MonitorCables(): NAK occurred during NAK recovery. {0}", BaseTestProgress.M7NakMsgGenerator(nakException.Msg)));

                                    String sMsg = BaseTestProgress.M7NakMsgGenerator(nakException.Msg);
                                    BaseTestProgress.SetControlPropertyValue(LabelNakMessage, "Text", sMsg);
                                    BaseTestProgress.SetControlPropertyValue(LabelNakMessage, "Visible", true);
                                    bCommsFailure = true;
                                    iCheckCableDotAnimationCounter = 10;
                                    bNakDuringRecoveryExit = true;
                                }
                            }
                            // Restarting the timer means the NAK label stays visible for five
                            // seconds from the latest recovery attempt.
                            oNakTimer.RestartTimeOutTimer();
                            bShowNakMessage = true;
                            if (!bNakDuringRecoveryExit)
                            {
                                bCommsFailure = false;
                            }
                        }

                        // Sleep for a while, eat the rest of the second
                        if (m_bKeepRunning)
                        {
                            // With the one-second sleep, passes are about one second apart while
                            // the gate is open; it is skipped once Stop has cleared the flag, so
                            // the loop exits promptly.
                            Thread.Sleep(1000); // 1 second
                        }

                        // hide NAK message after timeout
                        if (bShowNakMessage && oNakTimer.TimeOut)
                        {
                            // Checked after the sleep, so the label is hidden on the first pass
                            // after the five-second timeout, not exactly at it.
                            BaseTestProgress.SetControlPropertyValue(LabelNakMessage, "Visible", false);
                            bShowNakMessage = false;
                        }

                        // Cycles from 10 down to 1 and back to 10; nothing else in this loop reads
                        // it.
                        iNakBreaker--;
                        if (iNakBreaker == 0)
                        {
                            iNakBreaker = 10;
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Any exception other than a NakException caught inside a pass ends the loop; the
                // worker then completes and RunWorkerCompleted tidies up.
                s_oLog.Debug((String.Format("Exception in CableMonitor loop.  {0}", exception)));
            }
            // Stops the NAK timer on every exit path, whether through Stop or through an
            // exception.
            oNakTimer.StopTimeOutTimer();
        }
        private void UpdateInstrumentFrontPanelDisplay(string sLine1, string sLine2)
        {
            try
            {
                // Panel writes share the instrument lock with the verification calls;
                // UnlockInstrument in finally releases it even when the write throws.
                DTAInstrument.LockInstrument();
                BaseTestProgress.UpdateInstrumentFrontPanelDisplay(m_oInstrument, sLine1, sLine2);
            }
            finally
            {
                DTAInstrument.UnlockInstrument();
            }
        }

        /// <summary>
        /// Gather up all the required test cables defined in m_cCableConnectionLEDs, first initializes 
        /// then gets panel cable connection.  Compares those two cable connections and assigns
        /// the m_cCableConnectionLEDs array to add a PASS or FAIL key to indicate which cables are connected or not.
        /// </summary>
        private ECableVerified VerifyTestCableConnections()
        {
            // Instruments without panel cable status, and simulated ones, are always reported OK,
            // leaving m_usInsertedCables unchanged.
            if (!m_oInstrument.HasPanelCableStatus())
            {
                return ECableVerified.OK;
            }
            if (m_oInstrument.IsSimulated)
            {
                return ECableVerified.OK;
            }
            try
            {
                // InitializeInstrumentCableLEDs and GetPanelCableStatus are called while holding
                // the instrument lock; a false return from either gives Unknown, and the finally
                // block releases the lock even on these early returns.
                DTAInstrument.LockInstrument();
                if (!m_oInstrument.InitializeInstrumentCableLEDs(m_cCableConnectionLEDs))
                {
                    return ECableVerified.Unknown;
                }

                // Cleared first so a failed read leaves no stale bits for LTCCableCheck and the
                // status objects.
                m_usInsertedCables = 0;
                if (!m_oInstrument.GetPanelCableStatus(out m_usInsertedCables))
                {
                    return ECableVerified.Unknown;
                }
            }
            catch (NakException nakException)
            {
                // The NAK is rethrown as a new NakException with the same error, message and
                // supplement and false as its last argument, so it reaches MonitorCables' NAK
                // handler.
                throw new NakException(nakException.Error, nakException.Msg, nakException.Supplement, false);
            }
            finally
            {
                DTAInstrument.UnlockInstrument();
            }

            // Builds a required-bit mask from the LED enum values; for example LEDs with values 2
            // and 5 give 0x24, and inserted bits 0x04 give 0x04 & 0x24 = 0x04, which is not 0x24,
            // so the result is NOK.
            uint uiRequiredCableConnections = 0;
            foreach (EM7NewLedSet eLed in m_cCableConnectionLEDs)
            {
                // each LED in the set maps to the cable status bit of the same index
                int iLedIndex = (int)eLed;
                // Values outside 0 to 15 cannot map to a bit of the 16-bit status and are left out
                // of the mask, so they never cause NOK.
                if (iLedIndex >= 0 && iLedIndex < 16)
                {
                    uiRequiredCableConnections |= (uint)(1 << iLedIndex);
                }
            }

            // Extra inserted cables don't matter; the result is OK only when every required bit is
            // present.
            uint foundRequired = (uiRequiredCableConnections & (uint)m_usInsertedCables);
            if (foundRequired != uiRequiredCableConnections)
            {
                return ECableVerified.NOK;
            }

            return ECableVerified.OK;
        }

        private void LTCCableCheck()
        {
            // 0x2000 is bit 13 of the status mask, the bit this check treats as the LTC cable.
            bool bLTCCableConnected = (m_usInsertedCables & 0x2000) != 0;   // LTC cable status bit

            if (m_oInstrument.IsSimulated)
                bLTCCableConnected = true;  // simulate a cable present

            if (!bLTCCableConnected)
            {
                BaseTestProgress.SetControlPropertyValue(LTCCheckBox, "Enabled", false);
                BaseTestProgress.SetControlPropertyValue(LTCCheckBox, "Checked", false);
            }
            else
            {
                BaseTestProgress.SetControlPropertyValue(LTCCheckBox, "Enabled", true);
                // When the cable is present, the box's checked state follows the instrument's
                // AutoMoveTapChanger setting, read through a cast to M7x00Instrument.
                BaseTestProgress.SetControlPropertyValue(LTCCheckBox, "Checked", ((M7x00Instrument)m_oInstrument).AutoMoveTapChanger);
            }
        }

        private void CablesVerified()
        {
            BaseTestProgress.SetControlPropertyValue(RunButton, "Enabled", true);
            BaseTestProgress.SetControlPropertyValue(LabelCheckCable, "Visible", false);
            // Only clears the status text when it is the unverified-cables message set by
            // CablesConnectionUnknown, so other status text is left alone.
            if (LabelTestStatus.Text == SR.TestProgress_UnverifiedCables)
            {
                BaseTestProgress.SetControlPropertyValue(LabelTestStatus, "Text", "");
            }
            CableMonitorStatus oCableMonitorStatus = new CableMonitorStatus();
            oCableMonitorStatus.Hide = true;
            // The status object with Hide set is posted to HandleProgressChanged, which passes it
            // to the dialog's UpdateCableIndicators when the instrument has cable LEDs.
            backgroundWorker.ReportProgress(0, oCableMonitorStatus);
        }

        private void CablesDisconnectedDisableTests()
        {
            BaseTestProgress.SetControlPropertyValue(RunButton, "Enabled", false);
            if (LabelTestStatus.Text == SR.TestProgress_UnverifiedCables)
            {
                BaseTestProgress.SetControlPropertyValue(LabelTestStatus, "Text", "");
            }
        }

        private void CablesDisconnected(string sCheckCableMsg)
        {
            BaseTestProgress.SetControlPropertyValue(LabelCheckCable, "Text", sCheckCableMsg);
            BaseTestProgress.SetControlPropertyValue(LabelCheckCable, "Visible", true);
            CableMonitorStatus oCableMonitorStatus = new CableMonitorStatus();
            // Posts the current inserted mask, the required LED set and the label text, so the
            // dialog can show which required cables are missing.
            oCableMonitorStatus.InsertedCables = m_usInsertedCables;
            oCableMonitorStatus.RequiredCables = m_cCableConnectionLEDs;
            oCableMonitorStatus.Label = sCheckCableMsg;
            backgroundWorker.ReportProgress(0, oCableMonitorStatus);
        }

        private void CablesConnectionUnknown()
        {
            // Unable to communicate with instrument via USB so verify cable connections
            BaseTestProgress.SetControlPropertyValue(LabelTestStatus, "Text", SR.TestProgress_UnverifiedCables);
            // Hides the check-cable label, since the unverified state is reported through the
            // status text instead.
            BaseTestProgress.SetControlPropertyValue(LabelCheckCable, "Visible", false);
            // Filled with the same fields as in CablesDisconnected, but not passed to
            // ReportProgress, so the dialog is not updated for the Unknown case.
            CableMonitorStatus oCableMonitorStatus = new CableMonitorStatus();
            oCableMonitorStatus.InsertedCables = m_usInsertedCables;
            oCableMonitorStatus.RequiredCables = m_cCableConnectionLEDs;
            oCableMonitorStatus.Label = SR.TestProgress_UnverifiedCables;
        }
    }
}
