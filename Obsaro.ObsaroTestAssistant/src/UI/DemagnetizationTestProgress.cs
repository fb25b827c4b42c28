/*
 * Runs the progress dialog for a demagnetization run. ConfigureMeters builds voltage and current
 * meters symmetric around zero from the largest requested values and hides the middle meter, and
 * the literals rename the run and stop buttons. backgroundWorker_DoWork locks the instrument, runs
 * the whole test on the worker thread and unlocks it. Each report it raises reaches
 * backgroundWorker_ProgressChanged on the UI thread, which updates meters and grid through
 * UpdateMeters, picks the status text per instrument message and advances the row counter and
 * progress bar. bRunHasStarted, set once a Running state is seen, changes how SetButtonsState
 * treats the run button afterwards.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Obsaro.ObsaroTestAssistant.LocalizedStrings;
  using Obsaro.ObsaroTestAssistant.Test;
  using Obsaro.DtaInstrument;
  using Obsaro.SFRA6DataModel;

  public class DemagnetizationTestProgress : BaseTestProgress
  {
    protected SFRA6DataModel.DataModel m_oModel;

    /// <summary>
    /// Set the first time SetButtonsState sees Running and never cleared in this class. Until then
    /// the run button keeps the layout from the base class.
    /// </summary>
    private bool bRunHasStarted = false;

    public DemagnetizationTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams,
      TestResults[] cTestResults, System.Collections.Generic.List<GridRowList> cDisplayList, SFRA6DataModel.DataModel oModel)
      : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
    {
      m_oModel = oModel;
    }

    protected override void ConfigureMeters()
    {
      // Scales the voltmeter to √2 times the largest kV value, in volts and rounded up: 0.03 kV
      // gives 0.03 × 1.414 × 1000 = 42.43, so the scale runs from -43 to 43.
      double dVMax = GetVoltageMax() * Math.Sqrt(2.0);
      dVMax = Math.Ceiling(dVMax * 1000.0);
      // The current scale is also symmetric, from minus to plus the largest requested amps.
      double dAmpsMaxDisplay = GetCurrentMax();

      m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, -dVMax, dVMax);
      m_oRightMeter = new TestProgressMeter(RightMeter, "AmpsMeter", TestProgressMeter.ScaleUse.Amp, -dAmpsMaxDisplay, dAmpsMaxDisplay);

      //This test does not use the middle meter
      MiddleMeter.Visible = false;
      MiddleMeterLabelCtrl.Visible = false;
      MiddleMeterTextCtrl.Visible = false;
      MiddleMeterUnitsLabelCtrl.Visible = false;
    }

    /// <summary>
    /// Returns, in kV, the largest of every RequestedTestkV and DCVoltageLimit_In_kV, or 0.03 when
    /// all are zero or the array is empty. The foreach casts every entry to
    /// DemagnetizationTestParameters.
    /// </summary>
    protected override double GetVoltageMax()
    {
      double dVMax = 0.0;

      foreach (DemagnetizationTestParameters param in m_cTestParams)
      {
        dVMax = Math.Max(dVMax, param.RequestedTestkV);
        dVMax = Math.Max(dVMax, param.DCVoltageLimit_In_kV);
      }

      if (dVMax == 0.0)
      {
        dVMax = 0.03;
      }

      return dVMax;
    }

    /// <summary>
    /// Unlike GetVoltageMax, this skips entries of other types instead of casting them. It falls
    /// back to 10 A when no positive current was requested.
    /// </summary>
    protected double GetCurrentMax()
    {
      double dMaxAmps = 0.0;
      double dAmps = 0.0;

      foreach (TestParameters oParm in m_cTestParams)
      {
        if (oParm is DemagnetizationTestParameters)
        {
          dAmps = ((DemagnetizationTestParameters)oParm).RequestedTestAmps;

          if (dAmps > dMaxAmps)
          {
            dMaxAmps = dAmps;
          }
        }
      }

      if (dMaxAmps == 0.0)
      {
        dMaxAmps = 10.0;
      }

      return dMaxAmps;
    }

    /// <summary>
    /// Besides the meter captions, stores the run and continue captions in RunBtnCtrl_Run and
    /// RunBtnCtrl_Continue. The run button starts with the first, and both buttons are fitted to
    /// their text by SetTextAutoFit.
    /// </summary>
    protected override void InitializeLiterals()
    {
      base.InitializeLiterals();

      Text = SR.TestProgress_DemagnetizationTest;

      LeftMeterLabelCtrl.Text = SR.TestProgress_LVWindingMeter;
      LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_V;

      RightMeterLabelCtrl.Text = SR.TestProgress_CurrentAmps;
      RightMeterUnitsLabelCtrl.Text = SR.TestProgress_Amps;

      RunBtnCtrl_Run = SR.TestPlanDemag_PerformDemagBtn;
      RunBtnCtrl_Continue = SR.TestPlanDemag_ContinueDemagBtn;
      SetTextAutoFit(RunBtnCtrl, RunBtnCtrl_Run);
      SetTextAutoFit(StopBtnCtrl, SR.TestPlanDemag_StopDemagBtn);
    }

    /// <summary>
    /// Sets the column alignment, hides the header row and column, and leaves Grid2 with no rows.
    /// </summary>
    protected override void InitializeGrid2()
    {
      Grid2.BeginUpdate();

      Grid2.HideRows[0] = true;
      Grid2.HideCols[0] = true;

      Grid2.ColStyles[1].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      Grid2.ColStyles[2].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;

      Grid2.ForceGridToExactSize = true;

      Grid2.RowCount = 0;

      Grid2.EndUpdate(false);
    }

    /// <summary>
    /// Accepting during a pause while the button shows the partial-results caption cancels the
    /// worker and sets m_bAcceptPartialResultsEvent. DoWork checks that flag after RunTest returns
    /// and closes the dialog with OK. In every other case the dialog closes with OK at once.
    /// </summary>
    protected override void btnAcceptResults_Click(object sender, System.EventArgs e)
    {
      BaseTestProgress.s_oLog.Debug("User accepted " + NumberOfRowsTested + " test results.");

      // Check if there may be more rows to test
      if (this.AcceptResultsBtnCtrl.Text == SR.TestProgress_AcceptPartialResults &&
          this.TestRunState == eTestRunState.Pausing)
      {
        this.BackgroundWorkerThread.CancelAsync();
        this.m_bAcceptPartialResultsEvent = true;
        this.TestRunState = eTestRunState.Running;
      }
      else
      {
        // Continue execution
        this.DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// Applies the base layout, then adjusts only the run button. After a run has begun, the button
    /// is enabled in NoResults and disabled in every state other than Running, which leaves it as
    /// the base set it.
    /// </summary>
    protected override void SetButtonsState(eTestRunState eState)
    {
      base.SetButtonsState(eState);

      switch (eState)
      {
        case eTestRunState.NoResults:
          if (this.bRunHasStarted)
          {
            this.ConfigureButton(this.RunBtnCtrl, true);
          }
          break;

        case eTestRunState.Running:
          this.bRunHasStarted = true;
          break;

        default:
          if (this.bRunHasStarted)
          {
            this.ConfigureButton(this.RunBtnCtrl, false);
          }
          break;
      }
    }

    /// <summary>
    /// Runs on the worker thread. It copies the UI culture so text built here is localized the same
    /// way. Setting TestStarting before RunTest makes the first progress report reset meters and
    /// grid.
    /// </summary>
    protected override void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      BackgroundWorker oWorker = (BackgroundWorker)sender;

      // Apply culture settings to the new backgroundworker thread
      System.Threading.Thread.CurrentThread.CurrentUICulture = m_oCurrentCulture;

      e.Result = false;

      m_bAcceptPartialResultsEvent = false;

      //Initialize the instrument so it does not use stale data.
      m_oInstrument.TestStarting = true;

      m_oInstrument.PerformMeasurement = false;
      this.InitializeTestResultsStatus(m_cTestResults); //Ensure we do not have stale information
      try
      {
        // The lock covers the whole RunTest call and is released in finally, even when RunTest
        // throws.
        DTAInstrument.LockInstrument();

        //Run the test
        e.Result = m_oInstrument.RunTest(m_oConfigParams, m_cTestParams, m_cTestResults, oWorker, e);
      }
      finally
      {
        // Make sure that we unlock the instrument in any case.
        DTAInstrument.UnlockInstrument();
      }

      // Set by btnAcceptResults_Click during a pause; the dialog closes with OK once the cancelled
      // run has returned.
      if (this.m_bAcceptPartialResultsEvent)
      {
        this.DialogResult = DialogResult.OK;
      }

      // e.Result holds RunTest's return value, so it must be a bool for this cast. On success one
      // more report goes out with no UserState, which ProgressChanged treats as the end of DoWork.
      if ((bool)e.Result)
      {
        oWorker.ReportProgress(100);
      }
    }

    // Called when the instrument sends us progress reports with no intervention from the instrument.
    protected void UpdateMeters(TestResults oTestResults)
    {
      // The right meter shows current in amps (mA / 1000) and the left shows voltage in volts (kV
      // × 1000); e.g. 1500 mA reads 1.500. During ranging only the current is updated and a
      // ranging notice is shown.
      this.MiscellaneousLabelCtrl.Text = string.Empty;

      if (oTestResults.Status == TEST_STATUS.INPROGRESS ||
        oTestResults.Status == TEST_STATUS.WAITINGFORVOLTAGETORISE ||
        oTestResults.Status == TEST_STATUS.COMPLETE_SAMPLES_DELETED ||
        oTestResults.Status == TEST_STATUS.OVERRANGE)
      {
        this.MiscellaneousLabelCtrl.Text = string.Empty;

        double dUseCurrent = oTestResults.MilliAmpsForMeters / 1000d; //Calibration is applied if needed
        this.m_oRightMeter.DisplayValue(dUseCurrent);
        RightMeterTextCtrl.Text = string.Format("{0:0.000}", dUseCurrent);

        if (oTestResults.Status == TEST_STATUS.WAITINGFORVOLTAGETORISE) //Show this after coming out of safing
        {
          this.MiscellaneousLabelCtrl.Text = SR.TestProgress_Ranging;
        }
        else
        {
          double dUseVoltage = oTestResults.kVoltsForMeters * 1000d; //Calibration is applied if needed
          this.m_oLeftMeter.DisplayValue(dUseVoltage);
          LeftMeterTextCtrl.Text = string.Format("{0:0.000}", dUseVoltage);
        }
      }

      // Only running results and the deleted-samples completion reach the grid.
      if (oTestResults.Status == TEST_STATUS.INPROGRESS ||
        oTestResults.Status == TEST_STATUS.COMPLETE_SAMPLES_DELETED)
      {
        this.UpdateTestResultsGrid(oTestResults);
      }
    }

    /// <summary>
    /// Reports with a payload come from the run. A report without one is the final
    /// ReportProgress(100) from DoWork.
    /// </summary>
    protected override void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      if (e.UserState != null)
      {
        TapChangerTestResults oTestResults = new TapChangerTestResults();

        TestResults oResults = null;
        if (e.UserState is MessageSequencer)
        {
          oResults = ((MessageSequencer)(e.UserState)).Message;
        }
        else
        {
          oResults = (TestResults)e.UserState;
        }

        if (oResults is TapChangerTestResults)
        {
          oTestResults = (TapChangerTestResults)oResults;
        }
        else if (oResults != null)
        {
          // Results of another type are passed to Copy on a fresh TapChangerTestResults, so the
          // rest of the method reads one type.
          oTestResults.Copy(oResults);
        }

        s_oLog.Debug("ProgressChanged(oTestResults): Status=" + oTestResults.Status.ToString() + " Message=" + oTestResults.Message);

        //Make sure the meters are reset for new test runs.
        if (m_oInstrument.TestStarting)
        {
          // Clearing TestStarting below limits this reset to the first report of each run.
          ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
          ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
          ResetMeter(m_oRightMeter, RightMeterTextCtrl);
          ResetTestResultsGrid();
          m_oInstrument.TestStarting = false;
        }

        //Update Instrument Test meters
        UpdateMeters(oTestResults);

        string sMessage = string.Empty;

        if (oTestResults.Message == EM4kMsg.MSG_MAXSAFINGINACTIVERETRIES)
        {
          //There is nothing we can do if the safing initiative retry limit has been reached.
          //Override the message a little to provide additional details.
          sMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message),
            DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.MsgSafingError));
        }
        else
        {
          sMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);
        }

        int iNumTests = 0;

        //Reset the Developer Buttons
        this.UpdateDeveloperButtons();

        switch (oTestResults.Message)
        {
          case EM4kMsg.MSG_WRITINGDELETECOMMAND:
            //Cause the dev buttons to get hid and the controls to be disabled
            this.m_sSaveTestStatusLabel = this.TestStatusLabelCtrl.Text;
            this.DisableAndHideAllButtons();
            this.EnableDeveloperButtons();
            break;
          case EM4kMsg.MSG_WRITINGDELETECOMMANDDONE:
            //This message is sent right before we begin receiving block data confirmation messages
            //Therefore, we need the default regular buttons(non-dev ones).
            //Disable the developer buttons and enable all the rest.
            sMessage = this.m_sSaveTestStatusLabel;
            this.DisableDeveloperButtons();
            this.SetButtonsState(this.TestRunState);
            break;
          case EM4kMsg.MSG_WRITINGDELETECOMMANDFAILED:
          // The failure message is kept in a field that the check after the switch reads, so while
          // it is set it replaces the status text of every report.
          case EM4kMsg.MSG_SAFINGFAILED:
            //Disable the developer buttons and enable all the rest.
            this.m_eSafeInstrumentFailedMsg = oTestResults.Message;
            //Bring the rest of the button back. The Programmer buttons are misplaced otherwise.
            this.DisableDeveloperButtons();
            this.SetButtonsState(this.TestRunState);
            break;

          // A restart of the run clears meters and grid and shows the waiting-for-voltage text.
          // The row label names the set at NumberOfRowsTested, the next one not yet counted, and
          // is hidden once all are counted; e.g. with 2 sets and 1 counted, it shows the second
          // set's row and label.
          case EM4kMsg.MSG_ADMT_STARTED:
            //Run is restarting. Reset the meters.
            ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
            ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
            ResetMeter(m_oRightMeter, RightMeterTextCtrl);
            ResetTestResultsGrid();
            sMessage = DtaLib.Localizer.EnumString(typeof(EM4kMsg), EM4kMsg.MSG_WAITINGFORVOLTAGETORISE);
            if (NumberOfRowsTested < m_cTestParams.Length)
            {
              this.RowBeingTestedLabelCtrl.Text = string.Format(SR.TestProgress_LVTTRTestRowXPhaseY
                , m_cTestParams[NumberOfRowsTested].GridRow
                , m_cTestParams[NumberOfRowsTested].TestLabel);
            }
            if (NumberOfRowsTested >= m_cTestParams.Length)
            {
              this.RowBeingTestedLabelCtrl.Visible = false;
            }
            RefreshGrid(oTestResults.TestParameterIdx);
            break;

          // A row whose voltage was not reached still counts as tested. The message names that
          // row, read at NumberOfRowsTested - 1 after the increment.
          case EM4kMsg.MSG_VOLTAGENOTREACHED:
            iNumTests = this.m_cTestParams.Length;

            this.NumberOfRowsTested++;

            sMessage = string.Format(SR.TestProgress_LVTTRVoltageNotReached,
              this.m_cTestParams[NumberOfRowsTested - 1].GridRow,
              this.m_cTestParams[NumberOfRowsTested - 1].TestLabel);
            break;

          case EM4kMsg.MSG_TESTCOMPLETED:
            iNumTests = this.m_cTestParams.Length;
            // A TESTCOMPLETED with status COMPLETED counts no row and clears the status text. Any
            // other status counts one row, shows the row-completed text while rows remain, and
            // shows the done text for the last row or a single row.
            if (oTestResults.Status != TEST_STATUS.COMPLETED)
            {
              this.NumberOfRowsTested++;
            }

            // Each call moves the bar by 100 / (2 × sets) whole percent, e.g. 3 sets give 16.
            RefreshProgressBar(iNumTests * 2);

            if (oTestResults.Status == TEST_STATUS.COMPLETED)
            {
              sMessage = string.Empty;
            }
            else if (iNumTests > 1 && this.NumberOfRowsTested < iNumTests)
            {
              sMessage = string.Format(SR.TestProgress_LVTTRTestCompletedRowPhase,
                this.m_cTestParams[NumberOfRowsTested - 1].GridRow,
                this.m_cTestParams[NumberOfRowsTested - 1].TestLabel);
            }
            else
            {
              sMessage = SR.TestProgress_DemagnetizationTestDone;
            }
            break;
          case EM4kMsg.None:
          case EM4kMsg.MSG_TESTRUNNING:
            sMessage = this.TestStatusLabelCtrl.Text;
            break;
        }

        if (this.m_eSafeInstrumentFailedMsg != EM4kMsg.None)
        {
          // A stored safing or delete failure replaces whatever text the switch chose.
          sMessage = DtaLib.Localizer.EnumString(typeof(EM4kMsg), this.m_eSafeInstrumentFailedMsg);
        }

        this.SetProgressMessage(sMessage);

        // Meters also return to rest when the delete command finishes, not only on the stop and
        // completion statuses.
        if (oTestResults.Status == TEST_STATUS.STOPPED ||
          oTestResults.Status == TEST_STATUS.COMPLETE_SAMPLES_DELETED ||
          oTestResults.Status == TEST_STATUS.COMPLETE_SAMPLES_RECEIVED ||
          oTestResults.Message == EM4kMsg.MSG_WRITINGDELETECOMMANDDONE)
        {
          ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
          ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
          ResetMeter(m_oRightMeter, RightMeterTextCtrl);
        }

        if (this.TestRunState == eTestRunState.Pausing)
        {
          // While pausing, the pausing button layout is applied again after every report that
          // carries a payload.
          this.SetButtonsState(eTestRunState.Pausing);
        }
      }
      else
      {
        s_oLog.Debug("ProgressChanged(oTestResults): DoWork() has completed.");

        // The bar is set to 100 before RefreshProgressBar, whose cap keeps it at 100.
        m_iProgressPercentage = 100;
        RefreshProgressBar(m_cTestParams.Length);
        RowBeingTestedLabelCtrl.Visible = false;
      }
    }

    /// <summary>
    /// Adds 100 / iSteps whole percent, capped at 100, so iSteps must be nonzero. Integer division
    /// drops the remainder: iSteps 6 adds 16, six steps reach 96 and a seventh is capped at 100.
    /// </summary>
    protected void RefreshProgressBar(int iSteps)
    {
      int iTemp = m_iProgressPercentage + (100 / iSteps);
      if (iTemp > 100)
      {
        m_iProgressPercentage = 100;
      }
      else
      {
        m_iProgressPercentage = iTemp;
      }
      ProgressBarCtrl.Value = m_iProgressPercentage;
    }

    /// <summary>
    /// The raw power factor percentage is Watts × 10 / mA, e.g. 0.5 W at 100 mA gives 0.05. Zero
    /// current leaves it at 0. PowerFactorTestBase.ConvertPfPercent maps that value, and its
    /// double.MinValue result is shown as 0.
    /// </summary>
    protected override void UpdateTestResultsGrid(TestResults oTestResults)
    {
      double dPfPercent = 0.0;
      if (oTestResults.MilliAmpsForMeters > 0.0)
      {
        dPfPercent = ((oTestResults.Watts * 10.0) / oTestResults.MilliAmpsForMeters);
      }

      double dConvertedPercent = PowerFactorTestBase.ConvertPfPercent(dPfPercent);

      if (dConvertedPercent == double.MinValue) //Insure a positive value for the PF
      {
        dConvertedPercent = 0.0;
      }

      this.Grid2[2, 2].Text = dConvertedPercent.ToString("0.000");

      // Row 4 switches its label and value by the sign of Capacitance: inductance with three
      // decimals, or capacitance in picofarads with one decimal.
      if (oTestResults.Capacitance < 0.0)
      {
        //Test is set to 'Inductance'.
        Grid2[4, 1].Text = SR.TestProgress_InductanceHenrys;
        Grid2[4, 2].Text = oTestResults.Inductance.ToString("0.000");
      }
      else
      {
        Grid2[4, 1].Text = string.Format(SR.TestProgress_CapacitanceMeterTitle, SR.TestProgress_PicoFarads);
        Grid2[4, 2].Text = oTestResults.Capacitance.ToString("0.0");
      }
    }
  }
}
