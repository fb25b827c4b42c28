/*
 * Shows and edits a capacitor bank nameplate in a single bound grid of 16 rows and 7 columns, with
 * left-hand fields in columns 1–3 and right-hand fields in columns 5–7. On load the grid is
 * configured, labeled and its banners widened. ResyncToModel binds each value cell to a property
 * of the current nameplate or session, passing this panel as the change listener. Edits come back
 * through CellChanged, which rejects bad counts and years, asks before changing the capacitor
 * arrangement when overall tests exist, and rebuilds or recalculates overall tests. Every accepted
 * edit ends with NotifyModelChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;


using Syncfusion.Windows.Forms.Grid;
using BelreLio;
using CysaRo;
using Obsaro.IO;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Summary description for Capacitor Bank Name Plate Panel.
	/// </summary>
    public class CapacitorBankNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
    {
        #region Private data elements

        #region Private static constants

        #region Grid1

        // Nameplate row and column constants
        // converted to int so that we can track them with compile time constants while transitioning from the older
        // BoundGrid.AppendGrid mechanism to the new ones
        protected const int G1_RBANNER	      = 1;
        /// <summary>
        /// Row 1 holds the banner and is hidden in InitializeGrid. Row 2 is the company section
        /// header, covered across all seven columns in InitializeComponent.
        /// </summary>
        protected const int G1_RHEADER        = 2;
        protected const int G1_RCOMPANY       = 3;
        /// <summary>
        /// Paired rows share one row number: the left field sits in columns 1–3 and the right field
        /// in columns 5–7. Location, for example, is in Company's row at column 6.
        /// </summary>
        protected const int G1_RLOCATION      = G1_RCOMPANY;
        /// <summary>
        /// Division and Special ID share row 4, the second and last row of the company block.
        /// </summary>
        protected const int G1_RDIVISION      = 4;
        protected const int G1_RSPECIALID     = G1_RDIVISION;
        
        /// <summary>
        /// Row 5 is an invisible 5-pixel spacer between the company block and the details block.
        /// </summary>
        protected const int G1_RDETAILSHEADER = 6;
        /// <summary>
        /// The details block runs from row 7 to row 16, which matches the grid's RowCount of 16. A
        /// row added after 16 would also need RowCount raised in InitializeComponent.
        /// </summary>
        protected const int G1_RMFG           = 7;
        protected const int G1_RMFGLOC        = G1_RMFG;
        protected const int G1_RTYPE          = 8;
        protected const int G1_RMFGYEAR       = G1_RTYPE;
        protected const int G1_RCCTDESIGNATION = 9;
        protected const int G1_RSERIALNUM      = G1_RCCTDESIGNATION;
        protected const int G1_RKV             = 10;
        protected const int G1_RBIL            = G1_RKV;
        protected const int G1_RMVAR           = 11;
        protected const int G1_RMAXBIL     = G1_RMVAR;
        /// <summary>
        /// On the left side, row 12 holds only the Cap Arrangement caption, covered across columns
        /// 1–3, so no value is bound there. The right side of the row holds Line to Ground.
        /// </summary>
        protected const int G1_RCAPARR_LABEL   = 12;
        protected const int G1_RLINETOGROUND = G1_RCAPARR_LABEL;
        protected const int G1_RNUMSECTIONS    = 13;
        protected const int G1_RCONNECTIONTYPE = G1_RNUMSECTIONS;
        protected const int G1_RPHASES         = 14;
        protected const int G1_RNUMGROUPS      = G1_RPHASES;
        protected const int G1_RNUMUNITS       = 15;
        /// <summary>
        /// Cap configuration is alone in its row; the right-hand cells of rows 15–16 are invisible.
        /// </summary>
        protected const int G1_RCAPCONFIGURATION = 16;

        // Nameplate row and column constants
        protected const int G1_CLABELS1      = 1;
        /// <summary>
        /// Labels go in columns 1 and 5 and values in columns 2 and 6. Column 4 is a hidden 5-pixel
        /// gap, and column 7 holds units or the covered right half of a value.
        /// </summary>
        protected const int G1_CLABELS2		= 5;
        protected const int G1_CVALUES2		= 6;
        /// <summary>
        /// Left-hand values all sit in column 2 and right-hand values in column 6; the covered
        /// ranges in InitializeComponent widen many of them into column 3 or 7.
        /// </summary>
        protected const int G1_CCOMPANY		= 2;
        protected const int G1_CLOCATION		= 6;
        protected const int G1_CDIVISION		= 2;
        protected const int G1_CSPECIALID 	= 6;
        protected const int G1_CSERIALNUM		= 2;
        protected const int G1_CIMPEDENCE		= 2;
        protected const int G1_CCCTDESIGNATION	= 6;
        protected const int G1_CMFG			= 2;
        protected const int G1_CMFGLOC		= 6;
        protected const int G1_CTYPE			= 2;
        protected const int G1_CMFGYEAR		= 6;
        protected const int G1_CKV			= 2;
        protected const int G1_CBIL			= 6;
        /// <summary>
        /// Column 7 also holds the kV unit label for Max Rated BIL, which InitializeGrid1Literals
        /// writes using this same constant.
        /// </summary>
        protected const int G1_CBILUNITS		= 7;
        protected const int G1_CMVAR			= 2;
        protected const int G1_CNUMSECTIONS	= 2;
        protected const int G1_CNUMGROUPS     = 2;
        protected const int G1_CNUMUNITS      = 2;
        protected const int G1_CMAXBIL        = 6;
        protected const int G1_CLINETOGROUND  = 6;
        protected const int G1_CCAPCONFIGURATION = 2;
        protected const int G1_CCONNECTIONTYPE = 6;
        protected const int G1_CPHASES        = 6;
        

        #endregion

        #endregion

        // True if the arrangement has been changed in this session (and the window should be refreshed)
        private bool m_ArrangementHasChanged;

        /// <summary>
        /// Enum values in these lists are left out of their combo boxes, so Undefined can never
        /// be picked once a choice is made.
        /// </summary>
        private System.Collections.ArrayList m_cRemoveConfig = new System.Collections.ArrayList();
        /// <summary>
        /// These three lists are passed as exclusion lists to SetEnumBinding in ResyncGridToModel,
        /// for configuration, connection type and phases in that order.
        /// </summary>
        private System.Collections.ArrayList m_cRemoveType = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_cRemovePhase = new System.Collections.ArrayList();

        #endregion

        /// <summary>
        /// This is the only grid on the panel. Every G1_ row and column constant indexes into it.
        /// </summary>
        private BoundGrid grid1;
        private IContainer components;

        #region IniitalizeComponent... hence forth all private constants and declarations are made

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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCell;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 118),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 174),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 78)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 7, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 6, 12, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 8, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 6, 9, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 1, 12, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 6, 14, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 2, 16, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 6, 13, 7)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(5, 5);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Circuit Breaker Nameplate";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle3.StyleInfo.Text = "$Company and Location";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle4.StyleInfo.Text = "$Company and Location";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle5.StyleInfo.Text = "$Company and Location";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7);
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "$Company and Location";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle7.StyleInfo.Text = "$Company";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2);
            gridRangeStyle8.StyleInfo.CellType = "ComboBox";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle9.StyleInfo.Text = "$Location";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle10.StyleInfo.CellType = "ComboBox";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle11.StyleInfo.CellType = "TextBox";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle12.StyleInfo.Text = "$Division";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Special ID";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle17.StyleInfo.Text = "$Circuit Breaker Details";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 4);
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 6, 6, 7);
            gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle22.StyleInfo.BaseStyle = "ComboEdit";
            gridRangeStyle22.StyleInfo.CellType = "ComboBox";
            gridRangeStyle22.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.AutoSuggest;
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3);
            gridRangeStyle23.StyleInfo.CellType = "TextBox";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
            gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Manufacturer Location";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 8, 6);
            gridRangeStyle25.StyleInfo.CellType = "TextBox";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Type";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle27.StyleInfo.CellType = "TextBox";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Year Manufactured";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7);
            gridRangeStyle29.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.Text = "$Serial Number";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.Text = "$CCT Designation";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.Text = "$kV";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle33.StyleInfo.CellType = "TextBox";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 5);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.Text = "$Bil";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 6);
            gridRangeStyle35.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle35.StyleInfo.CellType = "TextBox";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 7);
            gridRangeStyle36.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle36.StyleInfo.CellType = "Static";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle37.StyleInfo.Text = "$MVAR";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 5);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle38.StyleInfo.Text = "$Max Rated Bil";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 7);
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
            gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle40.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle40.StyleInfo.Text = "$Cap Arrangement";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 2, 12, 3);
            gridRangeStyle41.StyleInfo.CellType = "TextBox";
            gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 5);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle42.StyleInfo.Text = "$Line to Ground";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
            gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle43.StyleInfo.Text = "$Number of Sections (k)";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            gridRangeStyle44.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 3);
            gridRangeStyle45.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle45.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 5);
            gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.StyleInfo.Text = "$Connection Type";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 6);
            gridRangeStyle47.StyleInfo.CellType = "ComboBox";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 1);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.Text = "$Number of Groups (n)";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 3, 15, 3);
            gridRangeStyle49.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 5);
            gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle50.StyleInfo.Text = "$Num Phases";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 6);
            gridRangeStyle51.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle51.StyleInfo.CellType = "ComboBox";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 7);
            gridRangeStyle52.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 1);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.Text = "$Number of Units (m)";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 5, 16, 7);
            gridRangeStyle54.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 1);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle55.StyleInfo.Text = "$Cap Configuration";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 2);
            gridRangeStyle56.StyleInfo.CellType = "ComboBox";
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
            gridRangeStyle56});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelected | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 16;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(840, 446);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            this.grid1.Leave += new System.EventHandler(this.grid1_Leave);
            // 
            // CapacitorBankNameplatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Location = new System.Drawing.Point(5, 5);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CapacitorBankNameplatePanel";
            this.Size = new System.Drawing.Size(1051, 500);
            this.Leave += new System.EventHandler(this.grid1_Leave);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent runs first so grid1 exists. The exclusion lists are filled here,
		/// before any binding is made, because ResyncGridToModel reads them.
		/// </summary>
		public CapacitorBankNameplatePanel()
        {
            InitializeComponent();

            // These values will always be removed from the combo boxes
            m_cRemoveConfig.Add(ECapBankConfiguration.Undefined);
            m_cRemoveType.Add(ECapBankConnectionType.Undefined);
            m_cRemovePhase.Add(ENumPhases.Undefined);

            // Fill the panel
            Dock = DockStyle.Fill;
       }
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose. The base call runs in both cases
			// and disposes the child controls, grid1 among them.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Overridden methods
		protected override void OnLoad(EventArgs e)
		{
			// The grid is configured before its labels are written, and banners are expanded only
			// after the label text is in place.
			InitializeGrid();
            InitializeGrid1Literals();
            // The banner rows are widened after their text is set, across the whole grid.
            ExpandTableBanners(new StyledGrid[] { grid1 });

            // Because the manufacturers can change when the manufacturer's location is changed,
            // we need to build the manufacturers list when the panel is loaded.
            BuildManufacturersList();
			// base.OnLoad is called last, so handlers of the Load event see a grid that is already
			// configured and labeled.
			base.OnLoad(e);
		}



		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// The base layout runs first so the grid is fitted to the panel's final bounds.
			DoNewLayoutSingleSimpleGrid(grid1);
		}

		/// <summary>
		/// Resyncs the panel to the OBSARO Test Assistant model.
		/// </summary>
		protected override void ResyncToModel()
		{
			// The cached model is replaced with the dispatcher's current one on every resync, so
			// the bindings made next always target that model. The true argument asks to keep the
			// column widths.
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel(grid1, true);
		}

        /// <summary>
        /// Resync the specified grid to the DtaModel
        /// </summary>
		protected override void ResyncGridToModel(BoundGrid grid1, bool bPreserveColumnWidths)
		{
			// The session supplies the company, division and location selectors and the CCT
			// designation. Every other field is bound to the nameplate.
			DtaSession oSession = m_oModel.CurrentDtaSession;
			// The cast throws if the model's nameplate is not a capacitor bank nameplate.
			CapacitorBankNameplate oNP = (CapacitorBankNameplate)m_oModel.Nameplate;

			// Each binding passes this panel as the listener, so edits arrive in CellChanged under
			// the bound member name, which is what its switch matches.
			SetupCompanySelector(grid1, G1_RCOMPANY, G1_CCOMPANY, this, null, oSession);
			SetupDivisionSelector(grid1, G1_RDIVISION, G1_CDIVISION, this, null, oSession);
			SetupLocationSelector(grid1, G1_RLOCATION, G1_CLOCATION, this, null, oSession);
			grid1.SetTextBinding(G1_RSPECIALID, G1_CSPECIALID, this, null, oNP, "SpecialId", false);
			grid1.SetTextBinding(G1_RSERIALNUM, G1_CSERIALNUM, this, null, oNP, "SerialNumber", false);
			grid1.SetTextBinding(G1_RCCTDESIGNATION, G1_CCCTDESIGNATION, this, null, oSession, "CCTDesignation", false);
			grid1.SetTextBinding(G1_RMFGLOC, G1_CMFGLOC, this, null, oNP, "MfgLocation", false);
			// The year is bound as an integer with format "0", so 1987 is shown as "1987".
			grid1.SetIntegerBinding(G1_RMFGYEAR, G1_CMFGYEAR, this, null, oNP, "YearOfMfg", "0");

			// Years are limited to 1900 through 2050 inclusive.
			grid1.SetMinMaxValidation(G1_RMFGYEAR, G1_CMFGYEAR, SR.App_Nameplate_YearofMfr, string.Empty, 1900d, 2050d);

			// The cell is made a combo box before its enum binding is attached. Manufacturer,
			// configuration and connection type follow the same order.
			grid1.SetBaseStyle(G1_RTYPE, G1_CTYPE, EGridBaseStyle.ComboBox);

			grid1.SetEnumBinding(G1_RTYPE, G1_CTYPE, this, null, oNP, "CapBankType", Dta7DataModelLib.Localizer, typeof(ECapBankType));
			// Decimals are shown to one place, so a kV of 13.8 reads "13.8" and 115 reads "115.0".
			grid1.SetDecimalBinding(G1_RBIL, G1_CBIL, this, null, oNP, "BIL", "0.0");
			grid1.SetDecimalBinding(G1_RKV, G1_CKV, this, null, oNP, "kV", "0.0");
			grid1.SetDecimalBinding(G1_RMVAR, G1_CMVAR, this, null, oNP, "MVAR", "0.0");
			// Sections, Groups and Units are the arrangement counts that CellChanged checks and
			// that NewNameplate tests for the unset marker.
			grid1.SetIntegerBinding(G1_RNUMSECTIONS, G1_CNUMSECTIONS, this, null, oNP, "Sections", "0");
            grid1.SetIntegerBinding(G1_RNUMGROUPS, G1_CNUMSECTIONS, this, null, oNP, "Groups", "0");
            grid1.SetIntegerBinding(G1_RNUMUNITS, G1_CNUMUNITS, this, null, oNP, "Units", "0");
			grid1.SetBaseStyle(G1_RMFG, G1_CMFG, EGridBaseStyle.ComboEdit);
            // The manufacturer cell is an editable combo whose choices come from m_cManufacturers.
            grid1.SetChoiceListBinding(G1_RMFG, G1_CMFG, this, null, oNP, "MfrForDisplay", m_cManufacturers);
            grid1.SetBaseStyle(G1_RCAPCONFIGURATION, G1_CCAPCONFIGURATION, EGridBaseStyle.ComboBox);
			// Passing m_cRemoveConfig drops Undefined from the configuration choices.
			grid1.SetEnumBinding(G1_RCAPCONFIGURATION, G1_CCAPCONFIGURATION, this, null, oNP, "Configuration", Dta7DataModelLib.Localizer, typeof(ECapBankConfiguration), null, m_cRemoveConfig);
			grid1.SetDecimalBinding(G1_RMAXBIL, G1_CMAXBIL, this, null, oNP, "MaxRatedBIL", "0.0");
			grid1.SetDecimalBinding(G1_RLINETOGROUND, G1_CLINETOGROUND, this, null, oNP, "LineToGnd", "0.0");
			
            grid1.SetBaseStyle(G1_RCONNECTIONTYPE, G1_CCONNECTIONTYPE, EGridBaseStyle.ComboBox);
            grid1.SetEnumBinding(G1_RCONNECTIONTYPE, G1_CCONNECTIONTYPE, this, null, oNP, "ConnectionType", Dta7DataModelLib.Localizer, typeof(ECapBankConnectionType), null, m_cRemoveType);
			// No base style is set for the phases cell here; its ComboBox cell type comes from the
			// range style in InitializeComponent.
			grid1.SetEnumBinding(G1_RPHASES, G1_CPHASES, this, null, oNP, "Phases", Dta7DataModelLib.Localizer, typeof(ENumPhases), null, m_cRemovePhase);
		}
		#endregion

		#region ICellChangeListener Members

		/// <summary>
		/// Handle edits to the nameplate panel - inluding handling the combo boxes for manufacturers and
		/// changes to the capacitor arrangement.
		/// </summary>
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource,
			string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			// bRefreshLists triggers the recalculation across all sessions below. bRecalc is
			// handed to NotifyModelChanged at the end.
			bool bRefreshLists = false;
			bool bRecalc = false;

			// Member names without a case here skip every check and go straight to
			// NotifyModelChanged with bRecalc false.
			switch (sDataMember)
			{

				#region Handle combo box updates

				// Company, division and location each hand their static list and the edited cell's
				// position to TestForAddListEntry.
				case "Company":

					// The new value is cast to string for the company, division and location
					// lists, so these cells must carry string values.
					TestForAddListEntry(ixRow, ixColumn, s_cCompanies, (string)oNewValue);
					break;

				case "Division":

					TestForAddListEntry(ixRow, ixColumn, s_cDivisions, (string)oNewValue);
					break;

				case "Location":

					TestForAddListEntry(ixRow, ixColumn, s_cLocations, (string)oNewValue);
					break;

				#endregion 

				#region Handle input of new arrangement information

				// For example, entering 0 sections shows the error and puts the previous count,
				// say 4, back in the cell.
				case "Sections":

					// Zero and negative counts are rejected. The cell is restored to the old value
					// and the method returns before NotifyModelChanged, so the model is not
					// reported as changed.
					if ((int)oNewValue <= 0)
					{
						MessageBox.Show(
							SR.CapBankCapacitorNameplate_FieldMustBeGreaterThanZero(
							SR.CapBank_NumSections), 
							CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
						grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
						return;
					}

					// A nameplate with any arrangement count still unset changes without a prompt
					// or a test reset, and bRecalc stays false. The else binds to the inner if, so
					// only a declined confirmation restores the old value.
					if(!NewNameplate())
						if (ConfirmArrangementChange())
						{
							ResetTests();
							bRecalc = true;
						}
						else
						{
							grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
							return;
						}
						
					break;

                // Groups follows the same rules as Sections and uses its own label in the error
                // message.
                case "Groups":

                    if ((int)oNewValue <= 0)
                    {
                        MessageBox.Show(
                            SR.CapBankCapacitorNameplate_FieldMustBeGreaterThanZero(
                            SR.CapBank_NumGroups), 
                            CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }

					if(!NewNameplate())
						if (ConfirmArrangementChange())
						{
							ResetTests();
							bRecalc = true;
						}
						else
						{
							grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
							return;
						}

                    break;
                
                // Units follows the same rules as Sections and uses its own label in the error
                // message.
                case "Units":

                    if ((int)oNewValue <= 0)
                    {
                        MessageBox.Show(
                            SR.CapBankCapacitorNameplate_FieldMustBeGreaterThanZero(
							SR.CapBank_NumUnits), 
							CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }

					if(!NewNameplate())
						if (ConfirmArrangementChange())
						{
							ResetTests();
							bRecalc = true;
						}
						else
						{
							grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
							return;
						}

                    break;

				case "Phases":

					// Both old and new values are unboxed as ENumPhases, so neither may be null.
					ENumPhases iNumPhasesNew = (ENumPhases)oNewValue;
					ENumPhases iNumPhasesOld = (ENumPhases)oOldValue;
					
					// The prompt and reset run only when the phase count actually differs. A
					// confirmed change also sets bRefreshLists, so results are recalculated for
					// the new phase list below.
					if(!iNumPhasesNew.Equals(iNumPhasesOld) && !NewNameplate())
					{
						if (ConfirmArrangementChange())
						{
							ResetTests();
							// The tab selector is told the new phase count only after the tests
							// have been reset.
							DtaDispatcher.TabSelector.CapBankNumberOfPhasesChanged(iNumPhasesNew);
							bRecalc = true;
							bRefreshLists = true;
						}
						else
						{
							grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
							return;
						}
					}

					break;

				#endregion

				#region Handle updates to LL and overall test results

				// A kV or MVAR change leaves the arrangement alone but needs every overall result
				// recalculated in every session.
				case "kV":
				case "MVAR":				
					bRefreshLists = true;
					break;

				#endregion 
                
                #region Year of Manufacture Validation

                // Test for valid year
                case "YearOfMfg":
                    // A rejected year puts the previous value back in the cell and skips the
                    // change notification.
                    if (!ValidYear((int)oNewValue))
                    {
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }
                    break;
                #endregion
            }

			#region Recalculate all LL and overall test results for all phases
			
			if(bRefreshLists)
			{
				// The nameplate is read again here, so Phases is whatever value the model holds at
				// this point.
				CapacitorBankNameplate oNp = (CapacitorBankNameplate)m_oModel.Nameplate;
				// Phase A is always recalculated; B and C are added only for Three, so any
				// other phase count recalculates Phase A alone.
				List<EPhaseDesignations> cPhaseDesignations = new List<EPhaseDesignations>();
				cPhaseDesignations.Add(EPhaseDesignations.PhaseA);
				if (oNp.Phases == ENumPhases.Three)
				{
					cPhaseDesignations.Add(EPhaseDesignations.PhaseB);
					cPhaseDesignations.Add(EPhaseDesignations.PhaseC);
				}
				
				// The overall test plan is built from the model's selected session, so each
				// session is selected in turn before its plans are recalculated, and the original
				// selection is restored afterwards.
				int ixCurrentSession = m_oModel.CurrentDtaSessionIndex;

				// this will only update sessions for THIS CAP BANK (i.e. not other cap banks)
				for(int ix=m_oModel.DtaSession.Count-1; ix>=0; ix--)
				{
					m_oModel.SelectDtaSession(ix);
					foreach (EPhaseDesignations iPhase in cPhaseDesignations)
					{
						CapBankOverallTestPlan oOverall = new CapBankOverallTestPlan(m_oModel, iPhase);
						oOverall.RecalculateResults();
					}
				}
				// Restoring the index leaves the user on the session they had selected before the
				// loop.
				m_oModel.SelectDtaSession(ixCurrentSession);

				// A recalculation always counts as a recalculating change, even when no tests were
				// reset.
				bRecalc = true;
			}

			#endregion
			
			// Every edit that was not rejected ends here, including company, division, location
			// and unlisted members; bRecalc is true only when tests were reset or results
			// recalculated.
			NotifyModelChanged(bRecalc);
		}
		#endregion

		#region Utility Methods
		
		/// <summary>
		/// Initializes the grids.
		/// </summary>
		private void InitializeGrid()
		{
            // BeginUpdate and EndUpdate wrap all of these setting changes into a single batch.
            grid1.BeginUpdate();

            // Row and column 0 are the grid's own headers. Row 1 holds the banner and is hidden as
            // well.
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            grid1.HideRows[1] = true;
            // This replaces the false value that InitializeComponent sets for the same property.
            grid1.UseNewLayoutApproach = true;
			// The first two rows stay fixed while the rest of the grid scrolls.
			grid1.Rows.FrozenCount = 2;
			// Limit the dropdown since this is such a long list
			grid1.DropDownRowCount = 40;
			grid1.EndUpdate(false);
		}

		/// <summary>
		/// Initialize grid 1 labels
		/// </summary>
		private void InitializeGrid1Literals()
		{
			#region Nameplate panel labels
			
			// Banner
			string equipName = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.CapacitorBank);
			string sTmp = SR.App_Nameplate_Nameplate(equipName);
			// Company-block captions go in column 1 for left fields and column 5 for right fields,
			// on the rows named by the paired constants.
			grid1[G1_RHEADER, G1_CLABELS1].Text = SR.App_Nameplate_CompanyInfo;
			grid1[G1_RCOMPANY, G1_CLABELS1].Text = SR.App_Nameplate_Company;
			grid1[G1_RLOCATION, G1_CLABELS2].Text = SR.App_Nameplate_Location;
			grid1[G1_RDIVISION, G1_CLABELS1].Text = SR.App_Nameplate_Division;
			grid1[G1_RSPECIALID, G1_CLABELS2].Text = SR.App_Nameplate_SpecialID;

			// Header
			sTmp = SR.CapBank_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.CapacitorBank));
			// The details header text is built from the localized apparatus name and written to
			// row 6, which is covered across all seven columns.
			grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sTmp;
            // update text to nameplate literals
			grid1[G1_RSERIALNUM, G1_CLABELS1].Text = SR.App_Nameplate_SerialNumber;
			grid1[G1_RCCTDESIGNATION, G1_CLABELS2].Text = SR.App_Nameplate_CCTDesignation;
			grid1[G1_RMFG, G1_CLABELS1].Text = SR.App_Nameplate_Manufacturer;
			grid1[G1_RKV, G1_CLABELS1].Text = SR.App_Nameplate_kV;
			grid1[G1_RMFGLOC, G1_CLABELS2].Text = SR.App_Nameplate_MfrLocation;
			grid1[G1_RMVAR, G1_CLABELS1].Text = SR.CapBank_MVAR;
			grid1[G1_RMFGYEAR, G1_CLABELS2].Text = SR.App_Nameplate_YearofMfr;
			grid1[G1_RBIL, G1_CLABELS2].Text = SR.App_Nameplate_BIL;
            // The BIL value in column 6 shows its unit in column 7; Max Rated BIL does the same
            // two rows down.
            grid1[G1_RBIL, G1_CBILUNITS].Text = SR.App_Nameplate_kV;
			grid1[G1_RTYPE, G1_CLABELS1].Text = SR.App_Nameplate_Type;
			grid1[G1_RCAPARR_LABEL, G1_CLABELS1].Text = SR.CapBank_CapArrangement;
			grid1[G1_RLINETOGROUND, G1_CLABELS2].Text = SR.App_Nameplate_LToGnd;
			grid1[G1_RCONNECTIONTYPE, G1_CLABELS2].Text = SR.CapBank_ConnectionType;
			grid1[G1_RNUMSECTIONS, G1_CLABELS1].Text = SR.CapBank_NumSections;
            grid1[G1_RNUMGROUPS, G1_CLABELS1].Text = SR.CapBank_NumGroups;
            grid1[G1_RNUMUNITS, G1_CLABELS1].Text = SR.CapBank_NumUnits;
            grid1[G1_RMAXBIL, G1_CLABELS2].Text = SR.App_Nameplate_MaxBil;
            // This is the same unit text as BIL, written two rows lower in the units column.
            grid1[G1_RMAXBIL, G1_CBILUNITS].Text = SR.App_Nameplate_kV;
			grid1[G1_RCAPCONFIGURATION, G1_CLABELS1].Text = SR.CapBank_Configuration;
            grid1[G1_RPHASES, G1_CLABELS2].Text = SR.CapBankCapacitorNameplate_Phases;


			#endregion
			
        }

        #region CapBank specific utility routines

        /// <summary>
		///  Ensures the that tests are reset if the arrangement changes
		/// </summary>
		private bool ConfirmArrangementChange()
		{
			// Check to see if the cap bank has any overall tests; if so, warn user and give gim
			// option to cancel this change
			bool bHasOverall = false;
			// One session with overall tests is enough to prompt. With no sessions, or none
			// holding overall tests, the change goes ahead silently.
			foreach(DtaSession oSession in m_oModel.DtaSession)
			{
				// The cast throws if any session's apparatus is not a capacitor bank.
				CapacitorBank oBank = (CapacitorBank)oSession.Apparatus;

				if(oBank.OverallTest.Count >0)
				{
					bHasOverall = true;
					break;
				}
			}

			//  No overalls,  just return true
			if(!bHasOverall)
			{
				return true;
			}

			// Otherwise prompt user
			else
			{
				bool bRetVal = true;

				// The localized arrangement caption is inserted into the confirmation text.
				string sMsg = String.Format(SR.CapBank_ChangeConfiguration, LocalizedStrings.SR.CapBank_CapArrangement);
				// Only an explicit No cancels the change; Yes keeps it, and the caller then resets
				// the tests.
				if (DialogResult.No ==MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
					bRetVal =false;
				return bRetVal;
			}
		}

		/// <summary>
		/// Test to see if the user is entering info into an empty nameplate
		/// </summary>
		private bool NewNameplate()
		{
			// The result is false only when Sections, Groups and Units have all been entered.
			bool bRetVal = false;

			// If the arrangements are empty, it means the user has not yet entered information
			// in the empty nameplate (i.e., done for the first time)
			CapacitorBankNameplate oNp = (CapacitorBankNameplate)m_oModel.Nameplate;
			// Int32.MinValue marks a count that has never been entered. One unset count out of
			// three is enough to treat the nameplate as new.
			if (oNp.Sections==Int32.MinValue || oNp.Groups==Int32.MinValue || oNp.Units==Int32.MinValue)
				bRetVal = true;

			return bRetVal;
		}

		/// <summary>
		/// Reset all tests of all types to the arrangement specified
		/// </summary>
		private void ResetTests()
		{
			// The counts and phases are read from the nameplate at the moment of the call and
			// passed together with the session's external reference test kV.
			CapacitorBankNameplate oNp = (CapacitorBankNameplate)m_oModel.Nameplate;
			int iSections = oNp.Sections;
			int iGroups = oNp.Groups;
			int iUnits = oNp.Units;
			// Only the current session's apparatus is rebuilt here, although
			// ConfirmArrangementChange looks for overall tests in every session.
			ENumPhases iPhases = oNp.Phases;
			((CapacitorBank)m_oModel.CurrentSessionApparatus).BuildAllOverallTests(iSections,iGroups,iUnits, iPhases, Obsaro.ObsaroTestAssistant.Dta.SessionPreferences.ExtRefTestkV);
		}
		#endregion

        /// <summary>
        /// This handler is attached to both the grid's and the panel's Leave events. The timing
        /// test panel is replaced only if the arrangement flag is set, and the flag is cleared on
        /// every leave.
        /// </summary>
        private void grid1_Leave(object sender, EventArgs e)
        {
			// The flag is checked before it is cleared, so at most one panel replacement happens
			// per leave.
			if(m_ArrangementHasChanged)
				DtaDispatcher.TabSelector.ReplacePanel(ETestNames.CapBankTimingTest);
			m_ArrangementHasChanged = false;

				
        }

		#endregion
	}
}
