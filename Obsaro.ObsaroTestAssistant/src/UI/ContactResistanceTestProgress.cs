/*
 * Runs the progress dialog for a contact resistance run. ConfigureMeters builds a voltmeter, an
 * ammeter scaled to the largest requested current and a resistance readout, InitializeLiterals
 * labels them, and InitializeGrid2 builds a small results grid. Each worker report reaches
 * backgroundWorker_ProgressChanged on the UI thread, which turns any result into
 * ContactResistanceTestResults and clears everything at the start of a run. It then feeds
 * UpdateMeters and UpdateTestResultsGrid according to the status and picks the status text from
 * the instrument message. Reports without a payload only advance the progress bar, the row label
 * and the main grid.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Obsaro.ObsaroTestAssistant.LocalizedStrings;
  using Obsaro.ObsaroTestAssistant.Test;
  using Obsaro.DtaInstrument;
  using Obsaro.SFRA6DataModel;
  using Obsaro.UI.Grid;

  public class ContactResistanceTestProgress : BaseTestProgress
  {
    /// <summary>
    /// Row indexes into Grid2, used with the column constants CLABEL and CVALUE when labels and
    /// values are written.
    /// </summary>
    protected const int RWATTS = 2;
    protected const int RSAMPLINGDURATION = 3;
    protected const int RMAXVOLTS = 4;
    protected const int RMAXAMPS = 5;

    public ContactResistanceTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList)
      : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
    {
    }

    /// <summary>
    /// The voltmeter gets a fixed 10.0 scale and the ammeter the value from GetAmpsMax. The right
    /// side becomes a ScaledResistanceMeter tied to its label, value and units controls, which
    /// UpdateMeters later casts back to push resistance into it.
    /// </summary>
    protected override void ConfigureMeters()
    {
      double dMaxAmps = this.GetAmpsMax();

      m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", 10.0);
      m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "AmpsMeter", TestProgressMeter.ScaleUse.Amp, dMaxAmps);
      m_oRightMeter = new ScaledResistanceMeter(RightMeter, RightMeterLabelCtrl,
        RightMeterTextCtrl, RightMeterUnitsLabelCtrl, true);
    }

    /// <summary>
    /// Returns the largest RequestedTestAmps over all parameter sets, e.g. requests of 0.1, 0.25
    /// and 0.2 give 0.25. The foreach casts every entry to ContactResistanceTestParameters, so the
    /// array must hold only that type.
    /// </summary>
    private double GetAmpsMax()
    {
      double dMaxAmps = 0.0;
      double dAmps = 0.0;

      foreach (ContactResistanceTestParameters oParm in m_cTestParams)
      {
        dAmps = oParm.RequestedTestAmps;
        if (dAmps > dMaxAmps)
        {
          dMaxAmps = dAmps;
        }
      }

      // An empty array or all-zero requests fall back to 0.4, so the ammeter still gets a nonzero
      // full scale.
      if (dMaxAmps == 0.0)
      {
        dMaxAmps = 0.4;
      }

      return dMaxAmps;
    }

    /// <summary>
    /// Runs after the base literals so these captions win; the resistance caption is formatted with
    /// the ohm symbol from the data model strings.
    /// </summary>
    protected override void InitializeLiterals()
    {
      base.InitializeLiterals();

      Text = SR.TestProgress_ContactResistanceTest;

      LeftMeterLabelCtrl.Text = SR.TestProgress_LVWindingMeter;
      LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_V;

      MiddleMeterLabelCtrl.Text = SR.TestProgress_CurrentAmps;
      MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_Amps;

      RightMeterLabelCtrl.Text = SR.TestProgress_ResistanceMeterConfigurable(SFRA6DataModel.LocalizedStrings.SR.EOhmUnits_Ohms_SYM);
      RightMeterUnitsLabelCtrl.Text = SR.TestProgress_ResistanceUnits;
    }

    /// <summary>
    /// A non-null UserState carries a result, either directly or wrapped in a MessageSequencer. A
    /// null one is a plain percentage step from the worker.
    /// </summary>
    protected override void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // A fresh result stands in when the payload holds no TestResults, so the status and message
      // checks below always have an object to read.
      ContactResistanceTestResults oTestResults = new ContactResistanceTestResults();

      if (e.UserState != null)
      {
        TestResults oResults = null;
        if (e.UserState is MessageSequencer)
        {
          oResults = ((MessageSequencer)(e.UserState)).Message;
        }
        else
        {
          oResults = (TestResults)e.UserState;
        }

        if (oResults is ContactResistanceTestResults)
        {
          oTestResults = (ContactResistanceTestResults)oResults;
        }
        else if (oResults != null)
        {
          // Results of another type are passed to Copy on the fresh ContactResistanceTestResults,
          // so the rest of the method works with one type.
          oTestResults.Copy(oResults);
        }

        s_oLog.Debug("ProgressChanged(oTestResults): Status=" + oTestResults.Status.ToString() + " Message=" + oTestResults.Message);

        //Make sure the meters are reset for new test runs.
        if (m_oInstrument.TestStarting)
        {
          // Clearing TestStarting afterwards limits this reset of meters and grid to the first
          // report of each run.
          ResetMeter(m_oRightMeter, RightMeterTextCtrl);
          ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
          ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
          ResetTestResultsGrid();
          m_oInstrument.TestStarting = false;
        }

        //Update the instrument test meters
        if (oTestResults.Status == TEST_STATUS.INPROGRESS ||
          oTestResults.Status == TEST_STATUS.COMPLETE_SAMPLES_DELETED ||
          oTestResults.Status == TEST_STATUS.OVERRANGE ||
          oTestResults.Status == TEST_STATUS.WAITINGFORVOLTAGETORISE)
        {
          // Meters move while running, while ranging (WAITINGFORVOLTAGETORISE), on overrange and
          // on the deleted-samples completion. The grid below updates only for running and that
          // completion.
          this.UpdateMeters(oTestResults);
        }

        if (oTestResults.Status == TEST_STATUS.INPROGRESS ||
          oTestResults.Status == TEST_STATUS.COMPLETE_SAMPLES_DELETED)
        {
          this.UpdateTestResultsGrid(oTestResults);
        }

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
          // Most messages use their localized enum text with MsgParameter filled into its
          // placeholder; the switch below may replace this text.
          sMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);
        }

        //Reset the Developer Buttons
        this.UpdateDeveloperButtons();

        // Adjusts buttons and, for some messages, replaces the status text; messages not listed
        // keep the text built above.
        switch (oTestResults.Message)
        {
          case EM4kMsg.MSG_WRITINGDELETECOMMAND:
            //Cause the dev buttons to get hid and the controls to be disabled
            this.DisableAndHideAllButtons();
            this.EnableDeveloperButtons();
            break;
          case EM4kMsg.MSG_WRITINGDELETECOMMANDDONE:
            //This message is sent right before we begin receiving block data confirmation messages
            //Therefore, we need the default regular buttons(non-dev ones).
            //Disable the developer buttons and enable all the rest.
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

          case EM4kMsg.MSG_EM4KINPROGRESS:
            int iNumTests = this.m_cTestParams.Length;

            // Each MSG_EM4KINPROGRESS counts one finished row. With 3 sets and a count starting at
            // 0, the first such message makes it 1 and names the rows of sets 0 and 1. The third
            // makes it 3, so the plain localized message is used.
            this.NumberOfRowsTested++;
            if (iNumTests > 1 && this.NumberOfRowsTested < iNumTests)
            {
              int iSavGridRow = this.m_cTestParams[this.NumberOfRowsTested - 1].GridRow;
              int iNextGridRow = this.m_cTestParams[this.NumberOfRowsTested].GridRow;
              sMessage = string.Format(SR.TestProgress_TestCompletedForRowX_Continue, iSavGridRow, SR.TestProgress_ContinueTest, iNextGridRow);
            }
            else
            {
              sMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);
            }
            break;
          case EM4kMsg.None:
          case EM4kMsg.MSG_TESTRUNNING:
            // None and MSG_TESTRUNNING keep whatever the status label already shows.
            sMessage = this.TestStatusLabelCtrl.Text;
            break;
        }

        if (this.m_eSafeInstrumentFailedMsg != EM4kMsg.None)
        {
          sMessage = DtaLib.Localizer.EnumString(typeof(EM4kMsg), this.m_eSafeInstrumentFailedMsg);
        }

        this.SetProgressMessage(sMessage);

        if (oTestResults.Status == TEST_STATUS.STOPPED ||
          oTestResults.Status == TEST_STATUS.COMPLETE_SAMPLES_DELETED ||
          oTestResults.Status == TEST_STATUS.COMPLETE_SAMPLES_RECEIVED)
        {
          // Meters return to rest once the run stops or completes, in either sample outcome.
          ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
          ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
          ResetMeter(m_oRightMeter, RightMeterTextCtrl);
        }
      }
      else
      {
        //The background thread indicated progress so refresh the results grid.
        int iPercentage = m_iProgressPercentage + e.ProgressPercentage;
        // The percentage accumulates across reports and is capped at 100, e.g. 90 plus a step of
        // 25 gives 100 rather than 115.
        if (iPercentage > 100)
        {
          m_iProgressPercentage = 100;
        }
        else
        {
          m_iProgressPercentage = iPercentage;
        }
        this.ProgressBarCtrl.Value = m_iProgressPercentage;

        //Update the label that shows which row is being tested. We assume that ProgressChanged gets
        //called after the instrument finishes testing a row.
        int iNextTestRowIdx = this.NumberOfRowsTested + 1;
        // The label names the grid row of the set at NumberOfRowsTested + 1. It is hidden once
        // that index passes the last set or the run is pausing.
        if (iNextTestRowIdx < this.m_cTestParams.Length)
        {
          this.RowBeingTestedLabelCtrl.Text = string.Format(SR.TestProgress_TestingRowN, this.m_cTestParams[iNextTestRowIdx].GridRow);
        }
        if (this.TestRunState == eTestRunState.Pausing || iNextTestRowIdx >= this.m_cTestParams.Length)
        {
          this.RowBeingTestedLabelCtrl.Visible = false;
        }

        this.RefreshGrid();
      }
    }

    /// <summary>
    /// Current goes from milliamps to amps and voltage from kilovolts to volts, e.g. 250 mA shows
    /// as 0.250 and 0.0123 kV as 12.300.
    /// </summary>
    private void UpdateMeters(ContactResistanceTestResults oTestResults)
    {
      double dUseCurrent;

      this.MiscellaneousLabelCtrl.Text = string.Empty;

      // While the DC offset is being determined before the voltage rises, only a notice is shown
      // and no meter moves.
      if (oTestResults.Status == TEST_STATUS.WAITINGFORVOLTAGETORISE &&
        this.CheckDataState(DATA_STATE.DeterminingDCOffset, oTestResults.DataState))
      {
        this.MiscellaneousLabelCtrl.Text = SR.TestProgress_DCOffset;
        return;
      }

      dUseCurrent = oTestResults.MilliAmpsForMeters / 1000d; //Calibration is applied if needed by the MInstrument code
      m_oMiddleMeter.DisplayValue(dUseCurrent);
      MiddleMeterTextCtrl.Text = string.Format("{0:0.000}", dUseCurrent);

      // During ranging the current is shown, but voltage and resistance keep their last values and
      // a ranging notice appears instead.
      if (oTestResults.Status == TEST_STATUS.WAITINGFORVOLTAGETORISE)
      {
        this.MiscellaneousLabelCtrl.Text = SR.TestProgress_Ranging;
      }
      else
      {
        double dUseVoltage = oTestResults.kVoltsForMeters * 1000d; //Calibration is applied if needed by the MInstrument code
        m_oLeftMeter.DisplayValue(dUseVoltage);
        LeftMeterTextCtrl.Text = string.Format("{0:0.000}", dUseVoltage);
        ((ScaledResistanceMeter)m_oRightMeter).UpdateScaledResistance(oTestResults.Resistance);
      }
    }

    /// <summary>
    /// Hides the header row and column and puts a title in cell (1,1). Row 2 gets read-only header
    /// styles, and the watts and sampling duration rows get their labels. The grid ends hidden.
    /// </summary>
    protected override void InitializeGrid2()
    {
      Grid2.BeginUpdate();

      Grid2.HideRows[0] = true;
      Grid2.HideCols[0] = true;

      Grid2.ColStyles[1].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
      Grid2.ColStyles[2].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;

      Grid2.ForceGridToExactSize = true;

      Grid2[1, 1].Text = SR.TestProgress_TestResults;
      // Three rows: the title, watts (RWATTS = 2) and sampling duration (RSAMPLINGDURATION = 3).
      Grid2.RowCount = 3;
      Grid2.SetBaseStyle(EGridBaseStyle.GridRowHeaderReadOnly, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 1));
      Grid2.SetBaseStyle(EGridBaseStyle.GridTopHeaderReadOnly, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 2));

      Grid2[RWATTS, CLABEL].Text = SR.TestProgress_LossWatts;
      Grid2[RSAMPLINGDURATION, CLABEL].Text = SR.TestProgress_SamplingDuration;

      Grid2.EndUpdate(false);

      Grid2.Visible = false;

    }

    /// <summary>
    /// Writes watts with three decimals and the sampling duration as its ToString text into the
    /// value column.
    /// </summary>
    protected void UpdateTestResultsGrid(ContactResistanceTestResults oTestResults)
    {
      Grid2[RWATTS, CVALUE].Text = string.Format("{0:0.000}", oTestResults.Watts);
      Grid2[RSAMPLINGDURATION, CVALUE].Text = oTestResults.SamplingDuration.ToString();
    }
  }
}
