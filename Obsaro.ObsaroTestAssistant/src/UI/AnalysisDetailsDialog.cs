/*
 * Shows a dialog with two bound grids: one lists test results with tick boxes, and the other shows
 * frequency band boundaries, per-band correlation values, correlation limits and difference
 * thresholds. The values are bound to lists on the data model's current session, so grid edits
 * write straight into state that the analysis panel also reads. When the dialog becomes visible,
 * ResyncToModel refreshes both grids and calls UpdateAnalysis. Each later edit comes back through
 * CellChanged, which recomputes the correlations when exactly two ticked results have instrument
 * data, then refreshes gridCorr and usually the panel. m_oDataModel stays null until ResyncToModel
 * runs, and every session-backed property reads through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Plotting.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

using Obsaro.UI.Shared;
using Obsaro.UI.Grid;


using Obsaro.SFRA6DataModel;
using Obsaro.SfraCommon.Util;
using Obsaro.Reporting.Services;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Dialog showing the details of the correlation analysis.
    /// </summary>
    public class AnalysisDetailsDialog : ResyncFormBase, ICellChangeListener
    {
        /// <summary>
        /// Data rows of both grids start here. In gridCorr the six band boundaries sit on rows 3,
        /// 5, 7, 9, 11 and 13, and each band's correlation sits on the row between its two
        /// boundaries (4, 6, ..., 12).
        /// </summary>
        public const int
            s_ixRow1stItem = 3;

        /// <summary>
        /// These row numbers must match the covered ranges and range styles set in
        /// InitializeComponent.
        /// </summary>
        protected const int
            RCOR_SECTIONHDR1 = 1,
            RCOR_SECTIONHDR2 = 16,
            RCOR_SECTIONHDR3 = 20,
            RCOR_SECTION1_COLHDR = 2,
            RCOR_SEC2_LOW = 17,
            RCOR_SEC2_HIGH = 18,
            RCOR_SEC3_MARGINAL = 21,
            RCOR_SEC3_OUTOFRANGE = 22;

        /// <summary>
        /// Column 1 of gridCorr holds the section headers, band boundaries and row labels. Column 2
        /// holds the correlation values and the limit and threshold values.
        /// </summary>
        protected const int
            CCOR_SECTIONHDRS = 1,
            CCOR_SECTION1_COLHDR1 = 1,
            CCOR_SECTION1_COLHDR2 = 2,
            CCOR_SECTIONVALUES = 2;

        /// <summary>
        /// In gridSelect, row 1 is the banner and row 2 holds the latest-runs option. Result rows
        /// follow from s_ixRow1stItem.
        /// </summary>
        protected const int
            RSEL_SECTIONHDR1 = 1,
            RSEL_LATESTTESTRUNS = 2;
        /// <summary>
        /// Column 2 of row 2 is covered together with column 3, so the label spans the rest of the
        /// row.
        /// </summary>
        protected const int
            CSEL_LATESTTESTRUNS_CHK = 1,
            CSEL_LATESTTESTRUNS_LBL = 2;

        /// <summary>
        /// In each result row, column 1 shows the number, column 2 the description and column 3 the
        /// analysis tick box.
        /// </summary>
        protected const int
            CSEL_SECTIONHDRS = 1,
            CSEL_ROWNUM = 1,
            CSEL_DESCRIPTION = 2,
            CSEL_SELECTED = 3;

        /// <summary>
        /// Set only by the two-argument constructor. ResyncCorrelationGrid, CellChanged and
        /// UpdateAnalysis call it without a null check.
        /// </summary>
        private SFRA_CorrAnalysisPanel m_oAnalysisPanel = null;
        private SFRADataModel m_oDataModel;
        /// <summary>
        /// Holds the pair of results used for the last computation. ResyncCorrelationGrid shows
        /// values only while it has exactly two entries.
        /// </summary>
        private List<SFRATestResult> SelectedResults { get => m_oDataModel.CurrentDtaSession.SFRAAnalysisTraces; set => m_oDataModel.CurrentDtaSession.SFRAAnalysisTraces = value; }
        public List<double> DifferentialLimits { get => m_oDataModel.CurrentDtaSession.SFRADifferentialLimits; set => m_oDataModel.CurrentDtaSession.SFRADifferentialLimits = value; }
        /// <summary>
        /// ResyncCorrelationGrid reads indices 0 to 5 of this list, so it needs at least six
        /// entries.
        /// </summary>
        public List<double> CorrelationBandLimit { get => m_oDataModel.CurrentDtaSession.SFRACorrelationBandLimit; set => m_oDataModel.CurrentDtaSession.SFRACorrelationBandLimit = value; }
        public List<double> CorrelationCalcLimits { get => m_oDataModel.CurrentDtaSession.SFRACorrelationCalcLimits; set => m_oDataModel.CurrentDtaSession.SFRACorrelationCalcLimits = value; }
        /// <summary>
        /// ResyncCorrelationGrid shows these only when the list has exactly five entries, one per
        /// band.
        /// </summary>
        public List<double> CorrelationResults { get => m_oDataModel.CurrentDtaSession.SFRACorrelationResults; set => m_oDataModel.CurrentDtaSession.SFRACorrelationResults = value; }
        /// <summary>
        /// Row r of gridSelect shows entry r - 3 of this list. GetSelectedTraces filters this same
        /// list, so it must be refreshed before the analysis is recomputed.
        /// </summary>
        List<SFRATestResult> m_cAllResults { get; set; } = new List<SFRATestResult>();
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        private BoundGrid gridCorr;
        private BoundGrid gridSelect;
        #endregion

        /// <summary>
        /// Builds only the designer layout. No dispatcher or panel is set, and the grids are not
        /// initialised.
        /// </summary>
        public AnalysisDetailsDialog()
        {
            InitializeComponent();
        }

        public AnalysisDetailsDialog(DispatcherBase oDispatcher, SFRA_CorrAnalysisPanel oAnalysisPanel)
            : base(oDispatcher)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Initialize the grids
            //
            InitializeGrids();
            // Replaces the designer's placeholder texts with localized strings. The grids are not
            // bound yet; binding waits for the first time the dialog becomes visible.
            InitializeLiterals();
            // No resync happens in the constructor, so the panel is not called before it is stored
            // here.
            m_oAnalysisPanel = oAnalysisPanel;
            //
            // Disallow resizing the dialog or closing it by the close button
            //
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnalysisDetailsDialog_FormClosing);
            // As an owned form, the dialog stays in front of the main form.
            this.Owner = oDispatcher.MainForm;
            // Replaces the designer's FixedSingle border with a different fixed border, so the
            // dialog still cannot be resized.
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
        }


        #region   Public Methods/Properties

        /// <summary>
        /// Copies each cursor's X position into the band limit with the same index, so there must
        /// be no more cursors than limits. The analysis panel is not resynced here.
        /// </summary>
        public void UpdateCorrelationBandLimits(DataCursor[] aCursors)
        {
            // Cursor i sets boundary i. For example, cursor 2 sets the boundary shown on row 7.
            for (int i = 0; i < aCursors.Length; i++)
                CorrelationBandLimit[i] = aCursors[i].XReference;
            // Rebinding the boundary cells makes the new cursor positions show in column 1.
            this.ResyncSingleGridToModel(gridCorr, false);
            // Recomputes the correlations with the moved boundaries, and UpdateAnalysis refreshes
            // gridCorr once more with the results.
            UpdateAnalysis(false);
        }

        #endregion

        #region Protected methods and properties


        protected override void OnLayout(LayoutEventArgs levent)
        {
            // The grids are positioned before the base class raises the Layout event.
            LayoutThisPanel();
            base.OnLayout(levent);		// raise the Resize event
        }

        /// <summary>
        /// When the user closes the dialog it is hidden, not disposed, so the same instance can be
        /// shown again. Close requests for any other reason are not handled here.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
                // base.OnFormClosing raises FormClosing, so AnalysisDetailsDialog_FormClosing also
                // runs and cancels the close. For other close reasons, neither the base call nor
                // that handler runs from here.
                base.OnFormClosing(e);
            }
        }


        // this is called every time the form becomes visible (both when shown first
        // time, and when brought to top)
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Hiding the dialog does not resync it; only becoming visible does.
            if (this.Visible)
                ResyncToModel();
            base.OnVisibleChanged(e);
        }


        #endregion

        #region   Private methods and fields

        /// <summary>
        /// Cancels every close request, whatever its reason.
        /// </summary>
        private void AnalysisDetailsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
        }

        // this is called to model the forms objects. Since this form is a singleton,
        // it is  called when the window becomes visible.
        protected override void ResyncToModel()
        {
            // The model is fetched again on each resync, not kept from construction.
            m_oDataModel = (SFRADataModel)DtaDispatcher.Model;
            // The selection grid is refreshed first because it refills m_cAllResults, which
            // UpdateAnalysis reads through GetSelectedTraces.
            this.ResyncSingleGridToModel(gridSelect, false);
            this.ResyncSingleGridToModel(gridCorr, false);
            UpdateAnalysis();
        }

        /// <summary>
        /// Any grid other than gridSelect is handled as the correlation grid.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if (oGrid == gridSelect)
                ResyncSelectionGrid();
            else
                ResyncCorrelationGrid();
        }

        /// <summary>
        /// Rebuilds one row per test result, starting at row 3. The row count is 2 + count, so the
        /// last result lands on row 2 + count.
        /// </summary>
        private void ResyncSelectionGrid()
        {
            this.m_cAllResults = ((SFRADataModel)DtaDispatcher.Model).GetAllSFRATestResults(true);
            var iNumResults = this.m_cAllResults.Count;
            // With zero results, the grid keeps only the two header rows.
            this.gridSelect.RowCount = RSEL_LATESTTESTRUNS + iNumResults;
            int ix = s_ixRow1stItem;
            // Results that hold a single trace are numbered "n". Results that hold several traces
            // are numbered "n-k", where k counts up until TraceNumInTestRow reaches
            // NumTracesInTestRow. Then n advances and k returns to 1. For example, one
            // single-trace result followed by a three-trace result gives the numbers 1, 2-1, 2-2,
            // 2-3, and the next result gets 3.
            int iFirstTrace = 1, iOffset = 1;
            foreach (SFRATestResult oResult in m_cAllResults)
            {
                // Gets the the number of SFRA Trace only for amount
                string sRowNumber = String.Empty;
                // A count of zero is numbered the same way as a single trace.
                if (oResult.NumTracesInTestRow <= 1)
                {
                    sRowNumber = String.Format("{0}", iFirstTrace);
                    iFirstTrace++;
                }
                else
                {
                    sRowNumber = String.Format("{0}-{1}", iFirstTrace, iOffset);
                    if (oResult.TraceNumInTestRow < oResult.NumTracesInTestRow)
                        iOffset++;
                    else
                    {
                        iFirstTrace++;//move to next trace if offset is the maximmun
                        iOffset = 1;// and start again with offset
                    }
                }
                this.gridSelect.SetCellValue(ix, CSEL_ROWNUM, sRowNumber);
                // The tip shows the lead connections of the result's test.
                this.gridSelect.SetCellValueAndTip(ix, CSEL_DESCRIPTION, oResult.ShortDesription, oResult.TestReference.LeadConnections);
                // Long descriptions are cut at a word boundary and end with an ellipsis in the
                // fixed-width column.
                this.gridSelect.SetTextTrimming(ix, CSEL_DESCRIPTION, StringTrimming.EllipsisWord);

                // The checkbox writes straight to IsSelectedAnaylsis on the result and reports the
                // change through CellChanged.
                this.gridSelect.SetCheckBoxBinding(ix, CSEL_SELECTED, this, null, oResult, "IsSelectedAnaylsis");

                ix++;
            }
            
            var oPref = SessionDtaPreferences.Current;
            // The latest-only tick box is rebound to the session preferences on each resync. Its
            // changes reach CellChanged under this data member name.
            gridSelect.SetCheckBoxBinding(RSEL_LATESTTESTRUNS, CSEL_LATESTTESTRUNS_CHK,
               this, null, oPref, "SFRA_ShowLatestTraceOnly");
            // Both styles run from row 3 to RowCount, so they cover exactly the result rows built
            // above.
            gridSelect.SetBaseStyle(EGridBaseStyle.CenterAlignedCell, GridRangeInfo.Cells(s_ixRow1stItem, CSEL_ROWNUM, this.gridSelect.RowCount, CSEL_DESCRIPTION));
            gridSelect.SetBaseStyle(EGridBaseStyle.ReadOnlyCheckBoxCell, GridRangeInfo.Cells(s_ixRow1stItem, CSEL_SELECTED, this.gridSelect.RowCount, CSEL_SELECTED));
        }
 
        private void ResyncCorrelationGrid()
        {
            // Six boundaries define five bands. Index 5 is the last boundary, and it is flagged so
            // the panel can treat the final line as the end of the update.
            for (int i = 0; i < 6; i++)
            {
                // For example, i = 2 gives row 3 + 4 = 7.
                int ixRow = s_ixRow1stItem + 2 * i;
                // Each boundary cell is bound to the list entry named by its index. With the
                // format "#,###,000", 5 shows as 005 and 1000000 shows as 1,000,000.
                this.gridCorr.SetDecimalBinding(ixRow, CCOR_SECTION1_COLHDR1, this, null, CorrelationBandLimit, i.ToString(),"#,###,000");
                // make sure the correlation band lines are up to date
                m_oAnalysisPanel.UpdateCorrelationBandLineAt(i, CorrelationBandLimit[i], (i == 5));
            }
            // Values are shown only when there is one result for each of the five bands.
            if (this.CorrelationResults != null && this.CorrelationResults.Count == 5)
            {
                for (int i = 0; i < 5; i++)
                {
                    // i = 0 gives row 4 and i = 4 gives row 12. Each value cell is covered with
                    // the row below it, so it sits between the two boundary cells.
                    int ixRow = s_ixRow1stItem + 1 + 2 * i;
                    // Without exactly two traces, the cells show -1 on a read-only background
                    // instead of stale results.
                    if (SelectedResults.Count != 2)
                    {
                        // The value is not bound here, so editing has no list entry to write to.
                        this.gridCorr.SetCellValue(ixRow, CCOR_SECTIONVALUES, -1);
                        this.gridCorr.SetCellBackColor(ixRow, CCOR_SECTIONVALUES,
                                   Obsaro.Preferences.StylePreferences.GridReadonlyCellBackColor);
                    }
                    else
                    {
                        // The binding writes to the list entry named by the index string, and four
                        // decimal places are shown.
                        this.gridCorr.SetDecimalBinding(ixRow, CCOR_SECTIONVALUES,
                                    this, null, CorrelationResults, i.ToString(), "0.0000");
                        // A value above the high limit (index 1) is green, above the low limit
                        // (index 0) is yellow, and otherwise red. For example, with limits 0.6 and
                        // 0.9, the value 0.75 is yellow and 0.5 is red.
                        this.gridCorr.SetCellBackColor(ixRow, CCOR_SECTIONVALUES,
                                   CorrelationResults[i] > CorrelationCalcLimits[1] ? Color.LightGreen :
                                   (CorrelationResults[i] > CorrelationCalcLimits[0] ? Color.LightYellow : Color.Tomato));
                    }
                }
            }
            // Index 0 is the low correlation limit and index 1 is the high one. The colouring
            // above depends on this order.
            this.gridCorr.SetDecimalBinding(RCOR_SEC2_LOW, CCOR_SECTION1_COLHDR2,
                    this, null, CorrelationCalcLimits, "0", "0.00");
            this.gridCorr.SetDecimalBinding(RCOR_SEC2_HIGH, CCOR_SECTION1_COLHDR2,
                    this, null, CorrelationCalcLimits, "1", "0.00");
            // Index 0 is the marginal difference threshold and index 1 is the out-of-range
            // threshold.
            this.gridCorr.SetDecimalBinding(RCOR_SEC3_MARGINAL, CCOR_SECTION1_COLHDR2,
                    this, null, DifferentialLimits, "0", "0.00");
            this.gridCorr.SetDecimalBinding(RCOR_SEC3_OUTOFRANGE, CCOR_SECTION1_COLHDR2,
                    this, null, DifferentialLimits, "1", "0.00");
        }

        /// <summary>
        /// The bound grids call this after the user edits a bound cell. It receives the source
        /// grid, the cell position, the bound member name and the new and old values.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, Object oDataSource,
                    string sDataMember, Object oTag, Object oNewValue, Object oOldValue)
        {
            // Switching to latest-only can change which results are listed, so every selection is
            // cleared before the rows are rebuilt.
            if (sDataMember == "SFRA_ShowLatestTraceOnly")
            {
                // The selection flags are cleared on a freshly fetched list. ResyncSelectionGrid
                // then fetches the list again and rebuilds the rows from it.
                this.m_cAllResults = ((SFRADataModel)DtaDispatcher.Model).GetAllSFRATestResults(true);
                foreach (SFRATestResult m_oResult in m_cAllResults)
                    m_oResult.IsSelectedAnaylsis = false;
                ResyncSelectionGrid();
                // With every flag cleared, no results are selected, so SelectedResults is emptied
                // and the value cells show -1.
                UpdateAnalysis();
            }
            else if (oSrcGrid == gridSelect)
            {
                // Ignores the banner row. Only checkbox changes in the result rows trigger a
                // recompute.
                if (ixCol == CSEL_SELECTED && ixRow > RSEL_SECTIONHDR1)
                {
                    // Toggling a tick box only changes IsSelectedAnaylsis, so recomputing is
                    // enough to show its effect.
                    UpdateAnalysis();
                }
            }
            else if (oSrcGrid == gridCorr)
            {
                // Maps the edited boundary row back to its index. For example, row 9 gives (9 - 3)
                // / 2 = 3. The plotted line is moved before the correlations are recomputed.
                if (ixCol == CCOR_SECTION1_COLHDR1 && ixRow > RCOR_SECTION1_COLHDR)
                    m_oAnalysisPanel.UpdateCorrelationBandLineAt((ixRow - s_ixRow1stItem) / 2, (double)oNewValue, true);
                // Edits to the limit and threshold cells also end up here and trigger a recompute
                // with a panel resync, even though no line is moved.
                UpdateAnalysis(true);

            }
        }

        /// <summary> re-compute correlation values
        /// </summary>
        void UpdateAnalysis(bool bUpdateAnalysisPanel = true)
        {
            // Get the select traces("selected for analysis") and fill up our list.
            var cAnalysisTraces = GetSelectedTraces();
            // Correlation is computed only for exactly two selected traces. With any other count,
            // the saved trace list is emptied and the previous CorrelationResults are left as they
            // are.
            if (cAnalysisTraces.Count == 2)
            {
                // The session list is replaced by this new list instance, not filled in place.
                SelectedResults = cAnalysisTraces; // save the trace used on this analysis
                CorrelationResults = CorrelationHelpers.ComputeCorrelationCoefficients(cAnalysisTraces, this.CorrelationBandLimit, this.CorrelationCalcLimits);
            }
            else
            {
                // Clears the session's list in place. If it is the list stored by an earlier
                // two-trace run, that stored pair is emptied too.
                SelectedResults.Clear();
            }
            // The grid is resynced even when nothing was computed, so the -1 placeholders replace
            // old values.
            ResyncSingleGridToModel(gridCorr, false);
            // UpdateCorrelationBandLimits passes false and skips this panel resync. CellChanged
            // and ResyncToModel use the default of true.
            if (bUpdateAnalysisPanel)
                m_oAnalysisPanel.Resync();
        }

        void UpdateCursors()
        {
        }
        /// <summary>
        /// Return the traces that are enabled for analysis.
        /// </summary>
        List<SFRATestResult> GetSelectedTraces()
        {
            // The results are returned in the order of m_cAllResults, which is the row order of
            // gridSelect.
            List<SFRATestResult> cTraces = new List<SFRATestResult>();
            foreach (SFRATestResult oTestResult in this.m_cAllResults)
            {
                // Results without instrument data are skipped even when they are ticked.
                if (oTestResult.InstrumentResults != null && oTestResult.IsSelectedAnaylsis)
                {
                    cTraces.Add(oTestResult);
                }
            }
            return cTraces;
        }
        #endregion

        #region Layout

        /// <summary>
        /// Called once from the constructor, after InitializeComponent has created both grids.
        /// </summary>
        private void InitializeGrids()
        {
            // Updates are wrapped in BeginUpdate and EndUpdate so the style changes are applied
            // together.
            gridCorr.BeginUpdate();

            // Row 0 and column 0 are hidden, so the visible layout starts at row 1 and column 1.
            gridCorr.HideRows[0] = gridCorr.HideCols[0] = true;
            // Overrides the designer's false setting. LayoutThisPanel centres the grid using its
            // ExactWidth.
            gridCorr.ForceGridToExactSize = true;
            gridCorr.RowSelectionMode = EGridRowSelectionMode.Disabled;
            gridCorr.EndUpdate(false);

            gridSelect.BeginUpdate();
            gridSelect.HideRows[0] = gridSelect.HideCols[0] = true;
            // Overrides the designer's false setting for this grid only.
            gridSelect.UseNewLayoutApproach = true;
            gridSelect.RowSelectionMode = EGridRowSelectionMode.Single;
            // The header rows of the selection grid copy the banner interior of gridCorr's first
            // cell so the two grids match.
            for (int ix = 1; ix <= RSEL_LATESTTESTRUNS; ix++)
                gridSelect[CSEL_DESCRIPTION, ix].Interior = gridCorr[1, 1].Interior;
            gridSelect.EndUpdate(false);
        }

        /// <summary>
        /// Must run after InitializeComponent, because the texts it sets overwrite the designer's
        /// placeholder texts.
        /// </summary>
        private void InitializeLiterals()
        {
            this.Text = SR.SFRA_AnalysisDlg_AnalysisDetails;
            gridCorr[RCOR_SECTIONHDR1, CCOR_SECTIONHDRS].Text = SR.SFRA_AnalysisDlg_CorrelationValues;
            gridCorr[RCOR_SECTIONHDR2,  CCOR_SECTIONHDRS].Text = SR.SFRA_AnalysisDlg_CorrelationLimits;
            gridCorr[RCOR_SECTIONHDR3, CCOR_SECTIONHDRS].Text = SR.SFRA_AnalysisDlg_DifferenceThreshold;
            gridCorr[RCOR_SECTION1_COLHDR, CCOR_SECTION1_COLHDR1].Text = SR.SFRA_AnalysisDlg_BandBoundaries;
            gridCorr[RCOR_SECTION1_COLHDR, CCOR_SECTION1_COLHDR2].Text = SR.SFRA_AnalysisDlg_Correlation;
            gridCorr[RCOR_SEC2_LOW, CCOR_SECTION1_COLHDR1].Text = SR.SFRA_AnalysisDlg_Low;
            gridCorr[RCOR_SEC2_HIGH, CCOR_SECTION1_COLHDR1].Text = SR.SFRA_AnalysisDlg_High;
            gridCorr[RCOR_SEC3_MARGINAL, CCOR_SECTION1_COLHDR1].Text = SR.SFRA_AnalysisDlg_Marginal;
            gridCorr[RCOR_SEC3_OUTOFRANGE, CCOR_SECTION1_COLHDR1].Text = SR.SFRA_AnalysisDlg_OutOfRange;
            // gridSelect's section headers use the same column as its row numbers, and its covered
            // range widens the banner across all three columns.
            gridSelect[RSEL_SECTIONHDR1, CSEL_SECTIONHDRS].Text = SR.SFRA_AnalysisDlg_AnalyzeTraces;
            gridSelect[RSEL_LATESTTESTRUNS, CSEL_LATESTTESTRUNS_LBL].Text = SR.ReportDetails_Latest;
        }

        /// <summary>
        /// Runs from OnLayout and centres both grids horizontally. Their vertical positions come
        /// from the designer.
        /// </summary>
        private void LayoutThisPanel()
        {
            // Layout can be raised before InitializeComponent has created the grids.
            if (gridCorr != null)
            {
                // For example, a 339-pixel client area and a 271-pixel grid give a left edge of
                // 34.
                gridCorr.Left = (ClientRectangle.Width - gridCorr.ExactWidth) / 2;
                // Centres the selection grid while leaving room for its vertical scroll bar plus a
                // 10-pixel margin.
                gridSelect.Left = (ClientRectangle.Width - gridSelect.ExactWidth - StyledGrid.VScrollbarWidth - 10) / 2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // components holds the designer-created components. The grids are child
                    // controls, so the base Form disposes them.
                    components.Dispose();
                }
            }
            // The base class is disposed whether or not disposing is true.
            base.Dispose(disposing);
        }

        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisDetailsDialog));
            this.gridCorr = new Obsaro.UI.Grid.BoundGrid();
            this.gridSelect = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridCorr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCorr
            // 
            this.gridCorr.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickCellButton;
            this.gridCorr.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCurrentCellOnly;
            this.gridCorr.ColCount = 2;
            this.gridCorr.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 19),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 142),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 110)});
            this.gridCorr.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 4, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 1, 6, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 8, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 1, 10, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 12, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 5, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 7, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 9, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 11, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 14, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 2, 13, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 1, 16, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(20, 1, 20, 2)});
            this.gridCorr.DefaultColWidth = 100;
            this.gridCorr.DefaultRowHeight = 12;
            this.gridCorr.ForceGridToExactSize = false;
            this.gridCorr.ForceVerticalFitToParent = false;
            this.gridCorr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridCorr.HighlightFrozenLine = false;
            this.gridCorr.HMargin = 10;
            this.gridCorr.HorizontalThumbTrack = true;
            this.gridCorr.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridCorr.HScrollPixel = true;
            this.gridCorr.Location = new System.Drawing.Point(21, 2);
            this.gridCorr.MaxRows = -1;
            this.gridCorr.Name = "gridCorr";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle1.StyleInfo.Text = "$Correlation Values";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.Text = "$Band boundaries (Hz)";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Correlation";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle4.StyleInfo.Text = "$100 Hz";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 13, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle7.StyleInfo.Text = "$1 kHz";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle8.StyleInfo.Text = "$10 kHz";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle9.StyleInfo.Text = "$100 kHz";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle10.StyleInfo.Text = "$500 kHz";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
            gridRangeStyle11.StyleInfo.Text = "$1 MHz";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            gridRangeStyle12.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(15);
            gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 1);
            gridRangeStyle14.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle14.StyleInfo.Text = "$#Correlation Limits";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Low";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 1);
            gridRangeStyle16.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle16.StyleInfo.Text = "$High";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(19);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 1);
            gridRangeStyle18.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle18.StyleInfo.Text = "$Diff Thresholds in dB";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 1);
            gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Marginal";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 1);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle20.StyleInfo.Text = "$Out of range";
            this.gridCorr.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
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
            gridRangeStyle20});
            this.gridCorr.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OneCellExtended | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelectedCols)
                        | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeByHeaderDoubleClick)));
            this.gridCorr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridCorr.RowCount = 22;
            this.gridCorr.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 8),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 36),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(15, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(16, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(17, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(18, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(19, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(20, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(21, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(22, 23)});
            this.gridCorr.Size = new System.Drawing.Size(283, 383);
            this.gridCorr.SizingParent = this;
            this.gridCorr.SmartSizeBox = false;
            this.gridCorr.TabIndex = 1;
            this.gridCorr.ThemeName = "SystemTheme";
            this.gridCorr.ThemesEnabled = true;
            this.gridCorr.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonPressedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridCorr.ThemeStyle.VerticalScrollBarStyle.ArrowButtonPressedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridCorr.UseNewLayoutApproach = false;
            this.gridCorr.UseRightToLeftCompatibleTextBox = true;
            this.gridCorr.VerticalThumbTrack = true;
            this.gridCorr.VMargin = 10;
            this.gridCorr.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridCorr.VScrollPixel = true;
            this.gridCorr.WatermarkString = null;
            this.gridCorr.WrapByColumns = false;
            // 
            // gridSelect
            // 
            this.gridSelect.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickCellButton;
            this.gridSelect.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCurrentCellOnly;
            this.gridSelect.ColCount = 3;
            this.gridSelect.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 19),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 31),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 209),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 31)});
            this.gridSelect.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 3)});
            this.gridSelect.DefaultColWidth = 100;
            this.gridSelect.DefaultRowHeight = 23;
            this.gridSelect.ForceGridToExactSize = false;
            this.gridSelect.ForceVerticalFitToParent = false;
            this.gridSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridSelect.HighlightFrozenLine = false;
            this.gridSelect.HMargin = 10;
            this.gridSelect.HorizontalThumbTrack = true;
            this.gridSelect.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridSelect.HScrollPixel = true;
            this.gridSelect.Location = new System.Drawing.Point(5, 401);
            this.gridSelect.MaxRows = -1;
            this.gridSelect.Name = "gridSelect";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle21.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle21.StyleInfo.Text = "$Analyze Traces (select 2)";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle22.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle23.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle23.StyleInfo.CellType = "Static";
            gridRangeStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle23.StyleInfo.Text = "$Show only latest test runs";
            this.gridSelect.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23});
            this.gridSelect.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OneCellExtended | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelectedCols)
                        | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeByHeaderDoubleClick)));
            this.gridSelect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridSelect.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 16),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 23)});
            this.gridSelect.Size = new System.Drawing.Size(299, 264);
            this.gridSelect.SizingParent = this;
            this.gridSelect.SmartSizeBox = false;
            this.gridSelect.TabIndex = 2;
            this.gridSelect.ThemeName = "SystemTheme";
            this.gridSelect.ThemesEnabled = true;
            this.gridSelect.ThemeStyle.HorizontalScrollBarStyle.ArrowButtonPressedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridSelect.ThemeStyle.VerticalScrollBarStyle.ArrowButtonPressedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridSelect.UseNewLayoutApproach = false;
            this.gridSelect.UseRightToLeftCompatibleTextBox = true;
            this.gridSelect.VerticalThumbTrack = true;
            this.gridSelect.VMargin = 10;
            this.gridSelect.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridSelect.VScrollPixel = true;
            this.gridSelect.WatermarkString = null;
            this.gridSelect.WrapByColumns = false;
            // 
            // AnalysisDetailsDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(339, 683);
            this.Controls.Add(this.gridSelect);
            this.Controls.Add(this.gridCorr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalysisDetailsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "$AnalysisDetails";
            ((System.ComponentModel.ISupportInitialize)(this.gridCorr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelect)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
