/*
 * Edits, runs and tabulates a list of reactance tests for one winding pair. Each test takes one
 * setup-grid row per phase: three rows for a three-phase nameplate, otherwise one. ResyncToModel
 * reads the phase count and the LR nameplate list from the model, then rebuilds the setup grid and
 * the tabulation grid. The setup grid holds the tap-changer choice, voltage, start and stop
 * frequency, and completion for each phase. The tabulation grid holds the per-frequency results of
 * the phase picked in cmbTest. Grid edits come back through CellChanged, which updates the model
 * and signals NotifyModelChanged. The run button and F2 map the selected grid row to a test index
 * and phase, validate that phase, and hand it to VflrTestPlan.TestSequencer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using TabSizeMode = System.Windows.Forms.TabSizeMode;
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.UI.Grid;
using Obsaro.Util;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.SFRA6DataModel.model;
using Obsaro.SFRA6DataModel.model.Tests;
using Obsaro.SFRA6DataModel.util;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;
using CysaRo;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Implements ICellChangeListener: every binding below that passes this as the listener reports
	/// its edits and button clicks through CellChanged.
	/// </summary>
	public class VFLReactancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		#region member variable management

		/// <summary>
		/// Starts as Undefined until SetTapChangerConfig runs. Only the None case changes how the
		/// setup grid is built; the other values all get the drop-down.
		/// </summary>
		private enum ETapChangerConfig
		{
			DETConly,
			LTConly,
			Both,
			None,
			Undefined
		}

		/// <summary>
		/// Number of header rows kept when the setup grid is rebuilt. ResyncVFLRSetupGrid resets
		/// RowCount to this value, then adds tests × phases rows.
		/// </summary>
		protected const int	CROWNUM						=	2;
		//
		// LF row defs
		//
		protected const int	RHDR1						=	1;			// Row for header1
		protected const int	RHDR2						=	2;			// Row for header2
		/// <summary>
		/// Row arithmetic used throughout: display row = grid row - RFIRSTDATA + 1, and test index
		/// = (grid row - RFIRSTDATA) / m_iNumPhases.
		/// </summary>
		protected const int	RFIRSTDATA					=	3;			// first row of data


		protected const int	CADD_BUTTON					=	1;			// Col for add/delete buttons
		/// <summary>
		/// Equals the ColCount of 12 set on the setup grid. The per-test delete button is placed
		/// here.
		/// </summary>
		protected const int	CDEL_BUTTON					=	12; 		// Last column in the grid, serves as border

		protected const int	CSETUPHDR					=	2;			// Col for Setup Header
		protected const int	CRESULTS					=	11;			// Col for Results header

		/// <summary>
		/// CDETC and COLTC are covered together across all phase rows of a test, so they show a
		/// single tap-changer drop-down per test.
		/// </summary>
		protected const int	CDETC						=	3;			// tap changer col
		protected const int	COLTC						=     4;			// LTC col
		protected const int	CPHASE						=	5;			// phase col
		protected const int	CVOLTAGE						=	6;			// Voltage
		protected const int	CSTARTFREQ					=	7;			// start freq col
		protected const int	CSTOPFREQ					=     8;			// stop freq col
		protected const int	CADDFREQBTN					=     9;			// Add Frequency button column
		protected const int	CGAP1						=	10;			// Gap before we get to results headers
		/// <summary>
		/// Same column as CRESULTS, so the Results header sits directly above the completion
		/// checkmarks.
		/// </summary>
		protected const int	CTESTCOMPLETED				=	11;			// complete checkbox
		

		/// <summary>
		/// Tabulation grid rows: 3 holds the source header text, 4 the column captions, and result
		/// rows start at 5.
		/// </summary>
		protected const int RHDR_SRC						= 3;	// source result header row
		protected const int RTABCELLHDR						= 4;	// Frequency, TestV, mA, PF res watts CxLdxCap row
		protected const int RTABFIRSTDATA					= 5;	// first row of data.

		protected const int CHDR_SRC						= 2;	// source result header col
		/// <summary>
		/// The tabulation columns below count up from this one, giving frequency at 2 through
		/// capacitance at 9.
		/// </summary>
		protected const int CCELLHDR_PARAM					= 2;	// source parameter header col
		protected const int CLASTPARAM						= 8;	// last read-only parameter col
		/// <summary>
		/// Static, so it is shared by every instance of the panel. ResyncToModel overwrites it from
		/// the session's cursor number format, and the tabulation frequency column uses it.
		/// </summary>
		private static string  DOUBLE_FMT					= "G5";

		protected const int	CTABFREQUENCY					= CCELLHDR_PARAM;
		protected const int	CTABVOLTS						= CTABFREQUENCY +1 ;
		protected const int	CTABAMPS						= CTABVOLTS + 1;
		protected const int	CTABPF							= CTABAMPS + 1;
		protected const int	CTABRES							= CTABPF + 1;
		protected const int	CTABWATTS						= CTABRES + 1;
		protected const int	CTABX							= CTABWATTS + 1;
		protected const int	CTABCAP							= CTABX + 1;

		/// <summary>
		/// Data member name bound to each phase's add-frequency button. CellChanged switches on it
		/// to open the frequency popup.
		/// </summary>
		protected const string ADD_FREQUENCY				=	"ADD_FREQUENCY";		

		/// <summary>
		/// Parallel to m_cTapChangerDropList: entry i of the drop list is the display name of
		/// nameplate i. NameToId and NameplateIdToName depend on that alignment.
		/// </summary>
		private List<LReactanceNameplate>		m_cNPList;
		private StringCollection			m_cTapChangerDropList;
		private EWindingPairs				m_eWindingPair;		
		private ENumPhases					m_eNumPhases;
		/// <summary>
		/// Filled once, on the first resync, from VflrTest.VflrDefaultFrequencies. It is used for
		/// any phase whose own FrequencyPoints is null.
		/// </summary>
		private double[]					m_cDefaultFrequencyPoints;		
		private ETapChangerConfig			m_eTapConfig = ETapChangerConfig.Undefined;	

		/// <summary>
		/// When true, the next tabulation rebuild repopulates cmbTest. Otherwise the user's current
		/// selection is kept across resyncs.
		/// </summary>
		private bool m_bCmbTestNeedsRefresh = true;
		/// <summary>
		/// Number of grid rows per test: three for a three-phase nameplate, otherwise one.
		/// </summary>
		private int m_iNumPhases
		{
			get
			{
				return m_eNumPhases == ENumPhases.Three ? 3 : 1;
			}
		}		
		#region design management

		/// <summary>
		/// Set for the duration of ResyncToModel so that a nested call returns at once instead of
		/// rebuilding the grids again.
		/// </summary>
		private bool			m_bInResync;

		private System.ComponentModel.IContainer			components;
		private TabPage setupTab;
		private Panel setupGridPanel;
		private TabPage plotTab;
		private TabPage tabulationTab;
		private BoundGrid vflrSetupGrid;
		private TablessControl ctrlTabVflr;
		private LinkBarControl ctrlLinkBar;
		private LinkBarControl linkBarControl1;
		private BorderLayout layoutTestTab;
		private Panel plotPanel;
		private Panel tabulationPanel;
		private FlowLayout flowLayout1;
		private BoundGrid gridTabulation;
		private Panel panel2;
		private VflrPlotPanel vflrPlotPanel;
		private Label lblTest;
		private ComboBox cmbTest;
		#endregion

		#endregion

		/// <summary>
		/// Gets the instrument required to run this test.
		/// </summary>
		public override ERequiredInstrument RequiredInstrument
		{
			get
			{
				return ERequiredInstrument.M7100_AutoRamp_Only;
			}
		}

		#region ctor and friends

		/// <summary>
		/// Initializes a new instance of the <see cref="VFLReactancePanel"/> class.
		/// </summary>
		/// <param name="eWindingPair">The winding pair.</param>
		public VFLReactancePanel(EWindingPairs eWindingPair)
		{
			m_eWindingPair = eWindingPair;
			InitializeComponent();
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.UserControl.Load"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			InitializeGrid();
			InitializeGridLiterals();
			InitializeLinkBarControl();

			vflrSetupGrid.SelectedRowChanged += vflrSetupGrid_SelectedRowChanged;
			vflrPlotPanel.InitializePlotPanel(m_eWindingPair);
			base.OnLoad(e);
		}
		#endregion

		/// <summary>
		/// Raises the <see cref="E:System.Windows.Forms.Control.Layout"/> event.
		/// </summary>
		/// <param name="e">An <see cref="T:System.Windows.Forms.LayoutEventArgs"/> that contains the event data.</param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Lays out the link bar against the tab control on every layout pass.
			DoNewLayoutLinkBar(ctrlLinkBar, ctrlTabVflr);
		}

		/// <summary>
		/// Called when this control is about to be displayed.  Any processing that depends on
		/// this control being visible can go here.  It's okay to call this method more than once.
		/// </summary>
		public override void OnActivated()
		{
			base.OnActivated();

			// Re-entering the current tab reactivates the plot panel only when the plot tab is
			// showing. The setup tab needs no extra work.
			if (ctrlTabVflr.SelectedTab == tabulationTab)
			{
				ActivateTabulationTab();
			}
			else if (ctrlTabVflr.SelectedTab == plotTab)
			{
				ActivatePlotTab();
			}
		}

		/// <summary>
		/// Called when this control is no longer displayed.  Anything that doesn't need to be done
		/// when this control is not displayed can go here.  It's okay to call this method more than
		/// once.
		/// </summary>
		public override void OnDeactivated()
		{
			base.OnDeactivated();
			vflrPlotPanel.Deactivate();
		}

		#region run button 

		/// <summary>
		/// Called when the individual leaf panel's run button aka: the green arrow icon on the
		/// apparatus tab, has been clicked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected override void RunButton_Clicked(object sender, EventArgs e)
		{
			// Stops here when TestOldSession returns false, before any row is looked at.
			if (!TestOldSession())
			{
				return;
			}

			// With no selected row there is nothing to run, so an information box is shown
			// instead.
			if (vflrSetupGrid.SelectedRows.Count == 0)
			{
				MessageBox.Show(Form.ActiveForm, SR.F2Dialog_GimmeData, 
					CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			int iGridRow = vflrSetupGrid.SelectedRow;
			VflrTest vflrTest = GetSelectedTest(iGridRow);
			VflrPhase vflrPhase = GetSelectedPhase(iGridRow);
			// Stops when the test has no tap changer chosen, or the phase has an invalid voltage
			// or circuit description.
			if (!ValidateRow(vflrTest, vflrPhase))
				return;

			VflrTestPlan testPlan = new VflrTestPlan(m_oModel);
			// With three phases, for grid row 7, the first argument is (7 - 3) / 3 = 1 and the third
			// is the 1-based display row 5.
			if (testPlan.TestSequencer((iGridRow - RFIRSTDATA) / m_iNumPhases, vflrPhase, iGridRow - RFIRSTDATA + 1, DTAInstrument.InstrumentConfiguration))
			{
				// On success the run row is reselected, and cmbTest is marked for rebuild so the
				// newly completed phase can be listed. The dispatcher is told a test completed,
				// and the run button is refreshed.
				vflrSetupGrid.SelectRow(iGridRow);
				m_bCmbTestNeedsRefresh = true;
				DtaDispatcher.TestCompleted();
				SetVflrRunButtonEnabled(vflrSetupGrid);
			}
		}


		private VflrTest GetSelectedTest(int iSelectedGridRow)
		{
			// For single-phase tests, grid row 4 gives (4 - 3) / 1 = 1, the second test in the
			// list.
			int iTest = (iSelectedGridRow - RFIRSTDATA) / m_iNumPhases;

			return m_oModel.GetVflrTestList(m_eWindingPair)[iTest];
		}

		private VflrPhase GetSelectedPhase(int iSelectedGridRow)
		{
			int iTest = (iSelectedGridRow - RFIRSTDATA) / m_iNumPhases;
			// For three phases, grid row 7 gives (7 - 3) % 3 = 1, so PhaseB is returned. With one
			// phase the remainder is always 0, so PhaseA is returned.
			int iPhase = (iSelectedGridRow - RFIRSTDATA) % m_iNumPhases;

			VflrTest vflrTest = m_oModel.GetVflrTestList(m_eWindingPair)[iTest];


			switch (iPhase)
			{
				case 0:  return vflrTest.PhaseA;
				case 1:  return vflrTest.PhaseB;
				case 2:  return vflrTest.PhaseC;
				default: return null;
			}
		}

		private void SetVflrRunButtonEnabled(BoundGrid oGrid)
		{
			// The run button is only toggled in instrument data-entry mode; other modes leave it
			// as it is.
			if (Dta.SessionPreferences.DataEntryMode == EDataEntryMode.Instrument)
			{
				SetRunButtonEnabled(oGrid);
			}
		}

		/// <summary>
		/// Updates the run button when the selected setup row changes.
		/// </summary>
		private void vflrSetupGrid_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
		{
			SetVflrRunButtonEnabled(vflrSetupGrid);
		}
		#endregion

		#region cell events

		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			// Dispatches on sDataMember, the member name bound into the edited cell. Only some
			// branches set bModelChanged, and that flag is what NotifyModelChanged receives.
			// Nothing happens when the model has no test list for this winding pair.
			bool bModelChanged = false;
			bool bNewCircuit = false;
			VflrTest vflrTest;

			VflrPhase vflrPhase = null;
			List<VflrTest> smVflrList = m_oModel.GetVflrTestList(m_eWindingPair);
			if (smVflrList != null)
			{			
				switch (sDataMember)
				{
					case "ADD":
						// A test cannot be added until at least one LR nameplate record exists.
						if (m_oModel.LReactanceCount(m_eWindingPair) == 0)
						{
							MessageBox.Show(SR.TestPlanLReact_NoLRRecords);
							return;
						}
						// Picks the nameplate tab to open when the phase count is missing.
						// Dry-type and miscellaneous nameplates have their own tabs; everything
						// else uses the general nameplate tab.
						EDtaApparatusTabs selected_tab = EDtaApparatusTabs.Nameplate;
						if (m_oModel.Nameplate is DryTypeNameplate)
						{
							selected_tab = EDtaApparatusTabs.DryTypeTransformerNameplate;
						}
						else if (m_oModel.Nameplate is MiscellaneousNameplate)
						{
							selected_tab = EDtaApparatusTabs.MiscellaneousNameplate;
						}
					
						if (m_eNumPhases == ENumPhases.Undefined)
						{
							MessageBox.Show(SR.TestPlanLReact_MissingConfigOrNumPhases, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

							DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, selected_tab, true);
							return;
						}
					
						// The new test is appended. When the drop list has entries and its first
						// name resolves to an id, that nameplate becomes the test's default.
						vflrTest = new VflrTest();
						smVflrList.Add(vflrTest);
						if (m_cTapChangerDropList != null && m_cTapChangerDropList.Count > 0)
						{
							Guid id = NameToId(m_cTapChangerDropList[0]);
							if (id != Guid.Empty)
							{
								vflrTest.LRNameplateId = id;
							}
						}
						// bNewCircuit causes the grid to scroll to the new last row once the model
						// change has been signalled.
						bNewCircuit = true;
						bModelChanged = true;				
						break;
					case "DROP":
					{
						// ixRow is the first phase row of a test, where PopulateTestGrid puts the
						// delete button. Example, three phases with ixRow 6: iRow = 1, iFirstRow =
						// 4, iLastRow = 6. The message then reads rows 4 to 6, and grid rows 6 to
						// 8 are highlighted.
						int iRow = (ixRow - RFIRSTDATA) / m_iNumPhases;
						int iFirstRow = ixRow - RFIRSTDATA + 1;
						int iLastRow = iFirstRow + (m_iNumPhases - 1);
						string sMessage = string.Empty;
						if (iLastRow == iFirstRow)
						{
							sMessage = string.Format(SR.GeneralMsg_DeleteTestRow, iFirstRow);
							HighlightRow(oSrcGrid, iFirstRow + RFIRSTDATA - 1);
						}
						else
						{
							sMessage = string.Format(SR.GeneralMsg_DeleteTestRowsXtoY, iFirstRow, iLastRow);
							HighlightRow(oSrcGrid, iFirstRow + RFIRSTDATA - 1, iLastRow + RFIRSTDATA - 1);
						}

						if (MessageBox.Show(null, sMessage,
							SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							// The test is removed only on OK. Either way the highlight is cleared
							// and the grid is rebuilt through the model-changed flag.
							smVflrList.RemoveAt(iRow);
						}
						ClearRowSelections(oSrcGrid);

						bModelChanged = true;
						break;
					}
					case "RequestedTestkV":
						vflrPhase = (VflrPhase)oTag;
						// Rounds to three decimals of kV, which is whole volts. For example,
						// 0.23467 becomes 234.67, rounds to 235, and is stored as 0.235.
						vflrPhase.RequestedTestkV = Math.Round(vflrPhase.RequestedTestkV * 1000, 0) / 1000;
						bModelChanged = true;
						break;
					case "StartFrequency":
					// The binding has already written the chosen frequency into the phase, so only
					// the change signal is needed.
					case "StopFrequency":
						bModelChanged = true;
						break;
					case ADD_FREQUENCY:
						vflrPhase = (VflrPhase)oTag;
						// Does not set bModelChanged. The model change is signalled later by
						// popupControlContainer1_CloseUp, when the user confirms the popup.
						PopupChoiceListForm(oSrcGrid, ixRow, ixCol, vflrPhase);
						break;
					case "ChangeDropDown":			
						vflrTest = (VflrTest)oTag;

						string sName = (string) oNewValue;
						// A name missing from the current drop list maps to Guid.Empty. In that
						// case the test keeps its old nameplate and no change is signalled.
						Guid oNewId = NameToId(sName);

						if (oNewId != Guid.Empty)
						{
							vflrTest.LRNameplateId = oNewId;
							bModelChanged = true;
						}
						break;

				}
				NotifyModelChanged(bModelChanged);
				if (bNewCircuit)
				{
					ClearRowSelections(oSrcGrid);
					// Moves focus to the tap-changer cell of the last grid row, which is where the
					// new test starts.
					ScrollGridAndFocus(oSrcGrid, oSrcGrid.RowCount, CDETC);
				}

				SetVflrRunButtonEnabled(vflrSetupGrid);
			}		
		}
		#endregion

		#region gui events
		/// <summary>
		/// Matches the clicked label's Name against the same localized strings that
		/// InitializeLinkBarControl passed to the link bar. It then signals
		/// NotifyModelChanged(false) after switching tabs.
		/// </summary>
		private void LinkBarCtrl_Click(object sender, EventArgs e)
		{
			if (sender.GetType() == typeof(ToolStripLabel))
			{
				ToolStripLabel o_link = (ToolStripLabel)sender;

				if (o_link.Name.Equals(SR.TestDFR_LinkSetup))
				{
					ActivateSetupTab();
				}
				else if (o_link.Name.Equals(SR.TestDFR_LinkPlot))
				{
					ActivatePlotTab();
				}
				else if (o_link.Name.Equals(SR.TestDFR_LinkTable))
				{
					ActivateTabulationTab();
				}
				NotifyModelChanged(false);
			}
		}
		/// <summary>
		/// The setup and tabulation tabs deactivate the plot panel; only ActivatePlotTab activates
		/// it.
		/// </summary>
		private void ActivateSetupTab()
		{
			ctrlTabVflr.SelectedTab = setupTab;
			vflrPlotPanel.Deactivate();
		}
		private void ActivatePlotTab()
		{
			ctrlTabVflr.SelectedTab = plotTab;
			vflrPlotPanel.Activate();
		}
		private void ActivateTabulationTab()
		{
			ctrlTabVflr.SelectedTab = tabulationTab;
			vflrPlotPanel.Deactivate();
		}
		private void cmbTest_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A new selection triggers a resync, which rebuilds the tabulation grid for the chosen
			// phase. cmbTest itself is kept, since its refresh flag is false.
			NotifyModelResync(true);
		}
		#endregion
		/// <summary>
		/// Called by the DtaDeviceModel when a setting has been changed and we
		/// need to reflect the change in the UI.  This method should be fast
		/// enough to not create delays in the UI.  For anything that needs extra
		/// time, use something like <see cref="M:OnModelChanged(DtaChangeInfo)"/>.
		/// </summary>
		protected override void ResyncToModel()
		{
			if (m_bInResync)
			{
				return;
			}

			// Refreshed before the grids are rebuilt, so the tabulation frequency column uses the
			// current session format.
			DOUBLE_FMT = Dta.SessionPreferences.CursorNumberFormat;

			m_bInResync			=	true;

			DataModel model = DtaDispatcher.Model;
			DtaSession dtaSession = (model == null) ? null : model.CurrentDtaSession;

			// A different model or session invalidates the cmbTest entries, which point at phases
			// of the old data.
			if (m_oModel == null || m_oModel != model || m_oDtaSession != dtaSession)
			{
				m_bCmbTestNeedsRefresh = true;
			}
			m_oModel = model;
			m_oDtaSession = dtaSession;

			if (m_oModel != null)

			{
				// Only transformer and miscellaneous nameplates supply a phase count. Other
				// nameplate types leave the previous value, and the initial Undefined counts as
				// one row per test.
				if (m_oModel.Nameplate is TransformerNameplate)
				{
					m_eNumPhases = ((TransformerNameplate)m_oModel.Nameplate).Phases;
				}
				else if (m_oModel.Nameplate is MiscellaneousNameplate)
				{
					m_eNumPhases = ((MiscellaneousNameplate)m_oModel.Nameplate).Phases;
				}

				m_cNPList = m_oModel.GetLRNameplateList(m_eWindingPair);
			}

			if (m_cDefaultFrequencyPoints == null)
			{
				m_cDefaultFrequencyPoints = VflrTest.VflrDefaultFrequencies;
			}

			// The setup grid is rebuilt first, then the tabulation grid.
			ResyncSingleGridToModel(vflrSetupGrid, true);
			ResyncSingleGridToModel(gridTabulation, true);


			m_bInResync			=	false;
		}


		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			oGrid.BeginUpdate();

			if (oGrid == vflrSetupGrid)
			{
				// The drop list is rebuilt from m_cNPList before the tap-changer config and the
				// rows, so its names line up index-for-index with the current nameplate list.
				m_cTapChangerDropList = BuildTapChangerDropDownList();
				SetTapChangerConfig(oGrid);

				ResyncVFLRSetupGrid(oGrid, bPreserveColumnWidths);
			}
			else if (oGrid == gridTabulation)
			{
				ResyncTabulationGrid(oGrid, bPreserveColumnWidths);
			}
			oGrid.EndUpdate();
		}

		private void ResyncVFLRSetupGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			#region Calculate
			// Results are recalculated before the rows are rebuilt, so completed phases show
			// current values.
			Obsaro.ObsaroTestAssistant.Test.VflrTestPlan TestPlan = new Obsaro.ObsaroTestAssistant.Test.VflrTestPlan(m_oModel);
			RecalculateResults(TestPlan);
			#endregion
			#region Setup Grid
			// The selection is saved before RowCount is cut back, and restored after the rows are
			// rebuilt.
			SaveSelectedRows(oGrid);
			oGrid.RowCount				=	CROWNUM;

			List<VflrTest> cVflrList = m_oModel.GetVflrTestList(m_eWindingPair);
			if (cVflrList == null || cVflrList.Count == 0)
			{
				// With no tests the grid keeps only its header rows. The selection is not restored
				// and the run button is not refreshed here.
				return;
			}
			
			// Example: two three-phase tests give 2 + 2 × 3 = 8 rows, with data in rows 3 to 8.
			oGrid.RowCount				+=	cVflrList.Count * m_iNumPhases;

			m_cRowsToSkip.Clear();

			int iMaxRow					=	oGrid.RowCount;
			// Hides the marker and gap columns across all rows, and makes the row-number and phase
			// columns read-only from the first data row down.
			oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RHDR1, CADD_BUTTON, iMaxRow, CADD_BUTTON));
			oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CSETUPHDR, iMaxRow, CSETUPHDR));
			oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CPHASE, iMaxRow, CPHASE));
			oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CGAP1, iMaxRow, CGAP1));

			int ixTestRow = RFIRSTDATA;
			for (int i = 0; i < cVflrList.Count; i++)
			{
				// A three-phase test starting at row 3 covers rows 3 to 5 across the tap-changer
				// columns.
				oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixTestRow, CDETC, ixTestRow + (m_iNumPhases - 1), COLTC));
				if (m_eTapConfig != ETapChangerConfig.None)
				{
				
					oGrid.SetBaseStyle(ixTestRow, CDETC, EGridBaseStyle.ComboExclusive);
					oGrid.SetChoiceListBinding(ixTestRow, CDETC, this, cVflrList[i], null, "ChangeDropDown", m_cTapChangerDropList);
					oGrid.SetCellValue(ixTestRow, CDETC, NameplateIdToName(cVflrList[i].LRNameplateId));
				}
				else
				{
					// With no tap changers on the first nameplate, the cell shows a read-only N/A
					// instead of the drop-down.
					oGrid.SetBaseStyle(ixTestRow, CDETC, EGridBaseStyle.ReadOnly);
					oGrid.SetCellValue(ixTestRow, CDETC, SR.EBoardStatus_NA);
				}
				PopulateTestGrid(oGrid, ixTestRow, cVflrList[i]);

				ixTestRow += m_iNumPhases;
			}

			// Rows are fitted to their content only for single-phase tests. There the multi-line
			// tap-changer name from NameplateIdToName must fit in a single row.
			if (cVflrList.Count > 0 && m_iNumPhases == 1)
			{
				oGrid.RowHeights.ResizeToFit(GridRangeInfo.Rows(RFIRSTDATA, oGrid.RowCount));
			}

			RestoreSelectedRows(oGrid);
			SetVflrRunButtonEnabled(oGrid);
			#endregion
		}

		private void ResyncTabulationGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			#region Setup Grid
			// Cuts the grid back to its four header rows before any results are added.
			oGrid.RowCount		=	RTABFIRSTDATA - 1;
			SetupLossFactorHeadings(oGrid, RTABCELLHDR, RTABCELLHDR + 1, -1);

			List<VflrTest> cVflrList = m_oModel.GetVflrTestList(m_eWindingPair);

			if (m_bCmbTestNeedsRefresh)
			{
				cmbTest.Items.Clear();

				foreach (VflrTest vflrTest in cVflrList)
				{
					// Walks every phase designation except Undefined, whatever the nameplate's
					// phase count. Only completed phases become entries.
					foreach (EPhaseDesignations phase in Enum.GetValues(typeof(EPhaseDesignations)))
					{
						if (phase != EPhaseDesignations.Undefined)
						{

							VflrPhase oTest = null;
							switch (phase)
							{
								case EPhaseDesignations.PhaseA:
									oTest = vflrTest.PhaseA;
									break;
								case EPhaseDesignations.PhaseB:
									oTest = vflrTest.PhaseB;
									break;
								case EPhaseDesignations.PhaseC:
									oTest = vflrTest.PhaseC;
									break;
							}
							if (oTest.TestCompleted)
							{
								string sText = string.Format("{0} {1}", NameplateIdToName(vflrTest.LRNameplateId),
									Dta.SessionPreferences.GetPhaseText(phase));
								// Each entry wraps the VflrPhase itself, and its label is the
								// nameplate name plus the phase text. GetVflrPhaseForTabulation
								// reads that phase back out.
								DataSourceElement mItem = new DataSourceElement(oTest, sText);

								cmbTest.Items.Add(mItem);
								cmbTest.DisplayMember = "Display";
							}
						}
					}
				}
				if (cmbTest.Items.Count > 0)
				{
					// The first completed phase is selected by default after a rebuild.
					cmbTest.SelectedIndex = 0;
				}

				m_bCmbTestNeedsRefresh = false;
			}

			VflrPhase oVflrPhase = GetVflrPhaseForTabulation();
			PopulateTabulationSourceHdr(m_oModel, m_oModel.CurrentDtaSession, oVflrPhase);


			// With no selection, or an incomplete phase, only the source header is shown and the
			// column-caption row is hidden.
			if (oVflrPhase == null || !oVflrPhase.TestCompleted)
			{
				oGrid.HideRows[RTABCELLHDR] = true;
				return;
			}
			oGrid.HideRows[RTABCELLHDR] = false;

			// Example: 12 results fill rows 5 to 16, so RowCount becomes 16.
			int iMaxRow = oVflrPhase.VflrPhaseResults.Count + RTABFIRSTDATA - 1;
			oGrid.RowCount = iMaxRow;
			oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RTABFIRSTDATA, CCELLHDR_PARAM, iMaxRow, CTABCAP));

			int iSrcRow = RTABFIRSTDATA;
		
			foreach (VflrResults vResults in oVflrPhase.VflrPhaseResults)
			{
				// Frequency uses the session number format. Voltage, current and watts use three
				// decimals. Resistance and reactance go through ScaledTestResults.Resistance.
				oGrid.SetDecimalBinding(iSrcRow, CTABFREQUENCY, this, null, vResults, "Frequency", DOUBLE_FMT);
				oGrid.SetDecimalBinding(iSrcRow, CTABVOLTS, this, null, vResults, "TestkV", "0.000");
				oGrid.SetDecimalBinding(iSrcRow, CTABAMPS, this, null, vResults, "mA", "0.000");
				SetupLossFactorCells(oGrid, iSrcRow, CTABPF, -1, vResults);
				oGrid.SetCellValue(iSrcRow, CTABRES, ScaledTestResults.Resistance(vResults.Resistance));
				oGrid.SetDecimalBinding(iSrcRow, CTABWATTS, this, null, vResults, "Watts", "0.000");
				oGrid.SetCellValue(iSrcRow, CTABX, ScaledTestResults.Resistance(vResults.Reactance));
				oGrid.SetCellValue(iSrcRow, CTABCAP, vResults.FormattedCapInd);
			
				iSrcRow++;

			}
			#endregion
		}

		/// <summary>
		/// Returns the phase wrapped by the selected cmbTest entry, or null when nothing is
		/// selected.
		/// </summary>
		private VflrPhase GetVflrPhaseForTabulation()
		{
			DataSourceElement combo_item = (DataSourceElement)cmbTest.SelectedItem;
			
			if (combo_item != null)
			{
				return (VflrPhase) combo_item.Value;
			}
			return null;
		}

		private void PopulateTabulationSourceHdr(DataModel oModel, DtaSession dtaSession, VflrPhase oVflrPhase)
		{
			// A null serial number is turned into an empty string before formatting.
			string sSerialNum = string.IsNullOrEmpty(oModel.Nameplate.SerialNumber)
				    ? String.Empty : oModel.Nameplate.SerialNumber;

			DateTime localSessionTime;
			localSessionTime = oModel.CurrentDtaSession.SessionCreatedDate_UTC;
			// The session creation time is stored in UTC and shown in local time.
			localSessionTime = localSessionTime.ToLocalTime();

			string sDateTime = localSessionTime.ToString();

			string sSrcHeader = string.Empty;
			// The header reads "serial - time" without a selection, and "serial (phase) - time"
			// with one.
			if (oVflrPhase == null)
			{
				sSrcHeader = string.Format("{0} - {1}", sSerialNum, sDateTime);
			}
			else
			{
				sSrcHeader = string.Format("{0} ({1}) - {2}",
						sSerialNum,
						Dta.SessionPreferences.GetPhaseText(oVflrPhase.Phase),
						sDateTime);
			}
			gridTabulation.SetBaseStyle(RHDR_SRC, CHDR_SRC, EGridBaseStyle.RowHeader2);
			gridTabulation[RHDR_SRC, CHDR_SRC].Text = sSrcHeader;
		}


		/// <summary>
		/// Writes one row per phase, starting at ixRow. The delete button, bound to "DROP", goes
		/// only on the first phase row, which is the row CellChanged uses to find the test.
		/// </summary>
		private void PopulateTestGrid(BoundGrid oGrid, int ixRow, VflrTest oVflrTest)
		{
			VflrPhase oVflrPhase = null;

			for (int i = 0; i < m_iNumPhases; i++)
			{
				switch(i)
				{
					case 0:
						oVflrPhase = oVflrTest.PhaseA;
						SetDeleteButtons(ixRow, ixRow, CDEL_BUTTON, oGrid, SR.TestPlan_DeleteTest, "DROP", ixRow);
						break;
					case 1:
						oVflrPhase = oVflrTest.PhaseB;
						break;
					case 2:
						oVflrPhase = oVflrTest.PhaseC;
						break;
				}
				// Each phase offers its own frequency points as the start and stop choices, or the
				// defaults when it has none.
				object[] freqArray = ConvertToObjectArray(GetFrequencyTestPoints(oVflrPhase));

				// The row number shown is the display row, counted from 1 at RFIRSTDATA.
				oGrid.SetCellValue(ixRow, CSETUPHDR, (ixRow - RFIRSTDATA + 1).ToString());
				oGrid.SetCellValue(ixRow, CPHASE, Dta.SessionPreferences.GetPhaseText(oVflrPhase.Phase));

				oGrid.SetBaseStyle(ixRow, CADDFREQBTN, EGridBaseStyle.Invisible);
				oGrid.SetButtonBinding(ixRow, CADDFREQBTN, this, oVflrPhase, ECustomCellModel.Button, new[] {ADD_FREQUENCY});
				oGrid.SetCellTipText(ixRow, CADDFREQBTN,  SR.TestDFR_InsertFrequencyTip);

				// The scale factor .001 relates the model's kV value to the volt column.
				// ValidateVoltage likewise multiplies by 1000 before its limit check.
				oGrid.SetScaledBinding(ixRow, CVOLTAGE, this, oVflrPhase, oVflrPhase, "RequestedTestkV", "0", .001);
				SetupAC_LV_MinMax(oGrid, ixRow, CVOLTAGE);

				oGrid.SetChoiceListBinding(ixRow, CSTARTFREQ, this, oVflrPhase, oVflrPhase, "StartFrequency", freqArray, oVflrPhase.StartFrequency);
				oGrid.SetChoiceListBinding(ixRow, CSTOPFREQ, this, oVflrPhase, oVflrPhase, "StopFrequency", freqArray, oVflrPhase.StopFrequency);
				
				// Completed phases show a checkmark image. Incomplete phases get a disabled
				// checkbox bound to TestCompleted, so the user cannot tick it.
				if (oVflrPhase.TestCompleted)
				{
					oGrid.MakeImageCells(GridRangeInfo.Cell(ixRow, CTESTCOMPLETED), GeneralImagesHelper.IkkaCheckmarkImageList, 1);
					oGrid[ixRow, CTESTCOMPLETED].ImageSizeMode = GridImageSizeMode.NoPreserve;
					oGrid[ixRow, CTESTCOMPLETED].HorizontalAlignment = GridHorizontalAlignment.Center;
				}
				else
				{
					oGrid.SetCheckBoxBinding(ixRow, CTESTCOMPLETED, this, null, oVflrPhase, "TestCompleted");
					oGrid[ixRow, CTESTCOMPLETED].Enabled = false;
				}
				ixRow++;
			}
		}
		#region grid

		/// <summary>
		/// Initialize the grid
		/// </summary>
		private void InitializeGrid()
		{
			InitializeVflrSetupGrid();
			InitializeTabulationGrid();
		}

		private void InitializeVflrSetupGrid()
		{
			vflrSetupGrid.BeginUpdate();
			// Row 0 and column 0 are hidden, so the grid is addressed from row 1 and column 1.
			vflrSetupGrid.HideRows[0]		= vflrSetupGrid.HideCols[0]		= true;
			vflrSetupGrid.ForceVerticalFitToParent = true;
			vflrSetupGrid.UseNewLayoutApproach = false;

			// Both header rows stay frozen while the data scrolls.
			vflrSetupGrid.Rows.FrozenCount = 2;

			// Places the add-test button in the header, bound to "ADD", which CellChanged handles.
			BuildAddaRowButton(RHDR2, CSETUPHDR, RHDR1, vflrSetupGrid, SR.TestPlan_AddTest, new[] { "ADD" });
			vflrSetupGrid.RowSelectionMode = EGridRowSelectionMode.Single;
			vflrSetupGrid.HeaderRowCount = 2;

			vflrSetupGrid.MarkerColumn		=	CADD_BUTTON;
			vflrSetupGrid.DropDownRowCount = 25;

			vflrSetupGrid.EndUpdate(false);
		}

		private void InitializeTabulationGrid()
		{
			gridTabulation.BeginUpdate();
			gridTabulation.HideRows[0]	= gridTabulation.HideCols[0] = true;
			gridTabulation.ForceVerticalFitToParent = true;
			gridTabulation.ForceGridToExactSize = true;
			gridTabulation.RowCount = RTABFIRSTDATA - 1;
			gridTabulation.RowSelectionMode	=	EGridRowSelectionMode.Single;
			gridTabulation.UseNewLayoutApproach = false;
			// Four rows stay frozen: the title, the covered second row, the source header and the
			// column captions.
			gridTabulation.Rows.FrozenCount = 4;

			gridTabulation.MarkerColumn		=	CADD_BUTTON;
			gridTabulation.DropDownRowCount = 25;
			GridColWidthCollection cw = gridTabulation.ColWidthEntries;

			// Every column after 2 takes column 2's width as it appears in the entry list. With
			// the designer entries in index order, columns 3 to 10 all become 85. 80 is used only
			// for entries that come before column 2's entry.
			int newValue = 80;
			foreach(GridColWidth h in cw)
			{
				if (h.ColIndex == 2)
				{
					newValue = h.Width;
				}

				if (h.ColIndex > 2)
				{
					h.Width = newValue;
				}
			}

			gridTabulation.EndUpdate(false);
		}

		private void InitializeLinkBarControl()
		{
			StringCollection cLinkList = new StringCollection();
			// Link order is Setup, Plot, Table. Each resulting label's Click is routed to
			// LinkBarCtrl_Click.
			cLinkList.AddRange(new[] { SR.TestDFR_LinkSetup, SR.TestDFR_LinkPlot, SR.TestDFR_LinkTable});

			string[] cLinkListArray = new string[cLinkList.Count];
			cLinkList.CopyTo(cLinkListArray, 0);

			ctrlLinkBar.InitializeToolStrips(cLinkListArray);

			foreach (ToolStripLabel item in ctrlLinkBar.GetToolStripLabels())
			{
				item.Click += LinkBarCtrl_Click;
			}
		}

		/// <summary>
		/// Initialize the grid column and row names
		/// </summary>
		private void InitializeGridLiterals()
		{
			InitializeVflrSetupGridLiterals();
			InitializeTabulationGridLiterals();
		}
		private void InitializeVflrSetupGridLiterals()
		{
			vflrSetupGrid[RHDR1, CSETUPHDR].Text				=	SR.Common_SetupHeader;
			vflrSetupGrid[RHDR1, CRESULTS].Text				= SR.Common_ResultsHeader;

			vflrSetupGrid[RHDR2, CSETUPHDR].Text				= "#";
			vflrSetupGrid[RHDR2, CDETC].Text					= SR.TestPlanLReact_TapChangerHeading;
			vflrSetupGrid[RHDR2, CPHASE].Text					= SR.TestPlanLReact_Phase;
			vflrSetupGrid[RHDR2, CSTARTFREQ].Text			= SR.TestDFR_StartFrequencyHeader;
			vflrSetupGrid[RHDR2, CSTOPFREQ].Text				= SR.TestDFR_StopFrequencyHeader;
			vflrSetupGrid[RHDR2, CVOLTAGE].Text				= SR.Common_TestV;
			vflrSetupGrid[RHDR2, CTESTCOMPLETED].Text			= SR.TestFDS_TestCompletedHeader;
		}
		private void InitializeTabulationGridLiterals()
		{
			lblTest.Text = SR.TestVFLR_SelectTestLabel;
			gridTabulation[RHDR1, CHDR_SRC].Text				= SR.TestVFLR_MeasurementDataHeader;
			gridTabulation[RTABCELLHDR, CTABFREQUENCY].Text		= SR.TestVFLR_FrequencyAndUnitLabel;
			gridTabulation[RTABCELLHDR, CTABVOLTS].Text			= SR.TestVFLR_TestV;
			gridTabulation[RTABCELLHDR, CTABAMPS].Text			= SR.TestVFLR_Current;

			gridTabulation[RTABCELLHDR, CTABPF].Text				= SR.TestVFLR_PF;
			gridTabulation[RTABCELLHDR, CTABRES].Text				= SR.TestVFLR_Resistance;
			gridTabulation[RTABCELLHDR, CTABX].Text				= SR.TestVFLR_Reactance;
			gridTabulation[RTABCELLHDR, CTABCAP].Text				= SR.ExtRef_CapInd;
		}

		#endregion

		/// <summary>
		/// Lists every data grid row after a leading -1 and shows the RunTest dialog in single-row
		/// mode. On OK the run goes through RunButton_Clicked, which reads the grid's selected row.
		/// Example: two single-phase tests give { -1, 3, 4 } with iMaxRow 2.
		/// </summary>
		public override void F2RunTest()
		{
			List<VflrTest> cTests = m_oModel.GetVflrTestList(m_eWindingPair);
			int[] ixRows = new int[1 + cTests.Count * m_iNumPhases];
			ixRows[0] = -1;
			int iMaxRow = cTests.Count * m_iNumPhases;
			for (int i = 1; i <= cTests.Count * m_iNumPhases; i++)
			{
				ixRows[i] = RFIRSTDATA + (i-1);
			}

			DialogResult dlgResult;
			using (RunTest oDlg = new RunTest(vflrSetupGrid, ERowSelectionMode.Single, ixRows, iMaxRow))
			{
				dlgResult = oDlg.ShowDialog();
			}
			if (dlgResult == DialogResult.OK)
			{
				RunButton_Clicked(null, null);
			}
		}

		private bool ValidateRow(VflrTest oVflrTest, VflrPhase oVflrPhase)
		{
			bool bGoodRow = true;
			List<int> icErrors = new List<int>();
			List<int> circuitErrorDescription = new List<int>();
			// A missing tap changer is reported on its own and ends validation before voltage or
			// circuit checks.
			if (oVflrTest.LRNameplateId == Guid.Empty)
			{
				string sTchgr= SR.TestPlanLReact_MustSelectTapChanger;

				// Formats the warning with the header text found at row 2, column CDETC of the
				// setup grid.
				string sMessage = string.Format(sTchgr, vflrSetupGrid[CHDR_SRC, CDETC].CellValue);
				MessageBox.Show(null, sMessage, SR.TestPlanLReact_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// &= is not short-circuiting, so the circuit check runs even after a voltage failure,
			// and both problems are reported in one message.
			bGoodRow = ValidateVoltage(oVflrPhase, icErrors);
			bGoodRow &= ValidateCircuitDescription(oVflrPhase, circuitErrorDescription);
			if (!bGoodRow)
			{
				StringBuilder sMessage = new StringBuilder();
				if (icErrors.Count > 0)
				{
					sMessage.Append(SR.TestDFR_MsgInvalidVoltage).Append("\n");
					sMessage.Append(MessageFormatter.PleaseCorrectRows(icErrors)).Append("\n\n");
				}
				if (circuitErrorDescription.Count > 0)
				{
					sMessage.Append(SR.TestPlanOverall_InvalidTestLead).Append("\n");
					sMessage.Append(MessageFormatter.PleaseCorrectRows(circuitErrorDescription)).Append("\n\n");
				}

				MessageBoxButtons msgbtns = MessageBoxButtons.OK;

				DialogResult result = MessageBox.Show(sMessage.ToString(), CysaRo.LocalizedStrings.SR.Information,
					msgbtns, MessageBoxIcon.Information);

				if (result == DialogResult.OK || result == DialogResult.No)
				{
					bGoodRow = false;
				}
			}
			return bGoodRow;
		}

		private bool ValidateVoltage(VflrPhase oVflrPhase, List<int> cInvalidRows)
		{
			// double.MinValue marks an unset voltage. Otherwise the kV value is converted to volts
			// for the limit check. A failure records the selected row's display number.
			if ((oVflrPhase.RequestedTestkV == double.MinValue) ||
				(!IsValidAC_LV_Volts(oVflrPhase.RequestedTestkV * 1000)))
			{
				cInvalidRows.Add(vflrSetupGrid.SelectedRow - RFIRSTDATA+ 1);
			}
			return cInvalidRows.Count == 0;
		}

		private bool ValidateCircuitDescription(VflrPhase oVflrPhase, List<int> cInvalidRows)
		{
			// Validity depends on the current instrument configuration, so the same phase can pass
			// or fail on different instruments.
			if (oVflrPhase.GetVlfrCircuitDescription(DTAInstrument.InstrumentConfiguration) == ECircuitDescription.Invalid)
			{
				cInvalidRows.Add(vflrSetupGrid.SelectedRow - RFIRSTDATA + 1);
			}
			return cInvalidRows.Count == 0;
		}
		#region reports
		/// <summary>
		/// Converts each selected grid row to its display row; grid row 3 becomes 1.
		/// </summary>
		public List<int> GridRowToDisplayRow(BoundGrid oGrid)
		{
				List<int> ixRows = new List<int>();
				foreach (int gridRow in oGrid.SelectedRows)
				{
					int ixRow = gridRow - RFIRSTDATA + 1;
					ixRows.Add(ixRow);
				}
			return ixRows;
		}
		#endregion

		
		#region  TapChanger methods

		/// <summary>
		/// Counts tap-changer references on the first nameplate only. Winding 1 references count as
		/// DETC and winding 2 references as LTC. An empty nameplate list gives None.
		/// </summary>
		private void SetTapChangerConfig(BoundGrid oGrid)
		{
			EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(m_eWindingPair);
			EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(m_eWindingPair);

			int iDetcCount = 0;
			int iLtcCount = 0;

			if (m_cNPList.Count > 0)
			{
				LReactanceNameplate oNameplate = m_cNPList[0];

				List<TapChangerRefFields> oTcNpRefsWinding1 = oNameplate.TapChangers.ReferencesByWinding(m_oModel, eWinding1);
				List<TapChangerRefFields> oTcNpRefsWinding2 = oNameplate.TapChangers.ReferencesByWinding(m_oModel, eWinding2);
				iDetcCount = oTcNpRefsWinding1.Count;
				iLtcCount = oTcNpRefsWinding2.Count;
			}

			if (iDetcCount == 0 && iLtcCount == 0)
			{
				m_eTapConfig = ETapChangerConfig.None;
			}
			else if (iDetcCount > 0 && iLtcCount > 0)
			{
				m_eTapConfig = ETapChangerConfig.Both;
			}
			else if (iDetcCount > 0 && iLtcCount == 0)
			{
				m_eTapConfig = ETapChangerConfig.DETConly;
			}
			else if (iDetcCount == 0 && iLtcCount > 0)
			{
				m_eTapConfig = ETapChangerConfig.LTConly;
			}
		}

		/// <summary>
		/// One name per nameplate, in m_cNPList order, which keeps the index alignment that
		/// NameToId relies on.
		/// </summary>
		private StringCollection BuildTapChangerDropDownList()
		{
			StringCollection oTitleList = new StringCollection();

			foreach (LReactanceNameplate oNameplate in m_cNPList)
			{
				oTitleList.Add(m_oModel.GetLR_DETLTC_Name(oNameplate, m_eWindingPair));
			}
			return oTitleList;
		}

		/// <summary>
		/// Returns the id of the nameplate at the name's position in the drop list. An unknown
		/// name, or no list, gives Guid.Empty. With duplicate names, the first one wins.
		/// </summary>
		private Guid NameToId(string sName)
		{
			if (m_cTapChangerDropList == null)
			{
				return Guid.Empty;
			}

			int index = m_cTapChangerDropList.IndexOf(sName);
			if (index >= 0 && index < m_cNPList.Count)
			{
				return m_cNPList[index].Id;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Looks up the nameplate's position and returns its drop-list name with each ';' part
		/// trimmed and put on its own line. For example, "A ; B" becomes "A\nB". An unknown id
		/// yields an empty string.
		/// </summary>
		private string NameplateIdToName(Guid oId)
		{
			int index = -1;
			string sValue = string.Empty;

			if (m_cNPList != null)
			{
				for (int i = 0; i < m_cNPList.Count; i++)
				{
					if (m_cNPList[i].Id == oId)
					{
						index = i;
						break;
					}
				}
			}

			if (index >= 0 && index < m_cTapChangerDropList.Count)
			{
				sValue = m_cTapChangerDropList[index];
			}
			string[] splits = sValue.Split(';');

			string sFormatValue = string.Empty;

			foreach (string s in splits)
			{
				if (sFormatValue.Length != 0)
				{
					sFormatValue += '\n';
				}

				sFormatValue += s.Trim();
			}

			return sFormatValue;
		}
		#endregion

		#region choice list form

		/// <summary>
		/// Opens a frequency picker bounded by the instrument's minimum and maximum frequencies,
		/// positioned just left of the button cell. Two CloseUp handlers are attached: one applies
		/// the result, the other disposes the form through BeginInvoke, so disposal waits until the
		/// close event has finished.
		/// </summary>
		private void PopupChoiceListForm(BoundGrid oSrcGrid, int ixRow, int ixCol, VflrPhase oTest)
		{
			oSrcGrid.CurrentCell.MoveTo(ixRow, ixCol);
			object[] oFreqArr = ConvertToObjectArray(GetFrequencyTestPoints(oTest));
			object[] oDefaultFreqArr = ConvertToObjectArray(VflrTest.VflrDefaultFrequencies);
			ChoiceListForm oChoiceList = new ChoiceListForm(DTAInstrument.MinimumVFLR_LV_Frequency, DTAInstrument.MaximumLV_Frequency);
			{
				oChoiceList.Tag = oTest;
				Rectangle rc = oSrcGrid.RangeInfoToRectangle(GridRangeInfo.Cell(ixRow, ixCol));
				rc.X -= oChoiceList.popupControlContainer1.Width;
				oChoiceList.SetChoiceList(oFreqArr, oDefaultFreqArr);
				oChoiceList.popupControlContainer1.CloseUp += popupControlContainer1_CloseUp;
				oChoiceList.popupControlContainer1.CloseUp += (s, e) => oSrcGrid.BeginInvoke((MethodInvoker)oChoiceList.Dispose);
				oChoiceList.popupControlContainer1.ShowPopup(oSrcGrid.PointToScreen(rc.Location));
			}
		}


		private void popupControlContainer1_CloseUp(object sender, Syncfusion.Windows.Forms.PopupClosedEventArgs e)
		{
			// Only a Done close applies the result; a cancelled popup leaves the phase unchanged.
			if (e.PopupCloseType == Syncfusion.Windows.Forms.PopupCloseType.Done)
			{
				var senderContainer = sender as Syncfusion.Windows.Forms.PopupControlContainer;
				if (senderContainer == null)
				{
					return;
				}
				// Expects the container's Tag to hold the ChoiceListForm, and that form's Tag to
				// hold the phase. Either lookup failing ends the handler silently.
				var choiceListForm = senderContainer.Tag as ChoiceListForm;
				if (choiceListForm == null)
				{
					return;
				}
				// Copies the chosen points into a new array, stores it on the phase, and signals a
				// model change so the setup grid is rebuilt with the new choices.
				double[] freqPoints = new double[choiceListForm.GetChoiceList().Length];
				choiceListForm.GetChoiceList().CopyTo(freqPoints, 0);

				var oFrequencyPoints = choiceListForm.Tag as VflrPhase;
				if (oFrequencyPoints == null)
				{
					return;
				}
				oFrequencyPoints.FrequencyPoints = freqPoints;
				NotifyModelChanged(true);
			}
		}



		#endregion

		private double[] GetFrequencyTestPoints(VflrPhase oTest)
		{
			if (oTest.FrequencyPoints != null)
			{
				return oTest.FrequencyPoints;
			}
			return m_cDefaultFrequencyPoints;
		}


		/// <summary>
		/// Boxes each frequency, because the choice-list APIs take object arrays.
		/// </summary>
		private object[] ConvertToObjectArray(double[] cDoubleArray)
		{
			object[] oObjectArray = new object[cDoubleArray.Length];
			for (int i = 0; i < cDoubleArray.Length; i++)
			{
				oObjectArray[i] = cDoubleArray[i];
			}
			return oObjectArray;
		}

		protected override string[] QuickHelpKeys(string sDummyParameter)
		{
			// Starts from the base keys built with "LRT". It then overwrites index 1 with "1PH"
			// for the listed apparatus types, or null otherwise, and sets index 3 to null.
			string[] quickHelpIds = base.QuickHelpKeys("LRT");
			
			string sId1ph = null;
			string sId3ph = null;
			EApparatus eAppType = m_oModel.ApparatusType;
			if ((eAppType == EApparatus.Bushing) || (eAppType == EApparatus.SurgeArrester) ||
				(eAppType == EApparatus.STATIC_DISCHARGE_DEVICE) ||
				(eAppType == EApparatus.Insulator) || (eAppType == EApparatus.ReactorShuntMiscellaneous))
			{
				sId1ph = "1PH";
			}

			quickHelpIds[1] = sId1ph;
			quickHelpIds[3] = sId3ph;

			return quickHelpIds;
		}



		#region member variable management

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is only disposed on an explicit Dispose call; base.Dispose
			// runs in both cases.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion


		#region design management

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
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
			ctrlTabVflr = new TablessControl();
			setupTab = new TabPage();
			setupGridPanel = new Panel();
			vflrSetupGrid = new BoundGrid();
			plotTab = new TabPage();
			plotPanel = new Panel();
			vflrPlotPanel = new VflrPlotPanel();
			tabulationTab = new TabPage();
			tabulationPanel = new Panel();
			lblTest = new Label();
			cmbTest = new ComboBox();
			gridTabulation = new BoundGrid();
			ctrlLinkBar = new LinkBarControl();
			linkBarControl1 = new LinkBarControl();
			layoutTestTab = new BorderLayout(components);
			flowLayout1 = new FlowLayout(components);
			panel2 = new Panel();
			ctrlTabVflr.SuspendLayout();
			setupTab.SuspendLayout();
			setupGridPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(vflrSetupGrid)).BeginInit();
			plotTab.SuspendLayout();
			plotPanel.SuspendLayout();
			tabulationTab.SuspendLayout();
			tabulationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gridTabulation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutTestTab)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(flowLayout1)).BeginInit();
			SuspendLayout();
			// 
			// ctrlTabVflr
			// 
			ctrlTabVflr.Controls.Add(setupTab);
			ctrlTabVflr.Controls.Add(plotTab);
			ctrlTabVflr.Controls.Add(tabulationTab);
			ctrlTabVflr.Dock = DockStyle.Fill;
			ctrlTabVflr.Location = new Point(0, 65);
			ctrlTabVflr.Multiline = true;
			ctrlTabVflr.Name = "ctrlTabVflr";
			ctrlTabVflr.SelectedIndex = 0;
			ctrlTabVflr.Size = new Size(1040, 529);
			ctrlTabVflr.SizeMode = TabSizeMode.Fixed;
			ctrlTabVflr.TabIndex = 53;
			// 
			// setupTab
			// 
			setupTab.BackColor = Color.AliceBlue;
			setupTab.Controls.Add(setupGridPanel);
			setupTab.Location = new Point(4, 21);
			setupTab.Name = "setupTab";
			setupTab.Padding = new Padding(3);
			setupTab.Size = new Size(1032, 504);
			setupTab.TabIndex = 0;
			setupTab.Text = "Setup";
			// 
			// setupGridPanel
			// 
			setupGridPanel.Controls.Add(vflrSetupGrid);
			setupGridPanel.Dock = DockStyle.Fill;
			setupGridPanel.Location = new Point(3, 3);
			layoutTestTab.SetMinimumSize(setupGridPanel, new Size(590, 409));
			setupGridPanel.Name = "setupGridPanel";
			layoutTestTab.SetPreferredSize(setupGridPanel, new Size(955, 498));
			setupGridPanel.Size = new Size(1026, 498);
			setupGridPanel.TabIndex = 53;
			// 
			// vflrSetupGrid
			// 
			vflrSetupGrid.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			vflrSetupGrid.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.DisabledSelect;
			vflrSetupGrid.ColCount = 12;
			vflrSetupGrid.ColWidthEntries.AddRange(new[] {
            new GridColWidth(0, 23),
            new GridColWidth(1, 21),
            new GridColWidth(2, 25),
            new GridColWidth(3, 60),
            new GridColWidth(4, 63),
            new GridColWidth(5, 64),
            new GridColWidth(6, 66),
            new GridColWidth(7, 75),
            new GridColWidth(8, 73),
            new GridColWidth(9, 22),
            new GridColWidth(10, 5),
            new GridColWidth(11, 69),
            new GridColWidth(12, 21)});
			vflrSetupGrid.CoveredRanges.AddRange(new[] {
            GridRangeInfo.Cells(1, CSETUPHDR, 1, CADDFREQBTN),
            GridRangeInfo.Cells(3, CDETC, 5, COLTC),
            GridRangeInfo.Cells(7, CDETC, 9, COLTC),
            GridRangeInfo.Cells(2, CDETC, 2, COLTC)});
			vflrSetupGrid.DefaultColWidth = 100;
			vflrSetupGrid.DefaultRowHeight = 23;
			vflrSetupGrid.ForceGridToExactSize = false;
			vflrSetupGrid.ForceVerticalFitToParent = false;
			vflrSetupGrid.ForeColor = SystemColors.ControlText;
			vflrSetupGrid.HighlightFrozenLine = false;
			vflrSetupGrid.HMargin = 10;
			vflrSetupGrid.HorizontalThumbTrack = true;
			vflrSetupGrid.HScrollBehavior = GridScrollbarMode.Disabled;
			vflrSetupGrid.HScrollPixel = true;
			vflrSetupGrid.Location = new Point(-2, 0);
			vflrSetupGrid.Margin = new Padding(4);
			vflrSetupGrid.MaxRows = -1;
			vflrSetupGrid.Name = "vflrSetupGrid";
			gridRangeStyle1.Range = GridRangeInfo.Col(2);
			gridRangeStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle2.Range = GridRangeInfo.Col(12);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = GridRangeInfo.Cells(1, 1, 9, 1);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = GridRangeInfo.Cell(1, 2);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle4.StyleInfo.Text = "$Setup";
			gridRangeStyle5.Range = GridRangeInfo.Cells(1, 10, 9, 10);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = GridRangeInfo.Cell(1, 11);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Text = "$Results";
			gridRangeStyle7.Range = GridRangeInfo.Cell(2, 2);
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle7.StyleInfo.Text = "#";
			gridRangeStyle8.Range = GridRangeInfo.Cells(2, 3, 2, 4);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle8.StyleInfo.Text = "$DETC/$OLTC";
			gridRangeStyle9.Range = GridRangeInfo.Cell(2, 5);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle9.StyleInfo.Text = "$Phase";
			gridRangeStyle10.Range = GridRangeInfo.Cell(2, 6);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle10.StyleInfo.Text = "$V\\n[V]";
			gridRangeStyle11.Range = GridRangeInfo.Cell(2, 7);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle11.StyleInfo.Text = "Start\\n[Hz]";
			gridRangeStyle12.Range = GridRangeInfo.Cell(2, 8);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle12.StyleInfo.Text = "Stop\\n[Hz]";
			gridRangeStyle13.Range = GridRangeInfo.Cell(2, 9);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle14.Range = GridRangeInfo.Cell(2, 11);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle14.StyleInfo.Text = "$Test Completed";
			gridRangeStyle15.Range = GridRangeInfo.Cells(3, 2, 5, 2);
			gridRangeStyle15.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle16.Range = GridRangeInfo.Cell(3, 3);
			gridRangeStyle16.StyleInfo.BaseStyle = "ComboEdit";
			gridRangeStyle16.StyleInfo.CellType = "ComboBox";
			gridRangeStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Window);
			gridRangeStyle17.Range = GridRangeInfo.Cell(3, 4);
			gridRangeStyle17.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle17.StyleInfo.CellType = "TextBox";
			gridRangeStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Window);
			gridRangeStyle17.StyleInfo.Text = "";
			gridRangeStyle18.Range = GridRangeInfo.Cell(3, 5);
			gridRangeStyle18.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle18.StyleInfo.CellType = "TextBox";
			gridRangeStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Window);
			gridRangeStyle19.Range = GridRangeInfo.Cell(3, 6);
			gridRangeStyle19.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle19.StyleInfo.CellType = "TextBox";
			gridRangeStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Window);
			gridRangeStyle19.StyleInfo.Text = "";
			gridRangeStyle20.Range = GridRangeInfo.Cells(3, 7, 3, 8);
			gridRangeStyle20.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle20.StyleInfo.CellType = "TextBox";
			gridRangeStyle20.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Window);
			gridRangeStyle21.Range = GridRangeInfo.Cell(3, 9);
			gridRangeStyle21.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle22.Range = GridRangeInfo.Cell(3, 11);
			gridRangeStyle22.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle22.StyleInfo.CellType = "CheckBox";
			gridRangeStyle22.StyleInfo.Text = "0";
			gridRangeStyle23.Range = GridRangeInfo.Row(6);
			gridRangeStyle23.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle24.Range = GridRangeInfo.Cells(7, 2, 9, 2);
			gridRangeStyle24.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle25.Range = GridRangeInfo.Cell(7, 3);
			gridRangeStyle25.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle26.Range = GridRangeInfo.Cell(7, 4);
			gridRangeStyle26.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle26.StyleInfo.CellType = "TextBox";
			vflrSetupGrid.RangeStyles.AddRange(new[] {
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
            gridRangeStyle26});
			vflrSetupGrid.ResizeColsBehavior = GridResizeCellsBehavior.ResizeSelfProportionally | GridResizeCellsBehavior.PreserveLeft;
			vflrSetupGrid.RightToLeft = RightToLeft.No;
			vflrSetupGrid.RowCount = 9;
			vflrSetupGrid.RowHeightEntries.AddRange(new[] {
            new GridRowHeight(1, 21),
            new GridRowHeight(2, 25),
            new GridRowHeight(6, 7)});
			vflrSetupGrid.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeValue;
			vflrSetupGrid.Size = new Size(1030, 249);
			vflrSetupGrid.SizingParent = setupGridPanel;
			vflrSetupGrid.SmartSizeBox = false;
			vflrSetupGrid.TabIndex = 50;
			vflrSetupGrid.ThemesEnabled = true;
			vflrSetupGrid.UseNewLayoutApproach = false;
			vflrSetupGrid.UseRightToLeftCompatibleTextBox = true;
			vflrSetupGrid.VerticalThumbTrack = true;
			vflrSetupGrid.VMargin = 10;
			vflrSetupGrid.VScrollBehavior = GridScrollbarMode.Disabled;
			vflrSetupGrid.VScrollPixel = true;
			vflrSetupGrid.WatermarkString = null;
			vflrSetupGrid.WrapByColumns = false;
			// 
			// plotTab
			// 
			plotTab.Controls.Add(plotPanel);
			plotTab.Location = new Point(4, 21);
			plotTab.Name = "plotTab";
			plotTab.Size = new Size(1032, 504);
			plotTab.TabIndex = 2;
			plotTab.Text = "Plot";
			plotTab.UseVisualStyleBackColor = true;
			// 
			// plotPanel
			// 
			plotPanel.Controls.Add(vflrPlotPanel);
			plotPanel.Dock = DockStyle.Fill;
			plotPanel.Location = new Point(0, 0);
			plotPanel.Name = "plotPanel";
			plotPanel.Size = new Size(1032, 504);
			plotPanel.TabIndex = 0;
			// 
			// vflrPlotPanel
			// 
			vflrPlotPanel.BackColor = Color.AliceBlue;
			vflrPlotPanel.Dock = DockStyle.Fill;
			vflrPlotPanel.Font = new Font("Tahoma", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			vflrPlotPanel.Location = new Point(0, 0);
			vflrPlotPanel.Margin = new Padding(4);
			vflrPlotPanel.Name = "vflrPlotPanel";
			vflrPlotPanel.Size = new Size(1032, 504);
			vflrPlotPanel.TabIndex = 0;
			// 
			// tabulationTab
			// 
			tabulationTab.Controls.Add(tabulationPanel);
			tabulationTab.Location = new Point(4, 21);
			tabulationTab.Name = "tabulationTab";
			tabulationTab.Size = new Size(1032, 504);
			tabulationTab.TabIndex = 3;
			tabulationTab.Text = "Tabulation";
			tabulationTab.UseVisualStyleBackColor = true;
			// 
			// tabulationPanel
			// 
			tabulationPanel.BackColor = Color.AliceBlue;
			tabulationPanel.Controls.Add(lblTest);
			tabulationPanel.Controls.Add(cmbTest);
			tabulationPanel.Controls.Add(gridTabulation);
			tabulationPanel.Dock = DockStyle.Fill;
			tabulationPanel.Location = new Point(0, 0);
			tabulationPanel.Name = "tabulationPanel";
			tabulationPanel.Size = new Size(1032, 504);
			tabulationPanel.TabIndex = 0;
			// 
			// lblTest
			// 
			lblTest.AutoSize = true;
			lblTest.Location = new Point(20, 14);
			lblTest.Name = "lblTest";
			lblTest.Size = new Size(38, 13);
			lblTest.TabIndex = 54;
			lblTest.Text = "$Test:";
			// 
			// cmbTest
			// 
			cmbTest.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbTest.FormattingEnabled = true;
			cmbTest.Location = new Point(64, 11);
			cmbTest.Name = "cmbTest";
			cmbTest.Size = new Size(121, 20);
			cmbTest.TabIndex = 53;
			cmbTest.SelectedIndexChanged += cmbTest_SelectedIndexChanged;
			// 
			// gridTabulation
			// 
			gridTabulation.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			gridTabulation.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.DisabledSelect;
			gridTabulation.ColWidthEntries.AddRange(new[] {
            new GridColWidth(0, 23),
            new GridColWidth(1, 21),
            new GridColWidth(2, 85),
            new GridColWidth(3, 90),
            new GridColWidth(4, 90),
            new GridColWidth(5, 90),
            new GridColWidth(6, 90),
            new GridColWidth(7, 90),
            new GridColWidth(8, 90),
            new GridColWidth(9, 90),
            new GridColWidth(10, 21)});
			gridTabulation.CoveredRanges.AddRange(new[] {
            GridRangeInfo.Cells(1, 2, 2, 9),
            GridRangeInfo.Cells(3, 2, 3, 9),
            GridRangeInfo.Cells(7, 2, 7, 9)});
			gridTabulation.DefaultColWidth = 100;
			gridTabulation.DefaultRowHeight = 23;
			gridTabulation.ForceGridToExactSize = false;
			gridTabulation.ForceVerticalFitToParent = false;
			gridTabulation.ForeColor = SystemColors.ControlText;
			gridTabulation.HighlightFrozenLine = false;
			gridTabulation.HMargin = 10;
			gridTabulation.HorizontalThumbTrack = true;
			gridTabulation.HScrollBehavior = GridScrollbarMode.Disabled;
			gridTabulation.HScrollPixel = true;
			gridTabulation.Location = new Point(201, 0);
			gridTabulation.Margin = new Padding(4);
			gridTabulation.MaxRows = -1;
			gridTabulation.Name = "gridTabulation";
			gridTabulation.Properties.BackgroundColor = Color.AliceBlue;
			gridTabulation.Properties.MarkColHeader = false;
			gridTabulation.Properties.MarkRowHeader = false;
			gridRangeStyle27.Range = GridRangeInfo.Col(2);
			gridRangeStyle27.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle28.Range = GridRangeInfo.Col(10);
			gridRangeStyle28.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle29.Range = GridRangeInfo.Cells(1, 1, 9, 1);
			gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle30.Range = GridRangeInfo.Cell(1, 2);
			gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle30.StyleInfo.Text = "$Measurement Data";
			gridRangeStyle31.Range = GridRangeInfo.Cell(3, 2);
			gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle31.StyleInfo.Text = "$Baseline Measurement";
			gridRangeStyle32.Range = GridRangeInfo.Cell(3, 5);
			gridRangeStyle32.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
			gridRangeStyle33.Range = GridRangeInfo.Cell(3, 9);
			gridRangeStyle33.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
			gridRangeStyle34.Range = GridRangeInfo.Row(4);
			gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle35.Range = GridRangeInfo.Cell(4, 2);
			gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle35.StyleInfo.Text = "$Frequency\\n[Hz]";
			gridRangeStyle36.Range = GridRangeInfo.Cell(4, 3);
			gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle36.StyleInfo.Text = "$Voltage\\n[V]";
			gridRangeStyle37.Range = GridRangeInfo.Cell(4, 4);
			gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle37.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle37.StyleInfo.Text = "$Current\\n[mA]";
			gridRangeStyle38.Range = GridRangeInfo.Cell(4, 5);
			gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle38.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle38.StyleInfo.Text = "$Power Factor\\n[%]";
			gridRangeStyle38.StyleInfo.TextColor = SystemColors.WindowText;
			gridRangeStyle39.Range = GridRangeInfo.Cell(4, 6);
			gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle39.StyleInfo.CultureInfo = new System.Globalization.CultureInfo("");
			gridRangeStyle39.StyleInfo.Text = "$Resistance\\[Ohms]";
			gridRangeStyle40.Range = GridRangeInfo.Cell(4, 7);
			gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle40.StyleInfo.Text = "$Loss\\n[W]";
			gridRangeStyle41.Range = GridRangeInfo.Cell(4, 8);
			gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle41.StyleInfo.Text = "$Reactance\\n[Ohms]";
			gridRangeStyle42.Range = GridRangeInfo.Cell(4, 9);
			gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle42.StyleInfo.Text = "$Capacitance\\n[pF]";
			gridRangeStyle43.Range = GridRangeInfo.Cell(4, 10);
			gridRangeStyle43.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle44.Range = GridRangeInfo.Cells(5, 2, 5, 9);
			gridRangeStyle44.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle45.Range = GridRangeInfo.Cells(6, 2, 6, 10);
			gridRangeStyle45.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle46.Range = GridRangeInfo.Cell(7, 2);
			gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle46.StyleInfo.Text = "$Overlay Source";
			gridRangeStyle47.Range = GridRangeInfo.Cell(7, 5);
			gridRangeStyle47.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
			gridRangeStyle48.Range = GridRangeInfo.Cell(7, 9);
			gridRangeStyle48.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
			gridRangeStyle49.Range = GridRangeInfo.Cell(8, 2);
			gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle49.StyleInfo.Text = "$Frequency";
			gridRangeStyle50.Range = GridRangeInfo.Cells(8, 3, 8, 6);
			gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle50.StyleInfo.Text = "";
			gridRangeStyle51.Range = GridRangeInfo.Cell(8, 7);
			gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle52.Range = GridRangeInfo.Cells(8, 8, 8, 9);
			gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle52.StyleInfo.Text = "";
			gridRangeStyle53.Range = GridRangeInfo.Cell(8, 10);
			gridRangeStyle53.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle54.Range = GridRangeInfo.Cells(9, 2, 9, 9);
			gridRangeStyle54.StyleInfo.BaseStyle = "ReadOnly";
			gridTabulation.RangeStyles.AddRange(new[] {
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
            gridRangeStyle54});
			gridTabulation.ResizeColsBehavior = GridResizeCellsBehavior.ResizeSelfProportionally | GridResizeCellsBehavior.PreserveLeft;
			gridTabulation.RightToLeft = RightToLeft.No;
			gridTabulation.RowCount = 9;
			gridTabulation.RowHeightEntries.AddRange(new[] {
            new GridRowHeight(1, 21),
            new GridRowHeight(2, 23),
            new GridRowHeight(6, 6)});
			gridTabulation.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeValue;
			gridTabulation.Size = new Size(786, 274);
			gridTabulation.SizingParent = tabulationPanel;
			gridTabulation.SmartSizeBox = false;
			gridTabulation.TabIndex = 52;
			gridTabulation.ThemesEnabled = true;
			gridTabulation.UseNewLayoutApproach = false;
			gridTabulation.UseRightToLeftCompatibleTextBox = true;
			gridTabulation.VerticalThumbTrack = true;
			gridTabulation.VMargin = 10;
			gridTabulation.VScrollBehavior = GridScrollbarMode.Disabled;
			gridTabulation.VScrollPixel = true;
			gridTabulation.WatermarkString = null;
			gridTabulation.WrapByColumns = false;
			// 
			// ctrlLinkBar
			// 
			ctrlLinkBar.AutoSize = true;
			ctrlLinkBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			ctrlLinkBar.BackColor = Color.Transparent;
			ctrlLinkBar.Location = new Point(0, 0);
			ctrlLinkBar.Name = "ctrlLinkBar";
			ctrlLinkBar.Size = new Size(181, 25);
			ctrlLinkBar.TabIndex = 54;
			// 
			// linkBarControl1
			// 
			linkBarControl1.AutoSize = true;
			linkBarControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			linkBarControl1.BackColor = Color.Transparent;
			linkBarControl1.Location = new Point(294, 16);
			linkBarControl1.Name = "linkBarControl1";
			linkBarControl1.Size = new Size(89, 25);
			linkBarControl1.TabIndex = 54;
			// 
			// layoutTestTab
			// 
			layoutTestTab.ContainerControl = setupTab;
			layoutTestTab.HGap = 0;
			layoutTestTab.VGap = 0;
			flowLayout1.ContainerControl = setupGridPanel;
			// 
			// panel2
			// 
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(1040, 65);
			panel2.TabIndex = 55;
			// 
			// VFLReactancePanel
			// 
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(ctrlLinkBar);
			Controls.Add(ctrlTabVflr);
			Controls.Add(panel2);
			Font = new Font("Tahoma", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			Margin = new Padding(4);
			Name = "VFLReactancePanel";
			Size = new Size(1040, 594);
			Controls.SetChildIndex(panel2, 0);
			Controls.SetChildIndex(ctrlTabVflr, 0);
			Controls.SetChildIndex(ctrlLinkBar, 0);
			ctrlTabVflr.ResumeLayout(false);
			setupTab.ResumeLayout(false);
			setupGridPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(vflrSetupGrid)).EndInit();
			plotTab.ResumeLayout(false);
			plotPanel.ResumeLayout(false);
			tabulationTab.ResumeLayout(false);
			tabulationPanel.ResumeLayout(false);
			tabulationPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(gridTabulation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutTestTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(flowLayout1)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

	}
}
