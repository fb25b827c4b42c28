/*
 * Runs a guided calibration verification on an M4100-class instrument fitted with an M4150 or
 * M4151 calibration board, and shows the results in three grids and a status line.
 * RunButton_Clicked locks the instrument and reads the board data. It then chains VerifyMRedTests,
 * VerifyRedTests, VerifyBlueTests, VerifyGuardTests and VerifyLossTests, stopping at the first
 * that returns false. Each of these asks the operator for a hardware setup and then hands its test
 * list to RunVerifyTests. RunVerifyTests runs the tests in a modal progress dialog, rates each
 * result through ProcessVerifyData and fills the grids. Shared fields collect a 32-bit error code,
 * an overall rating, guard and GST ratings and a watts adjustment; all are reset per run and
 * written to the instrument EEPROM when the run completes. Log lines are appended to two files
 * whose paths are chosen on load.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using log4net;

using BelreLio;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using Obsaro.Reporting.Services;
using Obsaro.SFRA6DataModel;
using CysaRo.Util;
using Obsaro.UI.Grid;
using Obsaro.UI.Shared;
using Obsaro.Util;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Diagnostics panel for calibration verification; all run state lives in the fields below and
	/// is reset at the start of each run.
	/// </summary>
	public class CalibrationVerificationPanel : DtaInstrumentDiagnosticsPanelBase
	{
		/// <summary>
		/// Used only to record a log folder that could not be created.
		/// </summary>
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(CalibrationVerificationPanel));

		// ID Grid Rows
		protected const int RBANR = 1;
		/// <summary>
		/// Row 1 is the title row, covered across both columns by the designer; the rows below it
		/// hold one identity value each in column CVALUES.
		/// </summary>
		protected const int RSERIALNUM = 2;
		protected const int RM415x_SERIALNUM = 3;
		protected const int RFIRMWARE_VERSION = 4;
		protected const int RAMPLIFIER_VERSION = 5;

		// ID Grid Columns
		protected const int CLABELS = 1;
		protected const int CVALUES = 2;

		// Cal Verify Grid 1 Headers
		protected const int R1_HDR1 = 2;
		/// <summary>
		/// Rows 1 to 3 are the title row and two header rows, which InitializeGrid freezes;
		/// UpdateResultsGrid appends result rows from row 4 onward, one per displayed test.
		/// </summary>
		protected const int R1_HDR2 = 3;
		protected const int R1_3UA = 4;
		protected const int R1_1MA = 5;
		protected const int R1_3MA = 6;
		protected const int R1_10MA = 7;
		protected const int R1_30MA = 8;
		protected const int R1_100MA = 9;
		protected const int R1_300MA = 10;

		// Cal Verify Grid 1 Columns
		protected const int C1_RANGE = 1;
		/// <summary>
		/// Columns 2 and 6 are 3 pixels wide in the designer and separate the resistance group (3
		/// to 5) from the power-factor group (7 to 9).
		/// </summary>
		protected const int C1_HIDDEN1 = 2;
		protected const int C1_LIMITS1 = 3;
		protected const int C1_PCTERROR1 = 4;
		protected const int C1_RATING1 = 5;
		protected const int C1_HIDDEN2 = 6;
		protected const int C1_LIMITS2 = 7;
		protected const int C1_PCTERROR2 = 8;
		protected const int C1_RATING2 = 9;

		// Cal Verify Grid 2 Headers
		protected const int R2_HDR = 2;
		/// <summary>
		/// UpdateGrids passes the literal row numbers 3, 4 and 5, which match these constants; the
		/// blue-lead row exists only when InitializeAuxGrid sets five rows for an M4150 board.
		/// </summary>
		protected const int R2_GNDSHIELD = 3;
		protected const int R2_GSTWATTS = 4;
		protected const int R2_BLUELEAD = 5;

		// Cal Verify Grid 2 Columns
		protected const int C2_TEST = 1;
		/// <summary>
		/// Columns of the diagnostic results grid; UpdateAuxGrid fills only the measured value and
		/// rating columns, while InitializeAuxGrid writes the test names and limit texts.
		/// </summary>
		protected const int C2_MEASURED = 2;
		protected const int C2_LIMIT = 3;
		protected const int C2_RATING = 4;

		// Test Progress Grid
		protected const int RTESTPROGRESS = 1;

		/// <summary>
		/// The panel declares that it needs an M4100 instrument; RunButton_Clicked still checks the
		/// actual instrument type itself.
		/// </summary>
		override public ERequiredInstrument RequiredInstrument
		{
			get { return ERequiredInstrument.M4100_Only; }
		}

		/// <summary>
		/// Bits 0–6 mark a power-factor failure per gain/phase test and bits 8–14 a resistance
		/// failure. Bits 17, 19 and 20 mark guard and GST failures. Bits 24–31 mark aborted or
		/// cancelled setups. The whole value is sent to the EEPROM and logged in part by
		/// LogErrorCode.
		/// </summary>
		uint m_uiErrorCode = 0;
		/// <summary>
		/// Worst rating across the rated gain/phase tests, maintained by UpdateOverallRating and
		/// turned into the final message by AnalyzeResults.
		/// </summary>
		ERating m_eOverallRating = ERating.NotTested;
		/// <summary>
		/// A Fail in either of these two makes AnalyzeResults return false, so the EEPROM is not
		/// updated.
		/// </summary>
		ERating m_eRFTest_Guard_Rating = ERating.NotTested;
		ERating m_eRFTest_GST_Loss_Rating = ERating.NotTested;
		/// <summary>
		/// m_iSetups is 4 or 5 depending on the board; m_iCurrentSetup is pre-incremented by each
		/// Verify method to build the "setup x of y" title.
		/// </summary>
		int m_iSetups = 0;
		int m_iCurrentSetup = 0;
		/// <summary>
		/// Set only when the GST 10 kV watts reading falls inside its limits, and sent with the
		/// error code to the EEPROM update.
		/// </summary>
		float m_fWattsAdjust = 0.0f;
		/// <summary>
		/// Both paths stay empty until InitializeLogPaths runs in OnLoad.
		/// </summary>
		string m_sPath_CALVERdotLOG = String.Empty;
		string m_sPath_CURRCALVdotLOG = String.Empty;

		private System.ComponentModel.IContainer components;
		private BoundGrid m_calVerGrid1;
		private BoundGrid m_idGrid;
		private BoundGrid m_calVerGrid2;
		private BoundGrid m_progressGrid;
		private HintPanelButton m_btnPrintCertificates;

		/// <summary>
		/// The print button stays disabled until a run reaches the EEPROM update.
		/// </summary>
		public CalibrationVerificationPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_btnPrintCertificates.Enabled = false;
			this.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// The grids must be configured before InitializeLiterals writes into them. The log paths
		/// must be set before a run can log, so the run button is enabled only after both.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			InitializeGrid();
			InitializeLiterals();
			InitializeLogPaths();
			SetRunButtonEnabled(true);
			base.OnLoad(e);
		}

		/// <summary>
		/// Every layout pass re-stacks the grids because their exact sizes change as rows are
		/// added.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoLayout();
		}

		/// <summary>
		/// Stacks the four grids vertically with 5-pixel gaps and centres each one horizontally.
		/// The top offset grows by at most 5 pixels: with a client height of 600 and a total of
		/// 400, iTop becomes 5 + min(5, 100) = 10.
		/// </summary>
		private void DoLayout()
		{
			SuspendLayout();

			// Sum of the grid heights plus the four 5-pixel gaps, used only to decide whether
			// there is spare height for the extra top offset.
			int iTotalHeight = 5 + m_idGrid.ExactHeight + 5 +
				m_calVerGrid1.ExactHeight + 5 +
				m_calVerGrid2.ExactHeight + 5 +
				m_progressGrid.ExactHeight;
			int iTop = 5;

			if (iTotalHeight < ClientRectangle.Height)
			{
				iTop += Math.Min(5, (ClientRectangle.Height - iTotalHeight) / 2);
			}

			int iMaxWidth;

			m_idGrid.Top = iTop;
			// Each grid is sized to its exact content size with its scrollbars off; the panel
			// itself has AutoScroll for overflow.
			m_idGrid.Size = new Size(m_idGrid.ExactWidth, m_idGrid.ExactHeight);
			m_idGrid.VScroll = m_idGrid.HScroll = false;

			m_calVerGrid1.Top = 5 + m_idGrid.Bottom;
			m_calVerGrid1.Size = new Size(m_calVerGrid1.ExactWidth, m_calVerGrid1.ExactHeight);
			m_calVerGrid1.VScroll = m_calVerGrid1.HScroll = false;

			m_calVerGrid2.Top = 5 + m_calVerGrid1.Bottom;
			m_calVerGrid2.Size = new Size(m_calVerGrid2.ExactWidth, m_calVerGrid2.ExactHeight);
			m_calVerGrid2.VScroll = m_calVerGrid2.HScroll = false;

			m_progressGrid.Top = 5 + m_calVerGrid2.Bottom;
			m_progressGrid.Size = new Size(m_progressGrid.ExactWidth, m_progressGrid.ExactHeight);
			m_progressGrid.VScroll = m_progressGrid.HScroll = false;

			// The centring width is at least the client width. With a client width of 1009 and a
			// grid width of 725, the grid's Left becomes 5 + 284 / 2 = 147.
			iMaxWidth = Math.Max(ClientRectangle.Width, m_calVerGrid1.Width);
			iMaxWidth = Math.Max(iMaxWidth, m_calVerGrid2.Width);
			iMaxWidth = Math.Max(iMaxWidth, m_idGrid.Width);
			iMaxWidth = Math.Max(iMaxWidth, m_progressGrid.Width);

			m_idGrid.Left = 5 + (iMaxWidth - m_idGrid.Width) / 2;
			m_calVerGrid1.Left = 5 + (iMaxWidth - m_calVerGrid1.Width) / 2;
			m_calVerGrid2.Left = 5 + (iMaxWidth - m_calVerGrid2.Width) / 2;
			m_progressGrid.Left = 5 + (iMaxWidth - m_progressGrid.Width) / 2;

			// The print button sits 10 pixels right of the identity grid and is vertically centred
			// on it.
			m_btnPrintCertificates.Left = m_idGrid.Right + 10;
			m_btnPrintCertificates.Top = m_idGrid.Top + (m_idGrid.Height - m_btnPrintCertificates.Height) / 2;

			ResumeLayout();
		}

		/// <summary>
		/// Hides the row and column headers (index 0) of every grid. It also freezes the header
		/// rows, whose counts match the RowCount reset in RunButton_Clicked.
		/// </summary>
		private void InitializeGrid()
		{
			m_idGrid.BeginUpdate();
			m_idGrid.HideRows[0] = m_idGrid.HideCols[0] = true;
			m_idGrid.EndUpdate(false);

			m_calVerGrid1.BeginUpdate();
			m_calVerGrid1.HideRows[0] = m_calVerGrid1.HideCols[0] = true;
			// The three frozen rows are the title row and two header rows; the rows after them are
			// results.
			m_calVerGrid1.Rows.FrozenCount = 3;
			m_calVerGrid1.EndUpdate(false);

			m_calVerGrid2.BeginUpdate();
			m_calVerGrid2.HideRows[0] = m_calVerGrid2.HideCols[0] = true;
			m_calVerGrid2.Rows.FrozenCount = 2;
			m_calVerGrid2.EndUpdate(false);

			m_progressGrid.BeginUpdate();
			m_progressGrid.HideRows[0] = m_progressGrid.HideCols[0] = true;
			m_progressGrid.EndUpdate(false);
		}

		/// <summary>
		/// Replaces the designer's "$"-prefixed placeholder texts with localized strings, addressed
		/// through the row and column constants.
		/// </summary>
		private void InitializeLiterals()
		{
			m_idGrid[RBANR, CLABELS].Text = SR.Diagnostic_InstrumentIdentification;
			m_idGrid[RSERIALNUM, CLABELS].Text = SR.Diagnostic_M4100SerialNumber;
			m_idGrid[RFIRMWARE_VERSION, CLABELS].Text = SR.Diagnostic_M4100FirmwareVersion;
			m_idGrid[RAMPLIFIER_VERSION, CLABELS].Text = SR.Diagnostic_M4100AmplifierVersion;

			// Starts with the M4150 label; RefreshIDGrid switches it to the M4151 label when that
			// board is found.
			m_idGrid[RM415x_SERIALNUM, CLABELS].Text = SR.CalVerifyDiag_M4150SerialNumber;

			m_calVerGrid1[1, C1_RANGE].Text = SR.CalVerifyDiag_CalibrationVerification;
			m_calVerGrid1[R1_HDR1, C1_RANGE].Text = SR.CalVerifyDiag_Range;
			m_calVerGrid1[R1_HDR1, C1_LIMITS1].Text = SR.CalVerifyDiag_Resistance;
			m_calVerGrid1[R1_HDR1, C1_LIMITS2].Text = SR.CalVerifyDiag_PowerFactor;
			m_calVerGrid1[R1_HDR2, C1_LIMITS1].Text = SR.CalVerifyDiag_Limits;
			m_calVerGrid1[R1_HDR2, C1_LIMITS2].Text = SR.CalVerifyDiag_Limits;
			m_calVerGrid1[R1_HDR2, C1_PCTERROR1].Text = SR.CalVerifyDiag_PctError;
			m_calVerGrid1[R1_HDR2, C1_PCTERROR2].Text = SR.CalVerifyDiag_PctError;
			m_calVerGrid1[R1_HDR2, C1_RATING1].Text = SR.CalVerifyDiag_Rating;
			m_calVerGrid1[R1_HDR2, C1_RATING2].Text = SR.CalVerifyDiag_Rating;

			m_calVerGrid2[1, C2_TEST].Text = SR.CalVerifyDiag_DiagnosticResults;
			m_calVerGrid2[R2_HDR, C2_TEST].Text = SR.CalVerifyDiag_Test;
			m_calVerGrid2[R2_HDR, C2_MEASURED].Text = SR.CalVerifyDiag_MeasuredValue;
			m_calVerGrid2[R2_HDR, C2_LIMIT].Text = SR.CalVerifyDiag_Limit;
			m_calVerGrid2[R2_HDR, C2_RATING].Text = SR.CalVerifyDiag_Rating;

			m_btnPrintCertificates.Text = SR.CalVerifyDiag_PrintCalibrationVerificationCertificate;

			// The status cell gets a text style before the prompt is written; UpdateStatusLine
			// repeats this for every later message.
			m_progressGrid.SetBaseStyle(EGridBaseStyle.Text, GridRangeInfo.Row(RTESTPROGRESS));
			m_progressGrid[RTESTPROGRESS, 1].Text = SR.Diagnostic_ClickOnRunTest(SR.CalVerifyDiag_CalibrationVerification);
		}

		/// <summary>
		/// The F2 shortcut reuses the click handler with null arguments.
		/// </summary>
		public override void F2RunTest()
		{
			RunButton_Clicked(null, null);
		}

		/// <summary>
		/// Runs one full verification. Every path re-enables the run button, and once the
		/// instrument is locked the finally block releases the lock and the in-progress flag.
		/// </summary>
		protected override void RunButton_Clicked(object oSender, EventArgs e)
		{
			// Disabling first keeps a second click from starting a nested run while dialogs are
			// open.
			SetRunButtonEnabled(false);

			// Only one instrument diagnostic may run at a time; this flag is shared with other
			// panels through MInstrumentPanel.
			if (MInstrumentPanel.InstrumentDiagnosticInProgress == true)
			{
				MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				SetRunButtonEnabled(true);
				return;
			}

			// Clears the previous run's state so that ratings and the watts adjustment cannot
			// carry over into this run.
			m_btnPrintCertificates.Enabled = false;
			m_iCurrentSetup = 0;
			m_eOverallRating = ERating.NotTested;
			m_eRFTest_Guard_Rating = ERating.NotTested;
			m_eRFTest_GST_Loss_Rating = ERating.NotTested;
			m_fWattsAdjust = 0.0f;

			m_calVerGrid1.RowCount = 3; // 3 header rows are frozen; remove all un-frozen rows after first doing run
			m_calVerGrid2.RowCount = 2; // 2 header rows are frozen; remove all un-frozen rows after first doing run

			try
			{
				// The lock and the in-progress flag are both undone in finally, even when
				// InstrumentSetup fails or a dialog is cancelled.
				DTAInstrument.LockInstrument();
				MInstrumentPanel.InstrumentDiagnosticInProgress = true;

				// oInstrument stays null for any other instrument type; InstrumentSetup reports
				// that case and returns false.
				M4100Instrument oInstrument = null;
				if (DTAInstrument.SelectedInstrumentType == ETestSetType.M4000)
				{
					oInstrument = ((M4100Instrument)DTAInstrument.SelectedInstrument);
				}

				if (InstrumentSetup(oInstrument) == true)
				{
					string sSetupMsg;
					string sSetupTitle;
					RefreshIDGrid(oInstrument);

					// An M4151 board runs nine tests in five setups, adding the M-red setup; any
					// other board runs six tests in four setups.
					if (oInstrument.CalBoard == ECalibrationBoard.M4151)
					{
						sSetupMsg = SR.CalVerifyDiag_NineTestsFiveSetups;
						sSetupTitle = SR.CalVerifyDiag_M4151CalibrationVerification;
						m_iSetups = 5;
						InitializeAuxGrid(ECalibrationBoard.M4151);
					}
					else
					{
						sSetupMsg = SR.CalVerifyDiag_SixTestsFourSetups;
						sSetupTitle = SR.CalVerifyDiag_M4150CalibrationVerification;
						m_iSetups = 4;
						InitializeAuxGrid(ECalibrationBoard.M4150);
					}
					sSetupMsg += SR.CalVerifyDiag_SelectOKToBegin;

					// Cancelling here leaves the auxiliary grid rows labelled but not filled, and
					// the status line unchanged.
					if (MessageBox.Show(this, sSetupMsg, sSetupTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
					{
						UpdateStatusLine(SR.Diagnostic_DiagnosticInProgress(SR.CalVerifyDiag_CalibrationVerification));
						StartLogFile(oInstrument);
						// Clears the setup bits 24–31 before any setup runs; the per-test bits are
						// cleared by the checks that set them.
						for (int i = 24; i < 32; i++) ClearErrorBit(i);

						bool bCompleted;

						bCompleted = false;
						// Each setup runs only if all earlier setups returned true; the first
						// false skips the rest and yields the "not completed" message.
						bCompleted = VerifyMRedTests(oInstrument);

						if (bCompleted == true)
						{
							bCompleted = VerifyRedTests(oInstrument);
						}
						if (bCompleted == true)
						{
							bCompleted = VerifyBlueTests(oInstrument);
						}
						if (bCompleted == true)
						{
							bCompleted = VerifyGuardTests(oInstrument);
						}
						if (bCompleted == true)
						{
							bCompleted = VerifyLossTests(oInstrument);
						}

						bool bUpdateEEPROM;
						bUpdateEEPROM = false;

						if (bCompleted == true)
						{
							// AnalyzeResults returns false when the guard or GST test failed,
							// which skips the EEPROM update.
							bUpdateEEPROM = AnalyzeResults(out sSetupMsg);
						}
						else
						{
							sSetupMsg = SR.CalVerifyDiag_NotCompleted;
						}

						// If UpdateEEPROM()
						if (bUpdateEEPROM == true)
						{
							UpdateStatusLine(SR.CalVerifyDiag_UpdatingM4100SystemEEPROM);
							// Sends the error code and the watts adjustment. A failure is only
							// reported: the error code is still logged and the certificate button
							// is still enabled.
							ComResult oComResult = oInstrument.RunM4100CalibrateVerifyEepromUpdate((int)m_uiErrorCode, m_fWattsAdjust);
							if (oComResult.Status != TEST_STATUS.eTEST_STATUS_SUCCESS)
							{
								string sMsg = SR.CalVerifyDiag_UnableToUpdateEEPROM;
								sMsg += string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter);
								MessageBox.Show(this, sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							LogErrorCode();
							LogToFile(SR.CalVerifyDiag_EndOfTest);
							m_btnPrintCertificates.Enabled = true;
						}

						// Shows the outcome message from AnalyzeResults, or the "not completed"
						// text when a setup stopped the chain.
						UpdateStatusLine(sSetupMsg);
					}
				}
			}
			finally
			{
				MInstrumentPanel.InstrumentDiagnosticInProgress = false;
				DTAInstrument.UnlockInstrument();
				SetRunButtonEnabled(true);
			}
		}

		/// <summary>
		/// Builds the final message. It returns false only for a guard or GST failure; for any
		/// other outcome it returns true so that the EEPROM is updated.
		/// </summary>
		private bool AnalyzeResults(out string sMessage)
		{
			sMessage = string.Empty;

			// A guard or GST failure overrides the overall rating and gets its own message.
			if ((m_eRFTest_Guard_Rating == ERating.Fail) || (m_eRFTest_GST_Loss_Rating == ERating.Fail))
			{
				sMessage = SR.CalVerifyDiag_VerificationFailedContactObsaro;
				return false;
			}

			// NotTested hits the default branch, leaves the message empty and still returns true.
			switch (m_eOverallRating)
			{
				case ERating.Pass:
					sMessage = SR.CalVerifyDiag_VerificationPassed;
					break;

				case ERating.Fail:
					sMessage = SR.CalVerifyDiag_VerificationFailedRecalibrate;
					break;

				case ERating.Marginal:
					sMessage = SR.CalVerifyDiag_VerificationPassedButShouldRecalibrate;
					break;
				default:
					break;
			}

			return true;
		}

		/// <summary>
		/// Checks for a connected M4000 or M4100 instrument, then reads the calibration board data
		/// and the nominal gain/phase coefficients. Each failure shows a message and returns false.
		/// </summary>
		private bool InstrumentSetup(M4100Instrument oInstrument)
		{
			if (oInstrument == null)
			{
				UpdateStatusLine(SR.TestProgress_NoInstrumentConnected);
				MessageBox.Show(this, SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if ((oInstrument.InstrumentType != EInstrument.M4000) && (oInstrument.InstrumentType != EInstrument.M4100))
			{
				MessageBox.Show(this, SR.CalVerifyDiag_CalibrationVerificationCannotBePerformed);
				return false;
			}

			// Get Cal Board Info - Board Type, Serial Num
			ComResult oComResult = oInstrument.RunM4100CalibrateBoardData();
			// The instrument's message enum value is localized and formatted with its parameter
			// before it is appended to the error text.
			if (oComResult.Status != TEST_STATUS.eTEST_STATUS_SUCCESS)
			{
				string sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter);
				MessageBox.Show(this, SR.CalVerifyDiag_UnableToObtainCalibrationBoardData + sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			// This second call runs only if the board data call succeeded.
			oComResult = oInstrument.RunM4100CalibrateCoefficients(ECalibration.kGainPhaseNominal);
			if (oComResult.Status != TEST_STATUS.eTEST_STATUS_SUCCESS)
			{
				string sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter);
				MessageBox.Show(this, SR.CalVerifyDiag_UnableToObtainCalibrationCoefficients + sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// The M-red setup is run only on an M4151 board. For other boards it returns true without
		/// advancing m_iCurrentSetup, which keeps the "x of y" count at 4.
		/// </summary>
		private bool VerifyMRedTests(M4100Instrument oInstrument)
		{
			if (oInstrument.CalBoard != ECalibrationBoard.M4151)
			{
				return true;
			}

			string sMessage;
			string sMsgTitle = SR.CalVerifyDiag_CalibrationVerificationSetupXofY;
			// The pre-increment makes the first displayed setup number 1.
			sMsgTitle = String.Format(sMsgTitle, ++m_iCurrentSetup, m_iSetups);

			sMessage = String.Empty;
			sMessage += SR.CalVerifyDiag_PlugHighVoltageCableAndLVLeadsIntoM4100;
			sMessage += SR.CalVerifyDiag_ClipRedLVLeadTo1pt4MResistor;
			sMessage += SR.CalVerifyDiag_AttachBlackPlugToBlack1pt4MConnector;
			sMessage += SR.CalVerifyDiag_ClipBlackAdapterToHVLead;
			sMessage += SR.CalVerifyDiag_ClipBlueLVLeadTo5KResistor;
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_HoldDownBothSafetySwitches;
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_ClickOKToBeginTest;

			// On cancel it sets setup bits 24 and 25 and returns false, which ends the chain.
			if (MessageBox.Show(this, sMessage, sMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Cancel)
			{
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_UserAbortedTest);
				SetErrorBit(24);
				SetErrorBit(25);
				return false;
			}

			// Three low-current gain/phase tests: 3 µA, 1 mA and 3 mA according to the enum names.
			int iTests = 3;
			CalibrationTestParameters[] cTestParams = new CalibrationTestParameters[iTests];
			CalibrationTestResults[] cTestResults = new CalibrationTestResults[iTests];
			for (int iLoop = 0; iLoop < iTests; iLoop++)
			{
				cTestParams[iLoop] = new CalibrationTestParameters(ECalibration.kGainPhaseNominal, ECalibration.kGainPhaseNominal);
				cTestResults[iLoop] = new CalibrationTestResults(ECalibration.kGainPhaseNominal);
			}

			cTestParams[0].FCTest = EFieldCalibrationTest.kGainPhase3UA;
			cTestParams[1].FCTest = EFieldCalibrationTest.kGainPhase1MA;
			cTestParams[2].FCTest = EFieldCalibrationTest.kGainPhase3MA;

			return RunVerifyTests(oInstrument, cTestParams, cTestResults);
		}

		/// <summary>
		/// Red-lead setup. On an M4150 this is the first setup, so the message gives full
		/// connection steps; on an M4151 it only tells the operator to move leads from the previous
		/// setup.
		/// </summary>
		private bool VerifyRedTests(M4100Instrument oInstrument)
		{
			string sMessage;
			string sMsgTitle = SR.CalVerifyDiag_CalibrationVerificationSetupXofY;
			sMsgTitle = String.Format(sMsgTitle, ++m_iCurrentSetup, m_iSetups);

			sMessage = SR.CalVerifyDiag_ReleaseBothSafetySwitches + "\n";
			if (oInstrument.CalBoard == ECalibrationBoard.M4150)
			{
				sMessage += SR.CalVerifyDiag_PlugHighVoltageCableAndLVLeadsIntoM4100;
				sMessage += SR.CalVerifyDiag_ClipRedLVLeadTo60KResistor;
				sMessage += SR.CalVerifyDiag_AttachBlackPlugToBlack60KConnector;
				sMessage += SR.CalVerifyDiag_ClipBlackAdapterToHVLead;
				sMessage += SR.CalVerifyDiag_ClipBlueLVLeadTo1KResistor;
			}
			else
			{
				sMessage += SR.CalVerifyDiag_MoveLVLeadToRed60KResistor;
				sMessage += SR.CalVerifyDiag_MoveBlackPlugTo60KConnector;
			}
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_HoldDownBothSafetySwitches;
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_ClickOKToBeginTest;

			// On cancel it sets bits 26 and 27.
			if (MessageBox.Show(this, sMessage, sMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Cancel)
			{
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_UserAbortedTest);
				SetErrorBit(26);
				SetErrorBit(27);
				return false;
			}

			int iTests = 3;
			// On an M4151 the 1M force test is run in the blue setup instead, so only two tests
			// remain here.
			if (oInstrument.CalBoard == ECalibrationBoard.M4151)
			{
				iTests = 2;
			}
			CalibrationTestParameters[] cTestParams = new CalibrationTestParameters[iTests];
			CalibrationTestResults[] cTestResults = new CalibrationTestResults[iTests];
			for (int iLoop = 0; iLoop < iTests; iLoop++)
			{
				cTestParams[iLoop] = new CalibrationTestParameters(ECalibration.kGainPhaseNominal, ECalibration.kGainPhaseNominal);
				cTestResults[iLoop] = new CalibrationTestResults(ECalibration.kGainPhaseNominal);
			}

			cTestParams[0].FCTest = EFieldCalibrationTest.kGainPhase60K;
			cTestParams[1].FCTest = EFieldCalibrationTest.kGainPhase1MMag;
			if (iTests == 3)
			{
				cTestParams[2].FCTest = EFieldCalibrationTest.kGainPhase1MForce;
			}

			return RunVerifyTests(oInstrument, cTestParams, cTestResults);
		}

		/// <summary>
		/// Blue-lead setup: one 5K test on an M4150, or the 1M force test followed by the 5K test
		/// on an M4151.
		/// </summary>
		private bool VerifyBlueTests(M4100Instrument oInstrument)
		{
			string sMessage;
			string sMsgTitle = SR.CalVerifyDiag_CalibrationVerificationSetupXofY;
			sMsgTitle = String.Format(sMsgTitle, ++m_iCurrentSetup, m_iSetups);

			sMessage = SR.CalVerifyDiag_ReleaseBothSafetySwitches + "\n";
			int iTests = 0;
			if (oInstrument.CalBoard == ECalibrationBoard.M4150)
			{
				iTests = 1;
				sMessage += SR.CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue1KResistor;
				sMessage += SR.CalVerifyDiag_MoveBlackPlugToBlack1KConnector;
			}
			else
			{
				iTests = 2;
				sMessage += SR.CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue5KResistor;
				sMessage += SR.CalVerifyDiag_MoveBlackPlugToBlack5KConnector;
			}
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_HoldDownBothSafetySwitches;
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_ClickOKToBeginTest;

			// On cancel it sets bits 28 and 29.
			if (MessageBox.Show(this, sMessage, sMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Cancel)
			{
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_UserAbortedTest);
				SetErrorBit(28);
				SetErrorBit(29);
				return false;
			}

			CalibrationTestParameters[] cTestParams = new CalibrationTestParameters[iTests];
			CalibrationTestResults[] cTestResults = new CalibrationTestResults[iTests];
			for (int iLoop = 0; iLoop < iTests; iLoop++)
			{
				cTestParams[iLoop] = new CalibrationTestParameters(ECalibration.kGainPhaseNominal, ECalibration.kGainPhaseNominal);
				cTestResults[iLoop] = new CalibrationTestResults(ECalibration.kGainPhaseNominal);
			}

			// iTests is 1 only for the M4150 branch above.
			if (iTests == 1)
			{
				cTestParams[0].FCTest = EFieldCalibrationTest.kGainPhase5K;
			}
			else
			{
				cTestParams[0].FCTest = EFieldCalibrationTest.kGainPhase1MForce;
				cTestParams[1].FCTest = EFieldCalibrationTest.kGainPhase5K;
			}

			return RunVerifyTests(oInstrument, cTestParams, cTestResults);
		}

		/// <summary>
		/// Guard test setup with the black adapter unclipped; it runs a single guard-loss test.
		/// </summary>
		private bool VerifyGuardTests(M4100Instrument oInstrument)
		{
			string sMessage;
			string sMsgTitle = SR.CalVerifyDiag_CalibrationVerificationSetupXofY;
			sMsgTitle = String.Format(sMsgTitle, ++m_iCurrentSetup, m_iSetups);

			sMessage = SR.CalVerifyDiag_ReleaseBothSafetySwitches + "\n";
			int iTests = 1;
			sMessage += SR.CalVerifyDiag_UnclipBlackAdapterCableFromHVConductor;
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_HoldDownBothSafetySwitches;
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_ClickOKToBeginTest;

			// On cancel it sets bit 30.
			if (MessageBox.Show(this, sMessage, sMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Cancel)
			{
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_UserAbortedTest);
				SetErrorBit(30);
				return false;
			}

			CalibrationTestParameters[] cTestParams = new CalibrationTestParameters[iTests];
			CalibrationTestResults[] cTestResults = new CalibrationTestResults[iTests];
			for (int iLoop = 0; iLoop < iTests; iLoop++)
			{
				cTestParams[iLoop] = new CalibrationTestParameters(ECalibration.kGainPhaseNominal, ECalibration.kGainPhaseNominal);
				cTestResults[iLoop] = new CalibrationTestResults(ECalibration.kGainPhaseNominal);
			}

			cTestParams[0].FCTest = EFieldCalibrationTest.kGuardLoss55KV;

			return RunVerifyTests(oInstrument, cTestParams, cTestResults);
		}

		/// <summary>
		/// Final setup with the HV cable and LV leads unplugged: a 2.5 kV GST test followed by a 10
		/// kV GST test.
		/// </summary>
		private bool VerifyLossTests(M4100Instrument oInstrument)
		{
			string sMessage;
			string sMsgTitle = SR.CalVerifyDiag_CalibrationVerificationSetupXofY;
			bool bLVLeadsConnected = true;
			ComResult oComResult;
			sMsgTitle = String.Format(sMsgTitle, ++m_iCurrentSetup, m_iSetups);

			sMessage = SR.CalVerifyDiag_ReleaseBothSafetySwitches + "\n";
			int iTests = 2;
			sMessage += SR.CalVerifyDiag_UnplugHVCableAndLVLeads;
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_HoldDownBothSafetySwitches;
			sMessage += "\n";
			sMessage += SR.CalVerifyDiag_ClickOKToBeginTest;

			if (MessageBox.Show(this, sMessage, sMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Cancel)
			{
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_UserAbortedTest);
				// On cancel it sets bit 30, the same bit the guard setup uses.
				SetErrorBit(30);
				return false;
			}

			// Check if LV leads are connected - if they are, warn user that residual losses will not be measured correctly
			oComResult = oInstrument.RunM4100LVleadsInserted(out bLVLeadsConnected);
			// If the lead query fails the operator may continue, and the returned flag is still
			// checked below.
			if (oComResult.Status == TEST_STATUS.eTEST_STATUS_FAILURE)
			{
				sMessage = SR.CalVerifyDiag_UnableToDetermineIfLVLeadsInserted;
				sMessage += string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter);
				sMessage += "\n";
				sMessage += SR.CalVerifyDiag_DoYouWantToContinue;

				if (MessageBox.Show(this, sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.No)
				{
					return false;
				}
			}
			// Connected LV leads would distort the residual-loss measurement, so the operator must
			// confirm before continuing.
			if (bLVLeadsConnected == true)
			{
				sMessage = SR.EM4kMsg_LowVoltageLeadsConnected;
				sMessage += "\n";
				sMessage += SR.CalVerifyDiag_DoYouWantToContinue;

				if (MessageBox.Show(this, sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.No)
				{
					return false;
				}
			}

			CalibrationTestParameters[] cTestParams = new CalibrationTestParameters[iTests];
			CalibrationTestResults[] cTestResults = new CalibrationTestResults[iTests];
			for (int iLoop = 0; iLoop < iTests; iLoop++)
			{
				cTestParams[iLoop] = new CalibrationTestParameters(ECalibration.kGainPhaseNominal, ECalibration.kGainPhaseNominal);
				cTestResults[iLoop] = new CalibrationTestResults(ECalibration.kGainPhaseNominal);
			}

			cTestParams[0].FCTest = EFieldCalibrationTest.kResGST2_5kV;
			cTestParams[1].FCTest = EFieldCalibrationTest.kResGST10kV;

			return RunVerifyTests(oInstrument, cTestParams, cTestResults);
		}

		/// <summary>
		/// Shows the progress dialog, which fills cTestResults in place. It then checks each result
		/// in order and returns true only when at least one test succeeded and no check stopped the
		/// setup.
		/// </summary>
		private bool RunVerifyTests(M4100Instrument oInstrument, CalibrationTestParameters[] cTestParams, CalibrationTestResults[] cTestResults)
		{
			List<GridRowList> cDisplayLabels = SetupDisplayLabels(cTestParams.Length);
			BaseTestPlan oTestPlan = new BaseTestPlan(m_oModel);
			DialogResult eDialogResult;

			// The dialog receives one set of four label rows per test from SetupDisplayLabels; it
			// is disposed right after ShowDialog returns.
			CalibrationTestProgress dlgProgress = new CalibrationTestProgress(oInstrument, oTestPlan.ConfigurationParams, cTestParams, cTestResults, cDisplayLabels);
			eDialogResult = dlgProgress.ShowDialog(DtaDispatcher.MainForm);
			dlgProgress.Dispose();

			// Any result other than OK from the dialog ends the setup without looking at the
			// results.
			if (eDialogResult != DialogResult.OK)
			{
				return false;
			}

			int iCompletedCnt = 0;

			for (int i = 0; i < cTestParams.Length; i++)
			{
				// Aborted tests are skipped: they are neither counted nor rated.
				if (cTestResults[i].Status == TEST_STATUS.eTEST_STATUS_ABORTED)
				{
					continue;
				}
				if (cTestResults[i].Status != TEST_STATUS.eTEST_STATUS_SUCCESS)
				{
					string sMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), cTestResults[i].Message), cTestResults[i].MsgParameter);
					LogToFile(SR.CalVerifyDiag_TestFailed + " " + sMessage);
					// For this message code the setup bit of the failing test is also set, and the
					// operator is warned about a possible setup problem.
					if ((int)cTestResults[i].Message == 0x1C3)
					{
						SetVoltageErrorCode(cTestParams[i].FCTest, oInstrument.CalBoard);
						MessageBox.Show(this, SR.CalVerifyDiag_TestAbortedPossibleSetupProblem, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}
				else
				{
					iCompletedCnt++;
				}

				// Only the first test of each setup is checked for a gross resistance error; see
				// CheckVerifyAbort.
				if ((i == 0) && (CheckVerifyAbort(cTestResults[0], cTestParams[0].FCTest) == false))
				{
					MessageBox.Show(this, SR.CalVerifyDiag_TestAbortedPossibleSetupProblem, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				// A false here comes only from the 2.5 kV GST over-current check.
				if (ProcessVerifyData(oInstrument, cTestResults[i], cTestParams[i].FCTest) == false)
				{
					return false;
				}
			}
			// If every test was aborted, nothing is shown and the setup counts as not completed.
			if (iCompletedCnt > 0)
			{
				UpdateGrids(oInstrument.CalBoard, cTestParams, cTestResults);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Rates one result and updates the error bits. Gain/phase tests get resistance and
		/// power-factor ratings, and guard and GST tests have fixed limits. It returns false only
		/// when the 2.5 kV GST current is too high.
		/// </summary>
		private bool ProcessVerifyData(M4100Instrument oInstrument, CalibrationTestResults oTestResults, EFieldCalibrationTest eTest)
		{
			double dMilliWatts;

			switch (eTest)
			{
				case EFieldCalibrationTest.kGainPhase3UA:
				case EFieldCalibrationTest.kGainPhase1MA:
				case EFieldCalibrationTest.kGainPhase3MA:
				case EFieldCalibrationTest.kGainPhase60K:
				case EFieldCalibrationTest.kGainPhase1MMag:
				case EFieldCalibrationTest.kGainPhase1MForce:
				case EFieldCalibrationTest.kGainPhase5K:
					CheckResistanceError(oInstrument, oTestResults, eTest);
					CheckSinThetaError(oInstrument, oTestResults, eTest);
					// On an M4150 the 5K result is the blue-lead check and is left out of the
					// overall rating.
					if ((oInstrument.CalBoard == ECalibrationBoard.M4151) || (eTest != EFieldCalibrationTest.kGainPhase5K))
					{
						UpdateOverallRating(oTestResults);
					}
					break;
				case EFieldCalibrationTest.kGuardLoss55KV:
					ClearErrorBit(17);
					oTestResults.GainRating = ERating.Pass;
					oTestResults.PhaseRating = ERating.Pass;
					// Dividing the milliamp reading by 1000 gives amps; the 3.2e-06 A threshold
					// equals the 3.2 µA limit shown in the grid. A reading of 0.004 mA gives 4e-06
					// A and fails.
					dMilliWatts = (oTestResults.MilliAmpsMeasured1 / 1000.0);
					if (dMilliWatts > 3.2e-06)
					{
						m_eRFTest_Guard_Rating = oTestResults.GainRating = ERating.Fail;
						SetErrorBit(17);
						LogToFile(SR.CalVerifyDiag_TestFailed + " " + SR.CalVerifyDiag_GuardShieldCurrent + dMilliWatts.ToString() + " A");
					}
					else
					{
						m_eRFTest_Guard_Rating = ERating.Pass;
					}
					break;
				case EFieldCalibrationTest.kResGST2_5kV:
					ClearErrorBit(31);
					dMilliWatts = (oTestResults.MilliAmpsMeasured1 / 1000.0);
					// At 0.03 A (30 mA) or more the setup is aborted with bit 31 set, before the
					// 10 kV test's result is processed.
					if (dMilliWatts >= 0.03)
					{
						SetErrorBit(31);
						LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_MeasuredCurrent + dMilliWatts.ToString() + " A");
						return false;
					}
					break;
				case EFieldCalibrationTest.kResGST10kV:
					ClearErrorBit(19);
					ClearErrorBit(20);
					oTestResults.GainRating = ERating.Pass;
					oTestResults.PhaseRating = ERating.Pass;

					// The allowed window is -0.001 W to 0.010 W. A reading of 0.004 W passes and
					// is stored for the EEPROM; 0.012 W fails, sets bit 19 and leaves the
					// adjustment at 0.
					if ((oTestResults.Watts > (0.010)) || (oTestResults.Watts < (-0.001)))
					{
						m_eRFTest_GST_Loss_Rating = oTestResults.GainRating = ERating.Fail;
						SetErrorBit(19);
						LogToFile(SR.CalVerifyDiag_TestFailed + " " + SR.CalVerifyDiag_GSTLossTestWatts + oTestResults.Watts.ToString() + SR.CalVerifyDiag_SpaceW);
					}
					else
					{
						m_fWattsAdjust = (float)oTestResults.Watts;
					}

					// Only a reading above nominal is checked. 10.25 kV gives (0.25 / 10) × 100 =
					// 2.5 %, which exceeds 2 %, so the phase rating fails and bit 20 is set;
					// m_eRFTest_GST_Loss_Rating is not changed.
					if ((oTestResults.kVoltsMeasured1 - 10.0) / (10.0) * 100.0 > 2.0)
					{
						oTestResults.PhaseRating = ERating.Fail;
						SetErrorBit(20);
						LogToFile(SR.CalVerifyDiag_TestFailed + " " + SR.CalVerifyDiag_GSTLossTestVolts + oTestResults.kVoltsMeasured1.ToString() + SR.CalVerifyDiag_SpacekV);
					}
					break;
			}

			return true;
		}

		/// <summary>
		/// Fail sticks for the rest of the run, and Marginal sticks unless a later test fails.
		/// Pass is set only while no test has rated worse.
		/// </summary>
		private void UpdateOverallRating(CalibrationTestResults oTestResults)
		{
			if (m_eOverallRating == ERating.Fail)
			{
				return;
			}
			if ((oTestResults.GainRating == ERating.Fail) || (oTestResults.PhaseRating == ERating.Fail))
			{
				m_eOverallRating = ERating.Fail;
			}
			else if ((oTestResults.GainRating == ERating.Marginal) || (oTestResults.PhaseRating == ERating.Marginal))
			{
				m_eOverallRating = ERating.Marginal;
			}
			else if (m_eOverallRating != ERating.Marginal)
			{
				m_eOverallRating = ERating.Pass;
			}
		}

		/// <summary>
		/// Rates |ErrorRes|: above fMarginalLimit is Fail, above fFailLimit is Marginal, otherwise
		/// Pass. For example, 0.3 is Marginal and 0.6 is Fail. For the M4150 5K test the upper
		/// limit is 5.0 and the middle band rates Pass, so 3.0 passes and 5.5 fails.
		/// </summary>
		private void CheckResistanceError(M4100Instrument oInstrument, CalibrationTestResults oTestResults, EFieldCalibrationTest eTest)
		{
			double fFailLimit = 0.25;
			double fMarginalLimit = 0.50;

			if ((oInstrument.CalBoard == ECalibrationBoard.M4150) && (eTest == EFieldCalibrationTest.kGainPhase5K))
			{
				fMarginalLimit = 5.0;
			}
			double fResError = Math.Abs(oTestResults.ErrorRes);
			if (fResError > fMarginalLimit)
			{
				oTestResults.GainRating = ERating.Fail;
			}
			else if ((fResError > fFailLimit) && (eTest < EFieldCalibrationTest.kGuardLoss55KV))
			{
				if ((oInstrument.CalBoard == ECalibrationBoard.M4150) && (eTest == EFieldCalibrationTest.kGainPhase5K))
				{
					oTestResults.GainRating = ERating.Pass;
				}
				else
				{
					oTestResults.GainRating = ERating.Marginal;
				}
			}
			else
			{
				oTestResults.GainRating = ERating.Pass;
			}

			// Resistance failures use bits 8–14; the 5K test, with index 6, uses bit 14. The bit
			// is cleared first so that it reflects only this result.
			int iBitIdx = TestToBitIndex(eTest);
			ClearErrorBit(iBitIdx + 8);
			if (oTestResults.GainRating == ERating.Fail)
			{
				SetErrorBit(iBitIdx + 8);
				string sMsg = SR.CalVerifyDiag_TestFailed + " " + DtaLib.Localizer.EnumString(typeof(ECurrentRange), oTestResults.CurrentRange);
				sMsg += SR.CalVerifyDiag_PctErrorResistance + oTestResults.ErrorRes.ToString("0.0000");
				LogToFile(sMsg);
			}
		}

		/// <summary>
		/// Same banding for |SinTheta| with limits 0.02 and 0.04, so 0.03 is Marginal. For the
		/// M4150 5K test the upper limit rises to 0.40, but unlike CheckResistanceError the middle
		/// band still rates Marginal.
		/// </summary>
		private void CheckSinThetaError(M4100Instrument oInstrument, CalibrationTestResults oTestResults, EFieldCalibrationTest eTest)
		{
			double fFailLimit = 0.02;
			double fMarginalLimit = 0.04;

			if ((oInstrument.CalBoard == ECalibrationBoard.M4150) && (eTest == EFieldCalibrationTest.kGainPhase5K))
			{
				fMarginalLimit = 0.40;
			}
			double fSinTheta = Math.Abs(oTestResults.SinTheta);
			if (fSinTheta > fMarginalLimit)
			{
				oTestResults.PhaseRating = ERating.Fail;
			}
			else if ((fSinTheta > fFailLimit) && (eTest < EFieldCalibrationTest.kGuardLoss55KV))
			{
				oTestResults.PhaseRating = ERating.Marginal;
			}
			else
			{
				oTestResults.PhaseRating = ERating.Pass;
			}

			int iBitIdx = TestToBitIndex(eTest);
			// Power-factor failures use bits 0–6, one per gain/phase test.
			ClearErrorBit(iBitIdx);
			if (oTestResults.PhaseRating == ERating.Fail)
			{
				SetErrorBit(iBitIdx);
				string sMsg = SR.CalVerifyDiag_TestFailed + " " + DtaLib.Localizer.EnumString(typeof(ECurrentRange), oTestResults.CurrentRange);
				// The "%" in a .NET custom format multiplies the value by 100 before display.
				sMsg += SR.CalVerifyDiag_SinTheta + oTestResults.SinTheta.ToString("0.000000 %");
				LogToFile(sMsg);
			}
		}

		/// <summary>
		/// Maps each gain/phase test to 0–6; any other test maps to 0, the same index as the 3 µA
		/// test.
		/// </summary>
		private int TestToBitIndex(EFieldCalibrationTest eTest)
		{
			int iBit = 0;
			switch (eTest)
			{
				case EFieldCalibrationTest.kGainPhase3UA:
					iBit = 0;
					break;
				case EFieldCalibrationTest.kGainPhase1MA:
					iBit = 1;
					break;
				case EFieldCalibrationTest.kGainPhase3MA:
					iBit = 2;
					break;
				case EFieldCalibrationTest.kGainPhase60K:
					iBit = 3;
					break;
				case EFieldCalibrationTest.kGainPhase1MMag:
					iBit = 4;
					break;
				case EFieldCalibrationTest.kGainPhase1MForce:
					iBit = 5;
					break;
				case EFieldCalibrationTest.kGainPhase5K:
					iBit = 6;
					break;
			}
			return iBit;
		}

		/// <summary>
		/// Returns false when the first test of a setup has |ErrorRes| of 20 % or more, which
		/// points to a wiring error. The bit it sets (24, 26 or 28) is the same bit that cancelling
		/// that setup sets. Tests not listed always pass this check.
		/// </summary>
		private bool CheckVerifyAbort(CalibrationTestResults oResults, EFieldCalibrationTest eTest)
		{
			double fError = Math.Abs(oResults.ErrorRes);
			int iBit = 0;
			switch (eTest)
			{
				case EFieldCalibrationTest.kGainPhase3UA:
					iBit = 24;
					break;
				case EFieldCalibrationTest.kGainPhase60K:
					iBit = 26;
					break;
				// Both cases fall under bit 28 because the first blue-setup test is 1M force on an
				// M4151 and 5K on an M4150.
				case EFieldCalibrationTest.kGainPhase1MForce:
				case EFieldCalibrationTest.kGainPhase5K:
					iBit = 28;
					break;
				default:
					return true;
			}

			ClearErrorBit(iBit);
			if (fError >= 20.0)
			{
				SetErrorBit(iBit);
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_PctErrorResistance + fError.ToString("0.00"));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the results to the grids in test order and stops at the first non-successful
		/// result, so results after an aborted test are not shown.
		/// </summary>
		private void UpdateGrids(ECalibrationBoard eCalBoard, CalibrationTestParameters[] cTestParams, CalibrationTestResults[] cTestResults)
		{
			for (int i = 0; i < cTestResults.Length; i++)
			{
				CalibrationTestResults oResults = cTestResults[i];
				if (oResults.Status != TEST_STATUS.eTEST_STATUS_SUCCESS)
				{
					return;
				}

				switch (cTestParams[i].FCTest)
				{
					case EFieldCalibrationTest.kGainPhase3UA:
					case EFieldCalibrationTest.kGainPhase1MA:
					case EFieldCalibrationTest.kGainPhase3MA:
					case EFieldCalibrationTest.kGainPhase60K:
					case EFieldCalibrationTest.kGainPhase1MMag:
					case EFieldCalibrationTest.kGainPhase1MForce:
						UpdateResultsGrid(oResults);
						break;
					case EFieldCalibrationTest.kGainPhase5K:
						if (eCalBoard == ECalibrationBoard.M4151)
						{
							UpdateResultsGrid(oResults);
						}
						else
						{
							// On an M4150 the 5K test fills the blue-lead row of the diagnostic
							// grid instead of adding a row to the results grid.
							UpdateAuxGrid(oResults, 5);
						}
						break;
					case EFieldCalibrationTest.kGuardLoss55KV:
						UpdateAuxGrid(oResults, 3);
						break;
					case EFieldCalibrationTest.kResGST10kV:
						UpdateAuxGrid(oResults, 4);
						break;
					// The 2.5 kV GST result is used only for its abort check and is never
					// displayed.
					case EFieldCalibrationTest.kResGST2_5kV:
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Appends one row: incrementing RowCount adds the row, and its new index becomes the
		/// target. The limit texts are fixed strings, whatever the test.
		/// </summary>
		private void UpdateResultsGrid(CalibrationTestResults oResults)
		{
			m_calVerGrid1.BeginUpdate();

			int iRow = ++m_calVerGrid1.RowCount;
			m_calVerGrid1.SetBaseStyle(EGridBaseStyle.Number, GridRangeInfo.Cell(iRow, C1_HIDDEN1));
			m_calVerGrid1.SetBaseStyle(EGridBaseStyle.Number, GridRangeInfo.Cell(iRow, C1_HIDDEN2));
			m_calVerGrid1.SetBaseStyle(EGridBaseStyle.Text, GridRangeInfo.Row(iRow));

			m_calVerGrid1[iRow, C1_RANGE].Text = DtaLib.Localizer.EnumString(typeof(ECurrentRange), oResults.CurrentRange);
			m_calVerGrid1[iRow, C1_LIMITS1].Text = SR.CalVerifyDiag_PlusMinusZeroPtFivePct;
			m_calVerGrid1[iRow, C1_LIMITS2].Text = SR.CalVerifyDiag_PlusMinusPtZeroFourPct;

			m_calVerGrid1[iRow, C1_PCTERROR1].Text = oResults.ErrorRes.ToString("0.0000");
			m_calVerGrid1[iRow, C1_PCTERROR2].Text = oResults.SinTheta.ToString("0.0000");
			m_calVerGrid1[iRow, C1_RATING1].Text = DtaLib.Localizer.EnumString(typeof(ERating), oResults.GainRating);
			m_calVerGrid1[iRow, C1_RATING2].Text = DtaLib.Localizer.EnumString(typeof(ERating), oResults.PhaseRating);

			m_calVerGrid1.EndUpdate();
		}

		/// <summary>
		/// Sizes the diagnostic grid to rows 3–4 for an M4151, or rows 3–5 for an M4150 with its
		/// blue-lead row, and writes the test names and limits.
		/// </summary>
		private void InitializeAuxGrid(ECalibrationBoard eBoardType)
		{
			m_calVerGrid2.BeginUpdate();
			if (eBoardType == ECalibrationBoard.M4150)
			{
				m_calVerGrid2.RowCount = 5;
			}
			else if (eBoardType == ECalibrationBoard.M4151)
			{
				m_calVerGrid2.RowCount = 4;
			}

			m_calVerGrid2.SetBaseStyle(EGridBaseStyle.Text, GridRangeInfo.Rows(3, m_calVerGrid2.RowCount));

			m_calVerGrid2[R2_GNDSHIELD, C2_TEST].Text = SR.CalVerifyDiag_GuardShieldConnection;
			m_calVerGrid2[R2_GNDSHIELD, C2_LIMIT].Text = SR.CalVerifyDiag_ThreePtTwoMicroAmps;
			m_calVerGrid2[R2_GSTWATTS, C2_TEST].Text = SR.CalVerifyDiag_GSTWatts;
			m_calVerGrid2[R2_GSTWATTS, C2_LIMIT].Text = SR.CalVerifyDiag_MinusOneToTenMilliWatts;
			if (eBoardType == ECalibrationBoard.M4150)
			{
				m_calVerGrid2[R2_BLUELEAD, C2_TEST].Text = SR.CalVerifyDiag_BlueLeadTest;
				m_calVerGrid2[R2_BLUELEAD, C2_LIMIT].Text = SR.CalVerifyDiag_FivePercent;
			}

			m_calVerGrid2.EndUpdate();
		}

		/// <summary>
		/// Unit conversions for display: a milliamp reading × 1000 gives µA, so 0.0021 mA shows as
		/// "2.1000"; watts × 1000 gives mW.
		/// </summary>
		private void UpdateAuxGrid(CalibrationTestResults oResults, int iRowIdx)
		{
			switch (iRowIdx)
			{
				case R2_GNDSHIELD:
					m_calVerGrid2[iRowIdx, C2_MEASURED].Text = (oResults.MilliAmpsMeasured1 * 1000.0).ToString("0.0000") + SR.CalVerifyDiag_SpacemicroA;
					m_calVerGrid2[iRowIdx, C2_RATING].Text = DtaLib.Localizer.EnumString(typeof(ERating), oResults.GainRating);
					break;
				case R2_GSTWATTS:
					m_calVerGrid2[iRowIdx, C2_MEASURED].Text = (oResults.Watts * 1000.0).ToString("0.0000") + SR.CalVerifyDiag_SpacemW;
					m_calVerGrid2[iRowIdx, C2_RATING].Text = DtaLib.Localizer.EnumString(typeof(ERating), oResults.GainRating);
					break;
				case R2_BLUELEAD:
					m_calVerGrid2[iRowIdx, C2_MEASURED].Text = oResults.ErrorRes.ToString("0.0000") + " %";
					m_calVerGrid2[iRowIdx, C2_RATING].Text = DtaLib.Localizer.EnumString(typeof(ERating), oResults.GainRating);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Filled from the instrument after InstrumentSetup succeeds; BtnPrintCertificates_Click
		/// later reads these same cells for the report.
		/// </summary>
		private void RefreshIDGrid(M4100Instrument oInstrument)
		{
			m_idGrid[RSERIALNUM, CVALUES].Text = oInstrument.SerialNumber;
			m_idGrid[RM415x_SERIALNUM, CVALUES].Text = oInstrument.CalBoardSerial;
			m_idGrid[RFIRMWARE_VERSION, CVALUES].Text = oInstrument.FirmwareRevision;
			m_idGrid[RAMPLIFIER_VERSION, CVALUES].Text = oInstrument.AmpVersion;

			if (oInstrument.CalBoard == ECalibrationBoard.M4150)
			{
				m_idGrid[RM415x_SERIALNUM, CLABELS].Text = SR.CalVerifyDiag_M4150SerialNumber;
			}
			else
			{
				m_idGrid[RM415x_SERIALNUM, CLABELS].Text = SR.CalVerifyDiag_M4151SerialNumber;
			}
		}

		/// <summary>
		/// Builds one four-row label list per test. Each row's value starts empty and is presumably
		/// filled by the progress dialog; iCount of 0 or less gives an empty list.
		/// </summary>
		private List<GridRowList> SetupDisplayLabels(int iCount)
		{
			List<GridRowList> cDisplayLabels = new List<GridRowList>();

			while (iCount > 0)
			{
				GridRowList oStdDisplayLabels = new GridRowList();
				oStdDisplayLabels.AddRow(SR.CalVerifyDiag_CurrentRangeInMilliAmps, String.Empty);
				oStdDisplayLabels.AddRow(SR.CalVerifyDiag_TestVoltageInkV, String.Empty);
				oStdDisplayLabels.AddRow(SR.CalVerifyDiag_ResistorInOhms, String.Empty);
				oStdDisplayLabels.AddRow(SR.CalVerifyDiag_TestMode, String.Empty);

				cDisplayLabels.Add(oStdDisplayLabels);

				iCount--;
			}

			return cDisplayLabels;
		}

		/// <summary>
		/// The CALVER log is cumulative and gets its header only when it is first created. The
		/// CURRCALV log is overwritten on every run. All file errors are swallowed, so logging
		/// never stops a test.
		/// </summary>
		private void StartLogFile(M4100Instrument oInstrument)
		{
			try
			{
				if (!System.IO.File.Exists(m_sPath_CALVERdotLOG))
				{
					// Create returns an open stream, which is closed before WriteAllText reopens
					// the file.
					System.IO.File.Create(m_sPath_CALVERdotLOG).Close();
					System.IO.File.WriteAllText(m_sPath_CALVERdotLOG, SR.CalVerifyDiag_CALVERdotLOG + "\r\n");
				}

				System.IO.File.WriteAllText(m_sPath_CURRCALVdotLOG, SR.CalVerifyDiag_CURRCALVdotLOG + "\r\n");

				String sSoftwareVersion = AttributesHelper.VersionString;

				LogToFile("");
				LogToFile(SR.CalVerifyDiag_TestDate + " " + DateTime.Now.ToString("MM/dd/yyyy"));
				LogToFile(SR.CalVerifyDiag_TestTime + " " + DateTime.Now.ToString("hh:mm:ss"));
				LogToFile(SR.CalVerifyDiag_FirmwareVersion + " " + oInstrument.FirmwareRevision);
				LogToFile(SR.CalVerifyDiag_SoftwareVersion + " " + sSoftwareVersion);
				LogToFile(SR.Diagnostic_M4100SerialNumber + @": " + oInstrument.SerialNumber);
				if (oInstrument.CalBoard == ECalibrationBoard.M4150)
				{
					LogToFile(SR.CalVerifyDiag_M4150SerialNumber + @": " + oInstrument.CalBoardSerial);
				}
				else
				{
					LogToFile(SR.CalVerifyDiag_M4151SerialNumber + @": " + oInstrument.CalBoardSerial);
				}
			}
			catch
			{
				//ignore
			}
		}

		/// <summary>
		/// The value is formatted as eight hex digits, but only the first four, covering bits
		/// 16–31, are written. For example, 0x8C000041 is logged as "8-C-0-0 H".
		/// </summary>
		private void LogErrorCode()
		{
			string sHexErr = m_uiErrorCode.ToString("X8");
			string sLine = string.Format("{0}-{1}-{2}-{3} H", sHexErr[0], sHexErr[1], sHexErr[2], sHexErr[3]);
			LogToFile(SR.CalVerifyDiag_FinalErrorCode + " " + sLine);
		}

		/// <summary>
		/// Each line goes to both log files; a failure on either is ignored.
		/// </summary>
		private void LogToFile(string sMsg)
		{
			string Msg = sMsg + "\r\n";
			try
			{
				System.IO.File.AppendAllText(m_sPath_CALVERdotLOG, Msg);
				System.IO.File.AppendAllText(m_sPath_CURRCALVdotLOG, Msg);
			}
			catch
			{
				//ignore
			}
		}

		/// <summary>
		/// Uses the session logs folder if it exists or can be created, otherwise the personal logs
		/// folder. If both fail, the paths stay empty.
		/// </summary>
		void InitializeLogPaths()
		{
			string[] sPaths = new string[] { Dta.SessionPreferences.LogsFolder, FileHelper.DefaultPersonalLogsFolder };

			for (int c = 0; c < sPaths.Length; ++c)
			{
				try
				{
					if (!System.IO.Directory.Exists(sPaths[c]))
					{
						System.IO.Directory.CreateDirectory(sPaths[c]);
					}
					m_sPath_CALVERdotLOG = System.IO.Path.Combine(sPaths[c], SR.CalVerifyDiag_CALVERdotLOG);
					m_sPath_CURRCALVdotLOG = System.IO.Path.Combine(sPaths[c], SR.CalVerifyDiag_CURRCALVdotLOG);
				}
				catch
				{
					s_oLog.Debug("CalibrationVerificationPanel:  Unable to create Log Folder: " + sPaths[c]);
					continue;
				}

				break;
			}
		}

		/// <summary>
		/// For bit 31, 1 &lt;&lt; 31 is int.MinValue, and the cast yields 0x80000000.
		/// </summary>
		private void SetErrorBit(int iBit)
		{
			unchecked { m_uiErrorCode |= (uint)(1 << iBit); }
		}

		private void ClearErrorBit(int iBit)
		{
			// The mask has every bit set except iBit, so the AND clears just that bit.
			uint errMask = ~((uint)(1 << iBit));
			unchecked { m_uiErrorCode &= errMask; }
		}

		/// <summary>
		/// Sets the setup bit of the setup the failing test belongs to. The 1M force test belongs
		/// to the red setup on an M4150 (bit 27) and to the blue setup on an M4151 (bit 29).
		/// </summary>
		private void SetVoltageErrorCode(EFieldCalibrationTest eTest, ECalibrationBoard eBoardType)
		{
			switch (eTest)
			{
				case EFieldCalibrationTest.kGainPhase3UA:
				case EFieldCalibrationTest.kGainPhase1MA:
				case EFieldCalibrationTest.kGainPhase3MA:
					SetErrorBit(25);
					break;
				case EFieldCalibrationTest.kGainPhase60K:
				case EFieldCalibrationTest.kGainPhase1MMag:
					SetErrorBit(27);
					break;
				case EFieldCalibrationTest.kGainPhase1MForce:
					if (eBoardType == ECalibrationBoard.M4150)
					{
						SetErrorBit(27);
					}
					else
					{
						SetErrorBit(29);
					}
					break;
				case EFieldCalibrationTest.kGainPhase5K:
					SetErrorBit(29);
					break;
				case EFieldCalibrationTest.kGuardLoss55KV:
					SetErrorBit(30);
					break;
				case EFieldCalibrationTest.kResGST2_5kV:
				case EFieldCalibrationTest.kResGST10kV:
					SetErrorBit(31);
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Resets the cell style before writing, so later messages keep the text style.
		/// </summary>
		private void UpdateStatusLine(string sMsg)
		{
			m_progressGrid.SetBaseStyle(EGridBaseStyle.Text, GridRangeInfo.Row(RTESTPROGRESS));
			m_progressGrid[RTESTPROGRESS, 1].Text = sMsg;
		}

		/// <summary>
		/// Builds the certificate report from the text now shown in the grids: result rows from 4
		/// in the results grid, rows from 3 in the diagnostic grid, and the status line as the
		/// notification.
		/// </summary>
		private void BtnPrintCertificates_Click(object sender, System.EventArgs e)
		{
			CalibrationVerificationReportParameters cParams = new CalibrationVerificationReportParameters();

			cParams.M4100SerialNumber = m_idGrid[RSERIALNUM, CVALUES].Text;
			cParams.M415xSerialNumber = m_idGrid[RM415x_SERIALNUM, CVALUES].Text;
			cParams.FirmwareVersion = m_idGrid[RFIRMWARE_VERSION, CVALUES].Text;
			cParams.AmplifierFirmwareVersion = m_idGrid[RAMPLIFIER_VERSION, CVALUES].Text;

			for (int iLoop = 4; iLoop <= m_calVerGrid1.RowCount; iLoop++)
			{
				string Range;
				string Limits_1;
				string PctError_1;
				string Rating_1;
				string Limits_2;
				string PctError_2;
				string Rating_2;

				Range = m_calVerGrid1[iLoop, C1_RANGE].Text;
				Limits_1 = m_calVerGrid1[iLoop, C1_LIMITS1].Text;
				PctError_1 = m_calVerGrid1[iLoop, C1_PCTERROR1].Text;
				Rating_1 = m_calVerGrid1[iLoop, C1_RATING1].Text;
				Limits_2 = m_calVerGrid1[iLoop, C1_LIMITS2].Text;
				PctError_2 = m_calVerGrid1[iLoop, C1_PCTERROR2].Text;
				Rating_2 = m_calVerGrid1[iLoop, C1_RATING2].Text;

				cParams.AddCalibrationVerificationTestResult(Range, Limits_1, PctError_1, Rating_1, Limits_2, PctError_2, Rating_2);
			}

			for (int iLoop = 3; iLoop <= m_calVerGrid2.RowCount; iLoop++)
			{
				string TestName;
				string MeasuredValue;
				string Limit;
				string Rating;

				TestName = m_calVerGrid2[iLoop, C2_TEST].Text;
				MeasuredValue = m_calVerGrid2[iLoop, C2_MEASURED].Text;
				Limit = m_calVerGrid2[iLoop, C2_LIMIT].Text;
				Rating = m_calVerGrid2[iLoop, C2_RATING].Text;

				cParams.AddDiagnosticResult(TestName, MeasuredValue, Limit, Rating);
			}

			cParams.Notification = m_progressGrid[RTESTPROGRESS, 1].Text;

			cParams.Type = new CalibrationVerificationReportType();
			CalibrationVerificationReportContents contents = (CalibrationVerificationReportContents)cParams.Type.GetContents();
			contents.IncludeCertificateInfo = true;
			cParams.Contents = contents;
			cParams.Style.TitleText = SR.CalVerifyDiag_CalibrationVerificationReportTitle;
			cParams.ReportTimeUnits = TabPanelBase.SessionPreferences.UnitsTime;

			ReportHelper.RenderReport(EReportOutput.eReportOutputPreviewDialog, cParams, Dispatcher.MainForm);
		}

		/// <summary>
		/// Disposes the designer container, which owns the print button's components, before the
		/// base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and styles. Its "$"-prefixed texts are replaced by InitializeLiterals,
		/// and its positions are overridden by DoLayout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle16 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle17 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle18 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle19 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle20 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle21 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle22 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle23 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle24 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle25 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle26 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle27 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle28 = new GridRangeStyle();
			this.m_calVerGrid1 = new BoundGrid();
			this.m_idGrid = new BoundGrid();
			this.m_calVerGrid2 = new BoundGrid();
			this.m_progressGrid = new BoundGrid();
			this.m_btnPrintCertificates = new HintPanelButton(this.components);
			((ISupportInitialize)(this.m_calVerGrid1)).BeginInit();
			((ISupportInitialize)(this.m_idGrid)).BeginInit();
			((ISupportInitialize)(this.m_calVerGrid2)).BeginInit();
			((ISupportInitialize)(this.m_progressGrid)).BeginInit();
			this.SuspendLayout();
			//
			// m_calVerGrid1
			//
			this.m_calVerGrid1.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			this.m_calVerGrid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventDefault;
			this.m_calVerGrid1.ColCount = 9;
			this.m_calVerGrid1.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 75),
				new GridColWidth(2, 3),
				new GridColWidth(3, 100),
				new GridColWidth(4, 100),
				new GridColWidth(5, 100),
				new GridColWidth(6, 3),
				new GridColWidth(7, 100),
				new GridColWidth(8, 100),
				new GridColWidth(9, 100)});
			this.m_calVerGrid1.CoveredRanges.AddRange(new GridRangeInfo[] {
				GridRangeInfo.Cells(1, 1, 1, 9),
				GridRangeInfo.Cells(2, 7, 2, 9),
				GridRangeInfo.Cells(2, 3, 2, 5),
				GridRangeInfo.Cells(2, 1, 3, 1)});
			this.m_calVerGrid1.DefaultColWidth = 100;
			this.m_calVerGrid1.DefaultRowHeight = 23;
			this.m_calVerGrid1.ForceGridToExactSize = false;
			this.m_calVerGrid1.ForceVerticalFitToParent = false;
			this.m_calVerGrid1.ForeColor = SystemColors.ControlText;
			this.m_calVerGrid1.HighlightFrozenLine = false;
			this.m_calVerGrid1.HMargin = 10;
			this.m_calVerGrid1.HorizontalThumbTrack = true;
			this.m_calVerGrid1.HScrollBehavior = GridScrollbarMode.Disabled;
			this.m_calVerGrid1.HScrollPixel = true;
			this.m_calVerGrid1.Location = new Point(136, 171);
			this.m_calVerGrid1.MaxRows = -1;
			this.m_calVerGrid1.Name = "calVerGrid1";
			this.m_calVerGrid1.Properties.BackgroundColor = Color.AliceBlue;
			this.m_calVerGrid1.Properties.MarkColHeader = false;
			this.m_calVerGrid1.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Column Header";
			gridRangeStyle1.StyleInfo.Text = "$Calibration Verification Tests";
			gridRangeStyle2.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle2.StyleInfo.Text = "$Range";
			gridRangeStyle3.Range = GridRangeInfo.Cell(2, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = GridRangeInfo.Cell(2, 3);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle4.StyleInfo.Text = "$Resistance";
			gridRangeStyle5.Range = GridRangeInfo.Cell(2, 6);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = GridRangeInfo.Cell(2, 7);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Text = "$Power Factor";
			gridRangeStyle7.Range = GridRangeInfo.Row(3);
			gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle8.Range = GridRangeInfo.Cell(3, 1);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle8.StyleInfo.Text = "";
			gridRangeStyle9.Range = GridRangeInfo.Cell(3, 3);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle9.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
			gridRangeStyle9.StyleInfo.Text = "$Limits";
			gridRangeStyle10.Range = GridRangeInfo.Cell(3, 4);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.Text = "$%Error ";
			gridRangeStyle11.Range = GridRangeInfo.Cell(3, 5);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.Text = "$Rating";
			gridRangeStyle12.Range = GridRangeInfo.Cell(3, 7);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.StyleInfo.Text = "$Limits";
			gridRangeStyle13.Range = GridRangeInfo.Cell(3, 8);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.Text = "$%Error";
			gridRangeStyle14.Range = GridRangeInfo.Cell(3, 9);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.StyleInfo.Text = "$Rating";
			this.m_calVerGrid1.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle1,
				gridRangeStyle2,
				gridRangeStyle3,
				gridRangeStyle4,
				gridRangeStyle5,
				gridRangeStyle6,
				gridRangeStyle7,
				gridRangeStyle8,
				gridRangeStyle9,
				gridRangeStyle10,
				gridRangeStyle11,
				gridRangeStyle12,
				gridRangeStyle13,
				gridRangeStyle14});
			this.m_calVerGrid1.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside;
			this.m_calVerGrid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_calVerGrid1.RowCount = 3;
			this.m_calVerGrid1.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21)});
			this.m_calVerGrid1.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.m_calVerGrid1.Size = new Size(725, 93);
			this.m_calVerGrid1.SizingParent = this;
			this.m_calVerGrid1.SmartSizeBox = false;
			this.m_calVerGrid1.TabIndex = 0;
			this.m_calVerGrid1.ThemesEnabled = true;
			this.m_calVerGrid1.UseNewLayoutApproach = false;
			this.m_calVerGrid1.UseRightToLeftCompatibleTextBox = true;
			this.m_calVerGrid1.VerticalThumbTrack = true;
			this.m_calVerGrid1.VMargin = 10;
			this.m_calVerGrid1.VScrollBehavior = GridScrollbarMode.Disabled;
			this.m_calVerGrid1.VScrollPixel = true;
			this.m_calVerGrid1.WatermarkString = null;
			this.m_calVerGrid1.WrapByColumns = false;
			//
			// m_idGrid
			//
			this.m_idGrid.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			this.m_idGrid.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventDefault;
			this.m_idGrid.ColCount = 2;
			this.m_idGrid.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 327),
				new GridColWidth(2, 103)});
			this.m_idGrid.CoveredRanges.AddRange(new GridRangeInfo[] {
				GridRangeInfo.Cells(1, 1, 1, 2)});
			this.m_idGrid.DefaultColWidth = 100;
			this.m_idGrid.DefaultRowHeight = 23;
			this.m_idGrid.ForceGridToExactSize = false;
			this.m_idGrid.ForceVerticalFitToParent = false;
			this.m_idGrid.ForeColor = SystemColors.ControlText;
			this.m_idGrid.HighlightFrozenLine = false;
			this.m_idGrid.HMargin = 10;
			this.m_idGrid.HorizontalThumbTrack = true;
			this.m_idGrid.HScrollBehavior = GridScrollbarMode.Disabled;
			this.m_idGrid.HScrollPixel = true;
			this.m_idGrid.Location = new Point(136, 3);
			this.m_idGrid.MaxRows = -1;
			this.m_idGrid.Name = "idGrid";
			this.m_idGrid.Properties.BackgroundColor = Color.AliceBlue;
			this.m_idGrid.Properties.MarkColHeader = false;
			this.m_idGrid.Properties.MarkRowHeader = false;
			gridRangeStyle15.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle15.StyleInfo.BaseStyle = "Column Header";
			gridRangeStyle15.StyleInfo.Text = "$Instrument Identification";
			gridRangeStyle16.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle16.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle16.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle16.StyleInfo.Text = "$Serial Number";
			gridRangeStyle17.Range = GridRangeInfo.Cells(2, 2, 5, 2);
			gridRangeStyle17.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle18.Range = GridRangeInfo.Cell(3, 1);
			gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle18.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle18.StyleInfo.Text = "$Instrument Firmware Version";
			gridRangeStyle19.Range = GridRangeInfo.Cell(4, 1);
			gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle19.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle19.StyleInfo.Text = "$Instrument Amplifier Version";
			gridRangeStyle20.Range = GridRangeInfo.Cell(5, 1);
			gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle20.StyleInfo.Text = "$M4150 Serial Number";
			this.m_idGrid.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle15,
				gridRangeStyle16,
				gridRangeStyle17,
				gridRangeStyle18,
				gridRangeStyle19,
				gridRangeStyle20});
			this.m_idGrid.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside;
			this.m_idGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_idGrid.RowCount = 5;
			this.m_idGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21)});
			this.m_idGrid.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.m_idGrid.Size = new Size(475, 137);
			this.m_idGrid.SizingParent = this;
			this.m_idGrid.SmartSizeBox = false;
			this.m_idGrid.TabIndex = 1;
			this.m_idGrid.ThemesEnabled = true;
			this.m_idGrid.UseNewLayoutApproach = false;
			this.m_idGrid.UseRightToLeftCompatibleTextBox = true;
			this.m_idGrid.VerticalThumbTrack = true;
			this.m_idGrid.VMargin = 10;
			this.m_idGrid.VScrollBehavior = GridScrollbarMode.Disabled;
			this.m_idGrid.VScrollPixel = true;
			this.m_idGrid.WatermarkString = null;
			this.m_idGrid.WrapByColumns = false;
			//
			// m_calVerGrid2
			//
			this.m_calVerGrid2.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			this.m_calVerGrid2.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventDefault;
			this.m_calVerGrid2.ColCount = 4;
			this.m_calVerGrid2.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 176),
				new GridColWidth(2, 135),
				new GridColWidth(3, 135),
				new GridColWidth(4, 89)});
			this.m_calVerGrid2.CoveredRanges.AddRange(new GridRangeInfo[] {
				GridRangeInfo.Cells(1, 1, 1, 4)});
			this.m_calVerGrid2.DefaultColWidth = 100;
			this.m_calVerGrid2.DefaultRowHeight = 23;
			this.m_calVerGrid2.ForceGridToExactSize = false;
			this.m_calVerGrid2.ForceVerticalFitToParent = false;
			this.m_calVerGrid2.ForeColor = SystemColors.ControlText;
			this.m_calVerGrid2.HighlightFrozenLine = false;
			this.m_calVerGrid2.HMargin = 10;
			this.m_calVerGrid2.HorizontalThumbTrack = true;
			this.m_calVerGrid2.HScrollBehavior = GridScrollbarMode.Disabled;
			this.m_calVerGrid2.HScrollPixel = true;
			this.m_calVerGrid2.Location = new Point(136, 280);
			this.m_calVerGrid2.MaxRows = -1;
			this.m_calVerGrid2.Name = "calVerGrid2";
			this.m_calVerGrid2.Properties.BackgroundColor = Color.AliceBlue;
			this.m_calVerGrid2.Properties.MarkColHeader = false;
			this.m_calVerGrid2.Properties.MarkRowHeader = false;
			gridRangeStyle21.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle21.StyleInfo.BaseStyle = "Column Header";
			gridRangeStyle21.StyleInfo.Text = "$Diagnostic Results";
			gridRangeStyle22.Range = GridRangeInfo.Row(2);
			gridRangeStyle22.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle23.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle23.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle23.StyleInfo.Text = "$Test";
			gridRangeStyle24.Range = GridRangeInfo.Cell(2, 2);
			gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle24.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle24.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
			gridRangeStyle24.StyleInfo.Text = "$Measured Value";
			gridRangeStyle25.Range = GridRangeInfo.Cell(2, 3);
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle25.StyleInfo.Text = "$Limit";
			gridRangeStyle26.Range = GridRangeInfo.Cell(2, 4);
			gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle26.StyleInfo.Text = "$Rating";
			this.m_calVerGrid2.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle21,
				gridRangeStyle22,
				gridRangeStyle23,
				gridRangeStyle24,
				gridRangeStyle25,
				gridRangeStyle26});
			this.m_calVerGrid2.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside;
			this.m_calVerGrid2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_calVerGrid2.RowCount = 2;
			this.m_calVerGrid2.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21),
				new GridRowHeight(2, 22)});
			this.m_calVerGrid2.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.m_calVerGrid2.Size = new Size(571, 64);
			this.m_calVerGrid2.SizingParent = this;
			this.m_calVerGrid2.SmartSizeBox = false;
			this.m_calVerGrid2.TabIndex = 2;
			this.m_calVerGrid2.ThemesEnabled = true;
			this.m_calVerGrid2.UseNewLayoutApproach = false;
			this.m_calVerGrid2.UseRightToLeftCompatibleTextBox = true;
			this.m_calVerGrid2.VerticalThumbTrack = true;
			this.m_calVerGrid2.VMargin = 10;
			this.m_calVerGrid2.VScrollBehavior = GridScrollbarMode.Disabled;
			this.m_calVerGrid2.VScrollPixel = true;
			this.m_calVerGrid2.WatermarkString = null;
			this.m_calVerGrid2.WrapByColumns = false;
			//
			// m_progressGrid
			//
			this.m_progressGrid.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			this.m_progressGrid.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventDefault;
			this.m_progressGrid.ColCount = 1;
			this.m_progressGrid.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 832)});
			this.m_progressGrid.DefaultColWidth = 100;
			this.m_progressGrid.DefaultRowHeight = 23;
			this.m_progressGrid.ForceGridToExactSize = false;
			this.m_progressGrid.ForceVerticalFitToParent = false;
			this.m_progressGrid.ForeColor = SystemColors.ControlText;
			this.m_progressGrid.HighlightFrozenLine = false;
			this.m_progressGrid.HMargin = 10;
			this.m_progressGrid.HorizontalThumbTrack = true;
			this.m_progressGrid.HScrollBehavior = GridScrollbarMode.Disabled;
			this.m_progressGrid.HScrollPixel = true;
			this.m_progressGrid.Location = new Point(136, 365);
			this.m_progressGrid.MaxRows = -1;
			this.m_progressGrid.Name = "progressGrid";
			this.m_progressGrid.Properties.BackgroundColor = Color.AliceBlue;
			this.m_progressGrid.Properties.MarkColHeader = false;
			this.m_progressGrid.Properties.MarkRowHeader = false;
			gridRangeStyle27.Range = GridRangeInfo.Col(1);
			gridRangeStyle27.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
			gridRangeStyle27.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.Solid);
			gridRangeStyle27.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.Solid);
			gridRangeStyle27.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid);
			gridRangeStyle28.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle28.StyleInfo.Font.Bold = true;
			gridRangeStyle28.StyleInfo.Font.Size = 10F;
			gridRangeStyle28.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
			gridRangeStyle28.StyleInfo.Interior = new BrushInfo(Color.AliceBlue);
			gridRangeStyle28.StyleInfo.Text = "$Test Status";
			gridRangeStyle28.StyleInfo.TextColor = Color.DarkBlue;
			this.m_progressGrid.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle27,
				gridRangeStyle28});
			this.m_progressGrid.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside;
			this.m_progressGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.m_progressGrid.RowCount = 1;
			this.m_progressGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21)});
			this.m_progressGrid.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.m_progressGrid.Size = new Size(673, 46);
			this.m_progressGrid.SizingParent = this;
			this.m_progressGrid.SmartSizeBox = false;
			this.m_progressGrid.TabIndex = 3;
			this.m_progressGrid.ThemesEnabled = true;
			this.m_progressGrid.UseNewLayoutApproach = false;
			this.m_progressGrid.UseRightToLeftCompatibleTextBox = true;
			this.m_progressGrid.VerticalThumbTrack = true;
			this.m_progressGrid.VMargin = 10;
			this.m_progressGrid.VScrollBehavior = GridScrollbarMode.Disabled;
			this.m_progressGrid.VScrollPixel = true;
			this.m_progressGrid.WatermarkString = null;
			this.m_progressGrid.WrapByColumns = false;
			//
			// m_btnPrintCertificates
			//
			this.m_btnPrintCertificates.BackColor = Color.FromArgb(212, 228, 250);
			this.m_btnPrintCertificates.Enabled = false;
			this.m_btnPrintCertificates.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.m_btnPrintCertificates.ForeColor = Color.DarkBlue;
			this.m_btnPrintCertificates.Location = new Point(618, 37);
			this.m_btnPrintCertificates.Name = "btnPrintCertificate";
			this.m_btnPrintCertificates.Size = new Size(191, 58);
			this.m_btnPrintCertificates.TabIndex = 5;
			this.m_btnPrintCertificates.Text = "$Print Calibration Verification Certificate";
			this.m_btnPrintCertificates.UseVisualStyleBackColor = false;
			this.m_btnPrintCertificates.Click += new System.EventHandler(this.BtnPrintCertificates_Click);
			//
			// CalibrationVerificationPanel
			//
			this.AutoScroll = true;
			this.Controls.Add(this.m_btnPrintCertificates);
			this.Controls.Add(this.m_progressGrid);
			this.Controls.Add(this.m_calVerGrid2);
			this.Controls.Add(this.m_idGrid);
			this.Controls.Add(this.m_calVerGrid1);
			this.Name = "CalibrationVerificationPanel";
			this.Size = new Size(1009, 521);
			this.Controls.SetChildIndex(this.m_calVerGrid1, 0);
			this.Controls.SetChildIndex(this.m_idGrid, 0);
			this.Controls.SetChildIndex(this.m_calVerGrid2, 0);
			this.Controls.SetChildIndex(this.m_progressGrid, 0);
			this.Controls.SetChildIndex(this.m_btnPrintCertificates, 0);
			((ISupportInitialize)(this.m_calVerGrid1)).EndInit();
			((ISupportInitialize)(this.m_idGrid)).EndInit();
			((ISupportInitialize)(this.m_calVerGrid2)).EndInit();
			((ISupportInitialize)(this.m_progressGrid)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
