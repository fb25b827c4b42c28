/*
 * Presents one group of candidate files for merging and lets the user tick which ones to include.
 * The constructor builds both grids and fills the apparatus grid from the first file. It then adds
 * one ticked row per file to the candidates grid and enables Merge only if some row is ticked.
 * Each checkbox click flips that row's tick and re-evaluates Merge, and every layout pass
 * re-stacks the grids and buttons vertically. After the dialog closes, the caller reads the ticks
 * through NumCandidatesSelected and IsCandidateSelected, whose candidate numbers follow the order
 * of the files array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.IO;
using CysaRo;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using RM = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using Obsaro.UI.Grid;
using BelreLio;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Shows one merge group. The caller reads DialogResult: OK from Merge, Ignore from Skip,
	/// Cancel from Cancel. Every element of the array passed in must be a DtaFileDescriptor,
	/// because each is cast to it.
	/// </summary>
	public class MergePickerDialog : System.Windows.Forms.Form
	{
		// Dimensions and page location of main sections.
		private const int RAPP_HDR = 1;
		/// <summary>
		/// Rows and columns are 1-based because row 0 and column 0 of both grids are hidden.
		/// </summary>
		private const int RTYPE = 2;
		/// <summary>
		/// Value rows of the apparatus grid; row 1 is its banner, which the designer's covered
		/// range spreads across both columns.
		/// </summary>
		private const int RSERIALNUM = 3;
		private const int RSPECIALID = 4;
		/// <summary>
		/// Column 1 holds the localized labels and column 2 the values read from the first file.
		/// </summary>
		private const int CAPP_LBL = 1;
		private const int CAPP_VALUE = 2;
		/// <summary>
		/// In the candidates grid, row 1 is the banner, row 2 the column header, and file rows
		/// start at row 3.
		/// </summary>
		private const int RMERGE_BANNER = 1;
		private const int RMERGE_HDR = 2;
		private const int RFIRSTDATA = 3;
		/// <summary>
		/// CBANNER and CMERGE are both column 1: in row 1 the banner cell covers columns 1 to 5,
		/// while in data rows column 1 holds the checkbox.
		/// </summary>
		private const int CBANNER = 1;
		private const int CMERGE = 1;
		private const int CFILE = 2;
		/// <summary>
		/// The Tests, Test Date and Modified cells are written only when the first file's list
		/// columns include a matching header.
		/// </summary>
		private const int CTESTS = 3;
		private const int CTESTDATE = 4;
		private const int CMODIFIED = 5;

		/// <summary>
		/// Array of FC3Files participating in the current merge group. Not normally the full
		/// set found on the disk, because we look for groups with common identification numbers
		/// and the Setup has been kept constant.
		/// NOTE: if one of the candidates has its rabbit table in Doc Folder mode and another has it
		/// in Session mode, the array will contain only the one FC3File from the appropriate Doc Folder.
		/// </summary>
		IFileDescriptor[] m_aoFiles;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each button's DialogResult is set in InitializeComponent, so a click closes the modal
		/// dialog with that result without any Click handler.
		/// </summary>
		private System.Windows.Forms.Button btnSkip;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnMerge;
		private BoundGrid apparatusGrid;
		/// <summary>
		/// Holds one data row per file, in the same order as m_aoFiles.
		/// </summary>
		private BoundGrid mergefilesGrid;

		/// <summary>
		/// aoFiles must hold at least one file, since element 0 supplies the apparatus details and
		/// the column layout.
		/// </summary>
		public MergePickerDialog(IFileDescriptor[] aoFiles, int iGroupNum, int iNumGroups)
		{

			// Only the array reference is stored; the populate methods and the selection queries
			// all index into this same array.
			m_aoFiles = aoFiles;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Structure first, then localized labels, then data; the labels overwrite the
			// designer's placeholder texts.
			InitializeGrid();
			InitializeGridLiterals();
			InitializeDialogLiterals( iGroupNum, iNumGroups );
			btnMerge.BackColor = Obsaro.Preferences.StylePreferences.CommandBtnDisabledBGColor;
			btnMerge.ForeColor = Obsaro.Preferences.StylePreferences.CommandBtnDisabledFGColor;

			DtaLeafPanelBase.SetCommonDialogProperties( this );
			PopulateApparatusGrid();
			PopulateCandidatesGrid();

			// This must run after PopulateCandidatesGrid. The earlier call from
			// InitializeDialogLiterals sees no data rows and leaves Merge disabled.
			ConfigureMergeButton();

			// From here on, a click on a data row's checkbox flips its tick and refreshes the
			// Merge button.
			mergefilesGrid.CheckBoxClick += new GridCellClickEventHandler(mergefilesGrid_CheckBoxClick);

		}

		/// <summary>
		/// Counts ticked rows for the caller. Example: three files give RowCount 5, so rows 3, 4
		/// and 5 are read. The bool cast holds because every data row is preset to true and the
		/// click handler only stores bools.
		/// </summary>
		public int NumCandidatesSelected() {
			int iNumSelected = 0;
			// The upper bound is inclusive because RowCount is the index of the last row.
			for ( int r = RFIRSTDATA; r <= mergefilesGrid.RowCount; r ++ ) {
				if ( (bool) mergefilesGrid[ r, CMERGE ].CellValue ) {
					iNumSelected++;
				}
			}
			return iNumSelected;
		}

		public bool IsCandidateSelected( int iCandidateNum ) {
			// Candidate i is row i + 3, in the same order as the files array. An index past the
			// last row returns false.
			int r = iCandidateNum + RFIRSTDATA;
			// The && chain short-circuits, so the cell is read only after both bounds pass.
			// Example: with three files, candidate 2 is row 5, which equals RowCount and is read,
			// while candidate 3 gives row 6 and returns false.
			return r >= 0 && r <= mergefilesGrid.RowCount && (bool) mergefilesGrid[ r, CMERGE ].CellValue;
		}

		#region Populate Grid

		private void InitializeGrid() {
			InitializeApparatusGrid();
			InitializeCandidatesGrid();
		}

		/// <summary>
		/// BeginUpdate and EndUpdate batch the two hide settings into one repaint.
		/// </summary>
		private void InitializeApparatusGrid() {
			apparatusGrid.BeginUpdate();
			apparatusGrid.HideRows[ 0 ] = true;
			apparatusGrid.HideCols[ 0 ] = true;
			apparatusGrid.EndUpdate();
		}

		/// <summary>
		/// All apparatus details come from element 0 only; the other files in the group are not
		/// consulted. The type cell shows the localized name of the EApparatus value.
		/// </summary>
		private	void PopulateApparatusGrid() {
			Obsaro.IO.EApparatus	eAppType = ((DtaFileDescriptor) m_aoFiles[ 0 ]).ApparatusType;
			apparatusGrid[ RTYPE, CAPP_VALUE ].Text = CysaRo.CysaRo.Localizer.EnumString( typeof( Obsaro.IO.EApparatus ), eAppType ) ;
			apparatusGrid[ RSERIALNUM, CAPP_VALUE ].Text = ((DtaFileDescriptor) m_aoFiles[ 0 ]).SerialNumber;
			apparatusGrid[ RSPECIALID, CAPP_VALUE ].Text = ((DtaFileDescriptor) m_aoFiles[ 0 ]).SpecialID;
		}

		/// <summary>
		/// Only structural setup; data rows are added later by PopulateCandidatesGrid.
		/// </summary>
		private void InitializeCandidatesGrid() {
			mergefilesGrid.BeginUpdate();
			mergefilesGrid.HideRows[ 0 ] = true;
			mergefilesGrid.HideCols[ 0 ] = true;

			// Keeps the banner and header rows (2) in view while scrolling.
			mergefilesGrid.Rows.FrozenCount = RFIRSTDATA - 1;
			mergefilesGrid.MaxRows = 10;  // Show at least 10 rows. May want to specify more to accommodate candidate groups.
			mergefilesGrid.EndUpdate();
		}

		private void PopulateCandidatesGrid() {
			mergefilesGrid.BeginUpdate();
			// iRow starts one above the first data row because the loop increments it before use,
			// so the first file lands in row 3.
			int iRow = RFIRSTDATA - 1;
			// Cuts the grid back to banner and header, so each file below appends exactly one row.
			mergefilesGrid.RowCount = RFIRSTDATA - 1;
			// A column is filled only if the first file's list has a column with that exact
			// localized header (the file list names its session count TestSessions). That choice
			// then applies to every row.
			FileListColumnInfo[] aoCols = m_aoFiles[ 0 ].ListColumns;
			// -1 means the first file lists no such column.
			int iTestsCol = -1;
			int iTestDateCol = -1;
			int iModifiedCol = -1;
			for ( int c = 0; c < aoCols.Length; c++ ) {
				if ( aoCols[c].Text == RM.FileBrowser_TestSessions )
					iTestsCol = c;
				else if ( aoCols[c].Text == RM.FileBrowser_TestDate )
					iTestDateCol = c;
				else if ( aoCols[c].Text == RM.FileBrowser_Modified )
					iModifiedCol = c;
			}

			// RowCount and iRow grow together, so iRow is always the row just added. Example: two
			// files raise RowCount from 2 to 3 to 4, filling rows 3 and 4.
			for ( int i = 0; i < m_aoFiles.Length; i ++ ) {
				mergefilesGrid.RowCount++;
				iRow++;
				mergefilesGrid.SetBaseStyle( EGridBaseStyle.Checkbox, GridRangeInfo.Cell( iRow, CMERGE ) );
				mergefilesGrid.SetBaseStyle( EGridBaseStyle.CanRuns, GridRangeInfo.Row( iRow ) );	// Same style as Report Manager

				// Rows start ticked, so Merge starts enabled.
				mergefilesGrid[ iRow, CMERGE ].CellValue = true;	// Preset to SELECTED because that's the which behavior we expect
																						// ConfigureMergeButton will check for NONE
				mergefilesGrid[ iRow, CFILE ].HorizontalAlignment = GridHorizontalAlignment.Left;
				// FullPath is read through the interface, while the other columns cast each file
				// to DtaFileDescriptor.
				mergefilesGrid[ iRow, CFILE ].Text = m_aoFiles[ i ].FullPath;
				if ( iTestsCol >= 0 ) {
					// The target column is the fixed CTESTS; iTestsCol only decides whether it is
					// filled, and its value is never used for placement.
					mergefilesGrid[ iRow, CTESTS ].Text = ((DtaFileDescriptor)m_aoFiles[ i ]).SessionCount.ToString();
				}
				if ( iTestDateCol >= 0 ) {
					mergefilesGrid[ iRow, CTESTDATE ].HorizontalAlignment = GridHorizontalAlignment.Left;
					mergefilesGrid[ iRow, CTESTDATE ].Text = ((DtaFileDescriptor)m_aoFiles[ i ]).TestDate;
				}
				if ( iModifiedCol >= 0 ) {
					mergefilesGrid[ iRow, CMODIFIED ].HorizontalAlignment = GridHorizontalAlignment.Left;
					// "G" gives the short date and long time in the current culture.
					mergefilesGrid[ iRow, CMODIFIED ].Text = ((DtaFileDescriptor)m_aoFiles[ i ]).ModifiedDate.ToString( "G" );
				}
			}
			mergefilesGrid.EndUpdate();
		}
		#endregion

		/// <summary>
		/// Overwrites the designer's "$"-prefixed captions with localized strings.
		/// </summary>
		private void InitializeGridLiterals() {
			InitializeApparatusGridLiterals();
			InitializeCandidateGridLiterals();
		}

		private void InitializeApparatusGridLiterals() {
			apparatusGrid[ RAPP_HDR, CAPP_LBL ].Text = RM.FileBrowser_Apparatus;
			apparatusGrid[ RTYPE, CAPP_LBL ].Text = RM.Merge_Type ;
			apparatusGrid[ RSERIALNUM, CAPP_LBL ].Text = RM.FileBrowser_SerialNumber;
			apparatusGrid[ RSPECIALID, CAPP_LBL ].Text = RM.App_Nameplate_SpecialID;
		}
		private void InitializeCandidateGridLiterals() {
			mergefilesGrid[ RMERGE_BANNER, CBANNER ].Text = RM.Merge_MergeCandidates;
			mergefilesGrid[ RMERGE_HDR, CMERGE ].Text = RM.Merge_MergeQuestionMark;
			// The File header comes from the CysaRo string table rather than RM.
			mergefilesGrid[ RMERGE_HDR, CFILE ].Text = CysaRo.LocalizedStrings.SR.BrowserColumn_File;
			mergefilesGrid[ RMERGE_HDR, CTESTS ].Text = RM.FileBrowser_Tests;
			mergefilesGrid[ RMERGE_HDR, CTESTDATE ].Text = RM.FileBrowser_TestDate;
			mergefilesGrid[ RMERGE_HDR, CMODIFIED ].Text = RM.FileBrowser_Modified;
		}

		/// <summary>
		/// Stops at the first ticked row; with no data rows the loop body never runs and Merge is
		/// disabled. Example: ticks false, true, false enable Merge after reading row 4.
		/// </summary>
		private void ConfigureMergeButton() {
			bool bIsOneRowSelected = false;
			for ( int iRow = RFIRSTDATA; iRow <= mergefilesGrid.RowCount; iRow ++ ) {
				if ( (bool) mergefilesGrid[ iRow, CMERGE ].CellValue ) {
					bIsOneRowSelected = true;
					break;
				}
			}
			btnMerge.Enabled = bIsOneRowSelected;
		}

		/// <summary>
		/// iGroupNum and iNumGroups go unchanged to the caption formatter.
		/// </summary>
		private void InitializeDialogLiterals( int iGroupNum, int iNumGroups ) {
			Text = RM.Merge_CandidateGroup( iGroupNum, iNumGroups );
			btnMerge.Text = RM.Merge_MergeButton;
			btnSkip.Text = RM.Merge_SkipThisGroupButton;
			btnCancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;
			ConfigureMergeButton();
		}

		/// <summary>
		/// Runs on every layout pass, including resizes, so positions are recomputed each time.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout (e);
			DoLayout();
		}
		private void DoLayout() {
			SuspendLayout();
			// Compute the size of the required elements.
			int iOffsetDown = 5;

			// Example: 5 + 115 + 10 + 91 = 221 in a 484-high client leaves 263 spare. Half is 131,
			// capped at 45, so the grids start at y = 50.
			int iTotalHeight = 5 +
				apparatusGrid.ExactHeight  +
					10 +
				mergefilesGrid.ExactHeight ;
				// When the grids fill or exceed the client height, no spare space is added and the
				// top offset stays at 5.
				if ( iTotalHeight < this.ClientRectangle.Height ) {
					int iSpare = this.ClientRectangle.Height - iTotalHeight;
					iOffsetDown += Math.Min( 45, iSpare / 2);
				}

			int iY = iOffsetDown;
			apparatusGrid.Top = iY;
			// Bottom is read only after UpdateGridSize, so the next position follows the grid's
			// recomputed height.
			apparatusGrid.UpdateGridSize();
			apparatusGrid.Size = new Size( apparatusGrid.Width , apparatusGrid.Height  );
			iY = 10 + apparatusGrid.Bottom;
			mergefilesGrid.Top = iY;
			mergefilesGrid.UpdateGridSize();
			// iMaxWidth is never less than the grid's width, so the centring term is never
			// negative, and a grid wider than the client starts at x = 5. Example: client 1134 and
			// grid 1062 give 5 + 36 = 41.
			int iMaxWidth = Math.Max( ClientRectangle.Width , mergefilesGrid.Width );
			// Centres the candidates grid when it is narrower than the client. The apparatus grid
			// shares its left edge.
			int iX = 5 + Math.Max( 0, ( iMaxWidth - mergefilesGrid.Width ) / 2 );
			// The buttons then sit 20 pixels below the candidates grid and keep the x positions
			// set in InitializeComponent.
			apparatusGrid.Left = mergefilesGrid.Left = iX;


			
			// Buttons

			btnMerge.Top = btnSkip.Top = btnCancel.Top = mergefilesGrid.Bottom + 20;

			ResumeLayout();
		}

		private void mergefilesGrid_CheckBoxClick( object sender, GridCellClickEventArgs e) {
			BoundGrid thisGrid = (BoundGrid) sender;
			if ( e.RowIndex >= RFIRSTDATA ) {
				// Flips the value here and cancels the grid's own handling, so a click toggles
				// only once. The banner and header rows are ignored.
				mergefilesGrid[ e.RowIndex, CMERGE ].CellValue = ! (bool) mergefilesGrid[ e.RowIndex, CMERGE ].CellValue;
				e.Cancel = true;
				// Re-evaluating after every toggle keeps Merge enabled exactly while at least one
				// row is ticked.
				ConfigureMergeButton();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e) {
		}

		private void btnCancel_Click(object sender, System.EventArgs e) {
			// Assigning DialogResult on a modal form closes it with that value.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		#region Stock Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on the Dispose() path; when disposing is false only the
			// base cleanup runs.
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergePickerDialog));
			this.btnSkip = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnMerge = new System.Windows.Forms.Button();
			this.apparatusGrid = new Obsaro.UI.Grid.BoundGrid();
			this.mergefilesGrid = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.apparatusGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mergefilesGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSkip
			// 
			this.btnSkip.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnSkip.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnSkip.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnSkip.Location = new System.Drawing.Point(508, 426);
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.Size = new System.Drawing.Size(119, 30);
			this.btnSkip.TabIndex = 16;
			this.btnSkip.Text = "$Skip";
			this.btnSkip.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnCancel.Location = new System.Drawing.Point(673, 426);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(119, 30);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = "$Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnMerge
			// 
			this.btnMerge.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnMerge.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnMerge.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnMerge.Location = new System.Drawing.Point(343, 426);
			this.btnMerge.Name = "btnMerge";
			this.btnMerge.Size = new System.Drawing.Size(119, 30);
			this.btnMerge.TabIndex = 14;
			this.btnMerge.Text = "$Merge";
			this.btnMerge.UseVisualStyleBackColor = true;
			// 
			// apparatusGrid
			// 
			this.apparatusGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.apparatusGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.NotifyParent;
			this.apparatusGrid.ColCount = 2;
			this.apparatusGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 155),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 203)});
			this.apparatusGrid.CoveredRanges.AddRange(new GridRangeInfo[] {
            GridRangeInfo.Cells(1, 1, 1, 2)});
			this.apparatusGrid.DefaultColWidth = 100;
			this.apparatusGrid.DefaultRowHeight = 23;
			this.apparatusGrid.ForceGridToExactSize = false;
			this.apparatusGrid.ForceVerticalFitToParent = false;
			this.apparatusGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.apparatusGrid.HighlightFrozenLine = false;
			this.apparatusGrid.HMargin = 10;
			this.apparatusGrid.HorizontalThumbTrack = true;
			this.apparatusGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.apparatusGrid.HScrollPixel = true;
			this.apparatusGrid.Location = new System.Drawing.Point(30, 13);
			this.apparatusGrid.Margin = new System.Windows.Forms.Padding(4);
			this.apparatusGrid.MaxRows = -1;
			this.apparatusGrid.Name = "apparatusGrid";
			this.apparatusGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle1.StyleInfo.CellType = "";
			gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle1.StyleInfo.Text = "$Apparatus";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle2.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle2.StyleInfo.Interior = new BrushInfo();
			gridRangeStyle2.StyleInfo.Text = "";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle3.StyleInfo.Text = "$Type";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 4, 2);
			gridRangeStyle4.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle5.StyleInfo.Text = "$Serial Number";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle6.StyleInfo.Text = "$Special ID";
			this.apparatusGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6});
			this.apparatusGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders)));
			this.apparatusGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.apparatusGrid.RowCount = 4;
			this.apparatusGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 21)});
			this.apparatusGrid.RowHiddenEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHidden[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHidden(10)});
			this.apparatusGrid.Size = new System.Drawing.Size(397, 115);
			this.apparatusGrid.SizingParent = this;
			this.apparatusGrid.SmartSizeBox = false;
			this.apparatusGrid.TabIndex = 17;
			this.apparatusGrid.ThemeName = "SystemTheme";
			this.apparatusGrid.ThemesEnabled = true;
			this.apparatusGrid.UseNewLayoutApproach = false;
			this.apparatusGrid.UseRightToLeftCompatibleTextBox = true;
			this.apparatusGrid.VerticalThumbTrack = true;
			this.apparatusGrid.VMargin = 10;
			this.apparatusGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.apparatusGrid.VScrollPixel = true;
			this.apparatusGrid.WatermarkString = null;
			this.apparatusGrid.WrapByColumns = false;
			// 
			// mergefilesGrid
			// 
			this.mergefilesGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.mergefilesGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.NotifyParent;
			this.mergefilesGrid.ColCount = 5;
			this.mergefilesGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 590),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 156),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 156)});
			this.mergefilesGrid.CoveredRanges.AddRange(new GridRangeInfo[] {
            GridRangeInfo.Cells(1, 1, 1, 5)});
			this.mergefilesGrid.DefaultColWidth = 100;
			this.mergefilesGrid.DefaultRowHeight = 23;
			this.mergefilesGrid.ForceGridToExactSize = false;
			this.mergefilesGrid.ForceVerticalFitToParent = false;
			this.mergefilesGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.mergefilesGrid.HighlightFrozenLine = false;
			this.mergefilesGrid.HMargin = 10;
			this.mergefilesGrid.HorizontalThumbTrack = true;
			this.mergefilesGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.mergefilesGrid.HScrollPixel = true;
			this.mergefilesGrid.Location = new System.Drawing.Point(17, 197);
			this.mergefilesGrid.Margin = new System.Windows.Forms.Padding(4);
			this.mergefilesGrid.MaxRows = -1;
			this.mergefilesGrid.Name = "mergefilesGrid";
			this.mergefilesGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle7.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle7.StyleInfo.CellType = "Static";
			gridRangeStyle7.StyleInfo.Text = "$Merge Candidates";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 5);
			gridRangeStyle8.StyleInfo.Text = "";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
			gridRangeStyle9.StyleInfo.Text = "$Merge?";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
			gridRangeStyle10.StyleInfo.Text = "$File";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
			gridRangeStyle11.StyleInfo.Text = "$Tests";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
			gridRangeStyle12.StyleInfo.Text = "$Test Date";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
			gridRangeStyle13.StyleInfo.Text = "$Modified";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle14.StyleInfo.BaseStyle = "Checkbox";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 3, 5);
			gridRangeStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle16.StyleInfo.Text = "22/22/2222 22:22:22 pm";
			this.mergefilesGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13,
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16});
			this.mergefilesGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders)));
			this.mergefilesGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.mergefilesGrid.RowCount = 3;
			this.mergefilesGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 21)});
			this.mergefilesGrid.RowHiddenEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHidden[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHidden(10)});
			this.mergefilesGrid.Size = new System.Drawing.Size(1062, 91);
			this.mergefilesGrid.SizingParent = this;
			this.mergefilesGrid.SmartSizeBox = false;
			this.mergefilesGrid.TabIndex = 18;
			this.mergefilesGrid.ThemeName = "SystemTheme";
			this.mergefilesGrid.ThemesEnabled = true;
			this.mergefilesGrid.UseNewLayoutApproach = false;
			this.mergefilesGrid.UseRightToLeftCompatibleTextBox = true;
			this.mergefilesGrid.VerticalThumbTrack = true;
			this.mergefilesGrid.VMargin = 10;
			this.mergefilesGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.mergefilesGrid.VScrollPixel = true;
			this.mergefilesGrid.WatermarkString = null;
			this.mergefilesGrid.WrapByColumns = false;
			// 
			// MergePickerDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(1134, 484);
			this.Controls.Add(this.mergefilesGrid);
			this.Controls.Add(this.apparatusGrid);
			this.Controls.Add(this.btnSkip);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnMerge);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MergePickerDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MergePickerDialog";
			((System.ComponentModel.ISupportInitialize)(this.apparatusGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mergefilesGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
