/*
 * Shows a history grid of exciting-current test results for every session in the global model, one
 * row per test and at least one row per session. A selection combobox chooses a designation: a
 * DETC/LTC tap label for transformers and voltage regulators, or a non-transformer designation
 * otherwise. Only tests matching that designation are shown. ResyncGridToModel rebuilds the rows,
 * and CellChanged reacts to edits. A combobox change stores the new designation and resyncs. A
 * row's MOVE button selects that session and switches to a test tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using Obsaro.SFRA6DataModel;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ExcitingCurrentHistoryPanel : DtaTestHistoryPanelBase, Obsaro.UI.Grid.ICellChangeListener
    {
        /// <summary>
        /// Column indexes in the grid; most data columns are given as offsets from CDETC, so CDETC
        /// + 17 is column 20.
        /// </summary>
        private const int CDETC     = 3;
        private const int CSELDESC  = 12;
        private const int CSELCB    = 17;

        /// <summary>
        /// If either flag is true, tap-changer labels drive the selection list and test lookup; if
        /// both are false, the model's non-transformer designations are used.
        /// </summary>
        private bool m_bIsTransformer = true;
        private bool m_bIsVoltageRegulator;
        /// <summary>
        /// Re-entrancy guard: grid setters and bindings can raise change notifications that lead
        /// back into ResyncGridToModel, and the guard makes that nested call return at once.
        /// </summary>
        private bool m_bSyncInProgress;
        private System.ComponentModel.IContainer components;

        public ExcitingCurrentHistoryPanel()
        {
            // Both flags must be set before InitializeGrid, because the grid setup that follows
            // may depend on them.
            m_bIsTransformer        = ExcitingCurrentPanel.IsTransformer        (DtaDispatcher.Model);
            m_bIsVoltageRegulator   = ExcitingCurrentPanel.IsVoltageRegulator   (DtaDispatcher.Model);

            InitializeGrid();
        }

        protected override void InitializeGrid()
        {
            HistoryGrid.BeginUpdate();

            bool bRatingPlateData = true;
            // DV2 apparatus get the common history grid without rating plate data.
            if (Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model.ApparatusType == Obsaro.IO.EApparatus.DV2)
            {
                bRatingPlateData = false;
            }

            base.InitializeCommonHistoryGrid(bRatingPlateData);

            // Hides CDETC + 18 and, further down, CDETC through CDETC + 2 and CDETC + 19 to CDETC
            // + 22. This panel fills none of those columns.
            HistoryGrid.HideCols[CDETC + 18 ] = true;

            HistoryGrid.HideCols[CDETC      ] = true;
            HistoryGrid.HideCols[CDETC + 1  ] = true;
            HistoryGrid.HideCols[CDETC + 2  ] = true;

            HistoryGrid.HideCols[CDETC + 19 ] = true;
            HistoryGrid.HideCols[CDETC + 20 ] = true;
            HistoryGrid.HideCols[CDETC + 21 ] = true;
            HistoryGrid.HideCols[CDETC + 22 ] = true;
            HistoryGrid.HideCols[CSELDESC   ] = false;      // Changing the selection description
            HistoryGrid.HideCols[CSELDESC + 4
                ] = false;      // The change Selection comboboxes

            // CDETC + 17 is the third phase's L-or-C column; ResyncGridToModel may hide it again
            // for single-phase apparatus.
            HistoryGrid.HideCols[CDETC + 17 ] = false;
            HistoryGrid.HideRows[  5        ] = false;

            HistoryGrid.EndUpdate();
        }

        protected override void ResyncToModel()
        {
            // Phase and apparatus flags are recomputed from the new model, so a model swap can
            // switch between tap and non-transformer designations.
            m_oModel = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model;  // sync the panels model to that of the global model
            m_bIsTransformer        = ExcitingCurrentPanel.IsTransformer        (m_oModel);
            m_bIsVoltageRegulator   = ExcitingCurrentPanel.IsVoltageRegulator   (m_oModel);
            base.ResyncSingleGridToModel(HistoryGrid, true);
        }
        
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if(m_bSyncInProgress == true)
            {
                return;
            }
            m_bSyncInProgress   = true;

            // Single-phase apparatus hide columns CDETC + 10 to CDETC + 17, the second and third
            // phase's kV, mA, watts and L-or-C columns, leaving only phase 1.
            bool    bSinglePhase    = ExcitingCurrentPanel.IsSinglePhase();

            for(int nOffset = CDETC + 10; nOffset <= CDETC + 17; ++nOffset)
            {                                                              
                oGrid.HideCols[nOffset] = bSinglePhase;
            }

            // Setting RowCount to s_ixRow1st - 1 drops every data row from the last sync and keeps
            // only the header rows. ixLastConfiguredRow then tracks the last row added.
            int ixLastConfiguredRow = s_ixRow1st - 1;
            oGrid.RowCount          = ixLastConfiguredRow;

            List<DtaSession> arSessions = m_oModel.DtaSession;
            int nSessions = arSessions.Count;
            // With no sessions, the grid keeps just its header rows and the selection cell is left
            // as it is.
            if (nSessions > 0)
            {
                // Clear global if the model changes
                if(m_oCurrentModel != m_oModel)
                {
                    // A new model's designations may not exist in the old one, so the stored
                    // choice is cleared and the first list entry becomes the default below.
                    m_oCurrentModel         = m_oModel;
                    m_sCurrentDesignation   = string.Empty;
                }

                // Create dropdown lists for the option selection
                if(m_bIsTransformer || m_bIsVoltageRegulator)
                {
                    StringCollection    scDetc_Ltc  = BuildDetc_LtcCombination();
                    // Null and empty lists are treated alike: the combobox is not bound, and the
                    // cell shows the no-tests message.
                    if(scDetc_Ltc != null  &&  scDetc_Ltc.Count != 0)
                    {
                        oGrid.SetBaseStyle      (EGridBaseStyle.RequiredCell, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
                        oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", scDetc_Ltc);               
                        if (m_sCurrentDesignation.Length == 0)
                        {
                            m_sCurrentDesignation   = scDetc_Ltc [0];
                        }
                        oGrid.SetCellValue      (RSEL, CSELCB, m_sCurrentDesignation);
                    }
                    else
                    {
                        oGrid.SetCellValue      (RSEL, CSELCB, SR.TestHist_NoExcitingCurrentTests);
                    }
                }
                else
                {
                    StringCollection    scDescriptions  = m_oModel.BuildNonTransformerDesignations();
                    if(scDescriptions != null  &&  scDescriptions.Count != 0)
                    {
                        oGrid.SetBaseStyle      (EGridBaseStyle.RequiredCell, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
                        oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", scDescriptions);               
                        if (m_sCurrentDesignation.Length == 0)
                        {
                            m_sCurrentDesignation   = scDescriptions [0];
                        }
                        oGrid.SetCellValue      (RSEL, CSELCB, m_sCurrentDesignation);
                    }
                    else
                    {
                        oGrid.SetCellValue      (RSEL, CSELCB, SR.TestHist_NoExcitingCurrentTests);
                    }
                }

                
                // Tests are re-filtered per session by the current designation, using the same
                // source (tap labels or non-transformer designations) as the combobox.
                for (int ixSession = 0; ixSession < nSessions; ++ixSession)
                {
                    DtaSession      oSession    = arSessions[ixSession];

                    List<ExcitingTest>        arExcitingTests;
                    if (m_bIsTransformer || m_bIsVoltageRegulator)
                    {
                        arExcitingTests = FindExcitingTests (oSession, m_sCurrentDesignation);
                    }
                    else
                    {
                        arExcitingTests = m_oModel.FindNonTransformerExcitingTests(oSession, m_sCurrentDesignation);
                    }
                    int             nTests          = 0;
                    // The do-while adds at least one row per session, even when it has no matching
                    // tests. Example: a session with two matching tests gets two rows. A session
                    // with none gets one row holding only the date and MOVE button, because the
                    // break at the count check comes before any bindings.
                    do
                    {
                        oGrid.RowCount  = oGrid.RowCount + 1;
                        ++ixLastConfiguredRow;

                        oGrid.SetCellValue(ixLastConfiguredRow    , CDAT, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

                        // Show navigation link button
                        oGrid.SetBaseStyle      (ixLastConfiguredRow, 1, EGridBaseStyle.LinkButtonCell);
                        // The session index is the button's tag; CellChanged casts it back to int
                        // to select that session.
                        oGrid.SetButtonBinding  (ixLastConfiguredRow, 1, this, ixSession, null, null, ECustomCellModel.MoveButton, null, new string[] { "MOVE" });
                        oGrid.SetCellTipText    (ixLastConfiguredRow, 1, SR.TestPlanHist_ShowTestForDate);
                        oGrid.SetTextTrimming   (ixLastConfiguredRow, 1, StringTrimming.EllipsisCharacter);


                        if(nTests == arExcitingTests.Count)
                        {
                            break;
                        }
                        ExcitingFields arFieldData = arExcitingTests[nTests].ExcitingFields;

                        // Each test's fields are bound per phase: kV, mA and watts in three
                        // decimals plus an L-or-C text. Phase 1 is at CDETC + 6 to + 9, phase 2 at
                        // + 10 to + 13, and phase 3 at + 14 to + 17.
                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 4   , this, null, arFieldData, "RequestedTestkV", "0.000");

                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 6   , this, null, arFieldData, "ActualkV1", "0.000");
                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 7   , this, null, arFieldData, "mA1", "0.000");
                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 8   , this, null, arFieldData, "Watts1", "0.000");
                        oGrid.SetTextBinding     (ixLastConfiguredRow, CDETC + 9   , this, null, arFieldData, "LorC1", false);

                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 10  , this, null, arFieldData, "ActualkV2", "0.000");
                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 11  , this, null, arFieldData, "mA2", "0.000");
                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 12  , this, null, arFieldData, "Watts2", "0.000");
                        oGrid.SetTextBinding     (ixLastConfiguredRow, CDETC + 13  , this, null, arFieldData, "LorC2", false);

                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 14  , this, null, arFieldData, "ActualkV3", "0.000");
                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 15  , this, null, arFieldData, "mA3", "0.000");
                        oGrid.SetDecimalBinding  (ixLastConfiguredRow, CDETC + 16  , this, null, arFieldData, "Watts3", "0.000");
                        oGrid.SetTextBinding     (ixLastConfiguredRow, CDETC + 17  , this, null, arFieldData, "LorC3", false);

                        // Rating cells start at CDETC + 24, past the hidden columns.
                        SetupHistoryPanelRatingCells(oGrid, ixLastConfiguredRow, CDETC + 24, arFieldData);

                        // The note cells are addressed by ixLastConfiguredRow, the row of the
                        // current test.
                        SetupInlineNoteCells    (oGrid, ixLastConfiguredRow, CDETC + 29   , CDETC + 30 
                            , arFieldData);

                        ++nTests;
                    }
                    while (nTests != arExcitingTests.Count);
                }


                // Only styles the data block when at least one row was added; otherwise the range
                // would end above s_ixRow1st.
                if (s_ixRow1st <= ixLastConfiguredRow)
                {
                    oGrid.SetBaseStyle  (EGridBaseStyle.LeftLabelCell   , GridRangeInfo.Cells (s_ixRow1st, CDAT, ixLastConfiguredRow, CNOTES));

                    oGrid.SetBaseStyle  (EGridBaseStyle.LinkButtonCell  , GridRangeInfo.Cells (s_ixRow1st, 8, ixLastConfiguredRow , 8  ));
                    oGrid.SetBaseStyle  (EGridBaseStyle.LinkButtonCell  , GridRangeInfo.Cells (s_ixRow1st, 26, ixLastConfiguredRow , 26));
                    oGrid.SetBaseStyle  (EGridBaseStyle.LinkButtonCell  , GridRangeInfo.Cells (s_ixRow1st, 31, ixLastConfiguredRow , 31));
                }
            }
            // The guard is cleared only here, after all rows are built.
            m_bSyncInProgress   = false;
        }

        public override void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bReadyToMoveToTab  = false;
            // sDataMember comes from the bindings set up in ResyncGridToModel: "Designation" from
            // the selection combobox, "MOVE" from the row buttons.
            switch(sDataMember)
            {
                case "Designation":
                {
                    m_sCurrentDesignation = (string)oNewValue;
                    break;
                }

                case "MOVE":
                {
                    // The tag is the session index bound to the row's button, so rows added for
                    // the same session select the same session.
                    int ixSession  =  (int)oTag;
                    m_oModel.SelectDtaSession(ixSession);
                    DtaDispatcher.InitializeSessionNavigator();  // Refresh 
                    bReadyToMoveToTab   = true;
                    break;
                }
            }

            // Every cell change, matched or not, triggers a model resync. It runs before
            // MoveToTab, so the grid reflects the new designation or session before the tab
            // changes.
            NotifyModelResync(true);
            if(bReadyToMoveToTab)
            {
                // SFRA apparatus go to the Exciting Current tab; all other apparatus go to
                // Auxiliary Data.
                if(m_oModel.ApparatusType == Obsaro.IO.EApparatus.SFRA)
                {
                    MoveToTab(ETestNames.ExcitingCurrent);
                }
                else
                {
                    MoveToTab(ETestNames.AuxiliaryData);
                }
            }
        }


        protected override void InitGridLiterals()
        {
            base.InitGridLiterals();

            SetBannerText(SR.TestPlanHist_ExcitingCurrent);

            // Checks the dispatcher's global model directly, not m_oModel, so the label follows
            // the model current at this call.
            if( (ExcitingCurrentPanel.IsTransformer        (DtaDispatcher.Model)
                ||
                ExcitingCurrentPanel.IsVoltageRegulator (DtaDispatcher.Model)))
            {
                SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_SelTaps);
            }
            else
            {
                SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_TestRow);
            }

            InitializePhaseControlLiterals();
        }
        /// <summary>Find all possible combinations of detc and ltc</summary>
        public StringCollection BuildDetc_LtcCombination()
        {
            // Returns null, not an empty collection, when no test has a non-empty tap label.
            // Callers check for null and empty alike.
            StringCollection    scTapPositions  = null;
            SortedList<string, string> slDetc_Ltc     = BuildSortedDetc_LtcCombination();
            if(slDetc_Ltc != null  &&  slDetc_Ltc.Count != 0)
            {
                scTapPositions  = m_oModel.BuildDesignationCollection(slDetc_Ltc);
            }
            return scTapPositions;
        }

        private SortedList<string, string> BuildSortedDetc_LtcCombination()
        {
            // The sorted list acts as an ordered set: key and value are the same label.
            // OrdinalIgnoreCase merges labels that differ only in letter case, keeping the first
            // one met, so the list is sorted case-insensitively.
            SortedList<string, string>    slCombinedDetcLtc   = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach(DtaSession oSession in m_oModel.DtaSession)
            {
                List<ExcitingTest> arTest  = oSession.Apparatus.ExcitingTests;

                if(arTest != null  &&  arTest.Count != 0)
                {
                    foreach(ExcitingTest oTest in arTest)
                    {
                        string  sCombinedDetcLtc    = m_oModel.BuildCombinedDETC_LTCLabel(oTest.TapChangers);
                        // Tests with an empty combined label are left out of the choices.
                        if(sCombinedDetcLtc.Length > 0  &&  !slCombinedDetcLtc.ContainsKey(sCombinedDetcLtc))
                        {
                            slCombinedDetcLtc.Add(sCombinedDetcLtc, sCombinedDetcLtc);
                        }
                    }
                }
            }

            return slCombinedDetcLtc;
        }
        /// <summary>
        /// Find all the exciting current tests with the given description
        /// </summary>
        public List<ExcitingTest> FindExcitingTests (DtaSession oSession, string sDescription)
        {
            List<ExcitingTest>  arTest  = new List<ExcitingTest>();
            // A null test list yields an empty result, never null, so callers can read Count
            // directly.
            if(oSession.Apparatus.ExcitingTests != null)
            {
                foreach(ExcitingTest oTest in oSession.Apparatus.ExcitingTests)
                {
                    // String.Equals compares ordinally and case-sensitively, unlike the
                    // case-insensitive list that builds the choices.
                    if(m_oModel.BuildCombinedDETC_LTCLabel(oTest.TapChangers).Equals(sDescription))
                    {
                        arTest.Add(oTest);
                    }
                }
            }
            return arTest;
        }
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer; base
            // disposal runs in either case.
            if (disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // ExcitingCurrentHistoryPanel
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Name = "ExcitingCurrentHistoryPanel";
            Size = new System.Drawing.Size(1611, 513);
            ResumeLayout(false);

        }
        #endregion
    }
}
