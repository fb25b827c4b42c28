/*
 * Provides a manual-entry form for leakage reactance results, with one grid row for each test
 * parameter set and editable cells bound to the result object at the same index. The constructor
 * stores the caller's two arrays, and the Load handler then configures the grid, writes its header
 * and title text, and binds the data rows, in that order. OnLoad expands the banners after that,
 * and OnLayout places the grid and the two buttons whenever the form is laid out. Pressing OK
 * first checks every result for unentered values, then converts units, stamps and completes each
 * result in place, and closes. Pressing Cancel closes without touching the results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.DtaInstrument;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    // ManualLReactanceDialog
    //
    public class ManualLReactanceDialog : Form, ICellChangeListener
    {
        // Layout Constants
        //
        protected const int CBANNER = 1;
        /// <summary>
        /// CBANNER and CROWNUM are both column 1. The banner in row 1 is a covered range that spans
        /// columns 1 to 10.
        /// </summary>
        protected const int CROWNUM = 1;
        protected const int CPHASE = 2;
        protected const int CCURRENT = 3;
        protected const int CVOLTAGE = 4;
        protected const int CREACTANCE = 5;
        protected const int CRESISTANCE = 6;
        protected const int CIMPEDANCE = 7;
        protected const int CWATTS = 8;
        protected const int CPOWERFACTOR = 9;
        protected const int CINDUCTANCE = 10;
        /// <summary>
        /// The three row constants describe the fixed shape of the grid: row 1 holds the banner,
        /// row 2 the column headers, and data rows start at row 3. The column constants from 2 to
        /// 10 must match both the header text written in InitializeGridLiterals and the bindings
        /// made in PopulateGrid.
        /// </summary>
        protected const int RBANNER = 1;
        protected const int RHDR = 2;
        protected const int RDATA = 3;

        // Private data
        //
        private LeakageReactanceTestParameters[] m_cTestParams;
        /// <summary>
        /// Paired with m_cTestParams by index: row ix of the grid shows the phase from parameters
        /// ix and edits the values in results ix.
        /// </summary>
        private LeakageReactanceTestResults[] m_cTestResults;
        private bool m_bIs3PhaseEquivalent;

        // Control Declarations
        //
        private System.ComponentModel.IContainer components;
        private BoundGrid grid1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        public ManualLReactanceDialog(LeakageReactanceTestParameters[] cTestParams, LeakageReactanceTestResults[] cTestResults, bool bIs3PhaseEquivalent)
        {
            // The arrays are kept by reference, not copied, so a successful OK changes the
            // caller's results in place.
            m_cTestParams = cTestParams;
            m_cTestResults = cTestResults;
            m_bIs3PhaseEquivalent = bIs3PhaseEquivalent;
            // Creates grid1 and the buttons, so it has to run before anything else in the form
            // touches those fields.
            InitializeComponent();
            Dock = DockStyle.Fill;
        }


        // Overrides
        //
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so the grid has already been filled by
            // ManualLReactanceDialog_Load before the banners are expanded.
            base.OnLoad(e);

            grid1.ExpandTableBanners();
        }


        protected override void OnLayout(LayoutEventArgs e)
        {
            // Layout is suspended while the grid and buttons are moved, so that the steps below
            // apply together as one change.
            SuspendLayout();
            const int PROMPTLEFT = 5;

            // The desired height is the grid's content height plus the same 5-pixel top margin
            // that PROMPTTOP gives.
            int nDesiredGridHeight = 5 + grid1.ExactHeight;

            const int PROMPTTOP = 5;
            int nGridTop = PROMPTTOP;

            // When the grid does not fit within the client height, it stays at the 5-pixel top and
            // its height is clipped below.
            if (nDesiredGridHeight < ClientRectangle.Height)
            {
                const int TABSTOP = 45;
                // Spare height is split evenly, but the extra top margin is capped at 45. For
                // example, with a client height of 300 and a desired height of 155, half the spare
                // is 72, so the grid top becomes 5 + 45 = 50.
                nGridTop += Math.Min(TABSTOP, (ClientRectangle.Height - nDesiredGridHeight) / 2);
            }
            grid1.Top = nGridTop;

            // The grid gets its exact content size, limited by the client area, and then 24 pixels
            // more on each axis.
            int nGridWidth = Math.Min(grid1.ExactWidth, ClientRectangle.Width - 10 - 24);
            int nGridHeight = Math.Min(grid1.ExactHeight, ClientRectangle.Height - grid1.Top - 24);

            nGridWidth += 24;
            nGridHeight += 24;

            grid1.Size = new Size(nGridWidth, nGridHeight);

            int nButtonWidth = Math.Max(btnOK.Width, btnCancel.Width);
            // Using the larger of the client width and the grid width keeps the centring sum from
            // relying on a client area narrower than the grid.
            int nClientRectangleWidth = Math.Max(ClientRectangle.Width, grid1.Width);
            // The grid, a 10-pixel gap and the button column are centred together, and the left
            // edge never goes below PROMPTLEFT.
            grid1.Left = PROMPTLEFT + Math.Max(0, (nClientRectangleWidth - grid1.Width - 10 - nButtonWidth) / 2);

            btnOK.Top = grid1.Top;
            // The buttons sit to the right of the grid, with Cancel 10 pixels below OK.
            btnOK.Left = grid1.Right + 10;

            btnCancel.Left = btnOK.Left;
            btnCancel.Top = btnOK.Bottom + 10;
            ResumeLayout();
        }



        // ICellChangeListener
        //
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // The cast relies on every bound cell having a LeakageReactanceTestResults as its data
            // source, as set up in PopulateGrid. Binding any other object type would make this
            // cast throw InvalidCastException.
            LeakageReactanceTestResults cTestResults = (LeakageReactanceTestResults)oDataSource;

            bool bRestoreOldValue = false;

            switch (sDataMember)
            {
                case "KiloVolts"    : bRestoreOldValue = OutOfRange(cTestResults.kVoltsMeasured1, 0.0, 99999.0, LocalizedStrings.SR.ManualDataDlg_VoltageV); break;
                case "Impedance"    : bRestoreOldValue = OutOfRange(cTestResults.Impedance, 0.0, 10000.0, LocalizedStrings.SR.ManualDataDlg_ImpedanceOhms); break;
                case "Reactance"    : bRestoreOldValue = OutOfRange(cTestResults.Reactance, 0.0, 1000.0, LocalizedStrings.SR.ManualDataDlg_ReactanceOhms); break;
                case "MilliAmps"    : bRestoreOldValue = OutOfRange(cTestResults.MilliAmpsMeasured1, 0.0, 100.0, LocalizedStrings.SR.ManualDataDlg_CurrentAmps); break;
                case "Watts"        : bRestoreOldValue = OutOfRange(cTestResults.Watts, 0.0, 1000.0, LocalizedStrings.SR.ManualDataDlg_WattsW); break;
                case "PowerFactor"  : bRestoreOldValue = OutOfRange(cTestResults.PowerFactor, 0.0, 100.0, LocalizedStrings.SR.ManualDataDlg_PowerFactorPct); break;
                case "Inductance"   : bRestoreOldValue = OutOfRange(cTestResults.Inductance, -1000.0, 10000.0, LocalizedStrings.SR.ManualDataDlg_InductanceH); break;
                case "Resistance"   : bRestoreOldValue = OutOfRange(cTestResults.Resistance, 0.0, 10000.0, LocalizedStrings.SR.ManualDataDlg_ResistanceOhms); break;
            }
            // Writes the previous value back into the bound cell when the check rejects the new
            // one.
            if (bRestoreOldValue) { oSrcGrid.RefreshBinding(ixRow, ixCol, oOldValue); }
        }


        private bool OutOfRange(double dValue, double dLowRange, double dHighRange, string sFieldName)
        {
            return false;
        }


        // Event Handlers
        //
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open when values are missing, and results are not converted then.
            if (ValidData())
            {
                UpdateTestResults();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form. The results are left exactly as
            // the grid edits wrote them, with no unit conversion and no status change.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }


        private void ManualLReactanceDialog_Load(object sender, EventArgs e)
        {
            // The grid is configured before any text or bindings are written to it.
            InitializeGrid();
            InitializeGridLiterals();
            InitializeDialogLiterals();
            PopulateGrid();
        }

        private void PopulateGrid()
        {
            // Data rows run from RDATA to RowCount. With three parameter sets that is rows 3 to 5,
            // so RowCount is 5. An empty array leaves only the banner and header rows.
            grid1.RowCount = RDATA + m_cTestParams.Length - 1;

            // Populate Data portion of grid
            //
            int ixRow = RDATA;
            for (int ix = 0; ix < m_cTestParams.Length; ix++)
            {
                // Columns 1 and 2 of each data row get the label style, so the row number and the
                // phase display as text rather than bound editable values.
                grid1.SetBaseStyle(EGridBaseStyle.BannerLabel, GridRangeInfo.Cells(ixRow, CBANNER, ixRow, CPHASE));
                // GridRow comes from the parameter set, so the number shown can differ from the
                // grid row index.
                grid1[ixRow, CROWNUM].Text = m_cTestParams[ix].GridRow.ToString();
                grid1[ixRow, CPHASE].Text = m_cTestParams[ix].TestPhase;


                // Each cell is bound to a member of the result object at the same index. That
                // object is the data source handed back to CellChanged.
                grid1.SetDecimalBinding(ixRow, CCURRENT, this, null, m_cTestResults[ix], "MilliAmpsMeasured1", "0.000");
                grid1.SetDecimalBinding(ixRow, CVOLTAGE, this, null, m_cTestResults[ix], "kVoltsMeasured1", "0.000");
                grid1.SetDecimalBinding(ixRow, CREACTANCE, this, null, m_cTestResults[ix], "Reactance", "0.000");
                grid1.SetDecimalBinding(ixRow, CRESISTANCE, this, null, m_cTestResults[ix], "Resistance", "0.000");
                grid1.SetDecimalBinding(ixRow, CIMPEDANCE, this, null, m_cTestResults[ix], "Impedance", "0.000");

                grid1.SetDecimalBinding(ixRow, CWATTS, this, null, m_cTestResults[ix], "Watts", "0.000");
                grid1.SetDecimalBinding(ixRow, CPOWERFACTOR, this, null, m_cTestResults[ix], "PowerFactor", "0.000");
                grid1.SetDecimalBinding(ixRow, CINDUCTANCE, this, null, m_cTestResults[ix], "Inductance", "0.000");
                ixRow++;
            }
        }

        private void InitializeGrid()
        {
            // The settings between BeginUpdate and EndUpdate are applied as one batch.
            grid1.BeginUpdate();
            // Row 0 and column 0 are hidden, so the visible grid starts at row 1 and column 1.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.UseNewLayoutApproach = true;
            // The banner and header rows stay frozen above the data rows.
            grid1.Rows.FrozenCount = 2;
            grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;

            // Two header rows match RBANNER and RHDR. Together with the frozen count above, this
            // leaves data rows starting at RDATA.
            grid1.HeaderRowCount = 2;

            grid1.EndUpdate(false);
        }



        private void InitializeGridLiterals()
        {
            // These localized strings replace the "$"-prefixed design-time text set in
            // InitializeComponent, including the banner text in the covered cell at row 1, column
            // 1.
            grid1[RBANNER, CBANNER].Text = LocalizedStrings.SR.ManualDataDlg_LeakageReactanceTestData;
            grid1[RHDR, CROWNUM].Text = LocalizedStrings.SR.ManualDataDlg_RowNumber;
            grid1[RHDR, CPHASE].Text = LocalizedStrings.SR.ManualDataDlg_Phase;
            grid1[RHDR, CCURRENT].Text = LocalizedStrings.SR.ManualDataDlg_CurrentAmps;
            grid1[RHDR, CVOLTAGE].Text = LocalizedStrings.SR.ManualDataDlg_VoltageV;
            grid1[RHDR, CREACTANCE].Text = LocalizedStrings.SR.ManualDataDlg_ReactanceOhms;
            grid1[RHDR, CRESISTANCE].Text = LocalizedStrings.SR.ManualDataDlg_ResistanceOhms;
            grid1[RHDR, CIMPEDANCE].Text = LocalizedStrings.SR.ManualDataDlg_ImpedanceOhms;
            grid1[RHDR, CWATTS].Text = LocalizedStrings.SR.ManualDataDlg_WattsW;
            grid1[RHDR, CPOWERFACTOR].Text = LocalizedStrings.SR.ManualDataDlg_PowerFactorPct;
            grid1[RHDR, CINDUCTANCE].Text = LocalizedStrings.SR.ManualDataDlg_InductanceH;

        }



        private void InitializeDialogLiterals()
        {
            Text = LocalizedStrings.SR.ManualDataDlg_LRBanner;
            // The button captions come from the CysaRo string set, while the title and grid text
            // come from this assembly's own strings.
            btnOK.Text = CysaRo.LocalizedStrings.SR.BtnOK;
            btnCancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;
        }

        private bool ValidData()
        {
            // oMissingFields holds one label for each kind of value that is missing in any row.
            // oMissingFieldsPhases holds the phases of rows that have at least one missing value.
            List<string> oMissingFields = new List<string>();
            List<string> oMissingFieldsPhases = new List<string>();

            bool IsCurrentMissing = false;
            bool IsVoltageMissing = false;
            bool IsReactanceMissing = false;
            bool IsResistanceMissing = false;
            bool IsImpedanceMissing = false;
            bool IsWattsMissing = false;
            bool IsPowerFactorMissing = false;
            bool IsInductanceMissing = false;
            bool IsFieldMissing = false;

            // Results and parameters are paired by index, so both arrays must be the same length.
            for (int ix = 0; ix < m_cTestResults.Length; ix++)
            {
                // The per-field flags below carry over from row to row, but this flag is reset for
                // each row. It decides only whether the current row's phase is added to the list.
                IsFieldMissing = false;
                // double.MinValue marks a value that has not been entered; any other number,
                // including zero, counts as present.
                if (m_cTestResults[ix].MilliAmpsMeasured1 == double.MinValue)
                {
                    IsCurrentMissing = true;
                    IsFieldMissing = true;
                }
                if (m_cTestResults[ix].kVoltsMeasured1 == double.MinValue)
                {
                    IsVoltageMissing = true;
                    IsFieldMissing = true;
                }
                if (m_cTestResults[ix].Reactance == double.MinValue)
                {
                    IsReactanceMissing = true;
                    IsFieldMissing = true;
                }
                if (m_cTestResults[ix].Resistance == double.MinValue)
                {
                    IsResistanceMissing = true;
                    IsFieldMissing = true;
                }
                if (m_cTestResults[ix].Impedance == double.MinValue)
                {
                    IsImpedanceMissing = true;
                    IsFieldMissing = true;
                }
                if (m_cTestResults[ix].Watts == double.MinValue)
                {
                    IsWattsMissing = true;
                    IsFieldMissing = true;
                }
                if (m_cTestResults[ix].PowerFactor == double.MinValue)
                {
                    IsPowerFactorMissing = true;
                    IsFieldMissing = true;
                }
                if (m_cTestResults[ix].Inductance == double.MinValue)
                {
                    IsInductanceMissing = true;
                    IsFieldMissing = true;
                }
                // A phase is listed once, even when several rows share it or one row lacks several
                // values.
                if (IsFieldMissing && !oMissingFieldsPhases.Contains(m_cTestParams[ix].TestPhase))
                {
                    oMissingFieldsPhases.Add(m_cTestParams[ix].TestPhase);
                }

            }

            // Field labels are added in this fixed order, whatever the row order. For example, if
            // the phase A row lacks watts and the phase B row lacks current, the message lists the
            // phases as "A, B" and the fields as current and then watts.
            if (IsCurrentMissing) { oMissingFields.Add(LocalizedStrings.SR.ManualDataDlg_CurrentAmps); }
            if (IsVoltageMissing) { oMissingFields.Add(LocalizedStrings.SR.ManualDataDlg_VoltageV); }
            if (IsReactanceMissing) { oMissingFields.Add(LocalizedStrings.SR.ManualDataDlg_ReactanceOhms); }
            if (IsResistanceMissing) { oMissingFields.Add(LocalizedStrings.SR.ManualDataDlg_ResistanceOhms); }
            if (IsImpedanceMissing) { oMissingFields.Add(LocalizedStrings.SR.ManualDataDlg_ImpedanceOhms); }
            if (IsWattsMissing) { oMissingFields.Add(LocalizedStrings.SR.ManualDataDlg_WattsW); }
            if (IsPowerFactorMissing) { oMissingFields.Add(LocalizedStrings.SR.ManualDataDlg_PowerFactorPct); }
            if (IsInductanceMissing) { oMissingFields.Add(LocalizedStrings.SR.ManualDataDlg_InductanceH); }

            if (oMissingFields.Count > 0)
            {
                string sMissingFields = string.Empty;
                string sMissingFieldsPhases = string.Empty;

                foreach (var sMissingField in oMissingFields)
                {
                    // Each missing field starts on a new line indented by three spaces.
                    sMissingFields += "\r\n   " + sMissingField;
                }

                foreach (var sMissingFieldsPhase in oMissingFieldsPhases)
                {
                    // A separator is added only before the second and later phases, so there is no
                    // leading or trailing comma.
                    if (sMissingFieldsPhases.Length > 0) { sMissingFieldsPhases += ", "; }
                    sMissingFieldsPhases += sMissingFieldsPhase;
                }

                // The comma-joined phases fill the format slot, and each missing field then
                // follows on its own indented line.
                string sMessage = string.Format(LocalizedStrings.SR.ManualDataDlg_PleaseEnterValuesForTheseFields, sMissingFieldsPhases);
                sMessage += sMissingFields;

                // The box is owned by this form and uses the Warning caption with an error icon.
                // Returning false then keeps the dialog open so the missing values can be entered.
                MessageBox.Show(this, sMessage, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);                                                         
                return false;
            }

            return true;
        }

        private void UpdateTestResults()
        {
            for (int ix = 0; ix < m_cTestResults.Length; ix++)
            {
                // Voltage is typed in volts and current in amps, as the column headers say, and
                // stored as kilovolts and milliamps. For example, 12000 V becomes 12.0 kV and 0.5
                // A becomes 500 mA. Each OK that passes validation converts once and then closes
                // the dialog.
                m_cTestResults[ix].kVoltsMeasured1 = m_cTestResults[ix].kVoltsMeasured1 / 1000.0;
                m_cTestResults[ix].MilliAmpsMeasured1 = m_cTestResults[ix].MilliAmpsMeasured1 * 1000;
                // Every result is stamped with the current UTC time and marked Complete, including
                // rows whose values were not changed in the grid.
                m_cTestResults[ix].DateTested_UTC = DateTime.UtcNow;
                m_cTestResults[ix].Status = TEST_STATUS.Complete;
            }
            
        }

        // Clean up any resources being used.
        //
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and disposal is explicit. base.Dispose
            // then releases the form and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the design-time layout: the column widths, the banner spanning columns 1 to 10,
        /// header row height, a single placeholder data row and button positions. Load and OnLayout
        /// later replace the row count, the "$" texts and the positions.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualLReactanceDialog));
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SetFocusToGrid;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 86),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 88),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 90),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 97)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 10)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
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
            gridRangeStyle1.StyleInfo.Text = "$Leakage Reactance Test Data";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle2.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle2.StyleInfo.Text = "";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle4.StyleInfo.Text = "$Row #";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle5.StyleInfo.Text = "$Phase";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle6.StyleInfo.Text = "$Current (Amps)";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle7.StyleInfo.Text = "$Voltage (V)";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle8.StyleInfo.Text = "$Reactance (Ohms)";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle9.StyleInfo.Text = "$Resistance (Ohms)";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle10.StyleInfo.Text = "$Impedance (Ohms)";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle11.StyleInfo.Text = "$Watts (W)";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle12.StyleInfo.Text = "$Power Factor %";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle13.StyleInfo.Text = "$Inductance (H)";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle14.StyleInfo.Text = "1";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle15.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle15.StyleInfo.Text = "";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle17.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle18.StyleInfo.BaseStyle = "Standard";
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
            gridRangeStyle18});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(118));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 3;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 38)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeCoveredCells;
            this.grid1.Size = new System.Drawing.Size(800, 115);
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
            this.btnOK.Location = new System.Drawing.Point(880, 36);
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
            this.btnCancel.Location = new System.Drawing.Point(880, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ManualLReactanceDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(983, 226);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grid1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualLReactanceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "$Leakage Reactance Test - Manual Data Entry";
            this.Load += new System.EventHandler(this.ManualLReactanceDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
