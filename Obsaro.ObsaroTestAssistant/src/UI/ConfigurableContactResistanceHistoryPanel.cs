/*
 * Grid panel listing each test session's date with one configurable contact-resistance test's
 * requested amps, output voltage, current, resistance and ratings, where the test is picked by a
 * designation in a combo box. InitializeGrid hides the unused columns. ResyncGridToModel clears
 * the rows, rebuilds the designation list with PopulateLabelChoiceBox, then uses
 * FindContactResistanceTest to get the matching test in each session. Designations are 1-based
 * test positions for breakers and specimen names for other apparatus. CellChanged stores the
 * chosen designation, or selects a session on MOVE, then requests a resync; the designation
 * persists across resyncs until the model object changes.
 */
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ConfigurableContactResistanceHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Grid column indices. CSELCB has the same value as CRESISTANCE: the combo box sits in the
        /// selection row RSEL, while resistance values fill the data rows.
        /// </summary>
        private const int CAMPS = 3;  // validated from grid.
        private const int CTESTKV = 9;  // validated from grid.
        private const int CTESTAMP = 10;  // validated from grid.
        private const int CRESISTANCE = 11;  // validated from grid.
        private const int CSELDESC = 24;  // For test desc
        private const int CSELCB = 11;  // For combo box control
        /// <summary>
        /// First column of the ratings block, passed to both ConfigureRatingsColumns and
        /// SetupHistoryPanelRatingCells.
        /// </summary>
        private const int CRATINGS = 27;

        private System.ComponentModel.IContainer components = null;

        public ConfigurableContactResistanceHistoryPanel()
            : base()
        {
        }

        protected override void InitializeGrid()
        {
            // Column changes are batched until the EndUpdate at the end of this method.
            this.HistoryGrid.BeginUpdate();
            /// NOTE that this call must precede all grid init, because the grid size
            ///  will ultimately depend on the design of this object.
            base.InitializeCommonHistoryGrid(false);

            // Hides columns 4-7 and 12-25. The four data columns lie outside these ranges, and
            // setting them visible afterwards keeps them shown whatever the common init left.
            for (int c = 4; c <= 7; c++)
            {
                this.HistoryGrid.HideCols[c] = true;
            }
            for (int c = 12; c <= 25; c++)
            {
                this.HistoryGrid.HideCols[c] = true;
            }
            this.HistoryGrid.HideCols[CAMPS] = false;
            this.HistoryGrid.HideCols[CTESTKV] = false;
            this.HistoryGrid.HideCols[CTESTAMP] = false;
            this.HistoryGrid.HideCols[CRESISTANCE] = false;
            this.ConfigureRatingsColumns(this.HistoryGrid, CRATINGS, false);
            this.HistoryGrid.EndUpdate();

        }

        protected override void ResyncToModel()
        {
            // ResyncGridToModel and PopulateLabelChoiceBox read m_oModel, so it is refreshed from
            // the dispatcher before the resync.
            m_oModel = DtaDispatcher.Model;
            base.ResyncSingleGridToModel(this.HistoryGrid, true);
        }


        /// <summary>
        /// Rebuilds every data row from the model's sessions, one row per session in list order,
        /// and only then hands over to the base resync.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
                        // Clear the old display
            oGrid.RowCount = s_ixRow1st - 1;

            // Get the current test session info
            List<DtaSession> oSessionList = m_oModel.DtaSession;
            int iSessionCount = oSessionList.Count;
            if (iSessionCount == 0)
            {
                return;
            }

            // Size the new display
            int ixSessionRowMax = oGrid.RowCount = oGrid.RowCount + iSessionCount;

            // Fill in the base style to set the standard colors
            oGrid.SetBaseStyle(EGridBaseStyle.TD, GridRangeInfo.Cells(s_ixRow1st, CDAT, ixSessionRowMax, CNOTESBUTTON));


            #region Initialize combo box                      
            // A new model object clears the stored designation, so a label from another model is
            // not carried over.
            if (m_oCurrentModel != m_oModel)
            {
                m_oCurrentModel = m_oModel;
                m_sCurrentDesignation = string.Empty;                
            }

            // The choice list is rebuilt on every resync; when it is empty, the cell shows the
            // no-tests text instead of a combo box.
            PopulateLabelChoiceBox();
            if (m_cTestSelection.Count > 0)
            {
                oGrid.SetBaseStyle(EGridBaseStyle.SelTitleForChoice, GridRangeInfo.Cells(2, 29, 2, 29));  // Selection column text cell                
                oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", m_cTestSelection);
                // An empty designation means none has been chosen yet, so the first sorted entry
                // is used.
                if (m_sCurrentDesignation.Length == 0)
                {
                    m_sCurrentDesignation = m_cTestSelection[0];  // default to first Designation.
                }
                oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
            }
            else
            {
                oGrid.SetCellValue(RSEL, CSELCB, LocalizedStrings.SR.TestHist_NoContactResistanceTests);
            }
            #endregion

            // Fill in the data
            int ixDataRow = s_ixRow1st - 1;  // This will be incremented to s_ixRow1st before used
            for (int ixSession = 0; ixSession < iSessionCount; ixSession++)
            {
                ixDataRow++;
                DtaSession oSession = oSessionList[ixSession];  // Need zero based lists so this is in the right order                
                oGrid.SetCellValue(ixDataRow, 2, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                // Columns 1, 8, 26 and 31 get the label style in every session row, whether or not
                // the row gets test data.
                oGrid.SetBaseStyle(EGridBaseStyle.TDLabel, GridRangeInfo.Cell(ixDataRow, 1));
                oGrid.SetBaseStyle(EGridBaseStyle.TDLabel, GridRangeInfo.Cell(ixDataRow, 8));
                oGrid.SetBaseStyle(EGridBaseStyle.TDLabel, GridRangeInfo.Cell(ixDataRow, 26));
                oGrid.SetBaseStyle(EGridBaseStyle.TDLabel, GridRangeInfo.Cell(ixDataRow, 31));
       
                List<ContactResistanceTest> oContactResistanceTests = m_oModel.GetConfigurableContactResistanceTests(oSession);                    
                // Sessions without configurable contact-resistance tests show only their date.
                if (oContactResistanceTests.Count == 0)
                {
                    continue;
                }

                // Null when this session has no test matching the designation; the row then keeps
                // only its date.
                ContactResistanceTest oResults = FindContactResistanceTest(oSession, m_sCurrentDesignation);
                if (oResults != null)
                {
                    oGrid.SetCellValue(ixDataRow, CAMPS, m_oModel.ConvertDouble(oResults.RequestedTestAmps, "0.0"));
                    double dKV = oResults.TestkV;
                    // Double.MinValue marks a missing value and is passed to ConvertDouble
                    // unscaled. Otherwise kV becomes volts, e.g. 0.012 kV shows as 12.000,
                    // matching the Voltage Out header.
                    if (dKV != Double.MinValue)
                    {
                        dKV *= 1000;
                    }
                    oGrid.SetCellValue(ixDataRow, CTESTKV, m_oModel.ConvertDouble(dKV, "0.000"));
                    double dmA = oResults.mA;
                    // mA becomes amps in the same way, e.g. 250 mA shows as 0.250.
                    if (dmA != Double.MinValue)
                    {
                        dmA /= 1000;
                    }
                    oGrid.SetCellValue(ixDataRow, CTESTAMP, m_oModel.ConvertDouble(dmA, "0.000"));
                    oGrid.SetCellValue(ixDataRow, CRESISTANCE, SFRA6DataModel.util.ScaledTestResults.Resistance(oResults.Resistance));

                    SetupHistoryPanelRatingCells(oGrid, ixDataRow, CRATINGS, oResults);
                }                                        
            }
            // The base resync runs only after the rows are filled and only when there is at least
            // one session.
            base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
        }

        /// <summary>
        /// Collects one label per distinct configurable test across all sessions: the test's
        /// 1-based position in its session for breakers, otherwise its specimen name. Tests whose
        /// TestkV is 0 or missing add no label. The list is sorted in place, case-insensitively,
        /// through the ArrayList adapter. Numeric labels compare as strings, so "1", "2", "10"
        /// become "1", "10", "2".
        /// </summary>
        private void PopulateLabelChoiceBox()
        {
            bool bIsBreaker = m_oModel.CurrentSessionApparatus is Breaker;
            m_cTestSelection.Clear();
            foreach (DtaSession oSession in DtaDispatcher.Model.DtaSession)
            {
                int ixConfigurableCR = 0;
                foreach (ContactResistanceTest oConfTest in m_oModel.GetConfigurableContactResistanceTests(oSession))
                {
                    // The counter advances before the skip check, so a label keeps the test's true
                    // position in the session, which FindContactResistanceTest uses as its index.
                    ixConfigurableCR ++;
                    double dKV = oConfTest.TestkV;
                    if (dKV == 0 || dKV == Double.MinValue)
                    {
                        continue;
                    }
                    string sLabel = bIsBreaker ? ixConfigurableCR.ToString() : oConfTest.Specimen;
                    if (!m_cTestSelection.Contains(sLabel))
                    {
                        m_cTestSelection.Add(sLabel);
                    }
                }
            }
            System.Collections.IComparer myCaseInsensitiveComparer = new CaseInsensitiveComparer();
            ArrayList.Adapter(m_cTestSelection).Sort(myCaseInsensitiveComparer);
        }

        /// <summary>
        /// For breakers the label is parsed as a 1-based position: "2" returns oCRs[1]. A label
        /// that does not parse, or that is greater than the session's test count, gives null. For
        /// other apparatus, the first test whose specimen equals the label exactly is returned.
        /// </summary>
        private ContactResistanceTest FindContactResistanceTest(DtaSession oSession, string sCurrentLabel)
        {
            List<ContactResistanceTest> oCRs = m_oModel.GetConfigurableContactResistanceTests(oSession);                    
            if (m_oModel.CurrentSessionApparatus is Breaker)
            {
                int ixCurrentlabel = -1;
                bool bParsed = int.TryParse(sCurrentLabel, out ixCurrentlabel);
                if (bParsed && ixCurrentlabel <= oCRs.Count)
                {
                    return oCRs[ixCurrentlabel - 1];
                }
            }
            else
            {
                foreach (ContactResistanceTest oCR in oCRs)
                {
                    // Equals is case-sensitive here, even though the choice list is sorted without
                    // regard to case.
                    if (oCR.Specimen.Equals(sCurrentLabel))
                    {
                        return oCR;
                    }
                }
            }
            return null;
        }

        public override void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bMove = false;
            switch (sDataMember)
            {
                case "Designation":
                    {
                        // Only stores the choice; the resync below refills every row for the new
                        // designation.
                        m_sCurrentDesignation = (string)oNewValue;
                        break;
                    }
                case "MOVE":
                    {
                        // The tag of a MOVE cell is cast to int and used as the session index to
                        // select.
                        int ixSession = (int)oTag;
                        m_oModel.SelectDtaSession(ixSession);
                        DtaDispatcher.InitializeSessionNavigator();
                        bMove = true;
                    }
                    break;
                default:
                    break;
            }

            // Every cell change, including unhandled members, triggers a resync.
            NotifyModelResync(true);
            if (bMove)
            {
                // The tab is chosen from the apparatus of the session just selected: breaker
                // contact resistance or configurable contact resistance.
                if (DtaDispatcher.Model.CurrentSessionApparatus is Breaker)
                {
                    MoveToTab(ETestNames.BmCR);
                }
                else
                {
                    MoveToTab(ETestNames.CCR);
                }
            }
        }

        /// <summary>
        /// The banner and the selection-row caption depend on whether the apparatus is a breaker.
        /// Row 6 holds the column headers for the resistance, voltage and current columns.
        /// </summary>
        protected override void InitGridLiterals()
        {
            base.InitGridLiterals();
            string sBanner = string.Empty;
            string sLabel = string.Empty;
            if (DtaDispatcher.Model.CurrentSessionApparatus is Breaker)
            {
                sBanner = SR.TestPlanHist_BreakerCR;
                sLabel = SR.TestPlanHist_TestRow;
            }
            else
            {
                sBanner = SR.TestPlanHist_ConfigurableCR;
                sLabel = SR.TestPlanHist_Label;
            }
            SetBannerText(sBanner);
            SetupSelectionRow(CSELDESC, CSELCB, sLabel);

            HistoryGrid.SetCellValue(6, CRESISTANCE, LocalizedStrings.SR.TestPlanHist_Resistance);

            HistoryGrid.SetCellValue(6, CTESTKV, LocalizedStrings.SR.TestConfLVR_VoltageOut);
            HistoryGrid.SetCellValue(6, CTESTAMP, LocalizedStrings.SR.TestConfLVR_Current);

        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.SuspendLayout();
            // 
            // ConfigurableContactResistanceHistoryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ConfigurableContactResistanceHistoryPanel";
            this.Size = new System.Drawing.Size(1445, 658);
            this.ResumeLayout(false);

        }

        #endregion

    }
} //namespace
