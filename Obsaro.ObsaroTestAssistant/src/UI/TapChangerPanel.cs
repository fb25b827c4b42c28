/*
 * Edits the tap changer nameplates of the current model in a grid with DETC rows followed by LTC
 * rows. A second view, picked from the link bar, edits the custom tap positions of one winding.
 * Each resync rebuilds the visible grid's rows and bindings from m_oModel. Edits and button clicks
 * come back through CellChanged, which updates the model, asks the user where needed and reports
 * the change with NotifyModelChanged. The Validating and Validated handlers flag rows without a
 * winding or with zero neutral positions. They then apply pending step-count edits and convert
 * positions that reference the changed tap changer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Collections.Generic;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using BelreLio;
using CysaRo;
using Obsaro.IO;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

using Obsaro.UI;
using Obsaro.UI.Controls;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Implements ICellChangeListener so the bound grids send every committed cell edit, add click
	/// and delete click to CellChanged, keyed by the binding's data member name.
	/// </summary>
	public class TapChangerPanel : DtaLeafPanelBase, Obsaro.UI.Grid.ICellChangeListener
	{
		/// <summary>
		/// Winding whose custom taps the custom taps grid shows. The winding selector combo binds
		/// to this property by the name "SelectedWinding", and that name reaches CellChanged when
		/// the user picks another winding. Undefined means no winding is chosen.
		/// </summary>
		public EWinding SelectedWinding
		{
		    get { return m_eSelectedWinding ; }
            set { m_eSelectedWinding = value; }
        }

		/// <summary>
		/// Row layout of grid1: row 1 is a hidden banner, rows 2 and 3 carry the two-row column
		/// headers, row 4 is the DETC section header with the DETC add button in column 1, and DETC
		/// data starts at row 5.
		/// </summary>
		protected const int RBNR						= 1;				// Banner row
		protected const int RHD1						= 2;				// Column header row
		protected const int RADDBTN						= 3;				// Add button is the first row in each section
		protected const int RFIRST						= 5;				// First TapChanger row

		/// <summary>
		/// Column indexes of grid1; the grid has 18 columns, matching CDEL. CBNR and CTAP share
		/// column 3. Column 1 holds the add buttons and CDEL the delete buttons. CSTEPS is hidden
		/// by InitializeGrid but is still bound to the Steps total.
		/// </summary>
		protected const int CLABEL						= 2;
		protected const int CBNR						= 3;
		protected const int CTAP						= 3;
		protected const int CWINDING					= 4;
		protected const int CSTEPSUP					= 5;
		protected const int CNEUTRALPOSITIONS			= 6;
		protected const int CSTEPSDOWN					= 7;
		protected const int CSTEPS						= 8;
		protected const int CNAM						= 9;
		protected const int CPULSE						= 10;
		protected const int CDELAY						= 11;
		protected const int CMFG						= 12;
		protected const int CTYP						= 13;
		protected const int CSERIALNUM					= 14;
		protected const int CBOOST						= 15;
		protected const int CBUCK						= 16;
		protected const int COILVOLUME					= 17;
		protected const int CDEL						= 18;
		protected const int RFIRSTCONNECTIONDATA		= 2;
		protected const int CCONNECTIONDATA				= 3;
		/// <summary>
		/// Custom taps grid layout: rows 1 and 2 form the header, the add button sits in column 1
		/// of row 2, and each custom tap gets one row from row 3 on. Columns 2 to 7 show the
		/// position of up to six tap changers of the selected winding, in the order
		/// GetTapChangerListByWinding returns them.
		/// </summary>
		protected const int RCUST_HDR1					= 1;				// Column header row
		/// <summary>
		/// Used as the data row of the winding selector grid, not of customTapsGrid; it has the
		/// same value as RWINDING_DATA.
		/// </summary>
		protected const int RCUST_WINDING				= 2;				// Custom taps winding selector row
		protected const int RCUST_FIRSTDATA				= 3;				// First row for custom taps data
		protected const int CGCUST_ADDBTN				= 1;
		protected const int CCUST_TC1_POSITION			= 2;
		protected const int CCUST_TC2_POSITION			= 3;
		protected const int CCUST_TC3_POSITION			= 4;
		protected const int CCUST_TC4_POSITION			= 5;
		protected const int CCUST_TC5_POSITION			= 6;
		protected const int CCUST_TCn_POSITION			= 7;
		protected const int CCUST_KV					= 8;
		protected const int CCUST_AMPS					= 9;
		protected const int CGCUST_DELBTN				= 10;

		protected const int RWINDING_HDR				= 1;				// Column header row
		protected const int RWINDING_DATA				= 2;				// First row for Winding Selector data

		protected const int CWINDING_COL				= 1;				// Only one column in the Winding selector grid

		/// <summary>
		/// Choice texts for the DETC Description combo. OnLoad copies them, and the LTC ones below,
		/// into DETCTap and LTCTap; until then those collections are empty.
		/// </summary>
		protected string[] aDETCTap = new string[] {
													   SR.ETapDescription_DETC,
													   SR.ETapDescription_NL
												   };

		protected string[] aLTCTap = new string[] {
													  SR.ETapDescription_OnLine,
													  SR.ETapDescription_OnLoad
												  };

		/// <summary>
		/// Choice lists passed to SetChoiceListBinding for the Description column. CellChanged maps
		/// the chosen text back to a description with FindTapChangerDescription.
		/// </summary>
		private StringCollection DETCTap = new StringCollection();
		private StringCollection LTCTap = new StringCollection();

		/// <summary>
		/// Choice texts for the Naming Preference combo: two for DETC rows and four for LTC rows.
		/// CellChanged converts the chosen text back with GetTapChangerNamingPreference.
		/// </summary>
		protected string[] aNamDETC = new string[] {
													   SFRA6DataModel.LocalizedStrings.SR.ETapNamingPreference_DETCNumeric,
													   SFRA6DataModel.LocalizedStrings.SR.ETapNamingPreference_DETCAlpha
												   };

		protected string[] aNamLTC = new string[] {
													  SFRA6DataModel.LocalizedStrings.SR.ETapNamingPreference_LTCNumeric,
													  SFRA6DataModel.LocalizedStrings.SR.ETapNamingPreference_LTCNumeric_Pos_1_Is_LowestVoltage,
													  SFRA6DataModel.LocalizedStrings.SR.ETapNamingPreference_LTC16Numeric,
													  SFRA6DataModel.LocalizedStrings.SR.ETapNamingPreference_LTC16Alpha
												  };

		private StringCollection DETCNaming = new StringCollection();
		private StringCollection LTCNaming = new StringCollection();

		/// <summary>
		/// Backing field of SelectedWinding; it starts as High.
		/// </summary>
		private EWinding m_eSelectedWinding = EWinding.High;

		/// <summary>
		/// Grid row of the first DETC and the first LTC data row, or -1 when that section shows
		/// none. ResyncTapChangerNameplatesToModel sets them. The validation helpers map the i-th
		/// nameplate of a list to row first + i, so they rely on one row per nameplate, in list
		/// order.
		/// </summary>
		private int m_iFirstDETCGridRow = -1;
		private int m_iFirstOLTCGridRow = -1;

		/// <summary>
		/// True until the first resync of grid1, which then also runs IsTapChangerPanelValid once.
		/// </summary>
		private bool m_bFirstTimeActivated = true;

		/// <summary>
		/// Link bar labels. ControlLinkBar_Click tells the two views apart by comparing a label's
		/// Name with these same strings.
		/// </summary>
		private string[] m_strToolbarLabels = new string[] {
															   SR.AppTaps_TapChangerNameplates,
															   SR.AppTaps_CustomTaps
                                                           };

        /// <summary>
        /// Set while ResyncCustomTapChangerGrid rebuilds customTapsGrid, so CellChanged ignores the
        /// change notices raised by setting bindings and values. The finally block clears it even
        /// when the rebuild throws.
        /// </summary>
        private bool m_bDrawingCustomTapsGrid = false;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// grid1 shows the nameplates. customTapsGrid sits inside customTapsGridPanel and shows the
		/// custom taps. customTapsWindingSelectorGrid holds the single winding combo of the custom
		/// view.
		/// </summary>
		private BoundGrid grid1;
		private LinkBarControl oCtrlLinkBar;
		private BoundGrid customTapsGrid;
		private CheckBox ckBoxUseOnlyCustomPositions;
		private Panel customTapsGridPanel;
		private BoundGrid customTapsWindingSelectorGrid;

		/// <summary>
		/// Starts in the nameplates view: the custom taps panel, the winding selector, the check
		/// box and the link bar are all hidden. The Validating and Validated handlers hook up the
		/// panel-level checks.
		/// </summary>
		public TapChangerPanel()
		{
			// NOTE: This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Dock = DockStyle.Fill;

			Validating += new CancelEventHandler(TapChangerPanel_Validating);
			Validated += new EventHandler(TapChangerPanel_Validated);

			grid1.Visible = true;

			// Custom TCs grid
			customTapsGrid.Dock = DockStyle.Fill;
			customTapsGridPanel.Visible = false;
			customTapsWindingSelectorGrid.Visible = false;
			ckBoxUseOnlyCustomPositions.Visible = false;

            oCtrlLinkBar.Visible = false;
		}

		/// <summary>
		/// The grids get their styles and localized header texts, and the link bar its labels,
		/// before the banners are expanded. The manufacturer list and the four choice lists are
		/// filled here, so they are empty until the panel loads.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			InitializeGrid();
			InitializeGridLiterals();
            InitializeLinkBarControl();

			ExpandTableBanners(new StyledGrid[] { grid1 });

			BuildManufacturersList();

			DETCTap.AddRange(aDETCTap);
			LTCTap.AddRange(aLTCTap);

			DETCNaming.AddRange(aNamDETC);
			LTCNaming.AddRange(aNamLTC);
        }

		/// <summary>
		/// Every layout pass places the controls for whichever view is visible.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoLayout();
		}

		/// <summary>
		/// The custom taps view is detected through customTapsGridPanel.Visible, which
		/// ControlLinkBar_Click toggles; the grid1 layout is used otherwise.
		/// </summary>
		protected void DoLayout()
		{
			// Fills up the right part of the screen for the custom TCs grid.
			if (customTapsGridPanel.Visible == true)
			{
				// This is our custom layout code for this page.  With link bar, grid to its right, 
				//	and check box under that all together.
				DoNewLayoutLinkBarPlusGridBesideGridInPanelPlusCheckBox(oCtrlLinkBar, customTapsWindingSelectorGrid, customTapsGridPanel, customTapsGrid, ckBoxUseOnlyCustomPositions);
				return;
			}
			// Non-custom TCs grid layout
			DoNewLayoutOneGridPlusLinkBar(grid1, oCtrlLinkBar);
		}

		/// <summary>
		/// Row and column 0 of each grid are hidden, as is the banner row. FrozenCount 4 keeps the
		/// banner, both header rows and the DETC header row fixed while scrolling. Columns 1 and
		/// CDEL get the Invisible base style; the resync places the add and delete buttons there.
		/// </summary>
		private void InitializeGrid()
		{
			grid1.BeginUpdate();
			grid1.HideRows[0] = grid1.HideCols[0] = true;
			grid1.HideRows[RBNR] = true;
			grid1.UseNewLayoutApproach = true;
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(1));
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(CDEL));
			grid1.Rows.FrozenCount = 4;
			grid1.DropDownRowCount = 40;
			grid1.HideCols[CSTEPS] = true;
			grid1.SetCellTipText(RHD1, CSTEPSUP, SR.AppTaps_StepsUpTip);
			grid1.SetCellTipText(RHD1, CSTEPSDOWN, SR.AppTaps_StepsDownTip);
			grid1.EndUpdate();

			// Custom TCs grid
			customTapsGrid.BeginUpdate();
			// The custom taps grid sizes itself exactly, keeps its two header rows frozen and
			// shows a vertical scroll bar only when needed.
			customTapsGrid.HideRows[0] = customTapsGrid.HideCols[0] = true;
			customTapsGrid.UseNewLayoutApproach = true;
			customTapsGrid.ForceGridToExactSize = true;
			customTapsGrid.VScrollBehavior = GridScrollbarMode.Automatic;
			customTapsGrid.Rows.FrozenCount = 2;
			customTapsGrid.HeaderRowCount = 2;

			// Winding selector grid
			customTapsWindingSelectorGrid.HideRows[0] = customTapsWindingSelectorGrid.HideCols[0] = true;
			customTapsWindingSelectorGrid.DropDownRowCount = 40;
			customTapsGrid.EndUpdate();
		}

		/// <summary>
		/// Replaces the design-time header texts with localized strings. The DETC section label
		/// goes to row 4 (RFIRST - 1).
		/// </summary>
		private void InitializeGridLiterals()
		{
			grid1.BeginUpdate();
			grid1[RFIRST - 1, CLABEL].Text = SR.AppTaps_DETCRowLabel;
			grid1[RHD1, CLABEL].Text = SR.AppTaps_Label;
			grid1[RHD1, CTAP].Text = SR.AppTaps_Desc;
			grid1[RHD1, CWINDING].Text = SR.AppTaps_Winding;
			grid1[RHD1, CNAM].Text = SR.AppTaps_NamePref;
			grid1[RHD1, CMFG].Text = SR.AppTaps_Mfg;
			grid1[RHD1, CTYP].Text = SR.AppTaps_Type;
			grid1[RHD1, CSTEPS].Text = SR.AppTaps_Steps;
			grid1[RHD1, CSTEPSUP].Text = SR.AppTaps_StepsUp;
			grid1[RHD1, CSTEPSDOWN].Text = SR.AppTaps_StepsDown;
			grid1[RHD1, CNEUTRALPOSITIONS].Text = SR.AppTaps_NeutralPositions;
			grid1[RHD1, CPULSE].Text = SR.AppTaps_PulseDuration;
			grid1[RHD1, CDELAY].Text = SR.AppTaps_DelayAfterMovement;
			grid1[RHD1, CBOOST].Text = SR.AppTaps_Boost;
			grid1[RHD1, CBUCK].Text = SR.AppTaps_Buck;
			grid1[RHD1, COILVOLUME].Text = SR.AppTaps_OilVol;
			grid1[RHD1, CSERIALNUM].Text = SR.GeneralMsg_SerialNumber;
			grid1.EndUpdate();

			customTapsWindingSelectorGrid[RWINDING_HDR, CWINDING_COL].Text = SR.AppTaps_Winding;
			customTapsGrid[RCUST_HDR1, CCUST_KV].Text = SR.App_Nameplate_kV;
			customTapsGrid[RCUST_HDR1, CCUST_AMPS].Text = SR.App_Nameplate_Amps;
			ckBoxUseOnlyCustomPositions.Text = SR.AppTaps_UseOnlyCustomPositionsInTests;
		}

		/// <summary>
		/// Creates one tool strip label per entry of m_strToolbarLabels and routes each click to
		/// ControlLinkBar_Click.
		/// </summary>
		private void InitializeLinkBarControl()
		{
			oCtrlLinkBar.InitializeToolStrips(m_strToolbarLabels);
			foreach (ToolStripLabel oLabel in oCtrlLinkBar.GetToolStripLabels())
			{
				oLabel.Click += new EventHandler(ControlLinkBar_Click);
			}
		}

        /// <summary>
        /// Switches between the two views. Opening the custom taps view first runs
        /// IsTapChangerPanelValid, which may show errors or ask to apply step changes. If that
        /// fails, the nameplates label is selected again and no change is reported. Otherwise a
        /// structural change is reported. ResyncToModel picks its grid from customTapsGrid.Visible,
        /// which follows the panel shown or hidden here.
        /// </summary>
        private void ControlLinkBar_Click(object sender, EventArgs e)
        {
            // Only senders of exactly the type ToolStripLabel are handled; any other sender does
            // nothing.
            if (sender.GetType() == typeof(ToolStripLabel))
            {
                ToolStripLabel l = (ToolStripLabel)sender;
                bool bNoModelUpdates = false;

                if (l.Name.Equals(SR.AppTaps_TapChangerNameplates))
                {
                    grid1.Visible = true;
                    customTapsGridPanel.Visible = false;
					customTapsWindingSelectorGrid.Visible = false;
					ckBoxUseOnlyCustomPositions.Visible = false;
                }
                else if (l.Name.Equals(SR.AppTaps_CustomTaps))
                {
	                if (true == IsTapChangerPanelValid())
	                {
	                	grid1.Visible = false;
	                	customTapsGridPanel.Visible = true;
						customTapsWindingSelectorGrid.Visible = true;
						ckBoxUseOnlyCustomPositions.Visible = true;
	                }
	                else
	                {
                        oCtrlLinkBar.SetLabelAsSelected(SR.AppTaps_TapChangerNameplates);
                        bNoModelUpdates = true;
                    }
				}
                if (bNoModelUpdates == false)
				{
	                NotifyModelChanged(true);
				}
			}
        }

		/// <summary>
		/// Refreshes m_oModel from the dispatcher and rebuilds only the visible view.
		/// customTapsGrid.Visible is false whenever its parent panel is hidden, so the nameplates
		/// grid is rebuilt in that case. The one-time IsTapChangerPanelValid call runs after the
		/// rebuild has set the first-row indexes. It can show an error box or a step-change prompt.
		/// </summary>
		protected override void ResyncToModel()
		{
			m_oModel = DtaDispatcher.Model;
			if (true == customTapsGrid.Visible)
			{
				ResyncGridToModel(customTapsGrid, true);
				return;
			}
			ResyncGridToModel(grid1, true);

			// Validate and fix all TapChangerNamedplates...needed for setting the m_iFirstDETCGridRow and m_iFirstOLTCGridRow
			if (m_bFirstTimeActivated == true)
			{
				IsTapChangerPanelValid();
				m_bFirstTimeActivated = false;
			}
		}

		/// <summary>
		/// Each of the two grids has its own rebuild, chosen by reference; any other grid is
		/// ignored.
		/// </summary>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
            if (oGrid == grid1)
            {
				ResyncTapChangerNameplatesToModel(oGrid, bPreserveColumnWidths);
		        return;
            }
			if (oGrid == customTapsGrid )
			{
				ResyncCustomTapChangerGrid(oGrid, bPreserveColumnWidths);
			}
        }

		/// <summary>
		/// Rebuilds grid1 from scratch. The row count is cut back to the four fixed rows, then one
		/// row is appended per shown DETC, then a spacer row and the LTC header row with its add
		/// button, then one row per LTC. Each data row binds its cells to a TapChangerNameplate.
		/// The Description, Winding and Naming Preference cells carry the nameplate Id as tag,
		/// which CellChanged uses to find the nameplate again.
		/// </summary>
		protected void ResyncTapChangerNameplatesToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			int row = RFIRST;	// Start at top row

			// Column 1 of row 3 is made invisible; the DETC add button goes into column 1 of row
			// 4.
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(row - 2, 1, row - 2, 1));

			BuildAddaRowButton(row - 1, row - 1, 1, grid1, SR.AppTaps_AddTT(SFRA6DataModel.LocalizedStrings.SR.ETapChangerType_DETC), new string[] { "ADD_DETC" });

			// Truncating to row 4 drops every data row of the previous build. Rows are then added
			// one at a time as they are filled.
			grid1.RowCount = row - 1;
			// Windings offered to the DETC Winding combos. When this list is empty, no DETC row is
			// shown at all.
			EWinding[] weList = m_oModel.GetTapChangerWindingsByType(m_oModel.ApparatusType, ETapChangerType.DETC);

			// PERFORM DETC

		    m_iFirstDETCGridRow = m_iFirstOLTCGridRow = -1;
				
			foreach(TapChangerNameplate ctrlItem in m_oModel.GetDETCList())
				{
				if (ctrlItem != null)
				{
					// Null nameplates and nameplates of Undefined type get no row, so row numbers
					// count shown nameplates only.
					if (ctrlItem.TapChangerType != ETapChangerType.Undefined && weList.Length > 0)
				{
					// We have to add room for one button row
					grid1.RowCount = grid1.RowCount + 1;
					
				// Label
					grid1.SetBaseStyle(EGridBaseStyle.CalcCell, GridRangeInfo.Cell(row, CLABEL));
					// row - 4 turns the grid row into a 1-based ordinal: the first DETC row, row
					// 5, is labelled with ordinal 1, the next with 2.
					grid1[row, CLABEL].Text = m_oModel.ConstructDETCLabel(row - 4);

				// Make the Description and Naming Preference cells readonly
					grid1.SetBaseStyle(row, 3, EGridBaseStyle.ReadOnly);
					grid1.SetBaseStyle(row, CNAM, EGridBaseStyle.ReadOnly);

					// DETC step counts are limited to 0 through 10, both by the spin control and
					// by min/max validation. LTC rows below allow up to 33 steps up and down.
					grid1.MakeSpinCell(row, CSTEPSUP, 0, 10, 0, 1, false);
					grid1.SetMinMaxValidation(row, CSTEPSUP, SR.AppTaps_StepsUp, "", 0, 10);
					grid1.MakeSpinCell(row, CSTEPSDOWN, 0, 10, 0, 1, false);
					grid1.SetMinMaxValidation(row, CSTEPSDOWN, SR.AppTaps_StepsDown, "", 0, 10);
					grid1.MakeSpinCell(row, CNEUTRALPOSITIONS, 0, 10, 0, 1, false);
					grid1.SetMinMaxValidation(row, CNEUTRALPOSITIONS, SR.AppTaps_NeutralPositions, "", 0, 10);

				// Bound with no data source object, only the Id tag: the "Description" case of
				// CellChanged writes the choice to the nameplate. SetCellValue shows the current
				// description as text.
				grid1.SetChoiceListBinding(row, CTAP, this, ctrlItem.Id, null, "Description", DETCTap);
						grid1.SetCellValue(row, CTAP, m_oModel.FindTapChangerDescription(ctrlItem.Description));

						// Winding is bound to the nameplate itself, with weList as the list
						// argument. A change reaches the "Winding" case of CellChanged with both
						// the old and the new value.
						grid1.SetEnumBindingList(row, CWINDING, this, ctrlItem.Id, ctrlItem, "Winding",
							Dta7DataModelLib.Localizer, typeof(EWinding), "Winding", weList);

				grid1.SetChoiceListBinding(row, CNAM, this, ctrlItem.Id, null, "NamingPreference", DETCNaming);
						grid1.SetCellValue(row, CNAM, m_oModel.GetTapChangerNamingPreference(ctrlItem.NamingPreference));

						grid1.SetBaseStyle(row, CMFG, EGridBaseStyle.ReadOnly);
				// Manufacturer is a read-only cell that shows ManufacturerForDisplay, using the
				// list built by BuildManufacturersList.
				grid1.SetChoiceListBinding(row, CMFG, this, null, ctrlItem, "ManufacturerForDisplay", m_cManufacturers);
					grid1.SetTextBinding(row, CTYP, this, null, ctrlItem, "Type", false);
					grid1.SetTextBinding(row, CSERIALNUM, this, null, ctrlItem, "SerialNumber", false);

					// The spin cells bind the UI_ step counts, not StepsUp, StepsDown and
					// NeutralPositions. The committed counts change only when validation accepts
					// the edit in UpdateTapChangerList.
					grid1.SetIntegerBinding(row, CSTEPSUP, this, null, ctrlItem, "UI_StepsUp", "0");
					grid1.SetIntegerBinding(row, CNEUTRALPOSITIONS, this, null, ctrlItem, "UI_NeutralPositions", "0");
					grid1.SetIntegerBinding(row, CSTEPSDOWN, this, null, ctrlItem, "UI_StepsDown", "0");
					grid1.SetIntegerBinding(row, CSTEPS, this, null, ctrlItem, "Steps", "0");

				// DETC rows bind neither pulse duration nor delay; both cells only get the
				// calculated-cell style.
				grid1.SetBaseStyle(row, CPULSE, EGridBaseStyle.CalcCell);
				grid1.SetBaseStyle(row, CDELAY, EGridBaseStyle.CalcCell);
					grid1.SetDecimalBinding(row, CBOOST, this, null, ctrlItem, "Boost", "0.000");
					grid1.SetDecimalBinding(row, CBUCK, this, null, ctrlItem, "Buck", "0.000");
					grid1.SetDecimalBinding(row, COILVOLUME, this, null, ctrlItem, "OilVolume", "0");

					grid1.SetMinValidation(row, CSTEPS, SR.AppTaps_Steps, "", 0);
					grid1.SetMinValidation(row, COILVOLUME, SR.AppTaps_OilVol, "", 0);
					grid1.SetMinMaxValidation(row, CBOOST, SR.AppTaps_Boost, "", 0, 100);
					grid1.SetMinMaxValidation(row, CBUCK, SR.AppTaps_Buck, "", 0, 100);
					// The delete button sends "DROP" with the nameplate Id as tag.
					SetDeleteButtons(row, row, CDEL, grid1, SR.AppTaps_DeleteButtonToolTip, "DROP", ctrlItem.Id);

					// Used during validation
					if (m_iFirstDETCGridRow == -1)
					{
						m_iFirstDETCGridRow = row;
					}
					++row;
				}
				}
			}
			// Add static rows for LTC

			grid1.RowCount = grid1.RowCount + 2;
				
			// RowCount was raised by two just above. This row becomes a 5-pixel invisible spacer,
			// and the next one the LTC header, whose label covers CLABEL through the column before
			// CDEL.
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(row, 1, row, grid1.ColCount));
				grid1.RowHeights[row] = 5;
				row++;
				grid1.SetBaseStyle(EGridBaseStyle.ColumnHeader3, GridRangeInfo.Cells(row, CLABEL, row, grid1.ColCount - 1));
				grid1[row, CLABEL].HorizontalAlignment = GridHorizontalAlignment.Left;
			grid1[row, CLABEL].Text = SR.AppTaps_LTCRowLabel;
			grid1.CoveredRanges.Add(GridRangeInfo.Cells(row, CLABEL, row, grid1.ColCount - 1));

			// The LTC add button goes into column 1 of the header row, as the DETC button does in
			// row 4. row then advances to the first LTC data row.
			BuildAddaRowButton(row, row, 1, grid1, SR.AppTaps_AddTT(SFRA6DataModel.LocalizedStrings.SR.ETapChangerType_LTC), new string[] { "ADD_LTC" });
			row++;

			// PERFORM LTC
			weList = m_oModel.GetTapChangerWindingsByType(m_oModel.ApparatusType, ETapChangerType.LTC);	// Windings with a connection and currently not assigned to OLTC

		    // SFRA apparatus hides the winding column; AddTapChanger always assigns High there.
		    if (m_oModel.ApparatusType == EApparatus.SFRA)
				grid1.HideCols[CWINDING] = true;

		    // 1-based ordinal for the LTC labels; it counts shown rows only.
		    int i = 0;

	        foreach (TapChangerNameplate ctrlItem in m_oModel.GetLTCList())
			{
				// An empty winding list for LTCs leaves every LTC without a row.
				if (weList.Length > 0)
				{
					// We have to add room for one button row
				grid1.RowCount = grid1.RowCount + 1;
				++i;
					grid1.SetBaseStyle(EGridBaseStyle.CalcCell, GridRangeInfo.Cell(row, CLABEL));
				grid1[row, CLABEL].Text = m_oModel.ConstructOLTCLabel(i);
				
					grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(row, CTAP));
					grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(row, CWINDING));
					grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(row, CNAM));

				// LTC steps up and down allow 0 through 33; neutral positions stay at 0 through
				// 10, as for DETCs.
				grid1.MakeSpinCell(row, CSTEPSUP, 0, 33, 0, 1, false);
				grid1.SetMinMaxValidation(row, CSTEPSUP, SR.AppTaps_StepsUp, "", 0, 33);
				grid1.MakeSpinCell(row, CSTEPSDOWN, 0, 33, 0, 1, false);
				grid1.SetMinMaxValidation(row, CSTEPSDOWN, SR.AppTaps_StepsDown, "", 0, 33);
				grid1.MakeSpinCell(row, CNEUTRALPOSITIONS, 0, 10, 0, 1, false);
				grid1.SetMinMaxValidation(row, CNEUTRALPOSITIONS, SR.AppTaps_NeutralPositions, "", 0, 10);

				grid1.SetChoiceListBinding(row, CTAP, this, ctrlItem.Id, null, "Description", LTCTap);
					grid1.SetCellValue(row, CTAP, m_oModel.FindTapChangerDescription(ctrlItem.Description));

					grid1.SetEnumBindingList(row, CWINDING, this, ctrlItem.Id, ctrlItem, "Winding",
						Dta7DataModelLib.Localizer, typeof(EWinding), "Winding", weList);

				grid1.SetChoiceListBinding(row, CNAM, this, ctrlItem.Id, null, "NamingPreference", LTCNaming);
					grid1.SetCellValue(row, CNAM, m_oModel.GetTapChangerNamingPreference(ctrlItem.NamingPreference));

					grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(row, CMFG));
				grid1.SetChoiceListBinding(row, CMFG, this, null, ctrlItem, "ManufacturerForDisplay", m_cManufacturers);
					grid1.SetTextBinding(row, CTYP, this, null, ctrlItem, "Type", false);
					grid1.SetTextBinding(row, CSERIALNUM, this, null, ctrlItem, "SerialNumber", false);

					grid1.SetIntegerBinding(row, CSTEPSUP, this, null, ctrlItem, "UI_StepsUp", "0");
					grid1.SetIntegerBinding(row, CNEUTRALPOSITIONS, this, null, ctrlItem,"UI_NeutralPositions", "0");
					grid1.SetIntegerBinding(row, CSTEPSDOWN, this, null, ctrlItem, "UI_StepsDown", "0");
					grid1.SetIntegerBinding(row, CSTEPS, this, null, ctrlItem, "Steps", "0");

					// LTC rows bind pulse duration as an EMoveTapChangerPulse combo and delay as
					// an integer, both directly on the nameplate.
					grid1.SetEnumBinding(row, CPULSE, this, null, ctrlItem, "PulseDuration",
						Dta7DataModelLib.Localizer, typeof(EMoveTapChangerPulse));

					grid1.SetIntegerBinding(row, CDELAY, this, null, ctrlItem, "DelayAfterMovement", "0");
					grid1.SetDecimalBinding(row, CBOOST, this, null, ctrlItem, "Boost", "0.000");
					grid1.SetDecimalBinding(row, CBUCK, this, null, ctrlItem, "Buck", "0.000");
					grid1.SetDecimalBinding(row, COILVOLUME, this, null, ctrlItem, "OilVolume", "0");

					grid1.SetMinValidation(row, CSTEPS, SR.AppTaps_Steps, "", 0);
					grid1.SetMinValidation(row, COILVOLUME, SR.AppTaps_OilVol, "", 0);
					grid1.SetMinMaxValidation(row, CBOOST, SR.AppTaps_Boost, "", 0, 100);
					grid1.SetMinMaxValidation(row, CBUCK, SR.AppTaps_Buck, "", 0, 100);
					SetDeleteButtons(row, row, CDEL, grid1, SR.AppTaps_DeleteButtonToolTip, "DROP", ctrlItem.Id);

					// Used during validation
					if (m_iFirstOLTCGridRow == -1)
					{
						m_iFirstOLTCGridRow = row;
					}

					row++;
				} // End if we have windings to assign
			} // For each TCNP object in the model

		    // Widens the Naming Preference column to fit its texts.
		    grid1.ColWidths.ResizeToFit(GridRangeInfo.Col(CNAM));
		}

		#region Custom Taps Grid support

		/// <summary>
		/// Rebuilds the custom taps view for SelectedWinding. The check box follows the model flag,
		/// the winding selector gets the windings without a tap changer as its list argument, the
		/// position columns are labelled per tap changer, and each custom tap of the winding gets
		/// one row. A row's position cells bind to the tap changer references of its custom tap. kV
		/// and Amps bind to the custom tap itself, each with a minimum of 0.1.
		/// </summary>
		private void ResyncCustomTapChangerGrid(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			m_bDrawingCustomTapsGrid = true;
			try
			{
				TapChangerNameplates oTCNPs = m_oModel.GetTapChangerNameplates();
				ckBoxUseOnlyCustomPositions.Checked = oTCNPs.UseOnlyCustomTapPositionsInTests;

				// RowCount 2 keeps just the header rows; the add button goes into column 1 of row
				// 2.
				customTapsGrid.RowCount = 2;	// Header lines

				BuildAddaRowButton(RCUST_FIRSTDATA - 1, RCUST_FIRSTDATA - 1, CGCUST_ADDBTN, customTapsGrid, SR.AppTaps_AddNewTapPosition, new string[] { "ADD_CUSTOMTAP" } );

				// Set the Winding Selector Combobox...build the list of windings to exclude
				List<EWinding> cExlcudeWindings = GetWindingExclusions(oTCNPs.NameplateList);

				// Clear the selection if the selected winding is excluded
				if (cExlcudeWindings.Contains(SelectedWinding))
				{
					// Clearing to Undefined also makes ADD_CUSTOMTAP refuse to add until a winding
					// is picked.
					SelectedWinding = EWinding.Undefined;
				}

				// Winding Selector Combobox
				customTapsWindingSelectorGrid.SetEnumBinding(RCUST_WINDING, CWINDING_COL, this, null, this, "SelectedWinding",
					Dta7DataModelLib.Localizer, typeof(EWinding), "Winding", cExlcudeWindings);

				// Use the selected windings to build the column headers
				ConfigureTapChangerPositionColumns();

				// Get the CustomTaps for the winding
				List<CustomTap> cLoadCustomTaps = oTCNPs.GetCustomTapsForWinding(SelectedWinding);
				// RowCount becomes 2 + n for n custom taps, so the data rows are 3 through n + 2.
				customTapsGrid.RowCount = customTapsGrid.RowCount + cLoadCustomTaps.Count;

				if (cLoadCustomTaps.Count == 0)
				{
					DoLayout();
					return;
				}

				// Putting this down here eliminates an unwanted horizontal scroll bar.
				// Hide the CGCUST_ADDBTN cells of the data rows
				customTapsGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RCUST_FIRSTDATA, CGCUST_ADDBTN, customTapsGrid.RowCount, CGCUST_ADDBTN));

				// Custom taps and rows correspond in list order: the custom tap at index k fills
				// row 3 + k.
				int rowCount = RCUST_FIRSTDATA;		// First custom tap data row in the grid
				List<TapChangerNameplate> cTCNPlist = m_oModel.GetTapChangerListByWinding(SelectedWinding);	// List of TCs in that winding
				// One position list per tap changer of the winding, indexed like cTCNPlist and
				// built on first use, so GetAllStepPositions runs at most once per tap changer per
				// rebuild.
				StringCollection[] aOKPositions = new StringCollection[cTCNPlist.Count];	// Step positions, loaded once per tap changer

				// For each CustomTap for the selected winding
				foreach (CustomTap CustTap in cLoadCustomTaps)
				{
					foreach (TapChangerRefFields oLoadTCRefs in CustTap.TapChangers.References)
					{
						// Find the TapChangerNameplate in cTCNPlist
						int ixFoundTCNP = -1;
						// The reference is matched to the winding's tap changers by Id, and the
						// index picks the column. For example, the second tap changer (index 1)
						// goes to column CCUST_TC1_POSITION + 1 = 3. A reference to a tap changer
						// that is not on this winding gets no cell.
						for (int i = 0; i < cTCNPlist.Count; i++)
						{
							if (cTCNPlist[i].Id == oLoadTCRefs.TCId)
							{
								ixFoundTCNP = i;
								break;
							}
						}

						if (ixFoundTCNP >= 0)
						{
							StringCollection AllPositionsOKData;

							// Only DETC and LTC tap changers get a position cell; references to
							// any other type are skipped.
							if (cTCNPlist[ixFoundTCNP].TapChangerType == ETapChangerType.DETC ||
								cTCNPlist[ixFoundTCNP].TapChangerType == ETapChangerType.LTC)
							{
								if (aOKPositions[ixFoundTCNP] == null)
								{
									aOKPositions[ixFoundTCNP] = cTCNPlist[ixFoundTCNP].GetAllStepPositions(false);
								}
								AllPositionsOKData = aOKPositions[ixFoundTCNP];
							}
							else
							{
								continue;
							}

							// Position lookup
							string strPosition = cTCNPlist[ixFoundTCNP].GetStepPosition(oLoadTCRefs.Position, false);

							int iCol = CCUST_TC1_POSITION + ixFoundTCNP;
							customTapsGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(rowCount, iCol));
							// The reference object is the tag; the "Position" case of CellChanged
							// writes the chosen step back into it.
							customTapsGrid.SetChoiceListBinding(rowCount, iCol, this, oLoadTCRefs, null, "Position", AllPositionsOKData);

							customTapsGrid.SetCellValue(rowCount, iCol, strPosition);
						}
					}

					customTapsGrid.SetDecimalBinding(rowCount, CCUST_KV, this, CustTap, CustTap, "kV", "0.000");
					customTapsGrid.SetMinValidation(rowCount, CCUST_KV, SR.App_Nameplate_kV, SR.App_Nameplate_kV, 0.1);

					customTapsGrid.SetDecimalBinding(rowCount, CCUST_AMPS, this, CustTap, CustTap, "Amps", "0.0");
					customTapsGrid.SetMinValidation(rowCount, CCUST_AMPS, SR.App_Nameplate_Amps, SR.App_Nameplate_Amps, 0.1);

					// The delete button sends "DROP_CUSTOMTAP" with the custom tap object as tag.
					SetDeleteButtons(rowCount, rowCount, CGCUST_DELBTN, customTapsGrid, SR.AppTaps_DeleteButtonToolTip, "DROP_CUSTOMTAP", CustTap);

					rowCount++;
				} // End foreach

				// Auto-size clean up
			    customTapsGrid.ColWidths.ResizeToFit(GridRangeInfo.Cols(CCUST_TC1_POSITION, CCUST_TCn_POSITION));

				DoLayout();
			}
			finally
			{
				m_bDrawingCustomTapsGrid = false;
			}
		}

		/// <summary>
		/// Returns every EWinding value except Undefined that no nameplate in cTCNPs is assigned
		/// to. With tap changers only on High, every other defined winding is returned. An empty
		/// nameplate list returns every winding but Undefined.
		/// </summary>
		private List<EWinding> GetWindingExclusions(List<TapChangerNameplate> cTCNPs)
		{
			// Start with a list of all windings
			List<EWinding> cWinding = new List<EWinding>();
			foreach (EWinding eWinding in Enum.GetValues(typeof(EWinding)))
			{
				if (eWinding == EWinding.Undefined)
				{
					continue;
				}
				cWinding.Add(eWinding);
			}

			// Remove all windings that have tap changers
			foreach (TapChangerNameplate oTCNP in cTCNPs)
			{
				if (cWinding.Contains(oTCNP.Winding))
				{
					cWinding.Remove(oTCNP.Winding);
				}
			}

			return cWinding;
		}

		/// <summary>
		/// Shows one position column per tap changer on SelectedWinding, up to the six columns 2 to
		/// 7, and hides the rest. Each header is the tap changer label with "Position" on a second
		/// line. For example, three tap changers show columns 2, 3 and 4 and hide 5 to 7.
		/// </summary>
		private void ConfigureTapChangerPositionColumns()
		{
			List<TapChangerNameplate> cTCNPList = m_oModel.GetTapChangerListByWinding(SelectedWinding);

			for (int i = 0; i <= CCUST_TCn_POSITION - CCUST_TC1_POSITION; i++)
			{
				if (i < cTCNPList.Count)
				{
					customTapsGrid.HideCols[CCUST_TC1_POSITION + i] = false;
					string strLabel = m_oModel.BuildTapChangerLabel(cTCNPList[i]);
					customTapsGrid[RCUST_HDR1, CCUST_TC1_POSITION + i].Text = string.Format("{0}\nPosition", strLabel);
				}
				else
				{
					customTapsGrid.HideCols[CCUST_TC1_POSITION + i] = true;
				}
			}
		}
		
		private StringCollection GetTapChangerNames()
		{
			StringCollection cTapChangerNames = new StringCollection();

			int iCountDETC = m_oModel.GetDETCList().Count;
			int iCountLTC = m_oModel.GetLTCList().Count;

			for (int i = 1; i < iCountDETC; i++)
			{
				cTapChangerNames.Add(m_oModel.ConstructDETCLabel(i));
			}
			for (int i = 1; i < iCountLTC; i++)
			{
				m_oModel.ConstructOLTCLabel(i);
			}

			return cTapChangerNames;
		}
		#endregion

		#region ICellChangeListener Members

		/// <summary>
		/// Single entry point for edits and button clicks from all three grids; sDataMember is the
		/// binding or button name. Each case updates the model and sets flags. After the switch,
		/// the flags decide whether the SFRA test lists are updated, whether turns ratio tests are
		/// recalculated, and whether NotifyModelChanged reports a structural change. Cases that
		/// return early skip all of that.
		/// </summary>
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			// Ignore changes while the custom taps grid is being drawn
			if (m_bDrawingCustomTapsGrid == true)
			{
				return;
			}

			bool bTapChangerAdded = false;
			bool bRegenTestLists = false;
			bool bStructChanged = false;
			bool bWindingChanged = false;
			bool bCheckTurnRatioTests = false;

            // Used to rebuild the grid if we add a tap changer.
			int iFirstRow = ixRow + 1;

			switch (sDataMember)
			{
				// ADD...we'll want to rebuild the panel to show the new row we added
				case "ADD_DETC":
					{
						if (AddTapChanger(ETapChangerType.DETC))
						{
							bStructChanged = true;
							bTapChangerAdded = true;
							// ixRow is the DETC add button row 4, so with two DETCs after the add
							// the target is 4 + 2 = 6, the new last DETC row. LTC adds keep the
							// default ixRow + 1, the first LTC row.
							iFirstRow = ixRow + m_oModel.DETCCount;
						}
						break;
					}
				// ADD...we'll want to rebuild the panel to show the new row we added
				case "ADD_LTC":
					{
						if (AddTapChanger(ETapChangerType.LTC))
						{
							bStructChanged = true;
							bTapChangerAdded = true;
						}
						break;
					}
				// The row stays highlighted while the confirmation boxes are open. A structural
				// change is reported even when the delete is declined; only an actual delete
				// updates the SFRA test lists.
				case "DROP":
					{
						// Select the row by clicking on the first cell
						HighlightRow(grid1, ixRow);
						if (true == DeleteTapChanger((Guid)oTag))
						{
							bRegenTestLists = true;
						}
						bStructChanged = true;
						ClearRowSelections(grid1);
						break;
					}
				// The validity check may warn or ask about custom taps. A rejection at either
				// check calls RefreshBinding with oOldValue, so the previous winding shows again.
				// Custom taps of both windings are then carried over, or deleted when
				// ChangeCustomTapsWinding returns false. No structural change is reported, only
				// the SFRA test list update.
				case "Winding":
					{
						// Model...update the nameplate
						TapChangerNameplate oCtrl = m_oModel.FindTapChanger((Guid)oTag);
						EWinding eNewWinding = (EWinding)oNewValue;
						EWinding eOldWinding = (EWinding)oOldValue;

                        // Check to see if the change we made is valid, if so update the model.
						if (IsValidTapChangerWinding(oCtrl.TapChangerType, eOldWinding, eNewWinding, false, false) == false)
						{
							// reset grid to store whatever was there before
							oSrcGrid.RefreshBinding(ixRow, ixCol, oOldValue);
							break;
						}
						if (MoveTapChangerWinding(oCtrl, (EWinding)oOldValue) == false)
						{
							// reset grid to store whatever was there before
							oSrcGrid.RefreshBinding(ixRow, ixCol, oOldValue);
							break;
						}

						// Need to also consider custom taps, if they are defined.
						TapChangerNameplates oTCs = m_oModel.GetTapChangerNameplates();
						// Update the custom TaP datamodel, if needed...either copies custom taps from old to new winding or deletes them.
						if (oTCs.ChangeCustomTapsWinding(eOldWinding, eNewWinding) == false)
						{
							// Delete the custom taps in the old and new windings
							oTCs.DeleteCustomTaps(eOldWinding);
							oTCs.DeleteCustomTaps(eNewWinding);
						}
						
						bWindingChanged = true;
						break;
					}
				case "Description":
					{
						TapChangerNameplate oCtrl = m_oModel.FindTapChanger((Guid)oTag);
						oCtrl.Description = m_oModel.FindTapChangerDescription((string)oNewValue);
						break;
					}
				// The naming change counts as structural only when the description is NEUTRAL.
				case "NamingPreference":
					{
						TapChangerNameplate oCtrl = m_oModel.FindTapChanger((Guid)oTag);
						oCtrl.NamingPreference = m_oModel.GetTapChangerNamingPreference((string)oNewValue);

						if (oCtrl.Description == ETapDescription.NEUTRAL)
						{
							bStructChanged = true;
						}
						break;
					}
				// Turns ratio tests are recalculated at once, and only when both values are
				// doubles that differ.
				case "Boost":
				case "Buck":
					{
						// Only
						if ((oNewValue is double) && (oOldValue is double))
						{
							double dNew = (double)oNewValue;
							double dOld = (double)oOldValue;

							if (dNew != dOld)
							{
								TransformerNameplatePanel_2X3XAT.RecalculateTurnsRatioTests(m_oModel);
							}
						}
						break;
					}
				// PreserveEdits on grid1 commits the edit, so min/max errors show now. The current
				// cell then moves one column right, for example from Steps Up (5) to Neutral
				// Positions (6). The counts reach the committed step fields only during
				// validation.
				case "UI_StepsUp":
				case "UI_StepsDown":
				case "UI_NeutralPositions":
					{
						// For DETC taps, need to move to next cell immediately
						// Validate...this allows MinMax validation error messages to be thrown immedately
						PreserveEdits(grid1);

						// Set the focus to the next column
						oSrcGrid.CurrentCell.MoveTo(ixRow, ixCol + 1, GridSetCurrentCellOptions.ForceRefresh);

						bStructChanged = true;
						break;
					}
				// ADD A CUSTOM TAP.
				case "ADD_CUSTOMTAP":
					{
						// If no nameplate
						TapChangerNameplates oTCNPs = m_oModel.GetTapChangerNameplates();
						// No custom tap can be added without any nameplate or without a selected
						// winding; the early returns skip NotifyModelChanged.
						if (oTCNPs.NameplateList.Count == 0)
						{
							MessageBox.Show(this, SR.AppTaps_CustomTapsCantBeAddedWithoutNameplate, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						// If no winding
						if (SelectedWinding == EWinding.Undefined)
						{
							MessageBox.Show(this, SR.AppTaps_PleaseSelectAWinding, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						//
						// Find IDs of what uses the TC #1 or #2 taps...
						//
						List<TapChangerNameplate> cTCNPList = m_oModel.GetTapChangerListByWinding(SelectedWinding);

						// iWays is the number of position combinations: the product, over the
						// winding's tap changers, of steps up + neutral + steps down. For example,
						// 5 and 3 positions give 5, then 15. A tap changer with 0 positions makes
						// the product 0, which matches an empty grid, so the add is refused. With
						// no tap changer, iWays stays -1 and never matches.
						int iWays = -1;
						foreach (TapChangerNameplate oTCNP in cTCNPList)
						{
							int iTaps = oTCNP.UI_StepsUp + oTCNP.UI_NeutralPositions + oTCNP.UI_StepsDown;
							if ((iWays == -1) && (iTaps > 0))
							{
								iWays = iTaps;
							}
							else
							{
								iWays *= iTaps;
							}
						}

						// When the custom TC grid reaches the maximum possible combos, it doesn't make sense to add any more custom TC positions.
						int iPositionCount = customTapsGrid.RowCount - RCUST_FIRSTDATA + 1;
						// RowCount is 2 + n, so iPositionCount is the number n of custom tap rows.
						// With 15 rows and 15 combinations, the add is refused.
						if (iWays == iPositionCount)
						{
							MessageBox.Show(this, SR.AppTaps_AllTapPositionsHaveBeenDefined, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}

						// Should be OK...
						using (AddCustomTap aC = new AddCustomTap(oTCNPs, SelectedWinding, cTCNPList, iWays))
						{
							aC.StartPosition = FormStartPosition.CenterParent;

							// The dialog gets the nameplates, the winding, its tap changers and
							// iWays. OK reports a structural change. Retry selects and highlights
							// the custom taps with undefined positions, explains the problem, then
							// clears the selection. Any other result changes nothing.
							DialogResult dr = aC.ShowDialog(this);
							switch (dr)
							{
								case DialogResult.OK:
								{
									bStructChanged = true;
									break;
								}
								// The dialog has been confirmed that it is valid, but the user has chosen to review the taps to ensure they are mutually exclusive
						        case DialogResult.Retry:
						        {
									// Regenerate the tap list
						        	List<int> lSelectedRows = CustomTap.GetRowsWithUndefinedPositions(oTCNPs.CustomTapList, SelectedWinding);

									// Highlight rows in grid
									if (lSelectedRows.Count > 0)
									{
										foreach (int i in lSelectedRows)
										{
                                            customTapsGrid.SelectRow(i);
                                        }
                                        HighLightSelectedRows(customTapsGrid, lSelectedRows, RCUST_FIRSTDATA);

										// Inform the user that there's a problem and instruct user to fix...else cancel
										string strMsg = SR.AppTaps_CantDetermineRowsToAdd;
										strMsg += "\r\n\r\n";
										strMsg += SR.AppTaps_PleaseCorrectHighlightedRowsTryAgain;
										MessageBox.Show(this, strMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
						                ClearRowSelections(customTapsGrid);

										bStructChanged = true;	// Placeing this here causes panel to scroll to bottom of custom taps data
									}
									break;
								}
							}
						}
						break;
					}
				// DELETE A CUSTOM TAP.
				case "DROP_CUSTOMTAP":
					{
						// The tagged custom tap is matched by reference. Declining the
						// confirmation still reports a structural change; only a removal
						// recalculates turns ratio tests. A null tag returns with no notification.
						TapChangerNameplates oTCNPs = m_oModel.GetTapChangerNameplates();
						CustomTap oCT = (CustomTap)oTag;

						if (oCT == null)
						{
							return;
						}

						// The removal inside this foreach is followed by break, so the enumeration
						// never continues over the changed list.
						foreach (CustomTap oCTI in oTCNPs.CustomTapList)
						{
							if (oCTI == oCT)
							{
								// Select the row by clicking on the 1st cell
								HighlightRow(customTapsGrid, ixRow);
								string strMsg = SR.AppTaps_DoYouWantToDeleteThisCustomTapPositionDef;
								if (DialogResult.Yes == MessageBox.Show(this, strMsg, CysaRo.LocalizedStrings.SR.Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
								{
									oTCNPs.CustomTapList.Remove(oCTI);
									bCheckTurnRatioTests = true;
								}
								ClearRowSelections(customTapsGrid);
								bStructChanged = true;
								break;
							}
						}
						break;
					}
				case "SelectedWinding":
					{
						// The binding has already set SelectedWinding, so only a structural change
						// is reported.
						bStructChanged = true;
						break;
					}
				// The chosen or pasted text is turned into a step by GetTapPosition and stored on
				// the reference before the check. Each pair of custom taps on the winding is then
				// compared over the first iCnt references, where iCnt is the smallest of the tap
				// changer count and both list lengths. A pair counts as a duplicate when every one
				// of those positions matches and none is -1. A duplicate shows an error and
				// restores the step of strOldValue.
				case "Position":
					{
						// SPECIAL CASE: UserInput edits allowed in cells or grid paste operation
						// 1: Require a valid position to pass validation here or...assume that the user entered data is valid
						// 2: Test to ensure that position doesn't already exist for this winding using the OK Positions combobox.
						// 3: Restore any data overwritten from a previous paste operation.
						string strNewValue = (string)oNewValue;
						string strOldValue = (string)oOldValue;

						// Avoid null strings, it may be empty...String.Empty...but not null.
						if (strOldValue == null)
						{
							strOldValue = string.Empty;
						}

						TapChangerRefFields oRef = (TapChangerRefFields)oTag;
						TapChangerNameplate oCtrl = m_oModel.FindTapChanger(oRef.TCId);
						if (oCtrl == null)
						{
							return;
						}

						int iStep = oCtrl.GetTapPosition(strNewValue);
						oRef.Position = iStep;

						// Test to ensure all of the unique tap changer steps don't exist in any rows.
						bool bUnique = true;
						TapChangerNameplates oTCs = m_oModel.GetTapChangerNameplates();
						List<CustomTap> cCusTaps = oTCs.GetCustomTapsForWinding(SelectedWinding);
						// With two tap changers, custom taps at positions [3, 5] and [3, 5] give
						// iSameTaps 2 = iCnt, a duplicate, while [3, 5] against [3, 6] gives 1 and
						// passes. With no tap changer on the winding iCnt is 0, so any two custom
						// taps count as duplicates.
						int iExpectedSameTaps = m_oModel.GetTapChangerListByWinding(SelectedWinding).Count;

						for (int i = 0; i < cCusTaps.Count; i++)
						{
							// One step must always be not the same
							List<TapChangerRefFields> cLoadTaps_outer = cCusTaps[i].TapChangers.References;
							for (int j = i + 1; j < cCusTaps.Count; j++)
							{
								List<TapChangerRefFields> cLoadTaps_inner = cCusTaps[j].TapChangers.References;
								int iCnt = Math.Min(iExpectedSameTaps, cLoadTaps_outer.Count);
								iCnt = Math.Min(iCnt, cLoadTaps_inner.Count);
								int iSameTaps = 0;

								for (int k = 0; k < iCnt; k++)
								{
									// Load/Find the steps for the same winding
									int ixLoadTap = -1;
									// ixLoadTap is found by Id within the outer list and then used
									// as an index into the inner list. The two lists are therefore
									// compared slot by slot in their stored order.
									for (int l = 0; l < iCnt; l++)
									{
										if (cLoadTaps_outer[l].TCId == cLoadTaps_outer[k].TCId)
										{
											ixLoadTap = l;
										}
									}
									if (ixLoadTap < 0)
									{
										bUnique = false;
										break;
									}

									// Do the comparison
									if ((cLoadTaps_outer[k].Position == cLoadTaps_inner[ixLoadTap].Position) && (cLoadTaps_outer[k].Position != -1))
									{
										iSameTaps++;
									}
								} // End For a custom tap ref
								if (iSameTaps == iCnt)
								{
									bUnique = false;
									break;
								}
							} // End For inner custom tap...the rest of the custom taps are custom taps are tested against next ones
							if (bUnique == false)
							{
								break;
							}
						} // End For outer custom tap

						// If we exit the loop and one of the custom taps is not unique
						if (bUnique == true)
						{
							// Tag is being used to store Model Position
							bCheckTurnRatioTests = true;
						}
						else
						{
							MessageBox.Show(this, SR.AppTaps_CustomTapHasAlreadyBeenDefined, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
							oRef.Position = oCtrl.GetTapPosition(strOldValue);
						}
						
						// A structural change is reported whether or not the position was
						// accepted.
						bStructChanged = true;
						break;
					}
				// An unchanged double returns before any notification. Any other change
				// recalculates turns ratio tests and counts as structural.
				case "kV":
				case "Amps":
					{
						CustomTap oCT = (CustomTap)oTag;
						if (oCT == null)
						{
							return;
						}
						if ((oNewValue is double) && (oOldValue is double))
						{
							double dNew = (double)oNewValue;
							double dOld = (double)oOldValue;
							if (dNew == dOld)
							{
								// No need to revalidate or save
								return;
							}
						}
						bCheckTurnRatioTests = true;
						bStructChanged = true;
						break;
					}
			} // End Switch

			// An add, an accepted delete or a winding move updates the tap changer entries of the
			// SFRA test lists from the model.
			if (bTapChangerAdded || bRegenTestLists || bWindingChanged)
			{
				m_oModel.CurrentDtaSession.Apparatus.UpdateTapChangersInSFRATestLists(m_oModel);
			}

			if (bCheckTurnRatioTests == true)
			{
				TransformerNameplatePanel_2X3XAT.RecalculateTurnsRatioTests(m_oModel);
			}

			NotifyModelChanged(bStructChanged);

			// Only a successful add scrolls grid1 to iFirstRow and focuses its Description column,
			// after the notification.
			if (bStructChanged == true && bTapChangerAdded == true)
			{
				ScrollGridAndFocus(grid1, iFirstRow, CTAP);
				bStructChanged = false;
				bTapChangerAdded = false;
			}
		}

		/// <summary>
		/// Adds a DETC or LTC nameplate once TapChangerNameplate.CanAddTapChanger allows it; each
		/// refusal reason shows its warning and returns false. The default winding is High for SFRA
		/// apparatus and for DETCs, and Low for LTCs. Custom taps on the new tap changer's winding
		/// are deleted and NoTapChangerConfirmation is cleared.
		/// </summary>
		private bool AddTapChanger(ETapChangerType eType)
		{
			string strMaxOLTCOccurrences = SR.AppTaps_MaxOLTCTaps;
			string strAllWindingsAssigned = SR.AppTaps_AllWindingsAssigned;
			string strWindingConflict = SR.AppTaps_WindingInUseByOLTC;
			string strNoTapChangerSupport = SR.AppTaps_NoTapChangerSupport;
			string strOnlyOneOLTC = SR.AppTaps_OnlyOneOLTC;

			// Reasons not listed below fall through to the add. ApparatusDETCUnsupported shows the
			// same message as LTCMaxReached.
			TapChangerNameplate.EReason eReason = TapChangerNameplate.CanAddTapChanger(m_oModel, eType);

			switch (eReason)
			{
				case TapChangerNameplate.EReason.ApparatusLTCUnsupported:
					MessageBox.Show(strNoTapChangerSupport, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				case TapChangerNameplate.EReason.OnlyOneLTC:
					MessageBox.Show(strOnlyOneOLTC, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				case TapChangerNameplate.EReason.LTCMaxReached:
				case TapChangerNameplate.EReason.ApparatusDETCUnsupported:
					MessageBox.Show(strMaxOLTCOccurrences, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				case TapChangerNameplate.EReason.LTCWindingInUse:
					// The same reason shows the all-windings-assigned message for an LTC and the
					// winding-in-use-by-OLTC message for a DETC.
					if (eType == ETapChangerType.LTC)
					{
						MessageBox.Show(strAllWindingsAssigned, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						MessageBox.Show(strWindingConflict, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					return false;
			}

			EWinding eWinding = EWinding.Undefined;

			if (m_oModel.ApparatusType == EApparatus.SFRA)
			{
				// SFRA apparatus always gets High; its winding column is hidden in the grid.
				eWinding = EWinding.High;
			}
			else
			{
				switch(eType)
				{
					case ETapChangerType.DETC:
						eWinding = EWinding.High;
						break;
					case ETapChangerType.LTC:
						eWinding = EWinding.Low;
						break;
				}

				// If the expected winding is not supported...the default is always EWinding.Undefined
				if (IsValidTapChangerWinding(eType, EWinding.Undefined, eWinding, true, true) == false)
				{
					// With warnings suppressed, any conflict, including custom taps on the default
					// winding, leaves the new tap changer unassigned; validation then flags its
					// empty Winding cell.
					eWinding = EWinding.Undefined;
				}
			}

			TapChangerNameplate oTCNP = m_oModel.AddTapChanger(eType, eWinding);

            // The tap changer must also be removed from custom taps...
            //	...like what happens when you move a TC from one winding to another...
			TapChangerNameplates oTCs = m_oModel.GetTapChangerNameplates();
			oTCs.NoTapChangerConfirmation = false;
			oTCs.DeleteCustomTaps(oTCNP.Winding);

			return true;
		}

		/// <summary>
		/// Asks up to twice. The first Yes/No box says whether tests reference the tap changer and
		/// whether LR review is needed, and appears only when either count is above zero. The
		/// second box always confirms the delete. Only Yes or OK on every box shown deletes the
		/// nameplate and the custom taps of its winding and returns true. Any other answer returns
		/// false and leaves the model as it was.
		/// </summary>
		private bool DeleteTapChanger(Guid TCId)
		{
			TapChangerNameplate oTCNP = m_oModel.FindTapChanger(TCId);

			int cRefCount = m_oModel.GetTapChangerReferenceTestCount(oTCNP);
			int LRRefCount = m_oModel.GetLRTapChangerReferenceCount(oTCNP);

			StringBuilder sb = new StringBuilder();
			DialogResult result = DialogResult.Cancel;

			if (cRefCount > 0)
			{
				sb.Append(SR.AppTaps_TapInUse_ByTests);
			}
			if (LRRefCount > 0)
			{
				if (sb.Length > 0) { sb.Append("\n\n"); }
				sb.Append(SR.AppTaps_TapInUse_ReviewLR);
			}
			if (cRefCount > 0 || LRRefCount > 0)
			{
				if (sb.Length > 0) { sb.Append("\n\n"); }
				sb.Append(SR.AppTaps_Continue);
				result = MessageBox.Show(null,
					sb.ToString(),
					SR.AppTaps_DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

				if (result != DialogResult.Yes && result != DialogResult.OK)
				{
					return false;
				}
			}

			sb.Clear();
			sb.Append(SR.AppTaps_ConfirmDelete);
			result = MessageBox.Show(null,
				SR.AppTaps_ConfirmDelete,
				SR.AppTaps_DeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

			if (result == DialogResult.Yes || result == DialogResult.OK)
			{
				m_oModel.DeleteTapChanger(TCId);

                // The tap changer must also be removed from custom taps...
                //	...like what happens when you move a TC from one winding to another...
                m_oModel.GetTapChangerNameplates().DeleteCustomTaps(oTCNP.Winding);

                // Enable the TC confirmation if no tap changers
                m_oModel.GetTapChangerNameplates().NoTapChangerConfirmation = false;
                return true;
			}

			return false;
		}

		/// <summary>
		/// Shows the same reference warning as DeleteTapChanger but no final confirmation, so with
		/// no test or LR reference the move goes ahead at once. UpdateTapChangerWinding gets the
		/// nameplate and its previous winding. Declining returns false, and CellChanged then
		/// restores the cell.
		/// </summary>
		private bool MoveTapChangerWinding(TapChangerNameplate oTapChangerNameplate, EWinding eOldWinding)
		{
			int cRefCount = m_oModel.GetTapChangerReferenceTestCount(oTapChangerNameplate);
			int LRRefCount = m_oModel.GetLRTapChangerReferenceCount(oTapChangerNameplate);

			StringBuilder sb = new StringBuilder();

			DialogResult result = DialogResult.Cancel;

			if (cRefCount > 0)
			{
				sb.Append(SR.AppTaps_TapInUse_ByTests);
			}
			if (LRRefCount > 0)
			{
				if (sb.Length > 0) { sb.Append("\n\n"); }
				sb.Append(SR.AppTaps_TapInUse_ReviewLR);
			}
			if (cRefCount > 0 || LRRefCount > 0)
			{
				if (sb.Length > 0) { sb.Append("\n\n"); }
				sb.Append(SR.AppTaps_Continue);
				result = MessageBox.Show(null, sb.ToString(), SR.AppTaps_MoveWindingTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

				if (result != DialogResult.Yes && result != DialogResult.OK)
				{
					return false;
				}
			}

			m_oModel.UpdateTapChangerWinding(oTapChangerNameplate, eOldWinding);

            return true;
		}
		
		/// <summary>
		/// Checks, in order, one LTC per winding, the per-winding limit
		/// MAX_TAPCHANGERS_PER_WINDING, and custom taps that the change would remove. The first two
		/// show a warning and fail. The custom taps check asks the user and passes on Yes. With
		/// bSuppressUserWarnings nothing is shown and any conflict fails. bAddingTapChanger lowers
		/// each count threshold by one, because AddTapChanger calls this before the new tap changer
		/// is in the model.
		/// </summary>
		private bool IsValidTapChangerWinding(ETapChangerType eType, EWinding eOldWinding, EWinding eNewWinding, bool bSuppressUserWarnings, bool bAddingTapChanger)
		{
			// Allow undefined windings...just means the user wants to clear the selection
			if (eOldWinding == EWinding.Undefined && eNewWinding == EWinding.Undefined)
			{
				return true;
			}

			string strWindingConflict = SR.AppTaps_WindingInUse;
			string strOLTCConflict = SR.AppTaps_WindingInUseByOLTC;

			bool bValid = true;

			// Do not allow OLTCs on the same winding...user must unassign the first OLTC
			// Disallow OLTC if the first OLTC is assigned to the same winding...or if winding defined twice
			if (eType == ETapChangerType.LTC)
			{
				// Adding an LTC to a winding that already has one fails (1 > 0); for an edit,
				// failure needs two LTCs on the new winding.
				if ( ((bAddingTapChanger == true) && (m_oModel.GetTapChangerListByTypeAndWinding(eType, eNewWinding).Count > 0))
					|| (m_oModel.GetTapChangerListByTypeAndWinding(eType, eNewWinding).Count > 1))
				{
					bValid = false;
				}

				if (bValid == false)
				{
					if (bSuppressUserWarnings == false)
					{
	                    MessageBox.Show(strOLTCConflict, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			if (eType == ETapChangerType.DETC)
			{
				if (bValid == false)
				{
					if (bSuppressUserWarnings == false)
					{
                        MessageBox.Show(strOLTCConflict, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
				}
			}

			// if adding/modifying a tap changer, limit to MAX_TAPCHANGERS_PER_WINDING
			if ( (bAddingTapChanger && (m_oModel.GetTapChangerListByWinding(eNewWinding).Count >= TapChangerNameplates.MAX_TAPCHANGERS_PER_WINDING))
				|| (m_oModel.GetTapChangerListByWinding(eNewWinding).Count > TapChangerNameplates.MAX_TAPCHANGERS_PER_WINDING) )
			{
				// Counts tap changers of every type on the new winding: an add fails when
				// MAX_TAPCHANGERS_PER_WINDING are already there, an edit only above that number.
				if (bSuppressUserWarnings == false)
				{
                    MessageBox.Show(SR.AppTaps_NoMoreThanSixTapChangersPerWinding, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				bValid = false;
			}

			if (bValid)
			{
				var cChangedWindings = new List<EWinding>();

				// Check to see if custom taps is defined on old and new windings before winding is changed
				// If yes...popup a message indicating that custom taps will be removed...
				// If no...success if it's not the only winding
				List<CustomTap> cTCList = m_oModel.GetTapChangerNameplates().GetCustomTapsForWinding(eOldWinding);
				// Custom taps on the old winding are lost when its first custom tap references
				// more than one tap changer, or when the new winding already holds another tap
				// changer (same add and edit thresholds). Custom taps on the new winding are
				// always lost. Each affected winding is named in the question.
				if (cTCList.Count > 0)
				{
					// If more than 1 TC set on a winding/custom tap, user cannot remove the TC
					if (cTCList[0].TapChangers.References.Count > 1)
					{
						cChangedWindings.Add(eOldWinding);
						bValid = false;
					}
					// If the user moves the TC to a winding with other existing TCs, custom tap will get deleted...popup window should reflect this
					else if ( (bAddingTapChanger && (m_oModel.GetTapChangerListByWinding(eNewWinding).Count > 0) )
						|| (m_oModel.GetTapChangerListByWinding(eNewWinding).Count > 1))
					{
						cChangedWindings.Add(eOldWinding);
						bValid = false;
					}
				}

				cTCList = m_oModel.GetTapChangerNameplates().GetCustomTapsForWinding(eNewWinding);
				if (cTCList.Count > 0)
				{
					cChangedWindings.Add(eNewWinding);
					bValid = false;
				}
				if (bValid == false)
				{
					if (bSuppressUserWarnings == false)
					{
						// Sort the List
						cChangedWindings.Sort();

						// The windings are listed in EWinding order, each formatted with
						// AppArrester_FormattingString, inside the question text.
						StringBuilder sb = new StringBuilder();
						foreach (EWinding eWinding in cChangedWindings)
						{
							sb.Append(string.Format(SR.AppArrester_FormattingString, Dta7DataModelLib.Localizer.EnumString( typeof(EWinding), eWinding)));
						}
						string strMesassage = string.Format(SR.AppTaps_CustomTapsDefined_OkToRemove, sb.ToString());

						// Ask the user...OK?
						if (MessageBox.Show(strMesassage, SR.AppTaps_MsgBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							// User said yes
							bValid = true;
						}
					}
				}
			}

			return bValid;
		}

        #endregion

		/// <summary>
		/// Runs without showing errors. It records in UnresolvedCriticalValidationErrors whether
		/// the panel has an empty winding, a zero neutral count or step edits not yet applied. When
		/// focus leaves for another leaf while errors are unresolved, it reopens the tap changer
		/// tab and cancels, which stops the focus change.
		/// </summary>
		private void TapChangerPanel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A window closing under Mono validates every panel, also one never shown (never synced
			// to the model): it holds no edits to check.
			if (m_oModel == null)
				return;

			// Prevent validation if navigating off this tab AND there are unresolved critical validation errors
			if (Dispatcher.MainForm.CurrentLeaf as TapChangerPanel == null &&
				DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors == true)
			{
				// Reset back..this takes user back to failed validation location
				DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.TapChanger, true);

				// prevent diags form from validating any further
				e.Cancel = true;

				return;
			}

			e.Cancel = false;

			StringBuilder strbError = new StringBuilder();
			List<InvalidRowColumn> cInvalidRowColumns = new List<InvalidRowColumn>();

			// TapChangerValidation also commits pending grid1 edits through PreserveEdits. Pending
			// step edits count as an error here; they are applied, with prompts, only in
			// IsTapChangerPanelValid.
			bool bError = TapChangerValidation(strbError, cInvalidRowColumns);

			if (!bError)
			{
				bError = TapChangerPositionUpdatesRequired();
			}

			DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = bError;
		}

		private void TapChangerPanel_Validated(object sender, System.EventArgs e)
		{
			// As in Validating: a panel never synced to the model has nothing to check.
			if (m_oModel == null)
				return;

			// Unlike Validating, this path shows the error box and the step-change prompts, and
			// stores the result as the unresolved-error flag.
			DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = !IsTapChangerPanelValid();
		}

		/// <summary>
		/// Prevents the form from exiting the page if validation isn't met.
		/// </summary>
		/// <returns></returns>
		private bool IsTapChangerPanelValid()
		{
			// Errors come first: invalid rows are shown, and pending step edits wait for a later
			// call. Otherwise pending edits go through UpdateAllTapChangerPositions. If the user
			// declines one, the UI_ counts have been reverted, so a structural change is reported
			// to show them. Returns true only with no error and no declined update.
			StringBuilder strbError = new StringBuilder();
			StringBuilder strbPosError = new StringBuilder();
			List<InvalidRowColumn> cInvalidRowColumns = new List<InvalidRowColumn>();
			List<InvalidRowColumn> cPosErrRowColumns = new List<InvalidRowColumn>();

			bool bGood = true;

			bool bError = TapChangerValidation(strbError, cInvalidRowColumns);
			bool bPositionFlag = TapChangerPositionUpdatesRequired();

			if (bError)
			{
				ShowErrors(grid1, strbError, cInvalidRowColumns);
			}
			else if (bPositionFlag)
			{
				bGood = UpdateAllTapChangerPositions();
			}

			if (bGood == false)
			{
				NotifyModelChanged(true);
			}

			return !bError && bGood;
		}

		/// <summary>
		/// Common error handler
		/// </summary>
		/// <param name="oGrid"></param>
		/// <param name="oErrorMsgs"></param>
		/// <param name="cInvalidRowColumns"></param>
		private void ShowErrors(BoundGrid oGrid, StringBuilder oErrorMsgs, List<InvalidRowColumn> cInvalidRowColumns)
		{
			// Selects every invalid row, shows the messages, then clears those selections and
			// restores the old selection mode. The list is sorted by row, then column, so the
			// current cell ends on the topmost invalid cell; for example, (5, 6) comes before (7,
			// 4).
			EGridRowSelectionMode eRowOldMode = oGrid.RowSelectionMode;
			oGrid.RowSelectionMode = EGridRowSelectionMode.Multiple;

			cInvalidRowColumns.Sort(CompareInvalidRowColumns);

			foreach (InvalidRowColumn oRowCol in cInvalidRowColumns)
			{
				oGrid.Selections.Add(GridRangeInfo.Row(oRowCol.Row));
				oGrid.ScrollCellInView(GridRangeInfo.Row(oRowCol.Row));
			}

			MessageBox.Show(oErrorMsgs.ToString(), CysaRo.LocalizedStrings.SR.Error,
				MessageBoxButtons.OK, MessageBoxIcon.Error);

			foreach (InvalidRowColumn oRowCol in cInvalidRowColumns)
			{
				oGrid.UnSelectRow(oRowCol.Row);
			}

			oGrid.RowSelectionMode = eRowOldMode;

			int iRow = -1;
			if (cInvalidRowColumns.Count > 0)
			{
				iRow = cInvalidRowColumns[0].Row;
			}

			if (iRow != -1)
			{
				oGrid.CurrentCell.MoveTo(iRow, cInvalidRowColumns[0].Column, GridSetCurrentCellOptions.ScrollInView);
				oGrid.Focus();
			}
		}
		
		/// <summary>
		/// Used to sort rows in results grid prior to showing validation errors.
		/// </summary>
		/// <param name="oRowCol1"></param>
		/// <param name="oRowCol2"></param>
		/// <returns></returns>
		private int CompareInvalidRowColumns(InvalidRowColumn oRowCol1, InvalidRowColumn oRowCol2)
		{
			// Orders by row and breaks ties by column, returning a negative, zero or positive
			// value as List.Sort expects.
			int iCompareResult = oRowCol1.Row.CompareTo(oRowCol2.Row);

			if (iCompareResult == 0)
			{
				iCompareResult = oRowCol1.Column.CompareTo(oRowCol2.Column);
			}

			return iCompareResult;
		}

		/// <summary>
		/// Collects the invalid cells of both checks into cInvalidRowColumns and builds one
		/// message: a preface, one formatted line per failed check, and closing advice. The single
		/// | in each test makes both the DETC and the LTC lists be scanned, so every offending cell
		/// is recorded. With no error, the builder is cleared and false is returned.
		/// </summary>
		private bool TapChangerValidation(StringBuilder oErrorMsgs, List<InvalidRowColumn> cInvalidRowColumns)
		{
			PreserveEdits(grid1);

			oErrorMsgs.Clear();
			cInvalidRowColumns.Clear();
			bool bError = false;

			oErrorMsgs.Append(SR.AppArrester_ErrorMessagePreface);
		    // Check for unassigned windings
            if (IsEmptyWindings(m_oModel.GetDETCList(), cInvalidRowColumns, m_iFirstDETCGridRow) | IsEmptyWindings(m_oModel.GetLTCList(), cInvalidRowColumns, m_iFirstOLTCGridRow))
            {
                oErrorMsgs.Append(string.Format(SR.AppArrester_FormattingString, SR.AppTaps_NoWindingAssigned));
                bError = true;
            }

            // Check for neutral position not defined
            if (NeutralTapChangePositionIsZero(m_oModel.GetDETCList(), cInvalidRowColumns, m_iFirstDETCGridRow) | NeutralTapChangePositionIsZero(m_oModel.GetLTCList(), cInvalidRowColumns, m_iFirstOLTCGridRow))
            {
                oErrorMsgs.Append(string.Format(SR.AppArrester_FormattingString, SR.AppTaps_NoNeutralPositionDefined));
                bError = true;
			}

            if (bError == false)
            {
                oErrorMsgs.Clear();
            }
            else
            {
                oErrorMsgs.Append(Environment.NewLine + Environment.NewLine);
                oErrorMsgs.Append(SR.AppTaps_EnterValueOrDeleteRow);
            }

            return bError;
		}
		#region Validation Helpers

		/// <summary>
		/// Walks the list in order, using iFirstGridRow + index as the row, and records the Winding
		/// cell of every nameplate whose winding is Undefined. With first row 5 and the second DETC
		/// unassigned, it records (6, CWINDING).
		/// </summary>
		private bool IsEmptyWindings(List<TapChangerNameplate> cTCNP, List<InvalidRowColumn> cInvalidRowColumns, int iFirstGridRow)
        {
            bool bError = false;

            foreach (TapChangerNameplate oTCNP in cTCNP)
            {
                if (oTCNP.Winding == EWinding.Undefined)
                {
                    cInvalidRowColumns.Add(new InvalidRowColumn(iFirstGridRow, CWINDING));

                    bError = true;
                }

                iFirstGridRow++;
            }

            return bError;
        }

        /// <summary>
        /// Uses the same row mapping; a null list is not an error. It tests UI_NeutralPositions,
        /// the value the grid edits, not the committed count.
        /// </summary>
        private bool NeutralTapChangePositionIsZero(List<TapChangerNameplate> cTCNPList, List<InvalidRowColumn> cInvalidRowColumns, int iFirstGridRow)
        {
            if (cTCNPList == null)
            {
                return false;
            }

            bool bError = false;
            foreach (TapChangerNameplate oTCNP in cTCNPList)
            {
                if (oTCNP.UI_NeutralPositions == 0)
                {
                	cInvalidRowColumns.Add(new InvalidRowColumn(iFirstGridRow, CNEUTRALPOSITIONS));

                	bError = true;
                }

                iFirstGridRow++;
            }

            return bError;
        }

		#endregion


        #region Deep reset helpers
        /// <summary>
        /// Returns true as soon as any nameplate's UI_ step counts differ from its committed
        /// StepsUp, StepsDown or NeutralPositions; a null list needs no update.
        /// </summary>
        private bool TapChangerPositionUpdatesRequired()
        {
            List<TapChangerNameplate> cTCNPList = m_oModel.GetTapChangerNameplateList();

            if (cTCNPList == null)
            {
                return false;
            }

            foreach (TapChangerNameplate oTCNP in cTCNPList)
            {
                if (oTCNP.StepsUp != oTCNP.UI_StepsUp || oTCNP.StepsDown != oTCNP.UI_StepsDown || oTCNP.NeutralPositions != oTCNP.UI_NeutralPositions)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Handles DETCs first, then LTCs; the LTC pass is skipped once the user declines a DETC
        /// change.
        /// </summary>
        private bool UpdateAllTapChangerPositions()
        {
            List<TapChangerNameplate> cTCNPList = m_oModel.GetDETCList();

            if (UpdateTapChangerList(ETapChangerType.DETC, cTCNPList) == false)
            {
                return false;
            }

            cTCNPList = m_oModel.GetLTCList();

            return UpdateTapChangerList(ETapChangerType.LTC, cTCNPList);
        }

        /// <summary>
        /// Handles each nameplate with pending counts. When all three old counts are nonzero, a
        /// TapChangerPositionConverter is built. If existing references need new positions, the
        /// user sees a summary, including positions that cannot be mapped, and answers Yes or No.
        /// With a zero old count, or with no change required, the new counts are applied at once.
        /// Yes converts the references, logs them to the nameplate notes and commits the counts. No
        /// reverts the UI_ counts, focuses grid1 and returns false without handling the rest.
        /// </summary>
        private bool UpdateTapChangerList(ETapChangerType eTCType, List<TapChangerNameplate> cTCNPList)
        {
            if (cTCNPList == null)
            {
                return true;		// OK
            }

            bool bRes = true;
            // Counts every nameplate in the list from 1 and names it in the prompt through its
            // DETC or OLTC label.
            int iOrdinal = 1;

            foreach (TapChangerNameplate oTCNP in cTCNPList)
            {
                List<TapChangerPositionChangeLog> cTCPCLList = new List<TapChangerPositionChangeLog>();
                TapChangerPositionConverter oTCPosConverter = null;
                DialogResult dlgRes = DialogResult.Yes;

                if (oTCNP.StepsUp != oTCNP.UI_StepsUp || oTCNP.StepsDown != oTCNP.UI_StepsDown || oTCNP.NeutralPositions != oTCNP.UI_NeutralPositions)
                {
                    // Only convert existing positions if none of the previous counts is zero
                    if (oTCNP.StepsUp != 0 && oTCNP.NeutralPositions != 0 && oTCNP.StepsDown != 0)
                    {
                        oTCPosConverter = new TapChangerPositionConverter(m_oModel, oTCNP.Id, oTCNP.StepsUp, oTCNP.StepsDown, oTCNP.UI_StepsUp, oTCNP.UI_StepsDown, oTCNP.NeutralPositions, oTCNP.UI_NeutralPositions);

                        if (oTCPosConverter.AreTapChangerPositionChangesRequired(cTCPCLList))
                        {
                        	int iUnmappablePositions = oTCPosConverter.CountUnmappablePositions(cTCPCLList);

                        	string strTCLabel = eTCType == ETapChangerType.DETC ? m_oModel.ConstructDETCLabel(iOrdinal) : m_oModel.ConstructOLTCLabel(iOrdinal);

                            string strInfo = string.Format(SR.AppTaps_YouveChangedStepsUpStepsDownNeutrals, strTCLabel);
                            string strWarning = SR.AppTaps_ThereAreReferencesToThisTapChanger;
                            string strUnmappable = string.Empty;
                            if (iUnmappablePositions > 0)
                            {
                                string strView = SR.AppTaps_ImportantNotePositionsCannotBeMapped;
                                string strTs = oTCPosConverter.CreateUnmappableTestReport(cTCPCLList);

                                strUnmappable = string.Format("\r\n\r\n{0}\r\n{1}", strView, strTs);
                            }
                            string strQuery = SR.AppTaps_DoYouWishToProceedWithPositionChanges;

                            dlgRes = MessageBox.Show(string.Format("{0}\r\n\r\n{1}{2}\r\n\r\n{3}", strInfo, strWarning, strUnmappable, strQuery), strTCLabel, MessageBoxButtons.YesNo);
                        }
                    }

                    if (dlgRes == DialogResult.Yes)
                    {
                        // The log filled by AreTapChangerPositionChangesRequired is cleared, so
                        // ConvertAllTapChangerPositions starts from an empty log.
                        cTCPCLList.Clear();

                        if(oTCPosConverter != null)
                        {
                            oTCPosConverter.ConvertAllTapChangerPositions(cTCPCLList);

                            oTCPosConverter.WriteLogToNameplateNotes(cTCPCLList, TapChangerPositionChangeLog.ReportType.FullLog);

                        }

                        oTCNP.StepsUp = oTCNP.UI_StepsUp;
                        oTCNP.StepsDown = oTCNP.UI_StepsDown;
                        oTCNP.NeutralPositions = oTCNP.UI_NeutralPositions;

                        // Steps is recomputed as the sum; for example, 8 up, 8 down and 1 neutral
                        // give 17. It is left unchanged when any count is int.MinValue.
                        if (oTCNP.StepsUp != int.MinValue && oTCNP.StepsDown != int.MinValue && oTCNP.NeutralPositions != int.MinValue)
                        {
                            // Update the total number of steps...Steps count is expected later
                            oTCNP.Steps = oTCNP.StepsUp + oTCNP.StepsDown + oTCNP.NeutralPositions;
                        }
                    }
                    else
                    {
                        oTCNP.UI_StepsUp = oTCNP.StepsUp;
                        oTCNP.UI_StepsDown = oTCNP.StepsDown;
                        oTCNP.UI_NeutralPositions = oTCNP.NeutralPositions;

                        bRes = false;
                        grid1.Focus();
                        break;
                    }
                }

                iOrdinal++;
            }

            return bRes;
        }
        #endregion
        
        /// <summary>
        /// Stores the check box state on the nameplates and reports a non-structural change.
        /// Setting Checked in ResyncCustomTapChangerGrid also raises this handler when the value
        /// changes.
        /// </summary>
        private void oChkUseOnlyCustomPositions_CheckedChanged(object sender, EventArgs e)
        {
            TapChangerNameplates oTapChangerNameplates = m_oModel.GetTapChangerNameplates();
            oTapChangerNameplates.UseOnlyCustomTapPositionsInTests = ckBoxUseOnlyCustomPositions.Checked;
            NotifyModelChanged(false);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. The grids and other child controls are
            // in Controls and are disposed by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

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
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			this.oCtrlLinkBar = new Obsaro.ObsaroTestAssistant.UI.Controls.LinkBarControl();
			this.customTapsGrid = new Obsaro.UI.Grid.BoundGrid();
			this.ckBoxUseOnlyCustomPositions = new System.Windows.Forms.CheckBox();
			this.customTapsGridPanel = new System.Windows.Forms.Panel();
			this.customTapsWindingSelectorGrid = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customTapsGrid)).BeginInit();
			this.customTapsGridPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.customTapsWindingSelectorGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
			this.grid1.ColCount = 18;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 64),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 166),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 160),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 90),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 108),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 71),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 71),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 22)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 3, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 12, 3, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 15, 3, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 3, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 17, 3, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 3, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 8, 3, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 11, 3, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 3, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 13, 3, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 14, 3, 14)});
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
			this.grid1.Location = new System.Drawing.Point(45, 31);
			this.grid1.Margin = new System.Windows.Forms.Padding(4);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle2.StyleInfo.Text = "$Tap Changer";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
			gridRangeStyle3.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle3.StyleInfo.Text = "";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 18, 2, 18);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.StyleInfo.CellType = "Static";
			gridRangeStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Text = "$Label";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle7.StyleInfo.Text = "$Description";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.Text = "$Winding";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.Text = "$Number of Steps Up";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle10.StyleInfo.Text = "$Number of Neutral Positions";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.Text = "$Number of Steps Down";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.StyleInfo.Text = "$Number of Steps";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.Text = "$Naming Preference";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.StyleInfo.Text = "$Pulse Duration";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle15.StyleInfo.Text = "$Delay After Movement";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle16.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
			gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle17.StyleInfo.Text = "$Type";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle18.StyleInfo.Text = "$Serial Number";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
			gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle19.StyleInfo.Text = "$%Boost";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
			gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle20.StyleInfo.Text = "$%Buck";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 17);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle21.StyleInfo.Text = "$Oil Volume";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 5, 1);
			gridRangeStyle22.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 3, 7);
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
			gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle24.StyleInfo.Text = "$Delay Preference";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle25.StyleInfo.Text = "$DETC";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
			gridRangeStyle26.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle26.StyleInfo.Text = "";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
			gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 12, 4, 13);
			gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 15, 4, 17);
			gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 18, 5, 18);
			gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
			gridRangeStyle31.StyleInfo.BaseStyle = "ComboEditRO";
			gridRangeStyle31.StyleInfo.Text = "";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
			gridRangeStyle32.StyleInfo.CellType = "ComboBox";
			gridRangeStyle32.StyleInfo.Text = "$Secondary";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
			gridRangeStyle33.StyleInfo.BaseStyle = "DecimalSpin";
			gridRangeStyle33.StyleInfo.CellType = "NumericUpDown";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
			gridRangeStyle34.StyleInfo.CellType = "NumericUpDown";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
			gridRangeStyle35.StyleInfo.BaseStyle = "DecimalSpin";
			gridRangeStyle35.StyleInfo.CellType = "NumericUpDown";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 9);
			gridRangeStyle36.StyleInfo.BaseStyle = "ComboEditRO";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 10, 5, 11);
			gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 12);
			gridRangeStyle38.StyleInfo.CellType = "ComboBox";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
			gridRangeStyle39.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 8, 1);
			gridRangeStyle40.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
			gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle41.StyleInfo.Text = "$LTC";
			gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3);
			gridRangeStyle42.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle42.StyleInfo.Text = "";
			gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 9);
			gridRangeStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 12, 7, 13);
			gridRangeStyle44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 15, 7, 17);
			gridRangeStyle45.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 18, 8, 18);
			gridRangeStyle46.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 4);
			gridRangeStyle47.StyleInfo.CellType = "ComboBox";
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
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47});
			this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnAllEvents | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAllColumns;
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 8;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 26),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 29),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 6)});
			this.grid1.Size = new System.Drawing.Size(1364, 211);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 0;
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
			// oCtrlLinkBar
			// 
			this.oCtrlLinkBar.AutoSize = true;
			this.oCtrlLinkBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.oCtrlLinkBar.BackColor = System.Drawing.Color.Transparent;
			this.oCtrlLinkBar.Location = new System.Drawing.Point(3, 0);
			this.oCtrlLinkBar.Name = "oCtrlLinkBar";
			this.oCtrlLinkBar.Size = new System.Drawing.Size(181, 25);
			this.oCtrlLinkBar.TabIndex = 3;
			// 
			// customTapsGrid
			// 
			this.customTapsGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.customTapsGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
			this.customTapsGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 22)});
			this.customTapsGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 2, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 2, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 2, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 5, 2, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 2, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 2, 7)});
			this.customTapsGrid.DefaultColWidth = 100;
			this.customTapsGrid.DefaultRowHeight = 23;
			this.customTapsGrid.ForceGridToExactSize = false;
			this.customTapsGrid.ForceVerticalFitToParent = false;
			this.customTapsGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.customTapsGrid.HighlightFrozenLine = false;
			this.customTapsGrid.HMargin = 10;
			this.customTapsGrid.HorizontalThumbTrack = true;
			this.customTapsGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
			this.customTapsGrid.HScrollPixel = true;
			this.customTapsGrid.Location = new System.Drawing.Point(0, 23);
			this.customTapsGrid.Margin = new System.Windows.Forms.Padding(4);
			this.customTapsGrid.MaxRows = -1;
			this.customTapsGrid.Name = "customTapsGrid";
			gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(10);
			gridRangeStyle48.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 3, 1);
			gridRangeStyle49.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle50.StyleInfo.Font.Bold = true;
			gridRangeStyle50.StyleInfo.StrictValueType = false;
			gridRangeStyle50.StyleInfo.Text = "$DETC-1 Position";
			gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 7);
			gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle51.StyleInfo.Text = "$DETC-2 Position";
			gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
			gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle52.StyleInfo.Text = "kV";
			gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
			gridRangeStyle53.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle53.StyleInfo.Text = "Amps";
			gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle54.StyleInfo.Font.Bold = true;
			gridRangeStyle54.StyleInfo.StrictValueType = false;
			gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 7);
			gridRangeStyle55.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle55.StyleInfo.CellType = "ComboBox";
			gridRangeStyle55.StyleInfo.Text = "1";
			gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
			gridRangeStyle56.StyleInfo.BaseStyle = "Standard";
			this.customTapsGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56});
			this.customTapsGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnAllEvents | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAllColumns;
			this.customTapsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.customTapsGrid.RowCount = 3;
			this.customTapsGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 31)});
			this.customTapsGrid.Size = new System.Drawing.Size(616, 101);
			this.customTapsGrid.SizingParent = this;
			this.customTapsGrid.SmartSizeBox = false;
			this.customTapsGrid.TabIndex = 4;
			this.customTapsGrid.ThemesEnabled = true;
			this.customTapsGrid.UseNewLayoutApproach = false;
			this.customTapsGrid.UseRightToLeftCompatibleTextBox = true;
			this.customTapsGrid.VerticalThumbTrack = true;
			this.customTapsGrid.VMargin = 10;
			this.customTapsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
			this.customTapsGrid.VScrollPixel = true;
			this.customTapsGrid.WatermarkString = null;
			this.customTapsGrid.WrapByColumns = false;
			// 
			// ckBoxUseOnlyCustomPositions
			// 
			this.ckBoxUseOnlyCustomPositions.AutoSize = true;
			this.ckBoxUseOnlyCustomPositions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ckBoxUseOnlyCustomPositions.ForeColor = System.Drawing.Color.DarkBlue;
			this.ckBoxUseOnlyCustomPositions.Location = new System.Drawing.Point(1135, 391);
			this.ckBoxUseOnlyCustomPositions.Name = "ckBoxUseOnlyCustomPositions";
			this.ckBoxUseOnlyCustomPositions.Size = new System.Drawing.Size(258, 20);
			this.ckBoxUseOnlyCustomPositions.TabIndex = 5;
			this.ckBoxUseOnlyCustomPositions.Text = "$Use Only Custom Positions in Tests";
			this.ckBoxUseOnlyCustomPositions.UseVisualStyleBackColor = true;
			this.ckBoxUseOnlyCustomPositions.CheckedChanged += new System.EventHandler(this.oChkUseOnlyCustomPositions_CheckedChanged);
			// 
			// customTapsGridPanel
			// 
			this.customTapsGridPanel.Controls.Add(this.customTapsGrid);
			this.customTapsGridPanel.Location = new System.Drawing.Point(365, 227);
			this.customTapsGridPanel.Name = "customTapsGridPanel";
			this.customTapsGridPanel.Size = new System.Drawing.Size(610, 207);
			this.customTapsGridPanel.TabIndex = 6;
			// 
			// customTapsWindingSelectorGrid
			// 
			this.customTapsWindingSelectorGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.customTapsWindingSelectorGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
			this.customTapsWindingSelectorGrid.ColCount = 1;
			this.customTapsWindingSelectorGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 102)});
			this.customTapsWindingSelectorGrid.DefaultColWidth = 100;
			this.customTapsWindingSelectorGrid.DefaultRowHeight = 23;
			this.customTapsWindingSelectorGrid.ForceGridToExactSize = false;
			this.customTapsWindingSelectorGrid.ForceVerticalFitToParent = false;
			this.customTapsWindingSelectorGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.customTapsWindingSelectorGrid.HighlightFrozenLine = false;
			this.customTapsWindingSelectorGrid.HMargin = 10;
			this.customTapsWindingSelectorGrid.HorizontalThumbTrack = true;
			this.customTapsWindingSelectorGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
			this.customTapsWindingSelectorGrid.HScrollPixel = true;
			this.customTapsWindingSelectorGrid.Location = new System.Drawing.Point(120, 231);
			this.customTapsWindingSelectorGrid.Margin = new System.Windows.Forms.Padding(4);
			this.customTapsWindingSelectorGrid.MaxRows = -1;
			this.customTapsWindingSelectorGrid.Name = "customTapsWindingSelectorGrid";
			this.customTapsWindingSelectorGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle57.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle57.StyleInfo.Text = "$Winding";
			gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle58.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle58.StyleInfo.CellType = "ComboBox";
			gridRangeStyle58.StyleInfo.Text = "Primary";
			this.customTapsWindingSelectorGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle57,
            gridRangeStyle58});
			this.customTapsWindingSelectorGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnAllEvents | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAllColumns;
			this.customTapsWindingSelectorGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.customTapsWindingSelectorGrid.RowCount = 2;
			this.customTapsWindingSelectorGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 31)});
			this.customTapsWindingSelectorGrid.Size = new System.Drawing.Size(139, 76);
			this.customTapsWindingSelectorGrid.SizingParent = this;
			this.customTapsWindingSelectorGrid.SmartSizeBox = false;
			this.customTapsWindingSelectorGrid.TabIndex = 7;
			this.customTapsWindingSelectorGrid.ThemesEnabled = true;
			this.customTapsWindingSelectorGrid.UseNewLayoutApproach = false;
			this.customTapsWindingSelectorGrid.UseRightToLeftCompatibleTextBox = true;
			this.customTapsWindingSelectorGrid.VerticalThumbTrack = true;
			this.customTapsWindingSelectorGrid.VMargin = 10;
			this.customTapsWindingSelectorGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
			this.customTapsWindingSelectorGrid.VScrollPixel = true;
			this.customTapsWindingSelectorGrid.WatermarkString = null;
			this.customTapsWindingSelectorGrid.WrapByColumns = false;
			// 
			// TapChangerPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.customTapsWindingSelectorGrid);
			this.Controls.Add(this.customTapsGridPanel);
			this.Controls.Add(this.ckBoxUseOnlyCustomPositions);
			this.Controls.Add(this.oCtrlLinkBar);
			this.Controls.Add(this.grid1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "TapChangerPanel";
			this.Size = new System.Drawing.Size(1264, 534);
			this.Controls.SetChildIndex(this.grid1, 0);
			this.Controls.SetChildIndex(this.oCtrlLinkBar, 0);
			this.Controls.SetChildIndex(this.ckBoxUseOnlyCustomPositions, 0);
			this.Controls.SetChildIndex(this.customTapsGridPanel, 0);
			this.Controls.SetChildIndex(this.customTapsWindingSelectorGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customTapsGrid)).EndInit();
			this.customTapsGridPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.customTapsWindingSelectorGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// One grid cell flagged by validation: the row is the section's first grid row plus the
        /// nameplate's list index, and the column names the offending field. Both fields start at
        /// -1, and the constructor sets them.
        /// </summary>
        private class InvalidRowColumn
        {
            private int m_iRow = -1;
            private int m_iColumn = -1;

            public InvalidRowColumn(int iRow, int iColumn)
            {
                Row = iRow;
                Column = iColumn;
            }

            public int Row
            {
                get { return m_iRow; }
                set { m_iRow = value; }
            }

            public int Column
            {
                get { return m_iColumn; }
                set { m_iColumn = value; }
            }
        }
    }
}
