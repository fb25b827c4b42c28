/*
 * Shows and edits a current transformer's nameplate in one bound grid, with a block of paired
 * label and value cells above a three-row phase table. InitializeComponent builds the grid's
 * layout with "$" placeholder texts. OnLoad then configures the grid, puts localized labels and
 * phase designations in place and expands the banner. ResyncToModel takes the current model from
 * DtaDispatcher, and ResyncGridToModel binds each value cell to a property of the breaker
 * nameplate's CT nameplate, with the type choices depending on the manufacturer code. Edits come
 * back through CellChanged, which clears the CT type when the manufacturer changes and then
 * notifies the model.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using log4net;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using Obsaro.Dta.Reporting.Services;

namespace Obsaro.ObsaroTestAssistant.UI
{

	/// <summary>
	/// Nameplate panel for a live-tank breaker's current transformer. Cell edits come back through
	/// CellChanged, which reports them to the model.
	/// </summary>
	public class CurrentTransformerMiscPanel : DtaLeafPanelBase, ICellChangeListener
	{
        #region Constants

        /// <summary>
        /// Detail fields come in pairs that share a row. For example, Manufacturer and Year of Mfr.
        /// are both on row 3. Row 7, between the details and the phase table, is a 5-pixel
        /// invisible spacer.
        /// </summary>
        protected const int	RBANNER             = 1;
        /// <summary>
        /// Row 2 is covered across columns 1-7 in InitializeComponent, so its header spans the
        /// grid's full width.
        /// </summary>
        protected const int	RDETAILSHDR         = 2;
        protected const int	RMFG                = 3;
        protected const int	RMFGYEAR            = 3;
        protected const int	RTYPE               = 4;
        protected const int	RKV                 = 4;
        protected const int	RCATALOGNUM         = 5;
        protected const int	RAMPS               = 5;
        protected const int	RCLASS              = 6;
        protected const int	RINSTYPE            = 6;
        /// <summary>
        /// Row 8 holds the phase table's column headers. Rows 9, 10 and 11 each hold one phase,
        /// bound to the properties ending in 1, 2 and 3 respectively.
        /// </summary>
        protected const int	RPHASEHDR           = 8;
        protected const int	RPHASEA             = 9;
        protected const int	RPHASEB             = 10;
        protected const int	RPHASEC             = 11;

        /// <summary>
        /// The left label is in column 1 and its value is in column 2, covering columns 2-3. The
        /// right label is in column 5 and its value is in column 6, covering columns 6-7. Column 4
        /// is a 5-pixel invisible gap. In the phase table, C1 %PF covers columns 3-4, so C1
        /// capacitance starts at column 5.
        /// </summary>
        protected const int	CBANNER				= 1;
		/// <summary>
		/// Header cells start in column 1. Row 2's covered range makes its header span columns 1-7.
		/// </summary>
		protected const int	CHEADERS			= 1;
		protected const int	CLABELS1            = 1;
		protected const int	CLABELS2            = 5;
		/// <summary>
		/// Left-hand values sit in column 2 because InitializeComponent covers columns 2-3 in rows
		/// 3 to 6. Column 3 is therefore never addressed.
		/// </summary>
		protected const int	CMFG                = 2;
		protected const int	CTYPE               = 2;
		protected const int	CCATALOGNUM         = 2;
		protected const int	CCLASS              = 2;
        /// <summary>
        /// Right-hand values sit in column 6, covered with column 7 in rows 3 to 6.
        /// </summary>
        protected const int	CMFGYEAR            = 6;
        protected const int	CKV                 = 6;
        protected const int	CAMPS               = 6;
        protected const int	CINSTYPE            = 6;
        protected const int	CPHASE              = 1;
        protected const int	CSERIALNUM          = 2;
        protected const int	CC1PF               = 3;
        protected const int	CC1CAP              = 5;
        protected const int	CC2PF               = 6;
        protected const int	CC2CAP              = 7;


        #endregion Constants

        #region IComponentHost Members

        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose's null check guards it.
        /// </summary>
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// The panel's only control. It is created in InitializeComponent and handed to the base
		/// class helpers for layout, resync and banner expansion.
		/// </summary>
		private Obsaro.UI.Grid.BoundGrid grid1;
		#endregion IComponentHost Members

		// ==================================================================
		// constructors, property methods, object overrides and , destructor

		public CurrentTransformerMiscPanel()
		{
			// Must run first, because grid1 is created here and every later method uses it.
			InitializeComponent();
			this.Dock = DockStyle.Fill;
		}
		// ----------------------------------------------------------------------------------
		protected override void OnLoad (EventArgs e)
		{
			// The grid is set up and labelled before base.OnLoad raises the Load event, so Load
			// handlers see a populated grid.
			InitializeGrid();
			InitializeGrid1Literals();
			BuildManufacturersList();

			// The base helper takes an array of grids, and this panel passes its single grid.
			ExpandTableBanners (new Obsaro.UI.Grid.StyledGrid[] { grid1 });


			base.OnLoad (e);
		}

		// ------------------------------------------------------------------
		/// <summary>
		/// Listen for change of the size of our essential client area. 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			// The base layout runs first, so the grid is fitted to the client area it has just
			// computed.
			base.OnLayout (e);

			DoNewLayoutSingleSimpleGrid (grid1);
		}

		// -----------------------------------------------------------------------
		protected override void ResyncToModel()
		{
			// Refreshed first because ResyncGridToModel reads m_oModel.
			m_oModel = DtaDispatcher.Model;

            ResyncSingleGridToModel(grid1, true);
		}

		/// <summary>
		/// Sync our grid to the model: load model values into grid cells.
		/// </summary>
		protected override void ResyncGridToModel (BoundGrid grid1, bool bPreserveColumnWidths)
		{
			// Throws InvalidCastException unless the model's nameplate is a
			// LiveTankBreakerNameplate.
			LiveTankCTNameplate ct = ((LiveTankBreakerNameplate)m_oModel.Nameplate).CTNameplate;

			// The manufacturer code chooses the type list at the next step, so the type choices
			// follow the manufacturer stored at resync time.
			string sMfrCode = ManufacturerTable.MfrCode (ct.Mfr);
			grid1.SetBaseStyle (RMFG, CMFG, EGridBaseStyle.ListWhenUnlocked);
			// The data member "MfrForDisplay" is the same string that CellChanged tests to detect
			// a manufacturer edit.
			grid1.SetChoiceListBinding (RMFG, CMFG, this, null, ct, "MfrForDisplay", m_cManufacturers);
			// The "0" format shows the year with no decimals.
			grid1.SetIntegerBinding (RMFGYEAR, CMFGYEAR, this, null, ct, "YearOfMfg", "0");

			// Types come from CurrentTransformerLimits for this manufacturer code, so a different
			// manufacturer can offer a different list.
			StringCollection values = CurrentTransformerLimits.GetCurrentTransformerTypes (sMfrCode);

			// Each list cell gets its ListWhenUnlocked base style before its binding is set.
			grid1.SetBaseStyle (RTYPE, CTYPE, EGridBaseStyle.ListWhenUnlocked);
			grid1.SetChoiceListBinding (RTYPE, CTYPE, this, null, ct, "TypeForDisplay", values);
			// One decimal, so 115 displays as "115.0" and 13.8 as "13.8".
			grid1.SetDecimalBinding (RKV, CKV, this, null, ct, "kV", "0.0");

			grid1.SetTextBinding (RCATALOGNUM,  CCATALOGNUM,  this, null, ct, "Style", false);
			// RCATALOGNUM and RAMPS are both 5, so this binds the Amps cell.
			grid1.SetDecimalBinding (RCATALOGNUM,  CAMPS,  this, null, ct, "Amps", "0.0");

			grid1.SetBaseStyle (RCLASS,  CCLASS,  EGridBaseStyle.ListWhenUnlocked);
			// The class cell offers the EClasses values, with display text from the data model
			// localizer.
			grid1.SetEnumBinding (RCLASS,  CCLASS,  this, null, ct, "Class", Dta7DataModelLib.Localizer, typeof (EClasses));
			// RCLASS and RINSTYPE are both 6, so this binds the insulation type cell.
			grid1.SetBaseStyle (RCLASS,  CINSTYPE, EGridBaseStyle.ListWhenUnlocked);
			grid1.SetEnumBinding (RCLASS,  CINSTYPE, this, null, ct, "InsulationType", Dta7DataModelLib.Localizer, typeof (EInsulationType));


			// The serial numbers for phases A, B and C go in rows 9, 10 and 11 of the serial
			// column.
			grid1.SetTextBinding    (RPHASEA, CSERIALNUM,  this, null, ct, "Serial1", false);
			grid1.SetTextBinding    (RPHASEB, CSERIALNUM,  this, null, ct, "Serial2", false);
			grid1.SetTextBinding    (RPHASEC, CSERIALNUM,  this, null, ct, "Serial3", false);

			// Power factors show three decimals, so 0.2 displays as "0.200". Capacitances use one
			// decimal.
			grid1.SetDecimalBinding (RPHASEA, CC1PF,       this, null, ct, "C1Pf1",     "0.000");
			grid1.SetDecimalBinding (RPHASEB, CC1PF,       this, null, ct, "C1Pf2",     "0.000");
			grid1.SetDecimalBinding (RPHASEC, CC1PF,       this, null, ct, "C1Pf3",     "0.000");

			// Capacitances use the "0.0" format, so 250 shows as "250.0".
			grid1.SetDecimalBinding (RPHASEA, CC1CAP,      this, null, ct, "C1Cap1",    "0.0");
			grid1.SetDecimalBinding (RPHASEB, CC1CAP,      this, null, ct, "C1Cap2",    "0.0");
			grid1.SetDecimalBinding (RPHASEC, CC1CAP,      this, null, ct, "C1Cap3",    "0.0");

			grid1.SetDecimalBinding (RPHASEA, CC2PF,       this, null, ct, "C2Pf1",     "0.000");
			grid1.SetDecimalBinding (RPHASEB, CC2PF,       this, null, ct, "C2Pf2",     "0.000");
			grid1.SetDecimalBinding (RPHASEC, CC2PF,       this, null, ct, "C2Pf3",     "0.000");

			grid1.SetDecimalBinding (RPHASEA, CC2CAP,      this, null, ct, "C2Cap1",    "0.0");
			grid1.SetDecimalBinding (RPHASEB, CC2CAP,      this, null, ct, "C2Cap2",    "0.0");
			grid1.SetDecimalBinding (RPHASEC, CC2CAP,      this, null, ct, "C2Cap3",    "0.0");


		}


		#region ICellChangeListener Members

		/// <summary>
		/// Called for each bound cell edit. Only sDataMember and oDataSource are read, and every
		/// edit ends in exactly one NotifyModelChanged call.
		/// </summary>
		public void CellChanged (BoundGrid oSrcGrid, 
			int ixRow, int ixColumn, 
			object oDataSource, string sDataMember, object oTag,
			object oNewValue, object oOldValue) 
        {
            // Stays false for every edit except a manufacturer change.
            bool bYieldedAValueChange = false;




            // A manufacturer change clears the CT type. It is the only edit reported as a value
            // change; every other edit notifies the model with false.
            if (sDataMember == "MfrForDisplay")
            {
                // The type is cleared only when the edited source is a LiveTankCTNameplate. The
                // change is still reported if it is not.
                if (oDataSource != null && oDataSource is LiveTankCTNameplate)
                {
                    var ct = (LiveTankCTNameplate)oDataSource;
                    // The type list depends on the manufacturer code, so a type picked under the
                    // old manufacturer is cleared instead of kept.
                    ct.Type = string.Empty;
				}

                bYieldedAValueChange = true;
            }

			// Runs for every edit, including a manufacturer edit whose source was not a
			// LiveTankCTNameplate.
			NotifyModelChanged( bYieldedAValueChange );
		}
		#endregion ICellChangeListener Members

		// ------------------------------------------------------------
		private void InitializeGrid()
		{
			// Paired with the EndUpdate below, so the grid is not redrawn between the changes made
			// here.
			grid1.BeginUpdate();

			// Because of this, the row and column constants start at 1, and the sizes
			// InitializeComponent gives row 0 and column 0 never show.
			grid1.HideRows[0] = grid1.HideCols[0] = true; // hide row 0 and col 0

			// Row 1 holds the banner text, but it stays hidden.
			grid1.HideRows[1] = true;

			grid1.UseNewLayoutApproach = true;

			// Shows up to 40 entries before a combo list scrolls.
			grid1.DropDownRowCount = 40;            // Set up the default number of dropdown rows for combos to display a lot at once.

			// Batches the changes above so the grid does not repaint after each one.
			grid1.EndUpdate(false);
		}
		// ------------------------------------------------------------
		private void InitializeGrid1Literals()
		{
            // Runs after InitializeComponent, so these localized strings replace the "$"
            // placeholder texts set in the designer.
            grid1[RDETAILSHDR, CHEADERS].Text = SR.AppCurrentTransformer_DetailsHeader;
            // Each row's left label goes in column 1 and its right label in column 5, matching the
            // pairs in the row constants.
            grid1[RMFG, CLABELS1].Text        = SR.AppCurrentTransformer_Manufacturer;
            grid1[RMFG, CLABELS2].Text        = SR.AppCurrentTransformer_YearOfMfr;
            grid1[RTYPE, CLABELS1].Text       = SR.AppCurrentTransformer_Type;
            grid1[RTYPE, CLABELS2].Text       = SR.AppCurrentTransformer_kV;
            grid1[RCATALOGNUM, CLABELS1].Text = SR.AppCurrentTransformer_CatalogStyleNum;
            grid1[RCATALOGNUM, CLABELS2].Text = SR.AppCurrentTransformer_Amps;
            grid1[RCLASS, CLABELS1].Text      = SR.AppCurrentTransformer_Class;
            grid1[RCLASS, CLABELS2].Text      = SR.AppCurrentTransformer_InsulationType;

            // These localized headers replace the designer's "$" texts in row 8.
            grid1[RPHASEHDR, CPHASE].Text =     SR.AppCurrentTransformer_Phase;
            grid1[RPHASEHDR, CSERIALNUM].Text = SR.AppCurrentTransformer_SerialNumber;
            grid1[RPHASEHDR, CC1PF].Text =      SR.AppCurrentTransformer_C1PercentPF;
            grid1[RPHASEHDR, CC1CAP].Text =     SR.AppCurrentTransformer_C1Capacitance;
            grid1[RPHASEHDR, CC2PF].Text =      SR.AppCurrentTransformer_C2PercentPF;
            grid1[RPHASEHDR, CC2CAP].Text =     SR.AppCurrentTransformer_C2Capacitance;

            // Phase labels come from session preferences rather than fixed text.
            grid1[RPHASEA, CPHASE].Text =       Dta.SessionPreferences.PhaseA_Designation;
            grid1[RPHASEB, CPHASE].Text =       Dta.SessionPreferences.PhaseB_Designation;
            grid1[RPHASEC, CPHASE].Text =       Dta.SessionPreferences.PhaseC_Designation;
        }

        /// <summary>
        /// Reads a rating list from the common data folder and returns a new collection. It returns
        /// an empty one when nothing could be read.
        /// </summary>
        private StringCollection BuildInterruptingRatingList()
        {
            // Starts empty, so the missing-file case and the swallowed exceptions both return this
            // empty collection.
            StringCollection cRatings = new StringCollection();
            string fileName = Path.Combine(Dta.CommonDataFolder, "MVAKA.XML");

            // A missing file, or any failure reading or parsing it, yields an empty list instead
            // of an exception.
            try
            {
                FileInfo fileInfo = new FileInfo(fileName);

                if (fileInfo.Exists)
                {
                    // On success, the empty collection is replaced with the list read from the
                    // file.
                    cRatings = BreakerInterruptingRatingTable.Deserialize(fileName).BreakerInterruptingRatings;
                }
            }
            catch (Exception)
            {
            }

            return cRatings;
        }


        #region Component Designer functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Managed components are disposed only when called through Dispose, not on the
			// finalizer path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds an 11-row by 7-column grid with covered value cells, a 5-pixel spacer column 4
		/// and a 5-pixel spacer row 7, and range styles that set the base styles and "$"
		/// placeholder texts. InitializeGrid1Literals later overwrites the label and header texts
		/// with localized strings and phase designations. Scroll bars are disabled, and a cell is
		/// activated by double-clicking.
		/// </summary>
		private void InitializeComponent()
		{
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_ClearLabels = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_Title = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_Details = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_SectionHeader = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_MfgLabel = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_TypeLabel = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_CatalogLabel = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_ClassLabel = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_MfgCombo = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_MfgYearLabel = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRs_kVLabel = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_TypeCombo = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_AmpsLabel = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_InsTypeLabel = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_ClassCombo = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_InsTypeCombo = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_zSpacerRow = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_ThreePhaseLabels = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_PhaseLabels = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_SerialNum = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_C1PF = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_C1CAP = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_C2PF = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_C2CAP = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_PhaseALabels = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle oRS_PhaseBClabels = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.StopProcessing;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 140),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 85)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 5, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 6, 5, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 6, 6, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 8, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 3, 9, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 3, 10, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 4)});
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
            this.grid1.Location = new System.Drawing.Point(54, 73);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            oRS_ClearLabels.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4)));
            oRS_ClearLabels.StyleInfo.BaseStyle = "Invisible";
            oRS_Title.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1)));
            oRS_Title.StyleInfo.BaseStyle = "TableBanner";
            oRS_Title.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            oRS_Title.StyleInfo.Text = "$Current Transformer Nameplate";
            oRS_Details.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 7)));
            oRS_Details.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            oRS_SectionHeader.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1)));
            oRS_SectionHeader.StyleInfo.BaseStyle = "ColumnHeader2";
            oRS_SectionHeader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            oRS_SectionHeader.StyleInfo.Text = "$Current Transformer Details";
            oRS_MfgLabel.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1)));
            oRS_MfgLabel.StyleInfo.BaseStyle = "RowHeader3";
            oRS_MfgLabel.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            oRS_MfgLabel.StyleInfo.Text = "$Manufacturer";
            oRS_TypeLabel.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 3)));
            oRS_TypeLabel.StyleInfo.BaseStyle = "ComboExclusive";
            oRS_CatalogLabel.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 6, 4)));
            oRS_CatalogLabel.StyleInfo.BaseStyle = "Invisible";
            oRS_CatalogLabel.StyleInfo.Text = "";
            oRS_ClassLabel.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5)));
            oRS_ClassLabel.StyleInfo.BaseStyle = "RowHeader3";
            oRS_ClassLabel.StyleInfo.Text = "$Year of Mfr.";
            oRS_MfgCombo.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1)));
            oRS_MfgCombo.StyleInfo.BaseStyle = "RowHeader3";
            oRS_MfgCombo.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            oRS_MfgCombo.StyleInfo.Text = "$Type";
            oRS_MfgYearLabel.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5)));
            oRS_MfgYearLabel.StyleInfo.BaseStyle = "RowHeader3";
            oRS_MfgYearLabel.StyleInfo.Text = "$kV";
            oRs_kVLabel.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1)));
            oRs_kVLabel.StyleInfo.BaseStyle = "RowHeader3";
            oRs_kVLabel.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            oRs_kVLabel.StyleInfo.Text = "$Catalog/Style #";
            oRS_TypeCombo.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5)));
            oRS_TypeCombo.StyleInfo.BaseStyle = "RowHeader3";
            oRS_TypeCombo.StyleInfo.Text = "$Amps";
            oRS_AmpsLabel.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1)));
            oRS_AmpsLabel.StyleInfo.BaseStyle = "RowHeader3";
            oRS_AmpsLabel.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            oRS_AmpsLabel.StyleInfo.Text = "$Class";
            oRS_InsTypeLabel.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 3)));
            oRS_InsTypeLabel.StyleInfo.BaseStyle = "ComboExclusive";
            oRS_ClassCombo.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5)));
            oRS_ClassCombo.StyleInfo.BaseStyle = "RowHeader3";
            oRS_ClassCombo.StyleInfo.Text = "$Ins. Type";
            oRS_InsTypeCombo.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 6, 6, 7)));
            oRS_InsTypeCombo.StyleInfo.BaseStyle = "ComboExclusive";
            oRS_zSpacerRow.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(7)));
            oRS_zSpacerRow.StyleInfo.BaseStyle = "Invisible";
            oRS_ThreePhaseLabels.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(8)));
            oRS_ThreePhaseLabels.StyleInfo.BaseStyle = "ColumnHeader3";
            oRS_PhaseLabels.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1)));
            oRS_PhaseLabels.StyleInfo.Text = "$Phase";
            oRS_SerialNum.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2)));
            oRS_SerialNum.StyleInfo.Text = "$Serial #";
            oRS_C1PF.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3)));
            oRS_C1PF.StyleInfo.Text = "$C1 %PF";
            oRS_C1CAP.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5)));
            oRS_C1CAP.StyleInfo.Text = "$C1 Cap.";
            oRS_C2PF.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 6)));
            oRS_C2PF.StyleInfo.Text = "$C2 %PF";
            oRS_C2CAP.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7)));
            oRS_C2CAP.StyleInfo.Text = "$C2 Cap:";
            oRS_PhaseALabels.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1)));
            oRS_PhaseALabels.StyleInfo.BaseStyle = "RowHeader3";
            oRS_PhaseALabels.StyleInfo.Text = "$Phase A";
            oRS_PhaseBClabels.Range = ((Syncfusion.Windows.Forms.Grid.GridRangeInfo)(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 11, 1)));
            oRS_PhaseBClabels.StyleInfo.BaseStyle = "RowHeader3";
            oRS_PhaseBClabels.StyleInfo.Text = "$Phase B";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            oRS_ClearLabels,
            oRS_Title,
            oRS_Details,
            oRS_SectionHeader,
            oRS_MfgLabel,
            oRS_TypeLabel,
            oRS_CatalogLabel,
            oRS_ClassLabel,
            oRS_MfgCombo,
            oRS_MfgYearLabel,
            oRs_kVLabel,
            oRS_TypeCombo,
            oRS_AmpsLabel,
            oRS_InsTypeLabel,
            oRS_ClassCombo,
            oRS_InsTypeCombo,
            oRS_zSpacerRow,
            oRS_ThreePhaseLabels,
            oRS_PhaseLabels,
            oRS_SerialNum,
            oRS_C1PF,
            oRS_C1CAP,
            oRS_C2PF,
            oRS_C2CAP,
            oRS_PhaseALabels,
            oRS_PhaseBClabels});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.UseRows;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 11;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.CurrentVersion;
            this.grid1.Size = new System.Drawing.Size(668, 288);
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
            // CurrentTransformerNameplatePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Name = "ControlTransformerNameplatePanel";
            this.Size = new System.Drawing.Size(966, 717);
            ((System.ComponentModel.ISupportInitialize)(grid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion Component Designer functions

	}
}
