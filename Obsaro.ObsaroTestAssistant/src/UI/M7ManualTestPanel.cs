/*
 * Builds and drives a grid panel where the user lists M7100 manual diagnostic tests and runs the
 * selected ones. Each test is shown as a fixed 12-row record of output, measure, mode and result
 * cells. The list m_cM7DiagTests is the shared state: CellChanged adds or drops entries, and
 * ResyncGridToModel rebuilds every record from the list and binds its cells to the test object.
 * Grid rows map back to list indexes as (row - CTESTKV) / s_iRowsPerRecord. A run starts from the
 * F2 dialog or the run button, passes session and input checks, then goes to M7DiagnosticTestPlan.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.UI.Grid;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.UI;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Panel for setting up and running manual M7100 diagnostic tests.
    /// </summary>
    public class M7ManualTestPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {

        #region --- Grid Row and Column Numbers ---


        //            Header
        //
        //  0					...				   CDEL = 21
        //+-+-------------------------------------------------------+
        //| |   											          |
        //+-+-------------------------------------------------------+
        //| |       Inputs			...	      Test Results		  |
        //+-+-------------------------------------------------------+
        //| |  #  |  Description |   |   Output   |				 ...
        //+X+-----+--------------+-+-+------------+
        //| |  ... |              | |  ...      |
        //+-+------+--------------+-+--- ...
        //| |
        //+X+

        // Special
        protected const int CBANR = 2;                // Banner
        /// <summary>
        /// First column of the input area; SetupLossFactorHeadings is given CINPT + 1, which is
        /// column 3, the description column.
        /// </summary>
        protected const int CINPT = 2;                // Cap & PF COLUMN SET
        /// <summary>
        /// Column 13, where the results block starts: the "Results" header text and the loss-factor
        /// headings begin here.
        /// </summary>
        protected const int CRSLT = 13;               // Results COLUMN SET
        /// <summary>
        /// Column 1 holds the add-test button in the header area and serves as the grid's marker
        /// column. Inside each record it is made invisible.
        /// </summary>
        protected const int CADDBUTTON = 1;           // Add test button
        /// <summary>
        /// Only the first row of each record shows the display number here; InitRecordLayout hides
        /// rows 1 to 11 of this column.
        /// </summary>
        protected const int CNUM = 2;                // number
        protected const int CDESC = 3;               // Description
        protected const int CGAP1 = 4;

        // Test Setup
        protected const int COUTPUT = 5;             // HEADERS for OUTPUT & MEASURE
        /// <summary>
        /// Several column constants share value 5 because the output items are stacked vertically
        /// in one column and told apart by row offset (source 1, frequency 4, lead 7, test kV 10).
        /// </summary>
        protected const int CSOURCE = 5;						// Source Column Header
        protected const int CFREQUENCY = 5;					// Freq Column Header

        /// <summary>
        /// The output lead and test kV cells sit in the same column as source, at row offsets
        /// ROUTPUTLEAD and RTESTKV.
        /// </summary>
        protected const int COUTPUTLEAD = 5;					// Lead Column Header
        /// <summary>
        /// CTESTKV also serves as the grid row of the first record (row 5, matching RFIRST). All
        /// grid-row to test-index arithmetic in this class uses it, so changing its value moves
        /// every record mapping as well as the column.
        /// </summary>
        protected const int CTESTKV = 5;						// Test kV Column Header
        /// <summary>
        /// The gap columns (4, 6, 10, 12, 14, 16, 18) are 5 pixels wide and are made invisible
        /// inside each record.
        /// </summary>
        protected const int CGAP2 = 6;               // Gap 
        /// <summary>
        /// Measure lead, return and the 10 kV checkbox share column 7 at row offsets 1, 4 and 6.
        /// </summary>
        protected const int CMEASURE = 7;            // HEADER MEASURE				
        /// <summary>
        /// The measure lead header and value span columns 7 and 8 through covered ranges added in
        /// InitRecordLayout.
        /// </summary>
        protected const int CMEASURELEAD = 7;				// Lead Column Header
        protected const int CRETURN = 7;							// Return Column Header
        /// <summary>
        /// Checkbox and label sit side by side on record row 6: the checkbox in column 7, the label
        /// in column 8.
        /// </summary>
        protected const int C10KVCHECKBOX = 7;				// 10kV checkbox
        protected const int C10KVLABEL = 8;					// 10kV label

        /// <summary>
        /// Units uses only record rows 0 and 1; its lower rows are part of the hidden blocks set in
        /// InitRecordLayout.
        /// </summary>
        protected const int CMEASUREUNITS = 9;				// Units Column Header
        protected const int CGAP3 = 10;   //
        /// <summary>
        /// Guard and ground mode selectors are stacked in column 11 at row offsets 1 and 4.
        /// </summary>
        protected const int CMODE = 11;              // Mode column
        protected const int CGUARD = 11;						// Guard Column Header
        protected const int CGROUND = 11;


        /// <summary>
        /// Gap columns between the three result columns; they stay invisible in every record.
        /// </summary>
        protected const int CGAP4 = 12;
        protected const int CGAP5 = 14;
        protected const int CGAP6 = 16;

        /// <summary>
        /// Result column 13 stacks actual kV (offset 1), cap/ind (offset 4) and % PF measured
        /// (offset 7), so CACTUALKV, CCAPIND and CPFMEAS are equal.
        /// </summary>
        protected const int CACTUALKV = 13;
        /// <summary>
        /// Result column 15 stacks mA, resistance and correction factor at the same three offsets.
        /// </summary>
        protected const int CMAMPS = 15;
        /// <summary>
        /// Result column 17 stacks watts, angle and corrected PF at the same three offsets.
        /// </summary>
        protected const int CWATTS = 17;

        /// <summary>
        /// Alias of CACTUALKV; the bindings in ResyncGridToModel use CACTUALKV for the cap/ind
        /// cell.
        /// </summary>
        protected const int CCAPIND = 13;
        protected const int CRESISTANCE = 15;
        protected const int CANGLE = 17;

        /// <summary>
        /// Alias of CACTUALKV; the loss-factor cells are placed through SetupLossFactorCells
        /// starting at this column.
        /// </summary>
        protected const int CPFMEAS = 13;
        protected const int CCORRECTN = 15;
        protected const int CPFCORR = 17;


        /// <summary>
        /// Last gap column, between the results and the notes area.
        /// </summary>
        protected const int CGAP7 = 18;

        // Inline Notes

        protected const int CNOTES = 19;				// Notes'
        /// <summary>
        /// Button beside each record's notes cell; SetupInlineNoteCells receives both this and
        /// CNOTES.
        /// </summary>
        protected const int CNOTESBUTTON = 20;			// Auxilliary Magnifier Button for Notes
        /// <summary>
        /// Column 21, the last grid column (ColCount is 21). Each record's delete button is placed
        /// here with the "DROP" tag that CellChanged handles.
        /// </summary>
        protected const int CDEL = 21;					// Deletion Button

        // RHS Results Area

        // Row positions
        protected const int RBANR = 1;
        /// <summary>
        /// Row 2 carries the "Setup" and "Results" group texts; rows 1 to 4 are the frozen header
        /// rows.
        /// </summary>
        protected const int RHDR1 = 2;
        /// <summary>
        /// Row 3 carries the "#", description, "Output", "Measure" and "Mode" column titles.
        /// </summary>
        protected const int RHDR2 = 3;
        /// <summary>
        /// Row 4 holds the add-test button, the last header row before the first record.
        /// </summary>
        protected const int RADDBTN = 4;
        /// <summary>
        /// Equal to CTESTKV; records are laid out from this row, in steps of s_iRowsPerRecord.
        /// </summary>
        protected const int RFIRST = 5;					// first row of output/measure pair

        // COLS 5, 7 THROUGH COLS 15, 17 PATTERN REPEATED ---> 12 ROWS ARE DEV
        // SPECIFIC
        protected const int RDESC = 0;

        //row position constants for the different input elements
        //outputs
        protected const int RSOURCEHDR = 0;
        /// <summary>
        /// Offsets inside a record: headers sit at 0, 3, 6 and 9, editable values on the row below
        /// each header, and gap rows at 2, 5, 8 and 11.
        /// </summary>
        protected const int RSOURCE = 1;
        /// <summary>
        /// Gap rows are shrunk to 5 pixels high in InitRecordLayout.
        /// </summary>
        protected const int RGAP1 = 2;
        /// <summary>
        /// Frequency header row within the output column.
        /// </summary>
        protected const int RFREQUENCYHDR = 3;
        /// <summary>
        /// Frequency value row within the output column.
        /// </summary>
        protected const int RFREQUENCY = 4;
        /// <summary>
        /// Second gap row; shrunk like RGAP1.
        /// </summary>
        protected const int RGAP2 = 5;
        /// <summary>
        /// Output lead header row.
        /// </summary>
        protected const int ROUTPUTLEADHDR = 6;
        /// <summary>
        /// Output lead value row.
        /// </summary>
        protected const int ROUTPUTLEAD = 7;
        /// <summary>
        /// Third gap row; shrunk like RGAP1.
        /// </summary>
        protected const int RGAP3 = 8;
        /// <summary>
        /// Test kV header row, the last header in the output column.
        /// </summary>
        protected const int RTESTKVHDR = 9;
        /// <summary>
        /// Test kV value row.
        /// </summary>
        protected const int RTESTKV = 10;
        /// <summary>
        /// Last row of a record; it and the other gap rows are shrunk to 5 pixels, separating
        /// records.
        /// </summary>
        protected const int RGAP4 = 11;
        /// <summary>
        /// Height of one test record in grid rows. Record n (0-based) starts at grid row CTESTKV +
        /// 12 * n, so test 0 is at row 5 and test 1 at row 17.
        /// </summary>
        protected const int s_iRowsPerRecord = 12;


        //measurements
        protected const int RMEASURELEADHDR = 0;
        /// <summary>
        /// Measure lead value row; it is bound to M7MeasureLead and styled as an exclusive combo.
        /// </summary>
        protected const int RMEASURELEAD = 1;
        /// <summary>
        /// Return header row in the measure column.
        /// </summary>
        protected const int RRETURNHDR = 3;
        /// <summary>
        /// Return value row; it is bound to M7MeasureReturn.
        /// </summary>
        protected const int RRETURN = 4;

        /// <summary>
        /// Checkbox and its label share row offset 6 but sit in different columns.
        /// </summary>
        protected const int R10KVCHECKBOX = 6;
        /// <summary>
        /// Same row as the checkbox; the label is in column C10KVLABEL.
        /// </summary>
        protected const int R10KVLABEL = 6;

        /// <summary>
        /// Units header row; units use only the top two rows of the record.
        /// </summary>
        protected const int RMEASUREUNITSHDR = 0;
        /// <summary>
        /// Units value row; it is bound to M7MeasureUnits.
        /// </summary>
        protected const int RMEASUREUNITS = 1;

        /// <summary>
        /// Guard header row in the mode column.
        /// </summary>
        protected const int RGUARDHDR = 0;
        /// <summary>
        /// Guard value row; it is bound to M7ModeGuard.
        /// </summary>
        protected const int RGUARD = 1;
        /// <summary>
        /// Ground header row in the mode column.
        /// </summary>
        protected const int RGROUNDHDR = 3;
        /// <summary>
        /// Ground value row; it is bound to M7ModeGround.
        /// </summary>
        protected const int RGROUND = 4;

        //results
        protected const int RACTUALKVHDR = 0;
        /// <summary>
        /// Each result value sits one row below its header; actual kV is bound to the TestkV
        /// property.
        /// </summary>
        protected const int RACTUALKV = 1;
        /// <summary>
        /// Cap/ind header row in result column 13.
        /// </summary>
        protected const int RCAPINDHDR = 3;
        /// <summary>
        /// Cap/ind value row; it is bound to MeasuredCapacitance with one decimal.
        /// </summary>
        protected const int RCAPIND = 4;
        /// <summary>
        /// % PF measured header row in result column 13.
        /// </summary>
        protected const int RPFMEASHDR = 6;
        /// <summary>
        /// Start row passed to SetupLossFactorCells for the PF cells.
        /// </summary>
        protected const int RPFMEAS = 7;

        /// <summary>
        /// mA header row in result column 15.
        /// </summary>
        protected const int RMAMPSHDR = 0;
        /// <summary>
        /// mA value row; it is bound to the mA property.
        /// </summary>
        protected const int RMAMPS = 1;
        /// <summary>
        /// Resistance header row in result column 15.
        /// </summary>
        protected const int RRESISTANCEHDR = 3;
        /// <summary>
        /// Resistance value row; it is bound to M7Resistance.
        /// </summary>
        protected const int RRESISTANCE = 4;
        /// <summary>
        /// Correction factor header row in result column 15.
        /// </summary>
        protected const int RCORRECTNHDR = 6;
        /// <summary>
        /// Correction factor value row; it is bound to CorrectionFactor with two decimals.
        /// </summary>
        protected const int RCORRECTN = 7;

        /// <summary>
        /// Watts header row in result column 17.
        /// </summary>
        protected const int RWATTSHDR = 0;
        /// <summary>
        /// Watts value row; it is bound to the Watts property.
        /// </summary>
        protected const int RWATTS = 1;
        /// <summary>
        /// Angle header row in result column 17.
        /// </summary>
        protected const int RANGLEHDR = 3;
        /// <summary>
        /// Angle value row; it is bound to M7Angle.
        /// </summary>
        protected const int RANGLE = 4;
        /// <summary>
        /// Corrected PF header row in result column 17.
        /// </summary>
        protected const int RPFCORRHDR = 6;
        /// <summary>
        /// Corrected PF value row within the record.
        /// </summary>
        protected const int RPFCORR = 7;

        /// <summary>
        /// Notes sit on the first row of a record; InitRecordLayout hides rows 1 to 11 of the notes
        /// column.
        /// </summary>
        protected const int RNOTES = 0;   //which row will notes appear


        #endregion Grid Row and Column Numbers ---


        #region --- Member Variables ---

        // This table doesn't have rows that are NOT mapped one to one onto a test row, so it could have
        // been just CTestKV + s_iRowsPerTest*Row.  However, there is no cost to use this convention vs. the
        // old one, so in the interest of code consistency across the application we use it.
        private int[] m_iSelectableDisplayRowToGridRowMapping;

        /// <summary>
        /// Last display row number
        /// </summary>
        private int m_iLastDisplayRowNumber;

        #endregion --- Member Variables ---

        #region --- Methods ---

        /// <summary>
        /// Instrument required by this panel
        /// </summary>
        public override ERequiredInstrument RequiredInstrument
        {
            // This panel needs an M7100 instrument only.
            get { return ERequiredInstrument.M7100_Only; }
        }

        #endregion Methods ---


        #region --- Member Variables ---

        private ArrayList m_cRemoveEnums = new ArrayList();

        /// <summary>
        /// One entry per displayed record, in grid order: entry i is drawn at grid row CTESTKV + 12
        /// * i. Every row-to-test conversion indexes into this list, so its order must match the
        /// grid.
        /// </summary>
        private List<M7DiagnosticTest> m_cM7DiagTests = new List<M7DiagnosticTest>();

        #endregion --- Member Variables ---


        #region --- Control Constructor & Destructor ---

        /// <summary>
        /// The grid is created in InitializeComponent, so the handler is attached only after that
        /// call.
        /// </summary>
        public M7ManualTestPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Keeps the run button's enabled state in step with the grid selection.
            this.grid1.SelectedRowChanged += new Obsaro.UI.Grid.SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }        

        #endregion --- Control Constructor & Destructor ---

        #region --- Run Test ---

        /// <summary>
        /// The RunTest dialog receives the display-to-grid row table and the highest display number
        /// so it can select rows by their shown numbers. On OK, the run goes through the same path
        /// as the run button, including validation.
        /// </summary>
        public override void F2RunTest()
        {
            RunTest oDlg = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping,
                                        m_iLastDisplayRowNumber);

            // The result is read before Dispose, and only OK leads to a run; any other result does
            // nothing.
            DialogResult eResult = oDlg.ShowDialog();
            oDlg.Dispose();

            if (eResult == DialogResult.OK)
            {
                // Null arguments are passed because RunButton_Clicked reads neither the sender nor
                // the event arguments.
                RunButton_Clicked(null, null);
            }
        }

        #endregion --- Run Test ---

        /// <summary>
        /// Styles and header text are set up before the banners are expanded and the run button
        /// state is computed. base.OnLoad comes last, so Load handlers see a prepared grid.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.InitializeGrid();
            this.InitializeGridLiterals();
            this.ExpandTableBanners(grid1);
            this.SetRunButtonEnabled(grid1);
            base.OnLoad (e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
          // The base layout runs first, then the grid is sized to the panel.
          base.OnLayout (e);
          DoNewLayoutSingleSimpleGrid(grid1);  
        }

        //**********
        //Event handler for when a row is selected in the panel.
        //**********

        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // Running needs at least one selected record; with no selection the button is
            // disabled.
            if (this.grid1.SelectedRows.Count > 0)
            {
                this.SetRunButtonEnabled(true);
            }
            else
            {
                this.SetRunButtonEnabled(false);
            }
        }


        //**********
		//Handles when the run button is clicked
		//**********
		protected override void RunButton_Clicked(object oSender, EventArgs e)
		{
            // If the previous-session check fails, the run stops before validation and nothing is
            // sent to the test plan.
            if (!this.TestOldSession())
            {
                return;
            }

            // ValidateRows shows its own error message, so a failed check simply ends the click.
            if (ValidateRows())
            {
                //transfer a reference to the model into M7Diagnostic test
                M7DiagnosticTestPlan oTestPlan = new M7DiagnosticTestPlan(DtaDispatcher.Model);

                //run the tests
                List<int> cSelectedRows = GetSelectedRowsForTest(grid1, CTESTKV, s_iRowsPerRecord);
                // cSelectedRows holds test indexes, one per 12-row record. GridRowToDisplayRow
                // supplies the numbering the sequencer uses when it reports rows.
                bool bAborted = oTestPlan.TestSequencer(cSelectedRows, m_cM7DiagTests, GridRowToDisplayRow(grid1, CTESTKV, s_iRowsPerRecord));

                // The reselection and button refresh below happen only when TestSequencer returns
                // true.
                if (bAborted)
                {
                    // The dispatcher is told the run finished before the selected records are
                    // highlighted again.
                    DtaDispatcher.TestCompleted();

                    // mark the rows as selected
                    for (int i = 0; i < cSelectedRows.Count; i++)
                    {
                        // Each test index is turned back into its record's first grid row, for
                        // example test 2 to grid row 29.
                        grid1.SelectRow(cSelectedRows[i] * s_iRowsPerRecord + CTESTKV);
                    }

                    // The run button state is recomputed from the restored selection.
                    this.SetRunButtonEnabled(grid1);
                }
            }

		} 


		//**********
		//Method that will resync the grid with the model after the run.
        //This will also handle all associated bindings that are present
        //in the panel.
		//**********
		protected override void ResyncToModel()
		{

            // The panel's model reference is refreshed from the dispatcher before the grid is
            // rebuilt from it.
            m_oModel = DtaDispatcher.Model;
            // True asks the helper to keep the current column widths while the grid is rebuilt.
            this.ResyncSingleGridToModel(grid1, true);

		

		}//end ResyncToModel

        /// <summary>
        /// Rebuilds every record from m_cM7DiagTests. Results are recalculated first, so the bound
        /// result cells show current values. The grid is then cut back to its four header rows, and
        /// 12 rows are appended and bound per test. With 3 tests the grid ends with 4 + 36 = 40
        /// rows, and the display-to-grid table holds [-1, 5, 17, 29].
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {

            // The plan wraps the current model; RecalculateResults updates the result values held
            // by each test object before they are bound.
            M7DiagnosticTestPlan oTestPlan = new M7DiagnosticTestPlan(m_oModel);
            oTestPlan.RecalculateResults(m_cM7DiagTests);
            // iRow starts at the first record row (5) and moves forward 12 rows per test.
            int iRow = CTESTKV;
            // Headings are set from column 3 through the results range, columns 13 to 17.
            this.SetupLossFactorHeadings(grid1, CINPT+1, CRSLT, CPFCORR);

            //set the lookup table for rows, respecting renaming (blank table spec and full table spec)
            m_iSelectableDisplayRowToGridRowMapping = new int[m_cM7DiagTests.Count + 1];

            // The table is one longer than the test count because display numbers start at 1; slot
            // 0 stays -1.
            for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
            {
                // Initialize these to an invalid row.
                m_iSelectableDisplayRowToGridRowMapping[i] = -1;
            }

            // clear the row list, which may not be same as before
            DtaLeafPanelBase.ClearRowSelections(grid1);
            // Old selections point at rows that may no longer exist, so they are cleared and the
            // run button is reset before rebuilding.
            this.SetRunButtonEnabled(grid1);

            // calculate the rows
            grid1.RowCount = iRow - 1;
            // Display numbers restart at 1 on every rebuild.
            m_iLastDisplayRowNumber = 0;

            // Records are built in list order, which keeps record n at grid row 5 + 12 * n.
            foreach (M7DiagnosticTest oTest in m_cM7DiagTests)
            {
                // A null entry stops the rebuild at that point; records after it are not drawn,
                // and their table slots stay -1.
                if (oTest == null)
                {
                    // Returning here leaves the grid with only the records built so far.
                    return;
                }

                // expand the table
                grid1.RowCount += s_iRowsPerRecord;

                // set layout of this test
                this.InitRecordLayout(iRow);

                // increment display number for this test
                m_iLastDisplayRowNumber++;

                // score the mapping from display to grid
                m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iRow;

                // label the displayed row number
                grid1[iRow, CNUM].Text = m_iLastDisplayRowNumber.ToString();

                // arm the data source

                //source
                grid1.SetEnumBinding(iRow+RSOURCE, COUTPUT, this, null, oTest, "M7OutputSource", 
                    Dta7DataModelLib.Localizer, typeof(EM7OutputSource));
                
                //frequency
                grid1.SetEnumBinding(iRow + RFREQUENCY, COUTPUT, this, null, oTest, "M7OutputFrequency",
                    Dta7DataModelLib.Localizer, typeof(EM7OutputFrequency));
                
                //outputlead
                grid1.SetEnumBinding(iRow + ROUTPUTLEAD, COUTPUT, this, null, oTest, "M7OutputLead",
                    Dta7DataModelLib.Localizer, typeof(EM7OutputLead));

                //measurelead
                grid1.SetEnumBinding(iRow + RMEASURELEAD, CMEASURE, this, null, oTest, "M7MeasureLead",
                    Dta7DataModelLib.Localizer, typeof(EM7MeasureLead));
                
                //return
                grid1.SetEnumBinding(iRow + RRETURN, CMEASURE, this, null, oTest, "M7MeasureReturn",
                    Dta7DataModelLib.Localizer, typeof(EM7MeasureReturn));

                //measure units
                grid1.SetEnumBinding(iRow + RMEASUREUNITS, CMEASUREUNITS, this, null, oTest, "M7MeasureUnits",
                    Dta7DataModelLib.Localizer, typeof(EM7MeasureUnits));
                     
                //mode guard
                grid1.SetEnumBinding(iRow + RGUARD, CMODE, this, null, oTest, "M7ModeGuard",
                    Dta7DataModelLib.Localizer, typeof(EM7Mode));
                
                //mode ground
                grid1.SetEnumBinding(iRow + RGROUND, CMODE, this, null, oTest, "M7ModeGround",
                    Dta7DataModelLib.Localizer, typeof(EM7Mode));

                //actual kv
                grid1.SetDecimalBinding(iRow + RACTUALKV, CACTUALKV, this, null, oTest, "TestkV", "0.000");
                // Cap/ind shares column 13 with actual kV (CCAPIND equals CACTUALKV) and is shown
                // with one decimal.
                grid1.SetDecimalBinding(iRow + RCAPIND, CACTUALKV, this, null, oTest, "MeasuredCapacitance", "0.0");

                //mAmps
                grid1.SetDecimalBinding(iRow + RMAMPS, CMAMPS, this, null, oTest, "mA", "0.000");
                // Resistance and correction factor share column 15 with mA, at row offsets 4 and
                // 7.
                grid1.SetDecimalBinding(iRow + RRESISTANCE, CMAMPS, this, null, oTest, "M7Resistance", "0.000");
                // The correction factor is shown with two decimals; the other mA-column values use
                // three.
                grid1.SetDecimalBinding(iRow + RCORRECTN, CMAMPS, this, null, oTest, "CorrectionFactor", "0.00"); 
                

                //Watts
                grid1.SetDecimalBinding(iRow + RWATTS, CWATTS, this, null, oTest, "Watts", "0.000");
                // Angle shares column 17 with watts, at row offset 4.
                grid1.SetDecimalBinding(iRow + RANGLE, CWATTS, this, null, oTest, "M7Angle", "0.000");

                // PF measured and PF corrected start at row offset 7, across columns 13 to 17.
                SetupLossFactorCells(grid1, iRow + RPFMEAS, CACTUALKV, CPFCORR, oTest);
              
                // inline notes
                this.SetupInlineNoteCells(oGrid, iRow, CNOTES, CNOTESBUTTON, oTest);

                // delete button
                this.SetDeleteButtons(iRow, iRow, CDEL, grid1, LocalizedStrings.SR.TestPlan_DeleteTest, "DROP");

                // Moves iRow to the next record, for example from 5 to 17.
                iRow += s_iRowsPerRecord;

            }     

            
		}


        //**********
        //Sets up the backgrounds of the grid
        //**********
        private void InitRecordLayout(int iRowIdx)
        {


            // Styles one 12-row record starting at iRowIdx. It hides the add and delete columns
            // and the gap rows and columns, merges the description cell, marks value cells as data
            // entry, combo or checkbox, and writes the header captions. Cell offsets here must
            // match the R* offsets used by the bindings in ResyncGridToModel; otherwise values
            // land in hidden or header cells.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CADDBUTTON, iRowIdx + s_iRowsPerRecord - 1, CADDBUTTON));

            // row spacers (standard)
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CDEL, iRowIdx + s_iRowsPerRecord - 1, CDEL));
            // Each gap row is shrunk to 5 pixels so records read as compact blocks.
            this.grid1.SetRowHeight(iRowIdx + RGAP1, iRowIdx + RGAP1, 5);
            this.grid1.SetRowHeight(iRowIdx + RGAP2, iRowIdx + RGAP2, 5);
            this.grid1.SetRowHeight(iRowIdx + RGAP3, iRowIdx + RGAP3, 5);
            this.grid1.SetRowHeight(iRowIdx + RGAP4, iRowIdx + RGAP4, 5);

            // skinny gaps (standard)
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 1, CNUM, iRowIdx + s_iRowsPerRecord - 1, CNUM));
            // Only row 0 of the number column stays visible, holding the display number.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CGAP1, iRowIdx + s_iRowsPerRecord - 1, CGAP1));

            // Skiny gaps (mix of gray and remarked inputs)
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CGAP2, iRowIdx + s_iRowsPerRecord - 1, CGAP2));
            // Gap columns are hidden across all 12 rows of the record.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CGAP3, iRowIdx + s_iRowsPerRecord - 1, CGAP3));

            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CGAP4, iRowIdx + s_iRowsPerRecord - 1, CGAP4));
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CGAP5, iRowIdx + s_iRowsPerRecord - 1, CGAP5));
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CGAP6, iRowIdx + s_iRowsPerRecord - 1, CGAP6));
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx, CGAP7, iRowIdx + s_iRowsPerRecord - 1, CGAP7));

            // skinny gaps (mix of gray and uneditables)
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 2, COUTPUT, iRowIdx + 2, CPFCORR));
            // Gap row 5 of the record, hidden across the same column span.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 5, COUTPUT, iRowIdx + 5, CPFCORR));
            // Gap row 8 of the record, hidden across the same column span.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 8, COUTPUT, iRowIdx + 8, CPFCORR));
            // Row 11 starts at CDESC because the merged description covers only rows 0 to 10.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 11, CDESC, iRowIdx + 11, CPFCORR));
            // Column 9 below the units cell is blank in rows 3 and 4, so it is hidden.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 3, CMEASURE + 2, iRowIdx + 4, CMEASURE + 2));

            //////gap 3
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 6, CMODE, iRowIdx + 11, CMODE));
            // Hides rows 6 to 11 of the mode column, below the guard and ground selectors, and
            // record row 7 of the measure columns 7 to 9.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 7, CMEASURE, iRowIdx + 7, CMEASURE + 2));
            // Rows 9 and 10 are used only by test kV in the output column, so those rows of the
            // measure columns are hidden.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 9, CMEASURE, iRowIdx + 10, CMEASURE + 2));

            // Results use offsets 0 to 7 only, so rows 9 and 10 of the three result columns are
            // hidden.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 9, CRSLT, iRowIdx + 10, CRSLT));
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 9, CMAMPS, iRowIdx + 10, CMAMPS));
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 9, CWATTS, iRowIdx + 10, CWATTS));

            // notes column
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(iRowIdx + 1, CNOTES, iRowIdx + s_iRowsPerRecord - 1, CNOTES));

            // Heading for LEFT SIDE ROWS: Output, Measure, Mode

            //labels standard
            this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRowIdx, CDESC, iRowIdx + s_iRowsPerRecord - 2, CDESC));

            // Measure lead header and value, and return header and value, each span columns 7 and
            // 8.
            this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRowIdx, CMEASURE, iRowIdx, CMEASURE + 1));			// "Measure"
            this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRowIdx + 1, CMEASURE, iRowIdx + 1, CMEASURE + 1));// lead 
            this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRowIdx + 3, CMEASURE, iRowIdx + 3, CMEASURE + 1));	// return	
            this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRowIdx + 4, CMEASURE, iRowIdx + 4, CMEASURE + 1));
            // The 10 kV label spans columns 8 and 9 on row 6.
            this.grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRowIdx + 6, CMEASURE + 1, iRowIdx + 6, CMEASURE + 2));// 10kV lbl


            // report data and form inputs
            this.grid1.SetBaseStyle(iRowIdx, CNUM, EGridBaseStyle.DataEntry);
            // Result values at offsets 1, 4 and 7 of columns 13, 15 and 17 use the data-entry
            // look, matching the decimal bindings.
            this.grid1.SetBaseStyle(iRowIdx + 1, CACTUALKV, EGridBaseStyle.DataEntry);
            this.grid1.SetBaseStyle(iRowIdx + 4, CACTUALKV, EGridBaseStyle.DataEntry);
            this.grid1.SetBaseStyle(iRowIdx + 7, CACTUALKV, EGridBaseStyle.DataEntry);
            this.grid1.SetBaseStyle(iRowIdx + 1, CMAMPS, EGridBaseStyle.DataEntry);
            this.grid1.SetBaseStyle(iRowIdx + 4, CMAMPS, EGridBaseStyle.DataEntry);
            this.grid1.SetBaseStyle(iRowIdx + 7, CMAMPS, EGridBaseStyle.DataEntry);
            this.grid1.SetBaseStyle(iRowIdx + 1, CWATTS, EGridBaseStyle.DataEntry);
            this.grid1.SetBaseStyle(iRowIdx + 4, CWATTS, EGridBaseStyle.DataEntry);
            this.grid1.SetBaseStyle(iRowIdx + 7, CWATTS, EGridBaseStyle.DataEntry);

            // combo boxes for the inputs
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cell(iRowIdx + 1, COUTPUT));
            // Exclusive combos sit on each enum-bound value row: output at 1, 4 and 7; measure at
            // 1 and 4; units at 1; mode at 1 and 4.
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cell(iRowIdx + 4, COUTPUT));
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cell(iRowIdx + 7, COUTPUT));
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cell(iRowIdx + 1, CMEASURE));
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cell(iRowIdx + 4, CMEASURE));
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cell(iRowIdx + 1, CMEASUREUNITS));
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cell(iRowIdx + 1, CMODE));
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive, GridRangeInfo.Cell(iRowIdx + 4, CMODE));

            // 10 kV equivalent checkbox
            this.grid1.SetBaseStyle(iRowIdx + 6, 7, EGridBaseStyle.Checkbox);

            // labels that agree with what we did on the other panels
            this.grid1.SetBaseStyle(iRowIdx, 5, EGridBaseStyle.ColumnHeader);
            // Column 5 headers at offsets 0, 3, 6 and 9 match the source, frequency, lead and test
            // kV captions set below.
            this.grid1.SetBaseStyle(iRowIdx + 3, 5, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 6, 5, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 9, 5, EGridBaseStyle.ColumnHeader);

            this.grid1.SetBaseStyle(iRowIdx, 7, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 3, 7, EGridBaseStyle.ColumnHeader);

            // The 10 kV label cell (column 8, row 6) gets the header style.
            this.grid1.SetBaseStyle(iRowIdx + 6, 8, EGridBaseStyle.ColumnHeader);

            this.grid1.SetBaseStyle(iRowIdx, 9, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx, 11, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 3, 11, EGridBaseStyle.ColumnHeader);

            //Results headers

            this.grid1.SetBaseStyle(iRowIdx, CACTUALKV, EGridBaseStyle.ColumnHeader);
            // Result headers sit at offsets 0, 3 and 6 in each of the three result columns.
            this.grid1.SetBaseStyle(iRowIdx + 3, CACTUALKV, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 6, CACTUALKV, EGridBaseStyle.ColumnHeader);

            this.grid1.SetBaseStyle(iRowIdx, CMAMPS, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 3, CMAMPS, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 6, CMAMPS, EGridBaseStyle.ColumnHeader);

            this.grid1.SetBaseStyle(iRowIdx, CWATTS, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 3, CWATTS, EGridBaseStyle.ColumnHeader);
            this.grid1.SetBaseStyle(iRowIdx + 6, CWATTS, EGridBaseStyle.ColumnHeader);

            // horizontal placement
            this.grid1[iRowIdx, COUTPUT].HorizontalAlignment = GridHorizontalAlignment.Center;

            // Captions are centered in their header cells.
            this.grid1[iRowIdx + 3, COUTPUT].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 6, COUTPUT].HorizontalAlignment = GridHorizontalAlignment.Center; // COL HDR, FREQUENCY
            this.grid1[iRowIdx + 9, COUTPUT].HorizontalAlignment = GridHorizontalAlignment.Center;

            this.grid1[iRowIdx, CMEASURE].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 3, CMEASURE].HorizontalAlignment = GridHorizontalAlignment.Center; // COL HDR 'RETURN'
            this.grid1[iRowIdx + 6, C10KVLABEL].HorizontalAlignment = GridHorizontalAlignment.Center;

            this.grid1[iRowIdx, CMEASUREUNITS].HorizontalAlignment = GridHorizontalAlignment.Center;

            //GUARD GROUND; CAP/IND
            this.grid1[iRowIdx, CGUARD].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 3, CGUARD].HorizontalAlignment = GridHorizontalAlignment.Center;

            this.grid1[iRowIdx, CACTUALKV].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 3, CACTUALKV].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 6, CACTUALKV].HorizontalAlignment = GridHorizontalAlignment.Center;

            this.grid1[iRowIdx, CMAMPS].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 3, CMAMPS].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 6, CMAMPS].HorizontalAlignment = GridHorizontalAlignment.Center;

            this.grid1[iRowIdx, CWATTS].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 3, CWATTS].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.grid1[iRowIdx + 6, CWATTS].HorizontalAlignment = GridHorizontalAlignment.Center;

            //Add text for column headers
            this.grid1[iRowIdx, COUTPUT].Text = "Source";
            // The output and measure captions and the 10 kV label are fixed English text here; the
            // rest come from the localized strings.
            this.grid1[iRowIdx + 3, COUTPUT].Text = "Frequency";
            this.grid1[iRowIdx + 6, COUTPUT].Text = "Lead";
            this.grid1[iRowIdx + 9, COUTPUT].Text = LocalizedStrings.SR.Common_TestkV;

            this.grid1[iRowIdx, CMEASURE].Text = "Lead";
            this.grid1[iRowIdx + 3, CMEASURE].Text = "Return";
            this.grid1[iRowIdx + 6, C10KVLABEL].Text = "10 kV Equivalent";

            this.grid1[iRowIdx, CMEASUREUNITS].Text = LocalizedStrings.SR.AppBushing_Units;

            this.grid1[iRowIdx, CGUARD].Text = LocalizedStrings.SR.SysStatusDiag_Guard;
            this.grid1[iRowIdx + 3, CGUARD].Text = LocalizedStrings.SR.TestPlanOverall_Ground;

            this.grid1[iRowIdx, CACTUALKV].Text = LocalizedStrings.SR.TestExCur_ActualkV;
            this.grid1[iRowIdx + 3, CACTUALKV].Text = LocalizedStrings.SR.ExtRef_CapInd;
            this.grid1[iRowIdx + 6, CACTUALKV].Text = LocalizedStrings.SR.TestPlanOverall_PctPFMeasured;

            this.grid1[iRowIdx, CMAMPS].Text = LocalizedStrings.SR.TestPlanDiag_Amps;
            this.grid1[iRowIdx + 3, CMAMPS].Text = LocalizedStrings.SR.CalVerifyDiag_Resistance;
            this.grid1[iRowIdx + 6, CMAMPS].Text = LocalizedStrings.SR.TestPlanOverall_CorrFactor;

            this.grid1[iRowIdx, CWATTS].Text = LocalizedStrings.SR.TestPlanDiag_Watts;
            this.grid1[iRowIdx + 3, CWATTS].Text = "Angle";
            this.grid1[iRowIdx + 6, CWATTS].Text = LocalizedStrings.SR.TestPlanDiag_CorrectedPF;

        }

        /// <summary>
        /// Handles the add and delete buttons through their data-member tags. "ADD" appends a blank
        /// test; "DROP" asks for confirmation and removes the test whose record holds the clicked
        /// row. Other tags change nothing, and NotifyModelChanged is called with false.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, Object oDataSource, String sDataMember,
                        Object oTag, Object oNewValue, Object oOldValue)
        {
            bool bModelChanged = false;
            bool bNoSelectedRows = false;
            bool bNewRow = false;

            switch(sDataMember)
            {
                // The tag set on the add button in InitializeGrid.
                case "ADD":
                    // A new test goes to the end of the list, so it becomes the last record.
                    m_cM7DiagTests.Add(new M7DiagnosticTest());
                    bModelChanged = true;
                    bNewRow = true;

                    break;

                // The tag set on each record's delete button in ResyncGridToModel.
                case "DROP":

                    // The record is highlighted so the user can see which test the confirmation
                    // refers to.
                    this.HighlightRow(grid1, ixRow);

                    if (DialogResult.Yes == MessageBox.Show(LocalizedStrings.SR.TestPlanDiag_ConfirmDelete, "", MessageBoxButtons.YesNo))
                    {
                        // Integer division maps any row of a record to its test, e.g. rows 17 to
                        // 28 all give index 1.
                        int iTestIdx = (ixRow - CTESTKV) / s_iRowsPerRecord;
                        m_cM7DiagTests.RemoveAt(iTestIdx);
                    }

                    // This is set whether or not the user confirmed, so NotifyModelChanged
                    // receives true in both cases.
                    bModelChanged = true;


                    break;
            }

            // Called for every tag, with false when nothing was handled.
            NotifyModelChanged(bModelChanged);

            // After an add, the selection is cleared and the view scrolls to the grid's last row,
            // where the new record is placed.
            if (bModelChanged && bNewRow)
            {   
                DtaLeafPanelBase.ClearRowSelections(oSrcGrid);
                this.ScrollGridAndFocus(oSrcGrid, oSrcGrid.RowCount, CDESC);
            }
            else if (bNoSelectedRows)
            {
                oSrcGrid.SelectRow(ixRow);
            }

        }

        //**********
        //Initialize grid
        //**********
        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket the style changes so they are applied together.
            this.grid1.BeginUpdate();

            // Row 0 and column 0 are hidden; content starts at row 1 and column 1.
            this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
            this.grid1.UseNewLayoutApproach = true;

            // style for the whole grid, applied first
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(CADDBUTTON));
            // The add and delete columns are invisible by default; the add button cell and each
            // record's delete button are styled separately.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(CDEL));

            // The four header rows (banner, two header rows, add button) stay in view while
            // records scroll.
            this.grid1.Rows.FrozenCount = 4;

            //build add a row button
            this.BuildAddaRowButton(RADDBTN, RADDBTN, CADDBUTTON, grid1, LocalizedStrings.SR.TestPlan_AddTest, new string[] { "ADD" });

            // Several records may be selected at once, which the run path and validation rely on.
            this.grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            this.grid1.HeaderRowCount = 4;
            this.grid1.MarkerColumn = CADDBUTTON;
            this.ConfigureInlineNotesCells(grid1, CNOTES);

            this.grid1.EndUpdate(false);
        }

        //*********
        //Initialize grid literals
        //*********
        private void InitializeGridLiterals()
        {
            //Banners
            this.grid1[RBANR, CBANR].Text = LocalizedStrings.SR.TestPlanDiag_Banner;
            // Row 2 splits into the setup area from column 2 and the results area from column 13.
            this.grid1[RHDR1, CBANR].Text = LocalizedStrings.SR.TestPlanDiag_Setup;
            this.grid1[RHDR1, CRSLT].Text = LocalizedStrings.SR.TestPlanDiag_Results;
			
			//headers
			this.grid1[RHDR2, CBANR].Text = LocalizedStrings.SR.TestPlanDiag_Num;
			// Row 3 titles the record columns; "Output", "Measure" and "Mode" are fixed English
			// text.
			this.grid1[RHDR2, CDESC].Text = LocalizedStrings.SR.RMVisualInspection_Description;
			this.grid1[RHDR2, COUTPUT].Text = "Output";
			this.grid1[RHDR2, CMEASURE].Text = "Measure";
            this.grid1[RHDR2, CMODE].Text = "Mode";

            // the notes column header
            this.InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);


        }

        //*********
        //Populate columns
        //*********
        private void InitializeTestSetRows(BoundGrid oGrid, int ixStartRow)
        {

        }

        /// <summary>
        /// The test kV check runs first and reports its own error, so a circuit-description error
        /// appears only once every selected test kV is set.
        /// </summary>
        private bool ValidateRows()
        {
            // With a single selected record there is nothing to compare, so the description check
            // is skipped.
            bool bValidated = true;

            //check that test kV is valid
            if (!this.ValidateVoltage())
            {
               return false;
            }

            //if more than one test is selected, check to make sure the circuit description is the same on the rows
            if (this.grid1.SelectedRows.Count > 1)
            {
                //check circuit description
                bValidated = ValidateCircuitDescription();
            }

            return bValidated;
        }

        /// <summary>
        /// Compares the circuit description of every selected test with the first selected one and
        /// shows one error on the first mismatch. The first row is also compared with itself, which
        /// always matches.
        /// </summary>
        private bool ValidateCircuitDescription()
        {
            bool bValidated = true;

            //sweet -- here is where we can check to see the circuit description.   Take the first circuit
            //description in the group of tests selected and compare to the rest
            ECircuitDescription eCircuitDesc = m_cM7DiagTests[this.GridRowToTestRow(grid1.SelectedRows[0])].M4100CircuitDescription;
            // The loop breaks on the first mismatch because one is enough to fail.
            foreach (int iRow in this.grid1.SelectedRows)
            {
                int iTestRowIdx = GridRowToTestRow(iRow);
                if (m_cM7DiagTests[iTestRowIdx].M4100CircuitDescription != eCircuitDesc)
                {
                    bValidated = false;
                    break;
                }
            }

            if (!bValidated)
            {
                ShowMessage(LocalizedStrings.SR.TestPlanDiag_ErrorCircuit);
            }


            return bValidated;
        }

        private void ShowMessage(string sMsg)
        {
            MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Double.MinValue marks a test kV that has not been entered. Every selected row with that
        /// value is collected so a single message can list them all.
        /// </summary>
        private bool ValidateVoltage()
        {
            bool bResult = true;
            List<int> cInvalidRows = new List<int>();
            foreach (int iRow in this.grid1.SelectedRows)
            {
                int iTestRowIdx = GridRowToTestRow(iRow);
                if (m_cM7DiagTests[iTestRowIdx].RequestedTestkV == System.Double.MinValue)
                {
                    bResult = false;
                    cInvalidRows.Add(iRow);
                }
            }

            if (!bResult)
            {
                // The field name passed in is the same localized test kV caption used in the
                // record header.
                ShowMessage(FormatErrorMsg(cInvalidRows, LocalizedStrings.SR.Common_TestkV));
            }

            return bResult;
        }

        /// <summary>
        /// Builds the message for the invalid rows, using 1-based test numbers. One row uses the
        /// single-item format; two or more use the list format built by FormatRowNumbers. An empty
        /// list gives an empty string.
        /// </summary>
        private string FormatErrorMsg(List<int> cInvalidRows, string sField)
        {
            string sResult = string.Empty;

            if (cInvalidRows.Count == 1)
            {
                // Grid row 17 becomes test number 2: (17 - 5) / 12 + 1.
                sResult = String.Format(LocalizedStrings.SR.TestPlanDiag_ErrorTwoValues, sField, GridRowToTestRow(cInvalidRows[0]) + 1);
            }
            else if (cInvalidRows.Count > 1)
            {
                sResult = String.Format(LocalizedStrings.SR.TestPlanDiag_ErrorAll, sField, FormatRowNumbers(cInvalidRows));
            }

            return sResult;
        }

        /// <summary>
        /// Joins test numbers as "1, 2, &lt;and&gt; 3" for three or more rows and as "1 &lt;and&gt;
        /// 2" for exactly two. The localized conjunction comes before the last number.
        /// </summary>
        private string FormatRowNumbers(List<int> cInvalidRows)
        {
            StringBuilder sResult = new StringBuilder();
            int iCount = 0;

            foreach (int iRow in cInvalidRows)
            {
                // Every entry but the last is added with a trailing comma and space.
                if (iCount != cInvalidRows.Count - 1)
                {
                    sResult.Append(GridRowToTestRow(iRow) + 1).Append(", ");
                }
                else
                {
                    // With two rows the only comma is removed, so [5, 17] gives "1 " before the
                    // conjunction.
                    if (cInvalidRows.Count == 2)
                    {
                        sResult.Replace(",", "");
                    }
                    else
                    {
                        sResult.Length = sResult.Length;
                    }

                    // The last number follows the conjunction, for example "and 3" after "1, 2, ".
                    sResult.Append(LocalizedStrings.SR.TestPlanDiag_ErrorAnd).Append(" ").Append(GridRowToTestRow(iRow) + 1);
                }

                iCount++;
            }

            return sResult.ToString();
        }

        /// <summary>
        /// Converts a grid row to its index in m_cM7DiagTests; rows 5 to 16 give 0 and rows 17 to
        /// 28 give 1.
        /// </summary>
        private int GridRowToTestRow(int iRow)
        {
            return (iRow - CTESTKV) / s_iRowsPerRecord;
        }


        #region --- Windows Forms Designer Generated Code---

        private System.ComponentModel.IContainer components;
        private Obsaro.UI.Grid.BoundGrid grid1;

        /// <summary>
        /// Disposes the designer container when disposing is true, then the base class.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
		/// <summary>
		/// Designer setup of the grid. It sets 21 columns, the column widths, and styles for a
		/// sample record in rows 5 to 15. ResyncGridToModel resets RowCount to 4 and rebuilds the
		/// records, and InitializeGrid turns UseNewLayoutApproach back on during OnLoad.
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle70 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle72 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle73 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle74 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle75 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle76 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle77 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle78 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle79 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle80 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle82 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle83 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle84 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle85 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle86 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle87 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle88 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle89 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle90 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle91 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle92 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle93 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle94 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle95 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle96 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.MarkCurrentCell;
            this.grid1.ColCount = 21;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 106),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 105),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 46),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 44),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 89),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 96),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 88),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 20)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 4, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 13, 4, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 15, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 7, 6, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 4, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 7, 8, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 7, 9, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 8, 11, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 5, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 4, 20)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(5, 85);
            this.grid1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle2.Range = GridRangeInfo.Col(4);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = GridRangeInfo.Col(6);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = GridRangeInfo.Col(12);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = GridRangeInfo.Col(14);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = GridRangeInfo.Col(16);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = GridRangeInfo.Col(18);
            gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle8.Range = GridRangeInfo.Col(21);
            gridRangeStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle9.Range = GridRangeInfo.Cell(1, 2);
            gridRangeStyle9.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle9.StyleInfo.Text = "$Diagnostic Test Setup";
            gridRangeStyle10.Range = GridRangeInfo.Cells(1, 3, 1, 21);
            gridRangeStyle10.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle11.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Inputs";
            gridRangeStyle12.Range = GridRangeInfo.Cell(2, 8);
            gridRangeStyle12.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle13.Range = GridRangeInfo.Cells(2, 10, 6, 10);
            gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle14.Range = GridRangeInfo.Cell(2, 13);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.Text = "$Test Results";
            gridRangeStyle15.Range = GridRangeInfo.Cell(2, 14);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = GridRangeInfo.Cell(2, 15);
            gridRangeStyle16.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle17.Range = GridRangeInfo.Cell(2, 17);
            gridRangeStyle17.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle18.Range = GridRangeInfo.Cell(2, 18);
            gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.Range = GridRangeInfo.Cell(2, 19);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Notes";
            gridRangeStyle20.Range = GridRangeInfo.Cell(2, 20);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.Range = GridRangeInfo.Cell(3, 2);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "#";
            gridRangeStyle22.Range = GridRangeInfo.Cell(3, 3);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Description";
            gridRangeStyle23.Range = GridRangeInfo.Cell(3, 5);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Output";
            gridRangeStyle24.Range = GridRangeInfo.Cell(3, 7);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Measure";
            gridRangeStyle25.Range = GridRangeInfo.Cells(3, 8, 3, 9);
            gridRangeStyle25.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle25.StyleInfo.Text = "";
            gridRangeStyle26.Range = GridRangeInfo.Cell(3, 11);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Mode";
            gridRangeStyle27.Range = GridRangeInfo.Cell(3, 13);
            gridRangeStyle27.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle27.StyleInfo.Text = "";
            gridRangeStyle28.Range = GridRangeInfo.Cell(3, 14);
            gridRangeStyle28.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle28.StyleInfo.Text = "";
            gridRangeStyle29.Range = GridRangeInfo.Cell(3, 15);
            gridRangeStyle29.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle29.StyleInfo.Text = "";
            gridRangeStyle30.Range = GridRangeInfo.Cell(3, 17);
            gridRangeStyle30.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle30.StyleInfo.Text = "";
            gridRangeStyle31.Range = GridRangeInfo.Cells(3, 19, 3, 20);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.Range = GridRangeInfo.Cell(4, 2);
            gridRangeStyle32.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle32.StyleInfo.Text = "";
            gridRangeStyle33.Range = GridRangeInfo.Cell(4, 5);
            gridRangeStyle33.StyleInfo.Text = "";
            gridRangeStyle34.Range = GridRangeInfo.Cells(4, 7, 4, 9);
            gridRangeStyle34.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle35.Range = GridRangeInfo.Cell(5, 2);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle35.StyleInfo.Text = "1";
            gridRangeStyle36.Range = GridRangeInfo.Cells(5, 3, 6, 3);
            gridRangeStyle36.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle37.Range = GridRangeInfo.Cell(5, 5);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle37.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle37.StyleInfo.Text = "$Source";
            gridRangeStyle38.Range = GridRangeInfo.Cell(5, 7);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle38.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle38.StyleInfo.Text = "$Lead";
            gridRangeStyle39.Range = GridRangeInfo.Cell(5, 8);
            gridRangeStyle39.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle39.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle39.StyleInfo.Text = "";
            gridRangeStyle40.Range = GridRangeInfo.Cell(5, 9);
            gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle40.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle40.StyleInfo.Text = "$Units";
            gridRangeStyle41.Range = GridRangeInfo.Cell(5, 11);
            gridRangeStyle41.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle41.StyleInfo.Text = "$Guard";
            gridRangeStyle42.Range = GridRangeInfo.Cell(5, 13);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle42.StyleInfo.Text = "$Actual kV";
            gridRangeStyle43.Range = GridRangeInfo.Cells(5, 14, 6, 14);
            gridRangeStyle43.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle44.Range = GridRangeInfo.Cell(5, 15);
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle44.StyleInfo.Text = "$mA";
            gridRangeStyle45.Range = GridRangeInfo.Cell(5, 17);
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle45.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle45.StyleInfo.Text = "$Watts";
            gridRangeStyle46.Range = GridRangeInfo.Cell(6, 2);
            gridRangeStyle46.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle46.StyleInfo.Text = "";
            gridRangeStyle47.Range = GridRangeInfo.Cell(6, 5);
            gridRangeStyle47.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle48.Range = GridRangeInfo.Cell(6, 7);
            gridRangeStyle48.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle49.Range = GridRangeInfo.Cell(6, 8);
            gridRangeStyle49.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle50.Range = GridRangeInfo.Cell(6, 9);
            gridRangeStyle50.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle51.Range = GridRangeInfo.Cell(6, 11);
            gridRangeStyle51.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle52.Range = GridRangeInfo.Cell(6, 13);
            gridRangeStyle52.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle53.Range = GridRangeInfo.Cell(6, 15);
            gridRangeStyle53.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle54.Range = GridRangeInfo.Cell(6, 17);
            gridRangeStyle54.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle55.Range = GridRangeInfo.Cells(6, 19, 12, 20);
            gridRangeStyle55.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle56.Range = GridRangeInfo.Row(7);
            gridRangeStyle56.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle57.Range = GridRangeInfo.Cell(8, 2);
            gridRangeStyle57.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle57.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle57.StyleInfo.Text = "";
            gridRangeStyle58.Range = GridRangeInfo.Cell(8, 3);
            gridRangeStyle58.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle59.Range = GridRangeInfo.Cell(8, 5);
            gridRangeStyle59.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle59.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle59.StyleInfo.Text = "$Frequency";
            gridRangeStyle60.Range = GridRangeInfo.Cell(8, 7);
            gridRangeStyle60.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle60.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle60.StyleInfo.Text = "$Return";
            gridRangeStyle61.Range = GridRangeInfo.Cell(8, 8);
            gridRangeStyle61.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle61.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle61.StyleInfo.Text = "";
            gridRangeStyle62.Range = GridRangeInfo.Cells(8, 9, 9, 10);
            gridRangeStyle62.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle63.Range = GridRangeInfo.Cell(8, 11);
            gridRangeStyle63.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle63.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle63.StyleInfo.Text = "$Ground";
            gridRangeStyle64.Range = GridRangeInfo.Cell(8, 13);
            gridRangeStyle64.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle64.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle64.StyleInfo.Text = "$Cap./Ind.";
            gridRangeStyle65.Range = GridRangeInfo.Cell(8, 14);
            gridRangeStyle65.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle66.Range = GridRangeInfo.Cell(8, 15);
            gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle66.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle66.StyleInfo.Text = "$Resistance";
            gridRangeStyle67.Range = GridRangeInfo.Cell(8, 17);
            gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle67.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle67.StyleInfo.Text = "$Angle";
            gridRangeStyle68.Range = GridRangeInfo.Cell(9, 2);
            gridRangeStyle68.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle69.Range = GridRangeInfo.Cell(9, 5);
            gridRangeStyle69.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle70.Range = GridRangeInfo.Cell(9, 7);
            gridRangeStyle70.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle71.Range = GridRangeInfo.Cell(9, 8);
            gridRangeStyle71.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle72.Range = GridRangeInfo.Cell(9, 11);
            gridRangeStyle72.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle73.Range = GridRangeInfo.Cell(9, 13);
            gridRangeStyle73.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle74.Range = GridRangeInfo.Cell(9, 15);
            gridRangeStyle74.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle75.Range = GridRangeInfo.Cell(9, 17);
            gridRangeStyle75.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle76.Range = GridRangeInfo.Row(10);
            gridRangeStyle76.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle77.Range = GridRangeInfo.Cells(11, 2, 15, 2);
            gridRangeStyle77.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle78.Range = GridRangeInfo.Cell(11, 5);
            gridRangeStyle78.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle78.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle78.StyleInfo.Text = "$Lead";
            gridRangeStyle79.Range = GridRangeInfo.Cell(11, 7);
            gridRangeStyle79.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle80.Range = GridRangeInfo.Cell(11, 8);
            gridRangeStyle80.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle80.StyleInfo.Text = "$10kV Equivalent";
            gridRangeStyle81.Range = GridRangeInfo.Cell(11, 9);
            gridRangeStyle81.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle81.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle81.StyleInfo.Text = "";
            gridRangeStyle82.Range = GridRangeInfo.Cells(11, 10, 11, 11);
            gridRangeStyle82.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle82.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle83.Range = GridRangeInfo.Cell(11, 13);
            gridRangeStyle83.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle83.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle83.StyleInfo.Text = "%PF Meas.";
            gridRangeStyle84.Range = GridRangeInfo.Cell(11, 15);
            gridRangeStyle84.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle84.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle84.StyleInfo.Text = "$Corr. Factor";
            gridRangeStyle85.Range = GridRangeInfo.Cell(11, 17);
            gridRangeStyle85.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle85.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle85.StyleInfo.Text = "%PF Corr.";
            gridRangeStyle86.Range = GridRangeInfo.Cell(12, 5);
            gridRangeStyle86.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle87.Range = GridRangeInfo.Cells(12, 7, 15, 7);
            gridRangeStyle87.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle88.Range = GridRangeInfo.Cell(12, 8);
            gridRangeStyle88.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle88.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle88.StyleInfo.Text = "";
            gridRangeStyle89.Range = GridRangeInfo.Cell(12, 9);
            gridRangeStyle89.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle89.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle89.StyleInfo.Text = "";
            gridRangeStyle90.Range = GridRangeInfo.Cells(12, 10, 12, 11);
            gridRangeStyle90.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle91.Range = GridRangeInfo.Cell(12, 13);
            gridRangeStyle91.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle92.Range = GridRangeInfo.Cell(12, 15);
            gridRangeStyle92.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle93.Range = GridRangeInfo.Cell(12, 17);
            gridRangeStyle93.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle94.Range = GridRangeInfo.Row(13);
            gridRangeStyle94.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle95.Range = GridRangeInfo.Cell(14, 5);
            gridRangeStyle95.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle95.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle95.StyleInfo.Text = "$Test kV";
            gridRangeStyle96.Range = GridRangeInfo.Cells(14, 8, 15, 20);
            gridRangeStyle96.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64,
            gridRangeStyle65,
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68,
            gridRangeStyle69,
            gridRangeStyle70,
            gridRangeStyle71,
            gridRangeStyle72,
            gridRangeStyle73,
            gridRangeStyle74,
            gridRangeStyle75,
            gridRangeStyle76,
            gridRangeStyle77,
            gridRangeStyle78,
            gridRangeStyle79,
            gridRangeStyle80,
            gridRangeStyle81,
            gridRangeStyle82,
            gridRangeStyle83,
            gridRangeStyle84,
            gridRangeStyle85,
            gridRangeStyle86,
            gridRangeStyle87,
            gridRangeStyle88,
            gridRangeStyle89,
            gridRangeStyle90,
            gridRangeStyle91,
            gridRangeStyle92,
            gridRangeStyle93,
            gridRangeStyle94,
            gridRangeStyle95,
            gridRangeStyle96});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeToFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelection;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 15;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 34),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(13, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeAlways;
            this.grid1.Size = new System.Drawing.Size(1003, 341);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 6;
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
            // M7ManualTestPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "M7ManualTestPanel";
            this.Size = new System.Drawing.Size(995, 573);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion --- Windows Forms Designer Generated Code---
    }
}
