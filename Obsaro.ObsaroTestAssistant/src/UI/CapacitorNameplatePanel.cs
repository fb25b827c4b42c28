/*
 * Shows a coupling capacitor nameplate in one bound grid: a fixed block of magnetic unit volts and
 * amps, then one row per capacitor with capacitance and power factor, then an instruction row.
 * OnLoad hides the header row, column and banner, freezes the fixed rows and replaces the designer
 * texts with localized ones. ResyncGridToModel reads the nameplate from m_oModel, which
 * ResyncToModel sets, and rebuilds every row after the header block on each sync. Edits return
 * through CellChanged, which can derive the middle capacitor from the outer two before notifying
 * the model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.UI;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// UI for coupling capacitor nameplate info.  Includes:  Magnetic units and a list of capacitors
	/// </summary>
	public class CapacitorNameplatePanel : DtaLeafPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Row numbers follow the designer layout. Row 6 is the invisible 5-pixel spacer between
		/// the two sections, so it has no constant.
		/// </summary>
		protected const int RBANNER = 1;
		protected const int RMUHEADER = 2;
		protected const int RMUCOLHEADER = 3;
		protected const int RMUPRIMARY = 4;
		protected const int RMUSECONDARY = 5;

		/// <summary>
		/// Capacitor rows begin at 9, one past the designer's RowCount of 8, so each sync appends
		/// them after the header block.
		/// </summary>
		protected const int RCAPHEADER = 7;
		protected const int RCAPCOLHEADER = 8;
		protected const int RCAPFIRSTDATA = 9;

		/// <summary>
		/// Column 0 is hidden in InitializeGrid, so C1 is the first visible column.
		/// </summary>
		protected const int C1 = 1;
		protected const int C2 = 2;
		protected const int C3 = 3;

		/// <summary>
		/// Zero-based indexes into CapNameplateList, unlike C1..C3, which are grid columns.
		/// </summary>
		const int L1 = 0;
		const int L2 = 1;
		const int L3 = 2;

        //These are the strings which appear in the left grid column ('C1')
        //for the capacitor list part of the grid.
        List<string> m_cCapRowLabels = new List<string>()
        {
            SR.CC_CapNameplate_R1, SR.CC_CapNameplate_R2, SR.CC_CapNameplate_R3,
            SR.CC_CapNameplate_R4, SR.CC_CapNameplate_R5, SR.CC_CapNameplate_R6,
            SR.CC_CapNameplate_R7, SR.CC_CapNameplate_R8
        };
		#region Generated Stuff

		//------------------------------------------------------------------------
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in InitializeComponent with three columns and eight rows. Every later row is
		/// added at run time.
		/// </summary>
		private BoundGrid grid1;
		#endregion

		//------------------------------------------------------------------------
		public CapacitorNameplatePanel()
		{
			InitializeComponent();
			Dock = DockStyle.Fill;
		}

		//------------------------------------------------------------------------
		protected override void OnLoad(System.EventArgs e)
		{
			InitializeGrid();
			// Replaces the designer's placeholder texts with localized strings.
			InitializeGridLiterals();
			ExpandTableBanners(new StyledGrid[] { grid1 });

			base.OnLoad(e);
			// Resets the designer position of (5,5) after the base load handling has run.
			grid1.Location = new System.Drawing.Point(5, 5);

		}

		//------------------------------------------------------------------------
		/// <summary>
		/// Override the base method.  This is used in the new approach - we size the grid
		/// ourselves.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Sizing goes through DoNewLayoutSingleSimpleGrid. This matches UseNewLayoutApproach,
			// which InitializeGrid sets to true although the designer leaves it false.
			DoNewLayoutSingleSimpleGrid(grid1);

		}

		//------------------------------------------------------------------------
		protected override void ResyncToModel()
		{
			// Must run before the grid is rebuilt, because ResyncGridToModel reads Nameplate from
			// this field.
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel(grid1, true);

		}

		//------------------------------------------------------------------------
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			DtaSession oSession = m_oModel.CurrentDtaSession;
			// The cast throws InvalidCastException if the model holds any other nameplate type.
			CouplingCapacitorNameplate oNP = (CouplingCapacitorNameplate) m_oModel.Nameplate;

			// Trims the grid back to the last fixed header row (8), dropping capacitor and
			// instruction rows from any earlier sync before they are re-added.
			oGrid.RowCount = RCAPFIRSTDATA - 1;
			BindMagUnit(oGrid, oNP);

			// ixRow serves as both the label index and the tag bound to each cell. CellChanged
			// reads that tag back to tell which capacitor was edited.
			int ixRow = 0;
			foreach(CapNameplate oC in oNP.CapNameplateList)
			{
				// Each capacitor appends one row: the first lands on row 9, the second on row 10,
				// and so on.
				oGrid.RowCount++;
				oGrid.SetBaseStyle(oGrid.RowCount, C1, EGridBaseStyle.ReadOnly);
				// m_cCapRowLabels holds eight labels, so this indexing covers at most eight
				// capacitors.
				oGrid[oGrid.RowCount, C1].Text = m_cCapRowLabels[ixRow];

				// Capacitance shows one decimal place and power factor shows three.
				oGrid.SetDecimalBinding(oGrid.RowCount, C2, this, ixRow, oC, "Cap", "0.0");
				oGrid.SetDecimalBinding(oGrid.RowCount, C3, this, ixRow, oC, "Pf", "0.000");
				
				ixRow++;
			}

			// Appended after the last capacitor. With two capacitors the spacer is row 11 and the
			// instruction text is row 12.
			ShowInstructions(oGrid);
		}
		//------------------------------------------------------------------------
		public void CellChanged(BoundGrid oSrcGrid, 
			int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, 
			object oNewValue, object oOldValue)
		{
			bool bRefreshPlot = false;
			CouplingCapacitorNameplate oNP = (CouplingCapacitorNameplate)m_oModel.Nameplate;

            // Only capacitance edits can change the derived middle value; power factor and
            // magnetic unit edits just notify the model. Here oTag is the capacitor index passed
            // as the tag in ResyncGridToModel.
            if (sDataMember == "Cap")
            {
				// Unboxing cast, so the tag must be a boxed int. The magnetic unit bindings pass
				// null, but they never reach this branch.
				int ix = (int)oTag;
                // Editing the middle capacitor itself does not recompute anything; its value stays
                // until the first or third capacitor changes again.
                if(ix == L1 || ix == L3)
				{
					// Needs at least three capacitors in the list, or the L3 lookup throws. The
					// inequality test keeps the denominator nonzero. Math.Abs makes the order
					// irrelevant: C1 = 3000 and C3 = 2000 also give 6000.
					List<CapNameplate> cNP = oNP.CapNameplateList;
					// double.MinValue marks a capacitance not yet entered, so nothing is derived
					// until both outer values exist.
					if(cNP[L1].Cap != double.MinValue &&
						cNP[L3].Cap != double.MinValue &&
						cNP[L1].Cap != cNP[L3].Cap)
					{
						// Series formula solved for the middle stack: 1/C2 = |1/C1 - 1/C3|. For
						// example, C1 = 2000 and C3 = 3000 give 6,000,000 / 1000 = 6000.
						double dC2 = (cNP[L1].Cap * cNP[L3].Cap) / 
							Math.Abs((cNP[L1].Cap - cNP[L3].Cap));
						// Written straight to the capacitor object. The new value only appears in
						// the grid if the bound cell picks up the change.
						cNP[L2].Cap = dC2;
						bRefreshPlot = true;
					}
				}
            }

			// The model is always notified; the plot refresh is requested only when the middle
			// value was derived.
			NotifyModelChanged(bRefreshPlot);
		}
		//-----------------------------------------------------------------------
		void ShowInstructions(BoundGrid oGrid)
		{
            // A thin spacer row between the capacitor list and the instructions.
            oGrid.RowCount++;
            // The spacer is styled across all three columns and made 5 pixels tall, the same as
            // the designer's spacer row 6.
            oGrid.SetBaseStyle(EGridBaseStyle.RangeList, GridRangeInfo.Cells(oGrid.RowCount, C1, oGrid.RowCount, C3));

            oGrid.RowHeights[oGrid.RowCount] = 5;

            oGrid.RowCount++;
            // A tall row with the text centred vertically, so the instructions are set apart from
            // the data rows.
            oGrid.RowHeights[oGrid.RowCount] = 80;
            oGrid.RowStyles[oGrid.RowCount].VerticalAlignment = GridVerticalAlignment.Middle;
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(oGrid.RowCount, C1, oGrid.RowCount, C3));
            // One covered cell spanning C1 to C3 gives the instruction text the full grid width.
            oGrid.CoveredRanges.Add(GridRangeInfo.Cells(oGrid.RowCount, C1, oGrid.RowCount, C3));
            // Text is set only on C1, and the covered range draws it across C1 to C3.
            oGrid[oGrid.RowCount, C1].Text = SR.CC_CapNameplate_Instructions;
        }
		//----------------------------------------------------------------------
		/// <summary>
		/// Bind the magnetic units (eg the rows showing volt/amps for each unit)
		/// </summary>
		/// <param name="oNP"></param>
		void BindMagUnit(BoundGrid oGrid, CouplingCapacitorNameplate oNP)
		{
			// The second unit lands on RMUSECONDARY, and these are the only two labelled rows.
			int rMagUnitFirst = RMUPRIMARY; //Any IMagUnit reference needs to be casted to MagUnit to use the SetBinding methods.
			// Units bind to consecutive rows starting at 4. A third unit would bind into row 6,
			// the invisible spacer. The null tag is enough because CellChanged only reads the tag
			// for "Cap" edits.
			foreach(MagUnit mu in oNP.MagneticUnits)
			{
				oGrid.SetDecimalBinding(rMagUnitFirst, C2, this, null, mu, "Volts", "0.0"); 
				oGrid.SetDecimalBinding(rMagUnitFirst, C3, this, null, mu, "Amps", "0.0");
				rMagUnitFirst++;
			}
		}

		//-------------------------------------------------------------------------------
		void InitializeGrid()
		{
			grid1.BeginUpdate();
			// Hides the header row 0 and header column 0.
			grid1.HideRows[0] = 
				grid1.HideCols[0] = true;
			// The banner row is hidden, so its "$Capacitor" placeholder is never replaced in
			// InitializeGridLiterals.
			grid1.HideRows[RBANNER] = true;//Banner
			grid1.UseNewLayoutApproach = true;
			// Rows 1 to 8 (banner, magnetic unit section and capacitor column headers) stay fixed
			// while capacitor rows scroll.
			grid1.Rows.FrozenCount = 8; 
			grid1.EndUpdate(false);
		}
		//-------------------------------------------------------------------------------
		void InitializeGridLiterals()
		{
			// Overwrites the "$"-prefixed placeholder texts from InitializeComponent, cell by
			// cell, for rows 2 through 8.
			grid1[RMUHEADER, C1].Text = SR.CC_CapNameplate_MUHeader;
			grid1[RMUCOLHEADER, C1].Text = SR.CC_CapNameplate_Type;
			grid1[RMUCOLHEADER, C2].Text = SR.CC_CapNameplate_Volts;
			grid1[RMUCOLHEADER, C3].Text = SR.CC_CapNameplate_Amps;
			grid1[RMUPRIMARY, C1].Text = SR.CC_CapNameplate_Primary;
			grid1[RMUSECONDARY, C1].Text = SR.CC_CapNameplate_Secondary;
			grid1[RCAPHEADER, C1].Text = SR.CC_CapNameplate_CapHeader;
			grid1[RCAPCOLHEADER, C1].Text = SR.CC_CapNameplate_Cap;
			grid1[RCAPCOLHEADER, C2].Text = SR.CC_CapNameplate_CapPF;
			grid1[RCAPCOLHEADER, C3].Text = SR.CC_CapNameplate_PF;

		}
		#region Generated Stuff
		//------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		//------------------------------------------------------------------------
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnSelectedCellSingleMode;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectsClosestEnabledCell;
            this.grid1.ColCount = 3;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 128),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 109)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 7, 3)});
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
            this.grid1.Location = new System.Drawing.Point(5, 5);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle1.StyleInfo.Text = "$Capacitor";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle2.StyleInfo.Text = "$Magnetic Unit";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 3);
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle4.StyleInfo.Text = "$Type";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle5.StyleInfo.Text = "$Volts";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle6.StyleInfo.Text = "$Amps";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle7.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle7.StyleInfo.Text = "$Primary";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle8.StyleInfo.Text = "$Secondary";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 3);
            gridRangeStyle9.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle10.StyleInfo.Text = "$Capacitor Nameplate";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 3);
            gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle12.StyleInfo.Text = "$Capacitor";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle14.StyleInfo.Text = "$%PF";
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
            gridRangeStyle14});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelfButRedistributeWidths | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAutoScrollRight)
                        | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeUsingScaledColumnWidths)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 8;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeFullCellsContent;
            this.grid1.Size = new System.Drawing.Size(416, 214);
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
            // CapacitorNameplatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CapacitorNameplatePanel";
            this.Size = new System.Drawing.Size(523, 302);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
	}
}
