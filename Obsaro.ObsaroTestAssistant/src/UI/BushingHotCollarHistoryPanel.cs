/*
 * Shows the hot collar test history of every session in the current model, one grid row per
 * matching test, filtered by a designation picked in a combo box on the title row.
 * ResyncGridToModel builds the designation list and resolves the selected designation into a
 * filter. For most apparatus that filter is a bushing id plus skirt; for current transformers it
 * is a Location-Skirt string. It then gathers the matching tests from each session and binds their
 * values into rows. CellChanged takes the edits back: a new designation updates the filter state,
 * and a MOVE button selects that row's session and navigates to a test tab. Every change ends in
 * NotifyModelResync(true), and the MOVE target depends on the flag passed to the constructor.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Summary description for BushingHotCollarHistoryPanel.
    /// </summary>
    public class BushingHotCollarHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Column holding the serial number or termination ID; InitGridLiterals hides it for spare
        /// bushings.
        /// </summary>
        private const int CSNUM = 4;
        /// <summary>
        /// Column hidden by InitializeGrid.
        /// </summary>
        private const int CSKRT = 3;
        /// <summary>
        /// Column that receives each test's localized circuit description under the mode header;
        /// InitializeGrid hides it.
        /// </summary>
        private const int CTMOD = 21;
        /// <summary>
        /// Selection row columns: CSELDESC holds the label and CSELCB the designation combo box on
        /// the title row.
        /// </summary>
        private const int CSELDESC = 10;
        private const int CSELCB = 12;
        /// <summary>
        /// Bushing whose tests are listed, taken from the first test carrying the selected
        /// designation. It is only refreshed for apparatus other than current transformers, which
        /// filter by designation string instead.
        /// </summary>
        private Guid m_oCurrentBushingId = Guid.Empty;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Chooses where MOVE navigates in CellChanged: the generic bushing test when true,
        /// otherwise an inner bushing or termination tab that gets a new hot collar panel.
        /// </summary>
        private bool m_bHotCollarIsMainTab;
        /// <summary>
        /// Set for the whole of ResyncGridToModel so that a resync requested while one is running
        /// returns at once.
        /// </summary>
        private bool m_bResyncInProgress;

        public BushingHotCollarHistoryPanel()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor, then records which tab layout this panel
        /// belongs to.
        /// </summary>
        public BushingHotCollarHistoryPanel( bool bHotCollarIsMainTab ) : this()
        {
            m_bHotCollarIsMainTab = bHotCollarIsMainTab;
        }

        protected override void InitializeGrid()
        {
            // Column and row changes are batched between BeginUpdate and EndUpdate.
            HistoryGrid.BeginUpdate();

            InitializeCommonHistoryGrid(true);
            // Hide the columns this test type does not use, including the mode column, then make
            // row 5 visible.
            HistoryGrid.HideCols[CSKRT] = true;
            HistoryGrid.HideCols[5] = true;
            HistoryGrid.HideCols[17] = true;
            HistoryGrid.HideCols[18] = true;
            HistoryGrid.HideCols[19] = true;
            HistoryGrid.HideCols[22] = true;
            HistoryGrid.HideCols[23] = true;
            HistoryGrid.HideCols[24] = true;
            HistoryGrid.HideCols[25] = true;
            HistoryGrid.HideCols[CTMOD] = true;

            HistoryGrid.HideRows[5] = false;
            HistoryGrid.EndUpdate();
        }

        /// <summary>
        /// Picks up the dispatcher's current model first, since ResyncGridToModel reads everything
        /// through m_oModel.
        /// </summary>
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(HistoryGrid, true);
        }

        protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            // Re-entry guard: a nested call during a rebuild is dropped, not queued.
            if (m_bResyncInProgress)
            {
                return;
            }
            m_bResyncInProgress = true;
            // Cut the grid back to its fixed top rows so rows from an earlier resync go away; data
            // rows are appended below row 6.
            oGrid.RowCount = 6;
            List<DtaSession> sessions = m_oModel.DtaSession;
            int iSessions = sessions.Count;
            if (iSessions > 0)
            {
                // A different model invalidates the remembered designation, so it is cleared and
                // the first entry of the new list is chosen below.
                if (m_oCurrentModel != m_oModel)
                {
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }
                StringCollection strings = AllTestDesignations();
                // With sessions but no designations, the combo cell becomes a plain label carrying
                // the no-tests message.
                if (null == strings || strings.Count == 0)
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.LabelCentered, GridRangeInfo.Cells((int)EGridRows.TestTitle, CSELCB, (int)EGridRows.TestTitle, CSELCB));
                    oGrid.SetCellValue((int)EGridRows.TestTitle, CSELCB, SR.TestHist_NoHotCollarTests);
                }
                else
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.ListCentered, GridRangeInfo.Cells((int)EGridRows.TestTitle, CSELCB, (int)EGridRows.TestTitle, CSELCB));
                    // The combo is bound with this panel as listener, so a pick arrives in
                    // CellChanged under the "Designation" member.
                    oGrid.SetChoiceListBinding((int)EGridRows.TestTitle, CSELCB, this, null, null, "Designation", strings);
                    // Default to the first designation; for non-CT apparatus, the bushing id of
                    // the first test carrying it becomes the filter used by GetTestsForId.
                    if (m_sCurrentDesignation.Length == 0)
                    {
                        m_sCurrentDesignation = strings[0];
                        if ( m_oModel.ApparatusType != EApparatus.CurrentTransformer )
                        {
                            HotCollarTest hcTest = FindHotCollarTestByDesignation(m_sCurrentDesignation);
                            m_oCurrentBushingId = hcTest.BushingId;
                        }
                    }
                    oGrid.SetCellValue((int)EGridRows.TestTitle, CSELCB, m_sCurrentDesignation);
                }
            }
            else
            {
                oGrid.SetBaseStyle(EGridBaseStyle.LabelCentered, GridRangeInfo.Cells((int)EGridRows.TestTitle, CSELCB, (int)EGridRows.TestTitle, CSELCB));
                oGrid.SetCellValue((int)EGridRows.TestTitle, CSELCB, SR.TestHist_NoHotCollarTests);
            }
            // The first data row is 7, because ivRow is incremented before each write.
            int ivRow = 6;
            for (int ix = 0; ix < iSessions; ix++)
            {
                DtaSession session = sessions[ix];
                // The nameplate depends only on the current bushing id, so the same one is found
                // for every session.
                BushingNameplate nameplate = m_oModel.GetNameplateBushing(m_oCurrentBushingId);
                List<HotCollarTest> hctests = new List<HotCollarTest>();
                // Current transformers match on the full Location-Skirt string; other apparatus
                // match on bushing id plus the skirt part of the designation.
                if (m_oModel.ApparatusType == EApparatus.CurrentTransformer)
                {
                    hctests = GetTestsForCTDesignator(session, m_sCurrentDesignation);
                }
                else
                {
                    hctests = GetTestsForId(session, m_oCurrentBushingId);
                }
                
                // Grow the grid by this session's match count before writing, so every ivRow used
                // below exists; a session with no matches adds no rows.
                oGrid.RowCount += hctests.Count;
                foreach (HotCollarTest hctest in hctests)
                {
                    ivRow++;
                    oGrid.SetCellValue(ivRow, CDAT, session.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    if (null != nameplate)
                    {
                        switch (DtaDispatcher.Model.ApparatusType)
                        {
                            case EApparatus.TERMINATION6:
                                oGrid.SetCellValue(ivRow, CSNUM, nameplate.TerminationID);
                                break;
                            default:
                                oGrid.SetCellValue(ivRow, CSNUM, nameplate.SerialNumber);
                                break;
                        }
                    }
                    oGrid.SetCellValue( ivRow, CTMOD, Dta7DataModelLib.Localizer.EnumString( typeof(ECircuitDescription), hctest.CircuitDescription, "HC"));

                    // Decimal bindings tie each cell to a test property with this panel as
                    // listener, so edits reach CellChanged; the LegacyGST values fill the second
                    // kV, mA and watts columns.
                    oGrid.SetDecimalBinding(ivRow, CREQTKV, this, null, hctest, "RequestedTestkV", "0.000");
                    oGrid.SetDecimalBinding(ivRow, CTKV, this, null, hctest, "TestkV", "0.000");
                    oGrid.SetDecimalBinding(ivRow, CAMP1, this, null, hctest, "mA", "0.000");
                    oGrid.SetDecimalBinding(ivRow, CWAT1, this, null, hctest, "Watts", "0.000");

                    oGrid.SetDecimalBinding(ivRow, CTKV2, this, null, hctest, "LegacyGST_TestkV", "0.000");
                    oGrid.SetDecimalBinding(ivRow, CAMP2, this, null, hctest, "LegacyGST_mA", "0.000");
                    oGrid.SetDecimalBinding(ivRow, CWAT2, this, null, hctest, "LegacyGST_Watts", "0.000");

                    SetupHistoryPanelRatingCells(oGrid, ivRow, CEXPSYS, hctest);
                    SetupInlineNoteCells(oGrid, ivRow, CNOTES, CNOTESBUTTON, hctest);
                    oGrid.SetBaseStyle(ivRow, CFIRST, EGridBaseStyle.ButtonCentered);
                    // The button's tag is the session index ix, which CellChanged casts back to
                    // select that session; rows from one session share the same tag.
                    oGrid.SetButtonBinding(ivRow, CFIRST, this,(object)ix, null, null,ECustomCellModel.PushButton,null, "MOVE");
                    oGrid.SetCellTipText(ivRow, CFIRST, SR.TestPlanHist_ShowTestForDate);
                    oGrid.SetTextTrimming(ivRow, CFIRST, StringTrimming.EllipsisCharacter);
                }
            }
            // ivRow stays at 6 when no test matched, so the data-row styles are only applied once
            // at least one row was written.
            if (ivRow >= 7)
            {
                oGrid.SetBaseStyle(EGridBaseStyle.LabelCentered, GridRangeInfo.Cells(7, CDAT, ivRow, CNOTESBUTTON));
                // Button styles for columns 8, 26 and 31 are set after the label style covering
                // the same rows.
                oGrid.SetBaseStyle(EGridBaseStyle.ButtonCentered, GridRangeInfo.Cells(7, 8, ivRow, 8));
                oGrid.SetBaseStyle(EGridBaseStyle.ButtonCentered, GridRangeInfo.Cells(7, 26, ivRow, 26));
                oGrid.SetBaseStyle(EGridBaseStyle.ButtonCentered, GridRangeInfo.Cells(7, 31, ivRow, 31));
            }
            // Cleared at the end so that the next resync can run.
            m_bResyncInProgress = false;

        }

        /// <summary>
        /// Returns the first hot collar test, scanning sessions in order, whose designation equals
        /// sDesignation, or null. Current transformers compare Location and spare bushings compare
        /// the skirt number alone. Other apparatus compare the bushing designation plus "-" plus
        /// skirt, so bushing "H1" with skirt "2" matches "H1-2".
        /// </summary>
        private HotCollarTest FindHotCollarTestByDesignation(string sDesignation)
        {
            List<DtaSession> sessions = m_oModel.DtaSession;
            foreach (DtaSession session in sessions)
            {
                foreach (HotCollarTest hcTest in session.Apparatus.HotCollarTests)
                {
                    switch (m_oModel.ApparatusType)
                    {
                        case EApparatus.CurrentTransformer:
                            if (hcTest.Location.Equals(sDesignation))
                            {
                                return hcTest;
                            }
                            break;
                        case EApparatus.SpareBushing:
                            if (hcTest.SkirtNumber.Equals(sDesignation))
                            {
                                return hcTest;
                            }
                            break;
                        default:
                            string sTestDesignation = m_oModel.FindBushingDesignation(hcTest.BushingId, session);
                            // A test whose bushing has no designation in that session cannot
                            // match.
                            if (null != sTestDesignation && sTestDesignation.Length > 0)
                            {
                                if ((sTestDesignation + "-" + hcTest.SkirtNumber).Equals(sDesignation))
                                {
                                    return hcTest;
                                }
                            }
                            break;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Collects one session's tests for bushing oId whose skirt equals the text after the first
        /// "-" of the current designation; "H1-2" gives skirt "2". Without a "-", IndexOf returns
        /// -1, the start becomes 0, and the whole designation counts as the skirt, so spare bushing
        /// designation "3" gives "3".
        /// </summary>
        private List<HotCollarTest> GetTestsForId( DtaSession oSession, Guid oId)
        {
            List<HotCollarTest> aTests = new List<HotCollarTest>();
            string sSkirt = m_sCurrentDesignation.Substring(m_sCurrentDesignation.IndexOf("-")+1);
            foreach (HotCollarTest test in oSession.Apparatus.HotCollarTests)
            {
                if ( test.BushingId == oId && test.SkirtNumber.Equals(sSkirt))
                {
                    aTests.Add(test);
                }
            }
            return aTests;
        }

        /// <summary>
        /// Collects the session's tests whose "Location-SkirtNumber" text equals the designation
        /// exactly, case included; "CT1-2" matches Location "CT1" with skirt "2".
        /// </summary>
        private List<HotCollarTest> GetTestsForCTDesignator( DtaSession oSession, string sCurrentDesignation)
        {
            List<HotCollarTest> aTests = new List<HotCollarTest>();
            
            foreach (HotCollarTest test in oSession.Apparatus.HotCollarTests)
            {
                if ( sCurrentDesignation == String.Format("{0}-{1}",test.Location,test.SkirtNumber))
                {
                    aTests.Add(test);
                }
            }
            return aTests;
        }

        #region ICellChangeListener Members
        /// <summary>
        /// Handles edits from the bindings set up in ResyncGridToModel, dispatching on the data
        /// member name.
        /// </summary>
        public override void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, 
            string sDataMember, object oTag, object oNewValue, object oOldValue )
        {
            bool bMoveToTest = false;
            int iSessionIX;

            switch( sDataMember )
            {
                case "Designation":
                    // For non-CT apparatus, the bushing id must follow the new designation, since
                    // GetTestsForId filters on both.
                    m_sCurrentDesignation = (string)oNewValue;
                    if (m_oModel.ApparatusType != EApparatus.CurrentTransformer)
                    {
                        HotCollarTest hcTest = FindHotCollarTestByDesignation(m_sCurrentDesignation);
                        m_oCurrentBushingId = hcTest.BushingId;
                    }
                    break;
                case "MOVE":
                    // The session is selected before the resync below, so the rebuilt grid and the
                    // navigator reflect it.
                    iSessionIX = (int)oTag;	// Get the Selected Session for this row from the Button Binding.
                    m_oModel.SelectDtaSession(iSessionIX);
                    DtaDispatcher.InitializeSessionNavigator();
                    bMoveToTest = true;
                    break;
            }
            // Runs for every change, including edits to the bound test values, not just the two
            // cases above.
            NotifyModelResync(true);
            if (bMoveToTest)
            {
                if (m_bHotCollarIsMainTab)
                {
                    MoveToTab(ETestNames.TEST_GENERIC_BUSHING);
                }
                else
                {
                    switch ( DtaDispatcher.Model.ApparatusType)
                    {
                        case EApparatus.TERMINATION6:
                            // select the inner tab, swap panel out, show tab
                            MoveToTab(ETestNames.TERMINATION_INNER );
                            // The inner tab's panel is replaced by a fresh BushHotCollarPanel for
                            // the current apparatus type before the tab is shown.
                            DtaDispatcher.TabSelector.ReplaceTabPanel( new BushHotCollarPanel(DtaDispatcher.Model.ApparatusType),SR.TestTab_HotCollar,EDtaTestPlanTabs.TerminationHotCollar );
                            DtaDispatcher.TabSelector.ShowTestPlanInnerTab(EDtaTestPlanTabs.TerminationHotCollar);
                            break;
                        default:
                            // select the inner tab, swap panel out, show tab
                            MoveToTab(ETestNames.BUSHING_INNER );
                            DtaDispatcher.TabSelector.ReplaceTabPanel( new BushHotCollarPanel(DtaDispatcher.Model.ApparatusType),SR.TestTab_HotCollar,EDtaTestPlanTabs.BushingHotCollar );
                            DtaDispatcher.TabSelector.ShowTestPlanInnerTab(EDtaTestPlanTabs.BushingHotCollar);
                            break;
                    }
                }
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Picks the designation source by apparatus type; every branch replaces the initial empty
        /// collection. Spare bushings build theirs from skirt numbers here, while the others come
        /// from the model.
        /// </summary>
        private StringCollection AllTestDesignations()
        {
            StringCollection setStrings = new StringCollection();
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.CurrentTransformer:
                    setStrings = m_oModel.BuildCTHotCollarDesignations();
                    break;
                case EApparatus.SpareBushing:
                    setStrings = BuildAllTestRows_SpareBushing();
                    break;
                default:
                    setStrings = m_oModel.BuildHotCollarDesignations();
                    break;
            }
            return setStrings;
        }

        /// <summary>
        /// Gathers distinct, non-blank skirt numbers across all sessions from tests whose TestkV is
        /// neither 0 nor double.MinValue. The keys compare without case, so "A" and "a" count once
        /// (the first seen is kept) and come out in case-insensitive order. The model then turns
        /// them into the returned collection.
        /// </summary>
        private StringCollection BuildAllTestRows_SpareBushing()
        {
            SortedList<string, string> lstDesignations = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);
            string sDesignation = string.Empty;
            List<DtaSession> sessions = m_oModel.DtaSession;
            foreach (DtaSession session in sessions)
            {
                Apparatus apparatus = session.Apparatus;
                List<HotCollarTest> tests = apparatus.HotCollarTests;
                foreach (HotCollarTest test in tests)
                {
                    if (test.TestkV != 0.0d && test.TestkV != double.MinValue)
                    {
                        sDesignation = test.SkirtNumber;
                        if (!string.IsNullOrWhiteSpace(sDesignation) && !lstDesignations.ContainsKey(sDesignation))
                        {
                            lstDesignations.Add(sDesignation, sDesignation);
                        }
                    }
                }
            }
            return m_oModel.BuildDesignationCollection(lstDesignations);
        }

        /// <summary>
        /// The serial or ID header and the selection label vary by apparatus type, and spare
        /// bushings hide the serial column. InitializePhaseControlLiterals runs last, giving the
        /// two test kV headers their UST and GST labels.
        /// </summary>
        protected override void InitGridLiterals()
        {
            base.InitGridLiterals();
            SetBannerText(SR.TestPlanHist_HotCollar);
            HistoryGrid[(int)EGridLabelRows.Second, CTMOD].Text = SR.TestPlanHist_Mode;
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.TERMINATION6:
                    HistoryGrid[(int)EGridLabelRows.Second, CSNUM].Text = SR.TestPlanHist_ID;
                    SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_Termination);
                    break;
                case EApparatus.SpareBushing:
                    HistoryGrid.HideCols[CSNUM] = true;
                    SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_Skirt );
                    break;
                case EApparatus.HVBUSHING:
                case EApparatus.Transformer1Phase:
                case EApparatus.GENERATOR_TRANSFORMER:
                case EApparatus.GSU:
                case EApparatus.CapacitorBank:
                case EApparatus.ALLOTHER:
                case EApparatus.Breaker:
                    HistoryGrid[(int)EGridLabelRows.Second, CSNUM].Text = SR.TestPlanHist_SerNum;
                    SetupSelectionRow(CSELDESC, CSELCB, SR.Breaker_Overall_Pole);
                    break;
                default:
                    HistoryGrid[(int)EGridLabelRows.Second, CSNUM].Text = SR.TestPlanHist_SerNum;
                    SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_SelBushing);
                    break;
            }
            InitializePhaseControlLiterals();
        }

        /// <summary>
        /// Labels the two test kV columns UST and GST, matching the main and LegacyGST bindings set
        /// in ResyncGridToModel.
        /// </summary>
        protected override void InitializePhaseControlLiterals()
        {
            HistoryGrid[(int)EGridLabelRows.Second, CTKV].Text = SR.TestBHC_UST;
            HistoryGrid[(int)EGridLabelRows.Second, CTKV2].Text = SR.TestBHC_GST;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose, then the base releases
            // the rest.
            if( disposing )
            {
                if ( components != null ) 
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BushingHotCollarHistoryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "BushingHotCollarHistoryPanel";
            this.Size = new System.Drawing.Size(1529, 615);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
