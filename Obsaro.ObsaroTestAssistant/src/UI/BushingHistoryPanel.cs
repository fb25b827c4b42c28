using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
using Obsaro.UI.Grid;
using Obsaro;

namespace Obsaro.ObsaroTestAssistant.UI
{
   public class BushingHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
   {
      #region constants =======================================================================
      private const int CSNUM      = 4;      // serial number column
      private const int CSELDESC   = 17;     // begin selection
      private const int CSELCB1    = 19;     // combo box
      private const int CSELCB2    = 23;     // second combo box
      #endregion

      #region data ============================================================================
      private EBushingInsulation m_eBushingInsulation = EBushingInsulation.Hot_Collar;
      private List<M7BushingTestGroup> m_cCurrentTestList;               // current test list
      private bool m_bResyncInProgress;
      #endregion

      #region components  =====================================================================
      private IContainer components=null;
      #endregion

      #region ctor ============================================================================
      public BushingHistoryPanel()
      {
      }
      #endregion

      #region properties ======================================================================
      public EBushingInsulation BushingInsulation
      {
         get { return m_eBushingInsulation; }
         set { m_eBushingInsulation = value; }
      }
      #endregion

      #region protected =======================================================================
      /// <summary>
      /// must be overriden by derived classes
      /// </summary>
      protected override void InitializeGrid()
      {
         HistoryGrid.BeginUpdate();

         // columns
         InitializeCommonHistoryGrid(true);  // the true here makes hide the freq band column completely

         HistoryGrid.HideCols[3] = true;
         HistoryGrid.HideCols[5] = true;

         HistoryGrid.HideCols[13] = true;
         HistoryGrid.HideCols[14] = true;

         HistoryGrid.HideCols[15] = true;
         HistoryGrid.HideCols[17] = true;

         HistoryGrid.HideCols[18] = true;
         HistoryGrid.HideCols[19] = true;

         HistoryGrid.HideCols[25] = true;
         HistoryGrid.EndUpdate();
      }
      /// <summary>
      /// </summary>
      protected override void ResyncToModel()
      {
         m_oModel = DtaDispatcher.Model;
         ResyncSingleGridToModel(HistoryGrid, false);
      }
      /// <summary>
      /// update the grid to reflect the properties of the model
      /// </summary>
      protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
      {
         // Re-entry guard: setting bound cells below can raise change callbacks that resync again;
         // the flag makes a nested call return at once. It is cleared only at the end, so an
         // exception part way through leaves every later resync skipped.
         if (m_bResyncInProgress)
            return;
         m_bResyncInProgress = true;
         // Shrinking to 6 rows drops every data row from the previous pass before rows are added
         // back one per test group; rows 1 to 6 hold the selection row and headings.
         oGrid.RowCount = 6;
         SetupLossFactorHeadings(oGrid, 5, 22, 23);

         // add one row for each session (this panel can only run\display 4kv testing)
         List <DtaSession> lstSessions = m_oModel.DtaSession;
         int ixSession, cSessionCount;
         // display current insulation type and designation; if there are no test points of the current type and designation, the
         // panel will display an empty grid, with the 'no data' message below

         cSessionCount = lstSessions.Count;
         if (cSessionCount > 0)
         {
            // A different model object means a different file was loaded, so the remembered
            // designation is cleared and the first designation of the new model is picked below.
            if (!Object.ReferenceEquals(m_oCurrentModel,m_oModel))
            {
               m_oCurrentModel = m_oModel;
               m_sCurrentDesignation = String.Empty;
            }

             if (DtaDispatcher.Model.ApparatusType == EApparatus.Dta_CapTd)
             {
                 oGrid.SetCellValue(2, CSELDESC+2, SR.TestHist_NoTerminationTests);
             }
             else
             {
                 oGrid.SetCellValue(2, CSELDESC + 2, SR.TestHist_NoBushingTests);
             }    

            // pulldown menu: insulation type for all sessions, for this grid only
            EBushingInsulation[] teBushingInsulation = { EBushingInsulation.Hot_Collar, EBushingInsulation.Capacitance_Tap, EBushingInsulation.Power_Factor_Tap, EBushingInsulation.Obsaro_Bushing_Tap };
            oGrid.SetEnumBinding(RSEL, CSELCB2, this, null, this, "BushingInsulation", Dta7DataModelLib.Localizer, typeof(EBushingInsulation), null, teBushingInsulation);

            // pulldown menu 2: bushing designations for all sessions
            StringCollection cDesignations = m_oModel.BuildBushingDesignations();
            if ((cDesignations != null) && (cDesignations.Count != 0))
            {
               oGrid.SetBaseStyle(EGridBaseStyle.CanEditChoiceListStyle, GridRangeInfo.Cells(RSEL, CSELCB1, RSEL, CSELCB1));
               oGrid.SetChoiceListBinding(RSEL, CSELCB1, this, null, null, "Designation", cDesignations);
               // Only an empty designation is replaced by the first in the list; one carried over
               // from the same model is kept even if it is no longer in the list.
               if (m_sCurrentDesignation.Length <= 0)
               {
                  m_sCurrentDesignation = cDesignations[0];
               }
               oGrid.SetCellValue(RSEL, CSELCB1, m_sCurrentDesignation);
            }

            // ixRow is incremented before use, so the first data row is s_ixRow1st. The read-only
            // and edit styles below start at row 7, which assumes s_ixRow1st is 7.
            int ixRow = s_ixRow1st - 1;
            for (ixSession = 0; ixSession < cSessionCount; ixSession++)
            {
               // data rows
               DtaSession oSession = lstSessions[ixSession];
               // The field is overwritten on each session, so after the loop it holds only the
               // last session's tests; GetTestForId therefore searches that session alone, and
               // m_cCurrentTestList stays null until a resync with at least one session has run.
               m_cCurrentTestList = m_oModel.GetBushingTestsByInsulationAndDesignation(oSession, m_eBushingInsulation, m_sCurrentDesignation);
               foreach (M7BushingTestGroup oTestGroup in m_cCurrentTestList)
               {
                  ixRow++;
                  // The grid grows one row per test group; groups whose nameplate is missing still
                  // take a row but leave it blank.
                  oGrid.RowCount = ixRow;
                  BushingNameplate oNP = m_oModel.GetNameplateBushing(oTestGroup.BushingId);
                  if (oNP != null)
                  {
                     // get the one and only bushing test so able to do binding directly to values of
                     // interest rather than building lots of specific code in this class to handle whichever data the connected hardware supports
                     BushingTestItem oBushingTest = oTestGroup.BushingTestItems[0];
                     // 4 (CSNUM). 
                     // bushing serial number, for factory bushing test, or bushing termination ID
                     if (DtaDispatcher.Model.ApparatusType == EApparatus.Dta_CapTd)
                     {
                        oGrid.SetCellValue(ixRow, CSNUM, oNP.TerminationID);
                     }
                     else
                     {
                        oGrid.SetCellValue(ixRow, CSNUM, oNP.SerialNumber);  
                     }
                      

                     // 2. test date
                     oGrid.SetCellValue(ixRow, 2, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

                     oGrid.SetDecimalBinding(ixRow, 7, this, null, oBushingTest, "RequestedTestkV", "0.000");
                     oGrid.SetDecimalBinding(ixRow, 9, this, null, oBushingTest, "TestkV", "0.000");
                     oGrid.SetDecimalBinding(ixRow, 21, this, null, oBushingTest, "CorrectionFactor", "0.00");
                     oGrid.SetDecimalBinding(ixRow, 10, this, null, oBushingTest, "mA", "0.000");
                     oGrid.SetDecimalBinding(ixRow, 11, this, null, oBushingTest, "Watts", "0.000");
                     SetupLossFactorCells(oGrid, ixRow, CPFMS, CPFCR, oBushingTest);
                     oGrid.SetDecimalBinding(ixRow, 24, this, null, oBushingTest, "MeasuredCapacitance", "0.0");
                     SetupHistoryPanelRatingCells(oGrid, ixRow, CEXPSYS, oBushingTest);

                     // notes
                     SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBUTTON, oBushingTest);

                     oGrid.SetBaseStyle(ixRow, 1, EGridBaseStyle.CanEditStyle);
                     // The tag is the index into m_oModel.DtaSession, which CellChanged passes to
                     // SelectDtaSession, so the row stays tied to its session even when a session
                     // adds several rows or none.
                     oGrid.SetButtonBinding(ixRow, 1, this, ixSession, null, null, ECustomCellModel.MoveButton, null, new string[] { "MOVE" });
                     oGrid.SetCellTipText(ixRow, 1, SR.TestPlanHist_ShowTestForDate);
                     oGrid.SetTextTrimming(ixRow, 1, System.Drawing.StringTrimming.EllipsisCharacter);
                  }
               }
            }
         }
         // finish
         int cRowCount = oGrid.RowCount;
         // With no data rows the count is at most 6 and the range styles are skipped, since a
         // range starting at row 7 would lie outside the grid.
         if (cRowCount >= 7)
         {
            // Every data cell is made read-only first, and then only the columns below are
            // reopened for editing, so the later calls must stay after this one.
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(7, 2, cRowCount, 33));

            // allow TAN, % RISK and R = 10kV/WATTS editing
            oGrid.SetBaseStyle(EGridBaseStyle.CanEditStyle, GridRangeInfo.Cells(7, 8, cRowCount, 8));
            oGrid.SetBaseStyle(EGridBaseStyle.CanEditStyle, GridRangeInfo.Cells(7, 26, cRowCount, 26));

            // allow notes editing here
            oGrid.SetBaseStyle(EGridBaseStyle.CanEditStyle, GridRangeInfo.Cells(7, 31, cRowCount, 31));   // this cell is wider
         }
         m_bResyncInProgress = false;
      }
      /// <summary>
      /// lookup a test item by bushing ID
      /// </summary>
      /// <param name="oId">bushing id</param>
      private M7BushingTestGroup GetTestForId(Guid oId)
      {
         // Throws if no resync has filled m_cCurrentTestList yet; returns null when the id is not
         // in the last session's tests.
         foreach (M7BushingTestGroup oTest in m_cCurrentTestList)
         {
            if (oTest.BushingId.Equals(oId))
            {
               return oTest;
            }
         }
         return null;
      }
      /// <summary>
      /// called by the cell synchronization code; designed for overrides
      /// </summary>
      /// <param name="oSrcGrid">source grid</param>
      /// <param name="ixRow">zero based source row</param>
      /// <param name="ixCol">zero based source column</param>
      /// <param name="oDataSource">bound data object</param>
      /// <param name="sDataMember">changed member</param>
      /// <param name="oTag">optional user object</param>
      /// <param name="oNewValue">value AFTER change</param>
      /// <param name="oOldValue">value BEFORE change</param>
      public override void CellChanged(BoundGrid oSrcGrid,int ixRow,int ixCol,
         object oDataSource,string sDataMember,object oTag,object oNewValue,object oOldValue)
      {
         bool bSwitchToDetailTab = false;
         // Any other member, such as an edited value or note, changes nothing here but still
         // triggers the resync below.
         switch (sDataMember)
         {
            case "Designation":
               // The new designation takes effect on the resync that follows; BushingInsulation
               // changes reach this panel through its property setter and the same resync.
               m_sCurrentDesignation = (string)oNewValue;
               break;

            case "MOVE":
               // make selected session active (our tag has the proper model session index)
               int ixSession = (int)oTag;
               m_oModel.SelectDtaSession(ixSession);
               DtaDispatcher.InitializeSessionNavigator();
               bSwitchToDetailTab = true;
               break;
         }
         // all changes require resync of the other grids, all but the selection menu grid
         NotifyModelResync(true);
         if (bSwitchToDetailTab)
         {
            // change tab to detail tab
            if (DtaDispatcher.Model.ApparatusType == EApparatus.Dta_CapTd)
            {
                MoveToTab(ETestNames.Dta_BushingTermDetail);
            }
            else
            {
                MoveToTab(ETestNames.Dta_Amp);
            }
         }
      }
      /// <summary>
      /// sets up grid headings
      /// </summary>
      /// <remarks>
      /// grid specific because of choice lists
      /// </remarks>
      protected override void InitGridLiterals()
      {
         base.InitGridLiterals();
         switch (DtaDispatcher.Model.ApparatusType)
         {
             case EApparatus.Dta_CapTd:
                // Row 5 is the heading row; column 4 shows a termination ID instead of a serial
                // number, matching the values written in ResyncGridToModel.
                HistoryGrid[RHHD2, CSNUM].Text = SR.TestPlanHist_ID;
                SetupSelectionRow(CSELDESC, CSELCB1, CSELCB2, SR.TestPlanHist_TerminationOrInsulation);
                break;
            case EApparatus.Dta_DFA_Bushing_U:
            case EApparatus.Dta_DFA_Bushing_UST:
            case EApparatus.Dta_DFA_Bushing_U12kV:
            case EApparatus.Dta_DFA_NewBushing_U:
            case EApparatus.Dta_DFA_NewBushing_UST:
            case EApparatus.Dta_DFA_NewBushing_U12kV:
            case EApparatus.Dta_DFA_Bushing_CDS_U:
               HistoryGrid[RHHD2, CSNUM].Text = SR.TestPlanHist_SerNum;
               SetupSelectionRow(CSELDESC, CSELCB1, CSELCB2, SR.TestPlanHist_PoleOrInsulation);
               break;

            default:
               HistoryGrid[RHHD2, CSNUM].Text = SR.TestPlanHist_SerNum;
               SetupSelectionRow(CSELDESC, CSELCB1, CSELCB2, SR.TestPlanHist_BushingOrInsulation);
               break;
         }
      }
      /// <summary>
      /// utility to setup grid cells at bottom
      /// </summary>
      protected void SetupSelectionRow(int ixColSelDescStart, int ixColSelCB1Start, int ixColSelCB2Start, string rowDescriptor)
      {
         // cell covers
         HistoryGrid.CoveredRanges.AddRange(new GridRangeInfo[] { GridRangeInfo.Cells(2, 2,
            2, ixColSelCB1Start-1), GridRangeInfo.Cells(2, ixColSelCB1Start,
            2, ixColSelCB2Start-1), GridRangeInfo.Cells(2, ixColSelCB2Start,
            2, 33)});

         HistoryGrid.SetBaseStyle(2, ixColSelDescStart, EGridBaseStyle.GridHeadingCell);
         HistoryGrid.SetBaseStyle(EGridBaseStyle.CanEditLookupContentStyle, GridRangeInfo.Cells(2, ixColSelCB1Start,
            2, ixColSelCB1Start));
         HistoryGrid.SetBaseStyle(EGridBaseStyle.CanEditLookupContentStyle, GridRangeInfo.Cells(2, ixColSelCB2Start,
            2, ixColSelCB2Start));

         // literals and choice list bindings
         HistoryGrid.SetCellValue(2, 2,
            SR.TestPlanHist_DisplayFor + " " + rowDescriptor);
         // These empty bindings are placeholders; ResyncGridToModel replaces them with the
         // designation list and the insulation enum once a session exists.
         HistoryGrid.SetChoiceListBinding(2, ixColSelCB1Start, this, null, null, "", m_cTestSelection);
         HistoryGrid.SetChoiceListBinding(2, ixColSelCB2Start, this, null, null, "", m_cTestSelection);
      }
      /// <summary>
      /// release resources
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // components is never assigned in the shown code, so only the base disposal normally
         // runs.
         if (disposing && components!=null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region code generated by Windows Form Designer ========================================
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         //
         // BushingHistoryPanel
         //
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Name = "BushingHistoryPanel";
         this.Size = new System.Drawing.Size(1321, 331);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
