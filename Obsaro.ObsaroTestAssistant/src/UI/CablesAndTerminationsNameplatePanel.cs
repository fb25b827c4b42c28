/*
 * Shows and edits a cable-and-terminations nameplate in one bound grid. The constructor builds the
 * grid from its designer layout, and loading then hides the header rows, writes localized labels
 * and fills the manufacturer list. On each resync the panel takes a fresh model from the
 * dispatcher, and ResyncGridToModel binds each value cell to a property of the current session or
 * nameplate, passing this panel as the change listener. Edits return through CellChanged, which
 * grows the company, division and location lists, clears the insulation type on a manufacturer
 * change, puts back a rejected year and then reports the change.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Specialized;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using Obsaro.UI.Grid;

using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public class CablesAndTerminationsNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Each row holds two fields. The first sits at CLABELS1 and the second at CLABELS2, so
		/// names that share a number share a row. Row 5 is a 5-pixel invisible spacer, and rows 0
		/// and 1 are hidden in InitializeGrid.
		/// </summary>
		protected const int RBANNER = 1,
				RHEADER = 2,
				RCOMPANY = 3, RLOCATION = 3,
				RDIVISION = 4, RSPECIALID = 4,
				RDETAILSHEADER = 6,
				RSERIALNUM = 7, RCCTDESIGNATION = 7,
				RMFG = 8, RMFGLOC = 8,
				RMFGTRADENAME = 9, RMFGYEAR = 9,
				RCONFIGURATION = 10, RKV = 10,
				RINSTALLATION = 11, RLENGTH = 11, RLENGTHUNITS = 11,
				RIMPEDANCE = 11,
				RINSULATIONTYPE = 12, RCONDUCTORSIZE = 12,
				RINSTHICKNESS = 13, RINSTHICKNESSUNITS = 13;

		/// <summary>
		/// Labels go in columns 1 and 9, and values in columns 3 and 10. The designer's covered
		/// ranges merge 3–7 and 10–11, except on row 11, where length and units are separate cells.
		/// On row 13, thickness covers 3–4 and its units cover 5–7.
		/// </summary>
		protected const int	CLABELS1 = 1, CLABELS2 = 9,
					CCOMPANY = 3, CLOCATION = 10,
					CDIVISION = 3, CSPECIALID = 10,
					CSERIALNUM = 3, CCCTDESIGNATION = 10,
					CMFG = 3, CMFGLOC = 10,
					CMFGTRADENAME = 3, CMFGYEAR = 10,
					CCONFIGURATION = 3, CKV = 10,
					CINSTALLATION = 3, CLENGTH = 10, CLENGTHUNITS = 11,
					CINSULATIONTYPE = 3, CCONDUCTORSIZE = 10,
					CINSTHICKNESS = 3, CINSTHICKNESSUNITS = 5;

		/// <summary>
		/// Designer container. It stays null unless components are added to it, so Dispose checks
		/// it first.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The only grid on the panel. Its cell layout comes from InitializeComponent, and the row
		/// and column constants address it.
		/// </summary>
		private Obsaro.UI.Grid.BoundGrid grid1;

		/// <summary>
		/// Starts empty. ResyncGridToModel replaces it with the insulation types for the
		/// nameplate's current manufacturer, and the insulation combo offers that list.
		/// </summary>
		private StringCollection m_cInsulationTypes = new StringCollection();

		/// <summary>
		/// Builds the designer grid and fills the parent. Binding waits until OnLoad and resync,
		/// when the model is available.
		/// </summary>
		public CablesAndTerminationsNameplatePanel()
		{
			this.InitializeComponent();
			this.Dock = System.Windows.Forms.DockStyle.Fill;
		}

		protected override void OnLoad(EventArgs e)
		{
			this.InitializeGrid();
			this.InitializeGridLiterals();

			// Runs after the literals are written, so the banner rows already hold their final
			// text when they are expanded.
			ExpandTableBanners(new StyledGrid[] { grid1 });

			BuildManufacturersList();
			base.OnLoad(e);

			// this is for when the comboboxes drop down, they are resized to fit the cell value.
			this.grid1.CurrentCellShowingDropDown += new GridCurrentCellShowingDropDownEventHandler(grid_CurrentCellShowingDropDown);
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Lays out with the new approach that InitializeGrid enables. It runs after the base
			// layout so that it works from the panel's final size.
			DoNewLayoutSingleSimpleGrid(this.grid1);
		}

		/// <summary>
		/// Widens a combo's drop-down to the full width of the merged cell it sits in. Without this
		/// it opens at the default size. For example, the Manufacturer value at row 8 spans columns
		/// 3 to 7, which at design widths is 63+5+63+5+63 = 199 pixels.
		/// </summary>
		private void grid_CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e)
		{
			//is the cell covered
			GridRangeInfo coveredRange = this.grid1.CoveredRanges.FindRange
				( this.grid1.CurrentCell.RowIndex, this.grid1.CurrentCell.ColIndex);
			//if the cell is covered
			if (coveredRange != GridRangeInfo.Empty)
			{
				//get the total width of the covered range
				int iTotalWidth = this.grid1.ColWidths.GetTotal
					(coveredRange.Left, coveredRange.Right);

				//if the default size is smaller than what it is covering then compensate
				if (iTotalWidth > e.Size.Width)
				{
					// This only ever widens the drop-down and never narrows it.
					e.Size = new System.Drawing.Size(iTotalWidth, e.Size.Height);
				}
			}
		}

		protected override void ResyncToModel()
		{
			// ResyncGridToModel reads m_oModel, so it must be refreshed from the dispatcher before
			// the grid rebinds.
			m_oModel = DtaDispatcher.Model;
			
			// Passing true keeps the current column widths across the rebind.
			base.ResyncSingleGridToModel(this.grid1, true);
		}

		protected override void ResyncGridToModel(BoundGrid grid1, bool bPreserveColumnWidths)
		{			
			// Company, division, location and CCT designation bind to this session rather than to
			// the nameplate.
			DtaSession oSession = m_oModel.CurrentDtaSession;
			// This assumes the current nameplate is a CATNameplate. Any other type makes this cast
			// throw.
			CATNameplate cNameplate = (CATNameplate)m_oModel.Nameplate;
								
			// These units are passed only to the insulation-thickness binding. The length-units
			// binding still offers every ELengthUnits value.
			ArrayList oUnits = new ArrayList();
			oUnits.Add(ELengthUnits.FT);
			oUnits.Add(ELengthUnits.MT);
			oUnits.Add(ELengthUnits.Kft);
			oUnits.Add(ELengthUnits.Yd);
			oUnits.Add(ELengthUnits.KM);

			// Each binding passes this panel as listener, so an edit reaches CellChanged with the
			// property name as sDataMember.
			SetupCompanySelector(grid1, RCOMPANY, CCOMPANY, this, null, oSession);
			SetupDivisionSelector(grid1, RDIVISION, CDIVISION, this, null, oSession);
			SetupLocationSelector(grid1, RLOCATION, CLOCATION, this, null, oSession);
			grid1.SetTextBinding(RSPECIALID, CSPECIALID, this, null, cNameplate, "SpecialId");
			grid1.SetTextBinding(RSERIALNUM, CSERIALNUM, this, null, cNameplate, "SerialNumber");
			grid1.SetTextBinding(RCCTDESIGNATION, CCCTDESIGNATION, this, null, oSession, "CCTDesignation");
			grid1.SetTextBinding(RMFGLOC, CMFGLOC, this, null, cNameplate, "MfgLocation");
			grid1.SetTextBinding(RMFGTRADENAME, CMFGTRADENAME, this, null, cNameplate, "MfgTradeName");
			grid1.SetBaseStyle(RMFG, CMFG, EGridBaseStyle.ComboExclusive);
			// The exclusive combo style limits entries to the manufacturer list.
			grid1.SetChoiceListBinding(RMFG, CMFG, this, null, cNameplate, "MfrForDisplay", m_cManufacturers);
			grid1.SetIntegerBinding(RMFGYEAR, CMFGYEAR, this, null, cNameplate, "YearOfMfg", "0");
			// Entries for the year of manufacture are bounded to 1900–2050.
			grid1.SetMinMaxValidation(RMFGYEAR, CMFGYEAR, LocalizedStrings.SR.App_Nameplate_YearofMfr, string.Empty, 1900, 2050);
			// The insulation-type list is chosen by manufacturer code when the grid binds.
			// Changing the manufacturer alone does not rebuild the list; only the next resync
			// does.
			string sMfrCode = ManufacturerTable.MfrCode(cNameplate.Mfr);				
			m_cInsulationTypes = InsulationTypeLimits.GetInsulationTypes(sMfrCode);

			grid1.SetBaseStyle(RINSULATIONTYPE, CINSULATIONTYPE, EGridBaseStyle.ComboExclusive);
			grid1.SetChoiceListBinding(RINSULATIONTYPE, CINSULATIONTYPE, this, null, cNameplate, "InsulationForDisplay", m_cInsulationTypes);
			// Shown with one decimal place. For example, 15 appears as 15.0.
			grid1.SetDecimalBinding(RKV, CKV, this, null, cNameplate, "KV", "0.0");					
			grid1.SetDecimalBinding(RLENGTH, CLENGTH, this, null, cNameplate, "Length", "0.0");
			grid1.SetTextBinding(RCONDUCTORSIZE, CCONDUCTORSIZE, this, null, cNameplate, "ConductorSize");
			grid1.SetDecimalBinding(RINSTHICKNESS, CINSTHICKNESS, this, null, cNameplate, "Thickness", "0.0");
			grid1.SetEnumBinding(RCONFIGURATION, CCONFIGURATION, this, null, 
				cNameplate, "Config", Dta7DataModelLib.Localizer, typeof(ECATConfiguration));
			grid1.SetEnumBinding(RINSTALLATION, CINSTALLATION, this, null, 
				cNameplate, "Installation", Dta7DataModelLib.Localizer, typeof(EInstallation));
			// Length units share row 11 with length, so they use RLENGTH as their row.
			grid1.SetEnumBinding(RLENGTH, CLENGTHUNITS, this, null, 
				cNameplate, "LengthUnits", Dta7DataModelLib.Localizer, typeof(ELengthUnits));
			grid1.SetEnumBinding(RINSTHICKNESSUNITS, CINSTHICKNESSUNITS, this, null,
								cNameplate, "ThicknessUnits",
								Dta7DataModelLib.Localizer, typeof(ELengthUnits), null, oUnits);
		}

		#region ICellChangeListener Members

		/// <summary>
		/// The cases match the data-member names passed to the bindings in ResyncGridToModel.
		/// Members with no case, such as SerialNumber, go straight to the notification.
		/// </summary>
		public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			// Only a manufacturer change reports the model as changed. Every other member still
			// calls NotifyModelChanged, but with false.
			bool fModelChanged = false;
			switch (sDataMember)
			{
				case "Company":
					// The new text is cast to string, so these three members must carry string
					// values.
					this.TestForAddListEntry(ixRow, ixColumn, s_cCompanies, (string)oNewValue);
					break;

				case "Division":
					this.TestForAddListEntry(ixRow, ixColumn, s_cDivisions, (string)oNewValue);
					break;

				case "Location":
					this.TestForAddListEntry(ixRow, ixColumn, s_cLocations, (string)oNewValue);
					break;

				case "MfrForDisplay":
					
					// The is-check alone already rejects null.
					if (oDataSource != null && oDataSource is CATNameplate)
					{
						//Clear the InsulationType if the Manufacturer is changed.
						((CATNameplate) oDataSource).Insulation = string.Empty;
					}

					// Reported as a model change because the manufacturer also drives the
					// insulation list and the cleared Insulation value.
					fModelChanged = true;
					break;
				case "YearOfMfg":
					// A rejected year puts the old value back in the cell. It then returns early,
					// so NotifyModelChanged is skipped.
					if (!ValidYear((int)oNewValue))
					{
						// Rewrites the cell with the previous year. The model then keeps that
						// year, and no change is reported.
						grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
						return;
					}
					
					break;
			}
			// Reached by every case except a rejected year.
			NotifyModelChanged(fModelChanged);
		}		

		#endregion

		#region Grid Initialization

		/// <summary>
		/// Left and Top override the designer location of (11, 12). The changes are batched between
		/// BeginUpdate and EndUpdate.
		/// </summary>
		void InitializeGrid()
		{
			grid1.Left = 5;
			grid1.Top = 5;

			this.grid1.BeginUpdate();
			// Row 0 and column 0 are header rows. Row 1 is the designer banner row.
			this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
			this.grid1.HideRows[1] = true;

			this.grid1.UseNewLayoutApproach = true;
			// This keeps rows 1 and 2 fixed.
			this.grid1.Rows.FrozenCount = 2;
			// Lets combo lists show up to 40 entries before they scroll.
			this.grid1.DropDownRowCount = 40;
			
			this.grid1.EndUpdate(false);
		}

		/// <summary>
		/// Labels in column 1 fill the covered ranges 1–2, and labels in column 9 fill single
		/// cells. The hidden banner row keeps its designer text. Length units, thickness units and
		/// the row-13 right side get no label.
		/// </summary>
		void InitializeGridLiterals()
		{
			// These calls overwrite the designer's "$" placeholder labels with localized text.
			this.grid1[RHEADER, CLABELS1].Text = SR.App_Nameplate_CompanyInfo;
			this.grid1[RCOMPANY, CLABELS1].Text = SR.App_Nameplate_Company;
			this.grid1[RLOCATION, CLABELS2].Text = SR.App_Nameplate_Location;
			this.grid1[RDIVISION, CLABELS1].Text = SR.App_Nameplate_Division;
			this.grid1[RSPECIALID, CLABELS2].Text = SR.App_Nameplate_SpecialID;
			this.grid1[RDETAILSHEADER, CLABELS1].Text = SR.AppCablesAndTerminations_DetailsHeader;
			this.grid1[RSERIALNUM, CLABELS1].Text = SR.App_Nameplate_SerialNumber;
			this.grid1[RCCTDESIGNATION, CLABELS2].Text = SR.App_Nameplate_CCTDesignation;
			this.grid1[RMFG, CLABELS1].Text = SR.App_Nameplate_Manufacturer;
			this.grid1[RMFGLOC, CLABELS2].Text = SR.App_Nameplate_MfrLocation;
			this.grid1[RMFGTRADENAME, CLABELS1].Text = SR.AppCablesAndTerminations_MfgTradeName;
			this.grid1[RMFGYEAR, CLABELS2].Text = SR.App_Nameplate_YearofMfr;
			this.grid1[RCONFIGURATION, CLABELS1].Text = SR.AppCablesAndTerminations_Configuration;
			this.grid1[RKV, CLABELS2].Text = SR.AppCurrentTransformer_kV;
			this.grid1[RINSTALLATION, CLABELS1].Text = SR.AppCablesAndTerminations_Installation;
			this.grid1[RLENGTH, CLABELS2].Text = SR.AppCablesAndTerminations_Length;
			this.grid1[RINSULATIONTYPE, CLABELS1].Text = SR.AppCablesAndTerminations_InsulationType;
			this.grid1[RCONDUCTORSIZE, CLABELS2].Text = SR.AppCablesAndTerminations_ConductorSize;
			this.grid1[RINSTHICKNESS, CLABELS1].Text = SR.AppCablesAndTerminations_InsulationThickness;			
		}
		#endregion

		#region pre-generated stuff
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal. The base call always
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Builds the 13-row, 11-column grid, with scrollbars disabled and columns sized to fit
		/// proportionally. Columns 4, 6 and 8 are invisible 5-pixel gutters between the 63-pixel
		/// value columns, and the covered ranges merge the label and value cells. Changing a range
		/// here must stay in step with the row and column constants.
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
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateWithoutCurrentCell;
			this.grid1.ColCount = 11;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 156),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 100)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 3, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 10, 4, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 10, 7, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 10, 8, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 10, 9, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 7, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 8, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 1, 12, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 7, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 8, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 3, 12, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 3, 10, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 13, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 11, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 1, 9, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 3, 9, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 10, 10, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 10, 12, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 5, 13, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 13, 4)});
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
			this.grid1.Location = new System.Drawing.Point(11, 12);
			this.grid1.Margin = new System.Windows.Forms.Padding(2);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(6);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle4.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle4.StyleInfo.Text = "$Cables and Terminations Nameplate";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5);
			gridRangeStyle5.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle5.StyleInfo.Text = "";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle6.StyleInfo.Text = "$Company and Location";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle7.StyleInfo.Text = "$Company and Location";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 8);
			gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle8.StyleInfo.Text = "$Company and Location";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
			gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle9.StyleInfo.Text = "$Company and Location";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 2, 11);
			gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle10.StyleInfo.Text = "$Company and Location";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle11.StyleInfo.Text = "$Company";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3);
			gridRangeStyle12.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5);
			gridRangeStyle13.StyleInfo.CellType = "TextBox";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
			gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle14.StyleInfo.Text = "$Location";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
			gridRangeStyle15.StyleInfo.CellType = "ComboBox";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
			gridRangeStyle16.StyleInfo.CellType = "TextBox";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle17.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle17.StyleInfo.Text = "$Division";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
			gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle18.StyleInfo.Text = "$Special ID";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
			gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
			gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 9);
			gridRangeStyle21.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle22.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle22.StyleInfo.Text = "$Cables and Terminations Details";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
			gridRangeStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 7, 6, 8);
			gridRangeStyle24.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 9);
			gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 10, 6, 11);
			gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
			gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle27.StyleInfo.Text = "$Serial Number";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 5, 10, 5);
			gridRangeStyle28.StyleInfo.CellType = "TextBox";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 9);
			gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle29.StyleInfo.Text = "$CCT Designation";
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 10, 9, 10);
			gridRangeStyle30.StyleInfo.CellType = "TextBox";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
			gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle31.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
			gridRangeStyle32.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7);
			gridRangeStyle33.StyleInfo.CellType = "TextBox";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 9);
			gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle34.StyleInfo.Text = "$Manufacturer Location";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
			gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle35.StyleInfo.Text = "$Mfg. Trade Name";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
			gridRangeStyle36.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle36.StyleInfo.CellType = "TextBox";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 9);
			gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle37.StyleInfo.Text = "$Year Manufactured";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 11);
			gridRangeStyle38.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
			gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle39.StyleInfo.Text = "$Configuration";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 9);
			gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle40.StyleInfo.Text = "$kV";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 10);
			gridRangeStyle41.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle41.StyleInfo.CellType = "TextBox";
			gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 11);
			gridRangeStyle42.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle42.StyleInfo.CellType = "Static";
			gridRangeStyle42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle42.StyleInfo.Text = "";
			gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
			gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle43.StyleInfo.Text = "$Installation";
			gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 4);
			gridRangeStyle44.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 5);
			gridRangeStyle45.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 6);
			gridRangeStyle46.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 7);
			gridRangeStyle47.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 9);
			gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle48.StyleInfo.Text = "$Length";
			gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 11);
			gridRangeStyle49.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle49.StyleInfo.Text = "";
			gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
			gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle50.StyleInfo.Text = "$Insulation Type";
			gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 3);
			gridRangeStyle51.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 5);
			gridRangeStyle52.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle52.StyleInfo.CellType = "TextBox";
			gridRangeStyle52.StyleInfo.Text = "";
			gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 7);
			gridRangeStyle53.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle53.StyleInfo.CellType = "TextBox";
			gridRangeStyle53.StyleInfo.Text = "";
			gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 9);
			gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle54.StyleInfo.Text = "$Conductor Size";
			gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 11);
			gridRangeStyle55.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
			gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle56.StyleInfo.Text = "$Insulation Thickness";
			gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
			gridRangeStyle57.StyleInfo.CellType = "TextBox";
			gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 5);
			gridRangeStyle58.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle58.StyleInfo.CellType = "ComboBox";
			gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 7);
			gridRangeStyle59.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle59.StyleInfo.CellType = "TextBox";
			gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 9);
			gridRangeStyle60.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle60.StyleInfo.Text = "";
			gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 10);
			gridRangeStyle61.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 11);
			gridRangeStyle62.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle62.StyleInfo.CellType = "TextBox";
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
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59,
            gridRangeStyle60,
            gridRangeStyle61,
            gridRangeStyle62});
			this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SizeToFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FitProportionally;
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 13;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeValues;
			this.grid1.Size = new System.Drawing.Size(822, 334);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 0;
			this.grid1.ThemesEnabled = true;
			this.grid1.UseRightToLeftCompatibleTextBox = true;
			this.grid1.VerticalThumbTrack = true;
			this.grid1.VMargin = 10;
			this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.VScrollPixel = true;
			this.grid1.WatermarkString = null;
			this.grid1.WrapByColumns = false;
			// 
			// CablesAndTerminationsNameplatePanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grid1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "CablesAndTerminationsNameplatePanel";
			this.Size = new System.Drawing.Size(986, 475);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
