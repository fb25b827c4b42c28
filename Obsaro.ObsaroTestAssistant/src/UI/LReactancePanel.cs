using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using log4net;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

using Obsaro.UI.Grid;
using Obsaro.UI.LeafPanels;
using Obsaro.Preferences;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.SFRA6DataModel.util;
using Obsaro.DtaCommon;

using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI.Controls;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// A panel with two grids for testing Leakage Reactance.
	/// 
	/// The lower grid is specific to the Winding Pair and is of size 0 or size number of phases
	/// </summary>
	public class LReactancePanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
	{
		//see also RunTest.cs

		protected const int CADDBUTTON       = 1;
		/// <summary>
		/// Grid column indices. CBANNER and CINPUTSHDR are also used as row indices: CBANNER is the
		/// frozen banner row and holds the column headings, while CINPUTSHDR, CRESULTSHDR and
		/// CREACTANCEHDR are columns in header row RHDR1. If any value changes, the designer layout
		/// in InitializeComponent, which fixes ColCount at 24 and the covered header ranges, must
		/// change with it.
		/// </summary>
		protected const int CBANNER          = 2;
		protected const int CINPUTSHDR       = 2;
		protected const int CRESULTSHDR      = 6;
		protected const int CREACTANCEHDR    = 11;      
		protected const int CDETC            = 2;
		protected const int CPHASE           = 3;
		protected const int CTESTV           = 4;
		protected const int CGAP1            = 5;
		protected const int CMEASVOLT        = 6;
		protected const int CCURRENT         = 7;
		protected const int CREACTANCE       = 8;
		protected const int CLOSS            = 9;
		protected const int CRESISTANCE      = 10;
		protected const int CINDUCTANCE      = 11;
		protected const int CPCTREACTANCE    = 12;
		protected const int CBENCHMARK2      = 13;
		protected const int CDELTABENCH2     = 14;
		protected const int CDELTAAVG2       = 15;
		protected const int CGAP2            = 16;
		protected const int CESYS            = 17;
		protected const int CEXBUTTON        = 18;
		protected const int CTESTRATEING     = 19;
		protected const int CTESTRICON       = 20;
		protected const int CNOTES           = 22;
		protected const int CNOTESBUTTON     = 23;  //since the CNOTES column has been specified as MixedControl, it takes 2 columns even though the Note entry box is not visible
		protected const int CDELBUTTON       = 24;

		/// <summary>
		/// Grid row indices. RHDR2 and RADDBUTTON share row 2, which is also CBANNER. RTESTDATA is
		/// the first data row, and every draw method starts laying out tests from it.
		/// </summary>
		protected const int RHDR1            = 1;
		protected const int RHDR2            = 2;
		protected const int RADDBUTTON       = 2;
		protected const int RTESTDATA        = 3;

		private const int m_iMaxSelectedRows = 1;

		/// <summary>
		/// Tag handed to each tap changer choice-list binding. CellChanged gets it back in the
		/// "ChangeDropDown" case and uses TestType and Index to find which list entry should get
		/// the new nameplate id.
		/// </summary>
		private class LRTestDetail
		{
			private ELRTestType m_eTestType;
			private int m_iTestIdx;

			public LRTestDetail(ELRTestType eTestType, int iIdx)
			{
				m_eTestType = eTestType;
				m_iTestIdx = iIdx;
			}
			
			public ELRTestType TestType { get => m_eTestType; set => m_eTestType = value; }
			public int Index { get => m_iTestIdx; set => m_iTestIdx = value; }
		}

		#region Enums
		private enum LRTestPanel
		{
			PerPhase,
			ThreePhaseEquivalent,
			Undefined
		}

		/// <summary>
		/// Says which model list the grid currently shows. GetTestList and MakeLRTest map each
		/// value to a list and a new entry; PerPhaseHi and PerPhaseLo both create LRPerPhase but
		/// use different lists.
		/// </summary>
		private enum ELRTestType
		{
			ThreePhase,
			PerPhaseHi,
			PerPhaseLo,
			SinglePhase
		}

		/// <summary>
		/// Derived by SetTapChangerConfig from how many tap changer references the first LR
		/// nameplate has on each winding. None makes every draw method show a read-only NA cell
		/// instead of a tap changer choice list.
		/// </summary>
		private enum ETapChangerConfig
		{
			DETConly,
			LTConly,
			Both,
			None,
			Undefined
		}
		#endregion

		#region Fields
		private ELRTestType m_eCurrentTestType;
		/// <summary>
		/// LR nameplates for this winding pair, reloaded by SetTapChangerConfig. Entry i matches
		/// entry i of m_cTapChangerDropList, and NameplateIdToName and NameToId depend on that
		/// index match.
		/// </summary>
		private List<LReactanceNameplate> m_cNPList;
		/// <summary>
		/// Display names built from m_cNPList in the same order, used both as the choice list in
		/// the tap changer column and as the lookup table between names and nameplate ids.
		/// </summary>
		private StringCollection m_cTapChangerDropList;
		private EWindingPairs m_eWindingPair;
		private EWindingType m_eCurrentWindingType;

		//WindingConfigurations that go to the single phase LR test screen instead of per phase or 3 phase equivalent
		private EWindingConfiguration[] m_eSinglePhaseConfigurations = new EWindingConfiguration[]{EWindingConfiguration.SinglePhaseEquivalentT3, 
			                                                                                       EWindingConfiguration.SinglePhaseEquivalentT4};

		private ETapChangerConfig m_eTapConfig = ETapChangerConfig.Undefined;

		private string[] m_asToolbarLabels = new string[2];

		//groups grid indexes in groups of 3 phases. Size 1 is a special case
		private List<List<int>> m_cGroups = new List<List<int>>();


		/// <summary>
		/// Maps display row numbers to grid rows. Slot 0 is always -1 and numbering starts at 1;
		/// unused slots stay -1. Each draw method rebuilds it, and it is passed to the RunTest
		/// dialog and searched by GetLabelRowNumber.
		/// </summary>
		private int[] m_iSelectableDisplayRowToGridRowMapping;
		/// <summary>
		/// Highest display row number filled into the mapping above, i.e. the number of selectable
		/// rows after the last draw.
		/// </summary>
		private int m_iLastDisplayRowNumber;
		/// <summary>
		/// Chooses between the per-phase and the three-phase-equivalent lists for drawing, running,
		/// recalculation and the expert system. It is set by the link bar clicks and reset by
		/// SetRadioButtonConfiguration whenever the winding type changes.
		/// </summary>
		private ELReactanceConfig m_eTestConfig;

		private System.ComponentModel.IContainer components = null;
		private Obsaro.UI.Grid.BoundGrid grid1;
		private LinkBarControl ctrlLinkBar;
		#endregion

		#region Constructors
		/// <summary>
		/// Create a new LR Test Panel
		/// </summary>
		/// <param name="eWindingPair">The windings to use for this panel</param>
		public LReactancePanel(EWindingPairs eWindingPair)
		{
			// The winding pair has to be stored before any grid setup so that later model lookups
			// address the right pair. InitializeGridLiterals fills m_asToolbarLabels, so it must
			// run before InitializeLinkBarControl, which creates the link bar labels from that
			// array.
			m_eWindingPair = eWindingPair;

			InitializeComponent();

			InitializeGrid();
			InitializeGridLiterals();

			InitializeLinkBarControl();

			Dock = DockStyle.Fill;

			// Selection changes are checked against m_cGroups so a selection never spans two
			// tests.
			grid1.SelectionChanged += new GridSelectionChangedEventHandler(grid1_SelectionChanged);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// If an M7x00-class instrument is selected, this panel requires the auto-ramp model. With
		/// no instrument selected or any other kind, any instrument type is accepted.
		/// </summary>
		public override ERequiredInstrument RequiredInstrument
		{
			get
			{
				if ((DTAInstrument.SelectedInstrument != null) && (DTAInstrument.SelectedInstrument.Capabilities.IsM7x00))
				{
					return ERequiredInstrument.M7100_AutoRamp_Only;
				}
				else
				{
					return ERequiredInstrument.AnyInstrumentType;
				}
			}
		}
		#endregion

		#region Public Methods
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Banners and the Run button state are set once the control has loaded, after the
			// constructor has built the grid.
			ExpandTableBanners(new StyledGrid[]{grid1});

			SetRunButtonEnabled( grid1 );
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			
			// The grid and link bar are laid out again on each layout pass, for example after
			// SetRadioButtonConfiguration hides or shows link labels and calls PerformLayout.
			DoNewLayoutOneGridPlusLinkBar( grid1, ctrlLinkBar );
		}

		private void rbGridContents_CheckedChanged(Object oSender, EventArgs e)
		{
			// Clears the selection before resyncing so no stale row stays selected once the grid
			// layout changes.
			grid1.SelectRow(-1);
			ResyncToModel();
		}

		private void grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
		{
			// Trims a multi-row selection to one group of m_cGroups. Rows before the first grouped
			// row, such as header rows, are deselected. Every later row that is outside any group
			// or in a different group is deselected too. For example, with LV-mode three-phase
			// groups {3,4,5} and {6,7,8}, selecting rows 4, 5 and 7 keeps 4 and 5 and drops 7.
			List<int> cSelectedRows = grid1.SelectedRows;
			if (cSelectedRows.Count > 0)
			{
				//
				//Ensure that selections columns are within the same group and that they 
				//are all in the one selectable range
				//
				int iGroupStart = -1;
				int iGroup = -1;

				// Finds the first selected row that belongs to a group and stores that group in
				// iGroup; every earlier ungrouped row is unselected on the way.
				for (int ix = 0; ix < cSelectedRows.Count; ix++)
				{
					iGroup = FindGrouping(cSelectedRows[ix]);
					if (iGroup == -1)
					{
						grid1.UnSelectRow(cSelectedRows[ix]);
					}
					else
					{
						iGroupStart = ix;
						break;
					}
				}

				if (iGroupStart != -1)
				{
					// Compares each remaining row against the group found above; iGroup still
					// holds that group because the first loop breaks as soon as it finds it.
					for (int ix = (iGroupStart + 1); ix < cSelectedRows.Count; ix++)
					{
						int iNewGrouping = FindGrouping(cSelectedRows[ix]);
						if ((iNewGrouping == -1) || (iNewGrouping != iGroup))
						{
							grid1.UnSelectRow(cSelectedRows[ix]);
						}
					}
				}
			}
			
			// The Run button state is recomputed from whatever is left selected after trimming.
			SetRunButtonEnabled( (BoundGrid)sender );
		}

		private void ControlLinkBar_Click(object sender, EventArgs e)
		{
			// A click is matched to a configuration by comparing the label's Name with the text
			// stored in m_asToolbarLabels. Index 0 means per-phase and index 1 means three-phase
			// equivalent, so the order set in InitializeGridLiterals matters.
			if (sender.GetType() == typeof(ToolStripLabel))
			{
				ToolStripLabel oToolStripLabel = (ToolStripLabel)sender;
				for (int ix = 0; ix < m_asToolbarLabels.Length; ix++)
				{
					if (oToolStripLabel.Name.Equals(m_asToolbarLabels[ix]))
					{
						switch (ix)
						{
							case 0:
								m_eTestConfig = ELReactanceConfig.PerPhase;
								break;
							case 1:
								m_eTestConfig = ELReactanceConfig.ThreePhase;
								break;
						}

						// The model change is reported only when a dispatcher exists, e.g. not
						// before the panel is attached; otherwise the new configuration is stored
						// and shown at the next resync.
						if (DtaDispatcher != null)
						{
							NotifyModelChanged(true);
						}
						break;
					}
				}
			}
		}

		protected override void RunButton_Clicked(object oSender, EventArgs e)
		{
			// Runs a selected test in a fixed order: the session check, a non-empty selection, the
			// nameplate configuration and winding checks, row validation for the chosen
			// configuration, and finally the matching test plan's sequencer. Any failed step
			// returns without running anything.
			if (TestOldSession() == false)
			{
				return;
			}

			// The code treats each returned value as an offset from RTESTDATA: in the three-row
			// layouts, dividing by 3 picks the test and the remainder picks the phase.
			List<int> cSelectedRows = GetSelectedRowsForTest(grid1, RTESTDATA);
			if (cSelectedRows.Count == 0)
			{
				return;
			}

			// Picks which nameplate tab to open if a check below fails. DryTypeNameplate is tested
			// first, and the generic Nameplate tab is the fallback.
			EDtaApparatusTabs eWhichNameplateTab = EDtaApparatusTabs.Nameplate;
			if (m_oModel.Nameplate is DryTypeNameplate)
			{
				eWhichNameplateTab = EDtaApparatusTabs.DryTypeTransformerNameplate;
			}
			else if (m_oModel.Nameplate is MiscellaneousNameplate)
			{
				eWhichNameplateTab = EDtaApparatusTabs.MiscellaneousNameplate;
			}
			
			// An unconfigured nameplate blocks the run only outside HV mode; in HV mode the code
			// goes straight on to the run branches without the winding check.
			if (IsConfigurationNameplateConfigured() == false)
			{
				if (DTAInstrument.InstrumentConfiguration != EHVMode.HV)
				{
					MessageBox.Show(SR.Common_NameplateConfigurationNotSet, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, eWhichNameplateTab, true);
					return;
				}
			}
			else
			{
				// The HV and LV winding details for this pair are passed to LVTTRHelper, which
				// decides whether the phasor diagram is complete enough for this apparatus type.
				WindingDetails oHVWindingDetail = m_oModel.GetHVWindingDetails(m_eWindingPair);
				WindingDetails oLVWindingDetail = m_oModel.GetLVWindingDetails(m_eWindingPair);
				LVTTRHelper oWindingsEntered = new LVTTRHelper(oHVWindingDetail, oLVWindingDetail);

				if (oWindingsEntered.AreWindingsConfigured(m_oModel.ApparatusType) == false)
				{
					MessageBox.Show(SR.TestPlan_PhasorDiagramRequired, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, eWhichNameplateTab, true);
					return;
				}
			}

			int iStartIndex = -1;
			bool bFinished = false;

			// IsSinglePhaseConfiguration only looks at the phase count, while ResyncGridToModel
			// also checks m_eSinglePhaseConfigurations when choosing the single-phase layout.
			if (IsSinglePhaseConfiguration())
			{
				iStartIndex = cSelectedRows[0];
				LRSinglePhase oLRSinglePhase = m_oModel.GetLRSinglePhaseList(m_eWindingPair)[iStartIndex];

				if (ValidSinglePhaseRow(cSelectedRows, oLRSinglePhase) == false)
				{
					return;
				}

				LRSinglePhaseTestPlan oTestPlan = new LRSinglePhaseTestPlan(DtaDispatcher.Model, m_eWindingPair, DTAInstrument.InstrumentConfiguration);
				bFinished = oTestPlan.TestSequencer(cSelectedRows, oLRSinglePhase, GridRowToDisplayRow());
			}
			else
				if (m_eTestConfig == ELReactanceConfig.ThreePhase)
			{
				// Three rows per test, so an offset of 4 gives test 4 / 3 = 1, the second
				// LR3PhaseEquiv entry. All selected rows are expected to belong to that test
				// because selection is trimmed to one group.
				iStartIndex = cSelectedRows[0] / 3;
				LR3PhaseEquiv oLR3PhaseEquiv = m_oModel.GetLR3PhaseEquivList(m_eWindingPair)[iStartIndex];
				
				if (Valid3PhaseEquivRow(cSelectedRows, oLR3PhaseEquiv) == false)
				{
					return;
				}

				LR3PhaseEquivalentTestPlan oTestPlan = new LR3PhaseEquivalentTestPlan(DtaDispatcher.Model, m_eWindingPair, DTAInstrument.InstrumentConfiguration);
				bFinished = oTestPlan.TestSequencer(cSelectedRows, oLR3PhaseEquiv, GridRowToDisplayRow());
			}
			else
				if (m_eTestConfig == ELReactanceConfig.PerPhase)
			{
				// Per-phase also uses three rows per test, but RowSelectionMode is Single here, so
				// normally one phase row is selected; its remainder modulo 3 picks test A, B or C
				// in ValidPerPhaseRow.
				iStartIndex = cSelectedRows[0] / 3;
				LRPerPhase oLRPerPhase = m_oModel.GetLRPerPhaseHiList(m_eWindingPair)[iStartIndex];

				if (ValidPerPhaseRow(cSelectedRows, oLRPerPhase) == false)
				{
					return;
				}
	
				// The per-phase plan depends on the high-side winding type. If it is neither delta
				// nor wye (for example undefined), no plan runs and bFinished stays false.
				if (IsHighSideDelta())
				{
					LRPerPhaseDeltaTestPlan oTestPlan = new LRPerPhaseDeltaTestPlan(DtaDispatcher.Model, m_eWindingPair, DTAInstrument.InstrumentConfiguration);
					bFinished = oTestPlan.TestSequencer(cSelectedRows, oLRPerPhase, GridRowToDisplayRow());
				}
				else
					if (IsHighSideWye())
				{
					LRPerPhaseWyeTestPlan oTestPlan = new LRPerPhaseWyeTestPlan(DtaDispatcher.Model, m_eWindingPair, DTAInstrument.InstrumentConfiguration);
					bFinished = oTestPlan.TestSequencer(cSelectedRows, oLRPerPhase, GridRowToDisplayRow());
				}
			}

			// Only a finished sequence reports completion, highlights the rows that were tested
			// and refreshes the Run button; a cancelled or failed sequence leaves the grid as it
			// was.
			if (bFinished == true)
			{
				DtaDispatcher.TestCompleted();
				HighLightSelectedRows(grid1, cSelectedRows, RTESTDATA);
				SetRunButtonEnabled( grid1 );
			}
		}

		/// <summary>
		/// The nameplate counts as configured when at least one of the HV and LV winding types is
		/// defined. Nameplates of other types leave both Undefined, so the result is false.
		/// </summary>
		private bool IsConfigurationNameplateConfigured()
		{
			EWindingType eHVWindingType = EWindingType.Undefined;
			EWindingType eLVWindingType = EWindingType.Undefined;

			if (m_oModel.Nameplate is TransformerNameplate)
			{
				TransformerNameplate oTransformerNameplate = (TransformerNameplate)m_oModel.Nameplate;
				eHVWindingType = oTransformerNameplate.HVWindingDetails.WindingType;
				eLVWindingType = oTransformerNameplate.LVWindingDetails.WindingType;
			}
			else if (m_oModel.Nameplate is MiscellaneousNameplate)
			{
				MiscellaneousNameplate oMiscNameplate = (MiscellaneousNameplate)m_oModel.Nameplate;
				eHVWindingType = oMiscNameplate.HVWindingDetails.WindingType;
				eLVWindingType = oMiscNameplate.LVWindingDetails.WindingType;
			}

			return(((eHVWindingType != EWindingType.Undefined) 
				  || (eLVWindingType != EWindingType.Undefined)) ? true : false);
		}

		public void KbRun()
		{
			// Returns at once while KbRunner.Enabled is false; KbUpdateRatings clears that flag
			// around its own model-change notification.
			if (KbRunner.Enabled == false)
			{
				return;
			}

			//Gather input data from model
			string sInputData = KbGetInputData();
			// With no tests or no results there is nothing to rate, so the readouts form is hidden
			// instead of starting the expert system.
			if (string.IsNullOrEmpty(sInputData))
			{
				DtaDispatcher.KbReadoutsForm.Hide();
			}
			else
			{
				KbRunner.SingletonInstance.RunExpertSystem(this, EKb.LeakageReactance, sInputData, this);
			}
		}

		public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
		{
			// Callback from the expert system with its raw output, which KbUpdateRatings parses
			// and applies to the tests currently shown.
			KbUpdateRatings(sOutput);
		}

		private bool ValidPerPhaseRow(List<int> cSelectedRows, LRPerPhase oLRPerPhase)
		{
			// A test with no tap changer nameplate cannot run. The warning names the tap changer
			// column by reading its heading text from the banner row.
			if (oLRPerPhase.LRNameplateId == Guid.Empty)
			{
				String sMessage = String.Format(SR.TestPlanLReact_MustSelectTapChanger, grid1[RHDR2, CDETC].CellValue);
				MessageBox.Show(null, sMessage, SR.TestPlanLReact_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			
			bool bIsValid = true;

			List<int> cInvalidRows = new List<int>();
			for (int ix = 0; ix < cSelectedRows.Count; ix++)
			{
				// The remainder of the row offset picks the phase test: 0 is A, 1 is B, 2 is C.
				// For example, offset 5 gives 5 % 3 = 2, so LRTestC is checked.
				int iPhaseMod = cSelectedRows[ix] % 3;

				LRTest oLRTest = null;
				switch (iPhaseMod)
				{
					case 0:
						oLRTest = oLRPerPhase.LRTestA;
						break;
					case 1:
						oLRTest = oLRPerPhase.LRTestB;
						break;
					case 2:
						oLRTest = oLRPerPhase.LRTestC;
						break;
				}

				if (ValidateVoltage(oLRTest.LRResultsFields.VoltageOut) == false)
				{
					// Adding RTESTDATA back turns the offset into a grid row, which
					// GetLabelRowNumber converts to the 1-based number shown to the user in the
					// error message.
					cInvalidRows.Add(GetLabelRowNumber(cSelectedRows[ix] + RTESTDATA));
					bIsValid = false;
				}
			}

			if (bIsValid == false)
			{
				string sMessage = string.Empty;
				sMessage = CysaRo.LocalizedStrings.SR.MinMaxErrorMessage(SR.TestPlanLabel_Voltage,
													   DTAInstrument.MinimumAC_LV_Volts,
													   DTAInstrument.MaximumAC_LV_Volts,
													   SR.TestProgress_VoltageUnits_V);
				StringBuilder oBuilder = new StringBuilder();
				foreach (int iRow in cInvalidRows)
				{
					oBuilder.Append(iRow).Append(", ");
				}
				// Removes the trailing ", " after the last row number. This is reached only when
				// at least one row failed, so the builder always has at least one entry here. For
				// rows 2 and 5 the list reads "2, 5".
				oBuilder.Length = oBuilder.Length - 2;
				string sRowOrRows = SR.TestDFR_RowLabel;
				// The label changes to the plural form when more than one row failed.
				if (cInvalidRows.Count > 1)
				{
					sRowOrRows = SR.AppTaps_Rows;
				}

				sMessage = string.Format("{0}\n\n{1}: {2}", sMessage, sRowOrRows, oBuilder.ToString());
				MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return bIsValid;
		}

		private bool Valid3PhaseEquivRow(List<int> cSelectedRows, LR3PhaseEquiv oLR3PhaseEquiv)
		{
			// Same checks as ValidPerPhaseRow, but the phase remainder selects LREqTestA, B or C
			// of a three-phase-equivalent test.
			if (oLR3PhaseEquiv.LRNameplateId == Guid.Empty)
			{
				String sMessage = String.Format(SR.TestPlanLReact_MustSelectTapChanger, grid1[RHDR2, CDETC].CellValue);
				MessageBox.Show(null, sMessage, SR.TestPlanLReact_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			bool bIsValid = true;
			List<int> cInvalidRows = new List<int>();
			for (int ix = 0; ix < cSelectedRows.Count; ix++)
			{
				int iPhaseMod = cSelectedRows[ix] % 3;

				LREqTest oLREqTest = null;
				switch (iPhaseMod)
				{
					case 0:
						oLREqTest = oLR3PhaseEquiv.LREqTestA;
						break;
					case 1:
						oLREqTest = oLR3PhaseEquiv.LREqTestB;
						break;
					case 2:
						oLREqTest = oLR3PhaseEquiv.LREqTestC;
						break;
				}

				if (ValidateVoltage(oLREqTest.LRResultsFields.VoltageOut) == false)
				{
					cInvalidRows.Add(GetLabelRowNumber(cSelectedRows[ix] + RTESTDATA));
					bIsValid = false;
				}
			}

			if (bIsValid == false)
			{
				string sMessage = string.Empty;
				sMessage = CysaRo.LocalizedStrings.SR.MinMaxErrorMessage(SR.TestPlanLabel_Voltage,
													   DTAInstrument.MinimumAC_LV_Volts,
													   DTAInstrument.MaximumAC_LV_Volts,
													   SR.TestProgress_VoltageUnits_V);
				StringBuilder oBuilder = new StringBuilder();
				foreach (int iRow in cInvalidRows)
				{
					oBuilder.Append(iRow).Append(", ");
				}
				oBuilder.Length = oBuilder.Length - 2;
				string sRowOrRows = SR.TestDFR_RowLabel;
				if (cInvalidRows.Count > 1)
				{
					sRowOrRows = SR.AppTaps_Rows;
				}

				sMessage = string.Format("{0}\n\n{1}: {2}", sMessage, sRowOrRows, oBuilder.ToString());
				MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return bIsValid;
		}

		private bool ValidSinglePhaseRow(List<int> cSelectedRows, LRSinglePhase oLRSinglePhase)
		{
			if (oLRSinglePhase.LRNameplateId == Guid.Empty)
			{
				String sMessage = String.Format(SR.TestPlanLReact_MustSelectTapChanger, grid1[RHDR2, CDETC].CellValue);
				MessageBox.Show(null, sMessage, SR.TestPlanLReact_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
	
			bool bIsValid = true;
			List<int> cInvalidRows = new List<int>();
			
			// A single-phase test has only LRTestA. Only the first selected row is reported, which
			// matches the single-row selection mode used for this layout.
			if (ValidateVoltage(oLRSinglePhase.LRTestA.LRResultsFields.VoltageOut) == false)
			{
				cInvalidRows.Add(GetLabelRowNumber(cSelectedRows[0] + RTESTDATA));
				bIsValid = false;
			}

			if (bIsValid == false)
			{
				string sMessage = string.Empty;
				sMessage = CysaRo.LocalizedStrings.SR.MinMaxErrorMessage(SR.TestPlanLabel_Voltage,
													   DTAInstrument.MinimumAC_LV_Volts,
													   DTAInstrument.MaximumAC_LV_Volts,
													   SR.TestProgress_VoltageUnits_V);
				StringBuilder oBuilder = new StringBuilder();
				foreach (int iRow in cInvalidRows)
				{
					oBuilder.Append(iRow).Append(", ");
				}
				oBuilder.Length = oBuilder.Length - 2;
				string sRowOrRows = SR.TestDFR_RowLabel;
				if (cInvalidRows.Count > 1)
				{
					sRowOrRows = SR.AppTaps_Rows;
				}

				sMessage = string.Format("{0}\n\n{1}: {2}", sMessage, sRowOrRows, oBuilder.ToString());
				MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return bIsValid;
		}

		private bool ValidateVoltage(double dRequestedVoltage)
		{
			EHVMode eTestMode = DTAInstrument.InstrumentConfiguration;
			// The check depends on EHVMode ordering: only modes that compare below HV have their
			// requested voltage checked against the instrument's AC LV range. In HV mode every
			// value passes.
			if (eTestMode < EHVMode.HV)
			{
				if (IsValidAC_LV_Volts(dRequestedVoltage) == false)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Synchronize the visual contents from the underlying model.
		/// </summary>
		protected override void ResyncToModel()
		{
			// The model and session are re-read on each resync, because the dispatcher's model can
			// be replaced between calls.
			m_oModel = DtaDispatcher.Model;
			m_oDtaSession = m_oModel==null ? null : m_oModel.CurrentDtaSession;

			UpdateDateBrowser();

			// The link bar and phase column are reconfigured only when the winding type actually
			// changes. Calling SetRadioButtonConfiguration resets m_eTestConfig, so doing it on
			// every resync would discard the user's link bar choice.
			if (m_eCurrentWindingType != GetWindingType())
			{
				m_eCurrentWindingType = GetWindingType();
				SetRadioButtonConfiguration();
			}

			// The base resync is expected to call back into ResyncGridToModel below, which redraws
			// the grid.
			ResyncSingleGridToModel( grid1, true );

			// After the grid is rebuilt, the expert system is given a chance to rate the current
			// results again.
			TestRunKb(true);
		}

		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// The test voltage column is hidden in HV mode and shown otherwise; ValidateVoltage
			// likewise skips the voltage check in HV mode.
			if (DTAInstrument.InstrumentConfiguration == EHVMode.HV)
			{
				grid1.HideCols[CTESTV] = true;
			}
			else
			{
				grid1.HideCols[CTESTV] = false;
			}

			// Must run before the draw methods: it reloads m_cNPList and m_eTapConfig, and the
			// drop list built next depends on m_cNPList and must keep the same order.
			SetTapChangerConfig();
			m_cTapChangerDropList = BuildTapChangerDropDownList();

			// Results are recalculated for all sessions before drawing, so the bound cells show
			// up-to-date values.
			Recalculate();

			// Chooses the layout. The single-phase layout wins when the nameplate is single phase
			// or the HV winding type is found in m_eSinglePhaseConfigurations. Otherwise
			// m_eTestConfig picks three-phase equivalent or per-phase. m_eCurrentTestType is kept
			// in step, so CellChanged adds to and deletes from the list that is on screen.
			if (GetNumPhases() == ENumPhases.Single || Array.IndexOf(m_eSinglePhaseConfigurations, GetHVWindingType()) != -1)
			{
				oGrid.RowSelectionMode = EGridRowSelectionMode.Single;
				DrawSinglePhaseGrid(oGrid);
				m_eCurrentTestType = ELRTestType.SinglePhase;
			}
			else
			{
				if (m_eTestConfig == ELReactanceConfig.ThreePhase)
				{
					// In LV mode the three rows of a test form one group and can be selected
					// together; Draw3PhaseGrid builds the groups to match.
					if (DTAInstrument.InstrumentConfiguration == EHVMode.LV)
					{
						oGrid.RowSelectionMode = EGridRowSelectionMode.Group;
					}
					else
					{	//taps are disabled outside LV mode so the user cannot select multiple rows of a three-phase equivalent test
						oGrid.RowSelectionMode = EGridRowSelectionMode.Single;
					}
					Draw3PhaseGrid(oGrid);
					m_eCurrentTestType = ELRTestType.ThreePhase;
				}
				else if (m_eTestConfig == ELReactanceConfig.PerPhase)
				{
					// Per-phase tests are selected one phase row at a time.
					oGrid.RowSelectionMode = EGridRowSelectionMode.Single;
					DrawPerPhaseHiGrid(oGrid);
					m_eCurrentTestType = ELRTestType.PerPhaseHi;
				}
			}

			// Single-phase nameplates get their data row heights fitted again after drawing.
			if (GetNumPhases() == ENumPhases.Single)
			{
				oGrid.RowHeights.ResizeToFit(GridRangeInfo.Rows(RTESTDATA, oGrid.RowCount));
			}
		}

		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, Object oDataSource,
								string sDataMember, Object oTag, 
								Object oNewValue, Object oOldValue)
		{
			bool bModelHasChanged = false;
			bool bNewTestAdded = false;
			Guid oId = Guid.Empty;
			ENumPhases eNumPhases = ENumPhases.Undefined;

			// The data member strings must match the ones used when the cells were bound. "ADD"
			// and "DROP" come from the add and delete buttons, "ChangeDropDown" from the tap
			// changer list and "VoltageOut" from the test voltage cell.
			switch( sDataMember )
			{
				case "ADD":
					// At least one LR nameplate record must exist for this winding pair before a
					// test can be added.
					if (m_oModel.LReactanceCount(m_eWindingPair) == 0)
					{
						MessageBox.Show(SR.TestPlanLReact_NoLRRecords);
						return;
					}
					else
					{
						EDtaApparatusTabs eWhichNameplateTab = EDtaApparatusTabs.Nameplate;
						EConfiguration eConfig = EConfiguration.Undefined;
						if (m_oModel.Nameplate is TransformerNameplate)
						{
							TransformerNameplate oTransformerNameplate = (TransformerNameplate)m_oModel.Nameplate;
							eNumPhases = oTransformerNameplate.Phases;
							eConfig = oTransformerNameplate.Configuration;

							if (oTransformerNameplate is DryTypeNameplate)
							{
								eWhichNameplateTab = EDtaApparatusTabs.DryTypeTransformerNameplate;
							}

						}
						else if (m_oModel.Nameplate is MiscellaneousNameplate)
						{
							MiscellaneousNameplate oMiscNameplate = (MiscellaneousNameplate)m_oModel.Nameplate;
							eNumPhases = oMiscNameplate.Phases;
							eConfig = oMiscNameplate.Configuration;
							eWhichNameplateTab = EDtaApparatusTabs.MiscellaneousNameplate;
						}

						// Adding needs both the phase count and the configuration from the
						// nameplate. If either is missing, the user is sent to the matching
						// nameplate tab and nothing is added.
						if ((eNumPhases == ENumPhases.Undefined) || (eConfig == EConfiguration.Undefined))
						{
							MessageBox.Show(SR.TestPlanLReact_MissingConfigOrNumPhases, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

							DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, eWhichNameplateTab, true);
							return;
						}
						else
						{
							// The new entry matches the layout on screen; for example, in the
							// three-phase layout an LR3PhaseEquiv is appended to the
							// three-phase-equivalent list.
							LRBase oLRTest = MakeLRTest(m_eCurrentTestType);
							// A new test defaults to the first tap changer choice. Because of the
							// index match between lists, that is the first LR nameplate's id.
							if (m_cTapChangerDropList != null && m_cTapChangerDropList.Count > 0)
							{
								oId = NameToId(m_cTapChangerDropList[0]);
								if (oId != Guid.Empty)
								{
									oLRTest.LRNameplateId = oId;
								}
							}

							// Only a non-null list is changed, and only then is the addition
							// flagged so that the grid scrolls to it below.
							if (GetTestList(m_eCurrentTestType) != null)
							{
								GetTestList(m_eCurrentTestType).Add(oLRTest);
								bNewTestAdded = true;
								bModelHasChanged = true;
							}
						}
					}
					break;

				case "DROP":
					string sMessage = SR.GeneralMsg_DeleteSelectedTest;
					// The delete button sits on a test's first row, so ixRow to ixRow + 2 covers
					// the three rows of a three-row test; single-phase tests highlight just their
					// one row.
					int iLastHighlightRow = ixRow + 2;
					if (m_eCurrentTestType == ELRTestType.SinglePhase)
					{
						iLastHighlightRow = ixRow;
					}
					HighlightRow(grid1, ixRow, iLastHighlightRow);
					if (MessageBox.Show(null, sMessage, SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
					{
						// The delete button's tag is the test's index in the list on screen, set
						// by SetDeleteButtons in the draw methods.
						int iIndex = (int)oTag;
						GetTestList(m_eCurrentTestType).RemoveAt(iIndex);
					}
					// Set even when the user cancels, so a model change is reported either way
					// after the highlighted rows have been shown.
					bModelHasChanged = true;
					break;

				case "ChangeDropDown":
					LRTestDetail oLRTestDetail = (LRTestDetail)oTag;
					string sName = (string)oNewValue;

					// The chosen name is turned back into a nameplate id through the drop list. A
					// name that is not found gives Guid.Empty and leaves the test unchanged.
					oId = NameToId(sName);
					if (oId != Guid.Empty)
					{
						SetId(oLRTestDetail.TestType, oLRTestDetail.Index, oId);
						bModelHasChanged = true;
					}
					break;

				case "VoltageOut":
					LRResultsFields oResults = (LRResultsFields)oTag;
					// The tag is the same LRResultsFields that is bound to the test voltage cell,
					// and the entered value is rounded to whole volts, e.g. 230.6 becomes 231.
					// This case does not flag a model change.
					oResults.VoltageOut = Math.Round(oResults.VoltageOut, 0);
					break;

				default:
					break;
			}

			// Called on every edit; bModelHasChanged tells the base whether the model actually
			// changed.
			NotifyModelChanged(bModelHasChanged);

			if (bNewTestAdded)
			{
				// Scrolls to the new test's first row. With three tests on a three-phase nameplate
				// the row is (3 - 1) * 3 + RTESTDATA = 9. The step comes from the nameplate's
				// phase count, not from the layout.
				int iIncrement = 1;
			
				if (eNumPhases == ENumPhases.Three)
				{
					iIncrement = 3;
				}

				int iScrollRow = ((GetTestCount(m_eCurrentTestType) - 1) * iIncrement) + RTESTDATA;

				ScrollGridAndFocus(grid1, iScrollRow, CDETC);
			}
		}

		/// <summary>
		/// Returns a blank entry of the type stored in the list for eTestType, or null for a value
		/// not listed.
		/// </summary>
		private LRBase MakeLRTest(ELRTestType eTestType)
		{
			switch (eTestType)
			{
				case LReactancePanel.ELRTestType.ThreePhase:
					return new LR3PhaseEquiv();
				
				case LReactancePanel.ELRTestType.PerPhaseHi:
					return new LRPerPhase();

				case LReactancePanel.ELRTestType.PerPhaseLo:
					return new LRPerPhase();

				case LReactancePanel.ELRTestType.SinglePhase:
					return new LRSinglePhase();
			}

			return null;
		}

		/// <summary>
		/// Returns the model list for eTestType and this winding pair. CellChanged and SetId mutate
		/// that returned list in place.
		/// </summary>
		private IList GetTestList(ELRTestType eTestType)
		{
			switch (eTestType)
			{
				case LReactancePanel.ELRTestType.ThreePhase:
					return m_oModel.GetLR3PhaseEquivList(m_eWindingPair);
				
				case LReactancePanel.ELRTestType.PerPhaseHi:
					return m_oModel.GetLRPerPhaseHiList(m_eWindingPair);

				case LReactancePanel.ELRTestType.PerPhaseLo:
					return m_oModel.GetLRPerPhaseLoList(m_eWindingPair);

				case LReactancePanel.ELRTestType.SinglePhase:
					return m_oModel.GetLRSinglePhaseList(m_eWindingPair);
			}

			return null;
		}

		/// <summary>
		/// Used by CellChanged to find the newest test after an add; it expects GetTestList to
		/// return a list for the given type.
		/// </summary>
		private int GetTestCount(ELRTestType eTestType)
		{
			return GetTestList(eTestType).Count;
		}

		/// <summary>
		/// Entries of every list are treated as LRBase, so a tap changer id can be set without
		/// knowing the concrete test type.
		/// </summary>
		private void SetId(ELRTestType eTestType, int iIdx, Guid oId)
		{
			IList lrList = GetTestList(eTestType);
			LRBase lrBase = (LRBase)(lrList[iIdx]);
			lrBase.LRNameplateId = oId;
		}

		private void Draw3PhaseGrid(BoundGrid oGrid)
		{
			List<LR3PhaseEquiv> cTests = m_oModel.GetLR3PhaseEquivList(m_eWindingPair);

			// Each test takes three consecutive rows starting at RTESTDATA (A, B, C); the rows
			// move forward by three per test.
			int iRowA = RTESTDATA;
			int iRowB = RTESTDATA + 1;
			int iRowC = RTESTDATA + 2;
			int iTestIdx = 0;

			// Cuts the grid back to the header rows; rows are then added three per test in the
			// loop below.
			oGrid.RowCount = RHDR2;

			// make delta-avg invisible
			oGrid.Cols.Hidden[CDELTAAVG2] = true;

			// One slot per phase row plus the unused slot 0. For two tests the array ends as [-1,
			// 3, 4, 5, 6, 7, 8], and m_iLastDisplayRowNumber is 6.
			m_iSelectableDisplayRowToGridRowMapping = new int[(cTests.Count * 3) + 1];
			for (int ix = 0; ix < m_iSelectableDisplayRowToGridRowMapping.Length; ix++)
			{
				m_iSelectableDisplayRowToGridRowMapping[ix] = -1;
			}
			m_iLastDisplayRowNumber = 0;

			DtaLeafPanelBase.ClearRowSelections(oGrid);
			SetRunButtonEnabled(oGrid);

			m_cGroups.Clear();
			foreach (LR3PhaseEquiv oLR3PhaseEquiv in cTests)
			{
				if (oLR3PhaseEquiv != null)
				{
					//Group three rows together. When in HV testing, taps are disabled so only show one row of data at a time
					if (DTAInstrument.InstrumentConfiguration == EHVMode.LV)
					{
						// In LV mode one group holds all three rows, so selecting any of them lets
						// the others join. In other modes each row is its own group, matching the
						// Single selection mode set in ResyncGridToModel.
						m_cGroups.Add(new List<int> { iRowA, iRowB, iRowC });
					}
					else
					{
						m_cGroups.Add(new List<int> { iRowA });
						m_cGroups.Add(new List<int> { iRowB });
						m_cGroups.Add(new List<int> { iRowC });
					}
					
					// Rows are added before any styling, so the cell ranges below exist.
					oGrid.RowCount += 3;

					// Set up borders and fill color
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly,
						GridRangeInfo.Cells(iRowA, CMEASVOLT, iRowC, CDELTAAVG2));

						oGrid.SetBaseStyle(EGridBaseStyle.Button,
						GridRangeInfo.Cells(iRowA, CGAP1, iRowC, CGAP1));

					oGrid.SetBaseStyle(EGridBaseStyle.Button,
						GridRangeInfo.Cells(iRowA, CGAP2, iRowC, CGAP2));
					
					// Percent reactance and both benchmark values belong to the whole
					// three-phase-equivalent test. Their cells are covered across the three rows
					// and bound only on row A.
					oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRowA, CPCTREACTANCE, iRowC, CPCTREACTANCE));
					oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRowA, CBENCHMARK2, iRowC, CBENCHMARK2));
					oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRowA, CDELTABENCH2, iRowC, CDELTABENCH2));

					LRTestDetail oLR3PhaseTestDetail = new LRTestDetail(ELRTestType.ThreePhase, iTestIdx);

					//fill in the shared columns just once
					oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRowA, CDETC, iRowC, CDETC));
					// With tap changers configured, row A shows an editable choice list whose
					// edits reach CellChanged as "ChangeDropDown", with this test's LRTestDetail
					// as the tag. With no tap changers the cell is read-only and shows NA.
					if (m_eTapConfig != ETapChangerConfig.None)
					{
						oGrid.SetBaseStyle(iRowA, CDETC, EGridBaseStyle.TextEdit);
						oGrid.SetChoiceListBinding(iRowA, CDETC, this, oLR3PhaseTestDetail, null, "ChangeDropDown", m_cTapChangerDropList);
						oGrid.SetCellValue(iRowA, CDETC, NameplateIdToName(oLR3PhaseEquiv.LRNameplateId));
					}
					else
					{
						oGrid.SetBaseStyle(iRowA, CDETC, EGridBaseStyle.ReadOnly);
						oGrid.SetCellValue(iRowA, CDETC, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.EBoardStatus_NA);
					}

					// Each phase row shows its own measured results from LREqTestA, B or C.
					FillTestResultColumns(oGrid, iRowA, oLR3PhaseEquiv.LREqTestA.LRResultsFields);
					FillTestResultColumns(oGrid, iRowB, oLR3PhaseEquiv.LREqTestB.LRResultsFields);
					FillTestResultColumns(oGrid, iRowC, oLR3PhaseEquiv.LREqTestC.LRResultsFields);
					
					LRReactanceFields oLR3PhaseReactanceFields = oLR3PhaseEquiv.LRReaFields;
					oGrid.SetDecimalBinding(iRowA, CPCTREACTANCE, this, null, oLR3PhaseReactanceFields, "PercentReactance", "0.000");
					oGrid.SetDecimalBinding(iRowA, CDELTABENCH2, this, null, oLR3PhaseReactanceFields, "DeltaBmpReactance", "0.000");
					oGrid.SetDecimalBinding(iRowA, CBENCHMARK2, this, null, oLR3PhaseReactanceFields, "BmpReactance", "0.000");

					// Only phase A carries the rating cells for the whole test. HasLRTestResults
					// and KbUpdateRatings also read the tester rating from LREqTestA.
					SetupRatingCells(oGrid, iRowA, CESYS, oLR3PhaseEquiv.LREqTestA);
					oGrid.SetBaseStyle(EGridBaseStyle.Button, GridRangeInfo.Cells(iRowB, CESYS, iRowC, CTESTRICON));
					
					// One delete button per test on row A, tagged with iTestIdx, which is the
					// index that the "DROP" case removes.
					SetDeleteButtons(iRowA, iRowA, CDELBUTTON, grid1, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlan_DeleteTest, "DROP", iTestIdx);

					//this has to happen once for each phase
					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowA;
					// Display numbers keep going up across tests, so the third test's row C is
					// display number 9.
					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowB;
					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowC;

					iRowA += 3;
					iRowB += 3;
					iRowC += 3;
					iTestIdx++;
				}
			}

			// Column widths and data row heights are fitted after all rows are filled.
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CDETC));
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cols(CMEASVOLT, CBENCHMARK2));
			oGrid.RowHeights.ResizeToFit(GridRangeInfo.Rows(RTESTDATA, oGrid.RowCount));
		}

		/// <summary>
		/// Builds the same three-row per-phase layout as DrawPerPhaseHiGrid, but from the low-side
		/// per-phase list, and tags the tap changer cell with PerPhaseLo so that edits update that
		/// list.
		/// </summary>
		private void DrawPerPhaseLoGrid(BoundGrid oGrid)
		{
			List<LRPerPhase> cTests = m_oModel.GetLRPerPhaseLoList(m_eWindingPair);

			int iRowA = RTESTDATA;
			int iRowB = RTESTDATA+1;
			int iRowC = RTESTDATA+2;
			int iTestIdx = 0;
			
			oGrid.RowCount = RHDR2;

			// make delta-avg visible
			oGrid.Cols.Hidden[CDELTAAVG2] = false;

			m_iSelectableDisplayRowToGridRowMapping = new int[(cTests.Count * 3) + 1];
			for (int ix = 0; ix < m_iSelectableDisplayRowToGridRowMapping.Length; ix++)
			{
				m_iSelectableDisplayRowToGridRowMapping[ix] = -1;
			}
			m_iLastDisplayRowNumber = 0;

			DtaLeafPanelBase.ClearRowSelections(oGrid);
			SetRunButtonEnabled(oGrid);

			m_cGroups.Clear();
			foreach (LRPerPhase oLRPerPhase in cTests)
			{
				if (oLRPerPhase != null)
				{
					oGrid.RowCount += 3;

					for (int ix = iRowA; ix <= iRowC; ix++)
					{
						m_cGroups.Add(new List<int>{ix});
					}

					// Set up borders and fill color
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly,
						GridRangeInfo.Cells(iRowA, CMEASVOLT, iRowC, CDELTAAVG2));

					oGrid.SetBaseStyle(EGridBaseStyle.Button,
						GridRangeInfo.Cells(iRowA, CGAP1, iRowC, CGAP1));

					oGrid.SetBaseStyle(EGridBaseStyle.Button,
						GridRangeInfo.Cells(iRowA, CGAP2, iRowC, CGAP2));

					LRTestDetail oLRPhaseTestDetail = new LRTestDetail(ELRTestType.PerPhaseLo, iTestIdx);
				
					oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRowA, CDETC, iRowC, CDETC));
					if (m_eTapConfig != ETapChangerConfig.None)
					{
						oGrid.SetBaseStyle(iRowA, CDETC, EGridBaseStyle.TextEdit);
						oGrid.SetChoiceListBinding(iRowA, CDETC, this, oLRPhaseTestDetail, null, "ChangeDropDown", m_cTapChangerDropList);
						oGrid.SetCellValue(iRowA, CDETC, NameplateIdToName(oLRPerPhase.LRNameplateId));
					}
					else
					{
						oGrid.SetBaseStyle(iRowA, CDETC, EGridBaseStyle.ReadOnly);
						oGrid.SetCellValue(iRowA, CDETC, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.EBoardStatus_NA);
					}

					LRTest oPhaseA = oLRPerPhase.LRTestA;
					LRTest oPhaseB = oLRPerPhase.LRTestB;
					LRTest oPhaseC =oLRPerPhase.LRTestC;

					FillTestResultColumns(oGrid, iRowA, oPhaseA.LRResultsFields);
					FillTestResultColumns(oGrid, iRowB, oPhaseB.LRResultsFields);
					FillTestResultColumns(oGrid, iRowC, oPhaseC.LRResultsFields);

					FillReactanceColumns(oGrid, iRowA, oPhaseA.LRReactanceFields);
					FillReactanceColumns(oGrid, iRowB, oPhaseB.LRReactanceFields);
					FillReactanceColumns(oGrid, iRowC, oPhaseC.LRReactanceFields);

					oGrid.SetDecimalBinding(iRowA, CDELTAAVG2, this, null, oPhaseA, "DeltaAvgReac", "0.000");
					oGrid.SetDecimalBinding(iRowB, CDELTAAVG2, this, null, oPhaseB, "DeltaAvgReac", "0.000");
					oGrid.SetDecimalBinding(iRowC, CDELTAAVG2, this, null, oPhaseC, "DeltaAvgReac", "0.000");

					SetupRatingCells(oGrid, iRowA, CESYS, oPhaseA);
					SetupRatingCells(oGrid, iRowB, CESYS, oPhaseB);
					SetupRatingCells(oGrid, iRowC, CESYS, oPhaseC);
					
					SetDeleteButtons(iRowA, iRowA, CDELBUTTON, grid1, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlan_DeleteTest, "DROP", iTestIdx);

					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowA;
					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowB;
					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowC;

					iRowA += 3;
					iRowB += 3;
					iRowC += 3;
					iTestIdx++;
				}
			}

			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CDETC));
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cols(CMEASVOLT, CDELTAAVG2));
			oGrid.RowHeights.ResizeToFit(GridRangeInfo.Rows(RTESTDATA, oGrid.RowCount));
			
		}

		private void DrawPerPhaseHiGrid(BoundGrid oGrid)
		{
			// Per-phase layout for the high-side list: three rows per test, each showing its own
			// phase's results, reactance, average deviation and ratings. Delta-average is shown
			// here but hidden in the three-phase layout.
			List<LRPerPhase> cTests = m_oModel.GetLRPerPhaseHiList(m_eWindingPair);

			int iRowA = RTESTDATA;
			int iRowB = RTESTDATA+1;
			int iRowC = RTESTDATA+2;
			int iTestIdx = 0;

			oGrid.RowCount = RHDR2;

			// make delta-avg visible
			oGrid.Cols.Hidden[CDELTAAVG2] = false;

			m_iSelectableDisplayRowToGridRowMapping = new int[(cTests.Count * 3) + 1];
			for (int ix = 0; ix < m_iSelectableDisplayRowToGridRowMapping.Length; ix++)
			{
				m_iSelectableDisplayRowToGridRowMapping[ix] = -1;
			}
			m_iLastDisplayRowNumber = 0;
			
			DtaLeafPanelBase.ClearRowSelections(oGrid);
			SetRunButtonEnabled(oGrid);

			m_cGroups.Clear();
			foreach (LRPerPhase oLRPerPhase in cTests)
			{
				if (oLRPerPhase != null)
				{
					oGrid.RowCount += 3;

					// Every phase row is its own group, so a selection cannot span phases or
					// tests.
					for (int ix = iRowA; ix <= iRowC; ix++)
					{
						m_cGroups.Add(new List<int> {ix});
					}

					// Set up borders and fill color
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly,
						GridRangeInfo.Cells(iRowA, CMEASVOLT, iRowC, CDELTAAVG2));

					oGrid.SetBaseStyle(EGridBaseStyle.Button,
						GridRangeInfo.Cells(iRowA, CGAP1, iRowC, CGAP1));

					oGrid.SetBaseStyle(EGridBaseStyle.Button,
						GridRangeInfo.Cells(iRowA, CGAP2, iRowC, CGAP2));

					LRTestDetail oLRPhaseTestDetail = new LRTestDetail(ELRTestType.PerPhaseHi, iTestIdx);

					oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRowA, CDETC, iRowC, CDETC));
					if (m_eTapConfig != ETapChangerConfig.None)
					{
						oGrid.SetBaseStyle(iRowA, CDETC, EGridBaseStyle.TextEdit);
						oGrid.SetChoiceListBinding(iRowA, CDETC, this, oLRPhaseTestDetail, null, "ChangeDropDown", m_cTapChangerDropList);
						oGrid.SetCellValue(iRowA, CDETC, NameplateIdToName(oLRPerPhase.LRNameplateId));
					}
					else
					{
						oGrid.SetBaseStyle(iRowA, CDETC, EGridBaseStyle.ReadOnly);
						oGrid.SetCellValue(iRowA, CDETC, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.EBoardStatus_NA);
					}

					LRTest oPhaseA = oLRPerPhase.LRTestA;
					LRTest oPhaseB = oLRPerPhase.LRTestB;
					LRTest oPhaseC =oLRPerPhase.LRTestC;

					FillTestResultColumns(oGrid, iRowA, oPhaseA.LRResultsFields);
					FillTestResultColumns(oGrid, iRowB, oPhaseB.LRResultsFields);
					FillTestResultColumns(oGrid, iRowC, oPhaseC.LRResultsFields);

					// Unlike the three-phase-equivalent layout, reactance values here come from
					// each phase's own LRReactanceFields, so none of these cells are covered.
					FillReactanceColumns(oGrid, iRowA, oPhaseA.LRReactanceFields);
					FillReactanceColumns(oGrid, iRowB, oPhaseB.LRReactanceFields);
					FillReactanceColumns(oGrid, iRowC, oPhaseC.LRReactanceFields);

					// Each phase row gets its own delta-average value, bound from the phase test
					// itself.
					oGrid.SetDecimalBinding(iRowA, CDELTAAVG2, this, null, oPhaseA, "DeltaAvgReac", "0.000");
					oGrid.SetDecimalBinding(iRowB, CDELTAAVG2, this, null, oPhaseB, "DeltaAvgReac", "0.000");
					oGrid.SetDecimalBinding(iRowC, CDELTAAVG2, this, null, oPhaseC, "DeltaAvgReac", "0.000");

					SetupRatingCells(oGrid, iRowA, CESYS, oPhaseA);
					SetupRatingCells(oGrid, iRowB, CESYS, oPhaseB);
					SetupRatingCells(oGrid, iRowC, CESYS, oPhaseC);
					
					SetDeleteButtons(iRowA, iRowA, CDELBUTTON, grid1, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlan_DeleteTest, "DROP", iTestIdx);

					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowA;
					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowB;
					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowC;

					iRowA += 3;
					iRowB += 3;
					iRowC += 3;
					iTestIdx++;
				}
			}

			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CDETC));
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cols(CMEASVOLT, CDELTAAVG2));
			oGrid.RowHeights.ResizeToFit(GridRangeInfo.Rows(RTESTDATA, oGrid.RowCount));
		}

		private void DrawSinglePhaseGrid(BoundGrid oGrid)
		{
			// Single-phase layout: one row per test, starting at RTESTDATA, with the mapping sized
			// to the number of tests plus slot 0.
			List<LRSinglePhase> cTests = m_oModel.GetLRSinglePhaseList(m_eWindingPair);

			int iRowA = RTESTDATA;
			int iTestIdx = 0;

			oGrid.RowCount = RHDR2;

			// Two tests give [-1, 3, 4] and m_iLastDisplayRowNumber 2.
			m_iSelectableDisplayRowToGridRowMapping = new int[cTests.Count + 1];
			for (int ix = 0; ix < m_iSelectableDisplayRowToGridRowMapping.Length; ix++)
			{
				m_iSelectableDisplayRowToGridRowMapping[ix] = -1;
			}
			m_iLastDisplayRowNumber = 0;

			DtaLeafPanelBase.ClearRowSelections(oGrid);
			SetRunButtonEnabled(oGrid);

			m_cGroups.Clear();
			foreach (LRSinglePhase oLRSinglePhase in cTests)
			{
				if (oLRSinglePhase != null)
				{
					oGrid.RowCount += 1;

					m_cGroups.Add(new List<int>{iRowA});

					// Both ranges mark the measured and calculated cells of the row read-only.
					// They overlap from CCURRENT on, so together they cover CMEASVOLT through
					// CDELTAAVG2.
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(iRowA, CCURRENT, iRowA, CDELTAAVG2));
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(iRowA, CMEASVOLT, iRowA, CDELTAAVG2));

					LRTestDetail oSinglePhaseTestDetail = new LRTestDetail(ELRTestType.SinglePhase, iTestIdx);

					oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRowA, CDETC, iRowA, CDETC));
					if (m_eTapConfig != ETapChangerConfig.None)
					{
						oGrid.SetBaseStyle(iRowA, CDETC, EGridBaseStyle.TextEdit);
						oGrid.SetChoiceListBinding(iRowA, CDETC, this, oSinglePhaseTestDetail, null, "ChangeDropDown", m_cTapChangerDropList);
						oGrid.SetCellValue(iRowA, CDETC, NameplateIdToName(oLRSinglePhase.LRNameplateId));
					}
					else
					{
						oGrid.SetBaseStyle(iRowA, CDETC, EGridBaseStyle.ReadOnly);
						oGrid.SetCellValue(iRowA, CDETC, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.EBoardStatus_NA);
					}

					LRTest oTestA = oLRSinglePhase.LRTestA;

					FillTestResultColumns(oGrid, iRowA, oTestA.LRResultsFields);
					FillReactanceColumns(oGrid, iRowA, oTestA.LRReactanceFields);

					oGrid.SetDecimalBinding(iRowA, CDELTAAVG2, this, null, oTestA, "DeltaAvgReac", "0.000");

					SetupRatingCells(oGrid, iRowA, CESYS, oTestA);

					SetDeleteButtons(iRowA, iRowA, CDELBUTTON, grid1, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlan_DeleteTest, "DROP", iTestIdx);

					m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iRowA;

					iRowA++;
					iTestIdx++;
				}
			}

			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CDETC));
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cols(CMEASVOLT, CDELTAAVG2));
			oGrid.RowHeights.ResizeToFit(GridRangeInfo.Rows(RTESTDATA, oGrid.RowCount));
		}

		private void FillTestResultColumns(BoundGrid oGrid, int iDataRow, LRResultsFields oLRResults)
		{
			// A test with no results object leaves its row empty; the draw methods still style and
			// bind the other cells of that row.
			if (oLRResults == null)
			{
				return;
			}
						
			// Dont let the user modify the phasing - SR.Common_ReadOnlyPhaseMsg.
			oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(iDataRow, CPHASE, iDataRow, CPHASE));
			// The phase label comes from session preferences and cannot be edited.
			oGrid.SetCellValue(iDataRow, CPHASE, Dta.SessionPreferences.GetPhaseText(oLRResults.PhaseDesignations));
			
			// The test voltage is the one editable result cell. The results object is passed as
			// the tag, and CellChanged uses it in the "VoltageOut" case, which is why the value is
			// shown with no decimals.
			oGrid.SetDecimalBinding(iDataRow, CTESTV, this, oLRResults, oLRResults, "VoltageOut", "0");
			SetupAC_LV_MinMax(oGrid, iDataRow, CTESTV);

			oGrid.SetDecimalBinding(iDataRow, CMEASVOLT, this, null, oLRResults, "Voltage", "0");
			oGrid.SetDecimalBinding(iDataRow, CCURRENT, this, null, oLRResults, "Current", "0.000");
			// Reactance and resistance are written once as scaled text through the same resistance
			// formatter rather than bound, so they change only when the grid is redrawn.
			oGrid.SetCellValue(iDataRow, CREACTANCE, ScaledTestResults.Resistance(oLRResults.Reactance));
			oGrid.SetCellValue(iDataRow, CRESISTANCE, ScaledTestResults.Resistance(oLRResults.Resistance));
			oGrid.SetDecimalBinding(iDataRow, CLOSS, this, null, oLRResults, "Watts", "0.000");
			
			oGrid.SetDecimalBinding(iDataRow, CINDUCTANCE, this, null, oLRResults, "Inductance", "0.000");

			// The notes cell and its button occupy CNOTES and CNOTESBUTTON, and notes are stored
			// on the same results object.
			SetupInlineNoteCells(oGrid, iDataRow, CNOTES, CNOTESBUTTON, oLRResults);
		}

		private void FillReactanceColumns(BoundGrid oGrid, int iDataRow, LRReactanceFields oLRReactanceFields)
		{
			// Binds percent reactance and both benchmark values for one row. Used by the per-phase
			// and single-phase layouts, where each row has its own reactance fields.
			oGrid.SetDecimalBinding(iDataRow, CPCTREACTANCE, this, null, oLRReactanceFields, "PercentReactance", "0.000");
			oGrid.SetDecimalBinding(iDataRow, CDELTABENCH2, this, null, oLRReactanceFields, "DeltaBmpReactance", "0.000");
			oGrid.SetDecimalBinding(iDataRow, CBENCHMARK2, this, null, oLRReactanceFields, "BmpReactance", "0.000");
		}

		private StringCollection BuildTapChangerDropDownList()
		{
			/*
			 I want to display :
			 - the HV winding DETC Name followed by "/" followed by the LV winding DETC Name
			 - If the HV DETC Name is missing then just the LV Name
			 - If the LV DETC Name is missing then just the HV Name
			 - Multi-line values are allowed

			E.g.
				HV1/LV1
				HV2/LV1
				HV2/LV2
				HV3/
				/LV3
				HV3A;HV3B;HV3C/LV3A;LV3B;LV3C
			*/
			StringCollection oColl = new StringCollection();
			// One entry per LR nameplate, in m_cNPList order. The model builds the combined HV/LV
			// name, so entry i always describes nameplate i.
			foreach (LReactanceNameplate oLRNamePlate in m_cNPList)
			{
				oColl.Add(m_oModel.GetLR_DETLTC_Name(oLRNamePlate, m_eWindingPair));
			}
			return oColl;
		}

		private string NameplateIdToName(Guid oId)
		{
			// Finds the nameplate's position in m_cNPList and returns the drop-list text at the
			// same position. An unknown id or an index outside the drop list gives an empty name.
			int iIdx = -1;
			string sDisplayName = string.Empty;
			if (m_cNPList != null)
			{
				for (int ix = 0; ix < m_cNPList.Count; ix++)
				{
					if (m_cNPList[ix].Id == oId)
					{
						iIdx = ix;
						break;
					}
				}
			}

			// The bounds check guards against m_cTapChangerDropList being shorter than m_cNPList,
			// for example when it has not been rebuilt since the list was reloaded.
			if (iIdx >= 0 && iIdx < m_cTapChangerDropList.Count)
			{
				sDisplayName = m_cTapChangerDropList[iIdx];
			}

			//Insert a line feed for multiple tap changers
			string [] sSplitName = sDisplayName.Split(new char[]{';'});
			string sFormattedName = string.Empty;

			// Every ";"-separated part is trimmed and put on its own line; for example "HV3A;
			// HV3B/LV1" becomes "HV3A", a line break, then "HV3B/LV1". A name without ";" is
			// returned trimmed.
			foreach(string s in sSplitName)
			{
				if (sFormattedName.Length > 0)
				{
					sFormattedName += "\n";
				}
				sFormattedName += s.Trim();
			}

			return sFormattedName;
		}

		private Guid NameToId(string sName)
		{
			// Returns Guid.Empty before the drop list has been built.
			if (m_cTapChangerDropList == null)
			{
				return Guid.Empty;
			}
			// Only an exact match with a drop-list entry is found. The matching position is then
			// used to index m_cNPList, so both lists must be in the same order.
			int iIdx = m_cTapChangerDropList.IndexOf(sName);
			if ((iIdx >= 0 && iIdx < m_cNPList.Count))
			{
				return m_cNPList[iIdx].Id;
			}
			return Guid.Empty;
		}

		private void SetTapChangerConfig()
		{
			// Reloads the nameplate list as well as working out the tap changer configuration,
			// which is why ResyncGridToModel calls this before building the drop list.
			m_cNPList = DtaDispatcher.Model.GetLRNameplateList(m_eWindingPair);
			
			EWinding eHVWinding = DataModel.GetWinding1FromWindingPair(m_eWindingPair);
			EWinding eLVWinding = DataModel.GetWinding2FromWindingPair(m_eWindingPair);

			int iHVCount = 0;
			int iLVCount = 0;
			// Only the first LR nameplate's tap changer references are counted, so its setup
			// stands for the whole list.
			if (m_cNPList.Count > 0)
			{
				LReactanceNameplate oFirst = m_cNPList[0];
				List<TapChangerRefFields> cHVRefFields = oFirst.TapChangers.ReferencesByWinding(m_oModel, eHVWinding);
				List<TapChangerRefFields> cLVRefFields = oFirst.TapChangers.ReferencesByWinding(m_oModel, eLVWinding);

				iHVCount = cHVRefFields.Count;
				iLVCount = cLVRefFields.Count;
			}

			// The four cases cover every pair of counts: none on either side gives None, both
			// sides gives Both, HV only gives DETConly and LV only gives LTConly.
			if ((iHVCount == 0) && (iLVCount == 0))
			{
				m_eTapConfig = ETapChangerConfig.None;
			}
			else if ((iHVCount > 0) && (iLVCount > 0))
			{
				m_eTapConfig = ETapChangerConfig.Both;
			}
			else if ((iHVCount > 0) && (iLVCount == 0))
			{
				m_eTapConfig = ETapChangerConfig.DETConly;
			}
			else if ((iHVCount == 0) && (iLVCount > 0))
			{
				m_eTapConfig = ETapChangerConfig.LTConly;
			}
		}

		private void grid1_Move(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Set up grid layout, literals apart from the table headings
		/// </summary>
		private void InitializeGrid()
		{
			// Grid changes are batched between BeginUpdate and EndUpdate so they are applied
			// together.
			grid1.BeginUpdate();

			// Row 0 and column 0 are hidden; the grid's usable rows and columns start at 1.
			grid1.HideRows[0] = grid1.HideCols[0] = true;

			grid1.UseNewLayoutApproach = true;

			grid1.SetBaseStyle(EGridBaseStyle.Button, GridRangeInfo.Col(CADDBUTTON));
			grid1.SetBaseStyle(EGridBaseStyle.Button, GridRangeInfo.Col(CDELBUTTON));

			// The header rows up to CBANNER and the columns up to CRESULTSHDR stay frozen while
			// scrolling.
			grid1.Rows.FrozenCount = CBANNER;
			grid1.Cols.FrozenCount = CRESULTSHDR;
			grid1.ColWidths[CTESTRICON] = grid1.ColWidths[CNOTESBUTTON] = grid1.ColWidths[CEXBUTTON] = Obsaro.Preferences.StylePreferences.GridButtonCellWidth;
			grid1.RowSelectionMode = EGridRowSelectionMode.Single;
			grid1.HeaderRowCount = CBANNER;
			grid1.MarkerColumn = CADDBUTTON;

			// The add button sits in the banner row; its click reaches CellChanged with the data
			// member "ADD".
			BuildAddaRowButton(CBANNER, CDETC, CADDBUTTON, grid1, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlan_AddTest,
							   new String[] { "ADD" });
		
			// Sets up the expert system and tester rating columns starting at CESYS and the inline
			// notes column at CNOTES, which SetupRatingCells and SetupInlineNoteCells fill per
			// row.
			ConfigureRatingsColumns(grid1, CBANNER, CESYS, true);
			ConfigureInlineNotesCells(grid1, CNOTES);

			grid1.EndUpdate(false);
		}

		/// <summary>
		/// Set up literals apart from the table headings
		/// </summary>
		private void InitializeGridLiterals()
		{
			// Header text is set in code and replaces the placeholder text set in
			// InitializeComponent.
			grid1[RHDR1, CINPUTSHDR].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Setup;
			grid1[RHDR1, CRESULTSHDR].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Results;
			grid1[RHDR1, CREACTANCEHDR].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Reactance;
			grid1[CBANNER, CDETC].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_TapChangerHeading;
			grid1[CBANNER, CPHASE].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Phase;
			grid1[CBANNER, CCURRENT].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Current;
			grid1[CBANNER, CTESTV].Text = ObsaroTestAssistant.LocalizedStrings.SR.Common_TestV;
			grid1[CBANNER, CRESULTSHDR].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_VoltageOut;
			grid1[CBANNER, CREACTANCE].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_ReactanceTitle;
			grid1[CBANNER, CRESISTANCE].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Resistance;
			grid1[CBANNER, CLOSS].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Watts;
			grid1[CBANNER, CINDUCTANCE].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Inductance;
			grid1[CBANNER, CPCTREACTANCE].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_PctReactance;
			grid1[CBANNER, CBENCHMARK2].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_Benchmark;
			grid1[CBANNER, CDELTABENCH2].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_BenchChange;
			grid1[CBANNER, CDELTAAVG2].Text = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_BenchAvg;
			
			InitExpertSectionHeaderLiterals(RHDR1, CESYS, grid1, false);
			InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);

			// The label order decides what ControlLinkBar_Click does: index 0 selects per-phase
			// and index 1 selects three-phase equivalent.
			m_asToolbarLabels[0] = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_PerPhaseTest;
			m_asToolbarLabels[1] = ObsaroTestAssistant.LocalizedStrings.SR.TestPlanLReact_ThreePhaseEquivalentTest;
		}

		private void InitializeLinkBarControl()
		{
			// Link labels are created from m_asToolbarLabels, so their names match the text that
			// ControlLinkBar_Click compares against.
			ctrlLinkBar.InitializeToolStrips(m_asToolbarLabels);
			foreach (ToolStripLabel oLabel in ctrlLinkBar.GetToolStripLabels())
			{
				oLabel.Click += new EventHandler(ControlLinkBar_Click);
			}
		}

		private void SetRadioButtonConfiguration()
		{
			// Single-phase apparatus only get the per-phase test; the three-phase-equivalent label
			// and the phase column are hidden.
			if (GetNumPhases() == ENumPhases.Single || IsSinglePhaseConfiguration())
			{
				m_eTestConfig = ELReactanceConfig.PerPhase;
				ctrlLinkBar.ShowAllLabels();
				ctrlLinkBar.HideLabel(m_asToolbarLabels[1]);
				grid1.HideCols[CPHASE] = true;
			}
			else if (IsHighSideZigZag())
			{
				// Zig-zag high sides only get the three-phase-equivalent test, so the per-phase
				// label is hidden.
				m_eTestConfig = ELReactanceConfig.ThreePhase;
				ctrlLinkBar.ShowAllLabels();
				ctrlLinkBar.HideLabel(m_asToolbarLabels[0]);
				grid1.HideCols[CPHASE] = false;
			}
			else
			{
				// In every other case both labels are shown and the default is per-phase.
				m_eTestConfig = ELReactanceConfig.PerPhase;
				ctrlLinkBar.ShowAllLabels();
				grid1.HideCols[CPHASE] = false;
			}

			// The link bar's visible labels changed, so layout runs again and OnLayout repositions
			// the grid.
			PerformLayout();
		}

		private ENumPhases GetNumPhases()
		{
			// Miscellaneous impedance apparatus read a MiscellaneousNameplate; every other
			// apparatus type is read as a TransformerNameplate.
			EApparatus type = m_oModel.ApparatusType;
			switch (type)
			{
				case EApparatus.MiscImpedance:
					return ((MiscellaneousNameplate)m_oModel.Nameplate).Phases;
				default:
					return ((TransformerNameplate)m_oModel.Nameplate).Phases;
			}
		}

		private EWindingType GetHVWindingType()
		{
			EApparatus type = m_oModel.ApparatusType;
			switch (type)
			{
				case EApparatus.MiscImpedance:
					return ((MiscellaneousNameplate)m_oModel.Nameplate).HVWindingDetails.WindingType;
				default:
					return ((TransformerNameplate)m_oModel.Nameplate).HVWindingDetails.WindingType;
			}
		}

		private EWindingType GetLVWindingType()
		{
			EApparatus type = m_oModel.ApparatusType;
			switch (type)
			{
				case EApparatus.MiscImpedance:
					return ((MiscellaneousNameplate)m_oModel.Nameplate).LVWindingDetails.WindingType;
				default:
					return ((TransformerNameplate)m_oModel.Nameplate).LVWindingDetails.WindingType;
			}
		}

		private EWindingType GetWindingType()
		{
			EWindingType eWindingType = EWindingType.Undefined;
			// LowToTertiary reads the LV winding. Any pair not listed gives Undefined, and then
			// none of the delta, wye or zig-zag checks match.
			switch (m_eWindingPair)
			{
				case EWindingPairs.HighToTertiary:
				case EWindingPairs.HighToLow:
					eWindingType = GetHVWindingType();
					break;
				case EWindingPairs.LowToTertiary:
					eWindingType = GetLVWindingType();
					break;
			}
			return eWindingType;
		}

		private bool IsHighSideDelta()
		{
			// Only the two DeltaHi variants count as a delta high side; this picks the per-phase
			// delta test plan in RunButton_Clicked and Recalculate.
			return ((m_eCurrentWindingType == EWindingType.DeltaHi) ||
				    (m_eCurrentWindingType == EWindingType.DeltaHi120Degree)) ? true : false;
		}

		private bool IsHighSideWye()
		{
			return ((m_eCurrentWindingType == EWindingType.WyeHi) ||
				    (m_eCurrentWindingType == EWindingType.WyeHi130Degree)) ? true : false;
		}

		private bool IsHighSideZigZag()
		{
			// Any of the three zig-zag variants restricts the panel to the three-phase-equivalent
			// test in SetRadioButtonConfiguration.
			return ((m_eCurrentWindingType == EWindingType.Zigzag0Degree) ||
					(m_eCurrentWindingType == EWindingType.Zigzag30Degree) ||
					(m_eCurrentWindingType == EWindingType.Zigzag120Degree)) ? true : false;
		}

		private bool IsSinglePhaseConfiguration()
		{
			// Only the nameplate's phase count is checked here, not the winding configuration
			// list.
			return (GetNumPhases() == ENumPhases.Single);
		}

		private int FindGrouping(int iIdx)
		{
			// Linear search over all groups that returns the first group holding the row, or -1
			// for rows outside any test, such as header rows.
			for (int i = 0; i < m_cGroups.Count; i++)
			{
				if (m_cGroups[i].Contains(iIdx))
				{
					return i;
				}
			}
			return -1;
		}

		private int GetLabelRowNumber(int iGridRow)
		{	// this maps our non-contiguous rows with a contiguous range
			// the first one has the value RTESTDATA
			if (m_iSelectableDisplayRowToGridRowMapping != null)
			{
				// Reverse lookup from grid row to display number. For example, with rows 3 to 8
				// mapped, grid row 7 gives display number 5. A row that is not mapped gives -1.
				for (int ix = 0; ix < m_iSelectableDisplayRowToGridRowMapping.Length; ix++)
				{
					if (m_iSelectableDisplayRowToGridRowMapping[ix] == iGridRow)
					{
						return ix;
					}
				}

			}
			return -1;
		}

		private List<int> GridRowToDisplayRow()
		{
			// Converts the current grid selection into display numbers for the test sequencers;
			// rows that are not mapped come back as -1.
			List<int> cRows = new List<int>();
			foreach (int iRow in grid1.SelectedRows)
			{
				cRows.Add(GetLabelRowNumber(iRow));
			}
			return cRows;
		}

		#endregion

		#region Obsaro.SFRA6DataModel.kb.KbEciInfo

		private void KbUpdateRatings(string sKbOutput)
		{
			// Blank expert-system output clears the readouts and leaves all stored ratings
			// unchanged.
			if (string.IsNullOrWhiteSpace(sKbOutput))
			{
				DtaDispatcher.KbReadoutsForm.Clear();
				return;
			}

			// Output lines are matched to the current session's items in order, so the same item
			// list used to build the input is fetched again here.
			List<LRBase> cLRCurrentItems = GetLRBaseItems(m_oModel.CurrentDtaSession);
			if (cLRCurrentItems.Count < 1)
			{
				return;
			}

			// The first item decides the layout for all of them. All items come from a single
			// list, chosen by GetLRBaseItems, so they share one type.
			LRBase oLR = cLRCurrentItems[0];
			bool bIsPerPhase = (oLR is LRPerPhase);
			bool bIsSinglePhase = (oLR is LRSinglePhase);

			// Each output line is applied to a test. A test the tester rated as a good frequency
			// response keeps its expert rating but is marked Ignore in the readouts.
			List<KbOutputInfo> cParsedOutput = KbOutputInfo.CrackStandardOutput(sKbOutput);
			
			int iCurrItem = 0;
			for (int ix = 0; ix < cParsedOutput.Count; ++ix)
			{
				// Single-phase and three-phase-equivalent items take one output line each. For a
				// three-phase-equivalent item the line is stored on LREqTestA, which holds that
				// test's ratings.
				if (bIsSinglePhase)
				{
					LRSinglePhase oSinglePhase = ((LRSinglePhase)cLRCurrentItems[iCurrItem]);
					LRTest oLRTest = oSinglePhase.LRTestA;

					oLRTest.ExpertSystemRating = cParsedOutput[ix].Rating;
					oLRTest.ExpertSystemMessage = cParsedOutput[ix].Message;

					if (oLRTest.TesterRating == ETestRatings.GoodFrequencyResponse)
					{
						cParsedOutput[ix].Ignore = true;
					}
				}
				else if (bIsPerPhase)
				{
					LRPerPhase oLrPerPhase = (LRPerPhase)cLRCurrentItems[iCurrItem];

					LRTest oLRTestA = oLrPerPhase.LRTestA;
					oLRTestA.ExpertSystemRating = cParsedOutput[ix].Rating;
					oLRTestA.ExpertSystemMessage = cParsedOutput[ix].Message;
					if (oLRTestA.TesterRating == ETestRatings.GoodFrequencyResponse)
					{
						cParsedOutput[ix].Ignore = true;
					}

					++ix; //Input data assumes all phases have data
					LRTest oLRTestB = oLrPerPhase.LRTestB;

					oLRTestB.ExpertSystemRating = cParsedOutput[ix].Rating;
					oLRTestB.ExpertSystemMessage = cParsedOutput[ix].Message;
					if (oLRTestB.TesterRating == ETestRatings.GoodFrequencyResponse)
					{
						cParsedOutput[ix].Ignore = true;
					}

					++ix; //Input data assumes all phases have data
					LRTest oLRTestC = oLrPerPhase.LRTestC;

					oLRTestC.ExpertSystemRating = cParsedOutput[ix].Rating;
					oLRTestC.ExpertSystemMessage = cParsedOutput[ix].Message;
					if (oLRTestC.TesterRating == ETestRatings.GoodFrequencyResponse)
					{
						cParsedOutput[ix].Ignore = true;
					}
				}
				else
				{
					LR3PhaseEquiv oLr3PhaseEquiv = ((LR3PhaseEquiv)cLRCurrentItems[iCurrItem]);

					LREqTest oLREqTest = oLr3PhaseEquiv.LREqTestA;
					oLREqTest.ExpertSystemRating = cParsedOutput[ix].Rating;
					oLREqTest.ExpertSystemMessage = cParsedOutput[ix].Message;
					if (oLREqTest.TesterRating == ETestRatings.GoodFrequencyResponse)
					{
						cParsedOutput[ix].Ignore = true;
					}
				}
				
				//This screen has a record per line
				++iCurrItem;
			}

			// All parsed entries go to the readouts form, including those marked Ignore.
			DtaDispatcher.KbReadoutsForm.AddAllEntries(cParsedOutput, false);
			// KbRun returns at once while this flag is false, so the reload triggered below does
			// not start another expert-system run.
			KbRunner.Enabled = false;

			//Notifying model changed will cause this screen to reload which removes any selected rows
			//preserve the selection and restore after running the expert system
			List<int> cSelectedRows = grid1.SelectedRows;
			// The selection is captured above because the reload clears it; it is selected again
			// afterwards, row by row.
			NotifyModelChanged(true);

			for (int ix =0 ; ix < cSelectedRows.Count; ix++)
			{   
				grid1.SelectRow(cSelectedRows[ix]);
			}

			// Re-enables the expert system once the reload and restored selection are complete.
			KbRunner.Enabled = true;
		}

		private string KbGetInputData()
		{
			// The result is the variable block in sbRetval, followed by one [input] line built in
			// sbCurrent and one [Previous] line built in sbPrevious.
			StringBuilder sbRetval = new StringBuilder();
			StringBuilder sbCurrent = new StringBuilder();  //the current file (i.e. this report)
			StringBuilder sbPrevious = new StringBuilder(); //historical file(s)

			List<LRBase> cLRCurrentItems = GetLRBaseItems(m_oModel.CurrentDtaSession);
			// Returns an empty string when there are no items or no test results, which KbRun
			// treats as nothing to rate.
			if (cLRCurrentItems.Count < 1 || cLRCurrentItems[0].HaveTestResults(cLRCurrentItems) == false)
			{
				return string.Empty;
			}

			// Each data line starts with its tag and a tab; the values of all rows follow on the
			// same line.
			sbCurrent.Append("[input]").Append("\t");
			sbPrevious.Append("[Previous]").Append("\t");

			//Previous exists
			Dictionary<string, LRBase> cPreviousLrBaseItems = KbBuildHistory(cLRCurrentItems);

			// These variables describe the run: the UI language, whether any earlier results exist
			// (1 or 0), the number of items, the layout ("Three", "Per" or "Single") and the
			// transformer configuration, or "NULL" for other nameplates.
			KbInputHelper.AddKbVariable(sbRetval, "[language]", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
			KbInputHelper.AddKbVariable(sbRetval, "[PreviousExists]", cPreviousLrBaseItems.Count > 0 ? 1 : 0);
			KbInputHelper.AddKbVariable(sbRetval, "[Lines]", cLRCurrentItems.Count);
			KbInputHelper.AddKbVariable(sbRetval, "[Type]", GetKbPhaseValue());

			TransformerNameplate oTransformerNameplate = (m_oModel.Nameplate as TransformerNameplate);
			KbInputHelper.AddKbVariable(sbRetval, "[Configuration]", oTransformerNameplate == null ? "NULL" : oTransformerNameplate.Configuration.ToString());

			// The first item's type decides how every row is written, as in KbUpdateRatings.
			bool bIs3Phase = (cLRCurrentItems[0] is LR3PhaseEquiv);
			bool bIsPer = (cLRCurrentItems[0] is LRPerPhase);
			bool bIsSingle = (cLRCurrentItems[0] is LRSinglePhase);

			int rowIndex = 1;
			foreach (LRBase oLrBaseCurrent in cLRCurrentItems)
			{
				// The tap changer name is split at "/" into its HV and LV parts. A missing or
				// blank part is sent as "NULL", so "HV3/" gives HV3 and NULL, and "/LV3" gives
				// NULL and LV3.
				string[] asNames = NameplateIdToName(oLrBaseCurrent.LRNameplateId).Split('/');

				//Current Tap changer settings
				KbInputHelper.AddTabbedValues(sbCurrent, rowIndex,
					string.IsNullOrWhiteSpace(asNames[0]) ? "NULL" : asNames[0],
					(asNames.Length == 1 || string.IsNullOrWhiteSpace(asNames[1])) ? "NULL" : asNames[1]);
				
				LRBase oPhaseA = null;
				LRBase oPhaseB = null;
				LRBase oPhaseC = null;

				// A phase the tester rated as a good frequency response is left null, so its
				// values are written as null numbers instead of measurements.
				if (bIsSingle)
				{
					if (((LRSinglePhase)oLrBaseCurrent).LRTestA.TesterRating != ETestRatings.GoodFrequencyResponse)
					{
						oPhaseA = oLrBaseCurrent;
					}
				}
				else  if (bIsPer)
				{
					if (((LRPerPhase)oLrBaseCurrent).LRTestA.TesterRating != ETestRatings.GoodFrequencyResponse)
					{
						oPhaseA = oLrBaseCurrent;
					}

					if (((LRPerPhase)oLrBaseCurrent).LRTestB.TesterRating != ETestRatings.GoodFrequencyResponse)
					{
						oPhaseB = oLrBaseCurrent;
					}

					if (((LRPerPhase)oLrBaseCurrent).LRTestC.TesterRating != ETestRatings.GoodFrequencyResponse)
					{
						oPhaseC = oLrBaseCurrent;
					}
				}
				else
				{
					if (((LR3PhaseEquiv)oLrBaseCurrent).LREqTestA.TesterRating != ETestRatings.GoodFrequencyResponse)
					{
						// A three-phase-equivalent test is rated as a whole through LREqTestA, so
						// all three phases are either included or left out together.
						oPhaseA = oPhaseB = oPhaseC = oLrBaseCurrent;
					}
				}
				
				// Row numbers advance by 3 per three-phase-equivalent item and by 1 otherwise, so
				// for example the second three-phase item is written as row 4.
				AppendTestDetailEntries(sbCurrent, oPhaseA, oPhaseB, oPhaseC, bIsSingle, bIsPer, bIs3Phase);

				//Same for previous
				if (cPreviousLrBaseItems.Count > 0)
				{
					// When history exists, a previous row is written for every current item, using
					// the same tap changer name parts, even if no earlier results were found for
					// it.
					KbInputHelper.AddTabbedValues(sbPrevious, rowIndex,
					string.IsNullOrWhiteSpace(asNames[0]) ? "NULL" : asNames[0],
					(asNames.Length == 1 || string.IsNullOrWhiteSpace(asNames[1])) ? "NULL" : asNames[1]);
				
					LRBase oPreviousLRBase_PhaseA = null;
					LRBase oPreviousLRBase_PhaseB = null;
					LRBase oPreviousLRBase_PhaseC = null;

					// Earlier results are found by tap changer name plus phase, e.g. a key of the
					// form name + "_PhaseA". Phases B and C are looked up only for per-phase and
					// three-phase-equivalent layouts.
					cPreviousLrBaseItems.TryGetValue(NameplateIdToName(oLrBaseCurrent.LRNameplateId) + "_" + EPhaseDesignations.PhaseA.ToString(), out oPreviousLRBase_PhaseA);
					if (bIsPer || bIs3Phase)
					{
						cPreviousLrBaseItems.TryGetValue(NameplateIdToName(oLrBaseCurrent.LRNameplateId) + "_" + EPhaseDesignations.PhaseB.ToString(), out oPreviousLRBase_PhaseB);
						cPreviousLrBaseItems.TryGetValue(NameplateIdToName(oLrBaseCurrent.LRNameplateId) + "_" + EPhaseDesignations.PhaseC.ToString(), out oPreviousLRBase_PhaseC);
					}


					AppendTestDetailEntries(sbPrevious, oPreviousLRBase_PhaseA, oPreviousLRBase_PhaseB, oPreviousLRBase_PhaseC, bIsSingle, bIsPer, bIs3Phase);
				}

				// rowIndex is the label for each item's row in the tabbed output, not an index
				// into the lists.
				rowIndex += bIs3Phase ? 3 : 1;
			}

			//Convert StringBuilder to String
			sbRetval.AppendLine(sbCurrent.ToString());
			sbRetval.AppendLine(sbPrevious.ToString());
			sbRetval.AppendLine();

			return sbRetval.ToString();
		}

		private void AppendTestDetailEntries(StringBuilder sb, LRBase oLrItem_PhaseA, LRBase oLrItem_PhaseB, LRBase oLrItem_PhaseC, bool bIsSingle, bool bIsPer, bool bIs3Phase)
		{
			// Each layout writes a fixed number of values per row: 10 for single phase, 36 for
			// per-phase and 18 for three-phase equivalent. A missing item is padded with the same
			// number of null numbers, so the columns stay aligned.
			if (bIsSingle)
			{
				if (oLrItem_PhaseA == null)
				{
					KbInputHelper.AddTabbedNullNumbers(sb, 10);
				}
				else
				{
					LRTest oLRTest = ((LRSinglePhase)oLrItem_PhaseA).LRTestA;
					LRResultsFields oResults = oLRTest.LRResultsFields;
					LRImpedanceFields oImp =	 oLRTest.LRImpedanceFields;
					LRReactanceFields oReac =	 oLRTest.LRReactanceFields;

					KbInputHelper.AddTabbedValues(sb, 
						oResults.Current,
						oResults.Voltage,
						oResults.Reactance,
						oResults.Resistance,
						oImp.PercentImpedance,
						oImp.BmpImpedance,
						oImp.DeltaBmpImpedance,
						oReac.PercentReactance,
						oReac.BmpReactance,
						oReac.DeltaBmpReactance);
				}
				return;
			}
			
			if (bIsPer)
			{
				// The per-phase row holds 12 quantities, each written for A, B and C in turn,
				// giving 36 values. If only some phases are present, the others are written as
				// null.
				if (oLrItem_PhaseA == null && oLrItem_PhaseB == null && oLrItem_PhaseC == null)
				{
					KbInputHelper.AddTabbedNullNumbers(sb, 36);
				}
				else
				{
					// Each phase takes its test from its own argument, so one per-phase item can
					// supply phase A while another, or none, supplies B and C.
					LRTest oLRTestA = (oLrItem_PhaseA == null) ? null : ((LRPerPhase)oLrItem_PhaseA).LRTestA;
					LRTest oLRTestB = (oLrItem_PhaseB == null) ? null : ((LRPerPhase)oLrItem_PhaseB).LRTestB;
					LRTest oLRTestC = (oLrItem_PhaseC == null) ? null : ((LRPerPhase)oLrItem_PhaseC).LRTestC;

					LRResultsFields oLRResultsFieldsA = (oLRTestA == null) ? null : oLRTestA.LRResultsFields;
					LRImpedanceFields oLRImpedanceFieldsA = (oLRTestA == null) ? null : oLRTestA.LRImpedanceFields;
					LRReactanceFields oLRReactanceFieldsA = (oLRTestA == null) ? null : oLRTestA.LRReactanceFields;

					LRResultsFields oLRResultsFieldsB = (oLRTestB == null) ? null : oLRTestB.LRResultsFields;
					LRImpedanceFields oLRImpedanceFieldsB = (oLRTestB == null) ? null : oLRTestB.LRImpedanceFields;
					LRReactanceFields oLRReactanceFieldsB = (oLRTestB == null) ? null : oLRTestB.LRReactanceFields;

					LRResultsFields oLRResultsFieldsC = (oLRTestC == null) ? null : oLRTestC.LRResultsFields;
					LRImpedanceFields oLRImpedanceFieldsC = (oLRTestC == null) ? null : oLRTestC.LRImpedanceFields;
					LRReactanceFields oLRReactanceFieldsC = (oLRTestC == null) ? null : oLRTestC.LRReactanceFields;

					KbInputHelper.AddTabbedValues(sb,
						oLRResultsFieldsA == null ? null : (object)oLRResultsFieldsA.Current,
						oLRResultsFieldsB == null ? null : (object)oLRResultsFieldsB.Current,
						oLRResultsFieldsC == null ? null : (object)oLRResultsFieldsC.Current,
						oLRResultsFieldsA == null ? null : (object)oLRResultsFieldsA.Voltage,
						oLRResultsFieldsB == null ? null : (object)oLRResultsFieldsB.Voltage,
						oLRResultsFieldsC == null ? null : (object)oLRResultsFieldsC.Voltage,
						oLRResultsFieldsA == null ? null : (object)oLRResultsFieldsA.Reactance,
						oLRResultsFieldsB == null ? null : (object)oLRResultsFieldsB.Reactance,
						oLRResultsFieldsC == null ? null : (object)oLRResultsFieldsC.Reactance,
						oLRResultsFieldsA == null ? null : (object)oLRResultsFieldsA.Resistance,
						oLRResultsFieldsB == null ? null : (object)oLRResultsFieldsB.Resistance,
						oLRResultsFieldsC == null ? null : (object)oLRResultsFieldsC.Resistance,
						oLRImpedanceFieldsA == null ? null : (object)oLRImpedanceFieldsA.PercentImpedance,
						oLRImpedanceFieldsB == null ? null : (object)oLRImpedanceFieldsB.PercentImpedance,
						oLRImpedanceFieldsC == null ? null : (object)oLRImpedanceFieldsC.PercentImpedance,
						oLRImpedanceFieldsA == null ? null : (object)oLRImpedanceFieldsA.BmpImpedance,
						oLRImpedanceFieldsB == null ? null : (object)oLRImpedanceFieldsB.BmpImpedance,
						oLRImpedanceFieldsC == null ? null : (object)oLRImpedanceFieldsC.BmpImpedance,
						oLRImpedanceFieldsA == null ? null : (object)oLRImpedanceFieldsA.DeltaBmpImpedance,
						oLRImpedanceFieldsB == null ? null : (object)oLRImpedanceFieldsB.DeltaBmpImpedance,
						oLRImpedanceFieldsC == null ? null : (object)oLRImpedanceFieldsC.DeltaBmpImpedance,
						oLRTestA == null ? null : (object)oLRTestA.DeltaAvgImp,
						oLRTestB == null ? null : (object)oLRTestB.DeltaAvgImp,
						oLRTestC == null ? null : (object)oLRTestC.DeltaAvgImp,
						oLRReactanceFieldsA == null ? null : (object)oLRReactanceFieldsA.PercentReactance,
						oLRReactanceFieldsB == null ? null : (object)oLRReactanceFieldsB.PercentReactance,
						oLRReactanceFieldsC == null ? null : (object)oLRReactanceFieldsC.PercentReactance,
						oLRReactanceFieldsA == null ? null : (object)oLRReactanceFieldsA.BmpReactance,
						oLRReactanceFieldsB == null ? null : (object)oLRReactanceFieldsB.BmpReactance,
						oLRReactanceFieldsC == null ? null : (object)oLRReactanceFieldsC.BmpReactance,
						oLRReactanceFieldsA == null ? null : (object)oLRReactanceFieldsA.DeltaBmpReactance,
						oLRReactanceFieldsB == null ? null : (object)oLRReactanceFieldsB.DeltaBmpReactance,
						oLRReactanceFieldsC == null ? null : (object)oLRReactanceFieldsC.DeltaBmpReactance,
						oLRTestA == null ? null : (object)oLRTestA.DeltaAvgReac,
						oLRTestB == null ? null : (object)oLRTestB.DeltaAvgReac,
						oLRTestC == null ? null : (object)oLRTestC.DeltaAvgReac);
				}
			}
			else
			{
				
				// 18 values: current, voltage, inductance and resistance for each of the three
				// phases (12), then three impedance and three reactance values shared by the whole
				// test.
				if (oLrItem_PhaseA == null && oLrItem_PhaseB == null && oLrItem_PhaseC == null)
				{
					KbInputHelper.AddTabbedNullNumbers(sb, 18);
				}
				else
				{
					LREqTest oPhaseA = oLrItem_PhaseA == null ? null : ((LR3PhaseEquiv)oLrItem_PhaseA).LREqTestA;
					LREqTest oPhaseB = oLrItem_PhaseB == null ? null : ((LR3PhaseEquiv)oLrItem_PhaseB).LREqTestB;
					LREqTest oPhaseC = oLrItem_PhaseC == null ? null : ((LR3PhaseEquiv)oLrItem_PhaseC).LREqTestC;

					LRResultsFields oFieldsA = oPhaseA == null ? null : oPhaseA.LRResultsFields;
					LRResultsFields oFieldsB = oPhaseB == null ? null : oPhaseB.LRResultsFields;
					LRResultsFields oFieldsC = oPhaseC == null ? null : oPhaseC.LRResultsFields;

					// The shared impedance and reactance fields are read from the phase A argument
					// only; if that argument is null they are written as null.
					LRImpedanceFields oImpFields = oLrItem_PhaseA == null ? null : ((LR3PhaseEquiv)oLrItem_PhaseA).LRImpFields;
					LRReactanceFields oReactanceFields = oLrItem_PhaseA == null ? null : ((LR3PhaseEquiv)oLrItem_PhaseA).LRReaFields;

					KbInputHelper.AddTabbedValues(sb,
						oFieldsA == null ? null : (object)oFieldsA.Current,
						oFieldsB == null ? null : (object)oFieldsB.Current,
						oFieldsC == null ? null : (object)oFieldsC.Current,
						oFieldsA == null ? null : (object)oFieldsA.Voltage,
						oFieldsB == null ? null : (object)oFieldsB.Voltage,
						oFieldsC == null ? null : (object)oFieldsC.Voltage,

						oFieldsA == null ? null : (object)oFieldsA.Inductance,
						oFieldsB == null ? null : (object)oFieldsB.Inductance,
						oFieldsC == null ? null : (object)oFieldsC.Inductance,
						oFieldsA == null ? null : (object)oFieldsA.Resistance,
						oFieldsB == null ? null : (object)oFieldsB.Resistance,
						oFieldsC == null ? null : (object)oFieldsC.Resistance,
						oImpFields == null ? null : (object)oImpFields.PercentImpedance,
						oImpFields == null ? null : (object)oImpFields.BmpImpedance,
						oImpFields == null ? null : (object)oImpFields.DeltaBmpImpedance,
						oReactanceFields == null ? null : (object)oReactanceFields.PercentReactance,
						oReactanceFields == null ? null : (object)oReactanceFields.BmpReactance,
						oReactanceFields == null ? null : (object)oReactanceFields.DeltaBmpReactance);
				}
			}
		}

		private Dictionary<string, LRBase> KbBuildHistory(List<LRBase> cLRCurrentItems)
		{
			// Maps "tapChangerName_Phase" to the earlier test that supplies that phase's previous
			// results.
			Dictionary<string, LRBase> retVal = new Dictionary<string, LRBase>();

			// Only tap changer names used in the current session are collected, so history is kept
			// only for tests the user is looking at now.
			List<string> cNames = new List<string>();
			foreach (LRBase oLrReportItem in cLRCurrentItems)
			{
				cNames.Add(NameplateIdToName(oLrReportItem.LRNameplateId));
			}

			// Walks sessions from the highest index down to just above the current session's
			// index. A key is added only once, so the highest-indexed session that has results for
			// a name and phase wins.
			for (int iSessionIdx = m_oModel.DtaSession.Count - 1; iSessionIdx > m_oModel.CurrentDtaSessionIndex; iSessionIdx--)
			{
				List<LRBase> cLRTest2Items = GetLRBaseItems(m_oModel.DtaSession[iSessionIdx]);
				for (int iTest2Idx = 0; iTest2Idx < cLRTest2Items.Count; iTest2Idx++)
				{
					LRBase oLrPreviousItem = cLRTest2Items[iTest2Idx];
					string sLookup = NameplateIdToName(oLrPreviousItem.LRNameplateId);
					// Every phase value except Undefined is tried, so each earlier test can add up
					// to one key per phase.
					foreach (EPhaseDesignations ePhase in Enum.GetValues(typeof(EPhaseDesignations)))
					{
						if (ePhase != EPhaseDesignations.Undefined)
						{
							string sKey = sLookup + "_" + ePhase.ToString();
							// A key is added only when the name is among the current names, it is
							// not yet present, and that phase has a stored result that was not
							// rated as a good frequency response.
							if (cNames.Contains(sLookup) && retVal.ContainsKey(sKey) == false && HasLRTestResults(oLrPreviousItem, ePhase) == true)
							{
								retVal.Add(sKey, oLrPreviousItem);
							}
						}
					}
				}
			}

			return retVal;
		}

		private bool HasLRTestResults(LRBase oLRItem, EPhaseDesignations ePhase)
		{
			// double.MinValue stands for no stored current, so a phase whose current was never set
			// counts as having no result.
			double dCurrent = double.MinValue;
			bool bRatedGoodResponse = false;
			if (oLRItem is LR3PhaseEquiv)
			{
				LR3PhaseEquiv o3PhaseEquiv = (LR3PhaseEquiv)oLRItem;
				switch (ePhase)
				{
					case EPhaseDesignations.PhaseA:
						dCurrent = o3PhaseEquiv.LREqTestA.LRResultsFields.Current;
						break;
					case EPhaseDesignations.PhaseB:
						dCurrent = o3PhaseEquiv.LREqTestB.LRResultsFields.Current;
						break;
					case EPhaseDesignations.PhaseC:
						dCurrent = o3PhaseEquiv.LREqTestC.LRResultsFields.Current;
						break;
				}

				// For a three-phase-equivalent test the tester rating of LREqTestA covers every
				// phase, so one good-response rating removes all three phases from history.
				bRatedGoodResponse = o3PhaseEquiv.LREqTestA.TesterRating == ETestRatings.GoodFrequencyResponse;
			}
			else if (oLRItem is LRPerPhase)
			{
				LRPerPhase oPerPhase = (LRPerPhase)oLRItem;
				switch (ePhase)
				{
					case EPhaseDesignations.PhaseA:
						dCurrent = oPerPhase.LRTestA.LRResultsFields.Current;
						bRatedGoodResponse = oPerPhase.LRTestA.TesterRating == ETestRatings.GoodFrequencyResponse;

						break;
					case EPhaseDesignations.PhaseB:
						dCurrent = oPerPhase.LRTestB.LRResultsFields.Current;
						bRatedGoodResponse = oPerPhase.LRTestB.TesterRating == ETestRatings.GoodFrequencyResponse;

						break;
					case EPhaseDesignations.PhaseC:
						dCurrent = oPerPhase.LRTestC.LRResultsFields.Current;
						bRatedGoodResponse = oPerPhase.LRTestC.TesterRating == ETestRatings.GoodFrequencyResponse; 

						break;
				}
			}
			else if (oLRItem is LRSinglePhase)
			{
				LRSinglePhase oSinglePhase = (LRSinglePhase)oLRItem;
				dCurrent = oSinglePhase.LRTestA.LRResultsFields.Current;
				bRatedGoodResponse = oSinglePhase.LRTestA.TesterRating == ETestRatings.GoodFrequencyResponse;
			}

			if (dCurrent == double.MinValue || bRatedGoodResponse)
			{
				return false; //if we have not stored a test result do not write ""
			}

			return true;
		}

		private List<LRBase> GetLRBaseItems(DtaSession oSession)
		{
			List<LRBase> cLrBaseItems = new List<LRBase>();

			// Uses the same layout decision as ResyncGridToModel. Outside the single-phase case,
			// m_eTestConfig chooses between the three-phase-equivalent and per-phase high-side
			// lists for the given session.
			if (GetNumPhases() != ENumPhases.Single && Array.IndexOf(m_eSinglePhaseConfigurations, GetHVWindingType()) == -1)
			{
				if (m_eTestConfig == ELReactanceConfig.ThreePhase)
				{
					List<LR3PhaseEquiv> cLr3PhaseEquivs = m_oModel.GetLR3PhaseEquivList(oSession, m_eWindingPair);
					if (cLr3PhaseEquivs != null)
					{
						foreach (LR3PhaseEquiv oLr3PhaseEquiv in cLr3PhaseEquivs)
						{
							cLrBaseItems.Add(oLr3PhaseEquiv);
						}
					}
				}
				else if (m_eTestConfig == ELReactanceConfig.PerPhase)
				{
					List<LRPerPhase> cLrPerPhases = m_oModel.GetLRPerPhaseHiList(oSession, m_eWindingPair);
					if (cLrPerPhases != null)
					{
						foreach (LRPerPhase oLrPerPhase in cLrPerPhases)
						{
							cLrBaseItems.Add(oLrPerPhase);
						}
					}
				}
			}
			else //Single phase has a different instrument connection
			{
				// The single-phase case reads the single-phase list for the given session and
				// returns its entries as LRBase.
				List<LRSinglePhase> cLrSinglePhases = m_oModel.GetLRSinglePhaseList(oSession, m_eWindingPair);
				foreach (LRSinglePhase oLrSinglePhase in cLrSinglePhases)
				{
					cLrBaseItems.Add(oLrSinglePhase);
				}
			}

			return cLrBaseItems;
		}

		private string GetKbPhaseValue()
		{
			// Gives the "[Type]" value of the expert-system input, using the same decision as
			// GetLRBaseItems, so the type matches the rows that are sent.
			if (GetNumPhases() != ENumPhases.Single && Array.IndexOf(m_eSinglePhaseConfigurations, GetHVWindingType()) == -1)
			{
				if (m_eTestConfig == ELReactanceConfig.ThreePhase)
				{
					return "Three";
				}
				else
				{
					return "Per";
				}
			}
			else
			{
				return "Single";
			}
        }

		#endregion  //Obsaro.SFRA6DataModel.kb.KbEciInfo
					
		#region Public Methods

		public override void F2RunTest()
		{
			// Opens the run dialog with the current display-row mapping and the highest display
			// number, so the dialog can offer the same numbering as the grid.
			RunTest oRunTestForm = new RunTest(grid1, ERowSelectionMode.Single, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);

			DialogResult dlgRes = oRunTestForm.ShowDialog();
			oRunTestForm.Dispose();

			if (dlgRes == DialogResult.OK)
			{
				// When the dialog is confirmed, the normal Run button path runs with null sender
				// and arguments, including all its validation.
				RunButton_Clicked(null, null);
			}
		}

		public void Recalculate()
		{
			// Recalculates results across all sessions with the plan that matches the current
			// configuration. For a per-phase configuration whose high side is neither delta nor
			// wye, nothing is recalculated.
			if (IsSinglePhaseConfiguration())
			{
				LRSinglePhaseTestPlan oTestPlan = new LRSinglePhaseTestPlan(DtaDispatcher.Model, m_eWindingPair);
				oTestPlan.CalculateResultsAllSessions();
			}
			else if (m_eTestConfig == ELReactanceConfig.ThreePhase)
			{
				LR3PhaseEquivalentTestPlan oTestPlan = new LR3PhaseEquivalentTestPlan(DtaDispatcher.Model, m_eWindingPair);
				oTestPlan.CalculateResultsAllSessions();
			}
			else if (m_eTestConfig == ELReactanceConfig.PerPhase)
			{
				if (IsHighSideDelta())
				{
					LRPerPhaseDeltaTestPlan oTestPlan = new LRPerPhaseDeltaTestPlan(DtaDispatcher.Model, m_eWindingPair);
					oTestPlan.CalculateResultsAllSessions();
				}
				else if (IsHighSideWye())
				{
					LRPerPhaseWyeTestPlan oTestPlan = new LRPerPhaseWyeTestPlan(DtaDispatcher.Model, m_eWindingPair);
					oTestPlan.CalculateResultsAllSessions();
				}
			}
		}
		#endregion

		#region Testing Stuff - provides F1 quickhelp
		/// <summary>
		/// Retrieves the keys to add to the keyword list for retrieving help
		/// </summary>
		/// <param name="sDummyParameter">Does not have any used; used to be the unevaluated term for which to find help.</param>
		/// <returns>Returns a set of keywords and terms for the grid.</returns>
		protected override string[] QuickHelpKeys(string sDummyParameter)
		{
			// Starts from the base keys for the generic "LRT" keyword and then fills in the
			// configuration and voltage-configuration terms from the nameplate.
			string[] sReturnkeys = base.QuickHelpKeys("LRT"); // Generic keyword.
			string sConfiguration = null;
			string sMisc = null;
			string sHVVoltageLabel = string.Empty;
			string sLVVoltageLabel = string.Empty;
			string sTVVoltageLabel = string.Empty;
			switch (m_oModel.ApparatusType)
			{
				case EApparatus.TwoWindingTransformer:
				case EApparatus.Autotransformer:
				case EApparatus.DryTypeTransformer:
				case EApparatus.VoltageRegulator:
				case EApparatus.etShuntReactor:
					// Transformer-like apparatus build the voltage configuration term by joining
					// HV, LV and TV winding labels. All three labels are built with the HV
					// winding's IEC vector.
					sConfiguration = ((TransformerNameplate)m_oModel.Nameplate).HelpConfigToString();
					TransformerNameplate oTransformerNameplate = (TransformerNameplate)m_oModel.Nameplate;
					sHVVoltageLabel = oTransformerNameplate.HVWindingDetails.WindingLabel(oTransformerNameplate.HVWindingDetails.IECVector);
					// Windings that the apparatus type does not use are blanked afterwards:
					// two-winding units keep only HV, autotransformers drop LV, and dry-type units
					// and shunt reactors drop TV.
					sLVVoltageLabel = oTransformerNameplate.LVWindingDetails.WindingLabel(oTransformerNameplate.HVWindingDetails.IECVector);
					sTVVoltageLabel = oTransformerNameplate.TVWindingDetails.WindingLabel(oTransformerNameplate.HVWindingDetails.IECVector);

					switch (m_oModel.ApparatusType)
					{
						case EApparatus.TwoWindingTransformer:
							sLVVoltageLabel = string.Empty;
							sTVVoltageLabel = string.Empty;
							break;

						case EApparatus.Autotransformer:
							sLVVoltageLabel = string.Empty;
							break;

						case EApparatus.VoltageRegulator:
							break;

						case EApparatus.DryTypeTransformer:
						case EApparatus.etShuntReactor:
							sTVVoltageLabel = string.Empty;
							break;

						default:
							break;
					}

					// Concatenated with no separator; e.g. HV label "D" and TV label "d" give
					// "Dd".
					sReturnkeys[QuickHelpTermIndex.UUT_VOLTAGE_CONFIGURATION] = sHVVoltageLabel + sLVVoltageLabel + sTVVoltageLabel;
					break;
				case EApparatus.MiscImpedance:
					sConfiguration = ((MiscellaneousNameplate)m_oModel.Nameplate).HelpConfigToString();
					break;
				default:
					break;
			}

			// For apparatus types not listed above, the configuration term is left null.
			sReturnkeys[QuickHelpTermIndex.UUT_CONFIGURATION] = sConfiguration;
			// sMisc is never assigned here, so the field id term is always null.
			sReturnkeys[QuickHelpTermIndex.FIELD_ID] = sMisc;
			return sReturnkeys;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose call; the base class then
			// handles the remaining controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			this.ctrlLinkBar = new LinkBarControl();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell) 
            | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.EnterKey)));
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectGridCell;
			this.grid1.ColCount = 24;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 99),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 22)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 22, 2, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 17, 1, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 1, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 2, 18)});
			this.grid1.DefaultColWidth = 100;
			this.grid1.DefaultRowHeight = 23;
			this.grid1.ForceGridToExactSize = false;
			this.grid1.ForceVerticalFitToParent = false;
			this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1.HighlightFrozenLine = false;
			this.grid1.HMargin = 10;
			this.grid1.HorizontalThumbTrack = true;
			this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.HScrollPixel = true;
			this.grid1.Location = new System.Drawing.Point(36, 91);
			this.grid1.Margin = new System.Windows.Forms.Padding(4);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(5);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(16);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(18);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(20, 21);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(24);
			gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 13, 1);
			gridRangeStyle7.StyleInfo.BaseStyle = "";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle8.StyleInfo.Text = "$Setup";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 4);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.Text = "$Setup";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle10.StyleInfo.Text = "$Results";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 1, 8);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle13.StyleInfo.Text = "$Reactance";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 13, 1, 14);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 15);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 17);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle16.StyleInfo.Text = "$Ratings";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 18, 1, 20);
			gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 22);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle18.StyleInfo.Text = "$Notes";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 23, 2, 23);
			gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
			gridRangeStyle20.StyleInfo.BaseStyle = "";
			gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle21.StyleInfo.Text = "$TapChangers";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle22.StyleInfo.Text = "$Phase";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle23.StyleInfo.Text = "$V [V]";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle24.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle25.StyleInfo.Text = "$V [V]";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
			gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle26.StyleInfo.Text = "$I [A]";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
			gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle27.StyleInfo.Text = "$X [O]";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
			gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle28.StyleInfo.Text = "$Loss [W]";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
			gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle29.StyleInfo.Text = "$R [O]";
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
			gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle30.StyleInfo.Text = "$L [H]";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
			gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle31.StyleInfo.Text = "$X [%]";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
			gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle32.StyleInfo.Text = "$Benchmark [%]";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
			gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle33.StyleInfo.Text = "$D-Benchmark [%]";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
			gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle34.StyleInfo.Text = "$D Average [%]";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
			gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle35.StyleInfo.Text = "$Expert System";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
			gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle36.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
			gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle37.StyleInfo.Text = "$Tester";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
			gridRangeStyle38.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 22, 2, 23);
			gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle40.StyleInfo.BaseStyle = "ComboEditRO";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 5, 3);
			gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 5, 4);
			gridRangeStyle42.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle42.StyleInfo.Text = "";
			gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
			gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle43.StyleInfo.Text = "";
			gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 5, 14);
			gridRangeStyle44.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 15, 5, 15);
			gridRangeStyle45.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle45.StyleInfo.CellType = "Static";
			gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle46.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 5, 14);
			gridRangeStyle47.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
			gridRangeStyle48.StyleInfo.BaseStyle = "";
			gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
			gridRangeStyle49.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle49.StyleInfo.CellType = "Static";
			gridRangeStyle49.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
			gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 15);
			gridRangeStyle50.StyleInfo.CellType = "Static";
			gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
			gridRangeStyle51.StyleInfo.BaseStyle = "ComboEditRO";
			gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 9, 3);
			gridRangeStyle52.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 4, 9, 4);
			gridRangeStyle53.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle53.StyleInfo.Text = "";
			gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 9, 14);
			gridRangeStyle54.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 15, 9, 15);
			gridRangeStyle55.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle55.StyleInfo.CellType = "Static";
			gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
			gridRangeStyle56.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
			gridRangeStyle57.StyleInfo.BaseStyle = "";
			gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(10);
			gridRangeStyle58.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle58.StyleInfo.CellType = "Static";
			gridRangeStyle58.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
			gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 15);
			gridRangeStyle59.StyleInfo.CellType = "Static";
			gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
			gridRangeStyle60.StyleInfo.BaseStyle = "ComboEditRO";
			gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 13, 3);
			gridRangeStyle61.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 4, 13, 4);
			gridRangeStyle62.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle62.StyleInfo.Text = "";
			gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 6, 13, 14);
			gridRangeStyle63.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 15, 13, 15);
			gridRangeStyle64.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle64.StyleInfo.CellType = "Static";
			gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
			gridRangeStyle65.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
			gridRangeStyle66.StyleInfo.BaseStyle = "";
			this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59,
            gridRangeStyle60,
            gridRangeStyle61,
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64,
            gridRangeStyle65,
            gridRangeStyle66});
			this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.BestFitIncludeHeaders;
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 13;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 27),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 44),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 26),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(10, 5)});
			this.grid1.Size = new System.Drawing.Size(1756, 338);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 3;
			this.grid1.ThemesEnabled = true;
			this.grid1.UseNewLayoutApproach = false;
			this.grid1.UseRightToLeftCompatibleTextBox = true;
			this.grid1.VerticalThumbTrack = true;
			this.grid1.VMargin = 10;
			this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.VScrollPixel = true;
			this.grid1.WatermarkString = null;
			this.grid1.WrapByColumns = false;
			this.grid1.Move += new System.EventHandler(this.grid1_Move);
			// 
			// ctrlLinkBar
			// 
			this.ctrlLinkBar.AutoSize = true;
			this.ctrlLinkBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ctrlLinkBar.BackColor = System.Drawing.Color.Transparent;
			this.ctrlLinkBar.Location = new System.Drawing.Point(522, 47);
			this.ctrlLinkBar.Name = "ctrlLinkBar";
			this.ctrlLinkBar.Size = new System.Drawing.Size(181, 25);
			this.ctrlLinkBar.TabIndex = 56;
			// 
			// LReactancePanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ctrlLinkBar);
			this.Controls.Add(this.grid1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "LReactancePanel";
			this.Size = new System.Drawing.Size(1800, 640);
			this.Controls.SetChildIndex(this.grid1, 0);
			this.Controls.SetChildIndex(this.ctrlLinkBar, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Explicit interface member that exposes the form's top-level control to the expert-system
		/// support code.
		/// </summary>
		System.Windows.Forms.Control IKbSupport.TopLevelControl
		{
			get { return base.TopLevelControl; }
		}
	}
}
