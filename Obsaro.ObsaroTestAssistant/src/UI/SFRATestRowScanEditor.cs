/*
 * Shows a dialog that lists the traces recorded for one SFRA test in a grid and lets the user
 * delete them one at a time. The constructor builds the form, sets up the grid and its header
 * texts, and then fills one block of data rows per trace from the test, its tap changer references
 * and the model. Each block is as tall as the winding with the most tap changers. Its first row
 * carries a button bound to the trace, and the grid reports a click through CellChanged, which
 * removes the trace from the test, sets the dirty flag and refills the grid. Closing by any path
 * sets DialogResult from that flag, and every layout event centres the grid and places the close
 * button under it.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Implements ICellChangeListener because SetDeleteButtons passes this form as the listener for
	/// each button cell, so button clicks come back to CellChanged.
	/// </summary>
	public class SFRATestRowScanEditor : System.Windows.Forms.Form, Obsaro.UI.Grid.ICellChangeListener
    {
        #region Declarations

        /// <summary>
        /// Grid column indexes, counted from the hidden column 0. Columns 1 to 12 hold trace data
        /// and CDELETEBTN (13) holds the delete button, matching ColCount 13 in the designer.
        /// </summary>
        protected const int CDATETIME = 1;
        protected const int CID = 2;
        protected const int CHV_LABEL = 3;
        protected const int CHV_TCPOS = 4;
        protected const int CLV_LABEL = 5;
        protected const int CLV_TCPOS = 6;
        protected const int CSTARTFREQ = 7;
        protected const int CSTOPFREQ = 8;
        protected const int CRED_LEAD = 9;
        protected const int CBLACK_LEAD = 10;
        protected const int CSHORTED = 11;
        protected const int CGROUNDED = 12;
        protected const int CDELETEBTN = 13;

        /// <summary>
        /// Column of the banner cell that holds the directions text.
        /// </summary>
        protected const int CDIRECTIONS = 1;

        /// <summary>
        /// Row indexes. Row 1 is the directions banner, rows 2 and 3 form a two-level column
        /// header, and data starts at row 4. RHDR3 and RFROZEN are both 3, and PopulateGrid also
        /// uses RHDR3 as a row count to cut the grid back to its headers.
        /// </summary>
        protected const int RDIRECTIONS = 1;
        protected const int RHDR2 = 2;
        protected const int RHDR3 = 3;
        protected const int RFROZEN = 3;
        protected const int RFIRSTDATA = 4;

        /// <summary>
        /// The model supplies tap changer lists, nameplates and labels. The test's SFRATestResults
        /// list is the one that deletions change in place.
        /// </summary>
        private Obsaro.SFRA6DataModel.DataModel m_oModel;
        private Obsaro.SFRA6DataModel.SFRATestBase m_oTest;
        /// <summary>
        /// Set only after a trace is removed, and read by btnOK_Click to choose the dialog result.
        /// </summary>
        private bool m_bDirty = false;
        private System.Windows.Forms.Button btnOK;
        private Obsaro.UI.Grid.BoundGrid grid1;

        #endregion

        #region Constructor, property, and method overrides

        public SFRATestRowScanEditor(Obsaro.SFRA6DataModel.DataModel oModel, Obsaro.SFRA6DataModel.SFRATestBase oTest)
        {
            m_oModel = oModel;
            m_oTest = oTest;

            // InitializeComponent must run first because it creates the grid. Grid setup and
            // header texts come before PopulateGrid, which fills only the rows after the headers.
            InitializeComponent();
            InitializeGrid();
            InitializeLiterals();

            // Replaces the AliceBlue background that InitializeComponent sets on the form.
            this.BackColor = Obsaro.Preferences.StylePreferences.DefaultPanelBackColor;

            PopulateGrid();

            DtaLeafPanelBase.SetCommonDialogProperties(this);
        }

        /// <summary>
        /// The grid settings here sit between BeginUpdate and EndUpdate, so they are applied
        /// together rather than one at a time.
        /// </summary>
        private void InitializeGrid()
        {
            this.grid1.BeginUpdate();

            this.grid1.ExpandTableBanners();

            // Row 0 and column 0 are the grid's own headers. Hiding them makes row 1 and column 1
            // the first visible cells that the constants refer to.
            this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
            // Overrides the designer's setting of false for this property.
            this.grid1.UseNewLayoutApproach = true;
            // The directions row and both header rows stay in place while data rows scroll.
            this.grid1.Rows.FrozenCount = RFROZEN;

            this.grid1.RowSelectionMode = Obsaro.UI.Grid.EGridRowSelectionMode.Disabled;

            // Three header rows cover the directions row and both column header rows.
            this.grid1.HeaderRowCount = 3;

            if (m_oTest is Obsaro.SFRA6DataModel.SFRAStandardTest)
                this.grid1.HideCols[CID] = true;  // hide the ID column because standard tests don't have this label

            this.grid1.EndUpdate(false);
        }

        private void InitializeLiterals()
        {
            // The window title and the button text come from localized resources and replace the
            // designer's placeholder texts that start with "$".
            this.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_DeleteTracesTitle;
            this.btnOK.Text = CysaRo.LocalizedStrings.SR.BtnClose;

            InitializeGridLiterals();
        }

        private void InitializeGridLiterals()
        {
            // This banner text spans columns 1 to 12 through the covered range set in the
            // designer.
            this.grid1[RDIRECTIONS, CDIRECTIONS].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_DeleteTracesInstructions;
            // The designer merges rows 2 and 3 for single-level columns, so those columns get text
            // in row 2 only. The HV, LV and frequency groups span two columns in row 2, and their
            // sub-columns are labelled in row 3.
            this.grid1[RHDR2, CDATETIME].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_DateTimeOfTrace;
            this.grid1[RHDR2, CID].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_Testplan_TestIdentification;
            this.grid1[RHDR2, CHV_LABEL].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestM7WindingResistance_LinkHVWinding;
            this.grid1[RHDR2, CLV_LABEL].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestM7WindingResistance_LinkLVWinding;
            this.grid1[RHDR2, CSTARTFREQ].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestDFR_Frequencies;
            this.grid1[RHDR3, CHV_LABEL].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AppTab_TapChanger;
            this.grid1[RHDR3, CLV_LABEL].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AppTab_TapChanger;
            this.grid1[RHDR3, CHV_TCPOS].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AppTaps_Position;
            this.grid1[RHDR3, CLV_TCPOS].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AppTaps_Position;
            this.grid1[RHDR3, CSTARTFREQ].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestFDS_StartFrequencyHeader;
            this.grid1[RHDR3, CSTOPFREQ].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestFDS_StopFrequencyHeader;
            this.grid1[RHDR2, CRED_LEAD].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_Testplan_RedLead;
            this.grid1[RHDR2, SFRATestRowScanEditor.CBLACK_LEAD].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_Testplan_BlackLead;
            this.grid1[RHDR2, SFRATestRowScanEditor.CSHORTED].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_Testplan_Shorted;
            this.grid1[RHDR2, SFRATestRowScanEditor.CGROUNDED].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_Testplan_Grounded;
        }

        /// <summary>
        /// DoLayout runs after the base layout on every layout event, so the grid and button are
        /// placed again whenever the form is laid out.
        /// </summary>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
        {
            base.OnLayout(e);

            this.DoLayout();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Places the grid with a top border that grows with the spare height, caps the grid to the
        /// client area, centres the grid across the client width, centres the button under the grid
        /// and then fits the form height around them.
        /// </summary>
        private void DoLayout()
        {
            this.SuspendLayout();

            // Vertical layout

            int iHeaderLinesLarge = this.grid1.ExactHeight;
            // CBLACK_LEAD is 10 and serves here, and in the width cap and button gap below, as a
            // 10-pixel spacing rather than as a column index. Changing the column constant moves
            // the layout.
            int iDesiredHeightLarge = iHeaderLinesLarge + CBLACK_LEAD + btnOK.Height;
            int iBorderSpaceVert = 5;
            if (iDesiredHeightLarge < this.ClientRectangle.Height)
            {
                // Half of the spare client height is added to the top border, capped at 45. For
                // example, with a client height of 484 and a desired height of 300, (484-300)/2 =
                // 92 is capped to 45, so the border is 50.
                iBorderSpaceVert += Math.Min(45, (this.ClientRectangle.Height - iDesiredHeightLarge) / 2);
            }

            this.grid1.Top = iBorderSpaceVert;

            int iGridHeight = this.grid1.ExactHeight;
            // The width is capped to the client width less 34 pixels, and then 24 pixels are added
            // back below. A grid narrower than the client keeps its exact width plus 24.
            int iGridWidth = Math.Min(this.grid1.ExactWidth, this.ClientRectangle.Width - CBLACK_LEAD - 24);
            // The grid's height never exceeds what fits between its top and 24 pixels above the
            // client bottom, so the grid scrolls instead of growing past the form.
            int iMaxGridHeight = Math.Min(iGridHeight + 24, this.ClientRectangle.Height - this.grid1.Top - 24);

            // For example, an exact width of 995 in a client 1031 wide gives min(995, 997) = 995,
            // and adding 24 makes it 1019.
            iGridWidth += 24;
            this.grid1.Size = new System.Drawing.Size(iGridWidth, iMaxGridHeight);

            // Using the larger of the client width and the grid width keeps the centring offset
            // from going negative.
            int iClientWidth = Math.Max(this.ClientRectangle.Width, this.grid1.Width);

            // Math.Max keeps the offset at 5 when the grid is wider than the client area.
            this.grid1.Left = 5 + Math.Max(0, (iClientWidth - this.grid1.Width) / 2);
            this.btnOK.Top = this.grid1.Bottom + CBLACK_LEAD;
            // Centres the button on the grid. For example, with a grid from 120 to 920 and a
            // button 119 wide, the left edge is (120+920-119)/2 = 460.
            this.btnOK.Left = (this.grid1.Left + this.grid1.Right - this.btnOK.Width) / 2;
            // The form height is the button bottom plus the top border plus the non-client height
            // (frame and caption). This leaves the same border below the button as above the grid.
            this.Height = this.btnOK.Bottom + iBorderSpaceVert + (this.Height - this.ClientRectangle.Height);

            this.ResumeLayout();
        }

        /// <summary>
        /// Runs from the constructor and again after each deletion, and rebuilds every data row
        /// from the test's current result list.
        /// </summary>
        private void PopulateGrid()
        {
            // The counts come from the model's tap changers for each winding. The labels written
            // into the rows come from the test's own references, filtered by winding in
            // PopulateTapChangerRows.
            int iTCCount_HV = m_oModel.GetTapChangerListByWinding(Obsaro.SFRA6DataModel.EWinding.High).Count;
            int iTCCount_LV = m_oModel.GetTapChangerListByWinding(Obsaro.SFRA6DataModel.EWinding.Low).Count;
            // A winding with no tap changers hides both its label and position columns.
            this.grid1.HideCols[CHV_LABEL] = this.grid1.HideCols[CHV_TCPOS] = m_oModel.GetTapChangerListByWinding(Obsaro.SFRA6DataModel.EWinding.High).Count == 0;
            this.grid1.HideCols[CLV_LABEL] = this.grid1.HideCols[CLV_TCPOS] = m_oModel.GetTapChangerListByWinding(Obsaro.SFRA6DataModel.EWinding.Low).Count == 0;

            // Each trace spans as many rows as the winding with the most tap changers, and at
            // least one. For example, HV 2 and LV 0 give 2, and none on either winding give 1.
            int iTCMax = Math.Max(1, Math.Max(iTCCount_HV, iTCCount_LV));

            // This drops every data row and keeps only the three header rows. A rebuild after a
            // deletion therefore starts from the headers, whose texts are set once in
            // InitializeGridLiterals.
            this.grid1.RowCount = RHDR3;

            // With no results the grid keeps only its header rows, and no styles, buttons or
            // column fitting are applied.
            int ctResults = m_oTest.SFRATestResults.Count;

            if (ctResults != 0)
            {
                this.GetFrequencyTestPoints();

                // With 2 traces and 2 rows each, the grid grows from 3 to 7 rows.
                this.grid1.RowCount += ctResults * iTCMax;

                // Data cells in columns 1 to 12 are read-only. Column 13 stays free for the delete
                // buttons.
                this.grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.ReadOnly, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, 1, this.grid1.RowCount, CGROUNDED));

                // Each trace starts iTCMax rows below the one before. With iTCMax 2, traces start
                // at rows 4, 6, 8 and so on.
                int iRowStart = RFIRSTDATA;

                foreach (Obsaro.SFRA6DataModel.SFRATestResult oResult in m_oTest.SFRATestResults)
                {
                    // Last row of this trace's block. For example, a start of 6 with iTCMax 2
                    // gives 7.
                    int iThisRelRowMax = iRowStart + iTCMax - 1;

                    // The date shows only in the first row of the block, converted from UTC to
                    // local time with the default string format.
                    this.grid1.SetCellValue(iRowStart, CDATETIME, oResult.DateTested_UTC.ToLocalTime().ToString());

                    // With no HV tap changers, the position cell is read-only, shows the
                    // not-applicable text and is merged down the whole block.
                    if (iTCCount_HV == 0)
                    {
                        this.grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.ReadOnly, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(iRowStart, CHV_TCPOS));
                        this.grid1.SetCellValue(iRowStart, CHV_TCPOS, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Common_NA);
                        this.grid1.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(iRowStart, CHV_TCPOS, iThisRelRowMax, CHV_TCPOS));

                    }
                    else
                    {
                        // iTCMax is passed as the minimum row count, so a winding with fewer
                        // references than the block height gets its leftover rows styled not
                        // applicable.
                        this.PopulateTapChangerRows(this.grid1, Obsaro.SFRA6DataModel.EWinding.High,m_oTest.TapChangers, iTCMax, iRowStart, CHV_LABEL, CHV_TCPOS);
                    }

                    if (iTCCount_LV == 0)
                    {
                        this.grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.ReadOnly, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(iRowStart, CLV_TCPOS));
                        this.grid1.SetCellValue(iRowStart, CLV_TCPOS, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Common_NA);
                        this.grid1.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(iRowStart, CLV_TCPOS, iThisRelRowMax, CLV_TCPOS));
                    }
                    else
                    {
                        this.PopulateTapChangerRows(this.grid1, Obsaro.SFRA6DataModel.EWinding.Low, m_oTest.TapChangers, iTCMax, iRowStart, CLV_LABEL, CLV_TCPOS);

                    }

                    // Only custom tests carry an identifier. For standard tests the ID column is
                    // hidden in InitializeGrid.
                    if (m_oTest is Obsaro.SFRA6DataModel.SFRACustomTest)
                        this.grid1.SetCellValue(iRowStart, CID, (m_oTest as Obsaro.SFRA6DataModel.SFRACustomTest).TestIdentifier);    // try to set the test ID

                    // frequencies
                    double dStartFq = 0.0, dStopFq = 0.0;

                    // Start and stop are the rounded frequencies of the first and last instrument
                    // results, not the minimum and maximum. With no results both show as 0.
                    int cTIRs = oResult.InstrumentResults.InstrumentResults.Count;
                    if (cTIRs > 0)
                    {
                        dStartFq = Math.Round(oResult.InstrumentResults.InstrumentResults[0].Frequency);
                        dStopFq = Math.Round(oResult.InstrumentResults.InstrumentResults[cTIRs - 1].Frequency);
                    }
                    this.grid1.SetCellValue(iRowStart, CSTARTFREQ, m_oTest.FormattedFrequency(dStartFq));
                    this.grid1.SetCellValue(iRowStart, CSTOPFREQ, m_oTest.FormattedFrequency(dStopFq));

                    // cable symbols
                    this.grid1.SetCellValue(iRowStart, CRED_LEAD, m_oTest.RedLead);
                    // These four values are read from the test, not from oResult, so every trace
                    // block shows the same red lead, black lead, shorted and grounded entries.
                    this.grid1.SetCellValue(iRowStart, CBLACK_LEAD, m_oTest.BlackLead);
                    this.grid1.SetCellValue(iRowStart, CSHORTED, m_oTest.Shorted);
                    this.grid1.SetCellValue(iRowStart, CGROUNDED, m_oTest.Grounded);

                    // The trace object becomes the button's tag, and "DeleteTrace" is the member
                    // name that CellChanged matches on.
                    SetDeleteButtons(iRowStart, iRowStart, CDELETEBTN, this.grid1, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_DeleteThisTrace, "DeleteTrace", oResult);

                    // Moves to the first row of the next trace's block.
                    iRowStart += iTCMax;

                    if (iThisRelRowMax > iRowStart)
                    {
                        for (int cx = 1; cx <= CGROUNDED; cx++)
                            this.grid1.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RFIRSTDATA, cx, this.grid1.RowCount, cx));
                    }

                }

                // Column 1 is fitted from header row 3 downward, so the local date/time strings
                // are not clipped.
                this.grid1.ColWidths.ResizeToFit(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RHDR3, 1, this.grid1.RowCount, 1), Syncfusion.Windows.Forms.Grid.GridResizeToFitOptions.None);
            }
        }

        /// <summary>
        /// Writes one label row per tap changer reference of the winding, starting at ixRelRow.
        /// Rows left over up to iMinRows are marked not applicable.
        /// </summary>
        private void PopulateTapChangerRows(Obsaro.UI.Grid.BoundGrid oGrid, Obsaro.SFRA6DataModel.EWinding eWinding, Obsaro.SFRA6DataModel.TapChangerReferences cTCRefs, int iMinRows, int ixRelRow, int ixLabelCol, int ixTCPosCol)
        {
            // The nameplates collection supplies the custom tap list and the flag that are passed
            // to each nameplate before its position text is read.
            Obsaro.SFRA6DataModel.TapChangerNameplates oNameplates = m_oModel.GetTapChangerNameplates();

            // Each reference returned for this winding fills one row, in list order, starting at
            // ixRelRow.
            List<Obsaro.SFRA6DataModel.TapChangerRefFields> mtcrs = cTCRefs.ReferencesByWinding(m_oModel, eWinding);

            int ctTCs = 0;

            foreach (Obsaro.SFRA6DataModel.TapChangerRefFields oRefFields in mtcrs)
            {
                Obsaro.SFRA6DataModel.TapChangerNameplate oNameplate = oRefFields.GetTapChangerNameplate(m_oModel);

                string sLabel = m_oModel.BuildTapChangerLabel(oNameplate);
                oNameplate.GetFilteredStepPositions(oNameplates.CustomTapList, oNameplates.UseOnlyCustomTapPositionsInTests);

                string sPos = oNameplate.GetStepPosition(oRefFields.Position, false);

                // Each label cell is made read-only one row at a time, and rows below the last
                // reference are left to the not-applicable range set after the loop.
                oGrid.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.ReadOnly, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ixRelRow + ctTCs, ixLabelCol));
                oGrid.SetCellValue(ixRelRow + ctTCs, ixLabelCol, sLabel);
                // A position of -1 leaves the position cell empty while the label is still shown.
                if (oRefFields.Position != -1)
                    oGrid.SetCellValue(ixRelRow + ctTCs, ixTCPosCol, sPos);
                // ctTCs counts the rows written so far, so after the loop it marks where the
                // leftover range starts.
                ctTCs++;
            }

            // For example, with iMinRows 3 and one tap changer, rows ixRelRow+1 and ixRelRow+2
            // across the label and position columns get the NotApplicable style.
            if (iMinRows > ctTCs)
            {
                oGrid.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.NotApplicable, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRelRow + ctTCs, ixLabelCol, ixRelRow + iMinRows - 1, ixTCPosCol));
            }

        }

        /// <summary>
        /// Binds a button to every row from ixStartRow to ixEndRow inclusive in column ixCol.
        /// PopulateGrid passes the same row for both, so only the first row of each block gets a
        /// button.
        /// </summary>
        private void SetDeleteButtons(int ixStartRow, int ixEndRow, int ixCol, Obsaro.UI.Grid.BoundGrid oGrid, string toolTip, string btnName, object oTag)
        {
            for (int r = ixStartRow; r <= ixEndRow; r++)
            {
                // Each cell gets the NotApplicable base style before the button binding is
                // applied.
                oGrid.SetBaseStyle(r, ixCol, Obsaro.UI.Grid.EGridBaseStyle.NotApplicable);
                oGrid.SetButtonBinding(r, ixCol,
                    this,
                    oTag,
                    null, null,
                    Obsaro.UI.Grid.ECustomCellModel.CellButton,
                    toolTip,
                    new string[] { btnName });

                // The same tooltip text is also set as the cell's tip text.
                oGrid.SetCellTipText(r, ixCol, toolTip);
            }
        }

        /// <summary>
        /// Copies the test's frequency points into a new object array, boxing each double, and
        /// leaves the source array unchanged. An empty source gives an empty array.
        /// </summary>
        private object[] GetFrequencyTestPoints()
        {
            // A test without its own frequency points falls back to the shared default list.
            double[] aRawSteps = (m_oTest.FrequencyPoints == null) ? Obsaro.SFRA6DataModel.SFRATestBase.DefaultFrequencies : m_oTest.FrequencyPoints;

            List<object> mSteps = new List<object>();

            foreach (double dFreq in aRawSteps)
            {
                mSteps.Add(dFreq);
            }
            return mSteps.ToArray();
        }

        #endregion

        #region SGrid ICellChangeListener implementation
        /// <summary>
        /// Called by the grid for bound cells. For the delete buttons, oTag is the SFRATestResult
        /// that SetDeleteButtons bound to that row.
        /// </summary>
        public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixColumn,
            object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            Obsaro.SFRA6DataModel.SFRATestResult oResult = (Obsaro.SFRA6DataModel.SFRATestResult)oTag;

            #region Delete Trace

            // Only the delete buttons use this member name. Any other change is ignored.
            if (sDataMember == "DeleteTrace")
            {
                // The message box has an empty caption. Any answer other than Yes keeps the trace.
                System.Windows.Forms.DialogResult res;
                // When confirmation is turned off in the session preferences, the trace is removed
                // at once without a prompt.
                if (Dta.SessionPreferences.ConfirmRowDelete)
                    res = System.Windows.Forms.MessageBox.Show(
                        Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.SFRA_DoYouWantToDeleteThisTrace,
                        "",
                        System.Windows.Forms.MessageBoxButtons.YesNo);
                else
                    res = System.Windows.Forms.DialogResult.Yes;

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    // Removing the trace from the test's list changes the model directly. The
                    // dirty flag makes closing report OK so the caller knows something changed,
                    // and the grid is rebuilt from the shortened list.
                    m_oTest.SFRATestResults.Remove(oResult);
                    m_bDirty = true;

                    this.PopulateGrid();

                }
            }

            #endregion

        }
        #endregion

        #region Button event handlers

        /// <summary>
        /// Every way of closing, including the close button, goes through btnOK_Click, so
        /// DialogResult always reflects whether a trace was deleted.
        /// </summary>
        private void SFRATestRowScanEditor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Passes the closing event's arguments on as plain EventArgs. Closing is never
            // cancelled here, and only DialogResult is set.
            this.btnOK_Click(sender, e);    // updates dlg result
        }

        /// <summary>
        /// On a click, the button's own DialogResult of Ignore is applied to the form first, and
        /// this handler then overwrites it. The closing that follows runs this method again with
        /// the same value.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // OK means at least one trace was deleted, and Ignore means nothing changed. Ignore
            // matches the designer default for the button.
            this.DialogResult = (m_bDirty ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Ignore);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the components container only when it exists. The grid and button are in
        /// Controls, so the base Form disposal handles them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFRATestRowScanEditor));
            this.btnOK = new System.Windows.Forms.Button();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOK.Location = new System.Drawing.Point(480, 435);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 30);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "$Close";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
            this.grid1.BackColor = System.Drawing.Color.AliceBlue;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNotSelectCell;
            this.grid1.ColCount = 13;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 96),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 21)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 2, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 2, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 3, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 11, 3, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 12, 3, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 3, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 12)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(12, 12);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(13);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Traces from {0}, row {1}.  Click the checkmark beside trace to be deleted, then " +
    "click OK.";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 12);
            gridRangeStyle3.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle4.StyleInfo.Text = "$Date/Time of Trace";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle5.StyleInfo.Text = "$ID";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle6.StyleInfo.Text = "$HV Winding";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle8.StyleInfo.Text = "$LV Winding";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle10.StyleInfo.Text = "$Frequencies";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle11.StyleInfo.Text = "$Red Lead";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle12.StyleInfo.Text = "$Black Lead";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Shorted";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Grounded";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle15.StyleInfo.Text = "$Tap Changer Label";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle16.StyleInfo.Text = "$Position";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle17.StyleInfo.Text = "$Tap Changer Label";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle18.StyleInfo.Text = "$Position";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle19.StyleInfo.Text = "$Start [Hz]";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle20.StyleInfo.Text = "$Stop [Hz]";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 11);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 2);
            gridRangeStyle22.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle23.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle23.StyleInfo.Text = "";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle24.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle24.StyleInfo.Text = "16R";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle25.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            gridRangeStyle26.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle26.StyleInfo.Text = "16R";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle27.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle27.StyleInfo.Text = "20";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 8);
            gridRangeStyle28.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle28.StyleInfo.Text = "2 M";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
            gridRangeStyle29.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle29.StyleInfo.Text = "H1";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 10);
            gridRangeStyle30.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle30.StyleInfo.Text = "H2";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 11, 4, 12);
            gridRangeStyle31.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle31.StyleInfo.Text = "None";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSiblingsOnBorderDblClick | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeOnBorderDblClick) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeStandardRows) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizingColumns)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 4;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 51),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 35)});
            this.grid1.Size = new System.Drawing.Size(995, 191);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 19;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // SFRATestRowScanEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1031, 484);
            this.ControlBox = false;
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SFRATestRowScanEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "$Delete Traces";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SFRATestRowScanEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
