/*
 * Shows insulation-resistance and core-ground results in one bound grid over the current session's
 * manual test. The constructor styles the grid and fills its labels, and the apparatus type
 * decides whether the core-ground cells are shown. ResyncToModel refreshes m_oModel and then
 * ResyncGridToModel binds the header values and appends one row per manual connection. Edits come
 * back through CellChanged, which recomputes the polarization index when T1 or T2 changes,
 * notifies the base class and may autosave. The bindings, the hiding and the labels all switch on
 * the same apparatus types, so a new type must be handled in all three places.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.UI;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Panel for the insulation resistance and core ground test results.
	/// </summary>
	public class MiscPanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The only grid on the panel. Its cells are addressed through the row and column constants
		/// below and the designer range styles.
		/// </summary>
		private Obsaro.UI.Grid.BoundGrid grid1;

		/// <summary>
		/// Row and column indices into grid1. Several share a value because they name cells in
		/// different rows or columns.
		/// </summary>
		protected const int CROWLABELS1            = 1;
		protected const int CROWLABELS2            = 4;

		protected const int CBANNER                = 1;
		protected const int CINSRESISTANCE         = 1;
		protected const int CCONNECTION            = 1;
		protected const int CMANUFACTURER          = 2;
		protected const int CSERIALNUM             = 2;
		protected const int CVOLTS                 = 2;
		protected const int CCOREGROUNDHDR         = 4;
		protected const int CCOREGRDVOLTSLABEL     = 4;
		protected const int CCOREGRDOHMSLABEL      = 4;
		protected const int CCOREGRDVOLTS          = 5;
		protected const int CCOREGRDOHMS           = 5;
		/// <summary>
		/// Columns of the connection table, whose header sits in row RHEADER2 and whose data rows
		/// start at RCONNECTIONS.
		/// </summary>
		protected const int CT1                    = 3;
		protected const int CT2					   = 4;
		protected const int CPI                    = 5;


		/// <summary>
		/// Rows 2 and 3 are shared: manufacturer and serial number sit in columns 1 and 2, and
		/// core-ground volts and megohms sit in columns 4 and 5.
		/// </summary>
		protected const int RHEADER1               = 1;
		protected const int RMANUFACTURER          = 2;
		protected const int RCOREGRDVOLTS          = 2;
		protected const int RCOREGRDOHMS           = 3;
		protected const int RSERIALNUM             = 3;
		/// <summary>
		/// Row 4 is a thin spacer row (5 pixels high in the designer) between the header block and
		/// the connection table, and it is never bound.
		/// </summary>
		protected const int RINVISIBLE             = 4;
		protected const int RHEADER2               = 5;
		protected const int RCONNECTIONS           = 6;


		//
		// Constructor.
		//
		public MiscPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both calls read DtaDispatcher.Model.ApparatusType, so the model must exist when the
			// panel is constructed.
			InitializeGrid();
			InitializeGridLiterals();

			// Dock to parent
			Dock = DockStyle.Fill;
		}

		//
		// Overrides.
		//
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);
			ExpandTableBanners(new StyledGrid [] {grid1});
			SetRunButtonEnabled(false);
		}
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);
			this.DoNewLayoutOneGrid(grid1);
		}
		protected override void ResyncToModel()
		{
			// CellChanged reads m_oModel, so it is refreshed before the grid is rebound.
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel(grid1, true);
		}
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// The oGrid and bPreserveColumnWidths arguments are not read here, and all the work
			// goes to grid1.
			ManualTest mt = m_oModel.CurrentSessionApparatus.ManualTest;

			//Set grid row to last row
			grid1.RowCount = RHEADER2;

			// Passing this as the listener sends edits to these cells through CellChanged.
			grid1.SetTextBinding(RMANUFACTURER, CMANUFACTURER, this, null, mt, "InsulationResistanceMfg");
			grid1.SetTextBinding(RSERIALNUM, CSERIALNUM, this, null, mt, "InsulationResistanceSerialNum");

			// Micro-ohmmeters get no core-ground bindings. InitializeGrid hides those cells and
			// InitializeGridLiterals blanks their labels.
			switch (DtaDispatcher.Model.ApparatusType)
			{
				case EApparatus.A2_Obsaro_M4_Micro_Ohmmeter:
				case EApparatus.A2_Obsaro_M5_Micro_Ohmmeter:
					break;

				default:
					grid1.SetDecimalBinding(RCOREGRDVOLTS, CCOREGRDVOLTS, this, null, mt, "CgVolts", "0.00 V");

					// The format string only appends the unit for display. CgmOhms holds the value
					// as a plain number.
					grid1.SetDecimalBinding(RCOREGRDOHMS, CCOREGRDOHMS, this, null, mt, "CgmOhms", "0.00 MΩ");
					break;
			}

			List<ManualConnection> lMCs = mt.ManualConnection;
			for (int i = 0; i < lMCs.Count; ++i)
			{
				// insert and bind the row
				// RowCount starts at RHEADER2, one below RCONNECTIONS, so the row added for
				// connection i is always RCONNECTIONS + i. The bindings below and CellChanged rely
				// on this.
				int cRows = grid1.RowCount;
				grid1.RowCount = cRows + 1;
				ManualConnectionFields mcf = lMCs[i].Fields;
				grid1.SetBaseStyle(EGridBaseStyle.RowHeader3, GridRangeInfo.Cell(RCONNECTIONS + i, CCONNECTION));
				// The connection name is set as localized text, not as a binding, so that cell is
				// a row header and does not feed CellChanged.
				grid1[RCONNECTIONS + i, CCONNECTION].Text =Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString (typeof(EInsResConnection), mcf.Connection);

				// PI is bound like the readings. CellChanged writes the computed value into this
				// same fields object.
				grid1.SetDecimalBinding(RCONNECTIONS + i, CVOLTS, this, null, mcf, "InsulationResistanceVolts", "0.00");
				grid1.SetDecimalBinding(RCONNECTIONS + i, CT1, this, null, mcf, "InsulationResistanceT1", "0.00");
				grid1.SetDecimalBinding(RCONNECTIONS + i, CT2, this, null, mcf, "InsulationResistanceT2", "0.00");
				grid1.SetDecimalBinding(RCONNECTIONS + i, CPI, this, null, mcf, "InsulationResistancePi", "0.00");
			}

		}

		// Grid callbacks to handle the Polarization Index calculation
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, Object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			bool bModelHasChanged = false;
			bool bUpdateDb        = false;

            // Only T1 and T2 edits recompute PI. Edits to volts, manufacturer, serial number or
            // core ground fall through to the notify call with no change flagged.
            if (sDataMember == "InsulationResistanceT1" || sDataMember == "InsulationResistanceT2")
            {
                // Grid rows map to connections by offset, so row 6 is connection 0 and row 7 is
                // connection 1.
                ManualConnectionFields mcf = m_oModel.CurrentSessionApparatus.ManualTest.ManualConnection[ixRow - RCONNECTIONS].Fields;
                // Both readings are read back from the model object rather than from oNewValue, so
                // the unedited one comes from the same fields object.
                double dResistanceT1 = mcf.InsulationResistanceT1;
                double dResistanceT2 = mcf.InsulationResistanceT2;

                // double.MinValue marks a missing reading. While either reading is missing, the
                // stored PI is left as it was and nothing is saved.
                if (dResistanceT1 != double.MinValue && dResistanceT2 != double.MinValue)
                {
                    // PI is T2/T1 rounded to 4 places, so T1 = 120 and T2 = 300 give 2.5. When T1
                    // is zero, any earlier PI is reset to no value.
                    double dPi = double.MinValue;

                    if (dResistanceT1 != 0.0)
                        dPi = Math.Round(dResistanceT2/dResistanceT1,4);

                    mcf.InsulationResistancePi = dPi;                     //Set PI in manual test model
                    bUpdateDb = bModelHasChanged = true;
                }
            }

			// This runs for every cell change, but AutoSave only runs after a PI recalculation.
			NotifyModelChanged(bModelHasChanged);
			if (bUpdateDb)
				DtaDispatcher.AutoSave();
		}

		// Private Methods
		private void InitializeGrid()
		{
			grid1.BeginUpdate();
			// Row 0 and column 0 are the grid's own headers and are never shown.
			grid1.HideRows[0] = grid1.HideCols[0] = true;
			grid1.UseNewLayoutApproach = true;

			switch (DtaDispatcher.Model.ApparatusType)
			{
				case EApparatus.A2_Obsaro_M4_Micro_Ohmmeter:
				case EApparatus.A2_Obsaro_M5_Micro_Ohmmeter:
					// Covers rows 1 to 3 of columns 4 and 5, which hold the core-ground header,
					// labels and values.
					grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RHEADER1, CCOREGROUNDHDR, RCOREGRDOHMS, CCOREGRDOHMS));
					break;
			}

			grid1.EndUpdate(false);
		}
		private void InitializeGridLiterals()
		{
			// CINSRESISTANCE is used as the row and CROWLABELS1 as the column. Both are 1, so this
			// is cell (1,1), the insulation-resistance banner.
			grid1[CINSRESISTANCE, CROWLABELS1].Text			= SR.TestMisc_InsResistance;

			switch (DtaDispatcher.Model.ApparatusType)
			{
				case EApparatus.A2_Obsaro_M4_Micro_Ohmmeter:
				case EApparatus.A2_Obsaro_M5_Micro_Ohmmeter:
					// Clears the designer's placeholder texts for the core-ground header and
					// labels, which InitializeGrid has already styled invisible.
					grid1[RHEADER1, CCOREGROUNDHDR].Text			= string.Empty;
					grid1[RCOREGRDVOLTS, CCOREGRDVOLTSLABEL].Text	= string.Empty;
					grid1[RCOREGRDOHMS, CCOREGRDOHMSLABEL].Text		= string.Empty;
					break;

				default:
					// Replaces the designer's "$"-prefixed placeholder texts with localized
					// strings. The same happens for every label set in this method.
					grid1[RHEADER1, CCOREGROUNDHDR].Text			= SR.TestMisc_CoreGround;
					grid1[RCOREGRDVOLTS, CCOREGRDVOLTSLABEL].Text	= SR.TestMisc_Volts;
					grid1[RCOREGRDOHMS, CCOREGRDOHMSLABEL].Text		= SR.TestMisc_Mohms;
					break;
			}

			grid1[RMANUFACTURER, CROWLABELS1].Text			= SR.TestMisc_Manufacturer;
			grid1[RSERIALNUM, CROWLABELS1].Text				= SR.TestMisc_SerialNum;

			// Headers for the connection table in row 5, which ResyncGridToModel keeps as the last
			// fixed row.
			grid1[RHEADER2, CCONNECTION].Text				= SR.TestMisc_Connection;
			grid1[RHEADER2, CVOLTS].Text					= SR.TestMisc_Volts;
			grid1[RHEADER2, CT1].Text					    = SR.TestMisc_T1;
			grid1[RHEADER2, CT2].Text					    = SR.TestMisc_T2;
			grid1[RHEADER2, CPI].Text					    = SR.TestMisc_PI;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose. base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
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
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnceOnCurrentCell;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.AllowGridFocus;
			this.grid1.ColCount = 5;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 180),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 136),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 149)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 1, 5)});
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
			this.grid1.Location = new System.Drawing.Point(51, 128);
			this.grid1.Margin = new System.Windows.Forms.Padding(4);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle1.StyleInfo.Text = "$Insulation Resistance";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.StyleInfo.Text = "";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
			gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle3.StyleInfo.Text = "$Core Ground Test";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle5.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle6.StyleInfo.BaseStyle = "ComboEditRO";
			gridRangeStyle6.StyleInfo.CellType = "TextBox";
			gridRangeStyle6.StyleInfo.ReadOnly = false;
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3);
			gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle7.StyleInfo.Text = "";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle8.StyleInfo.Text = "$Volts";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5);
			gridRangeStyle9.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle10.StyleInfo.Text = "$Serial Number";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
			gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle11.StyleInfo.Text = "$MOhms";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle12.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.Text = "$Connection";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.StyleInfo.Text = "$Volts";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle15.StyleInfo.Text = "$T1 (Ω)";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle16.StyleInfo.Text = "$T2 (Ω)";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
			gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle17.StyleInfo.Text = "$PI";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
			gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle18.StyleInfo.Text = "$Hi to Lo Earth";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 4);
			gridRangeStyle19.StyleInfo.Text = "";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
			gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle20.StyleInfo.Text = "$High to Earth Guard Low";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
			gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle21.StyleInfo.Text = "$Low to High/Earth";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
			gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle22.StyleInfo.Text = "$Low to Earth Guard High";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
			gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle23.StyleInfo.Text = "$High to Low Guard Earth";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
			gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle24.StyleInfo.Text = "Core to Earth";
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
            gridRangeStyle24});
			this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IncludeHeader | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll;
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 11;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 27)});
			this.grid1.Size = new System.Drawing.Size(765, 331);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 3;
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
			// MiscPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grid1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "MiscPanel";
			this.Size = new System.Drawing.Size(963, 558);
			this.Controls.SetChildIndex(this.grid1, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
