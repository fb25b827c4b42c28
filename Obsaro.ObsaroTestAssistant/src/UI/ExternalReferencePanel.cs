/*
 * Lists the external reference tests of the current model in one grid and lets the user edit and
 * run them. ResyncGridToModel rebuilds the grid from scratch: five header rows, then seven rows
 * per test (six result rows and a divider). It binds cells to the test and result objects and
 * records which grid row each visible result row sits on. Edits come back through CellChanged,
 * which updates the model or the session preferences and then passes a redisplay flag to
 * NotifyModelChanged. RunButton_Clicked and F2RunTest turn the selected grid row back into a test
 * index and a result index with the same seven-row arithmetic, check the setup, then either apply
 * a stored correction or run the test sequencer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implementing ICellChangeListener lets every binding made with this panel as listener report
    /// its edits, including the ADD and DROP buttons, to CellChanged.
    /// </summary>
    public class ExternalReferencePanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        public ExternalReferencePanel()
        {
            // InitializeComponent must run first because it creates grid1, which InitializeGrid
            // and InitializeLiterals then configure.
            InitializeComponent();
            InitializeGrid();
            InitializeLiterals();
            // NOT_RECORDED is excluded from the reference type dropdown, so the user cannot pick
            // it. A new test can still carry it until a type is chosen, and ValidateRowSelection
            // rejects it.
            m_cRemoveReferenceTypeEnum.Add(EExtReferenceType.Undefined);
            this.Dock = DockStyle.Fill;
        }

        private void InitializeGrid()
        {
            // Pairs with EndUpdate at the end of this method, so all of the layout and style
            // changes below are applied as one batch.
            grid1.BeginUpdate();
            // Row 0 and column 0 are hidden, so all indexes used here start at 1.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.UseNewLayoutApproach = true;
            // Column 1 is the marker column and stays invisible. The delete column also starts
            // invisible, and SetDeleteButtons later fills it on the first row of each test.
            grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(1));
            grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(CDELBUTTON));
            // Header rows 1 to 5 are frozen and counted as headers, so test data begins at
            // RTESTDATA (row 6).
            grid1.Rows.FrozenCount = 5;
            // Only the notes button column gets its width from the style preferences. The other
            // widths come from the designer values in InitializeComponent.
            grid1.ColWidths[CNOTESBUTTON] = StylePreferences.GridButtonCellWidth;
            grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;
            grid1.HeaderRowCount = 5;
            grid1.MarkerColumn = 1;
            grid1.DropDownRowCount = 25;

            // Row 5 and column 1 match RADDBUTTON and CADDBUTTON. The "ADD" data member routes the
            // button's click to the ADD case of CellChanged.
            BuildAddaRowButton(5, 5, 1, grid1, SR.TestPlan_AddTest, new string[] { "ADD" });

            // Sets up the notes column. SetupInlineNoteCells later binds each visible result row's
            // cell in that column to its result record.
            ConfigureInlineNotesCells(grid1, CNOTES);

            grid1.EndUpdate(false);
        }

        private void InitializeLiterals()
        {
            // The localized captions overwrite the design-time text that InitializeComponent put
            // in the same header cells.
            grid1[RHDR1, CSETUPHDR].Text = SR.TestPlanOverall_Setup;
            grid1[RHDR1, CRESULTSHDR].Text = SR.ExtRef_Results;
            grid1[RHDR2, CROWNUM].Text = SR.ExtRef_RowNumber;
            grid1[RHDR2, CTESTID].Text = SR.ExtRef_TestID;
            grid1[RHDR3, CREFTYPE].Text = SR.ExtRef_ReferenceType;
            grid1[RHDR2, CTESTMODE].Text = SR.ExtRef_TestMode;
            grid1[RHDR2, CCORR].Text = SR.TestPlanOverall_CorrFactor;
            grid1[RHDR2, CTESTTYPE].Text = SR.ExtRef_TestType;
            grid1[RHDR2, CTESTKV].Text = SR.Common_TestkV;
            grid1[RHDR2, CAMPS].Text = SR.ExtRef_MilliAmps;
            grid1[RHDR2, CWATTS].Text = SR.ExtRef_Watts;
            grid1[RHDR2, CPFM].Text = SR.ExtRef_PercentPFMeas;
            grid1[RHDR2, CPFC].Text = SR.ExtRef_PercentPFCorr;
            grid1[RHDR2, CCAPIND].Text = SR.ExtRef_CapInd;
            // The loss factor row holds labels in columns 2 and 12. The dropdowns beside them, in
            // columns 9 and 14, are bound in ResyncGridToModel.
            grid1[RLOSSHDR, CLOSSFCTRLBL].Text = SR.ExtRef_LossFactor;
            grid1[RLOSSHDR, CLOSSUNITSLBL].Text = SR.ExtRef_LossFactorUnits;
            grid1[RHDR3, CEXTRESCAP].Text = SR.ExtRef_ResCap;
            grid1[RHDR3, CEXTPFPCT].Text = SR.ExtRef_PercentPF;
            grid1[RHDR3, CEXTMAXTESTKV].Text = SR.ExtRef_MaxTestkV;
            grid1[RHDR3, CCURRENTATTEN].Text = SR.ExtRef_CurrentAttenuation;

            // The notes header goes on RHDR1, above the CNOTES column.
            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
        }

        /// <summary>
        /// Called only from the ADD case of CellChanged, after InitializeExtRefTestResults and
        /// before the test is added to the model.
        /// </summary>
        private void InitializeFromPreferences(ExtRefTestBase oTest)
        {
            // A new test starts from the session's stored reference values rather than empty
            // fields.
            oTest.ReferenceCapacitance = Dta.SessionPreferences.ExternalCapacitance;
            oTest.ReferenceResistance = Dta.SessionPreferences.ExternalResistance;
            oTest.ReferencePowerFactor = Dta.SessionPreferences.CapacitorPowerFactor;
            oTest.MaxTestkV = Dta.SessionPreferences.ExtRefTestkV;
            oTest.CurrentAttenuation = Dta.SessionPreferences.CurrentAttenuation;
            // The line frequency is copied as well, even though the grid has no column for it.
            oTest.LineFrequency = Dta.SessionPreferences.CyclesReferenceFrequency;
        }

        public override ERequiredInstrument RequiredInstrument
        {
            get
            {
                // The base class reads this value. The panel itself never checks it.
                return ERequiredInstrument.M4100_Only;
            }
        }

        /// <summary>
        /// The selection handlers are attached only after base.OnLoad. SetRunButtonEnabled then
        /// sets the initial run button state from whatever row is selected at that point.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);          

            this.ExpandTableBanners(grid1);
            grid1.SelectedRowChanged += grid1_SelectedRowChanged;
            grid1.SelectionChanging += grid1_SelectionChanging;
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Every layout pass re-runs DoNewLayoutOneGrid, so the grid follows the panel's size.
        /// UseNewLayoutApproach was set in InitializeGrid for this reason.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
        }

        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // The run button state is refreshed each time the selected row changes.
            // RunButton_Clicked also refreshes it after a successful test.
            SetRunButtonEnabled((BoundGrid)sender);
        }

        private void grid1_SelectionChanging(object sender, GridSelectionChangingEventArgs e)
        {
            // Only whole-row clicks are checked here. Clicks on single cells or other ranges are
            // passed on unchanged.
            if(e.ClickRange.RangeType == GridRangeInfoType.Rows)
            {
                int iSelRow = e.ClickRange.Top;

                // Clicks on the header rows above RTESTDATA are cancelled.
                if (iSelRow < RTESTDATA)
                {
                    e.Cancel = true;
                    return;
                }
                // Each test takes seven grid rows from RTESTDATA: six result rows, then a divider.
                // Grid row 15 gives (15 - 6) / 7 = 1 and (15 - 6) % 7 = 2, so the third result of
                // the second test.
                int iTestIdx = (iSelRow - RTESTDATA) / 7;
                int iTestTypeIdx = (iSelRow - RTESTDATA) % 7;
                // Offset 6 is the divider row, so only offsets 0 to 5 map onto a result record.
                if( iTestTypeIdx < 6 )
                {
                    // The index goes straight into the model list. This works only while the grid
                    // matches that list, which ResyncGridToModel ensures each time it rebuilds.
                    ExtRefResultsFields oResult = m_oModel.GetExternalReferenceTest().ExtRefTestBase[iTestIdx].ExtRefTestResults[iTestTypeIdx];
                    // Combined and corrected rows cannot be selected, which also keeps the
                    // run button from acting on them.
                    if (oResult.ExtRefTestType == EExtRefTestType.Combined || oResult.ExtRefTestType == EExtRefTestType.Corrected )
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Offset 6 is the five-pixel divider row, so a click there is always
                    // cancelled.
                    e.Cancel = true;
                }
            }
        }

        protected override void RunButton_Clicked(object oSender, System.EventArgs e)
        {
            // Nothing runs without a selected row. This also covers F2RunTest when its dialog
            // returns OK but no row was selected.
            if (grid1.SelectedRows.Count == 0)
            {
                return;
            }

            int iGridRow = grid1.SelectedRow;          
            // For example, grid row 13 gives 7, which is test 1, result 0 (its Normal row).
            int iRealRow = grid1.SelectedRow - RTESTDATA;
            // Returns -1 when the grid row is not a numbered, selectable result row.
            int iLabelRow = GetLabelRowNumber(iGridRow);
            if (iGridRow < 0)
            {
                return;
            }

            // If TestOldSession returns false, nothing runs and the grid is left as it is.
            if (!TestOldSession())
            {
                return;
            }
            // The same seven-row split as the selection handler. The type offset is used directly
            // as the index into ExtRefTestResults.
            int iGridTest = iRealRow / 7;
            int iGridTestType = iRealRow % 7;
            ExtRefTest oExtRefTest = m_oModel.GetExternalReferenceTest();

            ExtRefTestBase oTest = oExtRefTest.ExtRefTestBase[iGridTest];
            if (ValidateRowSelection(oTest) == false)
            {
                return;
            }

            // The plan is built over the whole external reference test. The indexes passed to it
            // below pick out one test and one result.
            ExternalReferenceTestPlan oTestPlan = new ExternalReferenceTestPlan(DtaDispatcher.Model, oExtRefTest);
            ExtRefResultsFields oResult = oTest.ExtRefTestResults[iGridTestType];
            bool bSucceed = false;

            // A corrected row can take a stored correction instead of a new measurement. If no
            // corrections exist or the dialog is cancelled, bSucceed stays false and the normal
            // test sequence runs.
            if (oResult.ExtRefTestType == EExtRefTestType.NormalCorrection || oResult.ExtRefTestType == EExtRefTestType.ReverseCorrection)
            {
                if (oExtRefTest.HasCorrectionResults())
                {
                    // The dialog lists the stored corrections, and SelectedCorrection is read only
                    // when the user presses OK.
                    CorrectionsSetupDialog oSetup = new CorrectionsSetupDialog(m_oModel, oExtRefTest);
                    if (oSetup.ShowDialog(this.DtaDispatcher.MainForm) == DialogResult.OK)
                    {
                        // The chosen correction is copied rather than shared, so the replaced slot
                        // holds its own record.
                        ExtRefResultsFields oNewResult = oSetup.SelectedCorrection.Copy(m_oModel, true);
                        // The copy keeps the test type of the row it replaces, not the type of the
                        // chosen correction.
                        oNewResult.ExtRefTestType = oResult.ExtRefTestType;
                        oTest.ExtRefTestResults[iGridTestType] = oNewResult;
                        // Post-processing runs only after the chosen correction is in place, so
                        // derived values use the new record.
                        oTestPlan.DoPostProcessing(oTest);
                        bSucceed = true;
                    }
                    // Disposed whether the user pressed OK or cancelled.
                    oSetup.Dispose();
                }
            }

            if (!bSucceed)
            {
                // The sequencer gets the display row number, which is -1 when the row is not in
                // the mapping, along with the test index and the result index.
                bSucceed = oTestPlan.TestSequencer(iLabelRow, iGridTest, iGridTestType);
            }
            if (bSucceed)
            {
                // The dispatcher is told about a finished test only when a correction was applied
                // or the sequencer succeeded.
                DtaDispatcher.TestCompleted();
                // this is necessary so that we get the most recent result
                grid1.SelectRow(iGridRow);
                SetRunButtonEnabled(grid1);
            }
        }

        /// <summary>
        /// Returns true when every required setup value is present. Otherwise it shows one warning
        /// and returns false, and RunButton_Clicked stops before any test plan is built.
        /// </summary>
        private bool ValidateRowSelection(ExtRefTestBase oTest)
        {
            List<string> oErrorsList = new List<string>();

            if (oTest.ExtReferenceType == EExtReferenceType.Undefined)
            {
                // An undefined reference type is reported under the ExtRef_TestType caption.
                oErrorsList.Add(SR.ExtRef_TestType);
            }
            double dValue;
            if (oTest.ExtReferenceType == EExtReferenceType.Capacitance)
            {
                // The capacitance is checked for a Capacitance reference. Any other type,
                // Undefined included, falls to the resistance check below.
                dValue = oTest.ReferenceCapacitance;
            }
            else
            {
                dValue = oTest.ReferenceResistance;
            }
            // double.MinValue marks a value that was never entered. Zero is treated as missing
            // too. Any reference type other than Capacitance is checked against the resistance.
            if (dValue == double.MinValue || dValue == 0)
            {
                oErrorsList.Add(SR.ExtRef_ResCap);
            }
            // The power factor and the maximum test kV follow the same rule: either
            // double.MinValue or zero counts as missing.
            if (oTest.ReferencePowerFactor == double.MinValue || oTest.ReferencePowerFactor == 0)
            {

                oErrorsList.Add(SR.ExtRef_PercentPF);
            }
            if (oTest.MaxTestkV == double.MinValue || oTest.MaxTestkV == 0)
            {

                oErrorsList.Add(SR.ExtRef_MaxTestkV);
            }
            // NOT_RECORDED is only an initial value. Each branch of the switch replaces it with
            // the mode stored on the test.
            ECircuitDescription eMode = ECircuitDescription.NOT_RECORDED;
            // Any configuration other than SingleHV and TwoM7_1 falls back to DualM7TestMode.
            switch (DTAInstrument.InstrumentConfiguration)
            {
                case EHVMode.SingleHV:
                    eMode = oTest.TestMode;
                    break;
                case EHVMode.TwoM7_1:
                    eMode = oTest.SingleM7TestMode;
                    break;
                default:
                    eMode = oTest.DualM7TestMode;
                    break;
            }

            if (eMode == ECircuitDescription.NOT_RECORDED)
            {
                oErrorsList.Add(SR.ExtRef_TestMode);
            }

            // Every missing field is collected first, so the user gets one warning listing all of
            // them rather than one at a time.
            if (oErrorsList.Count > 0)
            {
                string sMessage = SR.ExtRef_TestCannotRunBecauseOfMissingValues;
                foreach (string sErrorString in oErrorsList)
                {
                    // Each missing field goes on its own indented line under the heading text, for
                    // example "heading\r\n  %PF\r\n  Max. Test kV".
                    sMessage = sMessage + "\r\n  " + sErrorString;
                }
                MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Re-reads the session and the model from the dispatcher, then rebuilds grid1 through the
        /// base class helper.
        /// </summary>
        protected override void ResyncToModel()
        {
            //Null out current dta session data members 
            m_oDtaSession = null;
            // Both fields are cleared first, so when DtaDispatcher.Model is null they stay null
            // rather than keeping the old session.
            m_oModel = null;

            if (DtaDispatcher.Model != null)
            {
                m_oDtaSession = DtaDispatcher.Model.CurrentDtaSession;
                m_oModel = DtaDispatcher.Model;
            }
            // The second argument asks the helper to preserve column widths.
            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// Rebuilds every test row from the model. Each call starts again from the header rows and
        /// rewrites the display-row mapping.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Setting RowCount to 5 drops every test row from the previous display. The loop below
            // adds seven rows back for each test.
            oGrid.RowCount = 5;
            List<ExtRefTestBase> oList = m_oModel.GetExternalReferenceTest().ExtRefTestBase;

            // The loss factor dropdown has no data source object, so a change reaches CellChanged
            // as "LossFactor" and is saved into the session preferences there.
            oGrid.SetEnumBinding(RLOSSHDR, CLOSSFCTRLST, this, null, null, "LossFactor", Dta7DataModelLib.Localizer, typeof(EExtRefLossFactor));
            oGrid.SetCellValue(RLOSSHDR, CLOSSFCTRLST, Dta.SessionPreferences.ExtRefLossFactor);

            // mW/VAr is offered only for dissipation factor. In power-factor mode it is removed
            // from the units list.
            if (Dta.SessionPreferences.ExtRefLossFactor == EExtRefLossFactor.PowerFactor)
            {
                m_cRemoveLossUnitEnums.Add(EExtRefLossFactorUnits.MW_VAR);
            }
            else
            {
                m_cRemoveLossUnitEnums.Clear();
            }
            // m_cRemoveLossUnitEnums is passed as the exclusion list, so the units dropdown offers
            // every EExtRefLossFactorUnits value except those in the list.
            oGrid.SetEnumBinding(RLOSSHDR, CLOSSUNITSLST, this, null, null, "LossFactorUnits", Dta7DataModelLib.Localizer, typeof(EExtRefLossFactorUnits), null, m_cRemoveLossUnitEnums);
            oGrid.SetCellValue(RLOSSHDR, CLOSSUNITSLST, Dta.SessionPreferences.ExtRefLossFactorUnits);

            // make sure that none of the rows are selected or else hitting add can crash the whole thing
            ClearRowSelections(oGrid);

            // Runs after ClearRowSelections, so the run button state matches a grid with no row
            // selected.
            SetRunButtonEnabled(oGrid);
            // The measured and corrected captions are rewritten on every resync, so they follow
            // changes to the loss factor and its units.
            AdjustPowerfactorColumnHeaders(oGrid, RHDR2, CPFM, CPFC);

            // The zero-based test index. It is advanced once per test, after the divider, and
            // passed to SetDeleteButtons as the DROP tag.
            int iCounter = 0;

            // One slot per result row (six per test), plus slot 0. Slot 0 is never filled because
            // the counter is pre-incremented, so the row numbers shown start at 1. Slots for
            // hidden rows stay -1.
            m_iSelectableDisplayRowToGridRowMapping = new int[oList.Count * 6 + 1];
            for(int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
            {
                m_iSelectableDisplayRowToGridRowMapping[i] = -1;
            }
            m_iLastDisplayRowNumber = 0;

            // iGridRow moves on by one for each result row, hidden or not, and by one more for the
            // divider. A test with six results therefore uses grid rows from RTESTDATA + 7k to
            // RTESTDATA + 7k + 6.
            int iGridRow = RTESTDATA;
            foreach (ExtRefTestBase oTest in oList)
            {
                // RowCount was reset to the five header rows, so after this each test adds exactly
                // its seven rows.
                oGrid.RowCount += 7;

                // Style the rows which will form a single table
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(iGridRow, CGAP1));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(iGridRow, CGAP2));
                // From the second row of the group down to the current last row, the setup columns
                // are hidden, so reference inputs appear only on the first row of each test.
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iGridRow + 1, CTESTID, oGrid.RowCount, CTESTMODE));

                // ID
                oGrid.SetTextBinding(iGridRow, CTESTID, this, null, oTest, "TestId", false);

                // External Reference
                oGrid.SetEnumBinding(iGridRow, CREFTYPE, this, null, oTest, "ExtReferenceType", Dta7DataModelLib.Localizer, typeof(EExtReferenceType), null, m_cRemoveReferenceTypeEnum);
                // SetCellValue after the binding puts the test's current reference type into the
                // cell. The ADD and loss-unit dropdowns are handled the same way.
                oGrid.SetCellValue(iGridRow, CREFTYPE, oTest.ExtReferenceType);

                oGrid.SetEnumBinding(iGridRow, CCURRENTATTEN, this, null, oTest, "CurrentAttenuation", Dta7DataModelLib.Localizer, typeof(ECurrentAttenuation), null);
                oGrid.SetCellValue(iGridRow, CCURRENTATTEN, oTest.CurrentAttenuation);

                // Picks the same member for the instrument configuration that ValidateRowSelection
                // checks, so the value the user edits is the one that gets validated.
                string sDataMember = DTAInstrument.InstrumentConfiguration == EHVMode.SingleHV ? "TestMode" :
                                    DTAInstrument.InstrumentConfiguration == EHVMode.TwoM7_1 ? "SingleM7TestMode" : "DualM7TestMode";
                // Only the circuits returned for the current instrument configuration are offered
                // in the test mode dropdown.
                ECircuitDescription[] circuits = CircuitFactory.GetCircuits(ETest.EXTREF, DTAInstrument.InstrumentConfiguration);
                oGrid.SetEnumBindingList(iGridRow, CTESTMODE, this, null, oTest, sDataMember, Dta7DataModelLib.Localizer, typeof(ECircuitDescription), null, circuits);

                // The units cell only shows Ohms or pF, chosen from the reference type below.
                oGrid.SetBaseStyle(iGridRow, CEXTRESUNITS, EGridBaseStyle.ReadOnly);
                // Only a Resistance reference binds the resistance value. Every other type,
                // Undefined included, binds the capacitance in pF with one decimal.
                if (oTest.ExtReferenceType == EExtReferenceType.Resistance)
                {
                    oGrid.SetDecimalBinding(iGridRow, CEXTRESCAP, this, null, oTest, "ReferenceResistance", "0.000");
                    oGrid[iGridRow, CEXTRESUNITS].Text = SR.ExtRef_Ohms;
                }
                else
                {
                    oGrid.SetDecimalBinding(iGridRow, CEXTRESCAP, this, null, oTest, "ReferenceCapacitance", "0.0");
                    oGrid[iGridRow, CEXTRESUNITS].Text = SR.ExtRef_pF;
                }
                oGrid.SetDecimalBinding(iGridRow, CEXTPFPCT, this, null, oTest, "ReferencePowerFactor", "0.000");
                oGrid.SetDecimalBinding(iGridRow, CEXTMAXTESTKV, this, null, oTest, "MaxTestkV", "0.000");
                // iCounter is passed as the button tag, and the DROP handler uses it as the model
                // index to remove.
                SetDeleteButtons(iGridRow, iGridRow, CDELBUTTON, grid1, SR.TestPlan_DeleteTest, "DROP", iCounter);

                // now loop through all the results
                foreach (ExtRefResultsFields oResult in oTest.ExtRefTestResults)
                {
                    bool bHideRow = false;
                    switch (oResult.ExtRefTestType)
                    {
                        case EExtRefTestType.NormalCorrection:
                        case EExtRefTestType.ReverseCorrection:
                        case EExtRefTestType.Corrected:
                            // Correction and corrected rows are hidden when the test mode
                            // is ACS_PLUS__Looped. This checks TestMode even when the instrument
                            // configuration binds a different mode member.
                            if (oTest.TestMode == ECircuitDescription.ACS_PLUS__Looped)
                            {
                                bHideRow = true;
                            }
                            break;
                    }

                    if (bHideRow)
                    {
                        grid1.HideRows[iGridRow] = true;
                        // A hidden row still uses up its grid row, so the seven-rows-per-test
                        // arithmetic used elsewhere stays valid.
                        iGridRow++;
                    }
                    else
                    {
                        // The result columns from test type to Cap./Ind. are made read-only,
                        // because their values come from measurements or are computed.
                        oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(iGridRow, CTESTTYPE, iGridRow, CCAPIND));

                        // Display row numbers count only visible result rows, so they can skip
                        // grid rows when some are hidden.
                        m_iSelectableDisplayRowToGridRowMapping[++m_iLastDisplayRowNumber] = iGridRow;
                        grid1[iGridRow, CROWNUM].Text = m_iLastDisplayRowNumber.ToString();
                        // The localized name of the result type is shown as the row's caption.
                        grid1[iGridRow, CTESTTYPE].Text = string.Format(Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), oResult.ExtRefTestType));
                        switch (oResult.ExtRefTestType)
                        {
                            case EExtRefTestType.NormalCorrection:
                            case EExtRefTestType.ReverseCorrection:
                                // make the row taller so that the caption can show up better
                                grid1.Model.RowHeights[iGridRow] = grid1.Model.RowHeights[iGridRow] + 6;
                                break;
                        }
                        // An edit to this cell reaches CellChanged as "CorrectionFactor", and that
                        // case recalculates this result alone.
                        oGrid.SetDecimalBinding(iGridRow, CCORR, this, null, oResult, "CorrectionFactor", "0.00");
                        oGrid.SetDecimalBinding(iGridRow, CTESTKV, this, null, oResult, "TestkV", "0.000");
                        oGrid.SetDecimalBinding(iGridRow, CAMPS, this, null, oResult, "mA", "0.000");
                        oGrid.SetDecimalBinding(iGridRow, CWATTS, this, null, oResult, "Watts", "0.000");

                        // Corrected rows never get their power factor cells filled, so those two
                        // cells stay blank on that row.
                        if (oResult.ExtRefTestType != EExtRefTestType.Corrected)
                        {
                            DisplayLossFactorCell(oGrid, iGridRow, CPFM, oResult.Pfm);
                            DisplayLossFactorCell(oGrid, iGridRow, CPFC, oResult.Pfc);
                        }

                        // Cap/Ind 
                        oGrid[iGridRow, CCAPIND].Text = FormatCapInd(oTest, oResult.ExtRefTestType);

                        // Binds the notes cell and its button to this result record.
                        SetupInlineNoteCells(oGrid, iGridRow, CNOTES, CNOTESBUTTON, oResult);
                        iGridRow++;
                    }
                }

                // Create a "row" to act as a divider between test groups
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Row(iGridRow));
                // The five-pixel invisible row separates one test's group from the next and is the
                // seventh row of each group.
                oGrid.RowHeights[iGridRow] = 5;
                iGridRow++;
                iCounter++;
            }
        }

        /// <summary>
        /// Handles every bound edit and button on the grid, selected by the data member name. The
        /// flags decide whether to redisplay, scroll to a new test, or reselect the edited row.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag,
            object oNewValue, object oOldValue)
        {
            bool bChanges = false;
            bool bNewRow = false;
            int iModelRow;
            bool bReDisplay = false;

            // Data members not listed below fall through with every flag false.
            // NotifyModelChanged(false) still runs for them.
            switch (sDataMember)
            {
                case "ADD":
                    // Create the new tests based on what the user initially selected for this session
                    ExtRefTestBase oTest = new ExtRefTestBase();
                    // Results are created before the preference values are copied in, so the new
                    // test starts with its result records ready.
                    oTest.InitializeExtRefTestResults();
                    InitializeFromPreferences(oTest);
                    // Added at the end of the list, so once the grid is rebuilt the new test fills
                    // the last seven rows.
                    m_oModel.GetExternalReferenceTest().ExtRefTestBase.Add(oTest);

                    bNewRow = true;
                    bReDisplay = true;
                    break;

                case "TestMode":
                case "SingleM7TestMode":
                case "DualM7TestMode":
                case "ExtReferenceType":
                case "ReferenceResistance":
                case "ReferenceCapacitance":
                case "ReferencePowerFactor":
                case "MaxTestkV":
                case "CurrentAttenuation":
                    {
                        // Editing any setup input goes through here. The edited row is always the
                        // first row of its group, so dividing by seven finds the test.
                        iModelRow = (ixRow - RTESTDATA) / 7;
                        ExtRefTestBase oTestBase = m_oModel.GetExternalReferenceTest().ExtRefTestBase[iModelRow];
                        bChanges = true;
                        bReDisplay = true;
                        // Results are cleared only after the user confirms. The prompt defaults to
                        // No (Button2).
                        if (oTestBase.HasResults())
                        {
                            string sMessageString = string.Empty;
                            switch (sDataMember)
                            {
                                case "TestMode":
                                case "SingleM7TestMode":
                                case "DualM7TestMode":
                                    sMessageString = SR.ExtRef_ChangingTestModesWillClearResults;
                                    break;
                                case "ExtReferenceType":
                                    sMessageString = SR.ExtRef_ChangingExtRefTypeWillClearResults;
                                    break;
                                case "ReferenceResistance":
                                    sMessageString = SR.ExtRef_ChangingExtRefResistanceWillClearResults;
                                    break;
                                case "ReferenceCapacitance":
                                    sMessageString = SR.ExtRef_ChangingExtRefCapacitanceWillClearResults;
                                    break;
                                case "ReferencePowerFactor":
                                    sMessageString = SR.ExtRef_ChangingExtRefPowerFactorWillClearResults;
                                    break;
                                case "MaxTestkV":
                                    sMessageString = SR.ExtRef_ChangingMaxTestkVWillClearResults;
                                    break;
                                case "CurrentAttenuation":
                                    sMessageString = SR.ExtRef_ChangingCurrentAttenuationWillClearResults;
                                    break;
                            }
                            // Only Yes clears the results. The new setup value has already reached
                            // the model through the binding.
                            if (MessageBox.Show(sMessageString, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                foreach (ExtRefResultsFields rsltFlds in oTestBase.ExtRefTestResults)
                                {
                                    // Each result is reset to the double.MinValue and
                                    // DateTime.MinValue "not recorded" markers, which the display
                                    // shows as "*" or leaves blank.
                                    rsltFlds.mA = double.MinValue;
                                    rsltFlds.Inductance = double.MinValue;
                                    rsltFlds.Watts = double.MinValue;
                                    rsltFlds.Pfc = double.MinValue;
                                    rsltFlds.Pfm = double.MinValue;
                                    rsltFlds.TestkV = double.MinValue;
                                    rsltFlds.DissFactor = double.MinValue;
                                    rsltFlds.DateTested_UTC = DateTime.MinValue;
                                    rsltFlds.MeasuredCapacitance = double.MinValue;
                                }
                            }
                            else
                            {
                                // Declining puts the old value back into the cell and skips the
                                // redisplay.
                                oSrcGrid.RefreshBinding(ixRow, ixCol, oOldValue);
                                bReDisplay = false;
                            }
                        }
                        break;
                    }

                case "CorrectionFactor":
                    int iTestIdx;
                    int iTestEx;
                    // For example, grid row 15 gives test (15 - 6) / 7 = 1, and the offset below
                    // gives (15 - 6) % 7 = 2, the third result.
                    iTestIdx = (ixRow - RTESTDATA) / 7;
                    // Grid rows stay in step with result indexes even when some are hidden, so
                    // this offset is the result index to recalculate.
                    iTestEx = (ixRow - RTESTDATA) % 7;
                    // A new plan is built for each edit and used only to recalculate the one
                    // result.
                    ExternalReferenceTestPlan oTestPlan = new ExternalReferenceTestPlan(m_oModel, m_oModel.GetExternalReferenceTest());
                    oTestPlan.RecalculateResults(iTestIdx, iTestEx);
                    bReDisplay = true;
                    break;

                case "LossFactor":
                    // The new value is saved to the registry straight away.
                    Dta.SessionPreferences.ExtRefLossFactor = (EExtRefLossFactor)oNewValue;
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                    // mW/VAr is not offered in power-factor mode, so a stored mW/VAr unit is
                    // switched to PERCENT to keep the units list and the preference consistent.
                    if (Dta.SessionPreferences.ExtRefLossFactor == EExtRefLossFactor.PowerFactor)
                    {
                        if (Dta.SessionPreferences.ExtRefLossFactorUnits == EExtRefLossFactorUnits.MW_VAR)
                        {
                            Dta.SessionPreferences.ExtRefLossFactorUnits = EExtRefLossFactorUnits.Percent;
                        }
                    }
                    // A redisplay is needed so the units list, the column captions and the
                    // converted loss values all follow the new mode.
                    bReDisplay = true;
                    break;

                case "LossFactorUnits":
                    // Saved at once. The redisplay converts every loss value to the new units
                    // through DisplayLossFactorCell.
                    Dta.SessionPreferences.ExtRefLossFactorUnits = (EExtRefLossFactorUnits)oNewValue;
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                    bReDisplay = true;
                    break;

                case "DROP":
                    string sMessage = SR.GeneralMsg_DeleteSelectedTest;
                    int iGridRow = ixRow + 5;
                    HighlightRow(grid1, ixRow, iGridRow);
                    // OK deletes the test. Cancel leaves the model unchanged.
                    DialogResult result = MessageBox.Show(null, sMessage, SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.OK)
                    {
                        // The tag is the zero-based test index set by SetDeleteButtons, not a grid
                        // row.
                        iModelRow = (int)oTag;
                        // The tag comes from iCounter in ResyncGridToModel. Removing a test shifts
                        // later tests down, so all tags are reassigned when the grid is rebuilt.
                        m_oModel.GetExternalReferenceTest().ExtRefTestBase.RemoveAt(iModelRow);
                    }
                    // The grid is redisplayed even when the delete is cancelled.
                    bReDisplay = true;
                    break;
            }

            // Called for every data member. The flag tells it whether the grid should be rebuilt.
            NotifyModelChanged(bReDisplay);

            if (bNewRow)
            {
                // Scrolls toward the end of the grid so the new test's ID cell gets focus.
                int iRowIndex = (grid1.RowCount - RTESTDATA);
                ScrollGridAndFocus(grid1, iRowIndex, CTESTID);
            }
            else if (bChanges)
            {
                // Reselects the row of the edited setup cell, which is the group's first row.
                oSrcGrid.SelectRow(ixRow);
            }
        }

        /// <summary>
        /// Builds the Cap./Ind. text for one result. The Normal record is the reference
        /// that decides between showing capacitance and inductance.
        /// </summary>
        public static string FormatCapInd(ExtRefTestBase oExtRefTestBase, EExtRefTestType eExtRefTestType)
        {
            // An empty string is returned when this result has no measured capacitance, or when
            // the chosen value is exactly zero.
            string sReturn = string.Empty;

            double dRefCap = double.MinValue;
            double dRefInd = double.MinValue;
            double dCapacitance = double.MinValue;
            double dInductance = double.MinValue;

            // The Normal record is looked up whichever row is being formatted, so every row of a
            // test uses the same unit rule.
            ExtRefResultsFields oExtRefResults = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Normal);
            ExtRefResultsFields oResultsThisTest = oExtRefTestBase.GetExtRefResultsRecord(eExtRefTestType);

            // Returns an empty string when this result has no measured capacitance.
            if (oResultsThisTest.MeasuredCapacitance == double.MinValue)
            {
                return sReturn;
            }

            // MeasuredCapacitance is in pF. Dividing by 1e12 gives farads, so 29805.8 pF becomes
            // 2.98058e-8 F.
            dCapacitance = oResultsThisTest.MeasuredCapacitance / 1e12;
            // The inductance is used unscaled, while the capacitance above was converted from pF
            // to F.
            dInductance = oResultsThisTest.Inductance;

            if (oExtRefResults.MeasuredCapacitance != double.MinValue)
            {
                dRefCap = oExtRefResults.MeasuredCapacitance / 1e12;
                dRefInd = oExtRefResults.Inductance;
            }

            // When the reference has no capacitance, both values stay at double.MinValue and the
            // capacitance format is used. Otherwise the reference capacitance in farads is
            // compared with the reference inductance in henries.
            if ((dRefCap < 0.0 && dRefInd < 0.0) || (dRefCap >= dRefInd))
            {
                // Above 1e-5 F (10 µF), four digits in µF. For example, 2.98058e-5 F shows as
                // 29.8058.
                if (dCapacitance > 1e-5)
                {
                    sReturn = string.Format(SR.ExtRef_4DigitsMicroF, dCapacitance * 1e6);
                }
                else if (dCapacitance > 1e-7)
                {
                    // Between 1e-7 F and 1e-5 F it uses five digits in µF, so 2.98058e-6 F becomes
                    // 2.98058.
                    sReturn = string.Format(SR.ExtRef_5DigitsMicroF, dCapacitance * 1e6);
                }
                else if (dCapacitance != 0.0)
                {
                    // Below 1e-7 F it switches to pF. A value of exactly zero leaves the text
                    // empty.
                    sReturn = string.Format(SR.ExtRef_2DigitsPicoF, dCapacitance * 1e12);
                }
            }
            else
            {
                // Above 10000 H the value is scaled by 1e-6. Above 0.1 H it is shown unscaled.
                // Smaller non-zero values are multiplied by 1000, so 0.00031918 becomes 0.31918.
                if (dInductance > 10000)
                {
                    // For example, 20000 H becomes 0.02.
                    sReturn = string.Format(SR.ExtRef_5DigitsMegaHenry, dInductance * 1.0e-6);
                }
                else if (dInductance > 0.1)
                {
                    // For example, 6925.26 H is shown as 6925.26.
                    sReturn = string.Format(SR.ExtRef_2DigitsHenry, dInductance);
                }
                else if (dInductance != 0.0)
                {
                    sReturn = string.Format(SR.ExtRef_2DigitsMicroHenry, dInductance * 1000);
                }
            }

            return sReturn;
        }

        /// <summary>
        /// Sets the measured and corrected column captions from the loss-factor preferences. A
        /// units value not listed for the current mode leaves both captions empty.
        /// </summary>
        public static void AdjustPowerfactorColumnHeaders(BoundGrid oGrid, int iRow, int iColPFM, int iColPFC)
        {
            // Both captions start empty and are only filled by a matching case.
            string sColLabelMeasStr = string.Empty;
            string sColLabelCorrStr = string.Empty;
            switch (Dta.SessionPreferences.ExtRefLossFactor)
            {
                // In power factor mode, Actual units give the plain PF captions, and any other
                // units, MW_VAR included, give the percent captions.
                case EExtRefLossFactor.PowerFactor:
                    switch (Dta.SessionPreferences.ExtRefLossFactorUnits)
                    {
                        case EExtRefLossFactorUnits.Actual:
                            sColLabelMeasStr = SR.ExtRef_MeasPF;
                            sColLabelCorrStr = SR.ExtRef_CorrPF;
                            break;
                        default:
                            sColLabelMeasStr = SR.ExtRef_MeasPercentPF;
                            sColLabelCorrStr = SR.ExtRef_CorrPercentPF;
                            break;
                    }
                    break;
                // A loss factor other than these two leaves both captions empty.
                case EExtRefLossFactor.DissipationFactor:
                    switch (Dta.SessionPreferences.ExtRefLossFactorUnits)
                    {
                        case EExtRefLossFactorUnits.Percent:
                            sColLabelMeasStr = SR.ExtRef_MeasPercentDDF;
                            sColLabelCorrStr = SR.ExtRef_CorrPercentDDF;
                            break;
                        case EExtRefLossFactorUnits.Actual:
                            sColLabelMeasStr = SR.ExtRef_MeasDDF;
                            sColLabelCorrStr = SR.ExtRef_CorrDDF;
                            break;
                        case EExtRefLossFactorUnits.MW_VAR:
                            sColLabelMeasStr = SR.ExtRef_MeasMWVAR;
                            sColLabelCorrStr = SR.ExtRef_CorrMWVAR;
                            break;
                    }
                    break;
            }
            // Both header cells are always written, which clears any earlier caption when no case
            // matched.
            oGrid[iRow, iColPFM].Text = sColLabelMeasStr;
            oGrid[iRow, iColPFC].Text = sColLabelCorrStr;
        }

        /// <summary>
        /// dPfPct is power factor in percent. Missing values (double.MinValue) show as "*", and
        /// values rejected by IsLossFactorValid show as an empty cell.
        /// </summary>
        public static void DisplayLossFactorCell(BoundGrid oGrid, int ixRow, int ixCol, double dPfPct)
        {
            // The input is the stored percent power factor. It is converted to dissipation factor
            // and to the chosen units before display.
            double dDissipationFactor = dPfPct;

            if (dDissipationFactor != double.MinValue)
            {
                if (Dta.SessionPreferences.ExtRefLossFactor == EExtRefLossFactor.DissipationFactor)
                {
                    // With cos θ equal to the power factor, tan(π/2 − θ) = pf / √(1 − pf²). So 1 %
                    // PF gives 0.01 / √0.9999 ≈ 1.00005 % DF.
                    dDissipationFactor = Math.Tan(Math.PI / 2 - Math.Acos(dPfPct * 0.01)) * 100;
                }
            }

            if (dDissipationFactor != double.MinValue)
            {
                // The value is in percent at this point. Units not listed below leave it as
                // percent.
                switch (Dta.SessionPreferences.ExtRefLossFactorUnits)
                {
                    case EExtRefLossFactorUnits.Percent:
                        break;

                    case EExtRefLossFactorUnits.Actual:
                        // Per unit is percent divided by 100: 1.000 % becomes 0.010.
                        dDissipationFactor *= 0.01;
                        break;

                    case EExtRefLossFactorUnits.MW_VAR:
                        // The factor of 10 converts percent to mW/VAr: 1 % becomes 10.
                        dDissipationFactor *= 10;
                        break;
                }
            }

            // Only a value that was double.MinValue from the start can reach this check, because
            // the conversions above are skipped for it.
            if (dDissipationFactor == double.MinValue)
            {
                oGrid.SetCellValue(ixRow, ixCol, "*");
            }
            else
            {
                if (!ExternalReferenceTestPlan.IsLossFactorValid(dDissipationFactor))
                {
                    oGrid.SetCellValue(ixRow, ixCol, string.Empty);
                }
                else
                {
                    oGrid.SetCellValue(ixRow, ixCol, dDissipationFactor);
                    // Setting the format and the value type makes the cell show the value as a
                    // number with three decimals, for example 1.000.
                    oGrid[ixRow, ixCol].Format = "0.000";
                    oGrid[ixRow, ixCol].CellValueType = typeof(double);
                }
            }
        }

        /// <summary>
        /// Reverse lookup from grid row to the display row number. This is a linear scan over at
        /// most six entries per test plus one.
        /// </summary>
        private int GetLabelRowNumber(int iGridRow)
        {
            // Before the first resync the mapping is null, and the method returns -1.
            if (m_iSelectableDisplayRowToGridRowMapping != null)
            {
                for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
                {
                    if(m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow)
                    {
                        // The slot index is the display row number. Slot 0 and the slots of hidden
                        // rows hold -1, so a grid row from RTESTDATA on can only match a visible
                        // result row.
                        return i;
                    }
                }
            }
            return -1;
        }

        public override void F2RunTest()
        {
            // The dialog works on the display-to-grid mapping. After OK, RunButton_Clicked acts on
            // whatever row is selected in grid1.
            RunTest oRunTest = new RunTest(grid1, ERowSelectionMode.Single, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
            DialogResult oResult = oRunTest.ShowDialog();
            // Disposed before the result is acted on. Only the DialogResult is used afterwards.
            oRunTest.Dispose();
            if (oResult == DialogResult.OK)
            {
                // Null sender and args are passed because RunButton_Clicked reads only the grid
                // selection.
                RunButton_Clicked(null, null);
            }
        }

        #region Windows Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose. The base class then
            // releases the control itself.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            GridRangeStyle gridRangeStyle84 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle85 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle86 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle87 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle88 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle89 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle90 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle91 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle92 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle93 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle94 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle95 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle96 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle97 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle98 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle99 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle100 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle101 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle102 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle103 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle104 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle105 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle106 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle107 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle108 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle109 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle110 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle111 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle112 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle113 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle114 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle115 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle116 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle117 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle118 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle119 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle120 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle121 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle122 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle123 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle124 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle125 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle126 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle127 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle128 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle129 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle130 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle131 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle132 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle133 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle134 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle135 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle136 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle137 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle138 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle139 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle140 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle141 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle142 = new GridRangeStyle();
            this.grid1 = new BoundGrid();
            this.dtaDamService1 = new Obsaro.ObsaroTestAssistant.webdtaDAM.DtaDamService();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
            this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.ShowInputTips;
            this.grid1.ColCount = 23;
            this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth( 0, 35),
            new GridColWidth(1, 22),
            new GridColWidth(2, 44),
            new GridColWidth(3, 63),
            new GridColWidth(4, 112),
            new GridColWidth(5, 87),
            new GridColWidth(6, 52),
            new GridColWidth(7, 57),
            new GridColWidth(8, 60),
            new GridColWidth(9, 70),
            new GridColWidth(10, 141),
            new GridColWidth(11, 5),
            new GridColWidth(12, 74),
            new GridColWidth(13, 59),
            new GridColWidth(14, 59),
            new GridColWidth(15, 64),
            new GridColWidth(16, 44),
            new GridColWidth(17, 63),
            new GridColWidth(18, 63),
            new GridColWidth(19, 84),
            new GridColWidth(20, 5),
            new GridColWidth(21, 65),
            new GridColWidth(22, 22),
            new GridColWidth(23, 22)});
            this.grid1.CoveredRanges.AddRange(new GridRangeInfo[] {
            GridRangeInfo.Cells(3, 21, 5, 22),
            GridRangeInfo.Cells(3, 12, 3, 19),
            GridRangeInfo.Cells(7, 3, 8, 3),
            GridRangeInfo.Cells(4, 3, 5, 3),
            GridRangeInfo.Cells(4, 10, 5, 10),
            GridRangeInfo.Cells(4, 12, 5, 12),
            GridRangeInfo.Cells(4, 13, 5, 13),
            GridRangeInfo.Cells(4, 14, 5, 14),
            GridRangeInfo.Cells(4, 15, 5, 15),
            GridRangeInfo.Cells(4, 17, 5, 17),
            GridRangeInfo.Cells(4, 18, 5, 18),
            GridRangeInfo.Cells(4, 19, 5, 19),
            GridRangeInfo.Cells(5, 5, 5, 6),
            GridRangeInfo.Cells(1, 14, 1, 15),
            GridRangeInfo.Cells(1, 2, 1, 8),
            GridRangeInfo.Cells(4, 2, 5, 2),
            GridRangeInfo.Cells(4, 4, 4, 9),
            GridRangeInfo.Cells(1, 9, 1, 10),
            GridRangeInfo.Cells(4, 16, 5, 16),
            GridRangeInfo.Cells(1, 12, 1, 13),
            GridRangeInfo.Cells(3, 2, 3, 10),
            GridRangeInfo.Cells(1, 16, 1, 22)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(29, 112);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle23.Range = GridRangeInfo.Col(1);
            gridRangeStyle23.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle23.StyleInfo.Interior = new BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle24.Range = GridRangeInfo.Col(11);
            gridRangeStyle24.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle25.Range = GridRangeInfo.Col(20);
            gridRangeStyle25.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle26.Range = GridRangeInfo.Col(23);
            gridRangeStyle26.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle27.Range = GridRangeInfo.Cell(1, 2);
            gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle27.StyleInfo.Text = "$Loss Factor";
            gridRangeStyle28.Range = GridRangeInfo.Cell(1, 3);
            gridRangeStyle28.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle28.StyleInfo.Text = "";
            gridRangeStyle29.Range = GridRangeInfo.Cell(1, 4);
            gridRangeStyle29.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle30.Range = GridRangeInfo.Cell(1, 9);
            gridRangeStyle30.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle30.StyleInfo.Text = "$Dissipation Factor";
            gridRangeStyle31.Range = GridRangeInfo.Cell(1, 10);
            gridRangeStyle31.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle31.StyleInfo.Text = "";
            gridRangeStyle32.Range = GridRangeInfo.Cell(1, 11);
            gridRangeStyle32.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle32.StyleInfo.Text = "";
            gridRangeStyle33.Range = GridRangeInfo.Cell(1, 12);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle33.StyleInfo.Text = "$Loss Factor Units";
            gridRangeStyle34.Range = GridRangeInfo.Cell(1, 13);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle35.Range = GridRangeInfo.Cell(1, 14);
            gridRangeStyle35.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle35.StyleInfo.Text = "$mW/VAr";
            gridRangeStyle36.Range = GridRangeInfo.Cell(1, 15);
            gridRangeStyle36.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle37.Range = GridRangeInfo.Cell(1, 16);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle38.Range = GridRangeInfo.Cell(1, 17);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle38.StyleInfo.Text = "";
            gridRangeStyle39.Range = GridRangeInfo.Cells(1, 18, 1, 19);
            gridRangeStyle39.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle39.StyleInfo.Text = "";
            gridRangeStyle40.Range = GridRangeInfo.Cells(1, 20, 1, 22);
            gridRangeStyle40.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle41.Range = GridRangeInfo.Row(2);
            gridRangeStyle41.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle42.Range = GridRangeInfo.Cell(3, 1);
            gridRangeStyle42.StyleInfo.BaseStyle = "";
            gridRangeStyle43.Range = GridRangeInfo.Cell(3, 2);
            gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle43.StyleInfo.Text = "$Inputs";
            gridRangeStyle44.Range = GridRangeInfo.Cell(3, 3);
            gridRangeStyle44.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle44.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle44.StyleInfo.Text = "";
            gridRangeStyle45.Range = GridRangeInfo.Cell(3, 4);
            gridRangeStyle45.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle46.Range = GridRangeInfo.Cell(3, 12);
            gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle46.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle46.StyleInfo.Text = "$Test Results";
            gridRangeStyle47.Range = GridRangeInfo.Cell(3, 13);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle47.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle47.StyleInfo.Text = "";
            gridRangeStyle48.Range = GridRangeInfo.Cells(3, 14, 3, 15);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle49.Range = GridRangeInfo.Cell(3, 17);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle50.Range = GridRangeInfo.Cell(3, 18);
            gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle50.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle50.StyleInfo.Text = "";
            gridRangeStyle51.Range = GridRangeInfo.Cell(3, 19);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle52.Range = GridRangeInfo.Cell(3, 21);
            gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle52.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle52.StyleInfo.Text = "$Notes";
            gridRangeStyle53.Range = GridRangeInfo.Cell(3, 22);
            gridRangeStyle53.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle54.Range = GridRangeInfo.Cell(4, 2);
            gridRangeStyle54.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle54.StyleInfo.Text = "$Row #";
            gridRangeStyle55.Range = GridRangeInfo.Cell(4, 3);
            gridRangeStyle55.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle55.StyleInfo.Text = "$Test ID";
            gridRangeStyle56.Range = GridRangeInfo.Cell(4, 4);
            gridRangeStyle56.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle56.StyleInfo.Text = "External Reference";
            gridRangeStyle57.Range = GridRangeInfo.Cell(4, 5);
            gridRangeStyle57.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle58.Range = GridRangeInfo.Cell(4, 10);
            gridRangeStyle58.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle58.StyleInfo.Text = "$Test Mode";
            gridRangeStyle59.Range = GridRangeInfo.Cell(4, 12);
            gridRangeStyle59.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle59.StyleInfo.Text = "$Test Type";
            gridRangeStyle60.Range = GridRangeInfo.Cell(4, 13);
            gridRangeStyle60.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle60.StyleInfo.Text = "$Test kV";
            gridRangeStyle61.Range = GridRangeInfo.Cell(4, 14);
            gridRangeStyle61.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle61.StyleInfo.Text = "$mA";
            gridRangeStyle62.Range = GridRangeInfo.Cell(4, 15);
            gridRangeStyle62.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle62.StyleInfo.Text = "$Watts";
            gridRangeStyle63.Range = GridRangeInfo.Cell(4, 16);
            gridRangeStyle63.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle63.StyleInfo.Text = "%TCF";
            gridRangeStyle64.Range = GridRangeInfo.Cell(4, 17);
            gridRangeStyle64.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle64.StyleInfo.Text = "$%PF Meas.";
            gridRangeStyle65.Range = GridRangeInfo.Cell(4, 18);
            gridRangeStyle65.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle65.StyleInfo.Text = "$%PF Corr.";
            gridRangeStyle66.Range = GridRangeInfo.Cell(4, 19);
            gridRangeStyle66.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle66.StyleInfo.Text = "$Cap./Ind.";
            gridRangeStyle67.Range = GridRangeInfo.Row(5);
            gridRangeStyle67.StyleInfo.BaseStyle = "";
            gridRangeStyle67.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle68.Range = GridRangeInfo.Cells(5, 1, 8, 1);
            gridRangeStyle68.StyleInfo.BaseStyle = "";
            gridRangeStyle69.Range = GridRangeInfo.Cell(5, 3);
            gridRangeStyle69.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle69.StyleInfo.Text = "";
            gridRangeStyle70.Range = GridRangeInfo.Cell(5, 4);
            gridRangeStyle70.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle70.StyleInfo.Text = "$Type";
            gridRangeStyle71.Range = GridRangeInfo.Cell(5, 5);
            gridRangeStyle71.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle71.StyleInfo.Text = "$Res./Cap.";
            gridRangeStyle72.Range = GridRangeInfo.Cell(5, 7);
            gridRangeStyle72.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle72.StyleInfo.Text = "%PF";
            gridRangeStyle73.Range = GridRangeInfo.Cell(5, 8);
            gridRangeStyle73.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle73.StyleInfo.Text = "$Max. Test kV";
            gridRangeStyle74.Range = GridRangeInfo.Cell(5, 9);
            gridRangeStyle74.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle74.StyleInfo.Text = "$Current Attenution";
            gridRangeStyle75.Range = GridRangeInfo.Cell(5, 10);
            gridRangeStyle75.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle75.StyleInfo.Text = "";
            gridRangeStyle76.Range = GridRangeInfo.Cells(5, 12, 5, 15);
            gridRangeStyle76.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle76.StyleInfo.Text = "";
            gridRangeStyle77.Range = GridRangeInfo.Cells(5, 17, 5, 19);
            gridRangeStyle77.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle77.StyleInfo.Text = "";
            gridRangeStyle78.Range = GridRangeInfo.Cells(5, 21, 5, 22);
            gridRangeStyle78.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle79.Range = GridRangeInfo.Cell(6, 2);
            gridRangeStyle79.StyleInfo.Text = "99999";
            gridRangeStyle80.Range = GridRangeInfo.Cell(6, 3);
            gridRangeStyle80.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle81.Range = GridRangeInfo.Cell(6, 4);
            gridRangeStyle81.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle81.StyleInfo.Text = "Resistance";
            gridRangeStyle82.Range = GridRangeInfo.Cell(6, 6);
            gridRangeStyle82.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle82.StyleInfo.Text = "$Ohms";
            gridRangeStyle83.Range = GridRangeInfo.Cell(6, 7);
            gridRangeStyle83.StyleInfo.Text = "100.00";
            gridRangeStyle84.Range = GridRangeInfo.Cell(6, 8);
            gridRangeStyle84.StyleInfo.Text = "100.000";
            gridRangeStyle85.Range = GridRangeInfo.Cell(6, 9);
            gridRangeStyle85.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle85.StyleInfo.Text = "x1";
            gridRangeStyle86.Range = GridRangeInfo.Cell(6, 10);
            gridRangeStyle86.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle86.StyleInfo.Text = "UST Measure Blue";
            gridRangeStyle87.Range = GridRangeInfo.Cell(6, 12);
            gridRangeStyle87.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle87.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle87.StyleInfo.Text = "$Normal";
            gridRangeStyle88.Range = GridRangeInfo.Cells(6, 13, 8, 13);
            gridRangeStyle88.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle88.StyleInfo.Text = "0.250";
            gridRangeStyle89.Range = GridRangeInfo.Cell(6, 14);
            gridRangeStyle89.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle89.StyleInfo.Text = "9.349";
            gridRangeStyle90.Range = GridRangeInfo.Cell(6, 15);
            gridRangeStyle90.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle90.StyleInfo.Text = "0.690";
            gridRangeStyle91.Range = GridRangeInfo.Cells(6, 16, 8, 16);
            gridRangeStyle91.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle92.Range = GridRangeInfo.Cells(6, 17, 7, 17);
            gridRangeStyle92.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle92.StyleInfo.Text = "100.000";
            gridRangeStyle93.Range = GridRangeInfo.Cells(6, 18, 8, 18);
            gridRangeStyle93.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle93.StyleInfo.Text = "1.000";
            gridRangeStyle94.Range = GridRangeInfo.Cell(6, 19);
            gridRangeStyle94.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle94.StyleInfo.CellType = "Static";
            gridRangeStyle94.StyleInfo.Text = "6925.26 H";
            gridRangeStyle95.Range = GridRangeInfo.Cells(7, 3, 7, 10);
            gridRangeStyle95.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle96.Range = GridRangeInfo.Cell(7, 12);
            gridRangeStyle96.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle96.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle96.StyleInfo.Text = "$Reverse";
            gridRangeStyle97.Range = GridRangeInfo.Cell(7, 14);
            gridRangeStyle97.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle97.StyleInfo.Text = "0.201";
            gridRangeStyle98.Range = GridRangeInfo.Cell(7, 15);
            gridRangeStyle98.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle98.StyleInfo.Text = "0.015";
            gridRangeStyle99.Range = GridRangeInfo.Cell(7, 19);
            gridRangeStyle99.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle99.StyleInfo.CellType = "Static";
            gridRangeStyle99.StyleInfo.Text = "0.31918 mH";
            gridRangeStyle100.Range = GridRangeInfo.Cell(8, 3);
            gridRangeStyle100.StyleInfo.BaseStyle = "";
            gridRangeStyle101.Range = GridRangeInfo.Cells(8, 4, 8, 10);
            gridRangeStyle101.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle102.Range = GridRangeInfo.Cell(8, 12);
            gridRangeStyle102.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle102.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle102.StyleInfo.Text = "$Combined";
            gridRangeStyle103.Range = GridRangeInfo.Cell(8, 14);
            gridRangeStyle103.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle103.StyleInfo.Text = "4.775";
            gridRangeStyle104.Range = GridRangeInfo.Cell(8, 15);
            gridRangeStyle104.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle104.StyleInfo.Text = "0.352";
            gridRangeStyle105.Range = GridRangeInfo.Cell(8, 17);
            gridRangeStyle105.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle105.StyleInfo.Text = "20.503";
            gridRangeStyle106.Range = GridRangeInfo.Cell(8, 19);
            gridRangeStyle106.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle106.StyleInfo.CellType = "Static";
            gridRangeStyle106.StyleInfo.Text = "0.16305 mH";
            gridRangeStyle107.Range = GridRangeInfo.Row(9);
            gridRangeStyle107.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle108.Range = GridRangeInfo.Cell(10, 4);
            gridRangeStyle108.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle108.StyleInfo.Text = "Resistance";
            gridRangeStyle109.Range = GridRangeInfo.Cell(10, 9);
            gridRangeStyle109.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle109.StyleInfo.Text = "x1000";
            gridRangeStyle110.Range = GridRangeInfo.Cell(10, 10);
            gridRangeStyle110.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle110.StyleInfo.Text = "GST Measure Blue";
            gridRangeStyle111.Range = GridRangeInfo.Cell(10, 12);
            gridRangeStyle111.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle111.StyleInfo.Text = "$Normal";
            gridRangeStyle112.Range = GridRangeInfo.Cells(10, 13, 15, 13);
            gridRangeStyle112.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle112.StyleInfo.Text = "0.250";
            gridRangeStyle113.Range = GridRangeInfo.Cell(10, 14);
            gridRangeStyle113.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle113.StyleInfo.Text = "3.111";
            gridRangeStyle114.Range = GridRangeInfo.Cell(10, 15);
            gridRangeStyle114.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle114.StyleInfo.Text = "61.110";
            gridRangeStyle115.Range = GridRangeInfo.Cells(10, 16, 15, 16);
            gridRangeStyle115.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle116.Range = GridRangeInfo.Cell(10, 17);
            gridRangeStyle116.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle116.StyleInfo.Text = "100.000";
            gridRangeStyle117.Range = GridRangeInfo.Cells(10, 18, 15, 18);
            gridRangeStyle117.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle117.StyleInfo.Text = "1.000";
            gridRangeStyle118.Range = GridRangeInfo.Cell(10, 19);
            gridRangeStyle118.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle118.StyleInfo.Text = "59.6110 uF";
            gridRangeStyle119.Range = GridRangeInfo.Cells(11, 3, 15, 10);
            gridRangeStyle119.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle120.Range = GridRangeInfo.Cell(11, 12);
            gridRangeStyle120.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle120.StyleInfo.Text = "$Reverse";
            gridRangeStyle121.Range = GridRangeInfo.Cell(11, 14);
            gridRangeStyle121.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle121.StyleInfo.Text = "2.238";
            gridRangeStyle122.Range = GridRangeInfo.Cells(11, 15, 12, 15);
            gridRangeStyle122.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle122.StyleInfo.Text = "0.253";
            gridRangeStyle123.Range = GridRangeInfo.Cell(11, 17);
            gridRangeStyle123.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle123.StyleInfo.Text = "1.081";
            gridRangeStyle124.Range = GridRangeInfo.Cell(11, 19);
            gridRangeStyle124.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle124.StyleInfo.Text = "567.26 pF";
            gridRangeStyle125.Range = GridRangeInfo.Cell(12, 12);
            gridRangeStyle125.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle125.StyleInfo.Text = "$Normal Correction";
            gridRangeStyle126.Range = GridRangeInfo.Cell(12, 14);
            gridRangeStyle126.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle126.StyleInfo.Text = "2.242";
            gridRangeStyle127.Range = GridRangeInfo.Cell(12, 17);
            gridRangeStyle127.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle127.StyleInfo.Text = "1.078";
            gridRangeStyle128.Range = GridRangeInfo.Cell(12, 19);
            gridRangeStyle128.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle128.StyleInfo.Text = "567.26 pf";
            gridRangeStyle129.Range = GridRangeInfo.Cell(13, 12);
            gridRangeStyle129.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle129.StyleInfo.Text = "$Reverse Correction";
            gridRangeStyle130.Range = GridRangeInfo.Cell(13, 14);
            gridRangeStyle130.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle130.StyleInfo.Text = "0.465";
            gridRangeStyle131.Range = GridRangeInfo.Cell(13, 15);
            gridRangeStyle131.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle131.StyleInfo.Text = "0.110";
            gridRangeStyle132.Range = GridRangeInfo.Cell(13, 17);
            gridRangeStyle132.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle132.StyleInfo.Text = "2.252";
            gridRangeStyle133.Range = GridRangeInfo.Cell(13, 19);
            gridRangeStyle133.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle133.StyleInfo.Text = "117.77 pF";
            gridRangeStyle134.Range = GridRangeInfo.Cell(14, 12);
            gridRangeStyle134.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle134.StyleInfo.Text = "$Combined";
            gridRangeStyle135.Range = GridRangeInfo.Cell(14, 14);
            gridRangeStyle135.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle135.StyleInfo.Text = "2.674";
            gridRangeStyle136.Range = GridRangeInfo.Cell(14, 15);
            gridRangeStyle136.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle136.StyleInfo.Text = "30.682";
            gridRangeStyle137.Range = GridRangeInfo.Cells(14, 17, 15, 17);
            gridRangeStyle137.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle138.Range = GridRangeInfo.Cell(14, 19);
            gridRangeStyle138.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle138.StyleInfo.Text = "29.8058 uF";
            gridRangeStyle139.Range = GridRangeInfo.Cell(15, 12);
            gridRangeStyle139.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle139.StyleInfo.Text = "$Corrected";
            gridRangeStyle140.Range = GridRangeInfo.Cell(15, 14);
            gridRangeStyle140.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle140.StyleInfo.Text = "1.321";
            gridRangeStyle141.Range = GridRangeInfo.Cell(15, 15);
            gridRangeStyle141.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle141.StyleInfo.Text = "30.500";
            gridRangeStyle142.Range = GridRangeInfo.Cell(15, 19);
            gridRangeStyle142.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle142.StyleInfo.Text = "29.8054 uF";
            this.grid1.RangeStyles.AddRange(new GridRangeStyle[] {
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
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68,
            gridRangeStyle69,
            gridRangeStyle70,
            gridRangeStyle71,
            gridRangeStyle72,
            gridRangeStyle73,
            gridRangeStyle74,
            gridRangeStyle75,
            gridRangeStyle76,
            gridRangeStyle77,
            gridRangeStyle78,
            gridRangeStyle79,
            gridRangeStyle80,
            gridRangeStyle81,
            gridRangeStyle82,
            gridRangeStyle83,
            gridRangeStyle84,
            gridRangeStyle85,
            gridRangeStyle86,
            gridRangeStyle87,
            gridRangeStyle88,
            gridRangeStyle89,
            gridRangeStyle90,
            gridRangeStyle91,
            gridRangeStyle92,
            gridRangeStyle93,
            gridRangeStyle94,
            gridRangeStyle95,
            gridRangeStyle96,
            gridRangeStyle97,
            gridRangeStyle98,
            gridRangeStyle99,
            gridRangeStyle100,
            gridRangeStyle101,
            gridRangeStyle102,
            gridRangeStyle103,
            gridRangeStyle104,
            gridRangeStyle105,
            gridRangeStyle106,
            gridRangeStyle107,
            gridRangeStyle108,
            gridRangeStyle109,
            gridRangeStyle110,
            gridRangeStyle111,
            gridRangeStyle112,
            gridRangeStyle113,
            gridRangeStyle114,
            gridRangeStyle115,
            gridRangeStyle116,
            gridRangeStyle117,
            gridRangeStyle118,
            gridRangeStyle119,
            gridRangeStyle120,
            gridRangeStyle121,
            gridRangeStyle122,
            gridRangeStyle123,
            gridRangeStyle124,
            gridRangeStyle125,
            gridRangeStyle126,
            gridRangeStyle127,
            gridRangeStyle128,
            gridRangeStyle129,
            gridRangeStyle130,
            gridRangeStyle131,
            gridRangeStyle132,
            gridRangeStyle133,
            gridRangeStyle134,
            gridRangeStyle135,
            gridRangeStyle136,
            gridRangeStyle137,
            gridRangeStyle138,
            gridRangeStyle139,
            gridRangeStyle140,
            gridRangeStyle141,
            gridRangeStyle142});
            this.grid1.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.AllowDragOutside;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 15;
            this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight( 0, 21),
            new GridRowHeight(2, 5),
            new GridRowHeight(3, 24),
            new GridRowHeight(5, 34),
            new GridRowHeight(8, 26),
            new GridRowHeight(9, 5),
            new GridRowHeight(12, 32),
            new GridRowHeight(13, 32)});
            this.grid1.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(1335, 385);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 3;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // dtaDamService1
            // 
            this.dtaDamService1.Credentials = null;
            this.dtaDamService1.Url = "http://webdta.example/DtaTestDam/dtaDAM.asmx";
            this.dtaDamService1.UseDefaultCredentials = false;
            // 
            // ExternalReferencePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ExternalReferencePanel";
            this.Size = new System.Drawing.Size(1800, 640);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The add button column. It matches the column passed to BuildAddaRowButton in
        /// InitializeGrid.
        /// </summary>
        protected const int CADDBUTTON = 1;
        protected const int CBANNER = 2;
        protected const int CSETUPHDR = 2;
        /// <summary>
        /// Several column constants share an index because they are used on different rows. The
        /// loss factor label and list are on RLOSSHDR, while the setup and result columns are on
        /// the header and test rows.
        /// </summary>
        protected const int CLOSSFCTRLBL = 2;
        /// <summary>
        /// The results banner starts at column 12, the same column as CTESTTYPE.
        /// </summary>
        protected const int CRESULTSHDR = 12;
        protected const int CROWNUM = 2;
        protected const int CTESTID = 3;
        protected const int CREFTYPE = 4;
        protected const int CEXTRESCAP = 5;
        protected const int CEXTRESUNITS = 6;
        protected const int CEXTPFPCT = 7;
        protected const int CEXTMAXTESTKV = 8;
        protected const int CCURRENTATTEN = 9;
        protected const int CTESTMODE = 10;
        /// <summary>
        /// Same column as CCURRENTATTEN, but used only on RLOSSHDR.
        /// </summary>
        protected const int CLOSSFCTRLST = 9;

        protected const int CGAP1 = 11;
        protected const int CTESTTYPE = 12;
        protected const int CTESTKV = 13;
        /// <summary>
        /// Shares column 12 with CTESTTYPE, but is used only on RLOSSHDR.
        /// </summary>
        protected const int CLOSSUNITSLBL = 12;
        protected const int CAMPS = 14;
        protected const int CWATTS = 15;
        protected const int CCORR = 16;
        protected const int CPFM = 17;
        /// <summary>
        /// Shares column 14 with CAMPS, but is used only on RLOSSHDR.
        /// </summary>
        protected const int CLOSSUNITSLST = 14;
        protected const int CPFC = 18;
        protected const int CCAPIND = 19;
        protected const int CGAP2 = 20;
        protected const int CNOTES = 21;
        protected const int CNOTESBUTTON = 22;
        protected const int CDELBUTTON = 23;

        /// <summary>
        /// Loss factor selection row. Row 2 is a thin invisible spacer between it and the column
        /// headers.
        /// </summary>
        protected const int RLOSSHDR = 1;
        /// <summary>
        /// Column header rows 3 to 5 come after the spacer. All five frozen rows lie above
        /// RTESTDATA.
        /// </summary>
        protected const int RHDR1 = 3;
        protected const int RHDR2 = 4;
        protected const int RHDR3 = 5;

        /// <summary>
        /// The add button row. It matches the row passed to BuildAddaRowButton.
        /// </summary>
        protected const int RADDBUTTON = 5;
        /// <summary>
        /// The row arithmetic in this class depends on RTESTDATA and on each test taking seven
        /// rows. Changing the group size means changing every / 7 and % 7 as well.
        /// </summary>
        protected const int RTESTDATA = 6;

        /// <summary>
        /// Loss units left out of the units dropdown. It holds MW_VAR in power factor mode and is
        /// cleared otherwise.
        /// </summary>
        private ArrayList m_cRemoveLossUnitEnums = new ArrayList();
        /// <summary>
        /// Reference types left out of the reference type dropdown. The constructor fills it.
        /// </summary>
        private ArrayList m_cRemoveReferenceTypeEnum = new ArrayList();

        private const int RTESTTYPE_NORMAL = 0;
        private const int RTESTTYPE_REVERSE = 1;
        private const int RTESTTYPE_NORMAL_CORRECTION = 2;
        private const int RTESTTYPE_REVERSE_CORRECTION = 3;
        private const int RTESTTYPE_COMBINED = 4;
        private const int RTESTTYPE_CORRECTED = 5;

        private const int m_iMaxSelectedRows = 1; // allow user to test up to "n" contiguous rows at a time
        /// <summary>
        /// Maps each display row number to its grid row. ResyncGridToModel rebuilds it with one
        /// slot per result row plus slot 0, and fills it only for visible rows.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// The highest display row number given out by the last resync, which is also the number of
        /// visible result rows.
        /// </summary>
        private int m_iLastDisplayRowNumber;
        private BoundGrid grid1;
        private Obsaro.ObsaroTestAssistant.webdtaDAM.DtaDamService dtaDamService1;
    }
}
