/*
 * Shows earlier normal and reverse correction results for each enabled external reference test and
 * lets the user pick one of them. The constructor builds the designer controls, hides row and
 * column 0, writes the localized headers, and then PopulateGrid fills result rows from the
 * ExtRefTest model, starting at row 3. A click on a result row turns that test's number cell back
 * into an index into ExtRefTestBase and stores the matching result record. OK is enabled only
 * while a result row is selected. DoLayout recomputes every position on each layout pass, and the
 * caller reads SelectedCorrection after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Dialog listing earlier normal and reverse correction results. OK copies the clicked row's
	/// correction; Cancel means a new test is run instead.
	/// </summary>
	public class CorrectionsSetupDialog : Form
	{
		DataModel m_oModel;
		ExtRefTest m_oExtRefTest;
		/// <summary>
		/// Set only by grid1_CellClick. A later click outside the result rows disables OK but does
		/// not clear this field.
		/// </summary>
		ExtRefResultsFields m_oSelectedCorrection;

		/// <summary>
		/// CBANNER and CTESTNUM share column 1 because the banner cell covers the whole first row.
		/// </summary>
		protected const int CBANNER      = 1;
		protected const int CTESTNUM     = 1;
		protected const int CTESTID      = 2;
		protected const int CTESTMODE    = 3;
		/// <summary>
		/// Column 4 is 5 pixels wide and styled Invisible in the designer, so it acts as a spacer
		/// between the test identity columns and the result columns.
		/// </summary>
		protected const int CGAP1        = 4;
		protected const int CTESTTYPE    = 5;
		protected const int CTESTKV      = 6;
		protected const int CAMPS        = 7;
		protected const int CWATTS       = 8;
		protected const int CPFM         = 9;
		protected const int CPFC         = 10;
		protected const int CCAPIND      = 11;

		/// <summary>
		/// Rows of grid1. Rows 1 and 2 are frozen, and the first test's results start at row 3.
		/// </summary>
		protected const int RBANNER    = 1;
		protected const int RHDR1      = 2;
		protected const int RTESTDATA  = 3;

		/// <summary>
		/// Rows of instructionsGrid, which has a single visible column, column 1.
		/// </summary>
		protected const int RINSTR1    = 1;
		protected const int RINSTR2    = 2;
		protected const int RINSTR3    = 3;

		private Obsaro.UI.Shared.HintPanelButton btnOK;
		private Obsaro.UI.Shared.HintPanelButton btnCancel;
		private Obsaro.UI.Grid.BoundGrid instructionsGrid;
		private Obsaro.UI.Grid.BoundGrid grid1;
		private IContainer components;

		/// <summary>
		/// InitializeComponent must run first, because every later step reads or writes the
		/// controls it creates.
		/// </summary>
		public CorrectionsSetupDialog( DataModel oDataModel, ExtRefTest oExtRefTest )
		{
			m_oModel      = oDataModel;
			m_oExtRefTest = oExtRefTest;

			InitializeComponent();
			InitializeGrid();
			InitializeGridLiterals();
			InitializeDialogLiterals();

			DtaLeafPanelBase.SetCommonDialogProperties(this);

			// Set after the shared dialog properties, so this value is the one that stays.
			this.ControlBox = true;

			grid1.KeyDown += new System.Windows.Forms.KeyEventHandler(grid1_KeyDown);
			grid1.CellClick += new GridCellClickEventHandler(grid1_CellClick);
			PopulateGrid();
		}

		private void grid1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return acts only after a result row has been clicked, since OK stays disabled until
			// then.
			if ((e.KeyCode == System.Windows.Forms.Keys.Return) && (btnOK.Enabled))
			{
				btnOK.PerformClick();
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				btnCancel.PerformClick();
			}
		}

		/// <summary>
		/// Null until a correction row has been clicked.
		/// </summary>
		public ExtRefResultsFields SelectedCorrection
		{
			// Both branches return the field, so the property simply reports the last stored
			// selection.
			get
			{
				if( m_oSelectedCorrection != null )
					return m_oSelectedCorrection;
				else
					return null;
			}
		}

		private void InitializeGrid()
		{
			instructionsGrid.BeginUpdate();
			instructionsGrid.Location          = new System.Drawing.Point(5, 5);
			// Hiding row and column 0 lets the 1-based row and column constants address visible
			// cells directly.
			instructionsGrid.HideRows[0]       = true;
			instructionsGrid.HideCols[0]       = true;
			instructionsGrid.EndUpdate();
			grid1.BeginUpdate();
			grid1.HideRows[0]     = true;
			grid1.HideCols[0]     = true;
			grid1.MaxRows         = 17;
			// Keeps the banner and header rows in view while scrolling.
			grid1.Rows.FrozenCount = 2;
			grid1.EndUpdate();
		}

		private void PopulateGrid()
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;

			grid1.BeginUpdate();
			// Dropping back to the banner and header rows clears the sample rows set up in the
			// designer.
			grid1.RowCount = 2; // bump up for table annotative text
			// iTestDataIdx is the next free grid row. It moves down by one per result row and one
			// per gap row.
			List<ExtRefTestBase> oExtRefTests = m_oExtRefTest.ExtRefTestBase;
			int iTestDataIdx = RTESTDATA;
			int iTestNumber=0;
			// scan the Test Base . If any test runs have correction results, they will appear in the grid.
			foreach( ExtRefTestBase oExtRefTestBase in oExtRefTests )
			{
				// The counter advances before disabled tests are skipped, so the shown number
				// stays the 1-based position in ExtRefTestBase. The click handler turns it
				// straight back into a list index.
				iTestNumber++;
				if( oExtRefTestBase.TestMode == ECircuitDescription.Disabled )
					continue; // don't bother if the test has been disabled.

				ExtRefResultsFields oNormal  = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.NormalCorrection);
				ExtRefResultsFields oReverse = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.ReverseCorrection);

				int iNumResults = 0;
				bool bNormalOK = false;
				bool bReverseOK = false;
				if( oNormal.HasResults() )
				{
					bNormalOK = true;
					iNumResults++;
				}
				if( oReverse.HasResults() )
				{
					bReverseOK = true;
					iNumResults++;
				}
				if( iNumResults == 0 )
					continue; // no correction data for this test control
				// Each test adds one row per result plus one gap row. For example, two tests with
				// both results give 2 + 3 + 3 = 8 rows.
				grid1.RowCount += iNumResults + 1; // header and separator lines take an extra an extra line apiece. Don't forget there's a gap at the bottom of the grid.

				// The result rows get the mid-header style, and then the spacer column within them
				// is set back to Edit.
				grid1.SetBaseStyle( EGridBaseStyle.TableHeaderMidTestPlan, 
					GridRangeInfo.Rows(iTestDataIdx,iTestDataIdx+iNumResults-1));

				grid1.SetBaseStyle( EGridBaseStyle.Edit,
					GridRangeInfo.Cells(
					iTestDataIdx, CGAP1,
					iTestDataIdx + iNumResults - 1, CGAP1) );

				// For a two-row test, columns 1 to 3 from its second row down to the current last
				// row (including the gap row) are restyled with Edit. The test number, ID and mode
				// appear only on the first row.
				if( iNumResults == 2 )
					grid1.SetBaseStyle( EGridBaseStyle.Edit,
						GridRangeInfo.Cells(
						iTestDataIdx + 1, CTESTNUM,
						grid1.RowCount, CTESTMODE) );

				// The test number goes only on the test's first row. grid1_CellClick relies on an
				// empty number cell to mean the row is the second result.
				grid1[iTestDataIdx,CTESTNUM].Text  = iTestNumber.ToString();
				grid1[iTestDataIdx,CTESTID].Text   = oExtRefTestBase.TestId;
				grid1[iTestDataIdx,CTESTMODE].Text = Dta7DataModelLib.Localizer.EnumString( typeof(ECircuitDescription), oExtRefTestBase.TestMode );

				// Normal is written before reverse, so a reverse row with an empty number cell
				// always has its test number exactly one row above.
				if( bNormalOK )
				{
					DisplayCorrectionResults( oExtRefTestBase, oNormal, iTestDataIdx );
					iTestDataIdx++;
				}

				if( bReverseOK )
				{
					DisplayCorrectionResults( oExtRefTestBase, oReverse, iTestDataIdx );
					iTestDataIdx++;
				}		
				// for the boundary gap
				grid1.SetBaseStyle( EGridBaseStyle.Edit, GridRangeInfo.Row(iTestDataIdx) );
				// The thin gap row separates tests. Advancing past it makes the next test start
				// below the gap.
				grid1.RowHeights[iTestDataIdx] = 5;
				iTestDataIdx++;			
			}
			grid1.EndUpdate();
			Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Fills one result row at iRowIdx. Numbers use three decimals, for example 12.3456 becomes
		/// "12.346".
		/// </summary>
		private void DisplayCorrectionResults( ExtRefTestBase oExtRefTestBase, ExtRefResultsFields oResults, int iRowIdx )
		{
			// This localized enum text is the value grid1_CellClick later compares against to tell
			// a normal row from a reverse row.
			grid1[iRowIdx,CTESTTYPE].Text  = string.Format( Dta7DataModelLib.Localizer.EnumString( typeof(EExtRefTestType), oResults.ExtRefTestType ) );
			if( ( oResults.ExtRefTestType == EExtRefTestType.NormalCorrection ) ||
				( oResults.ExtRefTestType == EExtRefTestType.ReverseCorrection ) )
				grid1.Model.RowHeights[iRowIdx] += 7; // measured k to tan d. Need to accommodate more text.

			grid1[iRowIdx,CTESTKV].Text    = oResults.TestkV.ToString("0.000");
			grid1[iRowIdx,CAMPS].Text      = oResults.mA.ToString("0.000");
			grid1[iRowIdx,CWATTS].Text     = oResults.Watts.ToString("0.000");
			// Loss factor cells are left untouched for averaged results. Values that fail
			// validation are shown blank.
			if( oResults.ExtRefTestType != EExtRefTestType.Corrected )
			{
				if(  Test.ExternalReferenceTestPlan.IsLossFactorValid( oResults.Pfm ) )
					grid1[iRowIdx,CPFM].Text   = oResults.Pfm.ToString("0.000");
				else
					grid1[iRowIdx,CPFM].Text = string.Empty;

				if(  Test.ExternalReferenceTestPlan.IsLossFactorValid( oResults.Pfc ) )
					grid1[iRowIdx,CPFC].Text   = oResults.Pfc.ToString("0.000");
				else
					grid1[iRowIdx,CPFC].Text = string.Empty;
			}
			// The cap/ind text is derived from the test base together with the result type, not
			// from the result values alone.
			grid1[iRowIdx,CCAPIND].Text = ExternalReferencePanel.FormatCapInd( oExtRefTestBase, oResults.ExtRefTestType );
		}

		private void InitializeGridLiterals()
		{
			// The banner cell is covered across columns 1 to 11 in the designer, so one text fills
			// the whole first row.
			grid1[RBANNER,CBANNER].Text     = LocalizedStrings.SR.CorrectionSetupDlg_Banner;
			grid1[RHDR1,   CTESTNUM].Text   = LocalizedStrings.SR.CorrectionSetupDlg_TestNumber;
			grid1[RHDR1,   CTESTID].Text    = LocalizedStrings.SR.ExtRef_TestID;
			grid1[RHDR1,   CTESTMODE].Text  = LocalizedStrings.SR.ExtRef_TestMode;
			grid1[RHDR1,   CTESTTYPE].Text  = LocalizedStrings.SR.ExtRef_TestType;
			grid1[RHDR1,   CTESTKV].Text    = LocalizedStrings.SR.Common_TestkV;
			grid1[RHDR1,   CAMPS].Text      = LocalizedStrings.SR.ExtRef_MilliAmps;
			grid1[RHDR1,   CWATTS].Text     = LocalizedStrings.SR.ExtRef_Watts;
			grid1[RHDR1,   CPFM].Text       = LocalizedStrings.SR.ExtRef_PercentPFMeas;
			grid1[RHDR1,   CPFC].Text       = LocalizedStrings.SR.ExtRef_PercentPFCorr;
			grid1[RHDR1,   CCAPIND].Text    = LocalizedStrings.SR.ExtRef_CapInd;

			instructionsGrid[RINSTR1,1].Text = LocalizedStrings.SR.CorrectionSetupDlg_Instructions1;	
			instructionsGrid[RINSTR2,1].Text = LocalizedStrings.SR.CorrectionSetupDlg_Instructions2;
			instructionsGrid[RINSTR3,1].Text = LocalizedStrings.SR.CorrectionSetupDlg_Instructions3;
		}

		private void InitializeDialogLiterals()
		{
			Text                = LocalizedStrings.SR.CorrectionSetupDlg_SelectCorrection;
			btnOK.Text          = LocalizedStrings.SR.CorrectionSetupDlg_CopyCorrection;
			// Cancel carries DialogResult.Cancel from the designer. Its label tells the user that
			// declining means running a new test.
			btnCancel.Text		= LocalizedStrings.SR.CorrectionSetupDlg_RunTest;
			btnOK.Enabled       = false;
		}

		protected override void OnLayout( LayoutEventArgs e )
		{
			// Every layout pass reruns DoLayout, so positions set in the designer are always
			// overridden.
			base.OnLayout(e);
			DoLayout();
		}

		private void DoLayout()
		{
			SuspendLayout();
			// This centres the instructions over the result grid. For example, widths 937 and 825
			// give (5 + 937 - 825) / 2 = 58 with integer division.
			this.instructionsGrid.Left = (5 + this.grid1.Width - this.instructionsGrid.Width) / 2;
			this.instructionsGrid.Top = 5;
			grid1.Left  = 5;
			// With the instructions 96 pixels high at Top 5, their Bottom is 101, so the grid
			// starts at 111.
			grid1.Top   = instructionsGrid.Bottom + 10;
			// The 13 pixel allowance is added to whichever grid reaches further right.
			Width = Math.Max( grid1.Right, instructionsGrid.Right ) + 13;

			int iTotWidth = btnOK.Width + 10 + btnCancel.Width;
			// The two buttons are centred as a pair under the grid with a 10 pixel gap. For
			// example, grid width 937 and buttons 158 + 10 + 98 = 266 give Left = 5 + 335 = 340.
			btnOK.Left     = grid1.Left + (grid1.Width - iTotWidth)/2;
			btnCancel.Left = btnOK.Right + 10;
			// Both buttons share one Top, 10 pixels below the grid, and the form height is not
			// changed here.
			btnOK.Top = btnCancel.Top = grid1.Bottom + 10;
			ResumeLayout();
		}

		private void grid1_CellClick(object sender, GridCellClickEventArgs e)
		{
			StyledGrid me = (StyledGrid)sender;
			// The test type cell is read before the row check. It is empty for the banner, header
			// and gap rows.
			string sCellColText = grid1[ e.RowIndex, CTESTTYPE].Text;
			// Banner, header and gap rows have no test type text, so clicks there clear the
			// selection and disable OK.
			if( e.RowIndex >= RTESTDATA)
				if (sCellColText.Length > 0)
				{
					int iRowIdx = e.RowIndex;
					int iTestIdx = -1;
					// Only a test's first result row carries the test number, so a reverse row
					// under a normal row looks one row up for it.
					if( grid1[ e.RowIndex, CTESTNUM].Text.Length == 0 )
						iRowIdx--;
					// For example, a number cell showing "3" gives index 2, which is the third
					// entry of ExtRefTestBase, disabled tests included.
					iTestIdx = Convert.ToInt32( grid1[iRowIdx,CTESTNUM].Text ) - 1; // -- 1 to get a zero-based, internal index
					ExtRefTestBase oTestBase = m_oExtRefTest.ExtRefTestBase[iTestIdx];
					// The match uses the same localized enum text that DisplayCorrectionResults
					// writes, so both must produce identical strings.
					if( sCellColText == Dta7DataModelLib.Localizer.EnumString( typeof(EExtRefTestType), EExtRefTestType.NormalCorrection ) )
						m_oSelectedCorrection = oTestBase.GetExtRefResultsRecord(EExtRefTestType.NormalCorrection);
					else if( sCellColText == Dta7DataModelLib.Localizer.EnumString( typeof(EExtRefTestType), EExtRefTestType.ReverseCorrection ) )
						m_oSelectedCorrection = oTestBase.GetExtRefResultsRecord(EExtRefTestType.ReverseCorrection);


					// The whole clicked row is highlighted, and the return skips the clearing code
					// below.
					me.SelectRow( e.RowIndex );
					btnOK.Enabled = true;
					return;
				}
			// Row -1 clears any highlighted row.
			me.SelectRow( -1 );
			btnOK.Enabled = false;
		}

		/// <summary>
		/// Disposes the designer's component container along with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer setup. Its sample rows 3 to 8 and its placeholder texts are replaced at run
		/// time: PopulateGrid resets RowCount to 2, and the Initialize*Literals methods overwrite
		/// the texts. The OK and Cancel buttons carry DialogResult.OK and DialogResult.Cancel, so
		/// pressing either one closes the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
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
			GridRangeStyle gridRangeStyle35 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle36 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle37 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle38 = new GridRangeStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorrectionsSetupDialog));
			this.btnOK = new Obsaro.UI.Shared.HintPanelButton(this.components);
			this.btnCancel = new Obsaro.UI.Shared.HintPanelButton(this.components);
			this.instructionsGrid = new Obsaro.UI.Grid.BoundGrid();
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.instructionsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AutoSize = true;
			this.btnOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnOK.Location = new System.Drawing.Point(298, 578);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(158, 29);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "$Copy Correction";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// btnCancel
			// 
			this.btnCancel.AutoSize = true;
			this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnCancel.Location = new System.Drawing.Point(520, 579);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(98, 29);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "$Run Test";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// instructionsGrid
			// 
			this.instructionsGrid.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
			this.instructionsGrid.BackColor = System.Drawing.Color.AliceBlue;
			this.instructionsGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCellBehavior;
			this.instructionsGrid.ColCount = 1;
			this.instructionsGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 786)});
			this.instructionsGrid.ControllerOptions = Syncfusion.Windows.Forms.Grid.GridControllerOptions.ResizeCells;
			this.instructionsGrid.DefaultColWidth = 100;
			this.instructionsGrid.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FlatBlack;
			this.instructionsGrid.DefaultRowHeight = 23;
			this.instructionsGrid.DropDownRowCount = -1;
			this.instructionsGrid.ForceGridToExactSize = false;
			this.instructionsGrid.ForceVerticalFitToParent = false;
			this.instructionsGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.instructionsGrid.GridLineColor = System.Drawing.SystemColors.GrayText;
			this.instructionsGrid.HighlightFrozenLine = false;
			this.instructionsGrid.HMargin = 10;
			this.instructionsGrid.HorizontalThumbTrack = true;
			this.instructionsGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.instructionsGrid.HScrollPixel = true;
			this.instructionsGrid.Location = new System.Drawing.Point(33, 12);
			this.instructionsGrid.MaxRows = -1;
			this.instructionsGrid.Name = "instructionsGrid";
			this.instructionsGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.Font.Bold = true;
			gridRangeStyle1.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle1.StyleInfo.Font.Italic = false;
			gridRangeStyle1.StyleInfo.Font.Size = 7.75F;
			gridRangeStyle1.StyleInfo.Font.Strikeout = false;
			gridRangeStyle1.StyleInfo.Font.Underline = false;
			gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			gridRangeStyle1.StyleInfo.Text = "$Normal and/or Reverse Correction results exist from earlier tests, as shown in th" +
    "is grid.  You have two options:";
			gridRangeStyle1.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle2.StyleInfo.Font.Bold = true;
			gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			gridRangeStyle2.StyleInfo.Text = "$     1.  Copy one of them by clicking on a results row then pressing the Copy Correc" +
    "tion button.";
			gridRangeStyle2.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle3.StyleInfo.Font.Bold = true;
			gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			gridRangeStyle3.StyleInfo.Text = "$     2. Obtain new test results by pressing the Run Test button.";
			gridRangeStyle3.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			this.instructionsGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3});
			this.instructionsGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((((((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds))));
			this.instructionsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.instructionsGrid.RowCount = 3;
			this.instructionsGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 26)});
			this.instructionsGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeModel;
			this.instructionsGrid.Size = new System.Drawing.Size(825, 96);
			this.instructionsGrid.SizingParent = this;
			this.instructionsGrid.SmartSizeBox = false;
			this.instructionsGrid.TabIndex = 8;
			this.instructionsGrid.ThemesEnabled = true;
			this.instructionsGrid.UseNewLayoutApproach = false;
			this.instructionsGrid.UseRightToLeftCompatibleTextBox = true;
			this.instructionsGrid.VerticalThumbTrack = true;
			this.instructionsGrid.VMargin = 10;
			this.instructionsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.instructionsGrid.VScrollPixel = true;
			this.instructionsGrid.WatermarkString = null;
			this.instructionsGrid.WrapByColumns = false;
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCellBehavior;
			this.grid1.ColCount = 11;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 115),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 123),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 140),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 58),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 67)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 11)});
			this.grid1.DefaultColWidth = 100;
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
			this.grid1.Location = new System.Drawing.Point(29, 160);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(1);
			gridRangeStyle5.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle5.StyleInfo.Clickable = true;
			gridRangeStyle5.StyleInfo.Enabled = true;
			gridRangeStyle5.StyleInfo.ReadOnly = false;
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle6.StyleInfo.Text = "$Normal and Reverse Correction Results";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle7.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle7.StyleInfo.Text = "";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 6);
			gridRangeStyle8.StyleInfo.BaseStyle = "Static";
			gridRangeStyle8.StyleInfo.CellType = "TextBox";
			gridRangeStyle8.StyleInfo.Text = "";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 1, 8);
			gridRangeStyle9.StyleInfo.BaseStyle = "Static";
			gridRangeStyle9.StyleInfo.CellType = "TextBox";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 11);
			gridRangeStyle10.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3Sortable";
			gridRangeStyle11.StyleInfo.Clickable = true;
			gridRangeStyle11.StyleInfo.Enabled = true;
			gridRangeStyle11.StyleInfo.ReadOnly = false;
			gridRangeStyle11.StyleInfo.Text = "Index";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.StyleInfo.Text = "$Test #";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.CellType = "Static";
			gridRangeStyle13.StyleInfo.Text = "$Test ID";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.StyleInfo.Text = "$Test Mode";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle15.StyleInfo.Text = "";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle16.StyleInfo.Text = "$Test Type";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle17.StyleInfo.Text = "$Test kV";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle18.StyleInfo.Text = "$mA";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
			gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle19.StyleInfo.Text = "$Watts";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
			gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle20.StyleInfo.Text = "%PF Meas.";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle21.StyleInfo.Text = "%PF Corr.";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle22.StyleInfo.Text = "$Cap./Ind.";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle23.StyleInfo.ReadOnly = true;
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
			gridRangeStyle24.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle24.StyleInfo.ReadOnly = true;
			gridRangeStyle24.StyleInfo.Text = "UST Measure Blue";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 8, 4);
			gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle25.StyleInfo.ReadOnly = true;
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
			gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle26.StyleInfo.ReadOnly = true;
			gridRangeStyle26.StyleInfo.Text = "$Normal Correction";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
			gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle27.StyleInfo.ReadOnly = true;
			gridRangeStyle27.StyleInfo.Text = "12.000";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle28.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3);
			gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle29.StyleInfo.ReadOnly = true;
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
			gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle30.StyleInfo.ReadOnly = true;
			gridRangeStyle30.StyleInfo.Text = "$Reverse Correction";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 8, 6);
			gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle31.StyleInfo.ReadOnly = true;
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
			gridRangeStyle32.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 6, 6);
			gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle33.StyleInfo.ReadOnly = true;
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
			gridRangeStyle34.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 3);
			gridRangeStyle35.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle35.StyleInfo.ReadOnly = true;
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 5, 8, 6);
			gridRangeStyle36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle36.StyleInfo.ReadOnly = true;
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(8);
			gridRangeStyle37.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 6);
			gridRangeStyle38.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.General;
			gridRangeStyle38.StyleInfo.ReadOnly = true;
			this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38});
			this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds)));
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 8;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 36),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 6)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeModel;
			this.grid1.Size = new System.Drawing.Size(937, 206);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 7;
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
			// CorrectionsSetupDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(978, 624);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.instructionsGrid);
			this.Controls.Add(this.grid1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CorrectionsSetupDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "$Select Correction";
			((System.ComponentModel.ISupportInitialize)(this.instructionsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
