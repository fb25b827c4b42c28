/*
 * A modal form lists surge arresters from the shared catalog in a grid and lets the user pick one.
 * The user narrows the list with three cascading filter combos: manufacturer, then overall number,
 * then unit number. Every change funnels into PopulateGridAndFilterDropLists, which rebuilds the
 * grid rows and, when the reload flags ask for it, the overall and unit combos. Each row stores
 * the record's master index in hidden column 0. A row click copies that index into the selection
 * that SelectedArrester reads, and a header click re-sorts only the current manufacturer's record
 * range. The m_bLoadingComboBoxes flag keeps the combo handlers from re-entering while the code
 * itself changes the combos.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Dialog for selecting a surge arrester from the surge arrester catalog.
	/// </summary>
	public class SelectArresterDialog : System.Windows.Forms.Form
	{
		private Obsaro.UI.Grid.BoundGrid grid1;
		private Obsaro.UI.Shared.HintPanelButton btnCancel;
		private Obsaro.UI.Shared.HintPanelButton btnOK;
		private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
		private System.Windows.Forms.GroupBox grpBoxFilters;
		private System.Windows.Forms.Label lblUnitFilter;
		private System.Windows.Forms.Label lblOverallFilter;
		private System.Windows.Forms.Label lblMfgFilter;
		private System.Windows.Forms.ComboBox comboUnitFilter;
		private System.Windows.Forms.ComboBox comboOverallFilter;
		private System.Windows.Forms.ComboBox comboMfgFilter;

		/// <summary>
		/// Handles the KeyDown event of the grid.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
		private void selectArresterGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return only accepts when OK is enabled, which happens after a data row is clicked;
			// otherwise it falls through and does nothing unless it is Escape.
			if( e.KeyCode == Keys.Return && btnOK.Enabled)
			{
				btnOK.PerformClick();
			}
			else
			{
				if (e.KeyCode == Keys.Escape )
				{
					btnCancel.PerformClick();
				}
			}

		}

		/// <summary>
		/// Constructor for SelectArresterDialog.
		/// </summary>
		/// <param name="sManufacturer">The manufacturer.</param>
		/// <param name="sOverallNum">The overall catalog number.</param>
		/// <param name="sUnitNum">The unit catalog number.</param>
		public SelectArresterDialog(string sManufacturer, string sOverallNum, string sUnitNum)
		{ 
			// The name is trimmed, mapped to a manufacturer code and upper-cased, so it can be
			// looked up in the upper-cased manufacturer dictionary; an empty code falls back to
			// the all-manufacturers value.
			m_sSelectedMfgCode = ManufacturerTable.MfrCode(sManufacturer.Trim()).ToUpper();
			if( m_sSelectedMfgCode.Length == 0)
				m_sSelectedMfgCode = s_AllManufacturers;
			// Empty numbers leave the field initializers in place, which hold the localized "all"
			// values that disable that filter.
			if( sOverallNum.Length != 0)
				m_sSelectedOverallNum = sOverallNum;
			if( sUnitNum.Length != 0)
				m_sSelectedUnitNum = sUnitNum;
			// Order matters: InitializeGrid loads the catalog and manufacturer dictionary that
			// LoadMfgCombo and PopulateGrid read, and LoadMfgCombo sets both reload flags so the
			// first PopulateGrid fills the overall and unit combos.
			InitializeComponent();
			InitializeGrid();
			InitializeGridLiterals();
			InitializeDialogLiterals();
			LoadMfgCombo();
			PopulateGrid();

			DtaLeafPanelBase.SetCommonDialogProperties(this);
			ControlBox = true;

			// Hooked after the first population, so building the grid in the constructor raises no
			// key handling.
			grid1.KeyDown += new KeyEventHandler(selectArresterGrid_KeyDown);
		}

		/// <summary>
		/// Gets the selected surge arrester.
		/// </summary>
		/// <value>The selected arrester.</value>
		public SurgeArresterInfo SelectedArrester
		{
			get
			{
				// The index is a master record index read from a row's Tag, so it indexes the full
				// catalog list, not a grid row; -1 means no row has been clicked since the last
				// repopulation.
				if( m_iSelectedArrester >= 0)
				{
					return m_cSurgeArresterInfo[m_iSelectedArrester];
				}
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Initializes the SurgeArresters data grid
		/// </summary>
		private void InitializeGrid()
		{
			grid1.BeginUpdate();
			grid1.Location = new System.Drawing.Point (5, 5);
			// Row 0 and column 0 are hidden; column 0 still carries each row's Tag with the
			// catalog index.
			grid1.HideRows[0] = true;
			grid1.HideCols[0] = true;
			grid1.Rows.FrozenCount = RHDR1;  // Make the header frozen
			grid1.MaxRows = 15;
			grid1.RowSelectionMode = Obsaro.UI.Grid.EGridRowSelectionMode.Multiple;
			grid1.HeaderRowCount = 1;

			// The catalog list and the manufacturer dictionary are shared by the filters, the sort
			// and SelectedArrester; a manufacturer entry gives an inclusive FirstIdx..LastIdx
			// range into this list.
			m_cSurgeArresterInfo = SurgeArresterTable.SingletonInstance.SurgeArresterCatalog;
			m_cMfgCodeDictionary = SurgeArresterTable.SurgeArresterManufacturers();
			grid1.EndUpdate();

		}

		/// <summary>
		/// Initializes the filter literals and the titles for the columns in the surge arrester data grid.
		/// </summary>
		private void InitializeGridLiterals()
		{
			grpBoxFilters.Text = SR.ArresterDlg_SelectionFilters;
			lblMfgFilter.Text = SR.ArresterDlg_Manufacturer;
			lblOverallFilter.Text = SR.ArresterDlg_OverallNumber;
			lblUnitFilter.Text = SR.ArresterDlg_UnitNumber;

			// sorting related tooltips
			grid1.SetCellValueAndTip(RHDR1, CMFG, SR.ArresterDlg_Manufacturer, SR.ArresterDlg_SortingToolTip);
			grid1.SetCellValueAndTip(RHDR1, COVERALLCATNUM, SR.ArresterDlg_OverallCatalogNumber, SR.ArresterDlg_SortingToolTip);
			grid1.SetCellValueAndTip(RHDR1, CTYPE, SR.ArresterDlg_Type, SR.ArresterDlg_SortingToolTip);
			grid1.SetCellValueAndTip(RHDR1, CUNITCATNUM, SR.ArresterDlg_UnitCatalogNumber, SR.ArresterDlg_SortingToolTip);
			grid1.SetCellValueAndTip(RHDR1, CSTACKPOSITION, SR.ArresterDlg_StackOrder, SR.ArresterDlg_SortingToolTip);
			grid1.SetCellValueAndTip(RHDR1, CMISC, SR.ArresterDlg_Miscellaneous, SR.ArresterDlg_SortingToolTip);
			grid1.SetCellValueAndTip(RHDR1, CRATEDKV, SR.AppArrester_RatedV, SR.ArresterDlg_SortingToolTip);
			grid1.SetCellValueAndTip(RHDR1, CTESTKV, SR.Common_TestkV, SR.ArresterDlg_SortingToolTip);
		}

		/// <summary>
		/// Initializes the usable literals in the interface
		/// </summary>
		private void InitializeDialogLiterals()
		{
			this.Text = SR.ArresterDlg_SelectArresterTitle;
			btnOK.Text = SR.ArresterDlg_SelectArresterBtn;
			btnCancel.Text = SR.ArresterDlg_CancelBtn;
			// OK stays disabled until a data row is clicked, so SelectedArrester is never null
			// when OK closes the dialog.
			btnOK.Enabled = false;
		}

		/// <summary>
		/// Do the layout of the controls in this form.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoLayout();
		}

		/// <summary>
		/// Does the layout of the controls in this form.
		/// </summary>
		private void DoLayout()
		{
			this.SuspendLayout();
			grid1.Left = 5;
			// The form width follows the grid: 13 pixels past its right edge; OK sits 20 pixels in
			// from the right and Cancel 20 pixels left of OK.
			this.Width = grid1.Right + 13;
			btnOK.Left = this.Width - 20 - btnOK.Width;
			btnCancel.Left = btnOK.Left - btnCancel.Width - 20;

			this.ResumeLayout();
		}

		/// <summary>
		/// Handles clicks in the grid cells: selects the clicked arrester row, or sorts
		/// the displayed records when a column header is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void selectArresterGrid_CellClick(object sender, GridCellClickEventArgs e)
		{
			Obsaro.UI.Grid.BoundGrid grid = (Obsaro.UI.Grid.BoundGrid)sender;

			// Rows from RFIRST down are data rows; any click above them, including the header,
			// clears the selection and disables OK.
			if (e.RowIndex >= RFIRST)
			{
				grid.SelectRow(e.RowIndex);
				// The Tag holds MasterRecordIdx, so the selection stays correct after sorting or
				// filtering reorders the rows.
				m_iSelectedArrester = (int)grid[ e.RowIndex, 0].Tag;
				btnOK.Enabled = true;
			}
			else
			{
				grid.SelectRow(-1);
				btnOK.Enabled = false;

				if( e.RowIndex == RHDR1)
				{
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					// A new column starts ascending and a repeat click on the same column flips
					// the order; e.g. clicking column 7 twice gives ascending, then descending.
					if( e.ColIndex != m_iLastColumnSorted)
						m_eSortOrder = eSortOrder.Ascending;
					else if( m_eSortOrder == eSortOrder.Ascending)
						m_eSortOrder = eSortOrder.Descending;
					else
						m_eSortOrder = eSortOrder.Ascending;
					m_iLastColumnSorted = e.ColIndex;
					// With all manufacturers selected the range is 0..-1, so this test fails and
					// nothing is sorted.
					if( m_iFirstDisplayedCatalogRecord >= 0 &&
						m_iLastDisplayedCatalogRecord >= m_iFirstDisplayedCatalogRecord)
					{
						List<SurgeArresterInfo> cTemporarSAIList = new List<SurgeArresterInfo>();
						// Only the current manufacturer's slice is copied, so sorting never
						// reorders the shared catalog list.
						for(int i = m_iFirstDisplayedCatalogRecord; i <= m_iLastDisplayedCatalogRecord; i++)
							cTemporarSAIList.Add( m_cSurgeArresterInfo[i]);
						switch( m_eSortOrder)
						{
							case eSortOrder.Ascending:
							{
								// The manufacturer column has no case, so a click there
								// repopulates in catalog order while still toggling the stored
								// order.
								switch( e.ColIndex)
								{
									case COVERALLCATNUM:
										cTemporarSAIList.Sort(SurgeArresterInfo.OverallCatalogNumberAscending);
										break;
									case CUNITCATNUM:
										cTemporarSAIList.Sort(SurgeArresterInfo.UnitCatalogNumberAscending);
										break;
									case CTYPE:
										cTemporarSAIList.Sort(SurgeArresterInfo.TypeAscending);
										break;
									case CSTACKPOSITION:
										cTemporarSAIList.Sort(SurgeArresterInfo.StackPositionAscending);
										break;
									case CMISC:
										cTemporarSAIList.Sort(SurgeArresterInfo.MiscellaneousAscending);
										break;
									case CRATEDKV:
										cTemporarSAIList.Sort(SurgeArresterInfo.RatedKvAscending);
										break;
									case CTESTKV:
										cTemporarSAIList.Sort(SurgeArresterInfo.TestKvAscending);
										break;
								}
								break;
							}
							case eSortOrder.Descending:
							{
								switch( e.ColIndex)
								{
									case COVERALLCATNUM:
										cTemporarSAIList.Sort(SurgeArresterInfo.OverallCatalogNumberDescending);
										break;
									case CUNITCATNUM:
										cTemporarSAIList.Sort(SurgeArresterInfo.UnitCatalogNumberDescending);
										break;
									case CTYPE:
										cTemporarSAIList.Sort(SurgeArresterInfo.TypeDescending);
										break;
									case CSTACKPOSITION:
										cTemporarSAIList.Sort(SurgeArresterInfo.StackPositionDescending);
										break;
									case CMISC:
										cTemporarSAIList.Sort(SurgeArresterInfo.MiscellaneousDescending);
										break;
									case CRATEDKV:
										cTemporarSAIList.Sort(SurgeArresterInfo.RatedKvDescending);
										break;
									case CTESTKV:
										cTemporarSAIList.Sort(SurgeArresterInfo.TestKvDescending);
										break;
								}
								break;
							}
						}
						// The temporary list is passed with its full 0..Count-1 range; the reload
						// flags are normally false here, so the combos keep their items and the
						// current overall and unit filters still apply to the sorted rows.
						PopulateGridAndFilterDropLists(cTemporarSAIList, 0, cTemporarSAIList.Count - 1);
						cTemporarSAIList.Clear();
					}
					this.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the comboMfgFilter control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void comboMfgFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Set while the code fills combos or sets SelectedIndex, so those programmatic changes
			// do not re-filter.
			if( m_bLoadingComboBoxes)
				return;

			ComboBox comboMfgFilter = (ComboBox)sender;
			string sMfgCode = ((MfgCodeToMfgName)comboMfgFilter.SelectedItem).MfgCode;
			// "AllMfgs" is the code of the entry added first in LoadMfgCombo and maps to the
			// all-manufacturers value.
			if( sMfgCode.Equals("AllMfgs"))
			{
				m_sSelectedMfgCode = s_AllManufacturers;
			}
			else
			{
				m_sSelectedMfgCode = sMfgCode;
			}
			// A new manufacturer resets both lower filters to "all" and asks for both combos to be
			// rebuilt from the new rows.
			m_sSelectedOverallNum = SR.ArresterDlg_AllOverallNumbers;
			m_sSelectedUnitNum = SR.ArresterDlg_AllUnitNumbers;
			m_bReloadOverallCombo = m_bReloadUnitCombo = true;
			PopulateGrid();
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the comboOverallFilter control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void comboOverallFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( m_bLoadingComboBoxes)
				return;

			ComboBox comboOverallFilter = (ComboBox)sender;
			string sOverallNum = (string)comboOverallFilter.SelectedItem;
			m_sSelectedOverallNum = sOverallNum;
			// Changing the overall number resets only the unit filter and rebuilds only the unit
			// combo, so the overall combo keeps its entries.
			m_sSelectedUnitNum = SR.ArresterDlg_AllUnitNumbers;
			m_bReloadUnitCombo = true;
			PopulateGrid();
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the comboUnitFilter control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void comboUnitFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( m_bLoadingComboBoxes)
				return;
			
			ComboBox comboUnitFilter = (ComboBox)sender;
			string sUnitNum = (string)comboUnitFilter.SelectedItem;
			m_sSelectedUnitNum = sUnitNum;
			// No reload flag is set, so both combos keep their items and only the grid is
			// refiltered.
			PopulateGrid();
		}

		/// <summary>
		/// Populates the grid and associates the two filter droplists
		/// </summary>
		private void PopulateGrid()
		{
			// An unknown code is treated like all manufacturers, so the grid gets the empty 0..-1
			// range instead of failing on the dictionary lookup.
			if( m_sSelectedMfgCode.Equals(s_AllManufacturers) ||
				!m_cMfgCodeDictionary.ContainsKey(m_sSelectedMfgCode))
			{
				m_iFirstDisplayedCatalogRecord = 0;
				m_iLastDisplayedCatalogRecord = -1;
			}
			else
			{
				// The lookup's inclusive index range is also stored for the header-click sort.
				SurgeArresterMfgLookup oSurgeArresterMfgLookup = m_cMfgCodeDictionary[m_sSelectedMfgCode];
				m_iFirstDisplayedCatalogRecord = oSurgeArresterMfgLookup.FirstIdx;
				m_iLastDisplayedCatalogRecord = oSurgeArresterMfgLookup.LastIdx;
			}
			PopulateGridAndFilterDropLists(m_cSurgeArresterInfo, m_iFirstDisplayedCatalogRecord, m_iLastDisplayedCatalogRecord);
		}

		/// <summary>
		/// Loads the manufacturer combo box.
		/// </summary>
		private void LoadMfgCombo()
		{
			m_bLoadingComboBoxes = true;
			// Because the combo is sorted, the entry positions are searched below rather than
			// assumed.
			comboMfgFilter.Sorted = true;
			MfgCodeToMfgName oMfgCodeMfg = new MfgCodeToMfgName();
			// The "all" entry is marked by this code and an empty display name.
			oMfgCodeMfg.MfgCode = "AllMfgs";
			oMfgCodeMfg.MfgName = string.Empty;
			comboMfgFilter.Items.Add(oMfgCodeMfg);
			foreach( KeyValuePair<string, SurgeArresterMfgLookup> kvp in m_cMfgCodeDictionary)
			{
				oMfgCodeMfg = new MfgCodeToMfgName();
				oMfgCodeMfg.MfgCode = kvp.Key;
				oMfgCodeMfg.MfgName = kvp.Value.LongMfgName;
				comboMfgFilter.Items.Add(oMfgCodeMfg);
			}
			comboMfgFilter.DisplayMember = "MfgName";
			comboMfgFilter.ValueMember = "MfgCode";
			int iSelectIndex = 0;
			// Index 0 stays selected when all manufacturers is chosen or the code is not found in
			// the list.
			if( !m_sSelectedMfgCode.Equals(s_AllManufacturers))
			{
				for(int i = 0; i < comboMfgFilter.Items.Count; i++)
				{
					if( ((MfgCodeToMfgName)comboMfgFilter.Items[i]).MfgCode.Equals(m_sSelectedMfgCode))
					{
						iSelectIndex = i;
						break;
					}
				}
			}
			// This raises SelectedIndexChanged, but the handler returns at once because the
			// loading flag is still true.
			comboMfgFilter.SelectedIndex = iSelectIndex;
			
			// Both flags are consumed by the constructor's PopulateGrid, which fills the overall
			// and unit combos.
			m_bReloadOverallCombo = m_bReloadUnitCombo = true;
			m_bLoadingComboBoxes = false;
		}
		/// <summary>
		/// Simple data structure used to load the Manufacturer Name combo.
		/// </summary>
		private class MfgCodeToMfgName
		{
			public string MfgCode
			{
				get; set;
			}

			public string MfgName
			{
				get; set;
			}
		}

		/// <summary>
		/// Populates the grid from the SurgeArresterInfo using the provided 
		/// starting and ending indices. Also populates the two filter droplists
		/// </summary>
		/// <param name="cSAInfo">The Surge Arrester Information for populatgin the grid.</param>
		/// <param name="iFirstRecord">The first record index.</param>
		/// <param name="iLastRecord">The last record index.</param>
		private void PopulateGridAndFilterDropLists(List<SurgeArresterInfo> cSAInfo, int iFirstRecord, int iLastRecord)
		{
			// Any repopulation clears the selection and disables OK, because the old row indices
			// no longer apply.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			m_iSelectedArrester = -1;
			btnOK.Enabled = false;
			// Guards the combo handlers only when a combo will be cleared and refilled below; e.g.
			// a header sort with both flags false leaves it false.
			m_bLoadingComboBoxes = (m_bReloadOverallCombo || m_bReloadUnitCombo);
			grid1.BeginUpdate();
			int iCurrentRow = RFIRST;
			// Shrinking to one row keeps only the hidden row 0 and the header row 1; each match
			// appends a row after it.
			grid1.RowCount = 1;
			grid1.MaxRows = 15;
			List<String> cOverallNumbers = new List<string>();
			List<String> cUnitNumbers = new List<string>();
			for( int idx = iFirstRecord; idx <= iLastRecord; idx++)
			{
				SurgeArresterInfo oSurgeArresterInfo = cSAInfo[idx];
				// A record is listed only when it matches the overall filter, or that filter is
				// "all", and likewise the unit filter; its upper-cased manufacturer code must also
				// be in the dictionary.
				if( oSurgeArresterInfo.OverallCatalogNumber.Equals(m_sSelectedOverallNum) || m_sSelectedOverallNum.Equals(SR.ArresterDlg_AllOverallNumbers))
				{
					if( oSurgeArresterInfo.UnitCatalogNumber.Equals(m_sSelectedUnitNum) || m_sSelectedUnitNum.Equals(SR.ArresterDlg_AllUnitNumbers))
					{
						if( m_cMfgCodeDictionary.ContainsKey(oSurgeArresterInfo.MfgCode.ToUpper()))
						{
							grid1.RowCount = grid1.RowCount + 1;
							grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.Double, GridRangeInfo.Row(iCurrentRow));
							// The master index, not the list position, is stored, because the list
							// may be a sorted copy.
							grid1[iCurrentRow, 0].Tag = oSurgeArresterInfo.MasterRecordIdx;
							grid1[iCurrentRow, CMFG].Text = m_cMfgCodeDictionary[oSurgeArresterInfo.MfgCode.ToUpper()].LongMfgName;
							grid1[iCurrentRow, COVERALLCATNUM].Text = oSurgeArresterInfo.OverallCatalogNumber;
							grid1[iCurrentRow, CUNITCATNUM].Text = oSurgeArresterInfo.UnitCatalogNumber;
							grid1[iCurrentRow, CTYPE].Text = oSurgeArresterInfo.AppType;
							grid1[iCurrentRow, CMISC].Text = oSurgeArresterInfo.MiscInfo;
							grid1[iCurrentRow, CSTACKPOSITION].Text = oSurgeArresterInfo.StackPosition.ToString();
							grid1[iCurrentRow, CRATEDKV].Text = oSurgeArresterInfo.KVRating.ToString();
							grid1[iCurrentRow, CTESTKV].Text = oSurgeArresterInfo.KVTest.ToString();
							iCurrentRow++;
							// Numbers are gathered only from the rows actually shown, so a rebuilt
							// combo offers only values present under the current filters.
							if( m_bReloadOverallCombo)
								cOverallNumbers.Add(oSurgeArresterInfo.OverallCatalogNumber);
							if( m_bReloadUnitCombo)
								cUnitNumbers.Add(oSurgeArresterInfo.UnitCatalogNumber);
						}
					}
				}
			}
			if( m_bReloadOverallCombo)
			{
				comboOverallFilter.Items.Clear();
				// Sorting brings equal numbers together, so comparing each one with the last one
				// added drops duplicates; e.g. B, A, B becomes A, B.
				cOverallNumbers.Sort();
				// The starting value only has to differ from the first sorted number so that
				// number is always added.
				string sLastValue = "!!*!!*!!";
				foreach( string sOverallNumber in cOverallNumbers)
				{
					if( !sLastValue.Equals(sOverallNumber))
					{
						comboOverallFilter.Items.Add(sOverallNumber);
						sLastValue = sOverallNumber;
					}
				}
				// The "all" entry is added only when there are at least two distinct numbers; e.g.
				// A, B becomes all, A, B, while a single number stays on its own.
				if( comboOverallFilter.Items.Count > 1)
				{
					comboOverallFilter.Items.Insert(0, SR.ArresterDlg_AllOverallNumbers);
				}
				m_bReloadOverallCombo = false;
				// Selecting index 0 raises SelectedIndexChanged, which the loading flag
				// suppresses; with no matching rows the combo is left empty.
				if( comboOverallFilter.Items.Count > 0)
					comboOverallFilter.SelectedIndex = 0;
			}
			// Built the same way as the overall combo, using the unit numbers of the listed rows.
			if( m_bReloadUnitCombo)
			{
				comboUnitFilter.Items.Clear();
				cUnitNumbers.Sort();
				string sLastValue = "!!*!!*!!";
				foreach( string sUnitNumber in cUnitNumbers)
				{
					if( !sLastValue.Equals(sUnitNumber))
					{
						comboUnitFilter.Items.Add(sUnitNumber);
						sLastValue = sUnitNumber;
					}
				}
				if( comboUnitFilter.Items.Count > 1)
				{
					comboUnitFilter.Items.Insert(0, SR.ArresterDlg_AllUnitNumbers);
				}
				m_bReloadUnitCombo = false;
				if( comboUnitFilter.Items.Count > 0)
					comboUnitFilter.SelectedIndex = 0;
			}
			grid1.EndUpdate();	
			this.Cursor = System.Windows.Forms.Cursors.Default;
			m_bLoadingComboBoxes = false;
		}

		/// <summary>
		/// The manufacturer filter holds this value when no single manufacturer is chosen; code
		/// compares against it with Equals.
		/// </summary>
		private static string s_AllManufacturers = SR.ArresterDlg_AllManufacturers;

		/// <summary>
		/// Row 1 is the sortable header and data starts at row 2; columns 1 to 8 map to the header
		/// cells set in InitializeGridLiterals.
		/// </summary>
		private const int RHDR1 = 1;
		private const int RFIRST = 2;
		private const int CMFG = 1;
		private const int COVERALLCATNUM = 2;
		private const int CUNITCATNUM = 3;
		private const int CTYPE = 4;
		private const int CSTACKPOSITION = 5;
		private const int CMISC = 6;
		private const int CRATEDKV = 7;
		private const int CTESTKV = 8;

		private List<SurgeArresterInfo> m_cSurgeArresterInfo;
		private Dictionary<string, SurgeArresterMfgLookup> m_cMfgCodeDictionary;

		/// <summary>
		/// The index of the specific surge arrester information record
		/// selected, or the first less one if none is selected. 
		/// </summary>
		private int m_iSelectedArrester = -1;
		private string m_sSelectedMfgCode = s_AllManufacturers;
		private string m_sSelectedOverallNum = SR.ArresterDlg_AllOverallNumbers;
		private string m_sSelectedUnitNum = SR.ArresterDlg_AllUnitNumbers;

		/// <summary>
		/// The inclusive catalog range of the current manufacturer, set by PopulateGrid; 0..-1
		/// means an empty range.
		/// </summary>
		private int m_iFirstDisplayedCatalogRecord = -1;
		private int m_iLastDisplayedCatalogRecord = -1;

		private enum eSortOrder
		{
			Ascending = 0,
			Descending = 1
		};

		/// <summary>
		/// Read together with m_iLastColumnSorted in the header-click handler to decide whether the
		/// next sort ascends or descends.
		/// </summary>
		private eSortOrder m_eSortOrder;
		private int m_iLastColumnSorted = -1;

		/// <summary>
		/// While true, all three combo handlers return at once.
		/// </summary>
		private bool m_bLoadingComboBoxes = false;
		/// <summary>
		/// Set by the combo handlers and LoadMfgCombo to ask the next population to rebuild that
		/// combo; the population clears each flag after it uses it.
		/// </summary>
		private bool m_bReloadOverallCombo = false;
		private bool m_bReloadUnitCombo = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if( components != null )
					components.Dispose();
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and places the controls and wires the grid CellClick and the three combo
		/// handlers; the "$" texts set here are replaced by localized strings in
		/// InitializeGridLiterals and InitializeDialogLiterals.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();

			btnOK = new Obsaro.UI.Shared.HintPanelButton(components);
			btnCancel = new Obsaro.UI.Shared.HintPanelButton(components);
			grid1 = new Obsaro.UI.Grid.BoundGrid();
			GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectArresterDialog));
			this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
			this.grpBoxFilters = new System.Windows.Forms.GroupBox();
			this.lblUnitFilter = new System.Windows.Forms.Label();
			this.lblOverallFilter = new System.Windows.Forms.Label();
			this.lblMfgFilter = new System.Windows.Forms.Label();
			this.comboUnitFilter = new System.Windows.Forms.ComboBox();
			this.comboOverallFilter = new System.Windows.Forms.ComboBox();
			this.comboMfgFilter = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
			this.gradientPanel1.SuspendLayout();
			this.grpBoxFilters.SuspendLayout();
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
			this.btnOK.Location = new System.Drawing.Point(804, 518);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(161, 26);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "$Select Surge Arrester";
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
			this.btnCancel.Location = new System.Drawing.Point(699, 518);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(69, 26);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "$Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActionKeyActivatesUpdate;
			this.grid1.ColCount = 8;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 229),
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103),
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 98),
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 150),
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 83),
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 150),
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 60),
																									 new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 60)});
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
			this.grid1.Location = new System.Drawing.Point(-2, 21);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.grid1.Properties.MarkColHeader = false;
			this.grid1.Properties.MarkRowHeader = false;
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(1);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3Sortable";
			gridRangeStyle8.StyleInfo.Clickable = true;
			gridRangeStyle8.StyleInfo.Enabled = true;
			gridRangeStyle8.StyleInfo.ReadOnly = false;
			gridRangeStyle8.StyleInfo.Text = "Index";
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader3Sortable";
			gridRangeStyle2.StyleInfo.CellType = "Static";
			gridRangeStyle2.StyleInfo.Text = "$Overall #";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
			gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader3Sortable";
			gridRangeStyle3.StyleInfo.Text = "$Unit #";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader3Sortable";
			gridRangeStyle4.StyleInfo.Text = "$Type";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5);
			gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader3Sortable";
			gridRangeStyle5.StyleInfo.Text = "$Stack Order";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader3Sortable";
			gridRangeStyle6.StyleInfo.Text = "$Miscellaneous";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
			gridRangeStyle7.StyleInfo.Text = "$Rated kV";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
			gridRangeStyle9.StyleInfo.Text = "$Test kV";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 13, 6);
			gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle10.StyleInfo.ReadOnly = true;
			this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
																								   gridRangeStyle8,
																								   gridRangeStyle1,
																								   gridRangeStyle2,
																								   gridRangeStyle3,
																								   gridRangeStyle4,
																								   gridRangeStyle5,
																								   gridRangeStyle6,
																								   gridRangeStyle7,
																								   gridRangeStyle9,
																								   gridRangeStyle10});
			this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelected | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSameKind)));
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 13;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
																									   new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeFormatting;
			this.grid1.Size = new System.Drawing.Size(967, 325);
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
			this.grid1.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.selectArresterGrid_CellClick);
			// 
			// gradientPanel1
			// 
			this.gradientPanel1.BackColor = System.Drawing.Color.AliceBlue;
			this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(239))))), System.Drawing.Color.AliceBlue);
			this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.gradientPanel1.Controls.Add(this.grpBoxFilters);
			this.gradientPanel1.Controls.Add(this.grid1);
			this.gradientPanel1.Controls.Add(this.btnOK);
			this.gradientPanel1.Controls.Add(this.btnCancel);
			this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
			this.gradientPanel1.Name = "gradientPanel1";
			this.gradientPanel1.Size = new System.Drawing.Size(1004, 577);
			this.gradientPanel1.TabIndex = 2;
			// 
			// grpBoxFilters
			// 
			this.grpBoxFilters.Controls.Add(this.lblUnitFilter);
			this.grpBoxFilters.Controls.Add(this.lblOverallFilter);
			this.grpBoxFilters.Controls.Add(this.lblMfgFilter);
			this.grpBoxFilters.Controls.Add(this.comboUnitFilter);
			this.grpBoxFilters.Controls.Add(this.comboOverallFilter);
			this.grpBoxFilters.Controls.Add(this.comboMfgFilter);
			this.grpBoxFilters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.grpBoxFilters.ForeColor = System.Drawing.Color.DarkBlue;
			this.grpBoxFilters.Location = new System.Drawing.Point(40, 401);
			this.grpBoxFilters.Name = "grpBoxFilters";
			this.grpBoxFilters.Size = new System.Drawing.Size(332, 164);
			this.grpBoxFilters.TabIndex = 5;
			this.grpBoxFilters.TabStop = false;
			this.grpBoxFilters.Text = "$Filters";
			// 
			// lblUnitFilter
			// 
			this.lblUnitFilter.AutoSize = true;
			this.lblUnitFilter.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblUnitFilter.Location = new System.Drawing.Point(64, 124);
			this.lblUnitFilter.Name = "lblUnitFilter";
			this.lblUnitFilter.Size = new System.Drawing.Size(49, 13);
			this.lblUnitFilter.TabIndex = 5;
			this.lblUnitFilter.Text = "$Unit #";
			// 
			// lblOverallFilter
			// 
			this.lblOverallFilter.AutoSize = true;
			this.lblOverallFilter.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblOverallFilter.Location = new System.Drawing.Point(47, 77);
			this.lblOverallFilter.Name = "lblOverallFilter";
			this.lblOverallFilter.Size = new System.Drawing.Size(66, 13);
			this.lblOverallFilter.TabIndex = 4;
			this.lblOverallFilter.Text = "$Overall #";
			// 
			// lblMfgFilter
			// 
			this.lblMfgFilter.AutoSize = true;
			this.lblMfgFilter.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblMfgFilter.Location = new System.Drawing.Point(22, 30);
			this.lblMfgFilter.Name = "lblMfgFilter";
			this.lblMfgFilter.Size = new System.Drawing.Size(91, 13);
			this.lblMfgFilter.TabIndex = 3;
			this.lblMfgFilter.Text = "$Manufacturer";
			// 
			// comboUnitFilter
			// 
			this.comboUnitFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUnitFilter.Location = new System.Drawing.Point(121, 123);
			this.comboUnitFilter.Name = "comboUnitFilter";
			this.comboUnitFilter.Size = new System.Drawing.Size(180, 21);
			this.comboUnitFilter.TabIndex = 2;
			this.comboUnitFilter.SelectedIndexChanged += new System.EventHandler(this.comboUnitFilter_SelectedIndexChanged);
			// 
			// comboOverallFilter
			// 
			this.comboOverallFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOverallFilter.Location = new System.Drawing.Point(121, 76);
			this.comboOverallFilter.Name = "comboOverallFilter";
			this.comboOverallFilter.Size = new System.Drawing.Size(180, 21);
			this.comboOverallFilter.TabIndex = 1;
			this.comboOverallFilter.SelectedIndexChanged += new System.EventHandler(this.comboOverallFilter_SelectedIndexChanged);
			// 
			// comboMfgFilter
			// 
			this.comboMfgFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMfgFilter.Location = new System.Drawing.Point(121, 29);
			this.comboMfgFilter.Name = "comboMfgFilter";
			this.comboMfgFilter.Size = new System.Drawing.Size(180, 21);
			this.comboMfgFilter.TabIndex = 0;
			this.comboMfgFilter.SelectedIndexChanged += new System.EventHandler(this.comboMfgFilter_SelectedIndexChanged);
			// 
			// SelectArresterDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1004, 577);
			this.Controls.Add(this.gradientPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectArresterDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "$Select Arrester";
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
			this.gradientPanel1.ResumeLayout(false);
			this.gradientPanel1.PerformLayout();
			this.grpBoxFilters.ResumeLayout(false);
			this.grpBoxFilters.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
