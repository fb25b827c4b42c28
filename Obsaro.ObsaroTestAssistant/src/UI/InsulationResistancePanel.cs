/*
 * Shows an insulation resistance test as two stacked grids: an instrument grid whose data row is
 * text-bound to the test's TestInstrument, and a test grid with one rotor row followed by one row
 * per test row, whose numeric cells are decimal-bound. OnLoad hides row 0 and column 0 of each
 * grid, freezes the test grid's headers and writes localized header texts. ResyncToModel reads the
 * model from DtaDispatcher and rebuilds the test grid before the instrument grid. On that rebuild,
 * Meg20C is recalculated, the test rows may be built from the nameplate, and the connection labels
 * come from cGroupLabels. Validated decimal edits return through CellChanged, which notifies the
 * model and saves at once when a correction factor changes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Syncfusion.Windows.Forms.Grid;
using RM = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;

using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.UI.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// This panel holds two stacked grids. The instrument grid has a banner, a header and one data
    /// row. Below it, the test grid has a rotor row followed by one row per insulation test row.
    /// Validated cell edits come back through CellChanged.
    /// </summary>
    public class InsulationResistancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region Private members
        /// <summary>
        /// Layout of the instrument grid: row 1 is the banner, covered over columns 1 to 3 by the
        /// designer, row 2 holds the column headers and row 3 is the data row, which matches the
        /// designer's RowCount of 3.
        /// </summary>
        private const int G1R_BANNER 		= 1;
        private const int G1C_BANNER    = 1;
        private const int G1R_HEADER    = G1R_BANNER + 1;
        private const int G1C_MFG       = 1;
        private const int G1C_MODEL     = 2;
        private const int G1C_SERIALNUM = 3;
        private const int G1R_FIRSTDATAROW	= G1R_HEADER + 1;

		/// <summary>
		/// Layout of the test grid: the banner on row 1 is covered across columns 1 to 15, and rows
		/// 2 and 3 are the two header rows.
		/// </summary>
		private const int G2R_BANNER 		  = 1;
        private const int G2C_BANNER      = 1;
        private const int G2R_HEADER1     = G2R_BANNER + 1;

        /// <summary>
        /// The connections header sits in the banner's column and is covered over columns 1 to 4 on
        /// header row 1, above the row number, energize, ground and UST labels.
        /// </summary>
        private const int G2C_CONNECTIONS_HDR = G2C_BANNER;
        /// <summary>
        /// The test data header covers columns 6 to 9, test kV through correction factor. Columns 5
        /// and 10 are hidden spacers.
        /// </summary>
        private const int G2C_TESTDATA_HDR    = 6;
        /// <summary>
        /// The rating header and the tester column share column 11. The designer covers columns 11
        /// to 12 on both header rows.
        /// </summary>
        private const int G2C_RATING          = 11;
        /// <summary>
        /// On both header rows the notes header is covered over columns 14 and 15. The designer
        /// styles column 15 as Invisible on rows 4 to 10.
        /// </summary>
        private const int G2C_NOTES           = 14;
        private const int G2C_NOTES_BTN       = 15;
            
        /// <summary>
        /// Header row 2 carries the per-column labels, and the designer sizes it to 36 pixels.
        /// </summary>
        private const int G2R_HEADER2 = G2R_HEADER1 + 1;
        /// <summary>
        /// These columns are used both by the labels on header row 2 and by every data row. Only
        /// columns 6 to 9 are bound to decimal properties.
        /// </summary>
        private const int G2C_ROWNUM   = 1;
        private const int G2C_ENERGIZE = 2;
        private const int G2C_GROUND   = 3;
        private const int G2C_UST      = 4;
        private const int G2C_TESTKV   = 6;
        private const int G2C_MEG      = 7;
        private const int G2C_MEG20C   = 8;
        private const int G2C_CORRFACTOR = 9;
        private const int G2C_TESTER   = 11;

        /// <summary>
        /// With the constants above, the rotor header is row 4 and the rotor data row is row 5.
        /// </summary>
        private const int G2R_ROTOR_HDR   = G2R_HEADER2 + 1;
        private const int G2C_ROTOR_HDR   = 1;
        private const int G2R_ROTOR_FIRST = G2R_ROTOR_HDR + 1;

        /// <summary>
        /// The + 2 skips grid row 6. The designer hides that row and sizes it to 12 pixels as a gap
        /// between the rotor block and the insulation block. The insulation header therefore lands
        /// on row 7 and its first data row on row 8.
        /// </summary>
        private const int G2R_INSULATION_HDR   = G2R_ROTOR_FIRST + 2;
        private const int G2C_INSULATION_HDR   = 1;
        /// <summary>
        /// The value is 8, the first grid row filled by the loop in ResyncTestGridToModel.
        /// </summary>
        private const int G2R_INSULATION_FIRST = G2R_INSULATION_HDR + 1;


        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Both grids are created in InitializeComponent, and OnLayout stacks them again on every
		/// layout pass.
		/// </summary>
		private BoundGrid                        	gridTestInstruments;
        private BoundGrid                         gridTests;

        /// <summary>
        /// Maps a test row's GroupNumber to its connection labels: index 0 goes to energize, 1 to
        /// ground and 2 to UST. ResyncTestGridToModel replaces it on each rebuild.
        /// </summary>
        Dictionary<int, string[]> cGroupLabels = new Dictionary<int, string[]>();
        /// <summary>
        /// Builds cGroupLabels from the current model.
        /// </summary>
        RMLabels oLabels = new RMLabels();
        #endregion

        #region Public interface
        /// <summary>
        /// InitializeComponent creates both grids with the designer's placeholder texts. OnLoad
        /// then replaces those texts.
        /// </summary>
        public InsulationResistancePanel()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        #region Override Methods
        /// <summary>
        /// Called once after this control is instantiated.  
        /// Use this function to do anything we need to do after all controls have been added.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // This must run first. It hides row 0 and column 0, which every row and column
            // constant in this class counts on.
            InitializeGrid();

            // These calls replace the designer's placeholder header texts with localized strings.
            InitializeInstrumentGridLiterals();
            InitializeTestGridLiterals();

            // Each grid gets its own single-element array, so banners are expanded one grid at a
            // time.
            ExpandTableBanners(new StyledGrid[] { gridTestInstruments });
            ExpandTableBanners(new StyledGrid[] { gridTests });

            // For now, set the Run button always to disabled.  
            SetRunButtonEnabled(false);

            // The base class runs its own load steps only after both grids have been configured.
            base.OnLoad (e);
        }

        /// <summary>
        /// The base layout runs first. The two grids are then placed one above the other on every
        /// layout pass.
        /// </summary>
        protected override void OnLayout( LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutTwoStackedGrids(gridTestInstruments, gridTests);
        }

        protected override void ResyncToModel()
        {
            // The model is taken from the dispatcher on every resync, so both grids bind to
            // whatever model the dispatcher holds now.
            m_oModel = DtaDispatcher.Model;
            // The test grid goes first, because GetIRTest there may build the test rows from the
            // nameplate.
            ResyncSingleGridToModel(gridTests, true);
            ResyncSingleGridToModel(gridTestInstruments, true);
        }

        /// <summary>
        /// Routes a resync request by grid identity. A grid that is neither of these two is
        /// ignored.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if (oGrid == gridTests)
            {
                ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
            }
            else if (oGrid == gridTestInstruments)
            {
                ResyncInstrumentGridToModel(oGrid, bPreserveColumnWidths);
            }
        }
        #endregion Override Methods

        #region Grid Event functions
        /// <summary>
        /// CellChanged is called by the grid wrapper class whenever a cell's text is validated.
        /// Note that this only happens when a validator is required for a given cell (ie., "SetDecimalBinding" or SetIntBinding"
        /// but not "SetTextBinding".)
        /// 
        /// Use this function to do something whenever the text in a certain cell changes.
        /// </summary>
        /// <param name="oSrcGrid">The grid that contains the cell</param>
        /// <param name="ixRow">The row containing this cell</param>
        /// <param name="ixCol">The column containing this cell</param>
        /// <param name="oDataSource">The binding poiner's data source (usually the same as the object that contains the data member with the value being changed.)</param>
        /// <param name="sDataMember">The name of the property in the data source that is validated</param>
        /// <param name="oTag">The tag that was used in the binding pointer's constructor</param>
        /// <param name="oNewValue">The new value contained in the text cell that was validated</param>
        /// <param name="oOldValue">The old value that was there before</param>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol,
                                object oDataSource, string sDataMember, object oTag,
                                object oNewValue, object oOldValue)
        {
            // Becomes true only for a correction factor edit, and it then decides both the
            // argument to NotifyModelChanged and the autosave.
            bool bRecalcPassFail = false;

            // All we're doing now is to handle the CorrectionFactor field:
            if (sDataMember == "CorrectionFactor")
            {
                // This string must match the property name bound in BindOneIRTestRow's
                // CorrectionFactor binding, or the edit is treated like any other field.
                bRecalcPassFail = true;                
            }

            // Every validated edit notifies the model. Only a correction factor change passes true
            // and saves at once. Edits of text-bound cells, such as the instrument fields, never
            // reach this method.
            NotifyModelChanged(bRecalcPassFail);
            if (bRecalcPassFail)
            {
                DtaDispatcher.AutoSave();
            }
        }    
        #endregion Grid Event functions

        #region Private grid functions
        /// <summary>
        /// Fills one grid row. It writes the row number, then the connection labels, then binds the
        /// four numeric columns to the row object's properties by name, and finally sets up the
        /// rating/tester and inline-note cells.
        /// </summary>
        private void BindOneIRTestRow(BoundGrid oGrid, int iGridRow, int iRowNumber, InsulationResistanceTestRow oTestRow)
        {
            // Gives columns 1 to 4 of this row the DuplicatingRows base style, whatever kind of
            // row it is.
            oGrid.SetBaseStyle(EGridBaseStyle.DuplicatingRows, GridRangeInfo.Cells(iGridRow, G2C_ROWNUM, iGridRow, G2C_UST));  // These are fixed aggregates

            // Row numbers are 1 for the rotor and 2 upward for the insulation rows, independent of
            // grid rows. For example, grid row 8 shows 2.
            oGrid[iGridRow, G2C_ROWNUM].Text = iRowNumber.ToString();
            // The rotor row is recognised by its grid position, not by the row object, so that
            // position always gets the fixed winding and shaft labels.
            if (iGridRow == G2R_ROTOR_FIRST)
            {
                oGrid[iGridRow, G2C_ENERGIZE].Text = RM.RMOverallTest_Winding;
                oGrid[iGridRow, G2C_GROUND].Text = RM.RMOverallTest_Shaft;
            }
            else
            {
                // Fill in the winding names
                if (cGroupLabels.Count != 0)
                {
                    oGrid[iGridRow, G2C_ENERGIZE].HorizontalAlignment = GridHorizontalAlignment.Center; 
                    // Each GroupNumber must be a key in cGroupLabels with at least three labels,
                    // or the lookup throws. When the dictionary is empty, the connection cells
                    // keep whatever text they already had.
                    oGrid[iGridRow, G2C_ENERGIZE].Text = cGroupLabels[oTestRow.GroupNumber][0];

                    oGrid[iGridRow, G2C_GROUND].HorizontalAlignment = GridHorizontalAlignment.Center; 
                    oGrid[iGridRow, G2C_GROUND].Text = cGroupLabels[oTestRow.GroupNumber][1];

                    oGrid[iGridRow, G2C_UST].HorizontalAlignment = GridHorizontalAlignment.Center; 
                    oGrid[iGridRow, G2C_UST].Text = cGroupLabels[oTestRow.GroupNumber][2];
                }
            }

            // Each binding passes this panel as the listener, so a validated edit in these cells
            // reaches CellChanged. TestkV shows three decimals, for example 5 as 5.000; the other
            // three fields show two.
            oGrid.SetDecimalBinding(iGridRow, G2C_TESTKV,       this, null, oTestRow, "TestkV",           "0.000");
            oGrid.SetDecimalBinding(iGridRow, G2C_MEG,          this, null, oTestRow, "Meg",              "0.00");
            oGrid.SetDecimalBinding(iGridRow, G2C_MEG20C,       this, null, oTestRow, "Meg20C",           "0.00");
            oGrid.SetDecimalBinding(iGridRow, G2C_CORRFACTOR,   this, null, oTestRow, "CorrectionFactor", "0.00");
            // The rating cells start in column 11, the column shared with the tester label on
            // header row 2.
            SetupTesterRatingCells(oGrid, iGridRow, G2C_RATING, oTestRow);
            // The notes cells use columns 14 and 15, the same columns prepared once by
            // ConfigureInlineNotesCells.
            SetupInlineNoteCells(oGrid, iGridRow, G2C_NOTES, G2C_NOTES_BTN, oTestRow);
        }

        /// <summary>
        /// Returns the model's insulation resistance test and fills in its test rows on demand when
        /// the model has none yet.
        /// </summary>
        private InsulationResistanceTest GetIRTest()
        {
            // Building happens only when the row list is empty. With an Invalid configuration
            // nothing is built, and the grid then shows the rotor row alone.
            if (m_oModel.GetInsulationResistanceTest().TestRows.Count == 0)
            {
                // Create it automatically based on the Xml Data file:
                RotatingMachinery oRM      = (RotatingMachinery) m_oModel.CurrentDtaSession.Apparatus;
                // These explicit casts need the session apparatus to be a RotatingMachinery and
                // the nameplate an RMNameplate, or they throw InvalidCastException.
                RMNameplate       oRMNameplate = (RMNameplate) m_oModel.Nameplate;

                if (oRMNameplate.Configuration != Obsaro.DtaCommon.ERMConfiguration.Undefined)
                {
                    oRM.BuildIRTest(oRMNameplate.Configuration);
                }
            }

            // The test is fetched again so that rows just built by BuildIRTest are included in
            // what is returned.
            return m_oModel.GetInsulationResistanceTest();
        }

        /// <summary>
        /// Binds the three cells of data row 3 as text. Text bindings have no validator, so changes
        /// here never call CellChanged.
        /// </summary>
        private void ResyncInstrumentGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            oGrid.BeginUpdate();

            // Reads the test straight from the model rather than through GetIRTest, so nothing is
            // built here. ResyncToModel builds the rows in the test grid's resync, which it calls
            // first.
            TestInstrument oTestInstrument = m_oModel.GetInsulationResistanceTest().TestInstrument;
            oGrid.SetTextBinding(G1R_FIRSTDATAROW, G1C_MFG, this, null, oTestInstrument, "Mfr", false);
            oGrid.SetTextBinding(G1R_FIRSTDATAROW, G1C_MODEL, this, null, oTestInstrument, "Model", false);
            oGrid.SetTextBinding(G1R_FIRSTDATAROW, G1C_SERIALNUM, this, null, oTestInstrument, "SerialNumber", false);

            oGrid.EndUpdate();
        }

        private void InitializeGrid()
		{
            // The instrument grid is switched to ForceGridToExactSize, overriding the designer's
            // false.
            gridTestInstruments.BeginUpdate();
            // Hiding row 0 and column 0 makes cell (1,1) the first visible cell, which all the G1
            // and G2 constants assume.
            gridTestInstruments.HideRows[0] = gridTestInstruments.HideCols[0] = true;

            gridTestInstruments.ForceGridToExactSize = true;
            gridTestInstruments.EndUpdate(false);

            gridTests.BeginUpdate();

            gridTests.HideRows[0] = gridTests.HideCols[0] = true;
            // Only the test grid switches to the new layout approach. The instrument grid keeps
            // the designer's false.
            gridTests.UseNewLayoutApproach = true;

            // This freezes rows 1 to 4, from the banner through the rotor header.
            gridTests.Rows.FrozenCount = G2R_ROTOR_HDR;
            // Prepares the notes column once per load. The per-row notes cells are created later
            // in BindOneIRTestRow.
            ConfigureInlineNotesCells(gridTests, G2C_NOTES);

            gridTests.EndUpdate(false);
        }

        private void InitializeInstrumentGridLiterals()
        {
            // The banner text lands on cell (1,1), the anchor of the range the designer covers
            // across all three columns.
            gridTestInstruments[G1R_BANNER, G1C_BANNER].Text = RM.InsulationResistance_TestInstrument;
            
            gridTestInstruments[G1R_HEADER, G1C_MFG].Text = RM.InsulationResistance_Manufacturer;
            gridTestInstruments[G1R_HEADER, G1C_MODEL].Text = RM.InsulationResistance_Model;
            gridTestInstruments[G1R_HEADER, G1C_SERIALNUM].Text = RM.InsulationResistance_SerialNumber;
        }

        private void InitializeTestGridLiterals()
        {
            // Each literal goes to the anchor cell of its covered range, so it shows across the
            // whole span. For example, the test data text at (2,6) spans columns 6 to 9.
            gridTests[G2R_BANNER, G2C_BANNER].Text = RM.InsulationResistance_InsulationResistance;

            gridTests[G2R_HEADER1, G2C_CONNECTIONS_HDR].Text = RM.InsulationResistance_Connections;
            gridTests[G2R_HEADER1, G2C_TESTDATA_HDR].Text    = RM.InsulationResistance_TestData;
            gridTests[G2R_HEADER1, G2C_RATING].Text          = RM.InsulationResistance_Rating;
            gridTests[G2R_HEADER1, G2C_NOTES].Text           = RM.InsulationResistance_Notes;

            gridTests[G2R_HEADER2, G2C_ROWNUM].Text       = RM.InsulationResistance_RowNum;
            gridTests[G2R_HEADER2, G2C_ENERGIZE].Text     = RM.InsulationResistance_Energize;
            gridTests[G2R_HEADER2, G2C_GROUND].Text       = RM.InsulationResistance_Ground;
            gridTests[G2R_HEADER2, G2C_UST].Text          = RM.InsulationResistance_UST;
            gridTests[G2R_HEADER2, G2C_TESTKV].Text       = RM.InsulationResistance_TestkV;
            gridTests[G2R_HEADER2, G2C_MEG].Text          = RM.InsulationResistance_Meg;
            gridTests[G2R_HEADER2, G2C_MEG20C].Text       = RM.InsulationResistance_Meg20C;
            gridTests[G2R_HEADER2, G2C_CORRFACTOR].Text   = RM.InsulationResistance_CorrFactor;
            gridTests[G2R_HEADER2, G2C_TESTER].Text       = RM.InsulationResistance_Tester;

            gridTests[G2R_ROTOR_HDR, G2C_ROTOR_HDR].Text     = RM.InsulationResistance_Rotor;
            gridTests[G2R_INSULATION_HDR, G2C_INSULATION_HDR].Text = RM.InsulationResistance_Insulation;
        }

        /// <summary>
        /// Overwrites Meg20C on every row with the result of CalculateTemperatureCorrection.Run,
        /// which receives the row's Meg, CorrectionFactor and current Meg20C. It reads the test
        /// directly from the model, so on a resync where the rows are built afterwards, the loop
        /// below sees no rows.
        /// </summary>
        public void CalculateResults()
        {
            InsulationResistanceTest oIRTest = m_oModel.GetInsulationResistanceTest();

            InsulationResistanceTestRow oRotorRow = oIRTest.RotorTestRow;
            oRotorRow.Meg20C = CalculateTemperatureCorrection.Run(oRotorRow.Meg, oRotorRow.CorrectionFactor, oRotorRow.Meg20C);

            // The rotor row is not one of TestRows, so it is corrected on its own above.
            foreach (InsulationResistanceTestRow oRow in oIRTest.TestRows)
            {
                oRow.Meg20C = CalculateTemperatureCorrection.Run(oRow.Meg, oRow.CorrectionFactor, oRow.Meg20C);
            }
        }

        public override bool F2Enabled
        {
            // Always false for this panel.
            get => false;
        }

        #endregion Private grid functions
        #endregion Public interface

        #region Component Designer Boilerplate

        /// <summary>
        /// Rebuilds the test grid from the model. It recalculates first, then sizes the grid and
        /// binds the rotor row and each test row in list order.
        /// </summary>
        private void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // This runs before the rows are bound, so the Meg20C cells read recalculated values.
            this.CalculateResults();

            oGrid.BeginUpdate();
            // GetIRTest runs after CalculateResults, so rows built here are bound with the Meg20C
            // values they were built with.
            InsulationResistanceTest oIRtest = this.GetIRTest();

            // Initialize the grouping:
            this.cGroupLabels = this.oLabels.InitGroupLabels(m_oModel, false); // Vector labels.  Connection type doesn't matter on this panel.

            // Rows 1 to 7 are fixed: banner, two header rows, rotor header, rotor row, spacer and
            // insulation header. Each test row then adds one grid row from 8 on, so three test
            // rows give a RowCount of 10.
            oGrid.RowCount = 7 + oIRtest.TestRows.Count;

            // Load Rotor test row - grid row 5
            int iGridRow = G2R_ROTOR_FIRST;
            int iRowNumber = 1;
            // The rotor row object is bound at grid row 5 with row number 1, and it gets the fixed
            // winding and shaft labels.
            BindOneIRTestRow(oGrid, iGridRow, iRowNumber, oIRtest.RotorTestRow);

            // Insulation resistance rows:
            iGridRow = G2R_INSULATION_FIRST;
            foreach (InsulationResistanceTestRow oTestRow in oIRtest.TestRows)
            {
				// The number is incremented before binding, so the first insulation row shows 2,
				// one past the rotor's 1.
				iRowNumber++;
				BindOneIRTestRow(oGrid, iGridRow, iRowNumber, oTestRow);

                // Grid rows advance in step with the list, so test row k, counting from 0, lands
                // on grid row 8 + k.
                iGridRow += 1;
            }

            oGrid.EndUpdate();
        }
        
        /// <summary>
        /// Disposes the component container only when disposing is true and it exists. The base
        /// Dispose runs in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        /// <summary>
        /// Columns 5, 10 and 13 are invisible spacer columns. ColCount equals G2C_NOTES_BTN, so the
        /// notes button is the last column.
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
            this.gridTestInstruments = new Obsaro.UI.Grid.BoundGrid();
            this.gridTests = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridTestInstruments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTests)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTestInstruments
            // 
            this.gridTestInstruments.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ActivateAndEditOnSingleClickAction;
            this.gridTestInstruments.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCurrentCellOnClickingDisabledCell;
            this.gridTestInstruments.ColCount = 3;
            this.gridTestInstruments.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 131),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 173)});
            this.gridTestInstruments.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3)});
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
            this.gridTestInstruments.Location = new System.Drawing.Point(13, 68);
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
            this.gridTestInstruments.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4});
            this.gridTestInstruments.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AutoSize | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.Roundrobin;
            this.gridTestInstruments.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTestInstruments.RowCount = 3;
            this.gridTestInstruments.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridTestInstruments.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValues;
            this.gridTestInstruments.Size = new System.Drawing.Size(475, 99);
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
            this.gridTests.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ActivateAndEditOnSingleClickAction;
            this.gridTests.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCurrentCellOnClickingDisabledCell;
            this.gridTests.ColCount = G2C_NOTES_BTN;
            this.gridTests.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 86),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 90),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 49),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 64),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(G2C_NOTES, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(G2C_NOTES_BTN, 20)});
            this.gridTests.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, G2C_CONNECTIONS_HDR, 2, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, G2C_TESTDATA_HDR, 2, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, G2C_NOTES, 2, G2C_NOTES_BTN),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, G2C_NOTES, 3, G2C_NOTES_BTN),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, G2C_NOTES_BTN),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(G2R_INSULATION_HDR, 1, G2R_INSULATION_HDR, G2C_NOTES_BTN),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(G2R_ROTOR_HDR, 1, G2R_ROTOR_HDR, G2C_NOTES_BTN),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(G2R_HEADER1, G2C_RATING, G2R_HEADER1, G2C_RATING + 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(G2R_HEADER2, G2C_RATING, G2R_HEADER2, G2C_RATING + 1)});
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
            this.gridTests.Location = new System.Drawing.Point(13, 199);
            this.gridTests.MaxRows = -1;
            this.gridTests.Name = "gridTests";
            this.gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTests.Properties.MarkColHeader = false;
            this.gridTests.Properties.MarkRowHeader = false;
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(5);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(10);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(13);
            gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Insulation Resistance";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Connections";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Test Data";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 9);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Rating";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, G2C_NOTES);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.Text = "$Notes";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle15.StyleInfo.Text = "$#";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "$Energize";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Ground";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$UST";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "$Test kV";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$Meg";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Meg20C";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Corr Factor";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Tester";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, G2C_NOTES);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle25.StyleInfo.Text = "$Rotor";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 4);
            gridRangeStyle26.StyleInfo.BaseStyle = "Static";
            gridRangeStyle26.StyleInfo.CellType = "TextBox";
            gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 5, 4, 11);
            gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 13, 4, G2C_NOTES);
            gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, G2C_NOTES_BTN, 10, G2C_NOTES_BTN);
            gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle30.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle31.StyleInfo.Text = "1";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle32.StyleInfo.Text = "$Winding";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle33.StyleInfo.Text = "$Shaft";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle35.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 10);
            gridRangeStyle36.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 12, 5, 13);
            gridRangeStyle37.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
            gridRangeStyle38.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle39.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle39.StyleInfo.Text = "$Insulation ";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 11);
            gridRangeStyle40.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 13, 7, G2C_NOTES);
            gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle42.StyleInfo.Text = "2";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle43.StyleInfo.Text = "$Winding";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 4, 10, 4);
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 12, 10, 12);
            gridRangeStyle46.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle47.StyleInfo.Text = "3";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle48.StyleInfo.Text = "$B";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle49.StyleInfo.Text = "$C,A";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle50.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle50.StyleInfo.Text = "4";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle51.StyleInfo.Text = "$C";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3);
            gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle52.StyleInfo.Text = "$A,B";
            this.gridTests.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle52});
            this.gridTests.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AutoSize | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.Roundrobin;
            this.gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTests.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(G2R_HEADER2, 36),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(G2R_ROTOR_FIRST + 1, 12)});
            this.gridTests.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValues;
            this.gridTests.Size = new System.Drawing.Size(784, 265);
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
            // InsulationResistancePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridTests);
            this.Controls.Add(this.gridTestInstruments);
            this.Name = "InsulationResistancePanel";
            this.Size = new System.Drawing.Size(1122, 551);
            this.Controls.SetChildIndex(this.gridTestInstruments, 0);
            this.Controls.SetChildIndex(this.gridTests, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridTestInstruments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTests)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
