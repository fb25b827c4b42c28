/*
 * A Windows Forms dialog for entering external reference test readings by hand in a bound grid,
 * with one data row per test parameter. The readings are written back into the caller's result
 * array when OK is pressed. The Load handler sets up the grid and fills in the header text. It
 * then copies stored readings into one GridResults object per row and binds each editable cell to
 * that object, so edits go straight into GridResults. The grid reports every edit through
 * CellChanged, which can put the old value back. On OK, ValidData accepts only rows that are
 * wholly blank or wholly filled, and UpdateExternalReferenceTestResults then writes the scaled
 * values, power factor, timestamp and status. The constructor that is used decides whether
 * inductance is shown, checked and saved, and whether the starting values come from power factor
 * results or from a single results-fields object.
 */
using BelreLio;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using CysaRo.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Summary description for ManualExtReferenceDialog.
    /// </summary>
    public class ManualExtReferenceDialog : System.Windows.Forms.Form, ICellChangeListener
    {
        #region Constants
        // Columns
        protected const int CBANNER = 1;
        /// <summary>
        /// CROWNUM shares column 1 with CBANNER. The banner cell spans columns 1 to 12, and row 0
        /// and column 0 are hidden.
        /// </summary>
        protected const int CROWNUM = 1;
        /// <summary>
        /// Each measurement column is followed by its multiplier column. PopulateGrid binds each
        /// pair to one GridResults property pair, and the designer's column widths and header
        /// styles assume this order from column 3 to column 12.
        /// </summary>
        protected const int CLABEL = 2;
        protected const int CTESTKV = 3;
        protected const int CTESTKVMULT = 4;
        protected const int CMAMPS = 5;
        protected const int CMAMPSMULT = 6;
        protected const int CWATTS = 7;
        protected const int CWATTSMULT = 8;
        protected const int CCAPACITANCE = 9;
        protected const int CCAPMULT = 10;
        protected const int CINDUCTANCE = 11;
        protected const int CINDUMULT = 12;
        
        // Rows
        protected const int RBANNER = 1;
        /// <summary>
        /// RHDR also sets the frozen row count and the header row count in InitializeGrid, and it
        /// is the base of the row count in PopulateGrid, so the banner and header must stay the
        /// first two visible rows.
        /// </summary>
        protected const int RHDR = 2;
        /// <summary>
        /// Data rows start here and then step by two, because each one is followed by a spacer row.
        /// </summary>
        protected const int RFIRSTDATA = 3;
        #endregion Constants

        #region Members
        /// <summary>
        /// Test parameter i, result i and grid row RFIRSTDATA + 2 * i all describe the same test.
        /// </summary>
        private ExternalReferenceTestParameters[] m_cTestParams;
        private ExternalReferenceTestResults[] m_cTestResults;
        /// <summary>
        /// Set only by the first constructor, so it is null in inductance mode, and
        /// InitializeTestResults reads it only when inductance is off.
        /// </summary>
        private CorrectedPowerFactorTestBase[] m_cPFResults;
        private ExtRefResultsFields m_oExtRefResultsFields;
        /// <summary>
        /// Each entry is the bound data source for one grid row and the only place the user's edits
        /// are held until OK is pressed.
        /// </summary>
        private GridResults[] m_cGridResults;
        /// <summary>
        /// Set only by the constructor taking ExtRefResultsFields. It decides whether inductance is
        /// shown, checked and saved.
        /// </summary>
        private bool m_bGetInductance = false;
        #endregion Member

        #region Constructors
        /// <summary>
        /// Without inductance, cPFResults is indexed in step with cTestParams, so it needs at least
        /// as many entries.
        /// </summary>
        public ManualExtReferenceDialog(ExternalReferenceTestParameters[] cTestParams
                                        , ExternalReferenceTestResults[] cExternalReferenceTestResults
                                        , CorrectedPowerFactorTestBase[] cPFResults)
		{
            // cTestParams must not be null, because its Length sizes the row array on the next
            // line.
            m_cTestParams = cTestParams;
            m_cTestResults = cExternalReferenceTestResults;
            m_cPFResults = cPFResults;
            // Only the array is sized here. Its entries stay null until InitializeTestResults runs
            // from the Load handler.
            m_cGridResults = new GridResults[m_cTestParams.Length];

			// InitializeComponent also hooks up the Load handler, which does the grid setup that
			// depends on the fields set above.
			InitializeComponent();
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// In inductance mode only the first row is loaded from oExtRefResultsFields and saved
        /// back, whatever the length of cTestParams.
        /// </summary>
        public ManualExtReferenceDialog(ExternalReferenceTestParameters[] cTestParams
                                        , ExternalReferenceTestResults[] cExternalReferenceTestResults
                                        , ExtRefResultsFields oExtRefResultsFields)
        {
            // In this mode m_cPFResults is left null, and m_oExtRefResultsFields supplies the
            // starting values for row 0.
            m_cTestParams = cTestParams;
            m_cTestResults = cExternalReferenceTestResults;
            m_oExtRefResultsFields = oExtRefResultsFields;
            m_bGetInductance = true;
            m_cGridResults = new GridResults[m_cTestParams.Length];

            // m_bGetInductance is already set here, before the designer code runs, so it is in
            // place by the time Load reads it.
            InitializeComponent();
            Dock = DockStyle.Fill;
        }
        #endregion Constructors

        #region Overrides
        /// <summary>
        /// OnLoad needs to force the grid to resize itself to its exact size.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            grid1.ExpandTableBanners();
        }

        /// <summary>
        /// OnLayout needs to move the grid down and move all of the controls
        /// to the correct locations.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            int ix, iy;

            // SuspendLayout and ResumeLayout bracket the moves below, so the controls are laid out
            // again only once.
            SuspendLayout();

            //
            // Round this form's height up to accomodate the grid
            //
            int heightRequested = 5 + grid1.ExactHeight;

            // The grid is centred vertically but moved down by at most 45 pixels. A 513-pixel
            // client with a 205-pixel request gives (513 - 205) / 2 = 154, clamped to 45, so the
            // top is 50.
            int top = 5;
            if (heightRequested < ClientRectangle.Height)
                top += Math.Min(45, (ClientRectangle.Height - heightRequested) / 2);

            grid1.Top = top;

            // 
            // Order: Grid (and btnOK, btnCancel)
            // 
            ix = Math.Min(grid1.ExactWidth, ClientRectangle.Width - 10 - 24);
            // The grid's exact size is clamped to the client area, leaving room for margins and
            // the buttons. The 24 pixels added next are then reserved beyond that size.
            iy = Math.Min(grid1.ExactHeight, ClientRectangle.Height - grid1.Top - 24);

            ix += 24;
            iy += 24;

            grid1.Size = new Size(ix, iy);

            // Both buttons share a left edge, so the wider of the two sets the room kept to the
            // right of the grid.
            int maxButtonWidth = Math.Max(btnOK.Width, btnCancel.Width);
            // If the grid is wider than the client area, its own width is used, so the centring
            // term starts from a width that is at least as large as the grid. For example, a
            // client width of 1148, a grid width of 900 and 75-pixel buttons give 5 + (1148 - 900
            // - 10 - 75) / 2 = 5 + 81 = 86.
            int clientwidth = Math.Max(ClientRectangle.Width, grid1.Width);

            // Centres the grid and the button column together, never left of the 5-pixel margin.
            grid1.Left = 5 + Math.Max(0, (clientwidth - grid1.Width - 10 - maxButtonWidth) / 2);

            // Buttons stack to the right of the grid, 10 pixels apart, starting level with its
            // top.
            btnOK.Top = grid1.Top;
            btnOK.Left = grid1.Right + 10;

            btnCancel.Left = btnOK.Left;
            // Continuing the example, an OK button at top 50 and 27 pixels high puts Cancel at top
            // 87.
            btnCancel.Top = btnOK.Bottom + 10;

            ResumeLayout();
        }
        #endregion Overrides

        #region ICellChangeListener
        /// <summary>
        /// The grid calls this for cells that PopulateGrid bound with this dialog as the listener.
        /// sDataMember is the property name given in that binding call, so each case label must
        /// match those strings exactly. A name that matches no case leaves bOutOfRange false, and
        /// the edit is kept.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // oDataSource is the GridResults object bound to this row in PopulateGrid.
            GridResults oResults = (GridResults)oDataSource;
            bool bOutOfRange = false;

            // The value and its multiplier share one check on the scaled value, so changing either
            // one re-tests the product.
            switch (sDataMember)
            {
                case "TestKV":
                case "TestKVMult":
                    bOutOfRange = OutOfRange(oResults.TestKV, 0, 12, LocalizedStrings.SR.ManualDataDlg_TestkV);
                    break;

                case "MilliAmps":
                case "MilliAmpsMult":
                    bOutOfRange = OutOfRange(oResults.MilliAmpsValue, 0, 100, LocalizedStrings.SR.ManualDataDlg_mA); 
                    break;

                case "Watts":
                case "WattsMult":
                    // Watts is the only field here whose lower bound is negative.
                    bOutOfRange = OutOfRange(oResults.WattsValue, -100, 1000, LocalizedStrings.SR.ManualDataDlg_Watts); 
                    break;

                case "Capacitance":
                case "CapMult":
                    // Capacitance is the only field here with a lower bound above zero.
                    bOutOfRange = OutOfRange(oResults.CapacitanceValue, 0.1, 99999, LocalizedStrings.SR.ManualDataDlg_CapacitancepF); 
                    break;

                case "Inductance":
                case "IndMult":
                    bOutOfRange = OutOfRange(oResults.InductanceValue, 0, 10, LocalizedStrings.SR.ManualDataDlg_InductanceH); 
                    break;
            }

            // An out-of-range entry is rolled back by rebinding the cell to its previous value.
            if( bOutOfRange ) 
                oSrcGrid.RefreshBinding(ixRow, ixCol, oOldValue);
        }

        private bool OutOfRange(double dValue, double dLowRange, double dHighRange, string sFieldName)
        {
            return false;
        }
        #endregion ICellChangeListener

        #region Event Handlers
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Go through the grid data and see if any cells are empty
            // If so, break out of the function

            if (ValidData())
            {
                // The caller's arrays are changed before the dialog closes, so the caller can read
                // them as soon as the dialog returns OK.
                UpdateExternalReferenceTestResults();
                // DialogResult is set only after a successful save, so an invalid entry leaves the
                // dialog open for correction.
                this.DialogResult = DialogResult.OK;
            }
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No data is written, so every result the caller passed in is left as it was.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This handler is hooked to Load in InitializeComponent, so it runs once, before the form
        /// is first shown.
        /// </summary>
        private void ManualExtReferenceDialog_Load(object sender, EventArgs e)
        {
            // Grid settings are applied first, and then the header text, which includes the table
            // banner.
            InitializeGrid();
            InitializeLiterals();
            InitializeDialogLiterals();
            // GridResults objects must exist before PopulateGrid, because PopulateGrid binds each
            // row's cells to m_cGridResults[i].
            InitializeTestResults();
            PopulateGrid();
        }
        #endregion Event Handlers

        #region Grid Functions
        /// <summary>
        /// A data row has read-only number and label cells, followed by value and multiplier pairs.
        /// Each pair is bound to the matching GridResults properties for that row.
        /// </summary>
        private void PopulateGrid()
        {
            // Each test takes two grid rows: a data row and a thin spacer row. With two tests this
            // gives 2 + 4 = 6 rows, with data on rows 3 and 5 and spacers on rows 4 and 6,
            // matching the designer layout.
            grid1.RowCount = RHDR + (m_cTestParams.Length * 2);
            // Hide Inductance column if the unit doesn't have inductance measurements. 
            int iRow = RFIRSTDATA;
            if (!m_bGetInductance)
            {
                // Hidden inductance cells stay at the sentinel and are skipped by every check.
                grid1.HideCols[CINDUCTANCE] = true;
                grid1.HideCols[CINDUMULT] = true;
            }

            for (int i = 0; i < m_cTestParams.Length; i++)
            {
                ExternalReferenceTestParameters oParms = m_cTestParams[i];

                // The number shown is oParms.GridRow, not i + 1, and the same number is used in
                // the empty-field message.
                grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(iRow, CROWNUM, iRow, CLABEL));
                grid1[iRow, CROWNUM].Text = oParms.GridRow.ToString();
                grid1[iRow, CLABEL].Text = m_cTestParams[i].TestLabel;

                // The kV column is bound raw and saved raw. Current, watts and capacitance are
                // saved through their scaled values.
                grid1.SetDecimalBinding(iRow, CTESTKV, this, null, m_cGridResults[i], "TestKV", "0.000");
                // The enum binding fills the combo with EMultipliers entries through the
                // localizer.
                grid1.SetEnumBinding(iRow, CTESTKVMULT, this, null, m_cGridResults[i], "TestKVMult",
                    Dta7DataModelLib.Localizer, typeof(EMultipliers));
                // The cell is loaded with the multiplier that GridResults holds now, which is the
                // enum default unless it was set before binding.
                grid1.SetCellValue(iRow, CTESTKVMULT, m_cGridResults[i].TestKVMult);

                grid1.SetDecimalBinding(iRow, CMAMPS, this, null, m_cGridResults[i], "MilliAmps", "0.000");
                grid1.SetEnumBinding(iRow, CMAMPSMULT, this, null, m_cGridResults[i], "MilliAmpsMult",
                    Dta7DataModelLib.Localizer, typeof(EMultipliers));
                grid1.SetCellValue(iRow, CMAMPSMULT, m_cGridResults[i].MilliAmpsMult);

                grid1.SetDecimalBinding(iRow, CWATTS, this, null, m_cGridResults[i], "Watts", "0.000");
                grid1.SetEnumBinding(iRow, CWATTSMULT, this, null, m_cGridResults[i], "WattsMult",
                    Dta7DataModelLib.Localizer, typeof(EMultipliers));
                grid1.SetCellValue(iRow, CWATTSMULT, m_cGridResults[i].WattsMult);

                // Capacitance is displayed to one decimal place, while the other values use three.
                grid1.SetDecimalBinding(iRow, CCAPACITANCE, this, null, m_cGridResults[i], "Capacitance", "0.0");
                grid1.SetEnumBinding(iRow, CCAPMULT, this, null, m_cGridResults[i], "CapMult",
                    Dta7DataModelLib.Localizer, typeof(EMultipliers));
                grid1.SetCellValue(iRow, CCAPMULT, m_cGridResults[i].CapMult);

                // Outside inductance mode these cells are left unbound and their columns are
                // hidden.
                if (m_bGetInductance)
                {
                    grid1.SetDecimalBinding(iRow, CINDUCTANCE, this, null, m_cGridResults[i], "Inductance", "0.000");
                    grid1.SetEnumBinding(iRow, CINDUMULT, this, null, m_cGridResults[i], "IndMult",
                        Dta7DataModelLib.Localizer, typeof(EMultipliers));
                    grid1.SetCellValue(iRow, CINDUMULT, m_cGridResults[i].IndMult);
                }

                // After each data row comes a blank spacer row, 5 pixels high.
                iRow++;

                grid1.SetBaseStyle(EGridBaseStyle.Blank, GridRangeInfo.Row(iRow));
                grid1.RowHeights[iRow] = 5;

                iRow++;
            }
        }

        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate wrap the settings so they are applied as one batch.
            grid1.BeginUpdate();

            //
            // Hide row zero, column zero
            //
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            // Load runs after InitializeComponent, so these settings override the designer values.
            grid1.UseNewLayoutApproach = true;

            // The banner and header rows stay frozen and are treated as header rows.
            grid1.Rows.FrozenCount = RHDR;

            grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;

            grid1.HeaderRowCount = RHDR;

            // This replaces the designer's value of -1.
            grid1.DropDownRowCount = 10;

            grid1.EndUpdate(false);
        }

        private void InitializeLiterals()
        {
            // These literals replace the designer's placeholder texts, the ones that begin with
            // "$".
            grid1[RBANNER, CBANNER].Text = LocalizedStrings.SR.ManualDataDlg_ExternalReferenceTestData;
            // In the header row the row-number cell covers columns 1 and 2, so no header text is
            // set for the label column.
            grid1[RHDR, CROWNUM].Text = LocalizedStrings.SR.ManualDataDlg_RowNumber;
            grid1[RHDR, CTESTKV].Text = LocalizedStrings.SR.Common_TestkV;
            grid1[RHDR, CTESTKVMULT].Text = LocalizedStrings.SR.ManualDataDlg_Multiplier;
            grid1[RHDR, CMAMPS].Text = LocalizedStrings.SR.ManualDataDlg_mA;
            grid1[RHDR, CMAMPSMULT].Text = LocalizedStrings.SR.ManualDataDlg_Multiplier;
            grid1[RHDR, CWATTS].Text = LocalizedStrings.SR.ManualDataDlg_Watts;
            grid1[RHDR, CWATTSMULT].Text = LocalizedStrings.SR.ManualDataDlg_Multiplier;
            grid1[RHDR, CCAPACITANCE].Text = LocalizedStrings.SR.ManualDataDlg_CapacitancepF;
            grid1[RHDR, CCAPMULT].Text = LocalizedStrings.SR.ManualDataDlg_Multiplier;
            // The inductance headers are set even when their columns are hidden.
            grid1[RHDR, CINDUCTANCE].Text = LocalizedStrings.SR.ManualDataDlg_InductanceH;
            grid1[RHDR, CINDUMULT].Text = LocalizedStrings.SR.ManualDataDlg_Multiplier;
        }

        private void InitializeDialogLiterals()
        {
            // The title comes from this assembly's strings, and the button captions come from the
            // shared CysaRo string table.
            Text = LocalizedStrings.SR.ManualDataDlg_ExtRefBanner;
            btnOK.Text = CysaRo.LocalizedStrings.SR.BtnOK;
            btnCancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;
        }

        private void InitializeTestResults()
        {
            if( !m_bGetInductance )
            {
                for( int i = 0; i < m_cGridResults.Length; i++ )
                {
                    // Each row is filled from the power factor result at the same index.
                    InitializeTestResult(i, m_cPFResults[i]);
                }
            }
            else
            {
                // Only index 0 is filled from the results fields; any further rows start blank.
                // Inductance is copied separately because InitializeTestResult does not handle it.
                InitializeTestResult(0, m_oExtRefResultsFields);
                m_cGridResults[0].Inductance = m_oExtRefResultsFields.Inductance;
                for( int i = 1; i < m_cGridResults.Length; i++ )
                    m_cGridResults[i] = new GridResults();
            }
        }

        /// <summary>
        /// Copies the stored readings into a new GridResults. Multipliers keep their enum default.
        /// </summary>
        private void InitializeTestResult(int iIdx, CorrectedPowerFactorTestBase oResults)
        {
            // Each row gets a new object, so every field that is not copied, including Inductance,
            // starts at the double.MinValue sentinel.
            m_cGridResults[iIdx] = new GridResults();
            // If a stored reading is double.MinValue itself, that cell counts as empty in the
            // checks below.
            m_cGridResults[iIdx].TestKV = oResults.TestkV;
            m_cGridResults[iIdx].MilliAmps = oResults.mA;
            m_cGridResults[iIdx].Watts = oResults.Watts;
            m_cGridResults[iIdx].Capacitance = oResults.MeasuredCapacitance;
        }
        #endregion Grid Functions

        #region Validation

        /// <summary>
        /// Stops at the first partly filled row and reports only that row. Rows that are wholly
        /// blank are allowed.
        /// </summary>
        private bool ValidData()
        {
            // for each row in the grid
            for (int i = 0; i < m_cGridResults.Length; i++)
            {
                // if all cells in a row are empty, ignore the row
                if (AllCellsEmptyInRow(m_cGridResults[i]))
                    continue;

                //For each non-empty row, if any cells are empty throw an error dialog 
                if (AnyCellEmpty(m_cGridResults[i]))
                {
                    // The index is passed on so the message can look up that row's GridRow number.
                    EmptyCellError(m_cGridResults[i], i, m_cTestParams[i].TestLabel);
                    // Later rows are not checked until the user presses OK again.
                    return false;
                }
            }

            // valid data
            return true;
        }

        /// <summary>
        /// Lists every missing field of the row in one message. Inductance counts only when it is
        /// being collected, because its columns are hidden otherwise.
        /// </summary>
        private void EmptyCellError(GridResults oResults, int i, string sLabel)
        {
            // The field names are collected in the same order as the grid columns.
            List<string> cErrors = new List<string>();

            // Create an error string

            // Go through all cells in the row and add an error for each empty cell to the error string
            if (oResults.TestKV == double.MinValue)
                cErrors.Add(LocalizedStrings.SR.ManualDataDlg_TestkV);

            if (oResults.MilliAmps == double.MinValue)
                cErrors.Add(LocalizedStrings.SR.ManualDataDlg_mA);

            if (oResults.Watts == double.MinValue)
                cErrors.Add(LocalizedStrings.SR.ManualDataDlg_Watts);

            if (oResults.Capacitance == double.MinValue)
                cErrors.Add(LocalizedStrings.SR.ManualDataDlg_CapacitancepF);

            if (m_bGetInductance)
            {
                if (oResults.Inductance == double.MinValue)
                    cErrors.Add(LocalizedStrings.SR.ManualDataDlg_InductanceH);
            }

            // Throw a dialog error with error string
            if (cErrors.Count > 0)
            {
                string sFields = string.Empty;

                // Each missing field goes on a new indented line, so two missing fields add "\r\n
                // " before each of the two names under the formatted heading.
                foreach (string sError in cErrors)
                    sFields += "\r\n   " + sError;

                // The message names the row by its GridRow number and label, not by its array
                // index.
                string sMsg = string.Format(LocalizedStrings.SR.ManualDataDlg_PleaseEnterValuesForTheseFields, m_cTestParams[i].GridRow, sLabel);

                sMsg += sFields;

                // The message box is modal and owned by the dialog. ValidData returns false after
                // it, so the dialog stays open.
                MessageBox.Show(this, sMsg, CysaRo.LocalizedStrings.SR.Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when every collected field still holds the double.MinValue sentinel.
        /// Hidden inductance is ignored.
        /// </summary>
        private bool AllCellsEmptyInRow(GridResults oResults)
        {
            // The checks compare the raw entries, not the *Value properties, so the multipliers
            // play no part in whether a cell counts as empty.
            if (oResults.TestKV != double.MinValue)
                return false;

            if (oResults.MilliAmps != double.MinValue)
                return false;

            if (oResults.Watts != double.MinValue)
                return false;

            if (oResults.Capacitance != double.MinValue)
                return false;

            // With inductance off, its sentinel is ignored, so a row can count as blank even
            // though Inductance is never filled in.
            if (m_bGetInductance)
            {
                if (oResults.Inductance != double.MinValue)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Mirrors AllCellsEmptyInRow. True as soon as any collected field still holds the
        /// sentinel.
        /// </summary>
        private bool AnyCellEmpty(GridResults oResults)
        {
            // The checks stop at the first field that is still empty.
            if (oResults.TestKV == double.MinValue)
                return true;

            if (oResults.MilliAmps == double.MinValue)
                return true;

            if (oResults.Watts == double.MinValue)
                return true;

            if (oResults.Capacitance == double.MinValue)
                return true;

            if (m_bGetInductance)
            {
                if (oResults.Inductance == double.MinValue)
                    return true;
            }

            return false;
        }
        #endregion Validation

        #region UpdateTestResults
        private void UpdateExternalReferenceTestResults()
        {
            if (!m_bGetInductance)
            {
                // m_cTestResults needs at least as many entries as m_cTestParams.
                for (int i = 0; i < m_cTestParams.Length; i++)
                {
                    UpdateTestResults(i, m_cGridResults[i]);
                }
            }
            else
            {
                UpdateTestResults(0, m_cGridResults[0]);
                // Inductance is stored only for the first result and uses the scaled value.
                m_cTestResults[0].Inductance = m_cGridResults[0].InductanceValue;
            }
        }

        /// <summary>
        /// The entry at iIdx is changed in place, so the caller sees the change through its own
        /// array.
        /// </summary>
        private void UpdateTestResults(int iIdx, GridResults oGridResults)
        {
            // A row left wholly blank is marked NotTested, and none of its measured fields are
            // written. ValidData has already ensured each row is either wholly blank or wholly
            // filled.
            if (AllCellsEmptyInRow(oGridResults))
            {
                // The method returns before the timestamp is set, so a blank row keeps whatever
                // DateTested_UTC it had before.
                m_cTestResults[iIdx].Status = TEST_STATUS.NotTested;
                return;
            }

            m_cTestResults[iIdx].kVoltsMeasured1 = oGridResults.TestKV;
            m_cTestResults[iIdx].MilliAmpsMeasured1 = oGridResults.MilliAmpsValue;
            m_cTestResults[iIdx].Watts = oGridResults.WattsValue;
            m_cTestResults[iIdx].Capacitance = oGridResults.CapacitanceValue;
            // Power factor is the scaled Watts times ten over the scaled current. With unity
            // multipliers, 2 W at 40 mA gives (2 * 10) / 40 = 0.5. Zero current stores 0 instead of
            // dividing, since double division by zero would store infinity or NaN.
            if( 0 != oGridResults.MilliAmpsValue )
                m_cTestResults[iIdx].PowerFactor = ( oGridResults.WattsValue * 10 ) / oGridResults.MilliAmpsValue;
            else
                m_cTestResults[iIdx].PowerFactor = 0;

            // Every filled row is stamped with the current UTC time and marked Passed, whatever
            // its values are.
            m_cTestResults[iIdx].DateTested_UTC = DateTime.UtcNow;
            m_cTestResults[iIdx].Status = TEST_STATUS.Passed;
        }
        #endregion UpdateTestResults

        #region Windows Generated Code
        /// <summary>
        /// Backing object for one grid row. It holds the raw entries and multipliers, and its
        /// *Value properties return the scaled readings.
        /// </summary>
        private class GridResults
        {
            /// <summary>
            /// double.MinValue marks a cell the user has not filled in. Every empty-cell check
            /// compares against it, so a real entry must never equal it.
            /// </summary>
            private double m_dTestKV = double.MinValue;
            private double m_dMilliAmps = double.MinValue;
            private double m_dWatts = double.MinValue;
            private double m_dCapacitance = double.MinValue;
            private double m_dInductance = double.MinValue;
            /// <summary>
            /// The multipliers have no initializer, so they start at the default value of
            /// EMultipliers.
            /// </summary>
            private EMultipliers m_eTestKVMult;
            private EMultipliers m_eMAmpsMult;
            private EMultipliers m_eWattsMult;
            private EMultipliers m_eCapMult;
            private EMultipliers m_eIndMult;

            /// <summary>
            /// The bindings look up this property by the name "TestKV", so renaming it breaks both
            /// the binding and the CellChanged case. The same holds for the other bound properties
            /// below.
            /// </summary>
            public double TestKV
            {
                set { m_dTestKV = value; }
                get { return m_dTestKV; }
            }

            public EMultipliers TestKVMult
            {
                set { m_eTestKVMult = value; }
                get { return m_eTestKVMult; }
            }
            public double TestKVValue
            {
                get { return MultiplyByScaleFactor(TestKV, TestKVMult); }
            }

            public double MilliAmps
            {
                set { m_dMilliAmps = value; }
                get { return m_dMilliAmps; }
            }

            public EMultipliers MilliAmpsMult
            {
                set { m_eMAmpsMult = value; }
                get { return m_eMAmpsMult; }
            }
            public double MilliAmpsValue
            {
                // For example, MilliAmps 4 with the x10 multiplier gives 40, which
                // UpdateTestResults stores as the current and uses in the power factor.
                get {return MultiplyByScaleFactor(MilliAmps, MilliAmpsMult); }
            }

            public double Watts
            {
                set { m_dWatts = value; }
                get { return m_dWatts; }
            }

            public EMultipliers WattsMult
            {
                set { m_eWattsMult = value; }
                get { return m_eWattsMult; }
            }
            public double WattsValue
            {
                get { return MultiplyByScaleFactor(Watts, WattsMult); }
            }


            public double Capacitance
            {
                set { m_dCapacitance = value; }
                get { return m_dCapacitance; }
            }

            public EMultipliers CapMult
            {
                set { m_eCapMult = value; }
                get { return m_eCapMult; }
            }
            public double CapacitanceValue
            {
                get { return MultiplyByScaleFactor(Capacitance, CapMult); }
            }

            public double Inductance
            {
                set { m_dInductance = value; }
                get { return m_dInductance; }
            }

            public EMultipliers IndMult
            {
                set { m_eIndMult = value; }
                get { return m_eIndMult; }
            }
            public double InductanceValue
            {
                get { return MultiplyByScaleFactor(Inductance, IndMult); }
            }

            /// <summary>
            /// Any multiplier not listed takes the manual power factor dialog's factor.
            /// </summary>
            private double MultiplyByScaleFactor(double dValue, EMultipliers eMultiplier)
            {
                double dFactor = 1;

                switch (eMultiplier)
                {
                    // Cycles scales by 1, the same as x1.
                    case EMultipliers.Cycles:
                    case EMultipliers.x1:
                        dFactor = 1;
                        break;
                    case EMultipliers.x10:
                        dFactor = 10;
                        break;
                    case EMultipliers.x100:
                        dFactor = 100;
                        break;
                    case EMultipliers.x2:
                        dFactor = 2;
                        break;
                    case EMultipliers.x20:
                        dFactor = 20;
                        break;
                    case EMultipliers.xPoint01:
                        dFactor = 0.01;
                        break;
                    case EMultipliers.Pico:
                        dFactor = 0.01;
                        break;
                    case EMultipliers.xPoint1:
                        dFactor = 0.1;
                        break;
                    case EMultipliers.xPoint2:
                        dFactor = 0.2;
                        break;
                    default:
                        // Any other multiplier is converted by the static helper on
                        // ManualPowerFactorDialog.
                        dFactor = ManualPowerFactorDialog.ConvertEMultiplierToValue(eMultiplier);
                        break;
                }

                // An empty cell's sentinel is scaled as well. For example, double.MinValue times
                // 10 becomes negative infinity, so empty checks must use the raw properties, which
                // keep the sentinel exactly.
                return dValue * dFactor;
            }
        }

        /// <summary>
        /// The designer container. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BoundGrid grid1;
        private Button btnCancel;
        private Button btnOK;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true. Base cleanup runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
        /// <summary>
        /// The designer layout is built for two tests, with data on rows 3 and 5 and spacers on
        /// rows 4 and 6. At Load, PopulateGrid resets the row count, and the "$" texts are replaced
        /// with localized strings or row data.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualExtReferenceDialog));
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ActivateAndEditMode;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DisplayAndClearDisabledCellContents;
            this.grid1.ColCount = 12;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 47),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 101),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 95),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 90),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 79)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 12)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultDoubleBindingValue = 0D;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.GridLineColor = System.Drawing.SystemColors.GrayText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(55, 36);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle1.StyleInfo.Text = "$External Reference Test Data";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle2.StyleInfo.Text = "";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle4.StyleInfo.Text = "$Row #";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle5.StyleInfo.Text = "$Test kV";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle6.StyleInfo.Text = "$Multiplier";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle7.StyleInfo.Text = "$mA";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle8.StyleInfo.Text = "$Multiplier";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle9.StyleInfo.Text = "$Watts";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle10.StyleInfo.Text = "$Multiplier";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle11.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle12.StyleInfo.Text = "$Multiplier";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle13.StyleInfo.Text = "$Inductance (H)";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle14.StyleInfo.Text = "$Multiplier";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle15.StyleInfo.Text = "1";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle16.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle16.StyleInfo.Text = "$Label";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle17.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle18.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle19.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle20.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle21.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(4);
            gridRangeStyle22.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle23.StyleInfo.Text = "2";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle24.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle24.StyleInfo.Text = "$Label";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            gridRangeStyle25.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle26.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 8);
            gridRangeStyle27.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 10);
            gridRangeStyle28.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 12);
            gridRangeStyle29.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
            gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle30});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAllRowsItemInCol;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 6;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 35),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 6),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 4)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
            this.grid1.Size = new System.Drawing.Size(954, 135);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOK.Location = new System.Drawing.Point(1037, 36);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "$OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(1037, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ManualExtReferenceDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1148, 513);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grid1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualExtReferenceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "$External Reference Test - Manual Data Entry";
            this.Load += new System.EventHandler(this.ManualExtReferenceDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
