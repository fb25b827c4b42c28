using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.IO;
using CysaRo;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class ObsaroTTRPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        /// <summary>
        /// Returns false only when the user cancels the no-tap-changer prompt. Without tap changer
        /// support this always returns true.
        /// </summary>
        private bool CanAddTest()
        {
            //check if we are in DTALite mode
            if (DtaDispatcher.Model.CanSupportTapChangers())
            {
                EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(m_eWindingPair);
                EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(m_eWindingPair);
                List<TapChangerNameplate> cTapsWinding1 = m_oModel.GetTapChangerListByWinding(eWinding1);
                List<TapChangerNameplate> cTapsWinding2 = m_oModel.GetTapChangerListByWinding(eWinding2);

                //if the windings don't have a tap select-ed then ask if the user has confirmed that the apparatus doesn't have one and if not ask user to cancel or confirm 
                if (cTapsWinding1.Count == 0 && cTapsWinding2.Count == 0)
                {
                    // The no-tap-changer confirmation is stored on the model's nameplate
                    // collection, so once the user answers OK this prompt is not shown again for
                    // that collection.
                    TapChangerNameplates oTapChangers = m_oModel.GetTapChangerNameplates();

                    // The prompt appears only when neither winding of the current pair has a tap
                    // changer and the user has not confirmed that before.
                    if (!oTapChangers.NoTapChangerConfirmation)
                    {
                        DialogResult eResult = MessageBox.Show(LocalizedStrings.SR.GeneralMsg_NoTapsConfirmation, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                        if (eResult == DialogResult.OK)
                            oTapChangers.NoTapChangerConfirmation = true;

                        // Cancel sends the user to the Nameplate tap changer tab and blocks adding
                        // the test, so taps can be entered first.
                        if (eResult == DialogResult.Cancel)
                        {
                            //focus to Nameplate-> Tap TABS
                            DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.TapChanger, true);

                            return false;
                        }
                    }
                }

            }

            //all normal
            return true;
        }

        private void InitializeGrid()
        {
            InitializeDataGrid();
            InitializeTrueCapacitanceGrid();
        }
        
        private void InitializeDataGrid()
        {
            grid1.BeginUpdate();
            
            //Make sure all cells are drawn, for TFA left side header master bar
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            //TFA, allow header and add rows to scroll with data
            grid1.UseNewLayoutApproach = true;

            //this will FREEZE header from scrolling with data (for TFA)
            grid1.Rows.FrozenCount = 6;

            //Add a test button
            //*DO NOT USE BuildAddRowButton(), SPACE CONSTRAINTS!
            BuildAddaRowButton(6, grid1.RowCount, CADD_BUTTON, grid1, SR.TestPlan_AddTest, "ADD");

            // Hide specific columns based on the apparatus type
            switch (DtaDispatcher.Model.ApparatusType)
            {
                // Each apparatus case hides the columns that do not apply to it. A type not listed
                // here keeps every column except the ones hidden for all types below.
                case EApparatus.SingleRatioBushing:
                case EApparatus.DoubleRatioBushing:
                    grid1.HideCols[CHV] = true;
                    grid1.HideCols[CLV] = true;
                    grid1.HideCols[CTCWINDING1] = true; 
                    grid1.HideCols[CTCWINDING2] = true;
                    grid1.HideCols[CHV_KV] = true;
                    grid1.HideCols[CLV_KV] = true;
                    break;

                case EApparatus.DoubleRatioCVT:
                case EApparatus.DoubleRatioCapacitance:
                    grid1.HideCols[CHV] = true;
                    grid1.HideCols[CLV] = true;
                    grid1.HideCols[CTCWINDING1] = true; 
                    grid1.HideCols[CTCWINDING2] = true;
                    grid1.HideCols[CHV_KA] = true;
                    grid1.HideCols[CLV_KA] = true;
                    break;

                case EApparatus.PBXTangentDelta:
                case EApparatus.PBXC1C2Cap:
                case EApparatus.PL:
                case EApparatus.PowerFactor:
                case EApparatus.SingleRatioCapacitance:
                    grid1.HideCols[CHV] = true;
                    grid1.HideCols[CLV] = true;
                    grid1.HideCols[CHV_KA] = true;
                    grid1.HideCols[CLV_KA] = true;
                    break;
                    
                case EApparatus.FerrorddDoubleRatioCVT:
                    grid1.HideCols[CHV] = true;
                    grid1.HideCols[CLV] = true; 
                    grid1.HideCols[CTCWINDING1] = true;
                    grid1.HideCols[CHV_KA] = true;
                    grid1.HideCols[CLV_KA] = true;  
                    grid1.HideCols[CHV_KV] = true;
                    break;
            }

            //Hide phase polarity
            grid1.HideCols[CPHASE1_POLARITY] = true;
            // The label columns and the phase polarity column are hidden for every apparatus type,
            // even though InitializeDataGridLiterals still gives them header text.
            grid1.HideCols[CLABEL1] = true;//CW_TESTDESIGNATOR
            grid1.HideCols[CLABEL2] = true;

            //turn off so users can't select, but NOT bold (for TFA), use new selections (TFA)
            grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;

            //needed for TFA
            grid1.HeaderRowCount = 6;

            //for TFA grinder
            grid1.MarkerColumn = 1;

            //don't drop down too much in DTALite
            grid1.DropDownRowCount = 40;

            //Recalculate for col width's?
            grid1.EndUpdate(false);

            //add selection changing event
            grid1.SelectionChanging += new GridSelectionChangingEventHandler(grid_SelectionChanging);
            grid1.SelectedRowChanged += grid1_SelectedRowChanged;

            gridNameplateDetails.BeginUpdate();

            //Make sure all cells are drawn, for TFA left side header master bar
            gridNameplateDetails.HideRows[0] = gridNameplateDetails.HideCols[0] = true;

            //this will FREEZE header from scrolling with data (for TFA)
            gridNameplateDetails.Rows.FrozenCount = 1;

            //header var
            gridNameplateDetails.HeaderRowCount = 1;

            //row(s) var
            gridNameplateDetails.RowCount = 1;

            //no more adding!
            gridNameplateDetails.ForceGridToExactSize = true;

            // The accuracy designations are appended on every call, so calling this more than once
            // adds duplicate entries.
            m_cAccuracyDesignations.Add(SR.TestPlanDR_AccuracyZeroPointThree);
            m_cAccuracyDesignations.Add(SR.TestPlanDR_AccuracyOnePointTwo);

            gridNameplateDetails.EndUpdate();
        }

        private void InitializeTrueCapacitanceGrid()
        {
            trueCapGrid.BeginUpdate();

            //Make sure all cells are drawn, for TFA left side header master bar
            trueCapGrid.HideRows[0] = trueCapGrid.HideCols[0] = true;

            //TFA, allow header and add rows to scroll with data
            trueCapGrid.UseNewLayoutApproach = true;

            //this will FREEZE header from scrolling with data (for TFA)
            trueCapGrid.Rows.FrozenCount = 3;

            //TFA, use new selections (TFA)
            trueCapGrid.RowSelectionMode = EGridRowSelectionMode.Disabled;

            //needed for TFA
            trueCapGrid.HeaderRowCount = 3;

            //for TFA grinder
            trueCapGrid.MarkerColumn = 1;

            //don't drop down too much in DTALite
            trueCapGrid.DropDownRowCount = 25;

            //hide
            trueCapGrid.Visible = false;

            //Recalculate for col width's?
            trueCapGrid.EndUpdate(false);

            trueCapGrid.CellClick += trueCapGrid_CellClick;
        }

        private void InitializeGridLiterals()
        {
            InitializeDataGridLiterals();
            InitializeTrueCapacitanceGridLiterals();
        }

        private void InitializeDataGridLiterals()
        {
            // Header literals (default text that's the header row)

            grid1[RHDR1, CSETUPHDR].Text = SR.TestTTR_SetupHeader;				// "Test Setup"
            grid1[RHDR1, CRESULTSHDR].Text = SR.TestTTR_ResultsHeader;			// "Results"


            // Column header literals (second header row)
            
            grid1[RFROZEN, CLABEL1].Text = SR.TestTTR_LabelHeader;				// "Label"
            grid1[RFROZEN, CLABEL2].Text = SR.TestTTR_LabelHeader;				// "Label"
            grid1[RFROZEN, CHV].Text = SR.TestTTR_HVHeader;					// "HV"
            grid1[RFROZEN, CLV].Text = SR.TestTTR_LVHeader;				// "LV"
            grid1[RFROZEN, CTCWINDING2].Text = SR.AppTaps_OLTCName;				    // "OLTC"
            grid1[RFROZEN, CTCWINDING1].Text = SR.AppTaps_DETCName;				    // "DETC"
            grid1[RFROZEN, CHV_KV].Text = SR.TestTTR_HVVoltageHeader;			    // "HV Voltage kV";
            grid1[RFROZEN, CLV_KV].Text = SR.TestTTR_LVVoltageHeader;		// "LV Voltage kV";
            grid1[RFROZEN, CHV_KA].Text = SR.TestTTR_HVCurrentHeader;			    // "HV Current A";
            grid1[RFROZEN, CLV_KA].Text = SR.TestTTR_LVCurrentHeader;		// "LV Current A";
            grid1[RFROZEN, CPHASE1_POLARITY].Text = SR.TestTTR_PhasePolarityHeader; //"Phase Polarity";
            grid1[RFROZEN, CRATIO].Text = SR.TestTTR_RatioHeader;			    // "Ratio";
            grid1[RFROZEN, CMINLIMIT].Text = SR.TestTTR_MinimumLimit;		// "Minimum Limit";
            grid1[RFROZEN, CMAXLIMIT].Text = SR.TestTTR_MaximumLimit;		// "Maximum Limit";
            grid1[RFROZEN, CTESTKV].Text = SR.Common_TestkV;			    // "Test kV";
            grid1[RFROZEN, CPHASE1_RATIO].Text = SR.TestTTR_PhaseRatioHeader;		// "Phase Ratio";
            grid1[RFROZEN, CPHASE1_DEVN].Text = SR.TestTTR_PhaseDeviationHeader;  //"Deviation %";
            grid1[RFROZEN, CPHASE1_ANGLE].Text = SR.TestTTR_PhaseAngle;      //"Angle";
            grid1[RFROZEN, CPHASE2_RATIO].Text = SR.TestTTR_PhaseRatioHeader;		// "Phase Ratio";
            grid1[RFROZEN, CPHASE2_DEVN].Text = SR.TestTTR_PhaseDeviationHeader;  //"Deviation %";
            grid1[RFROZEN, CPHASE2_ANGLE].Text = SR.TestTTR_PhaseAngle;     //"Angle";
            grid1[RFROZEN, CPHASE3_RATIO].Text = SR.TestTTR_PhaseRatioHeader;		// "Phase Ratio";
            grid1[RFROZEN, CPHASE3_DEVN].Text = SR.TestTTR_PhaseDeviationHeader;  //"Deviation %";
            grid1[RFROZEN, CPHASE3_ANGLE].Text = SR.TestTTR_PhaseAngle;     //"Angle";

            // The ratings section's caption goes in the first header row. Inline notes follow
            // it, so the two ranges must not overlap.
            InitExpertSectionHeaderLiterals(RHDR1, CRATINGSHDR, grid1, false);

            //add inline notes
            InitNoteHeaderLiteral(RHDR1, CNOTESHDR, grid1);

            //configure ratings cols
            ConfigureRatingsColumns(grid1, RFROZEN, CEXPSYS, true);

            ConfigureInlineNotesCells(grid1, CNOTES);

            gridNameplateDetails[RACCURACY, 1].Text = SR.TestTTR_RatioAccuracy; // "Ratio Accuracy
        }

        private void InitializeTrueCapacitanceGridLiterals()
        {
            // Header literals (default text that's the header row)
            trueCapGrid[RTCHDR1, CTCSETUPHDR].Text = SR.TestTTR_SetupHeader;				// "Test Setup"
            trueCapGrid[RTCHDR1, CTCRESULTSHDR].Text = SR.TestTTR_ResultsHeader;			// "Results"

            // Column header literals (third header row)
            trueCapGrid[RTCHDR2, CHOOK].Text = SR.TestTTR_Hook;                   // "Hook"
            trueCapGrid[RTCHDR2, CCAPNUT].Text = SR.TestTTR_CapNut;                 // "Cap Nut"
            trueCapGrid[RTCHDR2, CTESTV].Text = SR.Common_TestkV;      // "Test kV";
            trueCapGrid[RTCHDR2, CLOSSWATTS].Text = SR.TestTTR_LossWattage;		    // "Loss (W)";
            trueCapGrid[RTCHDR2, CTRUECAPACITANCE].Text = SR.TestTTR_TrueCapacitance;        // "True Cap (pF)";
        }

        /// <summary>
        /// The title goes in the first row given. The Expert caption goes five rows lower, in the
        /// last of the six header rows when the start row is 1. The User caption goes two columns
        /// to the right of it and is left out when the grid is read only.
        /// </summary>
        protected void InitExpertSectionHeaderLiterals(int ixStartRow, int ixStartCol, BoundGrid oGrid, bool bReadOnly)
        {
            oGrid.SetCellValue(ixStartRow, ixStartCol, SR.Rtgs_Title);
            oGrid.SetCellValue(ixStartRow + 5, ixStartCol, SR.Rtgs_Expert);

            if (!bReadOnly)
            {
                oGrid.SetCellValue(ixStartRow + 5, ixStartCol + 2, SR.Rtgs_User);
                
            }
        }

        private void InitializePhaseControls()
        {
            //determine which phase control type will be used.  Doubles resistance take LIVE, 1 shot only grid
            TurnRatioPhaseControl.EPhaseControlType eControlType = TurnRatioPhaseControl.EPhaseControlType.RadioButton;

            // Double-ratio bushing and CVT apparatus get phase controls with no selection type;
            // every other apparatus uses radio buttons.
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.DoubleRatioBushing:
                case EApparatus.DoubleRatioCVT:
                    eControlType = TurnRatioPhaseControl.EPhaseControlType.None;
                    break;
            }
           
            m_oPhase1Control = new TurnRatioPhaseControl(eControlType, 1);
            m_oPhase2Control = new TurnRatioPhaseControl(eControlType, 2);
            m_oPhase3Control = new TurnRatioPhaseControl(eControlType, 3);

            // The radial controller links the three phase controls, and PhaseSelectChanged runs
            // whenever any of them is clicked.
            m_oRadialController = new CheckboxRadialController(new ICheckboxRadialControl[]{m_oPhase1Control, m_oPhase2Control, m_oPhase3Control});

            m_oRadialController.EventClicked = PhaseSelectChanged;

            // Phase 1 is the starting selection, and HighlightColumn is called here to show it
            // before the controls go into the grid.
            m_ePhaseSelection = EPhaseSelection.Phase1;

            HighlightColumn();

            // Add phase controls to grid cells
            grid1.CellModels.Add("PhaseControl", new PhaseControlCellModel(grid1.Model));

            // Each phase control sits in header row 2 above its own result group.
            grid1[RHDR2, CPHASE1HDR].CellType = "PhaseControl";
            grid1[RHDR2, CPHASE1HDR].Control = m_oPhase1Control;

            grid1[RHDR2, CPHASE2HDR].CellType = "PhaseControl";
            grid1[RHDR2, CPHASE2HDR].Control = m_oPhase2Control;

            grid1[RHDR2, CPHASE3HDR].CellType = "PhaseControl";
            grid1[RHDR2, CPHASE3HDR].Control = m_oPhase3Control;
        }

        private void InitializePhaseControlLiterals()
        {
            // The phase labels come from the session's phase designation preferences, so this must
            // run after InitializePhaseControls has created the controls.
            m_oPhase1Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseA_Designation);
            m_oPhase2Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseB_Designation);
            m_oPhase3Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseC_Designation);

            grid1[RHDR2, CPHASE1HDR].CellTipText = SR.TestPlanDR_Conns(1);
            grid1[RHDR2, CPHASE2HDR].CellTipText = SR.TestPlanDR_Conns(2);
            grid1[RHDR2, CPHASE3HDR].CellTipText = SR.TestPlanDR_Conns(3);

            m_oPhase1Control.SetToolTip(SR.TestPlanDR_Conns(1));
            m_oPhase2Control.SetToolTip(SR.TestPlanDR_Conns(2));
            m_oPhase3Control.SetToolTip(SR.TestPlanDR_Conns(3));
        }

        private void InitializeConnectionChoices()
        {
            EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(m_eWindingPair);
            EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(m_eWindingPair);

            StringCollection cActiveDesignationsSide1 = GetBushingDesignations(eWinding1);
            StringCollection cActiveDesignationsSide2 = GetBushingDesignations(eWinding2);

            // All three phase controls share the same two designation arrays, one for each winding
            // of the current pair.
            var sArrActiveDesignationsSide1 = new string[cActiveDesignationsSide1.Count];
            var sArrActiveDesignationsSide2 = new string[cActiveDesignationsSide2.Count];

            cActiveDesignationsSide1.CopyTo(sArrActiveDesignationsSide1, 0);
            cActiveDesignationsSide2.CopyTo(sArrActiveDesignationsSide2, 0);

            m_oPhase1Control.InitializeConnectionFields(sArrActiveDesignationsSide1, sArrActiveDesignationsSide2, m_cConnections);
            m_oPhase2Control.InitializeConnectionFields(sArrActiveDesignationsSide1, sArrActiveDesignationsSide2, m_cConnections);
            m_oPhase3Control.InitializeConnectionFields(sArrActiveDesignationsSide1, sArrActiveDesignationsSide2, m_cConnections);
        }

        private StringCollection GetBushingDesignations(EWinding eWinding)
        {
            // When the apparatus has no bushings or is a double-ratio bushing, the fixed
            // designations "1" through "6" are offered for both windings instead of designations
            // from the model.
            if (m_oModel.CurrentSessionApparatus.Bushings == null || m_oModel.ApparatusType == EApparatus.DoubleRatioBushing)
            {
                //just include all designations (geeze see G3-3829)
                return new StringCollection { "1", "2", "3", "4", "5", "6" };
            }
            else
            {
                return m_oModel.CurrentSessionBushingDesignationsCollection(eWinding);
            }
        }

        private void InitializeLinkBarControl()
        {
            oCtrlLinkBar.InitializeToolStrips(m_strToolbarLabels);
            var cToolStripLabels = oCtrlLinkBar.GetToolStripLabels();
            // The first link bar label is shown as plain text, but it still gets the click handler
            // below like the others.
            cToolStripLabels[0].IsLink = false;

            foreach (ToolStripLabel oToolStripLabel in cToolStripLabels)
            {
                // click event for the link bar ToolStripLabel
                oToolStripLabel.Click += ControlLinkBar_Click;
            }
        }

        /// <summary>
        /// Used to update ratings based on Expert System results
        /// </summary>
        /// <param name="sKbOutput"></param>
        private void KbUpdateRatings(string sKbOutput)
        {
            // Empty or whitespace output means there are no ratings to show, so the readouts form
            // is cleared and no test ratings are changed.
            if (string.IsNullOrWhiteSpace(sKbOutput))
            {
                DtaDispatcher.KbReadoutsForm.Clear();
                return;
            }

            //parse the raw string output
            List<KbOutputInfo> cKbOutputInfos = KbOutputInfo.CrackStandardOutput(sKbOutput);

            //get the ratios
            List<ObsaroRatioTest> cDRTests = DtaDispatcher.Model.GetObsaroRatioTestList(m_eWindingPair);
            foreach (KbOutputInfo oKbOutput in cKbOutputInfos)
            {
                //add on ratings
                RatioFields oRatioFields = cDRTests[oKbOutput.LineNumber - 1].RatioFields;

                oRatioFields.ExpertSystemRating = oKbOutput.Rating;
                oRatioFields.ExpertSystemMessage = oKbOutput.Message;

                //Check on message
                if (oRatioFields.TesterRating == ETestRatings.Skip)
                    oKbOutput.Ignore = true;
            }

            // The entries go to the readouts form after the Ignore flags are set, so tests the
            // tester rated Skip are marked before the list is shown.
            DtaDispatcher.KbReadoutsForm.AddAllEntries(cKbOutputInfos, false);

            //set back to false so that the model CAN be changed due to quick results
            KbRunner.Enabled = false;

            //Store the selected rows if they exist
            List<int> cSelectedRows = grid1.SelectedRows;

            //rebuild grid data only
            this.NotifyModelChanged(true);

            //Reselect rows
            for (int i = 0; i < cSelectedRows.Count; i++)
                grid1.SelectRow(cSelectedRows[i]);

            KbRunner.Enabled = true;
        }

        private void SetupWindingColumns(BoundGrid oGrid)
        {
            // Without tap changer support, the DETC and OLTC columns are hidden and no winding
            // headers are changed.
            if (!DtaDispatcher.Model.CanSupportTapChangers())
            {
                oGrid.HideCols[CTCWINDING1] = true;
                oGrid.HideCols[CTCWINDING2] = true;
                return;
            }

            EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(m_eWindingPair);
            EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(m_eWindingPair);

            // Setup tap changer headers and connect to windings
            SetupTapChangerWindingHeaders(oGrid, eWinding1, RFROZEN, CLABEL1, CTCWINDING1);
            SetupTapChangerWindingHeaders(oGrid, eWinding2, RFROZEN, CLABEL2, CTCWINDING2);

            // CHV_KV is relabelled for the first winding of the pair and CLV_KV for the second,
            // which replaces the default HV and LV voltage headers. A winding not matched here
            // keeps the text already in the cell.
            switch (eWinding1)
            {
                case EWinding.High:
                    grid1[RFROZEN, CHV_KV].Text = SR.TestTTR_HVVoltageHeader; // "HV Voltage kV"
                    break;
                case EWinding.Low:
                    grid1[RFROZEN, CHV_KV].Text = SR.TestTTR_LVVoltageHeader; // "LV Voltage kV"
                    break;
            }

            switch (eWinding2)
            {
                case EWinding.Low:
                    // FerrorddDoubleRatioCVT shows the SV voltage header in CLV_KV instead of the
                    // LV header.
                    if (m_oModel.ApparatusType == EApparatus.FerrorddDoubleRatioCVT)
                        oGrid[RFROZEN, CLV_KV].Text = SR.TestTTR_SVVoltageHeader;
                    else
                        grid1[RFROZEN, CLV_KV].Text = SR.TestTTR_LVVoltageHeader; // "LV Voltage kV"

                    break;
                case EWinding.Tertiary:
                    grid1[RFROZEN, CLV_KV].Text = SR.TestTTR_TVVoltageHeader; // "TV Voltage kV"
                    break;
            }
        }

        private void AddHeadersToSkipRows(List<int> cRowsToSkip)
        {
            // Rows 0 to 6 are skipped. That is hidden row 0 plus the six header rows set by
            // HeaderRowCount.
            for (int i = 0;i < 7;i++)
            {
                cRowsToSkip.Add(i); 
            }
        }
        #region Private Methods

        private bool ValidateTrueCapWindings(ObsaroRatioCapWindings oDRCapWindings)
        {
            // Both double.MinValue and zero count as a missing Test kV, so either one stops the
            // test with an error message.
            bool bIsValidSummary = oDRCapWindings.DRCapWindingFields.TestkV != double.MinValue && 
                                   oDRCapWindings.DRCapWindingFields.TestkV != 0;

            if (!bIsValidSummary)
            {
                MessageBox.Show(SR.TestPlanDR_TestkVMissing, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bIsValidSummary;
        }

        #endregion
    }
}
