/*
 * Hosts the winding resistance test page: a small nameplate grid for winding material and
 * temperature rise sits above a test grid whose rows are tests and whose column groups hold
 * results for up to three phases. ResyncToModel reloads the connection record and the drop-down
 * choices for the winding picked on the link bar, then ResyncGridToModel rebuilds the test rows
 * and binds each cell to a test or to its result fields. Edits come back through CellChanged,
 * which adds or drops tests, stores tap positions and notifies the model. Running a test gathers
 * the checked phases and the selected rows, validates them, asks for a tap changer position where
 * an LTC exists, and hands everything to a test plan's sequencer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using Obsaro.UI.Grid;
using Obsaro.UI.LeafPanels;


namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Each grid binding below passes this panel as its listener, which is how cell edits, the
	/// add-row button and the delete buttons reach CellChanged.
	/// </summary>
	public class M7WindingResistancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Item type of the three test mode combo boxes. FillTestModeDropLists sets DisplayMember
		/// and ValueMember to these two property names, so renaming a property breaks what the
		/// combo shows.
		/// </summary>
		private class PhaseCircuit
		{
			public DtaCommon.ECircuitDescription Description { get; set; }
			public string DisplayText { get; set; }
		}

		/// <summary>
		/// Same row as RDATA1. Test index i begins at grid row 6 + i × the tap changer rows per
		/// test, and this formula is inverted when a delete button or a selection is turned back
		/// into a test index.
		/// </summary>
		private const int s_ixRow1stTestGrid1 = 6;		// 1st test data row of gridTests.
		/// <summary>
		/// Row indices in gridNameplateDetails; column 1 holds the labels and column 2 the bound
		/// choice, as used in ResyncToModel and InitializeGridLiterals.
		/// </summary>
		protected const int RWNDMATERIAL = 1;
		protected const int RTEMPRISE = 2;

		// Columns for gridTests.
		protected const int CWNDMATERIAL = 2;		//THERE ARE NO LITERAL ON THIS PANEL FOR THESE...THEY ARE PURE LOCATION INFO.
		protected const int CTEMPRISE = 2;  

		#region Headers for the Test Grid
		// These are the row labels in the 1st 5 rows of gridTests.
		protected const int RHEADING1 = 1;
		/// <summary>
		/// The header row whose phase cells host the embedded phase controls set up in
		/// InitializePhaseControls.
		/// </summary>
		protected const int RCTLHEADINGS = 2;
		protected const int RHEADING2 = 5;

		protected const int RDATA1 = 6;
		#endregion
		/// <summary>
		/// First column of each phase's four-column group; these equal CACTUALA1, CACTUALA2 and
		/// CACTUALA3. Adding an offset from CACTUALA to CDEV picks a column, so CPHASEB + CRXTCF is
		/// 19, the same as CRXTCF2.
		/// </summary>
		protected const int CPHASEA = 13;
		protected const int CPHASEB = 17;
		protected const int CPHASEC = 21;
		#region New Layout Definition
		// Columns for gridTests.
		protected const int CSETUP = 2;
		/// <summary>
		/// Start columns of the Setup, Results and Ratings header spans in the first header row.
		/// </summary>
		protected const int CRESULTS = 13;
		protected const int CRATINGS = 26;

		// ROW 1:
		protected const int CADDBUTTON = 1;
		protected const int CROWID = 2;
		protected const int CPLOT = 3;
		protected const int CHVLABEL = 4;
		protected const int CHVWINDING = 5;
		protected const int CLVLABEL = 6;
		protected const int CLVWINDING = 7;
		protected const int CTVLABEL = 8;
		protected const int CTVWINDING = 9;
		protected const int CREQAMPS = 10;
		protected const int CDCVOLTLIMIT = 11;
		protected const int CGAP1 = 12;
		protected const int CACTUALA1 = 13;
		protected const int CRESIST1 = 14;
		protected const int CRXTCF1 = 15;
		protected const int CDEV1 = 16;
		protected const int CACTUALA2 = 17;
		protected const int CRESIST2 = 18;
		protected const int CRXTCF2 = 19;
		protected const int CDEV2 = 20;
		protected const int CACTUALA3 = 21;
		protected const int CRESIST3 = 22;
		protected const int CRXTCF3 = 23;
		protected const int CDEV3 = 24;
		protected const int CGAP2 = 25;
		protected const int CESYS = 26;
		protected const int CEXBUTTON = 27;
		protected const int CTESTRATING = 28;
		protected const int CTESTRICON = 29;
		protected const int CGAP3 = 30;
		protected const int CNOTES = 31;
		protected const int CNOTESBTN = 32;
		protected const int CDELBTN = 33;

		// Offsets within each phase's column group.
		protected const int CACTUALA = 00;
		protected const int CRESIST = 01;
		protected const int CRXTCF = 02;
		protected const int CDEV = 03;
		#endregion

		private const SFRA6DataModel.EConductor DEFAULT_WINDING_MATERIAL = SFRA6DataModel.EConductor.Copper;
		private const double DEFAULT_TEMPERATURE_RISE = 65d;  // arbitrary (startup default user is allowed to change)

		/// <summary>
		/// Indexed by 1-based display row number, holding that test's first grid row; slot 0 is
		/// never filled and stays -1. Passed to the RunTest dialog so its row choices map back to
		/// grid rows.
		/// </summary>
		private int[] m_ixSelectableDisplayRowToGridRowMapping;
		/// <summary>
		/// Count of test rows shown, which is also the highest valid index into the mapping above.
		/// </summary>
		private int m_ixLastDisplayRowNumber;
		/// <summary>
		/// Lead connections and circuit choices for the current winding view; the combo event
		/// handlers write into it, and ResyncToModel replaces it whenever the view changes.
		/// </summary>
		private WRTConnections m_oWrtConnections;

        private BoundGrid gridNameplateDetails;
		private M7ExcitingCurrentControl m_oPhase1Control;
		private M7ExcitingCurrentControl m_oPhase2Control;
		private M7ExcitingCurrentControl m_oPhase3Control;
		private CheckboxRadialController m_oRadialController;
		/// <summary>
		/// Which winding's tests and connections are on screen; chosen from the link bar and
		/// treated as High when Undefined.
		/// </summary>
		private EWinding m_eWindingView;
		private LinkBarControl ctrlLinkBar;
		#region Win Form Generated Code
		private Container components = null;
		private BoundGrid gridTests;
		#endregion

		/// <summary>
		/// This page is offered only with an instrument configuration of this kind.
		/// </summary>
		public override ERequiredInstrument RequiredInstrument
		{
			get { return ERequiredInstrument.M7100_AutoRamp_Only; }
		}

		/// <summary>
		/// The order matters: InitializeComponent creates the grids that the later steps configure,
		/// and InitializeGrid switches the grid to the new layout mode after the designer settings
		/// turned it off. InitializeLinkBarControl reads DtaDispatcher.Model, so a model has to be
		/// present when the panel is built.
		/// </summary>
		public M7WindingResistancePanel() : base()
		{
			InitializeComponent();
			InitializeGrid();
			InitializeGridLiterals();
			InitializeLinkBarControl();
			InitializePhaseControls();

			gridTests.SelectionChanged += gridTests_SelectionChanged;
			this.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Lets the user pick rows in a separate dialog, fed with the display-to-grid row mapping;
		/// only an OK result goes on to the normal run path.
		/// </summary>
		public override void F2RunTest()
		{
			RunTest oRunTest = new RunTest(gridTests, ERowSelectionMode.Multiple, m_ixSelectableDisplayRowToGridRowMapping, m_ixLastDisplayRowNumber);
			DialogResult eResult = oRunTest.ShowDialog();
			// Disposed right after ShowDialog returns, since a form shown modally is not disposed
			// when it closes.
			oRunTest.Dispose();
			if (eResult == DialogResult.OK)
			{
				RunButton_Clicked(null, null);
			}
		}

		/// <summary>
		/// Stops at the first failed check: old session, no phase checked, duplicate leads, invalid
		/// rows, invalid LTC nameplate, cancelled tap position dialog, or mismatched tap positions.
		/// Only then is a test plan built and run.
		/// </summary>
		protected override void RunButton_Clicked(object sender, EventArgs e)
		{
			if (!TestOldSession())
				return;

			var ePhaseDesignations = GetSelectedPhases();

			if (ePhaseDesignations.Length == 0)
			{
				MessageBox.Show(SR.TestPlanDR_SelectTestPhases, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			string sDuplicates = string.Empty;
			// Slot 0 is phase A, 1 is B and 2 is C, the layout DuplicateTestLeads expects. On a
			// single-phase model slots 1 and 2 keep the enum's default value.
			var circuitDescriptions = new DtaCommon.ECircuitDescription[3];
			circuitDescriptions[0] = ((PhaseCircuit) m_oPhase1Control.ComboTestMode.SelectedItem).Description;
			if (m_oModel.Is3Phase())
			{
				circuitDescriptions[1] = ((PhaseCircuit) m_oPhase2Control.ComboTestMode.SelectedItem).Description;
				circuitDescriptions[2] = ((PhaseCircuit) m_oPhase3Control.ComboTestMode.SelectedItem).Description;
				// Only three-phase models are checked, since a single phase cannot share leads
				// with another.
				if (DuplicateTestLeads(ePhaseDesignations, circuitDescriptions, ref sDuplicates))
				{
					MessageBox.Show($"{SR.IEX_YouveSelectedTheSameTestLeads}\r\n\r\n{sDuplicates}\r\n\r\n{SR.IEX_DeselectTheDuplicatePhasesOrChangeTestLeads}", CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			if (ValidateRows())
			{
				//This tells us the number of TC rows needed to view the entire collection in the grid.
				int iTapChangerRowsPerApparatus = TapChangerRowsPerApparatus();
				// Returns indices into the test list, not grid rows; each is used as
				// cTestList[index] and turned back into a grid row after the run.
				List<int> cSelectedTestIndices = GetSelectedRowsForTest(gridTests, s_ixRow1stTestGrid1, iTapChangerRowsPerApparatus);
				List<M7WindingResistanceTest> cTestList = m_oModel.GetM7WindingResistanceTestList(m_eWindingView);
				TapChangerRefFields oPrimaryTC = null;
				int iTapPosition = -1;
				bool bGroupByPhases = false;
				if (m_oModel.CanSupportLTC())
				{
					// The LTC check and the position dialog use only the first selected test's tap
					// changers.
					TapChangerReferences oPrimaryTCList = cTestList[cSelectedTestIndices[0]].TapChangers;
					if (oPrimaryTCList.GetFirstLtc() != null)  //A single LTC can exist across the 3 winding grids.
					{
						if (!OLTCNameplatesValid(oPrimaryTCList, m_oModel))
							return;
						// The dialog gets the phase count and the number of selected tests; its
						// chosen tap changer, position and grouping flag are copied out before it
						// is disposed.
						using (GetTapChangerPosition getTapChangerPosition = new GetTapChangerPosition(m_oModel, oPrimaryTCList, EWindingPairs.Undefined, ePhaseDesignations.Length, cSelectedTestIndices.Count))
						{
							if (getTapChangerPosition.ShowDialog(TopLevelControl) == DialogResult.Cancel)
								return;
							oPrimaryTC = getTapChangerPosition.CurrentTapChanger;
							iTapPosition = getTapChangerPosition.CurrentTapChangerPosition;
							bGroupByPhases = getTapChangerPosition.IsGroupByPhasesChecked;
						}
					}
					// Runs even when no LTC was found, in which case a null primary makes it
					// compare all three windings.
					if (!ValidateTapChangerPositions(oPrimaryTC, cTestList, cSelectedTestIndices))
						return;
				}
				// iTapPosition stays -1 and oPrimaryTC null when no LTC position was asked for.
				M7WindingResistanceTestPlan oTestPlan = new M7WindingResistanceTestPlan(DtaDispatcher.Model, iTapPosition, circuitDescriptions, m_eWindingView, oPrimaryTC);
				Guid oTapChangerId = (oPrimaryTC != null) ? oPrimaryTC.TCId : Guid.Empty;

				// The sequencer returns true when the tests finished; false leaves the grid and
				// its selection as they were.
				if (oTestPlan.TestSequencer(cSelectedTestIndices, ePhaseDesignations, GridRowToDisplayRow(gridTests, s_ixRow1stTestGrid1, iTapChangerRowsPerApparatus), oTapChangerId, bGroupByPhases))
				{
					DtaDispatcher.TestCompleted();
					for (int i = 0; i < cSelectedTestIndices.Count; i++)
					{
						// Re-selects the grid rows that were run. With 3 tap changer rows per
						// test, test index 2 maps to grid row 2 × 3 + 6 = 12.
						gridTests.SelectRow(cSelectedTestIndices[i] * iTapChangerRowsPerApparatus + s_ixRow1stTestGrid1);
					}
					SetRunButtonEnabled(gridTests);
				}
			}
		}

		/// <summary>
		/// Sets the run button state once the panel is first shown, before any selection event has
		/// fired.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			SetRunButtonEnabled(gridTests);
		}
		/// <summary>
		/// The run button follows the row selection, so it is re-evaluated on every change.
		/// </summary>
		private void gridTests_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
		{
			SetRunButtonEnabled((BoundGrid)sender);
		}
		/// <summary>
		/// Wired as the radial controller's click handler, so checking or unchecking a phase moves
		/// the highlighted column border.
		/// </summary>
		private void PhaseSelectChanged(object sender, EventArgs e)
		{
			HighlightSelectedPhaseColumns();
		}
		private void Conn11SelectionChanged(object sender, EventArgs e)
		{
			ConnectionSelectionChanged(sender, e, 1, 1);
		}
		private void Conn12SelectionChanged(object sender, EventArgs e)
		{
			ConnectionSelectionChanged(sender, e, 1, 2);
		}
		private void Conn21SelectionChanged(object sender, EventArgs e)
		{
			ConnectionSelectionChanged(sender, e, 2, 1);
		}
		private void Conn22SelectionChanged(object sender, EventArgs e)
		{
			ConnectionSelectionChanged(sender, e, 2, 2);
		}
		private void Conn31SelectionChanged(object sender, EventArgs e)
		{
			ConnectionSelectionChanged(sender, e, 3, 1);
		}
		private void Conn32SelectionChanged(object sender, EventArgs e)
		{
			ConnectionSelectionChanged(sender, e, 3, 2);
		}

		/// <summary>
		/// Maps a phase and its first or second lead to one of six connection slots as 2 × (phase −
		/// 1) + connection; phase 3, connection 2 writes Connection6.
		/// </summary>
		private void ConnectionSelectionChanged(object sender, EventArgs e, int iPhase, int iConnection)
		{
			switch (iPhase)
			{
				case 1:
					if (iConnection == 1)
						m_oWrtConnections.Connection1 = (string) m_oPhase1Control.ComboBoxConn1.SelectedItem;
					else
						m_oWrtConnections.Connection2 = (string) m_oPhase1Control.ComboBoxConn2.SelectedItem;
					break;
				case 2:
					if (iConnection == 1)
						m_oWrtConnections.Connection3 = (string) m_oPhase2Control.ComboBoxConn1.SelectedItem;
					else
						m_oWrtConnections.Connection4 = (string) m_oPhase2Control.ComboBoxConn2.SelectedItem;
					break;
				case 3:
					if (iConnection == 1)
						m_oWrtConnections.Connection5 = (string) m_oPhase3Control.ComboBoxConn1.SelectedItem;
					else
						m_oWrtConnections.Connection6 = (string) m_oPhase3Control.ComboBoxConn2.SelectedItem;
					break;
			}
		}

		/// <summary>
		/// Stores the chosen circuit in the connection record; this also runs when
		/// SetTestModeSelection sets the index from code.
		/// </summary>
		private void Circuit1SelectionChanged(object sender, EventArgs e)
		{
			m_oWrtConnections.CircuitDescription1 = ((PhaseCircuit) m_oPhase1Control.ComboTestMode.SelectedItem).Description;
		}
		private void Circuit2SelectionChanged(object sender, EventArgs e)
		{
			m_oWrtConnections.CircuitDescription2 = ((PhaseCircuit) m_oPhase2Control.ComboTestMode.SelectedItem).Description;
		}
		private void Circuit3SelectionChanged(object sender, EventArgs e)
		{
			m_oWrtConnections.CircuitDescription3 = ((PhaseCircuit) m_oPhase3Control.ComboTestMode.SelectedItem).Description;
		}
		/// <summary>
		/// Only clicks on the link labels change the view; any other sender is ignored.
		/// </summary>
		private void ControlLinkBar_Click(object sender, EventArgs e)
		{
			if (sender.GetType() == typeof(ToolStripLabel))
			{
				//Event was fired by click on a link label.
				ToolStripLabel oLabel = (ToolStripLabel) sender;
				// The label's Name is matched against the localized link texts, so Name must carry
				// that text. An unmatched name gives Undefined, which ResyncToModel then turns
				// into High.
				m_eWindingView = GetLinkbarControlWinding(oLabel.Name);
				if (DtaDispatcher != null)
					NotifyModelChanged(true);
			}
		}
		/// <summary>
		/// Rebuilds everything for the current model and winding view, with layout suspended until
		/// the grid has been refilled.
		/// </summary>
		protected override void ResyncToModel()
		{
			SuspendLayout();
			m_oModel = DtaDispatcher.Model;
			m_oDtaSession = (m_oModel == null) ? null : m_oModel.CurrentDtaSession;

			if (m_eWindingView == EWinding.Undefined)
				m_eWindingView = EWinding.High;

			// The connection record is per winding, so it is fetched after the view is settled.
			m_oWrtConnections = (m_oModel == null) ? null : m_oModel.GetM7WindingResistanceConnections(m_eWindingView);

			SetupWindingColumns(gridTests);

			if (m_oModel.ApparatusType == EApparatus.M7WindingResistance)
			{
				// The link bar shows only for a twelve-terminal layout; otherwise the view is
				// pinned to High and that label marked as selected.
				if (Obsaro.SFRA6DataModel.RMLabels.GroupsPerTerminalConfiguration(m_oModel) == SFRA6DataModel.RMLabels.iTwelveTerminalCount)
				{
					ctrlLinkBar.Visible = true;
				}
				else
				{
					m_eWindingView = EWinding.High;
					ctrlLinkBar.SetLabelAsSelected(GetLinkbarControlLabel(m_eWindingView, m_oModel.ApparatusType));
					ctrlLinkBar.Visible = false;
				}
			}

			// The winding material choice is bound to the nameplate winding properties and offers
			// only aluminum and copper.
			gridNameplateDetails.SetEnumBinding(RWNDMATERIAL, /* iCol */ CWNDMATERIAL, this, null,
				m_oModel.Nameplate.WindingProperties, "WindingMaterial", Dta7DataModelLib.Localizer,
				typeof(EConductor), null, new EConductor[] { EConductor.Aluminum, EConductor.Copper });

			// Temperature risetypically increment in 10s,
			// but 65 is used a lot for OA too- IEEE & IEC.
			double[] cdTempRises = new double[]
			{
				55.0, DEFAULT_TEMPERATURE_RISE, 75.0, 85.0, 95.0
			};
			// Each rise keeps its Celsius value as the bound value; only the shown text changes
			// with the unit preference.
			List<DataSourceElement> cTempRiseList = new List<DataSourceElement>();
			for (int i = 0; i < cdTempRises.Length; i++)
			{
				string sTemp = string.Empty;
				switch (Dta.SessionPreferences.UnitsTemperature)
				{
					case EDisplayUnitsTemperature.Celsius:
						sTemp = $"{cdTempRises[i]}°C";
						break;
					case EDisplayUnitsTemperature.Fahrenheit:
						// A rise is a difference, so only the 9/5 scale applies and no offset: 65
						// shows as 117°F.
						sTemp = $"{cdTempRises[i] * 9d / 5d}°F";
						break;
					case EDisplayUnitsTemperature.Kelvin:
						sTemp = $"{cdTempRises[i]}°K";
						break;
				}
				cTempRiseList.Add(new DataSourceElement(cdTempRises[i], sTemp));
			}
			// cTempRiseList[1] is the DEFAULT_TEMPERATURE_RISE entry, used as the default choice.
			gridNameplateDetails.SetChoiceDatasourceBinding(RTEMPRISE, CTEMPRISE, this, null,
				m_oModel.Nameplate.WindingProperties, "TemperatureRise", cTempRiseList, "Display", "Value", cTempRiseList[1]);
			// When the winding type stored with the connections no longer matches the nameplate
			// for the viewed winding, all three stored circuits are reset to None and the
			// nameplate type is adopted, so the circuit choices are picked again below.
			if (m_oModel.Nameplate is TransformerNameplate)
			{
				TransformerNameplate oTfr = (TransformerNameplate) m_oModel.Nameplate;
				EWindingType eNPConfig = EWindingType.Autotransformer;
				EWindingType eConnConfig = EWindingType.Autotransformer;
				switch (m_eWindingView)
				{
					case EWinding.High:
						eNPConfig = oTfr.HVWindingDetails.WindingType;
						eConnConfig = m_oWrtConnections.HVWindingType;
						break;
					case EWinding.Low:
						eNPConfig = oTfr.LVWindingDetails.WindingType;
						eConnConfig = m_oWrtConnections.LVWindingType;
						break;
					case EWinding.Tertiary:
						eNPConfig = oTfr.TVWindingDetails.WindingType;
						eConnConfig = m_oWrtConnections.TVWindingType;
						break;
				}
				if (eNPConfig != eConnConfig)
				{
					m_oWrtConnections.CircuitDescription1 = DtaCommon.ECircuitDescription.None;
					m_oWrtConnections.CircuitDescription2 = DtaCommon.ECircuitDescription.None;
					m_oWrtConnections.CircuitDescription3 = DtaCommon.ECircuitDescription.None;
					switch (m_eWindingView)
					{
						case EWinding.High:
							m_oWrtConnections.HVWindingType = oTfr.HVWindingDetails.WindingType;
							break;
						case EWinding.Low:
							m_oWrtConnections.LVWindingType = oTfr.LVWindingDetails.WindingType;
							break;
						case EWinding.Tertiary:
							m_oWrtConnections.TVWindingType = oTfr.TVWindingDetails.WindingType;
							break;
					}
				}
			}
			// The lists must be filled before a selection is set from the record, and both must
			// happen before the grid is rebuilt.
			FillTestModeDropLists();
			SetTestModeSelection();
			SetRunButtonEnabled(gridTests);			
			ResyncGridToModel(gridTests, true);
			ResumeLayout(true);
			DoLayout();
		}

		/// <summary>
		/// Rebuilds the whole test grid from the model: header rows stay, and each test takes a
		/// block of tap-changer-count rows with its single-value cells merged over that block.
		/// </summary>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			oGrid.BeginUpdate();
			List<TapChangerNameplate> cTapChangerListHV = m_oModel.GetTapChangerListByWinding(EWinding.High);
			List<TapChangerNameplate> cTapChangerListLV = m_oModel.GetTapChangerListByWinding(EWinding.Low);
			List<TapChangerNameplate> cTapChangerListTV = m_oModel.GetTapChangerListByWinding(EWinding.Tertiary);
			//This tells us the number of TC rows needed to view the entire collection in the grid.
			int iTapChangerRowsPerApparatus = TapChangerRowsPerApparatus();
			// Reset here and counted up again per test row, so it always matches the rebuilt
			// mapping.
			m_ixLastDisplayRowNumber = 0;

			SetPhaseControlLiterals();
			SetConnectionChoices(oGrid);
			HidePhaseControlsForSinglePhase();

			List<M7WindingResistanceTest> cTestList = m_oModel.GetM7WindingResistanceTestList(m_eWindingView);

			// Keeps only the five header rows; test rows are added back below.
			oGrid.RowCount = RDATA1 - 1;
			int ixNumberOfTests = cTestList.Count;

			if (ixNumberOfTests > 0)
			{
				// A plan with position 0 and no circuits, built only to refresh stored results
				// before they are shown.
				M7WindingResistanceTestPlan oTestPlan = new M7WindingResistanceTestPlan(m_oModel, 0, null, m_eWindingView, null);
				RecalculateResults(oTestPlan);

				//We need to do this for mapping the selected display rows to the selected grid
				//rows in RunTest, since the data rows are comprised of several grid rows.
				this.m_ixSelectableDisplayRowToGridRowMapping = new int[ixNumberOfTests + 1];
				// Make sure there are no bogus values.  Valid ones get filled in below.
				for (int i = 0; i < m_ixSelectableDisplayRowToGridRowMapping.Length; i++)
				{
					// Slot 0 and any unused slot stay -1, so no stale grid row survives from a
					// previous rebuild.
					m_ixSelectableDisplayRowToGridRowMapping[i] = -1;		// starting grid row#.
				}

				//We need to add in the # of columns for tap changers, and increase the
				//# of tests.
				//This formula will only work as long as we're showing one row even when
				//there's no tc to show.
				oGrid.RowCount += ixNumberOfTests * iTapChangerRowsPerApparatus;
				// For example 4 tests with 2 tap changer rows each give 5 + 8 = 13 rows.
				int ixEndRow = oGrid.RowCount;

				//Highlight the Test Results Area
				oGrid.SetBaseStyle(EGridBaseStyle.Highlighted, GridRangeInfo.Cells(RDATA1, CACTUALA1, ixEndRow, CDEV1));
				// Marks all three phase result groups for every data row, whether or not the phase
				// is checked.
				oGrid.SetBaseStyle(EGridBaseStyle.Highlighted, GridRangeInfo.Cells(RDATA1, CACTUALA2, ixEndRow, CDEV2));
				oGrid.SetBaseStyle(EGridBaseStyle.Highlighted, GridRangeInfo.Cells(RDATA1, CACTUALA3, ixEndRow, CDEV3));

				for (int i = 0; i < ixNumberOfTests; i++)
				{
					// Load test into local variable.
					M7WindingResistanceTest oTest = cTestList[i];
					// With 2 rows per test, test 1 starts at grid row 8 and ends at row 9.
					int iRow = s_ixRow1stTestGrid1 + (i * iTapChangerRowsPerApparatus);
					int iEndRow = iRow + iTapChangerRowsPerApparatus - 1;
					m_ixLastDisplayRowNumber++;
					// Display numbers start at 1, matching the # column written from i + 1.
					m_ixSelectableDisplayRowToGridRowMapping[m_ixLastDisplayRowNumber] = iRow;
					
					// Fill the tap changer columns
					if (m_oModel.CanSupportTapChangers())
					{
						// Each winding's tap changer columns are filled only when that winding has
						// tap changers on the nameplate; edits there come back as TCPosition.
						if (cTapChangerListHV.Count > 0)
							PopulateTapChangerRows(oGrid, this, EWinding.High, oTest.TapChangers, iRow, CHVLABEL, CHVWINDING, "TCPosition");
						if (cTapChangerListLV.Count > 0)
							PopulateTapChangerRows(oGrid, this, EWinding.Low, oTest.TapChangers, iRow, CLVLABEL, CLVWINDING, "TCPosition");
						if (cTapChangerListTV.Count > 0)
							PopulateTapChangerRows(oGrid, this, EWinding.Tertiary, oTest.TapChangers, iRow, CTVLABEL, CTVWINDING, "TCPosition");
					}

					// Amps and deviation are bound cells; the resistances are written as fixed
					// values, so they change on screen only after the next rebuild.
					M7WindingResistanceFields oResults = oTest.WindingResistanceFields;
					oGrid.SetCellValue(iRow, CROWID, (i + 1).ToString());
					oGrid.SetCheckBoxBinding(iRow, CPLOT, this, null, oTest, "IncludeInPlot");
					oGrid.SetDecimalBinding(iRow, CREQAMPS, this, null, oTest, "RequestedTestAmps", "0");
					Setup_WindingResistance_Current_MinMax(oGrid, iRow, CREQAMPS);
					oGrid.SetScaledBinding(iRow, CDCVOLTLIMIT, this, oTest, oTest, "DCVoltageLimit", "0", 0.001);
					// This has to be on oTest, or we get a Binding failed on control'gridTests.CellModels['Syncfusion.Windows.Forms.Grid.StaticCell2']' after first numerical entry
					oGrid.SetMinMaxValidation(iRow, CDCVOLTLIMIT, SR.TestPlanLabel_Voltage, SR.TestProgress_VoltageUnits_V, M7WindingResistanceTestPlan.Minimum_DCVoltageLimit, M7WindingResistanceTestPlan.Maximum_DCVoltageLimit);

					oGrid.SetDecimalBinding(iRow, CACTUALA1, this, null, oResults, "ActualAmps1", "0.000");
					oGrid.SetCellValue(iRow, CRESIST1, ScaledTestResults.Resistance(oResults.CalculatedResistance1));
					oGrid.SetCellValue(iRow, CRXTCF1, ScaledTestResults.Resistance(oResults.CorrectedResistance1));
					oGrid.SetDecimalBinding(iRow, CDEV1, this, null, oResults, "PercentDeviation1", "0.000");

					oGrid.SetDecimalBinding(iRow, CACTUALA2, this, null, oResults, "ActualAmps2", "0.000");
					oGrid.SetCellValue(iRow, CRESIST2, ScaledTestResults.Resistance(oResults.CalculatedResistance2));
					oGrid.SetCellValue(iRow, CRXTCF2, ScaledTestResults.Resistance(oResults.CorrectedResistance2));
					oGrid.SetDecimalBinding(iRow, CDEV2, this, null, oResults, "PercentDeviation2", "0.000");

					oGrid.SetDecimalBinding(iRow, CACTUALA3, this, null, oResults, "ActualAmps3", "0.000");
					oGrid.SetCellValue(iRow, CRESIST3, ScaledTestResults.Resistance(oResults.CalculatedResistance3));
					oGrid.SetCellValue(iRow, CRXTCF3, ScaledTestResults.Resistance(oResults.CorrectedResistance3));
					oGrid.SetDecimalBinding(iRow, CDEV3, this, null, oResults, "PercentDeviation3", "0.000");

					// Experts. Notes.
					SetupRatingCells(oGrid, iRow, CRATINGS, oTest);
					SetupInlineNoteCells(oGrid, iRow, CNOTES, CNOTESBTN, oTest);

					// The last argument becomes the tag read back in the DROP case to find which
					// test to delete.
					SetDeleteButtons(iRow, iRow, CDELBTN, oGrid, SR.TestPlan_DeleteTest, "DROP", iRow);

					#region  Covered Ranges for Highlight & Run test actions
					// Merging these columns over the test's rows makes one cell per test, so
					// selecting or highlighting covers the whole block.
					oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CROWID, iEndRow, CROWID));
					oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CPLOT, iEndRow, CPLOT));
					oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CREQAMPS, iEndRow, CREQAMPS));
					oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CDCVOLTLIMIT, iEndRow, CDCVOLTLIMIT));

					// Covers every result column from phase A's actual amps through phase C's
					// deviation, twelve in all.
					for (int j = CACTUALA1; j <= CDEV3; j++)
						oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRow, j, iEndRow, j));

					oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CESYS, iEndRow, CESYS));
					oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CTESTRATING, iEndRow, CTESTRATING));
					#endregion
				}
			}
			// Starts at the header row so the column titles count toward the fitted width.
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(RHEADING2, CHVLABEL, oGrid.RowCount, CDCVOLTLIMIT), GridResizeToFitOptions.None);

			// Resistance columns are fitted one by one so each adapts to its own scaled values.
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CRESIST1));
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CRXTCF1));

			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CRESIST2));
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CRXTCF2));

			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CRESIST3));
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CRXTCF3));
			
			// Borders depend on the final row count, so highlighting comes after all rows exist.
			HighlightSelectedPhaseColumns();
			SetRunButtonEnabled(oGrid);
			oGrid.EndUpdate();
		}

		/// <summary>
		/// Switches the phase controls between single-choice and multi-check behavior and hides the
		/// phase B and C groups, columns 17 to 24, on single-phase models.
		/// </summary>
		private void HidePhaseControlsForSinglePhase()
		{
			bool bIsThreePhase = m_oModel.Is3Phase();
			if (!bIsThreePhase)
			{
				m_oRadialController.AsSinglePhaseControl();
			}
			else
			{
				m_oRadialController.AsCheckboxControl();
			}
			// Hide extra columns if single phase only operation.
			for (int i = CPHASEB; i <= CDEV3; i++)
			{
				gridTests.HideCols[i] = !bIsThreePhase;
			}
		}

		/// <summary>
		/// Acts on the data member named by the edited cell. A major change triggers
		/// NotifyModelChanged with true, a new row also clears the selection and scrolls to the
		/// end, and material, temperature rise or amps edits also auto-save.
		/// </summary>
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			bool bMajorChange = false;
			bool bMinorChange = false;
			bool bRebindRow = false;

			switch (sDataMember)
			{
				case "ADD":
					// When this returns false the user was sent to the tap changer tab and no row
					// is added.
					if (CanAddTest())
					{
						// Demagnetization and tap changer apparatus, or a list that already has
						// tests, get one plain test; only the first test on other apparatus asks
						// whether to use the multi-row wizard.
						if (m_oModel.ApparatusType == EApparatus.M7Demagnetization ||
							m_oModel.ApparatusType == EApparatus.RMTapChanger ||
							m_oModel.GetM7WindingResistanceTestList(m_eWindingView).Count > 0)
						{
							M7WindingResistanceTest oNewTest = new M7WindingResistanceTest();
							m_oModel.AddM7WindingResistanceTest(m_eWindingView, oNewTest);
							bRebindRow = true;
							bMajorChange = true;
						}
						else
						{
							//Determine if we should use the TCAR wizard for the new test row.
							WarningWithDontAskAgainDialog oDlg = new WarningWithDontAskAgainDialog($"{SR.TCAR_Wizard_Warning1}\n\n{SR.TCAR_Wizard_Warning2}", false, false, true,
								SR.TCAR_Wizard_MultiRow, SR.TCAR_Wizard_SingleRow, SR.TCAR_Wizard_Cancel, null);
							// Yes opens the wizard, No adds a single test, and any other answer
							// adds nothing.
							var eResult = oDlg.ShowDialog();
							if (DialogResult.Yes == eResult)
							{
								//Call the TCAR wizard.
								using (AddTapChangerRowsWizard oAddRowsWizard = new AddTapChangerRowsWizard(m_oModel, DtaCommon.ETest.WINDINGRESISTANCE,
									EWindingPairs.Undefined, m_eWindingView))
								{
									oAddRowsWizard.ShowDialog(this);
								}
								bRebindRow = true;
								bMajorChange = true;
							}
							else if (DialogResult.No == eResult)
							{
								M7WindingResistanceTest oNewTest = new M7WindingResistanceTest();
								m_oModel.AddM7WindingResistanceTest(m_eWindingView, oNewTest);
								bRebindRow = true;
								bMajorChange = true;
							}
						}
					}
					break;
				case "DROP":
					// The row is highlighted first so the confirmation refers to a visible row.
					HighlightRow(gridTests, ixRow);
					if (MessageBox.Show(null, SR.GeneralMsg_DeleteSelectedTest, SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
					{
						// The tag is the test's first grid row; with 2 rows per test, grid row 10
						// gives (10 − 6) / 2 = test 2.
						int ixTest = ((int) oTag - s_ixRow1stTestGrid1) / TapChangerRowsPerApparatus();
						var cList = m_oModel.GetM7WindingResistanceTestList(m_eWindingView);
						// An index past the end, such as after the list changed, deletes nothing.
						if (cList != null && ixTest < cList.Count)
							m_oModel.DeleteM7WindingResistanceTest(m_eWindingView, cList[ixTest]);
						ClearRowSelections(oSrcGrid);
					}
					// Set even when the deletion is cancelled, so the grid is rebuilt either way.
					bMajorChange = true;
					break;
				case "TCPosition":
					// The tag holds the reference edited in this cell; the chosen text is turned
					// into a position number by the matching tap changer in the model.
					TapChangerRefFields oRefField = (TapChangerRefFields) oTag;
					if (oRefField != null)
					{
						//We must call FindTapChanger, since the engine in replicating the Nameplate TapChanger list AND Tests maintain multiple instances of the same object.
						var oTapChanger = m_oModel.FindTapChanger(oRefField.TCId);
						if (oTapChanger != null)
							oRefField.Position = oTapChanger.GetTapPosition((string) oNewValue);
					}
					break;
				// These three edits change computed results, so the grid is rebuilt and the
				// session auto-saved.
				case "WindingMaterial":
				case "TemperatureRise":
				case "Amps":
					bMajorChange = true;
					bMinorChange = true;
					break;
				default:
					break;
			}
			//Must call NotifyModelChanged to get base class behavior to hit m_oModel.SetLastModified() so we get file saves properly.
			NotifyModelChanged(bMajorChange);
			// Scrolls to the last row, where a newly added test appears.
			if (bRebindRow)
			{
				ClearRowSelections(oSrcGrid);
				ScrollGridAndFocus(oSrcGrid, oSrcGrid.RowCount, 7);
			}
			if (bMinorChange)
			{
				DtaDispatcher.AutoSave();
			}
		}

		/// <summary>
		/// Asks once whether testing without tap changers is intended, when the model supports tap
		/// changers but has none. OK stores the answer so the question is not repeated; Cancel
		/// opens the tap changer tab and blocks the add.
		/// </summary>
		private bool CanAddTest()
		{
			if (DtaDispatcher.Model.CanSupportTapChangers() && m_oModel.GetTapChangerCount() == 0)
			{
				var cLTCsNEW = m_oModel.GetTapChangerNameplates();
				if (!cLTCsNEW.NoTapChangerConfirmation)
				{
					DialogResult eResult = MessageBox.Show(SR.GeneralMsg_NoTapsConfirmation, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OKCancel,
														   MessageBoxIcon.Warning);
					if (eResult == DialogResult.OK)
					{
						cLTCsNEW.NoTapChangerConfirmation = true;
					}
					if (eResult == DialogResult.Cancel)
					{
						DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.TapChanger, true);
						return false;
					}
				}
			}
			return true;
		}
		#region Grid Layout Methods

		/// <summary>
		/// Sets the fixed header layout: five frozen header rows above the data, the hidden row and
		/// column 0, the add button in the last header row, and the hidden ratings columns.
		/// </summary>
		private void InitializeGrid()
		{
			gridTests.BeginUpdate();
			gridTests.HideRows[0] = gridTests.HideCols[0] = true;

			gridTests.UseNewLayoutApproach = true;
			// Freezes rows 1 to 5, the header rows, so they stay visible when data rows scroll.
			gridTests.Rows.FrozenCount = s_ixRow1stTestGrid1 - 1;
			gridTests.HeaderRowCount = 5;
			gridTests.RowSelectionMode = EGridRowSelectionMode.Multiple;
			gridTests.DropDownRowCount = 40;
			BuildAddaRowButton(RHEADING2, RHEADING2, CADDBUTTON, gridTests, SR.TestPlan_AddTest, "ADD");

			#region Hide Extraneous Columns
			gridTests.HideCols[CGAP2] = true;
			gridTests.HideCols[CESYS] = true;
			gridTests.HideCols[CEXBUTTON] = true;
			gridTests.HideCols[CTESTRATING] = true;
			gridTests.HideCols[CTESTRICON] = true;
			gridTests.HideCols[CGAP3] = true;
			#endregion
			ConfigureInlineNotesCells(gridTests, CNOTES);

			gridTests.EndUpdate(false);
			#region M7WindingResistance_{Grid}
			// The nameplate grid is sized exactly to its two rows so no scroll bars appear.
			gridNameplateDetails.BeginUpdate();
			gridNameplateDetails.HideRows[0] = gridNameplateDetails.HideCols[0] = true;
			gridNameplateDetails.Rows.FrozenCount = RTEMPRISE;
			gridNameplateDetails.HeaderRowCount = 2;
			gridNameplateDetails.RowCount = 2;
			gridNameplateDetails.ForceGridToExactSize = true;   // This prevents scrollbars.
			#endregion
			gridNameplateDetails.EndUpdate();
			
		}

		/// <summary>
		/// Replaces the design-time header texts with localized strings for both grids.
		/// </summary>
		private void InitializeGridLiterals()
		{
            #region M7WindingResistance_{Grid}
            
			gridTests[RHEADING1, CSETUP].Text = SR.TestM7WindingResistance_Setup;
			gridTests[RHEADING1, CRESULTS].Text = SR.TestM7WindingResistance_Results;
			gridTests[RHEADING1, CRATINGS].Text = SR.Rtgs_Title;

			gridTests[RHEADING2, CRATINGS].Text = SR.Rtgs_Expert;
			gridTests[RHEADING2, CTESTRATING].Text = SR.Rtgs_Expert;
			gridTests[RHEADING2, CNOTES].Text = SR.Notes_Hdr;

            gridTests[RHEADING2, CPLOT].Text = SR.TestM7WindingResistance_Plot;

			gridTests[RHEADING2, CHVLABEL].Text = SR.AppTaps_Label;
			gridTests[RHEADING2, CLVLABEL].Text = SR.AppTaps_Label;
			gridTests[RHEADING2, CTVLABEL].Text = SR.AppTaps_Label;

			gridTests[RHEADING2, CREQAMPS].Text = SR.TestM7WindingResistance_Current;
			gridTests[RHEADING2, CDCVOLTLIMIT].Text = SR.TestPlanDemag_VoltsDC;

			// Writes the same four headers into each phase group by adding the offsets to the
			// group's first column.
			int[] ixColHdrs = new int[] { CPHASEA, CPHASEB, CPHASEC };
			for (int i = 0; i < ixColHdrs.Length; i++)
            {
				gridTests[RHEADING2, ixColHdrs[i] + CACTUALA].Text = SR.TestM7WindingResistance_Current;
				gridTests[RHEADING2, ixColHdrs[i] + CRESIST].Text = SR.TestM7WindingResistance_R;
				gridTests[RHEADING2, ixColHdrs[i] + CRXTCF].Text = SR.TestM7WindingResistance_RTCF;
				gridTests[RHEADING2, ixColHdrs[i] + CDEV].Text = SR.TestM7WindingResistance_Delta;
			}

			// Literals for the expert response.
			gridTests[RHEADING1, CRATINGS].Text = SR.Rtgs_Title;
			InitExpertSectionHeaderLiterals(RHEADING1, CRATINGS, gridTests, false);

			InitNoteHeaderLiteral(RHEADING1, CNOTES, gridTests);
        #endregion
		#region M7WindingResistance_Panel_{Grid}
			gridNameplateDetails[RWNDMATERIAL, 1].Text = SR.TestM7WindingResistance_WindingMaterial;
			gridNameplateDetails[RTEMPRISE, 1].Text = SR.TestM7WindingResistance_TemperatureRise;
		#endregion
		}

		/// <summary>
		/// Creates one control per phase, places it in the phase header cells through a custom cell
		/// type, and wires its lead and circuit combos to the handlers that fill m_oWrtConnections.
		/// </summary>
		private void InitializePhaseControls()
		{
			m_oPhase1Control = new M7ExcitingCurrentControl(1);
			m_oPhase2Control = new M7ExcitingCurrentControl(2);
			m_oPhase3Control = new M7ExcitingCurrentControl(3);

            // The controller starts with check-box behavior; HidePhaseControlsForSinglePhase
            // switches it to single-choice behavior for single-phase models.
            m_oRadialController = new CheckboxRadialController(m_oPhase1Control, m_oPhase2Control, m_oPhase3Control);
            m_oRadialController.AsCheckboxControl();
            m_oRadialController.EventClicked = PhaseSelectChanged;

			gridTests[RCTLHEADINGS, CPHASEA].Control = m_oPhase1Control;
			gridTests[RCTLHEADINGS, CPHASEB].Control = m_oPhase2Control;
			gridTests[RCTLHEADINGS, CPHASEC].Control = m_oPhase3Control;

			m_oPhase1Control.ComboBoxConn1.SelectedValueChanged += new System.EventHandler(this.Conn11SelectionChanged);
			m_oPhase1Control.ComboBoxConn2.SelectedValueChanged += new System.EventHandler(this.Conn12SelectionChanged);
			m_oPhase2Control.ComboBoxConn1.SelectedValueChanged += new System.EventHandler(this.Conn21SelectionChanged);
			m_oPhase2Control.ComboBoxConn2.SelectedValueChanged += new System.EventHandler(this.Conn22SelectionChanged);
			m_oPhase3Control.ComboBoxConn1.SelectedValueChanged += new System.EventHandler(this.Conn31SelectionChanged);
			m_oPhase3Control.ComboBoxConn2.SelectedValueChanged += new System.EventHandler(this.Conn32SelectionChanged);

			m_oPhase1Control.ComboTestMode.SelectedIndexChanged += new System.EventHandler(this.Circuit1SelectionChanged);
			m_oPhase2Control.ComboTestMode.SelectedIndexChanged += new System.EventHandler(this.Circuit2SelectionChanged);
			m_oPhase3Control.ComboTestMode.SelectedIndexChanged += new System.EventHandler(this.Circuit3SelectionChanged);

			// The cell model must be registered under this name before cells can use it as their
			// cell type below.
			gridTests.CellModels.Add("PhaseControl", new PhaseControlCellModel(gridTests.Model));

			gridTests[RCTLHEADINGS, CPHASEA].CellType = "PhaseControl";
			gridTests[RCTLHEADINGS, CPHASEA].Control = m_oPhase1Control;

			gridTests[RCTLHEADINGS, CPHASEB].CellType = "PhaseControl";
			gridTests[RCTLHEADINGS, CPHASEB].Control = m_oPhase2Control;

			gridTests[RCTLHEADINGS, CPHASEC].CellType = "PhaseControl";
			gridTests[RCTLHEADINGS, CPHASEC].Control = m_oPhase3Control;
		}

		/// <summary>
		/// Phase labels and tips come from the session's phase designations, so they are refreshed
		/// on each rebuild.
		/// </summary>
		private void SetPhaseControlLiterals()
		{
			m_oPhase1Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseA_Designation);
			m_oPhase2Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseB_Designation);
			m_oPhase3Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseC_Designation);

			gridTests[RCTLHEADINGS, CPHASEA].CellTipText = SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseA_Designation);
			gridTests[RCTLHEADINGS, CPHASEB].CellTipText = SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseB_Designation);
			gridTests[RCTLHEADINGS, CPHASEC].CellTipText = SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseC_Designation);

			// Tool Tips can also be used to pass messages on text changed
			m_oPhase1Control.SetToolTip(SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseA_Designation));
			m_oPhase2Control.SetToolTip(SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseB_Designation));
			m_oPhase3Control.SetToolTip(SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseC_Designation));
		}

		/// <summary>
		/// Sets the lead choices for every phase and then re-applies the stored selections, since
		/// replaced items may be in a new order.
		/// </summary>
		private void SetConnectionChoices(BoundGrid oGrid)
		{
            if (m_oModel.ApparatusType == EApparatus.M7WindingResistance)
            {
				SetRMLeadConnections(m_eWindingView, (RMNameplate)m_oModel.Nameplate);
			}
			else
			{
				EWinding eWinding = m_eWindingView;
				// For other apparatus every lead combo gets the same bushing designations of the
				// viewed winding.
				System.Collections.Specialized.StringCollection cConnections = m_oModel.CurrentSessionBushingDesignationsCollection(eWinding);
				string[] cConnectionChoices = new string[cConnections.Count];
				cConnections.CopyTo(cConnectionChoices, 0);

				// Both connections get set to the same listbox of choices.
				// In theory they could be different, if the win round connector
				// appeared grounded at the neutral point, and ground was not
				// a choice in the list of available bushings.  Not very normal.
				m_oPhase1Control.SetPrimaryWindingConnections(cConnectionChoices);
				m_oPhase2Control.SetPrimaryWindingConnections(cConnectionChoices);
				m_oPhase3Control.SetPrimaryWindingConnections(cConnectionChoices);

				m_oPhase1Control.SetSecondaryWindingConnections(cConnectionChoices);
				m_oPhase2Control.SetSecondaryWindingConnections(cConnectionChoices);
				m_oPhase3Control.SetSecondaryWindingConnections(cConnectionChoices);
			}
			// Updated combobox items may not be in the same order
			// so reset visible selection for updated items.
			m_oPhase1Control.ComboBoxConn1.SelectedItem = m_oWrtConnections.Connection1;
			// Setting SelectedItem raises the connection change handlers, which write the
			// selection back into the same record.
			m_oPhase1Control.ComboBoxConn2.SelectedItem = m_oWrtConnections.Connection2;
			m_oPhase2Control.ComboBoxConn1.SelectedItem = m_oWrtConnections.Connection3;
			m_oPhase2Control.ComboBoxConn2.SelectedItem = m_oWrtConnections.Connection4;
			m_oPhase3Control.ComboBoxConn1.SelectedItem = m_oWrtConnections.Connection5;
			m_oPhase3Control.ComboBoxConn2.SelectedItem = m_oWrtConnections.Connection6;
		}

		/// <summary>
		/// Gives each phase one fixed lead and a shared neutral, primed labels for the Low view,
		/// and stores those labels as the connections; for other windings the choices are left
		/// unchanged.
		/// </summary>
		private void SetRMLeadConnections(EWinding eWinding, RMNameplate oRMNameplate)
		{
			if (eWinding == EWinding.High)
			{
                string[] RMNeutral = { SR.TestM7WindingResistance_NeutralConn };
                string[] RMPhA = { SR.TestM7WindingResistance_PhAConn };
                string[] RMPhB = { SR.TestM7WindingResistance_PhBConn };
                string[] RMPhC = { SR.TestM7WindingResistance_PhCConn };
                
				m_oPhase1Control.SetPrimaryWindingConnections(RMPhA);
				m_oPhase2Control.SetPrimaryWindingConnections(RMPhB);
				m_oPhase3Control.SetPrimaryWindingConnections(RMPhC);

				m_oPhase1Control.SetSecondaryWindingConnections(RMNeutral);
				m_oPhase3Control.SetSecondaryWindingConnections(RMNeutral);
				m_oPhase2Control.SetSecondaryWindingConnections(RMNeutral);

				m_oWrtConnections.Connection1 = RMPhA[0];
				m_oWrtConnections.Connection3 = RMPhB[0];
				m_oWrtConnections.Connection5 = RMPhC[0];
				//Neutral Connections, doesn't matter which one.
				m_oWrtConnections.Connection4 = m_oWrtConnections.Connection6 = m_oWrtConnections.Connection2 = RMNeutral[0];
			}
			else if (eWinding == EWinding.Low)
			{
                string[] RMNeutral = { SR.TestM7WindingResistance_NeutralPrimeConn };
                string[] RMPhA = { SR.TestM7WindingResistance_PhAPrimeConn };
                string[] RMPhB = { SR.TestM7WindingResistance_PhBPrimeConn };
                string[] RMPhC = { SR.TestM7WindingResistance_PhCPrimeConn };

				m_oPhase1Control.SetPrimaryWindingConnections(RMPhA);
				m_oPhase2Control.SetPrimaryWindingConnections(RMPhB);
				m_oPhase3Control.SetPrimaryWindingConnections(RMPhC);

				m_oPhase1Control.SetSecondaryWindingConnections(RMNeutral);
				m_oPhase3Control.SetSecondaryWindingConnections(RMNeutral);
				m_oPhase2Control.SetSecondaryWindingConnections(RMNeutral);

				m_oWrtConnections.Connection1 = RMPhA[0];
				m_oWrtConnections.Connection3 = RMPhB[0];
				m_oWrtConnections.Connection5 = RMPhC[0];
				//Neutral Connections, doesn't matter which one.
				m_oWrtConnections.Connection4 = m_oWrtConnections.Connection6 = m_oWrtConnections.Connection2 = RMNeutral[0];
			}
		}

		/// <summary>
		/// Links are built once at construction; each label's click switches the winding view.
		/// </summary>
		private void InitializeLinkBarControl()
		{
			String[] linkBarLabels = BuildLinkbarControlLabels(DtaDispatcher.Model.ApparatusType);
			// No labels means the apparatus has only one view, so the bar stays hidden.
			if (linkBarLabels == null || linkBarLabels.Length == 0)
				ctrlLinkBar.Visible = false;
			else
			{
				ctrlLinkBar.Visible = true;
				ctrlLinkBar.InitializeToolStrips(linkBarLabels);
				foreach (ToolStripLabel label in ctrlLinkBar.GetToolStripLabels())
				{
					label.Click += ControlLinkBar_Click;
				}
			}
		}

		/// <summary>
		/// Returns an empty array for apparatus not listed, which hides the link bar.
		/// </summary>
		static String[] BuildLinkbarControlLabels(EApparatus eApparatus)
		{
			List<String> linkBarLabels = new List<String>();
			switch (DtaDispatcher.Model.ApparatusType)
			{
				case EApparatus.TwoWindingTransformer: 
				case EApparatus.InstrumentTransformer:
					linkBarLabels.Add(GetLinkbarControlLabel(EWinding.High, eApparatus));
					linkBarLabels.Add(GetLinkbarControlLabel(EWinding.Low, eApparatus));
					linkBarLabels.Add(GetLinkbarControlLabel(EWinding.Tertiary, eApparatus));
					break;
				case EApparatus.M7WindingResistance:
					linkBarLabels.Add(GetLinkbarControlLabel(EWinding.High, eApparatus));
					linkBarLabels.Add(GetLinkbarControlLabel(EWinding.Low, eApparatus));
					break;
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.GeneralPurposeTransformer:
				case EApparatus.CSH:
					linkBarLabels.Add(GetLinkbarControlLabel(EWinding.High, eApparatus));
					linkBarLabels.Add(GetLinkbarControlLabel(EWinding.Low, eApparatus));
					break;
			}
			string[] buildingArray;
			buildingArray = new string[linkBarLabels.Count];
			linkBarLabels.CopyTo(buildingArray);
			return buildingArray;
		}
		/// <summary>
		/// Voltage regulators and this test's own apparatus use their own names for the High and
		/// Low links; any other winding gives an empty string.
		/// </summary>
		static string GetLinkbarControlLabel(EWinding eWinding, EApparatus eApparatus)
		{
			switch (eWinding)
			{
				case EWinding.High:
					if (eApparatus == EApparatus.VoltageRegulator)
						return SR.TestM7WindingResistance_LinkSeries;
					else if (eApparatus == EApparatus.M7WindingResistance)
						return SR.TestM7WindingResistance_LinkFirstTerminals;
					return SR.TestM7WindingResistance_LinkHVWinding;
				case EWinding.Low:
					if (eApparatus == EApparatus.VoltageRegulator)
						return SR.TestM7WindingResistance_LinkCommon;
					else if (eApparatus == EApparatus.M7WindingResistance)
						return SR.TestM7WindingResistance_LinkSecondTerminals;
					return SR.TestM7WindingResistance_LinkLVWinding;
				case EWinding.Tertiary:
					return SR.TestM7WindingResistance_LinkTVWinding;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Turns a link label name back into a winding by comparing it with the localized label
		/// strings. Several labels map to the same winding, and an unmatched name gives
		/// EWinding.Undefined.
		/// </summary>
		static EWinding GetLinkbarControlWinding(string sWinding)
		{
			if (sWinding.Equals(SR.TestM7WindingResistance_LinkHVWinding))
				return EWinding.High;
			if (sWinding.Equals(SR.TestM7WindingResistance_LinkLVWinding))
				return EWinding.Low;
			if (sWinding.Equals(SR.TestM7WindingResistance_LinkTVWinding))
				return EWinding.Tertiary;
			if (sWinding.Equals(SR.TestM7WindingResistance_LinkSeries))
				return EWinding.High;
			if (sWinding.Equals(SR.TestM7WindingResistance_LinkCommon))
				return EWinding.Low;
			if (sWinding.Equals(SR.TestM7WindingResistance_LinkFirstTerminals))
				return EWinding.High;
			if (sWinding.Equals(SR.TestM7WindingResistance_LinkSecondTerminals))
				return EWinding.Low;
			return EWinding.Undefined;
		}
		#endregion

		/// <summary>
		/// Fetches the circuits the instrument allows for the viewed winding and deals them out to
		/// the three phase combos in turn; the combos are rebuilt only when their contents differ.
		/// </summary>
		private void FillTestModeDropLists()
		{
			bool bMustFillCombos = false;
			DtaCommon.ECircuitDescription[] eRequiredCircuits = M7WindingResistanceTest.GetCircuits(Test.DTAInstrument.InstrumentConfiguration, m_oModel, m_eWindingView);
			int iPhase1CircuitCount = m_oPhase1Control.ComboTestMode.Items.Count;
			int iPhase2CircuitCount = m_oPhase2Control.ComboTestMode.Items.Count;
			int iPhase3CircuitCount = m_oPhase3Control.ComboTestMode.Items.Count;
			int iPhaseNumber = 1;

			// Circuit k belongs to phase (k mod 3) + 1 at item k / 3; with six circuits, circuit 4
			// is phase 2's item 1. A total count that differs forces a rebuild without comparing.
			if (eRequiredCircuits.Length == iPhase1CircuitCount + iPhase2CircuitCount + iPhase3CircuitCount)
			{
				int ixCircuit = 0;
				foreach (DtaCommon.ECircuitDescription eCircuit in eRequiredCircuits)
				{
					switch (iPhaseNumber)
					{
						case 1:
							if (((PhaseCircuit) m_oPhase1Control.ComboTestMode.Items[ixCircuit]).Description != eCircuit)
								bMustFillCombos = true;
							break;
						case 2:
							if (((PhaseCircuit) m_oPhase2Control.ComboTestMode.Items[ixCircuit]).Description != eCircuit)
								bMustFillCombos = true;
							break;
						case 3:
							if (((PhaseCircuit) m_oPhase3Control.ComboTestMode.Items[ixCircuit]).Description != eCircuit)
								bMustFillCombos = true;
							break;
					}
					if (iPhaseNumber < 3)
						iPhaseNumber++;
					else
					{
						iPhaseNumber = 1;
						ixCircuit++;
					}
				}
			}
			else
				bMustFillCombos = true;
			if (!bMustFillCombos)
				return;

			// Clearing drops the current selections, which SetTestModeSelection restores from the
			// record afterwards.
			m_oPhase1Control.ComboTestMode.Items.Clear();
			m_oPhase2Control.ComboTestMode.Items.Clear();
			m_oPhase3Control.ComboTestMode.Items.Clear();
			m_oPhase1Control.ComboTestMode.DisplayMember = "DisplayText";
			m_oPhase1Control.ComboTestMode.ValueMember = "Description";
			m_oPhase2Control.ComboTestMode.DisplayMember = "DisplayText";
			m_oPhase2Control.ComboTestMode.ValueMember = "Description";
			m_oPhase3Control.ComboTestMode.DisplayMember = "DisplayText";
			m_oPhase3Control.ComboTestMode.ValueMember = "Description";

			iPhaseNumber = 1;
			foreach (DtaCommon.ECircuitDescription eCircuit in eRequiredCircuits)
			{
				// The shown text is the circuit's localized short description.
				PhaseCircuit oPhaseCircuit = new PhaseCircuit() { Description = eCircuit, DisplayText = Dta7DataModelLib.Localizer.EnumString(typeof(DtaCommon.ECircuitDescription), eCircuit, "ShortDescription") };
				switch (iPhaseNumber)
				{
					case 1:
						m_oPhase1Control.ComboTestMode.Items.Add(oPhaseCircuit);
						break;
					case 2:
						m_oPhase2Control.ComboTestMode.Items.Add(oPhaseCircuit);
						break;
					case 3:
						m_oPhase3Control.ComboTestMode.Items.Add(oPhaseCircuit);
						break;
				}
				if (iPhaseNumber < 3)
					iPhaseNumber++;
				else
					iPhaseNumber = 1;
			}
			ResizeComboTestModeDropdown(m_oPhase1Control);
			ResizeComboTestModeDropdown(m_oPhase2Control);
			ResizeComboTestModeDropdown(m_oPhase3Control);
		}

		/// <summary>
		/// Widens the test mode drop-down to the widest circuit text, with a floor of 226 pixels.
		/// Only when it grows, the four result columns of that phase are set to a quarter of that
		/// width plus 5. For example, a widest text of 300 pixels sets each of the four columns to
		/// 80 pixels. CPHASEA, CPHASEB and CPHASEC are the first columns of phases A, B and C.
		/// </summary>
		public void ResizeComboTestModeDropdown(M7ExcitingCurrentControl oPhaseControl)
		{
			var iDefaultWidth = 226;
			var iWidth = iDefaultWidth;
			foreach (var item in oPhaseControl.ComboTestMode.Items)
			{
				iWidth = System.Math.Max(iWidth, TextRenderer.MeasureText(((PhaseCircuit) item).DisplayText, oPhaseControl.ComboTestMode.Font).Width);
			}

			if (iWidth > iDefaultWidth)
			{
				oPhaseControl.ComboTestMode.DropDownWidth = System.Math.Max(oPhaseControl.ComboTestMode.DropDownWidth, iWidth);
				var iCol = CPHASEA;

				if (oPhaseControl == m_oPhase1Control)
					iCol = CPHASEA;
				else if (oPhaseControl == m_oPhase2Control)
					iCol = CPHASEB;
				else if (oPhaseControl == m_oPhase3Control)
					iCol = CPHASEC;

				var iEndCol = iCol + 3;

				var iColWidth  = iWidth / 4;
				for (var i = iCol; i <= iEndCol; i++)
				{
					gridTests.ColWidths[i] = iColWidth + 5;
				}

			}
		}

		/// <summary>
		/// Phases B and C are only set on models that are not single phase.
		/// </summary>
		private void SetTestModeSelection()
		{
			if (m_oWrtConnections != null)
			{
				m_oPhase1Control.ComboTestMode.SelectedIndex = SelectCircuit(EPhase.A);
				if (IsSinglePhase() == false)
				{
					m_oPhase2Control.ComboTestMode.SelectedIndex = SelectCircuit(EPhase.B);
					m_oPhase3Control.ComboTestMode.SelectedIndex = SelectCircuit(EPhase.C);
				}
			}
		}

		/// <summary>
		/// Returns the combo index of the circuit stored for the phase. When none matches, the
		/// first item's circuit is written into the record and index 0 is returned, so the combo
		/// needs at least one item.
		/// </summary>
		private int SelectCircuit(EPhase ePhase)
		{
			DtaCommon.ECircuitDescription eStartingCircuit = DtaCommon.ECircuitDescription.None;
			ComboBox.ObjectCollection items = null;
			switch (ePhase)
			{
				case EPhase.A:
					eStartingCircuit = m_oWrtConnections.CircuitDescription1;
					items = m_oPhase1Control.ComboTestMode.Items;
					break;
				case EPhase.B:
					eStartingCircuit = m_oWrtConnections.CircuitDescription2;
					items = m_oPhase2Control.ComboTestMode.Items;
					break;
				case EPhase.C:
					eStartingCircuit = m_oWrtConnections.CircuitDescription3;
					items = m_oPhase3Control.ComboTestMode.Items;
					break;
			}
			int ixIndex = 0;
			// Find the index of the starting circuit if available.
			foreach (var item in items)
			{
				if (((PhaseCircuit) item).Description == eStartingCircuit)
					return ixIndex;
				ixIndex++;
			}
			// Default is 1st element.
			ixIndex = 0;
			switch (ePhase)
			{
				case EPhase.A:
					m_oWrtConnections.CircuitDescription1 = ((PhaseCircuit) items[0]).Description;
					break;
				case EPhase.B:
					m_oWrtConnections.CircuitDescription2 = ((PhaseCircuit) items[0]).Description;
					break;
				case EPhase.C:
					m_oWrtConnections.CircuitDescription3 = ((PhaseCircuit) items[0]).Description;
					break;
			}
			return ixIndex;
		}

		/// <summary>
		/// Counts first to size the array, then fills it, so the result is in A, B, C order with no
		/// empty slots.
		/// </summary>
		private SFRA6DataModel.EPhaseDesignations[] GetSelectedPhases()
		{
			// count.
			int count = 0;
			if (m_oPhase1Control.IsChecked)
				count++;
			if (m_oPhase2Control.IsChecked)
				count++;
			if (m_oPhase3Control.IsChecked)
				count++;

			SFRA6DataModel.EPhaseDesignations[] list = new SFRA6DataModel.EPhaseDesignations[count];
			int index = 0;
			if (m_oPhase1Control.IsChecked)
				list[index++] = SFRA6DataModel.EPhaseDesignations.PhaseA;
			if (m_oPhase2Control.IsChecked)
				list[index++] = SFRA6DataModel.EPhaseDesignations.PhaseB;
			if (m_oPhase3Control.IsChecked)
				list[index++] = SFRA6DataModel.EPhaseDesignations.PhaseC;
			return list;
		}


		/// <summary>
		/// Checks for multiple phases with the same test lead designation.
		/// </summary>
		/// <param name="cEPhaseDesignations"></param>
		/// <param name="cECircuitDescriptions"></param>
		/// <param name="sDuplicates">A string with the format of 'Phase_XandPhase_Y'.  </param>
		/// <returns></returns>
		public static bool DuplicateTestLeads(SFRA6DataModel.EPhaseDesignations[] cEPhaseDesignations,
			DtaCommon.ECircuitDescription[] cECircuitDescriptions, ref string sDuplicates)
		{
			// The integer value of each phase designation minus one is used as the index into
			// cECircuitDescriptions, so PhaseA, PhaseB and PhaseC must map to indices 0, 1 and
			// 2. The method returns false with an empty sDuplicates when no phases are given or
			// there are fewer circuits than phases.
			sDuplicates = string.Empty;
			if (cEPhaseDesignations.Length == 0 || cECircuitDescriptions.Length < cEPhaseDesignations.Length)
				return false;
			List<SFRA6DataModel.EPhaseDesignations> cDuplicates = new List<SFRA6DataModel.EPhaseDesignations>();
			for (int i = 0; i < cEPhaseDesignations.Length; i++)
			{
				for (int j = i + 1; j < cEPhaseDesignations.Length; j++)
				{
					// Every pair of selected phases is compared, so three phases make three
					// comparisons.
					int ixOuterTestLeadSelection = ((int) cEPhaseDesignations[i]) - 1;
					int ixInnerTestLeadSelection = ((int) cEPhaseDesignations[j]) - 1;
					DtaCommon.ECircuitDescription eOuter = cECircuitDescriptions[ixOuterTestLeadSelection];
					DtaCommon.ECircuitDescription eInner = cECircuitDescriptions[ixInnerTestLeadSelection];
					// A shared circuit marks both phases, each added only once.
					if (eOuter == eInner)
					{
						if (!cDuplicates.Contains(cEPhaseDesignations[i]))
							cDuplicates.Add(cEPhaseDesignations[i]);
						if (!cDuplicates.Contains(cEPhaseDesignations[j]))
							cDuplicates.Add(cEPhaseDesignations[j]);
					}
				}
			}
			if (cDuplicates.Count == 0)
				return false;
			// Sorting puts the names in phase order whatever order they were selected in.
			cDuplicates.Sort();
			//Literalize
			List<string> cLiterals = new List<string>();
			for (int i = 0; i < cDuplicates.Count; i++)
			{
				SFRA6DataModel.EPhaseDesignations eDup = cDuplicates[i];
				switch (eDup)
				{
					case EPhaseDesignations.PhaseA:
						cLiterals.Add(Dta.SessionPreferences.PhaseA_Designation);
						break;
					case EPhaseDesignations.PhaseB:
						cLiterals.Add(Dta.SessionPreferences.PhaseB_Designation);
						break;
					case EPhaseDesignations.PhaseC:
						cLiterals.Add(Dta.SessionPreferences.PhaseC_Designation);
						break;
				}
			}
			// Picks the message pattern by how many phases are named; A and C sharing a circuit
			// give the two-name form.
			switch (cDuplicates.Count)
			{
				case 1:
					sDuplicates = String.Format(SR.IEX_PhaseX, cLiterals[0]);
					break;
				case 2:
					sDuplicates = String.Format(SR.IEX_PhaseXandPhaseY, cLiterals[0], cLiterals[1]);
					break;
				case 3:
					sDuplicates = String.Format(SR.IEX_PhaseXandPhaseYandPhaseZ, cLiterals[0], cLiterals[1], cLiterals[2]);
					break;
			}
			return true;
		}

		/// <summary>
		/// This method checks to ensure 
		/// 1. that all tap changer rows have a position specified
		/// 2. that all data fields are within range.
		/// </summary>
		/// <returns></returns>
		private bool ValidateRows()
		{
			// Checks every selected test, collects the 1-based row numbers per problem kind, and
			// shows one message listing them all.
			bool bAllValid = true;

			List<int> cDETCProblemRows = new List<int>();
			List<int> cOLTCProblemRows = new List<int>();
			List<int> cCurrentProblemRows = new List<int>();
			List<int> cVoltageProblemRows = new List<int>();

			var iTapChangerRowsPerApparatus = TapChangerRowsPerApparatus();

			List<int> cSelectedTestIndices = GetSelectedRowsForTest(gridTests, s_ixRow1stTestGrid1, iTapChangerRowsPerApparatus);
			List<M7WindingResistanceTest> cTestList = m_oModel.GetM7WindingResistanceTestList(m_eWindingView);
			foreach (int i in cSelectedTestIndices)
			{
				//the 1st row may actually be a later physical row in the grid, if other startup rows do not test.
				M7WindingResistanceTest oTest = cTestList[i];

				// double.MinValue marks a value never entered, and is rejected like an
				// out-of-range one.
				if (oTest.RequestedTestAmps == double.MinValue || !IsValidWindingResistance_Amps(oTest.RequestedTestAmps))
				{
					bAllValid = false;
					// Reported as i + 1 so the numbers match the # column.
					cCurrentProblemRows.Add(i + 1);
				}
				if (oTest.DCVoltageLimit == double.MinValue || !IsValidWindingResistance_DCVoltageLimit(oTest.DCVoltageLimit))
				{
					bAllValid = false;
					cVoltageProblemRows.Add(i + 1);
				}
				//Tap changer problems? For this test, any tapchanger instances are valid.
				foreach (TapChangerRefFields oTC in oTest.TapChangers.References)
				{
					// -1 means no position chosen; each row is listed at most once per tap changer
					// kind.
					if (oTC.Position == -1) //unspecified
					{
						if (oTC.TapChangerType == ETapChangerType.DETC)
						{
							if (!cDETCProblemRows.Contains(i + 1))
								cDETCProblemRows.Add(i + 1);
						}
						else if (oTC.TapChangerType == ETapChangerType.LTC)
						{
							if (!cOLTCProblemRows.Contains(i + 1))
								cOLTCProblemRows.Add(i + 1);
						}
					}
				}
			}
			if (cCurrentProblemRows.Count > 0 || cDETCProblemRows.Count > 0 || cOLTCProblemRows.Count > 0 || cVoltageProblemRows.Count > 0)
			{
				bAllValid = false;
				StringBuilder sMsg = new StringBuilder();
				sMsg.Append(SR.TestPlan_ProblemsFound).Append("\n\n");
				if (cDETCProblemRows.Count > 0)
				{
					sMsg.Append(SR.TestPlan_MustSpecifyDETCPosition).Append("\n");
					sMsg.Append(util.MessageFormatter.PleaseCorrectRows(cDETCProblemRows)).Append("\n\n");
				}
				if (cOLTCProblemRows.Count > 0)
				{
					sMsg.Append(SR.TestPlan_MustSpecifyOLTCPosition).Append("\n");
					sMsg.Append(util.MessageFormatter.PleaseCorrectRows(cOLTCProblemRows)).Append("\n\n");
				}
				if (cCurrentProblemRows.Count > 0)
				{
					double dMin = M7WindingResistanceTestPlan.Minimum_Amps;
					double dMax = M7WindingResistanceTestPlan.Maximum_Amps;
					sMsg.Append(string.Format(SR.TestPlan_LV_AmpsOutOfRange, dMin, dMax)).Append("\n");
					sMsg.Append(util.MessageFormatter.PleaseCorrectRows(cCurrentProblemRows)).Append("\n\n");
				}
				if (cVoltageProblemRows.Count > 0)
				{
					double dMin = M7WindingResistanceTestPlan.Minimum_DCVoltageLimit;
					double dMax = M7WindingResistanceTestPlan.Maximum_DCVoltageLimit;
					sMsg.Append(string.Format(SR.TestPlan_DC_VoltageOutOfRange, dMin, dMax)).Append("\n");
					sMsg.Append(util.MessageFormatter.PleaseCorrectRows(cVoltageProblemRows)).Append("\n\n");
				}
				// Any problem found above ends here with the message and a false result.
				MessageBox.Show(sMsg.ToString(), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bAllValid;
		}

		/// <summary>
		/// This method checks to ensure that multiple rows selected to run test are using the same tap position
		/// </summary>
		/// <param name="oPrimaryTC"></param>
		/// <returns></returns>
		private bool ValidateTapChangerPositions(TapChangerRefFields oPrimaryTC, List<M7WindingResistanceTest> cTestList, List<int> cSelectedTestRows)
		{
			// Requires all selected tests to share tap positions with the first selected test,
			// winding by winding.
			bool bValid = true;
			//If there's only one test row, then no need to check.
			if (cSelectedTestRows.Count <= 1)
				return bValid;
			// With no primary tap changer all three windings are compared; otherwise the primary's
			// winding is skipped and the other two are compared.
			EWinding eWinding = (oPrimaryTC == null) ? EWinding.Undefined : oPrimaryTC.GetTapChangerNameplate(m_oModel).Winding;
			M7WindingResistanceTest oBaseTest = cTestList[cSelectedTestRows[0]];
			EWinding[] eCheckWindings = null;
			if (eWinding == EWinding.Undefined)
			{
				//The first selected test has no ltc.  We have to make sure all the others follow suit.
				eCheckWindings = new EWinding[] { EWinding.High, EWinding.Low, EWinding.Tertiary };
			}
			else
			{
				//We know there is some tapchanger going on.  Check the 2 other windings only.
				eCheckWindings = new EWinding[2];
				int ixWinding = 0;
				if (eWinding != EWinding.High)
					eCheckWindings[ixWinding++] = EWinding.High;
				if (eWinding != EWinding.Low)
					eCheckWindings[ixWinding++] = EWinding.Low;
				if (eWinding != EWinding.Tertiary)
					eCheckWindings[ixWinding++] = EWinding.Tertiary;
			}
			foreach (EWinding eWindingToCheck in eCheckWindings)
			{
				// Lists are matched by position in the list, so the compared tests must hold their
				// references for a winding in the same order.
				List<TapChangerRefFields> cBaseList = oBaseTest.TapChangers.ReferencesByWinding(m_oModel, eWindingToCheck);
				for (int i = 1; i < cSelectedTestRows.Count; i++)
				{
					List<TapChangerRefFields> cCompareList = cTestList[cSelectedTestRows[i]].TapChangers.ReferencesByWinding(m_oModel, eWindingToCheck);
					for (int j = 0; j < cBaseList.Count; j++)
					{
						if (cBaseList[j].Position != cCompareList[j].Position)
						{
							bValid = false;
							break;
						}
					}
				}
			}
			if (!bValid)
			{
				// Show Message
				StringBuilder sMsg = new StringBuilder();
				List<int> cDisplayRowNumbers = new List<int>();
				// The message names every selected row, not only the ones that differ.
				foreach (int i in cSelectedTestRows)
				{
					cDisplayRowNumbers.Add(i + 1);
				}
				sMsg.Append(SR.TestPlanDR_SameTapChangerSettings).Append("\n");
				sMsg.Append(util.MessageFormatter.PleaseCorrectRows(cDisplayRowNumbers)).Append("\n\n");
				MessageBox.Show(sMsg.ToString(), CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bValid;
		}

/// <summary>
/// Validate winding set against conditions that would make it inappropriate
/// before calling the native engine and trying to actually run the test.
/// </summary>
/// <param name="oTest">Test to validate.</param>
/// <param name="sMsg">Receives the validation message.</param>
/// <returns></returns>
private bool ValidateFields(M7WindingResistanceTest oTest, ref string sMsg)
{
    // Checks the nameplate configuration and temperature rise before a test, returning false with
    // the message in sMsg.
    bool bSuccess = true;
    sMsg = string.Empty;
    // Starts as true, so apparatus types not listed below fail the configuration check.
    bool bWrongConfig = true;
    switch (DtaDispatcher.Model.ApparatusType)
    {
        case EApparatus.AutotransformerWithoutTertiary:
        case EApparatus.TwoWindingTransformer:
        case EApparatus.GeneralPurposeTransformer:
        case EApparatus.InstrumentTransformer:
        case EApparatus.CSH:
            bWrongConfig = ((TransformerNameplate)DtaDispatcher.Model.Nameplate).Configuration == EConfiguration.Wye;
            break;
        case EApparatus.ShuntReactor_1Phase:
            // Configuration is the one the reactor nameplate inherits from TransformerNameplate.
            bWrongConfig = ((ReactorNameplate)DtaDispatcher.Model.Nameplate).Configuration == EConfiguration.Wye;
            break;
        case EApparatus.VoltageRegulator:
            bWrongConfig = false;
            break;
        case EApparatus.M7WindingResistance:
            // A configuration whose integer value is -1 counts as not set.
            bWrongConfig = (int)((RMNameplate)DtaDispatcher.Model.Nameplate).Configuration == -1;
            break;
    }
    if (bWrongConfig)
    {
        sMsg = string.Format(SR.TestWindingResistance_ValidateConfiguration, SR.TestWindingResistance_Conf);
        bSuccess = false;
    }
    WindingProperties oWinding = m_oModel.Nameplate.WindingProperties;
    if (bSuccess)
    {
        // The rise is checked only when the configuration passed, so sMsg holds one problem at
        // most.
        if (oWinding.TemperatureRise == double.MinValue)
        {
            sMsg = string.Format(SR.TestWindingResistance_ValidateField, SR.TestWindingResistance_TempRise);
        }
        if (sMsg.Length > 0)
            bSuccess = false;
    }
    return bSuccess;
}

		/// <summary>
		/// Defines Winding Headers and the number of TC columns for each winding.
		/// </summary>
		/// <param name="oGrid"></param>
		private void SetupWindingColumns(BoundGrid oGrid)
			{
			// Without tap changer support the plot column is hidden as well.
			if (!DtaDispatcher.Model.CanSupportTapChangers())
				{
				oGrid.HideCols[CPLOT] = true;
				}

			// Primary Winding
			SetupTapChangerWindingHeaders(oGrid, EWinding.High, RHEADING2, CHVLABEL, CHVWINDING);

			// Secondary Winding
			SetupTapChangerWindingHeaders(oGrid, EWinding.Low, RHEADING2, CLVLABEL, CLVWINDING);

			// Tertiary Winding
			SetupTapChangerWindingHeaders(oGrid, EWinding.Tertiary, RHEADING2, CTVLABEL, CTVWINDING);
			}
		/// <summary>
		/// Resets all three groups to the standard border first, then draws the highlighted border
		/// around each checked phase, so unchecked groups lose an earlier highlight.
		/// </summary>
		private void HighlightSelectedPhaseColumns()
		{
            M7ExcitingCurrentControl[] oPhaseControls = new M7ExcitingCurrentControl[3] { m_oPhase1Control, m_oPhase2Control, m_oPhase3Control };
            int[] ixPhaseControlCols = new int[3] { CPHASEA, CPHASEB, CPHASEC };

            gridTests.BeginUpdate();
			HighlightSelectedRange(oStandardBorder, RDATA1, CPHASEA, gridTests.RowCount, CDEV1); // Phase A columns
			HighlightSelectedRange(oStandardBorder, RDATA1, CPHASEB, gridTests.RowCount, CDEV2); // Phase B columns
			HighlightSelectedRange(oStandardBorder, RDATA1, CPHASEC, gridTests.RowCount, CDEV3); // Phase C columns
			// With no data rows there is nothing to outline.
			if (gridTests.RowCount >= RDATA1)
			{
				int iStartCol = 0;
				int iEndCol = 0;
				for (int ixPhaseControl = 0; ixPhaseControl < 3; ixPhaseControl++)
				{
					M7ExcitingCurrentControl oCurrentControl = oPhaseControls[ixPhaseControl];
					int ixPhaseControlCol = ixPhaseControlCols[ixPhaseControl];
					if (oCurrentControl.IsChecked == true)
					{
						iStartCol = ixPhaseControlCol;
						iEndCol = ixPhaseControlCol + 3;
						HighlightSelectedRange(oHighlightedBorder, RDATA1, iStartCol, gridTests.RowCount, iEndCol);
					}
				}
			}
			gridTests.EndUpdate();
		}
		/// <summary>
		/// Draws a border only on the outer edges of the rectangle, one call per side.
		/// </summary>
		private void HighlightSelectedRange(GridBorder oBorder, int iStartRow, int iStartCol, int iEndRow, int iEndCol)
		{
			gridTests.SetBorders(GridRangeInfo.Cells(iStartRow, iStartCol, iEndRow, iStartCol), EBorderPosition.Left, oBorder); // Left edge.
			gridTests.SetBorders(GridRangeInfo.Cells(iStartRow, iEndCol, iEndRow, iEndCol), EBorderPosition.Right, oBorder); // Right edge.
			gridTests.SetBorders(GridRangeInfo.Cells(iStartRow, iStartCol, iStartRow, iEndCol), EBorderPosition.Top, oBorder); //Top Edge
			gridTests.SetBorders(GridRangeInfo.Cells(iEndRow, iStartCol, iEndRow, iEndCol), EBorderPosition.Bottom, oBorder); //Bottom Edge
		}
		/// <summary>
		/// Reads the dispatcher's model rather than this panel's copy; apparatus not listed count
		/// as not single phase.
		/// </summary>
		public static bool IsSinglePhase()
		{
			bool bSinglePhase = false;
			switch (DtaDispatcher.Model.ApparatusType)
			{
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.TwoWindingTransformer:
				case EApparatus.GeneralPurposeTransformer:
				case EApparatus.InstrumentTransformer:
				case EApparatus.CSH:
					bSinglePhase = ((TransformerNameplate) DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single;
					break;
				case EApparatus.ShuntReactor_1Phase:
					bSinglePhase = ((ReactorNameplate) DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single;
					break;
				case EApparatus.VoltageRegulator:
					bSinglePhase = ((VoltageRegulatorNameplate) DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single;
					break;
				case EApparatus.M7WindingResistance:
					bSinglePhase = ((RMNameplate) DtaDispatcher.Model.Nameplate).Configuration == ERMConfiguration.Single;
					break;
			}
			return bSinglePhase;
		}

		/// <summary>
		/// F2 stays disabled on this page, even though F2RunTest is implemented.
		/// </summary>
		public override bool F2Enabled
		{
			get { return false; }
		}
		/// <summary>
		/// Overwrites two slots of the base help keys with the nameplate's configuration text;
		/// slots left unset for an apparatus type become null.
		/// </summary>
		protected override string[] QuickHelpKeys(String sDummyParameter)
		{
			string[] sKey = base.QuickHelpKeys("WRT");

			string sHelpPinLV = null;
			string sHelpPinTV = null;
			switch (m_oModel.ApparatusType)
			{
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.TwoWindingTransformer:
				case EApparatus.GeneralPurposeTransformer:
				case EApparatus.InstrumentTransformer:
				case EApparatus.CSH:
					sHelpPinLV = ((TransformerNameplate) m_oModel.Nameplate).HelpConfigToString();
					break;
				case EApparatus.M7WindingResistance:
					sHelpPinTV = ((RMNameplate) m_oModel.Nameplate).HelpConfigToString();
					break;
				case EApparatus.VoltageRegulator:
					sHelpPinLV = ((VoltageRegulatorNameplate) m_oModel.Nameplate).HelpConfigToString();
					break;
			}
			sKey[1] = sHelpPinLV;
			sKey[3] = sHelpPinTV;
			return sKey;
		}
		#region Layout & Location
		/// <summary>
		/// Lays out again on every layout pass so the two grids and link bar follow the panel size.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoLayout();
		}
		private void DoLayout()
		{
			// Stacks the nameplate grid over the test grid, with the link bar placed by the base
			// helper.
			DoNewLayoutTwoStackedGridsPlusLinkBar(gridNameplateDetails, gridTests, ctrlLinkBar);
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Disposes the container's components before the base class runs its own clean-up.
		/// </summary>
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
		#endregion

		#region Win Form Generated Code
		/// <summary>
		/// Builds both grids with their column widths, merged header cells and design-time texts;
		/// the constructor then changes the layout mode, row count and headers in later steps.
		/// </summary>
		private void InitializeComponent()
		{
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
			GridRangeStyle gridRangeStyle29 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle30 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle31 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle32 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle33 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle34 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle35 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle36 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle37 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle38 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle39 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle40 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle41 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle42 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle43 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle44 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle45 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle46 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle47 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle48 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle49 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle50 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle51 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle52 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle53 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle54 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle55 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle56 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle57 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle58 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle59 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle60 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle61 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle62 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle63 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle64 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle65 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle66 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle67 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle68 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle69 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle70 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle71 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle72 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle73 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle74 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle75 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle76 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle77 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle78 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle79 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle80 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle81 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle82 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle83 = new GridRangeStyle();
			gridTests = new BoundGrid();
			ctrlLinkBar = new LinkBarControl();
			gridNameplateDetails = new BoundGrid();
			((System.ComponentModel.ISupportInitialize)(gridTests)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gridNameplateDetails)).BeginInit();
			SuspendLayout();
			// 
			// gridTests
			// 
			gridTests.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			gridTests.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.S6I_FirstEditableCell_StartCellEditing;
			gridTests.ColCount = 33;
			gridTests.ColWidthEntries.AddRange(new GridColWidth[] { new GridColWidth(0, 35), new GridColWidth(1, 26), new GridColWidth(2, 31), new GridColWidth(3, 44), new GridColWidth(4, 55), new GridColWidth(5, 79), new GridColWidth(6, 55), new GridColWidth(7, 79), new GridColWidth(8, 55), new GridColWidth(9, 79), new GridColWidth(10, 45), new GridColWidth(11, 45), new GridColWidth(12, 5), new GridColWidth(13, 60), new GridColWidth(14, 60), new GridColWidth(15, 60), new GridColWidth(16, 60), new GridColWidth(17, 60), new GridColWidth(18, 60), new GridColWidth(19, 60), new GridColWidth(20, 60), new GridColWidth(21, 60), new GridColWidth(22, 60), new GridColWidth(23, 60), new GridColWidth(24, 60), new GridColWidth(25, 5), new GridColWidth(26, 82), new GridColWidth(27, 22), new GridColWidth(28, 82), new GridColWidth(29, 24), new GridColWidth(30, 5), new GridColWidth(31, 65), new GridColWidth(32, 23), new GridColWidth(33, 21) });
			gridTests.CoveredRanges.AddRange(new GridRangeInfo[] { GridRangeInfo.Cells(5, CTESTRATING, 5, CTESTRICON), GridRangeInfo.Cells(1, CPHASEA, 1, CDEV3), GridRangeInfo.Cells(5, CRATINGS, 5, CEXBUTTON), GridRangeInfo.Cells(5, CNOTES, 5, CNOTESBTN), GridRangeInfo.Cells(1, CNOTES, 4, CNOTESBTN), GridRangeInfo.Cells(1, CRATINGS, 4, CTESTRICON), GridRangeInfo.Cells(2, CACTUALA2, 4, CDEV2), GridRangeInfo.Cells(2, CACTUALA3, 4, CDEV3), GridRangeInfo.Cells(2, CACTUALA1, 4, CDEV1), GridRangeInfo.Cells(1, CSETUP, 4, CDCVOLTLIMIT) });
			gridTests.DefaultColWidth = 100;
			gridTests.DefaultRowHeight = 23;
			gridTests.ForceGridToExactSize = false;
			gridTests.ForceVerticalFitToParent = false;
			gridTests.ForeColor = System.Drawing.SystemColors.ControlText;
			gridTests.HighlightFrozenLine = false;
			gridTests.HMargin = 10;
			gridTests.HorizontalThumbTrack = true;
			gridTests.HScrollBehavior = GridScrollbarMode.Disabled;
			gridTests.HScrollPixel = true;
			gridTests.Location = new System.Drawing.Point(4, 135);
			gridTests.Margin = new Padding(4);
			gridTests.MaxRows = -1;
			gridTests.Name = "gridTests";
			gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = GridRangeInfo.Col(CADDBUTTON);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = GridRangeInfo.Col(CGAP1);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = GridRangeInfo.Col(CEXBUTTON);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = GridRangeInfo.Cols(CTESTRICON, CGAP3);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.Range = GridRangeInfo.Cols(CNOTESBTN, CDELBTN);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = GridRangeInfo.Cells(1, 2, 1, 3);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Text = "$Setup";
			gridRangeStyle7.Range = GridRangeInfo.Cell(1, 5);
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle7.StyleInfo.Text = "$Setup";
			gridRangeStyle8.Range = GridRangeInfo.Cell(1, 7);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.Text = "$Setup";
			gridRangeStyle9.Range = GridRangeInfo.Cells(1, 9, 1, CREQAMPS);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.Text = "$Setup";
			gridRangeStyle10.Range = GridRangeInfo.Cells(1, CRESULTS, 1, CDEV3);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.CellType = GridCellTypeName.Static;
			gridRangeStyle10.StyleInfo.Text = "$Results";
			gridRangeStyle11.Range = GridRangeInfo.Cell(1, CGAP2);
			gridRangeStyle11.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle11.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
			gridRangeStyle11.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
			gridRangeStyle11.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
			gridRangeStyle11.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
			gridRangeStyle12.Range = GridRangeInfo.Cells(1, CRATINGS, 1, CTESTRICON);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.StyleInfo.Text = "$Ratings";
			gridRangeStyle13.Range = GridRangeInfo.Cells(1, CNOTES, 1, CNOTESBTN);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.Text = "$Notes";
			gridRangeStyle14.Range = GridRangeInfo.Cells(2, 2, 2, CREQAMPS);
			gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle15.Range = GridRangeInfo.Cell(2, CPHASEA);
			gridRangeStyle15.StyleInfo.CellType = GridCellTypeName.Control;
			gridRangeStyle16.Range = GridRangeInfo.Cell(2, CPHASEB);
			gridRangeStyle16.StyleInfo.CellType = GridCellTypeName.Control;
			gridRangeStyle17.Range = GridRangeInfo.Cell(2, CPHASEC);
			gridRangeStyle17.StyleInfo.CellType = GridCellTypeName.Control;
			gridRangeStyle18.Range = GridRangeInfo.Cells(2, CGAP2, 3, CGAP2);
			gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle19.Range = GridRangeInfo.Cell(3, 2);
			gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle19.StyleInfo.Text = "$Winding Material";
			gridRangeStyle20.Range = GridRangeInfo.Cells(3, 3, 3, 8);
			gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle21.Range = GridRangeInfo.Cells(3, 9, 4, 9);
			gridRangeStyle21.StyleInfo.CellType = GridCellTypeName.ComboBox;
			gridRangeStyle22.Range = GridRangeInfo.Cell(4, 2);
			gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle22.StyleInfo.Text = "$Temperature Rise";
			gridRangeStyle23.Range = GridRangeInfo.Cell(4, 3);
			gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle23.StyleInfo.Text = "";
			gridRangeStyle24.Range = GridRangeInfo.Cell(4, 4);
			gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle25.Range = GridRangeInfo.Cell(4, 5);
			gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle25.StyleInfo.Text = "";
			gridRangeStyle26.Range = GridRangeInfo.Cells(4, 6, 4, 8);
			gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle27.Range = GridRangeInfo.Cell(4, CREQAMPS);
			gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle28.Range = GridRangeInfo.Cells(4, CRESIST1, 4, CDEV2);
			gridRangeStyle28.StyleInfo.CellType = GridCellTypeName.Control;
			gridRangeStyle29.Range = GridRangeInfo.Cells(4, CRESIST3, 4, CDEV3);
			gridRangeStyle29.StyleInfo.CellType = GridCellTypeName.Control;
			gridRangeStyle30.Range = GridRangeInfo.Cells(4, CGAP2, 6, CGAP2);
			gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle30.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
			gridRangeStyle30.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
			gridRangeStyle30.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
			gridRangeStyle30.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
			gridRangeStyle31.Range = GridRangeInfo.Cell(4, CRATINGS);
			gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle31.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
			gridRangeStyle31.StyleInfo.Text = "$Ratings";
			gridRangeStyle32.Range = GridRangeInfo.Cells(4, CEXBUTTON, 4, CTESTRICON);
			gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle32.StyleInfo.Text = "$Ratings";
			gridRangeStyle33.Range = GridRangeInfo.Cells(4, CNOTES, 4, CNOTESBTN);
			gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle33.StyleInfo.Text = "$Notes";
			gridRangeStyle34.Range = GridRangeInfo.Row(5);
			gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle35.Range = GridRangeInfo.Cell(5, CADDBUTTON);
			gridRangeStyle35.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle36.Range = GridRangeInfo.Cell(5, CROWID);
			gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle36.StyleInfo.Text = "#";
			gridRangeStyle37.Range = GridRangeInfo.Cell(5, CPLOT);
			gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle37.StyleInfo.Text = "$Plot";
			gridRangeStyle38.Range = GridRangeInfo.Cell(5, CHVLABEL);
			gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle38.StyleInfo.Text = "$Label1";
			gridRangeStyle39.Range = GridRangeInfo.Cell(5, CHVWINDING);
			gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle39.StyleInfo.Text = "${TC} (HV)";
			gridRangeStyle40.Range = GridRangeInfo.Cell(5, CLVLABEL);
			gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle40.StyleInfo.Text = "$Label2";
			gridRangeStyle41.Range = GridRangeInfo.Cell(5, CLVWINDING);
			gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle41.StyleInfo.Text = "${TC} (LV)";
			gridRangeStyle42.Range = GridRangeInfo.Cell(5, CTVLABEL);
			gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle42.StyleInfo.Text = "$Label3";
			gridRangeStyle43.Range = GridRangeInfo.Cell(5, CTVWINDING);
			gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle43.StyleInfo.Text = "${TC} (TV)";
			gridRangeStyle44.Range = GridRangeInfo.Cell(5, CREQAMPS);
			gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle44.StyleInfo.Text = "$I\\n[A]";
			gridRangeStyle45.Range = GridRangeInfo.Cell(5, CDCVOLTLIMIT);
			gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle45.StyleInfo.Text = "$DC V\\n[V]";
			gridRangeStyle46.Range = GridRangeInfo.Cell(5, CGAP1);
			gridRangeStyle46.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle47.Range = GridRangeInfo.Cell(5, CACTUALA1);
			gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle47.StyleInfo.Text = "$I [A]";
			gridRangeStyle48.Range = GridRangeInfo.Cell(5, CRESIST1);
			gridRangeStyle48.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle48.StyleInfo.Text = "$R\\n[Ω]";
			gridRangeStyle49.Range = GridRangeInfo.Cell(5, CRXTCF1);
			gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle49.StyleInfo.Text = "$R*TCF\\n[Ω]";
			gridRangeStyle50.Range = GridRangeInfo.Cell(5, CDEV1);
			gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle50.StyleInfo.Text = "$Δ [%]";
			gridRangeStyle51.Range = GridRangeInfo.Cell(5, CACTUALA2);
			gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle51.StyleInfo.Text = "$I [A]";
			gridRangeStyle52.Range = GridRangeInfo.Cell(5, CRESIST2);
			gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle52.StyleInfo.Text = "$R\\n[Ω]";
			gridRangeStyle53.Range = GridRangeInfo.Cell(5, CRXTCF2);
			gridRangeStyle53.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle53.StyleInfo.Text = "$R*TCF\\n[Ω]";
			gridRangeStyle54.Range = GridRangeInfo.Cell(5, CDEV2);
			gridRangeStyle54.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle54.StyleInfo.Text = "$Δ [%]";
			gridRangeStyle55.Range = GridRangeInfo.Cell(5, CACTUALA3);
			gridRangeStyle55.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle55.StyleInfo.Text = "$I [A]";
			gridRangeStyle56.Range = GridRangeInfo.Cell(5, CRESIST3);
			gridRangeStyle56.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle56.StyleInfo.Text = "$R\\n[Ω]";
			gridRangeStyle57.Range = GridRangeInfo.Cell(5, CRXTCF3);
			gridRangeStyle57.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle57.StyleInfo.Text = "$R*TCF\\n[Ω]";
			gridRangeStyle58.Range = GridRangeInfo.Cell(5, CDEV3);
			gridRangeStyle58.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle58.StyleInfo.Text = "$Δ [%]";
			gridRangeStyle59.Range = GridRangeInfo.Cell(5, CESYS);
			gridRangeStyle59.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle59.StyleInfo.Text = "$Expert System";
			gridRangeStyle60.Range = GridRangeInfo.Cell(5, CTESTRATING);
			gridRangeStyle60.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle60.StyleInfo.Text = "$Tester";
			gridRangeStyle61.Range = GridRangeInfo.Cell(5, CGAP3);
			gridRangeStyle61.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle62.Range = GridRangeInfo.Cell(5, CNOTES);
			gridRangeStyle62.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle62.StyleInfo.Text = "$Notes";
			gridRangeStyle63.Range = GridRangeInfo.Cell(5, CNOTESBTN);
			gridRangeStyle63.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle63.StyleInfo.Text = "$Notes";
			gridRangeStyle64.Range = GridRangeInfo.Cell(5, CDELBTN);
			gridRangeStyle64.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle65.Range = GridRangeInfo.Cell(6, CROWID);
			gridRangeStyle65.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle65.StyleInfo.CellType = GridCellTypeName.Static;
			gridRangeStyle65.StyleInfo.CellValueType = typeof(string);
			gridRangeStyle65.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle65.StyleInfo.Text = "1";
			gridRangeStyle66.Range = GridRangeInfo.Cell(6, CPLOT);
			gridRangeStyle66.StyleInfo.BaseStyle = "Checkbox";
			gridRangeStyle67.Range = GridRangeInfo.Cell(6, CHVLABEL);
			gridRangeStyle67.StyleInfo.Text = "DETC-10";
			gridRangeStyle68.Range = GridRangeInfo.Cell(6, CHVWINDING);
			gridRangeStyle68.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle68.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle68.StyleInfo.Text = "";
			gridRangeStyle69.Range = GridRangeInfo.Cell(6, CLVLABEL);
			gridRangeStyle69.StyleInfo.Text = "DETC-11";
			gridRangeStyle70.Range = GridRangeInfo.Cell(6, CLVWINDING);
			gridRangeStyle70.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle70.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle70.StyleInfo.Text = "";
			gridRangeStyle71.Range = GridRangeInfo.Cell(6, CTVLABEL);
			gridRangeStyle71.StyleInfo.Text = "DETC-11";
			gridRangeStyle72.Range = GridRangeInfo.Cell(6, CTVWINDING);
			gridRangeStyle72.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle72.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle72.StyleInfo.Text = "";
			gridRangeStyle73.Range = GridRangeInfo.Cell(6, CACTUALA1);
			gridRangeStyle73.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle73.StyleInfo.Text = "*";
			gridRangeStyle74.Range = GridRangeInfo.Cell(6, CRESIST1);
			gridRangeStyle74.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle74.StyleInfo.Text = "14.123456";
			gridRangeStyle75.Range = GridRangeInfo.Cells(6, CRXTCF1, 6, CDEV3);
			gridRangeStyle75.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle75.StyleInfo.Text = "*";
			gridRangeStyle76.Range = GridRangeInfo.Cell(6, CESYS);
			gridRangeStyle76.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle77.Range = GridRangeInfo.Cell(6, CTESTRATING);
			gridRangeStyle77.StyleInfo.CellType = GridCellTypeName.Control;
			gridRangeStyle78.Range = GridRangeInfo.Cell(6, CNOTES);
			gridRangeStyle78.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle78.StyleInfo.CellType = GridCellTypeName.TextBox;
			gridRangeStyle79.Range = GridRangeInfo.Cell(6, CNOTESBTN);
			gridRangeStyle79.StyleInfo.BaseStyle = "";
			gridTests.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle1, gridRangeStyle2, gridRangeStyle3, gridRangeStyle4, gridRangeStyle5,
				gridRangeStyle6, gridRangeStyle7, gridRangeStyle8, gridRangeStyle9, gridRangeStyle10,
				gridRangeStyle11, gridRangeStyle12, gridRangeStyle13, gridRangeStyle14, gridRangeStyle15,
				gridRangeStyle16, gridRangeStyle17, gridRangeStyle18, gridRangeStyle19, gridRangeStyle20,
				gridRangeStyle21, gridRangeStyle22, gridRangeStyle23, gridRangeStyle24, gridRangeStyle25,
				gridRangeStyle26, gridRangeStyle27, gridRangeStyle28, gridRangeStyle29, gridRangeStyle30,
				gridRangeStyle31, gridRangeStyle32, gridRangeStyle33, gridRangeStyle34, gridRangeStyle35,
				gridRangeStyle36, gridRangeStyle37, gridRangeStyle38, gridRangeStyle39, gridRangeStyle40,
				gridRangeStyle41, gridRangeStyle42, gridRangeStyle43, gridRangeStyle44, gridRangeStyle45,
				gridRangeStyle46, gridRangeStyle47, gridRangeStyle48, gridRangeStyle49, gridRangeStyle50,
				gridRangeStyle51, gridRangeStyle52, gridRangeStyle53, gridRangeStyle54, gridRangeStyle55,
				gridRangeStyle56, gridRangeStyle57, gridRangeStyle58, gridRangeStyle59, gridRangeStyle60,
				gridRangeStyle61, gridRangeStyle62, gridRangeStyle63, gridRangeStyle64, gridRangeStyle65,
				gridRangeStyle66, gridRangeStyle67, gridRangeStyle68, gridRangeStyle69, gridRangeStyle70,
				gridRangeStyle71, gridRangeStyle72, gridRangeStyle73, gridRangeStyle74, gridRangeStyle75,
				gridRangeStyle76, gridRangeStyle77, gridRangeStyle78, gridRangeStyle79 });
			gridTests.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders;
			gridTests.RightToLeft = RightToLeft.No;
			gridTests.RowCount = 6;
			gridTests.RowHeightEntries.AddRange(new GridRowHeight[] { new GridRowHeight(0, 21), new GridRowHeight(1, 27), new GridRowHeight(2, 50), new GridRowHeight(3, 23), new GridRowHeight(4, 23), new GridRowHeight(5, 39) });
			gridTests.Size = new System.Drawing.Size(1546, 214);
			gridTests.SizingParent = this;
			gridTests.SmartSizeBox = false;
			gridTests.TabIndex = 2;
			gridTests.ThemesEnabled = true;
			gridTests.UseNewLayoutApproach = false;
			gridTests.UseRightToLeftCompatibleTextBox = true;
			gridTests.VerticalThumbTrack = true;
			gridTests.VMargin = 10;
			gridTests.VScrollBehavior = GridScrollbarMode.Disabled;
			gridTests.VScrollPixel = true;
			gridTests.WatermarkString = null;
			gridTests.WrapByColumns = false;
			// 
			// ctrlLinkBar
			// 
			ctrlLinkBar.AutoSize = true;
			ctrlLinkBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ctrlLinkBar.BackColor = System.Drawing.Color.Transparent;
			ctrlLinkBar.Location = new System.Drawing.Point(171, 21);
			ctrlLinkBar.Name = "ctrlLinkBar";
			ctrlLinkBar.Size = new System.Drawing.Size(181, 25);
			ctrlLinkBar.TabIndex = 56;
			// 
			// gridNameplateDetails
			// 
			gridNameplateDetails.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			gridNameplateDetails.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.S6I_FirstEditableCell_StartCellEditing;
			gridNameplateDetails.ColCount = 3;
			gridNameplateDetails.ColWidthEntries.AddRange(new GridColWidth[] { new GridColWidth(0, 25), new GridColWidth(1, 176), new GridColWidth(2, 50), new GridColWidth(3, 55) });
			gridNameplateDetails.CoveredRanges.AddRange(new GridRangeInfo[] { GridRangeInfo.Cells(1, 2, 1, 3), GridRangeInfo.Cells(2, 2, 2, 3) });
			gridNameplateDetails.DefaultColWidth = 100;
			gridNameplateDetails.DefaultRowHeight = 23;
			gridNameplateDetails.ForceGridToExactSize = false;
			gridNameplateDetails.ForceVerticalFitToParent = false;
			gridNameplateDetails.ForeColor = System.Drawing.SystemColors.ControlText;
			gridNameplateDetails.HighlightFrozenLine = false;
			gridNameplateDetails.HMargin = 10;
			gridNameplateDetails.HorizontalThumbTrack = true;
			gridNameplateDetails.HScrollBehavior = GridScrollbarMode.Disabled;
			gridNameplateDetails.HScrollPixel = true;
			gridNameplateDetails.Location = new System.Drawing.Point(343, 53);
			gridNameplateDetails.Margin = new Padding(4);
			gridNameplateDetails.MaxRows = -1;
			gridNameplateDetails.Name = "gridNameplateDetails";
			gridNameplateDetails.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle80.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle80.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle80.StyleInfo.Text = "$Winding Material";
			gridRangeStyle81.Range = GridRangeInfo.Cells(1, 2, 2, 2);
			gridRangeStyle81.StyleInfo.CellType = GridCellTypeName.ComboBox;
			gridRangeStyle82.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle82.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle82.StyleInfo.Text = "$Temperature Rise";
			gridRangeStyle83.Range = GridRangeInfo.Cell(2, 3);
			gridRangeStyle83.StyleInfo.BaseStyle = "Invisible";
			gridNameplateDetails.RangeStyles.AddRange(new GridRangeStyle[] { gridRangeStyle80, gridRangeStyle81, gridRangeStyle82, gridRangeStyle83 });
			gridNameplateDetails.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders;
			gridNameplateDetails.RightToLeft = RightToLeft.No;
			gridNameplateDetails.RowCount = 2;
			gridNameplateDetails.RowHeightEntries.AddRange(new GridRowHeight[] { new GridRowHeight(0, 21) });
			gridNameplateDetails.Size = new System.Drawing.Size(316, 74);
			gridNameplateDetails.SizingParent = this;
			gridNameplateDetails.SmartSizeBox = false;
			gridNameplateDetails.TabIndex = 57;
			gridNameplateDetails.ThemesEnabled = true;
			gridNameplateDetails.UseNewLayoutApproach = false;
			gridNameplateDetails.UseRightToLeftCompatibleTextBox = true;
			gridNameplateDetails.VerticalThumbTrack = true;
			gridNameplateDetails.VMargin = 10;
			gridNameplateDetails.VScrollBehavior = GridScrollbarMode.Disabled;
			gridNameplateDetails.VScrollPixel = true;
			gridNameplateDetails.WatermarkString = null;
			gridNameplateDetails.WrapByColumns = false;
			// 
			// M7WindingResistancePanel
			// 
			Controls.Add(gridNameplateDetails);
			Controls.Add(ctrlLinkBar);
			Controls.Add(gridTests);
			Name = "M7WindingResistancePanel";
			Size = new System.Drawing.Size(1848, 598);
			Controls.SetChildIndex(gridTests, 0);
			Controls.SetChildIndex(ctrlLinkBar, 0);
			Controls.SetChildIndex(gridNameplateDetails, 0);
			((System.ComponentModel.ISupportInitialize)(gridTests)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gridNameplateDetails)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion
	}
}
