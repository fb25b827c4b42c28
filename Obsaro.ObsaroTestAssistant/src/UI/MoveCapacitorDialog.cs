/*
 * Shows a dialog that lists the breaker nameplate's capacitors in a grid, lets the user click a
 * target row and, after a Yes confirmation, closes with OK so the caller can read
 * SelectedCapacitorID. The constructor sets the instruction label, then builds and fills the grid,
 * then applies the localized texts. PopulateGrid keeps m_gCapacitorIDs parallel to the data rows
 * and records the row of the capacitor being moved. The click handler records the chosen row, and
 * the OK handler reads both rows' designations for the confirmation text. Nameplates whose session
 * capacitor is not in service get no row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Summary description for MoveCapacitorDialog.
	/// </summary>
	public class MoveCapacitorDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Grid rows: the banner is 1, the header spans 2–3, and data starts at 4.
		/// </summary>
		const int RBANNER = 1;
		const int RHEADER = 2;
		/// <summary>
		/// Row 3 is the lower header row; the designer's covered ranges merge it with row 2 in
		/// every column from 2 to 12.
		/// </summary>
		const int RADDBTN = 3;
		const int RFIRST = 4;

		/// <summary>
		/// Column 1 holds the "&gt;&gt;" marker for the capacitor being moved.
		/// </summary>
		const int CCARET = 1;
		/// <summary>
		/// The banner and the designation share column 2. The banner is merged across columns 2–12.
		/// </summary>
		const int CBANNER = 2;
		const int CDESIGNATOR = 2;
		const int CSERIALNUM = 3;
		const int CMFGR = 4;
		const int CTYPE = 5;
		const int CPOWERFACTOR = 6;
		const int CCAPACITANCE = 7;
		const int CCLASS = 8;
		const int CSTYLE = 9;
		const int CDRAWING = 10;
		const int CCATALOGNUM = 11;
		const int COTHER = 12;

		/// <summary>
		/// Supplies the breaker nameplate, the current session's capacitors and the number
		/// formatting used by PopulateGrid.
		/// </summary>
		private DataModel m_oModel;
		/// <summary>
		/// The nameplate being moved; the constructor matches it to a session capacitor by Id,
		/// while PopulateGrid matches it by reference.
		/// </summary>
		private CapacitorNameplate m_oCapacitorNameplate;
		private System.ComponentModel.IContainer components;
		private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lbl_MoveInstructions;
		private Obsaro.UI.Grid.BoundGrid capacitorsGrid;

		/// <summary>
		/// Stays -1 until PopulateGrid lists this nameplate; the click handler refuses that row as
		/// a target.
		/// </summary>
		private int m_iRowOfCapacitorBeingMoved = -1;
		/// <summary>
		/// Stays -1 until a data row is clicked; btnOK_Click does nothing while it is -1.
		/// </summary>
		private int m_iSelectedCapacitorRow = -1;
		/// <summary>
		/// One Guid per data row, in row order, so index = row - RFIRST.
		/// </summary>
		private List<Guid> m_gCapacitorIDs = new List<Guid>();
		
		public MoveCapacitorDialog(DataModel oModel, CapacitorNameplate oCapacitorNameplate)
		{
			m_oModel = oModel;
			m_oCapacitorNameplate = oCapacitorNameplate;
			InitializeComponent();

			string sDesignation = string.Empty;
			// The label shows the session capacitor's designation, not a nameplate field; with no
			// session match the placeholder gets an empty string.
			var capacitorInTankTobeMoved = FindCapacitorInCurrentSessionByID(m_oCapacitorNameplate.Id);
			if (capacitorInTankTobeMoved != null)
			{
				sDesignation = capacitorInTankTobeMoved.Designation;
			}
			string msg = string.Format(SR.AppMoveCapacitorDialog_ClickOnCapacitor, sDesignation);

			// The text is set before InitializeGrid because the label auto-sizes, and the grid is
			// placed 15 px below its Bottom.
			lbl_MoveInstructions.Text = msg;

			InitializeGrid();
			InitializeGridLiterals();
			InitializeDialogLiterals();
			// Called last, after every control and text is in place.
			DtaLeafPanelBase.SetCommonDialogProperties( this );
		}

		public Guid SelectedCapacitorID
		{
			get
			{
				// Precondition: a target row was picked (OK result). Row RFIRST maps to list index
				// 0, so row 6 reads the third ID. This holds only because IDs are added in the
				// same order as the rows.
				return m_gCapacitorIDs[ m_iSelectedCapacitorRow - RFIRST ];
			}
		}

		void InitializeGrid()
		{
			capacitorsGrid.BeginUpdate();

			capacitorsGrid.Location = new System.Drawing.Point(lbl_MoveInstructions.Left, lbl_MoveInstructions.Bottom + 15);
			// Hiding row 0 and column 0 leaves the banner row and the caret column as the first
			// ones shown.
			capacitorsGrid.HideRows[0] = true;
			capacitorsGrid.HideCols[0] = true;
				
			// Freezing RFIRST - 1 = 3 rows keeps the banner and both header rows in view.
			capacitorsGrid.Rows.FrozenCount = RFIRST - 1;
			capacitorsGrid.MaxRows = 15;

			capacitorsGrid.EndUpdate();

			PopulateGrid();			
		}

		void PopulateGrid()
		{
			if ( null == m_oModel)
				return;

			capacitorsGrid.BeginUpdate();

			// Determine how many Capacitors exist (#of banners to add at the top of the grid), 
			// also record the count of "header" rows at the top.
			int iRow;
			// This leaves only the three fixed rows (banner plus the two merged header rows). Data
			// rows then start at RFIRST = 4.
			capacitorsGrid.RowCount = iRow = RFIRST - 1;; // initially no data rows appear in the table.

			// The direct cast needs the model's nameplate to be a BreakerNameplate; any other type
			// throws InvalidCastException.
			BreakerNameplate nameplate = (BreakerNameplate)m_oModel.Nameplate;

			// ... at load time, we treat the nameplate capacitor as the deceiving source of information for 
			// associating capacitors with tanks...
			List<CapacitorNameplate> capacitorList = nameplate.CapacitorNameplateList;

			// Reinitialize list of capacitor IDs.
			m_gCapacitorIDs.Clear();

			// ... so iterate over the list, adding a row in the grid for each, they always appear in tabular form...
			for ( int i = 0; i < capacitorList.Count; i++ )
			{
				// obtain the capacitor object to display...
				var capacitorNP = capacitorList[i];
				// A linear search of the session list for each nameplate, so the cost is
				// nameplates times session capacitors.
				var capacitor = FindCapacitorInCurrentSessionByID(capacitorNP.Id);

				// obtain the 'designation' of the capacitor that tank is mounting currently...
				string byId = string.Empty;
				if ( capacitor != null )
				{ 
					// Only capacitors found in the current session are filtered by status.
					// Nameplates with no session match are still listed, with an empty
					// designation.
					if (capacitorNP.Status != ECapacitorStatus.InService)
					{
						// if the capacitor currently added to the tank is not in-service, dont consider that and move on to next
						continue;
					}

					byId = capacitor.Designation;
				}
				
				// the normal row containing the capacitor...
				capacitorsGrid.RowCount++;
				// iRow always names the row just added: 4 for the first listed capacitor, 5 for
				// the next.
				++iRow;
				capacitorsGrid.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.Row, GridRangeInfo.Row( iRow ) );
				capacitorsGrid.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.Normal, GridRangeInfo.Cell( iRow, CCARET ) );

				// Fill in the data portion of the cell...
				capacitorsGrid[iRow, CDESIGNATOR].Text = byId; 
				capacitorsGrid[iRow, CSERIALNUM].Text = capacitorNP.SerialNumber;
				capacitorsGrid[iRow, CMFGR].Text = capacitorNP.Mfr;
				// The type is shown as the localized text of the ECapacitorType value.
				capacitorsGrid[iRow, CTYPE].Text = Dta7DataModelLib.Localizer.EnumString(typeof (ECapacitorType),capacitorNP.Type);
				capacitorsGrid[iRow, CPOWERFACTOR].Text = m_oModel.ConvertDouble(capacitorNP.NPPfct,"F1");
				capacitorsGrid[iRow, CCAPACITANCE].Text = m_oModel.ConvertDouble(capacitorNP.NPCap, "F1");
				capacitorsGrid[iRow, CCLASS].Text = capacitorNP.ClassName ;
				capacitorsGrid[iRow, CSTYLE].Text = capacitorNP.Style;
				capacitorsGrid[iRow, CDRAWING].Text = capacitorNP.Drawing;
				capacitorsGrid[iRow, CCATALOGNUM].Text = capacitorNP.CatalogNumber;
				capacitorsGrid[iRow, COTHER].Text = capacitorNP.Other;

				// The ID is added in the same pass that adds the row, so the list stays parallel
				// to the data rows. Skipped capacitors get neither a row nor an ID.
				m_gCapacitorIDs.Add(capacitorNP.Id );
				
				// This is a reference comparison, not an Id match. If no listed nameplate is the
				// same object, the moved row stays -1 and no ">>" marker appears.
				if ( capacitorNP == m_oCapacitorNameplate )
				{
					// If the same object appeared twice, the later row would win.
					m_iRowOfCapacitorBeingMoved = iRow;
					capacitorsGrid[ iRow, CCARET ].Text = ">>";
				}
			}
				
			capacitorsGrid.EndUpdate();
		}

		/// <summary>
		/// Returns the first session capacitor whose Id matches, scanning in list order.
		/// </summary>
		private Capacitor FindCapacitorInCurrentSessionByID(Guid id)
		{
			foreach (var item in m_oModel.CurrentSessionApparatus.CapacitorList)
			{
				if (item.Id == id)
				{
					return item;
				}
			}

			// Null means no capacitor in the current session has this Id.
			return null;
		}

		void InitializeGridLiterals()
		{
			// The banner text goes in column 2 of row 1, which the designer merges across columns
			// 2 to 12.
			capacitorsGrid[RBANNER,CDESIGNATOR].Text = SR.AppMoveCapacitorDialog_CapacitorsInService;
			// Headers are written to row 2 only; each column's rows 2 and 3 are merged, so one
			// label fills both.
			capacitorsGrid[RHEADER,CDESIGNATOR].Text = SR.AppCapacitor_ID;
			capacitorsGrid[RHEADER, CMFGR].Text = SR.AppCapacitor_Manufacturer;
			capacitorsGrid[RHEADER, CSERIALNUM].Text = SR.AppCapacitor_SerialNumber;
			capacitorsGrid[RHEADER, CTYPE].Text = SR.AppCapacitor_Type;
			capacitorsGrid[RHEADER, CPOWERFACTOR].Text = SR.AppCapacitor_PowerFactor;
			capacitorsGrid[RHEADER, CCAPACITANCE].Text = SR.AppCapacitor_Capacitance;
			capacitorsGrid[RHEADER, CCLASS].Text = SR.AppCapacitor_Class;
			capacitorsGrid[RHEADER, CSTYLE].Text = SR.AppCapacitor_Style;
			capacitorsGrid[RHEADER, CDRAWING].Text = SR.AppCapacitor_Drawing;
			capacitorsGrid[RHEADER, CCATALOGNUM].Text = SR.AppCapacitor_CatalogNumber;
			capacitorsGrid[RHEADER, COTHER].Text = SR.AppCapacitor_Other;

			// OK stays disabled until a valid target row is clicked.
			btnOK.Enabled = false;
			// These grey colours only make it look disabled; the click handler sets DarkBlue on
			// light blue once a target is picked.
			btnOK.BackColor = System.Drawing.Color.FromKnownColor( System.Drawing.KnownColor.InactiveBorder );
			btnOK.ForeColor = System.Drawing.Color.DimGray;

		}

		void InitializeDialogLiterals()
		{
			this.Text = SR.AppMoveCapacitorDialog_Title;
			btnOK.Text = SR.AppMoveCapacitorDialog_OK;
			btnCancel.Text = SR.AppMoveCapacitorDialog_Cancel;
		}

		/// <summary>
		/// DoLayout runs on every layout pass, so the grid, form width and buttons are placed again
		/// after any resize.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout (e);
			DoLayout();
		}

		void DoLayout()
		{	
			// Suspending layout keeps the Width change from starting further layout passes while
			// the positions are only partly set.
			SuspendLayout();

			capacitorsGrid.Left = 5;
			// The form is sized to the grid's right edge plus room for a vertical scrollbar.
			Width = capacitorsGrid.Right + Obsaro.UI.Grid.StyledGrid.VScrollbarWidth;
			// Both buttons share one Top, 20 px below the grid, whatever height the grid has.
			btnOK.Top = btnCancel.Top = capacitorsGrid.Bottom + 20;
							
			ResumeLayout();
		}
				
		/// <summary>
		/// Wired to capacitorsGrid.CellClick in InitializeComponent despite its name.
		/// </summary>
		private void arrestersGrid_CellClick(object sender, GridCellClickEventArgs e)
		{
			Obsaro.UI.Grid.BoundGrid grid = (Obsaro.UI.Grid.BoundGrid) sender;
			// Clicks on the banner rows, the header rows or the moved capacitor's row reselect the
			// earlier target, so the highlight keeps matching m_iSelectedCapacitorRow.
			if ( e.RowIndex == m_iRowOfCapacitorBeingMoved ||
				 e.RowIndex < RFIRST )
			{
				if ( m_iSelectedCapacitorRow != -1 )
					grid.SelectRow( m_iSelectedCapacitorRow );
				return;
			}

			if ( e.RowIndex >= RFIRST )
			{
				grid.SelectRow( e.RowIndex );
				// Example: clicking row 6 stores 6, and SelectedCapacitorID then returns
				// m_gCapacitorIDs[2].
				m_iSelectedCapacitorRow = e.RowIndex;

				// OK is enabled only here, so it first becomes usable after a valid target is
				// chosen.
				btnOK.Enabled = true;
				btnOK.ForeColor = System.Drawing.Color.DarkBlue;
				btnOK.BackColor = System.Drawing.Color.FromArgb( 212, 228, 250 );
				return;
			}			
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if ( m_iSelectedCapacitorRow != -1 )
			{
				// Designations are read back from the grid cells, so a row with no session match
				// gives an empty name in the message.
				string fromDesignation = capacitorsGrid[ m_iRowOfCapacitorBeingMoved, CDESIGNATOR].Text;
				string toDesignation = capacitorsGrid[ m_iSelectedCapacitorRow, CDESIGNATOR].Text;
				// The format receives the source designation twice, as {0} and {2}, with the
				// target as {1}.
				string msg = string.Format( SR.AppMoveCapacitorDialog_Confirmation , new object[] { fromDesignation, toDesignation, fromDesignation });
				// The message box has an empty caption and only Yes and No buttons.
				if ( DialogResult.Yes == System.Windows.Forms.MessageBox.Show(msg,"",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question)) 
				{
					// The dialog closes only on Yes. Answering No leaves it open with the same
					// selection.
					DialogResult = DialogResult.OK;
				}
			}		
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The dialog closes with Cancel, and the caller gets no selection.
			DialogResult = DialogResult.Cancel;	
		}
		
		/// <summary>
		/// Only when disposing is true are the designer's components released, before the base form
		/// cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
#region Windows Form Designer generated code
		/// <summary>
		/// The designer's RowCount of 14 is replaced when PopulateGrid resets it to 3 and adds one
		/// row per listed capacitor. The covered ranges here merge the banner across columns 2 to
		/// 12 and rows 2 and 3 of each header column, which the grid code relies on. CellClick is
		/// wired to the click handler, and the OK and Cancel buttons to their handlers.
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
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveCapacitorDialog));
		    this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
		    this.capacitorsGrid = new Obsaro.UI.Grid.BoundGrid();
		    this.lbl_MoveInstructions = new System.Windows.Forms.Label();
		    this.btnCancel = new System.Windows.Forms.Button();
		    this.btnOK = new System.Windows.Forms.Button();
		    ((System.ComponentModel.ISupportInitialize) (this.gradientPanel1)).BeginInit();
		    this.gradientPanel1.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize) (this.capacitorsGrid)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // gradientPanel1
		    // 
		    this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
		    this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(224, 232, 239), System.Drawing.Color.AliceBlue);
		    this.gradientPanel1.Controls.Add(this.capacitorsGrid);
		    this.gradientPanel1.Controls.Add(this.lbl_MoveInstructions);
		    this.gradientPanel1.Controls.Add(this.btnCancel);
		    this.gradientPanel1.Controls.Add(this.btnOK);
		    this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
		    this.gradientPanel1.Name = "gradientPanel1";
		    this.gradientPanel1.Size = new System.Drawing.Size(1097, 470);
		    this.gradientPanel1.TabIndex = 0;
		    // 
		    // capacitorsGrid
		    // 
		    this.capacitorsGrid.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction) ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell)));
		    this.capacitorsGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectRowOnly;
		    this.capacitorsGrid.ColCount = 12;
		    this.capacitorsGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 23),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 102),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 106),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 155),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 82),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 57),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 65),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 91),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 78),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 62),
		            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 79)});
		    this.capacitorsGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 3, 4),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 3, 7),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 3, 9),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 3, 10),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 3, 6),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 11, 3, 11),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 12, 3, 12),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 8, 3, 8),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 12),
		            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2)});
		    this.capacitorsGrid.DefaultColWidth = 100;
		    this.capacitorsGrid.DefaultRowHeight = 23;
		    this.capacitorsGrid.DropDownRowCount = -1;
		    this.capacitorsGrid.ForceGridToExactSize = false;
		    this.capacitorsGrid.ForceVerticalFitToParent = false;
		    this.capacitorsGrid.ForeColor = System.Drawing.SystemColors.ControlText;
		    this.capacitorsGrid.GridLineColor = System.Drawing.SystemColors.GrayText;
		    this.capacitorsGrid.HighlightFrozenLine = false;
		    this.capacitorsGrid.HMargin = 10;
		    this.capacitorsGrid.HorizontalThumbTrack = true;
		    this.capacitorsGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
		    this.capacitorsGrid.HScrollPixel = true;
		    this.capacitorsGrid.Location = new System.Drawing.Point(4, 49);
		    this.capacitorsGrid.Margin = new System.Windows.Forms.Padding(4);
		    this.capacitorsGrid.MaxRows = -1;
		    this.capacitorsGrid.Name = "capacitorsGrid";
		    this.capacitorsGrid.Properties.BackgroundColor = System.Drawing.Color.Transparent;
		    gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
		    gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
		    gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
		    gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
		    gridRangeStyle2.StyleInfo.Text = "$Capacitors";
		    gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 12);
		    gridRangeStyle3.StyleInfo.Text = "$Capacitors";
		    gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
		    gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle4.StyleInfo.Text = "$Designation";
		    gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
		    gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2Selected";
		    gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle5.StyleInfo.Text = "$Serial Number";
		    gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
		    gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle6.StyleInfo.Text = "$Manufacturer";
		    gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
		    gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle7.StyleInfo.Text = "$Type";
		    gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
		    gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle8.StyleInfo.Text = "$%PF";
		    gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
		    gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle9.StyleInfo.Text = "$C (uF)";
		    gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
		    gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle10.StyleInfo.Text = "$Class";
		    gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
		    gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle11.StyleInfo.Text = "$Style";
		    gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
		    gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle12.StyleInfo.Text = "$Drwg";
		    gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
		    gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
		    gridRangeStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle13.StyleInfo.Text = "$Catalog#";
		    gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
		    gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle14.StyleInfo.Text = "$Other";
		    gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
		    gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle15.StyleInfo.Text = "$Designation";
		    gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
		    gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
		    gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle17.StyleInfo.Text = "$Type";
		    gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
		    gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle18.StyleInfo.Text = "$%PF";
		    gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
		    gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle19.StyleInfo.Text = "$Capacitance";
		    gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
		    gridRangeStyle20.StyleInfo.Text = "$Class";
		    gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 10);
		    gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle21.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
		    gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
		    gridRangeStyle22.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
		    gridRangeStyle22.StyleInfo.Text = "$Catalog#";
		    gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
		    gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
		    this.capacitorsGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
		            gridRangeStyle23});
		    this.capacitorsGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior) (((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
		                | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds)));
		    this.capacitorsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
		    this.capacitorsGrid.RowCount = 14;
		    this.capacitorsGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
		            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
		            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 21)});
		    this.capacitorsGrid.RowHiddenEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHidden[] {
		            new Syncfusion.Windows.Forms.Grid.GridRowHidden(10)});
		    this.capacitorsGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
		    this.capacitorsGrid.Size = new System.Drawing.Size(1091, 322);
		    this.capacitorsGrid.SizingParent = this.gradientPanel1;
		    this.capacitorsGrid.SmartSizeBox = false;
		    this.capacitorsGrid.TabIndex = 7;
		    this.capacitorsGrid.ThemesEnabled = true;
		    this.capacitorsGrid.UseNewLayoutApproach = false;
		    this.capacitorsGrid.UseRightToLeftCompatibleTextBox = true;
		    this.capacitorsGrid.VerticalThumbTrack = true;
		    this.capacitorsGrid.VMargin = 10;
		    this.capacitorsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
		    this.capacitorsGrid.VScrollPixel = true;
		    this.capacitorsGrid.WatermarkString = null;
		    this.capacitorsGrid.WrapByColumns = false;
		    this.capacitorsGrid.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.arrestersGrid_CellClick);
		    // 
		    // lbl_MoveInstructions
		    // 
		    this.lbl_MoveInstructions.AutoSize = true;
		    this.lbl_MoveInstructions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
		    this.lbl_MoveInstructions.ForeColor = System.Drawing.Color.DarkBlue;
		    this.lbl_MoveInstructions.Location = new System.Drawing.Point(11, 13);
		    this.lbl_MoveInstructions.Name = "lbl_MoveInstructions";
		    this.lbl_MoveInstructions.Size = new System.Drawing.Size(54, 19);
		    this.lbl_MoveInstructions.TabIndex = 6;
		    this.lbl_MoveInstructions.Text = "label1";
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
		    this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
		    this.btnCancel.Location = new System.Drawing.Point(558, 415);
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.Size = new System.Drawing.Size(119, 30);
		    this.btnCancel.TabIndex = 5;
		    this.btnCancel.Text = "$Cancel";
		    this.btnCancel.UseVisualStyleBackColor = true;
		    this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		    // 
		    // btnOK
		    // 
		    this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
		    this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
		    this.btnOK.Location = new System.Drawing.Point(384, 415);
		    this.btnOK.Name = "btnOK";
		    this.btnOK.Size = new System.Drawing.Size(119, 30);
		    this.btnOK.TabIndex = 4;
		    this.btnOK.Text = "$OK";
		    this.btnOK.UseVisualStyleBackColor = true;
		    this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		    // 
		    // MoveCapacitorDialog
		    // 
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		    this.ClientSize = new System.Drawing.Size(1097, 470);
		    this.Controls.Add(this.gradientPanel1);
		    this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
		    this.Name = "MoveCapacitorDialog";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Text = "MoveCapacitorDialog";
		    ((System.ComponentModel.ISupportInitialize) (this.gradientPanel1)).EndInit();
		    this.gradientPanel1.ResumeLayout(false);
		    this.gradientPanel1.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize) (this.capacitorsGrid)).EndInit();
		    this.ResumeLayout(false);
		
		}
#endregion
	}
}
