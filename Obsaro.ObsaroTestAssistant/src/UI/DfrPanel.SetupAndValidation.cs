/*
 * Builds and labels the DFR setup grids (overall, bushing, miscellaneous) and the tabulation grid,
 * fills the link bar, starts test runs, checks the selected setup rows before a run, and edits a
 * test's frequency points through a popup list. On every grid, row 0 and column 0 are hidden, and
 * the top grid rows hold titles and two-level column headers. Model tests begin at grid row 5, so
 * grid row 5 maps to model index 0, and validation messages show that index plus one. The
 * frequency popup carries its DfrTestBase in its Tag; when it closes with Done, the chosen points
 * are written back to that test and NotifyModelChanged(true) is raised.
 */
using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using CysaRo;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.IO;

namespace Obsaro.ObsaroTestAssistant.UI {
    /// <summary>
    /// Panel for setting up, running and tabulating DFR tests.
    /// </summary>
	public partial class DfrPanel : DtaInnerTestRunPanelBase, ICellChangeListener {
        #region InitializeSetupBushingGrid
        /// <summary>
        /// perform grid setup for each grid
        /// </summary>
        private void InitializeSetupBushingGrid()
        {
            // BeginUpdate batches all the settings below into one repaint, which happens at
            // EndUpdate(false).
            bushingGrid.BeginUpdate();
            
            //Grid Settings
            bushingGrid.HideRows[0] = bushingGrid.HideCols[0] = true;
	
			// The grid is sized vertically to its parent and uses the older layout approach, the
			// same as the miscellaneous and tabulation grids.
			bushingGrid.ForceVerticalFitToParent = true;
			bushingGrid.UseNewLayoutApproach = false;
			// Four frozen rows match HeaderRowCount below, so the title and column header rows
			// stay visible while test rows scroll.
			bushingGrid.Rows.FrozenCount = 4;

			// Row selection mode is disabled on this setup grid, whereas the tabulation grid uses
			// Single.
			bushingGrid.RowSelectionMode = EGridRowSelectionMode.Disabled;

			bushingGrid.HeaderRowCount = 4;
			bushingGrid.MarkerColumn = 1;
			bushingGrid.DropDownRowCount = 25;

            // The add-test button is built inside the same BeginUpdate/EndUpdate block, so it
            // appears in the same repaint as the grid settings.
            BuildAddaRowButton(4, 4, 1, bushingGrid, SR.TestPlan_AddTest, new string[] { "ADD" });

			// clean up after update and reset CurrentCell
			bushingGrid.EndUpdate(false);
        }
        #endregion

        #region InitializeSetupMiscGrid
        /// <summary>
        /// perform grid setup for each grid
        /// </summary>
        private void InitializeSetupMiscGrid()
        {
            // The settings match the bushing grid exactly: four frozen header rows, marker column
            // 1 and 25-row drop-downs.
            miscGrid.BeginUpdate();
			//Grid Settings
			miscGrid.HideRows[0] = miscGrid.HideCols[0] = true;
			
			miscGrid.ForceVerticalFitToParent = true;
			miscGrid.UseNewLayoutApproach = false;
			miscGrid.Rows.FrozenCount = 4;

			miscGrid.RowSelectionMode = EGridRowSelectionMode.Disabled;

			miscGrid.HeaderRowCount = 4;
			miscGrid.MarkerColumn = 1;
			miscGrid.DropDownRowCount = 25;

            BuildAddaRowButton(4, 4, 1, miscGrid, SR.TestPlan_AddTest, new string[] { "ADD" });

            // clean up after update and reset CurrentCell
            miscGrid.EndUpdate(false);
        }
        #endregion

        #region InitializeTabulationGrid

        /// <summary>
        /// Initialize the tabulation grid's properties
        /// </summary>
		private void InitializeTabulationGrid() {
			// The tabulation grid starts with five rows, all frozen, so its header block stays
			// fixed when measurement rows are added later.
			gridTabulation.BeginUpdate();

			gridTabulation.HideRows[0] = gridTabulation.HideCols[0] = true;

			gridTabulation.ForceVerticalFitToParent = true;
			gridTabulation.RowCount = 5;
			// Single selection lets one tabulated row be chosen at a time.
			gridTabulation.RowSelectionMode = EGridRowSelectionMode.Single;

			gridTabulation.UseNewLayoutApproach = false;
			gridTabulation.Rows.FrozenCount = 5;

			gridTabulation.MarkerColumn = 1;
			gridTabulation.DropDownRowCount = 25;

            // Every column after column 2 is given the width of column 2, with 80 used until
            // column 2's entry is reached.
            Syncfusion.Windows.Forms.Grid.GridColWidthCollection oColWidths = gridTabulation.ColWidthEntries;
            int nWidth = 80;
            // Entries are visited in collection order. For example, if column 2 is 120 wide and
            // its entry comes first, columns 3 and up become 120; any entry above 2 seen before it
            // gets 80.
            foreach (Syncfusion.Windows.Forms.Grid.GridColWidth oColWidth in oColWidths)
            {
                if (oColWidth.ColIndex == 2)
                {
                    nWidth = oColWidth.Width;
                }
                if (oColWidth.ColIndex > 2)
                {
                    oColWidth.Width = nWidth;
                }
            }
			
			gridTabulation.EndUpdate(false);
		}
        #endregion

        #region InitializeLinkBarControl
        private void InitializeLinkBarControl()
        {
            // Links are added in a fixed order of Setup, Plot and Table, and Analyze is added last
            // when allowed.
            StringCollection cLinks = new StringCollection();
            cLinks.Add(SR.TestDFR_LinkSetup);
            cLinks.Add(SR.TestDFR_LinkPlot);
            cLinks.Add(SR.TestDFR_LinkTable);
            // Only the Helios, Argus, Delos and Poseidon apparatus types get the Analyze link;
            // every other type falls to the default case with three links.
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.Helios:
                case EApparatus.Argus:
                case EApparatus.Delos:
                case EApparatus.Poseidon:
                    {
                        cLinks.Add(SR.TestDFR_LinkAnalyze);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // The StringCollection is copied into a plain array because InitializeToolStrips takes
            // a string[].
            string[] cLinkArray = new string[cLinks.Count];
            cLinks.CopyTo(cLinkArray, 0);
            ctrlLinkBar.InitializeToolStrips(cLinkArray);
            // Handlers are attached after InitializeToolStrips has created the labels, and every
            // label shares the one LinkBarCtrl_Click handler.
            foreach (ToolStripLabel toolStripLink in ctrlLinkBar.GetToolStripLabels())
            {
                toolStripLink.Click += LinkBarCtrl_Click;
            }
        }
        #endregion

        #region InitializeGridLiterals

        /// <summary>
        /// Initialize the strings on the this page.
        /// </summary>
		private void InitializeGridLiterals()
        {
            // Each grid has its own literal method because the grids use different column
            // positions for the same headers.
            InitializeSetupOverallGridLiterals();
            InitializeSetupBushingGridLiterals();
            InitializeSetupMiscGridLiterals();
            InitializeTabulationGridLiterals();
		}
        #endregion

        #region InitializeSetupOverallGridLiterals

        /// <summary>
        /// Initialize the strings on the Overall grid.
        /// </summary>
		private void InitializeSetupOverallGridLiterals() {
			// Row 1 holds the grid title, and row 2 holds the Setup and Results section headers,
			// with Results starting at column 17.
			overallGrid[1, 2].Text = SR.TestDFR_Overall;
			overallGrid[2, 2].Text = SR.Common_SetupHeader;
			overallGrid[2, 17].Text = SR.Common_ResultsHeader;
            overallGrid[3, 2].Text = "#";
            // Group headers sit on row 3 with their sub-headers on row 4 below, for example Test
            // Leads over Energize and Measure.
            overallGrid[3, 3].Text = SR.TestDFR_TestLeads;
            overallGrid[4, 3].Text = SR.Common_EnergizeHeader;
            overallGrid[4, 4].Text = SR.Common_MeasureHeader;
            overallGrid[3, 6].Text = SR.TestDFR_InsulationHeader;
            overallGrid[3, 7].Text = SR.TestDFR_Voltage;
            overallGrid[3, 8].Text = SR.TestDFR_Frequencies;
            overallGrid[4, 8].Text = SR.TestDFR_StartFrequencyHeader;
            overallGrid[4, 9].Text = SR.TestDFR_StopFrequencyHeader;
            overallGrid[3, 11].Text = SR.TestDFR_FastDFR;
            overallGrid[4, 11].Text = SR.TestDFR_Enable;
            overallGrid[4, 12].Text = SR.TestDFR_CyclePct;
            overallGrid[3, 13].Text = SR.TestDFR_TimeEstimate;
            overallGrid[3, 14].Text = SR.TestDFR_GeomCapHeader;
            overallGrid[3, 17].Text = SR.TestDFR_Temperature;
            overallGrid[4, 17].Text = SR.TestDFR_StartTemp;
            overallGrid[4, 18].Text = SR.TestDFR_EndTemp;
            overallGrid[3, 19].Text = SR.TestDFR_Moisture;
            // The power-factor header is built by inserting the localized name of the session line
            // frequency into the SR.TestDFR_PFPct format string.
            String sLabel = String.Format(SR.TestDFR_PFPct, CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), Dta.SessionPreferences.LineFrequency));
            overallGrid[3, 20].Text = sLabel;
			// The conductivity column is addressed by the COCONDUCTIVITY constant instead of a
			// literal column number; it exists only on the overall grid.
			overallGrid[3, COCONDUCTIVITY].Text = SR.TestDFR_Conductivity;		
		}
        #endregion

        #region InitializeSetupBushingGridLiterals

        /// <summary>
        /// Initialize the strings on the grid.
        /// </summary>
		private void InitializeSetupBushingGridLiterals()
        {
            // The bushing grid is shifted one column to the right from column 3 onward, because
            // column 3 holds the bushing designation; its results start at column 16, and it has
            // no geometric capacitance or moisture column.
            bushingGrid[1, 2].Text = SR.TestDFR_Bushings;
            bushingGrid[2, 2].Text = SR.Common_SetupHeader;
            bushingGrid[2, 16].Text = SR.Common_ResultsHeader;
            bushingGrid[3, 2].Text = "#";
            bushingGrid[3, 3].Text = SR.TestDFR_BushingDesignation;
            bushingGrid[3, 4].Text = SR.TestDFR_TestLeads;
            bushingGrid[4, 4].Text = SR.Common_EnergizeHeader;
			bushingGrid[4, 5].Text = SR.Common_MeasureHeader;
            bushingGrid[3, 7].Text = SR.TestDFR_InsulationHeader;
            bushingGrid[3, 8].Text = SR.TestDFR_Voltage;
            bushingGrid[3, 9].Text = SR.TestDFR_Frequencies;
            bushingGrid[4, 9].Text = SR.TestDFR_StartFrequencyHeader;
            bushingGrid[4, 10].Text = SR.TestDFR_StopFrequencyHeader;
            bushingGrid[3, 12].Text = SR.TestDFR_FastDFR;
            bushingGrid[4, 12].Text = SR.TestDFR_Enable;
            bushingGrid[4, 13].Text = SR.TestDFR_CyclePct;
            bushingGrid[3, 14].Text = SR.TestDFR_TimeEstimate;
            bushingGrid[3, 16].Text = SR.TestDFR_Temperature;
            bushingGrid[4, 16].Text = SR.TestDFR_StartTemp;
            bushingGrid[4, 17].Text = SR.TestDFR_EndTemp;
            // The bushing grid uses the same line-frequency power-factor label as the overall
            // grid, placed in column 18.
            String sLabel = String.Format(SR.TestDFR_PFPct, CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), Dta.SessionPreferences.LineFrequency));
            bushingGrid[3, 18].Text = sLabel;
		}
        #endregion

        #region InitializeSetupMiscGridLiterals

        /// <summary>
        /// Initialize the strings on the grid.
        /// </summary>
		private void InitializeSetupMiscGridLiterals()
        {
            // The miscellaneous grid uses the overall grid's column positions but has no
            // conductivity column.
            miscGrid[1, 2].Text = SR.TestDFR_Miscellaneous;
            miscGrid[2, 2].Text = SR.Common_SetupHeader;
            miscGrid[2, 17].Text = SR.Common_ResultsHeader;
            miscGrid[3, 2].Text = "#";
            miscGrid[3, 3].Text = SR.TestDFR_TestLeads;
            miscGrid[4, 3].Text = SR.Common_EnergizeHeader;
            miscGrid[4, 4].Text = SR.Common_MeasureHeader;
            miscGrid[3, 6].Text = SR.TestDFR_InsulationHeader;
            miscGrid[3, 7].Text = SR.TestDFR_Voltage;
            miscGrid[3, 8].Text = SR.TestDFR_Frequencies;
            miscGrid[4, 8].Text = SR.TestDFR_StartFrequencyHeader;
            miscGrid[4, 9].Text = SR.TestDFR_StopFrequencyHeader;
            miscGrid[3, 11].Text = SR.TestDFR_FastDFR;
            miscGrid[4, 11].Text = SR.TestDFR_Enable;
            miscGrid[4, 12].Text = SR.TestDFR_CyclePct;
            miscGrid[3, 13].Text = SR.TestDFR_TimeEstimate;
            miscGrid[3, 14].Text = SR.TestDFR_GeomCapHeader;
            miscGrid[3, 17].Text = SR.TestDFR_Temperature;
            miscGrid[4, 17].Text = SR.TestDFR_StartTemp;
            miscGrid[4, 18].Text = SR.TestDFR_EndTemp;
            String sLabel = String.Format(SR.TestDFR_PFPct, CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), Dta.SessionPreferences.LineFrequency));
            miscGrid[3, 19].Text = sLabel;
        }
        #endregion
        
        #region InitializeTabulationGridLiterals

        /// <summary>
        /// Initialize the strings on the grid.
        /// </summary>
		private void InitializeTabulationGridLiterals() {
			// Only the test-selection label and the measurement data header are set here; the
			// tabulation body is filled elsewhere.
			this.lblTest.Text = SR.TestDFR_SelectTestLabel;
            this.gridTabulation[2, 2].Text = SR.TestDFR_MeasurementDataHeader;
		}

        #endregion
        #region F2RunTest
        /// <summary>
        /// Run the set of test that can be run.
        /// </summary>
		public override void F2RunTest(){
            // Only overall tests are offered, and the dialog is opened on overallGrid.
            List<DfrTestOverall> cTests = m_oModel.GetDfrTestListOverall();
            // The choice array has -1 in its first slot, then one grid row per test starting at
            // row 5. For example, with 3 tests it is {-1, 5, 6, 7}.
            int[] cChoices = new int[1 + cTests.Count];
            int nChoiceIdx = 0;
            cChoices[nChoiceIdx++] = -1;

            // nFirstRow holds the test count, not a grid row index, and is passed to RunTest
            // unchanged.
            int nFirstRow = cTests.Count; ;
            for (int i = 1; i <= cTests.Count; ++i)
            {
                cChoices[nChoiceIdx++] = 5 + (i-1);
            }

            DialogResult oResult;
            // The using block disposes the dialog once ShowDialog returns, and the result is kept
            // for the check below.
            using (RunTest testRunner = new RunTest(overallGrid, ERowSelectionMode.Single, cChoices, nFirstRow))
            {
                oResult = testRunner.ShowDialog();    
            }

			// The run starts only on OK, through the same handler as the Run button, with null
			// sender and arguments.
			if (oResult == DialogResult.OK)
			{
				RunButton_Clicked(null, null);
			}
		}
        #endregion
        #region ValidateRows
		/// <summary>
		/// Validate the model
		/// </summary>
		/// <param name="oGrid"></param>
		/// <returns>true if the model only contains valid data.</returns>
        private bool ValidateRows(BoundGrid oGrid)
        {
            // Both checks always run: the & in &= does not short-circuit, so both lists are filled
            // even when the voltage check fails.
            bool bValid = true;

            List<int> cInvalidVoltageRows = new List<int>();
            List<int> cInvalidCircuitDescriptions = new List<int>();

            bValid = ValidateVoltage(oGrid, cInvalidVoltageRows);
            bValid &= ValidateCircuitDescription(oGrid, cInvalidCircuitDescriptions);

			if (!bValid)
			{
                StringBuilder sbMsg = new StringBuilder();
                // A single error box lists each failed check with its own "please correct" row
                // list; the row numbers are model indexes plus one.
                if (cInvalidVoltageRows.Count > 0)
                {
                    sbMsg.Append(SR.TestDFR_MsgInvalidVoltage).Append("\n\n");
                    sbMsg.Append(MessageFormatter.PleaseCorrectRows(cInvalidVoltageRows)).Append("\n\n");
                }
                if (cInvalidCircuitDescriptions.Count > 0)
                {
                    sbMsg.Append(SR.TestPlanOverall_InvalidTestLead).Append("\n\n");
                    sbMsg.Append(MessageFormatter.PleaseCorrectRows(cInvalidCircuitDescriptions)).Append("\n\n");
                }

				MessageBoxButtons msgbutton = MessageBoxButtons.OK;

				// The box has only an OK button, and bValid stays false on this path either way.
				DialogResult msgresult = MessageBox.Show(sbMsg.ToString(), CysaRo.LocalizedStrings.SR.Error, msgbutton, MessageBoxIcon.Error);

				if (msgresult == DialogResult.OK || msgresult == DialogResult.No)
				{
				    bValid = false;
				}
			}

			return bValid;
        }
        #endregion
        #region ValidateVoltage
		/// <summary>
		/// Validate the model
		/// </summary>
		/// <param name="oGrid"></param>
		/// <returns>true if the model only contains valid data.</returns>
		private bool ValidateVoltage(BoundGrid oGrid, List<int> cInvalidRows )
        {
            // oGrid is matched by reference against the three setup grids to choose both the test
            // list and the selected rows.
            List<DfrTestBase> cTests = null;
            List<int> cSelectedRows = null;
            if (oGrid == overallGrid)
            {
                cTests = m_oModel.GetDfrTestListOverallBase();
                cSelectedRows = GetSelectedRowsForTest(overallGrid);
            }
            else if (oGrid == bushingGrid)
            {
                cTests = m_oModel.GetDfrTestListBushingBase();
                cSelectedRows = GetSelectedRowsForTest(bushingGrid);
            }
            else if (oGrid == miscGrid)
            {
                cTests = m_oModel.GetDfrTestListMiscBase();
                cSelectedRows = GetSelectedRowsForTest(miscGrid);
            }

            foreach (int nIndex in cSelectedRows)
            {
                DfrTestBase oTest = cTests[nIndex];
                // double.MinValue marks a voltage that was never entered. Otherwise kV is
                // converted to volts before the range check; for example, 0.5 kV is checked as 500
                // V by IsValidAC_LV_Volts.
                if(oTest.RequestedTestkV == double.MinValue || !IsValidAC_LV_Volts(1000.0 * oTest.RequestedTestkV))
                {
                    // The row is reported one-based, so model index 0 appears as row 1.
                    cInvalidRows.Add(nIndex + 1);
                }
            }
            // The result is true only when the caller's list is empty after the loop, so any
            // entries already in the list also make it false.
            return cInvalidRows.Count == 0;
		}

        #endregion
        #region ValidateCircuitDescription
        /// <summary>
        /// Validate none of the select tests are the none circuit
        /// </summary>
        /// <param name="oGrid"></param>
        /// <returns>true if the model only contains valid data.</returns>
        private bool ValidateCircuitDescription(BoundGrid oGrid, List<int> cInvalidRows)
        {
            List<DfrTestBase> cTests = null;
            List<int> cSelectedRows = null;
            // Grid selection works the same way as in ValidateVoltage, so both checks cover the
            // same rows.
            if (oGrid == overallGrid)
            {
                cTests = m_oModel.GetDfrTestListOverallBase();
                cSelectedRows = GetSelectedRowsForTest(overallGrid);
            }
            else if (oGrid == bushingGrid)
            {
                cTests = m_oModel.GetDfrTestListBushingBase();
                cSelectedRows = GetSelectedRowsForTest(bushingGrid);
            }
            else if (oGrid == miscGrid)
            {
                cTests = m_oModel.GetDfrTestListMiscBase();
                cSelectedRows = GetSelectedRowsForTest(miscGrid);
            }

            foreach (int nIndex in cSelectedRows)
            {
                DfrTestBase oTest = cTests[nIndex];
                // The circuit description depends on the current instrument configuration; a test
                // whose leads resolve to Delos2_NONE cannot be run and is reported.
                if (oTest.GetCircuitDescription(DTAInstrument.InstrumentConfiguration) == ECircuitDescription.Delos2_NONE)
                {
                    cInvalidRows.Add(nIndex + 1);
                }
            }
            return cInvalidRows.Count == 0;
        }
        #endregion

        /// <summary>
        /// Get the rows that are checked to run.
        /// </summary>
        /// <param name="oGrid"></param>
        /// <returns></returns>
        public List<int> GetSelectedRowsForTest(BoundGrid oGrid)
        {
            // Grid rows below 5 are header rows and are skipped. Each selected row r at 5 or above
            // becomes model index r - 5; for example, selected rows {3, 5, 8} give {0, 3}.
            List<int> cModelRows = new List<int>();
            for (int i = 0; i < oGrid.SelectedRows.Count; ++i)
            {
                if (oGrid.SelectedRows[i] >= 5)
                {
                    int nModelRow = oGrid.SelectedRows[i] - 5;
                    cModelRows.Add(nModelRow);
                }
            }
            return cModelRows;
        }

        /// <summary>
        /// Get the displayed row numbers of the selected rows.
        /// </summary>
        /// <param name="oGrid"></param>
        /// <returns></returns>
        public List<int> GridRowToDisplayRow(BoundGrid oGrid)
        {
            // For each row selected in oGrid, the text in column 2 (the # column) of overallGrid
            // is parsed. Text that does not parse gives 0, because TryParse sets its out value to
            // 0 on failure.
            List<int> cDisplayRows = new List<int>();
            foreach(int rowNum in oGrid.SelectedRows)
            {
                string sNum = overallGrid[rowNum, 2].Text;
                int nResult = 0;
                int.TryParse(sNum, out nResult);
                cDisplayRows.Add(nResult);
            }
            return cDisplayRows;
        }


        private void PopupChoiceListForm(BoundGrid oSrcGrid, int ixRow, int ixCol, DfrTestBase oTest)
        {
            // The clicked cell becomes the current cell before the popup is placed next to it.
            oSrcGrid.CurrentCell.MoveTo(ixRow, ixCol);
            // The current list is the test's own points or the default set; the predefined list is
            // generated from 1000 Hz down to 0.0001 Hz.
            object[] cPoints = GetFrequencyTestPoints(oTest);
            
            object[] cPredefinedChoiceList =
                CreateGeneratedFrequencyPoints(1000, 0.0001);


            // The form is bounded by the instrument's minimum and maximum LV frequencies.
            ChoiceListForm oChoiceList = new ChoiceListForm(DTAInstrument.MinimumLV_Frequency, DTAInstrument.MaximumLV_Frequency);
            {
                // The test is stored in the form's Tag so that popupControlContainer1_CloseUp can
                // write the selection back to it.
                oChoiceList.Tag = oTest;                
                Rectangle oRangeInfo = oSrcGrid.RangeInfoToRectangle(GridRangeInfo.Cell(ixRow, ixCol));
                // The rectangle is moved left by the popup's width so the popup opens to the left
                // of the cell.
                oRangeInfo.X -= oChoiceList.popupControlContainer1.Width;
                oChoiceList.SetChoiceList(cPoints, cPredefinedChoiceList);
                oChoiceList.popupControlContainer1.CloseUp += popupControlContainer1_CloseUp;
                // Handlers run in subscription order, so the points are read first. Dispose is
                // queued with BeginInvoke on the grid, which keeps the form alive until the
                // CloseUp event has finished.
                oChoiceList.popupControlContainer1.CloseUp += (s, a) => oSrcGrid.BeginInvoke((MethodInvoker)oChoiceList.Dispose);

                // The cell position is in grid client coordinates and is converted to screen
                // coordinates for ShowPopup.
                oChoiceList.popupControlContainer1.ShowPopup(oSrcGrid.PointToScreen(oRangeInfo.Location));
            }
        }

        void popupControlContainer1_CloseUp(object sender, PopupClosedEventArgs e)
        {
            // Only a Done close writes values back; any other close type leaves the test
            // unchanged.
            if (e.PopupCloseType == PopupCloseType.Done)
            {
                PopupControlContainer oContainer = sender as PopupControlContainer;
                if (oContainer == null)
                {
                    return;
                }

                // The form is found through the container's Tag. A missing form, test or container
                // ends the handler without changing anything.
                ChoiceListForm oChoiceList = oContainer.Tag as ChoiceListForm;
                if (oChoiceList == null)
                {
                    return;
                }

                // The chosen points are copied into a new double array, which then replaces the
                // test's FrequencyPoints.
                double[] oSelectedPoints = new double[oChoiceList.GetChoiceList().Length];
                oChoiceList.GetChoiceList().CopyTo(oSelectedPoints, 0);
                
                DfrTestBase oTest = oChoiceList.Tag as DfrTestBase;
                if (oTest == null)
                {
                    return;
                }
                oTest.FrequencyPoints = oSelectedPoints;

                // Passing true to NotifyModelChanged reports the frequency edit as a model change.
                NotifyModelChanged(true);
            }
        }

		#region GetEnergizeLeads and GetMeasureLeads
		//Returns the energize and measure leads as an array
		//to display in a grid
		private object[] GetEnergizeLeads()
		{
		    // Both lead lists are fixed literals, returned as object[] for grid choice lists.
		    return new List<object>{"LV1", "LV2", "LV3"}.ToArray();
		}
		private object[] GetMeasureLeads()
		{
		    return new List<object>{"M1", "M2", "M3"}.ToArray();
		}
        #endregion

        #region GetFrequencyTestPoints
        /// <summary>
        /// A null FrequencyPoints returns the shared m_cDefaultFrequencyPoints array itself.
        /// Otherwise a new boxed list is returned in reverse order, so {1000, 100, 10} becomes {10,
        /// 100, 1000}.
        /// </summary>
        private object[] GetFrequencyTestPoints(DfrTestBase oTest)
        {
            if (oTest.FrequencyPoints == null)
            {
                return m_cDefaultFrequencyPoints;
            }
            else
            {
                List<object> oList = new List<object>();
                foreach (double dPoint in oTest.FrequencyPoints)
                {
                    oList.Add(dPoint);
                }
                oList.Reverse();
                return oList.ToArray();
            }
        }
        #endregion

        #region CreateGeneratedFrequencyPoints
        /// <summary>
        /// Creates the generated frequency points.
        /// </summary>
        /// <param name="dStartFrequency">The d start frequency.</param>
        /// <param name="dStopFrequency">The d stop frequency.</param>
        /// <returns></returns>
        private object[] CreateGeneratedFrequencyPoints(double dStartFrequency, double dStopFrequency)
        {
            // The requested start and stop values are passed to DfrFrequencyHelper together with
            // the fixed values 1000 and 0.0001 and the session line frequency. The doubles are
            // then boxed into an object[] for ChoiceListForm.
            List<double> cFrequencies = DfrFrequencyHelper.CreateGeneratedFrequencyPoints(dStartFrequency, dStopFrequency, 1000d, 0.0001, Dta.SessionPreferences.LineFrequency);
            object[] cItems = new object[cFrequencies.Count];
            for (int i = 0; i < cFrequencies.Count; ++i)
            {
                cItems[i] = cFrequencies[i];
            }
            return cItems;
        }
        #endregion

        #region SetupTestSelectionButton

        private Button SetupTestSelectionButton(Button oButton)
        {
            //Hookup image for test selection
            //Load the ResourceStream//
            string sResourcename = "Obsaro.ObsaroTestAssistant.image.SmDnArrow.bmp";
            // GetManifestResourceStream returns null when the embedded bitmap is not found; in
            // that case the button keeps its text and gets no image.
            Stream istrm = Assembly.GetAssembly(typeof(DfrPanel)).GetManifestResourceStream(sResourcename);
            if (istrm != null)
            {
                Bitmap bmp = new Bitmap(istrm);
                // Magenta pixels in the bitmap become transparent so the arrow blends with the
                // button background.
                bmp.MakeTransparent(Color.Magenta);
                oButton.Image = bmp;
                oButton.ImageAlign = ContentAlignment.MiddleRight;
            }

            // The button starts labeled with the localized "None" text until a test is chosen.
            FrequencyPlotBase.SetUIControlLabel(oButton, SR.TestDFR_None);
            // The click handler is attached to the btnTestSelection field, not to the oButton
            // argument.
            btnTestSelection.Click += new System.EventHandler(btnTestSelection_btnClick);

            return oButton;
        }

        private void btnTestSelection_btnClick(object sender, System.EventArgs e)
        {
            // The menu is rebuilt only when m_bCmbTestNeedsRefresh is set; the flag is then
            // cleared, so later clicks reuse the same menu.
            if (m_bCmbTestNeedsRefresh)
            {
                this.BuildTabulationTestSelectionMenu();
            }
            m_bCmbTestNeedsRefresh = false;
            // The menu opens just below the button, 10 pixels in from its left edge.
            m_oTabulationTestSelectionMenu.Show(btnTestSelection, new System.Drawing.Point(10, btnTestSelection.Height));
        }
        #endregion
	}
}
