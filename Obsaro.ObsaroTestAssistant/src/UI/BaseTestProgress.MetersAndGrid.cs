using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Obsaro.ObsaroTestAssistant;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class BaseTestProgress : Form
    {
        #region Private Functions
        /// <summary>
        /// Experimental pause and stop buttons are built only for an M7x00 with
        /// InstrumentDevelopPopup set. The instrument's flags and counters are cleared for any
        /// M7x00, whether or not the preference is set.
        /// </summary>
        private void CreateDeveloperButtons()
        {
            // DEVELOPER HOOK, only build for M7x00
            if (m_oInstrument is M7x00Instrument)
            {
                // ensure instrument is in a known state
                //  NOTE: the M7x00Instrument.PauseMessageCount and 
                //   .StopMessageCount leftover from the last "run"
                //   arent considered relevant since these are
                //   "Experimental" buttons

                ((M7x00Instrument)m_oInstrument).SendPauseMessage = false;
                ((M7x00Instrument)m_oInstrument).SendStopMessage = false;
                ((M7x00Instrument)m_oInstrument).PauseMessageCount = 0;
                ((M7x00Instrument)m_oInstrument).StopMessageCount = 0;

                if (Dta.SessionPreferences.InstrumentDevelopPopup)
                {
                    // since Syncfusion is not found in a development
                    //  environment, we are using Form.Button since
                    //  the layout is better supported there

                    m_oPauseButton = new Button();
                    // Both buttons start hidden and disabled until EnableDeveloperButtons runs.
                    m_oPauseButton.Visible = false;
                    m_oPauseButton.Enabled = false;
                    m_oPauseButton.Text = "(Experimental) Send Pause Msg";
                    m_oPauseButton.Top = this.RunBtnCtrl.Top;

                    m_oPauseButton.Left = this.RunBtnCtrl.Left + 100;
                    m_oPauseButton.ForeColor = Color.DarkRed;
                    m_oPauseButton.BackColor = Color.BlanchedAlmond;
                    m_oPauseButton.Width = 135;
                    m_oPauseButton.Height = 29;
                    // With AutoSize, the width can grow past 135 to fit the text, which
                    // UpdateDeveloperButtons lengthens with a counter.
                    m_oPauseButton.AutoSize = true;

                    m_oPauseButton.Click += new System.EventHandler(this.btnDevPause_Click);

                    this.gradientPanel1.Controls.Add(m_oPauseButton);


                    m_oStopButton = new Button();
                    m_oStopButton.Visible = false;
                    m_oStopButton.Enabled = false;
                    m_oStopButton.Text = "(Experimental) Send Stop Msg";
                    m_oStopButton.Top = this.RunBtnCtrl.Top;

                    m_oStopButton.Left = this.RunBtnCtrl.Left + 300;
                    m_oStopButton.ForeColor = Color.DarkRed;
                    m_oStopButton.BackColor = Color.BlanchedAlmond;
                    m_oStopButton.Width = 135;
                    m_oStopButton.Height = 29;
                    m_oStopButton.AutoSize = true;

                    m_oStopButton.Click += new System.EventHandler(this.btnDevStop_Click);

                    this.gradientPanel1.Controls.Add(m_oStopButton);
                }
            }
        }


        // the following are useful for "enabling/disabling" the 
        //  developer hooks so they can only be used when intended
        protected void EnableDeveloperButtons()
        {
            // DEVELOPER HOOK, only build for M7x00
            if (m_oInstrument is M7x00Instrument)
            {
                // Uses the same two checks as CreateDeveloperButtons, because the buttons are
                // built only when both held there.
                if (Dta.SessionPreferences.InstrumentDevelopPopup)
                {
                    // Enabling also zeroes the instrument's counters, so the captions from
                    // UpdateDeveloperButtons count from this point.
                    m_oPauseButton.Enabled = true;
                    m_oPauseButton.Visible = true;
                    ((M7x00Instrument)m_oInstrument).PauseMessageCount = 0;

                    m_oStopButton.Enabled = true;
                    m_oStopButton.Visible = true;
                    ((M7x00Instrument)m_oInstrument).StopMessageCount = 0;
                }
            }
        }

        protected void DisableDeveloperButtons()
        {
            // DEVELOPER HOOK, only build for M7x00
            if (m_oInstrument is M7x00Instrument)
            {
                if (Dta.SessionPreferences.InstrumentDevelopPopup)
                {
                    m_oPauseButton.Enabled = false;
                    m_oPauseButton.Visible = false;

                    m_oStopButton.Enabled = false;
                    m_oStopButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// function to send a pause message to the instrument
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void btnDevPause_Click(object sender, EventArgs e)
        {
            ((M7x00Instrument)m_oInstrument).SendPauseMessage = true;
        }

        /// <summary>
        /// function to send a stop message to the instrument
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void btnDevStop_Click(object sender, EventArgs e)
        {
            ((M7x00Instrument)m_oInstrument).SendStopMessage = true;
        }

        protected void UpdateDeveloperButtons()
        {
            // DEVELOPER HOOK, only build for M7x00
            if (m_oInstrument is M7x00Instrument)
            {
                if (Dta.SessionPreferences.InstrumentDevelopPopup)
                {
                    // Appends the instrument's current message count to the fixed caption.
                    m_oPauseButton.Text =
                        String.Format("(Experimental) Send Pause Msg  |  {0}",
                        ((M7x00Instrument)m_oInstrument).PauseMessageCount);

                    m_oStopButton.Text =
                        String.Format("(Experimental) Send Stop Msg  |  {0}",
                        ((M7x00Instrument)m_oInstrument).StopMessageCount);
                }
            }
        }


        /// <summary>
        /// Checks whether OLTC cable inserted or not.
        /// </summary>
        /// <returns></returns>
        public bool IsOLTCCableInserted()
        {
            // A simulated M7x00 reports the cable as present without querying the panel.
            if (m_oInstrument is M7x00Instrument && m_oInstrument.IsSimulated)
            {
                return true;
            }

            // The panel query runs under InstrumentLock, so it cannot interleave with other code
            // holding the same lock.
            lock (m_oInstrument.InstrumentLock)
            {
                try
                {
                    ushort iVal;

                    // A failed status read counts as no cable.
                    if (!m_oInstrument.GetPanelCableStatus(out iVal))
                    {
                        return false;
                    }

                    // Only the LTC cable bit is tested, and other cable bits are ignored.
                    return (iVal & (ushort)ECables.LTC) != 0;
                }
                catch (Exception ex)
                {
                    // The message box is modal and is shown while the lock is held, so other users
                    // of InstrumentLock wait until it is closed.
                    MessageBox.Show(
                        "OLTCCableInserted() failed.  Exception:" + ex.Message);

                    return false;
                }
            }
        }

        /// <summary>
        /// Power factor in percent is 100 × W / (kV × mA), because kV × mA gives volt-amperes.
        /// Example: 0.5 W at 10 kV and 10 mA is 100 VA, so 0.5 %. A zero voltage or current gives
        /// Infinity or NaN instead of an exception.
        /// </summary>
        protected void RecalculatePowerFactorForActualValues(PowerFactorTestResults oPFResults)
        {
            //recalculate power factor for non 50K amp because the watts is calulated for 50KAmp.
            oPFResults.PowerFactor = (100.0 * oPFResults.Watts) / (oPFResults.kVoltsMeasured1 * oPFResults.MilliAmpsMeasured1);
        }

        /// <summary>
        /// Converts a raw pF reading to the display unit and relabels the meter when the unit
        /// changes. Each loop pass divides by 1000 and moves the factor 3 toward F, so a value
        /// always stays below 10,000 of its unit unless F is reached.
        /// </summary>
        protected double ScaleCapacitanceDisplayValue(double dRawPicoFarads, TestProgressMeter oMeter, 
            Label oTitleLabel, Label oUnitsLabel)
        {
            // we'll do our "increase" scaling checks before the "decrease" scaling checks since we don't want
            // to see cap value oscillations at exactly 10^(9,6,3,0)

            double dDeviceValue = dRawPicoFarads;
            int iNewScaleFactor = (int)ECapacitanceScalingFactor.pF;
            string sUnits = string.Empty;

            // Negative and NaN readings fail every comparison, so they are always shown in pF.
            while (iNewScaleFactor > (int)ECapacitanceScalingFactor.F  &&
                    dDeviceValue >= 1.0E4)
            {
                dDeviceValue /= 1.0E3;
                iNewScaleFactor -= 3;
            }
            // Hysteresis: when the loop lands exactly one unit finer than the unit in use, the
            // coarser unit is kept as long as the value is at least 8,000. Example with μF in use:
            // 9.0E6 pF loops to 9,000 nF and is shown as 9.0 μF. It drops back to nF only below
            // 8,000 nF, while rising from nF it switches to μF at 10,000 nF.
            if (iNewScaleFactor == (m_iCapacitanceScaleFactor + 3) && dDeviceValue >= 8.0E3)
            {
                dDeviceValue /= 1.0E3;
                iNewScaleFactor -= 3;
            }

            // we've got to rescale the meter and update it's High/LowMarker values; we also had better
            // set the Capacitance Threshold in the future as well
            if (iNewScaleFactor != m_iCapacitanceScaleFactor)
            {
                switch (iNewScaleFactor)
                {
                    case (int)ECapacitanceScalingFactor.pF:
                        sUnits = LocalizedStrings.SR.TestProgress_PicoFarads;
                        break;

                    case (int)ECapacitanceScalingFactor.nF:
                        sUnits = LocalizedStrings.SR.TestProgress_NanoFarads;
                        break;

                    case (int)ECapacitanceScalingFactor.uF:
                        sUnits = LocalizedStrings.SR.TestProgress_MicroFarads;
                        break;

                    case (int)ECapacitanceScalingFactor.mF:
                        sUnits = LocalizedStrings.SR.TestProgress_MilliFarads;
                        break;

                    case (int)ECapacitanceScalingFactor.F:
                        sUnits = LocalizedStrings.SR.TestProgress_Farads;
                        break;
                }

                oTitleLabel.Text = string.Format(LocalizedStrings.SR.TestProgress_CapacitanceMeterTitle, sUnits);
                oUnitsLabel.Text = sUnits;

                // A larger factor is a finer unit, since pF is where the loop starts. A change to
                // a finer unit calls ResetMeterHigh, and a change to a coarser unit calls
                // ResetMeterLow.
                if(iNewScaleFactor > m_iCapacitanceScaleFactor)
                    oMeter.ResetMeterHigh();
                else
                    oMeter.ResetMeterLow();

                // The next call's hysteresis test compares against this stored factor.
                m_iCapacitanceScaleFactor = iNewScaleFactor;
            }

            return dDeviceValue;
        }


        /// <summary>
        /// Scales and set unit for current value.
        /// </summary>
        /// <param name="dRawPicoAmps">pico amp</param>
        /// <param name="oMeter">testProgress meter</param>
        /// <param name="oTitleLabel">title Label</param>
        /// <param name="oUnitsLabel">unit label</param>
        /// <returns>device current value</returns>
        protected double ScaleCurrentMeterDisplayValue(double dRawPicoAmps, TestProgressMeter oMeter,
            Label oTitleLabel, Label oUnitsLabel)
        {
            // we'll do our "increase" scaling checks before the "decrease" scaling checks since we don't want
            // to see cap value oscillations at exactly 10^(9,6,3,0)

            double dDeviceValue = dRawPicoAmps;
            int iNewScaleFactor = (int)EInputCurrentScalingFactor.pA;
            string sUnits = string.Empty;

            while (iNewScaleFactor > (int)EInputCurrentScalingFactor.A &&
                   dDeviceValue >= 1.0E3)
            {
                dDeviceValue /= 1.0E3;
                iNewScaleFactor -= 3;
            }
            // Same hysteresis with a 1,000 step and an 800 floor. Example with μA in use: 9.0E5 pA
            // loops to 900 nA and is shown as 0.9 μA. It returns to nA only below 800 nA, and from
            // nA it moves to μA at 1,000 nA.
            if (iNewScaleFactor == (m_iCurrentScaleFactor + 3) && dDeviceValue >= 8.0E2)
            {
                dDeviceValue /= 1.0E3;
                iNewScaleFactor -= 3;
            }

            // we've got to rescale the meter and update it's High/LowMarker values; we also had better
            // set the Input Current Threshold in the future as well
            if (iNewScaleFactor != m_iCurrentScaleFactor)
            {
                switch (iNewScaleFactor)
                {
                    case (int)EInputCurrentScalingFactor.pA:
                        sUnits = LocalizedStrings.SR.TestProgress_PicoAmps;
                        break;

                    case (int)EInputCurrentScalingFactor.nA:
                        sUnits = LocalizedStrings.SR.TestProgress_NanoAmps;
                        break;

                    case (int)EInputCurrentScalingFactor.uA:
                        sUnits = LocalizedStrings.SR.TestProgress_MicroAmps;
                        break;

                    case (int)EInputCurrentScalingFactor.mA:
                        sUnits = LocalizedStrings.SR.TestProgress_MilliAmps;
                        break;

                    case (int)EInputCurrentScalingFactor.A:
                        sUnits = LocalizedStrings.SR.TestProgress_Amps;
                        break;
                }

                oTitleLabel.Text = String.Format(LocalizedStrings.SR.TestProgress_InputCurrentMeterTitle, sUnits);
                oUnitsLabel.Text = sUnits;

                if (iNewScaleFactor > m_iCurrentScaleFactor)
                    oMeter.ResetMeterHigh();
                else
                    oMeter.ResetMeterLow();

                m_iCurrentScaleFactor = iNewScaleFactor;
            }

            return dDeviceValue;
        }

        /// <summary>
        /// Converts and sets units for pico amps.
        /// </summary>
        /// <param name="dMeasuredPicoAmps">measured pico amps</param>
        /// <param name="dRangePicoAmps">range pico amps</param>
        /// <param name="oMeter">testProgress meter</param>
        /// <param name="oTitleLabel">title label</param>
        /// <param name="oUnitsLabel">unit label</param>
        protected void ScaleCurrentMeterDisplayValue(ref double dMeasuredPicoAmps, ref double dRangePicoAmps, 
            TestProgressMeter oMeter, Label oTitleLabel, Label oUnitsLabel)
        {
            // we'll do our "increase" scaling checks before the "decrease" scaling checks since we don't want
            // to see cap value oscillations at exactly 10^(9,6,3,0)

            int iNewScaleFactor = (int)EInputCurrentScalingFactor.pA;
            string sUnits = string.Empty;

            // The unit is chosen from the range alone, and the measured value is divided by the
            // same steps, so both come back in one unit. Example: a range of 5.0E6 pA and a
            // reading of 2.0E6 pA return 5 and 2 in μA.
            while (iNewScaleFactor > (int)EInputCurrentScalingFactor.A &&
                   dRangePicoAmps >= 1.0E3)
            {
                dRangePicoAmps /= 1.0E3;
                dMeasuredPicoAmps /= 1.0E3;
                iNewScaleFactor -= 3;
            }
            if (iNewScaleFactor == (m_iCurrentScaleFactor + 3) && dRangePicoAmps >= 8.0E2)
            {
                dRangePicoAmps /= 1.0E3;
                dMeasuredPicoAmps /= 1.0E3;
                iNewScaleFactor -= 3;
            }

            // we've got to rescale the meter and update it's High/LowMarker values; we also had better
            // set the Input Current Threshold in the future as well
            if (iNewScaleFactor != m_iCurrentScaleFactor)
            {
                switch (iNewScaleFactor)
                {
                    case (int)EInputCurrentScalingFactor.pA:
                        sUnits = LocalizedStrings.SR.TestProgress_PicoAmps;
                        break;

                    case (int)EInputCurrentScalingFactor.nA:
                        sUnits = LocalizedStrings.SR.TestProgress_NanoAmps;
                        break;

                    case (int)EInputCurrentScalingFactor.uA:
                        sUnits = LocalizedStrings.SR.TestProgress_MicroAmps;
                        break;

                    case (int)EInputCurrentScalingFactor.mA:
                        sUnits = LocalizedStrings.SR.TestProgress_MilliAmps;
                        break;

                    case (int)EInputCurrentScalingFactor.A:
                        sUnits = LocalizedStrings.SR.TestProgress_Amps;
                        break;
                }

                oTitleLabel.Text = String.Format(LocalizedStrings.SR.TestProgress_InputCurrentMeterTitle, sUnits);
                oUnitsLabel.Text = sUnits;

                if (iNewScaleFactor > m_iCurrentScaleFactor)
                    oMeter.ResetMeterHigh();
                else
                    oMeter.ResetMeterLow();

                // The single-value overload uses the same field, so hysteresis follows whichever
                // overload ran last.
                m_iCurrentScaleFactor = iNewScaleFactor;
            }

        }

        /// <summary>
        /// Scale the range of current
        /// </summary>
        /// <param name="dAmps">amps</param>
        /// <param name="dDisplayValue">display values</param>
        /// <param name="sUnits">unit</param>
        protected void ScaleCurrentRangeDisplayValue(double dAmps, ref double dDisplayValue, ref string sUnits)
        {
            // Steps down from A by factors of 1000 until the value is at least 1, with no
            // hysteresis. Example: 0.0025 A becomes 2.5 mA.
            dDisplayValue = dAmps;
            if (dDisplayValue >= 1.0)
                sUnits = LocalizedStrings.SR.TestProgress_MaxCurrent_A;
            else
            {
                dDisplayValue *= 1.0E3;
                if (dDisplayValue >= 1.0)
                    sUnits = LocalizedStrings.SR.TestProgress_MaxCurrent_mA;
                else
                {
                    dDisplayValue *= 1.0E3;
                    if (dDisplayValue >= 1.0)
                        sUnits = LocalizedStrings.SR.TestProgress_MaxCurrent_uA;
                    else
                    {
                        dDisplayValue *= 1.0E3;
                        if (dDisplayValue >= 1.0)
                            sUnits = LocalizedStrings.SR.TestProgress_MaxCurrent_nA;
                        else
                        {
                            // Anything below 1 nA ends in pA, including zero, negative and NaN
                            // input. Example: 3.0E-13 A shows as 0.3 pA.
                            dDisplayValue *= 1.0E3;
                            sUnits = LocalizedStrings.SR.TestProgress_MaxCurrent_pA;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// resets meter and values.
        /// </summary>
        /// <param name="oMeter">testProgress meter</param>
        /// <param name="oTextBox">current textbox</param>
        protected virtual void ResetMeter(TestProgressMeter oMeter, TextBox oTextBox)
        {
            // A null meter returns before the text box is touched. The text box itself is not
            // checked for null.
            if (oMeter == null)
            {
                return;
            }

            oMeter.ResetMeter();
            oTextBox.Text = string.Format("{0:0.000}", 0);
        }

        /// <summary>
        /// resets meter and values.
        /// </summary>
        /// <param name="oMeter">testProgress meter</param>
        /// <param name="oTextBox">current textbox</param>
        /// <param name="dMaxValue">max value</param>
        protected void ResetMeter(TestProgressMeter oMeter, TextBox oTextBox, double dMaxValue)
        {
            if (oMeter == null)
            {
                return;
            }

            oMeter.ResetMeter(dMaxValue);
            oTextBox.Text = string.Format("{0:0.000}", 0);
        }

        /// <summary>
        /// Three stabilize messages flash red on a background worker. Every other message stops any
        /// flashing and shows in dark blue. The match is against the localized enum text, so a
        /// message counts only if it equals the DtaLib.Localizer.EnumString result exactly.
        /// </summary>
        protected void SetProgressMessage(string sLblTestStatus)
        {
            // only add a background thread for this if it's one of the messages
            //  that there isn't an associated UI indicator for.  the UI must stay responsive!
            if( sLblTestStatus == DtaLib.Localizer.EnumString(typeof(EM4kMsg), EM4kMsg.WaitForM4000StabilizeBeforeStart) ||
                sLblTestStatus == DtaLib.Localizer.EnumString(typeof(EM4kMsg), EM4kMsg.WaitingForM4KStabilizeTemperature) ||
                sLblTestStatus == DtaLib.Localizer.EnumString(typeof(EM4kMsg), EM4kMsg.ReadingPrimaryTerminalsWaitForM4000Stabilize))
            {
                // If a worker already exists, it keeps flashing and only the text below changes.
                if (m_oBackgroundWorker == null)
                {
                    this.Start_FlashTestStatusLabel();
                }
            }
            else
            {
                if (m_oBackgroundWorker != null &&
                    m_oBackgroundWorker.CancellationPending == false)
                {
                    // telling the existing thread to cancel itself isn't atomic,
                    //  but we do need to make sure the pending (or running) thread
                    //  doesn't accidently reset the label color back to red after
                    //  we've already made it blue

                    m_oBackgroundWorker.CancelAsync();
                }

                this.TestStatusLabelCtrl.ForeColor = Color.DarkBlue;
            }

            this.TestStatusLabelCtrl.Text = sLblTestStatus;
        }

        /// <summary>
        /// Starts a background worker to flash the message
        /// </summary>
        private void Start_FlashTestStatusLabel()
        {
            // Red is set at once, so the label is red before the first progress report arrives.
            this.TestStatusLabelCtrl.ForeColor = Color.Red;

            m_oBackgroundWorker = new BackgroundWorker();

            // ReportProgress throws unless this is set.
            m_oBackgroundWorker.WorkerReportsProgress = true;
            // Required by the CancelAsync call in SetProgressMessage, which throws if cancellation
            // is not supported.
            m_oBackgroundWorker.WorkerSupportsCancellation = true;

            // Handlers are attached before RunWorkerAsync so no report is missed. When the worker
            // is started from the UI thread, ProgressChanged and RunWorkerCompleted are raised
            // there, which lets them change the label.
            m_oBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(FlashTestStatusLabel_ProgressChanged);
            m_oBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FlashTestStatusLabel_Completed);
            m_oBackgroundWorker.DoWork += new DoWorkEventHandler(FlashTestStatusLabel_DoWork);

            m_oBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Starts a background worker to flash the message
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void FlashTestStatusLabel_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread and never touches the label. It only reports 1 for red or 0
            // for the alternate color, then sleeps.
            bool bSignal = true;
            int iDelay = BaseTestProgress.FirstDelay;

            // The loop ends only through cancellation, because the catch below swallows every
            // exception.
            while (!m_oBackgroundWorker.CancellationPending)
            {
                try
                {
                    m_oBackgroundWorker.ReportProgress(bSignal ? 1 : 0);

                    System.Threading.Thread.Sleep(iDelay);

                    // Only the first interval uses FirstDelay. Every later toggle uses
                    // SecondDelay.
                    if (iDelay == BaseTestProgress.FirstDelay) iDelay = BaseTestProgress.SecondDelay;

                    bSignal = !bSignal;

                }
                catch 
                {
                    // if there was an exception raised from the method
                    // by the time this was executed there was maybe an 
                    // error raised at the instrument, and the error form 
                    // is displayed, this would result the method 
                    // ReportProgress raise an exception. 
                    // We decided to escape this exception.
                }
            }
        }

        /// <summary>
        /// Changes the color of the test label
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void FlashTestStatusLabel_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A report queued before cancellation can arrive after SetProgressMessage has set dark
            // blue. Forcing dark blue here keeps such a report from turning the label red again.
            if (m_oBackgroundWorker.CancellationPending)
            {
                this.TestStatusLabelCtrl.ForeColor = Color.DarkBlue;
            }
            else
            {
                bool bUseRed = e.ProgressPercentage == 1;

                // The label alternates between red and this color.
                this.TestStatusLabelCtrl.ForeColor = (bUseRed) ? Color.Red : Color.FromArgb(227, 235, 242);
            }
        }

        /// <summary>
        /// Resets the test label
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void FlashTestStatusLabel_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            this.TestStatusLabelCtrl.ForeColor = Color.DarkBlue;
            // Clearing the field lets the next stabilize message start a new worker. Until this
            // runs, SetProgressMessage treats the old worker as still active.
            m_oBackgroundWorker = null;
        }
        #endregion

        /// <summary>
        /// Build the test plan grid and show it.
        /// </summary>
        protected void BuildGrid()
        {
            // Shows the list at m_iCurrentGridRow. An empty list leaves the grid as it is.
            GridRowList cRowList = null;
            if (m_cAllGridRowLists != null)
            {
                cRowList = m_cAllGridRowLists[m_iCurrentGridRow];
                if (cRowList.GetRowCount() > 0)
                {
                    DisplayOneTest(cRowList);
                }
            }
        }

        /// <summary>
        /// Refresh the test plan grid with the next list of test topics.
        /// </summary>
        protected virtual void RefreshGrid()
        {
            // Make sure there's something on the form.
            if (grid1.RowCount > 1)
            {
                // Go on to the next one.
                m_iCurrentGridRow++;
                // Past the last list, the index still advances and nothing new is shown.
                if (m_cAllGridRowLists != null && m_iCurrentGridRow < m_cAllGridRowLists.Count)
                {
                    // Display the next list of test topics.
                    GridRowList cRowList = m_cAllGridRowLists[m_iCurrentGridRow];
                    DisplayOneTest(cRowList);
                }
            }
        }

        /// <summary>
        /// Shows the list at iIdx without changing m_iCurrentGridRow.
        /// </summary>
        protected void RefreshGrid(int iIdx)
        {
            if (m_cAllGridRowLists != null && m_iCurrentGridRow < m_cAllGridRowLists.Count)
            {
                // Display the next list of test topics.
                GridRowList cRowList = m_cAllGridRowLists[iIdx];
                DisplayOneTest(cRowList);
            }
        }

        /// <summary>
        /// Display a set of test topics in a Sync grid.
        /// </summary>
        /// <param name="cRowList">Test topic to display in the next grid row</param>
        protected void DisplayOneTest(GridRowList cRowList)
        {
            // Rebuilds grid1 from scratch. RowCount = 1 keeps only the heading row and drops the
            // previous test's rows. Each topic then goes on row 2 + index, with its label in
            // column 1 and its value in column 2.
            int iRow = 0;
            List<GridRow> coGridRows = cRowList.DisplayList;
            grid1.BeginUpdate();
            grid1.RowCount = 1;         // Start rows with row 2.
            foreach (GridRow coTopic in coGridRows)
            {
                grid1.RowCount++;

                grid1.SetBaseStyle(2 + iRow, 1, EGridBaseStyle.LeftText);
                grid1.SetBaseStyle(2 + iRow, 2, EGridBaseStyle.RightNumber);

                grid1[2 + iRow, 1].Text = coTopic.Label + ":";
                grid1[2 + iRow, 2].Text = coTopic.Value;
                ++iRow;
            }

            // Sizing covers only rows 2 onward, so the heading text does not set the column
            // widths.
            grid1.ColWidths.ResizeToFit(GridRangeInfo.Rows(2, grid1.RowCount));
            grid1.RowHeights.ResizeToFit(GridRangeInfo.Rows(2, grid1.RowCount));

            grid1.EndUpdate(false);
        }

        protected virtual void InitializeGrid1()
        {
            grid1.BeginUpdate();

            // With row 0 and column 0 hidden, visible content starts at row 1, column 1 with the
            // heading.
            grid1.HideRows[0] = true;
            grid1.HideCols[0] = true;
            grid1[1, 1].Text = LocalizedStrings.SR.TestPlanLabel_Heading;
            grid1.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Right;
            grid1.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;
            
            grid1.EndUpdate(false);
        }

        protected virtual void InitializeGrid2()
        {
            grid2.BeginUpdate();

            grid2.HideRows[0] = true;
            grid2.HideCols[0] = true;

            grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Right;
            grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            grid2.ForceGridToExactSize = true;

            grid2[1,1].Text = LocalizedStrings.SR.TestProgress_TestResults;
            // Only contact resistance gets result rows here: rows 2–3, text style in column 1,
            // number style in column 2, and a label on row 2 only. Other test types keep just the
            // heading unless an override adds rows.
            switch(m_eTestType)
            {
                case ETest.ContactResistance :
                    grid2.RowCount = 3;
                    grid2.SetBaseStyle(EGridBaseStyle.LeftText, GridRangeInfo.Cells(2, 1, 3, 1));
                    grid2.SetBaseStyle(EGridBaseStyle.RightNumber, GridRangeInfo.Cells(2, 2, 3, 2));
                    grid2[2,1].Text = LocalizedStrings.SR.TestProgress_ResistanceOhms;
                    break;
            }

            grid2.EndUpdate(false);
        }

        protected virtual void ResetTestResultsGrid()
        {
            // Clears only the value column from row 2 down, keeping the heading and labels.
            for (int i = 2; i <= grid2.RowCount; ++i)
            {
                grid2[i, 2].Text = String.Empty;
            }
        }

        protected virtual void UpdateTestResultsGrid(TestResults oTestResults)
        {
            switch (m_eTestType)
            {
            }
        }

        protected String GetPowerFactorLabel()
        {
            String sLabel = String.Empty;

            switch (Dta.SessionPreferences.LossFactorDisplay)
            {
                case ELossFactorDisplay.PF:
                    sLabel = LocalizedStrings.SR.TestProgress_PercentPowerFactor;
                    break;
                case ELossFactorDisplay.DF:
                    sLabel = LocalizedStrings.SR.TestProgress_PercentDissipationFactor;
                    break;
                case ELossFactorDisplay.TD:
                    sLabel = LocalizedStrings.SR.TestProgress_TanDelta;
                    break;
                case ELossFactorDisplay.Q:
                    sLabel = LocalizedStrings.SR.TestProgress_Q;
                    break;
            }

            // An unlisted setting returns an empty label.
            return sLabel;
        }
        private string ConvertModeLatch(EModeLatch2 eModeLatch2)
        {
            switch (eModeLatch2)
            {
                // Default shares the None branch, so any unlisted value is shown as "None".
                default:
                case EModeLatch2.None:
                    return "None";

                case EModeLatch2.UST_Guard_Red_Blue:
                    return "GST Ground Red Blue";

                case EModeLatch2.EXTERNAL_GST_GUARD_RED_BLUE:
                    return "GST Guard Red Blue";

                case EModeLatch2.USTRed_And_GSTGuardBlue:
                    return "GST Guard Red";

                case EModeLatch2.GST_Guard_Blue:
                    return "GST Guard Blue";

                case EModeLatch2.UST_Red_Blue:
                    return "UST Red Blue";

                case EModeLatch2.UST_Red:
                    return "UST Red";

                case EModeLatch2.UST_Blue:
                    return "UST Blue";
                case EModeLatch2.EXTERNAL_UST_BLUE:
                    return "External UST Blue";
                case EModeLatch2.EXTERNAL_GST_GUARD_BLUE:
                    return "External GST Guard Blue";
                case EModeLatch2.EXTERNAL_GST:
                    return "External GST with CT";
                case EModeLatch2.EXTERNAL_GST_BLUE:
                    return "External GST Ground Blue";
            }
        }

        protected string SafeFormatValue(string format, double value)
        {
            // A non-finite value is formatted as 0 instead of NaN or infinity. Example:
            // "{0:0.000}" then gives "0.000".
            return BaseTestProgress.IsValidValue(value) ? string.Format(format, value): string.Format(format, 0);
        }

        /// <summary>
        /// Checks if a double value contains meaningless data
        /// </summary>
        /// <param name="dValue">
        /// Double value to check on.
        /// </param>
        /// <returns>
        /// True or false indicating whether it is a valid value.
        /// </returns>
        public static bool IsValidValue(double dValue)
        {
            // Only NaN and the two infinities fail. Zero and negative finite values count as
            // valid.
            if (Double.IsNegativeInfinity(dValue) || 
                    Double.IsPositiveInfinity(dValue) ||
                    Double.IsNaN(dValue) ||
                    Double.IsInfinity(dValue))
            {
                return false;
            }
            return true;
        }

        private void btnRunContinueTest_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Helper function that makes the length of a control 
        /// equal to the length of its text
        /// </summary>
        /// <param name="oCtrl">the control</param>
        public static void AutofitToText(Control oCtrl)
        {
            // Width only, with height unchanged. GetTextWidth adds 5 px on each side plus the
            // control's own horizontal padding. Example: text measuring 80 px with Padding 3 on
            // each side gives 80 + 10 + 6 = 96.
            oCtrl.Width = GetTextWidth(oCtrl, oCtrl.Text);
        }

        /// <summary>
        /// Helper function that sets text on a control
        /// and adjusts its width to match the text
        /// </summary>
        /// <param name="oCtrl">the control</param>
        /// <param name="sText">the text</param>
        public static void SetTextAutoFit(Control oCtrl, string sText)
        {
            oCtrl.Text = sText;
            AutofitToText(oCtrl);
        }

        /// <summary>
        /// Helper function to get text width given a control
        /// to calculate padding
        /// </summary>
        /// <param name="oCtrl">The control</param>
        /// <param name="sText">The text to measure</param>
        /// <returns>The width to use</returns>
        public static int GetTextWidth(Control oCtrl, string sText)
        {
            // padding is 5 for both AutoMeasureControl and DialogActionForm
            return TextRenderer.MeasureText(sText, oCtrl.Font).Width + 5*2 +
                        oCtrl.Padding.Horizontal;
        }

        private void chkboxAutoLTCMovement_CheckedChanged(object sender, EventArgs e)
        {
            M7x00Instrument oInst = m_oInstrument as M7x00Instrument;
            // Only an M7x00 takes this setting. For other instruments, the check box has no effect
            // here.
            if (oInst != null)
            {
                oInst.AutoMoveTapChanger = this.AutoLTCMovementChkBoxCtrl.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
