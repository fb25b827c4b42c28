/*
 * Shows and edits a motor winding resistance test in two stacked grids: an instrument grid for
 * manufacturer, model, serial number and conductor material, and a test grid with one rotor row
 * and up to six winding rows. OnLoad configures both grids and their header texts. ResyncToModel
 * fetches the model and binds the cells to the test, its rows and its instrument, passing the
 * panel itself as the cell listener. When a bound cell is edited, CellChanged recalculates the
 * results through a new test plan if a resistance, temperature or conductor value changed. It then
 * notifies the model and, after a recalculation, autosaves.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
   using System;
   using System.Windows.Forms;
   using System.ComponentModel;

   using Obsaro.UI.Grid;
   using Obsaro.SFRA6DataModel;
   using BelreLio;
   using Obsaro.ObsaroTestAssistant.LocalizedStrings;
   using Obsaro.ObsaroTestAssistant.Test;


   /// <summary>
   /// ICellChangeListener is what the bindings rely on: every Set*Binding call passes this panel,
   /// so edits to those cells arrive in CellChanged.
   /// </summary>
   public class RMWindingResistancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
   {
      #region Grid Rows and Columns
      /// <summary>
      /// Row and column indexes for gridTests, matching the designer layout. Row 6 is a hidden
      /// 5-pixel spacer. Several column constants share an index (1, 4, 9) because they label
      /// different rows.
      /// </summary>
      protected const int RROTORDATA = 5;
      /// <summary>
      /// Rows 8 to 13 are the six winding rows; the designer gives them the row numbers 2 to 7 and
      /// the labels A, B, C, A', B', C' in that order.
      /// </summary>
      protected const int RWINDINGSDATA1 = 8;
      protected const int RWINDINGSDATA2 = 9;
      protected const int RWINDINGSDATA3 = 10;
      protected const int RWINDINGSDATA4 = 11;
      protected const int RWINDINGSDATA5 = 12;
      protected const int RWINDINGSDATA6 = 13;
      protected const int RBANR = 1;
      protected const int RHDR1 = 2;
      protected const int RHDR2 = 3;
      protected const int RROTORHDR = 4;
      protected const int RWINDINGSHDR = 7;
      /// <summary>
      /// Banner and group header texts all go in column 1, and the designer's covered ranges
      /// stretch them across the row.
      /// </summary>
      protected const int CBANR = 1;
      protected const int CCONN = 1;
      protected const int CINPT = 4;
      protected const int CRATINGS = 9;
      protected const int CNUMS = 1;
      protected const int CPHASE = 2;
      protected const int CTEMP = 4;
      protected const int CMOHMS = 5;
      protected const int CMOHMS25C = 6;
      protected const int CCORRFACTOR = 7;
      /// <summary>
      /// The expert-system header sits in column 9, the same column where the ratings cells start.
      /// </summary>
      protected const int CEXPSYS = 9;
      protected const int CEXBUTTON = 10;
      protected const int CTESTRATEING = 11;
      protected const int CTESTRICON = 12;
      protected const int CNOTES = 14;
      protected const int CNOTESBUTTON = 15;
      /// <summary>
      /// Indexes for gridTestInstruments: banner, header and the single data row.
      /// </summary>
      protected const int RIBANNER = 1;
      protected const int RIHDR = 2;
      protected const int RIDATA = 3;
      /// <summary>
      /// CCONDUCTOR is the one non-text instrument column; the designer makes cell (3, 4) a
      /// ComboBox.
      /// </summary>
      protected const int CIMFG = 1;
      protected const int CIMODEL = 2;
      protected const int CISERIALNUMBER = 3;
      protected const int CCONDUCTOR = 4;
      #endregion

      /// <summary>
      /// Container for required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// InitializeComponent must run first so the grids exist before the panel docks to fill its
      /// parent.
      /// </summary>
      public RMWindingResistancePanel() : base()
      {
         InitializeComponent();
         this.Dock = DockStyle.Fill;
      }
      
      /// <summary>
      /// The grids are configured before their literals are written and their banners expanded, and
      /// base.OnLoad runs last, so Load event handlers see finished grids.
      /// </summary>
      protected override void OnLoad( EventArgs e )
      {
         InitializeGrid();
         InitializeGridLiterals();
         ExpandTableBanners(new StyledGrid[] { gridTestInstruments });
         ExpandTableBanners(new StyledGrid[] { gridTests });
         // The run button stays disabled because results are recalculated from CellChanged on each
         // relevant edit instead.
         SetRunButtonEnabled(false);
         base.OnLoad(e);
      }

      /// <summary>
      /// The base layout runs first, then the instrument grid is stacked above the tests grid on
      /// every layout pass.
      /// </summary>
      protected override void OnLayout(LayoutEventArgs e)
      {
         base.OnLayout(e);
         DoNewLayoutTwoStackedGrids(gridTestInstruments, gridTests);
      }

      /// <summary>
      /// The model is fetched again from DtaDispatcher before either grid is rebound.
      /// </summary>
      protected override void ResyncToModel()
      {
         // Later calls to GetRMWindingResistanceTest, including those from CalculateResults, read
         // this refreshed model.
         base.m_oModel = DtaDispatcher.Model;
         // Passing true keeps the current column widths while rebinding.
         base.ResyncSingleGridToModel(gridTests, true);
         base.ResyncSingleGridToModel(gridTestInstruments, true);
      }
      /// <summary>
      /// Grids other than these two are ignored.
      /// </summary>
      protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
      {
         // Grids are matched by reference, so each grid keeps its own binding routine.
         if (oGrid == gridTests)
            ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
         else if (oGrid == gridTestInstruments)
            ResyncInstrumentGridToModel(oGrid, bPreserveColumnWidths);
      }
      /// <summary>
      /// Phase labels come from session preferences and replace the fixed A/B/C texts set in the
      /// designer. Prime rows use the same phase text through the Prime format string.
      /// </summary>
      private void ResyncTestGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
      {
         oGrid[RWINDINGSDATA1, CPHASE].Text = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA);
         oGrid[RWINDINGSDATA2, CPHASE].Text = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB);
         oGrid[RWINDINGSDATA3, CPHASE].Text = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC);
         oGrid[RWINDINGSDATA4, CPHASE].Text = string.Format(LocalizedStrings.SR.RMWindingResistance_Prime, Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA));
         oGrid[RWINDINGSDATA5, CPHASE].Text = string.Format(LocalizedStrings.SR.RMWindingResistance_Prime, Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB));
         oGrid[RWINDINGSDATA6, CPHASE].Text = string.Format(LocalizedStrings.SR.RMWindingResistance_Prime, Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC));

         // The same test object supplies both the rotor row and the winding rows.
         RMWindingResistanceTest oTest = m_oModel.GetRMWindingResistanceTest();
         
         // The rotor row always goes to row 5, separate from the winding list.
         BindOneWRTestRow(RROTORDATA, oTest.RotorTestRow, oGrid);

         // Winding rows are bound in the order of TestRows, starting at row 8. The designer lays
         // out only rows 8 to 13 (RowCount is 13), labelled A, B, C, A', B', C'. The list order
         // must match those labels, and at most six rows fit.
         int ixRow = RWINDINGSDATA1;
         // If TestRows holds fewer than six rows, the remaining winding rows still get phase
         // labels but are not bound in this pass.
         foreach ( RMWindingResistenceTestRow oRow in oTest.TestRows )
         {
            this.BindOneWRTestRow(ixRow, oRow, oGrid);
            ixRow++;
         }
      }

      /// <summary>
      /// Only sDataMember is read. It must match the member names given to SetDecimalBinding and
      /// SetEnumBinding, or an edit will not trigger a recalculation.
      /// </summary>
      public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
      {
         // bIsRun tells NotifyModelChanged whether derived values were recalculated.
         bool bIsRun = false;

         // Only edits to these three members change the 25 °C results. Edits to the instrument's
         // text fields still notify the model but are not recalculated or autosaved.
         if( sDataMember == "mOhms"
         ||  sDataMember == "Conductor"
         ||  sDataMember == "Temperature")
         {
            // Recalculation runs before NotifyModelChanged and AutoSave, so both see the updated
            // derived values.
            CalculateResults();
            bIsRun = true;
         }

         NotifyModelChanged(bIsRun);

         if (bIsRun)
         {
            KbRun();
            // Saving happens only for edits that triggered a recalculation.
            DtaDispatcher.AutoSave();
         }
      }
      /// <summary>
      /// KbRun has an empty body; CellChanged calls it after each recalculation, before the
      /// autosave.
      /// </summary>
      public void KbRun()
      {
      }

      #region Initialize Controls and Layout

      /// <summary>
      /// BeginUpdate and EndUpdate(false) wrap each grid's settings so they are applied as one
      /// batch.
      /// </summary>
      private void InitializeGrid()
      {
         gridTestInstruments.BeginUpdate();
         // Hides the header row 0 and header column 0.
         gridTestInstruments.HideRows[0] = gridTestInstruments.HideCols[0] = true;
         // This overrides the designer's ForceGridToExactSize = false for the instrument grid.
         gridTestInstruments.ForceGridToExactSize = true;
         gridTestInstruments.EndUpdate(false);

         gridTests.BeginUpdate();
         gridTests.HideRows[0] = gridTests.HideCols[0] = true;
         // This overrides the designer's UseNewLayoutApproach = false for the tests grid.
         gridTests.UseNewLayoutApproach = true;
         // Freezes rows 1 to 4 (banner, two header rows, rotor header) so they stay in view while
         // scrolling. The rotor data row is the first row that scrolls. Row 0 is hidden.
         gridTests.Rows.FrozenCount = RROTORDATA - 1;

         // Ratings cells start at column 9, and the inline notes start at column 14 with the
         // button in column 15.
         ConfigureRatingsColumns(gridTests, CRATINGS, false);
         ConfigureInlineNotesCells( gridTests, CNOTES );

         gridTests.EndUpdate(false);
      }
      /// <summary>
      /// These assignments overwrite the texts set in InitializeComponent with localized strings,
      /// so this has to run after InitializeComponent.
      /// </summary>
      private void InitializeGridLiterals()
      {
         // Instruments grid
         gridTestInstruments[RIBANNER, 1].Text = SR.RMDielectricAbs_TestInstrumentBanner;
         // The manufacturer, model and serial-number headers reuse the dielectric-absorption
         // strings, so changing those strings changes both panels.
         gridTestInstruments[RIHDR, CIMFG].Text = SR.RMDielectricAbs_TestInstrumentMfg;
         gridTestInstruments[RIHDR, CIMODEL].Text = SR.RMDielectricAbs_TestInstrumentModel;
         gridTestInstruments[RIHDR, CISERIALNUMBER].Text = SR.RMDielectricAbs_TestInstrumentSN;
         gridTestInstruments[RIHDR, CCONDUCTOR].Text = SR.RMWindingResistance_Conductor;

         // Tests grid
         gridTests[RBANR,CBANR].Text = SR.RMWindingResistance_Banner;
         // The rotor section header also reuses the dielectric-absorption string.
         gridTests[RROTORHDR, CBANR].Text = SR.RMDielectricAbs_RotorBanner;
         gridTests[RWINDINGSHDR, CBANR].Text = SR.RMWindingResistance_Windings;

         gridTests[RHDR1,CCONN].Text = SR.TestPlanOverall_Connections;
         gridTests[RHDR1, CINPT].Text = SR.RMDielectricAbs_TestData;
         gridTests[RHDR1, CRATINGS].Text = SR.Rtgs_Title;

         gridTests[RHDR2, CNUMS].Text = SR.TestPlanOverall_Num;
         gridTests[RHDR2, CPHASE].Text = SR.RMWindingResistance_Phase;
         gridTests[RHDR2, CTEMP].Text = SR.RMWindingResistance_Temp;
         gridTests[RHDR2, CMOHMS].Text = SR.RMWindingResistance_mOhms;
         gridTests[RHDR2, CMOHMS25C].Text = SR.RMWindingResistance_mOhm25C;
         gridTests[RHDR2, CCORRFACTOR].Text = SR.TestPlanOverall_CorrFactor;
         // The expert-system headers are placed from row 2, column 9.
         InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, gridTests, false);

         InitNoteHeaderLiteral(RHDR1, CNOTES, gridTests);
      }
      #endregion
      
      /// <summary>
      /// Binds one test row to grid row iRow. The 25 °C value and the correction factor are
      /// derived, so their cells are styled read-only. Display formats are 0.0 for temperature,
      /// 0.000 for both resistances and 0.00 for the factor.
      /// </summary>
      private void BindOneWRTestRow( int iRow, RMWindingResistenceTestRow oTestRow, BoundGrid oGrid )
      {
         // The derived columns get the read-only style before they are bound, so the user cannot
         // type into them.
         oGrid.SetBaseStyle( iRow, CMOHMS25C, EGridBaseStyle.ReadOnlyFieldNumber );
         oGrid.SetBaseStyle( iRow, CCORRFACTOR, EGridBaseStyle.ReadOnlyFieldNumber );

         // The member names "Temperature" and "mOhms" are the same strings CellChanged tests;
         // renaming one here without changing it there stops the recalculation.
         oGrid.SetDecimalBinding( iRow, CTEMP, this, null, oTestRow, "Temperature", "0.0" );
         oGrid.SetDecimalBinding( iRow, CMOHMS, this, null, oTestRow, "mOhms", "0.000");
         oGrid.SetDecimalBinding( iRow, CMOHMS25C, this, null, oTestRow, "mOhms25C", "0.000");
         oGrid.SetDecimalBinding( iRow, CCORRFACTOR, this, null, oTestRow, "CorrectionFactor", "0.00");
         // Each row, the rotor row included, gets its own ratings cells and inline notes, bound to
         // that row's object.
         SetupRatingCells(oGrid, iRow, CRATINGS, oTestRow);
         SetupInlineNoteCells(oGrid, iRow, CNOTES, CNOTESBUTTON, oTestRow);
      }

      /// <summary>
      /// The text fields bind to the test's instrument, but Conductor binds to the test object
      /// itself.
      /// </summary>
      private void ResyncInstrumentGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
      {
         RMWindingResistanceTest oResTest = m_oModel.GetRMWindingResistanceTest();
         TestInstrument oInstrument = oResTest.TestInstrument;

         oGrid.SetTextBinding(RIDATA, CIMFG, this, null, oInstrument, "Mfr", false);
         oGrid.SetTextBinding(RIDATA, CIMODEL, this, null, oInstrument, "Model", false);
         oGrid.SetTextBinding(RIDATA, CISERIALNUMBER, this, null, oInstrument, "SerialNumber", false);
         
         // Marking the cell uneditable before the enum binding leaves the combo choice as the only
         // way to set the conductor.
         oGrid.SetBaseStyle(RIDATA, CCONDUCTOR, EGridBaseStyle.Uneditable);
         // Conductor is picked from the EConductor values. A change to it triggers the
         // recalculation in CellChanged.
         oGrid.SetEnumBinding(RIDATA, CCONDUCTOR, this, null, oResTest, "Conductor", SFRA6DataModel.Dta7DataModelLib.Localizer, typeof(EConductor));
      }
     
      /// <summary>
      /// This panel always reports F2 as disabled.
      /// </summary>
      public override bool F2Enabled
      {
         get{ return false;}
      }
      /// <summary>
      /// CalculateResults uses the model last set on m_oModel, normally by ResyncToModel, so a
      /// resync has to happen before any edit reaches this method.
      /// </summary>
      private void CalculateResults()
      {
         RMWindingResistanceTest oTest = m_oModel.GetRMWindingResistanceTest();
         // A new plan is built on every recalculation, over the current model and test.
         RMWindingResistanceTestPlan oPlan = new RMWindingResistanceTestPlan(m_oModel, oTest);
         oPlan.Run();
      }
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // components is disposed only when disposing is true and it is not null; base.Dispose
         // runs in every case.
         if( disposing && (components != null) )
         {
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
         this.gridTestInstruments = new Obsaro.UI.Grid.BoundGrid();
         this.gridTests = new Obsaro.UI.Grid.BoundGrid();
         ((System.ComponentModel.ISupportInitialize)(this.gridTestInstruments)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridTests)).BeginInit();
         this.SuspendLayout();
         // 
         // gridTestInstruments
         // 
         this.gridTestInstruments.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.EditOnKeystrokeOrF2;
         this.gridTestInstruments.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
         this.gridTestInstruments.ColCount = 4;
         this.gridTestInstruments.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 125),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 156),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 189)});
         this.gridTestInstruments.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 4)});
         this.gridTestInstruments.DefaultColWidth = 100;
         this.gridTestInstruments.DefaultRowHeight = 23;
         this.gridTestInstruments.DropDownRowCount = -1;
         this.gridTestInstruments.ForceGridToExactSize = false;
         this.gridTestInstruments.ForceVerticalFitToParent = false;
         this.gridTestInstruments.ForeColor = System.Drawing.SystemColors.ControlText;
         this.gridTestInstruments.HighlightFrozenLine = false;
         this.gridTestInstruments.HMargin = 10;
         this.gridTestInstruments.HorizontalThumbTrack = true;
         this.gridTestInstruments.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
         this.gridTestInstruments.HScrollPixel = true;
         this.gridTestInstruments.Location = new System.Drawing.Point(32, 75);
         this.gridTestInstruments.MaxRows = -1;
         this.gridTestInstruments.Name = "gridTestInstruments";
         this.gridTestInstruments.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
         this.gridTestInstruments.Properties.MarkColHeader = false;
         this.gridTestInstruments.Properties.MarkRowHeader = false;
         gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
         gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle1.StyleInfo.Text = "$Test Instrument";
         gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
         gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle2.StyleInfo.Text = "$Manufacturer";
         gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
         gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle3.StyleInfo.Text = "$Model";
         gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
         gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle4.StyleInfo.Text = "$Serial Number";
         gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
         gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle5.StyleInfo.Text = "$Conductor Material";
         gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
         gridRangeStyle6.StyleInfo.CellType = "ComboBox";
         this.gridTestInstruments.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6});
         this.gridTestInstruments.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColsProportionally | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelected | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreAll;
         this.gridTestInstruments.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.gridTestInstruments.RowCount = 3;
         this.gridTestInstruments.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
         this.gridTestInstruments.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
         this.gridTestInstruments.Size = new System.Drawing.Size(612, 101);
         this.gridTestInstruments.SizingParent = this;
         this.gridTestInstruments.SmartSizeBox = false;
         this.gridTestInstruments.TabIndex = 0;
         this.gridTestInstruments.ThemesEnabled = true;
         this.gridTestInstruments.UseNewLayoutApproach = false;
         this.gridTestInstruments.UseRightToLeftCompatibleTextBox = true;
         this.gridTestInstruments.VerticalThumbTrack = true;
         this.gridTestInstruments.VMargin = 10;
         this.gridTestInstruments.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
         this.gridTestInstruments.VScrollPixel = true;
         this.gridTestInstruments.WatermarkString = null;
         this.gridTestInstruments.WrapByColumns = false;
         // 
         // gridTests
         // 
         this.gridTests.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.EditOnKeystrokeOrF2;
         this.gridTests.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCurrentCell;
         this.gridTests.ColCount = 15;
         this.gridTests.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 71),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 91),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 78),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 21)});
         this.gridTests.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 14, 3, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 14, 2, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 7, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 2, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 3, 12)});
         this.gridTests.DefaultColWidth = 100;
         this.gridTests.DefaultRowHeight = 23;
         this.gridTests.DropDownRowCount = -1;
         this.gridTests.ForceGridToExactSize = false;
         this.gridTests.ForceVerticalFitToParent = false;
         this.gridTests.ForeColor = System.Drawing.SystemColors.ControlText;
         this.gridTests.HighlightFrozenLine = false;
         this.gridTests.HMargin = 10;
         this.gridTests.HorizontalThumbTrack = true;
         this.gridTests.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
         this.gridTests.HScrollPixel = true;
         this.gridTests.Location = new System.Drawing.Point(32, 206);
         this.gridTests.MaxRows = -1;
         this.gridTests.Name = "gridTests";
         this.gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
         this.gridTests.Properties.MarkColHeader = false;
         this.gridTests.Properties.MarkRowHeader = false;
         gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(3);
         gridRangeStyle8.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
         gridRangeStyle9.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(12, 13);
         gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
         gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle11.StyleInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
         gridRangeStyle11.StyleInfo.Text = "$Winding Resistance Test";
         gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
         gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle12.StyleInfo.Text = "$Connections";
         gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
         gridRangeStyle13.StyleInfo.Text = "";
         gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
         gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle14.StyleInfo.Text = "$Test Data";
         gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
         gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle15.StyleInfo.Text = "";
         gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
         gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle16.StyleInfo.Text = "$Ratings";
         gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
         gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle17.StyleInfo.Text = "$Notes";
         gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
         gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
         gridRangeStyle19.StyleInfo.Text = "$#";
         gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
         gridRangeStyle20.StyleInfo.Text = "$Phase";
         gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
         gridRangeStyle21.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
         gridRangeStyle22.StyleInfo.Text = "$Temp";
         gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
         gridRangeStyle23.StyleInfo.Text = "$mohms";
         gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
         gridRangeStyle24.StyleInfo.Text = "$mohms 25C";
         gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
         gridRangeStyle25.StyleInfo.Text = "$Corr. Factor";
         gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
         gridRangeStyle26.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
         gridRangeStyle27.StyleInfo.Text = "$Expert System";
         gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
         gridRangeStyle28.StyleInfo.Text = "$Tester";
         gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
         gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
         gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle30.StyleInfo.Text = "$Rotor";
         gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3);
         gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 5, 4, 9);
         gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 10, 5, 10);
         gridRangeStyle33.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 11);
         gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 13, 4, 14);
         gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 15);
         gridRangeStyle36.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
         gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle37.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle37.StyleInfo.Text = "1";
         gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
         gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 15, 6, 15);
         gridRangeStyle39.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
         gridRangeStyle40.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
         gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle41.StyleInfo.Text = "$Windings";
         gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 3);
         gridRangeStyle42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 5, 7, 9);
         gridRangeStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 11);
         gridRangeStyle44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 13, 7, 14);
         gridRangeStyle45.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 15);
         gridRangeStyle46.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
         gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle47.StyleInfo.Text = "2";
         gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
         gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle48.StyleInfo.Text = "$A";
         gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 10, 13, 10);
         gridRangeStyle49.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 15, 13, 15);
         gridRangeStyle50.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
         gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle51.StyleInfo.Text = "3";
         gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
         gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle52.StyleInfo.Text = "$B";
         gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
         gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle53.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle53.StyleInfo.Text = "4";
         gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
         gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle54.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle54.StyleInfo.Text = "$C";
         gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
         gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle55.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle55.StyleInfo.Text = "5";
         gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
         gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle56.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle56.StyleInfo.Text = "$A\'";
         gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
         gridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle57.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle57.StyleInfo.Text = "6";
         gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
         gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle58.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle58.StyleInfo.Text = "$B\'";
         gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
         gridRangeStyle59.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle59.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle59.StyleInfo.Text = "7";
         gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
         gridRangeStyle60.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle60.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle60.StyleInfo.Text = "$C\'";
         this.gridTests.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle60});
         this.gridTests.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColsProportionally | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelected | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreAll;
         this.gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.gridTests.RowCount = 13;
         this.gridTests.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 38),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 5)});
         this.gridTests.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
         this.gridTests.Size = new System.Drawing.Size(843, 336);
         this.gridTests.SizingParent = this;
         this.gridTests.SmartSizeBox = false;
         this.gridTests.TabIndex = 1;
         this.gridTests.ThemesEnabled = true;
         this.gridTests.UseNewLayoutApproach = false;
         this.gridTests.UseRightToLeftCompatibleTextBox = true;
         this.gridTests.VerticalThumbTrack = true;
         this.gridTests.VMargin = 10;
         this.gridTests.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
         this.gridTests.VScrollPixel = true;
         this.gridTests.WatermarkString = null;
         this.gridTests.WrapByColumns = false;
         // 
         // RMWindingResistancePanel
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.gridTests);
         this.Controls.Add(this.gridTestInstruments);
         this.Name = "RMWindingResistancePanel";
         this.Size = new System.Drawing.Size(1065, 637);
         this.Controls.SetChildIndex(this.gridTestInstruments, 0);
         this.Controls.SetChildIndex(this.gridTests, 0);
         ((System.ComponentModel.ISupportInitialize)(this.gridTestInstruments)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridTests)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      #region Private Variables
      /// <summary>
      /// Both grids are created in InitializeComponent; the instrument grid sits above the tests
      /// grid, and OnLayout keeps them stacked.
      /// </summary>
      private BoundGrid gridTestInstruments;
      private BoundGrid gridTests;
      #endregion
   }
}
