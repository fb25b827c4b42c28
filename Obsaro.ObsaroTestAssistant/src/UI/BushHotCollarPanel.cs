using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
// Misc Steema/Syncfusion Grid
using Syncfusion.Windows.Forms.Grid;
// Obsaro Grid
using Obsaro.UI.Grid;
// Obsaro Data Model
using BelreLio;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel.kb;
// Obsaro Data Model & UI
using Obsaro.DtaCommon;
using ObsaroLocalizedStrings = Obsaro.ObsaroTestAssistant.LocalizedStrings;
using System.Text;
using System.Collections.Specialized;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Handles the UI for the Hot Collar panel.
    /// </summary>
    public partial class BushHotCollarPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {

        #region Constants (Private)

        // grid1 columns
        protected const int CADD_BUTTON = 1;
        protected const int CROWNUM = 2;
        protected const int CBUSHINGID = 3;
        protected const int CSERIALNUM = 4;
        /// <summary>
        /// Serial number and location share one column. The header text is chosen by apparatus
        /// type.
        /// </summary>
        protected const int CLOCATION = CSERIALNUM;
        protected const int CCONDUCTOR = 5;
        protected const int CHOTCOLLAR = 6;
        protected const int CSKIRT = 7;
        protected const int CTESTKV = 8;
        
        // Results
        protected const int CUST_KV = 10;
        protected const int CUST_AMPS = 11;
        protected const int CUST_WATTS = 12;

        protected const int CGST_KV = 13;
        protected const int CGST_AMPS = 14;
        protected const int CGST_WATTS = 15;

        protected const int CGAR_KV = 16;
        protected const int CGAR_AMPS = 17;
        protected const int CGAR_WATTS = 18;
        
        protected const int CEXPSYS = 20;
        protected const int CEXBUTTON = 21;
        protected const int CTESTRATEING = 22;
        protected const int CTESTRICON = 23;

        protected const int CNOTESBUTTON = 26;
        protected const int CDELBUTTON = 27;

        // Invisible columns
        protected const int CINVISIBLE1 = 9;
        /// <summary>
        /// Spacer columns 9, 19 and 24 separate the setup, result, rating and notes groups.
        /// </summary>
        protected const int CINVISIBLE2 = 19;
        protected const int CINVISIBLE3 = 24;

        // Category Header Strings
        protected const int CSETUPHDR = 2;
        protected const int CRESULTSHDR = 10;
        /// <summary>
        /// The UST header shares column 10 with the results banner.
        /// </summary>
        protected const int CUSTHDR = CRESULTSHDR;
        protected const int CGSTHDR = 13;
        protected const int CGRDHDR = 16;
        protected const int CRATINGSHDR = CEXPSYS;
        protected const int CNOTESHDR = 25;

        // grid1 row
        protected const int RHDR1 = 1;
        protected const int RHDR2 = 2;
        protected const int RHDR3 = 3;
        /// <summary>
        /// All three header rows stay frozen when the data scrolls.
        /// </summary>
        protected const int RFROZEN = RHDR3;
        protected const int RFIRSTDATA = 4;

        // CheckBox columns and row
        protected const int CUSTCB = CUST_KV;
        /// <summary>
        /// Each result checkbox sits in the kV column of its group, in header row 2.
        /// </summary>
        protected const int CGSTCB = CGST_KV;
        protected const int CGRDCB = CGAR_KV;

        #endregion

        #region Test Data Grid Setup

        /// <summary>
        /// Index is the one-based display row number, and the value is the grid row or -1 when that
        /// row cannot be selected.
        /// </summary>
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        private int m_iLastDisplayRowNumber;

        #endregion

        public bool USTSelection { get; set; }
        public bool GSTSelection { get; set; }
        public bool GARSelection { get; set; }

        /// <summary>
        /// Maps a grid row to its test. CellChanged resolves edited rows through it.
        /// </summary>
        private Dictionary<int, HotCollarTest> m_cTestAtGridRow = new Dictionary<int, HotCollarTest>();

        #region Constructor

        /// <summary>
        /// Constructor specifying apparatus type.
        /// </summary>
        /// <param name="eApparatusType">Type of Apparatus.</param>
        public BushHotCollarPanel(EApparatus eApparatusType) : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Every row change recomputes the run button without a grid, so the button is enabled
            // whenever UST or GST is selected.
            this.grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
            this.grid1.SelectionChanging += grid_SelectionChanging;
            this.Dock = DockStyle.Fill;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Run test from parent F2 handler
        /// </summary>
        public override void F2RunTest()
        {
            DialogResult eTestChoice;
            using (RunTest oRT = new RunTest(this.grid1, ERowSelectionMode.Single, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber))
                eTestChoice = oRT.ShowDialog();

            // Only OK in the row-choice dialog runs the test on the currently selected grid row.
            if (eTestChoice == DialogResult.OK)
                RunButton_Clicked(null, null);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// When control is first loaded render contents.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The grid structure must exist before its literals, banners and run-button state are
            // set.
            InitializeGrid();
            InitializeGridLiterals();

            ExpandTableBanners(this.grid1);

            OverrideSetRunButtonEnabled(this.grid1);
            base.OnLoad(e);
        }

        /// <summary>
        /// Handler for OnActivated.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
        }

        void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            OverrideSetRunButtonEnabled();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handler for pressing of the Run Test button.
        /// </summary>
        /// <param name="oSender">The Sender.</param>
        /// <param name="e">The Event Args.</param>
        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            // Nothing runs when TestOldSession returns false.
            if (!TestOldSession())
                return;

            // Converts the selected grid row to a zero-based index into HotCollarTests, so grid
            // row 4 is test 0. ValidRow indexes the list with this value, so the selection must be
            // a data row.
            int iRow = this.grid1.SelectedRow - RFIRSTDATA;

            if (ValidRow(iRow))
            {
                DtaSession oCurrentDtaSession = this.m_oModel.CurrentDtaSession;

                var cHCPlan = new HotCollarTestPlan(DtaDispatcher.Model);

                int [] specialIndices = new int [] { iRow };

                // The sequencer receives the zero-based index in specialIndices and the one-based
                // line number iRow + 1.
                if (cHCPlan.TestSequencer(specialIndices, m_oModel.CurrentSessionApparatus.HotCollarTests, iRow + 1,
                                DTAInstrument.InstrumentConfiguration, GSTSelection, GARSelection))
                {
                    this.DtaDispatcher.TestCompleted();
                }

                // Maps the test index back to its grid row, so test 0 reselects grid row 4.
                this.grid1.SelectRow(iRow + RFIRSTDATA);
                OverrideSetRunButtonEnabled(grid1);   // Just updated row to EStatus.eTested above -> so make sure one outstanding
                                                         //  to test exists before enabling test button -> because Test button is enabled.
            }
        }

        public void KbRun()
        {
            if (KbRunner.Enabled)
            {
                KbRunner.SingletonInstance.RunExpertSystem(this, EKb.BushingHotCollar, KbGetInputData(), this);
            }
        }
        public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
        {
            KbUpdateRatings(sOutput);
        }
        #endregion

        #region Overridden Functions
      
        /// <summary>
        /// Resynchs the panel with the current testing Model.
        /// </summary>
        protected override void ResyncToModel()
        {
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oSession = oModel == null ? null : oModel.CurrentDtaSession;
            // The model is stored before the grid resync, because ResyncGridToModel reads
            // m_oModel.
            m_oModel = oModel;
            m_oDtaSession = oSession;
            if (m_oModel == null)
                return;
            this.ResyncSingleGridToModel(this.grid1, true);
            this.TestRunKb(true);
        }

        /// <summary>
        /// Resyncs the Grid to the current model.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            var cHCPlan = new HotCollarTestPlan(DtaDispatcher.Model);
            // Results are recalculated before the rows are rebound, so the bound cells show the
            // new values.
            RecalculateResults(cHCPlan);

            List<HotCollarTest> tests = m_oModel.CurrentSessionApparatus.HotCollarTests;

            // Leaves only the three header rows. Data rows are appended below them further down.
            this.grid1.RowCount = RFIRSTDATA - 1;  // reflects adding a new row

            int iTestcount = tests.Count;
            m_cRowsToSkip.Clear();

            // Old selections refer to rows about to be rebuilt, so they are cleared first.
            ClearRowSelections(this.grid1);
            OverrideSetRunButtonEnabled(this.grid1);

            m_cTestAtGridRow.Clear();

            m_iLastDisplayRowNumber = 0;
            // Display row numbers start at 1, so the array is one longer than the test list and
            // slot 0 always stays -1. For example, 3 tests give a length of 4. Only rows with an
            // in-service bushing get a grid row; GST_WATTS rows and replaced-bushing rows keep -1.
            m_iSelectableDisplayRowToGridRowMapping = new int[tests.Count + 1];
            for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++) m_iSelectableDisplayRowToGridRowMapping[i] = -1;

            // With no tests only the header rows remain, but the result-column borders are still
            // redrawn.
            if (iTestcount == 0)
            {
                HighlightColumn();
                return;
            }

            // The compound assignment grows the grid and returns the new last row. For example, 3
            // tests on the 3 header rows give rows 4 to 6, and iLastNewRow is 6.
            int iLastNewRow = this.grid1.RowCount += iTestcount;

            // hide & cover some columns
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RHDR1, CADD_BUTTON, iLastNewRow, CADD_BUTTON));
            // Invisible spacer columns are styled only on data rows, while the add-button column
            // is hidden from row 1 down.
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CINVISIBLE1, iLastNewRow, CINVISIBLE1));
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CINVISIBLE2, iLastNewRow, CINVISIBLE2));
            this.grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CINVISIBLE3, iLastNewRow, CINVISIBLE3));

            // Read only cells
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CROWNUM, iLastNewRow, CROWNUM));
            this.grid1.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cells(RFIRSTDATA, CBUSHINGID, iLastNewRow, CBUSHINGID));
            // Only GST_WATTS leaves this column editable, because there it is bound to Location.
            if (this.m_oModel.ApparatusType != EApparatus.GST_WATTS)
            {
                this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CSERIALNUM, iLastNewRow, CSERIALNUM));
            }
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CCONDUCTOR, iLastNewRow, CCONDUCTOR));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CHOTCOLLAR, iLastNewRow, CHOTCOLLAR));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CUST_KV, iLastNewRow, CUST_KV));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CUST_AMPS, iLastNewRow, CUST_AMPS));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CUST_WATTS, iLastNewRow, CUST_WATTS));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CGST_KV, iLastNewRow, CGST_KV));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CGST_AMPS, iLastNewRow, CGST_AMPS));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CGST_WATTS, iLastNewRow, CGST_WATTS));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CGAR_KV, iLastNewRow, CGAR_KV));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CGAR_AMPS, iLastNewRow, CGAR_AMPS));
            this.grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(RFIRSTDATA, CGAR_WATTS, iLastNewRow, CGAR_WATTS));

            // Fill in cells...

            // For column 3 the dropdown choices for bushing designations should be those from the bushing nameplates sharing the same
            // terminal ID as the nameplate being test so, for termination ID (SDCC) we shouldn't restrict our choices to only bushings
            // associated with the current nameplate..
            StringCollection stringCollection = this.m_oModel.ApparatusType == EApparatus.NEUTRAL_GROUNDING ? this.m_oModel.CurrentSessionTerminationIDsCollection() : this.m_oModel.CurrentSessionBushingDesignationsCollection();
            int iTestRow = 0;
            m_iLastDisplayRowNumber = 0;
            foreach (HotCollarTest test in tests)
            {
                // Every test gets a display number, including rows whose bushing is replaced. This
                // keeps the numbers matching the order in the test list.
                m_iLastDisplayRowNumber++;

                int iRow = RFIRSTDATA + iTestRow;

                switch (this.m_oModel.ApparatusType)
                {
                    case EApparatus.GST_WATTS:

                        this.grid1.SetTextBinding(iRow, CSERIALNUM, this, null, test, "Location");
                        break;  

                    default:

                        // A row whose bushing is out of service becomes read-only and shows the
                        // replace status. It is added to the skip list and gets no entry in the
                        // display-row mapping.
                        if (this.m_oModel.IsBushingInService(test.BushingId, this.m_oModel.CurrentDtaSession))
                        {
                            string sBushingDesignator = this.m_oModel.ApparatusType == EApparatus.NEUTRAL_GROUNDING ? this.m_oModel.FindBushingTerminationID(test.BushingId, this.m_oModel.CurrentDtaSession) :
                                                                                                                        this.m_oModel.FindBushingDesignation(test.BushingId, this.m_oModel.CurrentDtaSession);

                            this.grid1.SetChoiceListBinding(iRow, CBUSHINGID, this, sBushingDesignator, null, "Designation", stringCollection);
                            // The cell value is only forced when a designator was found, so an
                            // empty lookup leaves the choice-list cell as bound.
                            if (sBushingDesignator.Length > 0)
                                this.grid1.SetCellValue(iRow, CBUSHINGID, sBushingDesignator);

                            m_iSelectableDisplayRowToGridRowMapping[m_iLastDisplayRowNumber] = iRow;
                        }
                        else
                        {
                            SetRowBaseStyle(this.grid1, EGridBaseStyle.ReadOnly, iRow, iRow);
                            this.grid1.SetCellValue(iRow, CBUSHINGID, ObsaroLocalizedStrings.SR.AppBushing_StatusReplace);
                            // Skipped rows are tracked separately from the mapping so the base
                            // panel can pass over them.
                            m_cRowsToSkip.Add(iRow);
                        }

                        BushingNameplate rNameplate = this.m_oModel.GetNameplateBushing(test.BushingId);
                        if (rNameplate != null)
                        {
                            // We're not using a binding here because we need to update the cell 
                            // after a change to another cell.
                            string sSN = this.m_oModel.ApparatusType == EApparatus.NEUTRAL_GROUNDING ? rNameplate.Location : rNameplate.SerialNumber;
                            // A nameplate that is not found leaves this cell with whatever text it
                            // had before.
                            this.grid1[iRow, CSERIALNUM].Text = sSN;
                        }

                        break;
                }

                this.grid1.SetCellValue(iRow, CROWNUM, m_iLastDisplayRowNumber);
                // Index 1 holds the center conductor connection and index 0 the hot collar
                // connection.
                string[] sConnArray = test.TestConnections(DTAInstrument.InstrumentConfiguration);
                this.grid1.SetCellValue(iRow, CCONDUCTOR, sConnArray[1]);
                this.grid1.SetCellValue(iRow, CHOTCOLLAR, sConnArray[0]);
                // Skirt
                this.grid1.SetTextBinding(iRow, CSKIRT, this, null, test, "SkirtNumber");
                // Requested Test Rows: " Blue indicates to decrease, red indicates to increase."
                this.grid1.SetDecimalBinding(iRow, CTESTKV, this, null, test, "RequestedTestkV", "0.000");
                Setup_HV_MinMax(this.grid1, iRow, CTESTKV);

                // UST Results
                this.grid1.SetDecimalBinding(iRow, CUST_KV, this, null, test, "TestkV", "0.000");
                this.grid1.SetDecimalBinding(iRow, CUST_AMPS, this, null, test, "mA", "0.000");
                this.grid1.SetDecimalBinding(iRow, CUST_WATTS, this, null, test, "Watts", "0.000");

                // GST Results
                this.grid1.SetDecimalBinding(iRow, CGST_KV, this, null, test, "LegacyGST_TestkV", "0.000");
                this.grid1.SetDecimalBinding(iRow, CGST_AMPS, this, null, test, "LegacyGST_mA", "0.000");
                this.grid1.SetDecimalBinding(iRow, CGST_WATTS, this, null, test, "LegacyGST_Watts", "0.000");

                // GAR Results
                this.grid1.SetDecimalBinding(iRow, CGAR_KV, this, null, test, "LegacyGAR_TestkV", "0.000");
                this.grid1.SetDecimalBinding(iRow, CGAR_AMPS, this, null, test, "LegacyGAR_mA", "0.000");
                this.grid1.SetDecimalBinding(iRow, CGAR_WATTS, this, null, test, "LegacyGAR_Watts", "0.000");

                SetupRatingCells(this.grid1, iRow, CRATINGSHDR, test);
                SetupInlineNoteCells(this.grid1, iRow, CNOTESHDR, CNOTESBUTTON, test);

                // Delete Buttons
                SetDeleteButtons(iRow, iRow, CDELBUTTON, this.grid1, ObsaroLocalizedStrings.SR.TestPlan_DeleteTest, "DROP");
                // Rows are keyed by grid row. Dictionary.Add throws on a duplicate key, which is
                // why the map is cleared before each rebuild.
                this.m_cTestAtGridRow.Add(iRow, test);

                ++iTestRow;
            }

            HighlightColumn();
        }

        /// <summary>
        /// Dispatches on the data member name given when each cell was bound: "ADD" for the add
        /// button, "Designation" for the bushing dropdown, "DROP" for delete buttons, and the
        /// selection checkboxes. Any other member only refreshes with refreshRunButton false.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool refreshRunButton = false;
            bool addTest = false;
            bool bussingChanged = false;

            HotCollarTest test = null;

            switch (sDataMember)
            {
                case "ADD":

                    this.m_oModel.AddHotCollarTest();
                    refreshRunButton = true;
                    addTest = true;
                    break;
                case "Designation":

                    Bushing rBushing = null;
                    // Only data rows are in the map, so a row missing from it makes the indexer
                    // throw.
                    test = m_cTestAtGridRow[ixRow];

                    // Neutral grounding apparatus look the bushing up by termination ID, all
                    // others by designation. An unknown value leaves the test's BushingId
                    // unchanged.
                    if (this.m_oModel.ApparatusType == EApparatus.NEUTRAL_GROUNDING)
                        rBushing = this.m_oModel.FindBushingByTerminationID((string)oNewValue);
                    else
                        rBushing = this.m_oModel.FindBushing((string)oNewValue);

                    if (rBushing != null)
                    {
                        test.BushingId = rBushing.Id;
                        refreshRunButton = true;
                        bussingChanged = true;
                    }

                    break;

                case "DROP": // Delete Test

                    test = m_cTestAtGridRow[ixRow];
                    // Converts the grid row to the displayed row number, so grid row 4 is shown as
                    // row 1.
                    var sMessage = string.Format(ObsaroLocalizedStrings.SR.GeneralMsg_DeleteTestRow, ixRow + 1 - RFIRSTDATA);
                    
                    HighlightRow(grid1, ixRow);
                                      
                    // The test is deleted only on OK. Cancel still triggers the refresh below so
                    // the row highlight is redrawn.
                    if (DialogResult.OK == MessageBox.Show(null, sMessage, ObsaroLocalizedStrings.SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))  
                    {                        
                        // Performs proper recalculation of Line References, etc.
                        this.m_oModel.DeleteHotCollarTest(test);
                    }

                    refreshRunButton = true;
                    break;

                // We want any update to checkboxes to be reflected in the data model for persistency purposes
                case "USTSelection":
                case "GSTSelection":
                case "GARSelection":

                    refreshRunButton = true;
                    break;
            }

            // Is grid1 contents in need of refreshing?
            this.NotifyModelChanged(refreshRunButton);

            if (bussingChanged == true)
                oSrcGrid.SelectRow(ixRow);

            OverrideSetRunButtonEnabled(grid1);

            // The bitwise & evaluates both flags. Only an added test scrolls to the new last row
            // and focuses its bushing cell.
            if ((refreshRunButton & addTest)==true)
                ScrollGridAndFocus(grid1, grid1.RowCount, CBUSHINGID);

        }

        #endregion

        #region Form Helpers - Grid Setup

        /// <summary>
        /// Initializes the Grid
        /// </summary>
        private void InitializeGrid()
        {
            this.grid1.BeginUpdate();

            // Hide Top Row & Left Col and Frozen Row & Col + other flags before grid construction
            this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
            // Hiding row 0 and column 0 and choosing the layout mode happen before the remaining
            // setup.
            this.grid1.UseNewLayoutApproach = true;

            // Rows 1 to 3 stay frozen.
            this.grid1.Rows.FrozenCount = RFROZEN;


            // The add-button row is row 3, just above the first data row.
            BuildAddaRowButton(RFIRSTDATA - 1, this.grid1.RowCount, CADD_BUTTON, this.grid1, ObsaroLocalizedStrings.SR.TestPlan_AddTest, "ADD");
            
            this.grid1.RowSelectionMode = EGridRowSelectionMode.Single;

            this.grid1.HeaderRowCount = RHDR3;

            this.grid1.MarkerColumn = CADD_BUTTON;

            // Setup dropdown lists
            this.grid1.DropDownRowCount = 25;

            ConfigureRatingsColumns(this.grid1, RFIRSTDATA - 1, CRATINGSHDR, true);

            ConfigureInlineNotesCells(this.grid1, CNOTESHDR);
            ConfigureResultColumns();

            this.grid1.EndUpdate(false);
        }

        /// <summary>
        /// Initializes the Grid Literals.
        /// </summary>
        private void InitializeGridLiterals()
        {
            // Setup Section Header (Row 1)
            this.grid1[RHDR1, CSETUPHDR].Text = ObsaroLocalizedStrings.SR.TestBHC_Setup;
            this.grid1[RHDR1, CRESULTSHDR].Text = ObsaroLocalizedStrings.SR.TestBHC_Results;

            // Setup 'Results' Header (Row 2)
            this.grid1[RHDR2, CUSTHDR].Text = ObsaroLocalizedStrings.SR.TestBHC_UST;
            this.grid1[RHDR2, CGSTHDR].Description = ObsaroLocalizedStrings.SR.TestBHC_GST;
            this.grid1[RHDR2, CGRDHDR].Description = ObsaroLocalizedStrings.SR.TestBHC_GAR;

            // in all cases:  hide serial number column
            this.grid1.HideCols[CSERIALNUM] = true;

            // The serial column was hidden above for every type and is shown again only for
            // GST_WATTS.
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.NEUTRAL_GROUNDING:

                    this.grid1[RHDR3, CBUSHINGID].Text = ObsaroLocalizedStrings.SR.TestBHC_ID;
                    this.grid1[RHDR3, CLOCATION].Text = ObsaroLocalizedStrings.SR.TestBHC_Location;
                    break;

                case EApparatus.CAPTOR_PROBE_GROUND:

                    // Captor probe ground shows no bushing column.
                    this.grid1.HideCols[CBUSHINGID] = true;
                    break;

                case EApparatus.GST_WATTS:

                    this.grid1.HideCols[CBUSHINGID] = true;
                    this.grid1.HideCols[CSERIALNUM] = false;
                    this.grid1[RHDR3, CLOCATION].Text = ObsaroLocalizedStrings.SR.TestBHC_Location;
                    break;

                case EApparatus.Generator:
                case EApparatus.CAPACITOR:
                case EApparatus.TransmissionLine:
                case EApparatus.MOTOR:
                case EApparatus.OTHER_ASSET:
                case EApparatus.BREAKER_SERIES_GROUNDING:
                case EApparatus.POTHEAD:
                    
                    this.grid1[RHDR3, CBUSHINGID].Text = ObsaroLocalizedStrings.SR.Breaker_Overall_Pole;
                    this.grid1[RHDR3, CLOCATION].Text = ObsaroLocalizedStrings.SR.TestBHC_SerialNum;
                    break;

                default:

                    this.grid1[RHDR3, CBUSHINGID].Text = ObsaroLocalizedStrings.SR.TestBHC_BushingDesignation;
                    this.grid1[RHDR3, CLOCATION].Text = ObsaroLocalizedStrings.SR.TestBHC_SerialNum;
                    break;
            }

            // Setup Headers (Row 3)
            this.grid1[RHDR3, CCONDUCTOR].Text = ObsaroLocalizedStrings.SR.TestBHC_Conductor;
            this.grid1[RHDR3, CHOTCOLLAR].Text = ObsaroLocalizedStrings.SR.TestBHC_HotCollar;
            this.grid1[RHDR3, CTESTKV].Text = ObsaroLocalizedStrings.SR.Common_TestkV;
            this.grid1[RHDR3, CSKIRT].Text = ObsaroLocalizedStrings.SR.TestBHC_SkirtNum;

            // RESULTS
            // UST KV
            this.grid1[RHDR3, CUST_KV].Text = ObsaroLocalizedStrings.SR.TestBHC_VoltageHeader;
            this.grid1[RHDR3, CUST_AMPS].Text = ObsaroLocalizedStrings.SR.TestBHC_AmpsHeader;
            this.grid1[RHDR3, CUST_WATTS].Text = ObsaroLocalizedStrings.SR.TestBHC_WattsHeader;

            // GST/SST KV
            this.grid1[RHDR3, CGST_KV].Text = ObsaroLocalizedStrings.SR.TestBHC_VoltageHeader;
            this.grid1[RHDR3, CGST_AMPS].Text = ObsaroLocalizedStrings.SR.TestBHC_AmpsHeader;
            this.grid1[RHDR3, CGST_WATTS].Text = ObsaroLocalizedStrings.SR.TestBHC_WattsHeader;

            // GAR KV
            this.grid1[RHDR3, CGAR_KV].Text = ObsaroLocalizedStrings.SR.TestBHC_VoltageHeader;
            this.grid1[RHDR3, CGAR_AMPS].Text = ObsaroLocalizedStrings.SR.TestBHC_AmpsHeader;
            this.grid1[RHDR3, CGAR_WATTS].Text = ObsaroLocalizedStrings.SR.TestBHC_WattsHeader;

            this.InitExpertSectionHeaderLiterals(RHDR1, CRATINGSHDR, this.grid1, false);

            // Setup Comment Columns
            this.InitNoteHeaderLiteral(RHDR1, CNOTESHDR, this.grid1);
       }

        protected void InitExpertSectionHeaderLiterals(int ixStartRow, int ixStartCol, BoundGrid oGrid, bool bReadOnly)
        {
            oGrid.SetCellValue(ixStartRow, ixStartCol, ObsaroLocalizedStrings.SR.Rtgs_Title);
            // The expert label goes two rows below the start row, so starting at row 1 it lands in
            // row 3. The user label goes two columns to the right, so starting at column 20 it
            // lands in column 22.
            oGrid.SetCellValue(ixStartRow + RHDR3 - RHDR1, ixStartCol, ObsaroLocalizedStrings.SR.Rtgs_Expert);

            if (!bReadOnly)
                oGrid.SetCellValue(ixStartRow + RHDR3 - RHDR1, ixStartCol + 0x2, ObsaroLocalizedStrings.SR.Rtgs_User);
        }

        /// <summary>
        /// Sets the default result selections, binds the result checkboxes and hides the GAR columns.
        /// </summary>
        private void ConfigureResultColumns()
        {
            // Defaults to UST only, which enables the run button and highlights the UST columns.
            this.USTSelection = true;
            this.GSTSelection = this.GARSelection = false;
            
            // Columns 13 and 16 are the GST and GAR checkbox columns (CGSTCB, CGRDCB) in header
            // row 2. UST has no checkbox binding in this method.
            this.grid1.SetCheckBoxBinding(RHDR2, 13, this, "GSTSelection", this, "GSTSelection");
            this.grid1.SetCheckBoxBinding(RHDR2, 16, this, "GARSelection", this, "GARSelection");

            // Hide GAR
            this.grid1.HideCols[CGAR_KV] = this.grid1.HideCols[CGAR_AMPS] = this.grid1.HideCols[CGAR_WATTS] = true;
        }

        #endregion

        #region Kb Support

        /// <summary>
        /// Update the Ratings Section
        /// </summary>
        /// <param name="sKbOutput">Output From Kb</param>
        private void KbUpdateRatings(string sKbOutput)
        {
            // empty kb output?
            if (string.IsNullOrWhiteSpace(sKbOutput))
            {
                // Empty output only clears the readouts, and no ratings are applied to the model.
                this.DtaDispatcher.KbReadoutsForm.Clear();
                return;
            }

            List<KbOutputInfo> aKbOutputs = KbOutputInfo.CrackStandardOutput(sKbOutput);
            HotCollarKbHelper.ApplyKbRatingsToModel(aKbOutputs, m_oModel);
            DtaDispatcher.KbReadoutsForm.AddAllEntries(aKbOutputs, false);
            // KbRunner stays disabled while the model refresh and reselection run. KbRun does
            // nothing while it is disabled, and it is enabled again at the end.
            KbRunner.Enabled = false;

            //maintain any rows (tests) that are highlighted as the user may have already selected those rows via the OCT band selection cells.
            List<int> selectedRows = this.grid1.SelectedRows;
            // The selected rows are read before this refresh and reselected after it, so the
            // selection survives the refresh.
            this.NotifyModelChanged(true);

            for(int gridRow = 0;  gridRow < selectedRows.Count;  gridRow ++)
                this.grid1.SelectRow(selectedRows[gridRow]);

            KbRunner.Enabled = true;
        }


        Control IKbSupport.TopLevelControl { get { return base.TopLevelControl; } }

        #endregion

        // If neither of the independently runnable test results (GST/SST or GAR) have been selected
        //  then disable run button
        // If either GST/SST or GAR results have been selected, then disallow run UNLESS at least one
        //   test has status unentered and/or new data entered.
        private void OverrideSetRunButtonEnabled(BoundGrid oGrid=null)
        {
            // UST or GST selected lets the grid state decide when a grid is passed, and enables
            // the button outright when none is passed, as on a row change. GAR alone, or nothing
            // selected, disables it.
            if (this.USTSelection || this.GSTSelection)
            {
                if (oGrid != null)
                {
                    SetRunButtonEnabled(oGrid);
                    return;
                }
                else
                {
                    SetRunButtonEnabled(true);
                    return;
                }
            }
            else
            {
                SetRunButtonEnabled(false);

                return;
            }

        }
        /// <summary>
        /// Precondition: iRow is a valid index into HotCollarTests. Shows one error dialog listing
        /// the empty cells and returns false when any are found.
        /// </summary>
        private bool ValidRow(int iRow)
        {
            bool bAllTestsValid = true;
            HotCollarTest test = this.m_oModel.CurrentSessionApparatus.HotCollarTests[iRow];

            // validate the following
            int iInvalidCells = 0;
            bool bBushingInvalid = false;
            bool bSkirtInvalid = false;
            bool bTestVoltageInvalid = false;
            string sBushingDesignator = string.Empty;

            // Must add termination ID on Nameplate test for location dropdown be populated 
            // and row be testable.  (as opposed to SerialNumber or other values..
            bool bRowEvaluated = true; // remain true for all but 2 following apparatus type..
            // GST_WATTS and captor probe ground rows skip the bushing check, so at most two cells
            // can be reported for them.
            switch (this.m_oModel.ApparatusType)
            {
                case EApparatus.GST_WATTS:
                case EApparatus.CAPTOR_PROBE_GROUND:

                    bRowEvaluated = false;
                    break;

                case EApparatus.NEUTRAL_GROUNDING:

                    sBushingDesignator = this.m_oModel.FindBushingTerminationID(test.BushingId, this.m_oModel.CurrentDtaSession);
                    break;

                default:

                    sBushingDesignator = this.m_oModel.FindBushingDesignation(test.BushingId, this.m_oModel.CurrentDtaSession);
                    break;
            }

            // Bushing designator Check
            if (bRowEvaluated && sBushingDesignator.Length == 0)
            {
                bBushingInvalid = true;
                ++iInvalidCells;
            }

            // Skirt Check
            test.SkirtNumber.Trim();
            // An empty skirt number counts as one invalid cell.
            if (test.SkirtNumber.Length == 0)
            {
                bSkirtInvalid = true;
                ++iInvalidCells;
            }

            
            // No Requested Test KV...Watts and Current require voltge and therefore aren't allowed to be blank, but will be blank for undertested rows
            if (test.RequestedTestkV == double.MinValue || test.RequestedTestkV == 0) // Empty Grid Cells are represented in the data model with a Requested test kV of zero
            {
                bTestVoltageInvalid = true;
                ++iInvalidCells;
            }

            
            // If the row is invalid, issue error dialog that contains the invalid cells, and 
            //  return that the row is not allowed to be tested
            if (iInvalidCells > 0)
            {
                bAllTestsValid = false;

                StringBuilder sbErrorMsg = new StringBuilder();
                StringBuilder sbValueList = new StringBuilder();

                // Construct a string that contains which values are incorrect
                int iRemainder = 0;
                string sValue1 = string.Empty;
                string sValue2 = string.Empty;
                
                // With one invalid cell, the first true flag names it. The order is bushing, then
                // skirt, then test kV.
                if (iInvalidCells == 1)
                {
                    // Construct first half of the error string ->  which value is incorrect
                            
                    if (bBushingInvalid)
                    {
                        if (this.m_oModel.ApparatusType == EApparatus.NEUTRAL_GROUNDING)
                            sValue1 = ObsaroLocalizedStrings.SR.TestBHC_AddTerminationIDOnNameplate;
                        else
                            sValue1 = ObsaroLocalizedStrings.SR.TestBHC_Bushing;
                    }
                    else if (bSkirtInvalid)
                    {
                        sValue1 = ObsaroLocalizedStrings.SR.TestBHC_ErrorSkirt;
                    }
                    else if (bTestVoltageInvalid)
                    {
                        sValue1 = ObsaroLocalizedStrings.SR.TestBHC_TestkV;
                    }

                    sbErrorMsg.Append(string.Format(ObsaroLocalizedStrings.SR.TestBHC_ErrorSingleValue, sValue1));
                }
                else
                {
                    // Construct first half of the error string ->  which values are incorrect

                    sbErrorMsg.Append(ObsaroLocalizedStrings.SR.TestBHC_ErrorMultipleValue).Append(" ");

                    switch (iInvalidCells)
                    {
                        case 2:

                            // Case of Bushing Designator Invalid
                            if (bBushingInvalid)
                            {
                                if (this.m_oModel.ApparatusType == EApparatus.NEUTRAL_GROUNDING)
                                    sValue1 = ObsaroLocalizedStrings.SR.TestBHC_AddTerminationIDOnNameplate;
                                else
                                    sValue1 = ObsaroLocalizedStrings.SR.TestBHC_Bushing;

                                ++iRemainder;
                            }

                            // Case of Skirt invalid
                            if (bSkirtInvalid)
                            {
                                // Two invalid cells fill two slots in order. Bushing and skirt
                                // give (bushing, skirt), bushing and kV give (bushing, kV), and
                                // skirt and kV give (skirt, kV).
                                if (iRemainder == 0x0)
                                    sValue1 = ObsaroLocalizedStrings.SR.TestBHC_ErrorSkirt;
                                else
                                    sValue2 = ObsaroLocalizedStrings.SR.TestBHC_ErrorSkirt;
                            }

                            // Case of Test KV Invalid
                            if (bTestVoltageInvalid)
                                sValue2 = ObsaroLocalizedStrings.SR.TestBHC_TestkV;

                            sbValueList.Append(String.Format(ObsaroLocalizedStrings.SR.TestBHC_ErrorAnd, sValue1, sValue2));

                            break;

                        case 3:

                            // All must be invalid
                            sbValueList.Append(String.Format(ObsaroLocalizedStrings.SR.TestBHC_ErrorAll, ObsaroLocalizedStrings.SR.TestBHC_Bushing, ObsaroLocalizedStrings.SR.TestBHC_ErrorSkirt, ObsaroLocalizedStrings.SR.TestBHC_TestkV));
                            // Three invalid cells means every check failed, so all three labels
                            // are listed.
                            break;

                        default:

                            // Error case, handle generically
                            break;
                    }
                }

                // Build second half of the error dialog ->  Output which values are/are not incorrect
                sbErrorMsg.Append(sbValueList.ToString());

                // Pop Error Dialog
                MessageBox.Show(sbErrorMsg.ToString(), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bAllTestsValid;
        }

        private string KbGetInputData()
        {
            StringBuilder sb = new StringBuilder();

            List<HotCollarTest> tests = m_oModel.CurrentSessionApparatus.HotCollarTests;

            Nameplate np = m_oModel.Nameplate;

            // Breakers are always single phase. Transformers, regulators and reactors are three
            // phase only when Phases is Three, RM nameplates when the connection is not WYE, and
            // every other nameplate is single phase.
            bool threePhase = np is BreakerNameplate ? false :
                      np is TransformerNameplate && ((TransformerNameplate)np).Phases == ENumPhases.Three ? true :
                      np is VoltageRegulatorNameplate && ((VoltageRegulatorNameplate)np).Phases == ENumPhases.Three ? true :
                      np is ReactorNameplate && ((ReactorNameplate)np).Phases == ENumPhases.Three ? true :
                      np is RMNameplate && ((RMNameplate)np).Configuration != ERMConfiguration.STAR_WYE;

            // [phases] is written once as a variable and once more as a plain line below.
            KbInputHelper.AddKbVariable(sb, "[phases]", threePhase ? "Three" : "Single");
            // The language used for the bushing serial number readouts
            KbInputHelper.AddKbVariable(sb, "[language]", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

            // Also send the Phases as part of this KB input so we can see it in the KBTester.
            sb.AppendLine("[phases] " + (threePhase ? "Three" : "Single"));

            var humidity = m_oModel.CurrentSessionApparatus.TestConditions.Humidity;
            KbInputHelper.AddKbVariable(sb, "[humidity]", humidity);
            sb.Append("[Input]\t");


            // Counts only tests actually written to the input, which is what [lines] reports.
            // Tests skipped for lack of a BushingId keep their i+1 number, so tests 1 and 3 alone
            // give two lines numbered 1 and 3.
            var lineCount = 0;

            for (int i = 0; i < tests.Count; i++)
            {
                var test = tests[i];

                string[] designationParts = null;
                string serialNumber = string.Empty;

                // No bushings on a spare, so just add the info for the single spare bushing in the nameplate.
                if (np is SpareBushingNameplate)
                {
                    // A spare has no designation, so it sends the {"NULL", "-99"} placeholder
                    // pair.
                    designationParts = SplitDesignation(null);
                    serialNumber = np.SerialNumber;
                }
                else
                {
                    // If we still don't have a BushingId on this test line, there's nothing to do.
                    if (test.BushingId == Guid.Empty)
                        continue;

                    // The serial number is read from the nameplate bushing and the designation
                    // from the session.
                    var bnp = m_oModel.GetNameplateBushing(test.BushingId);

                    var designation = m_oModel.FindBushingDesignation(test.BushingId, m_oModel.CurrentDtaSession);
                    designationParts = SplitDesignation(designation);

                    serialNumber = bnp.SerialNumber;
                }

                ++lineCount;

                KbInputHelper.AddTabbedValues(sb,
                                new object[]
                                {                               
                                        i+1,                                                                    // Test #
                                        designationParts[0],                                                    // Bushing Mfr.
                                        designationParts[1],                                                    // Bushing space
                                        serialNumber,                                                           // Bushing SN
                                        Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), test.TestCircuitDescription, "HC"),   // Circuit 
                                }
                );

                int skirtNumber = 0;

                // the skirt number in the DB is a string; KB expects an integer.
                // currently, the only valid string for a skirt number that won't convert to an int is "FL", which is translated
                // by KB as meaning Full Skirt.  Force "FL" input under this condition.
                if (!Int32.TryParse(test.SkirtNumber, out skirtNumber))
                {
                    // Any skirt number that is not an integer is sent as -98.
                    skirtNumber = -98;
                }
               
                KbInputHelper.AddTabbedValues(sb, new object[]{ skirtNumber,   // Hot Collar Skirt #
                                                                test.mA,       // Current
                                                                test.Watts     // Watts                 
                                                              }
                                                                );
            }

            sb.AppendLine();

            // A spare nameplate always reports one bushing. Other nameplates report every bushing
            // on the nameplate, whether or not it was tested.
            var numKBBushings = m_oModel.Nameplate is SpareBushingNameplate ? 1 : m_oModel.Nameplate.BushingNameplateList.Count;

            //Add a line for each bushing on the asset and its location
            sb.AppendLine("[bushing_count] " + numKBBushings);
            sb.Append("[bushing_nameplates]\t");

            //For spares, don't use the bushings from the nameplate, use the spare data directly
            if (np is SpareBushingNameplate)
            {
                var spNP = (SpareBushingNameplate)np;
                var designationParts = SplitDesignation(null);

                KbInputHelper.AddTabbedValues(sb, new object[]{ designationParts[0],    // Bushing Mfr.
                                                                designationParts[1],    // Bushing space
                                                                spNP.Mfr,               // Mfgr
                                                                spNP.Type,              // Name
                                                                spNP.kV,                // Rated kV
                                                                spNP.Amps               // Rated Current
                                                                }
                        );
            }
            else
            {
                foreach (var np_bushing in m_oModel.Nameplate.BushingNameplateList)
                {
                    string designation = null;

                    var bushing = m_oModel.FindLatestBushingInstance(np_bushing.Id);

                    // Only an in-service bushing with a found instance sends its designation.
                    // Others send the "NULL" and "-99" placeholders but still get a line, so the
                    // line count matches [bushing_count].
                    if (bushing != null && np_bushing.Status == EBushingStatus.InService)
                        designation = bushing.Designation;
                        
                    string[] designationParts = SplitDesignation(designation);
                    KbInputHelper.AddTabbedValues(sb, new object[]{ designationParts[0],    // Bushing Mfr.
                                                                    designationParts[1],    // Bushing space
                                                                    np_bushing.Mfr,         // Mfgr
                                                                    np_bushing.Type,        // Name
                                                                    np_bushing.kV,          // Rated kV
                                                                    np_bushing.Amps         // Rated Current
                                                                    }
                                );
                }
            }

            sb.AppendLine();

            // [lines] counts test lines, not bushings. It can be lower than the test count.
            sb.AppendLine("[lines] " + lineCount);

            return sb.ToString();
        }
        /// <summary>
        /// Splits a designation into its leading text and its trailing number.
        /// </summary>
        /// <param name="sDesignator">Input.</param>
        /// <returns>Output.</returns>
        private string[] SplitDesignation(string sDesignator)
        {
            if (string.IsNullOrEmpty(sDesignator))
                return new string[] { "NULL", "-99" };

            // Splits off the run of trailing digits. Examples: "H1" gives {"H", "1"}, "X12" gives
            // {"X", "12"}, "123" gives {"NULL", "123"}, "ABC" gives {"ABC", "-99"}, and null or
            // empty gives {"NULL", "-99"}.
            string[] asParts = new string[2];

            int iIndex = sDesignator.Length - 1;

            char[] acNumericSpace;
            for (acNumericSpace = sDesignator.ToCharArray();
                iIndex >= 0 && char.IsDigit(acNumericSpace[iIndex]);
                iIndex--)
                // Do nothing...
                ;

            // The loop stops on the last non-digit, or at -1 when every character is a digit.
            // Stepping forward lands on the first trailing digit, so an all-digit designation
            // gives 0 and an empty text part.
            iIndex++;

            // This is empty when the designation has no trailing digits. int.TryParse then fails,
            // so the number part becomes "-99".
            string sNumericSpace = sDesignator.Substring(iIndex);

            // if there are any non-digit characters, they're in the first substring 
            //  otherwise, it's null.
            asParts[0] = (iIndex) > 0 ? sDesignator.Substring(0, (iIndex)) : "NULL";
           
            // if the second part is a number, it goes in that string.
            //  otherwise, it's Invalid.
            asParts[1] = int.TryParse(sNumericSpace, out iIndex) ? sNumericSpace : "-99";

            // iIndex was reused as the TryParse output, so only the parse result is kept. A digit
            // run too long for an int, such as "H99999999999", also yields "-99".
            return asParts;
        }
        /// <summary>
        /// Handles the highlight column on grid1
        /// </summary>
        private void HighlightColumn()
        {
            // UST Results
            if (!this.USTSelection)
            {
                // Unselected result groups get the standard border, drawn from header row 3 to the
                // last row. Selected groups are drawn only when at least one data row exists.
                HighlightSelectedRange(oStandardBorder, RFIRSTDATA - 1, CUST_KV, grid1.RowCount, CUST_WATTS);
            }

            // GST Results
            if (!this.GSTSelection)
            {
                HighlightSelectedRange(oStandardBorder,RFIRSTDATA-1, CGST_KV, grid1.RowCount, CGST_WATTS);
            }

            // RowCount below RFIRSTDATA means only header rows exist.
            if(grid1.RowCount >= RFIRSTDATA)
            {
                if (this.USTSelection)
                {
                    HighlightSelectedRange(oHighlightedBorder,RFIRSTDATA-1, CUST_KV, grid1.RowCount, CUST_WATTS);
                }

                if (this.GSTSelection)
                {
                    HighlightSelectedRange(oHighlightedBorder,RFIRSTDATA-1, CGST_KV, grid1.RowCount, CGST_WATTS);
                }         
            }
        }

        /// <summary>
        /// This function highlights the columns with
        /// a border flared out on the left and right sides. 
        /// All of this is done with syncfusion APIs. We also 
        /// perform bordering for the cell above the header 
        /// cell.
        /// </summary>
        /// <param name="oBorder">The bord type.</param>
        /// <param name="iStartRow">Starting Row.</param>
        /// <param name="iStartCol">Starting Col.</param>
        /// <param name="iEndRow">End Row.</param>
        /// <param name="iEndCol">End Col.</param>
        private void HighlightSelectedRange(GridBorder oBorder, int iStartRow, int iStartCol, int iEndRow, int iEndCol)
        {
            // Set the left top
            this.grid1.SetBorders(GridRangeInfo.Cells(iStartRow, iStartCol, iEndRow, iStartCol), EBorderPosition.Left,
                oBorder);

            // Set the right top
            this.grid1.SetBorders(GridRangeInfo.Cells(iStartRow, iEndCol, iEndRow, iEndCol), EBorderPosition.Right,
                oBorder);

            // Set the top
            this.grid1.SetBorders(GridRangeInfo.Cells(iStartRow, iStartCol, iStartRow, iEndCol), EBorderPosition.Top,
                oBorder);

            // Set the bottom
            this.grid1.SetBorders(GridRangeInfo.Cells(iEndRow, iStartCol, iEndRow, iEndCol), EBorderPosition.Bottom,
                oBorder);

        }

        #region Layout Code

        /// <summary>
        /// Handles onlayout.
        /// </summary>
        /// <param name="e">The event.</param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutOneGrid(this.grid1);
        }

        #endregion

        #region Handle Quick Help Keys
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            string[] qhKeys = base.QuickHelpKeys("HotCollar");

            // Every apparatus type except captor probe ground replaces the first help key with
            // "Common".
            if (this.m_oModel.ApparatusType != EApparatus.CAPTOR_PROBE_GROUND)
            {
                qhKeys[0] = "Common";
            }

            return qhKeys;
        }
        #endregion
    }
}
