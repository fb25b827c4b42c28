using log4net;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.IO;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;
using Dta = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher;
using System.Collections.Generic;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Summary description for ObsaroTTRPanel.
	/// </summary>
	public partial class ObsaroTTRPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
	{
		#region Constants ----------------------------------------------------------------------
		// Data Grid
		// - Columns
		protected const int CADD_BUTTON = 1;
		protected const int CROWNUM = 2;
		protected const int CLABEL1 = 3;
		protected const int CHV = 4;
		protected const int CTCWINDING1 = 5;
		protected const int CLABEL2 = 6;
		protected const int CTCWINDING2 = 7;
		protected const int CHV_KV = 8;
		protected const int CHV_KA = 9;
		protected const int CLV = 10;
		protected const int CLV_KV = 11;
		protected const int CLV_KA = 12;
		protected const int CRATIO = 13;
		protected const int CMINLIMIT = 14;
		protected const int CMAXLIMIT = 15;
		protected const int CTESTKV = 16;
		protected const int CINVISIBLE1 = 17;
		protected const int CPHASE1_RATIO = 18;
		protected const int CPHASE1_DEVN = 19;
		protected const int CPHASE1_ANGLE = 20;
		protected const int CPHASE1_POLARITY = 21;
		protected const int CPHASE2_RATIO = 22;
		protected const int CPHASE2_DEVN = 23;
		protected const int CPHASE2_ANGLE = 24;
		protected const int CPHASE3_RATIO = 25;
		protected const int CPHASE3_DEVN = 26;
		protected const int CPHASE3_ANGLE = 27;
		protected const int CINVISIBLE2 = 28;
		protected const int CEXPSYS = 29;
		protected const int CEXBUTTON = 30;
		protected const int CTESTRATING = 31;
		protected const int CTESTRICON = 32;
		protected const int CINVISIBLE3 = 33;
		protected const int CNOTES = 34;
		protected const int CNOTESBUTTON = 35;
		protected const int CDELBUTTON = 36;
		// - Column Headers
		protected const int CSETUPHDR = 2;
		/// <summary>
		/// Header constants equal the first column of the group they span. For example, the phase 1
		/// header starts at CPHASE1_RATIO (18) and the phase 2 header starts at CPHASE2_RATIO (22).
		/// </summary>
		protected const int CRESULTSHDR = 18;
		protected const int CPHASE1HDR = 18;
		protected const int CPHASE2HDR = 22;
		protected const int CPHASE3HDR = 25;
		protected const int CRATINGSHDR = 29;
		protected const int CNOTESHDR = 34;
		// - Rows
		protected const int RHDR1 = 1;
		protected const int RHDR2 = 2;
		/// <summary>
		/// Row 6 serves both as the second colspan header and as the frozen row. RHDR4 and RFROZEN
		/// must stay equal.
		/// </summary>
		protected const int RHDR3 = 5; // First main body colspan header
		protected const int RHDR4 = 6; // Second main body colspan header. Sits directly on top of frozen row
		protected const int RFROZEN = 6; // Frozen row. Contains the pertinent data headers.
		protected const int RFIRSTDATA = 7;

		// TRUE CAPACITANCE GRID
		protected const int CHOOK = 3;
		protected const int CCAPNUT = 4;
		protected const int CTESTV = 5;
		protected const int CLOSSWATTS = 7;
		protected const int CTRUECAPACITANCE = 8;
		// - Columns
		// - Column Headers
		protected const int CTCSETUPHDR = 2;
		/// <summary>
		/// The results header starts at CLOSSWATTS (7). The gutter columns 6 and 9 sit on either
		/// side of the results group.
		/// </summary>
		protected const int CTCRESULTSHDR = 7;
		protected const int CTCGUTTER1 = 6;
		protected const int CTCGUTTER2 = 9;
		// - Rows
		protected const int RTCHDR1 = 1;
		protected const int RTCHDR2 = 3;
		/// <summary>
		/// The second header row is also the frozen row, and data starts on the row after it.
		/// </summary>
		protected const int RTCFROZEN = 3;
		protected const int RTCFIRSTDATA = 4;

		// NAMEPLATE GRID
		// - COLUMNS
		// - ROWS
		protected const int RACCURACY = 1;
		protected const int CACCURACY = 2;

		#endregion

		#region Properties --------------------------------------------------------------------
		/// <summary>
		/// What windings, high or low, for the given winding pair
		/// </summary>
		private EWindingPairs m_eWindingPair;
		/// <summary>
		/// This maps the rows shown in the run dialog to grid rows. It is passed unchanged to
		/// RunTest together with the last display row number.
		/// </summary>
		private int[] m_iSelectableDisplayRowToGridRowMapping;
		private int m_iLastDisplayRowNumber;
		private EPhaseSelection m_ePhaseSelection = EPhaseSelection.Phase1;
		/// <summary>
		/// Holds the accuracy designations like 0003, 0006, 0012, etc
		/// </summary>
		private StringCollection m_cAccuracyDesignations = new StringCollection();

		/// <summary>
		/// The true capacitance label comes first. ResyncToModel matches these texts to decide
		/// which grid a label controls.
		/// </summary>
		private string[] m_strToolbarLabels = new string[] { SR.TestTTR_LinkTrueCapacitance, SR.TestTTR_LinkObsaroTTRTest };
		#region HVWindingDetails
		private WindingDetails m_HVWindingDetails = new WindingDetails();
		public WindingDetails HVWindingDetails
		{
			get { return m_HVWindingDetails; }
			set { m_HVWindingDetails = value; }
		}
		#endregion

		#region LVWindingDetails
		private WindingDetails m_LVWindingDetails = new WindingDetails();
		public WindingDetails LVWindingDetails
		{
			get { return m_LVWindingDetails; }
			set { m_LVWindingDetails = value; }
		}
		#endregion

		#region TTRHelper
		private LVTTRHelper m_oLVTTRHelper;
		public LVTTRHelper TTRHelper
		{
			get { return m_oLVTTRHelper; }
			set { m_oLVTTRHelper = value; }
		}
		#endregion

		#region Controls
		private ObsaroTestAssistant.UI.Controls.TurnRatioPhaseControl m_oPhase1Control;
		private ObsaroTestAssistant.UI.Controls.TurnRatioPhaseControl m_oPhase2Control;
		private ObsaroTestAssistant.UI.Controls.TurnRatioPhaseControl m_oPhase3Control;
		private ObsaroTestAssistant.UI.Controls.CheckboxRadialController m_oRadialController;

		private System.ComponentModel.IContainer components;
		private BoundGrid grid1;
		private BoundGrid boundGrid1;
		private BoundGrid trueCapGrid;
		private LinkBarControl oCtrlLinkBar;
		private LinkBarControl linkBarControl1;
		private BoundGrid gridNameplateDetails;
		#endregion

		ObsaroRatioConnections m_cConnections;

		private bool m_bObsaroTTRSupported = false;
		private bool m_bWindingConfigured = false;
		#endregion

		#region Constructors ------------------------------------------------------------------
		public ObsaroTTRPanel(EWindingPairs eWindingPair)
			: base()
		{
			// Set panel window type
			m_eWindingPair = eWindingPair;

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Initialize Grid
			InitializeGrid();

			// Initialize grid strings
			InitializeGridLiterals();

			// TTR phase controls
			InitializePhaseControls();

			// True Capacitance || ObsaroTTR LinkBarControl
			InitializeLinkBarControl();

			// ObsaroTTRPanel uses a gross frame panel to provide the ToolStrip and left and right margin filling
			// on the TestRunPanelBase panel.  To make ToolStrip->ObsaroTTRPanel->TestRunPanelBase stack
			// work, we have to set the docking style on the ObsaroTTRPanel to Fill, and leave the
			// docking style of the tool strip panel (_thePanel) to Top (the default).
			Dock = DockStyle.Fill;
		}
		#endregion

		#region Public Interface --------------------------------------------------------------
		/// <summary>
		/// Specific implementation of F2Run for each panel type those this panel
		/// is selected.
		/// </summary>
		public override void F2RunTest()
		{
			// A true capacitance run from F2 starts only when exactly one selection exists in that
			// grid.
			if (trueCapGrid.Visible)
			{
				if (trueCapGrid.Selections.Count == 1)
				{
					// Run the process
					RunButton_Clicked(null, null);
				}
			}
			else if (grid1.Visible)
			{
				// Rows below RFIRSTDATA are headers, so a grid without data rows offers nothing to
				// run.
				if (grid1.RowCount >= RFIRSTDATA)
				{
					// A grid in single Row selection mode still lets the run dialog take multiple
					// rows. A MultipleRow grid is run one row at a time.
					ERowSelectionMode eRowMode = (grid1.RowSelectionMode == EGridRowSelectionMode.Single) ? ERowSelectionMode.Multiple : ERowSelectionMode.Single;
					// can't have multiple selections in ramp mode
					if (Dta.SessionPreferences.RampMode == ERampMode.Ramp)
						eRowMode = ERowSelectionMode.Single;

					using (RunTest oRunTest = new RunTest(grid1, eRowMode, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber))
					{
						DialogResult boldDialogResult = oRunTest.ShowDialog();
						if (boldDialogResult == DialogResult.OK)
						{
							// Run the process
							RunButton_Clicked(null, null);
						}
					}
				}
			}
		}

		public override void AddSubMenuItems(ParentBarItem oTop, EventHandler evtMenuClick)
		{
			string strLabel = SR.TestPlanDR_WCapacitance;
			BarItem oBarItemW = CreateBarItem(strLabel, evtMenuClick, ERunMode.RunTest);
			oTop.Items.Add(oBarItemW);
		}

		public override string GetRunMenuText()
		{
			// The phase enum is cast to int to pick the localized ratio label, so the menu text
			// follows the phase currently selected.
			string strPhase = SR.TestPlanDR_Ratio((int)m_ePhaseSelection);
			string strMsg = String.Format(SR.TestPlanDR_RunRatioTest, strPhase);
			return strMsg;
		}
		#endregion

		#region Protected Methods -------------------------------------------------------------
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			//Expand Table Banners
			ExpandTableBanners(new StyledGrid[] { grid1 });

			//Enable RUN Gridbutton for Testplan mode
			SetRunButtonEnabled(grid1);
		}
		#endregion

		#region Grid1 Events ------------------------------------------------------------------
		private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
		{
			SetRunButtonEnabled(sender as BoundGrid);
		}
		#endregion

		#region TrueCap grid events

		private void trueCapGrid_CellClick(object sender, GridCellClickEventArgs e)
		{
			SetRunButtonEnabled(sender as BoundGrid);
		}

		#endregion

		#region Grid Utility Logic ------------------------------------------------------------

		protected override void RunButton_Clicked(object oSender, EventArgs e)
		{
			if (!TestOldSession())
				return;

			// Apparatus types not listed below send the user to the general nameplate tab.
			EDtaApparatusTabs eApparatusTab = EDtaApparatusTabs.Nameplate;

			switch (m_oModel.ApparatusType)
			{
				case EApparatus.PotentialTransformer: eApparatusTab = EDtaApparatusTabs.PotentialTransformerNameplate; break;
				case EApparatus.CurrentTransformer: eApparatusTab = EDtaApparatusTabs.CurrentTransformerNameplate; break;
				case EApparatus.TwoWindingTransformer: eApparatusTab = EDtaApparatusTabs.DryTypeTransformerNameplate; break;
				default: break;
			}

			// This first check is to make sure they have valid connections configured for the windings
			string strMsg = string.Empty;
			// The winding configuration check comes first, so an unconfigured panel always reports
			// the phasor diagram message rather than the unsupported-test message.
			if (!m_bWindingConfigured)
				strMsg = SR.TestPlan_PhasorDiagramRequired;
			else if (!m_bObsaroTTRSupported)
				strMsg = SR.TestPlanObsaroTTR_TestNotSupportedForWindings;

			if (strMsg.Length > 0)
			{
				MessageBox.Show(strMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, eApparatusTab, true);
				return;
			}

			ObsaroRatioCapWindings oObsaroRatioCapWindings = m_oModel.GetObsaroRatioWindings(m_eWindingPair);

			if (trueCapGrid.Visible)
			{
				// Must select a RowSelection
				if (0 == trueCapGrid.SelectedRows.Count)
				{
					MessageBox.Show(Form.ActiveForm, SR.F2Dialog_GimmeData, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
					SetRunButtonEnabled(trueCapGrid);
					return;
				}

				// Validate the Windings are in order
				if (ValidateTrueCapWindings(oObsaroRatioCapWindings))
				{
					TrueCapacitanceTestPlan oTestPlan = new TrueCapacitanceTestPlan(m_oModel);

					// need to subtract 4 because the header rows
					int iGridRow = trueCapGrid.SelectedRow - 4;
					int[] aiRowToRun = new int[] { iGridRow };
					ECircuitDescription eCircuitDescription = oObsaroRatioCapWindings.DRCapWindingFields.GetTrueCapCircuitDescription(DTAInstrument.InstrumentConfiguration);

					if (oTestPlan.TestSequencer(aiRowToRun, oObsaroRatioCapWindings, trueCapGrid.SelectedRow - 4 + 1, eCircuitDescription))
					{
						// Put the tap changer position back into the main screen tap changer control
						DtaDispatcher.TestCompleted();

						//Select row after update
						trueCapGrid.SelectRow(iGridRow);
						SetRunButtonEnabled(trueCapGrid);
					}
				}
			}
			else if (grid1.Visible)
			{
				// Must select a RowSelection
				if (0 == grid1.SelectedRows.Count)
				{
					MessageBox.Show(Form.ActiveForm, SR.F2Dialog_GimmeData, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
					SetRunButtonEnabled(grid1);
					return;
				}

				// Check to see if the winding lines are valid.  Can't do a winding test if we don't know the windings.
				EWindingLine eHVWindingLine = m_oModel.GetHVWindingLine(m_eWindingPair);
				EWindingLine eLVWindingLine = m_oModel.GetLVWindingLine(m_eWindingPair);

				if (!ValidWindingLines(eHVWindingLine, eLVWindingLine))
				{
					MessageBox.Show(SR.TestPlanDR_MustSpecifyNameplateWindings, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, eApparatusTab, true);
					return;
				}

				// Get the array of rows that are selected for test
				List<int> aiSelectedRowsForTest = GetSelectedRowsForTest(grid1, RFIRSTDATA, m_eWindingPair);
				// These are the display row numbers of the selection. The sequencer receives them
				// alongside the test indices.
				List<int> aiRowsToRun = GridRowToDisplayRow(grid1, RFIRSTDATA, m_eWindingPair);

				// Get an array of ObsaroRatioTests associated with the windings specified
				List<ObsaroRatioTest> arrObsaroRatioTests = m_oModel.GetObsaroRatioTestList(m_eWindingPair);

				// Make sure the test will be valid
				ObsaroRatioCapWindingFields oObsaroRatioCapWindingFields = oObsaroRatioCapWindings.DRCapWindingFields;
				bool bValidate = true;
				// In double bushing mode with step voltage data entry, ValidateTests is told not
				// to check the HV values.
				if (DTAInstrument.InstrumentConfiguration == EHVMode.DoubleBushingMode
					&& Dta.SessionPreferences.DataEntryMode == EDataEntryMode.StepVoltage)
					bValidate = false; // Step voltage doesn't have any hv info
				if (ValidateTests(arrObsaroRatioTests, aiSelectedRowsForTest, oObsaroRatioCapWindingFields.TrueCap, bValidate))
				{
					// Get the user to provide the Tap Changer setting if there are any tap changers
					// get the list of tap changer references.  If there are none, we don't have to worry about setting the 
					// tap changer position so we are here because sweeping breakers don't have tap changers.
					TapChangerReferences oTapChangerReferences = arrObsaroRatioTests[aiSelectedRowsForTest[0]].RatioFields.TapChangers;

					// Get the first LTC tap changer reference.  If there is none, we don't have to worry about setting the 
					// tap changer position so we are here because sweeping breakers don't have tap changers.
					TapChangerRefFields oTapChangerRefFields = null;
					// If there is no LTC, the reference stays null and the position stays -1. The
					// test plan then gets Guid.Empty as the tap changer id.
					int iTapChangerPosition = -1;
					if (oTapChangerReferences.GetFirstLtc() != null)
					{
						if (!OLTCNameplatesValid(oTapChangerReferences, m_oModel))
						{
							return;
						}

						// Get the tap changer and position user wants to measure the turns ratio at.
						using (GetTapChangerPosition oGetTapChangerPosition = new GetTapChangerPosition(m_oModel, oTapChangerReferences, m_eWindingPair, 1, aiSelectedRowsForTest.Count))
						{
							DialogResult boldDialogResult = oGetTapChangerPosition.ShowDialog(TopLevelControl);
							oGetTapChangerPosition.Dispose();
							if (boldDialogResult == DialogResult.Cancel)
							{
								return;
							}

							oTapChangerRefFields = oGetTapChangerPosition.CurrentTapChanger;
							iTapChangerPosition = oGetTapChangerPosition.CurrentTapChangerPosition;
						}

					}

					// Verify all tests will be run at the tap changer point the user entered
					if (!ValidateTapChangerPositions(oTapChangerRefFields, arrObsaroRatioTests, aiSelectedRowsForTest))
					{
						return;
					}

					// Ready to run the process
					Guid gTCId = (oTapChangerRefFields != null) ? oTapChangerRefFields.TCId : Guid.Empty;
					ObsaroRatioTestPlan oTestPlan =
						new ObsaroRatioTestPlan(m_oModel, gTCId, iTapChangerPosition, oTapChangerRefFields, TTRHelper.TurnsRatioFormulaType());

					// Run the windings
					// NOTE: Winding tests only use the first circuit description
					ECircuitDescription[] arrCircuits = CircuitFactory.GetCircuits(m_oModel.ApparatusType, ETest.DoubleBushingMode, DTAInstrument.InstrumentConfiguration);

					// Only the selected phase is run. Its enum value is passed as an int.
					if (oTestPlan.TestSequencer(aiSelectedRowsForTest, (int)m_ePhaseSelection, aiRowsToRun,
						oObsaroRatioCapWindingFields, m_eWindingPair, eHVWindingLine, eLVWindingLine, arrCircuits[0]))
					{
						// Put the tap changer position back into the main screen tap changer control
						DtaDispatcher.TestCompleted();

						//Select rows after update
						int iRowsPerWindingPair = TapChangerRowsPerWindingPair(m_eWindingPair);
						for (int u = 0; u < aiSelectedRowsForTest.Count; u++)
						{
							// This maps each selected test index back to its grid row. Each
							// winding pair takes iRowsPerWindingPair rows below the header block.
							// For example, test index 2 with 3 rows per pair selects grid row 2 *
							// 3 + 7 = 13.
							grid1.SelectRow((aiSelectedRowsForTest[u] * iRowsPerWindingPair) + RFIRSTDATA);
						}

						if (grid1.Visible)
						{
							SetRunButtonEnabled(grid1);
						}
						else if (trueCapGrid.Visible)
						{
							SetRunButtonEnabled(trueCapGrid);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only radio buttons change the phase. After any radio event the highlighted column is
		/// refreshed, even if the button matches none of the three controls.
		/// </summary>
		private void PhaseSelectChanged(Object sender, EventArgs e)
		{
			// If we have a valid RadioButton and NOT an unselect
			if (sender is RadioButton)
			{
				// Change the radio button state
				RadioButton oRadioButton = (RadioButton)sender;

				if (oRadioButton == m_oPhase1Control.RadialControl())
				{
					m_ePhaseSelection = EPhaseSelection.Phase1;
				}
				else if (oRadioButton == m_oPhase2Control.RadialControl())
				{
					m_ePhaseSelection = EPhaseSelection.Phase2;
				}
				else if (oRadioButton == m_oPhase3Control.RadialControl())
				{
					m_ePhaseSelection = EPhaseSelection.Phase3;
				}

				HighlightColumn();
			}
		}
		#endregion

		#region Knowledge Base

		public void KbRun()
		{
			// When the expert system is disabled, nothing is sent and the ratings stay as they
			// are.
			if (KbRunner.Enabled == false)
				return;

			// The captured true capacitance is sent along with the accuracy, so the rating uses
			// the latest measurement for this winding pair.
			double nObsaroRatioCapturedValue = m_oModel.GetObsaroRatioWindings(m_eWindingPair).DRCapWindingFields.TrueCap;

			ObsaroRatioCapWindingFields drCapFields = null;

			switch (m_oModel.ApparatusType)
			{
				case EApparatus.PotentialTransformer:
					drCapFields = ((PotentialTransformer)m_oModel.CurrentSessionApparatus).DRCapWindings.DRCapWindingFields;
					break;

				case EApparatus.CurrentTransformer:
					drCapFields = ((CurrentTransformer)m_oModel.CurrentSessionApparatus).DRCapWindings.DRCapWindingFields;
					break;

				case EApparatus.LiveTankBreaker:
					drCapFields = ((LiveTankBreaker)m_oModel.CurrentSessionApparatus).DRCapWindings.DRCapWindingFields;
					break;

				case EApparatus.CouplingCapacitor:
					drCapFields = ((CouplingCapacitor)m_oModel.CurrentSessionApparatus).DRCapWindings.DRCapWindingFields;
					break;

				default:
					break;
			}

			// For calculation error.  0.003 and 0.012
			double nAccuracy = -99;
			if (drCapFields != null)
			{
				// Accuracy is matched against the localized strings, so the stored value must be
				// the same designation text that the choice list offers.
				if (drCapFields.Accuracy.Equals(SR.TestPlanDR_AccuracyZeroPointThree)) nAccuracy = 0.003;
				else if (drCapFields.Accuracy.Equals(SR.TestPlanDR_AccuracyOnePointTwo)) nAccuracy = 0.012;
			}

			// Pass in the list of all of the windings they have selected
			List<ObsaroRatioTest> drTestList = m_oModel.GetObsaroRatioTestList(m_eWindingPair);

			// Runs the KB asynchronously and will come back in KbProcessResults
			KbRunner.SingletonInstance.RunExpertSystem(
				/*IKbSupport*/this,
				EKb.Ratio,
				(RatioKbHelper.KbGetInputData(m_oModel, nObsaroRatioCapturedValue, nAccuracy, drTestList)),
				this);
		}

		// This method is called by the Main Window when the KnowledgeBase is done running.
		// Currently you need to always pass the vector data returned by the KB into the OverallRatingPanel (ORP)
		//  The ORP will then switch ON the tab if it applies and provides all of the NAMEPLATE data
		public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
		{
			KbUpdateRatings(sOutput);
		}

		#endregion

		#region Base session resync
		protected override void ResyncToModel()
		{
			// Layout is suspended while the grids' visibility and bindings change. It resumes
			// before DoLayout runs.
			this.SuspendLayout();

			DataModel model = DtaDispatcher.Model;
			DtaSession session = (model == null) ? null : model.CurrentDtaSession;

			m_oModel = model;
			m_oDtaSession = session;

			SetupWindingColumns(grid1);

			ObsaroRatioCapWindingFields oCapFields;
			// The link bar only offers switching between grids when the instrument is not in
			// double bushing mode, or when ramp voltage entry is used. Otherwise only the ratio
			// grid is shown.
			if (DTAInstrument.InstrumentConfiguration != EHVMode.DoubleBushingMode || Dta.SessionPreferences.DataEntryMode == EDataEntryMode.RampVoltage)
			{
				oCtrlLinkBar.Visible = true;

				List<ToolStripLabel> oToolstripLabels = oCtrlLinkBar.GetToolStripLabels();

				// double.MinValue marks a true capacitance that has not been captured. Once a
				// value exists, the ratio test link is selected so its grid comes into view.
				if (DtaDispatcher.Model.GetObsaroRatioWindings(m_eWindingPair).DRCapWindingFields.TrueCap != double.MinValue)
				{
					oCtrlLinkBar.SetLabelAsSelected(SR.TestTTR_LinkObsaroTTRTest);
				}

				foreach (ToolStripLabel oLabel in oToolstripLabels)
				{
					BoundGrid oLabelGrid = null;
					if (oLabel.Text.Equals(SR.TestTTR_LinkObsaroTTRTest))
					{
						oLabelGrid = grid1;
					}
					else if (oLabel.Text.Equals(SR.TestTTR_LinkTrueCapacitance))
					{
						oLabelGrid = trueCapGrid;
					}

					// A label that is still a link stands for the grid that is not shown. The
					// selected label's grid is made visible.
					if (oLabel.IsLink == true)
					{
						oLabelGrid.Visible = false;
					}
					else
					{
						oLabelGrid.Visible = true;
					}
				}
			}
			else
			{
				oCtrlLinkBar.Visible = false;
				grid1.Visible = true;
				trueCapGrid.Visible = false;
			}

			// Set Selection Mode
			grid1.RowSelectionMode = (Dta.SessionPreferences.RampMode == ERampMode.Step) ? EGridRowSelectionMode.Multiple : EGridRowSelectionMode.Single;

			oCapFields = null;
			switch (DtaDispatcher.Model.ApparatusType)
			{
				case EApparatus.PotentialTransformer:
					oCapFields = ((PotentialTransformer)m_oModel.CurrentSessionApparatus).DRCapWindings.DRCapWindingFields;
					break;

				case EApparatus.CurrentTransformer:
					oCapFields = ((CurrentTransformer)m_oModel.CurrentSessionApparatus).DRCapWindings.DRCapWindingFields;
					break;

				case EApparatus.LiveTankBreaker:
					oCapFields = ((LiveTankBreaker)m_oModel.CurrentSessionApparatus).DRCapWindings.DRCapWindingFields;
					break;

				case EApparatus.CouplingCapacitor:
					oCapFields = ((CouplingCapacitor)m_oModel.CurrentSessionApparatus).DRCapWindings.DRCapWindingFields;
					break;

				default:
					break;
			}

			EApparatus eApparatus = DtaDispatcher.Model.ApparatusType;
			if (eApparatus == EApparatus.LiveTankBreaker ||
				eApparatus == EApparatus.PotentialTransformer ||
				eApparatus == EApparatus.CurrentTransformer ||
				eApparatus == EApparatus.CouplingCapacitor)
			{
				gridNameplateDetails.Visible = true;
				// These four apparatus types are the same ones that fill oCapFields in the switch
				// above, so oCapFields is set whenever this branch runs.
				gridNameplateDetails.SetChoiceListBinding(1, 2, this, null, oCapFields, "Accuracy", m_cAccuracyDesignations);
				gridNameplateDetails.SetCellValue(1, 2, oCapFields.Accuracy);
			}
			else
			{
				gridNameplateDetails.Visible = false;
			}

			// The grids are resynced after the visibility and selection mode settings above, so
			// each one rebuilds with the current settings.
			ResyncSingleGridToModel(grid1, true);
			ResyncSingleGridToModel(trueCapGrid, true);

			// The rating is refreshed after both grids hold the current model data.
			TestRunKb(true);

			this.ResumeLayout(true);

			DoLayout();
		}

		/// <summary>
		/// Need to regenerate needed items depending on whether or not the user has gone to the instruments tab and
		/// updated the proper windings to enable any tests.
		/// </summary>
		/// <param name="oGrid"></param>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// These calls refresh the flags that RunButton_Clicked checks. They must run before
			// either grid is rebuilt, so both grids see the current winding details.
			HVWindingDetails = m_oModel.GetHVWindingDetails(m_eWindingPair);
			LVWindingDetails = m_oModel.GetLVWindingDetails(m_eWindingPair);

			TTRHelper = new LVTTRHelper(HVWindingDetails, LVWindingDetails);

			m_bObsaroTTRSupported = TTRHelper.IsObsaroTTRSupported(m_oModel.ApparatusType);

			m_bWindingConfigured = TTRHelper.AreWindingsConfigured(m_oModel.ApparatusType);

			if (oGrid == grid1)
			{
				ResyncDataGridToModel(oGrid, bPreserveColumnWidths);
			}
			else if (oGrid == trueCapGrid)
			{
				ResyncTrueCapacitanceGridToModel(oGrid, bPreserveColumnWidths);
			}
		}
		#endregion
	}
}
