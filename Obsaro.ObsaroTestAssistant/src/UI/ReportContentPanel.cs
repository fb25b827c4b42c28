/*
 * Lets the user choose which test sections and content options go into a generated report, using
 * two checkbox grids whose rows map by number to flags of a shared ReportContentPreferences
 * object. The constructor takes that object from the session preferences and loads its flags into
 * the grids as "1"/"0" cell values. After that, every checkbox toggle or Set All/Clear All goes
 * through SetPreference to write the matching flag. SetReportOptions later reads the grid cells,
 * not the flags, into a report's contents. Save and Restore write or read a whole preferences
 * object as a binary-serialized file, and Restore pushes the loaded flags back into the cells;
 * DoLayout places the grids and buttons side by side.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Reporting.Services;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Two checkbox grids: test sections on the left and content options on the right. Each
	/// checkbox row maps to one flag in ReportSettings, in both directions.
	/// </summary>
	public class ReportContentPanel : DtaLeafPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Row indices in gridReportSelection. They must match the designer's range styles, and
		/// InitializeLiterals labels the rows by them; each one is also a case label in
		/// SetPreference. Row 1 is the banner, row 2 the column header, and option rows run 3..38.
		/// </summary>
		const int BNR = 1;   // Banner - header row excluded from loops
		const int HDR = 2;   // Header before options
		const int OVRL = 3;  // Overall Options
		const int EXTN = 4;  // External Ref Options
		const int BSHT = 5;  // Bushing
		const int BHC = 6;   // Bushing Hot Collar
		const int CRES = 7;  // ContactResistence
		const int CGRD = 8;  // Core Ground
		const int DIAB = 9;  // Dialectric Absorption
		const int DRAT = 10; // Obsaro Ratio
		const int MTTR = 11; // Turns Ratio
		const int IEXT = 12; // Excitation Tests
		const int IEXP = 13; // Iex Plot
		const int INSR = 14; // Insulation Resistance Tests
		const int CT   = 15; // CT
		const int OUTG = 16; // Outage Conditions Tests
		const int DGA  = 17; // Dissolved Gas Analysis
		const int GAST = 18; // Gas Test
		const int GASP = 19; // Gas Space Test
		const int OILQ = 20; // Oil Quality
		const int WATR = 21; // Water Content
		const int INSF = 22; // Insulating Fluid Test
		const int VISU = 23; // Visual Inspection
		const int SARR = 24; // Surge Arrester Tests
		/// <summary>
		/// There are two winding resistance rows. Row 25 maps to the WindingResistenceTests flag
		/// and row 37 (WRES) to NewWindingResistanceTests, so moving either row means changing both
		/// mappings in SetPreference and SetReportOptions.
		/// </summary>
		const int MANWRES = 25; // Winding Resistence Test
		const int LEAK = 26; // Leakage Reactance Tests
		const int EMPR = 27; // Electromagnetic Probe Test
		const int HIPO = 28; // High Potential Test
		const int CAPB = 29; // Cap Bank Plot
		const int CAPR = 30; // Cap Bank Tests
		const int CAPT = 31; // Capacitor Tests
		const int RMPL = 32; // Rotating Machinery Plot
		const int LVTR = 33; // LVTTR Tests
		/// <summary>
		/// The flag for this row has different names on the two objects: ConfigContactResistTests
		/// in ReportSettings but ConfigurableContactResistanceTests in the report contents.
		/// </summary>
		const int CCRR = 34; // Configurable Contact Resistance Tests
		/// <summary>
		/// The row keeps its number and its stored flag, and both are loaded and saved like any
		/// other row, but the row is hidden and never reaches the report.
		/// </summary>
		const int DFRT = 35; // DFR Tests
		const int VFPFT = 36; // VFPF Tests
		const int WRES = 37; // Winding Resistance Tests
		/// <summary>
		/// The last selection row, equal to the designer's RowCount of 38. The selection Set All
		/// and Clear All loops stop here, so a new row after it must also raise those bounds.
		/// </summary>
		const int WRESPLOT = 38; // Winding Resistance Plot

		/// <summary>
		/// Column 0 is hidden in InitializeGrids and column 1 has the designer's Invisible base
		/// style, so column 2 is the first column the user sees.
		/// </summary>
		const int LBL = 2;
		/// <summary>
		/// Checkbox column in both grids. Column 2 holds the label.
		/// </summary>
		const int ITC = 3;
		const int IWC = 4;
		const int ICN = 5;
		const int RAT = 6;
		const int ADV = 7;

		const int CHD = 1;  // Checkbox range

		/// <summary>
		/// Row indices in gridReportContent. They overlap numerically with the selection-grid rows
		/// (3 is CFG here but OVRL there), so every lookup must be paired with the right grid.
		/// </summary>
		const int CLA = 2;  // Configurable Contact Resistance - Label
		const int CFG = 3;  //  "       "       "       "        - Configure
		const int NOT = 4;  // Notes
		const int FRR = 5;  // Frank Ratings
		const int FRM = 6;  // Frank Messages
		const int SGR = 7;  // Skip With "Good" Rating
		const int MAN = 8;  // Apparatus Data
		const int ANS = 9; // Installed Asset Summaries
		/// <summary>
		/// The content Set All and Clear All loops end at this row, so the LSR row below is left as
		/// it is by those two buttons.
		/// </summary>
		const int ALD = 10; // Show All Details
		/// <summary>
		/// Row 11 is the last content row and matches the designer's RowCount of 11; the designer
		/// gives it a height of 41 px so the long label fits.
		/// </summary>
		const int LSR = 11;  // Line Sync Reversal and Line Frequency Modulation

		const int CLB = 2;  // Configurable Tests - Label
		const int CDT = 3;  //  "       "       "  - Configure
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Left grid. Every row from 3 to 38 has a CheckBox cell in column 3 from the designer
		/// range styles.
		/// </summary>
		private BoundGrid gridReportSelection;
		private Button btnClearAll;
		/// <summary>
		/// Right grid. Every row from 3 to 11 has a CheckBox cell in column 3.
		/// </summary>
		private BoundGrid gridReportContent;
		private Button btnSetAllContent;
		private Button btnSetAll;
		private Button btnClearAllContent;
		/// <summary>
		/// Save and Restore are centred under the content grid by DoLayout, not placed by their
		/// designer location.
		/// </summary>
		private Button btnRestoreSettings;
		private Button btnSaveSettings;

		/// <summary>
		/// Every checkbox toggle, Set All/Clear All and Restore writes into this object at once,
		/// not when the report is built.
		/// </summary>
		private ReportContentPreferences ReportSettings { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public ReportContentPanel()
		{
			// Creates the grids and buttons, so it must come before any line below that touches
			// them.
			InitializeComponent();

			// Must be assigned before InitializeGrids, because InitCheckboxValues reads every flag
			// from it.
			ReportSettings = Dta.SessionPreferences.ReportContentPreferences;

			///////////////////////////////////////////////////
			//	Initialize the built-in grids
			InitializeGrids();

			//	Prepopulate default labels and tooltips
			InitializeLiterals();

			// The button and grid events are wired here, after the grids are filled, not by the
			// designer code.
			btnSetAll.Click += btnSetAll_Click;
			btnClearAll.Click += btnClearAll_Click;

			btnSetAllContent.Click += btnSetAllContent_Click;
			btnClearAllContent.Click += btnClearAllContent_Click;

			// Track selections 
			this.gridReportContent.CurrentCellChanged += new System.EventHandler(this.gridReportContent_CurrentCellChanged);

			// The selection grid gets its own handler, because SetPreference needs to know which
			// grid a row number belongs to.
			gridReportSelection.CurrentCellChanged += new System.EventHandler(this.gridReportSelection_CurrentCellChanged);

			// Both handlers open a ReportSettingsDialog and do nothing further if no file name
			// comes back.
			btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
			btnRestoreSettings.Click += new System.EventHandler(this.btnRestoreSettings_Click);
		}

		/// <summary>
		/// Simple method to apply the user's selections to the supplied ReportParameters
		/// </summary>
		/// <param name="oParms"></param>
		public void SetReportOptions( ReportParameters oParms )
		{
            // Contents must be a DefaultDtaReportContents, or this cast throws. Values come from
            // the grid cells, not from ReportSettings; the toggle handlers keep the two in step.
            DefaultDtaReportContents ContentOptions = (DefaultDtaReportContents)oParms.Contents;
            // Each assignment reads one selection row independently, so their order here does not
            // matter; the pairing of row constant and property is what matters.
            ContentOptions.OverallTests.Include = CheckBoxValue(gridReportSelection, OVRL, ITC);
            ContentOptions.ExternalReferenceTests.Include = CheckBoxValue(gridReportSelection, EXTN, ITC);
            ContentOptions.BushingTests.Include = CheckBoxValue(gridReportSelection, BSHT, ITC);
            ContentOptions.HotCollarTests.Include = CheckBoxValue(gridReportSelection, BHC, ITC);
            ContentOptions.ContactResistenceTests.Include = CheckBoxValue(gridReportSelection, CRES, ITC);
            ContentOptions.CoreGroundTests.Include = CheckBoxValue(gridReportSelection, CGRD, ITC);
            ContentOptions.DielectricAbsorptionTests.Include = CheckBoxValue(gridReportSelection, DIAB, ITC);
            ContentOptions.ObsaroRatioTests.Include = CheckBoxValue(gridReportSelection, DRAT, ITC);
            ContentOptions.CurrentTransformerTests.Include = CheckBoxValue(gridReportSelection, CT, ITC);
            ContentOptions.VisualInspection.Include = CheckBoxValue(gridReportSelection, VISU, ITC);
            ContentOptions.CapacitorTests.Include = CheckBoxValue(gridReportSelection, CAPT, ITC);
            ContentOptions.ExcitingCurrentTests.Include = CheckBoxValue(gridReportSelection, IEXT, ITC);
            ContentOptions.IexPlot.Include = CheckBoxValue(gridReportSelection, IEXP, ITC);
            ContentOptions.InsulationResistenceTests.Include = CheckBoxValue(gridReportSelection, INSR, ITC);
            ContentOptions.OutageConditions.Include = CheckBoxValue(gridReportSelection, OUTG, ITC);
            ContentOptions.DGATests.Include = CheckBoxValue(gridReportSelection, DGA, ITC);
            ContentOptions.GasTests.Include = CheckBoxValue(gridReportSelection, GAST, ITC);
            ContentOptions.GasSpaceTests.Include = CheckBoxValue(gridReportSelection, GASP, ITC);
            ContentOptions.OilQualityTests.Include = CheckBoxValue(gridReportSelection, OILQ, ITC);
            ContentOptions.WaterContentTest.Include = CheckBoxValue(gridReportSelection, WATR, ITC);
            ContentOptions.InsulationFluidTests.Include = CheckBoxValue(gridReportSelection, INSF, ITC);
            ContentOptions.SurgeArresterTests.Include = CheckBoxValue(gridReportSelection, SARR, ITC);
            ContentOptions.TurnsRatioTests.Include = CheckBoxValue(gridReportSelection, MTTR, ITC);
            ContentOptions.WindingResistenceTests.Include = CheckBoxValue(gridReportSelection, MANWRES, ITC);
            ContentOptions.LeakageReactanceTests.Include = CheckBoxValue(gridReportSelection, LEAK, ITC);
            ContentOptions.ElectricMagneticProbeTests.Include = CheckBoxValue(gridReportSelection, EMPR, ITC);
            ContentOptions.HighPotentialTests.Include = CheckBoxValue(gridReportSelection, HIPO, ITC);
            ContentOptions.CapBankPlot.Include = CheckBoxValue(gridReportSelection, CAPB, ITC);
            ContentOptions.CapBankTests.Include = CheckBoxValue(gridReportSelection, CAPR, ITC);
            ContentOptions.RmPlot.Include = CheckBoxValue(gridReportSelection, RMPL, ITC);
            ContentOptions.LVTTRTests.Include = CheckBoxValue(gridReportSelection, LVTR, ITC);
            // The grid row is CCRR (34), while the stored flag for the same row is
            // ConfigContactResistTests.
            ContentOptions.ConfigurableContactResistanceTests.Include = CheckBoxValue(gridReportSelection, CCRR, ITC);
            // DFR is always left out of the report, whatever its stored preference or box says.
            // Its row is hidden in InitializeLiterals, so the user cannot see it.
            ContentOptions.DFRTests.Include = false;
            ContentOptions.VFPFTests.Include = CheckBoxValue(gridReportSelection, VFPFT, ITC);
            // Row 37 feeds the "new" winding resistance section; row 25 (MANWRES) fed the older
            // WindingResistenceTests above.
            ContentOptions.NewWindingResistenceTests.Include = CheckBoxValue(gridReportSelection, WRES, ITC);
            ContentOptions.NewWindingResistancePlot.Include = CheckBoxValue(gridReportSelection, WRESPLOT, ITC);

            // From here the row numbers are content-grid rows. For example, CFG and OVRL are both
            // 3, but each is read from its own grid.
            ContentOptions.Notes.Include = CheckBoxValue( gridReportContent, NOT, ITC );
            ContentOptions.ConfigurableTests.Include = CheckBoxValue( gridReportContent, CFG, ITC );
            ContentOptions.FrankRatings.Include = CheckBoxValue( gridReportContent, FRR, ITC );
            ContentOptions.FrankMessages.Include = CheckBoxValue( gridReportContent, FRM, ITC );
            // The row is labelled "skip messages with Good rating", so the report includes
            // good-rated messages only when the box is clear. The stored preference keeps the tick
            // as shown (see SetPreference and InitCheckboxValues), and the inversion happens only
            // here.
            ContentOptions.GoodFrankMessages.Include = ! CheckBoxValue( gridReportContent, SGR, ITC );
            ContentOptions.MainNameplate.Include = CheckBoxValue( gridReportContent, MAN, ITC );
            ContentOptions.InstalledAssetNameplate.Include = CheckBoxValue( gridReportContent, ANS, ITC );
            ContentOptions.AllNameplates.Include = CheckBoxValue( gridReportContent, ALD, ITC );
            // Written to LSR_LFM_Details in the report contents. The stored flag is named
            // LSR_LFM_Detail.
            ContentOptions.LSR_LFM_Details.Include = CheckBoxValue(gridReportContent, LSR, ITC);
            // Not a box on this panel. It is taken from the session preference each time options
            // are applied.
            ContentOptions.ReferencedTo10kV.Include = Dta.SessionPreferences.Show10kVReferences;
		}

		/// <summary>
		/// Default Control Browser look-and-feel setup
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad( EventArgs e )
		{
			// The base load runs first, so whatever the base class does on load happens before the
			// grids are resized and laid out.
			base.OnLoad( e );

			base.PreferredLocation = new Point( 5, 5 );
			// Applied to both grids, whose row 1 is a TableBanner cell covering columns 2 and 3 as
			// one covered range.
			base.ExpandTableBanners( gridReportSelection );
			base.ExpandTableBanners( gridReportContent );

			// Replaces the designer's SizingParent of this panel with the container, so the grids
			// size themselves against the hosting control.
			gridReportSelection.SizingParent = this.Parent;
			gridReportContent.SizingParent = this.Parent;

			// Runs after SizingParent changes, so the first placement uses the container's sizing.
			DoLayout();
		}

		/// <summary>
		/// WinForms calls this on every layout pass, including after resizes, so DoLayout
		/// repositions everything after the base pass.
		/// </summary>
		protected override void OnLayout( LayoutEventArgs e )
		{
			base.OnLayout( e );
			DoLayout();
		}

		/// <summary>
		/// Do control layout
		/// </summary>
		private void DoLayout()
		{
			// Suspended while many Left/Top values change, so they are applied together at the
			// end.
			this.SuspendLayout();

            // Worked with the designer sizes: the two selection buttons sit at x = 5, Set All at
            // 26 + 56 = 82 and Clear All at 82 + 23 + 5 = 110.
            btnSetAll.Left = btnClearAll.Left = 5;
			btnSetAll.Top = btnSetAllContent.Top =gridReportSelection.Top + 56;
			btnClearAll.Top = btnSetAll.Bottom + 5;

			// With the 110 px buttons: 5 + 110 + 5 = 120, so the selection grid spans 120..521 at
			// its designer width of 401.
			gridReportSelection.Left = btnSetAll.Right + 5;

			// The content buttons go 15 px right of the selection grid: 521 + 15 = 536.
			btnSetAllContent.Left = gridReportSelection.Right + 15;
			btnClearAllContent.Left = gridReportSelection.Right + 15;
			btnClearAllContent.Top = btnSetAllContent.Bottom + 5;

			// 536 + 110 + 5 = 651, so the content grid spans 651..1095 at its width of 444.
			gridReportContent.Left = btnSetAllContent.Right + 5;

			// ensure Width being set
			this.Width = gridReportContent.Right;
			// Parent is null until the panel is added to a container, and layout can already run
			// before then.
			if ( this.Parent != null )
			{
				// The container is widened to match the panel, here 1095 px with the designer
				// sizes.
				this.Parent.Width = this.Width;
			}

			// The buttons are moved only when the selection grid extends past the content grid;
			// otherwise they keep their designer top of 368. With the designer sizes, the
			// selection grid bottom is 26 + 875 = 901, so the buttons go to 876, while the content
			// grid ends at 26 + 331 = 357.
			if ( gridReportSelection.Bottom - 25 > gridReportContent.Bottom )
			{
				// 25 px above the selection grid's bottom edge, so the Save/Restore row lines up
				// near the end of the longer grid.
				btnSaveSettings.Top = gridReportSelection.Bottom - 25;
				btnRestoreSettings.Top = btnSaveSettings.Top;
			}

			// The centre of the content grid: 651 + 444 / 2 = 873 with the designer sizes.
			int cx = gridReportContent.Left + gridReportContent.Width / 2;
			// Assumes both buttons share Save's width. With 147 px each and a 15 px gap, the pair
			// spans 309 px and Save starts 154 px left of the content grid's centre.
			int cWidth = btnSaveSettings.Width + btnSaveSettings.Width + 15;

			// 873 - 309 / 2 = 873 - 154 = 719, using integer division; Restore then starts at 719
			// + 147 + 15 = 881.
			btnSaveSettings.Left = cx - cWidth / 2;
			btnRestoreSettings.Left = btnSaveSettings.Right + 15;

			// false so that the moves and the width change made here do not run another layout
			// pass immediately, which would re-enter OnLayout.
			this.ResumeLayout( false );
		}

		/// <summary>
		/// Initalize the built-in grids contents
		/// </summary>
		private void InitializeGrids()
		{
			// BeginUpdate holds back repainting of this grid until the matching EndUpdate at the
			// end of this method.
			gridReportSelection.BeginUpdate();

			//	Hide the nth row and nth column, which are just place holders used to create
			//		a border around the remaining cells - helps support Double classic style
			gridReportSelection.HideRows[ 0 ] = true;
			gridReportSelection.HideCols[ 0 ] = true;
			// Keeps the banner and header rows (1 and 2) in place while the rows below scroll.
			gridReportSelection.Rows.FrozenCount = 2;
			gridReportSelection.ForceVerticalFitToParent = true;

			gridReportContent.BeginUpdate();

			//	Hide the nth row and nth column, which are just place holders used to create
			//		a border around the remaining cells - helps support Double classic style
			gridReportContent.HideRows[ 0 ] = true;
			gridReportContent.HideCols[ 0 ] = true;
			gridReportContent.Rows.FrozenCount = 2;
			gridReportContent.ForceVerticalFitToParent = true;

			// Runs inside BeginUpdate/EndUpdate, so the grids repaint once after all values are
			// loaded.
			InitCheckboxValues();

			// Ends updating in the same order the grids were begun, after every checkbox value has
			// been written.
			gridReportSelection.EndUpdate();
            gridReportContent.EndUpdate();
        }

		/// <summary>
		/// Set all grid default labels
		/// </summary>
		private void InitializeLiterals()
		{
			// Replaces the designer's text in the banner cell; this literal is not taken from SR,
			// unlike the labels below.
			gridReportSelection[ BNR, LBL ].Text = "Report Selection Options";
			// Header row 2 of the label column gets the localized "test" caption in place of the
			// designer's text.
			gridReportSelection[ HDR, LBL ].Text = SR.ReportContent_Test;
			// Clears the designer's "Test Data" header on the checkbox column.
			gridReportSelection[ HDR, ITC ].Text = "";

			// From here to the end of the selection rows, each label replaces the designer text of
			// column 2 in that row.
			gridReportSelection[ OVRL, LBL ].Text = SR.ReportContent_OverallTests;
			gridReportSelection[ EXTN, LBL ].Text = SR.ReportContent_ExternalRefTests;
			gridReportSelection[ BSHT, LBL ].Text = SR.ReportContent_BushingTests;
			gridReportSelection[ BHC, LBL ].Text = SR.ReportContent_BushingHotCollarTests;
			gridReportSelection[ CRES, LBL ].Text = SR.ReportContent_ContactResistanceTests;
			gridReportSelection[ CGRD, LBL ].Text = SR.ReportContent_CoreGroundTests;
			gridReportSelection[ DIAB, LBL ].Text = SR.ReportContent_DialectricAbsorptionTests;
			gridReportSelection[ DRAT, LBL ].Text = SR.ReportContent_ObsaroRatio;
			gridReportSelection[ MTTR, LBL ].Text = SR.ReportContent_TurnsRatio;
			gridReportSelection[ IEXT, LBL ].Text = SR.ReportContent_Excitation;
			gridReportSelection[ IEXP, LBL ].Text = SR.ReportContent_IexPlot;
			gridReportSelection[ INSR, LBL ].Text = SR.ReportContent_InsulationResistanceTest;
			gridReportSelection[ OUTG, LBL ].Text = SR.ReportContent_OutageConditionsTests;
			gridReportSelection[ DGA, LBL ].Text = SR.ReportContent_DissolvedGasAnalysis;
			gridReportSelection[ GAST, LBL ].Text = SR.ReportContent_GasTest;
			gridReportSelection[ GASP, LBL ].Text = SR.ReportContent_GasSpaceTest;
			gridReportSelection[ OILQ, LBL ].Text = SR.ReportContent_OilQuality;
			gridReportSelection[ WATR, LBL ].Text = SR.ReportContent_WaterContent;
			gridReportSelection[ INSF, LBL ].Text = SR.ReportContent_InsulatingFluidTests;
            gridReportSelection[ SARR, LBL ].Text = SR.ReportContent_SurgeArresterTests;
            gridReportSelection[ MANWRES, LBL ].Text = SR.ReportContent_ManualWindingResistanceTests;
            gridReportSelection[ LEAK, LBL ].Text = SR.ReportContent_LeakageReactanceTests;
            gridReportSelection[ EMPR, LBL ].Text = SR.ReportContent_ElectromagneticProbeTest;
            gridReportSelection[ HIPO, LBL ].Text = SR.ReportContent_HighPotentialTests;
            gridReportSelection[ CAPB, LBL ].Text = SR.ReportContent_CapBankPlot;
            gridReportSelection[ CAPR, LBL ].Text = SR.ReportContent_CapBankTests;
            gridReportSelection[ RMPL, LBL ].Text = SR.ReportContent_RMPlot;
            // Row 15 is labelled out of order; the row numbers, not the statement order, decide
            // placement.
            gridReportSelection[ CT, LBL ].Text = SR.ReportContent_CT;
			gridReportSelection[ VISU, LBL ].Text = SR.ReportContent_Visual;
			gridReportSelection[ CAPT, LBL ].Text = SR.ReportContent_CapTests;
			gridReportSelection[ LVTR, LBL ].Text = SR.ReportContent_LVTTRTests;
			gridReportSelection[ CCRR, LBL ].Text = SR.ReportContent_ConfigurableContactResistanceTests;
			// Row 35 (DFR) gets no label and is hidden. SetReportOptions always excludes DFR to
			// match.
			gridReportSelection.HideRows[ DFRT ] = true;
			gridReportSelection[ VFPFT, LBL ].Text = SR.ReportContent_VFPFTests;
			gridReportSelection[ WRES, LBL ].Text = SR.ReportContent_WindingResistanceTests;
			gridReportSelection[ WRESPLOT, LBL ].Text = SR.ReportContent_WindingResistancePlot;

			// Rows 1 and 2 are written by number; on this grid they are the banner and the column
			// header.
			gridReportContent[ 1, LBL ].Text = SR.ReportContent_Options;
			gridReportContent[ 2, LBL ].Text = SR.ReportContent_Option;
			// Content labels are placed by the content-grid row constants. Row 3 here is CFG, even
			// though 3 also names OVRL on the other grid.
			gridReportContent[ CFG, LBL ].Text = SR.ReportContent_IncludeConfigTests;
			gridReportContent[ NOT, LBL ].Text = SR.ReportContent_IncludeNotes;
			gridReportContent[ FRR, LBL ].Text = SR.ReportContent_IncludeFrankRatings;
			gridReportContent[ FRM, LBL ].Text = SR.ReportContent_IncludeFrankMessages;
			gridReportContent[ SGR, LBL ].Text = SR.ReportContent_SkipMessagesWithGoodRating;
			gridReportContent[ MAN, LBL ].Text = SR.ReportContent_IncludeMainApparatusNameplate;
			gridReportContent[ ANS, LBL ].Text = SR.ReportContent_IncludeInstalledSummaries;
			gridReportContent[ ALD, LBL ].Text = SR.ReportContent_ShowAllDetails;
			gridReportContent[ LSR, LBL ].Text = SR.ReportContent_LSR_LFM_Details;

			// The same SR strings label both Set All/Clear All pairs; only their click handlers
			// tell them apart.
			btnSetAll.Text = SR.ReportContent_SetAll;
			btnClearAll.Text = SR.ReportContent_ClearAll;

			btnSetAllContent.Text = SR.ReportContent_SetAll;
			btnClearAllContent.Text = SR.ReportContent_ClearAll;

			// Save and Restore get their localized captions; DoLayout places them later.
			btnSaveSettings.Text = SR.ReportContent_SaveSettings;
			btnRestoreSettings.Text = SR.ReportContent_RestoreSettings;
		}

		/// <summary>
		/// Simple method to return the value of a CheckBox styled GridStyleInfo value
		/// </summary>
		/// <param name="oGrid"></param>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		private bool CheckBoxValue( BoundGrid oGrid, int ixRow, int ixCol )
		{
			// Checkbox values are kept as the strings "1" and "0" throughout this class. A null or
			// non-string value reads as unticked.
			return ( oGrid[ ixRow, ixCol ].CellValue as string == "1" );
		}

		// Required to satisfy base class ICellChangeListener set up
		protected override void ResyncToModel()
		{
			// Only the selection grid is resynced. The override for a single grid does nothing, so
			// cell values here come solely from InitCheckboxValues.
			base.ResyncSingleGridToModel( gridReportSelection, true );
		}

		// Required to satisfy base class ICellChangeListener set up
		protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
		}

		// Required to implement ICellChangeListener
		public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{
		}

		/// <summary>
		/// Set all Report Selection checksboxes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSetAll_Click( object sender, EventArgs e )
		{
			// Covers selection rows 3..38, including hidden row 35 (DFR). Its checkbox and
			// preference are changed too, even though the user cannot see it.
			GridSetAll( gridReportSelection, OVRL, WRESPLOT, "1" );
		}

		/// <summary>
		/// Clear all Report Selections checksboxes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClearAll_Click( object sender, EventArgs e )
		{
			// The same range as Set All, writing "0", which SetPreference turns into false for
			// each flag.
			GridSetAll( gridReportSelection, OVRL, WRESPLOT, "0" );
		}

		/// <summary>
		/// Set all Report Content checksboxes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSetAllContent_Click( object sender, EventArgs e )
		{
			// OVRL (3) is used here only as a row number. On the content grid this covers rows 3
			// (CFG) through 10 (ALD), inclusive.
			GridSetAll( gridReportContent, OVRL, ALD, "1" );
		}

		/// <summary>
		/// Clear all Report Content checksboxes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClearAllContent_Click( object sender, EventArgs e )
		{
			// Clears content rows 3..10 and their flags; row 11 (LSR) keeps its current value.
			GridSetAll( gridReportContent, OVRL, ALD, "0" );
		}

		/// <summary>
		/// A method to quickly set/clear the chechboxes   Grid row 2..end is assumed
		/// </summary>
		/// <param name="oGrid"></param>
		/// <param name="iStartRow"></param>
		/// <param name="iEndRow"></param>
		/// <param name="sOption"></param>
		private void GridSetAll( BoundGrid oGrid, int iStartRow, int iEndRow, String sOption )
		{
			// Both ends are inclusive. For each checkbox row, the cell is written first and the
			// matching preference second.
			for ( int ixRow = iStartRow; ixRow <= iEndRow; ixRow++ )
			{
				// Case-insensitive because the enum name "Checkbox" differs in case from the
				// "CheckBox" cell type set in the designer. Rows whose cell is not a checkbox are
				// skipped, and their preferences are left alone.
				if ( oGrid[ ixRow, ITC ].CellType.Equals( EGridBaseStyle.Checkbox.ToString(), StringComparison.InvariantCultureIgnoreCase ) )
				{
					// The value is written as a string, the same "1"/"0" form that CheckBoxValue
					// and InitCheckboxValues use.
					oGrid[ ixRow, ITC ].CellValue = sOption;
					// Called directly so the flag matches the cell here, with no reliance on a
					// cell-change event for the programmatic write.
					SetPreference( oGrid, ixRow, sOption );
				}
			}
		}

		// Track checkbox toggles
		private void gridReportSelection_CurrentCellChanged( object sender, EventArgs e )
		{
			// The grid's current cell is the one the user just changed, and its value is read back
			// through the grid indexer.
			GridCurrentCell gcCurrCell = gridReportSelection.CurrentCell;
			GridStyleInfo oInfo = gridReportSelection[ gcCurrCell.RowIndex, gcCurrCell.ColIndex ];
			// An exact, case-sensitive match against the designer's "CheckBox" type, unlike the
			// case-insensitive test in GridSetAll.
			if ( oInfo.CellType == "CheckBox" )
			{
				// Passes the new "1"/"0" state of the toggled box. Rows without a checkbox
				// (labels, headers) never reach SetPreference.
				SetPreference( gridReportSelection, gcCurrCell.RowIndex, (string)oInfo.CellValue );
			}
		}

		// Track checkbox toggles
		private void gridReportContent_CurrentCellChanged( object sender, EventArgs e )
		{
			GridCurrentCell gcCurrCell = gridReportContent.CurrentCell;
			GridStyleInfo oInfo = gridReportContent[ gcCurrCell.RowIndex, gcCurrCell.ColIndex ];
			// Performs the same checkbox test as the selection handler, through the grid indexer
			// instead of oInfo.
			if ( gridReportContent[ gcCurrCell.RowIndex, gcCurrCell.ColIndex ].CellType == "CheckBox" )
			{
				// Row numbers from this grid are read in SetPreference with the content-grid
				// meaning.
				SetPreference( gridReportContent, gcCurrCell.RowIndex, (string)oInfo.CellValue );
			}
		}

		// Set the appropriate report option value
		private void SetPreference( BoundGrid oGrid, int iRow, String sValue )
		{
			// Only the exact string "1" sets a flag. Null, "0" or any other value clears it.
			bool bSet = ( sValue == "1" );

			// This is a reference comparison. It picks which row table applies, because the same
			// row number means different options in the two grids.
			if ( oGrid == gridReportSelection )
			{
				// Each case maps one selection row to one flag. Rows 1 and 2 and any row number
				// not listed fall to the default case and change nothing.
				switch ( iRow )
				{
					case OVRL: ReportSettings.OverallTests = bSet; break;
                    case EXTN: ReportSettings.ExternalReferenceTests = bSet; break;
					case BSHT: ReportSettings.BushingTests = bSet; break;
					case BHC: ReportSettings.HotCollarTests = bSet; break;
					case CRES: ReportSettings.ContactResistenceTests = bSet ; break;
					case CGRD: ReportSettings.CoreGroundTests = bSet; break;
					case DIAB: ReportSettings.DielectricAbsorptionTests = bSet; break;
					case DRAT: ReportSettings.ObsaroRatioTests = bSet; break;
                    case MTTR: ReportSettings.TurnsRatioTests = bSet; break;
					case IEXT: ReportSettings.ExcitingCurrentTests = bSet; break;
					case IEXP: ReportSettings.IexPlot = bSet; break;
					case INSR: ReportSettings.InsulationResistenceTests = bSet; break;
					case CT:   ReportSettings.CurrentTransformerTests = bSet; break;
					case OUTG: ReportSettings.OutageConditions = bSet; break;
					case DGA: ReportSettings.DGATests = bSet; break;
					case GAST: ReportSettings.GasTests = bSet; break;
					case GASP: ReportSettings.GasSpaceTests = bSet; break;
					case OILQ: ReportSettings.OilQualityTests = bSet; break;
					case WATR: ReportSettings.WaterContentTest = bSet; break;
					case INSF: ReportSettings.InsulationFluidTests = bSet; break;
					case VISU: ReportSettings.VisualInspection = bSet; break;
					case SARR: ReportSettings.SurgeArresterTests = bSet; break;
					case MANWRES: ReportSettings.WindingResistenceTests = bSet; break;
					case LEAK: ReportSettings.LeakageReactanceTests = bSet; break;
					case EMPR: ReportSettings.ElectricMagneticProbeTests = bSet; break;
					case HIPO: ReportSettings.HighPotentialTests = bSet; break;
					case CAPB: ReportSettings.CapBankPlot = bSet; break;
					case CAPR: ReportSettings.CapBankTests = bSet; break;
					case CAPT: ReportSettings.CapacitorTests = bSet; break;
					case RMPL: ReportSettings.RmPlot = bSet; break;
					case LVTR: ReportSettings.LVTTRTests = bSet; break;
					case CCRR: ReportSettings.ConfigContactResistTests = bSet; break;
					// Row 35 is hidden, so this case is reached only through Set All or Clear All
					// on the selection grid.
					case DFRT: ReportSettings.DFRTests = bSet; break;
					case VFPFT: ReportSettings.VFPFTests = bSet; break;
					case WRES: ReportSettings.NewWindingResistanceTests = bSet; break;
					case WRESPLOT: ReportSettings.NewWindingResistancePlot = bSet; break;

					default: break;
				}
				// Returning here keeps the content switch below from also running. Otherwise, for
				// example, row 4 (EXTN) would also set Notes, whose content row is also 4.
				return;
			}

			// Reached for any grid other than gridReportSelection. The row numbers are read with
			// the content-grid meaning here.
			switch ( iRow )
			{
				// Row 3 on the content grid; the content Set All loop starts here because it uses
				// OVRL, which is also 3.
				case CFG: ReportSettings.ConfigurableTests = bSet; break;
                case NOT: ReportSettings.Notes = bSet; break;
				case FRR: ReportSettings.FrankRatings = bSet; break;
				case FRM: ReportSettings.FrankMessages = bSet; break;
				// Stores the tick exactly as shown. A ticked "skip" box stores true, which
				// SetReportOptions later turns into leaving good-rated messages out.
				case SGR: ReportSettings.GoodFrankMessages = bSet; break;
				case MAN: ReportSettings.MainNameplate = bSet; break;
				case ANS: ReportSettings.InstalledAssetNameplate = bSet; break;
				case ALD: ReportSettings.AllNameplates = bSet; break;
				case LSR: ReportSettings.LSR_LFM_Detail = bSet; break;

				// Rows 1 and 2 (banner and header) and any number above 11 are ignored.
				default: break;
			}
		}

		// Initialize the grids with previously selected values
		private void InitCheckboxValues()
		{
			// Overwrites the designer's default "1" in each checkbox cell with the stored flag as
			// "1" or "0". Restore calls this again to refresh the cells.
			gridReportSelection[ OVRL, ITC ].CellValue = ReportSettings.OverallTests ? "1" : "0";
			gridReportSelection[ EXTN, ITC ].CellValue = ReportSettings.ExternalReferenceTests ? "1" : "0";
			gridReportSelection[ BSHT, ITC ].CellValue = ReportSettings.BushingTests ? "1" : "0";
			gridReportSelection[ BHC, ITC ].CellValue = ReportSettings.HotCollarTests ? "1" : "0";
			gridReportSelection[ CRES, ITC ].CellValue = ReportSettings.ContactResistenceTests ? "1" : "0";
			gridReportSelection[ CGRD, ITC ].CellValue = ReportSettings.CoreGroundTests ? "1" : "0";
			gridReportSelection[ DIAB, ITC ].CellValue = ReportSettings.DielectricAbsorptionTests ? "1" : "0";
			gridReportSelection[ DRAT, ITC ].CellValue = ReportSettings.ObsaroRatioTests ? "1" : "0";
			gridReportSelection[ MTTR, ITC ].CellValue = ReportSettings.TurnsRatioTests ? "1" : "0";
			gridReportSelection[ IEXT, ITC ].CellValue = ReportSettings.ExcitingCurrentTests ? "1" : "0";
			gridReportSelection[ IEXP, ITC ].CellValue = ReportSettings.IexPlot ? "1" : "0";
			gridReportSelection[ INSR, ITC ].CellValue = ReportSettings.InsulationResistenceTests ? "1" : "0";
			gridReportSelection[ CT, ITC ].CellValue = ReportSettings.CurrentTransformerTests ? "1" : "0";
			gridReportSelection[ OUTG, ITC ].CellValue = ReportSettings.OutageConditions ? "1" : "0";
			gridReportSelection[ DGA, ITC ].CellValue = ReportSettings.DGATests ? "1" : "0";
			gridReportSelection[ GAST, ITC ].CellValue = ReportSettings.GasTests ? "1" : "0";
			gridReportSelection[ GASP, ITC ].CellValue = ReportSettings.GasSpaceTests ? "1" : "0";
			gridReportSelection[ OILQ, ITC ].CellValue = ReportSettings.OilQualityTests ? "1" : "0";
			gridReportSelection[ WATR, ITC ].CellValue = ReportSettings.WaterContentTest ? "1" : "0";
			gridReportSelection[ INSF, ITC ].CellValue = ReportSettings.InsulationFluidTests ? "1" : "0";
			gridReportSelection[ VISU, ITC ].CellValue = ReportSettings.VisualInspection ? "1" : "0";
			gridReportSelection[ SARR, ITC ].CellValue = ReportSettings.SurgeArresterTests ? "1" : "0";
			// Row 25 is loaded from the older WindingResistenceTests flag; rows 37 and 38 are
			// loaded from the "new" flags below.
			gridReportSelection[MANWRES, ITC].CellValue = ReportSettings.WindingResistenceTests ? "1" : "0";
			gridReportSelection[ LEAK, ITC ].CellValue = ReportSettings.LeakageReactanceTests ? "1" : "0";
			gridReportSelection[ EMPR, ITC ].CellValue = ReportSettings.ElectricMagneticProbeTests ? "1" : "0";
			gridReportSelection[ HIPO, ITC ].CellValue = ReportSettings.HighPotentialTests ? "1" : "0";
			gridReportSelection[ CAPB, ITC ].CellValue = ReportSettings.CapBankPlot ? "1" : "0";
			gridReportSelection[ CAPR, ITC ].CellValue = ReportSettings.CapBankTests ? "1" : "0";
			gridReportSelection[ CAPT, ITC ].CellValue = ReportSettings.CapacitorTests ? "1" : "0";
			gridReportSelection[ RMPL, ITC ].CellValue = ReportSettings.RmPlot ? "1" : "0";
			gridReportSelection[ LVTR, ITC ].CellValue = ReportSettings.LVTTRTests ? "1" : "0";
			gridReportSelection[ WRES, ITC ].CellValue = ReportSettings.NewWindingResistanceTests ? "1" : "0";
			gridReportSelection[ WRESPLOT, ITC ].CellValue = ReportSettings.NewWindingResistancePlot ? "1" : "0";
			// The hidden DFR row is loaded too, so a later Save writes its stored value back
			// unchanged.
			gridReportSelection[ DFRT, ITC ].CellValue = ReportSettings.DFRTests ? "1" : "0";
			gridReportSelection[ VFPFT, ITC ].CellValue = ReportSettings.VFPFTests ? "1" : "0";
			gridReportSelection[ CCRR, ITC ].CellValue = ReportSettings.ConfigContactResistTests ? "1" : "0";

			// Content rows 3..11 are loaded, including the LSR row that the content Set All and
			// Clear All skip.
			gridReportContent[ CFG, ITC ].CellValue = ReportSettings.ConfigurableTests ? "1" : "0";
			gridReportContent[ NOT, ITC ].CellValue = ReportSettings.Notes ? "1" : "0";
			gridReportContent[ FRR, ITC ].CellValue = ReportSettings.FrankRatings ? "1" : "0";
			gridReportContent[ FRM, ITC ].CellValue = ReportSettings.FrankMessages ? "1" : "0";
			gridReportContent[ SGR, ITC ].CellValue = ReportSettings.GoodFrankMessages ? "1" : "0";
			gridReportContent[ MAN, ITC ].CellValue = ReportSettings.MainNameplate ? "1" : "0";
			gridReportContent[ ANS, ITC ].CellValue = ReportSettings.InstalledAssetNameplate ? "1" : "0";
			gridReportContent[ ALD, ITC ].CellValue = ReportSettings.AllNameplates ? "1" : "0";
			gridReportContent[ LSR, ITC ].CellValue = ReportSettings.LSR_LFM_Detail ? "1" : "0";
		}

		// Handle Save... button
		private void btnSaveSettings_Click( object sender, EventArgs e )
		{
			// Constructed with true here and with false in the Restore handler; the dialog class
			// handles the difference.
			ReportSettingsDialog oSaveRestoreDialog = new ReportSettingsDialog( true );
			// Modal. The dialog result is not examined; whether anything is saved depends only on
			// the FileName read below.
			oSaveRestoreDialog.ShowDialog( this );
			string sDescription = oSaveRestoreDialog.Description;
			string sFileName = oSaveRestoreDialog.FileName;
			// Description and FileName are read before Dispose, because the dialog is not used
			// after this line.
			oSaveRestoreDialog.Dispose();

			// Make sure we got a file name
			if ( string.IsNullOrWhiteSpace( sFileName ) )
			{
				// A blank or missing file name ends the save without writing anything.
				return;
			}

			// Allocate an object to hold settings
			ReportContentPreferences oSettings = new ReportContentPreferences();

			// Save description for future reference
			oSettings.sDescription = sDescription;

			// Copy the current report settings from GUI
			SetSettings( oSettings );

			// Remove previous instance, if any
			if ( File.Exists( sFileName ) )
			{
				File.Delete( sFileName );
			}

			// Serialize the configuration file
			BinaryFormatter oFormatter = new BinaryFormatter();
			// FileMode.Create creates the file or truncates an existing one.
			using ( FileStream outStream = new FileStream( sFileName, FileMode.Create, FileAccess.Write ) )
			{
				oFormatter.Serialize( outStream, oSettings );
			}
		}

		// Handle Restore... button
		private void btnRestoreSettings_Click( object sender, EventArgs e )
		{
			// Same dialog class as Save. A blank file name from it cancels the restore below.
			ReportSettingsDialog oSaveRestoreDialog = new ReportSettingsDialog( false );
			oSaveRestoreDialog.ShowDialog( this );
			string Description = oSaveRestoreDialog.Description;
			string FileName = oSaveRestoreDialog.FileName;
			oSaveRestoreDialog.Dispose();

			// Make sure we got a file name
			if ( string.IsNullOrWhiteSpace( FileName ) )
			{
				return;
			}

			// Deserialize the configuration file, accepting only the settings types
			BinaryFormatter oFormatter = new BinaryFormatter();
			// Restricts which types the file may instantiate; see ReportSettingsBinder.
			oFormatter.Binder = new ReportSettingsBinder();
			// ReportContentPreferences is a reference type here, since it starts as null.
			ReportContentPreferences oSettings = null;
			using ( FileStream inStream = new FileStream( FileName, FileMode.Open, FileAccess.Read ))
			{
				// A missing file, a rejected type or a root object of another type throws out of
				// this handler. In that case GetSettings is never reached, so the preferences and
				// the grid keep their current values.
				oSettings = (ReportContentPreferences)oFormatter.Deserialize( inStream );
			}

			// Apply new settings to GUI
			GetSettings( oSettings );
		}

		// Limits deserialization to the settings data model and simple values
		private sealed class ReportSettingsBinder : SerializationBinder
		{
			/// <summary>
			/// Only types from the assembly that defines ReportContentPreferences, primitive types
			/// and string can be bound. Anything else, such as decimal, DateTime or a type that
			/// cannot be resolved (GetType returns null), throws SerializationException, which
			/// stops the whole deserialization.
			/// </summary>
			public override Type BindToType( string assemblyName, string typeName )
			{
				// throwOnError is false, so a name that cannot be resolved gives null instead of
				// an exception. For example, a string field arrives as System.String and passes as
				// string, and an int field arrives as System.Int32 and passes as a primitive.
				Type oType = Type.GetType( typeName + ", " + assemblyName, false );
				if ( oType != null &&
					( oType.Assembly == typeof( ReportContentPreferences ).Assembly || oType.IsPrimitive || oType == typeof( string ) ) )
				{
					return oType;
				}
				// The message carries the rejected type name, and the exception ends the
				// Deserialize call in the Restore handler.
				throw new SerializationException( "Unexpected type in report settings file: " + typeName );
			}
		}

		// Set current GUI values from current report settings
		private void SetSettings( ReportContentPreferences oSettings )
		{
			// Copies into oSettings from the live preferences, which the toggle handlers keep
			// equal to the boxes on screen.
			oSettings.Copy( ReportSettings );
		}

		// Set GUI from current report settings
		private void GetSettings( ReportContentPreferences oSettings )
		{
			// Copies into the object taken from the session preferences in the constructor, so the
			// restored values become the live preferences, not only what this panel shows.
			ReportSettings.Copy( oSettings );
			// Copying alone leaves the boxes showing the old state. This pushes the restored flags
			// back into the grid cells.
			InitCheckboxValues();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is disposed here; the grids and buttons are
			// in Controls and are handled by the base Dispose.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. The checkbox ranges cover selection rows 3..38 (as 3..4, 5..36 and
		/// 37..38) and content rows 3..11, each with a default value of "1". InitializeLiterals
		/// replaces the labels, which begin with '$'. The row counts 38 and 11 must cover the row
		/// constants, and the grid sizes 401x875 and 444x331 feed the DoLayout positions.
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
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.gridReportSelection = new Obsaro.UI.Grid.BoundGrid();
			this.btnClearAll = new System.Windows.Forms.Button();
			this.gridReportContent = new Obsaro.UI.Grid.BoundGrid();
			this.btnSetAllContent = new System.Windows.Forms.Button();
			this.btnSetAll = new System.Windows.Forms.Button();
			this.btnClearAllContent = new System.Windows.Forms.Button();
			this.btnSaveSettings = new System.Windows.Forms.Button();
			this.btnRestoreSettings = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridReportSelection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridReportContent)).BeginInit();
			this.SuspendLayout();
			// 
			// gridReportSelection
			// 
			this.gridReportSelection.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.gridReportSelection.ClickedOnDisabledCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior)((Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.RaisePanelSelected | Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.AllowCellExit)));
			this.gridReportSelection.ColCount = 3;
			this.gridReportSelection.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 242),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 76)});
			this.gridReportSelection.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 3)});
			this.gridReportSelection.DefaultColWidth = 100;
			this.gridReportSelection.DefaultRowHeight = 23;
			this.gridReportSelection.Font = new System.Drawing.Font("Tahoma", 9F);
			this.gridReportSelection.ForceGridToExactSize = false;
			this.gridReportSelection.ForceVerticalFitToParent = false;
			this.gridReportSelection.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridReportSelection.HighlightFrozenLine = false;
			this.gridReportSelection.HMargin = 10;
			this.gridReportSelection.HorizontalThumbTrack = true;
			this.gridReportSelection.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridReportSelection.HScrollPixel = true;
			this.gridReportSelection.Location = new System.Drawing.Point(41, 26);
			this.gridReportSelection.MaxRows = -1;
			this.gridReportSelection.Name = "gridReportSelection";
			// 
			// 
			// 
			this.gridReportSelection.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gridReportSelection.Properties.MarkColHeader = false;
			this.gridReportSelection.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
			gridRangeStyle1.StyleInfo.Font.Bold = false;
			gridRangeStyle1.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle1.StyleInfo.Font.Italic = false;
			gridRangeStyle1.StyleInfo.Font.Size = 9F;
			gridRangeStyle1.StyleInfo.Font.Strikeout = false;
			gridRangeStyle1.StyleInfo.Font.Underline = false;
			gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
			gridRangeStyle2.StyleInfo.Font.Bold = false;
			gridRangeStyle2.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle2.StyleInfo.Font.Italic = false;
			gridRangeStyle2.StyleInfo.Font.Size = 9F;
			gridRangeStyle2.StyleInfo.Font.Strikeout = false;
			gridRangeStyle2.StyleInfo.Font.Underline = false;
			gridRangeStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
			gridRangeStyle3.StyleInfo.Font.Bold = false;
			gridRangeStyle3.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle3.StyleInfo.Font.Italic = false;
			gridRangeStyle3.StyleInfo.Font.Size = 9F;
			gridRangeStyle3.StyleInfo.Font.Strikeout = false;
			gridRangeStyle3.StyleInfo.Font.Underline = false;
			gridRangeStyle3.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle5.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle5.StyleInfo.Text = "$Report Selection Options";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.Text = "$Screen";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle7.StyleInfo.Text = "$Test Data";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle8.StyleInfo.Text = "$Overall Tests";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3);
			gridRangeStyle9.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle9.StyleInfo.CellType = "CheckBox";
			gridRangeStyle9.StyleInfo.Enabled = true;
			gridRangeStyle9.StyleInfo.Text = "1";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle10.StyleInfo.Text = "$External Reference Tests";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
			gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle11.StyleInfo.Text = "$Bushing Tests";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 36, 3);
			gridRangeStyle12.StyleInfo.CellType = "CheckBox";
			gridRangeStyle12.StyleInfo.Enabled = true;
			gridRangeStyle12.StyleInfo.Text = "1";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
			gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle13.StyleInfo.Text = "$Bushing Hot Collar Tests";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
			gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle14.StyleInfo.Text = "$Contact Resistance Tests";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
			gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle15.StyleInfo.Text = "$Core Ground Tests";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
			gridRangeStyle16.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle16.StyleInfo.Text = "$Dialectric Absorption Tests";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
			gridRangeStyle17.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle17.StyleInfo.Text = "$Obsaro Ratio";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
			gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle18.StyleInfo.Text = "$Manual Turns Ratio";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
			gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle19.StyleInfo.Text = "$Excitation";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
			gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle20.StyleInfo.Text = "$Exciting Current Plot";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
			gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle21.StyleInfo.Text = "$Insulation Resistance Tests";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
			gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle22.StyleInfo.Text = "$CT Tests";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 2);
			gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle23.StyleInfo.Text = "$Outage Conditions Tests";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 2);
			gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle24.StyleInfo.Text = "$Dissolved Gas Analysis";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 2);
			gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle25.StyleInfo.Text = "$Gas Test";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 2);
			gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle26.StyleInfo.Text = "$Gas Space Test";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 2);
			gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle27.StyleInfo.Text = "$Oil Quality";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 2);
			gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle28.StyleInfo.Text = "$Water ContentTest";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 2);
			gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle29.StyleInfo.Text = "$Insulating Fluid Test";
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(23, 2);
			gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle30.StyleInfo.Text = "$Visual Tests";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(24, 2);
			gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle31.StyleInfo.Text = "$Surge Arrester Tests";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(25, 2);
			gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle32.StyleInfo.Text = "$Winding Resistance Tests";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(26, 2);
			gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle33.StyleInfo.Text = "$Leakage Reactance Tests";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(27, 2);
			gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle34.StyleInfo.Text = "$Electromagnetic Probe Tests";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(28, 2);
			gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle35.StyleInfo.Text = "$High Potential Tests";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(29, 2);
			gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle36.StyleInfo.Text = "$Capacitor Bank Plot";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(30, 2);
			gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle37.StyleInfo.Text = "$Capacitor Bank Tests";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(31, 2);
			gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle38.StyleInfo.Text = "$Capacitor Tests";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(32, 2);
			gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle39.StyleInfo.Text = "$Rotating Machinery Plot";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(33, 2);
			gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle40.StyleInfo.Text = "$LVTTR";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(34, 2);
			gridRangeStyle41.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle41.StyleInfo.Text = "$Configurable Contact Resistance Tests";
			gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(35, 2);
			gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle42.StyleInfo.Text = "$DFR Tests";
			gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(36, 2);
			gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle43.StyleInfo.Text = "$VFPF Tests";
			gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(37, 2);
			gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle44.StyleInfo.Text = "$Winding Resistance Tests";
			gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(37, 3, 38, 3);
			gridRangeStyle45.StyleInfo.CellType = "CheckBox";
			gridRangeStyle45.StyleInfo.Text = "1";
			gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(38, 2);
			gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle46.StyleInfo.Text = "$Winding Resistance Plot";
			this.gridReportSelection.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle46});
			this.gridReportSelection.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColumnsBestFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExtendLastCol)));
			this.gridReportSelection.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gridReportSelection.RowCount = 38;
			this.gridReportSelection.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 43)});
			this.gridReportSelection.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValueAndRange;
			this.gridReportSelection.Size = new System.Drawing.Size(401, 875);
			this.gridReportSelection.SizingParent = this;
			this.gridReportSelection.SmartSizeBox = false;
			this.gridReportSelection.TabIndex = 0;
			this.gridReportSelection.ThemesEnabled = true;
			this.gridReportSelection.UseNewLayoutApproach = false;
			this.gridReportSelection.UseRightToLeftCompatibleTextBox = true;
			this.gridReportSelection.VerticalThumbTrack = true;
			this.gridReportSelection.VMargin = 10;
			this.gridReportSelection.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridReportSelection.VScrollPixel = true;
			this.gridReportSelection.WatermarkString = null;
			this.gridReportSelection.WrapByColumns = false;
			// 
			// btnClearAll
			// 
			this.btnClearAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.btnClearAll.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
			this.btnClearAll.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnClearAll.Location = new System.Drawing.Point(481, 489);
			this.btnClearAll.Name = "btnClearAll";
			this.btnClearAll.Size = new System.Drawing.Size(110, 23);
			this.btnClearAll.TabIndex = 1;
			this.btnClearAll.Text = "$Clear All";
			this.btnClearAll.UseVisualStyleBackColor = false;
			// 
			// gridReportContent
			// 
			this.gridReportContent.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.gridReportContent.ClickedOnDisabledCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior)((Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.RaisePanelSelected | Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.AllowCellExit)));
			this.gridReportContent.ColCount = 3;
			this.gridReportContent.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 292),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 75)});
			this.gridReportContent.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 3)});
			this.gridReportContent.DefaultColWidth = 100;
			this.gridReportContent.DefaultRowHeight = 23;
			this.gridReportContent.Font = new System.Drawing.Font("Tahoma", 9F);
			this.gridReportContent.ForceGridToExactSize = false;
			this.gridReportContent.ForceVerticalFitToParent = false;
			this.gridReportContent.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridReportContent.HighlightFrozenLine = false;
			this.gridReportContent.HMargin = 10;
			this.gridReportContent.HorizontalThumbTrack = true;
			this.gridReportContent.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridReportContent.HScrollPixel = true;
			this.gridReportContent.Location = new System.Drawing.Point(481, 26);
			this.gridReportContent.MaxRows = -1;
			this.gridReportContent.Name = "gridReportContent";
			// 
			// 
			// 
			this.gridReportContent.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gridReportContent.Properties.MarkColHeader = false;
			this.gridReportContent.Properties.MarkRowHeader = false;
			gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
			gridRangeStyle47.StyleInfo.Font.Bold = false;
			gridRangeStyle47.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle47.StyleInfo.Font.Italic = false;
			gridRangeStyle47.StyleInfo.Font.Size = 9F;
			gridRangeStyle47.StyleInfo.Font.Strikeout = false;
			gridRangeStyle47.StyleInfo.Font.Underline = false;
			gridRangeStyle47.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
			gridRangeStyle48.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(3);
			gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle50.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle50.StyleInfo.Text = "$Report Content Options";
			gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle51.StyleInfo.Text = "$Option";
			gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle53.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle53.StyleInfo.Text = "$Include Configurable Tests";
			gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
			gridRangeStyle54.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle54.StyleInfo.CellType = "CheckBox";
			gridRangeStyle54.StyleInfo.Enabled = true;
			gridRangeStyle54.StyleInfo.Text = "1";
			gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle55.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle55.StyleInfo.Text = "$Include Notes";
			gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 6, 3);
			gridRangeStyle56.StyleInfo.CellType = "CheckBox";
			gridRangeStyle56.StyleInfo.Enabled = true;
			gridRangeStyle56.StyleInfo.Text = "1";
			gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
			gridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle57.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle57.StyleInfo.Text = "$Include FRANK Ratings";
			gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
			gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle58.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle58.StyleInfo.Text = "$Include FRANK Messages";
			gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
			gridRangeStyle59.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle59.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle59.StyleInfo.Text = "$Skip Messages with \"Good\" Ratings";
			gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3);
			gridRangeStyle60.StyleInfo.CellType = "CheckBox";
			gridRangeStyle60.StyleInfo.Enabled = true;
			gridRangeStyle60.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle60.StyleInfo.Text = "1";
			gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
			gridRangeStyle61.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle61.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle61.StyleInfo.Text = "$Include Main Apparatus Nameplate";
			gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
			gridRangeStyle62.StyleInfo.CellType = "CheckBox";
			gridRangeStyle62.StyleInfo.Enabled = true;
			gridRangeStyle62.StyleInfo.Text = "1";
			gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
			gridRangeStyle63.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle63.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle63.StyleInfo.Text = "$Include Installed Asset Nameplate Summaries (e.g. surge arresters, bushing)";
			gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
			gridRangeStyle64.StyleInfo.CellType = "CheckBox";
			gridRangeStyle64.StyleInfo.Enabled = true;
			gridRangeStyle64.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle64.StyleInfo.Text = "1";
			gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
			gridRangeStyle65.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle65.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle65.StyleInfo.Text = "$Show All Details";
			gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3);
			gridRangeStyle66.StyleInfo.CellType = "CheckBox";
			gridRangeStyle66.StyleInfo.Enabled = true;
			gridRangeStyle66.StyleInfo.Text = "1";
			gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
			gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle67.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle67.StyleInfo.Text = "$Line Sync Reversal and Line Frequency Modulation Details";
			gridRangeStyle67.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Left;
			gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3);
			gridRangeStyle68.StyleInfo.CellType = "CheckBox";
			gridRangeStyle68.StyleInfo.Text = "1";
			this.gridReportContent.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64,
            gridRangeStyle65,
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68});
			this.gridReportContent.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColumnsBestFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExtendLastCol)));
			this.gridReportContent.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gridReportContent.RowCount = 11;
			this.gridReportContent.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 43),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(9, 36),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(11, 41)});
			this.gridReportContent.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValueAndRange;
			this.gridReportContent.Size = new System.Drawing.Size(444, 331);
			this.gridReportContent.SizingParent = this;
			this.gridReportContent.SmartSizeBox = false;
			this.gridReportContent.TabIndex = 3;
			this.gridReportContent.ThemesEnabled = true;
			this.gridReportContent.UseNewLayoutApproach = false;
			this.gridReportContent.UseRightToLeftCompatibleTextBox = true;
			this.gridReportContent.VerticalThumbTrack = true;
			this.gridReportContent.VMargin = 10;
			this.gridReportContent.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridReportContent.VScrollPixel = true;
			this.gridReportContent.WatermarkString = null;
			this.gridReportContent.WrapByColumns = false;
			// 
			// btnSetAllContent
			// 
			this.btnSetAllContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.btnSetAllContent.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
			this.btnSetAllContent.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnSetAllContent.Location = new System.Drawing.Point(614, 460);
			this.btnSetAllContent.Name = "btnSetAllContent";
			this.btnSetAllContent.Size = new System.Drawing.Size(110, 23);
			this.btnSetAllContent.TabIndex = 4;
			this.btnSetAllContent.Text = "$Set All";
			this.btnSetAllContent.UseVisualStyleBackColor = false;
			// 
			// btnSetAll
			// 
			this.btnSetAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.btnSetAll.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
			this.btnSetAll.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnSetAll.Location = new System.Drawing.Point(481, 460);
			this.btnSetAll.Name = "btnSetAll";
			this.btnSetAll.Size = new System.Drawing.Size(110, 23);
			this.btnSetAll.TabIndex = 5;
			this.btnSetAll.Text = "$Set All";
			this.btnSetAll.UseVisualStyleBackColor = false;
			// 
			// btnClearAllContent
			// 
			this.btnClearAllContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.btnClearAllContent.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
			this.btnClearAllContent.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnClearAllContent.Location = new System.Drawing.Point(614, 489);
			this.btnClearAllContent.Name = "btnClearAllContent";
			this.btnClearAllContent.Size = new System.Drawing.Size(110, 23);
			this.btnClearAllContent.TabIndex = 6;
			this.btnClearAllContent.Text = "$Clear All";
			this.btnClearAllContent.UseVisualStyleBackColor = false;
			// 
			// btnSaveSettings
			// 
			this.btnSaveSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSaveSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.btnSaveSettings.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
			this.btnSaveSettings.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnSaveSettings.Location = new System.Drawing.Point(515, 368);
			this.btnSaveSettings.Name = "btnSaveSettings";
			this.btnSaveSettings.Size = new System.Drawing.Size(147, 23);
			this.btnSaveSettings.TabIndex = 7;
			this.btnSaveSettings.Text = "$Save Settings";
			this.btnSaveSettings.UseVisualStyleBackColor = false;
			// 
			// btnRestoreSettings
			// 
			this.btnRestoreSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnRestoreSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.btnRestoreSettings.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
			this.btnRestoreSettings.ForeColor = System.Drawing.Color.DarkBlue;
			this.btnRestoreSettings.Location = new System.Drawing.Point(692, 368);
			this.btnRestoreSettings.Name = "btnRestoreSettings";
			this.btnRestoreSettings.Size = new System.Drawing.Size(147, 23);
			this.btnRestoreSettings.TabIndex = 8;
			this.btnRestoreSettings.Text = "$Restore Settings";
			this.btnRestoreSettings.UseVisualStyleBackColor = false;
			// 
			// ReportContentPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnRestoreSettings);
			this.Controls.Add(this.btnSaveSettings);
			this.Controls.Add(this.btnClearAllContent);
			this.Controls.Add(this.btnSetAll);
			this.Controls.Add(this.btnSetAllContent);
			this.Controls.Add(this.gridReportContent);
			this.Controls.Add(this.btnClearAll);
			this.Controls.Add(this.gridReportSelection);
			this.Name = "ReportContentPanel";
			this.Size = new System.Drawing.Size(1280, 883);
			this.Controls.SetChildIndex(this.gridReportSelection, 0);
			this.Controls.SetChildIndex(this.btnClearAll, 0);
			this.Controls.SetChildIndex(this.gridReportContent, 0);
			this.Controls.SetChildIndex(this.btnSetAllContent, 0);
			this.Controls.SetChildIndex(this.btnSetAll, 0);
			this.Controls.SetChildIndex(this.btnClearAllContent, 0);
			this.Controls.SetChildIndex(this.btnSaveSettings, 0);
			this.Controls.SetChildIndex(this.btnRestoreSettings, 0);
			((System.ComponentModel.ISupportInitialize)(this.gridReportSelection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridReportContent)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
