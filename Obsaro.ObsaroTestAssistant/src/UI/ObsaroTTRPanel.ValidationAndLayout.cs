using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
   public partial class ObsaroTTRPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
   {
      #region Methods
      #region Control overrides
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Methods
      // Validate the tap settings, winding one being the entries for winding pair 1-2 (LV1 vs HV for two winding transformer),
      // Validate the tap settings, winding two being the entries for winding pair 1-3 (LV1 vs LV3 for two winding tranformer),
      // Use data for winding pair selection as appropriate
      private bool ValidateTapChangerPositions( TapChangerRefFields oPrimaryTC, List<ObsaroRatioTest> cTestList, List<int> cSelectedTestRows )
      {
         bool bValid = true;
         
         // nothing to validate if there is only one test selected
         if (cSelectedTestRows.Count <= 1)
         {
            return bValid;
         }

         // Go through oPrimaryTC if not null and verify the positions are the same in all the others tested.
         // We can skip this check is one isnt selected because either the tap changer isnt enabled or because
         // its a phase controller with no taps defined.
         EWinding eSelectedWinding = (oPrimaryTC != null) ? oPrimaryTC.GetTapChangerNameplate(m_oModel).Winding : EWinding.Undefined;

         ObsaroRatioTest oFirstTest = cTestList[cSelectedTestRows[0]];

         // Winding 1 is shared by both pairs; for example, pair 1-2 gives windings 1 and 2.
         EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(m_eWindingPair);
         EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(m_eWindingPair);
         EWinding[] eftxWindings = null;
         
         // for 2 windings, both windings 1/2 and 1/3 will be evaluated.
         // In the case of 1/3 it should be in order of appearance : 1/2 then 1/3
         if (eSelectedWinding == EWinding.Undefined)
         {
            eftxWindings = new EWinding[2];
            eftxWindings[0] = eWinding1;
            eftxWindings[1] = eWinding2;
         }
         // for 3 windings, just one of the windings will be getting evaluated.
         else
         {    
            eftxWindings = new EWinding[1];
            eftxWindings[0] = (eWinding1 == eSelectedWinding) ? eWinding2 : eWinding1;
         }
         // For each winding that we care about...
         foreach (EWinding eTern in eftxWindings) 
         {
            List<TapChangerRefFields> cPrimaryTCRefFields = oFirstTest.RatioFields.TapChangers.ReferencesByWinding(m_oModel, eTern);
            for (int i = 1; i < cSelectedTestRows.Count; i++)
            {
               List<TapChangerRefFields> cTempTCRefFields = cTestList[cSelectedTestRows[i]].RatioFields.TapChangers.ReferencesByWinding(m_oModel, eTern);

               //go thru state data with this list
               for (int j = 0; j < cPrimaryTCRefFields.Count; j++)
               {
                  //compare fields
                  if (cPrimaryTCRefFields[j].Position != cTempTCRefFields[j].Position)
                  {
                     bValid = false;
                     // This break leaves only the index loop. The remaining tests are still
                     // scanned, and bValid stays false.
                     break;
                  }
               }
            }
         }

         if (!bValid)
         {
            StringBuilder cBuilder = new StringBuilder();

            // Every selected row is reported, not only the rows that differ. The indices are shown
            // 1-based, so rows 0 and 2 appear as 1 and 3.
            List<int> cProblemRows = new List<int>();
            foreach (int iTestRowIndex in cSelectedTestRows)
            {
               cProblemRows.Add(iTestRowIndex + 1);
            }
            cBuilder.Append(SR.TestPlanDR_SameTapChangerSettings).Append("\n");
            cBuilder.Append(MessageFormatter.PleaseCorrectRows(cProblemRows)).Append("\n\n");
            MessageBox.Show(cBuilder.ToString(), CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }

         return bValid;
      }

      private bool ValidateTests(List<ObsaroRatioTest> cObsaroRatioTestList, List<int> cSelectedRows, double dTrueCap, bool bTrueCapRequired)
      {
         bool bContinue = true;
         bool bNameplateAmpsMissing = false;
         bool bNameplateVoltsMissing = false;
         bool bRequestedTestkVMissing = false;
         bool bVRkVMissing = false;
         bool bMissingDETCPosition = false;
         bool bMissingOLTCPosition = false;
         bool bEmpty = false;
         List<int> cProblemRows = new List<int>();

         foreach (int iRowIndex in cSelectedRows)
         {
            ObsaroRatioTest oTest = cObsaroRatioTestList[iRowIndex];
            bool bTestHasProblem = false;

            switch ( DtaDispatcher.Model.ApparatusType )
            {
               case EApparatus.CurrentTransformer:
               case EApparatus.Powermeter:
                  /* Check for null winding line select (read from model) amps1 and amps2  */
                  if (!oTest.RatioFields.NPAmp1.Equals(double.MinValue) && !oTest.RatioFields.NPAmp1.Equals(0.0) &&
                     !oTest.RatioFields.NPAmp2.Equals(double.MinValue) && !oTest.RatioFields.NPAmp2.Equals(0.0))
                  {
                     /* if they are set do nothing */
                  }
                  else
                  {
                     /* set warning amps 1 or amps 2 values - at least one */
                     bNameplateAmpsMissing = true;
                     bTestHasProblem = true;
                  }
                  break;

               case EApparatus.VoltageRegulator:
                  if (oTest.RatioFields.NPVolt2.Equals(double.MinValue) || oTest.RatioFields.NPVolt2.Equals(0.0))
                  {
                     /* The nameplate voltage is empty so setup a warning */
                     bNameplateVoltsMissing = true;
                     bTestHasProblem = true;
                  }

                  /* Check for the regulator letting stuff be empty */
                  VoltageRegulatorNameplate oVRNameplate = (VoltageRegulatorNameplate)m_oModel.Nameplate;

                  if (oVRNameplate.KV.Equals(double.MinValue) || oVRNameplate.KV.Equals(0.0))
                  {
                     /* Stop and setup a warning */
                     bVRkVMissing = true;
                     bTestHasProblem = true;
                  }
                  break;

               case EApparatus.ReactorOneWindingWithTaps:
               case EApparatus.Ammeter:
               case EApparatus.Voltmeter:
               case EApparatus.TwoWindingTransformer:
               case EApparatus.ReactorZigZagwithTaps:
               case EApparatus.CapacitiveVT:
               case EApparatus.PhaseGroupShifter:
                  if (!oTest.RatioFields.NPVolt1.Equals(double.MinValue) && !oTest.RatioFields.NPVolt1.Equals(0.0) &&
                     !oTest.RatioFields.NPVolt2.Equals(double.MinValue) && !oTest.RatioFields.NPVolt2.Equals(0.0))
                  {
                     /* if they are set do nothing */
                  }
                  else
                  {
                     /* set warning volts 1 or volts 2 values - at least one */
                     bNameplateVoltsMissing = true;
                     bTestHasProblem = true;
                  }
                  break;
            }

            /* Check for Type DETC/OLTC/SELTC */
            foreach (TapChangerRefFields oTapChangerRefFields in oTest.RatioFields.TapChangers.References)
            {
               // A position of -1 means no tap has been chosen. The loop stops at the first OLTC or
               // DETC without a position, so later tap changers in the same test are not examined.
               if (oTapChangerRefFields.Position == -1)
               {
                  if (oTapChangerRefFields.TapChangerType == ETapChangerType.LTC)
                  {
                     bMissingOLTCPosition = bTestHasProblem = true;
                     break; //All we need is one
                  }
                  else if (oTapChangerRefFields.TapChangerType == ETapChangerType.DETC)
                  {
                     bMissingDETCPosition = bTestHasProblem = true;
                     break; //All we need is one
                  }
                  /* Else if tap changer type = NoLoadDisconnect or NoLoadSelection nothing happens*/
               }
            }

            // Double.MinValue and 0 both count as an empty field throughout this method, so a test
            // voltage of 0 kV is treated as not entered.
            if ((oTest.RatioFields.RequestedTestkV.Equals(double.MinValue) ||
                 oTest.RatioFields.RequestedTestkV.Equals(0)))
            {
               bRequestedTestkVMissing = bTestHasProblem = true;
            }
            // The true capacitance check does not depend on the row, so when it is required and
            // empty, every selected row is listed as a problem row.
            if (bTrueCapRequired && dTrueCap.Equals(double.MinValue))
            {
               if (dTrueCap.Equals(Double.MinValue)) bEmpty = bTestHasProblem = true; 
            }

            if (bTestHasProblem)
            {
               cProblemRows.Add(iRowIndex);
            }
         } //foreach row

         if (bNameplateAmpsMissing || bMissingDETCPosition || bMissingOLTCPosition || bRequestedTestkVMissing || bVRkVMissing || bNameplateVoltsMissing || bEmpty)  //No calc condition passed
         {
            StringBuilder cBuilder = new StringBuilder(BuildProblemsFoundMessage(cProblemRows));

            if (bMissingDETCPosition)
            {
               cBuilder.Append(SR.TestPlan_MustSpecifyDETCPosition).Append("\n\n");
            }
            if (bMissingOLTCPosition)
            {
               cBuilder.Append(SR.TestPlan_MustSpecifyOLTCPosition).Append("\n\n");
            }

			if (m_oModel.ApparatusType != EApparatus.VoltageRegulator)
			{
				if (bNameplateVoltsMissing)
				{
					cBuilder.Append(SR.TestPlanDR_MissingOneVoltage).Append("\n");
					cBuilder.Append(SR.TestPlanDR_NoVoltNoCalc).Append("\n\n");
				}
			}
			else if (m_oModel.ApparatusType == EApparatus.VoltageRegulator)
			{
				if (bNameplateVoltsMissing)
				{
					cBuilder.Append(string.Format(SR.TestPlanDR_VRMissingVoltage, SR.TestPlanDR_NPVolts)).Append("\n");
				}

				if (bVRkVMissing)
				{
					cBuilder.Append(SR.TestPlanDR_VRMissingkV).Append("\n");
				}

				if (bNameplateVoltsMissing | bVRkVMissing)
				{
					cBuilder.Append(SR.TestPlanDR_NoVoltNoCalc).Append("\n\n");
				}
			}

			if (bNameplateAmpsMissing)
			{
				cBuilder.Append(SR.TestPlanDR_MissingOneAmpsValue).Append("\n\n");
			}
			if (bEmpty)
			{
				cBuilder.Append(SR.TestPlanDR_MissingTrueCap).Append("\n\n");
			}
			if (bRequestedTestkVMissing)
			{
				cBuilder.Append(SR.TestPlanDR_TestkVMissing).Append("\n\n");
			}

			MessageBoxButtons eMessageBoxButtons = MessageBoxButtons.OK;
            // Missing DETC/OLTC positions, missing regulator kV and missing test kV block the run:
            // only OK is offered and the method returns false. The other problems are warnings,
            // and the user can answer Yes to go on.
            if (bMissingDETCPosition == false && bMissingOLTCPosition == false && bVRkVMissing == false && bRequestedTestkVMissing == false)
            {
               cBuilder.Append(SR.TestPlanDR_Continue);
               eMessageBoxButtons = MessageBoxButtons.YesNo;
            }
            DialogResult eDialogResult = MessageBox.Show(cBuilder.ToString(), CysaRo.LocalizedStrings.SR.Information,
               eMessageBoxButtons, MessageBoxIcon.Information);

            // OK appears only in the blocking case and No means the user declined, so only Yes
            // keeps bContinue true.
            if (eDialogResult == DialogResult.OK || eDialogResult == DialogResult.No)
            {
               bContinue = false;
            }
         } //end of condition checking to determine if user should see winding calculation warning messages

         return bContinue;
      }

      /// <summary>
      /// Validates windings to help catch user error
      /// </summary>
      private bool ValidWindingLines(EWindingLine eHVWindingLine, EWindingLine eLVWindingLine)
      {
         bool bResult = true;

         // For the listed apparatus, neither line may be LineToNeutral. Every other apparatus type
         // requires both lines to be LineToNeutral.
         switch ( m_oModel.ApparatusType )
         {
            case EApparatus.ReactorOneWindingWithTaps:
            case EApparatus.Ammeter:
            case EApparatus.Voltmeter:
            case EApparatus.TwoWindingTransformer:
            case EApparatus.ReactorZigZagwithTaps:
            case EApparatus.PhaseGroupShifter:
               if ( eHVWindingLine == EWindingLine.LineToNeutral || eLVWindingLine == EWindingLine.LineToNeutral )
               {
                  bResult = false;
               }
               break;

            default:
               if ( eHVWindingLine != EWindingLine.LineToNeutral || eLVWindingLine != EWindingLine.LineToNeutral )
               {
                  bResult = false;
               }
               break;
         }

         return bResult;
      }

      private string BuildProblemsFoundMessage(List<int> cProblemRows)
      {
         StringBuilder cBuilder = new StringBuilder();
         cBuilder.Append(SR.TestPlanDR_ProblemsFoundInRows).Append(" ");

         for (int i = 0; i < cProblemRows.Count; i++)
         {
            // Indices are stored 0-based but shown 1-based. For example, [0, 4] becomes "1, 5"
            // followed by a blank line.
            int iTestRowNumber = cProblemRows[i] + 1;
            if (i > 0)
            {
               cBuilder.Append(", ");
            }
            cBuilder.Append(iTestRowNumber.ToString());
         }
         cBuilder.Append("\n\n");

         return cBuilder.ToString();
      }

      private void SetRadioButtonSelected(int iCol, bool bIsSelected)
      {
         // RHDR2 holds the radio button cells, and the column picks the button.
         grid1[RHDR2, iCol].CellValue = bIsSelected;
      }

      // Highlight the phase columns of the selected phase
      private void HighlightColumn()
      {
         // All three phase ranges are first reset to the standard border so that a previous
         // highlight does not remain. Each range starts at row 5 and runs to the last row.
         HighlightSelectedRange(oStandardBorder, 5,
                                18, grid1.RowCount, CPHASE1_ANGLE);
         HighlightSelectedRange(oStandardBorder, 5,
                                22, grid1.RowCount, CPHASE2_ANGLE);
         HighlightSelectedRange(oStandardBorder, 5,
                                25, grid1.RowCount, CPHASE3_ANGLE);

         // The selected phase is outlined only when the grid has at least 7 rows.
         if (grid1.RowCount >= 7)
         {
            int iStartCol = 0;
            int iEndCol = 0;

            if (EPhaseSelection.Phase1.Equals(m_ePhaseSelection))
            {
               iStartCol = 18;

               // For a zig-zag reactor, the phase 1 outline is widened to take in the polarity
               // column.
               if ( m_oModel.ApparatusType == EApparatus.ReactorZigZagwithTaps )
               {
                  iEndCol = CPHASE1_POLARITY;
               }
               else
               {
                  iEndCol = CPHASE1_ANGLE;
               }
            }

            if (EPhaseSelection.Phase2.Equals(m_ePhaseSelection))
            {
               iStartCol = 22;
               iEndCol = CPHASE2_ANGLE;
            }

            if (EPhaseSelection.Phase3.Equals(m_ePhaseSelection))
            {
               iStartCol = 25;
               iEndCol = CPHASE3_ANGLE;
            }

            HighlightSelectedRange(oHighlightedBorder, 5,
                                   iStartCol, grid1.RowCount, iEndCol);
         }
      }

      /// <summary>
      /// This draws only the outline of the rectangle: four edges, with the inner cell borders left
      /// alone.
      /// </summary>
      private void HighlightSelectedRange(GridBorder oBorder, int iStartRow, int iStartCol, int iEndRow, int iEndCol)
      {
         /* Left border of (selected) starting (row, column)..(selected) ending (row, column) */
         grid1.SetBorders(GridRangeInfo.Cells(iStartRow, iStartCol, iEndRow, iStartCol), EBorderPosition.Left, oBorder);
         /* Right border of (selected) starting (row, column)..(selected) ending (row, column) */
         grid1.SetBorders(GridRangeInfo.Cells(iStartRow, iEndCol, iEndRow, iEndCol), EBorderPosition.Right, oBorder);
         /* Top border of (selected) starting (row, column)..(selected) ending (row, column) */
         grid1.SetBorders(GridRangeInfo.Cells(iStartRow, iStartCol, iStartRow, iEndCol), EBorderPosition.Top, oBorder);
         /* Bottom border of (selected) starting (row, column)..(selected) ending (row, column) */
         grid1.SetBorders(GridRangeInfo.Cells(iEndRow, iStartCol, iEndRow, iEndCol), EBorderPosition.Bottom, oBorder);
      }

      private void ControlLinkBar_Click(object sender, EventArgs e)
      {
         // The type test is exact, so a subclass of ToolStripLabel is ignored. Links are matched
         // by their localized names, so each label's Name must equal those strings.
         if (sender.GetType() == typeof(ToolStripLabel))
         {
            ToolStripLabel oLinkBarItemClicked = (ToolStripLabel)sender;
            if (oLinkBarItemClicked.Name.Equals(SR.TestTTR_LinkObsaroTTRTest))
            {
               grid1.Visible = true;
               trueCapGrid.Visible = false;
               // The grid the user switched to sets the run button state
               SetRunButtonEnabled(grid1);
            }
            else if (oLinkBarItemClicked.Name.Equals(SR.TestTTR_LinkTrueCapacitance))
            {
               grid1.Visible = false;
               trueCapGrid.Visible = true;
               SetRunButtonEnabled(trueCapGrid);
            }
            // The model is notified after the visibility switch so that listeners see the newly
            // active grid.
            NotifyModelChanged(false);
         }
      }

      private void HidePhaseControlsForSinglePhase()
      {
         bool bControlVisible = true;

         // A single-phase model is forced to Phase1, and the phase 2 and 3 columns are hidden.
         if ( m_oModel.Is3Phase() == false)
         {
            bControlVisible = false;
            m_ePhaseSelection = EPhaseSelection.Phase1;
            m_oRadialController.AsSinglePhaseControl();
         }
         else
         {
            m_oRadialController.AsRadialControl();
         }

         // Columns 22 through CPHASE3_ANGLE are the phase 2 and phase 3 columns that
         // HighlightColumn uses.
         for ( int iCol = 22; iCol <= CPHASE3_ANGLE; iCol++ )
         {
            grid1.HideCols[iCol] = !bControlVisible;
         }
      }

      #endregion Methods

      #region IKbSupport Members

      protected override string[] QuickHelpKeys(string sDummyParameter)
      {
         // The parameter is ignored; the keys always come from "ObsaroTTR". Slots 1, 3 and 5 of
         // the returned array are overwritten below.
         string[] cSuperKeys = base.QuickHelpKeys("ObsaroTTR");
         string sHelpView = null;
         string sHelpKVView = null;
         string sWindingPairPrimaryView = string.Empty;
         string sWindingPairSecondaryView = string.Empty;
         string sWindingPairTertiaryView = string.Empty;

         switch ( m_oModel.ApparatusType )
         {
            case EApparatus.TwoWindingTransformer:
            case EApparatus.Ammeter:
            case EApparatus.Voltmeter:
            case EApparatus.ReactorOneWindingWithTaps:
            case EApparatus.PhaseGroupShifter:
               sHelpView = ((TransformerNameplate)m_oModel.Nameplate).HelpConfigToString();
               TransformerNameplate oNamePlate = (TransformerNameplate)m_oModel.Nameplate;
               // All three labels are built with the HV winding's IEC vector.
               sWindingPairPrimaryView = oNamePlate.HVWindingDetails.WindingLabel(oNamePlate.HVWindingDetails.IECVector);
               sWindingPairSecondaryView = oNamePlate.LVWindingDetails.WindingLabel(oNamePlate.HVWindingDetails.IECVector);
               sWindingPairTertiaryView = oNamePlate.TVWindingDetails.WindingLabel(oNamePlate.HVWindingDetails.IECVector);
               // The winding labels that do not apply to these apparatus types are blanked, so
               // slot 5 holds only the relevant windings.
               switch ( m_oModel.ApparatusType )
               {
                  case EApparatus.Ammeter:
                     sWindingPairSecondaryView = string.Empty;
                     break;

                  case EApparatus.Voltmeter:
                  case EApparatus.PhaseGroupShifter:
                     sWindingPairTertiaryView = string.Empty;
                     break;

                  case EApparatus.ReactorOneWindingWithTaps:
                     sWindingPairSecondaryView = string.Empty;
                     sWindingPairTertiaryView = string.Empty;
                     break;

               }
               cSuperKeys[5] = sWindingPairPrimaryView + sWindingPairSecondaryView + sWindingPairTertiaryView;
               break;

            case EApparatus.VoltageRegulator:
               sHelpView = ((VoltageRegulatorNameplate)m_oModel.Nameplate).HelpConfigToString();
               break;

            case EApparatus.CapacitiveVT:
               sHelpView = ((CouplingCapacitorNameplate)m_oModel.Nameplate).HelpConfigToString();
               sHelpKVView = ((CouplingCapacitorNameplate)m_oModel.Nameplate).HelpLayoutToString();
               break;
         }

         // Slot 1 is null for apparatus types that are not listed above. Slot 3 is null for all
         // types except the capacitive voltage transformer.
         cSuperKeys[1] = sHelpView;
         cSuperKeys[3] = sHelpKVView;

         return cSuperKeys;
      }

      #endregion

      protected override void OnLayout(LayoutEventArgs e)
      {
         base.OnLayout(e);
         // The layout is redone after the base layout on every pass, so a grid switch made through
         // the link bar takes effect.
         DoLayout();
      }

      private void DoLayout()
      {
         // With the link bar shown, whichever test grid is visible is stacked under the nameplate
         // grid. Otherwise grid1 is the only test grid laid out.
         if (oCtrlLinkBar.Visible)
         {
            BoundGrid oActiveObsaroTTRGrid = grid1;
            if (!grid1.Visible)
            {
               oActiveObsaroTTRGrid = trueCapGrid;
            }

            DoNewLayoutTwoStackedGridsPlusLinkBar(gridNameplateDetails, oActiveObsaroTTRGrid, oCtrlLinkBar);
         }
         else
         {
            DoNewLayoutTwoStackedGrids(gridNameplateDetails, grid1);
         }
      }
      #endregion
   }
}
