/*
 * Runs a field recalibration of an M4100 instrument as a WinForms diagnostics panel. It checks the
 * connected instrument, reads its calibration board data and coefficients, then walks the user
 * through one or three wiring setups depending on the board type. Each setup runs
 * recalibration/verification test pairs one dialog at a time, adjusting the gain and phase
 * coefficients held in two shared 10-entry arrays and rating each range. Failures are recorded in
 * three flags and a 32-bit error code, results are appended to a grid and two log files, and only
 * a fully passing run writes the coefficients to the instrument EEPROM. The print button reads the
 * grids back into a report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using BelreLio;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using System.IO;
using Obsaro.Util;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using Obsaro.Reporting.Services;
using CysaRo;
using Obsaro.UI.Shared;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Holds per-run state (error code, coefficient arrays, failure flags, setup counters) that
	/// RunButton_Clicked resets and the test and processing methods update in sequence, so those
	/// methods are only meaningful inside one run.
	/// </summary>
	public class FieldRecalibrationPanel	: DtaInstrumentDiagnosticsPanelBase
	{

		/// <summary>
		/// Limits this panel to sessions with an M4100 instrument.
		/// </summary>
		public override ERequiredInstrument RequiredInstrument
		{
			get { return ERequiredInstrument.M4100_Only; }
		}
		#region Private Constants
	
		/// <summary>
		/// Row indexes of idGrid: row 1 is the banner spanning both columns, rows 2 to 5 pair a
		/// label in CLABELS with a value in CVALUES.
		/// </summary>
		protected const int RBANR		= 1;	// Banner
		protected const int RSERIALNUM	= 2;
		protected const int RM415x_SERIALNUM = 3;
		protected const int RFIRMWARE_VERSION	= 4;
		protected const int RAMPLIFIER_VERSION = 5;

		protected const int CLABELS		= 1;	// Label colums
		protected const int CVALUES		= 2;	// Data colums

		/// <summary>
		/// Row constants for recalGrid1. Rows 1 to 3 hold the banner and the two header rows set in
		/// InitializeLiterals; UpdateResultsGrid appends result rows after them, the first at row
		/// 4.
		/// </summary>
		protected const int R1_HDR1		= 2;	// header 1
		protected const int R1_HDR2		= 3;	// header 2
		protected const int R1_3UA		= 4;	// 3 uAmp
		protected const int R1_1MA		= 5;	// 1 mAmp
		protected const int R1_3MA		= 6;	// 3 mAmp
		protected const int R1_10MA		= 7;	// 10 mAmp
		protected const int R1_30MA		= 8;	// 30 mAmp
		protected const int R1_100MA	= 9;	// 100 mAmp
		protected const int R1_300MA	= 10;	// 300 mAmp

		/// <summary>
		/// Columns 2 and 6 are 3-pixel spacer columns that separate the resistance block (3 to 5)
		/// from the power factor block (7 to 9); UpdateResultsGrid makes their cells invisible on
		/// each appended row.
		/// </summary>
		protected const int C1_RANGE	= 1;	// amperage (the random word 'current' is already used)
		protected const int C1_HIDDEN1	= 2;	
		protected const int C1_LIMITS1	= 3;	// limits
		protected const int C1_PCTERROR1= 4;	// % error
		protected const int C1_RATING1	= 5;	// limits rating

		protected const int C1_HIDDEN2	= 6;	
		protected const int C1_LIMITS2	= 7;
		protected const int C1_PCTERROR2= 8;
		protected const int C1_RATING2	= 9;

		protected const int RTESTPROGRESS = 1;

		#endregion

		#region Private Variables

		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(FieldRecalibrationPanel));

		/// <summary>
		/// 32-bit error code passed to the EEPROM update and logged at the end. For test index n,
		/// ProcessRecalAndVerify uses bit n for phase, n+8 for gain and n+16 for a bad rating; bits
		/// 24 to 29 are set in pairs by the three setup prompts and CheckFldRecalAbort, and bits 25
		/// to 31 by SetVoltageErrorCode.
		/// </summary>
		private uint m_uiErrorCode;

		/// <summary>
		/// Coefficient arrays indexed by TestToBitIndex (0 to 6). InstrumentSetup seeds them from
		/// the instrument, so the instrument's arrays must have no more than 10 entries; the
		/// processing methods then adjust or reset single entries.
		/// </summary>
		public float[] m_fNewGainCoeffs = new float[10];
		public float[] m_fNewPhaseCoeffs = new float[10];
		/// <summary>
		/// m_iSetups is the Y in the "setup X of Y" titles, and m_iCurrentSetup is bumped by each
		/// setup method that actually prompts.
		/// </summary>
		private int m_iSetups;
		private int m_iCurrentSetup;
		/// <summary>
		/// Set during processing; RunButton_Clicked reads them after all stages to decide whether
		/// the run failed even when every stage returned true.
		/// </summary>
		private bool m_bFail;
		private bool m_bFailAbsoluteError;
		private bool m_bFailUnstableError;

		/// <summary>
		/// Empty until InitializeLogPaths runs from OnLoad; LogToFile swallows any exception, so
		/// logging before that simply does nothing useful.
		/// </summary>
		string m_sPath_FIELDCALdotLOG = string.Empty;
		string m_sPath_CURRFCALdotLOG = string.Empty;

		private System.ComponentModel.IContainer components;
		private Obsaro.UI.Grid.BoundGrid recalGrid1;
		private Obsaro.UI.Grid.BoundGrid idGrid;
		private System.Windows.Forms.TextBox textBox1;
		private Obsaro.UI.Shared.HintPanelButton btnPrintReport;

		#endregion

		#region Constructors and Specialists

		/// <summary>
		/// The print button stays disabled until a stage of a run completes, since the report is
		/// built from grid rows.
		/// </summary>
		public FieldRecalibrationPanel()
		{
			InitializeComponent();

			btnPrintReport.Enabled = false;

			Dock = DockStyle.Fill;
		}

		#endregion

		#region Base Class Overrides

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Grid setup must precede InitializeLiterals, and the log paths must be set before any run
		/// can call LogToFile.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			InitializeGrid();	// Initialize the RmsGrid
			InitializeLiterals();	// customize labels and headers for this tab
			InitializeLogPaths();

			SetRunButtonEnabled(true);

			base.OnLoad(e);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			DoLayout();

		}

		/// <summary>
		/// Stacks idGrid, recalGrid1 and textBox1 top to bottom with 5-pixel gaps, sizes both grids
		/// to their exact content, and centers all three horizontally.
		/// </summary>
		private void DoLayout()
		{
			SuspendLayout();

			// first calculate overall height of all displayed sections
			int overallHeight = 5 + idGrid.ExactHeight 	// top marigin is 5
				+ 5 + recalGrid1.ExactHeight
				+ 5 + textBox1.Height;	// bottom margin is 5

			int topMargin = 5;

			// The centering offset is capped at 5 pixels: with a client height of 400 and content
			// of 300, (400-300)/2 = 50, Math.Min gives 5, so the top margin becomes 10.
			if (overallHeight < ClientRectangle.Height)
			{
				// add some space above it to center grids
				topMargin += Math.Min(5, (ClientRectangle.Height - overallHeight) / 2);
			}

			// Fist section - grid
			idGrid.Top = topMargin;
			// Sizing the grids to ExactWidth/ExactHeight is why scrolling is turned off next; the
			// panel itself scrolls instead.
			idGrid.Size = new System.Drawing.Size(idGrid.ExactWidth, idGrid.ExactHeight);

			idGrid.HScroll = idGrid.VScroll = false;

			// recalGrid1 must be placed after idGrid is sized, since its Top depends on
			// idGrid.Bottom; the status box likewise follows recalGrid1.
			recalGrid1.Top = 5 + idGrid.Bottom;

			recalGrid1.Size = new System.Drawing.Size(recalGrid1.ExactWidth, recalGrid1.ExactHeight);

			recalGrid1.HScroll = recalGrid1.VScroll = false;


			textBox1.Top = 5 + recalGrid1.Bottom;

			// then figure out what the width should be to center both sections are centered 
			// horizontally
			int maxWidth = Math.Max(ClientRectangle.Width, recalGrid1.Width);
			// The width is never below the client width, so wide content overflows to the right
			// rather than getting a negative offset.
			maxWidth = Math.Max(maxWidth, idGrid.Width);
			maxWidth = Math.Max(maxWidth, textBox1.Width);

			// With a client width of 1009 and idGrid 475 pixels wide, Left = 5 + (1009 - 475) / 2
			// = 272.
			idGrid.Left = 5 + (maxWidth - idGrid.Width) / 2;
			recalGrid1.Left = 5 + (maxWidth - recalGrid1.Width) / 2;
			textBox1.Left = 5 + (maxWidth - textBox1.Width) / 2;

			// Align status message and print report button
			btnPrintReport.Left = idGrid.Right + 10;	// Provide a little space
			// The print button sits 10 pixels to the right of idGrid and is centered vertically on
			// it.
			btnPrintReport.Top = idGrid.Top + (idGrid.Height - btnPrintReport.Height) / 2;

			ResumeLayout();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Hides the row and column headers (index 0) of both grids.
		/// </summary>
		private void InitializeGrid()
		{
			idGrid.BeginUpdate();
			idGrid.HideRows[0] = idGrid.HideCols[0] = true;
			idGrid.EndUpdate(false);

			recalGrid1.BeginUpdate();
			recalGrid1.HideRows[0] = recalGrid1.HideCols[0] = true;
			// Freezes rows 0 to 3, which keeps the banner and both header rows in place.
			recalGrid1.Rows.FrozenCount = 4;	// Increased this so first column headers are consistent with others
			recalGrid1.EndUpdate(false);
		}

		private void InitializeLiterals()
		{
			// These replace the "$" placeholder texts from InitializeComponent.
			idGrid[RBANR, CLABELS].Text = SR.Diagnostic_InstrumentIdentification;
			idGrid[RSERIALNUM, CLABELS].Text = SR.Diagnostic_M4100SerialNumber;
			idGrid[RFIRMWARE_VERSION, CLABELS].Text = SR.Diagnostic_M4100FirmwareVersion;
			idGrid[RAMPLIFIER_VERSION, CLABELS].Text = SR.Diagnostic_M4100AmplifierVersion;
			idGrid[RM415x_SERIALNUM, CLABELS].Text = SR.CalVerifyDiag_M4150SerialNumber;

			// Banner cell of recalGrid1; the designer covers row 1, columns 1 to 9 so this text
			// spans the whole grid.
			recalGrid1[1, C1_RANGE].Text = SR.FldRecalDiag_FieldRecalibration;

			// Column headers in results recalGrid1
			recalGrid1[R1_HDR1, C1_LIMITS1].Text = SR.CalVerifyDiag_Resistance;
			recalGrid1[R1_HDR1, C1_RANGE].Text = SR.CalVerifyDiag_Range;
			recalGrid1[R1_HDR2, C1_LIMITS1].Text = SR.FldRecalDiag_LimitsAfterRecalibration;
			recalGrid1[R1_HDR2, C1_PCTERROR1].Text = SR.FldRecalDiag_PctErrorAfterRecalibration;
			recalGrid1[R1_HDR2, C1_RATING1].Text = SR.CalVerifyDiag_Rating;

			recalGrid1[R1_HDR1, C1_LIMITS2].Text = SR.CalVerifyDiag_PowerFactor;
			recalGrid1[R1_HDR2, C1_LIMITS2].Text = SR.FldRecalDiag_LimitsAfterRecalibration;
			recalGrid1[R1_HDR2, C1_PCTERROR2].Text = SR.FldRecalDiag_PctErrorAfterRecalibration;
			recalGrid1[R1_HDR2, C1_RATING2].Text = SR.CalVerifyDiag_Rating;

			btnPrintReport.Text = SR.FldRecalDiag_PrintRecalibrationReport;

			UpdateStatusLine(SR.Diagnostic_ClickOnRunTest(SR.FldRecalDiag_FieldRecalibration));
		}


		/// <summary>
		/// Keyboard entry point; passes null sender and args, which RunButton_Clicked does not use.
		/// </summary>
		public override void F2RunTest()
		{
			RunButton_Clicked(null, null);
		}

		/// <summary>
		/// Whole run: validate and read the instrument, confirm with the user, run up to three
		/// setup stages in order, combine stage results with the failure flags, and only on full
		/// success write the coefficients to EEPROM. The instrument lock and in-progress flag are
		/// released in finally on every path past the first check.
		/// </summary>
		protected override void RunButton_Clicked(object oSender, EventArgs e)
		{
			// Disabled first so a second click cannot start another run; re-enabled on the early
			// return below and in finally.
			SetRunButtonEnabled(false);

			// This check is outside try, so finally does not run here and the button must be
			// re-enabled explicitly.
			if (MInstrumentPanel.InstrumentDiagnosticInProgress)
			{
				MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				SetRunButtonEnabled(true);
				return;
			}

			btnPrintReport.Enabled = false;

			UpdateStatusLine(string.Empty);

			// Per-run state reset. The error code is not reset here: bits 24 to 31 are cleared
			// after the user confirms, and the lower bits are cleared per test index by
			// ProcessRecalAndVerify.
			m_iCurrentSetup = 0;
			m_bFail = m_bFailAbsoluteError = m_bFailUnstableError = false;
			// Drops result rows from an earlier run while keeping the three header rows.
			recalGrid1.RowCount = 3;	// Set to a known size, and resize after first test
			DoLayout();

			try
			{
				Test.DTAInstrument.LockInstrument();
				MInstrumentPanel.InstrumentDiagnosticInProgress = true;

				// Stays null unless the session instrument type is M4100; InstrumentSetup reports
				// and rejects null.
				M4100Instrument oInstrument = null;
				if (Test.DTAInstrument.SessionInstrumentType == SFRA6DataModel.ETestSetType.M4100)
				{
					oInstrument = (M4100Instrument)Test.DTAInstrument.SelectedInstrument;
				}

				if (InstrumentSetup(oInstrument))
				{
					// Fill the id grid
					RefreshIDGrid(oInstrument);

					// Query user
					string sMsg1, sTitle;
					// For an Insulation board all three setup methods prompt; for a Standard board
					// only FieldRecalRedTests does, matching the setup counts set here.
					if (oInstrument.CalBoard == ECalibrationBoard.Insulation)
					{
						sMsg1 = SR.FldRecalDiag_SevenTestsThreeSetups;
						sTitle = SR.FldRecalDiag_M4151FieldRecalibration;
						m_iSetups = 3;
					}
					else
					{
						sMsg1 = SR.FldRecalDiag_ThreeTestsOneSetup;
						sTitle = SR.FldRecalDiag_M4150FieldRecalibration;
						m_iSetups = 1;
					}

					sMsg1 += SR.CalVerifyDiag_SelectOKToBegin;

					// Cancelling returns inside try, so finally still clears the in-progress flag
					// and unlocks the instrument.
					if (MessageBox.Show(this, sMsg1, sTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) != DialogResult.OK)
					{
						return;
					}

					// Disable the button and Start the Test
					UpdateStatusLine(SR.Diagnostic_DiagnosticInProgress(SR.FldRecalDiag_FieldRecalibration));
					StartLogFile(oInstrument);

					// Clear out any previous error bits
					for (int i = 24; i < 32; i++)
					{
						// Clears bits 24 to 31, the setup and voltage bits, before any stage can
						// set them.
						ClearErrorBit(i);
					}

					// Each stage runs only if the previous one returned true; cancel, a dialog not
					// closed with OK, a failed test or an early abort stops the chain. A stage
					// still returns true when ranges were rated badly, which the flags below
					// catch.
					bool bSuccess = false;
					bSuccess = FieldRecalMRedTests(oInstrument);
					if (bSuccess)
					{
						bSuccess = FieldRecalRedTests(oInstrument);
					}
					if (bSuccess)
					{
						bSuccess = FieldRecalBlueTests(oInstrument);
					}

					sMsg1 = string.Empty;
					// Any failure flag forces bSuccess false, so the EEPROM write is skipped even
					// though every stage completed.
					if (m_bFail || m_bFailAbsoluteError || m_bFailUnstableError)
					{
						sMsg1 = SR.FldRecalDiag_FieldRecalFailedContactObsaro;

						if (m_bFailAbsoluteError)
						{

							sMsg1 += "\r\n     " + SR.FldRecalDiag_ExceedsErrorLimits;
						}
						if (m_bFailUnstableError)
						{
							sMsg1 += "\r\n     " + SR.FldRecalDiag_MeasurementIsUnstable;
						}
						bSuccess = false;
					}
					else if (bSuccess)
					{
						sMsg1 = SR.FldRecalDiag_FieldRecalibrationCompleted;
					}
					else
					{
						sMsg1 = SR.FldRecalDiag_FieldRecalibrationNotCompleted;
					}


					if (bSuccess)
					{
						UpdateStatusLine(SR.CalVerifyDiag_UpdatingM4100SystemEEPROM);
						// Writes the error code and both coefficient arrays to the instrument.
						ComResult oResult = oInstrument.RunM4100FieldRecalibrateEepromUpdate((int)m_uiErrorCode, m_fNewGainCoeffs, m_fNewPhaseCoeffs);
						if (oResult.Status != TEST_STATUS.TEST_STATUS_PASS)
						{
							string sMsg = SR.CalVerifyDiag_UnableToUpdateEEPROM;
							sMsg += string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oResult.Message), oResult.MsgParameter);
							MessageBox.Show(this, sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							// The instrument will disconnect and reconnect.  So wait until it reconnects
							for (int i = 10; (!oInstrument.CanConnect()) && (i > 0); i--)
							{
								// After a successful write, polls CanConnect once a second for at
								// most 10 tries, about 10 seconds.
								System.Threading.Thread.Sleep(1000);
							}
						}
						// Reached whether or not the EEPROM write passed; on an unsuccessful run
						// none of these three steps happen.
						LogErrorCode();
						LogToFile(SR.CalVerifyDiag_EndOfTest);
						btnPrintReport.Enabled = true;
					}
					UpdateStatusLine(sMsg1);
				}
			}
			finally
			{
				MInstrumentPanel.InstrumentDiagnosticInProgress = false;
				Test.DTAInstrument.UnlockInstrument();
				SetRunButtonEnabled(true);
			}
		}

		/// <summary>
		/// Returns false after telling the user when there is no instrument, it is not an
		/// M4100A/M4100B, or reading board data or recalibration coefficients fails; on success the
		/// shared coefficient arrays hold the instrument's current values.
		/// </summary>
		private bool InstrumentSetup(M4100Instrument oInstrument)
		{
			if (oInstrument == null)
			{
				UpdateStatusLine(SR.TestProgress_NoInstrumentConnected);
				MessageBox.Show(this, SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if ((oInstrument.InstrumentType != EInstrument.M4100A) && (oInstrument.InstrumentType != EInstrument.M4100B))
			{
				// not for these instruments
				MessageBox.Show(this, SR.FldRecalDiag_FieldRecalibrationCannotBePerformed);
				return false;
			}

			// Get the calibration data from the calibration board
			ComResult oResult = oInstrument.RunM4100CalibrateBoardData();
			if (oResult.Status != TEST_STATUS.TEST_STATUS_PASS)
			{
				string sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oResult.Message), oResult.MsgParameter);
				MessageBox.Show(this, SR.CalVerifyDiag_UnableToObtainCalibrationBoardData + sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}


			oResult = oInstrument.RunM4100CalibrateCoefficients(ECalibration.Recalibration);
			if (oResult.Status != TEST_STATUS.TEST_STATUS_PASS)
			{
				string sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oResult.Message), oResult.MsgParameter);
				MessageBox.Show(this, SR.CalVerifyDiag_UnableToObtainCalibrationCoefficients + sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Seeds the working copies that ProcessFldRecalData and ProcessFldVerifyData adjust in
			// place.
			for (int i = 0; i < oInstrument.GainCoeffs.Length; i++)
			{
				m_fNewGainCoeffs[i] = oInstrument.GainCoeffs[i];
				m_fNewPhaseCoeffs[i] = oInstrument.PhaseCoeffs[i];
			}


			return true;
		}

		/// <summary>
		/// First setup, only for an Insulation board; other boards return true so the chain
		/// continues. Cancelling sets setup bits 24 and 25.
		/// </summary>
		private bool FieldRecalMRedTests(M4100Instrument oInstrument)
		{
			if (oInstrument.CalBoard != ECalibrationBoard.Insulation)
			{
				return true;
			}
			m_iCurrentSetup++;
			string sTitle = string.Format(SR.FldRecalDiag_RecalibrationSetupXofY, m_iCurrentSetup, m_iSetups);
			string sMsg = string.Empty;

			sMsg += SR.CalVerifyDiag_PlugHighVoltageCableAndLVLeadsIntoM4100;
			sMsg += SR.CalVerifyDiag_ClipRedLVLeadTo1pt4MResistor;
			sMsg += SR.CalVerifyDiag_AttachBlackPlugToBlack1pt4MConnector;
			sMsg += SR.CalVerifyDiag_ClipBlackAdapterToHVLead;
			sMsg += SR.CalVerifyDiag_ClipBlueLVLeadTo5KResistor;
			sMsg += "\n";
			sMsg += SR.CalVerifyDiag_HoldDownBothSafetySwitches;
			sMsg += "\n";
			sMsg += SR.CalVerifyDiag_ClickOKToBeginTest;

			if (MessageBox.Show(this, sMsg, sTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
			{
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_UserAbortedTest);

				SetErrorBit(24);
				SetErrorBit(25);

				return false;
			}

			const int iHard1Tests = 6;
			int iTotalTests = iHard1Tests;
			ECalibration eTest;
			CalibrationTestParameters[] cTestParams = new CalibrationTestParameters[iTotalTests];
			CalibrationTestResults[] cTestResults = new CalibrationTestResults[iTotalTests];

			EFieldCalibrationTest[] e470v1 = new EFieldCalibrationTest[6] { EFieldCalibrationTest.Verify5000R, EFieldCalibrationTest.Verify5000R,
				EFieldCalibrationTest.Verify500R, EFieldCalibrationTest.Verify500R,
				EFieldCalibrationTest.Verify50R, EFieldCalibrationTest.Verify50R };
			// Builds pairs: even entries are recalibrations and odd entries the matching
			// verifications, so i = 0 is Recalibration on Verify5000R and i = 1 is Verification on
			// Verify5000R. RunRecalibrationTests relies on this pairing.
			for (int i = 0; i < iTotalTests; i++)
			{
				if (i % 2 == 0)
				{
					eTest = ECalibration.Recalibration;
				}
				else
				{
					eTest = ECalibration.Verification;
				}
				cTestParams[i] = new CalibrationTestParameters(eTest, ECalibration.Recalibration);
				cTestResults[i] = new CalibrationTestResults(eTest);
				cTestParams[i].FCTest = e470v1[i];
			}

			return RunRecalibrationTests(oInstrument, cTestParams, cTestResults);
		}

		/// <summary>
		/// Second setup, run for every board. A Standard board gets the full wiring instructions,
		/// other boards only move leads from the previous setup. Cancelling sets bits 26 and 27.
		/// </summary>
		private bool FieldRecalRedTests(M4100Instrument oInstrument)
		{
			m_iCurrentSetup++;
			string sTitle = string.Format(SR.FldRecalDiag_RecalibrationSetupXofY, m_iCurrentSetup, m_iSetups);
			string sMsg = SR.CalVerifyDiag_ReleaseBothSafetySwitches + "\n";

			if (oInstrument.CalBoard == ECalibrationBoard.Standard)
			{
				sMsg += SR.CalVerifyDiag_PlugHighVoltageCableAndLVLeadsIntoM4100;
				sMsg += SR.CalVerifyDiag_ClipRedLVLeadTo60KResistor;
				sMsg += SR.CalVerifyDiag_AttachBlackPlugToBlack60KConnector;
				sMsg += SR.CalVerifyDiag_ClipBlackAdapterToHVLead;
				sMsg += SR.CalVerifyDiag_ClipBlueLVLeadTo1KResistor;
			}
			else
			{
				sMsg += SR.CalVerifyDiag_MoveLVLeadToRed60KResistor;
				sMsg += SR.CalVerifyDiag_MoveBlackPlugTo60KConnector;
			}

			sMsg += "\n";
			sMsg += SR.CalVerifyDiag_HoldDownBothSafetySwitches;
			sMsg += "\n";
			sMsg += SR.CalVerifyDiag_ClickOKToBeginTest;

			if (MessageBox.Show(this, sMsg, sTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
			{
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_UserAbortedTest);

				SetErrorBit(26);
				SetErrorBit(27);
				return false;
			}

			const int iHard1Tests = 6;
			const int iHard2Tests = 4;
			int iTotalTests = iHard1Tests;
			// Insulation boards use only the first four entries (9KV and 1800V pairs); the 90V
			// pair is then run in FieldRecalBlueTests instead, so index 5 is measured once per
			// board.
			if (oInstrument.CalBoard == ECalibrationBoard.Insulation)
			{
				iTotalTests = iHard2Tests;
			}
			ECalibration eTest;
			CalibrationTestParameters[] cTestParams = new CalibrationTestParameters[iTotalTests];
			CalibrationTestResults[] cTestResults = new CalibrationTestResults[iTotalTests];

			// 9kv Field Recalibration Tests;
			EFieldCalibrationTest[] e9kv = new EFieldCalibrationTest[6] { EFieldCalibrationTest.Verify9KV, EFieldCalibrationTest.Verify9KV,
				EFieldCalibrationTest.Verify1800V, EFieldCalibrationTest.Verify1800V,
				EFieldCalibrationTest.Verify90V, EFieldCalibrationTest.Verify90V };

			for (int i = 0; i < iTotalTests; i++)
			{
				if (i % 2 == 0)
				{
					eTest = ECalibration.Recalibration;
				}
				else
				{
					eTest = ECalibration.Verification;
				}
				cTestParams[i] = new CalibrationTestParameters(eTest, ECalibration.Recalibration);
				cTestResults[i] = new CalibrationTestResults(eTest);
				cTestParams[i].FCTest = e9kv[i];
			}

			return RunRecalibrationTests(oInstrument, cTestParams, cTestResults);
		}

		/// <summary>
		/// Third setup, skipped for a Standard board. Runs the 90V and 3KV pairs; cancelling sets
		/// bits 28 and 29.
		/// </summary>
		private bool FieldRecalBlueTests(M4100Instrument oInstrument)
		{
			if (oInstrument.CalBoard == ECalibrationBoard.Standard)
			{
				return true;
			}


			// Query user for setup for 'BLUE' system calibration
			m_iCurrentSetup++;
			string sTitle = string.Format(SR.FldRecalDiag_RecalibrationSetupXofY, m_iCurrentSetup, m_iSetups);
			string sMsg = SR.CalVerifyDiag_ReleaseBothSafetySwitches + "\n";

			sMsg += SR.CalVerifyDiag_MakeSureBlueLVLeadClippedToBlue5KResistor;
			sMsg += SR.CalVerifyDiag_MoveBlackPlugToBlack5KConnector;
			sMsg += "\n";
			sMsg += SR.CalVerifyDiag_HoldDownBothSafetySwitches;
			sMsg += "\n";
			sMsg += SR.CalVerifyDiag_ClickOKToBeginTest;

			if (MessageBox.Show(this, sMsg, sTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
			{
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_UserAbortedTest);

				SetErrorBit(28);
				SetErrorBit(29);
				return false;
			}

			const int iHard2Tests = 4;
			int iTotalTests = iHard2Tests;
			ECalibration eTest;
			CalibrationTestParameters[] cTestParams = new CalibrationTestParameters[iTotalTests];
			CalibrationTestResults[] cTestResults = new CalibrationTestResults[iTotalTests];

			for (int i = 0; i < iHard2Tests; i++)
			{
				if (i % 2 == 0)
				{
					eTest = ECalibration.Recalibration;
				}
				else
				{
					eTest = ECalibration.Verification;
				}
				cTestParams[i] = new CalibrationTestParameters(eTest, ECalibration.Recalibration);
				cTestResults[i] = new CalibrationTestResults(eTest);
				switch (i)
				{
					case 0:
					case 1:
						cTestParams[i].FCTest = EFieldCalibrationTest.Verify90V;
						break;
					case 2:
					case 3:
						cTestParams[i].FCTest = EFieldCalibrationTest.Verify3KV;
						break;
					default:
						cTestParams[i].FCTest = EFieldCalibrationTest.Undefined;
						break;
				}
			}

			return RunRecalibrationTests(oInstrument, cTestParams, cTestResults);
		}

		/// <summary>
		/// Runs each test alone in a CalibrationTestProgress dialog by placing it in one-element
		/// arrays, then processes it against its pair. The loop index is advanced by hand: one step
		/// per test, plus an extra step to skip the verification when its recalibration step is
		/// rated badly. Returns false on any dialog exit other than OK, a failed test status, an
		/// early abort or an unsuccessful coefficient update.
		/// </summary>
		private bool RunRecalibrationTests(M4100Instrument oInstrument, CalibrationTestParameters[] cTestParams, CalibrationTestResults[] cTestResults)
		{
			// initialize variables
			List<GridRowList> lstGridRowLabels = SetupDisplayLabels(cTestParams.Length);

			// import key test plan variabls, i.e. configuration params
			BaseTestPlan oPlan = new BaseTestPlan(m_oModel);

			// create the test dialog
			DialogResult eExitType = DialogResult.None;

			CalibrationTestParameters[] cIndivTestParams = new CalibrationTestParameters[1];
			CalibrationTestResults[] cIndivTestResults = new CalibrationTestResults[1];

			// Auto-start vars
			int iPauseSec = 0;
			// Integer division: with 6 tests this is 16, with 4 tests 25.
			int iPercent = 100 / cTestParams.Length;
			int iCompleted = 0;

			// Run the tests
			for (int i = 0; i < cTestParams.Length; )
			{
				cIndivTestParams[0] = cTestParams[i];
				cIndivTestResults[0] = cTestResults[i];

				// Index 0 to 6 used both for the coefficient arrays and for the error-code bits.
				int iBit = TestToBitIndex(cIndivTestParams[0].FCTest);

				// instantiate the dialog
				CalibrationTestProgress oTestForm = new CalibrationTestProgress(oInstrument, oPlan.ConfigurationParams, cIndivTestParams, cIndivTestResults, lstGridRowLabels);
				// The first test of a stage opens without auto-start; later tests auto-start with
				// iPauseSec.
				if (i == 0)
				{
					// fool with the auto-start for the very first time in - so this the query dialog looks similar to the remainder
					eExitType = oTestForm.ShowDialog(DtaDispatcher.MainForm);
				}
				else
				{
					eExitType = oTestForm.ShowDialogAutoStart(DtaDispatcher.MainForm, iPauseSec);
				}

				oTestForm.Dispose();
				oTestForm = null;

				if (eExitType != DialogResult.OK)
				{
					return false;
				}

				if (cIndivTestResults[0].Status != TEST_STATUS.TEST_STATUS_PASS)
				{
					string sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), cIndivTestResults[0].Message), cIndivTestResults[0].MsgParameter);
					LogToFile(SR.CalVerifyDiag_TestFailed + " " + sMsg);

					// For message code 451 a voltage setup bit is set through SetVoltageErrorCode
					// before the setup-problem message.
					if ((int)cIndivTestResults[0].Message == 451)
					{
						SetVoltageErrorCode(cIndivTestParams[0].FCTest, oInstrument.CalBoard);
						MessageBox.Show(this, SR.CalVerifyDiag_TestAbortedPossibleSetupProblem, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}

				iCompleted++;

				// check to see if test was stopped.
				if (i == 0 && !CheckFldRecalAbort(cTestResults[0], cTestParams[0].FCTest))
				{
					// Only the first test of a stage is checked, and CheckFldRecalAbort acts only
					// for Verify5000R, Verify9KV, Verify90V and Verify3KV.
					MessageBox.Show(this, SR.CalVerifyDiag_TestAbortedPossibleSetupProblem, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);									
					return false;
				}

				// Recalibration step: adjust the coefficients, then either skip the paired
				// verification or send the adjusted coefficients to the instrument so the
				// verification measures with them.
				if (cIndivTestParams[0].CalibrationType == ECalibration.Recalibration)
				{
					ProcessFldRecalData(oInstrument, cIndivTestResults[0], iBit);
					// After ProcessFldRecalData both ratings are either Pass_For_SysRecal or equal
					// to each other, because ProcessRecalAndVerify copies Error or Unstable onto
					// both.
					if ((cIndivTestResults[0].GainRating != ERating.Pass_For_SysRecal) &&
						(cIndivTestResults[0].PhaseRating != ERating.Pass_For_SysRecal))
					{
						i++;
						iCompleted++;
						if ((cIndivTestResults[0].GainRating == ERating.Error) || (cIndivTestResults[0].PhaseRating == ERating.Error))
						{
							m_bFailAbsoluteError = true;
						}
						if ((cIndivTestResults[0].GainRating == ERating.Unstable) || (cIndivTestResults[0].PhaseRating == ERating.Unstable))
						{
							m_bFailUnstableError = true;
						}
						if ((cIndivTestResults[0].GainRating == ERating.Fail) || (cIndivTestResults[0].PhaseRating == ERating.Fail))
						{
							m_bFail = true;
						}
					}
					else
					{
						ComResult oResult = oInstrument.RunM4100UpdateSysCal(cIndivTestParams[0].FCTest, m_fNewGainCoeffs[iBit], m_fNewPhaseCoeffs[iBit]);
						if (oResult.Status != TEST_STATUS.TEST_STATUS_PASS)
						{
							string sMsg = SR.FldRecalDiag_UnableToAdjustCalibrationCoefficients;
							sMsg += string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oResult.Message), oResult.MsgParameter);
							MessageBox.Show(this, sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					}
				}
				else
				{
					// Verification step: compares against the preceding recalibration result at i
					// - 1.
					ProcessFldVerifyData(oInstrument, cTestResults[i - 1], cTestResults[i], iBit);
				}
				i++;

				// With 6 tests iPercent is 16, so after the first pair i = 2 and iPauseSec = 32;
				// the row then shows cTestResults[0], which ProcessFldVerifyData has given the
				// verification's ratings.
				iPauseSec = (i) * iPercent;
				// results are displayed once per recalibration / verification pair,
				// using the recalibration entry of that pair
				if (i % 2 == 0)
				{
					int iVerificationIndex = i - 2;
					UpdateResultsGrid(cTestResults[iVerificationIndex]);
				}
			}

			// Enabled after each completed stage, even if a later stage then stops the run.
			btnPrintReport.Enabled = true;

			return true;
		}

		/// <summary>
		/// Rates one recalibration measurement and adjusts the coefficients for index iTestIdx.
		/// Gain: |ErrorRes| of 2.0 or more is Error, a max-min spread above 0.2 is Unstable,
		/// otherwise ErrorRes/100 is added to the gain coefficient (ErrorRes 0.5 adds 0.005). Phase
		/// uses the same scheme with limits 0.2 and 0.02 on SinTheta corrected by the pole term.
		/// </summary>
		private void ProcessFldRecalData(MInstrument oInstrument, CalibrationTestResults oTestResults, int iTestIdx)
		{
			const double UNITY_GAIN_ERR_ERROR = 2.0;
			const double UNITY_GAIN_ERR_OOR = 0.2;
			const double UNITY_ANGLE_ERR = 0.2;
			const double UNITY_ANGLE_OOR = 0.02;
			double dDevErrorRes;
			double dDevErrorResSpread;
			double dDevSinTheta;
			double dDevSinThetaSpread;
			double dPoleFreq;

			// 0. Initialize the ratings
			oTestResults.GainRating = ERating.Fail;
			oTestResults.PhaseRating = ERating.Fail;

			// 1. Process the test results
			dDevErrorRes = Math.Abs(oTestResults.ErrorRes);
			dDevErrorResSpread = Math.Abs(oTestResults.MaxErrorRes - oTestResults.MinErrorRes);
			if (dDevErrorRes >= UNITY_GAIN_ERR_ERROR)
			{
				oTestResults.GainRating = ERating.Error;
			}
			else if (dDevErrorResSpread > UNITY_GAIN_ERR_OOR)
			{
				oTestResults.GainRating = ERating.Unstable;
			}
			else
			{
				m_fNewGainCoeffs[iTestIdx] += (float)(oTestResults.ErrorRes / 100.0);
				oTestResults.GainRating = ERating.Pass_For_SysRecal;
			}

			dPoleFreq = CalcPoleFreq(oTestResults.PoleFreq);
			// With PoleFreq 1000, CalcPoleFreq gives about 0.00315, adding about 0.0055 to
			// SinTheta before the 0.2 limit is applied.
			dDevSinTheta = Math.Abs(oTestResults.SinTheta + dPoleFreq * 1.7453292519943295);
			dDevSinThetaSpread = Math.Abs(oTestResults.MaxSinTheta - oTestResults.MinSinTheta);
			if (dDevSinTheta >= UNITY_ANGLE_ERR)
			{
				oTestResults.PhaseRating = ERating.Error;
			}
			else if (dDevSinThetaSpread > UNITY_ANGLE_OOR)
			{
				oTestResults.PhaseRating = ERating.Unstable;
			}
			else
			{
				// With SinTheta 0.1 and the pole term 0.00315 the phase coefficient drops by about
				// 0.0573 + 0.00315 = 0.0604.
				m_fNewPhaseCoeffs[iTestIdx] -= (float)(oTestResults.SinTheta * 0.5729577951308232);
				m_fNewPhaseCoeffs[iTestIdx] -= (float)dPoleFreq;
				oTestResults.PhaseRating = ERating.Pass_For_SysRecal;
			}

			// The spreads, not the deviations, are passed on; they are logged when a rating is
			// Unstable.
			ProcessRecalAndVerify(oTestResults, iTestIdx, dDevErrorResSpread, dDevSinThetaSpread);
		}

		/// <summary>
		/// Rates the verification measurement and writes the same ratings into the paired
		/// recalibration result, which UpdateResultsGrid displays. Gain: 2.0 or more Error, spread
		/// above 0.2 Unstable, above 0.5 Fail; otherwise Pass. Phase uses 0.2, 0.02 and 0.04.
		/// </summary>
		private void ProcessFldVerifyData(M4100Instrument oInstrument, CalibrationTestResults oRecalResults, CalibrationTestResults oVerifyResults, int iTestIdx)
		{
			const double UNITY_GAIN_ERR_ERROR = 2.0;
			const double UNITY_GAIN_ERR_OOR = 0.2;
			const double UNITY_ANGLE_ERR = 0.2;
			const double UNITY_ANGLE_OOR = 0.02;
			const double UNITY_PASS_OK = 0.5;	// If the dev is less than 0.5, the pass or fail stays the same for the verify step
			const double UNITY_ANGLE_PASS_OK = 0.04;
			double dDevErrorResSpread;
			double dDevSinThetaSpread;
			double dPoleFreq;
			double dDevErrorRes;
			double dDevSinTheta2;

			// 1. Process the test results
			dDevErrorRes = Math.Abs(oVerifyResults.ErrorRes);
			dDevErrorResSpread = Math.Abs(oVerifyResults.MaxErrorRes - oVerifyResults.MinErrorRes);

			if (dDevErrorRes >= UNITY_GAIN_ERR_ERROR)
			{
				oRecalResults.GainRating = oVerifyResults.GainRating = ERating.Error;
			}
			else if (dDevErrorResSpread > UNITY_GAIN_ERR_OOR)
			{
				oRecalResults.GainRating = oVerifyResults.GainRating = ERating.Unstable;
			}
			else if (dDevErrorRes > UNITY_PASS_OK)
			{
				oRecalResults.GainRating = oVerifyResults.GainRating = ERating.Fail;
				m_fNewGainCoeffs[iTestIdx] = 1.0f;		// External entry will cause an update
			}
			else
			{
				// Remember verify passed, but use the error for the adjustment if applicable
				oRecalResults.GainRating = oVerifyResults.GainRating = ERating.Pass;
				// Sometimes the adjustment could be adverse.  This means we keep from making bad changes
				double dTempDevErrorRes = Math.Abs(oRecalResults.ErrorRes);
				// If the verification error (say 0.3) exceeds the recalibration error (say 0.1),
				// the gain coefficient goes back to the instrument's value; otherwise the
				// recalibration entry takes the verification error, so the grid shows 0.3.
				if (dDevErrorRes > dTempDevErrorRes)
				{
					m_fNewGainCoeffs[iTestIdx] = oInstrument.GainCoeffs[iTestIdx];
				}
				else
				{
					// also use the previous error
					oRecalResults.ErrorRes = oVerifyResults.ErrorRes;
				}
			}

			dDevSinTheta2 = oVerifyResults.SinTheta;
			dPoleFreq = CalcPoleFreq(oVerifyResults.PoleFreq);
			dDevSinTheta2 += dPoleFreq * 1.7453292519943295;
			dDevSinTheta2 = Math.Abs(dDevSinTheta2);
			dDevSinThetaSpread = Math.Abs(oVerifyResults.MaxSinTheta - oVerifyResults.MinSinTheta);
			if (dDevSinTheta2 >= UNITY_ANGLE_ERR)
			{
				oRecalResults.PhaseRating = oVerifyResults.PhaseRating = ERating.Error;
			}
			else if (dDevSinThetaSpread > UNITY_ANGLE_OOR)
			{
				oRecalResults.PhaseRating = oVerifyResults.PhaseRating = ERating.Unstable;
			}
			else if (dDevSinTheta2 > UNITY_ANGLE_PASS_OK)
			{
				oRecalResults.PhaseRating = oVerifyResults.PhaseRating = ERating.Fail;
				m_fNewPhaseCoeffs[iTestIdx] = 1.0f;		// External entry will cause an update
			}
			else
			{
				// Remember verify passed, but use the error for the adjustment if applicable
				oRecalResults.PhaseRating = oVerifyResults.PhaseRating = ERating.Pass;
				// Sometimes the adjustment could be adverse.  This means we keep from making bad changes
				double dTempDevSinTheta2 = oRecalResults.SinTheta + dPoleFreq * 1.7453292519943295;
				dTempDevSinTheta2 = Math.Abs(dTempDevSinTheta2);
				// Same rule for phase, comparing corrected SinTheta magnitudes of the verification
				// and recalibration.
				if (dDevSinTheta2 > dTempDevSinTheta2)
				{
					m_fNewPhaseCoeffs[iTestIdx] = oInstrument.PhaseCoeffs[iTestIdx];
				}
				else
				{
					// also use the previous error
					oRecalResults.SinTheta = oVerifyResults.SinTheta;
				}
			}

			ProcessRecalAndVerify(oVerifyResults, iTestIdx, dDevErrorResSpread, dDevSinThetaSpread);

			// Copied after ProcessRecalAndVerify, which may have turned both ratings into Error or
			// Unstable.
			oRecalResults.GainRating = oVerifyResults.GainRating;
			oRecalResults.PhaseRating = oVerifyResults.PhaseRating;
			// Checking only GainRating for Error and Unstable is enough, since
			// ProcessRecalAndVerify makes both ratings equal in those cases.
			if (oRecalResults.GainRating == ERating.Error)
			{
				m_bFailAbsoluteError = true;
			}
			if (oRecalResults.GainRating == ERating.Unstable)
			{
				m_bFailUnstableError = true;
			}
			if ((oRecalResults.GainRating == ERating.Fail) || (oRecalResults.PhaseRating == ERating.Fail))
			{
				m_bFail = true;
			}
		}

		/// <summary>
		/// Rebuilds the error bits for one index and normalises the ratings. Gain Error or Unstable
		/// sets bit idx+8, phase sets bit idx, and any rating that is negative in ERating sets bit
		/// idx+16; for index 3 a gain Error sets bit 11. Then Unstable on either side makes both
		/// Unstable, Error makes both Error, and Error wins because it is checked last.
		/// </summary>
		private void ProcessRecalAndVerify(CalibrationTestResults oTestResults, int iTestIdx, double dDevErrorRes, double dDevSinTheta)
		{
			// Processing for recalibration and verify
			ClearErrorBit(iTestIdx);
			ClearErrorBit(iTestIdx + 8);
			ClearErrorBit(iTestIdx + 16);
			if (oTestResults.GainRating == ERating.Error)
			{
				// Set this complete range bad
				SetErrorBit(iTestIdx + 8);
				string msg = DtaLib.Localizer.EnumString(typeof(ECurrentRange), oTestResults.CurrentRange);
				msg += SR.CalVerifyDiag_PctErrorResistance + oTestResults.ErrorRes.ToString("0.0000");
				LogToFile(msg);
			}
			if (oTestResults.PhaseRating == ERating.Error)
			{
				// Set this complete range bad
				SetErrorBit(iTestIdx);
				string msg = DtaLib.Localizer.EnumString(typeof(ECurrentRange), oTestResults.CurrentRange);
				// The custom "%" format multiplies by 100, so SinTheta 0.05 prints as 5.000000 %.
				msg += SR.CalVerifyDiag_SinTheta + oTestResults.SinTheta.ToString("0.000000 %");
				LogToFile(msg);
			}
			if (oTestResults.GainRating == ERating.Unstable)
			{
				// Set this complete range bad
				SetErrorBit(iTestIdx + 8);
				string msg = DtaLib.Localizer.EnumString(typeof(ECurrentRange), oTestResults.CurrentRange);
				msg += SR.FldRecalDiag_PctErrorResistanceDifference + dDevErrorRes.ToString("0.000000 %");
				LogToFile(msg);
			}
			if (oTestResults.PhaseRating == ERating.Unstable)
			{
				// Set this complete range bad
				SetErrorBit(iTestIdx);
				string msg = DtaLib.Localizer.EnumString(typeof(ECurrentRange), oTestResults.CurrentRange);
				msg += SR.FldRecalDiag_SinThetaDifference + dDevSinTheta.ToString("0.000000 %");
				LogToFile(msg);
			}
			if ((oTestResults.GainRating < 0) || (oTestResults.PhaseRating < 0))
			{
				// Set this complete range bad
				SetErrorBit(iTestIdx + 16);
				string msg = DtaLib.Localizer.EnumString(typeof(ECurrentRange), oTestResults.CurrentRange);
				if ((oTestResults.GainRating == ERating.Unstable) || (oTestResults.PhaseRating == ERating.Unstable))
				{
					msg += SR.FldRecalDiag_RangeMeasurementUnstable;
					LogToFile(msg);
				}
				else
				{
					msg += SR.FldRecalDiag_OutsideCalibrationLimits;
					LogToFile(msg);
				}
			}
			// By setting these states it will allow new coefficients to be written for those cases, 
			// without changing anything else!! The ERating scale is a bit convoluted.
			if ((oTestResults.GainRating == ERating.Unstable) || (oTestResults.PhaseRating == ERating.Unstable))
			{
				oTestResults.GainRating = ERating.Unstable;
				oTestResults.PhaseRating = ERating.Unstable;
				// Coefficients are reset to gain 1.0 and phase 0.0 for this index.
				m_fNewGainCoeffs[iTestIdx] = 1.0f;
				m_fNewPhaseCoeffs[iTestIdx] = 0.0f;
			}
			if ((oTestResults.GainRating == ERating.Error) || (oTestResults.PhaseRating == ERating.Error))
			{
				oTestResults.GainRating = ERating.Error;
				oTestResults.PhaseRating = ERating.Error;
				m_fNewGainCoeffs[iTestIdx] = 1.0f;
				m_fNewPhaseCoeffs[iTestIdx] = 0.0f;
			}
		}

		/// <summary>
		/// Returns 55 × dValue × 1e-9 × 57.29577951308232; for dValue = 1000 that is about 0.00315.
		/// </summary>
		private double CalcPoleFreq(double dValue)
		{
			return (55.0 * dValue * 1.0E-9 * 57.29577951308232);
		}

		/// <summary>
		/// Maps the seven test kinds to indexes 0 to 6. Any other value, including Undefined,
		/// yields 0, the same index as Verify5000R.
		/// </summary>
		private int TestToBitIndex(EFieldCalibrationTest eTest)
		{
			int iIndex = 0;
			switch (eTest)
			{
				case EFieldCalibrationTest.Verify5000R:
					iIndex = 0;
					break;
				case EFieldCalibrationTest.Verify500R:
					iIndex = 1;
					break;
				case EFieldCalibrationTest.Verify50R:
					iIndex = 2;
					break;
				case EFieldCalibrationTest.Verify9KV:
					iIndex = 3;
					break;
				case EFieldCalibrationTest.Verify1800V:
					iIndex = 4;
					break;
				case EFieldCalibrationTest.Verify90V:
					iIndex = 5;
					break;
				case EFieldCalibrationTest.Verify3KV:
					iIndex = 6;
					break;
			}
			return iIndex;
		}


		/// <summary>
		/// Early sanity check on the first test of a stage, with setup bits 24 (5000R), 26 (9KV) or
		/// 28 (90V and 3KV); other tests return true. The bit is cleared, then set and false
		/// returned when |ErrorRes| is 20 or more, so ErrorRes -25 aborts and 19.9 continues.
		/// </summary>
		private bool CheckFldRecalAbort(CalibrationTestResults oResults, EFieldCalibrationTest eTest)
		{
			double dDevErrorRes = Math.Abs(oResults.ErrorRes);
			int iIndex = 0;
			switch (eTest)
			{
				case EFieldCalibrationTest.Verify5000R:
					iIndex = 24;
					break;
				case EFieldCalibrationTest.Verify9KV:
					iIndex = 26;
					break;
				case EFieldCalibrationTest.Verify90V:
				case EFieldCalibrationTest.Verify3KV:
					iIndex = 28;
					break;
				default:
					return true;
			}

			// Pull the error bit, plenty of time for retest;
			ClearErrorBit(iIndex);

			// Check the results and abort if the problem is a setup (range or module) problem
			if (dDevErrorRes >= 20.0)
			{
				// Set this complete range bad and abort
				SetErrorBit(iIndex);
				LogToFile(SR.CalVerifyDiag_TestAborted + " " + SR.CalVerifyDiag_PctErrorResistance + dDevErrorRes.ToString("0.00"));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends one result row: the incremented RowCount is the new row's index, so the first
		/// call writes row 4. Ratings get "**" for Unstable and "*" for Error.
		/// </summary>
		private void UpdateResultsGrid(CalibrationTestResults oResults)
		{
			recalGrid1.BeginUpdate();

			++recalGrid1.RowCount;
			int iRow = recalGrid1.RowCount;
			recalGrid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.Invisible, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(iRow, C1_HIDDEN1));
			recalGrid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.Invisible, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(iRow, C1_HIDDEN2));
			recalGrid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.ReadOnly, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(iRow));

			recalGrid1[iRow, C1_RANGE].Text = DtaLib.Localizer.EnumString(typeof(ECurrentRange), oResults.CurrentRange);
			recalGrid1[iRow, C1_LIMITS1].Text = SR.CalVerifyDiag_PlusMinusZeroPtFivePct;
			recalGrid1[iRow, C1_LIMITS2].Text = SR.CalVerifyDiag_PlusMinusPtZeroFourPct;
			recalGrid1[iRow, C1_PCTERROR1].Text = oResults.ErrorRes.ToString("0.0000");
			recalGrid1[iRow, C1_PCTERROR2].Text = oResults.SinTheta.ToString("0.0000");
			string sRating = DtaLib.Localizer.EnumString(typeof(ERating), oResults.GainRating);
			if (oResults.GainRating == ERating.Unstable)
			{
				sRating += "**";
			}
			else if (oResults.GainRating == ERating.Error)
			{
				sRating += "*";
			}
			recalGrid1[iRow, C1_RATING1].Text = sRating;
			sRating = DtaLib.Localizer.EnumString(typeof(ERating), oResults.PhaseRating);
			if (oResults.PhaseRating == ERating.Unstable)
			{
				sRating += "**";
			}
			else if (oResults.PhaseRating == ERating.Error)
			{
				sRating += "*";
			}
			recalGrid1[iRow, C1_RATING2].Text = sRating;

			recalGrid1.EndUpdate();
		}

		/// <summary>
		/// Fills the value column. The row 3 label switches to the M4151 text for any board other
		/// than Standard.
		/// </summary>
		private void RefreshIDGrid(M4100Instrument oInstrument)
		{
			idGrid[RSERIALNUM, CVALUES].Text = oInstrument.SerialNumber;
			idGrid[RM415x_SERIALNUM, CVALUES].Text = oInstrument.CalBoardSerial;
			idGrid[RFIRMWARE_VERSION, CVALUES].Text = oInstrument.FirmwareRevision;
			idGrid[RAMPLIFIER_VERSION, CVALUES].Text = oInstrument.AmpVersion;
			idGrid[RM415x_SERIALNUM, CLABELS].Text = SR.CalVerifyDiag_M4150SerialNumber;
			if (oInstrument.CalBoard != ECalibrationBoard.Standard)
			{
				idGrid[RM415x_SERIALNUM, CLABELS].Text = SR.CalVerifyDiag_M4151SerialNumber;
			}
		}

		/// <summary>
		/// Builds one GridRowList of four empty-valued labels per test, one for each
		/// CalibrationTestProgress dialog.
		/// </summary>
		private List<GridRowList> SetupDisplayLabels(int iCount)
		{
			List<GridRowList> oDisplayLabels = new List<GridRowList>();

			for (; iCount > 0; iCount--)
			{
				GridRowList oLabels = new GridRowList();
				oLabels.AddRow(SR.CalVerifyDiag_CurrentRangeInMilliAmps, string.Empty);
				oLabels.AddRow(SR.CalVerifyDiag_TestVoltageInkV, string.Empty);
				oLabels.AddRow(SR.CalVerifyDiag_ResistorInOhms, string.Empty);
				oLabels.AddRow(SR.CalVerifyDiag_TestMode, string.Empty);
				oDisplayLabels.Add(oLabels);
			}

			return oDisplayLabels;
		}

		/// <summary>
		/// FIELDCAL log is created with its header only once and is appended to across runs;
		/// CURRFCAL log is overwritten on each run. Any exception leaves the run going without a
		/// log header.
		/// </summary>
		private void StartLogFile(M4100Instrument oInstrument)
		{
			// Create the file if it doesn't exist
			try
			{
				if (!File.Exists(m_sPath_FIELDCALdotLOG))
				{
					File.Create(m_sPath_FIELDCALdotLOG).Close();
					File.WriteAllText(m_sPath_FIELDCALdotLOG, SR.FldRecalDiag_FIELDCALdotLOG + "\r\n");
				}
				File.WriteAllText(m_sPath_CURRFCALdotLOG, SR.FldRecalDiag_CURRFCALdotLOG + "\r\n");
				string sSoftwareVersion = AttributesHelper.VersionString;

				// Update the file with test information
				LogToFile("");
				// Fixed format strings; "hh" is a 12-hour clock with no AM/PM marker.
				LogToFile(SR.CalVerifyDiag_TestDate + " " + DateTime.Now.ToString("MM/dd/yyyy")); // don't use culture (swapping day v. months a mess)
				LogToFile(SR.CalVerifyDiag_TestTime + " " + DateTime.Now.ToString("hh:mm:ss")); // again, don't adjust date/time to other cultures
				LogToFile(SR.CalVerifyDiag_FirmwareVersion + " " + oInstrument.FirmwareRevision);
				LogToFile(SR.FldRecalDiag_AmplifierVersion + " " + oInstrument.AmpVersion);
				LogToFile(SR.CalVerifyDiag_SoftwareVersion + " " + sSoftwareVersion);
				LogToFile(SR.Diagnostic_M4100SerialNumber + ": " + oInstrument.SerialNumber);
				if (oInstrument.CalBoard == ECalibrationBoard.Standard)
				{
					LogToFile(SR.CalVerifyDiag_M4150SerialNumber + ": " + oInstrument.CalBoardSerial);
				}
				else
				{
					LogToFile(SR.CalVerifyDiag_M4151SerialNumber + ": " + oInstrument.CalBoardSerial);
				}
			}
			catch
			{
				// no FieldCal.log
			}
		}

		/// <summary>
		/// Logs the top four hex digits, bits 16 to 31: with bits 24 and 25 set, "03000000" becomes
		/// "0-3-0-0 H".
		/// </summary>
		private void LogErrorCode()
		{
			string sData = m_uiErrorCode.ToString("X8");
			string sLogSeq = string.Format("{0}-{1}-{2}-{3} H", sData[0], sData[1], sData[2], sData[3]);
			LogToFile(SR.CalVerifyDiag_FinalErrorCode + " " + sLogSeq);
		}

		/// <summary>
		/// Appends the line to both logs; any exception is ignored so logging never stops a test.
		/// </summary>
		private void LogToFile(string sMsg)
		{
			try
			{
				string sTextToFile = sMsg + "\r\n";
				// do not use 'FileHelper.WriteAllText' because it doesn't support appending to file
				// and it doesn't track archive/read-only mechanics
				File.AppendAllText(m_sPath_FIELDCALdotLOG, sTextToFile);
				File.AppendAllText(m_sPath_CURRFCALdotLOG, sTextToFile);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Tries the session logs folder, then the personal default, creating it if needed. The
		/// first folder that works sets both paths; if both fail the paths keep their previous
		/// values.
		/// </summary>
		void InitializeLogPaths()
		{
			string[] sLogFolders = new string[] {
				Dta.SessionPreferences.LogsFolder,
				// make sure there's a fallback if the usual folders don't work
				FileHelper.DefaultPersonalLogsFolder
			};

			for (int i = 0; i < sLogFolders.Length; i++)
			{
				try
				{
					// Make sure the directory exists to save files
					if (!Directory.Exists(sLogFolders[i]))
					{
						Directory.CreateDirectory(sLogFolders[i]);
					}

					// Build the paths of the field calibration logs
					m_sPath_FIELDCALdotLOG = Path.Combine(sLogFolders[i], SR.FldRecalDiag_FIELDCALdotLOG);
					m_sPath_CURRFCALdotLOG = Path.Combine(sLogFolders[i], SR.FldRecalDiag_CURRFCALdotLOG);

				}
				catch (Exception)
				{
					s_oLog.Debug("FieldRecalibrationPanel:  Unable to create Log Folder: " + sLogFolders[i]);
					continue;
				}

				// if it worked, we can move on
				break;
			}
		}

		/// <summary>
		/// iBit must be 0 to 31 for the uint mask.
		/// </summary>
		private void SetErrorBit(int iBit)
		{
			uint mask = ((uint)1) << iBit;
			m_uiErrorCode |= mask;
		}

		private void ClearErrorBit(int iBit)
		{
			uint mask = ~(((uint)1) << iBit);
			m_uiErrorCode &= mask;
		}

		/// <summary>
		/// Sets the voltage bit of the setup the test belongs to: 25 for the first, 27 for the
		/// second, 29 for the third. 90V is in the second setup for a Standard board and the third
		/// for Insulation, so it depends on the board.
		/// </summary>
		private void SetVoltageErrorCode(EFieldCalibrationTest eTest, ECalibrationBoard eBoardType)
		{
			switch (eTest)
			{
				case EFieldCalibrationTest.Verify5000R:
				case EFieldCalibrationTest.Verify500R:
				case EFieldCalibrationTest.Verify50R:
					SetErrorBit(25);
					break;
				case EFieldCalibrationTest.Verify9KV:
				case EFieldCalibrationTest.Verify1800V:
					SetErrorBit(27);
					break;
				case EFieldCalibrationTest.Verify90V:
					if (eBoardType == ECalibrationBoard.Standard)
					{
						SetErrorBit(27);
					}
					else
					{
						SetErrorBit(29);
					}
					break;
				case EFieldCalibrationTest.Verify3KV:
					SetErrorBit(29);
					break;
				case EFieldCalibrationTest.Verify300V:
					SetErrorBit(30);
					break;
				case EFieldCalibrationTest.Verify30V:
				case EFieldCalibrationTest.Verify3V:
					SetErrorBit(31);
					break;
				default:
					// nothing with undefined
					break;
			}
		}
		#endregion

		#region Status Line

		/// <summary>
		/// Replaces the status box text; the box is kept read-only.
		/// </summary>
		private void UpdateStatusLine(string sMsg)
		{
			textBox1.Clear();
			textBox1.Text = sMsg;
			textBox1.ReadOnly = true;

		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Builds a report preview from the text now in the grids: the four identification values,
		/// then each result row from 4 to RowCount. For each row it passes range, resistance
		/// limits, percent error and rating, then power factor limits, percent error and rating.
		/// The status line becomes the notification.
		/// </summary>
		private void btnPrintReport_Click(object sender, EventArgs e)
		{
			CalibrationVerificationReportParameters rptCalibrationResults =
				new CalibrationVerificationReportParameters();

			rptCalibrationResults.M4100SerialNumber =
				idGrid[RSERIALNUM, CVALUES].Text;
			rptCalibrationResults.M415xSerialNumber =
				idGrid[RM415x_SERIALNUM, CVALUES].Text;
			rptCalibrationResults.FirmwareVersion =
				idGrid[RFIRMWARE_VERSION, CVALUES].Text;
			rptCalibrationResults.AmplifierFirmwareVersion =
				idGrid[RAMPLIFIER_VERSION, CVALUES].Text;

			for (int i = 4; i <= recalGrid1.RowCount; i++)
			{
				string sRange, sResistance, sLimitsLabel, sRating, sPFLimitsLabel, sPFError, sPFRating;

				sRange = recalGrid1[i, C1_RANGE].Text;
				sResistance = recalGrid1[i, C1_LIMITS1].Text;
				sLimitsLabel = recalGrid1[i, C1_PCTERROR1].Text;
				sRating = recalGrid1[i, C1_RATING1].Text;
				sPFLimitsLabel = recalGrid1[i, C1_LIMITS2].Text;
				sPFError = recalGrid1[i, C1_PCTERROR2].Text;
				sPFRating = recalGrid1[i, C1_RATING2].Text;

				rptCalibrationResults.AddCalibrationVerificationTestResult(
					sRange, sResistance, sLimitsLabel, sRating, sPFLimitsLabel,
					sPFError, sPFRating);
			}

			rptCalibrationResults.Notification = textBox1.Text;

			rptCalibrationResults.Type = new CalibrationVerificationReportType();
			CalibrationVerificationReportContents rptReportContents =
				(CalibrationVerificationReportContents)rptCalibrationResults.Type.GetContents();
			rptReportContents.IncludeCertificateInfo = false;
			rptCalibrationResults.Contents = rptReportContents;
			rptCalibrationResults.Style.TitleText = SR.FldRecalDiag_RecalibrationReportTitle;
			rptCalibrationResults.ReportTimeUnits = TabPanelBase.SessionPreferences.UnitsTime;

			ReportHelper.RenderReport(Obsaro.Reporting.Services.EReportOutput.Preview,
				rptCalibrationResults, Dispatcher.MainForm);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Builds the grids and controls with "$" placeholder texts. recalGrid1 gets 9 columns, 3
		/// header rows with a taller row 3, and covered ranges joining the banner, the two header
		/// blocks and the range header. idGrid gets 2 columns and 5 rows with a read-only value
		/// column. The print button's Click is wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.recalGrid1 = new Obsaro.UI.Grid.BoundGrid();
			this.idGrid = new Obsaro.UI.Grid.BoundGrid();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.btnPrintReport = new Obsaro.UI.Shared.HintPanelButton(this.components);
			((System.ComponentModel.ISupportInitialize)(this.recalGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.idGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// recalGrid1
			// 
			this.recalGrid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.recalGrid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
			this.recalGrid1.ColCount = 9;
			this.recalGrid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
				new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 75),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 3),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 100),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 100),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 100),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 3),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 100),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 100),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 100)});
			this.recalGrid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
				Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 9),
				Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 9),
				Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 2, 5),
				Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 3, 1)});
			this.recalGrid1.DefaultColWidth = 100;
			this.recalGrid1.DefaultRowHeight = 23;
			this.recalGrid1.ForceGridToExactSize = false;
			this.recalGrid1.ForceVerticalFitToParent = false;
			this.recalGrid1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.recalGrid1.HighlightFrozenLine = false;
			this.recalGrid1.HMargin = 10;
			this.recalGrid1.HorizontalThumbTrack = true;
			this.recalGrid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.recalGrid1.HScrollPixel = true;
			this.recalGrid1.Location = new System.Drawing.Point(136, 171);
			this.recalGrid1.MaxRows = -1;
			this.recalGrid1.Name = "recalGrid1";
			this.recalGrid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.recalGrid1.Properties.MarkColHeader = false;
			this.recalGrid1.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Column Header";
			gridRangeStyle1.StyleInfo.Text = "$Calibration Verification Tests";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle2.StyleInfo.Text = "$Range";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle4.StyleInfo.Text = "$Resistance";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Text = "$Power Factor";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
			gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle8.StyleInfo.Text = "";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			gridRangeStyle9.StyleInfo.Text = "$Limits after Recalibration";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.Text = "$%Error after Recalibration";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.Text = "$Rating";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.StyleInfo.Text = "$Limits after Recalibration";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.Text = "$%Error after Recalibration";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.StyleInfo.Text = "$Rating";
			this.recalGrid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
			this.recalGrid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll
				| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid
				| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders
				| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders
				| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds;
			this.recalGrid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.recalGrid1.RowCount = 3;
			this.recalGrid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
				new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
				new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 49)});
			this.recalGrid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.recalGrid1.Size = new System.Drawing.Size(725, 120);
			this.recalGrid1.SizingParent = this;
			this.recalGrid1.SmartSizeBox = false;
			this.recalGrid1.TabIndex = 0;
			this.recalGrid1.ThemesEnabled = true;
			this.recalGrid1.UseNewLayoutApproach = false;
			this.recalGrid1.UseRightToLeftCompatibleTextBox = true;
			this.recalGrid1.VerticalThumbTrack = true;
			this.recalGrid1.VMargin = 10;
			this.recalGrid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.recalGrid1.VScrollPixel = true;
			this.recalGrid1.WatermarkString = null;
			this.recalGrid1.WrapByColumns = false;
			// 
			// idGrid
			// 
			this.idGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.idGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
			this.idGrid.ColCount = 2;
			this.idGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
				new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 327),
				new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103)});
			this.idGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
				Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2)});
			this.idGrid.DefaultColWidth = 100;
			this.idGrid.DefaultRowHeight = 23;
			this.idGrid.ForceGridToExactSize = false;
			this.idGrid.ForceVerticalFitToParent = false;
			this.idGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.idGrid.HighlightFrozenLine = false;
			this.idGrid.HMargin = 10;
			this.idGrid.HorizontalThumbTrack = true;
			this.idGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.idGrid.HScrollPixel = true;
			this.idGrid.Location = new System.Drawing.Point(136, 3);
			this.idGrid.MaxRows = -1;
			this.idGrid.Name = "idGrid";
			this.idGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.idGrid.Properties.MarkColHeader = false;
			this.idGrid.Properties.MarkRowHeader = false;
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle15.StyleInfo.BaseStyle = "Column Header";
			gridRangeStyle15.StyleInfo.Text = "$Instrument Identification";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle16.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle16.StyleInfo.Text = "$Serial Number";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 5, 2);
			gridRangeStyle17.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle18.StyleInfo.Text = "$Instrument Firmware Version";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle19.StyleInfo.Text = "$Instrument Amplifier Version";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
			gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle20.StyleInfo.Text = "$M4150 Serial Number";
			this.idGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
				gridRangeStyle15,
				gridRangeStyle16,
				gridRangeStyle17,
				gridRangeStyle18,
				gridRangeStyle19,
				gridRangeStyle20});
			this.idGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll
				| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid
				| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders
				| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders
				| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds;
			this.idGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.idGrid.RowCount = 5;
			this.idGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
				new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.idGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.idGrid.Size = new System.Drawing.Size(475, 137);
			this.idGrid.SizingParent = this;
			this.idGrid.SmartSizeBox = false;
			this.idGrid.TabIndex = 1;
			this.idGrid.ThemesEnabled = true;
			this.idGrid.UseNewLayoutApproach = false;
			this.idGrid.UseRightToLeftCompatibleTextBox = true;
			this.idGrid.VerticalThumbTrack = true;
			this.idGrid.VMargin = 10;
			this.idGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.idGrid.VScrollPixel = true;
			this.idGrid.WatermarkString = null;
			this.idGrid.WrapByColumns = false;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.AliceBlue;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.ForeColor = System.Drawing.Color.DarkBlue;
			this.textBox1.Location = new System.Drawing.Point(67, 330);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.textBox1.Size = new System.Drawing.Size(833, 68);
			this.textBox1.TabIndex = 4;
			this.textBox1.Text = "$Status";
			// 
			// btnPrintReport
			// 
			this.btnPrintReport.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
			this.btnPrintReport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrintReport.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnPrintReport.Location = new System.Drawing.Point(617, 42);
			this.btnPrintReport.Name = "btnPrintReport";
			this.btnPrintReport.Size = new System.Drawing.Size(191, 58);
			this.btnPrintReport.TabIndex = 6;
			this.btnPrintReport.Text = "$Print Recalibration Report";
			this.btnPrintReport.UseVisualStyleBackColor = false;
			this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
			// 
			// FieldRecalibrationPanel
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.btnPrintReport);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.idGrid);
			this.Controls.Add(this.recalGrid1);
			this.Name = "FieldRecalibrationPanel";
			this.Size = new System.Drawing.Size(1009, 521);
			this.Controls.SetChildIndex(this.recalGrid1, 0);
			this.Controls.SetChildIndex(this.idGrid, 0);
			this.Controls.SetChildIndex(this.textBox1, 0);
			this.Controls.SetChildIndex(this.btnPrintReport, 0);
			((System.ComponentModel.ISupportInitialize)(this.recalGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.idGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
