/*
 * Shows the model's bushing nameplates in a grid so the user can pick a target for the bushing
 * being moved. The constructor fills the instruction label from that bushing's latest designation,
 * builds and fills the grid, then writes header text and greys out OK. Clicking a data row other
 * than the moved bushing's row selects it and enables OK. OK asks a Yes/No question and closes
 * with DialogResult.OK only on Yes. After that, the caller reads SelectedBushingID, which maps the
 * chosen row back to a nameplate id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public partial class MoveBushingDialog : Form
	{
        #region constants

        /// <summary>
        /// Grid layout: the banner is on row 1, column headers are on row 2, and bushing data
        /// starts on row 3. CBANNER and CDESIGNATOR both use column 2.
        /// </summary>
        private const int RBANNER = 1; private const int RHEADER = 2, RFIRST = 3;
        private const int CCARET = 1, CDESIGNATOR = 2, CBANNER = 2;
        private const int CSERIALNUM = 3, CMFG = 4, CTYPE = 5, CCLASS = 6, CCATALOGNUM = 7, CVOLTAGE = 8, CAMPS = 9;

        #endregion

        private DataModel m_oModel;
        private BushingNameplate m_oBushingNameplate = null;
        /// <summary>
        /// Stays -1 unless PopulateGrid finds the exact nameplate object passed to the constructor
        /// among the rows it shows.
        /// </summary>
        private int m_iRowOfBushingBeingMoved = -1;
        /// <summary>
        /// -1 means no target row has been chosen yet, and btnOK_Click does nothing in that state.
        /// </summary>
        private int m_iSelectedArresterRow = -1;
        /// <summary>
        /// Holds one id per data row, in row order, so grid row r corresponds to index r - RFIRST.
        /// </summary>
        private List<Guid> m_gBushingIDs = new List<Guid>();

        public MoveBushingDialog(DataModel oModel, BushingNameplate oBushingNameplate)
		{

			m_oModel = oModel;
            m_oBushingNameplate = oBushingNameplate;

            InitializeComponent();

            string sDesignHint = string.Empty;
            // If the bushing has no instance, the label's placeholder is filled with an empty
            // string.
            Bushing bushing = m_oModel.FindLatestBushingInstance(m_oBushingNameplate.Id);
            if (bushing != null)
                sDesignHint = bushing.Designation;

            string s = string.Format(SR.AppMoveBushingDialog_ClickOnBushing, sDesignHint);
            lbl_MoveInstructions.Text = s;

            // InitializeGrid fills the data rows first, then the literal methods write header text
            // and set OK to its disabled look.
            InitializeGrid();
            InitializeGridLiterals();
            InitializeDialogLiterals();

            // Common setup for dialog pre-show properties
            DtaLeafPanelBase.SetCommonDialogProperties(this);
        }
       
        #region properties

        public Guid SelectedBushingID
        {
            // Valid only after a data row has been clicked. For example, row 5 maps to
            // m_gBushingIDs[2].
            get
            { return m_gBushingIDs[m_iSelectedArresterRow - RFIRST]; }
        }

        #endregion properties

        #region Grid helpers

        private void InitializeGrid()
        {
            gridSummary.BeginUpdate();

            gridSummary.Location = new Point(lbl_MoveInstructions.Left, lbl_MoveInstructions.Bottom + 15);
            // Hides the grid's built-in row and column headers, so the designer-styled rows 1 and
            // 2 act as the visible banner and header.
            gridSummary.HideRows[0] = true;
            gridSummary.HideCols[0] = true;
            // Freezing RHEADER rows keeps the banner and column headers fixed while the data rows
            // scroll.
            gridSummary.Rows.FrozenCount = RHEADER;
            gridSummary.MaxRows = 15;

            gridSummary.EndUpdate();

            PopulateGrid();
        }

        private void PopulateGrid()
        {
            // With no model, the grid keeps only what the designer set up, and no ids are
            // recorded.
            if (m_oModel == null) return;

            gridSummary.BeginUpdate();

            // initialize grid

            int iRow = gridSummary.RowCount = RHEADER;		// headers are auto-rows

            // Rows are appended in list order, starting right after the header row.
            List<BushingNameplate> lstBushing = m_oModel.Nameplate.BushingNameplateList;

            m_gBushingIDs.Clear();

            // initialize data

            for (int iItem = 0; iItem < lstBushing.Count; iItem++)
            {
                BushingNameplate bushingNamePlate = lstBushing[iItem];

                // Don't want the retired bushings to show
                Bushing bushing = m_oModel.FindLatestBushingInstance(bushingNamePlate.Id);

                string sDesignHint = string.Empty;

                // A nameplate with a current instance is shown only if its status is InService. A
                // nameplate with no instance is still listed, with an empty designation.
                if (bushing != null)
                {
                    if (bushingNamePlate.Status != EBushingStatus.InService)
                        continue;
                    else
                        sDesignHint = bushing.Designation;
                }

                // Each kept nameplate adds exactly one row, and iRow tracks the new last row.
                gridSummary.RowCount++;
                iRow++;

                gridSummary.SetBaseStyle(EGridBaseStyle.Normal, GridRangeInfo.Row(iRow));
                gridSummary.SetBaseStyle(EGridBaseStyle.DropDownList, GridRangeInfo.Cell(iRow, CCARET));

                gridSummary[iRow, CDESIGNATOR].Text = sDesignHint;
                gridSummary[iRow, CSERIALNUM].Text = bushingNamePlate.SerialNumber;
                gridSummary[iRow, CMFG].Text = bushingNamePlate.Mfr;
                gridSummary[iRow, CTYPE].Text = bushingNamePlate.Type;
                gridSummary[iRow, CCLASS].Text = bushingNamePlate.ClassName;
                gridSummary[iRow, CCATALOGNUM].Text = bushingNamePlate.CatalogNumber;
                gridSummary[iRow, CVOLTAGE].Text = m_oModel.ConvertDouble(bushingNamePlate.kV, "F1");
                gridSummary[iRow, CAMPS].Text = m_oModel.ConvertDouble(bushingNamePlate.Amps, "F1");

                // The id is added in the same iteration as its row, which keeps the list index
                // aligned with row - RFIRST.
                m_gBushingIDs.Add(bushingNamePlate.Id);

                // This is a reference comparison, so only the very object passed to the
                // constructor gets the ">>" marker.
                if (bushingNamePlate == m_oBushingNameplate)
                {
                    m_iRowOfBushingBeingMoved = iRow;
                    gridSummary[iRow, CCARET].Text = ">>";
                }
            }

            gridSummary.EndUpdate();
        }

        private void InitializeGridLiterals()
        {
            gridSummary[RBANNER, CBANNER].Text = SR.AppMoveBushingDialog_BushingsInService;
            gridSummary[RHEADER, CSERIALNUM].Text = SR.AppBushingSumry_SerialNum;
            gridSummary[RHEADER, CMFG].Text = SR.AppBushingSumry_Mfg;
            gridSummary[RHEADER, CTYPE].Text = SR.AppBushingSumry_Type;
            gridSummary[RHEADER, CCLASS].Text = SR.AppBushingSumry_Class;
            gridSummary[RHEADER, CCATALOGNUM].Text = SR.AppBushingSumry_CatNum;
            gridSummary[RHEADER, CVOLTAGE].Text = SR.AppBushingSumry_RatedVoltage;
            gridSummary[RHEADER, CAMPS].Text = SR.AppBushingSumry_Amps;

            // OK stays disabled until gridSummary_CellClick accepts a target row.
            btnOK.Enabled = false;
            btnOK.BackColor = Color.FromKnownColor(KnownColor.InactiveBorder);
            btnOK.ForeColor = Color.DimGray;
        }

        private void InitializeDialogLiterals()
        {
            Text = SR.AppMoveBushingDialog_Title;
            btnOK.Text = SR.AppMoveBushingDialog_OK;
            btnCancel.Text = SR.AppMoveBushingDialog_Cancel;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The buttons and form width are recomputed on every layout pass, so they follow the
            // grid's current size.
            DoLayout();
        }

        private void DoLayout()
        {
            SuspendLayout();

            gridSummary.Left = 5;

            // The form is made wide enough for the grid plus a vertical scrollbar's width.
            Width = gridSummary.Right + BoundGrid.VScrollbarWidth;

            // Both buttons sit 20 px below the grid's bottom edge.
            btnOK.Top = btnCancel.Top = gridSummary.Bottom + 20;

            ResumeLayout();
        }

        #endregion

        #region GridEvents

        // ***********************************************************************
        // * Because performing UI cell edits may affect additional
        // * columns than just the cell being edited, and affects
        // * internal business logic, we will manage this at the 
        // * main dialog level.
        // ***********************************************************************

        private void gridSummary_CellClick(object sender, GridCellClickEventArgs e)
        {
            BoundGrid wnd = (BoundGrid)sender;

            // Clicks on the banner, the header, or the moved bushing's own row are rejected. The
            // previous target is reselected, so the highlight always shows the current choice.
            if (e.RowIndex == m_iRowOfBushingBeingMoved || e.RowIndex < RFIRST)     // we don't want to allow a selection here
            {
                if (m_iSelectedArresterRow != -1)
                    wnd.SelectRow(m_iSelectedArresterRow);

                return;
            }
            else if (e.RowIndex >= RFIRST)
            {
                // Any other data row becomes the target, and OK switches to its enabled colours.
                wnd.SelectRow(e.RowIndex);
                m_iSelectedArresterRow = e.RowIndex;

                btnOK.Enabled = true;
                btnOK.ForeColor = Color.DarkBlue;
                btnOK.BackColor = Color.FromArgb(212, 228, 250);
                return;
            }
        }

        #endregion GridMenus

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_iSelectedArresterRow != -1)
            {
                // The confirmation text is built from the designation cells of the moved row and
                // the target row, with the moved designation passed twice.
                string sBushingBeingMoved = gridSummary[m_iRowOfBushingBeingMoved, CDESIGNATOR].Text;
                string sBushingInSlot = gridSummary[m_iSelectedArresterRow, CDESIGNATOR].Text;

                string sPrompt = string.Format(SR.AppMoveBushingDialog_Confirmation,
                    sBushingBeingMoved, sBushingInSlot, sBushingBeingMoved);

                // Answering No leaves the dialog open, so the user can pick a different row.
                if (DialogResult.Yes == MessageBox.Show(sPrompt, string.Empty,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without a target; SelectedBushingID is meant to be read only after
            // OK.
            DialogResult = DialogResult.Cancel;
        }
    }
}
