/*
 * Runs the M4100 thermal diagnostic on a BackgroundWorker and shows its readings in a two-column
 * grid, with a one-row grid below it as the status line. OnLoad writes the localized labels and
 * sets the buttons. RunButton_Clicked, or F2, checks that no other diagnostic is running and that
 * the selected instrument is an M4100, clears the old values and starts the worker. DoWork locks
 * the instrument and raises the shared in-progress flag around RunM4100Diagnostics. Each progress
 * report repaints the grid from m_oResults, which the worker fills, and RunWorkerCompleted turns
 * its status into a message and restores the buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Infrastructure;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Panel used to diagnose the M4100 thermal profile.
    /// </summary>
    public partial class ThermalProfilePanel : DtaInstrumentDiagnosticsPanelBase
    {
        #region Constants

        /// <summary>
        /// Row indexes into thermalGrid; they must match the designer layout. Rows 1 and 6 are
        /// headers spanning both columns, row 5 is an invisible spacer and row 0 is hidden by
        /// InitializeGrid.
        /// </summary>
        protected const Int32 RHDR1 = 1;
        protected const Int32 RSENSOR_STATUS = 2;
        protected const Int32 REXTERNAL_TEMP = 3;
        protected const Int32 REXTERNAL_HUMIDITY = 4;
        protected const Int32 RHDR2 = 6;
        protected const Int32 RCARDCAGE_TEMP = 7;
        protected const Int32 RTRANSFORMER_TEMP = 8;
        protected const Int32 RAMPLIFIER_TEMP = 9;
        protected const Int32 RMAINREF_TEMP = 10;
        protected const Int32 RCALIBRATIONREF_TEMP = 11;
        /// <summary>
        /// This row index belongs to progressGrid, not thermalGrid.
        /// </summary>
        protected const Int32 RTESTPROGRESS = 1;
        /// <summary>
        /// Column 1 holds the thermalGrid labels and also the single status cell of progressGrid;
        /// column 2 exists only in thermalGrid. Column 0 of both grids is hidden.
        /// </summary>
        protected const Int32 CLABELS = 1;
        protected const Int32 CVALUES = 2;

        #endregion

        #region Public Members
        /// <summary>
        /// Indicates whether the M4100 is required to run this diagnostic.
        /// </summary>
        public override ERequiredInstrument RequiredInstrument { get { return ERequiredInstrument.M4100_Only; } }
        #endregion

        #region Member Variables
        /// <summary>
        /// M4100 instrument
        /// </summary> 
        private M4100Instrument m_oInstrument;

        /// <summary>
        /// One results object is created per panel and reused by every run. The worker thread
        /// writes it, and the ProgressChanged and RunWorkerCompleted handlers read it on the UI
        /// thread.
        /// </summary>
        private DiagThermalProfile m_oResults = new DiagThermalProfile();
        #endregion


        /// <summary>
        /// Creates a new instance of <see cref="ThermalProfilePanel"/>.
        /// </summary>
        public ThermalProfilePanel()
        {
            // ProgressChanged events need WorkerReportsProgress and CancelAsync needs
            // WorkerSupportsCancellation; without these flags the BackgroundWorker throws
            // InvalidOperationException on those calls.
            InitializeComponent();
            Dock = DockStyle.Fill;

            //Setting up the background worker
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
        }


        #region Overriding Methods

        /// <summary>
        /// The localized strings replace the designer's placeholder texts. Stop stays hidden and
        /// disabled until a run starts.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeLiterals();

            SetStopTestButtonState(false);
            SetRunButtonEnabled(true);

            base.OnLoad(e);
        }

        /// <summary>
        /// Runs after every layout pass, so the Stop button stays beside the top of the thermal
        /// grid after the grids are restacked.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            DoNewLayoutTwoStackedGrids(thermalGrid, progressGrid);
            btnStopTest.Left = thermalGrid.Right + Constants.HORIZONTAL_SPACING;
            btnStopTest.Top = thermalGrid.Top;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Initializes the grids.
        /// </summary>
        private void InitializeGrid()
        {
            // Hides the header row and header column of both grids, so the visible cells start at
            // row 1, column 1.
            thermalGrid.BeginUpdate();
            thermalGrid.HideRows[0] = thermalGrid.HideCols[0] = true;
            thermalGrid.EndUpdate(false);

            progressGrid.BeginUpdate();
            progressGrid.HideRows[0] = progressGrid.HideCols[0] = true;
            progressGrid.EndUpdate(false);
        }

        /// <summary>
        /// Loads the literals.
        /// </summary>
        private void InitializeLiterals()
        {
            btnStopTest.Text = SR.TestProgress_StopTest;

            // Thermal Grid
            thermalGrid[RHDR1, CLABELS].Text = SR.ThermalDiag_EnvironmentalInformation;
            thermalGrid[RSENSOR_STATUS, CLABELS].Text = SR.ThermalDiag_RemoteSensorStatus;
            thermalGrid[REXTERNAL_TEMP, CLABELS].Text = SR.ThermalDiag_ExternalTemperature;
            thermalGrid[REXTERNAL_HUMIDITY, CLABELS].Text = SR.ThermalDiag_ExternalRelativeHumidity;
            thermalGrid[RHDR2, CLABELS].Text = SR.ThermalDiag_M4100InternalTemperatures;
            thermalGrid[RCARDCAGE_TEMP, CLABELS].Text = SR.ThermalDiag_CardcageTemperature;
            thermalGrid[RTRANSFORMER_TEMP, CLABELS].Text = SR.ThermalDiag_TransformerTemperature;
            thermalGrid[RAMPLIFIER_TEMP, CLABELS].Text = SR.ThermalDiag_AmplifierTermperature;
            thermalGrid[RMAINREF_TEMP, CLABELS].Text = SR.ThermalDiag_MainReferenceTemperature;
            thermalGrid[RCALIBRATIONREF_TEMP, CLABELS].Text = SR.ThermalDiag_CalibrationReferenceTemperature;

            // The status cell gets the Disabled base style so the user cannot edit it;
            // UpdateStatusLine applies it again before each message.
            progressGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Row(RTESTPROGRESS));
            progressGrid[RTESTPROGRESS, CLABELS].Text = SR.Diagnostic_ClickOnRunTest(SR.ThermalDiag_ThermalProfile);
        }

        /// <summary>
        /// Handles the F2 key, used as a shortcut for the Run diagnostic.
        /// </summary>
        public override void F2RunTest()
        {
            // F2 goes through the same guards as the Run button; the handler never reads its
            // sender or arguments, so passing null is fine.
            RunButton_Clicked(null, null);
        }

        /// <summary>
        /// Handles the F4 key, used as a shortcut to stop the running diagnostic.
        /// </summary>
        public override void F4Key()
        {
            // The button is enabled only while a run is active and Stop has not been pressed yet,
            // so F4 does nothing at other times.
            if (btnStopTest.Enabled)
                btnStopTest_Click(null, null);
        }

        /// <summary>
        /// Handles the Stop test. Stops the diagnostic.
        /// </summary>
        private void btnStopTest_Click(object sender, EventArgs e)
        {
            //Cancel background worker
            backgroundWorker.CancelAsync();
            // CancelAsync only sets a request flag. The worker ends on its own, and
            // RunWorkerCompleted then re-enables Run.
            SetStopTestButtonState(false);
            UpdateStatusLine(SR.ThermalDiag_StoppingTest);
        }

        /// <summary>
        /// Overrides the RunButton_Clicked.
        /// </summary>
        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a second click or F2 during a run
            // is ignored.
            if (backgroundWorker.IsBusy)
                return;

            // Run is disabled before the checks, and every early return below re-enables it.
            SetRunButtonEnabled(false);

            // Check that no other diagnostics are being executed.
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SetRunButtonEnabled(true);
                return;
            }

            // The old values are cleared before the instrument check, so the grid is blank even
            // when the run is refused.
            ResetResults();
            ClearGridResults();

            // This test is also true when no instrument is selected, since a null reference is not
            // an M4100Instrument.
            if (Test.DTAInstrument.SelectedInstrument is M4100Instrument == false)
            {
                UpdateStatusLine(SR.TestProgress_NoInstrumentConnected);
                MessageBox.Show(SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                SetRunButtonEnabled(true);
                return;
            }

            // The check above ensures this cast gives a non-null instrument.
            m_oInstrument = Test.DTAInstrument.SelectedInstrument as M4100Instrument;

            UpdateStatusLine(SR.ThermalDiag_ValuesUpdatedContinuously);
            SetStopTestButtonState(true);

            //Start asynchronous operation
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Enabled and Visible always change together, so Stop is shown only when it can be used.
        /// </summary>
        private void SetStopTestButtonState(bool bState)
        {
            btnStopTest.Enabled = btnStopTest.Visible = bState;
        }

        /// <summary>
        /// Resets the diagnostics results.
        /// </summary>
        private void ResetResults()
        {
            // Only the message fields are reset; the readings and Status keep their previous
            // values until the diagnostic writes new ones. Message NONE makes a passed run show
            // the generic completed text.
            m_oResults.oComResult.Message = EM4kMsg.NONE;
            m_oResults.oComResult.MsgParameter = String.Empty;
        }

        /// <summary>
        /// Clear the grid results.
        /// </summary>
        private void ClearGridResults()
        {
            thermalGrid[RSENSOR_STATUS, CVALUES].Text = String.Empty;
            thermalGrid[REXTERNAL_TEMP, CVALUES].Text = String.Empty;
            thermalGrid[REXTERNAL_HUMIDITY, CVALUES].Text = String.Empty;
            thermalGrid[RCARDCAGE_TEMP, CVALUES].Text = String.Empty;
            thermalGrid[RTRANSFORMER_TEMP, CVALUES].Text = String.Empty;
            thermalGrid[RAMPLIFIER_TEMP, CVALUES].Text = String.Empty;
            thermalGrid[RMAINREF_TEMP, CVALUES].Text = String.Empty;
            thermalGrid[RCALIBRATIONREF_TEMP, CVALUES].Text = String.Empty;
        }

        /// <summary>
        /// Refresh the results on the grid.
        /// </summary>
        private void RefreshGrid()
        {
            // A value of 0 shows the not-inserted label and N/A for both external readings, while
            // the internal temperatures are always formatted.
            thermalGrid[RSENSOR_STATUS, CVALUES].Text = m_oResults.ThermalData.iExtSensorInserted == 1 ? SR.ThermalDiag_Inserted : SR.ThermalDiag_NotInserted;
            if (m_oResults.ThermalData.iExtSensorInserted != 0)
            {
                thermalGrid[REXTERNAL_TEMP, CVALUES].Text = FormatCelsiusTemperature(m_oResults.ThermalData.fExtTemperature);
                // Humidity uses one decimal, e.g. 45.27 becomes "45.3 %".
                thermalGrid[REXTERNAL_HUMIDITY, CVALUES].Text = String.Format("{0:0.0} {1}", m_oResults.ThermalData.fExtHumidity, "%");
            }
            else
            {
                thermalGrid[REXTERNAL_TEMP, CVALUES].Text = SR.EBoardStatus_NA;
                thermalGrid[REXTERNAL_HUMIDITY, CVALUES].Text = SR.EBoardStatus_NA;
            }
            thermalGrid[RCARDCAGE_TEMP, CVALUES].Text = FormatCelsiusTemperature(m_oResults.ThermalData.fCardCageTemp);
            thermalGrid[RTRANSFORMER_TEMP, CVALUES].Text = FormatCelsiusTemperature(m_oResults.ThermalData.fEstXfmrTemp);
            thermalGrid[RAMPLIFIER_TEMP, CVALUES].Text = FormatCelsiusTemperature(m_oResults.ThermalData.fAmplifierTemp);
            thermalGrid[RMAINREF_TEMP, CVALUES].Text = FormatCelsiusTemperature(m_oResults.ThermalData.fMainRefTemp);
            thermalGrid[RCALIBRATIONREF_TEMP, CVALUES].Text = FormatCelsiusTemperature(m_oResults.ThermalData.fCalRefTemp);
        }

        /// <summary>
        /// Formats the temperature in Celsius
        /// </summary>
        private string FormatCelsiusTemperature(Single fCelsiusTemperature)
        {
            //Always internally converted to Celsius
            double fFormaattedTemperature = Convert.ToDouble(fCelsiusTemperature);
            // The "0.#" pattern keeps at most one decimal and drops a zero decimal: 36.84 °C gives
            // "36.8° C" and 20.0 gives "20° C". A unit value not handled below leaves the number
            // in Celsius with no unit letter.
            string sFormatString = "0.#° ";

            switch (Dta.SessionPreferences.UnitsTemperature)
            {
                case EDisplayUnitsTemperature.Celsius:
                    {
                        sFormatString += "C";
                        break;
                    }
                case EDisplayUnitsTemperature.Fahrenheit:
                    {
                        fFormaattedTemperature = TemperatureCheck.CelsiusToFarenheit(fFormaattedTemperature);
                        sFormatString += "F";
                        break;
                    }
                case EDisplayUnitsTemperature.Kelvin:
                    {
                        fFormaattedTemperature = TemperatureCheck.CelsiusToKelvin(fFormaattedTemperature);
                        sFormatString += "K";
                        break;
                    }
            }

            return fFormaattedTemperature.ToString(sFormatString);
        }
        #endregion


        #region Events

        /// <summary>
        /// Runs on the worker thread. The finally block clears the in-progress flag and unlocks the
        /// instrument even when the diagnostic throws; that exception then reaches
        /// RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;

                BackgroundWorker oBackgroundWorker = (BackgroundWorker)sender;
                // The diagnostic gets the worker and the event arguments; any progress it reports
                // reaches backgroundWorker_ProgressChanged on the UI thread.
                m_oInstrument.RunM4100Diagnostics(m_oResults, oBackgroundWorker, e);
            }
            finally
            {
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                DTAInstrument.UnlockInstrument();
            }
        }

        /// <summary>
        /// The percentage and user state are ignored; every report redraws all values from the
        /// shared m_oResults.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //Refresh grid
            RefreshGrid();
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends, whether it finished, was cancelled or
        /// threw.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ComResult oComResult = m_oResults.oComResult;

            string sStatus = string.Empty;

            if (e.Error != null)
            {
                // The diagnostic threw, so the stored status may belong to an earlier run.
                UpdateStatusLine(SR.Diagnostic_DiagnosticFailed(e.Error.Message));
            }
            else switch (oComResult.Status)
            {
                case TEST_STATUS.PASSED:
                    if (oComResult.Message != EM4kMsg.NONE)
                    {
                        // The localized enum text serves as a format string, with MsgParameter
                        // filling its {0} placeholder.
                        sStatus = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter);
                    }
                    else
                    {
                        sStatus = SR.Diagnostic_DiagnosticCompleted(SR.ThermalDiag_ThermalProfile);
                    }

                    UpdateStatusLine(sStatus);
                    break;

                case TEST_STATUS.ERROR:
                case TEST_STATUS.FAILED:
                    // A cancelled run that reports ERROR or FAILED is shown as completed rather
                    // than failed.
                    if (e.Cancelled)
                    {
                        sStatus = SR.Diagnostic_DiagnosticCompleted(SR.ThermalDiag_ThermalProfile);
                    }
                    else
                    {
                        sStatus = SR.Diagnostic_DiagnosticFailed(String.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter));
                    }
                    UpdateStatusLine(sStatus);
                    break;

                case TEST_STATUS.ABORTED:
                    // An aborted run blanks the status line. Statuses not listed leave the last
                    // message, such as the stopping text, in place.
                    UpdateStatusLine(string.Empty);
                    break;

                default:
                    break;
            }
            // Done for every outcome. Clearing the instrument makes the next run read the current
            // selection again.
            SetStopTestButtonState(false);
            SetRunButtonEnabled(true);
            m_oInstrument = null;
        }
        #endregion

        /// <summary>
        /// Each caller runs on the UI thread, so the grid is updated directly.
        /// </summary>
        private void UpdateStatusLine(String sMsg)
        {
            progressGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Row(RTESTPROGRESS));
            progressGrid[RTESTPROGRESS, CLABELS].Text = sMsg;
        }
    }
}
