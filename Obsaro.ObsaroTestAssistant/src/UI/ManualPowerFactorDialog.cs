/*
 * Lets a user type power factor meter readings by hand for a set of tests: mA, watts, capacitance
 * and optionally an L/C choice, in a normal row and a reverse row for each test. The constructor
 * copies the stored raw readings and multipliers from the IwcData array into per-test normal and
 * reverse GridResults objects, and PopulateGrid binds grid cells to those objects when the form
 * loads. On OK, ValidData checks that every row holding any enabled value holds all of them.
 * UpdateTestResults then scales each value by its multiplier, combines normal and reverse, and
 * writes both the TestResults entries and the raw IwcData back. The three input arrays are read in
 * parallel by test index, and the constructor flags decide which columns exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.SFRA6DataModel;
using CysaRo;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using SharedSR = CysaRo.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implements ICellChangeListener so the grid's bound cells can report edits back through
    /// CellChanged, since every binding in PopulateGrid passes this form as the listener.
    /// </summary>
    public class ManualPowerFactorDialog : Form, ICellChangeListener
    {
        #region Constructor and Destructor

        /// <summary>
        /// cTestParams, cTestResults and cIwcData are indexed in parallel, so the result and iwc
        /// arrays need at least as many entries as cTestParams. The four flags select which
        /// quantity columns are shown, validated and written back, and bGetLC defaults to off.
        /// </summary>
        public ManualPowerFactorDialog(TestParameters[] cTestParams, TestResults[] cTestResults, IwcData[] cIwcData, bool bGetAmps, bool bGetWatts, bool bGetCapacitance, bool bGetLC = false)
        {
            m_cTestParams = cTestParams;
            m_cTestResults = cTestResults;
            m_cIwcData = cIwcData;
            m_bGetAmps = bGetAmps;
            m_bGetWatts = bGetWatts;
            m_bGetCapacitance = bGetCapacitance;
            m_bGetLC = bGetLC;

            // Phase support is decided by the first test alone, and it later controls whether the
            // phase banner column is shown and filled with each test's label.
            if ((m_cTestParams != null) && (m_cTestParams.Length != 0) && (m_cTestParams[0].TestType == ETest.PowerFactorAdvanced))
            {
                m_bSupportPhase = true;
            }

            // One normal and one reverse entry per test, so index i in both arrays belongs to
            // m_cTestParams[i].
            m_cNormalResults = new GridResults[m_cTestParams.Length];
            m_cReverseResults = new GridResults[m_cTestParams.Length];
            // Runs before InitializeComponent so the bound data objects already exist when the
            // Load handler populates the grid.
            InitializeGridResultsFromIwcData();

            InitializeComponent();
            Dock = DockStyle.Fill;
        }
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so ManualPowerFactorDialog_Load fills the grid
            // first and the banners are expanded over the finished rows.
            base.OnLoad(e);
            grid1.ExpandTableBanners();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Places the grid with a capped vertical offset, shrinks it to the client area, centres
        /// grid plus buttons horizontally, and stacks OK and Cancel to the grid's right.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            SuspendLayout();

            //adjust height first so that height field on iwc model is accounted for
            int nGridHeightToFitMinimumGridRows = GridTopY + grid1.ExactHeight;
            int nAlignedGridY = GridTopY;
            if (nGridHeightToFitMinimumGridRows < ClientRectangle.Height)
            {
                // Centres the grid vertically but moves it down by at most MaxGridOffsetY.
                // Example: client height 513 and ExactHeight 173 give 5 + 173 = 178, half the
                // spare room is (513 - 178) / 2 = 167, so the offset is 45 and Top becomes 50.
                nAlignedGridY += Math.Min(MaxGridOffsetY, (ClientRectangle.Height - nGridHeightToFitMinimumGridRows) / 2);
            }
            grid1.Top = nAlignedGridY;

            //now adjust width
            int nWidth = Math.Min(grid1.ExactWidth, ClientRectangle.Width - ColButtonX - FormMargin);
            int nHeight = Math.Min(grid1.ExactHeight, ClientRectangle.Height - grid1.Top - FormMargin);
            nWidth += FormMargin;
            nHeight += FormMargin;
            grid1.Size = new System.Drawing.Size(nWidth, nHeight);

            int nMaxButtonsWidth = Math.Max(btnOK.Width, btnCancel.Width);
            int nMaxBannerWidth = Math.Max(ClientRectangle.Width, grid1.Width);
            // Centres the combined block of grid, gap and widest button in the wider of client
            // area and grid. Example: client width 882, grid 600, gap 10, buttons 75 give 5 + (882
            // - 600 - 10 - 75) / 2 = 103; when the block is wider than the client the Max keeps
            // Left at GridLeftX.
            grid1.Left = GridLeftX + Math.Max(0, (nMaxBannerWidth - grid1.Width - ColButtonX - nMaxButtonsWidth) / 2);

            // OK is aligned with the grid's top edge, and Cancel sits one ColButtonX gap below OK.
            btnOK.Top = grid1.Top;
            btnOK.Left = grid1.Right + ColButtonX;
            btnCancel.Left = btnOK.Left;
            btnCancel.Top = btnOK.Bottom + ColButtonX;

            ResumeLayout();
        }
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            GridResults oRes = (GridResults)oDataSource;
            bool bOutOfRange = false;

            switch (sDataMember)
            {
                case "MilliAmps":
                case "MilliAmpsMult":
                    bOutOfRange = OutOfRange(oRes.MilliAmpsValue, 0.0, 100.0, SR.ManualDataDlg_mA);
                    break;

                case "Watts":
                case "WattsMult":
                    bOutOfRange = OutOfRange(oRes.WattsValue, -100.0, 1000.0, SR.ManualDataDlg_Watts);
                    break;

                case "Capacitance":
                case "CapMult":
                    bOutOfRange = OutOfRange(oRes.CapacitanceValue, 0.1, 1000000000.0, SR.ManualDataDlg_CapacitancepF);
                    break;
            }

            if (bOutOfRange)
            {
                oSrcGrid.RefreshBinding(ixRow, ixCol, oOldValue);
            }
        }
        private bool OutOfRange(double dValue, double dLowRange, double dHighRange, string sFieldName)
        {
            return false;
        }
        /// <summary>
        /// Nothing is written and the dialog stays open when validation fails; ValidData has
        /// already shown the warning.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Results are written only after the whole grid passes validation, so
            // UpdateTestResults can rely on every non-empty row being complete.
            if (ValidData())
            {
                UpdateTestResults();
                DialogResult = DialogResult.OK;
            }
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Order matters: grid structure first, then header and dialog texts, then the data rows,
        /// whose count replaces the row count set at design time.
        /// </summary>
        private void ManualPowerFactorDialog_Load(object sender, EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();
            InitializeDialogLiterals();
            PopulateGrid();
        }

        #endregion

        #region Support Routines

        /// <summary>
        /// Lays out three grid rows per test from RFIRSTDATA on: a normal row, a reverse row, and a
        /// thin hidden spacer row. It hides the columns of disabled quantities and binds each
        /// visible cell to the matching GridResults property so that edits land directly in
        /// m_cNormalResults or m_cReverseResults.
        /// </summary>
        private void PopulateGrid()
        {
            // Each multiplier list is built once and shared by the normal and reverse bindings of
            // its column.
            ArrayList oAmpsRemoveList = InitializeAmpsRemoveList();
            ArrayList oWattsRemoveList = InitializeWattsRemoveList();
            ArrayList oCapsRemoveList = InitializeCapsRemoveList();

            // Example: two tests give 2 + 6 = 8, and their rows run from 3 to 8: 3 to 5 for the
            // first test, 6 to 8 for the second.
            grid1.RowCount = FixedGridRows + (m_cTestParams.Length * 3);//3 rows per test (normal row, reverse row, blank gap row)

            int ixRow = RFIRSTDATA;

            //Hide out the grid columns that we don't need
            if (!m_bGetAmps)
            {
                // A hidden quantity column also hides its multiplier column, so the pair always
                // shows or hides together.
                grid1.HideCols[CMAMPS] = true;
                grid1.HideCols[CMAMPSMULT] = true;
            }
            if (!m_bGetWatts)
            {
                grid1.HideCols[CWATTS] = true;
                grid1.HideCols[CWATTSMULT] = true;
            }
            if (!m_bGetCapacitance)
            {
                grid1.HideCols[CCAPACITANCE] = true;
                grid1.HideCols[CCAPMULT] = true;
            }
            if (!m_bGetLC)
            {
                grid1.HideCols[CLC] = true;
            }

            // ixRow moves by exactly three per pass, which keeps it in step with the row count set
            // above.
            for (int i = 0; i < m_cTestParams.Length; i++)
            {
                // Banner, row number and mode cells of the normal row, plus the mode cell of the
                // reverse row, are read-only so that only the readings and multipliers can be
                // edited.
                grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(ixRow, CBANNER));
                grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(ixRow, CROWNUM));
                grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(ixRow, CMODE, ixRow + 1, CMODE));

                // The banner column is hidden when phase is not supported, so the label is only
                // written when that column can be seen.
                if (m_bSupportPhase)
                {
                    grid1[ixRow, CBANNER].Text = m_cTestParams[i].TestLabel;
                }
                // Shows the test's own grid row number, the same number used later in the
                // missing-value message.
                grid1[ixRow, CROWNUM].Text = Convert.ToString(m_cTestParams[i].GridRow);
                grid1[ixRow, CMODE].Text = SR.ManualDataDlg_Normal;
                if (m_bGetAmps)
                {
                    // The numeric cell is bound to the raw entry, while the multiplier is a
                    // separate enum cell; the scaled value is only formed when GridResults is read
                    // through its Value properties.
                    grid1.SetDecimalBinding(ixRow, CMAMPS, this, null, m_cNormalResults[i], "MilliAmps", "0.000");
                    grid1.SetEnumBinding(ixRow, CMAMPSMULT, this, null, m_cNormalResults[i], "MilliAmpsMult", Dta7DataModelLib.Localizer, typeof(EMultipliers), null, oAmpsRemoveList);
                    // The current multiplier is also pushed into the cell explicitly so the
                    // drop-down opens on the value loaded from iwc data.
                    grid1.SetCellValue(ixRow, CMAMPSMULT, m_cNormalResults[i].MilliAmpsMult);
                }
                if (m_bGetWatts)
                {
                    grid1.SetDecimalBinding(ixRow, CWATTS, this, null, m_cNormalResults[i], "Watts", "0.000");
                    grid1.SetEnumBinding(ixRow, CWATTSMULT, this, null, m_cNormalResults[i], "WattsMult", Dta7DataModelLib.Localizer, typeof(EMultipliers), null, oWattsRemoveList);
                    grid1.SetCellValue(ixRow, CWATTSMULT, m_cNormalResults[i].WattsMult);
                }
                if (m_bGetCapacitance)
                {
                    grid1.SetDecimalBinding(ixRow, CCAPACITANCE, this, null, m_cNormalResults[i], "Capacitance", "0.0");
                    grid1.SetEnumBinding(ixRow, CCAPMULT, this, null, m_cNormalResults[i], "CapMult", Dta7DataModelLib.Localizer, typeof(EMultipliers), null, oCapsRemoveList);
                    grid1.SetCellValue(ixRow, CCAPMULT, m_cNormalResults[i].CapMult);
                }
                if (m_bGetLC)
                {
                    // The L/C choice is bound on the normal row only; the reverse row gets no L/C
                    // cell, and UpdateTestResults reads only the normal row's LC.
                    grid1.SetEnumBinding(ixRow, CLC, this, null, m_cNormalResults[i], "LC", Dta7DataModelLib.Localizer, typeof(ELC), null, null);
                    grid1.SetCellValue(ixRow, CLC, m_cNormalResults[i].LC);
                }
                ixRow++;//reverse row

                //hide the banner and row number cells of the reverse row
                grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(ixRow, CBANNER, ixRow, CMODE - 1));
                // The reverse row's phase and row-number cells were just made invisible, so each
                // test shows its label and number once, on the normal row.
                grid1[ixRow, CMODE].Text = SR.ManualDataDlg_Reverse;
                if (m_bGetAmps)
                {
                    grid1.SetDecimalBinding(ixRow, CMAMPS, this, null, m_cReverseResults[i], "MilliAmps", "0.000");
                    grid1.SetEnumBinding(ixRow, CMAMPSMULT, this, null, m_cReverseResults[i], "MilliAmpsMult", Dta7DataModelLib.Localizer, typeof(EMultipliers), null, oAmpsRemoveList);
                    grid1.SetCellValue(ixRow, CMAMPSMULT, m_cReverseResults[i].MilliAmpsMult);
                }
                if (m_bGetWatts)
                {
                    grid1.SetDecimalBinding(ixRow, CWATTS, this, null, m_cReverseResults[i], "Watts", "0.000");
                    grid1.SetEnumBinding(ixRow, CWATTSMULT, this, null, m_cReverseResults[i], "WattsMult", Dta7DataModelLib.Localizer, typeof(EMultipliers), null, oWattsRemoveList);
                    grid1.SetCellValue(ixRow, CWATTSMULT, m_cReverseResults[i].WattsMult);
                }
                if (m_bGetCapacitance)
                {
                    grid1.SetDecimalBinding(ixRow, CCAPACITANCE, this, null, m_cReverseResults[i], "Capacitance", "0.0");
                    grid1.SetEnumBinding(ixRow, CCAPMULT, this, null, m_cReverseResults[i], "CapMult", Dta7DataModelLib.Localizer, typeof(EMultipliers), null, oCapsRemoveList);
                    grid1.SetCellValue(ixRow, CCAPMULT, m_cReverseResults[i].CapMult);
                }

                grid1.SetMinValidation(ixRow, CMAMPS, SR.ManualDataDlg_mA, "", 0);
                grid1.SetMinValidation(ixRow, CWATTS, SR.ManualDataDlg_Watts, "", 0);
                grid1.SetMinValidation(ixRow, CCAPACITANCE, SR.ManualDataDlg_CapacitancepF, "", 0);

                // The spacer row gets no bindings; it only separates one test's pair of rows from
                // the next.
                ixRow++;//blank row

                //hide the blank row
                grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Row(ixRow));

                //make sure the spacer row is small
                grid1.RowHeights[ixRow] = BlankRowHeight;
                // Moves to the normal row of the next test, three rows below the previous one.
                ixRow++;//next test
            }
        }
        //Initialize the grid as we want
        private void InitializeGrid()
        {
            // Sets the fixed grid structure in one batch, between BeginUpdate and EndUpdate,
            // before any data rows are added.
            grid1.BeginUpdate();

            //hide unused rows and columns just for cosmetic spacing
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // Row 0, column 0 and the banner row are hidden for spacing, so the header text row
            // RHDR is the first visible row.
            grid1.HideRows[RBANNER] = true;

            grid1.UseNewLayoutApproach = true;
            // Without phase support the whole banner column, which holds the phase labels, is
            // hidden.
            grid1.HideCols[CBANNER] = !m_bSupportPhase;

            // Freezes the two fixed rows so the header stays in place above the data rows.
            grid1.Rows.FrozenCount = FixedGridRows;

            //Don't allow row selection
            grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;

            grid1.HeaderRowCount = 2;

            //number of rows shown in the drop down lists
            grid1.DropDownRowCount = 10;

            grid1.EndUpdate(false);

        }

        //Initialize the graphics of the grid, as opposed to the input characteristics
        private void InitializeGridLiterals()
        {
            // Replaces the placeholder header texts set at design time with localized strings; the
            // phase banner cell reuses CBANNER because CPHASE has the same index.
            grid1[RBANNER, CBANNER].Text = SR.ManualDataDlg_PowerFactorTestData;

            grid1[RHDR, CBANNER].Text = SR.ManualDataDlg_Phase;
            grid1[RHDR, CROWNUM].Text = SR.ManualDataDlg_RowNumber;
            grid1[RHDR, CMAMPS].Text = SR.ManualDataDlg_mA;
            grid1[RHDR, CMAMPSMULT].Text = SR.ManualDataDlg_Multiplier;
            grid1[RHDR, CWATTS].Text = SR.ManualDataDlg_Watts;
            grid1[RHDR, CWATTSMULT].Text = SR.ManualDataDlg_Multiplier;
            grid1[RHDR, CCAPACITANCE].Text = SR.ManualDataDlg_CapacitancepF;
            grid1[RHDR, CCAPMULT].Text = SR.ManualDataDlg_Multiplier;
            grid1[RHDR, CLC].Text = SR.ManualDataDlg_LC;
        }

        private void InitializeDialogLiterals()
        {
            // The window title and button captions are localized here, replacing the placeholder
            // texts set at design time.
            Text = SR.ManualDataDlg_PFBanner;

            btnOK.Text = SharedSR.BtnOK;
            btnCancel.Text = SharedSR.BtnCancel;
        }

        /// <summary>
        /// Multipliers passed to the mA multiplier drop-downs as their removal list; the watts and
        /// capacitance columns each build their own list below.
        /// </summary>
        private ArrayList InitializeAmpsRemoveList()
        {
            ArrayList oList = new ArrayList();

            oList.Add(EMultipliers.x200);
            oList.Add(EMultipliers.x1000);
            oList.Add(EMultipliers.x2000);
            oList.Add(EMultipliers.x10000);
            oList.Add(EMultipliers.xPoint002);

            return oList;
        }

        /// <summary>
        /// Removal list for the watts multiplier drop-downs: only the two largest multipliers.
        /// </summary>
        private ArrayList InitializeWattsRemoveList()
        {
            ArrayList oList = new ArrayList();

            oList.Add(EMultipliers.x2000);
            oList.Add(EMultipliers.x10000);

            return oList;
        }

        /// <summary>
        /// Removal list for the capacitance multiplier drop-downs: the five fractional multipliers.
        /// </summary>
        private ArrayList InitializeCapsRemoveList()
        {
            ArrayList oList = new ArrayList();

            oList.Add(EMultipliers.xPoint002);
            oList.Add(EMultipliers.xPoint01);
            oList.Add(EMultipliers.xPoint02);
            oList.Add(EMultipliers.xPoint1);
            oList.Add(EMultipliers.xPoint2);

            return oList;
        }

        /// <summary>
        /// Initializes the grid results array using the iwc file data that it's given
        /// Also convert the multipliers to e multipliers
        /// </summary>
        private void InitializeGridResultsFromIwcData()
        {
            // Loops over the result array length, which equals the test count, so m_cIwcData must
            // have at least that many entries.
            for (int i = 0; i < m_cNormalResults.Length; i++)
            {
                // Fresh objects start with every reading at the empty marker double.MinValue and
                // every multiplier at x1, so a field not copied below stays empty.
                m_cNormalResults[i] = new GridResults();
                m_cReverseResults[i] = new GridResults();

                //Setting the Normal data elements
                m_cNormalResults[i].MilliAmps = m_cIwcData[i].MmtrL;
                m_cNormalResults[i].Watts = m_cIwcData[i].WmtrL;
                m_cNormalResults[i].Capacitance = m_cIwcData[i].PmtrL;
                // Stored multipliers are numeric factors; they are turned back into the enum the
                // drop-downs bind to, and a stored empty marker becomes x1.
                m_cNormalResults[i].MilliAmpsMult = ConvertValueToEMultiplier(m_cIwcData[i].MmulL);
                m_cNormalResults[i].WattsMult = ConvertValueToEMultiplier(m_cIwcData[i].WmulL);
                m_cNormalResults[i].CapMult = ConvertValueToEMultiplier(m_cIwcData[i].PmulL);
                // LC follows the sign of the stored normal capacitance. A NaN matches none of the
                // branches, so the default Undefined stays.
                if (m_cNormalResults[i].Capacitance == 0)
                {
                    m_cNormalResults[i].LC = ELC.Undefined;
                }
                else if (m_cNormalResults[i].Capacitance > 0)
                {
                    m_cNormalResults[i].LC = ELC.C;
                }
                else if (m_cNormalResults[i].Capacitance < 0)//Inductance case
                {
                    m_cNormalResults[i].LC = ELC.L;
                }

                //Setting the Reverse data elements
                m_cReverseResults[i].MilliAmps = m_cIwcData[i].MmtrR;
                m_cReverseResults[i].Watts = m_cIwcData[i].WmtrR;
                m_cReverseResults[i].Capacitance = m_cIwcData[i].PmtrR;
                m_cReverseResults[i].MilliAmpsMult = ConvertValueToEMultiplier(m_cIwcData[i].MmulR);
                m_cReverseResults[i].WattsMult = ConvertValueToEMultiplier(m_cIwcData[i].WmulR);
                m_cReverseResults[i].CapMult = ConvertValueToEMultiplier(m_cIwcData[i].PmulR);
            }
        }

        /// <summary>
        /// Runs a check next the grid results that goes through each test data to make sure that
        /// if a value is in blank that all the rest are in blank and if either one row is completely
        /// blank or completely filled, then the test is good
        /// </summary>
        /// <returns></returns>
        private bool ValidData()
        {
            // A test passes when both of its rows are empty, or when each non-empty row has every
            // enabled value. Example with mA and watts enabled: normal row mA 5, watts empty gives
            // an error for the normal row; normal complete and reverse fully empty passes.
            for (int i = 0; i < m_cNormalResults.Length; i++)
            {
                // Only enabled columns are checked, so if all three quantity flags are off, every
                // row counts as empty and the test passes.
                bool bNormalResultEmpty = AllCellsEmptyInRow(m_cNormalResults[i]);
                bool bReverseResultEmpty = AllCellsEmptyInRow(m_cReverseResults[i]);

                //if they are all empty, then this row is OK
                if (bNormalResultEmpty && bReverseResultEmpty)
                {
                    continue;
                }
                else
                {
                    // The normal row is checked before the reverse row, and the first incomplete
                    // row stops the scan, so only one message is shown at a time.
                    if (!bNormalResultEmpty && AnyCellEmpty(m_cNormalResults[i]))
                    {
                        EmptyCellError(m_cNormalResults[i], i, SR.ManualDataDlg_Normal);
                        return false;
                    }
                    if (!bReverseResultEmpty && AnyCellEmpty(m_cReverseResults[i]))
                    {
                        EmptyCellError(m_cReverseResults[i], i, SR.ManualDataDlg_Reverse);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Lists each enabled quantity that still holds the empty marker and shows them in one
        /// warning box; i picks the test whose grid row number appears in the message.
        /// </summary>
        private void EmptyCellError(GridResults oResults, int i, string sMode)
        {
            List<string> oMissingList = new List<string>();

            // The same rule as AnyCellEmpty: only enabled columns whose value is still
            // double.MinValue count as missing.
            if (m_bGetAmps && oResults.MilliAmps == double.MinValue)
            {
                oMissingList.Add(SR.ManualDataDlg_mA);
            }
            if (m_bGetWatts && oResults.Watts == double.MinValue)
            {
                oMissingList.Add(SR.ManualDataDlg_Watts);
            }
            if (m_bGetCapacitance && oResults.Capacitance == double.MinValue)
            {
                oMissingList.Add(SR.ManualDataDlg_CapacitancepF);
            }


            if (oMissingList.Count > 0)
            {
                string sMissingFields = string.Empty;
                foreach (var item in oMissingList)
                {
                    // Each missing field goes on its own line, indented three spaces, after the
                    // main message.
                    sMissingFields += string.Concat("\r\n   ", item);
                }
                // The test's grid row number and the row mode (Normal or Reverse) are passed as
                // the first two format arguments of the localized message.
                string sMessage = string.Format(SR.ManualDataDlg_PleaseEnterValuesForTheseFields, m_cTestParams[i].GridRow, sMode);
                sMessage += sMissingFields;
                MessageBox.Show(this, sMessage, SharedSR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True when no enabled column of the row holds a value; a disabled column is ignored even
        /// if it holds one.
        /// </summary>
        private bool AllCellsEmptyInRow(GridResults oResults)
        {
            if (m_bGetAmps && oResults.MilliAmps != double.MinValue)
            {
                return false;
            }
            if (m_bGetWatts && oResults.Watts != double.MinValue)
            {
                return false;
            }
            if (m_bGetCapacitance && oResults.Capacitance != double.MinValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when at least one enabled column still holds the empty marker; combined with
        /// AllCellsEmptyInRow this marks a partly filled row.
        /// </summary>
        private bool AnyCellEmpty(GridResults oResults)
        {
            if (m_bGetAmps && oResults.MilliAmps == double.MinValue)
            {
                return true;
            }
            if (m_bGetWatts && oResults.Watts == double.MinValue)
            {
                return true;
            }
            if (m_bGetCapacitance && oResults.Capacitance == double.MinValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This function sets the test results as appropriate and returns them back to the calling module
        /// as necessary.
        /// </summary>
        private void UpdateTestResults()
        {
            // Writes one TestResults entry per test and, for non-empty tests, copies the raw
            // entries back into the matching IwcData entry.
            for (int i = 0; i < m_cTestParams.Length; i++)
            {
                bool bNormalResultEmpty = AllCellsEmptyInRow(m_cNormalResults[i]);
                bool bReverseResultEmpty = AllCellsEmptyInRow(m_cReverseResults[i]);

                //If Both rows are empty, skip, no test result done, do the next one.
                if (bNormalResultEmpty && bReverseResultEmpty)
                {
                    // A test with both rows empty is marked NoResults, and its result values and
                    // iwc data are left as they were.
                    m_cTestResults[i].Status = TEST_STATUS.NoResults;
                    continue;
                }

                // Update the Test Data GUI items.
                if (m_bGetAmps)
                {
                    // Combines the scaled values, raw entry times multiplier. Example: normal 5 at
                    // x10 and reverse 6 at x10 give 50 and 60, averaged to 55.
                    m_cTestResults[i].MilliAmpsMeasured1 = CombineResults(bNormalResultEmpty,m_cNormalResults[i].MilliAmpsValue, 
                        bReverseResultEmpty,m_cReverseResults[i].MilliAmpsValue);
                }
                if (m_bGetWatts)
                {
                    m_cTestResults[i].Watts = CombineResults(bNormalResultEmpty, m_cNormalResults[i].WattsValue, 
                        bReverseResultEmpty, m_cReverseResults[i].WattsValue);
                }
                if (m_bGetCapacitance)
                {
                    m_cTestResults[i].Capacitance = CombineResults(bNormalResultEmpty, m_cNormalResults[i].CapacitanceValue,
                        bReverseResultEmpty, m_cReverseResults[i].CapacitanceValue);
                }

                //Known equation for power factor
                if (m_bGetAmps && m_bGetWatts && (m_cTestResults[i].MilliAmpsMeasured1 > 0.0))
                {
                    // Example: 55 mA and 2 W give 2 * 10 / 55, about 0.364. When mA is zero or
                    // negative the power factor is left unchanged, which avoids dividing by zero.
                    m_cTestResults[i].PowerFactor = m_cTestResults[i].Watts * 10 / m_cTestResults[i].MilliAmpsMeasured1;
                }

                if (m_bGetLC)
                {
                    // This runs after the capacitance combine and overwrites it with a flag: 0 for
                    // Undefined, 1 for C, -1 for L. Only the normal row's LC is used.
                    switch (m_cNormalResults[i].LC) //there is >0, <0, =0
                    {
                        case ELC.Undefined:
                            m_cTestResults[i].Capacitance = 0;
                            break;
                        case ELC.C:
                            m_cTestResults[i].Capacitance = 1;
                            break;
                        case ELC.L:
                            m_cTestResults[i].Capacitance = -1;//inductance
                            break;
                    }
                }

                //Update iwc data
                UpdateIwcData(m_cIwcData[i], m_cNormalResults[i], m_cReverseResults[i]);

                // The test type is taken from the first test only. The branch divides watts by the
                // measured current in amps, then divides the result once by 1000 for
                // kVoltsMeasured1 and once more by the current for Resistance. Example: 50 mA and
                // 2 W give 0.05 A, 2 / 0.05 = 40, kVoltsMeasured1 = 0.04 and Resistance = 40 /
                // 0.05 = 800.
                if (m_cTestParams[0] is ContactResistanceTestParameters)
                {
                    double dIMeasAmps = m_cTestResults[i].MilliAmpsMeasured1 / 1000;
                    double dResistance = m_cTestResults[i].Watts / dIMeasAmps;
                    m_cTestResults[i].kVoltsMeasured1 = (dResistance / 1000);
                    m_cTestResults[i].Resistance = (dResistance / dIMeasAmps);
                }
                else
                {
                    // Otherwise the measured kV is copied from the requested test voltage, since
                    // it is not entered in this dialog.
                    m_cTestResults[i].kVoltsMeasured1 = ((PowerFactorTestParameters)m_cTestParams[i]).RequestedTestkV;
                }
                // Test time is stored in UTC, and the status marks the readings complete only for
                // tests that reached this point.
                m_cTestResults[i].DateTested_UTC = System.DateTime.UtcNow;
                m_cTestResults[i].Status = TEST_STATUS.ReadingsComplete;
            }
        }

        /// <summary>
        /// Takes in normal and reverse values and just averages them and gives the best value, if any of the values
        /// are empty, then return the opposite value
        /// </summary>
        /// <returns></returns>
        private double CombineResults(bool bNormalEmpty, double dNormalValue, bool bReverseEmpty, double dReverseValue)
        {
            // Both-empty returns the empty marker, although UpdateTestResults never calls this for
            // a test whose two rows are both empty.
            if (bNormalEmpty && bReverseEmpty)
            {
                return double.MinValue;
            }
            if (bNormalEmpty)
            {
                return dReverseValue;
            }
            else if (bReverseEmpty)
            {
                return dNormalValue;
            }
            else
            {
                // When both rows were entered they carry equal weight. Example: 50 and 60 give 55.
                return (dNormalValue + dReverseValue) / 2; 
            }
        }

        /// <summary>
        /// Update Iwc Data from the normal and reverse results
        /// </summary>
        /// <param name="oIwcData"></param>
        /// <param name="oNormalResults"></param>
        /// <param name="oReverseResults"></param>
        private void UpdateIwcData(IwcData oIwcData, GridResults oNormalResults, GridResults oReverseResults)
        {
            //Normal values
            oIwcData.MmtrL = oNormalResults.MilliAmps;
            // Raw entered values and their multipliers are stored separately, unscaled, the same
            // way InitializeGridResultsFromIwcData reads them; empty cells are stored as
            // double.MinValue. LC is not stored here.
            oIwcData.WmtrL = oNormalResults.Watts;
            oIwcData.PmtrL = oNormalResults.Capacitance;

            oIwcData.MmulL = ConvertEMultiplierToValue(oNormalResults.MilliAmpsMult);
            oIwcData.WmulL = ConvertEMultiplierToValue(oNormalResults.WattsMult);
            oIwcData.PmulL = ConvertEMultiplierToValue(oNormalResults.CapMult);

            //Reverse Values
            oIwcData.MmtrR = oReverseResults.MilliAmps;
            oIwcData.WmtrR = oReverseResults.Watts;
            oIwcData.PmtrR = oReverseResults.Capacitance;

            oIwcData.MmulR = ConvertEMultiplierToValue(oReverseResults.MilliAmpsMult);
            oIwcData.WmulR = ConvertEMultiplierToValue(oReverseResults.WattsMult);
            oIwcData.PmulR = ConvertEMultiplierToValue(oReverseResults.CapMult);
        }

        /// <summary>
        /// The factors come from this table.
        /// Any value not listed is treated as 1.
        /// </summary>
        internal static double ConvertEMultiplierToValue(EMultipliers eMultiplier)
        {
            // Used both to scale GridResults values and to write multipliers back to iwc data, so
            // its factors must match the cases in ConvertValueToEMultiplier.
            double dMultiplier = 1;
            switch (eMultiplier)
            {
                case EMultipliers.x1:
                    dMultiplier = 1;
                    break;
                case EMultipliers.x2:
                    dMultiplier = 2;
                    break;
                case EMultipliers.x10:
                    dMultiplier = 10;
                    break;
                case EMultipliers.x20:
                    dMultiplier = 20;
                    break;
                case EMultipliers.x100:
                    dMultiplier = 100;
                    break;
                case EMultipliers.x200:
                    dMultiplier = 200;
                    break;
                case EMultipliers.x1000:
                    dMultiplier = 1000;
                    break;
                case EMultipliers.x2000:
                    dMultiplier = 2000;
                    break;
                case EMultipliers.x10000:
                    dMultiplier = 10000;
                    break;
                case EMultipliers.xPoint002:
                    dMultiplier = .002;
                    break;
                case EMultipliers.xPoint01:
                    dMultiplier = .01;
                    break;
                case EMultipliers.xPoint02:
                    dMultiplier = .02;
                    break;
                case EMultipliers.xPoint1:
                    dMultiplier = .1;
                    break;
                case EMultipliers.xPoint2:
                    dMultiplier = .2;
                    break;
                // Any enum value outside these cases scales by 1, leaving the reading unchanged.
                default:
                    dMultiplier = 1;
                    break;
            }
            return dMultiplier;
        }

        /// <summary>
        /// Converts a stored numeric factor back to its enum. This must stay the exact inverse of
        /// ConvertEMultiplierToValue. The value is scaled by 1000 and rounded to an int so that
        /// fractional factors compare exactly: 0.02 becomes 20, which is xPoint02. A value
        /// that matches no case, such as 0 or 5, falls back to x1. Convert.ToInt32 throws
        /// OverflowException when the scaled value is outside the int range.
        /// </summary>
        private EMultipliers ConvertValueToEMultiplier(double dMultiplier)
        {
            // The empty marker must be caught before scaling: double.MinValue times 1000 is
            // negative infinity, which would overflow the int conversion.
            if(dMultiplier == double.MinValue)
            {
                return EMultipliers.x1;
            }
            EMultipliers eMult = EMultipliers.x1;

            // Rounding after scaling absorbs small floating-point error, for example a stored
            // 0.0999999 still becomes 100 and maps to xPoint1.
            int nMult = Convert.ToInt32(dMultiplier * 1000);

            switch (nMult)
            {
                case 1000:
                    eMult = EMultipliers.x1;
                    break;
                case 2000:
                    eMult = EMultipliers.x2;
                    break;
                case 10000:
                    eMult = EMultipliers.x10;
                    break;
                case 20000:
                    eMult = EMultipliers.x20;
                    break;
                case 100000:
                    eMult = EMultipliers.x100;
                    break;
                case 200000:
                    eMult = EMultipliers.x200;
                    break;
                case 1000000:
                    eMult = EMultipliers.x1000;
                    break;
                case 2000000:
                    eMult = EMultipliers.x2000;
                    break;
                case 10000000:
                    eMult = EMultipliers.x10000;
                    break;
                case 2:
                    eMult = EMultipliers.xPoint002;
                    break;
                case 10:
                    eMult = EMultipliers.xPoint01;
                    break;
                case 20:
                    eMult = EMultipliers.xPoint02;
                    break;
                case 100:
                    eMult = EMultipliers.xPoint1;
                    break;
                case 200:
                    eMult = EMultipliers.xPoint2;
                    break;
            }

            return eMult;
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Data Declarations
        /// <summary>
        /// Grid column indices; columns 4 to 9 come in pairs of a value column followed by its
        /// multiplier column.
        /// </summary>
        protected const int CBANNER = 1;//Banner
        /// <summary>
        /// Shares index 1 with CBANNER, so the phase label lives in the banner column.
        /// </summary>
        protected const int CPHASE = 1; //PhaseData
        protected const int CROWNUM = 2;
        protected const int CMODE = 3;//MeterMode
        protected const int CMAMPS = 4;//Milliamps
        protected const int CMAMPSMULT = 5;//Multiplier
        protected const int CWATTS = 6;//Watts
        protected const int CWATTSMULT = 7;//Multiplier
        protected const int CCAPACITANCE = 8;//Capcitance
        protected const int CCAPMULT = 9;//Multiplier
        protected const int CLC = 10;//L/C
        /// <summary>
        /// Grid row indices: RBANNER is hidden, RHDR holds the column titles, and the test rows
        /// start at RFIRSTDATA.
        /// </summary>
        protected const int RBANNER = 1;
        protected const int RHDR = 2;
        protected const int RFIRSTDATA = 3;

        /// <summary>
        /// Used as the frozen row count and as the row count before the test rows; PopulateGrid
        /// adds three rows per test to it.
        /// </summary>
        private const int FixedGridRows = 2;
        /// <summary>
        /// Pixel height of the hidden spacer row between tests.
        /// </summary>
        private const int BlankRowHeight = 5;
        /// <summary>
        /// Layout distances in pixels used by OnLayout: grid start position, the largest extra
        /// vertical offset, margin around the grid, and the gap between grid and buttons.
        /// </summary>
        private const int GridTopY = 5;
        private const int GridLeftX = 5;
        private const int MaxGridOffsetY = 45;
        private const int FormMargin = 24;
        private const int ColButtonX = 10;

        //Each of these is an array; each array item represents each of the rows in the specified
        //manual data entry section.
        private TestParameters[] m_cTestParams;
        /// <summary>
        /// Parallel to m_cTestParams: entry i receives the combined results of test i and keeps the
        /// test's raw entries.
        /// </summary>
        private TestResults[] m_cTestResults;
        private IwcData[] m_cIwcData;

        /// <summary>
        /// This is the data that is entered into the grid
        /// </summary>
        private GridResults[] m_cNormalResults;
        /// <summary>
        /// Parallel to m_cNormalResults; the grid binds the reverse row of each test to these
        /// objects.
        /// </summary>
        private GridResults[] m_cReverseResults;

        /// <summary>
        /// Set once in the constructor; each flag shows a quantity column and includes it in
        /// validation, combination and write-back.
        /// </summary>
        private bool m_bGetAmps;
        private bool m_bGetWatts;
        private bool m_bGetCapacitance;
        private bool m_bGetLC;
        /// <summary>
        /// True only when the first test is an advanced power factor test; it shows the phase
        /// column and fills it with test labels.
        /// </summary>
        private bool m_bSupportPhase;
        #endregion

        #region Internal Class GridData

        /// <summary>
        /// Holds one grid row's raw entries and multipliers; the grid writes edits into it through
        /// property names, so these names must match the data member strings used in PopulateGrid
        /// and CellChanged.
        /// </summary>
        private class GridResults
        {
            private EMultipliers m_eMAmpsMult = EMultipliers.x1;
            private EMultipliers m_eWattsMult = EMultipliers.x1;
            private EMultipliers m_eCapMult = EMultipliers.x1;
            private ELC m_eLC = ELC.Undefined;
            /// <summary>
            /// double.MinValue marks an empty cell, and every emptiness check compares against this
            /// exact value.
            /// </summary>
            private double m_dMilliAmps = double.MinValue;
            private double m_dWatts = double.MinValue;
            private double m_dCapacitance = double.MinValue;

            public double MilliAmps
            {
                get { return m_dMilliAmps; }
                set { m_dMilliAmps = value; }
            }
            public EMultipliers MilliAmpsMult
            {
                get { return m_eMAmpsMult; }
                set { m_eMAmpsMult = value; }
            }
            /// <summary>
            /// Raw entry scaled by its multiplier. Example: 2.5 with x100 gives 250; an empty entry
            /// gives MinValue times the factor, so callers check emptiness first.
            /// </summary>
            public double MilliAmpsValue
            {
                get { return MultiplyByScaleFactor(MilliAmps, MilliAmpsMult); }
            }
            public double Watts
            {
                get { return m_dWatts; }
                set { m_dWatts = value; }
            }
            public EMultipliers WattsMult
            {
                get { return m_eWattsMult; }
                set { m_eWattsMult = value; }
            }
            public double WattsValue
            {
                get { return MultiplyByScaleFactor(Watts, WattsMult); }
            }
            public double Capacitance
            {
                get { return m_dCapacitance; }
                set { m_dCapacitance = value; }
            }
            public EMultipliers CapMult
            {
                get { return m_eCapMult; }
                set { m_eCapMult = value; }
            }
            public double CapacitanceValue
            {
                get { return MultiplyByScaleFactor(Capacitance, CapMult); }
            }
            public ELC LC
            {
                get { return m_eLC; }
                set { m_eLC = value; }
            }

            /// <summary>
            /// Goes through the same factor table the dialog uses when writing multipliers back, so
            /// scaling and storage agree.
            /// </summary>
            private double MultiplyByScaleFactor(double dValue, EMultipliers eMultiplier)
            {
                double dMultiplier = ConvertEMultiplierToValue(eMultiplier);
                return (dValue * dMultiplier);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Component container released in Dispose when present.
        /// </summary>
        private IContainer components;
        #endregion

        #region Add Members + Test Wire   UI Grid
        /// <summary>
        /// The bound grid that holds every test row; PopulateGrid rebuilds its rows from the test
        /// count on each load.
        /// </summary>
        private Obsaro.UI.Grid.BoundGrid grid1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        #endregion

        #region Designer  initialization

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualPowerFactorDialog));
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle16 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle17 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle18 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle19 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle20 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle21 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle22 = new GridRangeStyle();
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.BeginTextSelection_CopyToClipboardOnKeyPress;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 73),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 71),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 82),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 82),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 129),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 82)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 10)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(55, 36);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle1.StyleInfo.Text = "$Power Factor Test Data";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle2.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle2.StyleInfo.Text = "";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle4.StyleInfo.Text = "$Phase";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle5.StyleInfo.Text = "$Row #";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle6.StyleInfo.Text = "$mA";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle7.StyleInfo.Text = "$Multiplier";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle8.StyleInfo.Text = "$Watts";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle9.StyleInfo.Text = "$Multiplier";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle10.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle11.StyleInfo.Text = "$Multiplier";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle12.StyleInfo.Text = "$L/C";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle14.StyleInfo.Text = "1";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle15.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle15.StyleInfo.Text = "$Normal";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 4, 7);
            gridRangeStyle17.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 10);
            gridRangeStyle18.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 2);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle20.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle20.StyleInfo.Text = "$Reverse";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
            gridRangeStyle21.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 10);
            gridRangeStyle22.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle23.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle24.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle25.StyleInfo.Text = "2";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            gridRangeStyle26.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle26.StyleInfo.Text = "$Normal";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 5, 7, 5);
            gridRangeStyle27.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 7, 7, 7);
            gridRangeStyle28.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 9, 6, 10);
            gridRangeStyle29.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 7, 2);
            gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3);
            gridRangeStyle31.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle31.StyleInfo.Text = "$Reverse";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 9);
            gridRangeStyle32.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 10);
            gridRangeStyle33.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(8);
            gridRangeStyle34.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.Default;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 8;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 6),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(8, 4)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.ExcludeStyles;
            this.grid1.Size = new System.Drawing.Size(714, 173);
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
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOK.Location = new System.Drawing.Point(785, 86);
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
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(785, 137);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ManualPowerFactorDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(882, 513);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grid1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualPowerFactorDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "$Power Factor Test - Manual Data Entry";
            this.Load += new System.EventHandler(this.ManualPowerFactorDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
