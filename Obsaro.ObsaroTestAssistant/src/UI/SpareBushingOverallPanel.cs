/*
 * Shows and runs the spare-bushing overall test table: a bound grid with two header rows and seven
 * data rows, one per SpareBushingOverallTest in the data model. ResyncToModel caches the model,
 * then ResyncGridToModel rebuilds the rows, writes the test-lead text through UpdateConnections,
 * builds row groups from the instrument configuration and binds each row's inputs and results in
 * ResyncCommonInputsAndResults. Selection handlers trim a multi-row selection to rows that share
 * conductor and tap text, and they refresh the run button. Running, from the button or the F2
 * dialog, passes TestOldSession and then voltage and test-mode validation, and calls
 * SpareBushingOverallTestPlan.TestSequencer with zero-based test indices and one-based display
 * numbers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;

using BelreLio;
using Obsaro.IO;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Each resync rebuilds the display-to-grid mapping, the last display number and the row
	/// groups; validation, the run path and the F2 dialog then read them. The inherited m_oModel
	/// must be set before any of these methods run, because they all read the test list and
	/// nameplate from it.
	/// </summary>
	public class SpareBushingOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
	{
		#region Constructor
		public SpareBushingOverallPanel()
		{
			InitializeComponent();

			// SelectionChanged trims a selection to compatible rows, and SelectedRowChanged
			// re-evaluates whether the run button can be enabled.
			grid1.SelectionChanging +=new GridSelectionChangingEventHandler(grid1_SelectionChanging);
			grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
			grid1.SelectionChanged += new GridSelectionChangedEventHandler(grid1_SelectionChanged);

			Dock = DockStyle.Fill;
		}
		#endregion //Constructor

		#region Member Variables
		private System.ComponentModel.IContainer components = null;
		private BoundGrid grid1;
		private TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Indexed by one-based display number, each slot holds its grid row, so display 1 maps to
		/// row 3. Slot 0 stays 0. The array is re-created with size Count+1 on every resync.
		/// </summary>
		private int[] m_iSelectableDisplayRowToGridRowMapping;
		/// <summary>
		/// Reset to 0 and incremented once per test during a resync, so afterwards it equals the
		/// number of tests shown.
		/// </summary>
		private int m_iLastDisplayRowNumber = 1;
		/// <summary>
		/// Each inner list holds grid row numbers, not test indices. The list is rebuilt on every
		/// resync and handed to the RunTest dialog.
		/// </summary>
		private List<List<int>> m_cGroups= new List<List<int>>();

		/// <summary>
		/// Tool tip for run button.
		/// </summary>
		private ToolTip oGoButtonToolTip = new ToolTip();
		#endregion //Member Variables

		#region Constants
		/// <summary>
		/// Rows 1 and 2 are headers and data starts at row 3. Column numbers derive from CCONN = 2
		/// and CRSLT = 8: conductor 3, tap 4, insulation 5, requested kV 6, measured kV 8, mA 9,
		/// watts 10, correction factor 11, PF 12/13, nameplate PF 14, capacitance 15/16.
		/// </summary>
		protected const int RFIRSTDATA = 3;
		protected const int RHDR1 = 1;
		protected const int RHDR2 = 2;
		protected const int CCONN = 2;
		protected const int CRSLT = 8;
		/// <summary>
		/// C# resolves constants whatever their declaration order, so this equals CEXPSYS = CRSLT +
		/// 10 = 18.
		/// </summary>
		protected const int CRATINGS = CEXPSYS;
		protected const int CMARKER = 1;
		protected const int CADDBUTTON = 1;
		protected const int CNUMS = CCONN;
		protected const int CCONDUCTOR = CCONN + 1;
		protected const int CTAP = CCONN + 2;
		protected const int CINSULATION = CCONN + 3;
		protected const int CTESTKV = CRSLT - 2;
		protected const int CINVISIBLE2 = 7;
		protected const int CACTUALKV = CRSLT;
		protected const int CAMPS = CRSLT + 1;
		protected const int CWATTS = CRSLT + 2;
		protected const int CCORRFCTR = CRSLT + 3;
		protected const int CMEASUREDPF = CRSLT + 4;
		protected const int CPFCORRECTED = CRSLT + 5;
		protected const int CNPPOWRFACTR = CRSLT + 6;
		protected const int CCAPACITANCE = CRSLT + 7;
		protected const int CNPCAPITANCE = CRSLT + 8;
		protected const int CINVISIBLE3 = CRSLT + 9;
		protected const int CEXPSYS = CRSLT + 10;
		protected const int CEXBUTTON = CRSLT + 11;
		protected const int CTESTRATEING = CRSLT + 12;
		protected const int CTESTRICON = CRSLT + 13;
		/// <summary>
		/// CDELBUTTON = CNOTES + 2 = 25, so this is 22 and CNOTESBUTTON is 24. With the designer's
		/// ColCount of 25, CDELBUTTON is the last column.
		/// </summary>
		protected const int CINVISIBLE4 = CDELBUTTON - 3;
		protected const int CNOTES = CRSLT + 15;
		protected const int CNOTESBUTTON = CDELBUTTON - 1;
		protected const int CDELBUTTON = CNOTES + 2;
		#endregion //Constants

		#region Methods

		/// <summary>
		/// The dialog receives the same mapping, last display number and groups that the resync
		/// built, so it offers only the rows shown. OK then runs the normal button path, validation
		/// included.
		/// </summary>
		public override void F2RunTest()
		{
			RunTest oDialog = new RunTest(grid1, ERowSelectionMode.Multiple, 
				m_iSelectableDisplayRowToGridRowMapping,
				m_iLastDisplayRowNumber, m_cGroups);

			if (oDialog.ShowDialog() == DialogResult.OK)
			{
				RunButton_Clicked(null, null);
			}
		}

		/// <summary>
		/// The grid is configured and labelled before ExpandTableBanners and the run-button check,
		/// and both run before base.OnLoad.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			InitializeGrid();
			InitializeLiterals();

			base.ExpandTableBanners(new StyledGrid[] { grid1 });

			SetRunButtonEnabled(grid1);
			
			base.OnLoad(e);
		}

		/// <summary>
		/// OnLayout event.
		/// </summary>
		/// <param name="e">Event argument.</param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			// The base layout runs first, so this grid sizing works from the panel's updated
			// bounds.
			DoNewLayoutOneGrid(grid1);
		}

		/// <summary>
		/// Keeps a multi-row selection consistent. Conductor and tap text of later rows are
		/// compared with the first selected row, ignoring case in the current culture, and any row
		/// that differs is unselected. For example, if rows 3 and 5 show the same leads but row 4
		/// does not, selecting rows 3 to 5 leaves rows 3 and 5.
		/// </summary>
		private void grid1_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
		{
			List<int> cSelectedRows = grid1.SelectedRows;

			// More than one row is selected
			if (cSelectedRows.Count > 1)
			{
				// Get the values of the first one to match the others
				string sConductor = grid1[cSelectedRows[0], CCONDUCTOR].Text;
				string sTap = grid1[cSelectedRows[0], CTAP].Text;

				for(int iNext=1; iNext < cSelectedRows.Count; iNext++)
				{
					// Check the conductor of this row
					if (!sConductor.Equals(grid1[cSelectedRows[iNext], CCONDUCTOR].Text,StringComparison.CurrentCultureIgnoreCase) ||
						!sTap.Equals(grid1[cSelectedRows[iNext], CTAP].Text, StringComparison.CurrentCultureIgnoreCase))
					{
						grid1.UnSelectRow(cSelectedRows[iNext]);
					}
				}
			}
		}

		private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
		{
			SetRunButtonEnabled(grid1);
		}

		private void grid1_SelectionChanging(object sender, GridSelectionChangingEventArgs e)
		{
		}

		/// <summary>
		/// Requires at least one selected row, since SelectedRows[0] is read here and in
		/// ValidateTestMode. It stops silently if TestOldSession declines, or after a message if
		/// validation fails.
		/// </summary>
		protected override void RunButton_Clicked(object sender, EventArgs e)
		{
			// Check if we are to overwrite old tests
			if (!TestOldSession())
			{
				return;
			}

			// Validate the selected rows, show a message and stop if invalid
			if (ValidateRows())
			{
				int iFirstSelectedRow = RFIRSTDATA;
				// The plan receives zero-based test-list indices, while GridRowToDisplayRow
				// supplies one-based numbers. Grid row 5 becomes index 2 and display 3.
				List<int> cRows = GetSelectedRowsForTest(grid1.SelectedRows[0]);

				SpareBushingOverallTestPlan oPlan = 
					new SpareBushingOverallTestPlan(DtaDispatcher.Model);

				// A true result from the sequencer triggers the dispatcher's completion handling.
				// Highlighting and the run-button refresh happen either way.
				if (oPlan.TestSequencer(cRows, GetTestList(grid1.SelectedRows[0]),
					GridRowToDisplayRow(grid1.SelectedRows[0])))
				{
					//Clear the old results and go back to the beginning
					DtaDispatcher.TestCompleted();
				}

				HighLightSelectedRows(grid1, cRows, iFirstSelectedRow);

				SetRunButtonEnabled(grid1);
			}
		}

		#region IKbSupport Members
		public void KbRun()
		{
		}

		public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
		{
		}

		/// <summary>
		/// Gets the top level control of this screen.
		/// </summary>
		Control IKbSupport.TopLevelControl
		{
			get
			{
				return this.TopLevelControl;
			}
		}

		#endregion

		#region Synronizing Data from Data Model to Live UI everywhere
		/// <summary>
		/// m_oModel and m_oDtaSession are assigned before the grid resync, because
		/// ResyncGridToModel and the validation methods read m_oModel. A null model leaves the
		/// session null as well.
		/// </summary>
		protected override void ResyncToModel()
		{
			DataModel oModel = DtaDispatcher.Model;
			DtaSession oSession = (oModel == null) ? null : oModel.CurrentDtaSession;
			
			m_oModel = oModel;
			m_oDtaSession = oSession;
			
			ResyncSingleGridToModel(grid1, true);

			// By default we will run the knowledge base
			TestRunKb(true);
		}

		/// <summary>
		/// Rebuild order matters. The row count is reset, the mapping is sized and results are
		/// recalculated, then base styles are applied, lead text is written and groups are built.
		/// Row data is bound last.
		/// </summary>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// Cutting back to the two header rows first drops any extra rows, so data always
			// occupies grid rows 3 to 9 after the seven are added.
			oGrid.RowCount = RFIRSTDATA - 1;
			// 7 hardwired rows for data
			oGrid.RowCount += 7;

			m_iLastDisplayRowNumber = 0;

			List<SpareBushingOverallTest> cOverallTests = 
				m_oModel.GetSpareBushingOverallTestList();

			// The mapping gets Count+1 slots because display numbers start at 1.
			int iRows = cOverallTests.Count;

			// Reset it for this resync
			m_iSelectableDisplayRowToGridRowMapping = new int[iRows+1];

			// Create a test plan and do a first calculate for the screen.
			SpareBushingOverallTestPlan oPlan = new SpareBushingOverallTestPlan(m_oModel);
			RecalculateResults(oPlan);

			oGrid.SetBaseStyle (EGridBaseStyle.Standard, GridRangeInfo.Cells(RFIRSTDATA,
				CCONN, RFIRSTDATA + 6, CINSULATION));

			// Make this column non printable.Set all elements of this column to the Invisible style.
			for (int i = RFIRSTDATA; i <= RFIRSTDATA + 6; i++)
				oGrid.SetBaseStyle (EGridBaseStyle.Invisible, GridRangeInfo.Cell(i,CDELBUTTON));

			// Update Connection configuration for each row.
			UpdateConnections(oGrid, cOverallTests);

			// Groupings must be built before ResyncCommonInputsAndResults
			// so they can be used to color the grid.
			m_cGroups.Clear();

			List<int> cGroup;

			// Four-terminal mode makes one group, rows 3 to 7. Three-terminal and GSU modes make
			// two groups, {3,7} and {4,5,6}. Any other configuration leaves no groups.
			switch (DTAInstrument.InstrumentConfiguration)
			{
				case EHVMode.FourTerminal:
				{
					cGroup = new List<int>();

					for(int i = RFIRSTDATA; i < RFIRSTDATA + 5; i++)
						cGroup.Add(i);

					m_cGroups.Add(cGroup);
					break;
				}
				case EHVMode.ThreeTerminal:
				case EHVMode.GSUTransformer:
				{
					cGroup = new List<int>();
					cGroup.Add(3);
					cGroup.Add(7);

					m_cGroups.Add(cGroup);

					cGroup = new List<int>();
					cGroup.Add(4);
					cGroup.Add(5);
					cGroup.Add(6);

					m_cGroups.Add(cGroup);

					break;
				}
			}

			// Resync all the row data in the model to the screen
			ResyncCommonInputsAndResults(oGrid, cOverallTests, RFIRSTDATA);
		}

		/// <summary>
		/// Walks the tests in order, pairing the test at list index i with grid row 3+i and circuit
		/// eCircuits[i]. The dictionary gives per insulation a two-element array: conductor lead
		/// first, tap lead second.
		/// </summary>
		private void UpdateConnections(BoundGrid oGrid, List<SpareBushingOverallTest> 
			cOverallTests)
		{
			int iRow = RFIRSTDATA;

			Dictionary<EBushingInsulation, string[]> oConnections = 
				SpareBushingOverallTest.OverallTestConnections(
				DTAInstrument.InstrumentConfiguration);

			// NOTE: This will fetch circuits based on the ApparatusType & Instrument Configuration.
			ECircuitDescription[] eCircuits =
				CircuitFactory.GetCircuits(EApparatus.ExpertSystemDevice,
					ETest.SpareBushingOverall,
					DTAInstrument.InstrumentConfiguration);

			int iIndex = 0;

			foreach (SpareBushingOverallTest oTest in cOverallTests)
			{
				// Display the circuit calculations to the user.
				if (oConnections.ContainsKey(oTest.Insulation))
				{
					DisplayTestLead(grid1, iRow, CCONDUCTOR,
						oConnections[oTest.Insulation][0],
						eCircuits[iIndex]);

					DisplayTestLead(grid1, iRow, CTAP,
						oConnections[oTest.Insulation][1],
						eCircuits[iIndex]);
				}

				// Row and index advance even when the insulation has no dictionary entry, so later
				// tests stay aligned with their rows.
				iRow++;
				iIndex++;
			}
		}

		private void ResyncCommonInputsAndResults(BoundGrid oGrid, 
			List<SpareBushingOverallTest> cTestList, int iFirstData)
		{
			int iNumFirstDataRow = iFirstData;

			SetupLossFactorHeadings(grid1, CCONN, CMEASUREDPF, CPFCORRECTED);

			// Clearing the selection and re-evaluating the run button here means stale selections
			// never survive a rebuild.
			DtaLeafPanelBase.ClearRowSelections(oGrid);
			SetRunButtonEnabled (oGrid);

			SpareBushingNameplate oBushingNP = 
				(SpareBushingNameplate)m_oModel.Nameplate;

			if (cTestList != null)
			{
				foreach (SpareBushingOverallTest oTest in cTestList)
				{
					m_iLastDisplayRowNumber++;
					// Records display number to grid row. The array was sized from the same list,
					// so numbers 1..Count fit.
					m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iNumFirstDataRow;

					oGrid.SetBaseStyle (iNumFirstDataRow, CMARKER, EGridBaseStyle.Invisible);
					oGrid.SetBaseStyle (iNumFirstDataRow, CINVISIBLE2, EGridBaseStyle.Invisible);
					oGrid.SetBaseStyle (iNumFirstDataRow, CINVISIBLE3, EGridBaseStyle.Invisible);
					oGrid.SetBaseStyle (iNumFirstDataRow, CINVISIBLE4, EGridBaseStyle.Invisible);
					oGrid.SetBaseStyle (EGridBaseStyle.Standard, GridRangeInfo.Cells(iNumFirstDataRow, CACTUALKV, iNumFirstDataRow, CNPCAPITANCE));

					// Row#
					oGrid[iNumFirstDataRow, CNUMS].HorizontalAlignment = GridHorizontalAlignment.Center;
					oGrid[iNumFirstDataRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();

					// Insulation
					string sNPPowerFactor = string.Empty;
					string sNPCapacitance = string.Empty;

					bool bTypical = true;
					// Typical rows C1 to C4 and CChem show this localized enum name in the
					// insulation column. Only C1 and C2 take nameplate PF and capacitance; the
					// other cases leave both strings empty.
					string sInsulation = Dta7DataModelLib.Localizer.EnumString(
						typeof(EBushingInsulation), oTest.Insulation);

					switch (oTest.Insulation)
					{
						case EBushingInsulation.C1:
							grid1.SetCellValue(iNumFirstDataRow, CINSULATION, sInsulation);
							sNPPowerFactor = m_oModel.ConvertDouble(oBushingNP.C1pF);
							sNPCapacitance = m_oModel.ConvertDouble(oBushingNP.C1Cap);
							break;

						case EBushingInsulation.C2:
							grid1.SetCellValue(iNumFirstDataRow, CINSULATION, sInsulation);
							sNPPowerFactor = m_oModel.ConvertDouble(oBushingNP.C2pF);
							sNPCapacitance = m_oModel.ConvertDouble(oBushingNP.C2Cap);
							break;

						case EBushingInsulation.C3:
						case EBushingInsulation.C4:
						case EBushingInsulation.CChem:
							grid1.SetCellValue(iNumFirstDataRow, CINSULATION, sInsulation);
							grid1.SetBaseStyle(EGridBaseStyle.ReadOnly,  GridRangeInfo.Cell(iNumFirstDataRow, CNPPOWRFACTR));
							grid1.SetBaseStyle(EGridBaseStyle.ReadOnly,  GridRangeInfo.Cell(iNumFirstDataRow, CNPCAPITANCE));
							break;

						case EBushingInsulation.Sum:
							// Crosscheck rows merge the conductor, tap and insulation cells so the
							// formula text, built from localized labels for rows 1, 2 and 3, spans
							// all three columns.
							grid1.CoveredRanges.Add(GridRangeInfo.Cells(iNumFirstDataRow, CCONDUCTOR, 
								iNumFirstDataRow, CINSULATION));

							sInsulation = string.Format("{0}  ({1} + {2}) - {3}",
								SR.TestB_Crosscheck,
								SR.TestBC1C2_Row("1"),
								SR.TestBC1C2_Row("2"),
								SR.TestBC1C2_Row("3"));

							grid1.SetCellValue(iNumFirstDataRow, CCONDUCTOR, sInsulation);
							grid1.SetBaseStyle(EGridBaseStyle.ReadOnly,  GridRangeInfo.Cell(iNumFirstDataRow, CNPPOWRFACTR));
							grid1.SetBaseStyle(EGridBaseStyle.ReadOnly,  GridRangeInfo.Cell(iNumFirstDataRow, CNPCAPITANCE));

							bTypical = false;

							break;

						case EBushingInsulation.DiffNeutral:
							grid1.CoveredRanges.Add(GridRangeInfo.Cells(iNumFirstDataRow, CCONDUCTOR, 
								iNumFirstDataRow, CINSULATION));

							sInsulation = string.Format("{0}  ({1} - {2})",
								SR.TestB_Crosscheck,
								SR.TestBC1C2_Row("1"),
								SR.TestBC1C2_Row("4"));

							grid1.SetCellValue(iNumFirstDataRow, CCONDUCTOR, sInsulation);
							grid1.SetBaseStyle(EGridBaseStyle.ReadOnly,  GridRangeInfo.Cell(iNumFirstDataRow, CNPPOWRFACTR));
							grid1.SetBaseStyle(EGridBaseStyle.ReadOnly,  GridRangeInfo.Cell(iNumFirstDataRow, CNPCAPITANCE));

							bTypical = false;

							break;
					}// switch (oTest.Insulation)

					//Added Nameplate values to the first row of the set.

					grid1.SetCellValue(iNumFirstDataRow, CNPPOWRFACTR, 	sNPPowerFactor);
					grid1.SetCellValue(iNumFirstDataRow, CNPCAPITANCE, 	sNPCapacitance);

					//If the insulation type is a bold row
					if(bTypical)
					{
						// Only typical rows get an editable requested kV with a min/max range and
						// a measured kV binding, both shown to three decimals.
						grid1.SetDecimalBinding(iNumFirstDataRow, CTESTKV,
							this, null, oTest, "RequestedTestkV", "0.000");

						SetBushingTestKvMinMax(grid1, oBushingNP, oTest.Insulation, iNumFirstDataRow, CTESTKV);

						grid1.SetDecimalBinding(iNumFirstDataRow, CACTUALKV,
							this, null, oTest, "TestkV", "0.000");
					}
					else 
					{
						// Sum and DiffNeutral rows are derived from other rows, so their voltage
						// cells are hidden.
						grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(iNumFirstDataRow, CTESTKV));

						grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(iNumFirstDataRow, CACTUALKV));
					}

					// Each remaining result binds to a named property of the test with a fixed
					// format, for example capacitance to one decimal and correction factor to two.
					oGrid.SetDecimalBinding(iNumFirstDataRow, CCORRFCTR,  
						this, null, oTest, "CorrectionFactor", "0.00");

					oGrid.SetDecimalBinding(iNumFirstDataRow, CAMPS,
						this, null, oTest, "mA", "0.000");

					oGrid.SetDecimalBinding(iNumFirstDataRow, CWATTS,  
						this, null, oTest, "Watts", "0.000");

					oGrid.SetDecimalBinding(iNumFirstDataRow, CCAPACITANCE,  
						this, null, oTest, "MeasuredCapacitance", "0.0");

					SetupLossFactorCells(oGrid, iNumFirstDataRow, CMEASUREDPF, CPFCORRECTED, oTest);

					SetupRatingCells(oGrid, iNumFirstDataRow, CRATINGS, oTest);
					SetupInlineNoteCells(oGrid, iNumFirstDataRow, CNOTES, CNOTESBUTTON, oTest);

					iNumFirstDataRow++;
				}//foreach (SpareBushingOverallTest oOA_Tests in cTestList)
			}//if (cTestList != null)
		}
		
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, 
			object oDataSource, string sDataMember, object oTag, 
			object oNewValue, object oOldValue)
		{
		}

		#endregion 

		#region UI Initialization
		/// <summary>
		/// Settings are applied between BeginUpdate and EndUpdate(false).
		/// </summary>
		private void InitializeGrid()
		{
			grid1.BeginUpdate();
			// The chained assignment hides both row 0 and column 0.
			grid1.HideRows[0] = 
			grid1.HideCols[0] = true;

			grid1.UseNewLayoutApproach = true;

			// The two header rows are frozen and counted as headers, so data row numbering starts
			// at RFIRSTDATA.
			grid1.Rows.FrozenCount = RFIRSTDATA - 1;
			grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
			grid1.HeaderRowCount = RFIRSTDATA - 1;
			grid1.MarkerColumn = CMARKER;

			ConfigureRatingsColumns(grid1, CCONN, CEXPSYS, true);
			ConfigureInlineNotesCells(grid1, CNOTES);

			grid1.EndUpdate(false);
		}

		/// <summary>
		/// Writes localized text into the header cells of rows 1 and 2 at the column constants. The
		/// designer also pre-fills some of these cells.
		/// </summary>
		private void InitializeLiterals()
		{
			// Heading Row 1
			grid1[RHDR1, CCONN].Text = SR.TestPlanOverall_Setup;
			grid1[RHDR1, CRSLT].Text = SR.TestPlanOverall_Results;

			// Heading Row 2
			grid1[RHDR2, CCONN].Text = SR.TestPlanOverall_Num;
			grid1[RHDR2, CCONDUCTOR].Text = SR.TestPlanOverall_Conductor;
			grid1[RHDR2, CTAP].Text = SR.TestPlanOverall_Tap;
			grid1[RHDR2, CINSULATION].Text = SR.TestPlanOverall_Insulation;
			grid1[RHDR2, CTESTKV].Text = SR.Common_TestkV;;
			grid1[RHDR2, CCORRFCTR].Text = SR.TestPlanOverall_CorrFactor;
			grid1[RHDR2, CACTUALKV].Text = SR.TestPlanOverall_TestV;
			grid1[RHDR2, CAMPS].Text = SR.TestPlanOverall_Amps;
			grid1[RHDR2, CWATTS].Text = SR.TestPlanOverall_Watts;
			grid1[RHDR2, CPFCORRECTED].Text = SR.TestPlanOverall_PctPFCorrected;
			grid1[RHDR2, CMEASUREDPF].Text = SR.TestPlanOverall_PctPFMeasured;
			grid1[RHDR2, CNPPOWRFACTR].Text = SR.TestPlanOverall_NPPF;
			grid1[RHDR2, CCAPACITANCE].Text = SR.TestPlanOverall_Cap;
			grid1[RHDR2, CNPCAPITANCE].Text = SR.TestPlanOverall_NPCapPF;

			InitExpertSectionHeaderLiterals(RHDR1, CRATINGS, grid1, false);			
			InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
		}

		/// <summary>
		/// GSU mode labels the lead columns HV and a red tap heading. Four- and three-terminal
		/// modes use HV1 and M1 in the normal window text color. Other configurations leave the
		/// headings unchanged.
		/// </summary>
		private void SetLeadLabels()
		{
			switch (DTAInstrument.InstrumentConfiguration)
			{
				case EHVMode.GSUTransformer:
				{
					grid1[RHDR2, CCONDUCTOR].Text = SR.TestPlanOverall_HV;
					grid1[RHDR2, CTAP].Text = SR.TestPlanOverall_LowVRed;
					grid1[RHDR2, CTAP].TextColor = System.Drawing.Color.Red;
					break;
				}
				case EHVMode.FourTerminal:
				case EHVMode.ThreeTerminal:
				{
					grid1[RHDR2, CCONDUCTOR].Text = SR.TestPlanOverall_HV1;
					grid1[RHDR2, CTAP].Text = SR.TestPlanOverall_M1;
					grid1[RHDR2, CTAP].TextColor = System.Drawing.SystemColors.WindowText;
					break;
				}
			}
		}

		#endregion //UI Initialization

		/// <summary>
		/// Returns the first group that contains the given grid row, or null if none does. In
		/// three-terminal mode row 5 gives {4,5,6}; in four-terminal mode row 8 gives null.
		/// </summary>
		private List<int> FindGrouping(int iIdx)
		{
			List<int> cReturn = null;

			for (int i = 0; i < m_cGroups.Count; i++)
			{
				if (m_cGroups[i].Contains(iIdx))
				{
					cReturn = m_cGroups[i];
					break;
				}
			}

			return cReturn;
		}

		/// <summary>
		/// The upper limit defaults to the instrument maximum. For C2, C3 and C4 it is 5.0 kV, or
		/// 2.0 kV when the nameplate kV is set and in (0,72]. For example, 69 kV gives 2.0 and 115
		/// kV gives 5.0. The lower limit is always the instrument minimum.
		/// </summary>
		private void SetBushingTestKvMinMax(BoundGrid oGrid, SpareBushingNameplate oBushingNP,EBushingInsulation eInsulation, int iRow, int iCol)
		{
			double dMax = DTAInstrument.MaximumHV_kV;

			switch(eInsulation)
			{
				case EBushingInsulation.C2:
				case EBushingInsulation.C3:
				case EBushingInsulation.C4:
					dMax = 5.0;

					if (oBushingNP != null)
					{
						if (oBushingNP.kV != double.MinValue && oBushingNP.kV > 0 
							&& oBushingNP.kV <= 72)
						{
							dMax = 2.0;
						}
					}
					break;

				case EBushingInsulation.C1:
				case EBushingInsulation.Sum:
				case EBushingInsulation.DiffNeutral:
				case EBushingInsulation.CChem:
					break;
			}

			oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Voltage,SR.TestProgress_VoltageUnits_kV,
				DTAInstrument.MinimumHV_kV, dMax);
		}

		/// <summary>
		/// Linear search of the mapping for a grid row. Returns the display number, or -1 when the
		/// row is not mapped.
		/// </summary>
		private int LookupDisplayRow(int iSelectedRow)
		{
			for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
			{
				if (m_iSelectableDisplayRowToGridRowMapping[i] == iSelectedRow)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// This method will validate the selected rows
		/// and will return true if the rows are valid
		/// false otherwise. 
		/// </summary>
		/// <returns>true - if the rows are valid, false otherwise</returns>
		private bool ValidateRows()
		{
			// Check the test voltages for the right range
			if (!ValidateVoltages())
				return false;

			if (!ValidateTestMode())
				return false;

			return true;
		}

		/// <summary>
		/// Runs in two passes. The first blocks on any C1 or C1_GSU voltage outside the instrument
		/// range, and on any C2 to C4 voltage outside minimum..dMax, using one error box for both
		/// lists. The second asks Yes/No when an energized-tap voltage exceeds dMaxC2Energized.
		/// </summary>
		private bool ValidateVoltages()
		{
			List<int> cRows = grid1.SelectedRows;

			//Get it from the model
			SpareBushingNameplate oNP = (SpareBushingNameplate)m_oModel.Nameplate;
			// Without a nameplate voltage neither limit pair can be chosen, so validation stops
			// here with an error.
			if (oNP.kV == double.MinValue) 
			{
				MessageBox.Show(SR.TestBC1C2_MissingBushingNameplateVoltage,
					CysaRo.LocalizedStrings.SR.Error,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			double dMax = 0.0;
			double dMaxC2Energized = 0.0;
			string sVoltageExplanation		 = string.Empty;
			string sVoltageOutOfRangeMessage = string.Empty;

			// Above 72 kV the limits are 5.0 and 2.0 kV; within (0,72] they are 2.0 and 0.5 kV. A
			// non-positive nameplate kV leaves both at 0.0 with empty messages.
			if (oNP.kV > 72)
			{
				dMax = 5.0;
				dMaxC2Energized = 2.0;
				sVoltageExplanation =  SR.TestBC1C2_EnterCorrectC2TestVoltage_GreaterThan72kV;
				sVoltageOutOfRangeMessage =  SR.TestBC_MissingOrInvalidVoltages_GreaterThan72kV;
			}
			else if (oNP.kV > 0 && oNP.kV <= 72)
			{
				dMax = 2.0;
				dMaxC2Energized = .5;
				sVoltageExplanation =  SR.TestBC1C2_EnterCorrectC2TestVoltage_72kVorLower;
				sVoltageOutOfRangeMessage =  SR.TestBC_MissingOrInvalidVoltages_72kVorLower;
			}

			List<int> cInvalidVoltagesEntered = new List<int>();
			List<int> cInvalidVoltagesWarning = new List<int>();
			List<SpareBushingOverallTest> cOverallTestList;

			cOverallTestList = m_oModel.GetSpareBushingOverallTestList();

			// First Validate the center conductor and C1(Typical Voltages
			for (int i = 0; i < cRows.Count; i++)
			{
				// Grid row 3 is test index 0, so the selected rows map straight into the model's
				// list.
				int iIndex = cRows[i] - RFIRSTDATA;
					
				SpareBushingOverallTest oOverallTest =
					cOverallTestList[iIndex];;

				switch (oOverallTest.Insulation)
				{
					case EBushingInsulation.C1:
					case EBushingInsulation.C1_GSU:
					{
						if (
							(oOverallTest.RequestedTestkV == double.MinValue) || 
							(oOverallTest.RequestedTestkV < DTAInstrument.MinimumHV_kV) || 
							(oOverallTest.RequestedTestkV > DTAInstrument.MaximumHV_kV)
							)
						{
							//Add the row to the invalid voltages
							cInvalidVoltagesEntered.Add(LookupDisplayRow(cRows[i]));
						}
						break;
					}
					case EBushingInsulation.C2:
					case EBushingInsulation.C3:
					case EBushingInsulation.C4:
					{
						if (
							(oOverallTest.RequestedTestkV == double.MinValue) ||
							(oOverallTest.RequestedTestkV < DTAInstrument.MinimumHV_kV) ||
							(oOverallTest.RequestedTestkV > dMax)
							)
						{
							cInvalidVoltagesWarning.Add(LookupDisplayRow(cRows[i]));
						}

						break;
					}
				}
			} 

			//try show the warning
			if (cInvalidVoltagesEntered.Count > 0 || cInvalidVoltagesWarning.Count > 0)
			{
				// Both lists are reported and block the run. Each list shows display numbers, not
				// grid rows.
				StringBuilder cMessage = new StringBuilder();

				// Append an error about the incorrect voltages
				if (cInvalidVoltagesEntered.Count > 0)
				{
					cMessage.Append (string.Format (SR.TestB_CenterConductorVoltageMax
						, DTAInstrument.MinimumHV_kV, DTAInstrument.MaximumHV_kV));

					cMessage.Append ("  ");

					foreach(int iRow in cInvalidVoltagesEntered)
					{
						cMessage.Append (iRow.ToString()).Append (", ");
					}

					// Removes the trailing ", ", so rows 2 and 4 print as "2, 4".
					cMessage.Length -= 2;

					cMessage.Append ("\n\n");
				}

				if (cInvalidVoltagesWarning.Count > 0)
				{
					cMessage.Append (string.Format (SR.TestB_EnergizedTapVoltageMax
						, DTAInstrument.MinimumHV_kV, dMax));

					cMessage.Append ("  ");

					foreach(int iWarningRow in cInvalidVoltagesWarning)
					{
						cMessage.Append (iWarningRow.ToString()).Append (", ");
					}

					cMessage.Length -= 2;

					cMessage.Append ("\n\n");
				}

				// Style the message box and Show it.
				MessageBox.Show(cMessage.ToString(),
					CysaRo.LocalizedStrings.SR.Error,MessageBoxButtons.OK,MessageBoxIcon.Error);

				return false;
			}


			// Validate the remaining taps
			for (int i = 0; i < cRows.Count; i++)
			{
				// Same offset as the first pass, so this index matches the one used there.
				int iIndex = cRows[i] - RFIRSTDATA;
					
				SpareBushingOverallTest oOverallTest =
					cOverallTestList[iIndex];

				switch (oOverallTest.Insulation)
				{
					case EBushingInsulation.DiffNeutral:
					case EBushingInsulation.Sum:
					case EBushingInsulation.C1:
					case EBushingInsulation.C1_GSU:
						continue;

					case EBushingInsulation.C2:
					case EBushingInsulation.C3:
					case EBushingInsulation.C4:
					{
						double dDummy = double.MinValue;

						try
						{
							// Rounds to three decimals through a formatted string before
							// comparing. With a 2.0 kV limit, 2.0004 becomes 2.000 and passes,
							// while 2.0006 becomes 2.001 and is flagged. A parse failure marks the
							// value as missing.
							dDummy = Double.Parse(oOverallTest.RequestedTestkV.ToString("0.000"));
						}
						catch(System.Exception)
						{
							dDummy = double.MinValue;
						}

						// The first pass returned if anything was invalid, so this list is empty
						// on entry and now holds only over-limit taps.
						if (dDummy > dMaxC2Energized ||
							(dDummy == double.MinValue))
						{
							cInvalidVoltagesEntered.Add(LookupDisplayRow(cRows[i]));
						}

						break;
					}
				}
			}

			if (cInvalidVoltagesEntered.Count > 0)
			{
				StringBuilder cMessage = new StringBuilder ();

				string sRows = string.Empty;

				foreach (int iRow in cInvalidVoltagesEntered)
					sRows += iRow.ToString() + ", ";

				// Drops the final ", " from the row list.
				sRows = sRows.Substring (0, sRows.Length - 2);

				cMessage.Append (SR.TestBC1C2_Row(sRows));
				cMessage.Append ("\n\n");
				cMessage.Append (string.Format (sVoltageExplanation));
				cMessage.Append ("\n\n\u00A0\u00A0\u00A0");

				// Yes accepts the over-limit tap voltages and lets the test proceed; No cancels
				// it.
				if (MessageBox.Show(cMessage.ToString(),
					CysaRo.LocalizedStrings.SR.Warning,MessageBoxButtons.YesNo,MessageBoxIcon.Warning)
					== DialogResult.No)
				{
					return false;
				}
			}

			return true;
		}


		/// <summary>
		/// This method will validate the Test Mode for the rows 
		/// selected. It will return true if everything is valid, and
		/// false otherwise
		/// </summary>
		/// <returns>true - if everything is valid, false otherwise</returns>
		private bool ValidateTestMode()
		{
			// By default assume the connections are valid
			bool bValid = true;

			List<int> cOnInvalidConnections = new List<int>();
			string sMessage = string.Empty;
			List<SpareBushingOverallTest> cOverallTestList = new List<SpareBushingOverallTest>();
			int iFirstSelected = grid1.SelectedRows[0];
			int iFirstSelectedRow = -1;

			const int iDisplayRowOffset = 0;


			cOverallTestList = m_oModel.GetSpareBushingOverallTestList();
			iFirstSelectedRow = RFIRSTDATA;

			// A selected row whose test has an ESDUnknown circuit is invalid. It is reported by
			// display number, grid row minus 3 plus 1, so grid row 4 is reported as 2. One bad row
			// uses the single-row message; several use a comma-joined list.
			foreach (int iSelected in grid1.SelectedRows)
			{
				if (cOverallTestList[iSelected - iFirstSelectedRow].CircuitDescription 
					== ECircuitDescription .ESDUnknown )
				{
					bValid = false;
					cOnInvalidConnections.Add(iSelected - iFirstSelectedRow + 1);
				}
			}

			if (!bValid)
			{
				if (cOnInvalidConnections.Count == 1)
				{
					// Format the message
					sMessage = string.Format(SR.TestPlanOverall_OneInvalidTestMode
						, cOnInvalidConnections[0] + iDisplayRowOffset);
				}
				else
				{
					if (cOnInvalidConnections.Count > 1)
					{
						StringBuilder cRows = new StringBuilder ();

						foreach(int iRow in cOnInvalidConnections)
						{
							cRows.Append (iRow + iDisplayRowOffset).Append (", ");
						}

						cRows.Length -= 2;

						sMessage = string.Format(SR.TestPlanOverall_MultipleInvalidTestMode
							, cRows.ToString());
					}
				}

				MessageBox.Show(sMessage,CysaRo.LocalizedStrings.SR.Error,
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

			return bValid;
		}

		/// <summary>
		/// Converts selected grid rows to zero-based test indices, removing duplicates in selection
		/// order.
		/// </summary>
		private List<int> GetSelectedRowsForTest(int iFirstSelectedRow)
		{
			List<int> cSelected = new List<int>();

			for(int i = 0; i < grid1.SelectedRows.Count; i++)
			{
				int iSelected = grid1.SelectedRows[i] - RFIRSTDATA;

				if (!cSelected.Contains(iSelected))
					cSelected.Add(iSelected);
			}

			return cSelected;
		}

		/// <summary>
		/// Returns the whole test list from the model whatever the row; the sequencer picks tests
		/// by the indices it gets.
		/// </summary>
		private List<SpareBushingOverallTest> GetTestList(int iFirstSelectedRow)
		{
			return m_oModel.GetSpareBushingOverallTestList();
		}
		
		/// <summary>
		/// Maps each selected grid row to its one-based display number, without duplicates: grid
		/// row 3 gives 3 - 3 + 0 + 1 = 1.
		/// </summary>
		private List<int> GridRowToDisplayRow(int iFirstSelectedRow)
		{
			List<int> cRows = new List<int>();

			int iFirstRowOffset = RFIRSTDATA;
			int iSkipped = 0;

			List<SpareBushingOverallTest> cOverallTests 
				= m_oModel.GetSpareBushingOverallTestList();

			int iMaxRows = cOverallTests.Count;

			foreach (int iSelected in grid1.SelectedRows)
			{
				int iDispRow = iSelected - iFirstRowOffset + iSkipped + 1;
				if (!cRows.Contains(iDispRow))
					cRows.Add (iDispRow);
			}

			return cRows;
		}

		#region Quick Help
		/// <summary>
		/// Returns the quick help keys for this panel.
		/// </summary>
		/// <param name="sDummyParameter"></param>
		/// <returns></returns>
		protected override string[] QuickHelpKeys(string sDummyParameter)
		{
			// The base lookup always receives the fixed key "Bushing", whatever value is passed
			// in.
			return base.QuickHelpKeys("Bushing");
		}
		#endregion // Quick Help

		#endregion

		#region Generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on explicit disposal; the base class is
			// always called so inherited resources are released.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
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
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell)));
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
			this.grid1.ColCount = 25;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 45),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 102),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 100)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 2, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 23, 1, 24),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 23, 2, 24),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 18, 1, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 20, 2, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 1, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 8, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 3, 9, 5)});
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
			this.grid1.Location = new System.Drawing.Point(65, 140);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.grid1.Properties.MarkColHeader = false;
			this.grid1.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(17);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(21, 22);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle5.StyleInfo.Text = "$Setup";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
			gridRangeStyle6.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle6.StyleInfo.Text = "";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
			gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.Text = "$Results";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 18);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.Text = "$Ratings";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 23);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.Text = "$Notes";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 7, 25);
			gridRangeStyle11.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle12.StyleInfo.Text = "$#";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle13.StyleInfo.Text = "$Center Conductor";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle14.StyleInfo.Text = "$Tap";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle15.StyleInfo.Text = "$Insulation System";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle16.StyleInfo.Text = "$V\\n[kV]";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
			gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle17.StyleInfo.Text = "";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle18.StyleInfo.Text = "$V\\n[kV]";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
			gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle19.StyleInfo.Text = "$I\\n[mA]";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
			gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle20.StyleInfo.Text = "$Loss\\n[W]";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle21.StyleInfo.Text = "$TCF\\n[#]";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle22.StyleInfo.Text = "$PF\\n[%]";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle23.StyleInfo.Text = "$PF*TCF\\n[%]";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
			gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle24.StyleInfo.Text = "$NP PF\\n[%]";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle25.StyleInfo.Text = "$Cap\\n[pF]";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
			gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle26.StyleInfo.Text = "$NP Cap\\n[pF]";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
			gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle27.StyleInfo.Text = "$Expert System";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 20);
			gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle28.StyleInfo.Text = "$Tester";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 23);
			gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle30.StyleInfo.Text = "1";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 7, 3);
			gridRangeStyle31.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle31.StyleInfo.Text = "$HV1";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 7, 4);
			gridRangeStyle32.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle32.StyleInfo.Text = "$HV2";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
			gridRangeStyle33.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle33.StyleInfo.Text = "$C1";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 9, 7);
			gridRangeStyle34.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 7, 16);
			gridRangeStyle35.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 18, 7, 18);
			gridRangeStyle36.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 19, 5, 19);
			gridRangeStyle37.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 20, 7, 20);
			gridRangeStyle38.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 24, 5, 25);
			gridRangeStyle39.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle40.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle40.StyleInfo.Text = "2";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
			gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle41.StyleInfo.Text = "$C2";
			gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
			gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle42.StyleInfo.Text = "3";
			gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
			gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle43.StyleInfo.Text = "$C1+C2";
			gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
			gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle44.StyleInfo.Text = "4";
			gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
			gridRangeStyle45.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle45.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle45.StyleInfo.Text = "$C1 (Inv)";
			gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
			gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle46.StyleInfo.Text = "5";
			gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
			gridRangeStyle47.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle47.StyleInfo.Text = "$Overall";
			gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
			gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle48.StyleInfo.Text = "6";
			gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
			gridRangeStyle49.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle49.StyleInfo.Text = "$(Row 1 + Row 2) - Row 3";
			gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 9, 7);
			gridRangeStyle50.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
			gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle51.StyleInfo.Text = "7";
			gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
			gridRangeStyle52.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle52.StyleInfo.Text = "$Row 1 - Row 4";
			gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(10);
			gridRangeStyle53.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 25);
			gridRangeStyle54.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle54});
			this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCurrentCellIfLastColumnIsVisible | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCurrentCell)
						| Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle)));
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 47),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(10, 10)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeStyleIndexForBaseStyle;
			this.grid1.Size = new System.Drawing.Size(1353, 332);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 0;
			this.grid1.ThemesEnabled = true;
			this.grid1.UseNewLayoutApproach = false;
			this.grid1.UseRightToLeftCompatibleTextBox = true;
			this.grid1.VerticalThumbTrack = true;
			this.grid1.VMargin = 10;
			this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.VScrollPixel = true;
			this.grid1.WatermarkString = null;
			this.grid1.WrapByColumns = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Location = new System.Drawing.Point(65, 40);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 0);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// SpareBushingOverallPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.grid1);
			this.Name = "SpareBushingOverallPanel";
			this.Size = new System.Drawing.Size(1437, 532);
			this.Controls.SetChildIndex(this.grid1, 0);
			this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		#endregion
	}
}
