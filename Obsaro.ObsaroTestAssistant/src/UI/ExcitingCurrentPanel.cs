/*
 * Hosts one bound grid for setting up, running and reviewing the exciting current tests of the
 * current session. Rows 1 to 6 hold the 10 kV check box, the setup area with three phase controls
 * (connection combos, test mode combos, check boxes) and the column headers. From row 7 down,
 * every test takes TapChangerRowsPerApparatus() rows whose cells are bound to its ExcitingFields.
 * ResyncToModel refreshes the model, session and shared ExcitingConnections references and refills
 * the combos, and ResyncGridToModel rebuilds the data rows. The combo handlers write straight into
 * that shared connections object, which SetConnectionChoices seeds, RunButton_Clicked validates
 * before ExcitingCurrentTestPlan runs, and KbGetInputData formats for the expert system together
 * with history values. KbProcessResults writes the returned ratings back onto the tests.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Panel that sets up and runs exciting current tests.
    /// </summary>
    public partial class ExcitingCurrentPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        #region Private Nested Helper Classes

        /// <summary>
        /// One entry of a test mode combo: the circuit value plus its localized text.
        /// FillTestModeComboBox sets DisplayMember to DisplayText and ValueMember to Description,
        /// so the combo shows the text while the handlers read the enum back.
        /// </summary>
        private class PhaseCircuit
        {
            /// <summary>
            /// Read back by the CircuitNSelectionChanged handlers and by GetCircuitDescriptions
            /// when a test is started.
            /// </summary>
            public ECircuitDescription Description { get; set; }
            /// <summary>
            /// Localized enum text; ResizeComboTestModeDropdown measures it to decide whether the
            /// drop down and the phase's result columns must grow.
            /// </summary>
            public string DisplayText { get; set; }
        }

        /// <summary>
        /// A Dictionary that keeps track of the most recent previous iex test settings. To be eligible to be a "previous" iex value,
        /// a value must have connections that match <b>now</b> (whole set or opposite direction) and must have the same tap changer
        /// positions. The requested test kV has to match also, but it's part of the key.
        /// </summary>
        private class IexHistoryDictionary : Dictionary<string, IexItemInfo[]>
        {
            /// <summary>
            /// Snapshot, taken at construction, of the three current circuit tokens, each the two
            /// connection strings joined, e.g. "H1" and "H3" give "H1H3".
            /// </summary>
            private List<string> m_cCurrentConnections;
            /// <summary>
            /// The same three tokens with each pair swapped, e.g. "H3H1", used to recognise a past
            /// test that ran the same circuit in the other direction.
            /// </summary>
            private List<string> m_cCurrentConnectionsReversed;

            /// <summary>
            /// true when there's at least one iex value available as an "Initial" value.
            /// </summary>
            internal bool HasInitial { get { return this.Keys.Count > 0; } }
            /// <summary>
            /// true when there's at least one iex value available as a "Previous" value.
            /// </summary>
            internal bool HasPrevious
            {
                // Scans every stored pair and returns true on the first one whose second slot is
                // filled; an empty dictionary gives false.
                get
                {
                    foreach( IexItemInfo[] arricItemInfo in this.Values )
                        if( arricItemInfo[1] != null )
                            return true;
                    return false;
                }
            }

            /// <summary>
            /// Constructor. This is an ordinary dictionary, except that when you assign new values it 
            /// maintains up to two values per key instead of just one.
            /// </summary>
            /// <param name="oConnections">Currently selected connection pairs.</param>
            internal IexHistoryDictionary( ExcitingConnections oConnections )
                : base()
            {
                // Built in circuit order 1, 2, 3 from Connection1..6. Later edits to the
                // connections do not reach these lists; only a new dictionary picks them up.
                m_cCurrentConnections = new List<string>( new string[]
                { oConnections.Connection1 + oConnections.Connection2, oConnections.Connection3 + oConnections.Connection4, oConnections.Connection5 + oConnections.Connection6 } );
                m_cCurrentConnectionsReversed = new List<string>( new string[]
                { oConnections.Connection2 + oConnections.Connection1, oConnections.Connection4 + oConnections.Connection3, oConnections.Connection6 + oConnections.Connection5 } );
            }

            /// <summary>
            /// Offers the three circuits of one past test to the private overload, circuit index 0,
            /// 1 and 2 in turn; circuits whose connections don't match the current ones are dropped
            /// there.
            /// </summary>
            internal void Add( ExcitingTest oTest, ExcitingConnections oConnections )
            {
                for( int ix = 0; ix < 3; ix++ )
                {
                    Add( oTest, oConnections, ix );
                }
            }

            /// <summary>
            /// Stores one circuit of a past test when its connection token matches a current pair
            /// directly or reversed. Slot 0 keeps the first item seen for a key and slot 1 is
            /// overwritten by each later one, so with matches from sessions S1, S2 and S3 added in
            /// that order the pair ends as [S1, S3].
            /// </summary>
            private void Add( ExcitingTest oTest, ExcitingConnections oConnections, int ixGrp )
            {
                String sConnection = GetConnectionToken( oConnections, ixGrp );
                // The reversed list is checked first, so a token that appears in both lists counts
                // as flipped.
                Boolean bFlipped = m_cCurrentConnectionsReversed.Contains( sConnection );
                // A token in neither list belongs to a circuit not used now; nothing is stored.
                if( bFlipped == false && m_cCurrentConnections.Contains( sConnection ) == false )
                    return;
                // The item builds its own key, swapping the connections when flipped, so the key
                // reads in the current direction.
                IexItemInfo oNewItem = new IexItemInfo( oTest, oConnections, ixGrp, bFlipped );
                String sKey = oNewItem.Key;
                // First time this key is seen: the item becomes the "Initial" value and the
                // "Previous" slot stays null until another match arrives.
                if( ContainsKey( sKey ) == false )
                {
                    this[sKey] = new IexItemInfo[] { oNewItem, null };
                    return;
                }
                // Every later match for the same key replaces slot 1, so the last one added wins.
                this[sKey][1] = oNewItem;
            }


            /// <summary>
            /// Works together with <see cref="KbBuildHistory"/>. Given a key made of connections, tap changer
            /// positions and the requested test kV, it returns the value requested.
            /// </summary>
            /// <param name="sKey"> The key, in the form ConnLeft|ConnRight|LtcPosition|DetcPosition|TestkV.</param>
            /// <param name="ixValue">
            /// which value you want. 0 - "YES" when the value is "Flipped" (the connections are reversed from the ones that the test has, but
            /// match the current ones), "NULL" otherwise.
            /// 1 - Test kV.
            /// 2 - Current, with respect to the kV used.
            /// 3 - Watts
            /// 4 - Actual kV
            /// 5 - L/C.
            /// 6 - DETC tap position
            /// 7 - LTC tap position.
            /// </param>
            /// <param name="bIsInitial"><c>true</c> when you want the value from a Test while doing an "Initial" run; <c>false</c> when you
            /// want a value while doing a "Previous" run.</param>
            /// <returns></returns>
            internal String GetValue( String sKey, int ixValue, Boolean bIsInitial )
            {
                // For an "Initial" request the key only has to exist; for a "Previous" request
                // slot 1 must also be filled, otherwise every index answers with its "missing"
                // value.
                Boolean bUseKey = this.ContainsKey( sKey ) && ( bIsInitial || this[sKey][1] != null );
                // Slot 0 serves "Initial" and slot 1 serves "Previous"; oItem stays null when the
                // key can't be used, and every case checks bUseKey before touching it.
                IexItemInfo oItem = bUseKey ? this[sKey][bIsInitial ? 0 : 1] : null;
                // Numeric values that are missing come back as "-99"; the flip flag and L/C come
                // back as "NULL". KbGetInputData asks only for indexes 1 to 5.
                switch( ixValue )
                {
                    case 0:
                        if( bUseKey == false ) return "NULL";
                        // "YES" only for an item whose past connections were the reverse of the
                        // current pair.
                        return oItem.Flipped ? "YES" : "NULL";

                    case 1: // Test kV
                        // The number goes through KbInputHelper.AsKbInput and then ToString, like
                        // the other numeric cases below.
                        return bUseKey ? KbInputHelper.AsKbInput( oItem.Test_kV ).ToString() : "-99";

                    case 2: // mA
                        return bUseKey ? KbInputHelper.AsKbInput( oItem.Current_mA ).ToString() : "-99";

                    case 3: // Watts
                        return bUseKey ? KbInputHelper.AsKbInput( oItem.Watts ).ToString() : "-99";

                    case 4: // Actual kV
                        return bUseKey ? KbInputHelper.AsKbInput( oItem.Actual_kV ).ToString() : "-99";

                    case 5: // LC
                        // L/C is text, so AsKbInput's result is returned as it stands, without
                        // ToString.
                        return bUseKey == false ? "NULL" : KbInputHelper.AsKbInput( oItem.LorC );

                    case 6: // DETC tap
                        return bUseKey ? KbInputHelper.AsKbInput( oItem.iDetcPosition ).ToString() : "-99";

                    case 7: // LTC tap
                        return bUseKey ? KbInputHelper.AsKbInput( oItem.iLtcPosition ).ToString() : "-99";

                    // Any index outside 0 to 7 reads as missing.
                    default:
                        return "-99";
                }
            }

            /// <summary>
            /// Joins the two connection strings of one circuit in the same way as the constructor,
            /// so the results can be compared with the current lists; an index outside 0 to 2 falls
            /// back to circuit 0.
            /// </summary>
            private String GetConnectionToken( ExcitingConnections oConnections, int ixGrp )
            {
                switch( ixGrp )
                {
                    case 0: return oConnections.Connection1 + oConnections.Connection2;
                    case 1: return oConnections.Connection3 + oConnections.Connection4;
                    case 2: return oConnections.Connection5 + oConnections.Connection6;
                    default: return oConnections.Connection1 + oConnections.Connection2;
                }
            }
        }

        /// <summary>
        /// Snapshot of one circuit's results from one past test, with the tap positions and the
        /// lookup key that IexHistoryDictionary files it under.
        /// </summary>
        private class IexItemInfo
        {
            public Boolean Flipped { get; set; }
            public Double Current_mA { get; set; }
            public Double Watts { get; set; }
            public Double Actual_kV { get; set; }
            public String LorC { get; set; }
            public Double Test_kV { get; set; }
            /// <summary>
            /// Set by the constructor through MakeKey; it decides which current circuit this item
            /// is compared with.
            /// </summary>
            public String Key { get; set; }
            /// <summary>
            /// -1 when the test has no LTC reference.
            /// </summary>
            public Int32 iLtcPosition { get; set; }
            /// <summary>
            /// -1 when the test has no DETC reference.
            /// </summary>
            public Int32 iDetcPosition { get; set; }

            /// <summary>
            /// For help with building the collection that holds initial and previous iex values, takes the important
            /// data from an ExcitingTest plus three coordinates that identify which phase A, B or C we are referring to.
            /// </summary>
            /// <param name="oTest">Has the data for a row of the iex grid - three values plus tap changer positions.</param>
            /// <param name="oConnections">Has the connections used with the test.</param>
            /// <param name="ixGrp">0 for the first circuit, 1 for the second, and 2 for the third.</param>
            /// <param name="bFlipped">true when consistent with the currently selected connections but running in the opposite direction,
            /// as compared to previous. This is equivalent to testing the opposite phases.</param>
            internal IexItemInfo( ExcitingTest oTest, ExcitingConnections oConnections, int ixGrp, Boolean bFlipped )
            {
                // Test kV and tap positions are shared by all three circuits of the row; only the
                // measured values and connections differ by circuit.
                ExcitingFields rowValues = oTest.ExcitingFields;
                Test_kV = rowValues.RequestedTestkV;
                Flipped = bFlipped;

                // Only the first DETC and the first LTC of the test go into the key, so a test
                // with several tap changers is filed by those two alone.
                TapChangerRefFields oTCRef_detc = oTest.TapChangers.GetFirstDetc();
                TapChangerRefFields oTCRef_ltc = oTest.TapChangers.GetFirstLtc();
                iLtcPosition = oTCRef_ltc != null ? oTCRef_ltc.Position : -1;
                iDetcPosition = oTCRef_detc != null ? oTCRef_detc.Position : -1;

                // Picks the circuit's measured columns (mA, watts, actual kV, L/C numbered 1, 2 or
                // 3) and its connection pair.
                switch( ixGrp )
                {
                    case 0:
                        Current_mA = rowValues.mA1;
                        Watts = rowValues.Watts1;
                        Actual_kV = rowValues.ActualkV1;
                        LorC = rowValues.LorC1;
                        string sConnLeftDirect = oConnections.Connection1;
                        string sConnRightDirect = oConnections.Connection2;
                        // When flipped, the connections go into the key in swapped order. For
                        // example, a past test run H3 to H1 with H1 to H3 selected now is filed as
                        // "H1|H3|ltc|detc|kV", the key KbGetInputData builds for the current row.
                        this.Key = bFlipped ? MakeKey( sConnRightDirect, sConnLeftDirect, iLtcPosition, iDetcPosition, this.Test_kV ) : MakeKey( sConnLeftDirect, sConnRightDirect, iLtcPosition, iDetcPosition, this.Test_kV ); ;
                        return;

                    case 1:
                        Current_mA = rowValues.mA2;
                        Watts = rowValues.Watts2;
                        Actual_kV = rowValues.ActualkV2;
                        LorC = rowValues.LorC2;
                        string sConnLeftCross = oConnections.Connection3;
                        string sConnRightCross = oConnections.Connection4;
                        // Same as circuit 0, with Connection3 and Connection4 and the second set
                        // of measured fields.
                        this.Key = bFlipped ? MakeKey( sConnRightCross, sConnLeftCross, iLtcPosition, iDetcPosition, this.Test_kV ) : MakeKey( sConnLeftCross, sConnRightCross, iLtcPosition, iDetcPosition, this.Test_kV ); ;
                        return;

                    case 2:
                        Current_mA = rowValues.mA3;
                        Watts = rowValues.Watts3;
                        Actual_kV = rowValues.ActualkV3;
                        LorC = rowValues.LorC3;
                        string sConnLeftZig = oConnections.Connection5;
                        string sConnRightZig = oConnections.Connection6;
                        // Same as circuit 0, with Connection5 and Connection6 and the third set of
                        // measured fields.
                        this.Key = bFlipped ? MakeKey( sConnRightZig, sConnLeftZig, iLtcPosition, iDetcPosition, this.Test_kV ) : MakeKey( sConnLeftZig, sConnRightZig, iLtcPosition, iDetcPosition, this.Test_kV ); ;
                        return;

                    default:
                        // An index outside 0 to 2 is treated like circuit 0.
                        Current_mA = rowValues.mA1;
                        Watts = rowValues.Watts1;
                        Actual_kV = rowValues.ActualkV1;
                        LorC = rowValues.LorC1;
                        String xConnLeftDirect = oConnections.Connection1;
                        String xConnRightDirect = oConnections.Connection2;
                        this.Key = bFlipped ? MakeKey( xConnRightDirect, xConnLeftDirect, iLtcPosition, iDetcPosition, this.Test_kV ) : MakeKey( xConnLeftDirect, xConnRightDirect, iLtcPosition, iDetcPosition, this.Test_kV ); ;
                        return;
                }
            }

            /// <summary>
            /// Joins the parts with "|", e.g. ("H1", "H3", -1, 5, 10.0) gives "H1|H3|-1|5|10". The
            /// kV uses string.Format's default double text, so two keys match only when their test
            /// kV values print identically.
            /// </summary>
            internal static string MakeKey( string sConnLeft, string sConnRight, int iLtcPos, int iDetcPos, double dfTest_kV )
            {
                return string.Format( "{0}|{1}|{2}|{3}|{4}", sConnLeft, sConnRight, iLtcPos, iDetcPos, dfTest_kV );
            }
        }

        #endregion Private Nested Helper Classes

        #region Constants
        // ROW ITEMS
        protected const int RHDR1 = 1;

        /// <summary>
        /// Shares row 1 with RHDR1: the check box sits in the top header row, in the range the
        /// designer covers from column 2 to 10.
        /// </summary>
        protected const int RREF10KV = 1;

        /// <summary>
        /// The setup header and the phase controls both live in row 2; the designer covers rows 2
        /// to 5 under each of them.
        /// </summary>
        protected const int RSETUP = 2;

        /// <summary>
        /// Row whose cells at CPHASE1, CPHASE2 and CPHASE3 host the three phase controls.
        /// </summary>
        protected const int RPHASE = 2;

        /// <summary>
        /// Column header row; also the first row that the phase borders and the winding column
        /// resize reach.
        /// </summary>
        protected const int RHDR2 = 6;

        /// <summary>
        /// First grid row of the first test; rows 0 to 6 are headers and go into the rows-to-skip
        /// list.
        /// </summary>
        protected const int RFIRSTDATA = 7;

        /// <summary>
        /// Rows 1 to 6 stay frozen while data rows scroll.
        /// </summary>
        protected const int RFROZEN = 6;

        /// <summary>
        /// Row count of the grid's drop-down lists, applied in InitializeGrid.
        /// </summary>
        protected const int DROPDOWNROWCOUNT = 22;

        // COLUMN ITEMS
        protected const int CSETUPHDR = 2;
        /// <summary>
        /// Results header starts at the first phase's columns.
        /// </summary>
        protected const int CRSLTHDR = 12;
        /// <summary>
        /// Each phase takes four columns starting here, addressed by the CACTUALKV..CLC offsets:
        /// phase 1 covers 12 to 15.
        /// </summary>
        protected const int CPHASE1 = 12;
        /// <summary>
        /// Phase 2 covers 16 to 19.
        /// </summary>
        protected const int CPHASE2 = 16;
        /// <summary>
        /// Phase 3 covers 20 to 23.
        /// </summary>
        protected const int CPHASE3 = 20;
        /// <summary>
        /// Column of the 10 kV references check box in row RREF10KV.
        /// </summary>
        protected const int CCHKREF10KV = 2;
        /// <summary>
        /// Offsets inside a phase's four columns, e.g. CPHASE2 + CWATTS = 18.
        /// </summary>
        protected const int CACTUALKV = 0;
        protected const int CMILLIAMPS = 1;
        protected const int CWATTS = 2;
        protected const int CLC = 3;


        // Columns in rows RFIRSTDATA - database apparatus count + RFIRSTDATA - 1
        protected const int CADDBTN = 1;

        /// <summary>
        /// Test number shown to the person, covered across all rows of the test.
        /// </summary>
        protected const int CNUMB = 2;

        /// <summary>
        /// Plot check box column bound to IncludeInPlot; hidden when the apparatus does not support
        /// tap changers.
        /// </summary>
        protected const int CPLOT = 3;

        /// <summary>
        /// Label columns for the three windings are hidden in InitializeGrid.
        /// </summary>
        protected const int CHVLABEL = 4;

        /// <summary>
        /// Tap position column for the high winding, or WindingId text when tap changers are not
        /// supported.
        /// </summary>
        protected const int CHVWINDING = 5;

        protected const int CLVLABEL = 6;

        /// <summary>
        /// Tap position column for the low winding, or WindingTap text when tap changers are not
        /// supported.
        /// </summary>
        protected const int CLVWINDING = 7;

        protected const int CTVLABEL = 8;

        /// <summary>
        /// Tap position column for the third winding; hidden when tap changers are not supported.
        /// </summary>
        protected const int CTVWINDING = 9;

        /// <summary>
        /// Requested test kV column; OnActivated widens it when the check box text above does not
        /// fit.
        /// </summary>
        protected const int CTESTKV = 10;

        /// <summary>
        /// Narrow spacer between setup and results, 5 pixels in the designer layout.
        /// </summary>
        protected const int GUT1 = 11;

        /// <summary>
        /// Spacer between results and ratings.
        /// </summary>
        protected const int GUT2 = 24;

        /// <summary>
        /// Expert system rating column.
        /// </summary>
        protected const int CESYS = 25;

        /// <summary>
        /// Button column beside the expert system rating.
        /// </summary>
        protected const int CEXBUTTON = 26;

        /// <summary>
        /// Tester rating column.
        /// </summary>
        protected const int CTESTRATEING = 27;

        /// <summary>
        /// Button column beside the tester rating.
        /// </summary>
        protected const int CTESTRICON = 28;

        /// <summary>
        /// Spacer before the notes.
        /// </summary>
        protected const int GUT3 = 29;

        /// <summary>
        /// Inline notes text column. OnActivated also uses this value as extra pixels of padding.
        /// </summary>
        protected const int CNOTES = 30;

        /// <summary>
        /// Notes expand button column.
        /// </summary>
        protected const int CNOTESBTN = 31;

        /// <summary>
        /// Delete button column; its cells carry the "DROP" member that CellChanged reacts to.
        /// </summary>
        protected const int CDELBTN = 32;

        /// <summary>
        /// First and last columns of the expert system block, 25 to 28.
        /// </summary>
        protected const int CESFIRST = 25;

        protected const int CESLAST = 28;
        #endregion Constants

        // Maps each selectable display row (1 based) to the first grid row of its test; element 0 is unused.
        // Rebuilt every time the grid is filled.
        private int[] m_ixSelectableDisplayRowToGridRowMapping;
        /// <summary>
        /// Number of tests shown, and so the last valid index in the display row mapping; RunTest
        /// gets both.
        /// </summary>
        private int m_ixLastDisplayRowNumber;

        // these are the three panels that drive the connection letters, the check boxes and
        // the phase setup.
        private M7ExcitingCurrentControl m_oPhase1Control;

        /// <summary>
        /// Phase 2 control, in row RPHASE at column CPHASE2.
        /// </summary>
        private M7ExcitingCurrentControl m_oPhase2Control;

        /// <summary>
        /// Phase 3 control, in row RPHASE at column CPHASE3.
        /// </summary>
        private M7ExcitingCurrentControl m_oPhase3Control;

        // this reconciles the 3 panels for single-phase or three-phase testing. 
        private CheckboxRadialController m_oRadialController;

        /// <summary>
        /// The connections that the person has selected for this test. Refreshed from the model.
        /// </summary>
        private ExcitingConnections m_oExcitingConnections;

        /// <summary>
        /// This is used to support the feature that shows previous iex values to the expert system. It is built on the fly
        /// when the expert system input is gathered.
        /// </summary>
        private IexHistoryDictionary m_cIexHistory;

        /// <summary>
        /// Bound to the check box in row 1. It lives in the session preferences, so it outlasts
        /// this panel. ResyncGridToModel reads it to bind the mA and watts cells either to the 10
        /// kV referenced fields (mA1, Watts1...) or to the measured ones (ActualmA1,
        /// ActualWatts1...).
        /// </summary>
        public bool chkRef10kV
        {
            get { return Dta.SessionPreferences.Show10kVReferences; }
            set { Dta.SessionPreferences.Show10kVReferences = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ExcitingCurrentPanel()
        {
            // The designer code must run first because it creates grid1, which the following
            // initializers configure.
            this.InitializeComponent();
            this.InitializeGrid();
            InitializeGridLiterals();
            this.InitializeButtonLiterals();
            // Phase controls come last: they register the "PhaseControl" cell model and place the
            // controls into row 2 cells that InitializeGrid has already styled.
            this.InitializePhaseControls();

            // Row selection changes re-evaluate whether Run can be enabled.
            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler( grid1_SelectedRowChanged );
            this.grid1.SelectionChanging += new GridSelectionChangingEventHandler( this.grid_SelectionChanging );
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Opens the run dialog on the grid with the display-row mapping so it can translate test
        /// numbers into grid rows. Constant ramp mode gives single row selection there, and OK
        /// continues exactly like the Run button.
        /// </summary>
        public override void F2RunTest()
        {
            using( RunTest oRunner = new RunTest( this.grid1, Dta.SessionPreferences.RampMode == Obsaro.SFRA6DataModel.ERampMode.Constant ? ERowSelectionMode.Single : ERowSelectionMode.Multiple, m_ixSelectableDisplayRowToGridRowMapping, m_ixLastDisplayRowNumber ) )
            {
                DialogResult eResult = oRunner.ShowDialog();
                if( eResult == DialogResult.OK )
                {
                    RunButton_Clicked( null, null );
                }
            }
        }

        /// <summary>
        /// OnLoad Handler
        /// </summary>
        /// <param name="e">LoadEventArgs</param>
        protected override void OnLoad( EventArgs e )
        {
            // After the base load, table banners are expanded and the Run button state is set from
            // the current selection.
            base.OnLoad( e );
            base.ExpandTableBanners( new StyledGrid[] { this.grid1 } );
            SetRunButtonEnabled( this.grid1 );
        }

        /// <summary>
        /// Widens the test kV column when the 10 kV check box text plus CNOTES (30) pixels is wider
        /// than the covered range it sits in. For example, a range totalling 300 pixels and a 290
        /// pixel text give 320 &gt; 300, so column 10 grows by 20.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            int iWidth = grid1.GetColWidth( CSETUPHDR );
            int iColsOverlapping = 0;
            GridRangeInfo oSetupHeaderRange = new GridRangeInfo();
            // Row 1, column 2 is inside the designer's covered range from column 2 to 10; the walk
            // over its cells adds each column's width once, since the range has one row.
            if( grid1.CoveredRanges.Find( RHDR1, CSETUPHDR, out oSetupHeaderRange ) )
            {
                int rFirst, cFirst;
                if( oSetupHeaderRange.GetFirstCell( out rFirst, out cFirst ) )
                {
                    do
                    {
                        iColsOverlapping += grid1.GetColWidth( cFirst );
                    }
                    while( oSetupHeaderRange.GetNextCell( ref rFirst, ref cFirst ) );
                }
            }

            // The check box label is its Description, measured with the header cell's own font.
            Font oHeaderFont = grid1[RHDR1, CSETUPHDR].Font.GdipFont;
            Size oStringSize = TextRenderer.MeasureText( grid1[RHDR1, CSETUPHDR].Description, oHeaderFont );
            if( oStringSize.Width + CNOTES > iColsOverlapping )
            {
                int iExtraWidth = oStringSize.Width + CNOTES - iColsOverlapping;
                int iNewWidth = grid1.GetColWidth( CTESTKV ) + iExtraWidth;
                grid1.SetColWidth( CTESTKV, CTESTKV, iNewWidth );
            }
        }

        /// <summary>
        /// Any selection change on the grid re-evaluates the Run button.
        /// </summary>
        private void grid1_SelectedRowChanged( object sender, SelectedRowChangedEventArgs e )
        {
            SetRunButtonEnabled( (BoundGrid)sender );
        }

        /// <summary>
        /// Wired to the radial controller's EventClicked: checking or unchecking a phase redraws
        /// the highlighted borders.
        /// </summary>
        private void PhaseSelectChanged( object sender, EventArgs e )
        {
            HighlightSelectedPhaseColumns();
        }

        /// <summary>
        /// The six ConnNNSelectionChanged handlers only pass their phase and connection number to
        /// ConnectionSelectionChanged.
        /// </summary>
        private void Conn11SelectionChanged( object sender, EventArgs e )
        {
            ConnectionSelectionChanged( sender, e, 1, 1 );
        }

        private void Conn12SelectionChanged( object sender, EventArgs e )
        {
            ConnectionSelectionChanged( sender, e, 1, 2 );
        }

        private void Conn21SelectionChanged( object sender, EventArgs e )
        {
            ConnectionSelectionChanged( sender, e, 2, 1 );
        }

        private void Conn22SelectionChanged( object sender, EventArgs e )
        {
            ConnectionSelectionChanged( sender, e, 2, 2 );
        }

        private void Conn31SelectionChanged( object sender, EventArgs e )
        {
            ConnectionSelectionChanged( sender, e, 3, 1 );
        }

        private void Conn32SelectionChanged( object sender, EventArgs e )
        {
            ConnectionSelectionChanged( sender, e, 3, 2 );
        }

        /// <summary>
        /// Copies one combo's selection into the shared connections object: phase n, connection k
        /// goes to Connection(2n-2+k), e.g. phase 2, connection 2 goes to Connection4. A combo with
        /// no selection writes null.
        /// </summary>
        private void ConnectionSelectionChanged( object sender, EventArgs e, int iPhase, int iConnection )
        {
            switch( iPhase )
            {
                case 1:
                    if( iConnection == 1 )
                        m_oExcitingConnections.Connection1 = (string)m_oPhase1Control.ComboBoxConn1.SelectedItem;
                    else
                        m_oExcitingConnections.Connection2 = (string)m_oPhase1Control.ComboBoxConn2.SelectedItem;
                    break;
                case 2:
                    if( iConnection == 1 )
                        m_oExcitingConnections.Connection3 = (string)m_oPhase2Control.ComboBoxConn1.SelectedItem;
                    else
                        m_oExcitingConnections.Connection4 = (string)m_oPhase2Control.ComboBoxConn2.SelectedItem;
                    break;
                case 3:
                    if( iConnection == 1 )
                        m_oExcitingConnections.Connection5 = (string)m_oPhase3Control.ComboBoxConn1.SelectedItem;
                    else
                        m_oExcitingConnections.Connection6 = (string)m_oPhase3Control.ComboBoxConn2.SelectedItem;
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// Stores the circuit chosen for phase 1 in the field kept for the current instrument
        /// configuration, so each configuration remembers its own choice for SetTestModeSelection.
        /// Other configurations store nothing.
        /// </summary>
        private void Circuit1SelectionChanged( object sender, EventArgs e )
        {
            switch( DTAInstrument.InstrumentConfiguration )
            {
                case EHVMode.fourKVmode:
                    m_oExcitingConnections.M4CircuitDescription1 = ((PhaseCircuit)m_oPhase1Control.ComboTestMode.SelectedItem).Description;
                    break;
                case EHVMode.sevenKVSinglePhase:
                    m_oExcitingConnections.M7SingleCircuitDescription1 = ((PhaseCircuit)m_oPhase1Control.ComboTestMode.SelectedItem).Description;
                    break;
                case EHVMode.sevenKV:
                    m_oExcitingConnections.M7DualCircuitDescription1 = ((PhaseCircuit)m_oPhase1Control.ComboTestMode.SelectedItem).Description;
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// Same as Circuit1SelectionChanged for the phase 2 combo and the ...Description2 fields.
        /// </summary>
        private void Circuit2SelectionChanged( object sender, EventArgs e )
        {
            switch( DTAInstrument.InstrumentConfiguration )
            {
                case EHVMode.fourKVmode:
                    m_oExcitingConnections.M4CircuitDescription2 = ((PhaseCircuit)m_oPhase2Control.ComboTestMode.SelectedItem).Description;
                    break;
                case EHVMode.sevenKVSinglePhase:
                    m_oExcitingConnections.M7SingleCircuitDescription2 = ((PhaseCircuit)m_oPhase2Control.ComboTestMode.SelectedItem).Description;
                    break;
                case EHVMode.sevenKV:
                    m_oExcitingConnections.M7DualCircuitDescription2 = ((PhaseCircuit)m_oPhase2Control.ComboTestMode.SelectedItem).Description;
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// Same as Circuit1SelectionChanged for the phase 3 combo and the ...Description3 fields.
        /// </summary>
        private void Circuit3SelectionChanged( object sender, EventArgs e )
        {
            switch( DTAInstrument.InstrumentConfiguration )
            {
                case EHVMode.fourKVmode:
                    m_oExcitingConnections.M4CircuitDescription3 = ((PhaseCircuit)m_oPhase3Control.ComboTestMode.SelectedItem).Description;
                    break;
                case EHVMode.sevenKVSinglePhase:
                    m_oExcitingConnections.M7SingleCircuitDescription3 = ((PhaseCircuit)m_oPhase3Control.ComboTestMode.SelectedItem).Description;
                    break;
                case EHVMode.sevenKV:
                    m_oExcitingConnections.M7DualCircuitDescription3 = ((PhaseCircuit)m_oPhase3Control.ComboTestMode.SelectedItem).Description;
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// Drive the test.
        /// </summary>
        protected override void RunButton_Clicked( object sender, EventArgs e )
        {
            // The checks run in order and each one stops the run: session check, phases, winding
            // setup, circuits, duplicate leads, row contents, then tap changers.
            if( TestOldSession() == false )
                return;

            // At least one phase control must be checked.
            EPhaseDesignations[] arrPhases = GetSelectedPhases();
            if( arrPhases.Length == 0 )
            {
                MessageBox.Show( Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlanDR_SelectTestPhases, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }
            // Picks the nameplate tab to open if the windings or circuits turn out not to be
            // configured.
            EDtaApparatusTabs eTab = EDtaApparatusTabs.Nameplate;
            if( m_oModel.Nameplate is DryTypeNameplate ) eTab = EDtaApparatusTabs.DryTypeTransformerNameplate;
            else if( m_oModel.Nameplate is MiscellaneousNameplate ) eTab = EDtaApparatusTabs.MiscellaneousNameplate;
            WindingDetails oWDetailsHV = m_oModel.GetHVWindingDetails( EWindingPairs.HighToLow );
            WindingDetails oWDetailsLV = m_oModel.GetLVWindingDetails( EWindingPairs.HighToLow );

            // Windings must be configured and must support exciting current; otherwise the person
            // is sent to that nameplate tab.
            LVTTRHelper oTTRHelper = new LVTTRHelper( oWDetailsHV, oWDetailsLV );
            string sMiscMessage = string.Empty;
            if( oTTRHelper.AreWindingsConfigured( m_oModel.ApparatusType ) == false )
                sMiscMessage = SR.TestPlan_PhasorDiagramRequired;
            else if( oTTRHelper.IsExcitationCurrentSupportedForTheseWindings( m_oModel.ApparatusType ) == false )
                sMiscMessage = SR.TestPlanExcitationCurrent_TestNotSupportedForWindings;
            if( sMiscMessage.Length > 0 )
            {
                MessageBox.Show( sMiscMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
                DtaDispatcher.MainForm.FindInnerTabPanelBySelectors( EDtaMainTabs.Nameplate, eTab, true );
                return;
            }

            // Null means GetCircuitDescriptions has already shown its message.
            ECircuitDescription[] arrTestCircuits = GetCircuitDescriptions();
            if( arrTestCircuits == null )
            {
                DtaDispatcher.MainForm.FindInnerTabPanelBySelectors( EDtaMainTabs.Nameplate, eTab, true );
                return;
            }

            // Two checked phases with the same circuit would put the same test leads on both.
            String sDuplicates = string.Empty; // error message for selecting the same test lead twice.
            if( this.DuplicateTestLeads( arrPhases, arrTestCircuits, ref sDuplicates ) )
            {
                MessageBox.Show( string.Format( "{0}\r\n\r\n{1}\r\n\r\n{2}", SR.IEX_YouveSelectedTheSameTestLeads, sDuplicates, SR.IEX_DeselectTheDuplicatePhasesOrChangeTestLeads ), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            if( ValidateRows() == false )
                return;

            // OK, here we go.
            int iRowsPerApparatus = TapChangerRowsPerApparatus();
            // Test indexes of the selected rows, found from their grid rows with RFIRSTDATA and
            // the rows per test.
            List<int> cTestSelectedIndexes = GetSelectedRowsForTest( this.grid1, RFIRSTDATA, iRowsPerApparatus ); // these run from 0 to n-1.
            List<ExcitingTest> cTestList = m_oModel.CurrentSessionApparatus.ExcitingTests;
            Guid oCommonPrimaryTapChangerId = Guid.Empty;
            int ixCommonPrimaryTapPosition = -1;
            bool bGroupByPhase = false;

            // The tap changer stays null and the position -1 unless the apparatus supports an LTC
            // and the first selected test has a primary one.
            TapChangerRefFields oTap = null;
            if( m_oModel.CanSupportLTC() )
            {
                // Takes the primary LTC from the first selected test only.
                oTap = DataModel.GetPrimaryLtcInExcitingTest( cTestList[cTestSelectedIndexes[0]] );

                if( oTap != null )
                {
                    if( OLTCNameplatesValid( oTap, m_oModel ) == false )
                        return;

                    ixCommonPrimaryTapPosition = oTap.Position;
                    oCommonPrimaryTapChangerId = oTap.TCId;
                    // Outside kiosk mode the dialog may replace the tap changer, its position and
                    // the grouping. These are read before the Cancel check, and Cancel then leaves
                    // without running.
                    if( Dta.SessionPreferences.DataEntryMode != EDataEntryMode.Kiosk )
                    {
                        using( GetTapChangerPosition oGetTapDlg = new GetTapChangerPosition( m_oModel, cTestList[cTestSelectedIndexes[0]].TapChangers, default( EWindingPairs ), arrPhases.Length, cTestSelectedIndexes.Count ) )
                        {
                            DialogResult eResult = oGetTapDlg.ShowDialog( this.TopLevelControl );
                            oTap = oGetTapDlg.CurrentTapChanger;
                            ixCommonPrimaryTapPosition = oGetTapDlg.CurrentTapChangerPosition;
                            bGroupByPhase = oGetTapDlg.IsGroupByPhasesChecked;
                            oCommonPrimaryTapChangerId = oGetTapDlg.CurrentTapChanger.TCId;

                            if( eResult == DialogResult.Cancel )
                                return;
                        }
                    }
                }

                // Make sure that all of the selected exciting current tests have the same tap changer positions on the
                // windings that are not stepped by the test.
                if( ValidateTapChangerPositions( oTap, cTestList, cTestSelectedIndexes ) == false )
                {
                    // Windings other than the stepped one must have the same positions in all
                    // selected tests. With no primary LTC, all three windings are checked.
                    return;
                }
            }
            // The plan gets the common start position, the circuits in phase order and the stepped
            // tap changer.
            ExcitingCurrentTestPlan oTestPlan = new ExcitingCurrentTestPlan( DtaDispatcher.Model, ixCommonPrimaryTapPosition, arrTestCircuits, oTap );
            // Display rows are passed so the sequencer can report in test numbers.
            if( false != oTestPlan.TestSequencer( cTestSelectedIndexes, arrPhases, GridRowToDisplayRow( this.grid1, RFIRSTDATA, iRowsPerApparatus ),
                oCommonPrimaryTapChangerId, bGroupByPhase ) )
            {
                // On success the grid is re-selected at the first row of every test that ran: rows
                // 2 per test and index 3 give 2 * 3 + 7 = 13.
                this.DtaDispatcher.TestCompleted();
                for( int ix = 0; ix < cTestSelectedIndexes.Count; ix++ )
                {
                    this.grid1.SelectRow( iRowsPerApparatus * cTestSelectedIndexes[ix] + RFIRSTDATA );
                }
                SetRunButtonEnabled( this.grid1 );
            }
            return;
        }

        /// <summary>
        /// Returns the selected circuit of phase 1 for single phase apparatus, or of phases 1 to 3
        /// otherwise. The array is in phase order, which DuplicateTestLeads relies on when it
        /// indexes by phase. Fewer than the needed count shows a message and returns null.
        /// </summary>
        private ECircuitDescription[] GetCircuitDescriptions()
        {
            List<ECircuitDescription> cMessages = new List<ECircuitDescription>();
            bool bSinglePhase = IsSinglePhase();
            if( bSinglePhase == true )
            {
                // A combo with no selection adds nothing, so the count check below catches it.
                if( (PhaseCircuit)m_oPhase1Control.ComboTestMode.SelectedItem != null )
                    cMessages.Add( ((PhaseCircuit)m_oPhase1Control.ComboTestMode.SelectedItem).Description );
            }
            else
            {
                if( (PhaseCircuit)m_oPhase1Control.ComboTestMode.SelectedItem != null )
                    cMessages.Add( ((PhaseCircuit)m_oPhase1Control.ComboTestMode.SelectedItem).Description );
                if( (PhaseCircuit)m_oPhase2Control.ComboTestMode.SelectedItem != null )
                    cMessages.Add( ((PhaseCircuit)m_oPhase2Control.ComboTestMode.SelectedItem).Description );
                if( (PhaseCircuit)m_oPhase3Control.ComboTestMode.SelectedItem != null )
                    cMessages.Add( ((PhaseCircuit)m_oPhase3Control.ComboTestMode.SelectedItem).Description );
            }

            if( ( bSinglePhase == true && cMessages.Count == 0 ) ||
                ( bSinglePhase == false && cMessages.Count != 3 ) )
            {
                MessageBox.Show( Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Common_NameplateConfigurationNotSet,
                    CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return null;
            }

            return cMessages.ToArray();
        }

        /// <summary>
        /// Reports whether two checked phases use the same circuit, filling sDuplicates with their
        /// designations. Each phase's enum value minus one indexes the circuit array. If the
        /// selected phases outnumber the circuits, nothing is compared and the answer is false.
        /// </summary>
        private Boolean DuplicateTestLeads( EPhaseDesignations[] arriEPhaseDesignations, ECircuitDescription[] arriECircuitDescriptions, ref String sDuplicates )
        {
            sDuplicates = string.Empty;
            if( ( arriEPhaseDesignations.Length < 1 ) || ( arriECircuitDescriptions.Length < arriEPhaseDesignations.Length ) )
            {
                return false;
            }
            List<EPhaseDesignations> cDuplicatePhases = new List<EPhaseDesignations>();
            for( int ix = 0; ix < arriEPhaseDesignations.Length; ix ++)
            {
                // Compare to every later phase.
                for( int iy = ix + 1; iy < arriEPhaseDesignations.Length; iy++)
                {
                    // The circuit array is in phase order (see GetCircuitDescriptions), so the
                    // phase value minus one picks that phase's circuit.
                    int ix_ecircuitdescriptions = (int)arriEPhaseDesignations[ix] - 1;
                    int iy_ecircuitdescriptions = (int)arriEPhaseDesignations[iy] - 1;
                    ECircuitDescription desr0 = arriECircuitDescriptions[ix_ecircuitdescriptions];
                    ECircuitDescription desr1 = arriECircuitDescriptions[iy_ecircuitdescriptions];
                    // Both phases of a matching pair are recorded once, e.g. A and C on the same
                    // circuit give [PhaseA, PhaseC].
                    if( desr0 == desr1 )
                    {
                        if( !cDuplicatePhases.Contains( arriEPhaseDesignations[ix] ) )
                        {
                            cDuplicatePhases.Add( arriEPhaseDesignations[ix] );
                        }
                        if( !cDuplicatePhases.Contains( arriEPhaseDesignations[iy] ) )
                        {
                            cDuplicatePhases.Add( arriEPhaseDesignations[iy] );
                        }
                    }
                }
            }
            if( cDuplicatePhases.Count == 0 )
            {
                return false;
            }
            // Sorting puts the phases in enum order, so the message lists them as A, B, C.
            cDuplicatePhases.Sort();
            List<string> displaytextlist = new List<string>();
            for( int ix = 0; ix < cDuplicatePhases.Count; ix++ )
            {
                EPhaseDesignations Phase = cDuplicatePhases[ix];
                switch( Phase )
                {
                    case EPhaseDesignations.PhaseA:
                        // The displayed names come from the session's phase designations, not from
                        // the enum names.
                        displaytextlist.Add( Dta.SessionPreferences.PhaseA_Designation );
                        break; 
                    case EPhaseDesignations.PhaseB:
                        displaytextlist.Add( Dta.SessionPreferences.PhaseB_Designation );
                        break;
                    case EPhaseDesignations.PhaseC:
                        displaytextlist.Add( Dta.SessionPreferences.PhaseC_Designation );
                        break;
                    default:
                        break;
                }
            }
            // The message format is chosen by how many phases are involved.
            switch( cDuplicatePhases.Count )
            {
                case 1:
                    sDuplicates = string.Format( SR.IEX_PhaseX, displaytextlist[0] ); break;
                case 2:
                    sDuplicates = string.Format( SR.IEX_PhaseXandPhaseY, displaytextlist[0], displaytextlist[1] ); break;
                case 3:
                    sDuplicates = string.Format( SR.IEX_PhaseXandPhaseYandPhaseZ, displaytextlist[0], displaytextlist[1], displaytextlist[2] ); break;
            }
            return true;
        }

        #region "IKbSupport Members"

        /// <summary>
        /// Does nothing for apparatus without expert system support or while the runner is
        /// disabled; otherwise it builds the input and passes this panel to the runner as both
        /// owner and IKbSupport.
        /// </summary>
        public void KbRun()
        {
            if( IsApparatusKbEnabled() == false || KbRunner.Enabled == false )
                return;
            string sKbInput = KbGetInputData();
            KbRunner.SingletonInstance.RunExpertSystem( this, EKb.ExcitingCurrent, sKbInput, this );
        }

        /// <summary>
        /// The type and tag are ignored; the whole output goes to KbUpdateRatings.
        /// </summary>
        public void KbProcessResults( EKb eKBType, string sOutput, object oTag )
        {
            KbUpdateRatings( sOutput );
        }

        #endregion

        /// <summary>
        /// Every derivative of <seealso cref="DtaLeafPanelBase"/> must implement this method.
        /// </summary>
        protected override void ResyncToModel()
        {
            // Layout stays suspended while combos and grid are rebuilt and resumes once at the
            // end.
            this.SuspendLayout();
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oSession = oModel == null ? null : oModel.CurrentDtaSession;
            ExcitingConnections oConnections = oModel == null ? null : oModel.GetExcitingConnections();
            // This comparison has to run before the fields are overwritten: a different model,
            // session or connections object invalidates the cached history, and a null model drops
            // it as well.
            if( oModel == null || oModel != m_oModel || oSession != m_oDtaSession || oConnections != m_oExcitingConnections )
                m_cIexHistory = null;
            m_oModel = oModel;
            m_oDtaSession = oSession;
            m_oExcitingConnections = oConnections;

            // The check box in row 1 is bound to the chkRef10kV property of this panel.
            grid1.SetCheckBoxBinding( RREF10KV, CCHKREF10KV, this, null, this, "chkRef10kV" );

            // update the grid's column setups.
            SetupWindingColumns( grid1 );

            // Clear out the connection choices.  We will repopulate...
            m_oPhase1Control.ClearConnection1();
            m_oPhase1Control.ClearConnection2();
            m_oPhase2Control.ClearConnection1();
            m_oPhase2Control.ClearConnection2();
            m_oPhase3Control.ClearConnection1();
            m_oPhase3Control.ClearConnection2();

            // Every connection combo of the three phases offers the same bushing list;
            // non-transformer types get "1" to "6".
            StringCollection cBushDesignations = GetBushingDesignations();
            string[] sBushDesignations = new string[cBushDesignations.Count];
            cBushDesignations.CopyTo( sBushDesignations, 0 );
            m_oPhase1Control.AddConnection1Range( sBushDesignations );
            m_oPhase1Control.AddConnection2Range( sBushDesignations );
            m_oPhase2Control.AddConnection1Range( sBushDesignations );
            m_oPhase2Control.AddConnection2Range( sBushDesignations );
            m_oPhase3Control.AddConnection1Range( sBushDesignations );
            m_oPhase3Control.AddConnection2Range( sBushDesignations );

            // Constant ramp mode allows several rows to be selected; other modes allow one.
            grid1.RowSelectionMode = Dta.SessionPreferences.RampMode == ERampMode.Constant ? EGridRowSelectionMode.Multiple : EGridRowSelectionMode.Single;

            // The lists are filled before the remembered circuits are selected in them;
            // SetTestModeSelection returns at once if the phase 1 list is empty.
            FillTestModeDropLists();
            SetTestModeSelection();

            SetRunButtonEnabled( grid1 );

            // Rebuilds the grid rows from the model; the grid fill clears row selections, so the
            // base call is asked to keep column widths.
            this.ResyncSingleGridToModel( grid1, true );

            // Runs the expert system after the grid is rebuilt.
            TestRunKb( true );

            this.ResumeLayout( true );
            // Lays the grid out again once the sizes are final.
            DoLayout();
        }

        /// <summary>
        /// Rebuilds the grid rows from the exciting tests of the current session.
        /// </summary>
        /// <param name="oGrid"></param>
        protected override void ResyncGridToModel( BoundGrid oGrid, Boolean bPreserveColumnWidths )
        {
            // The whole rebuild happens between BeginUpdate and EndUpdate so the grid repaints
            // once.
            oGrid.BeginUpdate();

            // These lists only decide which winding columns get tap changer rows.
            List<TapChangerNameplate> cTapChangersOnWinding_1 = m_oModel.GetTapChangerListByWinding( EWinding.High );
            List<TapChangerNameplate> cTapChangersOnWinding_2 = m_oModel.GetTapChangerListByWinding( EWinding.Low );
            List<TapChangerNameplate> cTapChangersOnWinding_3 = m_oModel.GetTapChangerListByWinding( EWinding.Tertiary );

            // size the grid to only the number of tests that exist...
            oGrid.RowCount = RFIRSTDATA - 1;

            // Grid rows per test; every row index below is RFIRSTDATA + test index * this value.
            int rowsPerApparatus = TapChangerRowsPerApparatus();

            // Restarted from 0 and counted up once per test below.
            this.m_ixLastDisplayRowNumber = 0;

            List<ExcitingTest> cTests = m_oModel.CurrentSessionApparatus.ExcitingTests;

            // Hide the set 2 and 3 columns if single phase.
            Boolean bSinglePhase = IsSinglePhase();
            // Columns 16 to 23 are the results of phases 2 and 3, shown only for three phase
            // apparatus.
            for( int ix = 16; ix < 24; ix++ )
            {
                oGrid.HideCols[ix] = bSinglePhase;
            }
            if( bSinglePhase == true )
            {
                // Single phase apparatus redraw their borders here, before the data rows are
                // added; the call at the end repeats it for all.
                this.HighlightSelectedPhaseColumns();
            }

            // Setup the equipment connection phase labels.
            SetPhaseControlLiterals();
            // Connection defaults and combo selections depend on the phase designations being set
            // first.
            this.SetConnectionChoices( oGrid );


            // Seven kV with a wye or an inaccessible-neutral wye HV winding uses radial mode;
            // other seven kV windings use check boxes; other configurations use radial mode;
            // single phase uses its own mode.
            String sWindingType = DetermineHVWindingType();
            if( IsSinglePhase() == true )
            {
                m_oRadialController.AsSinglePhaseControl();
            }
            else if( DTAInstrument.InstrumentConfiguration == EHVMode.sevenKV )
            {
                Boolean bBlind = false;
                if( !String.IsNullOrEmpty( sWindingType ) )
                {
                    if( sWindingType == "Y" || sWindingType == "iaY" )
                    {
                        bBlind = true;
                    }
                }
                if( bBlind )
                    m_oRadialController.AsRadialControl();
                else
                    m_oRadialController.AsCheckboxControl();
            }
            else
            {
                m_oRadialController.AsRadialControl();
            }

            // Rows 0 through 6 can never be displayed; the other rows are displayable rows. So... Add these to the base data structure
            // in the rows to skip list.
            m_cRowsToSkip.Clear();
            // Header rows 0 to 6 can never be selected for a test.
            AddHeadersToSkipRows( m_cRowsToSkip );

            int iExcitingTests = cTests.Count;

            // When there's at least one test's worth of data to display, go for it...
            if( iExcitingTests > 0 )
            {
                // Fill the display row number ~ grid row number mapping array.  It will be reused and reset
                // every time the grid code is run to display stuff.
                m_ixSelectableDisplayRowToGridRowMapping = new int[iExcitingTests + 1];
                // -1 marks unused entries, so element 0 and any unfilled entry stay -1.
                for( int ixRow = 0; ixRow < m_ixSelectableDisplayRowToGridRowMapping.Length; ixRow++ )
                    m_ixSelectableDisplayRowToGridRowMapping[ixRow] = -1;

                // Well, no rows are displayed, so none are selected.  This powerful line of code will clear out all row selections from any grid.
                ClearRowSelections( oGrid );

                // Put the run button in the correct state.  This could also be done with a MouseDown on the grid...
                SetRunButtonEnabled( oGrid );

                // Sets RowCount and keeps the last row: 6 header rows + 4 tests * 2 rows gives 14.
                int ixLastDataRow = oGrid.RowCount = oGrid.RowCount + iExcitingTests * rowsPerApparatus;

                // Now to set up the row styles

                oGrid.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RHDR1, CADDBTN, ixLastDataRow, CADDBTN ) );


                // Spacer and delete columns are invisible on data rows; the delete button is set
                // per test below.
                oGrid.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RFIRSTDATA, GUT1, ixLastDataRow, GUT1 ) );

                oGrid.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RFIRSTDATA, GUT2, ixLastDataRow, GUT2 ) );
                oGrid.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RFIRSTDATA, CDELBTN, ixLastDataRow, CDELBTN ) );
                // Number, result and rating cells use the Control base style.
                oGrid.SetBaseStyle( EGridBaseStyle.Control, GridRangeInfo.Cells( RFIRSTDATA, CNUMB, ixLastDataRow, CNUMB ) );
                oGrid.SetBaseStyle( EGridBaseStyle.Control, GridRangeInfo.Cells( RFIRSTDATA, CPHASE1, ixLastDataRow, CPHASE1 + 3 ) );
                oGrid.SetBaseStyle( EGridBaseStyle.Control, GridRangeInfo.Cells( RFIRSTDATA, CPHASE2, ixLastDataRow, CPHASE2 + 3 ) );
                oGrid.SetBaseStyle( EGridBaseStyle.Control, GridRangeInfo.Cells( RFIRSTDATA, CPHASE3, ixLastDataRow, CPHASE3 + 3 ) );
                oGrid.SetBaseStyle( EGridBaseStyle.Control, GridRangeInfo.Cells( RFIRSTDATA, CESYS, ixLastDataRow, CESYS ) );

                // The plot cells are check boxes and the notes button cells are buttons.
                oGrid.SetBaseStyle( EGridBaseStyle.Checkbox, GridRangeInfo.Cells( RFIRSTDATA, CPLOT, ixLastDataRow, CPLOT ) );
                oGrid.SetBaseStyle( EGridBaseStyle.Button, GridRangeInfo.Cells( RFIRSTDATA, CNOTESBTN, ixLastDataRow, CNOTESBTN ) );

                int iTestRow = 0;
                foreach( ExcitingTest oTest in cTests )
                {
                    // First and last grid rows of this test, e.g. test index 1 with 2 rows per
                    // test covers rows 9 and 10.
                    int ixFirstRowOfTest = RFIRSTDATA + iTestRow * rowsPerApparatus;
                    int ixLastRowOfTest = ixFirstRowOfTest + rowsPerApparatus - 1;
                    ExcitingFields oIEXFields = oTest.ExcitingFields;

                    // Display number n (from 1) maps to the first grid row of the nth test.
                    m_ixLastDisplayRowNumber++;
                    m_ixSelectableDisplayRowToGridRowMapping[m_ixLastDisplayRowNumber] = ixFirstRowOfTest;

                    // Row number
                    oGrid.SetCellValue( ixFirstRowOfTest, CNUMB, iTestRow + 1 );

                    // With tap changer support, each winding that has tap changers gets its
                    // position rows bound to "TCPosition"; without it, only the high and low
                    // columns show the WindingId and WindingTap text.
                    if( m_oModel.CanSupportTapChangers() == true )
                    {
                        // Winding 1
                        if( cTapChangersOnWinding_1.Count > 0 )
                            PopulateTapChangerRows( oGrid, this, EWinding.High, oTest.TapChangers, ixFirstRowOfTest, CHVLABEL, CHVWINDING, "TCPosition" );

                        // Winding 2
                        if( cTapChangersOnWinding_2.Count > 0 )
                            PopulateTapChangerRows( oGrid, this, EWinding.Low, oTest.TapChangers, ixFirstRowOfTest, CLVLABEL, CLVWINDING, "TCPosition" );

                        // Winding 3
                        if( cTapChangersOnWinding_3.Count > 0 )
                            PopulateTapChangerRows( oGrid, this, EWinding.Tertiary, oTest.TapChangers, ixFirstRowOfTest, CTVLABEL, CTVWINDING, "TCPosition" );
                    }
                    else
                    {
                        // The winding text cells are bound to the test's ExcitingFields like the
                        // results.
                        oGrid.SetTextBinding( ixFirstRowOfTest, CHVWINDING, this, null, oIEXFields, "WindingId", false );
                        oGrid.SetTextBinding( ixFirstRowOfTest, CLVWINDING, this, null, oIEXFields, "WindingTap", false );
                    }

                    // Test kV.
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CTESTKV, this, null, oIEXFields, "RequestedTestkV", "0.000" );
                    // Limits the kV cell to the instrument's range.
                    Setup_HV_MinMax( oGrid, ixFirstRowOfTest, CTESTKV );

                    oGrid.SetCheckBoxBinding( ixFirstRowOfTest, CPLOT, this, null, oTest, "IncludeInPlot" );

                    // These three circuits' data
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE1 + CACTUALKV, this, null, oIEXFields, "ActualkV1", "0.000" );
                    // The property is read at fill time; toggling the check box changes these
                    // bindings only when the grid is filled again.
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE1 + CMILLIAMPS, this, null, oIEXFields, chkRef10kV ? "mA1" : "ActualmA1", "0.000" );
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE1 + CWATTS, this, null, oIEXFields, chkRef10kV ? "Watts1" : "ActualWatts1", "0.000" );
                    oGrid.SetTextBinding( ixFirstRowOfTest, CPHASE1 + CLC, this, null, oIEXFields, "LorC1", false );
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE2 + CACTUALKV, this, null, oIEXFields, "ActualkV2", "0.000" );
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE2 + CMILLIAMPS, this, null, oIEXFields, chkRef10kV ? "mA2" : "ActualmA2", "0.000" );
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE2 + CWATTS, this, null, oIEXFields, chkRef10kV ? "Watts2" : "ActualWatts2", "0.000" );
                    oGrid.SetTextBinding( ixFirstRowOfTest, CPHASE2 + CLC, this, null, oIEXFields, "LorC2", false );
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE3 + CACTUALKV, this, null, oIEXFields, "ActualkV3", "0.000" );
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE3 + CMILLIAMPS, this, null, oIEXFields, chkRef10kV ? "mA3" : "ActualmA3", "0.000" );
                    oGrid.SetDecimalBinding( ixFirstRowOfTest, CPHASE3 + CWATTS, this, null, oIEXFields, chkRef10kV ? "Watts3" : "ActualWatts3", "0.000" );
                    oGrid.SetTextBinding( ixFirstRowOfTest, CPHASE3 + CLC, this, null, oIEXFields, "LorC3", false );


                    // Rating and note cells sit on the first row of the test and read and write
                    // the same ExcitingFields.
                    SetupRatingCells( oGrid, ixFirstRowOfTest, CESYS, oIEXFields );
                    SetupInlineNoteCells( oGrid, ixFirstRowOfTest, CNOTES, CNOTESBTN, oIEXFields );

                    // Here to below: set up the covered ranges within this group of test rows... In all of the following cases, we will
                    // need to set up covered ranges.
                    oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( ixFirstRowOfTest, CNUMB, ixLastRowOfTest, CNUMB ) );
                    // Number, plot, test kV, results and ratings each become one tall cell across
                    // the test's rows; the loop also covers spacer column 11.
                    oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( ixFirstRowOfTest, CPLOT, ixLastRowOfTest, CPLOT ) );
                    for( int ix = CTESTKV; ix <= CPHASE3 + CLC; ix++ )
                    {
                        oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( ixFirstRowOfTest, ix, ixLastRowOfTest, ix ) );
                    }
                    oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( ixFirstRowOfTest, CESYS, ixLastRowOfTest, CESYS ) ); // <- expert sys button
                    oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( ixFirstRowOfTest, CTESTRATEING, ixLastRowOfTest, CTESTRATEING ) ); // <- tester column

                    // This is the delete row button.
                    SetDeleteButtons( ixFirstRowOfTest, ixFirstRowOfTest, CDELBTN, grid1, LocalizedStrings.SR.TestPlan_DeleteTest, "DROP", iTestRow );
                    // The delete button call above receives this index and stores it, so "DROP"
                    // removes this test from the list.
                    iTestRow++;
                }
                // Label, winding and kV columns grow to fit the widest text, but never shrink.
                oGrid.ColWidths.ResizeToFit( GridRangeInfo.Cells( RHDR2, CHVLABEL, oGrid.RowCount, CTESTKV ), GridResizeToFitOptions.NoShrinkSize );
            }
            // Borders are drawn after RowCount is final because they run to the last row.
            HighlightSelectedPhaseColumns();
            oGrid.EndUpdate();
        }


        /// <summary>
        /// Adds rows 0 to RFIRSTDATA - 1, which is 0 to 6.
        /// </summary>
        private void AddHeadersToSkipRows( List<int> cRowsToSkip )
        {
            for( int ix = 0; ix < RFIRSTDATA; ix++ )
                cRowsToSkip.Add( ix );
        }

        /// <summary>
        /// Evaluates whether there is exactly one test head for this apparatus.
        /// </summary>
        public static Boolean IsSinglePhase()
        {
            // Reads the dispatcher's model, not m_oModel. Fully shorted transformers and burden
            // references are single phase, the listed nameplate types report their own phases, and
            // any other apparatus counts as three phase. The nameplate casts assume the nameplate
            // matches the apparatus type.
            Boolean bResult = false;
            switch( DtaDispatcher.Model.ApparatusType )
            {
                case EApparatus.VoltageRegulator:
                    bResult = ((VoltageRegulatorNameplate)DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single; break;
                case EApparatus.Transformer3Phase:
                case EApparatus.ParadigmCustom1:
                case EApparatus.ParadigmCustom2:
                case EApparatus.ParadigmIEEE:
                case EApparatus.CSD2010:
                    bResult = ((TransformerNameplate)DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single; break;
                case EApparatus.Reactor:
                    bResult = ((ReactorNameplate)DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single; break;
                case EApparatus.FullyShortedTransformer:
                case EApparatus.BurdenRef:
                    bResult = true; break;
                default:
                    bResult = false; break;
            }
            return bResult;
        }

        /// <summary>
        /// Evaluates whether the apparatus HV winding is configured as a delta.
        /// </summary>
        /// <returns></returns>
        public static Boolean IsHighSideDelta()
        {
            // True only for the five transformer types with an HV winding of type Delta;
            // CornerGroundedDelta does not count here.
            EApparatus eApparatusModelType = DtaDispatcher.Model.ApparatusType;
            return
                ( eApparatusModelType == EApparatus.Transformer3Phase ||
                  eApparatusModelType == EApparatus.ParadigmCustom1 ||
                  eApparatusModelType == EApparatus.ParadigmCustom2 ||
                  eApparatusModelType == EApparatus.ParadigmIEEE ||
                  eApparatusModelType == EApparatus.CSD2010 )
                 && ((TransformerNameplate)DtaDispatcher.Model.Nameplate).HVWindingDetails.WindingType == EWindingType.Delta;
        }

        /// <summary>
        /// True when H1, H2 and H3 are all among the bushing designations; other designations may
        /// be present too.
        /// </summary>
        private Boolean HasStandardDeltaBushings()
        {
            Boolean bHas = false;

            StringCollection cBushDesignations = GetBushingDesignations();
            if( cBushDesignations.Contains( "H1" ) && cBushDesignations.Contains( "H2" ) && cBushDesignations.Contains( "H3" ) )
                bHas = true;

            return bHas;
        }

        /// <summary>
        /// Evaluates whether the apparatus HV Winding is configured as a wye or zig-zag with an accessible neutral.
        /// </summary>
        public static Boolean IsHighSideAccessibleNeutralWye()
        {
            // Other apparatus types answer false without looking at the nameplate.
            EApparatus eApparatusModelType = DtaDispatcher.Model.ApparatusType;
            if( ( eApparatusModelType == EApparatus.Transformer3Phase ||
                  eApparatusModelType == EApparatus.ParadigmCustom1 ||
                  eApparatusModelType == EApparatus.ParadigmCustom2 ||
                  eApparatusModelType == EApparatus.ParadigmIEEE ||
                  eApparatusModelType == EApparatus.CSD2010 ) )
            {
                return ((TransformerNameplate)DtaDispatcher.Model.Nameplate).HVWindingDetails.IsAccessibleNeutralWyeOrZigZag();
            }
            return false;
        }


        /// <summary>
        /// Evaluates whether the apparatus HV Winding is configured as a wye with an inaccessible neutral.
        /// </summary>
        public static Boolean IsHighSideInaccessibleNeutralWye()
        {
            // Other apparatus types answer false without looking at the nameplate.
            EApparatus eApparatusModelType = DtaDispatcher.Model.ApparatusType;
            if( ( eApparatusModelType == EApparatus.Transformer3Phase ||
                  eApparatusModelType == EApparatus.ParadigmCustom1 ||
                  eApparatusModelType == EApparatus.ParadigmCustom2 ||
                  eApparatusModelType == EApparatus.ParadigmIEEE ||
                  eApparatusModelType == EApparatus.CSD2010 ))
            {
                return ((TransformerNameplate)DtaDispatcher.Model.Nameplate).HVWindingDetails.IsInaccessibleNeutralWyeOrZigZag();
            }
            return false;
        }

        /// <summary>
        /// True when H0 through H3 are all present.
        /// </summary>
        private Boolean HasStandardWyeBushings()
        {
            Boolean bHas = false;

            StringCollection cBushDesignations = GetBushingDesignations();
            if( cBushDesignations.Contains( "H0" ) && cBushDesignations.Contains( "H1" ) && cBushDesignations.Contains( "H2" ) && cBushDesignations.Contains( "H3" ) )
                bHas = true;

            return bHas;
        }
        /// <summary>
        /// Evaluates the apparatus configuration to determine how the connection choices
        /// should be setup. 
        /// </summary>
        /// <param name="oGrid">BoundGrid</param>
        private void SetConnectionChoices( BoundGrid oGrid )
        {
            // Only three phase apparatus get defaults. A pair is filled only when both of its
            // connections are the empty string, so pairs the person has set, even partly, are
            // kept; null does not count as empty. Delta and inaccessible-neutral wye use H1-H3 and
            // H2-H1, with H2-H3 on seven kV or H3-H2 otherwise. Accessible-neutral wye uses H0 to
            // Hn on seven kV or Hn to H0 otherwise.
            if( false == IsSinglePhase() )
            {
                #region Non Single Phase Transformer Type Apparatus

                // Delta detection and setup.
                if( IsHighSideDelta() || IsHighSideInaccessibleNeutralWye() )
                {
                    // Without the standard H1..H3 bushings the delta defaults are skipped and the
                    // connections stay empty.
                    if( HasStandardDeltaBushings() )
                    {
                        if( DTAInstrument.InstrumentConfiguration == EHVMode.sevenKV )
                        {
                            if( this.m_oExcitingConnections.Connection1 == String.Empty &&
                                this.m_oExcitingConnections.Connection2 == String.Empty )
                            {
                                this.m_oExcitingConnections.Connection1 = "H1";
                                this.m_oExcitingConnections.Connection2 = "H3";
                            }
                            if( this.m_oExcitingConnections.Connection3 == String.Empty &&
                                this.m_oExcitingConnections.Connection4 == String.Empty )
                            {
                                this.m_oExcitingConnections.Connection3 = "H2";
                                this.m_oExcitingConnections.Connection4 = "H1";
                            }
                            if( this.m_oExcitingConnections.Connection5 == String.Empty &&
                                this.m_oExcitingConnections.Connection6 ==String.Empty )
                            {
                                this.m_oExcitingConnections.Connection5 = "H2";
                                this.m_oExcitingConnections.Connection6 = "H3";
                            }
                        }
                        else
                        {
                            if( this.m_oExcitingConnections.Connection1 == String.Empty &&
                                this.m_oExcitingConnections.Connection2 == String.Empty )
                            {
                                this.m_oExcitingConnections.Connection1 = "H1";
                                this.m_oExcitingConnections.Connection2 = "H3";
                            }
                            if( this.m_oExcitingConnections.Connection3 == String.Empty &&
                                this.m_oExcitingConnections.Connection4 == String.Empty )
                            {
                                this.m_oExcitingConnections.Connection3 = "H2";
                                this.m_oExcitingConnections.Connection4 = "H1";
                            }
                            if( this.m_oExcitingConnections.Connection5 == String.Empty &&
                                this.m_oExcitingConnections.Connection6 == String.Empty )
                            {
                                this.m_oExcitingConnections.Connection5 = "H3";
                                this.m_oExcitingConnections.Connection6 = "H2";
                            }
                        }
                    }
                }

                // Wye detection and setup.
                if( IsHighSideAccessibleNeutralWye() && HasStandardWyeBushings() )
                {
                    // Runs after the delta block and fills only pairs still empty.
                    if( DTAInstrument.InstrumentConfiguration == EHVMode.sevenKV )
                    {
                        if( this.m_oExcitingConnections.Connection1 == String.Empty &&
                            this.m_oExcitingConnections.Connection2 == String.Empty )
                        {
                            this.m_oExcitingConnections.Connection1 = "H0";
                            this.m_oExcitingConnections.Connection2 = "H1";
                        }
                        if( this.m_oExcitingConnections.Connection3 == String.Empty &&
                            this.m_oExcitingConnections.Connection4 == String.Empty )
                        {
                            this.m_oExcitingConnections.Connection3 = "H0";
                            this.m_oExcitingConnections.Connection4 = "H2";
                        }
                        if( this.m_oExcitingConnections.Connection5 == String.Empty &&
                            this.m_oExcitingConnections.Connection6 == String.Empty )
                        {
                            this.m_oExcitingConnections.Connection5 = "H0";
                            this.m_oExcitingConnections.Connection6 = "H3";
                        }
                    }
                    else
                    {
                        if( this.m_oExcitingConnections.Connection1 == String.Empty &&
                            this.m_oExcitingConnections.Connection2 == String.Empty )
                        {
                            this.m_oExcitingConnections.Connection1 = "H1";
                            this.m_oExcitingConnections.Connection2 = "H0";
                        }
                        if( this.m_oExcitingConnections.Connection3 == String.Empty &&
                            this.m_oExcitingConnections.Connection4 == String.Empty )
                        {
                            this.m_oExcitingConnections.Connection3 = "H2";
                            this.m_oExcitingConnections.Connection4 = "H0";
                        }
                        if( this.m_oExcitingConnections.Connection5 == String.Empty &&
                            this.m_oExcitingConnections.Connection6 == String.Empty )
                        {
                            this.m_oExcitingConnections.Connection5 = "H3";
                            this.m_oExcitingConnections.Connection6 = "H0";
                        }
                    }
                }
                #endregion Non Single Phase Transformer Type Apparatus
            }

            // Setting the combos can raise their SelectedValueChanged handlers, which write the
            // selection back into the connections object.
            m_oPhase1Control.ComboBoxConn1.SelectedItem = this.m_oExcitingConnections.Connection1;
            m_oPhase1Control.ComboBoxConn2.SelectedItem = this.m_oExcitingConnections.Connection2;
            m_oPhase2Control.ComboBoxConn1.SelectedItem = this.m_oExcitingConnections.Connection3;
            m_oPhase2Control.ComboBoxConn2.SelectedItem = this.m_oExcitingConnections.Connection4;
            m_oPhase3Control.ComboBoxConn1.SelectedItem = this.m_oExcitingConnections.Connection5;
            m_oPhase3Control.ComboBoxConn2.SelectedItem = this.m_oExcitingConnections.Connection6;
        }


        /// <summary>
        /// Handles the changes of bound grid cells: adding and deleting test rows, tap changer positions,
        /// the 10 kV references check box and the test voltage. Afterwards the model change is announced.
        /// </summary>
        /// <param name="oSrcGrid">The grid with the cell that changed.</param>
        /// <param name="ixRow">Row of the grid that has the cell that changed.</param>
        /// <param name="ixCol">Column of the grid that has the cell that changed.</param>
        /// <param name="oDataSource">Data source that was bound to that (visible) grid cell.</param>
        /// <param name="sDataMember">Data member that was bound to that (visible) grid cell.</param>
        /// <param name="oTag">User data that was bound to that (visible) grid cell.</param>
        /// <param name="oNewValue">New value for this cell. Can be null.</param>
        /// <param name="oOldValue">Old value for this cell. Can be null.</param>
        public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
        {
            // changed tells NotifyModelChanged whether the model changed, and bNewRowAdded asks
            // for a scroll to the new last row.
            Boolean changed = false;
            Boolean bNewRowAdded = false;
            switch( sDataMember )
            {
                case "ADD":
                    // CanAddTest may ask for confirmation, or send the person to the tap changer
                    // tab and refuse.
                    if( !CanAddTest() )
                        break;

                    // Apparatus without tap changer rows, or a session that already has tests, just get one more row.
                    // Otherwise the person may choose the wizard that adds a row for each tap position.
                    if( m_oModel.ApparatusType == EApparatus.FullyShortedTransformer || m_oModel.ApparatusType == EApparatus.BurdenRef || m_oModel.CurrentSessionApparatus.ExcitingTests.Count > 0 )
                    {
                        // One more test row.
                        m_oModel.AddExcitingTest();
                        bNewRowAdded = true;
                        changed = true;
                        break;
                    }

                    // Yes opens the wizard that adds rows for the tap positions, No adds a single
                    // row, and any other answer adds nothing.
                    WarningWithDontAskAgainDialog oDlg = new WarningWithDontAskAgainDialog( string.Format( "{0}\n\n{1}", SR.TCAR_Wizard_Warning1, SR.TCAR_Wizard_Warning2 ),
                        false, false, true, SR.TCAR_Wizard_MultiRow, SR.TCAR_Wizard_SingleRow, SR.TCAR_Wizard_Cancel, "" );
                    DialogResult oDR = oDlg.ShowDialog();
                    if( oDR == DialogResult.Yes )
                    {
                        using( AddTapChangerRowsWizard oWiz = new AddTapChangerRowsWizard( m_oModel, Obsaro.DtaCommon.ETest.ExcitingCurrent, default( EWindingPairs ), default( EWinding ) ) )
                            oWiz.ShowDialog( this );
                        // The rows are marked as added whether or not the wizard added any.
                        bNewRowAdded = true;
                        changed = true;
                        break;
                    }
                    else if( oDR == DialogResult.No )
                    {
                        m_oModel.AddExcitingTest();
                        bNewRowAdded = true;
                        changed = true;
                        break;
                    }
                    break;
                case "DROP":
                    // Highlight the row that will be removed.
                    int ixRowFirst = ixRow;
                    // Highlights every grid row of the test before asking.
                    int ixRowLast = ixRowFirst + TapChangerRowsPerApparatus() - 1;
                    HighlightRow( this.grid1, ixRowFirst, ixRowLast );

                    // Display a confirmation dialog and update the session if necessary.
                    int ixExcitingTest = (ixRow - RFIRSTDATA) / TapChangerRowsPerApparatus();
                    // The test number comes from the row: row 11 with 2 rows per test gives (11 -
                    // 7) / 2 = 2, shown as 3. The removal uses the index stored in the tag. The
                    // model counts as changed even when the person cancels.
                    string sMsg = string.Format( SR.GeneralMsg_DeleteTestRow, ixExcitingTest + 1 );
                    if( MessageBox.Show( null, sMsg, SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning ) == DialogResult.OK )
                    {
                        // The tag holds the test index given to SetDeleteButtons.
                        this.m_oModel.CurrentSessionApparatus.ExcitingTests.RemoveAt( (int)oTag );
                        ClearRowSelections( oSrcGrid );
                    }
                    changed = true;
                    break;
                case "TCPosition":
                    // Turns the chosen text into a position through the tap changer's nameplate;
                    // if the tag or nameplate is missing, nothing changes. This case does not set
                    // changed.
                    TapChangerRefFields oTapChanger = (TapChangerRefFields)oTag;
                    if( oTapChanger != null )
                    {
                        TapChangerNameplate oNP = this.m_oModel.FindTapChanger( oTapChanger.TCId );
                        if( oNP != null )
                            oTapChanger.Position = oNP.GetTapPosition( (String)oNewValue );
                    }
                    break;
                case "chkRef10kV":
                    // The check box only needs the change notice.
                    changed = true;
                    break;
                case "RequestedTestkV":
                    // Offer to apply the new test voltage to all of the rows.
                    if( oSrcGrid == grid1 && this.m_oModel.CurrentSessionApparatus.ExcitingTests.Count > 1 )
                    {
                        // Only when the session has more than one test: the person may copy the
                        // new kV to every test. The change is announced either way.
                        double dNewTestkV = (double)oNewValue;
                        String sChangeMsg = LocalizedStrings.SR.TestPlanDR_ChangeTestV( dNewTestkV.ToString() );
                        if( DialogResult.Yes == MessageBox.Show( sChangeMsg, SR.TestPlanDR_ChangeAllVoltsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) )
                        {
                            this.ChangeAllTestkVs( dNewTestkV );
                        }
                        changed = true;
                    }
                    break;
                default:
                    // no size change
                    break;
            }
            // Every cell change ends here, with or without a model change.
            this.NotifyModelChanged( changed );
            if( bNewRowAdded == true )
            {
                // New rows clear the selection and scroll down to the last row.
                ClearRowSelections( oSrcGrid );
                ScrollGridAndFocus( oSrcGrid, oSrcGrid.RowCount, RFIRSTDATA );
            }
        }

        /// <summary>
        /// Asks once per nameplate set when tap changers are supported but none are defined. OK
        /// records the confirmation so the question is not asked again. Cancel opens the tap
        /// changer tab and refuses the addition.
        /// </summary>
        private bool CanAddTest()
        {
            // If we have a transformer with no tap changers, warn the person before allowing the addition of a row.
            if( DtaDispatcher.Model.CanSupportTapChangers() && m_oModel.GetTapChangerCount() == 0 )
            {
                var oTapChangerNameplates = m_oModel.GetTapChangerNameplates();
                if( !oTapChangerNameplates.NoTapChangerConfirmation )
                {
                    DialogResult oResult = MessageBox.Show( SR.GeneralMsg_NoTapsConfirmation, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning );
                    if( oResult == DialogResult.OK )
                    {
                        oTapChangerNameplates.NoTapChangerConfirmation = true;
                    }
                    if( oResult == DialogResult.Cancel )
                    {
                        DtaDispatcher.MainForm.FindInnerTabPanelBySelectors( EDtaMainTabs.Nameplate, EDtaApparatusTabs.TapChanger, true );
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Set all of the Exciting Current Tests' values to the value that is passed in.
        /// </summary>
        /// <param name="dNewTestkV">the value to change all of the rows to.</param>
        private void ChangeAllTestkVs( double dNewTestkV )
        {
            // Includes the test whose cell was just edited.
            foreach( ExcitingTest oExcitingTest in m_oModel.CurrentSessionApparatus.ExcitingTests )
            {
                oExcitingTest.ExcitingFields.RequestedTestkV = dNewTestkV;
            }
        }

        private StringCollection GetBushingDesignations()
        {
            // Transformers (as IsTransformer defines them) and voltage regulators use the
            // session's bushings; others get the digits "1" to "6".
            if( IsTransformer( DtaDispatcher.Model ) || IsVoltageRegulator( DtaDispatcher.Model ) )
                return m_oModel.CurrentSessionBushingDesignationsCollection();

            return new StringCollection() { "1","2","3","4","5","6" };
        }

        /// <summary>
        /// True for a null model and for every type except current transformers and fully shorted
        /// transformers.
        /// </summary>
        public static Boolean IsTransformer( DataModel oModel )
        {
            if( oModel != null )
            {
                EApparatus eAppType = oModel.ApparatusType;
                if( eAppType == EApparatus.CurrentTransformer ||
                    eAppType == EApparatus.FullyShortedTransformer )
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same exclusions as IsTransformer, but a missing model answers false.
        /// </summary>
        private static Boolean IsApparatusKbEnabled()
        {
            if( DtaDispatcher.Model == null )
                return false;

            EApparatus eAppType = DtaDispatcher.Model.ApparatusType;
            if( eAppType == EApparatus.CurrentTransformer ||
                eAppType == EApparatus.FullyShortedTransformer )
                return false;

            return true;
        }

        public static Boolean IsVoltageRegulator( DataModel oModel )
        {
            if( oModel != null && oModel.ApparatusType == EApparatus.VoltageRegulator )
                return true;

            return false;
        }

        private void InitializeGrid()
        {
            // Runs once from the constructor and reads DtaDispatcher.Model, so a model must exist
            // when the panel is created. It overrides the designer's UseNewLayoutApproach = false.
            this.grid1.BeginUpdate();
            this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
            this.grid1.UseNewLayoutApproach = true;
            this.grid1.SetBaseStyle( EGridBaseStyle.Checkbox, GridRangeInfo.Cells( RREF10KV, CCHKREF10KV, RREF10KV, CCHKREF10KV ) );
            // The add button sits in header rows RHDR2 and RHDR1 with the "ADD" member that
            // CellChanged handles.
            this.BuildAddaRowButton( RHDR2, RHDR2, RHDR1, this.grid1, LocalizedStrings.SR.TestPlan_AddTest, new string[] { "ADD" } );

            // Freezes rows 1 to 6, through the column header row.
            this.grid1.Rows.FrozenCount = RFROZEN; // freeze down thru the results header.
            this.grid1.DropDownRowCount = DROPDOWNROWCOUNT;
            this.grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            // Headers are rows 1 to 6; marker and add button use column 1.
            this.grid1.HeaderRowCount = RHDR2;
            this.grid1.MarkerColumn = CADDBTN;
            this.grid1.HideCols[CHVLABEL] = true;
            this.grid1.HideCols[CLVLABEL] = true;
            this.grid1.HideCols[CTVLABEL] = true;
            // Without tap changers the third winding column has nothing to show.
            if( DtaDispatcher.Model.CanSupportTapChangers() == false )
            {
                this.grid1.HideCols[CTVWINDING] = true;
            }
            // Ratings columns are enabled only for apparatus with expert system support.
            Boolean bEnableRatings = IsApparatusKbEnabled();
            ConfigureRatingsColumns( grid1, RHDR2, CESYS, bEnableRatings );
            ConfigureInlineNotesCells( grid1, CNOTES );
            this.grid1.EndUpdate( false );
        }

        /// <summary>
        /// Sets the localized header texts of the grid.
        /// </summary>
        private void InitializeGridLiterals()
        {
            // Top rows.
            grid1[RREF10KV, CCHKREF10KV].Description = LocalizedStrings.SR.TestExCur_ShowReferences10kV;
            // Row 1 holds both the check box description and the Results header.
            grid1[RHDR1, CRSLTHDR].Text = LocalizedStrings.SR.Common_ResultsHeader;
            grid1[RSETUP, CSETUPHDR].Text = LocalizedStrings.SR.Common_SetupHeader;

            // Headers...
            grid1[RHDR2, CPLOT].Text = LocalizedStrings.SR.TestExCur_IncludeInPlot;
            grid1[RHDR2, CHVLABEL].Text = LocalizedStrings.SR.AppTaps_Label;
            grid1[RHDR2, CLVLABEL].Text = LocalizedStrings.SR.AppTaps_Label;
            grid1[RHDR2, CTVLABEL].Text = LocalizedStrings.SR.AppTaps_Label;
            grid1[RHDR1, CESYS].Text = LocalizedStrings.SR.Rtgs_Title;
            grid1[RHDR2, CTESTKV].Text = LocalizedStrings.SR.Common_TestkV;
            // The four headers repeat for each phase at the same offsets.
            foreach( int ixPhStrt in new int[] { CPHASE1, CPHASE2, CPHASE3 } )
            {
                grid1[RHDR2, ixPhStrt + CACTUALKV].Text = LocalizedStrings.SR.TestExCur_ActualkV;
                grid1[RHDR2, ixPhStrt + CMILLIAMPS].Text = LocalizedStrings.SR.TestExCur_Amps;
                grid1[RHDR2, ixPhStrt + CWATTS].Text = LocalizedStrings.SR.TestExCur_Watts;
                grid1[RHDR2, ixPhStrt + CLC].Text = LocalizedStrings.SR.TestExCur_LC;
            }
            // Without tap changers the two winding columns show text fields instead of tap
            // positions.
            if( DtaDispatcher.Model.CanSupportTapChangers() == false )
            {
                grid1[RHDR2, CHVWINDING].Text = LocalizedStrings.SR.TestExCur_WindingId;
                grid1[RHDR2, CLVWINDING].Text = LocalizedStrings.SR.TestExCur_WindingTap;
            }
            InitExpertSectionHeaderLiterals( CHVWINDING, CESYS, grid1, false );
            InitNoteHeaderLiteral( RHDR1, CNOTES, grid1 );
        }

    	private void InitializePhaseControls()
        {
            // Each control gets its phase number 1 to 3.
            this.m_oPhase1Control = new M7ExcitingCurrentControl( 1 );
            this.m_oPhase2Control = new M7ExcitingCurrentControl( 2 );
            this.m_oPhase3Control = new M7ExcitingCurrentControl( 3 );

            // The controller keeps the three check boxes in step for single phase, radial or check
            // box mode.
            this.m_oRadialController = new CheckboxRadialController( new ICheckboxRadialControl[]
            { m_oPhase1Control, m_oPhase2Control, m_oPhase3Control } );

            this.m_oRadialController.EventClicked = new CheckboxRadialController.ButtonClicked( this.PhaseSelectChanged );

            // The controls are assigned here and again after the cell type is set below; the cell
            // model has to be registered before the "PhaseControl" cell type can be used.
            this.grid1[RPHASE, CPHASE1].Control = this.m_oPhase1Control;
            this.grid1[RPHASE, CPHASE2].Control = this.m_oPhase2Control;
            this.grid1[RPHASE, CPHASE3].Control = this.m_oPhase3Control;

            // Connection combos feed ConnectionSelectionChanged through the six forwarding
            // handlers.
            m_oPhase1Control.ComboBoxConn1.SelectedValueChanged += new EventHandler( Conn11SelectionChanged );
            m_oPhase1Control.ComboBoxConn2.SelectedValueChanged += new EventHandler( Conn12SelectionChanged );
            m_oPhase2Control.ComboBoxConn1.SelectedValueChanged += new EventHandler( Conn21SelectionChanged );
            m_oPhase2Control.ComboBoxConn2.SelectedValueChanged += new EventHandler( Conn22SelectionChanged );
            m_oPhase3Control.ComboBoxConn1.SelectedValueChanged += new EventHandler( Conn31SelectionChanged );
            m_oPhase3Control.ComboBoxConn2.SelectedValueChanged += new EventHandler( Conn32SelectionChanged );

            // Test mode combos feed the CircuitNSelectionChanged handlers, which also fire when
            // SetTestModeSelection sets them.
            m_oPhase1Control.ComboTestMode.SelectedIndexChanged += new EventHandler( Circuit1SelectionChanged );
            m_oPhase2Control.ComboTestMode.SelectedIndexChanged += new EventHandler( Circuit2SelectionChanged );
            m_oPhase3Control.ComboTestMode.SelectedIndexChanged += new EventHandler( Circuit3SelectionChanged );

            grid1.CellModels.Add( "PhaseControl", new PhaseControlCellModel( grid1.Model ) );
            grid1[RPHASE, CPHASE1].CellType = "PhaseControl";
            grid1[RPHASE, CPHASE1].Control = this.m_oPhase1Control;
            grid1[RPHASE, CPHASE2].CellType = "PhaseControl";
            grid1[RPHASE, CPHASE2].Control = this.m_oPhase2Control;
            grid1[RPHASE, CPHASE3].CellType = "PhaseControl";
            grid1[RPHASE, CPHASE3].Control = this.m_oPhase3Control;
        }

        private void SetPhaseControlLiterals()
        {
            // Runs on every grid fill, so new phase designations appear in the controls and their
            // tips.
            this.m_oPhase1Control.InitializeControlLiterals( Dta.SessionPreferences.PhaseA_Designation );
            this.m_oPhase2Control.InitializeControlLiterals( Dta.SessionPreferences.PhaseB_Designation );
            this.m_oPhase3Control.InitializeControlLiterals( Dta.SessionPreferences.PhaseC_Designation );
            this.grid1[RPHASE, CPHASE1].CellTipText = LocalizedStrings.SR.TestExCur_PhaseConn( Dta.SessionPreferences.PhaseA_Designation );
            this.grid1[RPHASE, CPHASE2].CellTipText = LocalizedStrings.SR.TestExCur_PhaseConn( Dta.SessionPreferences.PhaseB_Designation );
            this.grid1[RPHASE, CPHASE3].CellTipText = LocalizedStrings.SR.TestExCur_PhaseConn( Dta.SessionPreferences.PhaseC_Designation );
            this.m_oPhase1Control.SetToolTip( LocalizedStrings.SR.TestExCur_PhaseConn( Dta.SessionPreferences.PhaseA_Designation ) );
            this.m_oPhase2Control.SetToolTip( LocalizedStrings.SR.TestExCur_PhaseConn( Dta.SessionPreferences.PhaseB_Designation ) );
            this.m_oPhase3Control.SetToolTip( LocalizedStrings.SR.TestExCur_PhaseConn( Dta.SessionPreferences.PhaseC_Designation ) );
        }

        private void InitializeButtonLiterals()
        {
        }

        /// <summary>
        /// Sets the result header texts of one phase, starting at column ixStartCol.
        /// </summary>
        private void InitializeConnectionResultLiterals( int ixStartCol )
        {
            grid1[RHDR2, ixStartCol + CACTUALKV].Text = LocalizedStrings.SR.TestExCur_ActualkV;
            grid1[RHDR2, ixStartCol + CMILLIAMPS].Text = LocalizedStrings.SR.TestExCur_Amps;
            grid1[RHDR2, ixStartCol + CWATTS].Text = LocalizedStrings.SR.TestExCur_Watts;
            grid1[RHDR2, ixStartCol + CLC].Text = LocalizedStrings.SR.TestExCur_LC;
        }

        /// <summary>
        /// Fills the test mode drop lists of the phase controls with the circuits that fit the HV winding.
        /// </summary>
        private void FillTestModeDropLists()
        {
            // All three lists are cleared first, so an unknown winding type leaves them empty.
            m_oPhase1Control.ComboTestMode.Items.Clear();
            m_oPhase2Control.ComboTestMode.Items.Clear();
            m_oPhase3Control.ComboTestMode.Items.Clear();

            // An empty designator leaves all lists empty, and SetTestModeSelection then returns at
            // once.
            string sWindingType = DetermineHVWindingType();
            if( sWindingType.Length == 0 )
                return;

            switch( sWindingType )
            {
                case "D":
                    FillTestModeComboBox( m_oPhase1Control.ComboTestMode, ETest.ExcitingCurrentDeltaPhaseA );
                    FillTestModeComboBox( m_oPhase2Control.ComboTestMode, ETest.ExcitingCurrentDeltaPhaseB );
                    FillTestModeComboBox( m_oPhase3Control.ComboTestMode, ETest.ExcitingCurrentDeltaPhaseC );
                    ResizeComboTestModeDropdown( m_oPhase1Control );
                    ResizeComboTestModeDropdown( m_oPhase2Control );
                    ResizeComboTestModeDropdown( m_oPhase3Control );
                    break;
                case "iaY":
                    FillTestModeComboBox( m_oPhase1Control.ComboTestMode, ETest.ExcitingCurrentInaccessibleWyePhaseA );
                    FillTestModeComboBox( m_oPhase2Control.ComboTestMode, ETest.ExcitingCurrentInaccessibleWyePhaseB );
                    FillTestModeComboBox( m_oPhase3Control.ComboTestMode, ETest.ExcitingCurrentInaccessibleWyePhaseC );
                    ResizeComboTestModeDropdown( m_oPhase1Control );
                    ResizeComboTestModeDropdown( m_oPhase2Control );
                    ResizeComboTestModeDropdown( m_oPhase3Control );
                    break;
                case "Y":
                case "Z":
                    FillTestModeComboBox( m_oPhase1Control.ComboTestMode, ETest.ExcitingCurrentWyePhaseA );
                    FillTestModeComboBox( m_oPhase2Control.ComboTestMode, ETest.ExcitingCurrentWyePhaseB );
                    FillTestModeComboBox( m_oPhase3Control.ComboTestMode, ETest.ExcitingCurrentWyePhaseC );
                    ResizeComboTestModeDropdown( m_oPhase1Control );
                    ResizeComboTestModeDropdown( m_oPhase2Control );
                    ResizeComboTestModeDropdown( m_oPhase3Control );
                    break;
                // Single phase fills only the phase 1 list.
                case "1PH":
                    FillTestModeComboBox( m_oPhase1Control.ComboTestMode, ETest.ExcitingCurrentSinglePhase );
                    ResizeComboTestModeDropdown( m_oPhase1Control );
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Widens the test mode drop down and the phase's result columns when the circuit texts don't fit.
        /// </summary>
        public void ResizeComboTestModeDropdown( M7ExcitingCurrentControl oPhaseControl )
        {
            // 226 pixels is the floor. If any circuit text is wider, the drop down widens and each
            // of the phase's four result columns becomes the widest text / 4 + 5, e.g. 301 gives
            // 75 + 5 = 80. A control that matches none of the three uses the phase 1 columns.
            int iMaxWidth = 226;
            foreach( PhaseCircuit oCircuit in oPhaseControl.ComboTestMode.Items )
            {
                iMaxWidth = Math.Max( iMaxWidth, TextRenderer.MeasureText( oCircuit.DisplayText, oPhaseControl.ComboTestMode.Font ).Width );
            }
            if( iMaxWidth > 226 )
            {
                oPhaseControl.ComboTestMode.DropDownWidth = Math.Max( oPhaseControl.ComboTestMode.DropDownWidth, iMaxWidth );
                int ixFirstCol = CPHASE1;
                if( oPhaseControl == m_oPhase1Control )
                    ixFirstCol = CPHASE1;
                else if( oPhaseControl == m_oPhase2Control )
                    ixFirstCol = CPHASE2;
                else if( oPhaseControl == m_oPhase3Control )
                    ixFirstCol = CPHASE3;
                int ixLastCol = ixFirstCol + 3;
                int iColWidth = iMaxWidth / 4;
                for( int ixCol = ixFirstCol; ixCol <= ixLastCol; ixCol++ )
                {
                    grid1.ColWidths[ixCol] = iColWidth + 5;
                }
            }
        }

        /// <summary>
        /// Returns the designator of the HV winding: "D", "Y", "iaY", "Z", "1PH" and so on.
        /// </summary>
        private string DetermineHVWindingType()
        {
            // The five transformer types use the HV winding's help designator, with
            // CornerGroundedDelta forced to "D". Voltage regulators give "1PH" or "Y", and any
            // other apparatus gives "Y".
            string sWindingType = string.Empty;
            switch( m_oModel.ApparatusType )
            {
                case EApparatus.Transformer3Phase:
                case EApparatus.ParadigmCustom1:
                case EApparatus.ParadigmCustom2:
                case EApparatus.ParadigmIEEE:
                case EApparatus.CSD2010:
                    TransformerNameplate oNameplate = (TransformerNameplate)m_oModel.Nameplate;
                    sWindingType = oNameplate.HVWindingDetails.HelpDesignator();
                    if( oNameplate.HVWindingDetails.WindingType == EWindingType.CornerGroundedDelta )
                        sWindingType = "D";
                    break;
                case EApparatus.VoltageRegulator:
                    if( ((VoltageRegulatorNameplate)m_oModel.Nameplate).Phases == ENumPhases.Single )
                        sWindingType = "1PH";
                    else
                        sWindingType = "Y";
                    break;
                default:
                    sWindingType = "Y";
                    break;
            }
            return sWindingType;
        }

        private void FillTestModeComboBox( ComboBox oComboBox, ETest eTestType )
        {
            // The circuits offered depend on the instrument configuration and on the per-phase
            // test type.
            foreach( ECircuitDescription eCircuit in CircuitFactory.GetExcitationCurrentCircuits( DTAInstrument.InstrumentConfiguration, eTestType ) )
            {
                PhaseCircuit oCircuit = new PhaseCircuit();
                oCircuit.Description = eCircuit;
                oCircuit.DisplayText = Dta7DataModelLib.Localizer.EnumString( typeof( ECircuitDescription ), eCircuit );
                oComboBox.Items.Add( oCircuit );
            }
            // Set after the items are added; the combo shows DisplayText and its value is
            // Description.
            oComboBox.DisplayMember = "DisplayText";
            oComboBox.ValueMember = "Description";
        }

        /// <summary>
        /// Examines the current model data and sets the test mode dropdown
        /// to the test leads values that the user last tested with.  This
        /// is little tricky, because the ExcitingConnections are singular
        /// and ubiquitous.
        /// </summary>
        private void SetTestModeSelection()
        {
            // Restores each phase's remembered circuit, using the first item when none is stored
            // or when the stored one is not in the list. Setting SelectedItem raises
            // SelectedIndexChanged, so the handler writes the chosen circuit back into the
            // connections.
            if( m_oPhase1Control.ComboTestMode.Items.Count == 0 )
                return;

            if( m_oExcitingConnections != null )
            {
                ECircuitDescription eCircuitDescription1 = ECircuitDescription.NotSet;
                ECircuitDescription eCircuitDescription2 = ECircuitDescription.NotSet;
                ECircuitDescription eCircuitDescription3 = ECircuitDescription.NotSet;
                // Configurations not listed leave all three NotSet, so the first items are chosen.
                switch( DTAInstrument.InstrumentConfiguration )
                {
                    case EHVMode.fourKVmode:
                        eCircuitDescription1 = this.m_oExcitingConnections.M4CircuitDescription1;
                        eCircuitDescription2 = this.m_oExcitingConnections.M4CircuitDescription2;
                        eCircuitDescription3 = this.m_oExcitingConnections.M4CircuitDescription3;
                        break;
                    case EHVMode.sevenKV:
                        eCircuitDescription1 = this.m_oExcitingConnections.M7DualCircuitDescription1;
                        eCircuitDescription2 = this.m_oExcitingConnections.M7DualCircuitDescription2;
                        eCircuitDescription3 = this.m_oExcitingConnections.M7DualCircuitDescription3;
                        break;
                    case EHVMode.sevenKVSinglePhase:
                        eCircuitDescription1 = this.m_oExcitingConnections.M7SingleCircuitDescription1;
                        eCircuitDescription2 = this.m_oExcitingConnections.M7SingleCircuitDescription2;
                        eCircuitDescription3 = this.m_oExcitingConnections.M7SingleCircuitDescription3;
                        break;
                }
                if( eCircuitDescription1 == ECircuitDescription.NotSet )
                    eCircuitDescription1 = ((PhaseCircuit)m_oPhase1Control.ComboTestMode.Items[0]).Description;
                int iIndex = 0;
                object oItem = m_oPhase1Control.ComboTestMode.Items[0];
                foreach( object oIn in m_oPhase1Control.ComboTestMode.Items )
                {
                    if( ((PhaseCircuit)oIn).Description == eCircuitDescription1 )
                    {
                        oItem = m_oPhase1Control.ComboTestMode.Items[iIndex];
                        break;
                    }
                    iIndex++;
                }
                m_oPhase1Control.ComboTestMode.SelectedItem = oItem;
                // Single phase apparatus, or empty phase 2 or 3 lists, stop after phase 1.
                if( IsSinglePhase() || m_oPhase2Control.ComboTestMode.Items.Count == 0 || m_oPhase3Control.ComboTestMode.Items.Count == 0 )
                    return;

                if( eCircuitDescription2 == ECircuitDescription.NotSet )
                    eCircuitDescription2 = ((PhaseCircuit)m_oPhase2Control.ComboTestMode.Items[0]).Description;
                iIndex = 0;
                oItem = m_oPhase2Control.ComboTestMode.Items[0];
                foreach( object oIn in m_oPhase2Control.ComboTestMode.Items )
                {
                    if( ((PhaseCircuit)oIn).Description == eCircuitDescription2 )
                    {
                        oItem = m_oPhase2Control.ComboTestMode.Items[iIndex];
                        break;
                    }
                    iIndex++;
                }
                m_oPhase2Control.ComboTestMode.SelectedItem = oItem;
                if( eCircuitDescription3 == ECircuitDescription.NotSet )
                    eCircuitDescription3 = ((PhaseCircuit)m_oPhase3Control.ComboTestMode.Items[0]).Description;
                iIndex = 0;
                oItem = m_oPhase3Control.ComboTestMode.Items[0];
                foreach( object oIn in m_oPhase3Control.ComboTestMode.Items )
                {
                    if( ((PhaseCircuit)oIn).Description == eCircuitDescription3 )
                    {
                        oItem = m_oPhase3Control.ComboTestMode.Items[iIndex];
                        break;
                    }
                    iIndex++;
                }
                m_oPhase3Control.ComboTestMode.SelectedItem = oItem;
            }
        }

        /// <summary>
        /// Draws the standard border around each phase's result columns, and the highlighted
        /// border around the phases that are checked.
        /// </summary>
        private void HighlightSelectedPhaseColumns()
        {
            // Every phase first gets the standard border on its four columns, from the header row
            // to the last row. Checked phases then get the highlighted border, but only when data
            // rows exist.
            M7ExcitingCurrentControl[] arrPhaseControl = new M7ExcitingCurrentControl[] { m_oPhase1Control, m_oPhase2Control, m_oPhase3Control };
            int[] arrPhaseColumnBeginnings = new int[] { CPHASE1, CPHASE2, CPHASE3 };
            grid1.BeginUpdate();
            for( int ixPhase = 0; ixPhase < 3; ixPhase++ )
            {
                int phasebegins = arrPhaseColumnBeginnings[ixPhase];
                SetLeftBorder( phasebegins, oStandardBorder );
                SetRightBorder( phasebegins + 3, oStandardBorder );
                SetTopBorder( phasebegins, phasebegins + 3, oStandardBorder );
                SetBottomBorder( phasebegins, phasebegins + 3, oStandardBorder );
            }
            // RowCount of at least RFIRSTDATA means at least one data row.
            if( this.grid1.RowCount >= RFIRSTDATA )
            {
                for( int ixPhase = 0; ixPhase < 3; ixPhase++ )
                {
                    M7ExcitingCurrentControl m7c = arrPhaseControl[ixPhase];
                    int phasebegins = arrPhaseColumnBeginnings[ixPhase];
                    if( m7c.IsChecked == true )
                    {
                        SetLeftBorder( phasebegins, oHighlightedBorder );
                        SetRightBorder( phasebegins + 3, oHighlightedBorder );
                        SetTopBorder( phasebegins, phasebegins + 3, oHighlightedBorder );
                        SetBottomBorder( phasebegins, phasebegins + 3, oHighlightedBorder );
                    }
                }
            }
            grid1.EndUpdate();
        }

        /// <summary>
        /// Give all of the rows from the result header down the same left border in column iCol.
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="oBorder"></param>
        private void SetLeftBorder( int iCol, GridBorder oBorder )
        {
            // Covers rows RHDR2 to the last grid row, header included.
            for( int ix = RHDR2; ix <= grid1.RowCount; ix++ ) // go back and select headers too.
            {
                this.grid1[ix, iCol].Borders.Left = oBorder;
            }
        }

        /// <summary>
        /// Give all of the rows from the result header down the same right border in column iCol.
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="oBorder"></param>
        private void SetRightBorder( int iCol, GridBorder oBorder )
        {
            // Same rows as SetLeftBorder.
            for( int ix = RHDR2; ix <= grid1.RowCount; ix++ )
            {
                this.grid1[ix, iCol].Borders.Right = oBorder;
            }
        }

        /// <summary>
        /// Set a bottom row border for all of the grid columns between columns iLeftCol and iRightCol inclusive.
        /// </summary>
        /// <param name="iLeftCol"></param>
        /// <param name="iRightCol"></param>
        /// <param name="oBorder"></param>
        private void SetBottomBorder( int iLeftCol, int iRightCol, GridBorder oBorder )
        {
            // Only the last grid row gets a bottom border; with no tests that is the header row.
            int iRow = grid1.RowCount;
            for( int ix = iLeftCol; ix <= iRightCol; ix++ )
            {
                this.grid1[iRow, ix].Borders.Bottom = oBorder;
            }
        }

        /// <summary>
        /// Set a top row border for all of the grid columns between columns iLeftCol and iRightCol inclusive.
        /// </summary>
        /// <param name="iLeftCol"></param>
        /// <param name="iRightCol"></param>
        /// <param name="oBorder"></param>
        private void SetTopBorder( int iLeftCol, int iRightCol, GridBorder oBorder )
        {
            // Only the header row RHDR2 gets a top border.
            int iRow = RHDR2;
            // The top border goes on the header row.
            for( int ix = iLeftCol; ix <= iRightCol; ix++ )
            {
                this.grid1[iRow, ix].Borders.Top = oBorder;
            }
        }

        /// <summary>
        /// Collects the phases that the user has checked.
        /// </summary>
        /// <returns>an array with 0, 1, 2 or 3 element each representing a value of
        /// enum type EPhaseDesignations that the user has individually checked. </returns>
        private EPhaseDesignations[] GetSelectedPhases()
        {
            // Counts first, then fills, in A, B, C order; single phase ignores phases 2 and 3. A
            // and C checked on three phase apparatus gives [PhaseA, PhaseC].
            Boolean bSinglePhase = IsSinglePhase();
            int iCountPhases = 0;
            if( m_oPhase1Control.IsChecked == true )
                iCountPhases++;
            if( bSinglePhase == false )
            {
                if( m_oPhase2Control.IsChecked == true )
                    iCountPhases++;
                if( m_oPhase3Control.IsChecked == true )
                    iCountPhases++;
            }
            EPhaseDesignations[] arrPhases = new EPhaseDesignations[iCountPhases];
            int ixIndex = 0;
            if( m_oPhase1Control.IsChecked == true )
                arrPhases[ixIndex++] = EPhaseDesignations.PhaseA;
            if( bSinglePhase == false )
            {
                if( m_oPhase2Control.IsChecked == true )
                    arrPhases[ixIndex++] = EPhaseDesignations.PhaseB;
                if( m_oPhase3Control.IsChecked == true )
                    arrPhases[ixIndex++] = EPhaseDesignations.PhaseC;
            }
            return arrPhases;
        }

        /// <summary>
        /// Ensure all selected rows are good enough to test, and tell the person what to correct otherwise.
        /// </summary>
        /// <returns>True for good enough to test, false otherwise</returns>
        private Boolean ValidateRows()
        {
            // Checks every selected test and gathers all problems into one message. Row numbers
            // are shown from 1, and each test appears at most once in each list.
            Boolean bResult = true;

            List<int> cErrorRowsForkV = new List<int>();
            List<int> cErrorRowsForHV_DETC = new List<int>();
            List<int> cErrorRowsForHV_OLTC = new List<int>();

            int rowsPerApparatus = TapChangerRowsPerApparatus();

            List<int> cTestSelectedIndexes = GetSelectedRowsForTest( this.grid1, RFIRSTDATA, rowsPerApparatus );
            List<ExcitingTest> cTestList = m_oModel.CurrentSessionApparatus.ExcitingTests;
            foreach( int ixTest in cTestSelectedIndexes )
            {
                ExcitingTest oTest = cTestList[ixTest];
                // double.MinValue marks a kV never entered; values out of the instrument range
                // also fail.
                if( oTest.ExcitingFields.RequestedTestkV == double.MinValue || IsValid_HVkV( oTest.ExcitingFields.RequestedTestkV ) == false )
                    cErrorRowsForkV.Add( ixTest + 1 );

                foreach( TapChangerRefFields oTapChangerRef in oTest.TapChangers.References )
                {
                    // Position -1 means no tap position was chosen for that reference.
                    if( oTapChangerRef.Position == -1 )
                    {
                        if( oTapChangerRef.TapChangerType == ETapChangerType.DETC &&
                            !cErrorRowsForHV_DETC.Contains( ixTest + 1 ) )
                            cErrorRowsForHV_DETC.Add( ixTest + 1 );
                        if( oTapChangerRef.TapChangerType == ETapChangerType.LTC &&
                            !cErrorRowsForHV_OLTC.Contains( ixTest + 1 ) )
                            cErrorRowsForHV_OLTC.Add( ixTest + 1 );
                    }
                }
            }

            if( cErrorRowsForkV.Count > 0 || cErrorRowsForHV_DETC.Count > 0 || cErrorRowsForHV_OLTC.Count > 0 )
            {
                bResult = false;
                StringBuilder sbMsg = new StringBuilder();
                sbMsg.Append( LocalizedStrings.SR.TestPlan_ProblemsFound ).Append( "\n\n" );
                // The message lists DETC problems, then OLTC, then kV, each followed by the
                // affected rows.
                if( cErrorRowsForHV_DETC.Count > 0 )
                {
                    sbMsg.Append( LocalizedStrings.SR.TestPlan_MustSpecifyDETCPosition ).Append( "\n" );
                    sbMsg.Append( util.MessageFormatter.PleaseCorrectRows( cErrorRowsForHV_DETC ) ).Append( "\n\n" );
                }
                if( cErrorRowsForHV_OLTC.Count > 0 )
                {
                    sbMsg.Append( LocalizedStrings.SR.TestPlan_MustSpecifyOLTCPosition ).Append( "\n" );
                    sbMsg.Append( util.MessageFormatter.PleaseCorrectRows( cErrorRowsForHV_OLTC ) ).Append( "\n\n" );
                }
                if( cErrorRowsForkV.Count > 0 )
                {
                    // The range in the message is the instrument's.
                    double dMinkV = DTAInstrument.MinimumHV_kV;
                    double dMaxkV = DTAInstrument.MaximumHV_kV;
                    sbMsg.Append( string.Format( LocalizedStrings.SR.TestPlan_HV_kVOutOfRange, dMinkV, dMaxkV ) ).Append( "\n" );
                    sbMsg.Append( util.MessageFormatter.PleaseCorrectRows( cErrorRowsForkV ) ).Append( "\n\n" );
                }
                MessageBox.Show( sbMsg.ToString(), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            return bResult;
        }

        private Boolean ValidateTapChangerPositions( TapChangerRefFields oPrimaryTC, List<ExcitingTest> cTestList, List<int> cSelectedTestRows )
        {
            Boolean bResult = true;

            // One selected test has nothing to compare against.
            if( cSelectedTestRows.Count <= 1 )
            {
                return bResult;
            }

            // The winding of the stepped tap changer is left out of the comparison; with no
            // primary tap changer, all three windings are compared.
            EWinding ePrimaryWinding = oPrimaryTC == null ? default( EWinding ) : oPrimaryTC.GetTapChangerNameplate( m_oModel ).Winding;

            ExcitingTest oFirstRow = cTestList[cSelectedTestRows[0]];
            EWinding[] arrWindings_to_check = null;
            if( ePrimaryWinding == default( EWinding ) )
            {
                arrWindings_to_check = new EWinding[] { EWinding.High, EWinding.Low, EWinding.Tertiary };
            }
            else
            {
                arrWindings_to_check = new EWinding[2];
                int ix = 0;
                if( ePrimaryWinding != EWinding.High ) arrWindings_to_check[ix++] = EWinding.High;
                if( ePrimaryWinding != EWinding.Low ) arrWindings_to_check[ix++] = EWinding.Low;
                if( ePrimaryWinding != EWinding.Tertiary ) arrWindings_to_check[ix++] = EWinding.Tertiary;
            }

            // Go through each row verifying that the test tap changer information is identical for all other test tap changer information.
            foreach( EWinding eWindingToCheck in arrWindings_to_check )
            {
                // Positions are compared by index against the first selected test; other rows are
                // expected to have at least as many references on that winding.
                List<TapChangerRefFields> firstRowTestValues = oFirstRow.TapChangers.ReferencesByWinding( m_oModel, eWindingToCheck );

                // Start at 1 because we want to verify that all of the DETC combinations are the same.
                for( int iRow = 1; iRow < cSelectedTestRows.Count; iRow++ )
                {
                    List<TapChangerRefFields> currentRowTestValues = cTestList[cSelectedTestRows[iRow]].TapChangers.ReferencesByWinding( m_oModel, eWindingToCheck );
                    for( int ixTapChangerRef = 0; ixTapChangerRef < firstRowTestValues.Count; ixTapChangerRef++ )
                    {
                        if( firstRowTestValues[ixTapChangerRef].Position != currentRowTestValues[ixTapChangerRef].Position )
                        {
                            bResult = false;
                            // The break leaves only the innermost loop; the result is already
                            // false.
                            break;
                        }
                    }
                }
            }

            // Present an error message.
            if( bResult == false )
            {
                // The message lists all selected tests, not only those that differ.
                StringBuilder sbMsg = new StringBuilder();
                List<int> errdisplayrows = new List<int>();
                foreach( int ixTest in cSelectedTestRows )
                {
                    errdisplayrows.Add( ixTest + 1 );
                }
                sbMsg.Append( LocalizedStrings.SR.TestPlanDR_SameTapChangerSettings ).Append( "\n" );
                sbMsg.Append( util.MessageFormatter.PleaseCorrectRows( errdisplayrows ) ).Append( "\n\n" );
                MessageBox.Show( sbMsg.ToString(), CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
            return bResult;
        }

        /// <summary>
        /// Stores the expert system's ratings and messages on the tests and posts them to the readouts form.
        /// </summary>
        /// <param name="sKbOutput">The expert system's output.</param>
        private void KbUpdateRatings( string sKbOutput )
        {
            // An empty output, or no tests, clears the readouts and writes nothing.
            List<ExcitingTest> cExcitingTests = m_oModel.CurrentSessionApparatus.ExcitingTests;

            if( string.IsNullOrWhiteSpace( sKbOutput ) || cExcitingTests.Count == 0 )
            {
                DtaDispatcher.KbReadoutsForm.Clear();
                return;
            }

            List<KbOutputInfo> cKbOutputs = KbOutputInfo.CrackStandardOutput( sKbOutput );

            foreach( KbOutputInfo parsedResult in cKbOutputs )
            {
                // LineNumber counts tests from 1, matching the row numbers KbGetInputData wrote.
                ExcitingFields oFields = cExcitingTests[parsedResult.LineNumber - 1].ExcitingFields;
                oFields.ExpertSystemRating = parsedResult.Rating;
                oFields.ExpertSystemMessage = parsedResult.Message;

                // Tests whose tester rating is System are marked Ignore in the posted entries.
                if( oFields.TesterRating == ETestRatings.System )
                {
                    // be gracious, and don't let the ESys Mgr even know about overrides.
                    parsedResult.Ignore = true;
                }
            }

            DtaDispatcher.KbReadoutsForm.AddAllEntries( cKbOutputs, false ); // won't change alert status, just posts the data

            // While the runner is disabled, KbRun returns at once. The rows selected before the
            // change notice are selected again after it.
            KbRunner.Enabled = false;
            List<int> cSelectedRows_to_guarantee_keeptaburing = grid1.SelectedRows;
            this.NotifyModelChanged( true );
            for( int ix = 0; ix < cSelectedRows_to_guarantee_keeptaburing.Count; ix++ )
            {
                grid1.SelectRow( cSelectedRows_to_guarantee_keeptaburing[ix] );
            }
            KbRunner.Enabled = true;
        }

        /// <summary>
        /// Called immediately before the expert system is run. Gathers the setup, the test rows and the initial and previous
        /// values that the expert system needs.
        /// </summary>
        private String KbGetInputData()
        {
            // Produces the variable lines, then an [Input] line, an [Initial] line and a
            // [Previous] line. Each line holds tab-separated fields for all tests one after
            // another: 16 input fields per test (number, DETC, LTC, ten numbers, three L/C) and 16
            // history fields per test (number plus five values for three phases).
            StringBuilder sbVariables = new StringBuilder();
            StringBuilder sbHistoryInitial = new StringBuilder();
            StringBuilder sbHistoryPrevious = new StringBuilder();

            // The UI culture name, e.g. "en-US".
            KbInputHelper.AddKbVariable( sbVariables, "[language]", System.Threading.Thread.CurrentThread.CurrentUICulture.Name );

            List<ExcitingTest> cSessionTests = m_oModel.CurrentSessionApparatus.ExcitingTests;
            // Connections are read fresh from the model here, while the history was built from
            // m_oExcitingConnections.
            ExcitingConnections oConnections = m_oModel.GetExcitingConnections();
            EWindingType eHVWindingConfig = EWindingType.NotApplicable;
            ENumPhases eWindingPhases = ENumPhases.Three;
            // Non-transformer nameplates report HV config NotApplicable, and anything but a
            // voltage regulator or transformer counts as three phase.
            if( m_oModel.Nameplate is VoltageRegulatorNameplate )
            {
                eWindingPhases = ( (VoltageRegulatorNameplate)m_oModel.Nameplate ).Phases;
            }
            else if( m_oModel.Nameplate is TransformerNameplate )
            {
                TransformerNameplate oTransformer = (TransformerNameplate)m_oModel.Nameplate;
                eHVWindingConfig = oTransformer.HVWindingDetails.WindingType;
                eWindingPhases = oTransformer.Phases;
            }

            /////////////////////////////////////////////////////////////////////////////////////////////
            // Build the historical record if it doesn't exist
            if( m_cIexHistory == null )
                this.KbBuildHistory();

            /////////////////////////////////////////////////////////////////////////////////////////////
            // SETUP DATA
            KbInputHelper.AddKbVariable( sbVariables, "[connection_11]", oConnections.Connection1 );
            // The six connections go in phase order, two per phase.
            KbInputHelper.AddKbVariable( sbVariables, "[connection_12]", oConnections.Connection2 );
            KbInputHelper.AddKbVariable( sbVariables, "[connection_21]", oConnections.Connection3 );
            KbInputHelper.AddKbVariable( sbVariables, "[connection_22]", oConnections.Connection4 );
            KbInputHelper.AddKbVariable( sbVariables, "[connection_31]", oConnections.Connection5 );
            KbInputHelper.AddKbVariable( sbVariables, "[connection_32]", oConnections.Connection6 );

            KbInputHelper.AddKbVariable( sbVariables, "[lines]", cSessionTests.Count );
            KbInputHelper.AddKbVariable( sbVariables, "[HV_Config]", eHVWindingConfig.ToString() );
            KbInputHelper.AddKbVariable( sbVariables, "[Phases]", eWindingPhases == ENumPhases.Single ? "Single" : "Three" );
            // m_cIexHistory is built above if it was missing, so it is never null here.
            KbInputHelper.AddKbVariable( sbVariables, "[InitialExists]", this.m_cIexHistory.HasInitial ? 1 : 0 );
            KbInputHelper.AddKbVariable( sbVariables, "[PreviousExists]", this.m_cIexHistory.HasPrevious ? 1 : 0 );
            sbVariables.AppendLine();

            // Each section tag starts its line; every test appends to the same line.
            sbVariables.Append( "[Input]\t" );
            sbHistoryInitial.Append( "[Initial]\t" );
            sbHistoryPrevious.Append( "[Previous]\t" );

            for( int iTest = 0; iTest < cSessionTests.Count; iTest++ )
            {
                ExcitingTest oIEX = cSessionTests[iTest];
                ExcitingFields rowinfo = oIEX.ExcitingFields;
                TapChangerRefFields oDETC = oIEX.TapChangers.GetFirstDetc();
                TapChangerRefFields oLTC = oIEX.TapChangers.GetFirstLtc();
                int iLtcPosition = oLTC == null ? -1 : oLTC.Position;
                int iDetcPosition = oDETC == null ? -1 : oDETC.Position;

                // Keys use the current connections in their current order; history items from
                // flipped tests were stored in that order too, so they match.
                String[] arrKeys = new String[] {
                    IexItemInfo.MakeKey(oConnections.Connection1 , oConnections.Connection2, iLtcPosition,iDetcPosition,rowinfo.RequestedTestkV), // test on phase A
                    IexItemInfo.MakeKey( oConnections.Connection3 , oConnections.Connection4, iLtcPosition,iDetcPosition,rowinfo.RequestedTestkV), // test on phase B
                    IexItemInfo.MakeKey( oConnections.Connection5 , oConnections.Connection6, iLtcPosition,iDetcPosition,rowinfo.RequestedTestkV) // test on phase C
                    };

                // Original test: row number, DETC, LTC, test kV, currents, watts, actual kVs and L/C.
                sbVariables.AppendFormat( "{0}\t", iTest + 1 );
                // Positions are -1 when the test has no DETC or LTC.
                sbVariables.AppendFormat( "{0}\t", iDetcPosition );
                sbVariables.AppendFormat( "{0}\t", iLtcPosition );
                // Test kV, three mA, three watts and three actual kV, written with the invariant
                // culture.
                Double[] original_volts_mill_watts_postVoltLC = new double[] {
                        rowinfo.RequestedTestkV,             rowinfo.mA1,rowinfo.mA2,rowinfo.mA3,
                        rowinfo.Watts1,rowinfo.Watts2,rowinfo.Watts3,
                        rowinfo.ActualkV1,rowinfo.ActualkV2,rowinfo.ActualkV3
                        };
                foreach( Double d in original_volts_mill_watts_postVoltLC )
                {
                    sbVariables.AppendFormat( System.Globalization.CultureInfo.InvariantCulture, "{0}\t", KbInputHelper.AsKbInput( d ) );
                }
                string[] arrLC = new string[] { rowinfo.LorC1, rowinfo.LorC2, rowinfo.LorC3 };
                foreach( string s in arrLC )
                {
                    sbVariables.AppendFormat( "{0}\t", KbInputHelper.AsKbInput( s ) );
                }

                // History values 1 to 5: test kV, current, watts, actual kV and L/C, each for the three phases.
                int[] iPerturbations = new int[] { 1, 2, 3, 4, 5 };
                // Value indexes 1 to 5 are test kV, mA, watts, actual kV and L/C. Each value is
                // written for phases A, B and C before the next value, so every test adds 1 + 15
                // fields.
                sbHistoryInitial.AppendFormat( "{0}\t", iTest + 1 );
                foreach( int iPerturbation in iPerturbations )
                {
                    for( int iPhase = 0; iPhase < 3; iPhase++ )
                    {
                        sbHistoryInitial.AppendFormat( "{0}\t", m_cIexHistory.GetValue( arrKeys[iPhase], iPerturbation, true ) );
                    }
                }

                sbHistoryPrevious.AppendFormat( "{0}\t", iTest + 1 );
                foreach( int iPerturbation in iPerturbations )
                {
                    for( int iPhase = 0; iPhase < 3; iPhase++ )
                    {
                        sbHistoryPrevious.AppendFormat( "{0}\t", m_cIexHistory.GetValue( arrKeys[iPhase], iPerturbation, false ) );
                    }
                }

            }
            // add two blank lines:
            for( int ix = 0; ix < 2; ix++ )
            {
                // Two line breaks: the first ends each tab-separated line and the second leaves an
                // empty line after it.
                sbVariables.AppendLine();
                sbHistoryInitial.AppendLine();
                sbHistoryPrevious.AppendLine();
            }

            // The history lines follow the input lines in one string.
            sbVariables.Append( sbHistoryInitial );
            sbVariables.Append( sbHistoryPrevious );
            return sbVariables.ToString();
        }

        private void KbBuildHistory()
        {
            // Keyed to the connections selected now. Sessions are visited from the highest index
            // down to just above the current session, so slot 0 of a key holds the match from the
            // highest index and slot 1 the one from the lowest.
            this.m_cIexHistory = new IexHistoryDictionary( m_oExcitingConnections );
            for( int ixSession = m_oModel.DtaSession.Count - 1; ixSession > m_oModel.CurrentDtaSessionIndex; ixSession-- )
            {
                DtaSession oSession = m_oModel.DtaSession[ixSession];
                ExcitingConnections oConnections = m_oModel.GetExcitingConnections( oSession );
                foreach( ExcitingTest oTest in oSession.Apparatus.ExcitingTests )
                {
                    m_cIexHistory.Add( oTest, oConnections );
                }
            }
        }
        /// <summary>
        /// Sets up the tap changer winding column headers, or hides the plot column when the apparatus
        /// doesn't support tap changers.
        /// </summary>
        /// <param name="oGrid"></param>
        private void SetupWindingColumns( BoundGrid oGrid )
        {
            // Without tap changers the plot column is hidden and the winding headers keep the text
            // set in InitializeGridLiterals.
            if( DtaDispatcher.Model.CanSupportTapChangers() == false )
            {
                this.grid1.HideCols[CPLOT] = true;
                return;
            }
            SetupTapChangerWindingHeaders( oGrid, EWinding.High, RHDR2, CHVLABEL, CHVWINDING );
            SetupTapChangerWindingHeaders( oGrid, EWinding.Low, RHDR2, CLVLABEL, CLVWINDING );
            SetupTapChangerWindingHeaders( oGrid, EWinding.Tertiary, RHDR2, CTVLABEL, CTVWINDING );
        }

        /// <summary>
        /// Quick help keys for this panel; the second key is the apparatus configuration.
        /// </summary>
        protected override string[] QuickHelpKeys( string sDummyParameter )
        {
            // Keeps the base keys for "Exciting" and replaces the second with the apparatus
            // configuration text, which is null for types other than regulators and the five
            // transformer types.
            string[] expertsys = base.QuickHelpKeys( "Exciting" );
            string sConfig = null;
            switch( m_oModel.ApparatusType )
            {
                case EApparatus.VoltageRegulator:
                    sConfig = ((VoltageRegulatorNameplate)(this.m_oModel.Nameplate)).HelpConfigToString(); break;
                case EApparatus.Transformer3Phase:
                case EApparatus.ParadigmCustom1:
                case EApparatus.ParadigmCustom2:
                case EApparatus.ParadigmIEEE:
                case EApparatus.CSD2010:
                    sConfig = ( (TransformerNameplate)m_oModel.Nameplate ).HelpConfigToString();
                    break;
                default:
                    break;
            }
            expertsys[1] = sConfig;

            return expertsys;
        }

        protected override void OnLayout( LayoutEventArgs e )
        {
            // Every layout pass also lays out the grid.
            base.OnLayout( e );
            DoLayout();
        }

        private void DoLayout()
        {
            DoNewLayoutOneGrid( this.grid1 );
        }

        /// <summary>
        /// Explicit IKbSupport member that hands out the form containing this panel.
        /// </summary>
        Control IKbSupport.TopLevelControl { get { return this.TopLevelControl; } }
    }
}
