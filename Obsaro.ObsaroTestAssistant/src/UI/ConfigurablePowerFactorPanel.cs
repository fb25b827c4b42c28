/*
 * Shows one grid in which each row is a configurable power-factor test from the model. A row holds
 * the specimen name, which leads to energize and measure (or a test mode on advanced instruments),
 * a line configuration and a requested kV, followed by protected result cells, ratings and notes.
 * ResyncGridToModel rebuilds the data rows from GetConfigurablePowerFactorTestList, binds cells to
 * test properties and records which grid row each displayed number lands on; that mapping feeds
 * the run-test dialog. CellChanged handles edits and the "ADD" and "DROP" buttons. Running, from
 * the Run button or F2RunTest, validates the selected rows before handing them to
 * ConfigurablePowerFactorTestPlan.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using Obsaro;
using CysaRo;
using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.ObsaroTestAssistant;
using Obsaro.DtaInstrument;
using Obsaro.DtaCommon;
using Obsaro.UI;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.Preferences;
using Obsaro.ObsaroTestAssistant.Test;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// The panel passes itself to every Set...Binding call and to the add and delete buttons; their
	/// edits and clicks arrive in CellChanged, identified by data-member name or button tag.
	/// </summary>
	public class ConfigurablePowerFactorPanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		#region Private Members
		/// <summary>
		/// Header-group anchor columns. CSETUP and CRSLT head the row-1 banners, and CENRGZ and
		/// CMEASURE head the row-2 energize and measure groups. CRSLT is 19, the same column as
		/// CACTUALKV. RunButton_Clicked also passes CENRGZ, whose value of 4 equals RFIRST, as a
		/// row offset.
		/// </summary>
		protected const int CSETUP = 2;
		protected const int CENRGZ = 4;
		protected const int CMEASURE = 7;
		protected const int CRSLT = 19;

		/// <summary>
		/// Data column indexes, matching the designer's ColCount of 30. The CGAP columns are narrow
		/// spacers styled as yellow gaps. Column 26 has no constant because the designer covers it
		/// together with CRATINGS in the header rows.
		/// </summary>
		protected const int CADDBBTN = 1;
		protected const int CNUM = 2;
		protected const int CSPEC = 3;
		protected const int CENRGZ_HV1 = 4;
		protected const int CENRGZ_HV2 = 5;
		protected const int CGAP1 = 6;
		protected const int CMEAS_HV1 = 7;
		protected const int CMEAS_HV2 = 8;
		protected const int CMEAS_M1 = 9;
		protected const int CMEAS_M2 = 10;
		protected const int CMEAS_M3 = 11;
		protected const int CMEAS_MG = 12;
		protected const int CM4100MODE = 13;
		protected const int CGAP2 = 14;
		protected const int CSUPPR = 15;
		protected const int CGAP3 = 16;
		protected const int CTESTKV = 17;
		protected const int CGAP4 = 18;
		protected const int CACTUALKV = 19;
		protected const int CMAMPS = 20;
		protected const int CWATTS = 21;
		protected const int CPFMEAS = 22;
		protected const int CCAPIND = 23;
		protected const int CGAP5 = 24;
		protected const int CRATINGS = 25;
		protected const int CGAP6 = 27;
		protected const int CNOTES = 28;
		protected const int CNOTESBUTTON = 29;
		protected const int CDEL = 30;

		/// <summary>
		/// Header rows 1 to 3. The add-test button shares row 3 with the lowest header (RADDBTN
		/// equals RHDR3). Test data starts at RFIRST, so grid row r shows test index r - 4 and
		/// display number r - 3.
		/// </summary>
		protected const int RHDR1 = 1;
		protected const int RHDR2 = 2;
		protected const int RHDR3 = 3;
		protected const int RADDBTN = 3;
		protected const int RFIRST = 4;

		/// <summary>
		/// Indexed by the 1-based number shown in the # column and holding that row's grid row.
		/// Slot 0 and any number not reached stay -1. With three tests it reads [-1, 4, 5, 6]. It
		/// is rebuilt on every resync and handed to the RunTest dialog.
		/// </summary>
		private int[] m_iSelectableDisplayRowToGridRowMapping;
		/// <summary>
		/// Count of test rows shown after the last resync, which is also the highest valid index
		/// into the mapping above.
		/// </summary>
		private int m_iLastDisplayRowNumber;
		#endregion Private Members

		#region Constructors
		/// <summary>
		/// InitializeComponent must run first because it creates grid1, which InitializeGrid and
		/// InitializeGridLiterals then configure.
		/// </summary>
		public ConfigurablePowerFactorPanel ()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent ();
			InitializeGrid ();
			InitializeGridLiterals ();
			// Keeps the Run button's enabled state in step with the user's row selection.
			grid1.SelectedRowChanged += grid1_SelectedRowChanged;
			// Make the panel fill the client area of its parent
			this.Dock = DockStyle.Fill;
		}
		#endregion Constructors

		#region Public
		/// <summary>
		/// Opens the run-test dialog in multiple-selection mode with the current
		/// display-to-grid-row mapping. When the dialog returns OK, the same path as a Run button
		/// click is taken, using whatever rows are selected in grid1.
		/// </summary>
		public override void F2RunTest ()
		{
			RunTest oRunTestDlg = new RunTest (grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
			DialogResult eResult = oRunTestDlg.ShowDialog();
			// The dialog is disposed as soon as its result is read, so nothing after this touches
			// it.
			oRunTestDlg.Dispose();
			if (eResult == DialogResult.OK)
			{
				RunButton_Clicked (null, null);
			}
		}
		#endregion Public

		#region Protected
		/// <summary>
		/// After the base load, the table banners are expanded and the Run button is set according
		/// to the initial (empty) selection.
		/// </summary>
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);
			ExpandTableBanners (new StyledGrid [] { grid1 });
			SetRunButtonEnabled (grid1);
		}
		/// <summary>
		/// The grid is laid out again on every layout pass of the panel, so it follows panel
		/// resizes.
		/// </summary>
		protected override void OnLayout (LayoutEventArgs e)
		{
			base.OnLayout (e);
			DoNewLayoutOneGrid (grid1);
		}
		#endregion Protected

		#region Event Handlers
		/// <summary>
		/// Fires on each selection change of grid1.
		/// </summary>
		private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
		{
			SetRunButtonEnabled(grid1);
		}
		/// <summary>
		/// Does nothing unless TestOldSession allows it. All four row validations must pass before
		/// any test runs. After a successful run, the rows that were run are selected again and the
		/// Run button state is refreshed.
		/// </summary>
		protected override void RunButton_Clicked (object oSender, EventArgs e)
		{
			if (!TestOldSession ())
				return;
			if (ValidateRows ())
			{
				Obsaro.SFRA6DataModel.DtaSession oCurrentSession = m_oModel.CurrentDtaSession;
				ConfigurablePowerFactorTestPlan oTestPlan = new ConfigurablePowerFactorTestPlan (DtaDispatcher.Model);
				List<int> oSelectedRows = GetSelectedRowsForTest (grid1, CENRGZ);
				// The sequencer receives the selected rows, the model's full test list and the
				// grid-to-display-row mapping. Completion and reselection happen only when it
				// returns true.
				if (oTestPlan.TestSequencer (oSelectedRows, m_oModel.GetConfigurablePowerFactorTestList (), GridRowToDisplayRow (grid1, CENRGZ)))
				{
					// Reports completion to the dispatcher before the selection is restored below.
					DtaDispatcher.TestCompleted ();
					for (int i = 0; i < oSelectedRows.Count; i++)
					{
						grid1.SelectRow (oSelectedRows[i] + CENRGZ);
					}
					SetRunButtonEnabled (grid1);
				}
			}
		}

		public void KbRun()
		{
		}
		/// <summary>
		/// The model reference is refreshed from the dispatcher before the grid is rebuilt, so the
		/// rebuild reads the current session's tests.
		/// </summary>
		protected override void ResyncToModel ()
		{
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel (grid1, true);
		}

		/// <summary>
		/// Rebuilds grid1 row by row from the test list. Column visibility is set first for the
		/// instrument mode, then results are recalculated, then every data row is removed and one
		/// row is added per test. Each row gets its styles, bindings and buttons. The oGrid and
		/// grid1 references are both used and refer to whichever grid the caller passes.
		/// </summary>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths) 
		{
			ConfigureHiddenCells ();
			// A fresh test plan over the current model is used only to recalculate results before
			// they are bound into the result cells.
			ConfigurablePowerFactorTestPlan oCalc = new ConfigurablePowerFactorTestPlan (m_oModel);
			RecalculateResults (oCalc);
			int iRow = RFIRST;
			SetupLossFactorHeadings (grid1, CSETUP, CPFMEAS, -1);
			// Sized count + 1 because display numbers start at 1. Slot 0 is never written.
			m_iSelectableDisplayRowToGridRowMapping = new int[m_oModel.GetConfigurablePowerFactorTestList().Count + 1];
			for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
			{
				m_iSelectableDisplayRowToGridRowMapping[i] = -1;
			}
			// Old selections are cleared before rows are removed, and the Run button is updated to
			// match the empty selection.
			DtaLeafPanelBase.ClearRowSelections(grid1);
			SetRunButtonEnabled(grid1);
			// Leaves only the three header rows. This also removes the designer's sample row 4
			// before real rows are added.
			grid1.RowCount = RFIRST - 1;
			m_iLastDisplayRowNumber = 0;
			// Rows are added in list order, so test index i lands on grid row RFIRST + i and shows
			// number i + 1.
			foreach (ConfigurablePowerFactorTest oConfigurablePowerFactorTest in m_oModel.GetConfigurablePowerFactorTestList ())
			{
				// A null entry ends the rebuild. Tests after it get no row, and their mapping
				// slots stay -1.
				if (oConfigurablePowerFactorTest == null)
					break;
				grid1.RowCount++;
				this.m_iLastDisplayRowNumber = this.m_iLastDisplayRowNumber + 1;
				// Example: the second test gets number 2 and grid row 5, so slot 2 holds 5.
				m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iRow;
				// The add and delete columns and every spacer column get the yellow gap style on
				// each new row.
				grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Cell(iRow, CADDBBTN));
				grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Cell(iRow, CDEL));
				grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Cell(iRow, CGAP1));
				grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Cell(iRow, CGAP2));
				grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Cell(iRow, CGAP3));
				grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Cell(iRow, CGAP4));
				grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Cell(iRow, CGAP5));
				grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Cell(iRow, CGAP6));

				// The # column and the result columns 19 to 23 (CRSLT to CCAPIND) are protected,
				// so the user cannot type into them.
				grid1.SetBaseStyle(EGridBaseStyle.Protected, GridRangeInfo.Cell(iRow, CNUM));
                grid1.SetBaseStyle(EGridBaseStyle.Protected, GridRangeInfo.Cells(iRow, CRSLT, iRow, CCAPIND));
                grid1.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cell(iRow, CM4100MODE));
                grid1.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cell(iRow, CRATINGS));

				// Energize columns 4 to 5 and measure columns 7 to 12 become checkboxes on each
				// row. Which of them are bound depends on the instrument mode below.
				oGrid.SetBaseStyle(EGridBaseStyle.Checkbox, GridRangeInfo.Cells (iRow, CENRGZ_HV1, iRow, CENRGZ_HV2));
				oGrid.SetBaseStyle(EGridBaseStyle.Checkbox, GridRangeInfo.Cells (iRow, CMEAS_HV1, iRow, CMEAS_MG));

				// The number shown is the running count, not read from the test.
				grid1[iRow, CNUM].Text = m_iLastDisplayRowNumber.ToString();
				grid1.SetTextBinding(iRow, CSPEC, this, null, oConfigurablePowerFactorTest, "Description", false);
				// Requested kV is bound with three decimals. Setup_HV_MinMax then sets the limits
				// for that cell.
				grid1.SetDecimalBinding (iRow, CTESTKV, this, null, oConfigurablePowerFactorTest, "RequestedTestkV", "0.000");
				Setup_HV_MinMax(grid1, iRow, CTESTKV);
				// Single mode binds only energize HV1 and measure M1, M2, M3 and MG, which are the
				// checkbox columns ConfigureHiddenCells leaves visible in that mode. Dual binds
				// all eight checkboxes. Advanced binds none and instead binds the test-mode combo.
				switch (DTAInstrument.InstrumentConfiguration)
				{
					case EHVMode.Single:
						oGrid.SetCheckBoxBinding (iRow, CENRGZ_HV1, this, null, oConfigurablePowerFactorTest, "M7Single_EHV1");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_M1, this, null, oConfigurablePowerFactorTest, "M7Single_MM1");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_M2, this, null, oConfigurablePowerFactorTest, "M7Single_MM2");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_M3, this, null, oConfigurablePowerFactorTest, "M7Single_MM3");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_MG, this, null, oConfigurablePowerFactorTest, "M7Single_MMG");
						break;
					case EHVMode.Dual:
						oGrid.SetCheckBoxBinding (iRow, CENRGZ_HV1, this, null, oConfigurablePowerFactorTest, "M7Dual_EHV1");
						oGrid.SetCheckBoxBinding (iRow, CENRGZ_HV2, this, null, oConfigurablePowerFactorTest, "M7Dual_EHV2");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_HV1, this, null, oConfigurablePowerFactorTest, "M7Dual_MHV1");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_HV2, this, null, oConfigurablePowerFactorTest, "M7Dual_MHV2");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_M1, this, null, oConfigurablePowerFactorTest, "M7Dual_MM1");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_M2, this, null, oConfigurablePowerFactorTest, "M7Dual_MM2");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_M3, this, null, oConfigurablePowerFactorTest, "M7Dual_MM3");
						oGrid.SetCheckBoxBinding (iRow, CMEAS_MG, this, null, oConfigurablePowerFactorTest, "M7Dual_MMG");
						break;
					case EHVMode.Advanced:
						// In Advanced mode the test-mode combo draws its values from the circuits
						// CircuitFactory returns for this test type and mode.
						ECircuitDescription[] allowableValues = CircuitFactory.GetCircuits (ETest.ConfigurablePF, EHVMode.Advanced);
						oGrid.SetEnumBindingList(iRow, CM4100MODE, this, null, oConfigurablePowerFactorTest, "M4100CircuitDescription", Dta7DataModelLib.Localizer, typeof(ECircuitDescription), 
							null, allowableValues);
						break;
				}
				// The list is built from the session's line frequency. Each candidate is added
				// only when it differs from the test's current line configuration, so the current
				// value never appears in the list. The values added for 60 Hz and 50 Hz include
				// the two per frequency that ValidateLineConfiguration warns about.
				List<ELineConfiguration> cAllowableInputs = new List<ELineConfiguration>();
				if (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60)
				{
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.ModulationNoResonator)
						cAllowableInputs.Add(ELineConfiguration.ModulationNoResonator);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.ActualValuesNoResonator)
						cAllowableInputs.Add(ELineConfiguration.ActualValuesNoResonator);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.BackgroundNoise)
						cAllowableInputs.Add(ELineConfiguration.BackgroundNoise);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.HighQ)
						cAllowableInputs.Add(ELineConfiguration.HighQ);
				}
				else if (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50)
				{
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.ActualValues)
						cAllowableInputs.Add(ELineConfiguration.ActualValues);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.ModulationWithResonator)
						cAllowableInputs.Add(ELineConfiguration.ModulationWithResonator);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.HighVoltageBackground)
						cAllowableInputs.Add(ELineConfiguration.HighVoltageBackground);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.M4100Mode)
						cAllowableInputs.Add(ELineConfiguration.M4100Mode);
				}
				// Advanced instruments get eight more candidates. The Contains checks stop
				// duplicates: at 60 Hz, BackgroundNoise and HighQ are already present and are not
				// added twice. At a frequency other than 50 or 60 Hz, only this block adds
				// entries.
				if (DTAInstrument.InstrumentConfiguration == EHVMode.Advanced)
				{
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.HighVoltageBackground && ! cAllowableInputs.Contains (ELineConfiguration.HighVoltageBackground))
						cAllowableInputs.Add(ELineConfiguration.HighVoltageBackground);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.BackgroundNoise && ! cAllowableInputs.Contains (ELineConfiguration.BackgroundNoise))
						cAllowableInputs.Add(ELineConfiguration.BackgroundNoise);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.M4100Mode && ! cAllowableInputs.Contains (ELineConfiguration.M4100Mode))
						cAllowableInputs.Add(ELineConfiguration.M4100Mode);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.HighQ && ! cAllowableInputs.Contains (ELineConfiguration.HighQ))
						cAllowableInputs.Add(ELineConfiguration.HighQ);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.M7Modulation && ! cAllowableInputs.Contains (ELineConfiguration.M7Modulation))
						cAllowableInputs.Add(ELineConfiguration.M7Modulation);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.M7ActualValues && ! cAllowableInputs.Contains (ELineConfiguration.M7ActualValues))
						cAllowableInputs.Add(ELineConfiguration.M7ActualValues);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.M7ModulationNoResonator && ! cAllowableInputs.Contains (ELineConfiguration.M7ModulationNoResonator))
						cAllowableInputs.Add(ELineConfiguration.M7ModulationNoResonator);
					if (oConfigurablePowerFactorTest.LineConfiguration != ELineConfiguration.M7ActualValuesNoResonator && ! cAllowableInputs.Contains (ELineConfiguration.M7ActualValuesNoResonator))
						cAllowableInputs.Add(ELineConfiguration.M7ActualValuesNoResonator);
				}

				// The line-configuration column is an enum binding, localized through the
				// data-model localizer, with cAllowableInputs passed as its last argument.
				grid1.SetEnumBinding(iRow, CSUPPR, this, null, oConfigurablePowerFactorTest, "LineConfiguration", Dta7DataModelLib.Localizer, typeof(ELineConfiguration), null,
					cAllowableInputs);
				// Measured kV, mA and watts are bound with three decimals. The designer styles
				// them read-only, and the row styling above protects them.
				grid1.SetDecimalBinding (iRow, CACTUALKV, this, null, oConfigurablePowerFactorTest, "TestkV", "0.000");
				grid1.SetDecimalBinding (iRow, CMAMPS, this, null, oConfigurablePowerFactorTest, "mA", "0.000");
				grid1.SetDecimalBinding (iRow, CWATTS, this, null, oConfigurablePowerFactorTest, "Watts", "0.000");
				SetupLossFactorCells (grid1, iRow, CPFMEAS, -1, oConfigurablePowerFactorTest);
                // Cap/Ind is written once as a cell value from FormattedCapInd rather than bound
                // to a property.
                grid1.SetCellValue(iRow, CCAPIND, oConfigurablePowerFactorTest.FormattedCapInd);
				SetupTesterRatingCells(grid1, iRow, CRATINGS, oConfigurablePowerFactorTest);
				SetupInlineNoteCells (grid1, iRow, CNOTES, CNOTESBUTTON, oConfigurablePowerFactorTest);
				// Each row's delete button carries the "DROP" tag that CellChanged matches.
				SetDeleteButtons(iRow, iRow, CDEL, grid1, SR.TestPlan_DeleteTest, "DROP");
				iRow += 1;
			}
			// Runs after all rows exist, so the line-configuration column is sized to the longest
			// text it now holds.
			oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CSUPPR));
		}

		/// <summary>
		/// Handles grid edits and button clicks by data-member name or tag. A flag is set per kind
		/// of change, and the model-changed flag is reported for every call. An added row then
		/// takes focus, or the edited row is selected.
		/// </summary>
		public void CellChanged (BoundGrid oSrcGrid, int ixRow, int ixCol, Object oDataSource, string sDataMember, Object oTag, Object oNewValue, Object oOldValue)
		{
			bool bModelChanged = false;
			bool bSelectRow = false;
			bool bAddRow = false;
			bool bRunTest = false;

			// Any data member not listed, such as the measure M1 to MG checkboxes or the kV and
			// description cells, leaves every flag false.
			switch(sDataMember)
			{
				// A correction-factor change sets all three flags except bAddRow, so the row is
				// selected and the run routine is called after the change is reported.
				case "CorrectionFactor":
					bRunTest = bSelectRow = bModelChanged = true; 
					break;
				case "ADD":												// Always add rows to the bottom
					// The flag passed tells the model whether the instrument is in single mode.
					DtaDispatcher.Model.AddConfigurablePowerFactorTest (DTAInstrument.InstrumentConfiguration == EHVMode.Single);
					int iNumberOfDataRows = m_oModel.GetConfigurablePowerFactorTestList().Count;
					// The count already includes the new test, so its row is RFIRST + count - 1.
					// With three tests after the add, that is row 6.
					int iNewRow = RFIRST + iNumberOfDataRows-1;
					grid1.CurrentCell.Activate (iNewRow, CSPEC, (GridSetCurrentCellOptions)8);
					bModelChanged = bAddRow = true;
					break;
				// The row is highlighted before asking. Only a Yes deletes.
				case "DROP":
					HighlightRow(grid1, ixRow);
					if (DialogResult.Yes == MessageBox.Show (SR.TestPlanMiscOverall_ConfirmDelete, "", MessageBoxButtons.YesNo))			
					{
                        // Converts the clicked grid row to a zero-based test index. Row 5 deletes
                        // test 1.
                        int iTestIndex = ixRow - RFIRST;
                        DtaDispatcher.Model.DeleteConfigurablePowerFactorTest(iTestIndex);
					}
					// This is set whether or not the user confirmed the delete.
					bModelChanged = true;
					break;
				// Only these energize and measure-HV checkbox members mark the model changed.
				case "M7Dual_EHV1":
				case "M7Dual_EHV2":
				case "M7Dual_MHV1":
				case "M7Dual_MHV2":
				case "M7Single_EHV1":
					bModelChanged = true;
					break;
			}
			// Called on every change, with false when nothing in the switch matched.
			NotifyModelChanged (bModelChanged);
			// After an add, selections are cleared and the grid scrolls to its last row's specimen
			// cell. Otherwise only a correction-factor change selects the edited row.
			if (bAddRow)
			{
				DtaLeafPanelBase.ClearRowSelections(oSrcGrid);
				ScrollGridAndFocus (oSrcGrid, oSrcGrid.RowCount, CSPEC);
			}
			else if (bSelectRow)
			{
				oSrcGrid.SelectRow (ixRow);
			}
			if (bRunTest)
			{
				KbRun();
			}
		}
		#endregion Event Handlers

		#region Private
		/// <summary>
		/// One-time grid setup wrapped in BeginUpdate/EndUpdate so the changes are applied
		/// together. It runs after InitializeComponent, so the UseNewLayoutApproach value set here
		/// replaces the designer's false.
		/// </summary>
		private void InitializeGrid ()
		{
			grid1.BeginUpdate ();
			// Row 0 and column 0 are hidden, leaving row 1 and column 1 as the first visible ones.
			grid1.HideRows[0] = grid1.HideCols[0] = true;

			grid1.UseNewLayoutApproach = true;
			///////////////////////
			// Column Definition //
			///////////////////////
			grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Col(CADDBBTN));
			grid1.SetBaseStyle(EGridBaseStyle.YellowGap, GridRangeInfo.Col(CDEL));
			// The three header rows (RFIRST - 1) stay frozen while data rows scroll.
			grid1.Rows.FrozenCount = RFIRST-1;
			// The add button sits in row 3, column 1, and carries the "ADD" tag that CellChanged
			// matches.
			BuildAddaRowButton(RADDBTN, RADDBTN, CADDBBTN, grid1, SR.TestPlan_AddTest, "ADD");
			// Row selection is disabled here. The row count, marker column and drop-down height
			// (40 entries) are set below, before the ratings and notes columns are configured.
			grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;
			grid1.HeaderRowCount = RADDBTN;
			grid1.MarkerColumn = CADDBBTN;
			grid1.DropDownRowCount = 40;
			ConfigureTesterRatingsColumns(grid1, CRATINGS);
			ConfigureInlineNotesCells(grid1, CNOTES);
			grid1.EndUpdate(false);
		}
		/// <summary>
		/// Replaces the designer's placeholder header texts with localized strings. Row 1 holds the
		/// group banners, row 2 the column names, and row 3 the lead labels under the energize and
		/// measure groups.
		/// </summary>
		private void InitializeGridLiterals ()
		{
			grid1 [RHDR1, CSETUP].Text = SR.TestPlanDiag_Setup;
			grid1 [RHDR1, CRSLT].Text = SR.TestPlanDiag_Results;

			grid1 [RHDR2, CENRGZ].Text = SR.TestPlanDiag_Energize;
			grid1 [RHDR2, CMEASURE].Text = SR.TestPlanDiag_Measure;
			grid1 [RHDR2, CNUM].Text = SR.TestPlanDiag_Num;
			grid1 [RHDR2, CSPEC].Text = SR.TestPlanDiag_Specimen;
			grid1 [RHDR2, CM4100MODE].Text = SR.TestPlanDiag_M4100Mode;

			// The same HV1 and HV2 labels are used under both the energize and the measure groups.
			grid1 [RHDR3, CENRGZ_HV1].Text = SR.TestPlanPTOverall_HV1;
			grid1 [RHDR3, CENRGZ_HV2].Text = SR.TestPlanPTOverall_HV2;
			grid1 [RHDR3, CMEAS_HV1].Text = SR.TestPlanPTOverall_HV1;
			grid1 [RHDR3, CMEAS_HV2].Text = SR.TestPlanPTOverall_HV2;
			grid1 [RHDR3, CMEAS_M1].Text = SR.TestPlanPTOverall_M1;
			grid1 [RHDR3, CMEAS_M2].Text = SR.TestPlanPTOverall_M2;
			grid1 [RHDR3, CMEAS_M3].Text = SR.TestPlanPTOverall_M3;
			grid1 [RHDR3, CMEAS_MG].Text = SR.TestPlanPTOverall_MG;
			grid1 [RHDR2, CTESTKV].Text = SR.Common_TestkV;
			grid1 [RHDR2, CACTUALKV].Text = SR.TestPlanPTOverall_V;
			grid1 [RHDR2, CMAMPS].Text = SR.TestPlanDiag_Amps;
			grid1 [RHDR2, CWATTS].Text = SR.TestPlanDiag_Watts;
			grid1 [RHDR2, CPFMEAS].Text = SR.TestPlanDiag_MeasuredPF;
			grid1 [RHDR2, CCAPIND].Text = SR.ExtRef_CapInd;
			grid1 [RHDR2, CSUPPR].Text = SR.TestPlanMiscOverall_LineConfiguration;

			grid1.SetCellValue (RHDR1, CRATINGS, SR.Rtgs_Title);
			grid1.SetCellValue (RHDR2, CRATINGS, SR.Rtgs_User);

			InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
		}
		/// <summary>
		/// Sets which lead and test-mode columns (4 to 13) show for the current instrument mode.
		/// Everything is shown first, so switching modes between resyncs leaves no stale hidden
		/// columns.
		/// </summary>
		private void ConfigureHiddenCells()
		{
			grid1.BeginUpdate();
			//Start by showing all columns
			for (int iCol = CENRGZ_HV1; iCol <= CM4100MODE; iCol++)
				grid1.HideCols[iCol] = false;
			// Single mode hides the test-mode column, measure HV1 and HV2, and energize HV2. Dual
			// hides only the test-mode column. A mode not listed keeps all of them visible.
			switch(DTAInstrument.InstrumentConfiguration)
			{
				case EHVMode.Single:
					grid1.HideCols[CM4100MODE] = grid1.HideCols[CMEAS_HV1] = grid1.HideCols[CMEAS_HV2] = grid1.HideCols[CENRGZ_HV2] = true;
					break;
				case EHVMode.Dual:
					grid1.HideCols[CM4100MODE] = true;
					break;
				case EHVMode.Advanced:
					// Advanced mode hides columns 4 to 12 (the loop stops before CM4100MODE),
					// leaving only the test-mode column of this block visible.
					for (int iCol = CENRGZ_HV1; iCol < CM4100MODE; iCol++)
						grid1.HideCols[iCol] = true;
					break;
			}
			
			grid1.EndUpdate();
		}
		/// <summary>
		/// Maps each selected grid row to its zero-based test index. Selected rows 4 and 6 give [0,
		/// 2].
		/// </summary>
		private int[] GetSelectedRowsForTest()
		{
			int [] aRows = new int[grid1.SelectedRows.Count];
			for (int i = 0; i < grid1.SelectedRows.Count; i++)
			{
				aRows[i] = GridRowToTestRow(grid1.SelectedRows[i]);
			}
			return aRows;
		}
		/// <summary>
		/// The checks run in a fixed order and stop at the first failure, so at most one message is
		/// shown per attempt. The line-configuration check runs last; it is a warning the user can
		/// accept.
		/// </summary>
		bool ValidateRows()
		{
			if (! ValidateSpecimen()) return false;
			if (! ValidateVoltage()) return false;
			if (! ValidateCircuitDescription ()) return false;
			return ValidateLineConfiguration();
		}
		/// <summary>
		/// Collects the 1-based numbers of selected tests whose circuit for the current instrument
		/// mode is None. They are joined as "2, 5" and shown in one error message.
		/// </summary>
		bool ValidateCircuitDescription()
		{
			string sInvalidRows = string.Empty;
			int count = 0;
			bool bIsValid = true;
			foreach (int iRow in grid1.SelectedRows)
			{
				int iTestRow = GridRowToTestRow(iRow);
				// The circuit is asked for with the instrument configuration, so the same row can
				// be valid in one mode and not in another.
				if (m_oModel.GetConfigurablePowerFactorTestList()[iTestRow].GetCircuit(DTAInstrument.InstrumentConfiguration) == ECircuitDescription.None)
				{
					if (count > 0)
					{
						sInvalidRows += ", ";
					}
					// Test index plus one is the number the user sees in the # column.
					sInvalidRows += (iTestRow + 1).ToString();
					count++;
				}
			}
			if (count > 0)
			{
				// The wording names the test mode in Advanced mode and the test leads otherwise,
				// and switches to the plural form when more than one row fails.
				string sMessage = DTAInstrument.InstrumentConfiguration == EHVMode.Advanced ? SR.TestPlanOverall_OneInvalidTestMode : SR.TestPlanOverall_OneInvalidTestLeads;
				if (count > 1)
					sMessage = DTAInstrument.InstrumentConfiguration == EHVMode.Advanced ? SR.TestPlanOverall_MultipleInvalidTestMode : SR.TestPlanOverall_MultipleInvalidTestLeads;

				ShowMessage (string.Format (sMessage, sInvalidRows));
				bIsValid = false;
			}
			return bIsValid;
		}
		/// <summary>
		/// Modal error box with the localized Error caption and an OK button.
		/// </summary>
		void ShowMessage(string sMsg)
		{
			MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// Fails any selected test whose requested kV is double.MinValue or exactly 0, and lists
		/// them by display number.
		/// </summary>
		bool ValidateVoltage()
		{
			bool bIsValid = true;
			List<int> cInvalidRows = new List<int>();
			foreach (int iRow in grid1.SelectedRows)
			{
				int iTestRow = GridRowToTestRow(iRow);
				ConfigurablePowerFactorTest oCurrentRow = m_oModel.GetConfigurablePowerFactorTestList()[iTestRow];
				// Both values count as "no voltage entered".
				if (oCurrentRow.RequestedTestkV == double.MinValue || oCurrentRow.RequestedTestkV == 0)
				{
					bIsValid = false;
					cInvalidRows.Add(iTestRow + 1);
				}
			}

			if (!bIsValid)
				ShowMessage(FormatErrorMsg(cInvalidRows, SR.TestPlanMiscOverall_TestV));

			return bIsValid;
		}

		/// <summary>
		/// Fails any selected test whose description is empty, and lists them by display number.
		/// </summary>
		bool ValidateSpecimen()
		{
			bool bIsValid = true;
			List<int> cInvalidRows = new List<int>();
			foreach (int iRow in grid1.SelectedRows)
			{
				int iTestRow = GridRowToTestRow(iRow);
				ConfigurablePowerFactorTest oCurrentRow = m_oModel.GetConfigurablePowerFactorTestList()[iTestRow];
				if (oCurrentRow.Description == String.Empty || oCurrentRow.Description.Length == 0)
				{
					bIsValid = false;
					cInvalidRows.Add(iTestRow + 1);
				}
			}

			if (!bIsValid)
				ShowMessage(FormatErrorMsg(cInvalidRows, SR.TestPlanDiag_Specimen));

			return bIsValid;
		}

		/// <summary>
		/// Warns about selected tests whose line configuration is one of two values per line
		/// frequency. Answering Yes accepts the selection anyway. At a frequency other than 50 or
		/// 60 Hz nothing is flagged.
		/// </summary>
		private bool ValidateLineConfiguration()
		{
			bool bIsValid = true;
			List<int> cInvalidRows = new List<int>();
			foreach (int iRow in grid1.SelectedRows)
			{
				int iTestRow = GridRowToTestRow(iRow);
				ConfigurablePowerFactorTest oCurrentRow = m_oModel.GetConfigurablePowerFactorTestList()[iTestRow];

				// At 60 Hz the flagged values are ModulationNoResonator and
				// ActualValuesNoResonator. At 50 Hz they are ActualValues and
				// ModulationWithResonator.
				if (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60)
				{
					if (oCurrentRow.LineConfiguration == ELineConfiguration.ModulationNoResonator
						|| oCurrentRow.LineConfiguration == ELineConfiguration.ActualValuesNoResonator)
					{
						bIsValid = false;
						cInvalidRows.Add(iTestRow + 1);
					}
				}
				else if (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50)
				{
					if (oCurrentRow.LineConfiguration == ELineConfiguration.ActualValues
						|| oCurrentRow.LineConfiguration == ELineConfiguration.ModulationWithResonator)
					{
						bIsValid = false;
						cInvalidRows.Add(iTestRow + 1);
					}
				}
			}

			// This block is reached only with at least one flagged row, so cInvalidRows[0] exists.
			if (!bIsValid)
			{
				// One row is shown as a bare number. More rows use the "and" form from
				// FormatRowNumbers.
				string sRows = cInvalidRows.Count > 1 ? FormatRowNumbers(cInvalidRows) : cInvalidRows[0].ToString();
				// Yes turns the result back to true. No or closing the box leaves it false, and
				// the run stops.
				if (MessageBox.Show(string.Format(SR.TestPlanMiscOverall_LineConfigurationWarning, sRows), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					bIsValid = true;
			}

			return bIsValid;
		}

		/// <summary>
		/// Builds the error text for one field. One row uses the two-value format with that row's
		/// number. More rows use the all-rows format with the "and" list. An empty list gives an
		/// empty string, but the callers here only call it after a failure.
		/// </summary>
		string FormatErrorMsg (List<int> cInvalidRows, string sField)
		{
			string sMessage = string.Empty;
			if (cInvalidRows.Count == 1)
			{
				sMessage = string.Format (SR.TestPlanDiag_ErrorTwoValues, sField, cInvalidRows [0]);
			}
			else if (cInvalidRows.Count > 1)
			{
				sMessage = string.Format(SR.TestPlanDiag_ErrorAll, sField, FormatRowNumbers(cInvalidRows));
			}

			return sMessage;
		}

		/// <summary>
		/// Joins display numbers with ", " and puts the localized "and" word before the last one.
		/// For [1, 4, 7] this gives "1, 4, &lt;and&gt; 7".
		/// </summary>
		string FormatRowNumbers(List<int> cInvalidRows)
		{
			StringBuilder sbRowNums = new StringBuilder();
			int ixRow = 0;
			foreach (int iRow in cInvalidRows)
			{
				// Every number except the last is followed by ", ".
				if (ixRow != cInvalidRows.Count-1)
				{
					sbRowNums.Append(iRow).Append(", ");
				}
				else
				{
					// With exactly two numbers, the single comma is removed, so [2, 5] becomes "2
					// <and> 5".
					if (cInvalidRows.Count == 2)
					{
						sbRowNums.Replace(",", "");
					}
					else
					{
						sbRowNums.Length = sbRowNums.Length;
					}
					// The last number is appended after the "and" word and a space.
					sbRowNums.Append(SR.TestPlanDiag_ErrorAnd).Append(" ").Append(iRow);
				}

				ixRow++;
			}
			return sbRowNums.ToString();
		}

		/// <summary>
		/// Grid row 6 gives test index 2.
		/// </summary>
		private int GridRowToTestRow(int iRow)
		{
			return iRow - RFIRST;
		}
		#endregion Private
		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private Obsaro.UI.Grid.BoundGrid grid1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			// Designer-generated layout: column widths, header cell merges, and range styles for
			// the header rows and one sample data row.
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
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
			// grid1 is created here. Every method in the class uses it afterwards.
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(10));
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.RestoreCurrentCell;
			// There are 31 width entries, covering column 0 through column 30. Width 5 marks the
			// spacer columns 6, 14, 16, 18, 24 and 27.
			this.grid1.ColCount = 30;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 124),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 331),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 88),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(28, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(29, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(30, 20)});
			// Covered ranges merge header cells. For example, row 1 columns 2 to 17 form the setup
			// banner, row 1 columns 19 to 23 the results banner, and column 18 is merged from row
			// 1 through row 4.
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 28, 1, 29),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 3, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 22, 3, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 29, 3, 29),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 28, 3, 28),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 25, 1, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 25, 3, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 15, 3, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 23, 3, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 20, 3, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 21, 3, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 13, 3, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 19, 1, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 2, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 18, 4, 18),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 3, 17)});
			this.grid1.DefaultColWidth = 100;
			this.grid1.DefaultRowHeight = 23;
			this.grid1.ForceGridToExactSize = false;
			this.grid1.ForceVerticalFitToParent = false;
			this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1.HighlightFrozenLine = false;
			this.grid1.HMargin = 10;
			this.grid1.HorizontalThumbTrack = true;
			this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
			this.grid1.HScrollPixel = true;
			this.grid1.Location = new System.Drawing.Point(0, 97);
			this.grid1.Margin = new System.Windows.Forms.Padding(4);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.grid1.Properties.MarkColHeader = false;
			this.grid1.Properties.MarkRowHeader = false;
			// Columns 1 and 30 share the grid's AliceBlue background, and the spacer columns get
			// the Invisible style.
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
			gridRangeStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(6);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(13);
			gridRangeStyle4.StyleInfo.AutoSize = false;
			gridRangeStyle4.StyleInfo.WrapText = true;
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(14);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(15);
			gridRangeStyle6.StyleInfo.AutoSize = true;
			gridRangeStyle6.StyleInfo.WrapText = false;
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(16);
			gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(24);
			gridRangeStyle9.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(27);
			gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(30);
			gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			// Texts beginning with "$" are design-time placeholders. InitializeGridLiterals
			// overwrites those it covers, such as "$Setup", "$Test Mode" and "$Tester", with
			// localized strings.
			gridRangeStyle12.StyleInfo.Text = "$Setup";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 18);
			gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 19);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.StyleInfo.Text = "$Results";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 20);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle15.StyleInfo.Text = "";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 21, 1, 23);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 24);
			gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 25);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle18.StyleInfo.Text = "$Rating";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 27);
			gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 28);
			gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle20.StyleInfo.Text = "$Notes";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 29);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle22.StyleInfo.Text = "#";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle23.StyleInfo.Text = "$Specimen";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle24.StyleInfo.Text = "$Energize";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle25.StyleInfo.Text = "$Measure";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
			gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle26.StyleInfo.Text = "$Test Mode";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 15, 3, 15);
			gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle27.StyleInfo.Text = "$Line Configuration";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
			gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
			// At runtime InitializeGridLiterals replaces this with Common_TestkV, and "$Test kV"
			// in column 19 with TestPlanPTOverall_V.
			gridRangeStyle28.StyleInfo.Text = "$kV";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
			gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle29.StyleInfo.Text = "$Test kV";
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 20);
			gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle30.StyleInfo.Text = "$mA";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
			gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle31.StyleInfo.Text = "$Watts";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
			gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle32.StyleInfo.Text = "%PF Meas.";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 23);
			gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle33.StyleInfo.Text = "$Cap. / Ind.";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 25);
			gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle34.StyleInfo.Text = "$Tester";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 28, 2, 29);
			gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
			gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader4";
			gridRangeStyle36.StyleInfo.Text = "$HV1";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
			gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader4";
			gridRangeStyle37.StyleInfo.Text = "$HV2";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
			gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader4";
			gridRangeStyle38.StyleInfo.Text = "$HV1";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
			gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader4";
			gridRangeStyle39.StyleInfo.Text = "$HV2";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
			gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader4";
			gridRangeStyle40.StyleInfo.Text = "$M1";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
			gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader4";
			gridRangeStyle41.StyleInfo.Text = "$M2";
			gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
			gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader4";
			gridRangeStyle42.StyleInfo.Text = "$M3";
			gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
			gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader4";
			gridRangeStyle43.StyleInfo.Text = "$MG";
			gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
			gridRangeStyle44.StyleInfo.Text = "";
			gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 25);
			gridRangeStyle45.StyleInfo.Text = "";
			// Styles from here through gridRangeStyle54 are for row 4, the first data row.
			// ResyncGridToModel trims rows back to three before adding real rows and styling them.
			gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle46.StyleInfo.Text = "1";
			gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
			gridRangeStyle47.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 4, 5);
			gridRangeStyle48.StyleInfo.BaseStyle = "Checkbox";
			gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 4, 12);
			gridRangeStyle49.StyleInfo.BaseStyle = "Checkbox";
			gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 13);
			gridRangeStyle50.StyleInfo.WrapText = false;
			gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 15);
			gridRangeStyle51.StyleInfo.BaseStyle = "ComboExclusive";
			// This sample line-configuration text is overwritten by the binding set in
			// ResyncGridToModel.
			gridRangeStyle51.StyleInfo.Text = "$Actual values, Line Freq. Modulation with Resonator, 60 Hz";
			gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 19, 4, 22);
			gridRangeStyle52.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 23);
			gridRangeStyle53.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle53.StyleInfo.Text = "";
			gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 26);
			gridRangeStyle54.StyleInfo.BaseStyle = "Invisible";
			this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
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
			this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid)
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnlyHeader)));
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// Three header rows plus one sample row. ResyncGridToModel resets this to RFIRST - 1
			// before rebuilding.
			this.grid1.RowCount = 4;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 34),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 21)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.grid1.Size = new System.Drawing.Size(1156, 341);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 6;
			this.grid1.ThemesEnabled = true;
			// InitializeGrid sets this back to true after this method runs.
			this.grid1.UseNewLayoutApproach = false;
			this.grid1.UseRightToLeftCompatibleTextBox = true;
			this.grid1.VerticalThumbTrack = true;
			this.grid1.VMargin = 10;
			this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
			this.grid1.VScrollPixel = true;
			this.grid1.WatermarkString = null;
			this.grid1.WrapByColumns = false;
			// 
			// ConfigurablePowerFactorPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			// grid1 is the panel's child control here and is placed first in the child order just
			// below.
			this.Controls.Add(this.grid1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ConfigurablePowerFactorPanel";
			this.Size = new System.Drawing.Size(1160, 590);
			this.Controls.SetChildIndex(this.grid1, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion
	}
}
