/*
 * Shows the overall tests of a two-winding transformer session in a grid, lets the user pick rows
 * and runs the chosen tests through an OverallTestPlan. ResyncToModel takes the model from the
 * dispatcher and rebinds the grid: ResyncGridToModel recalculates results, builds run groups from
 * the instrument configuration, hides rows by the nameplate's winding types and binds each shown
 * row to its OverallTest. Grid rows, zero-based test indices and the numbers shown in the "#"
 * column are three different scales. GridRowToTestRow and the display-to-grid mapping array
 * translate between them. Selection changes are trimmed to one group with matching connections,
 * and a run checks requested kV before sequencing.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using Obsaro.SFRA6DataModel;
   using Obsaro.UI.Grid;
   using Obsaro.ObsaroTestAssistant.Test;
   using Obsaro.SFRA6DataModel.kb;
   using System.Text;
   using Obsaro.DtaCommon;

   /// <summary>
   /// A Two Winding Transformer version of an Overall Panel for initiating tests, capturing settings and the display of test results
   /// </summary>
   public class TwoWindingOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
   {
      #region Constants

      //this is the index for building a grid
      protected const int RFIRST = 3;
      protected const int BSIZ   = 5;
      // these are the header rows, header row 1 in the grid is row 1, and row 2 in the grid is row 2
      protected const int RHDR1  = 1;                  //row header 1
      protected const int RHDR2  = 2;                  //row header 2
      /// <summary>
      /// RHDRW works out to 5*6+3 = 33, the same row as RCALCULATEDSTART, the heading row above the
      /// two calculated winding rows.
      /// </summary>
      protected const int RHDRW  = (BSIZ*6) + 3;       //total number of rows for the exterior wrapper around the grid

      protected const int CSETUP = 2;                  // The column that begins the setup side of the wrapper		
      protected const int CRSLT  = 8;                  // The column that begins the results side of the wrapper
      protected const int CWNDH  = 3;                  // The column that show the names of the winding HV
      protected const int CNUMS  = 2;                  // The column that show the names numbers the tests
      protected const int CHV    = 3;                  // The column that show the names of the high voltage bushing
      protected const int CLV    = 4;
      protected const int CINSUL = 5;
      protected const int CTESTKV= 6;
      protected const int CACTUALKV = 8;
      protected const int CAMPS  = 9;
      protected const int CWATS  = 10;
      protected const int CCORR  = 11;
      protected const int CPPFM   = 12;
      protected const int CPPFC   = 13;
      protected const int CCAPT  = 14;
      protected const int CEXPSYS= 16;                // The starting column of the Expert System (Ask Frank) output section
      protected const int CEXBUTTON= 17;              // The starting column of the Expert System (Ask Frank) output section
      protected const int CTESTRATEING = 18;                 //The starting column of the manual testing ratings
      protected const int CTESTRICON = 19;                 // The starting column of the manual test rating images
      protected const int CNOTES = 21;                // The starting colum of the test notes area
      protected const int CNOTESHDR = 21;	
      protected const int CNOTESBUTTON= 22;

      /// <summary>
      /// These work out to rows 3-11, 13-21, 23-31 and 33-35. The gaps at rows 12, 22 and 32, and
      /// row 7 inside the upper section, are the five-pixel spacer rows of the designer layout.
      /// </summary>
      protected const int RUPPERSTART = RFIRST;                 // The starting row of the upper section
      protected const int RUPPEREND = RFIRST + 8;               // The ending row of the upper section
      protected const int RSECTIONV1START = RUPPEREND + 2;      // The starting row of the second section
      protected const int RSECTIONV1END = RSECTIONV1START + 8;   // The ending row of the second section
      protected const int RSECTIONV2START = RSECTIONV1END + 2;  // The starting row of the third section
      protected const int RSECTIONV2END = RSECTIONV2START + 8;  // The ending row of the third section
      protected const int RCALCULATEDSTART = RSECTIONV2END + 2; // The starting row of the calculated section
      protected const int RCALCULATEDEND = RCALCULATEDSTART + 2;// The ending row of the calculated section

      protected const int RHDO1 = 0;                  // if the high voltage winding is displayed then the start is rhdo1
      protected const int RHDO2 = 3;                  // if the medium voltage winding is displayed then the start is rhdo2
      protected const int RHDO3 = 6;                  // if the low voltage winding is displayed then the start is rhdo3
      protected const int RCLCO = 3;                    // if the calculated section is displayed then the start is rclco
      protected const int RSTN1 = RFIRST;
      protected const int RSTN2 = RFIRST+5;
      protected const int RSTN3 = RSTN2 + 5;
      protected const int RSTN4 = RSTN3 + 10;
      protected const int RCALC1 = 6;                // first calculated row
      protected const int RCALC2 = 11;               // second calculated row
      protected const int RHDAT = (RCALC1-2);        // if there are three winding, the HDat holds the calculated value which is results of the first test
      protected const int RLDAT = (RCALC2-2);        // if there are three winding, the LDat holds the calculated value which is results of the second test
      protected const int RCALC = RCALCULATEDSTART + 1;    // where to place ST-(N-1) if three winding is calculated
      protected const int RCEND = RCALCULATEDEND;          // where to place ST(N+1)-STN if three winding is calculated

      // Results Columns
      protected const int CIMAGE  = 1;				// the first column
      protected const int CESLAST = 20;			// the last column of the expert system results
      protected const int CESFIRST= 16;			// the first column of the expert systme results
      protected const int CCALC   = 11;			// the first column to hold the calculated fields
      protected const int CCEND   = 15;			// the last column used for calculated fields

      //These constant are used to rows that are "invisible" grid 3 Ratio calcs
      protected const int RINVISIBLE1 = 7;          // these rows are between the upper section and the middle section
      protected const int RINVISIBLE2 = 15;          // second group of row between the middle section and the bottom section
      protected const int RINVISIBLE3 = 20;         // hidden rows that are not needed for grid or two and three winding calc


      // second test row
      protected const int RTESTROW2 = RFIRST + 1; // To get to the second line, add one

      // hidden rows to display winding positions
      protected const int INTERNAL_CONNECTED_FIRST_IDX = 0;
      /// <summary>
      /// Inclusive index ranges into OverallTests. INTERNAL_CONNECTED 0..7 covers the eight tests
      /// of the upper section (grid rows 3-6 and 8-11), and HVLV_GROUNDED 0..0 is the first test
      /// alone. HVLV_ISOLATED_LAST_IDX + 1 = 26 is where SetupBushingCalRows starts reading the two
      /// calculated winding tests.
      /// </summary>
      protected const int INTERNAL_CONNECTED_LAST_IDX = 7;
      protected const int HVLV_ISOLATED_FIRST_IDX = 0;
      protected const int HVLV_ISOLATED_LAST_IDX = 25;
      protected const int HV_ISOLATED_FIRST_IDX = 0;
      protected const int HV_ISOLATED_LAST_IDX = 16;
      protected const int LV_ISOLATED_FIRST1_IDX = 0;
      protected const int LV_ISOLATED_LAST1_IDX = 7;
      protected const int LV_ISOLATED_FIRST2_IDX = 17;
      protected const int LV_ISOLATED_LAST2_IDX = 25;
      protected const int HVLV_GROUNDED_FIRST_IDX = 0;
      protected const int HVLV_GROUNDED_LAST_IDX = 0;

      /// <summary>
      /// Grid rows of the 26 test lines: ROW1-ROW4 = 3-6, ROW5-ROW8 = 8-11, ROW9-ROW17 = 13-21 and
      /// ROW18-ROW26 = 23-31. Each +2 step skips one spacer row, at 7, 12 and 22.
      /// </summary>
      private const int ROW1 = 3;
      private const int ROW2 = ROW1 + 1;
      private const int ROW3 = ROW2 + 1;
      private const int ROW4 = ROW3 + 1;
      private const int ROW5 = ROW4 + 2;
      private const int ROW6 = ROW5 + 1;
      private const int ROW7 = ROW6 + 1;
      private const int ROW8 = ROW7 + 1;
      private const int ROW9 = ROW8 + 2;
      private const int ROW10 = ROW9 + 1;
      private const int ROW11 = ROW10 + 1;
      private const int ROW12 = ROW11 + 1;
      private const int ROW13 = ROW12 + 1;
      private const int ROW14 = ROW13 + 1;
      private const int ROW15 = ROW14 + 1;
      private const int ROW16 = ROW15 + 1;
      private const int ROW17 = ROW16 + 1;
      private const int ROW18 = ROW17 + 2;
      private const int ROW19 = ROW18 + 1;
      private const int ROW20 = ROW19 + 1;
      private const int ROW21 = ROW20 + 1;
      private const int ROW22 = ROW21 + 1;
      private const int ROW23 = ROW22 + 1;
      private const int ROW24 = ROW23 + 1;
      private const int ROW25 = ROW24 + 1;
      private const int ROW26 = ROW25 + 1;

      /// <summary>
      /// CALCCH = 34 and CALCCL = 35. SetupBushingCalRows binds OverallTests[26] and [27] to these
      /// rows, and GridRowToTestRow maps them back by subtracting 8.
      /// </summary>
      protected const int CALCCH = RCALC;
      protected const int CALCCL = RCEND;
      #endregion Constants

      #region Private Member Variables
      /// <summary>
      /// Replaced by OverallTestConnections on every resync. Row binding looks entries up by
      /// OverallTest.LineId, and element 0 and 1 of each array are the HV and LV lead texts.
      /// grid1_SelectionChanged looks them up by the one-based test index as text, and an absent
      /// key throws KeyNotFoundException there.
      /// </summary>
      private Dictionary<string, string[]>           m_oConnections                  = new Dictionary<string, string[]>();                   // Dictionary for holding the connections for the bushing calc rows, (<"lineid", string[] > array of lead names)
      /// <summary>
      /// Zero-based indices of the tests shown for the current winding configuration, rebuilt by
      /// InitHiddenState on each resync. Its count also decides in SetVoltagesWizard whether the
      /// multi-row voltage dialog appears.
      /// </summary>
      private List<int>                              m_cixKbRatedTests               = new List<int>();                                      // List of indices of tests open to knowledge base ratings.      
      /// <summary>
      /// Keyed by the number shown in the # column, starting at 1. It is cleared before each
      /// rebind, so Add never meets a duplicate key.
      /// </summary>
      private Dictionary<int, OverallTest>           m_cTestAtLineNumber             = new Dictionary<int, OverallTest>();                   // dictionary of tests, the displayed row number is the key
      /// <summary>
      /// Each inner list holds grid row numbers, not test indices, that may be selected and run
      /// together.
      /// </summary>
      private List<List<int>>                        m_cGroups                       = new List<List<int>>();                                // there are predefined groups of tests that can be run, H1-HZ,C1-CZ,C1-C2, etc. the group is defined based on the instrument configuration
      /// <summary>
      /// Indexed by zero-based test index, in step with OverallTests.
      /// </summary>
      private DtaCommon.ECircuitDescription[]        m_eTestRowCircuits;                                                                     // Array of row abbreviation names for overall tests
      /// <summary>
      /// The index is the number shown in the # column and the value is the grid row, or -1 when
      /// that label has no selectable row. Slot 0 is never written because labels start at 1.
      /// </summary>
      private int[]                                  m_iSelectableDisplayRowToGridRowMapping;                                                // maps the displayed row label to the grid row
      /// <summary>
      /// Count of numbered rows after the last rebind, which is also the highest label handed out.
      /// </summary>
      private int                                    m_iLastDisplayRowNumber;                                                                // the last displayed row label

      // Two winding phase configuration is calculated from the nameplate and the instrument configuration
      private EPhaseConfiguration m_ePhaseConfiguration;                  

      // A look up table to map from {HVWindingType, LVWindingType} => PhaseConfiguration
      private WindingMappings[] m_cWindingMappings = 
      {
         // delta - wye
         new WindingMappings(EWindingSubType.Delta,       EWindingSubType.WyeE,               EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.Delta,       EWindingSubType.WyeSolidlyGrounded, EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.Delta,       EWindingSubType.WyeEUnmarked,       EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.Delta,       EWindingSubType.WyeIgnore,          EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.Delta,       EWindingSubType.WyeG,               EPhaseConfiguration.DeltaWye),

         new WindingMappings(EWindingSubType.DeltaD,      EWindingSubType.WyeE,               EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.DeltaD,      EWindingSubType.WyeSolidlyGrounded, EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.DeltaD,      EWindingSubType.WyeEUnmarked,       EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.DeltaD,      EWindingSubType.WyeIgnore,          EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.DeltaD,      EWindingSubType.WyeG,               EPhaseConfiguration.DeltaWye),

         new WindingMappings(EWindingSubType.DeltaIgnore, EWindingSubType.WyeE,               EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.DeltaIgnore, EWindingSubType.WyeSolidlyGrounded, EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.DeltaIgnore, EWindingSubType.WyeEUnmarked,       EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.DeltaIgnore, EWindingSubType.WyeIgnore,          EPhaseConfiguration.DeltaWye),
         new WindingMappings(EWindingSubType.DeltaIgnore, EWindingSubType.WyeG,               EPhaseConfiguration.DeltaWye),

         // wye - delta
         new WindingMappings(EWindingSubType.WyeE,               EWindingSubType.Delta,       EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeE,               EWindingSubType.DeltaD,      EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeE,               EWindingSubType.DeltaIgnore, EPhaseConfiguration.WyeDelta),

         new WindingMappings(EWindingSubType.WyeSolidlyGrounded, EWindingSubType.Delta,       EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeSolidlyGrounded, EWindingSubType.DeltaD,      EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeSolidlyGrounded, EWindingSubType.DeltaIgnore, EPhaseConfiguration.WyeDelta),

         new WindingMappings(EWindingSubType.WyeEUnmarked,       EWindingSubType.Delta,       EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeEUnmarked,       EWindingSubType.DeltaD,      EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeEUnmarked,       EWindingSubType.DeltaIgnore, EPhaseConfiguration.WyeDelta),

         new WindingMappings(EWindingSubType.WyeIgnore,          EWindingSubType.Delta,       EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeIgnore,          EWindingSubType.DeltaD,      EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeIgnore,          EWindingSubType.DeltaIgnore, EPhaseConfiguration.WyeDelta),

         new WindingMappings(EWindingSubType.WyeG,               EWindingSubType.Delta,       EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeG,               EWindingSubType.DeltaD,      EPhaseConfiguration.WyeDelta),
         new WindingMappings(EWindingSubType.WyeG,               EWindingSubType.DeltaIgnore, EPhaseConfiguration.WyeDelta),

         // delta - delta
         new WindingMappings(EWindingSubType.Delta,       EWindingSubType.Delta,              EPhaseConfiguration.DeltaDelta),
         new WindingMappings(EWindingSubType.Delta,       EWindingSubType.DeltaD,             EPhaseConfiguration.DeltaDelta),
         new WindingMappings(EWindingSubType.Delta,       EWindingSubType.DeltaIgnore,        EPhaseConfiguration.DeltaDelta),

         new WindingMappings(EWindingSubType.DeltaD,      EWindingSubType.Delta,              EPhaseConfiguration.DeltaDelta),
         new WindingMappings(EWindingSubType.DeltaD,      EWindingSubType.DeltaD,             EPhaseConfiguration.DeltaDelta),
         new WindingMappings(EWindingSubType.DeltaD,      EWindingSubType.DeltaIgnore,        EPhaseConfiguration.DeltaDelta),

         new WindingMappings(EWindingSubType.DeltaIgnore, EWindingSubType.Delta,              EPhaseConfiguration.DeltaDelta),
         new WindingMappings(EWindingSubType.DeltaIgnore, EWindingSubType.DeltaD,             EPhaseConfiguration.DeltaDelta),
         new WindingMappings(EWindingSubType.DeltaIgnore, EWindingSubType.DeltaIgnore,        EPhaseConfiguration.DeltaDelta),
      };
      #endregion Private Member Variables
      #region Constructor

      /// <summary>
      /// Constructor
      /// </summary>
      public TwoWindingOverallPanel()
      {
         // InitializeGrid must run after InitializeComponent because it overrides designer
         // settings. UseNewLayoutApproach is false in the designer and true afterwards, and rows
         // 13-31 are hidden.
         InitializeComponent();
         InitializeGrid();

         // Every selection change goes through grid1_SelectionChanged, which trims the selection
         // and refreshes the run button state.
         grid1.SelectionChanged += new Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventHandler(grid1_SelectionChanged);

         // This line bounds the grid's rectangle to the displayed area and stretches the grid out with the panel
         Dock = DockStyle.Fill;

      } // End of OverallPanel

      #endregion Constructor

      #region Methods

      /// <summary>
      /// Opens the RunTest dialog with the current groups and label mapping. On OK it calls
      /// RunButton_Clicked with null arguments, so the run acts on whatever rows the grid has
      /// selected when the dialog closes.
      /// </summary>
      public override void F2RunTest()
      {
         RunTest dialog = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);

         if (dialog.ShowDialog() == DialogResult.OK)
         {
            RunButton_Clicked(null, null);
         }
      }

      /// <summary>
      /// Builds the recalculation message from the plan's HV and LV completion flags. When both are
      /// done the result is the completion text followed by two newlines. Otherwise the completion
      /// text is replaced: neither done gives the no-bushings text, and HV missing gives the
      /// one-bushing text filled with the high-voltage and CH-prime names. LV missing gives the
      /// same text filled with the low-voltage and CL-prime names.
      /// </summary>
      private string GetMessage(OverallTestPlan oTestPlan)
      {
         string sMessage = LocalizedStrings.SR.TestPlanOverall_ReCalcComplete + "\n\n";
         if (!oTestPlan.HVTestsDone || !oTestPlan.LVTestsDone)
         {
            if (!oTestPlan.HVTestsDone && !oTestPlan.LVTestsDone)
            {
               sMessage = LocalizedStrings.SR.TestPlanOverall_NoBushingsRun;
            }
            else if (!oTestPlan.HVTestsDone)
            {
               sMessage = String.Format(LocalizedStrings.SR.TestPlanOverall_OneBushingNotRun, LocalizedStrings.SR.TestPlanOverall_HighVoltage, LocalizedStrings.SR.TestPlanOverall_CHPrime);
            }
            else
            {
               sMessage = String.Format(LocalizedStrings.SR.TestPlanOverall_OneBushingNotRun, LocalizedStrings.SR.TestPlanOverall_LowVoltage, LocalizedStrings.SR.TestPlanOverall_CLPrime);
            }
         }

         return sMessage;
      }

      /// <summary>
      /// OnLoad
      /// </summary>
      /// <param name="e">Event Args</param>
      protected override void OnLoad(EventArgs e)
      {
         // Header texts are written here, at load, not in the constructor. InitializeGridLiterals
         // replaces the designer's placeholder texts such as "$Setup" with localized ones, and
         // base.OnLoad runs last.
         ExpandTableBanners(grid1);
         InitializeGridLiterals();
         SetRunButtonEnabled(grid1);
         // Make the base call
         base.OnLoad(e);	
      }   // Render

      protected  override void OnLayout(LayoutEventArgs e)
      {
         // The base layout runs first, then the grid is resized to fit the panel.
         base.OnLayout(e);
         // Do whatever resizing in indicated here
         DoNewLayoutOneGrid(grid1);
      }


      /// <summary>
      /// The selection in the grid has changed, keep only the rows of one group that share the same connections
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void grid1_SelectionChanged(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangedEventArgs e)
      {
         // Keeps an anchor: the first selected row that belongs to a group. Rows before it that
         // belong to no group are unselected. Rows after it stay selected only if they are in the
         // same group and their connection arrays match the anchor's element by element. With the
         // Standard group {3,4,5,8,9,10}, selecting rows 3 and 8 keeps row 8 only if test 4's
         // leads equal test 0's.
         List<int> oSelectedRows = grid1.SelectedRows;
         if (oSelectedRows.Count > 0)
         {
            //take the first one, the possibilities are: 1) one was selected...just run it. 2) here are more than one and the first on
            // is the top of the selection move along the selection list until it finds one that is allowable...run it...the others are
            // unselected
            int iSelectIdx = -1;
            int iGroup = -1;
            for (int indx = 0; indx < oSelectedRows.Count; indx++)
            {
               iGroup = FindGrouping(oSelectedRows[indx]);
               if (iGroup == -1)
               {
                  // Rows ahead of the first grouped row are dropped one by one, and the loop stops
                  // at the anchor.
                  grid1.UnSelectRow(oSelectedRows[indx]);
               }
               else
               {
                  iSelectIdx = indx;
                  break;
               }
            }
            if (iSelectIdx != -1)
            {
               // What testIndex does this gridRow correspond to?  indicated by the connections (text) 
               int iIdx = GridRowToTestRow(oSelectedRows[iSelectIdx]) + 1;
               // Connection keys here are one-based test indices as text: grid row 8 is test 4, so
               // its key is "5".
               string[] q = m_oConnections[iIdx.ToString()];

               for (int indx = iSelectIdx + 1; indx < oSelectedRows.Count; indx++)
               {
                  int iGrp = FindGrouping(oSelectedRows[indx]);
                  // A row from another group, or from no group, is dropped even when its leads
                  // match.
                  if ((iGrp == -1) || (iGrp != iGroup))
                  {
                     // if grouping doesn't exist or if not the same as the preselected grouping
                     // unselect the selection
                     grid1.UnSelectRow(oSelectedRows[indx]);
                  }
                  else
                  {
                     // this selection is in the group, so check that all the selected rows in grouping
                     // are connected the same way
                     int iIndexNext = GridRowToTestRow(oSelectedRows[indx]) + 1;
                     string[] s = m_oConnections[iIndexNext.ToString()];

                     // Compares position by position over the later row's array, and the first
                     // mismatch unselects that row.
                     for (int iNewIndx = 0; iNewIndx < s.Length; iNewIndx++)
                     {
                        if (s[iNewIndx] != q[iNewIndx])
                        {
                           // since this selection doesn't match the connection for the "first" then 
                           // unselect the selection
                           grid1.UnSelectRow(oSelectedRows[indx]);
                           break;
                        }
                     }
                  }
               }
            }
         }
         // Runs even when nothing was selected, so the run button always follows the trimmed
         // selection.
         SetRunButtonEnabled(grid1);
      }

      /// <summary>
      /// The event for the Test Run Button, this is called when the button is clicked.  it doesn't actually run the tests.
      /// base class test uses the datasource, not the UI.  This function drives that function.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      protected override void RunButton_Clicked(object sender, EventArgs e)
      {
         // Ends the click when TestOldSession returns false, before any validation.
         if (!TestOldSession())
            return;

         // ValidateRows shows its own error box for rows without a usable requested kV, so a false
         // result simply ends the click.
         if (ValidateRows())
         {
            // What tests are returned when you can the selected rows in the UI
            // Get the list of rows for colors ONCE - temporary fix for mystery grid
            List<int> aRows = GetSelectedRowsForTest(grid1, RFIRST);
            // call to help that needs to know what row in the grid correspond to what test
            int[] ixTestSequence = GetSelectedRowsForTest();

            // construct a testplan from the test requested
            OverallTestPlan oTestPlan = new OverallTestPlan(m_oModel, m_eTestRowCircuits);

            // fire it away
            if (oTestPlan.TestSequencer(ixTestSequence, m_oModel.CurrentSessionApparatus.OverallTests, GridRowToDisplayRow()) == true)
            {
               // The dispatcher is told only when TestSequencer returns true, while the row
               // highlighting below is restored either way.
               this.DtaDispatcher.TestCompleted();
            };

            // Change colors again
            HighLightSelectedRows(grid1, aRows, RFIRST);
            SetRunButtonEnabled(grid1);
         }
      }

      public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
      {
      }

      public void KbRun()
      {
      }

      /// <summary>
      /// Reloads the model and the grid
      /// </summary>
      protected override void ResyncToModel()
      {
         // The model is fetched anew on each call. Both fields are overwritten before the null
         // check, so a missing model leaves the panel with a null model and session and no grid
         // rebind.
         DataModel oModel = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model;
         DtaSession oSession = oModel == null ? null : oModel.CurrentDtaSession;
         m_oModel = oModel;
         m_oDtaSession = oSession;
         if (m_oModel == null)
            return;
         m_ePhaseConfiguration = m_oModel.TransformerPhaseConfiguration;
         ResyncSingleGridToModel(grid1, true);
         // The knowledge-base pass runs only after the grid has been rebound.
         TestRunKb(true);
      }

      /// <summary>
      /// Defines the groups of rows that can be run together, based on the instrument configuration
      /// </summary>
      private void DefineGrouping()
      {
         // Groups are rebuilt from scratch on each resync from the instrument's HV mode. Standard
         // allows the six non-calculated upper rows (3-5 and 8-10) together, and SingleSource and
         // DualSource split them into two three-row blocks. Any other mode adds no group, so
         // FindGrouping returns -1 and every selection is removed.
         m_cGroups.Clear();
         EHVMode eHVMode = DTAInstrument.InstrumentConfiguration;
         switch (eHVMode)
         {
            case EHVMode.Standard:
               m_cGroups.Add(new List<int>() { ROW1, ROW2, ROW3, ROW5, ROW6, ROW7 });
               break;
            case EHVMode.SingleSource:
            case EHVMode.DualSource:
               m_cGroups.Add(new List<int>() { ROW1, ROW2, ROW3 });
               m_cGroups.Add(new List<int>() { ROW5, ROW6, ROW7 });
               break;
         }
      }

      /// <summary>
      /// Binds the grid rows to the overall tests of the current session
      /// </summary>
      /// <param name="oGrid">the grid</param>
      /// <param name="bPreserveColumnWidths">not used in this override</param>
      protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
      {
         // Results are recalculated before any binding, so the bound cells show the recalculated
         // values.
         OverallTestPlan oTestPlan = new OverallTestPlan(m_oModel);
         RecalculateResults(oTestPlan);
         DefineGrouping();
         // Circuit descriptions are indexed like OverallTests and read with the same test index as
         // the row being bound.
         m_eTestRowCircuits = ((TwoWindingTransformer)m_oModel.CurrentSessionApparatus).GetOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration);
         SetupLossFactorHeadings(grid1, RHDR2, CPPFM, CPPFC);

         List<OverallTest> cTests = m_oModel.CurrentSessionApparatus.OverallTests;
         // With no tests the method returns before clearing selections, labels and bindings, so
         // the previous grid content stays in place.
         if (cTests.Count == 0)
            return;

         DtaLeafPanelBase.ClearRowSelections(oGrid);
         m_cTestAtLineNumber.Clear();
         SetRunButtonEnabled(oGrid);
         // Fills m_cixKbRatedTests with the test indices to show and hides the other rows, and the
         // loop below depends on both.
         InitHiddenState(m_oModel.TransformerPhaseConfiguration, ref m_cixKbRatedTests);

         int iTestIdx = 0;
         m_iLastDisplayRowNumber = 0;
         // Holds one slot per possible label plus slot 0, and -1 marks labels that have no
         // selectable grid row.
         m_iSelectableDisplayRowToGridRowMapping = new int[cTests.Count + 1];
         for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
         {
            m_iSelectableDisplayRowToGridRowMapping[i] = -1;
         }

         m_oConnections = ((TwoWindingTransformer)m_oModel.CurrentSessionApparatus).OverallTestConnections(DTAInstrument.InstrumentConfiguration);

         // Each non-spacer row uses up one test index whether it is shown or not, so indices stay
         // aligned with GridRowToTestRow. For example, row 8 is reached with iTestIdx 4. Rows
         // whose style is Invisible, the spacers 7, 12 and 22, use up no index.
         for (int iRow = RUPPERSTART; iRow <= RSECTIONV2END; iRow++)
         {
            if (oGrid.RowStyles[iRow].BaseStyle.Equals("Invisible"))
               continue;

            // A test outside the shown list still uses up its index but gets no label, binding or
            // dictionary entry.
            if (!m_cixKbRatedTests.Contains(iTestIdx))
            {
               iTestIdx++;
               continue;
            }

            OverallTest oTest = cTests[iTestIdx];
            m_iLastDisplayRowNumber++;
            oGrid.SetCellValue(iRow, CNUMS, m_iLastDisplayRowNumber);

            // Rows 6 and 11 get a formatted T1-T2 label and a number, but no kV bindings and no
            // mapping entry. Under an unknown configuration, rows 3, 4 and 5 get labels 1-3 and
            // row 6 gets 4, unmapped. Rows 8, 9 and 10 get 5-7, and row 11 gets 8, unmapped.
            switch (iRow)
            {
               case ROW4:
                  oGrid[ROW4, CHV].Text = LocalizedStrings.SR.TestPlanOverall_T1MinusT2(1, 2);
                  break;
               case ROW8:
                  oGrid[ROW8, CHV].Text = LocalizedStrings.SR.TestPlanOverall_T1MinusT2(5, 6);
                  break;
               default:
                  // Lead texts are written only when the test's LineId has a connections entry:
                  // element 0 goes to the HV column and element 1 to the LV column.
                  if (m_oConnections.ContainsKey(oTest.LineId))
                  {
                     DisplayTestLead(oGrid, iRow, CHV, m_oConnections[oTest.LineId][0], m_eTestRowCircuits[iTestIdx]);
                     DisplayTestLead(oGrid, iRow, CLV, m_oConnections[oTest.LineId][1], m_eTestRowCircuits[iTestIdx]);
                  }
                  // The requested kV binding carries the LineId as tag and is the only binding
                  // CellChanged acts on.
                  oGrid.SetDecimalBinding(iRow, CTESTKV, this, oTest.LineId, oTest, "RequestedTestkV", "0.000");
                  Setup_HV_MinMax(oGrid, iRow, CTESTKV);
                  oGrid.SetDecimalBinding(iRow, CACTUALKV, this, oTest.LineId, oTest, "TestkV", "0.000");
                  m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iRow;
                  break;
            }

            oGrid.SetCellValue(iRow, CINSUL, Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), oTest.Insulation));
            oGrid.SetDecimalBinding(iRow, CCORR, this, oTest.LineId, oTest, "CorrectionFactor", "0.00");
            oGrid.SetDecimalBinding(iRow, CAMPS, this, null, oTest, "mA", "0.000");
            oGrid.SetDecimalBinding(iRow, CWATS, this, null, oTest, "Watts", "0.000");
            oGrid.SetDecimalBinding(iRow, CCAPT, this, null, oTest, "MeasuredCapacitance", "0.0");
            SetupLossFactorCells(oGrid, iRow, CPPFM, CPPFC, oTest);
            SetupRatingCells(oGrid, iRow, CEXPSYS, oTest);
            SetupInlineNoteCells(oGrid, iRow, CNOTES, CNOTESBUTTON, oTest);
            m_cTestAtLineNumber.Add(m_iLastDisplayRowNumber, oTest);
            iTestIdx++;
         }

         // Needs at least 28 tests, since the calculated rows read indices 26 and 27.
         SetupBushingCalRows(oGrid, cTests, m_oConnections);
      }

      /// <summary>
      /// Binds the calculated winding rows (without the attached bushing) to their tests
      /// </summary>
      private void SetupBushingCalRows(BoundGrid oGrid, List<OverallTest> cOverallTestList, Dictionary<string, string[]> oConnections)
      {
         // Rows 34 and 35 take OverallTests[26] and [27], the two entries after the last
         // isolated-test index 25, and the switch picks the CH or CL label by row.
         int iRow = CALCCH;
         int iFirstTest = HVLV_ISOLATED_LAST_IDX + 1;
         for (int i = 0; i < 2; i++)
         {
            OverallTest oTest = cOverallTestList[i + iFirstTest];
            string sLabel = string.Empty;
            switch (iRow)
            {
               case CALCCH:
                  sLabel = LocalizedStrings.SR.TestPlanOverall_CHMinusBush;
                  break;
               case CALCCL:
                  sLabel = LocalizedStrings.SR.TestPlanOverall_CLMinusBush;
                  break;
            }

            oGrid.SetCellValue(iRow, CHV, sLabel);
            oGrid.SetCellValue(iRow, CINSUL, Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), oTest.Insulation));
            oGrid.SetDecimalBinding(iRow, CCORR, this, null, oTest, "CorrectionFactor", "0.00");
            oGrid.SetDecimalBinding(iRow, CAMPS, this, null, oTest, "mA", "0.000");
            oGrid.SetDecimalBinding(iRow, CWATS, this, null, oTest, "Watts", "0.000");
            oGrid.SetDecimalBinding(iRow, CCAPT, this, null, oTest, "MeasuredCapacitance", "0.0");
            SetupLossFactorCells(oGrid, iRow, CPPFM, CPPFC, oTest);
            // These rows use the manual tester-rating cells from column 18 rather than the rating
            // cells from column 16 used by the test rows.
            SetupTesterRatingCells(oGrid, iRow, CTESTRATEING, oTest);
            SetupInlineNoteCells(oGrid, iRow, CNOTES, CNOTESBUTTON, oTest);
            iRow++;
         }
      }

      /// <summary>
      /// Something was typed/changed in the grid, update the model
      /// </summary>
      /// <param name="ixRow">Row index of changed cell</param>
      /// <param name="ixCol">Column index of changed cell </param>
      /// <param name="oDataSource">The underlying data object that changed if any <see cref="BoundGrid.SetBinding(int, int, ICellChangeListener, object, string)"/> </param>
      /// <param name="sDataMember">The underlying data member that the grid uses to fetch the data <see cref="BoundGrid.SetBinding(int, int, ICellChangeListener, object, string)"/> </param>
      /// <param name="oTag">The tag object passed to SetBinding.</param>
      /// <param name="oNewValue">The value that was entered</param>
      /// <param name="oOldValue">The oOldValue value</param>
      public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
      {
         // Only edits of RequestedTestkV are acted on, and every other change still reaches
         // NotifyModelChanged with dirty left false.
         bool dirty = false, selectRow = false;

         if (sDataMember == "RequestedTestkV")
         {
            // A cancelled voltage dialog puts the old value back into the cell. An accepted one
            // marks the model dirty and selects the edited row after the notification.
            if (!SetVoltagesWizard(oNewValue, oOldValue, ixRow))
            {
               grid1.RefreshBinding(ixRow, ixCol, oOldValue);
            }
            else
            {
               dirty = true;
               selectRow = true;
            } 
         }

         NotifyModelChanged(dirty);

         if (selectRow)
         {
            oSrcGrid.SelectRow(ixRow);
         }
      }

      /// <summary>
      /// send a dialog for multiple voltage tests.
      /// </summary>
      /// <param name="oNewValue">the changed value</param>
      /// <param name="oOldValue">the old value</param>   
      /// <param name="iGridRowNum">row the item checked is in</param>
      /// <returns>true if DialogResult is OK, false  otherwise</returns>
      private bool SetVoltagesWizard(object oNewValue, object oOldValue, int iGridRowNum)
      {
         // With zero or one shown test no dialog appears and the edit is accepted as typed.
         if (m_cixKbRatedTests.Count <= 1)
            return true;

         bool SetVoltages = false;

         // body has access to grid, m_cTests
         List<TestBase> aList = m_oModel.CurrentSessionApparatus.OverallTests.ConvertAll<TestBase>(x => x);
         int lblRow = GetLabelRowNumber(iGridRowNum);
         double newV;
         // "*" and DBNull both become double.MinValue, the same empty marker ValidateRows rejects.
         // Any other value must be a boxed double, since the unboxing cast throws otherwise.
         if ((oNewValue is string && (string)oNewValue == "*") || (oNewValue is System.DBNull))
         {
            newV = double.MinValue;
         }
         else
         {
            newV = (double)oNewValue;
         }

         double oldV;
         if ((oOldValue is string && (string)oOldValue == "*") || (oOldValue is System.DBNull))
         {
            oldV = double.MinValue;
         }
         else
         {
            oldV = (double)oOldValue;
         }

         double min_kv = DTAInstrument.MinimumHV_kV;
         double max_kv = DTAInstrument.MaximumHV_kV;

         List<SetVoltagesDialog.RowGroup> listGroups = new List<SetVoltagesDialog.RowGroup>();
         // Label ranges 1-3 and 5-7 are the display numbers of the two three-row blocks, the same
         // rows DefineGrouping groups by grid row.
         listGroups.Add(new SetVoltagesDialog.RowGroup(1, 3));
         listGroups.Add(new SetVoltagesDialog.RowGroup(5, 7));
         // The using block disposes the dialog after ShowDialog returns, and only an OK result
         // counts as accepted.
         using (SetVoltagesDialog svD = new SetVoltagesDialog(lblRow, newV, oldV, aList, m_cixKbRatedTests, listGroups, min_kv, max_kv))
         {
            svD.StartPosition = FormStartPosition.CenterParent;
            SetVoltages = DialogResult.OK == svD.ShowDialog(this);
         }

         return SetVoltages;
      }

      private bool ValidateRows()
      {
         // A selected row fails when its test's requested kV is double.MinValue (empty or "*") or
         // exactly 0.
         bool valid = true;

         List<int> invalidRows = new List<int>();
         foreach (int gridRow in grid1.SelectedRows)
         {
            int testRow = GridRowToTestRow(gridRow);
            OverallTest test = m_oModel.CurrentSessionApparatus.OverallTests[testRow];
            if (test.RequestedTestkV == double.MinValue || test.RequestedTestkV == 0.0)
            {
               valid = false;
               invalidRows.Add(gridRow);
            }
         }
         if (!valid)
         {
            string message = string.Empty;
            // The message lists display labels. Invalid rows 4 and 9 give "2, 6" once the trailing
            // ", " is cut, and a row without a mapping entry shows as -1.
            if (invalidRows.Count == 1)
            {
               message = string.Format(LocalizedStrings.SR.TestPlanOverall_OneInvalid, GetLabelRowNumber(invalidRows[0]));
            }
            else if (invalidRows.Count > 1)
            {
               StringBuilder builder = new StringBuilder();
               foreach (int gridRow in invalidRows)
                  builder.Append(GetLabelRowNumber(gridRow)).Append(", ");

               builder.Length = builder.Length - 2; // remove the last ', '

               message = string.Format(LocalizedStrings.SR.TestPlanOverall_MultipleInvalid, builder.ToString());
            }

            MessageBox.Show(message, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }

         return valid;
      }

      /// <summary>
      /// Searches the mapping linearly, and the matching array index is the label. It returns -1
      /// before the first rebind, when the array is null, or for rows with no mapping entry such as
      /// 6 and 11. For example, mapping[5] = 8, so grid row 8 returns 5.
      /// </summary>
      private int GetLabelRowNumber(int iGridRow)
      {
         if (m_iSelectableDisplayRowToGridRowMapping != null)
         {
            for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; ++i)
            {
               if (m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow)
               {
                  return i; //i is the row label
               }
            }
         }
         return -1;
      }

      /// <summary>
      /// This function returns the grid rows as a List
      /// </summary>
      /// <returns> a list of grid rows</returns>
      private List<int> GridRowToDisplayRow()
      {
         // Returns the display labels of the selected rows in selection order; this is the list
         // TestSequencer receives.
         List<int> aList = new List<int>();
         foreach (int i in this.grid1.SelectedRows)
         {
            aList.Add(GetLabelRowNumber(i));
         }
         return aList;
      }

      /// <summary>
      /// Subtracts one more for each spacer row above the given row. Rows 3-6 subtract 3, 8-11
      /// subtract 4, 13-21 subtract 5, 23-31 subtract 6 and rows from 34 subtract 8. For example,
      /// row 9 gives 5 and row 35 gives 27. ResyncGridToModel hands out indices in the same order,
      /// so the two must change together.
      /// </summary>
      private int GridRowToTestRow(int iGridRow)
      {
         int iResult = 0;
         if (iGridRow < ROW5)
         {
            iResult = iGridRow - RFIRST;
         }
         else if (iGridRow >= ROW5 && iGridRow < ROW9)
         {
            iResult = iGridRow - (RFIRST + 1);
         }
         else if (iGridRow >= ROW9 && iGridRow < ROW18)
         {
            iResult = iGridRow - (RFIRST + 2);
         }
         else if (iGridRow >= ROW18 && iGridRow < RCALCULATEDSTART)
         {
            iResult = iGridRow - (RFIRST + 3);
         }
         else if (iGridRow >= CALCCH)
         {
            iResult = iGridRow - (RFIRST + 5);
         }

         return iResult;
      }

      /// <summary>
      /// To restrict the selection group
      /// </summary>
      /// <param name="iIdx">grouping</param>
      /// <returns>iIdx</returns>
      private int FindGrouping(int iIdx)
      {
         // Returns the position of the first group that contains the grid row, or -1. Groups hold
         // grid rows, so callers pass grid rows, not test indices.
         for (int i = 0; i < m_cGroups.Count; i++)
         {
            if (m_cGroups[i].Contains(iIdx))
            {
               return i;
            }
         }
         return -1;
      }

      /// <summary>
      /// Figures out what row in the grid it corresponds in the selected to test
      /// and returns the array of the selected row
      /// </summary>
      /// <returns></returns>
      private int[] GetSelectedRowsForTest()
      {
         // Keeps the grid's selection order and converts each row with GridRowToTestRow.
         int[] aReturn = new int[this.grid1.SelectedRows.Count];
         int iReturnIndex = 0;
         for (int i = 0; i < this.grid1.SelectedRows.Count; i++)
         {
            aReturn[iReturnIndex] = GridRowToTestRow(this.grid1.SelectedRows[i]);
            iReturnIndex++;
         }
         return aReturn;
      }

      /// <summary>
      /// determine which rows are to hidden and creates a List of rows is are not hidden
      /// </summary>
      private void InitHiddenState(EPhaseConfiguration ePhaseConfiguration, ref List<int> ixTestsToDisplay)
      {
         // The list is the caller's m_cixKbRatedTests, cleared first so each resync starts empty.
         ixTestsToDisplay.Clear();

         // All visibility changes are batched between BeginUpdate and EndUpdate.
         grid1.BeginUpdate();

         // the bushing cal rows are unhidden by default, as they lead to an "infinite scrolling" bug when
         // hidden, shown, hidden again while the grid is reloading the model data
         grid1.SetRowHidden(ROW1, RCALCULATEDEND, false);

         // Switches on the configuration derived from the nameplate's HV and LV winding sub-types.
         switch(MapWindingDetailsToPhaseConfiguration())
         {
            case EPhaseConfiguration.Unknown:
            case EPhaseConfiguration.ReactorDelta:
            case EPhaseConfiguration.WyeReactor:
            case EPhaseConfiguration.ReactorWye:
            case EPhaseConfiguration.DeltaReactor:
               {
                  // hide the second and third sections
                  grid1.SetRowHidden(ROW9, ROW26, true);

                  // show the tests of the upper section
                  BuildTestIndicesList(ref ixTestsToDisplay, INTERNAL_CONNECTED_FIRST_IDX, INTERNAL_CONNECTED_LAST_IDX);
               }
               break;

            case EPhaseConfiguration.DeltaWye:
            case EPhaseConfiguration.WyeDelta:
               {
                  // hide all rows but the first test
                  grid1.SetRowHidden(ROW2, RCALCULATEDEND, true);

                  // show only the first test
                  BuildTestIndicesList(ref ixTestsToDisplay, HVLV_GROUNDED_FIRST_IDX, HVLV_GROUNDED_LAST_IDX);
               }
               break;

            case EPhaseConfiguration.SinglePhase:
            case EPhaseConfiguration.DeltaDelta:
               {
                  // hide the entire grid
                  grid1.SetRowHidden(ROW1, RCALCULATEDEND, true);
               }
               break;
	         // The list stays empty here, and rows 3-35 stay unhidden.
	         default:
		         m_oLog.Error("OverallPanel.InitHiddenState - unknown EPhaseConfiguration enum");
		         break;
	      }

         grid1.EndUpdate();
      }

      private EPhaseConfiguration MapWindingDetailsToPhaseConfiguration()
      {
         // The cast requires the model's nameplate to be a TransformerNameplate. The first table
         // entry matching both sub-types wins, and any pair not in the table, such as wye on both
         // windings, gives Unknown.
         TransformerNameplate nameplate = (TransformerNameplate)m_oModel.Nameplate;
         for (int i = 0; i < m_cWindingMappings.Length; i++)
         {
            if (nameplate.HVWindingDetails.WindingSubType == m_cWindingMappings[i].HVWindingSubType && 
               nameplate.LVWindingDetails.WindingSubType == m_cWindingMappings[i].LVWindingSubType)
            {
               return m_cWindingMappings[i].PhaseConfiguration;
            }
         }

         return EPhaseConfiguration.Unknown;
      }

      private void BuildTestIndicesList(ref List<int> ixTestsToDisplay, int iFirstIdx, int iLastIdx)
      {
         // Adds iFirstIdx through iLastIdx inclusive: 0..7 adds eight indices and 0..0 adds one.
         for (int i = iFirstIdx; i <= iLastIdx; i++)
         {
            ixTestsToDisplay.Add(i);
         }
      }

      /// <summary>
      /// One entry of the sub-type lookup table, pairing an HV and an LV winding sub-type with the
      /// phase configuration they map to.
      /// </summary>
      private class WindingMappings
      {
         private EWindingSubType m_eHVSubType;
         private EWindingSubType m_eLVSubType;
         private EPhaseConfiguration m_ePhaseConfiguration;

         public EWindingSubType HVWindingSubType { get { return m_eHVSubType; } set { m_eHVSubType = value; } }
         public EWindingSubType LVWindingSubType { get { return m_eLVSubType; } set { m_eLVSubType = value; } }
         public EPhaseConfiguration PhaseConfiguration { get { return m_ePhaseConfiguration; } set { m_ePhaseConfiguration = value; } }

         public WindingMappings(EWindingSubType eHV, EWindingSubType eLV, EPhaseConfiguration ePhaseConfig)
         {
            HVWindingSubType = eHV;
            LVWindingSubType = eLV;
            PhaseConfiguration = ePhaseConfig;
         }
      }

      /// <summary>
      /// Initalize the grid to a particular state
      /// </summary>
      private void InitializeGrid()
      {
         // Runs once from the constructor. Later resyncs change row visibility through
         // InitHiddenState, which first unhides rows 3-35 again.
         grid1.BeginUpdate();

         grid1.HideRows[0] = grid1.HideCols[0] = true;  // Hide the default row and column headers
                                                                  
         grid1.UseNewLayoutApproach = true;  // For frozen rows properly resize

         //Make the top two rows headers
         grid1.Rows.FrozenCount = RHDR1+1;  // The last one freezes the top row headers

         //Hide the un-needname rows
         grid1.SetRowHidden(RSECTIONV1START, RSECTIONV2END, true);

         // We do not envision user-level adding/deleting of tests, only programmatic
         grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;


         // Some constants
         grid1.HeaderRowCount = 2;
         grid1.FooterRowCount = 4;

         ConfigureRatingsColumns(grid1, RHDR2, CEXPSYS, true);

         ConfigureInlineNotesCells(grid1, CNOTESHDR);

         grid1.EndUpdate(false);	// This enables redraw


      }  // InitializeGrid

      /// <summary>
      /// Initialize the grid with the set "literals" or database stored strings
      /// This is used to don up/downs that come from the database.
      /// </summary>
      private void InitializeGridLiterals()
      {
         // For consistency and translation reasons, always convert to string
         grid1[RHDR1, CSETUP].Text = LocalizedStrings.SR.TestPlanOverall_Setup;
         // Localized texts replace the designer's placeholder header texts in both header rows.
         grid1[RHDR1, CRSLT].Text = LocalizedStrings.SR.TestPlanOverall_Results;

         grid1[RHDR2, CSETUP].Text = LocalizedStrings.SR.TestPlanOverall_Num;
         grid1[RHDR2, CHV].Text = LocalizedStrings.SR.TestPlanOverall_HV_Winding;
         grid1[RHDR2, CLV].Text = LocalizedStrings.SR.TestPlanOverall_LV_Winding;
         grid1[RHDR2, CINSUL].Text = LocalizedStrings.SR.TestPlanOverall_Insulation;

         grid1[RHDR2, CTESTKV].Text = LocalizedStrings.SR.Common_TestkV;
         grid1[RHDR2, CCORR  ].Text = LocalizedStrings.SR.TestPlanOverall_CorrFactor;
         
         grid1[RHDR2, CACTUALKV  ].Text = LocalizedStrings.SR.TestPlanOverall_TestV;
         grid1[RHDR2, CAMPS  ].Text = LocalizedStrings.SR.TestPlanOverall_Amps;
         grid1[RHDR2, CWATS  ].Text = LocalizedStrings.SR.TestPlanOverall_Watts;
         grid1[RHDR2, CCAPT  ].Text = LocalizedStrings.SR.TestPlanOverall_Capacitance;

         // Row 33 column 3 gets the heading above the two calculated winding rows.
         grid1[RCALCULATEDSTART, CHV].Text = LocalizedStrings.SR.TestPlanOverall_WindingHdr;

         InitExpertSectionHeaderLiterals(RHDR1, CEXPSYS, grid1, false);
         InitNoteHeaderLiteral(RHDR1, CNOTESHDR, grid1);

      }   // InitializeGridLiterals	

      /// <summary>
      /// This method is used to sum all of the previous run tests in sessions above current starting from top session and working down
      /// it returns the summed tests in a list - used to create cumulative power factors in knowledge base rules.
      /// </summary>
      /// <param name="icTests">how many overall tests are there</param>
      /// <returns>List of summed overall tests</returns>
      private List<KbHistoryInfo> KbBuildHistory(int icTests)
      {
         // Starts with one empty entry per test index. The test at the same index in each later
         // session is then folded into its entry.
         List<KbHistoryInfo> history = new List<KbHistoryInfo>();
         for (int i = 0; i < icTests; i++)
         {
            history.Add(new KbHistoryInfo());
         }

         // Walks from the last session down to, but not including, the current one. With five
         // sessions and current index 1 it visits 4, 3 and 2, and when the current session is last
         // nothing is added. Each visited session must hold at least icTests overall tests.
         for (int j = this.m_oModel.DtaSession.Count - 1; j > m_oModel.CurrentDtaSessionIndex; j--)
         {
            List<OverallTest> oTests = this.m_oModel.DtaSession[j].Apparatus.OverallTests;
            for(int i=0; i< history.Count; i++)
            {
               history[i].Update(oTests[i]);
            }
         }
         return history;
      }

      /// <summary>
      /// Template pattern, used to add winding configuration to the help seaching keys.
      /// </summary>
      /// <param name="sDummyParameter">not used in this override</param>
      /// <returns>string[] search parameters</returns>
      protected override string[] QuickHelpKeys(string sDummyParameter)
      {
         // The base keys are built for "Overall" and index 1 is then replaced, so the base array
         // must have at least two entries.
         string[] sKeys = base.QuickHelpKeys("Overall");

         Nameplate oNamePlate = m_oModel.Nameplate;

         // This is a Two Winding Transformer so cast up to their derived type and add winding config to search parameters
         TransformerNameplate tNamePlate = (TransformerNameplate)oNamePlate;
         sKeys[1] = tNamePlate.HelpConfigToString();  // "Config:Wye"

         return sKeys;
      }
      #endregion Methods

      #region Component Designer generated code

      // Private designer variable
      private IContainer components;

      // Designer variables
      /// <summary>
      /// The grid for this query
      /// </summary>
      private BoundGrid grid1;

      // Private methods

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The designer container is disposed only on an explicit Dispose, never from a finalizer,
         // before the base cleanup runs.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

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
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle97 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle98 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle99 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle100 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle102 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle103 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle104 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle105 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle106 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle107 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle108 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle109 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle110 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle112 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle113 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle114 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle115 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle116 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle117 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle118 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle119 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle120 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle121 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle122 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle123 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle124 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle125 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle126 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle127 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle128 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle129 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle130 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle131 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle132 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle133 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle134 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle135 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle136 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle137 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle138 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle139 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle140 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle141 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle142 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle143 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle144 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle145 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle146 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle147 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle148 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle149 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle150 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle151 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle152 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle153 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle154 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle155 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle156 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle157 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle158 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle159 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle160 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle161 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle162 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle163 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle164 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle165 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle166 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle167 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle168 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle169 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle170 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle171 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle172 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
         this.grid1 = new Obsaro.UI.Grid.BoundGrid();
         ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
         this.SuspendLayout();
         // 
         // grid1
         // 
         this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.TabKeyOnCell)));
         this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.MoveCurrentCellToNextActiveCell;
         this.grid1.ColCount = 22;
         this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 25),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 21)});
         this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(33, 3, 33, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 21, 1, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(33, 1, 35, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 15, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 16, 2, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 4, 10, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 4, 15, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 3, 18, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 3, 21, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 4, 18, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 4, 21, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 3, 25, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 4, 25, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(26, 3, 28, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(26, 4, 28, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(29, 3, 31, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(29, 4, 31, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 16, 1, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 18, 2, 19),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 5, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 5, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(34, 3, 34, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(35, 3, 35, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 1, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 3, 6, 4),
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
         this.grid1.Location = new System.Drawing.Point(0, 70);
         this.grid1.Margin = new System.Windows.Forms.Padding(4);
         this.grid1.MaxRows = -1;
         this.grid1.Name = "grid1";
         this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
         this.grid1.Properties.MarkColHeader = false;
         this.grid1.Properties.MarkRowHeader = false;
         gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
         gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(7);
         gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(15);
         gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(19, 20);
         gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 6, 1);
         gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
         gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle6.StyleInfo.Text = "$Setup";
         gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
         gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle7.StyleInfo.Text = "";
         gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
         gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle8.StyleInfo.Text = "$Results";
         gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 1, 10);
         gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle9.StyleInfo.Text = "";
         gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 16);
         gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle10.StyleInfo.Text = "$Ratings";
         gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 21);
         gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle11.StyleInfo.Text = "$Notes";
         gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
         gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
         gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
         gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle13.StyleInfo.Text = "#";
         gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
         gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle14.StyleInfo.Text = "$HV\\nWinding";
         gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
         gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle15.StyleInfo.Text = "$LV\\nWinding";
         gridRangeStyle15.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
         gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
         gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle16.StyleInfo.Text = "$Insulation\\nSystem";
         gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
         gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle17.StyleInfo.Text = "$V\\n[kV]";
         gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
         gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
         gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle19.StyleInfo.Text = "$V\\n[kV]";
         gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
         gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle20.StyleInfo.Text = "$I\\n[mA]";
         gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
         gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle21.StyleInfo.Text = "$Loss\\n[W]";
         gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
         gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle22.StyleInfo.Text = "$TCF\\n[#]";
         gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
         gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle23.StyleInfo.Text = "%PF\\n[%]";
         gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 13);
         gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle24.StyleInfo.Text = "Q*(TCF/2)\\n[#]";
         gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
         gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle25.StyleInfo.Text = "$Cap\\n[pF]";
         gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
         gridRangeStyle26.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 16);
         gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle27.StyleInfo.Text = "$Ask FRAnK (tm)";
         gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
         gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
         gridRangeStyle28.StyleInfo.Text = "$Manual";
         gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 20);
         gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
         gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle30.StyleInfo.Text = "";
         gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 22);
         gridRangeStyle31.StyleInfo.Text = "";
         gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
         gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle32.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
         gridRangeStyle32.StyleInfo.CellType = "Static";
         gridRangeStyle32.StyleInfo.ImageFromByteArray = true;
         gridRangeStyle32.StyleInfo.Text = "1";
         gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
         gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle33.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
         gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle33.StyleInfo.Text = "$HV Winding";
         gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
         gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle34.StyleInfo.Text = "$LV Winding";
         gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
         gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader4";
         gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle35.StyleInfo.Text = "CH + CHL";
         gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
         gridRangeStyle36.StyleInfo.ImageList = null;
         gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 5, 8);
         gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle37.StyleInfo.ImageList = null;
         gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 6, 9);
         gridRangeStyle38.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 6, 14);
         gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle39.StyleInfo.ImageList = null;
         gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 15, 16, 15);
         gridRangeStyle40.StyleInfo.ImageList = null;
         gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 6, 16);
         gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle41.StyleInfo.ImageList = null;
         gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 17, 31, 18);
         gridRangeStyle42.StyleInfo.ImageList = null;
         gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 21);
         gridRangeStyle43.StyleInfo.BaseStyle = "Checkbox";
         gridRangeStyle43.StyleInfo.CellType = "TextBox";
         gridRangeStyle43.StyleInfo.CellValueType = typeof(string);
         gridRangeStyle43.StyleInfo.Text = "Lorus Ep";
         gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
         gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle44.StyleInfo.Text = "2";
         gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
         gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle45.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
         gridRangeStyle45.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
         gridRangeStyle45.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.ControlDark, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
         gridRangeStyle45.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
         gridRangeStyle45.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle45.StyleInfo.Text = "";
         gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 5, 4);
         gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
         gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader4";
         gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle47.StyleInfo.Text = "CH";
         gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 5, 6);
         gridRangeStyle48.StyleInfo.BaseStyle = "Standard";
         gridRangeStyle48.StyleInfo.ImageList = null;
         gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 21, 5, 21);
         gridRangeStyle49.StyleInfo.BaseStyle = "Checkbox";
         gridRangeStyle49.StyleInfo.CellType = "TextBox";
         gridRangeStyle49.StyleInfo.CellValueType = typeof(string);
         gridRangeStyle49.StyleInfo.Text = "";
         gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
         gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle50.StyleInfo.Text = "3";
         gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
         gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle51.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
         gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
         gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader4";
         gridRangeStyle52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle52.StyleInfo.Text = "CHL(Measured)";
         gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
         gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle53.StyleInfo.Text = "4";
         gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
         gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle54.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle54.StyleInfo.Text = "1-2";
         gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 4);
         gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle55.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
         gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle56.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle56.StyleInfo.Text = "CHL";
         gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
         gridRangeStyle57.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle57.StyleInfo.ImageList = null;
         gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 8);
         gridRangeStyle58.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle58.StyleInfo.ImageList = null;
         gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(7);
         gridRangeStyle59.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 8, 6);
         gridRangeStyle60.StyleInfo.ImageList = null;
         gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 8);
         gridRangeStyle61.StyleInfo.ImageList = null;
         gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 9);
         gridRangeStyle62.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 10, 7, 18);
         gridRangeStyle63.StyleInfo.ImageList = null;
         gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 21);
         gridRangeStyle64.StyleInfo.BaseStyle = "";
         gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 11, 1);
         gridRangeStyle65.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
         gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle66.StyleInfo.Text = "5";
         gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
         gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle67.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
         gridRangeStyle67.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle67.StyleInfo.Text = "L1+L2+l3";
         gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 4);
         gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle68.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle68.StyleInfo.Text = "H1+H2+H3";
         gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
         gridRangeStyle69.StyleInfo.BaseStyle = "RowHeader4";
         gridRangeStyle69.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle69.StyleInfo.Text = "CL + CHL";
         gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 8, 10, 8);
         gridRangeStyle70.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle70.StyleInfo.ImageList = null;
         gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 9, 11, 9);
         gridRangeStyle71.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 10, 11, 14);
         gridRangeStyle72.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle72.StyleInfo.ImageList = null;
         gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 16, 11, 16);
         gridRangeStyle73.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle73.StyleInfo.ImageList = null;
         gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 21);
         gridRangeStyle74.StyleInfo.BaseStyle = "Checkbox";
         gridRangeStyle74.StyleInfo.CellType = "TextBox";
         gridRangeStyle74.StyleInfo.CellValueType = typeof(string);
         gridRangeStyle74.StyleInfo.Text = "Nano Li";
         gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
         gridRangeStyle75.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle75.StyleInfo.Text = "6";
         gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
         gridRangeStyle76.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle76.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
         gridRangeStyle76.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
         gridRangeStyle76.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle76.StyleInfo.Text = "";
         gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 4, 10, 4);
         gridRangeStyle77.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
         gridRangeStyle78.StyleInfo.BaseStyle = "RowHeader4";
         gridRangeStyle78.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle78.StyleInfo.Text = "CL";
         gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 6, 10, 6);
         gridRangeStyle79.StyleInfo.BaseStyle = "Standard";
         gridRangeStyle79.StyleInfo.ImageList = null;
         gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 21, 10, 21);
         gridRangeStyle80.StyleInfo.BaseStyle = "Checkbox";
         gridRangeStyle80.StyleInfo.CellType = "TextBox";
         gridRangeStyle80.StyleInfo.CellValueType = typeof(string);
         gridRangeStyle80.StyleInfo.Text = "";
         gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
         gridRangeStyle81.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle81.StyleInfo.Text = "7";
         gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3);
         gridRangeStyle82.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle82.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
         gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 5);
         gridRangeStyle83.StyleInfo.BaseStyle = "RowHeader4";
         gridRangeStyle83.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle83.StyleInfo.Text = "CHL(Measured)";
         gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
         gridRangeStyle84.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle84.StyleInfo.Text = "8";
         gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3);
         gridRangeStyle85.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle85.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle85.StyleInfo.Text = "5-6";
         gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 4);
         gridRangeStyle86.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle86.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 5);
         gridRangeStyle87.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle87.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle87.StyleInfo.Text = "CHL";
         gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 6);
         gridRangeStyle88.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle88.StyleInfo.ImageList = null;
         gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 8);
         gridRangeStyle89.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle89.StyleInfo.ImageList = null;
         gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(12);
         gridRangeStyle90.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 6, 13, 6);
         gridRangeStyle91.StyleInfo.ImageList = null;
         gridRangeStyle92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 8);
         gridRangeStyle92.StyleInfo.ImageList = null;
         gridRangeStyle93.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 9);
         gridRangeStyle93.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle94.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 10, 12, 18);
         gridRangeStyle94.StyleInfo.ImageList = null;
         gridRangeStyle95.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 21, 1);
         gridRangeStyle95.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle96.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
         gridRangeStyle96.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle96.StyleInfo.Text = "9";
         gridRangeStyle97.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 3);
         gridRangeStyle97.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle97.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle97.StyleInfo.Text = "H1'+H2'+H3'";
         gridRangeStyle98.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 4);
         gridRangeStyle98.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle98.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle98.StyleInfo.Text = "L1'+L2'+L3'";
         gridRangeStyle99.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 5);
         gridRangeStyle99.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle99.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle99.StyleInfo.Text = "CH + CHL";
         gridRangeStyle100.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 8, 21, 8);
         gridRangeStyle100.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle100.StyleInfo.ImageList = null;
         gridRangeStyle101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 9, 21, 9);
         gridRangeStyle101.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle102.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 10, 21, 14);
         gridRangeStyle102.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle102.StyleInfo.ImageList = null;
         gridRangeStyle103.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 16, 21, 16);
         gridRangeStyle103.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle103.StyleInfo.ImageList = null;
         gridRangeStyle104.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
         gridRangeStyle104.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle104.StyleInfo.Text = "10";
         gridRangeStyle105.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 3, 15, 4);
         gridRangeStyle105.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle105.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle106.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 5);
         gridRangeStyle106.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle106.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle106.StyleInfo.Text = "CH";
         gridRangeStyle107.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 6, 21, 6);
         gridRangeStyle107.StyleInfo.BaseStyle = "Standard";
         gridRangeStyle107.StyleInfo.ImageList = null;
         gridRangeStyle108.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
         gridRangeStyle108.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle108.StyleInfo.Text = "11";
         gridRangeStyle109.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 5);
         gridRangeStyle109.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle109.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle109.StyleInfo.Text = "CHL(Measured)";
         gridRangeStyle110.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 2);
         gridRangeStyle110.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle110.StyleInfo.Text = "12";
         gridRangeStyle111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 3);
         gridRangeStyle111.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle111.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle111.StyleInfo.Text = "";
         gridRangeStyle112.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 4, 17, 4);
         gridRangeStyle112.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle112.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle113.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 5);
         gridRangeStyle113.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle113.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle113.StyleInfo.Text = "CHL";
         gridRangeStyle114.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(17);
         gridRangeStyle114.StyleInfo.BaseStyle = "Standard";
         gridRangeStyle115.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 2);
         gridRangeStyle115.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle115.StyleInfo.Text = "13";
         gridRangeStyle116.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(17, 3, 17, 5);
         gridRangeStyle116.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle116.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle117.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 7);
         gridRangeStyle117.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle118.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 15);
         gridRangeStyle118.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle118.StyleInfo.ImageList = null;
         gridRangeStyle119.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 20);
         gridRangeStyle119.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle120.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 2);
         gridRangeStyle120.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle120.StyleInfo.Text = "14";
         gridRangeStyle121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 3, 18, 4);
         gridRangeStyle121.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle121.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle121.StyleInfo.Text = "";
         gridRangeStyle122.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 5);
         gridRangeStyle122.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle122.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle122.StyleInfo.Text = "CL + CHL";
         gridRangeStyle123.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 15, 31, 15);
         gridRangeStyle123.StyleInfo.ImageList = null;
         gridRangeStyle124.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 2);
         gridRangeStyle124.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle124.StyleInfo.Text = "15";
         gridRangeStyle125.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 3, 20, 4);
         gridRangeStyle125.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle125.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle126.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 5);
         gridRangeStyle126.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle126.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle126.StyleInfo.Text = "CL";
         gridRangeStyle127.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 2);
         gridRangeStyle127.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle127.StyleInfo.Text = "16";
         gridRangeStyle128.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(20, 5);
         gridRangeStyle128.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle128.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle128.StyleInfo.Text = "CHL(UST)";
         gridRangeStyle129.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 2);
         gridRangeStyle129.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle129.StyleInfo.Text = "17";
         gridRangeStyle130.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 3);
         gridRangeStyle130.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle130.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle130.StyleInfo.Text = "";
         gridRangeStyle131.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 4);
         gridRangeStyle131.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle131.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle132.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(21, 5);
         gridRangeStyle132.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle132.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle132.StyleInfo.Text = "CHL";
         gridRangeStyle133.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(22);
         gridRangeStyle133.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle134.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 6, 23, 6);
         gridRangeStyle134.StyleInfo.ImageList = null;
         gridRangeStyle135.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 8);
         gridRangeStyle135.StyleInfo.ImageList = null;
         gridRangeStyle136.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(22, 9);
         gridRangeStyle136.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle137.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(22, 10, 22, 18);
         gridRangeStyle137.StyleInfo.ImageList = null;
         gridRangeStyle138.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 1, 31, 1);
         gridRangeStyle138.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle139.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(23, 2);
         gridRangeStyle139.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle139.StyleInfo.Text = "18";
         gridRangeStyle140.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 3, 31, 5);
         gridRangeStyle140.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle140.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle141.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 8, 31, 8);
         gridRangeStyle141.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle141.StyleInfo.ImageList = null;
         gridRangeStyle142.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 9, 31, 9);
         gridRangeStyle142.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle143.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 10, 31, 14);
         gridRangeStyle143.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle143.StyleInfo.ImageList = null;
         gridRangeStyle144.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(23, 16, 31, 16);
         gridRangeStyle144.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle144.StyleInfo.ImageList = null;
         gridRangeStyle145.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(24, 2);
         gridRangeStyle145.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle145.StyleInfo.Text = "19";
         gridRangeStyle146.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(24, 6, 31, 6);
         gridRangeStyle146.StyleInfo.BaseStyle = "Standard";
         gridRangeStyle146.StyleInfo.ImageList = null;
         gridRangeStyle147.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(25, 2);
         gridRangeStyle147.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle147.StyleInfo.Text = "20";
         gridRangeStyle148.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(26, 2);
         gridRangeStyle148.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle148.StyleInfo.Text = "21";
         gridRangeStyle149.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(27, 2);
         gridRangeStyle149.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle149.StyleInfo.Text = "22";
         gridRangeStyle150.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(28, 2);
         gridRangeStyle150.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle150.StyleInfo.Text = "23";
         gridRangeStyle151.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(29, 2);
         gridRangeStyle151.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle151.StyleInfo.Text = "24";
         gridRangeStyle152.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(30, 2);
         gridRangeStyle152.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle152.StyleInfo.Text = "25";
         gridRangeStyle153.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(31, 2);
         gridRangeStyle153.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle153.StyleInfo.Text = "26";
         gridRangeStyle154.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(32);
         gridRangeStyle154.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle155.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(33, 1);
         gridRangeStyle155.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle156.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(33, 3);
         gridRangeStyle156.StyleInfo.BaseStyle = "RowHeader2";
         gridRangeStyle156.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle156.StyleInfo.Text = "$Winding without Attached Bushing Calculation";
         gridRangeStyle157.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(33, 4, 33, 5);
         gridRangeStyle157.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle158.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(33, 10, 33, 14);
         gridRangeStyle158.StyleInfo.BaseStyle = "Standard";
         gridRangeStyle158.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle159.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(33, 15);
         gridRangeStyle159.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle159.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle160.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(33, 16);
         gridRangeStyle160.StyleInfo.BaseStyle = "Standard";
         gridRangeStyle160.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle161.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(33, 21, 33, 22);
         gridRangeStyle161.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
         gridRangeStyle162.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(34, 3);
         gridRangeStyle162.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle162.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle162.StyleInfo.Text = "CH-C1";
         gridRangeStyle163.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(34, 4, 35, 4);
         gridRangeStyle163.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle163.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle164.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(34, 5);
         gridRangeStyle164.StyleInfo.BaseStyle = "RowHeader4";
         gridRangeStyle164.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle164.StyleInfo.Text = "CH'";
         gridRangeStyle165.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(34, 6, 35, 6);
         gridRangeStyle165.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle166.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(34, 8, 35, 8);
         gridRangeStyle166.StyleInfo.BaseStyle = "Invisible";
         gridRangeStyle167.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(34, 9, 35, 14);
         gridRangeStyle167.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle168.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(34, 16, 35, 16);
         gridRangeStyle168.StyleInfo.BaseStyle = "ReadOnly";
         gridRangeStyle169.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(34, 21);
         gridRangeStyle169.StyleInfo.BaseStyle = "Checkbox";
         gridRangeStyle169.StyleInfo.CellType = "TextBox";
         gridRangeStyle169.StyleInfo.CellValueType = typeof(string);
         gridRangeStyle169.StyleInfo.Text = "Onum Fi";
         gridRangeStyle170.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(35, 3);
         gridRangeStyle170.StyleInfo.BaseStyle = "RowHeader3";
         gridRangeStyle170.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle170.StyleInfo.Text = "CL-C1";
         gridRangeStyle171.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(35, 5);
         gridRangeStyle171.StyleInfo.BaseStyle = "RowHeader4";
         gridRangeStyle171.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
         gridRangeStyle171.StyleInfo.Text = "CL'";
         gridRangeStyle172.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(35, 21);
         gridRangeStyle172.StyleInfo.BaseStyle = "Checkbox";
         gridRangeStyle172.StyleInfo.CellType = "TextBox";
         gridRangeStyle172.StyleInfo.CellValueType = typeof(string);
         gridRangeStyle172.StyleInfo.Text = "";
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
            gridRangeStyle96,
            gridRangeStyle97,
            gridRangeStyle98,
            gridRangeStyle99,
            gridRangeStyle100,
            gridRangeStyle101,
            gridRangeStyle102,
            gridRangeStyle103,
            gridRangeStyle104,
            gridRangeStyle105,
            gridRangeStyle106,
            gridRangeStyle107,
            gridRangeStyle108,
            gridRangeStyle109,
            gridRangeStyle110,
            gridRangeStyle111,
            gridRangeStyle112,
            gridRangeStyle113,
            gridRangeStyle114,
            gridRangeStyle115,
            gridRangeStyle116,
            gridRangeStyle117,
            gridRangeStyle118,
            gridRangeStyle119,
            gridRangeStyle120,
            gridRangeStyle121,
            gridRangeStyle122,
            gridRangeStyle123,
            gridRangeStyle124,
            gridRangeStyle125,
            gridRangeStyle126,
            gridRangeStyle127,
            gridRangeStyle128,
            gridRangeStyle129,
            gridRangeStyle130,
            gridRangeStyle131,
            gridRangeStyle132,
            gridRangeStyle133,
            gridRangeStyle134,
            gridRangeStyle135,
            gridRangeStyle136,
            gridRangeStyle137,
            gridRangeStyle138,
            gridRangeStyle139,
            gridRangeStyle140,
            gridRangeStyle141,
            gridRangeStyle142,
            gridRangeStyle143,
            gridRangeStyle144,
            gridRangeStyle145,
            gridRangeStyle146,
            gridRangeStyle147,
            gridRangeStyle148,
            gridRangeStyle149,
            gridRangeStyle150,
            gridRangeStyle151,
            gridRangeStyle152,
            gridRangeStyle153,
            gridRangeStyle154,
            gridRangeStyle155,
            gridRangeStyle156,
            gridRangeStyle157,
            gridRangeStyle158,
            gridRangeStyle159,
            gridRangeStyle160,
            gridRangeStyle161,
            gridRangeStyle162,
            gridRangeStyle163,
            gridRangeStyle164,
            gridRangeStyle165,
            gridRangeStyle166,
            gridRangeStyle167,
            gridRangeStyle168,
            gridRangeStyle169,
            gridRangeStyle170,
            gridRangeStyle171,
            gridRangeStyle172});
         this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExceedBorders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FixedColumns)
                  | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InvisibleColumns)));
         this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.grid1.RowCount = 35;
         this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 48),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(12, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(16, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(17, 22),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(22, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(32, 5)});
         this.grid1.SerializeCellsBehavior = ((Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.OnlyNonEmptyCells | Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.RemoveWhenApplyDataSource)));
         this.grid1.Size = new System.Drawing.Size(991, 793);
         this.grid1.SizingParent = this;
         this.grid1.SmartSizeBox = false;
         this.grid1.TabIndex = 1;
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
         // TwoWindingOverallPanel
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.grid1);
         this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Margin = new System.Windows.Forms.Padding(4);
         this.Name = "TwoWindingOverallPanel";
         this.Size = new System.Drawing.Size(1293, 899);
         this.Controls.SetChildIndex(this.grid1, 0);
         ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      #region IKbSupport Members

      /// <summary>
      /// Explicit interface member that returns the inherited Control.TopLevelControl.
      /// </summary>
      System.Windows.Forms.Control IKbSupport.TopLevelControl
      {
         get { return TopLevelControl; }
      }
      #endregion
   }
}
