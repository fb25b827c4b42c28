/*
 * Rebuilds the grids of the DFR test panel from the data model: the misc-test setup grid, the
 * per-row cell bindings shared by the overall, bushing and misc setup grids, and the tabulation
 * grid of computed parameters for the selected plot traces. ResyncMiscGrid saves the row
 * selection, sizes and styles the grid, hands the test list to PopulateTestRows, and restores the
 * selection afterwards. PopulateTestRows calls PopulateGrid once per test and records each row's
 * test in m_cTestAtGridRow. That map is cleared at the start of a rebuild and filled again here,
 * so other code can find the test behind a grid row. ResyncTabulationGrid reads the parameter
 * models chosen in preferences, hides unused columns, and writes a block for each selected trace:
 * a source header row, a line-frequency PF row, a parameter header row and one row per
 * measurement. InitializeGrid performs the one-time setup of each grid before any resync.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing.Design;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using log4net;

using Obsaro;
using BelreLio;
using Obsaro.Preferences;
using Obsaro.Infrastructure;
using CysaRo;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class DfrPanel : DtaInnerTestRunPanelBase,
        ICellChangeListener
    {
        //****************************************************************
        // ResyncMiscGrid
        //****************************************************************
        void ResyncMiscGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            int nHeight;

            //////////////////////////////////////////
            // Save selection for restore after rebuild
            //////////////////////////////////////////
            SaveSelectedRows(oGrid);

            // Make big enough to show 2 header rows plus one row for "add a row" button
            oGrid.RowCount = 4;

            // Now add a row for each of the misc tests
            List<DfrTestMisc> miscTests = DtaDispatcher.Model.GetDfrTestListMisc();
            // Four fixed rows come first (two header rows, the add-a-row button row and row 0),
            // then one row per misc test; with 3 tests the grid ends up with RowCount 7.
            oGrid.RowCount += miscTests.Count;

            // Track which test is at which row
            m_cRowsToSkip.Clear();
            // Both maps are emptied before PopulateTestRows adds entries, so rows from an earlier
            // rebuild with a different test count don't linger.
            m_cTestAtGridRow.Clear();

            // Don't bother if none
            if (miscTests.Count != 0)
            {
                // Despite its name this holds the last row index, and each range below uses it as
                // its end; with 3 tests the ranges run down to row 7.
                int ixStartingRow = oGrid.RowCount;

                // Make all the tests read-only
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(1, 1, ixStartingRow, 1));

                // Make the test numbers read-only
                oGrid.SetBaseStyle(EGridBaseStyle.DvLiveDataPF, GridRangeInfo.Cells(5, 2, ixStartingRow, 2));

                // Put the delete test buttons in
                SetDeleteButtons(5, ixStartingRow, 20, oGrid, SR.TestPlan_DeleteTest, "DROP");

                // Make the frequency cells read-only
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(5, 5, ixStartingRow, 5));

                // Column 16 gets the same read-only style as column 5 over the same rows.
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(5, 16, ixStartingRow, 16));

                // Populate grid for misc tests
                PopulateTestRows(oGrid, DtaDispatcher.Model.GetDfrTestListMiscBase());

                // Now resize columns
                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(4, 6, oGrid.RowCount, 13), GridResizeToFitOptions.NoShrinkSize);
                // NoShrinkSize lets these columns widen to fit their content but never narrows
                // them, so the header rows (row 4 down) and data rows keep enough width.
                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells(4, 17, oGrid.RowCount, 19), GridResizeToFitOptions.NoShrinkSize);
            }

            //////////////////////////////////////////
            // Restore selection for restore after rebuild
            //////////////////////////////////////////
            this.RestoreSelectedRows(oGrid);

            // Make sure dfr Run button is updated
            this.SetDFRRunButtonEnabled(oGrid);

            // Compute the height of the grid
            if (m_bMiscGridCollapsed)
            {
                // Collapsed: only the first row height is used.
                nHeight = miscGrid.GetRowHeight(1);
            }
            else
            {
                // Expanded: the full height of every visible row.
                nHeight = miscGrid.ExactHeight;
            }

            // Add the horizontal scroll bar height.
            nHeight += StyledGrid.HScrollbarHeight;

            // Set the height.
            miscGrid.FitExactWithinSize(1000, nHeight);

            // Update button too...
            if (m_bMiscGridCollapsed)
            {
                // A collapsed grid shows an EXPAND picture cell in its header, so the user can
                // open it again.
                BasicMinMaxGrid(miscGrid, true, "EXPAND");
            }
            else
            {
                // An expanded grid shows a COLLAPSE button.
                BasicMinMaxGrid(miscGrid, false, "COLLAPSE");
            }
        }


        /// <summary>
        /// Puts the expand/collapse control in row 1 of the grid, in a column chosen by which of
        /// the three setup grids was passed in.
        /// </summary>
        void BasicMinMaxGrid(BoundGrid oGrid, bool bIsMinimize, string sNewBtnName)
        {
            // Stays 0 for a grid that matches none of the three setup grids.
            int nColumn = 0;

            if (oGrid == overallGrid)
            {
                nColumn = CODEL_BUTTON;
            }
            else if (oGrid == bushingGrid)
            {
                nColumn = 19;
            }
            else if (oGrid == miscGrid)
            {
                nColumn = 20;
            }

            // Setup min/max buttons
            // NOTE - Need to clear binding first because might already exist...
            oGrid.ClearBinding(1, nColumn, false);
            // A minimized grid gets a picture cell model and an expanded one a plain button; the
            // text passed in names the action that a click should trigger.
            oGrid.SetButtonBinding(
                1,
                nColumn,
                this,
                -1,
                bIsMinimize ? ECustomCellModel.pPictureCtrl : ECustomCellModel.pButtonCtrl,
                new string[] { sNewBtnName });

            // The tooltip follows the same minimized/expanded choice as the cell model.
            oGrid.SetCellTipText(1, nColumn, bIsMinimize ?
                SR.TestDFR_ExpandGrid : SR.TestDFR_CollapseGrid);
        }

        //--------------------------------------------------------
        void PopulateTestRows(BoundGrid oGrid, List<DfrTestBase> cTests)
        {
            // The bushing designations are read once per call and turned into an object array, so
            // every bushing row shares the same choice list.
            StringCollection bushingDesigs = m_oModel.CurrentSessionBushingDesignationsCollection();
            List<object> choices = new List<object>();

            foreach (string desig in bushingDesigs)
            {
                choices.Add(desig);
            }

            // Convert to array
            object[] aBushingDesigs = choices.ToArray();

            // Populate test rows...
            int ixTest = 0;
            // ixTest counts every test, while numTestsShown counts only visible ones. With tests
            // A, B (M7_MMG set) and C, the rows are RFIRSTDATA, +1 and +2, and A and C are
            // numbered 1 and 2.
            int numTestsShown = 1;
            foreach (DfrTestBase oDfrTest in cTests)
            {
                int ixRow = RFIRSTDATA + ixTest;
                // A hidden test still takes a grid row and is still recorded in m_cTestAtGridRow,
                // so the row indices stay in step with the list order.
                if (oDfrTest.M7_MMG)
                {
                    oGrid.HideRows[ixRow] = true;
                }
                else
                {
                    // Stores the same number shown in the CROWNUM cell, so the test keeps track of
                    // its visible position.
                    oDfrTest.DisplayRowNum = numTestsShown;

                    // Setup bushing name
                    if (oGrid == bushingGrid)
                    {
                        // Setup bushing designation choices and apply it.
                        oGrid.SetChoiceListBinding(ixRow, CBBUSHING, this, null, (DfrTestBushing)oDfrTest, "Bushing",
                            aBushingDesigs, ((DfrTestBushing)oDfrTest).Bushing);
                    }

                    // Setup basic grid for std DFR or misc tests (Same except for dropdown with bushing ID)
                    PopulateGrid(oGrid, ixRow, oDfrTest);

                    // Show the test number
                    oGrid.SetCellValue(ixRow, CROWNUM, numTestsShown);

                    // Only visible tests move the displayed number forward.
                    numTestsShown++;
                }

                // Track which DfrTest is at which grid row
                m_cTestAtGridRow.Add(ixRow, oDfrTest);
                // Moves to the next row for every test, including hidden ones.
                ixTest++;
            }
        }

        //--------------------------------------------------------
        void PopulateGrid(BoundGrid oGrid, int ixRow, DfrTestBase oDfrTest)
        {
            // Each index defaults to 0. The bushing grid leaves the geometric, conductivity and
            // moisture columns at 0, and the misc grid leaves conductivity and moisture at 0.
            // Moisture and conductivity are only used below for the overall grid.
            int ixEnergizedLeadColumn = 0;
            int ixMeasureLeadColumn = 0;
            int ixInsulationColumn = 0;
            int ixRequestedVoltageColumn = 0;
            int ixStartColumn = 0;
            int ixEndColumn = 0;
            int ixFrequencyPlanColumn = 0;
            int ixSweepColumn = 0;
            int ixSweepPercentColumn = 0;
            int ixTimeEstimateColumn = 0;
            int ixInternaltemperatureColumn = 0;
            int ixFinalTemperatureColumn = 0;
            int ixUseGeomColumn = 0;
            int ixGeomCapColumn = 0;
            int ixConductivityColumn = 0;
            int ixMoistureColumn = 0;
            int ixDFPercentColumn = 0;

            // Column layout depends on the grid...
            if (oGrid == overallGrid)
            {
                // The first "Overall" grid is very full.
                ixEnergizedLeadColumn = COENRGZ;
                // The overall grid is the only layout that assigns all seventeen columns.
                ixMeasureLeadColumn = COMEASURE;
                ixInsulationColumn = COINSULATION;
                ixRequestedVoltageColumn = COVOLTAGE;
                ixStartColumn = COSTARTFREQ;
                ixEndColumn = COSTOPFREQ;
                ixFrequencyPlanColumn = COADDFREQBTN;
                ixSweepColumn = COFASTDFR;
                ixSweepPercentColumn = COPERCENTOFCYCLE;
                ixTimeEstimateColumn = COTIMEESTIMATE;
                ixInternaltemperatureColumn = COTEMP;
                ixFinalTemperatureColumn = COTEMPSTOP;
                ixUseGeomColumn = COCHKGEOMCAP;
                ixGeomCapColumn = COGEOMCAP;
                ixConductivityColumn = COCONDUCTIVITY;
                ixMoistureColumn = COMOISTURE;
                ixDFPercentColumn = COPFPCT;
            }
            else if (oGrid == bushingGrid)
            {
                // Bushing Grid...
                ixEnergizedLeadColumn = CBENRGZ;
                // No geometric, conductivity or moisture columns for bushing rows.
                ixMeasureLeadColumn = CBMEASURE;
                ixInsulationColumn = CBINSULATION;
                ixRequestedVoltageColumn = CBVOLTAGE;
                ixStartColumn = CBSTARTFREQ;
                ixEndColumn = CBSTOPFREQ;
                ixFrequencyPlanColumn = CBADDFREQBTN;
                ixSweepColumn = CBFASTDFR;
                ixSweepPercentColumn = CBPERCENTOFCYCLE;
                ixTimeEstimateColumn = CBTIMEESTIMATE;
                ixInternaltemperatureColumn = CBTEMP;
                ixFinalTemperatureColumn = CBTEMPSTOP;
                ixDFPercentColumn = CBPFPCT;
            }
            else if (oGrid == miscGrid)
            {
                // Misc grid has no bushing designation
                ixEnergizedLeadColumn = CMENRGZ;
                // Misc rows have geometric capacitance columns but no conductivity or moisture.
                ixMeasureLeadColumn = CMMEASURE;
                ixInsulationColumn = CMINSULATION;
                ixRequestedVoltageColumn = CMVOLTAGE;
                ixStartColumn = CMSTARTFREQ;
                ixEndColumn = CMSTOPFREQ;
                ixFrequencyPlanColumn = CMADDFREQBTN;
                ixSweepColumn = CMFASTDFR;
                ixSweepPercentColumn = CMPERCENTOFCYCLE;
                ixTimeEstimateColumn = CMTIMEESTIMATE;
                ixInternaltemperatureColumn = CMTEMP;
                ixFinalTemperatureColumn = CMTEMPSTOP;
                ixUseGeomColumn = CMCHKGEOMCAP;
                ixGeomCapColumn = CMGEOMCAP;
                ixDFPercentColumn = CMPFPCT;
            }

            // Setup energized lead choices and apply it.
            object[] aLeads = GetEnergizeLeads();
            // Each choice-list binding gets the property name on the test plus the test's current
            // value, so the dropdown opens on the stored selection.
            oGrid.SetChoiceListBinding(ixRow, ixEnergizedLeadColumn, this, null, oDfrTest, "EnergizeLead",
                aLeads, oDfrTest.EnergizeLead);

            // Setup ME lead choices
            // Note this is same for all grids
            object[] aMELeads = GetMeasureLeads();
            // The measure lead list comes from GetMeasureLeads, the same way the energized lead
            // list came from GetEnergizeLeads.
            oGrid.SetChoiceListBinding(ixRow, ixMeasureLeadColumn, this, null, oDfrTest, "MeasureLead",
                aMELeads, oDfrTest.MeasureLead);

            // Setup insulation types and value to test (all tests)
            oGrid.SetTextBinding(ixRow, ixInsulationColumn, this, oDfrTest, oDfrTest, "Insulation", false);

            // Setup requested test voltage (all tests)
            oGrid.SetScaledBinding(ixRow, ixRequestedVoltageColumn, this, oDfrTest, oDfrTest, "RequestedTestkV",
                "0", 0.001);

            // Runs after the voltage binding is in place and works on that same cell.
            SetupAC_LV_MinMax(oGrid, ixRow, ixRequestedVoltageColumn);

            // Setup frequency choices (all tests)
            object[] aFrequencyChoices = GetFrequencyTestPoints(oDfrTest);

            // Row 5 is the first data row under the four header rows set up in
            // InitializeSetupOverallGrid. When the apparatus needs a fluid test, that overall row
            // shows its start frequency as a plain value instead of a dropdown.
            if ((oGrid == overallGrid) && ixRow == 5 && DfrHelper.DoesApparatusNeedFluidTest(m_oModel))
            {
                // The first overall row of an apparatus that needs a fluid test
                // shows a fixed start frequency.
                oGrid.SetCellValue(ixRow, ixStartColumn, oDfrTest.StartFrequency);
            }
            else
            {
                // Every other row lets the user choose a start frequency from the frequency test
                // points of this test.
                oGrid.SetChoiceListBinding(ixRow, ixStartColumn, this, null, oDfrTest, "StartFrequency",
                aFrequencyChoices, oDfrTest.StartFrequency);
            }

            // The stop frequency is always a dropdown, using the same choice array as the start
            // frequency.
            oGrid.SetChoiceListBinding(ixRow, ixEndColumn, this, null, oDfrTest, "StopFrequency",
                aFrequencyChoices, oDfrTest.StopFrequency);

            // Frequency plan cell (all tests)
            oGrid.SetBaseStyle(ixRow, ixFrequencyPlanColumn, EGridBaseStyle.ReadOnly);

            // Button to edit the frequency plan
            oGrid.SetButtonBinding(ixRow, ixFrequencyPlanColumn, this, oDfrTest, ECustomCellModel.EllipsisCellModel, new string[] { ADD_FREQUENCY });
            // The ellipsis button carries the test and the ADD_FREQUENCY tag, so a click can find
            // which test's frequency plan to edit.
            oGrid.SetCellTipText(ixRow, ixFrequencyPlanColumn, SR.TestDFR_InsertFrequencyTip);

            // Sweep Column is a checkbox (all tests)
            oGrid.SetBaseStyle(ixRow, ixSweepColumn, EGridBaseStyle.Checkbox);
            // The checkbox is bound to FastDFR; its current value decides just below how the sweep
            // percent cell is built.
            oGrid.SetCheckBoxBinding(ixRow, ixSweepColumn, this, oDfrTest, oDfrTest, "FastDFR");

            // Make sweep % editable (only when using sweep) (all tests)
            if (oDfrTest.FastDFR)
            {
                // The spin range 10 to 95 matches the min/max validation on the next line, so
                // typed values get the same limits as spun ones.
                oGrid.MakeSpinCell(ixRow, ixSweepPercentColumn, 10, 95, 25, 5, false);
                oGrid.SetMinMaxValidation(ixRow, ixSweepPercentColumn, SR.TestDFR_DFRFastDFRPercentOfCycle, "", 10, 95);
                oGrid.SetIntegerBinding(ixRow, ixSweepPercentColumn, this, oDfrTest, oDfrTest, "PercentOfCycle", "0");
            }
            else
            {
                // If we are not sweeping, there's nothing to do.
                oGrid.SetBaseStyle(ixRow, ixSweepPercentColumn, EGridBaseStyle.DvLiveDataPF);
                // The cell is made display-only and cleared, so a percent left over from an
                // earlier rebuild doesn't show when sweep is off.
                oGrid[ixRow, ixSweepPercentColumn].Text = string.Empty;
            }

            // Estimated time, always shows
            oGrid.SetBaseStyle(ixRow, ixTimeEstimateColumn, EGridBaseStyle.DvLiveDataPF);
            // The estimate is shown in hours with three decimals; 1.5 shows as "1.500".
            oGrid[ixRow, ixTimeEstimateColumn].Text = oDfrTest.TestTimeEstimateInHours.ToString("0.000");

            // Temperature column
            oGrid.SetTemperatureBinding(ixRow, ixInternaltemperatureColumn, this, null, oDfrTest.InitialTestConditions, "InternalTemperature",
                EDisplayUnitsTemperature.EnterDisplayUnits, EDisplayUnitsTemperature.EnterDisplayUnits, "0.0");

            // The initial and final temperature cells bind the same property name, but on the
            // initial and final test-condition objects.
            oGrid.SetTemperatureBinding(ixRow, ixFinalTemperatureColumn, this, null, oDfrTest.FinalTestConditions, "InternalTemperature",
                EDisplayUnitsTemperature.EnterDisplayUnits, EDisplayUnitsTemperature.EnterDisplayUnits, "0.0");

            // Only in overall grid
            if (oGrid == overallGrid)
            {
                // Setup moisture column
                oGrid.SetBaseStyle(ixRow, ixMoistureColumn, EGridBaseStyle.DvLiveDataPF);
                // Moisture is bound only in the overall grid, since the other layouts leave its
                // column index at 0.
                oGrid.SetScaledBinding(ixRow, ixMoistureColumn, this, oDfrTest, oDfrTest, "Moisture",
                    "0.0", 1.0);
            }

            // Setup % PF@60Hz column
            double dPFPercent = (DfrHelper.GetInterpolatedPFAtLineFrequency(oDfrTest, Dta.SessionPreferences.LineFrequency) * 100.0);
            // The interpolated PF at the session line frequency is a fraction, turned into percent
            // here; 0.00345 becomes 0.345 and shows as "0.345".
            oGrid.SetBaseStyle(EGridBaseStyle.DvLiveDataPF, GridRangeInfo.Cell(ixRow, ixDFPercentColumn));
            oGrid.SetCellValue(ixRow, ixDFPercentColumn, dPFPercent, "0.000");

            // Setup Conductivity column
            if (oGrid == overallGrid)
            {
                oGrid.SetBaseStyle(ixRow, ixConductivityColumn, EGridBaseStyle.DvLiveDataPF);
                // Conductivity is bound with a 1e-12 scale factor, where moisture above used 1.0.
                oGrid.SetScaledBinding(ixRow, ixConductivityColumn, this, oDfrTest, oDfrTest, "Conductivity",
                "0.0", 1e-12);
            }

            // Setup capacitance segment
            bool bIsBushing = false;
            // Decides whether this row counts as a bushing test. Bushing rows never offer a known
            // geometric capacitance.
            if (oGrid == bushingGrid)
            {
                bIsBushing = true;
            }
            else if ((m_oModel.CurrentSessionApparatus is Transformer) && (oGrid == miscGrid))
            {
                // Misc rows of a transformer are never treated as bushing rows.
                bIsBushing = false;
            }
            else if ((m_oModel.CurrentSessionApparatus is Transformer) && ixRow > 5)
            {
                // Apparatus is xfrmr, oGrid is overall grid, and ixRow >= 6, so have to check insulation type
                int miscRowNum = ixRow - 4;
                // Overall-grid transformer rows past row 5 are mapped to insulation definitions:
                // row 7 gives miscRowNum 3, and with 4 definitions 3 <= 4, so the row is treated
                // as a bushing.
                int numInsulationDefs = m_oModel.CurrentSessionApparatus.DfrInsulationDefs().Length;

                if (miscRowNum <= numInsulationDefs)
                {
                    // Rows beyond the count of definitions keep bIsBushing false and go on to the
                    // insulation checks.
                    bIsBushing = true;
                }
            }

            // Determine whether to show corresponding geometric column
            if (bIsBushing)
            {
                // Always unchecked and read-only.
                oDfrTest.UseKnownGeometricCapacitance = false;
                oGrid.SetBaseStyle(ixRow, ixUseGeomColumn, EGridBaseStyle.ReadOnly);
                oGrid.SetBaseStyle(ixRow, ixGeomCapColumn, EGridBaseStyle.ReadOnly);
                // Returns early, so a bushing row never gets a geometric capacitance binding; the
                // model flag is also reset to false.
                return;
            }
            else if (oDfrTest.Insulation == Obsaro.SFRA6DataModel.LocalizedStrings.SR.EInsulationType_Fluid)
            {
                // If fluid test, always
                // Checked and greyed.
                oDfrTest.UseKnownGeometricCapacitance = true;
                // Fluid insulation forces the flag on and locks the checkbox, then falls through
                // so the capacitance value below is bound and editable.
                oGrid.SetBaseStyle(ixRow, ixUseGeomColumn, EGridBaseStyle.ReadOnly);
            }
            else
            {
                // Any other insulation gets an editable checkbox bound to the flag, with a
                // tooltip.
                oGrid.SetBaseStyle(ixRow, ixUseGeomColumn, EGridBaseStyle.Checkbox);
                oGrid.SetCheckBoxBinding(ixRow, ixUseGeomColumn, this, null, oDfrTest, "UseKnownGeometricCapacitance");
                oGrid.SetCellTipText(ixRow, ixUseGeomColumn, SR.TestDFR_GeomCapTip);
            }

            // Show geometric capacitance if explicitly requested.
            if (oDfrTest.UseKnownGeometricCapacitance)
            {
                // The capacitance value is editable only while the flag is set.
                oGrid.SetDecimalBinding(ixRow, ixGeomCapColumn, this, null, oDfrTest, "GeometricalCapacitance", "0.0");
            }
            else
            {
                oGrid.SetBaseStyle(ixRow, ixGeomCapColumn, EGridBaseStyle.DvLiveDataPF);
                // When no known capacitance is used, a "*" placeholder is shown in place of a
                // value.
                oGrid.SetCellValue(ixRow, ixGeomCapColumn, "*");
            }
        }

        //****************************************************************
        // ResyncTabulationGrid
        //****************************************************************
        void ResyncTabulationGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Resize to register the change in column widths
            this.gridTabulation.RowCount = 3;

            // After this, the row count covers the first trace's header rows; for each trace it is
            // set again from that trace's measurement count.
            this.gridTabulation.RowCount = 5;

            // Read preferences in order to determine which parameters to show
            EDfrParameterModel[] aModels = DfrHelper.GetDfrParameterModelsFromPreferences();

            // Setup column count and ixLastCol index
            int ixLastCol = Math.Max(4,
                2 + aModels.Length);

            // ixLastCol is at least 4: column 2 holds frequency and parameters start at column 3.
            // With 3 models it is 5; with 1 model it stays 4 and column 4 is filled blank.
            ShowParamColumns(ixLastCol);

            // With no selection the header uses the dispatcher's model and current session;
            // oDfrTest stays null.
            DataModel oModel = DtaDispatcher.Model;
            DtaSession dtaSession = oModel?.CurrentDtaSession;
            DfrTestBase oDfrTest = null;

            // Extract model, session, and test if there's a selection.
            // Otherwise, use the current session
            if (this.TabulationSelections.Count > 0)
            {
                // The first selected trace supplies the model, session and test for the first
                // header.
                oModel = this.TabulationSelections[0].DataModel;
                dtaSession = this.TabulationSelections[0].Session;
                oDfrTest = this.TabulationSelections[0].Test;
            }

            // Populate header for first view...
            int dataRow0 = RHDR_SRC;
            int ixRow = dataRow0;
            // This header is written even with no selection, so the grid always shows a source
            // line.
            PopulateTabulationSourceHdr(ixRow, ixLastCol, oModel, dtaSession, oDfrTest);

            // Line frequency row and parameter header row
            int dataRow60 = dataRow0 + 1;
            int dataRowParamHdr = dataRow0 + 2;
            bool bFirstTrace = true;

            // Hide those rows when nothing is selected
            if (this.TabulationSelections.Count == 0)
            {
                // Without a selection the line-frequency and parameter header rows would be empty,
                // so both are hidden.
                this.gridTabulation.HideRows[dataRow60] =
                this.gridTabulation.HideRows[dataRowParamHdr] = true;
            }

            // Rows up to the first parameter header stay in place while the data rows scroll.
            this.gridTabulation.Rows.FrozenCount = dataRowParamHdr;

            // Populate traces
            foreach (DfrPlotPanel.TraceItem ti in this.TabulationSelections)
            {
                // Traces without a test are skipped and don't touch bFirstTrace, so the next trace
                // with a test still reuses the first header rows.
                oDfrTest = ti.Test;
                if (oDfrTest == null)
                    continue;

                // Each trace supplies its own model and session for its header and parameter
                // calculations.
                oModel = ti.DataModel;
                dtaSession = ti.Session;

                // Insert multi-trace adaptations
                if (!bFirstTrace)
                {
                    //  room for the header rows of the next trace plus its results
                    gridTabulation.RowCount += (4 + oDfrTest.DfrTestResults.Count);

                    // Invis spacer row before source content row
                    InvisibleTabulationRow(++ixRow, ixLastCol);

                    //  Push down data row0 for test source header
                    dataRow0 = ++ixRow;

                    //  populate source content row
                    PopulateTabulationSourceHdr(dataRow0, ixLastCol, oModel, dtaSession, oDfrTest);
                }
                // First trace setup adjusted for selected test
                bFirstTrace = false;

                // For every trace these rows sit right below its source header, and they are
                // unhidden in case the no-selection branch hid them. If a trace block starts at
                // row R, the spacer is R+1, the source header R+2, the PF row R+3, the parameter
                // header R+4, and data starts at R+5.
                dataRow60 = dataRow0 + 1;
                dataRowParamHdr = dataRow0 + 2;
                this.gridTabulation.HideRows[dataRow60] =
                this.gridTabulation.HideRows[dataRowParamHdr] = false;

                // Only results that are not initialization results decide how many data rows this
                // trace adds.
                int nbrDfrMeasurements = oDfrTest.NonInitializationTestResultsCount();

                // Setup row count for first view...
                ixRow = dataRowParamHdr + nbrDfrMeasurements;
                // The row count is set to the last data row of this trace: parameter header plus
                // the measurement count.
                gridTabulation.RowCount = ixRow;

                // Populate measured % PF @ Line Frequency row...
                PopulateMeasurementAtLineFrequency(dataRow60, ixLastCol,
                    oDfrTest, Dta.SessionPreferences.LineFrequency);

                // Populate parameter names and units
                PopulateTabulationParamHdr(dataRowParamHdr, ixLastCol, aModels);

                // Populate the secondary table having to do with test measurements and parameters
                int ixStartingDataRow = dataRow0 + 3;
                // Data starts just below the parameter header, three rows below the source header.
                PopulateTabulationParamCells(oModel, oDfrTest, ixStartingDataRow,
                    ixLastCol, aModels);
            }

            // Autofit data columns
            this.gridTabulation.ColWidths.ResizeToFit(
                GridRangeInfo.Cols(2, ixLastCol));
        }

        //**************************************************************************
        //
        //**************************************************************************
        void ShowParamColumns(int ixLastVisibleCol)
        {
            // Columns 2 through ixLastVisibleCol are shown and the rest up to CLASTPARAM are
            // hidden; with ixLastVisibleCol 5, columns 6 and beyond are hidden.
            for (int k = 2;
                k < CLASTPARAM; k++)
            {
                // Hide unused columns
                this.gridTabulation.HideCols[k] = (k <= ixLastVisibleCol ? false : true);
            }
        }

        //**************************************************************************
        //
        //**************************************************************************
        void PopulateTabulationSourceHdr(int ixRow, int ixLastCol,
            DataModel oModel, DtaSession dtaSession, DfrTestBase oDfrTest)
        {
            // A null serial number is turned into an empty string, so the checks below only have
            // to handle empty.
            string strSerialNumber = (string.IsNullOrEmpty(
                oModel.Nameplate.SerialNumber) ? string.Empty :
                oModel.Nameplate.SerialNumber);

            string strTestId = DfrPlotPanel.CreateTestLabelMenuText(oDfrTest);

            // With a serial number the label reads "[serial] test label"; without one it is the
            // test label alone.
            string strSerialNumberAndTestId = (string.IsNullOrEmpty(strSerialNumber) ?
                $"{strTestId}" :
                $"[{strSerialNumber}] {strTestId}");

            // The session date is stored in UTC and shown in local time with the default DateTime
            // format.
            string sessionDateString = dtaSession.SessionCreatedDate_UTC
                .ToLocalTime().ToString();

            // Any non-empty label is followed by " - " and the date; an empty label leaves only
            // the date.
            string strCombinedStr = string.IsNullOrEmpty(strSerialNumberAndTestId) ?
                $"{sessionDateString}" :
                $"{strSerialNumberAndTestId} - {sessionDateString}";

            //	setup source content row
            this.gridTabulation.SetBaseStyle(ixRow,
                CHDR_SRC,
                EGridBaseStyle.Label);

            // Merges the row from CHDR_SRC to the last parameter column, so the long text isn't
            // cut off at the first column.
            this.gridTabulation.CoveredRanges.Add(
            GridRangeInfo.Cells(ixRow, CHDR_SRC,
               ixRow, ixLastCol));
            // The text goes into the top-left cell of the merged range, which is the cell that
            // gets displayed.
            this.gridTabulation[ixRow, CHDR_SRC].Text = strCombinedStr;
            // The row is made tall enough for the text after it has been placed.
            this.gridTabulation.RowHeights.ResizeToFit(GridRangeInfo.Row(ixRow));
        }

        //**************************************************************************
        //
        //**************************************************************************
        void PopulateMeasurementAtLineFrequency(int ix60HzRow,
            int ixLastCol, DfrTestBase oDfrTest, ELineFrequency eLineFrequency)
        {
            // Setup frequency & % PF@60Hz row...
            string s60Hz = string.Format(SR.TestDFR_InterpolatedPFLabel,
                CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), eLineFrequency));

            // The value is the same interpolated PF percent that PopulateGrid shows for the setup
            // rows.
            double dPFPercent = (DfrHelper.GetInterpolatedPFAtLineFrequency(oDfrTest, eLineFrequency) * 100.0);

            // Setup labels
            this.gridTabulation.SetBaseStyle(ix60HzRow, CHDR_60HZ, EGridBaseStyle.DvBoldLabel);
            // Merges the label from CHDR_HDR_60HZ's column through column 3, so it spans the
            // columns to the left of the value.
            this.gridTabulation.CoveredRanges.Add(
            GridRangeInfo.Cells(ix60HzRow, CHDR_60HZ,
                ix60HzRow, 3));
            this.gridTabulation.SetCellValue(ix60HzRow, CHDR_60HZ, s60Hz);
            // Right alignment puts the label text next to the value cell.
            this.gridTabulation[ix60HzRow, CHDR_60HZ].HorizontalAlignment = GridHorizontalAlignment.Right;

            // And for live related value..
            this.gridTabulation.SetBaseStyle(EGridBaseStyle.DvLiveDataPF, GridRangeInfo.Cell(ix60HzRow, C60HZ));
            // The value uses three decimals, the same as the setup grids.
            this.gridTabulation.SetCellValue(ix60HzRow, C60HZ, dPFPercent, "0.000");

            // And setup various blank cells
            this.gridTabulation.SetBaseStyle(ix60HzRow, 5, EGridBaseStyle.DvBoldLabel);
            // Columns 5 through ixLastCol become one bold, empty merged cell, so the row reads as
            // a single labelled value.
            this.gridTabulation.CoveredRanges.Add(
            GridRangeInfo.Cells(ix60HzRow, 5, ix60HzRow, ixLastCol));
        }

        //****************************************************************
        //
        //****************************************************************
        void PopulateTabulationParamHdr(int ixParamHdrRow, int ixLastCol,
            EDfrParameterModel[] eParameterModels)
        {
            // The header begins with the frequency column, and one column per parameter model
            // follows.
            int ixCol = CCELLHDR_PARAM;

            // Make parameter model header boldface, centered, wrap-text bkg grey...
            this.gridTabulation.SetBaseStyle(EGridBaseStyle.Header,
                GridRangeInfo.Cells(ixParamHdrRow, ixCol, ixParamHdrRow, ixLastCol));

            // The fixed height of 32 leaves room for the two-line header text.
            this.gridTabulation.RowHeights[ixParamHdrRow] = 32; /* row height adjusted for 2 line format */

            //	setup frequency header name
            this.gridTabulation[ixParamHdrRow, ixCol++].Text = SR.TestDFR_FrequencyAndUnitLabel;

            //	and for all parameters...
            foreach (EDfrParameterModel eDfrParameterModel in eParameterModels)
            {
                // The header text comes from the "Unit" localized resource of each model's enum
                // value.
                string sUnits = DtaLib.Localizer.EnumString(typeof(EDfrParameterModel),
                    eDfrParameterModel, "Unit");

                // ixCol moves forward once per model, so after the loop it points one past the
                // last parameter column.
                this.gridTabulation.SetCellValue(ixParamHdrRow, ixCol++, sUnits);
            }

            // Blank fill beyond last param
            if (ixCol <= ixLastCol)
            {
                // Columns from there up to ixLastCol, which is at least 4, are styled read-only so
                // the header row has no editable gap.
                this.gridTabulation.SetBaseStyle(EGridBaseStyle.ReadOnly,
                    GridRangeInfo.Cells(ixParamHdrRow, ixCol, ixParamHdrRow, ixLastCol));
            }
        }

        //****************************************************************
        //
        //****************************************************************
        void PopulateTabulationParamCells(DataModel oModel, DfrTestBase oDfrTest,
            int ixStartingDataRow, int ixLastCol, EDfrParameterModel[] eParameterModels)
        {
            // The results are turned into PF measurement objects once and reused for frequencies,
            // every parameter column and the skipped-frequency pass.
            PF_Measurements[] pfMeasurements = DfrHelper.CreatePFMeasurementsFromResults(
                oDfrTest.DfrTestResults, true);

            int ixThisRow = ixStartingDataRow;
            // The styled range covers one row per result, counting from the first data row.
            int ixLastRow = ixStartingDataRow + oDfrTest.DfrTestResults.Count;
            // Column 2 holds the frequency; parameter columns start at 3.
            int ixCol = 2;

            // Make tabulation section normal data cells to start and READ-ONLY
            this.gridTabulation.SetBaseStyle(EGridBaseStyle.DvLiveDataPF,
                GridRangeInfo.Cells(ixStartingDataRow, ixCol, ixLastRow, ixLastCol));

            // Populate all frequency cells...
            double[] dFrequency = DfrHelper.GetFrequencyFromMeasuredResults(pfMeasurements);

            foreach (double dFreq in dFrequency)
            {
                // double.MinValue marks a frequency with no usable value, and it is shown as "-".
                if (dFreq == double.MinValue)
                {
                    gridTabulation.SetCellValue(ixThisRow++, ixCol, "-");
                    continue;
                }

                gridTabulation.SetCellValue(ixThisRow++, ixCol, dFreq, DOUBLE_FMT);
            }
            // Moves to the first parameter column.
            ixCol++;

            // And all results...
            foreach (EDfrParameterModel eDfrParameterModel in eParameterModels)
            {
                // Each parameter column starts again at the first data row, so all columns line up
                // row by row with the frequencies.
                ixThisRow = ixStartingDataRow;

                double[] adValues = DfrHelper.CalculateDFRVariable(oModel, eDfrParameterModel,
                    oDfrTest, pfMeasurements, null);

                foreach (double dDownConductionMagnitudes in adValues)
                {
                    // NaN and double.MinValue both mean no usable value for that row, and both
                    // show as "-".
                    if (System.Double.IsNaN(dDownConductionMagnitudes) ||
                        (dDownConductionMagnitudes == double.MinValue))
                    {
                        gridTabulation.SetCellValue(ixThisRow++, ixCol, "-");
                        continue;
                    }

                    // Find how much to divide by...
                    double dScaleFactor = DfrHelper.GetParamModelScaleFactor(eDfrParameterModel);

                    // The capacitance models go through FormattedCapValue; every other model is
                    // shown with three decimals, so 1.25 shows as "1.250".
                    switch (eDfrParameterModel)
                    {
                        case EDfrParameterModel.SeriesCapacitance:
                        case EDfrParameterModel.ParallelCapacitance:
                        case EDfrParameterModel.RealCapacitance:
                        case EDfrParameterModel.ImaginaryCapacitance:
                        case EDfrParameterModel.Capacitance:
                            gridTabulation.SetCellValue(ixThisRow++, ixCol,
                                DfrHelper.FormattedCapValue(dDownConductionMagnitudes / dScaleFactor));
                            break;

                        default:
                            gridTabulation.SetCellValue(ixThisRow++, ixCol,
                                dDownConductionMagnitudes / dScaleFactor, "0.000");
                            break;
                    }

                }
                // Moves to the next parameter column.
                ixCol++;
            }

            //	mark skipped frequencies across the parameter columns
            int ixUpDownBase = 3;

            // The covered range runs from column 3 to 3 plus the model count; with 2 models that
            // is columns 3 to 5.
            int ixParameterModelLastCol =
               ixUpDownBase + eParameterModels.Length;

            ixThisRow = ixStartingDataRow;
            foreach (PF_Measurements mt in pfMeasurements)
            {
                // A frequency skipped because of test errors, or skipped by the user, replaces its
                // parameter cells with one merged note.
                if (mt.SkippedFrequency || mt.UserSkippedFrequency)
                {
                    gridTabulation.CoveredRanges.Add(
                    GridRangeInfo.Cells(ixThisRow, ixUpDownBase, ixThisRow, ixParameterModelLastCol));

                    // The note tells which of the two kinds of skip happened.
                    gridTabulation[ixThisRow, ixUpDownBase].Text = (mt.SkippedFrequency) ?
                        SR.TestProgress_FrequencySkipped_TestingErrors :
                        SR.TestProgress_UserSkippedFrequency;
                }
                // The row moves forward for every measurement, skipped or not, so rows stay
                // matched to the measurement order.
                ixThisRow++;
            }

            // Blank fill beyond last param
            if (ixCol <= ixLastCol)
            {
                // ixThisRow now points past the last measurement row, so the blank fill covers
                // every data row of the unused columns.
                this.gridTabulation.SetBaseStyle(EGridBaseStyle.ReadOnly,
                    GridRangeInfo.Cells(ixStartingDataRow, ixCol, ixThisRow, ixLastCol));
            }
        }

        //****************************************************************
        //
        //****************************************************************
        void InvisibleTabulationRow(int ixRow, int ixLastCol)
        {
            // pre-formatted spacer row separating multiple traces on the result grid.
            int nWantedRowHeight = 5;
            // The grid keeps a list of rows with custom heights. An existing entry for this row is
            // updated; otherwise a new entry is added.
            bool bHaveResizedRow = false;

            GridRowHeightCollection resizedRows = gridTabulation.RowHeightEntries;
            // Searches the custom heights for an entry for this row.
            foreach (GridRowHeight o in resizedRows)
            {
                if (o.RowIndex == ixRow)
                {
                    // Sets the row to the 5-pixel spacer height.
                    o.Height = nWantedRowHeight;
                    bHaveResizedRow = true;
                    break;
                }
            }

            if (bHaveResizedRow == false)
            {
                GridRowHeight resizeRow = new GridRowHeight(ixRow, nWantedRowHeight);
                // Only added when no entry existed, so the list never holds two entries for the
                // same row.
                resizedRows.Add(resizeRow);
            }

            // The spacer cells are read-only across every parameter column, up to CLASTPARAM.
            this.gridTabulation.SetBaseStyle(EGridBaseStyle.ReadOnly,
                GridRangeInfo.Cells(ixRow, 2, ixRow, CLASTPARAM));
        }

        //****************************************************************
        // InitializeGrid
        //****************************************************************
        void InitializeGrid()
        {
            // Each grid gets its one-time setup here, before any resync call fills it.
            InitializeSetupOverallGrid();
            InitializeSetupBushingGrid();
            InitializeSetupMiscGrid();
            InitializeTabulationGrid();
        }

        //****************************************************************
        // InitializeSetupOverallGrid
        //****************************************************************
        void InitializeSetupOverallGrid()
        {
            // BeginUpdate and the matching EndUpdate below group these property changes into a
            // single redraw.
            overallGrid.BeginUpdate();

            // Hide the default header row and column
            overallGrid.HideRows[0] = overallGrid.HideCols[0] = true;

            // Along with hiding the built-in row 0 and column 0, these settings fit the grid to
            // its parent vertically and keep the older layout approach.
            overallGrid.ForceVerticalFitToParent = true;
            overallGrid.UseNewLayoutApproach = false;
            // Four frozen header rows match HeaderRowCount and the add-test button on row 4, so
            // data starts at row 5 as PopulateGrid expects.
            overallGrid.Rows.FrozenCount = 4;
            overallGrid.RowSelectionMode = EGridRowSelectionMode.Single;
            overallGrid.HeaderRowCount = 4;
            // Column 1 is the marker column for single-row selection.
            overallGrid.MarkerColumn = 1;
            // Dropdowns in this grid show up to 25 rows before scrolling.
            overallGrid.DropDownRowCount = 25;

            // Button to add a test
            BuildAddaRowButton(4, 4, 1, overallGrid, SR.TestPlan_AddTest, new string[] { "ADD" });

            // Ends the batched update that BeginUpdate started above.
            overallGrid.EndUpdate(false);
        }
    }
}
