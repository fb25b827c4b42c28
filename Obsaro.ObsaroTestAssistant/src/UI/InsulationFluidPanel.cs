/*
 * Shows the insulating fluid tests of the current session's apparatus in one grid: three header
 * rows, then one editable row per test starting at grid row 4. Users can add and delete tests,
 * enter sample location, temperature and requested test kV, and run the selected test.
 * ResyncGridToModel rebuilds every data row from the model and binds each cell with this panel as
 * listener, so edits and the add and delete buttons come back through CellChanged.
 * RunButton_Clicked turns the selected grid row into a test index by subtracting the first data
 * row, checks the required inputs in ValidateTest, then passes the test to the test plan's
 * sequencer. The display-number-to-row map and the last display number are rebuilt on each resync,
 * and F2RunTest passes them to the run dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using Obsaro.UI.Grid;
using CysaRo;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;

using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implements ICellChangeListener because every binding in ResyncGridToModel passes this panel
    /// as the listener, so its CellChanged receives all edits and button clicks.
    /// </summary>
    public class InsulationFluidPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region Grid Columns & Rows

        /// <summary>
        /// Column indexes into grid1; column 0 is hidden by InitializeGrid. Several constants share
        /// a value: one names a header cell in row RHEADER1 and the other names the data cell below
        /// it, e.g. CINPUTS and CSAMPLELOC are both 3.
        /// </summary>
        protected const int CADDBUTTON = 1;
        protected const int CNUM = 2;
        protected const int CBANNER = 2;
        
        protected const int CINPUTS = 3;
        protected const int CSAMPLELOC = 3;
        protected const int CTEMP = 4;
        protected const int CTESTV = 5;
        protected const int CGAP1 = 6;
        
        protected const int COUTV = 7;
        protected const int CTESTRESULTS = 7;
        protected const int CAMPS = 8;
        protected const int CWATTS = 9;
        protected const int CCORRECTION = 10;
        protected const int CPFMEASURED = 11;
        protected const int CPFCORRECTED = 12;
        protected const int CGAP2 = 13;
        
        protected const int CRATINGS = 14;
        protected const int CEXPSYS = CRATINGS;
        protected const int CEXBUTTON = 15;
        protected const int CTESTRATEING = 16;
        protected const int CTESTRICON = 17;
        protected const int CGAP3 = 18;

        protected const int CNOTES = 19;
        protected const int CNOTESBUTTON = 20;
        protected const int CDELBUTTON = 21;

        /// <summary>
        /// Rows 1 to 3 are header rows that stay frozen, and the add button sits in row 3. Test
        /// rows start at RFIRST.
        /// </summary>
        protected const int RHEADER1 = 1;
        protected const int RHEADER2 = 2;
        protected const int RADDBUTTON = 3;

        protected const int RFIRST = 4;
        #endregion

        #region Variables
        /// <summary>
        /// Equal to RFIRST. Subtracting it from a grid row gives the index into
        /// InsulatingFluidTests, so grid row 4 is test 0.
        /// </summary>
        private const int s_ixRow1stGrid = 4;       // Note this is 0-based
        /// <summary>
        /// Indexed by the 1-based number shown in column CNUM, with the grid row as the value. Its
        /// length is test count + 1, so slot 0 stays -1.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// Highest display number currently shown. It is 0 when the session has no tests.
        /// </summary>
        private int m_iLastDisplayRowNumber;
        #endregion
        // Generated Code
        #region "VS Generated"

        private System.ComponentModel.IContainer components;

        private BoundGrid grid1;
        #endregion

        #region Constructor and Tab Handler Setup Code
        
        /// <summary>
        /// InitializeComponent must run first because it creates grid1, which InitializeGrid and
        /// InitializeGridLiterals both use.
        /// </summary>
        public InsulationFluidPanel()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            InitializeGrid();
            InitializeGridLiterals();

            // Any change of selection re-evaluates whether the run button is enabled.
            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Lets the user pick one numbered row in the RunTest dialog using the current map. The
        /// dialog is disposed before the run starts, and only an OK result starts the same path as
        /// the run button, with null sender and args.
        /// </summary>
        public override void F2RunTest()
        {
            RunTest runTest = new RunTest(grid1, ERowSelectionMode.Single, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber);
            DialogResult diaRes = runTest.ShowDialog();
            runTest.Dispose();

            if (diaRes == DialogResult.OK)
            {
                RunButton_Clicked(null, null);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The base OnLoad runs first, then the preferred location, banner expansion and
            // run-button state for this grid are applied.
            this.PreferredLocation = new Point(5, 5);
            this.ExpandTableBanners(new StyledGrid[] { this.grid1 });
            SetRunButtonEnabled(this.grid1);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Layout is redone for this single grid after every base layout pass.
            this.DoNewLayoutOneGrid(grid1);
        }

        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            SetRunButtonEnabled((BoundGrid)sender);
        }
        #endregion

        #region Run Button handler
        /// <summary>
        /// Match the displayed Test in the grid to the DataModel and start that Test
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="e"></param>
        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            // If the session check fails, nothing is run.
            if (!TestOldSession()) {
                return;
            }

            // Example: with grid row 6 selected, ixTest is 2, the third test. The sequencer below
            // gets 3, the 1-based display number of that row.
            int ixTest = grid1.SelectedRow - s_ixRow1stGrid;
            // The selected grid row is captured before the run so the same row can be selected
            // again afterwards.
            int selectedgridrow = grid1.SelectedRow;

            int[] rgiTestToRun = new int[] {ixTest};

            InsulatingFluidTest testToRun = m_oModel.CurrentSessionApparatus.InsulatingFluidTests[ixTest];
            // The circuit is derived from the instrument configuration before validation, so it is
            // computed even when validation then fails.
            ECircuitDescription circuit = testToRun.GetInsulationFluidCircuitDescription(Test.DTAInstrument.InstrumentConfiguration);
            if (ValidateTest(testToRun))
            {
                InsulatingFluidTestPlan testPlan = new InsulatingFluidTestPlan(m_oModel);
                // Completion is reported, and the row reselected, only when the sequencer returns
                // true.
                if (testPlan.TestSequencer(rgiTestToRun, testToRun, circuit, grid1.SelectedRow - s_ixRow1stGrid + 1))
                {
                    DtaDispatcher.TestCompleted();
                    grid1.SelectRow(selectedgridrow);
                    SetRunButtonEnabled(grid1);
                }
            }
        }

        public void KbRun()
        {
        }
        #endregion

        #region ResyncToModel
        
        /// <summary>
        /// Copy from our DataModel to our template. Because the grid and DM are
        /// the same structure, we don't need a specific ResyncToModel
        /// </summary>
        protected override void ResyncToModel () 
        {
            // Takes the dispatcher's current model before the grid is resynced, so every later
            // read of m_oModel uses it.
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }
        // ResyncToModel
        #endregion

        #region ResyncGridToModel
        /// <summary>
        /// Overriden because we have static amt of custom TestTypes.
        /// </summary>
        /// <param name="oGrid"></param>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            InsulatingFluidTestPlan testPlan = new InsulatingFluidTestPlan(m_oModel);
            // Results are recalculated before any row is rebuilt or bound.
            RecalculateResults(testPlan);
            DtaSession session = m_oModel.CurrentDtaSession;
            // RFIRST - 2 is row 2 (RHEADER2), where the measured and corrected loss factor columns
            // take their headings.
            SetupLossFactorHeadings(grid1, RFIRST - 2, CPFMEASURED, CPFCORRECTED);

            List<InsulatingFluidTest> lstTests = session.Apparatus.InsulatingFluidTests;

            // Cutting RowCount to 3 drops every previous test row and keeps only the header rows,
            // including the add-button row.
            oGrid.RowCount = RFIRST - 1;
            int totalRows = lstTests.Count;

            // The count is reset to "no rows" before any row is built. With zero tests the map
            // array is not replaced.
            m_iLastDisplayRowNumber = 0; // Setup for no rows
            ClearRowSelections(oGrid);
            SetRunButtonEnabled(oGrid);

            if (totalRows > 0)
            {
                m_iSelectableDisplayRowToGridRowMapping = new int[totalRows + 1];
                for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
                {
                    m_iSelectableDisplayRowToGridRowMapping[i] = -1;
                }

                // The compound assignment grows RowCount and also yields the last data row.
                // Example: 5 tests give RowCount 3 + 5 = 8, so data rows run from 4 to 8.
                int ixLastUsedRow = oGrid.RowCount += totalRows;

                // Base styles are set per column range over the whole data block. Number, output
                // kV and amps-through-corrected-PF are read-only. The add-button, gap and delete
                // columns are invisible, and sample location is a combo box.
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRST, CNUM, ixLastUsedRow, CNUM));
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRST, COUTV, ixLastUsedRow, COUTV));
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRST, CAMPS, ixLastUsedRow, CPFCORRECTED));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRST, CADDBUTTON, ixLastUsedRow, CADDBUTTON));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRST, CGAP1, ixLastUsedRow, CGAP1));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRST, CGAP2, ixLastUsedRow, CGAP2));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRST, CGAP3, ixLastUsedRow, CGAP3));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRST, CDELBUTTON, ixLastUsedRow, CDELBUTTON));

                oGrid.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cells(RFIRST, CSAMPLELOC, ixLastUsedRow, CSAMPLELOC));
                

                int ixRow = 0;
                for (; ixRow < totalRows; ixRow++)
                {
                    // For each Serial, build a row in the table
                    int ixGridRow = RFIRST + ixRow;
                    // Display numbers are 1-based, so the first test at grid row 4 shows "1" and
                    // map[1] = 4.
                    m_iLastDisplayRowNumber = ixRow + 1; // Remember row numbers are 1-relative
                    InsulatingFluidTest thisTest = lstTests[ixRow];
                    
                    // whatever happens we need a displayed row number for the "Run" command
                    oGrid[RFIRST + ixRow, CNUM].Text = m_iLastDisplayRowNumber.ToString();
                    // We need a seq->row mapping for our RunTest Function
                    m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = ixGridRow;

                    // Sample Location
                    oGrid.SetChoiceListBinding(ixGridRow, CSAMPLELOC, this, null, thisTest, "SampleLocation", Locations);
                    // After the choice list is bound, the cell value is also set directly from the
                    // test.
                    oGrid.SetCellValue(ixGridRow, CSAMPLELOC, thisTest.SampleLocation);

                    // Sample Temp C (note that temp is stored in C but we allow for lang settings the display)
                    oGrid.SetDecimalBinding(ixGridRow, CTEMP, this, null, thisTest, "LiquidTemp", "0.0");
                    
                    // Test kV
                    oGrid.SetDecimalBinding(ixGridRow, CTESTV, this, null, thisTest, "RequestedTestkV", "0.000");
                    // Requested kV gets min/max limits from the base class after its binding is
                    // set.
                    this.Setup_HV_MinMax(oGrid, ixGridRow, CTESTV);
                    
                    // The measured output columns are bound to the same test object with fixed
                    // decimal formats.
                    oGrid.SetDecimalBinding(ixGridRow, COUTV, this, null, thisTest, "TestkV", "0.000");
                    oGrid.SetDecimalBinding(ixGridRow, CAMPS, this, null, thisTest, "mA", "0.000");
                    oGrid.SetDecimalBinding(ixGridRow, CWATTS, this, null, thisTest, "Watts", "0.000");
                    oGrid.SetDecimalBinding(ixGridRow, CCORRECTION, this, null, thisTest, "CorrectionFactor", "0.00");
                    SetupLossFactorCells(oGrid, ixGridRow, CPFMEASURED, CPFCORRECTED, thisTest);

                    SetupRatingCells(oGrid, ixGridRow, CEXPSYS, thisTest);

                    SetupInlineNoteCells(oGrid, ixGridRow, CNOTES, CNOTESBUTTON, thisTest);

                    // One delete button per row. Its "DROP" tag is the data member that
                    // CellChanged switches on.
                    base.SetDeleteButtons(ixGridRow, ixGridRow, CDELBUTTON, oGrid, LocalizedStrings.SR.TestPlan_DeleteTest, "DROP");
                }
            }
        }
        #endregion

        #region CellChanged
        /// <summary>
        /// Dispatches on the bound data member name. Members not listed fall through with no model
        /// change, but NotifyModelChanged is still called with false.
        /// </summary>
        public void CellChanged (BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bModelChanged = false;
            bool bSelectRow = false;
            bool bFocusOnUserInput = false;
            switch (sDataMember)
            {
                case "LiquidTemp":
                    // A temperature edit marks the model changed and reselects the edited row.
                    bModelChanged = bSelectRow = true;
                    break;

                case "ADD":
                    DtaDispatcher.Model.AddInsulatingFluidTest();
                    int NumTests = DtaDispatcher.Model.CurrentSessionApparatus.InsulatingFluidTests.Count;
                    // The new test is last in the list. Example: after adding, a count of 3 puts
                    // it at grid row 4 + 3 - 1 = 6.
                    int newIxRow = RFIRST + NumTests - 1;
                    grid1.CurrentCell.Activate(newIxRow, CSAMPLELOC, GridSetCurrentCellOptions.ScrollInView);
                    bModelChanged = bFocusOnUserInput = true;
                    break;

                case "DROP":
                    // The row is highlighted before the confirmation box so the user can see which
                    // test is meant. Grid row minus 4 is the test index.
                    HighlightRow(grid1, ixRow);
                    if (DialogResult.Yes == MessageBox.Show(SR.TestPlanInsFluid_ConfirmDelete, "", MessageBoxButtons.YesNo))
                    {
                        int ixTestDrop = ixRow - s_ixRow1stGrid;
                        DtaDispatcher.Model.DeleteInsulatingFluidTest(ixTestDrop);
                    }
                    // Set even when the user answers No, so a declined delete still notifies a
                    // model change.
                    bModelChanged = true;
                    break;

                default:
                    break;
            }
            NotifyModelChanged(bModelChanged);
            // Only the add path gets here: selections are cleared, then the view scrolls to the
            // last row and focuses its sample location cell.
            if (bModelChanged && bFocusOnUserInput)
            {
                ClearRowSelections(oSrcGrid);
                ScrollGridAndFocus(oSrcGrid, oSrcGrid.RowCount, CSAMPLELOC);
            }
            else if (bSelectRow)
            {
                oSrcGrid.SelectRow(ixRow);
            }
        }
        // CellChanged
        #endregion

        #region grid Initialization

        /// <summary>
        /// Setup Grid Properties
        /// </summary>
        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket all setup so the grid repaints once at the end.
            grid1.BeginUpdate();
            // Row 0 and column 0, the grid's own header row and column, are hidden.
            grid1.HideRows [0] = grid1.HideCols [0] = true;
            grid1.UseNewLayoutApproach = true;
            // The three header rows are frozen so they stay visible while test rows scroll.
            grid1.Rows.FrozenCount = RFIRST - 1;

            // The add button goes in header row 3 and reports "ADD" to CellChanged.
            BuildAddaRowButton (RADDBUTTON, CSAMPLELOC, CADDBUTTON, grid1, LocalizedStrings.SR.TestPlan_AddTest, new string[] {"ADD" });

            // Options
            grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;
            // Declares the same three rows as header rows, matching the frozen count.
            grid1.HeaderRowCount = RFIRST - 1;
            // The add-button column is the marker column.
            grid1.MarkerColumn = CADDBUTTON;

            /// Expert System Columns
            ConfigureRatingsColumns(grid1, CEXPSYS, false);
            ConfigureInlineNotesCells(grid1, CNOTES);
            grid1.EndUpdate(false);
        }
        
        /// <summary>
        /// Set static font-localization expert system
        /// </summary>
        private void InitializeGridLiterals()
        {
            // Replaces the designer's "$"-prefixed placeholder texts with localized strings. Group
            // titles go in row 1 and column titles in row 2.
            grid1[RHEADER1, CINPUTS].Text = SR.TestPlanInsFluid_Inputs;
            grid1[RHEADER1, CTESTRESULTS].Text = SR.TestPlanInsFluid_Results;

            // Row 2
            grid1[RHEADER2, CNUM].Text = SR.TestPlanInsFluid_Num;
            grid1[RHEADER2, CSAMPLELOC].Text = SR.TestPlanInsFluid_SampleLoc;
            grid1[RHEADER2, CTEMP].Text = SR.TestPlanInsFluid_Temp;
            grid1[RHEADER2, CTESTV].Text = SR.Common_TestkV;
            grid1[RHEADER2, CCORRECTION].Text = SR.TestPlanInsFluid_Correction;
            grid1[RHEADER2, CTESTRESULTS].Text = SR.TestPlanInsFluid_TestV;
            grid1[RHEADER2, CAMPS].Text = SR.TestPlanInsFluid_Amps;
            grid1[RHEADER2, CWATTS].Text = SR.TestPlanInsFluid_Watts;
            grid1[RHEADER2, CPFMEASURED].Text = SR.TestPlanInsFluid_PFMeasured;
            grid1[RHEADER2, CPFCORRECTED].Text = SR.TestPlanInsFluid_PFCorrected;

            // The expert system headers in the second level of Header are actually in Row 1,
            // where they belong belong with the VI and PF headers.
            this.InitExpertSectionHeaderLiterals(RHEADER1, CRATINGS, grid1, false);

            InitNoteHeaderLiteral(RHEADER1, CNOTES, grid1);
        }
        #endregion

        /// <summary>
        /// Returns false when any required input is missing, after showing one error box that names
        /// the missing inputs. Location counts as missing when empty or whitespace, temperature
        /// when double.MinValue, and requested kV when double.MinValue or 0.0.
        /// </summary>
        private bool ValidateTest(InsulatingFluidTest oTest)
        {
            bool bRet = true;
            int ixGrp = 0;

            //Sample Location
            bool bLocationMissing = false;
            //Liquid Temp
            bool bLiquidTempMissing = false;
            //Requested Test kV
            bool bTestkVMissing = false;
            //Declare Message box error variables
            StringBuilder sbStr1 = new StringBuilder();
            // Holds the part of the message that lists two or three missing inputs. It is appended
            // after the multiple-value prefix in sbStr1.
            StringBuilder sbStrSec = new StringBuilder();
            //Declare variables used for string format
            //Declare variable for No. Errors to be displayed in each error message box
            int iMsg = 0;
            // Names of missing inputs, filled in the fixed order location, temperature, kV.
            string strMsg1 = string.Empty;
            string strMsg2 = string.Empty;

            // Each missing input adds one to ixGrp, so it ends between 0 and 3.
            if (oTest.SampleLocation == string.Empty || oTest.SampleLocation.Trim().Length == 0)
            {
                ixGrp += 1;
                bLocationMissing = true;  
            }
            if (oTest.LiquidTemp == double.MinValue)
            {
                ixGrp += 1;
                bLiquidTempMissing = true;
                
            }
            if (oTest.RequestedTestkV == double.MinValue || oTest.RequestedTestkV == 0.0)
            {
                ixGrp += 1;
                bTestkVMissing = true;
               
            }
            if (ixGrp > 0)
            {
                bRet = false;

                // Exactly one missing input is named through the single-value format.
                if (ixGrp == 1) //only one value is without parameter
                {
                   
                    if (bLocationMissing == true)
                    {
                        strMsg1 = SR.TestPlanInsFluid_ErrorLocation;
                    }
                    else if (bLiquidTempMissing == true)
                    {
                        strMsg1 = SR.TestPlanInsFluid_ErrorTemp;
                    }
                    else if (bTestkVMissing == true)
                    {
                        strMsg1 = SR.TestPlanInsFluid_ErrorTestKV;
                    }

                    sbStr1.Append(string.Format(SR.TestPlanInsFluid_ErrorSingleValue, strMsg1));
                }
                else
                {
                    // For two missing inputs, the first in order fills strMsg1 and the second
                    // fills strMsg2. Example: temperature and kV missing leaves iMsg at 0, so
                    // strMsg1 is temperature and strMsg2 is kV.
                    sbStr1.Append(SR.TestPlanInsFluid_ErrorMultipleValue).Append(" ");
                    //for two header missing
                    if (ixGrp == 2)
                    {
                      
                        if (bLocationMissing == true)
                        {
                            strMsg1 = SR.TestPlanInsFluid_ErrorLocation;
                            iMsg += 1;
                        }
                        if (bLiquidTempMissing == true)
                        {
                            // iMsg is 1 only if location was already used, so temperature then
                            // goes second.
                            if (iMsg == 0)
                            {
                                
                                strMsg1 = SR.TestPlanInsFluid_ErrorTemp;
                            }
                            else
                            {
                               
                                strMsg2 = SR.TestPlanInsFluid_ErrorTemp;
                            }
                        }

                        // When kV is missing alongside another input it is always last in order,
                        // so it always takes the second slot.
                        if (bTestkVMissing == true)
                        {
                          
                            strMsg2 = SR.TestPlanInsFluid_ErrorTestKV;
                        }

                        sbStrSec.Append(string.Format(SR.TestPlanInsFluid_ErrorAnd, strMsg1, strMsg2));
                    }
                    else if (ixGrp == 3) //for 3 headers in missing
                    {
                        // All three missing use the all-values format with the three names in
                        // fixed order.
                        sbStrSec.Append(string.Format(SR.TestPlanInsFluid_ErrorAll,
                            SR.TestPlanInsFluid_ErrorLocation, SR.TestPlanInsFluid_ErrorTemp, SR.TestPlanInsFluid_ErrorTestKV));
                    }
                }

                sbStr1.Append(sbStrSec.ToString());
                // The box is modal, so the run is refused only after the user closes it.
                MessageBox.Show(sbStr1.ToString(), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bRet;
        }
 
        #region dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Owned components are disposed only on explicit disposal, never from the finalizer
            // path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer setup of grid1: 21 columns with fixed widths, covered ranges that merge header
        /// cells across rows 2-3 and across group titles in row 1, and range styles for the first
        /// data row. UseNewLayoutApproach is false here, and InitializeGrid later sets it to true.
        /// </summary>
        private void InitializeComponent() {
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
            this.grid1.ColCount = 21;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 16),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 115),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 47),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 59),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 54),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 21)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 19, 1, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 8, 3, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 3, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 11, 3, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 12, 3, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 14, 3, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 3, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 3, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 14, 1, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 1, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 3, 4)});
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
            this.grid1.Location = new System.Drawing.Point(4, 78);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(6);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(13);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(17, 18);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 4, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Inputs";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 1, 5);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Test Results";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 12);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 13);
            gridRangeStyle11.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 14);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Text = "$Ratings";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 19);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Notes";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 21);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2);
            gridRangeStyle16.StyleInfo.Text = "?#";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Sample Location";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$Sample Temp\\n[C]";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5);
            gridRangeStyle19.StyleInfo.Text = "$Test kV";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$kV";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$mA";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Watts";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle24.StyleInfo.Text = "$Corr. Factor";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "%PF Meas.";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "%PF Corr.";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
            gridRangeStyle27.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle27.StyleInfo.Text = "";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Expert System";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
            gridRangeStyle29.StyleInfo.Text = "$Tester";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
            gridRangeStyle30.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle31.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle31.StyleInfo.Text = "";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 21);
            gridRangeStyle32.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle33.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 4, 12);
            gridRangeStyle34.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 14);
            gridRangeStyle35.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 16);
            gridRangeStyle36.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle36.StyleInfo.CellType = "TextBox";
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
            gridRangeStyle36});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnMouseMove | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSameColSizeByDbClick)
                        | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeProportionally)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 4;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 14),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 27),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 20)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsString;
            this.grid1.Size = new System.Drawing.Size(954, 147);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 6;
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
            // InsulationFluidPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "InsulationFluidPanel";
            this.Size = new System.Drawing.Size(1071, 332);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
    // class InsulationFluidPanel
}
// namespace Obsaro.ObsaroTestAssistant.UI
