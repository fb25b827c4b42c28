/*
 * Models a live tank breaker on top of Breaker: XML-serialized lists of CT, overall, ratio and
 * misc rows plus connection objects, and the code that fills fresh rows for a new breaker.
 * InitializeTestLists runs the base setup, then appends overall rows for layout 0, one gas field
 * per phase and twelve CT rows. Overall rows are sized from a per-layout label table that
 * GetSetupLabelsForOnePhase picks by layout index and high-voltage mode from ten private builders.
 * OverallConnections repeats that table for phases A, B and C as display rows keyed by a running
 * id. Copy builds a new breaker and assigns it copies of this one's tests and connection data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class contains the live tank breaker model and tests
    /// </summary>
    public class LiveTankBreaker : Breaker, ICopyApparatus<LiveTankBreaker>
    {
        /// <summary>
        /// Number of CT test rows built by BuildCurrentTransformerList.
        /// </summary>
        public const int CT_TESTROWCOUNT = 12;
        /// <summary>
        /// Highest layout index accepted by OverallConnections; valid zero-based layouts are 0 to
        /// 9, each handled by one Layout_n_Connections method.
        /// </summary>
        public const int LTB_LAYOUTS = 10;
        /// <summary>
        /// One insulation entry per CT test row in the order CH, CH, C1, C2, repeated three times;
        /// its length must stay equal to CT_TESTROWCOUNT.
        /// </summary>
        public static EInsulation[] LiveTankCTInsulationDefs =
        {
            EInsulation.CH, EInsulation.CH, EInsulation.C1, EInsulation.C2,
            EInsulation.CH, EInsulation.CH, EInsulation.C1, EInsulation.C2,
            EInsulation.CH, EInsulation.CH, EInsulation.C1, EInsulation.C2
        };

        /// <summary>
        /// A list of Current Transformer Tests
        /// </summary>
        private List<LiveTankCTTest> m_cCTTest = new List<LiveTankCTTest>();

        /// <summary>
        /// These attributes fix the element names for this list in saved files, so renaming them
        /// changes the file format. The list starts empty from its field initializer, and the
        /// public setter is what Copy uses to give a new breaker its own list.
        /// </summary>
        [System.Xml.Serialization.XmlArray("ct-test-set"), System.Xml.Serialization.XmlArrayItem("ct-test")]
        public List<LiveTankCTTest> CTTest
        {
            get { return m_cCTTest; }
            set { m_cCTTest = value; }
        }

        /// <summary>
        /// The point by model exciting connections
        /// </summary>
        private ExcitingConnections m_oExcitingConnections = new ExcitingConnections();

        /// <summary>
        /// Stored as one element rather than an array. The element name is part of the saved
        /// format, just like the list names in this class.
        /// </summary>
        [System.Xml.Serialization.XmlElement("exciting-current-connections")]
        public ExcitingConnections ExcitingConnections
        {
            get { return m_oExcitingConnections; }
            set { m_oExcitingConnections = value; }
        }

        /// <summary>
        /// A list of ObsaroRatioTest
        /// </summary>
        private List<ObsaroRatioTest> m_cObsaroRatioTest = new List<ObsaroRatioTest>();

        /// <summary>
        /// Saved under obsaro-ratio-test-set with one obsaro-ratio-test element per row. It starts
        /// empty, and none of the build methods in this class add rows to it.
        /// </summary>
        [System.Xml.Serialization.XmlArray("obsaro-ratio-test-set"), System.Xml.Serialization.XmlArrayItem("obsaro-ratio-test")]
        public List<ObsaroRatioTest> ObsaroRatioTest
        {
            get { return m_cObsaroRatioTest; }
            set { m_cObsaroRatioTest = value; }
        }

        /// <summary>
        /// Contains the the model specific Power Factor Capactive Windings
        /// </summary>
        private ObsaroRatioCapWindings m_oCapWindings = new ObsaroRatioCapWindings();

        /// <summary>
        /// The property is named DRCapWindings, while its field and XML element use the
        /// obsaro-ratio name. Only the element name affects saved files, so the property can be
        /// renamed without changing them.
        /// </summary>
        [System.Xml.Serialization.XmlElement("obsaro-ratio-cap-windings")]
        public ObsaroRatioCapWindings DRCapWindings
        {
            get { return m_oCapWindings; }
            set {m_oCapWindings = value; }
        }

        /// <summary>
        /// Contains the the model specific ObsaroRatio Connections
        /// </summary>
        private ObsaroRatioConnections m_oDRConnections = new ObsaroRatioConnections();

        [System.Xml.Serialization.XmlElement("obsaro-ratio-connections")]
        public ObsaroRatioConnections DRConnections
        {
            get { return m_oDRConnections; }
            set { m_oDRConnections = value; }
        }

        /// <summary>
        /// List containing Breaker overall tests.
        /// </summary>
        private List<LiveTankOverallTest> m_cOverallTest = new List<LiveTankOverallTest>();

        /// <summary>
        /// Saved under overall-test-set. BaseOverallTests exposes the same items but is marked
        /// XmlIgnore, so only this property writes them to the file.
        /// </summary>
        [System.Xml.Serialization.XmlArray("overall-test-set"), System.Xml.Serialization.XmlArrayItem("overall-test")]
        public List<LiveTankOverallTest> BreakerOverallTests
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        /// <summary>
        /// The number of gas table rows 
        /// </summary>
        int m_iGasTestRows = 3;//Three phases

        /// <summary>
        /// List containing Live Tank Breaker overall misc test rows
        /// </summary>
        private List<LiveTankOverallTest> m_cMiscTestRows = new List<LiveTankOverallTest>();

        /// <summary>
        /// Uses the same row type as BreakerOverallTests but lives in a separate list and XML
        /// element. None of the build methods here add to it.
        /// </summary>
        [System.Xml.Serialization.XmlArray("misc-overall-test-set"), System.Xml.Serialization.XmlArrayItem("misc-overall-test")]
        public List<LiveTankOverallTest> MiscOverallTestRows
        {
            get { return m_cMiscTestRows; }
            set { m_cMiscTestRows = value; }
        }

        /// <summary>
        /// The Base Class Storage for the Electrical Breaker Overall Tests
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override List<BreakerOverallTestBase> BaseOverallTests
        {
            // A new list is built on each read, so adding to or removing from the returned list
            // does not change BreakerOverallTests.
            get { return BreakerOverallTests.Cast<BreakerOverallTestBase>().ToList(); }
        }

        /// <summary>
        /// Default constructor
        /// Initialize the TurnsRatioTest list
        /// </summary>
        public LiveTankBreaker()
        {
            // These fields are not declared in this class, so they belong to Breaker or one of its
            // bases. Every new breaker, including the one Copy makes, gets its own empty lists and
            // new nameplate, connection and gas-test objects, which BuildGasTest and Copy then
            // use.
            m_cInsulatingFluidTests = new List<InsulatingFluidTest>();
            m_cExcitingTests = new List<ExcitingTest>();
            m_cTurnsRatioTests = new List<TurnsRatioTest>();
            m_oTurnsRatioConnections = new TurnsRatioConnections();
            m_oTurnsRatioNameplate = new TurnsRatioNameplate();
            m_oGasTest = new BreakerGasTest();
            m_cCapacitorList = new List<Capacitor>();
            // The CT circuit arrays must exist before GetCTCircuitDescriptions is used, so they
            // are built in the constructor rather than on demand.
            InitCTCircuits();
        }

        /// <summary>
        /// Copy method to create a new Breakers
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="bIncludeResults"></param>
        /// <returns></returns>
        public LiveTankBreaker Copy(DataModel oModel, bool bIncludeResults)
        {
            // The new instance's constructor has already created empty lists and its own CT
            // circuit arrays. The assignments below replace those lists, while the circuit arrays
            // stay as that constructor built them.
            LiveTankBreaker oTank = new LiveTankBreaker();
            // Base breaker data is copied first; the lists below then overwrite the new instance's
            // members with copies of this breaker's members.
            CopyBreaker(oTank, oModel, bIncludeResults);

            // Each collection is copied through the model helpers so the new breaker does not
            // share list instances with this one.
            oTank.BreakerOverallTests = DataModel.CopyApparatusList(BreakerOverallTests, oModel, bIncludeResults);
            // Connection objects take only the model. bIncludeResults is passed only to the list
            // copies and to the cap windings, turns-ratio nameplate and gas test.
            oTank.ExcitingConnections = this.ExcitingConnections.Copy(oModel);
            oTank.ExcitingTests = DataModel.CopyApparatusList(ExcitingTests, oModel, bIncludeResults);

            // The ratio data is copied in three steps: the cap windings with the results flag, the
            // ObsaroRatio rows through the list helper, and the connections with the model alone.
            oTank.DRCapWindings = this.DRCapWindings.Copy(oModel, bIncludeResults);
            oTank.ObsaroRatioTest = DataModel.CopyApparatusList(ObsaroRatioTest, oModel, bIncludeResults);
            oTank.DRConnections = this.DRConnections.Copy(oModel);

            // The turns-ratio connections, nameplate and tests, the capacitor list and the gas
            // test are not declared in this class. They are still given new values here through
            // their setters, in the same way as the members above.
            oTank.TurnsRatioConnections = this.TurnsRatioConnections.Copy(oModel);
            oTank.TurnsRatioNameplate = this.TurnsRatioNameplate.Copy(oModel, bIncludeResults);
            oTank.TurnsRatioTests = DataModel.CopyApparatusList(TurnsRatioTests, oModel, bIncludeResults);
            oTank.CapacitorList = DataModel.CopyApparatusList(CapacitorList, oModel, bIncludeResults);
            oTank.GasTest = this.GasTest.Copy(oModel, bIncludeResults);

            oTank.CTTest = DataModel.CopyApparatusList(CTTest, oModel, bIncludeResults);
            oTank.InsulatingFluidTests = DataModel.CopyApparatusList(InsulatingFluidTests, oModel, bIncludeResults);

            // The copy is returned without calling InitializeTestLists, so its rows are only those
            // copied from this breaker.
            return oTank;
        }

        /// <summary>
        /// Base lists are initialised before the live tank rows are added; the build methods only
        /// append, so calling this twice doubles the rows.
        /// </summary>
        public override void InitializeTestLists()
        {
            // Runs before the live tank specific build steps below.
            base.InitializeTestLists();
            // This is always layout 0. Rows for another layout come only from calling
            // BuildOverallTest(int) with its number.
            BuildOverallTest();
            BuildGasTest();
            // Adds CT_TESTROWCOUNT rows, which matches the twelve entries of
            // LiveTankCTInsulationDefs.
            BuildCurrentTransformerList();
        }

        /// <summary>
        /// Builds a gas rows
        /// </summary>
        public void BuildGasTest()
        {
            // One gas field is added per phase; the rows are appended to any fields already in
            // GasTest.
            for (int i = 0; i < m_iGasTestRows; i++)
            {
                // m_iGasTestRows is 3, so one call adds three fields left at their defaults. The
                // phase of each field is not set here.
                BreakerGasField oField = new BreakerGasField();
                this.GasTest.GasFields.Add(oField);
            }
        }

        /// <summary>
        /// Build a setup with current transformer tests
        /// </summary>
        public void BuildCurrentTransformerList()
        {
            // Row numbering is one-based, so LineId runs from "1" to "12" and the modulo test
            // above lines up with those ids.
            for (int iIndex = 1; iIndex <= CT_TESTROWCOUNT; iIndex++)
            {
                // Each CT row starts from LiveTankCTTest's defaults. Only LineId and, on some
                // rows, RequestedTestkV are set here.
                LiveTankCTTest oTest = new LiveTankCTTest();
                oTest.LineId = iIndex.ToString();
                // Every fourth row starting at row 2 (rows 2, 6 and 10) gets a requested test
                // voltage of 2.0; the other rows keep the LiveTankCTTest default. The twelve rows
                // pair with the four-entry insulation pattern repeated three times in
                // LiveTankCTInsulationDefs.
                int iRemainderByFour = iIndex % 4;
                // Tracing iIndex from 1 to 12 gives remainders 1, 2, 3, 0 repeating. Counted
                // against LiveTankCTInsulationDefs in order, the matching rows 2, 6 and 10 fall on
                // the second CH entry of each block of four.
                if (iRemainderByFour == 2)
                {
                    oTest.RequestedTestkV = 2.0;
                }
                // CTTest is the public property, so rows are appended to whatever list it
                // currently holds, including one loaded from a file.
                CTTest.Add(oTest);
            }
        }

        /// <summary>
        /// Builds the overall rows for layout 0.
        /// </summary>
        public void BuildOverallTest()
        {
            // InitializeTestLists calls this parameterless form, which fixes layout 0 for new
            // breakers.
            BuildOverallTest(0);
        }

        /// <summary>
        /// Build a setup with the overall tests of each phase
        /// The connections will be based on the layout number
        /// </summary>
        public void BuildOverallTest(int iLayoutNumber)
        {
            // Declared outside the try so the loop after the catch can use it. The early return in
            // the catch means it is never null when the loop runs.
            Dictionary<int, LiveTankOverallConnection> dictTestLabels = null;
            try
            {
                // The row count per phase is always taken from the Dual labels, whatever mode is
                // later used for display. Overall rows built here therefore match
                // OverallConnections only for layouts whose Single and Dual tables have the same
                // length.
                dictTestLabels = GetSetupLabelsForOnePhase(iLayoutNumber, EHVMode.Dual);
            }
            catch (Exception ex)
            {
                // A failure to build labels is logged and the method returns without adding rows,
                // so BreakerOverallTests stays as it was rather than half filled.
                DataModel.s_oLog.Error("LiveTankBreaker.BuildOverallTest: Unable to find labels for layout: " + iLayoutNumber + " " + ex.Message);
                return;
            }
            // The phase order A, B, C here matches the order of the phase names in
            // OverallConnections. Row n of phase B therefore sits at the same offset in both
            // places.
            EPhaseDesignations[] ePhaseDesignation = { EPhaseDesignations.PhaseA, EPhaseDesignations.PhaseB, EPhaseDesignations.PhaseC };
            int phases = 3; //ABC
            // lineId restarts at 1 on every call, whatever BreakerOverallTests already holds. A
            // second call therefore appends rows whose ids repeat those of the first.
            int lineId = 1;
            // An out-of-range layout such as 12 or -1 throws nothing above. Its label table is
            // simply empty, so the inner loop runs zero times and no rows are added.
            for (int iPhase = 0; iPhase < phases; iPhase++)
            {
                // One test row is created per label row of the layout, so for a layout with six
                // labels this adds 18 rows, with LineId 1 to 18 across phases A, B and C.
                for (int iRow = 0; iRow < dictTestLabels.Count; iRow++)
                {
                    LiveTankOverallTest item = new LiveTankOverallTest();
                    // For example, layout 3 has 12 Dual label rows, so phase A gets LineId 1 to
                    // 12, B gets 13 to 24 and C gets 25 to 36. Only Phase and LineId are set; the
                    // label texts are not copied into the test.
                    item.Phase = ePhaseDesignation[iPhase];
                    // LineId keeps counting across phases, matching the row ids produced by
                    // OverallConnections, so a row's LineId can be used as its key there.
                    item.LineId = (lineId++).ToString();
                    BreakerOverallTests.Add(item);
                }
            }
        }

        /// <summary>
        /// Returns a dictionary of the setup labels required for the given setup
        /// The connections based from the EHV and the mode dual or single 
        /// </summary>
        /// <param name="iLayoutNumber"></param>
        /// <param name="eHVMode"></param>
        /// <returns></returns>
        public Dictionary<int, List<string>> OverallConnections(int iLayoutNumber, EHVMode eHVMode)
        {
            // Stays empty for a layout outside the guard, for an EHVMode value no builder handles,
            // and for a layout whose table has no rows in that mode.
            Dictionary<int, List<string>> dictRows = new Dictionary<int, List<string>>();
            // The guard lets LTB_LAYOUTS itself (10) through; that value falls outside the switch
            // in GetSetupLabelsForOnePhase and yields an empty dictionary, so the result is also
            // empty.
            if (iLayoutNumber < 0 || iLayoutNumber > LTB_LAYOUTS) return dictRows;
            // The mode chooses among the Single, SinglePP and Dual tables of the layout. For every
            // layout from 0 to 9 all three tables have the same number of rows, so the row count
            // of the result does not depend on the mode.
            Dictionary<int, LiveTankOverallConnection> dictTestLabels = GetSetupLabelsForOnePhase(iLayoutNumber, eHVMode);
            // Phase names are read from the current session preferences on every call. The last
            // column of each row therefore shows whatever naming is set when the call is made.
            string[] name = new string[3] { SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA),
                SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB),
                SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC) };
            /* Breaker will always have three phases ABC, each with the rows of the layout */
            int iRowID = 1;
            // The fixed count of 3 matches the three-entry name array. The same label table is
            // reused unchanged for each phase, and only the phase name differs.
            for (int iPhases = 0; iPhases < 3; iPhases++)
            {
                for (int iRow = 1; iRow <= dictTestLabels.Count; iRow++)
                {
                    List<string> row = new List<string>();
                    // Rows are read by key 1..Count, so every layout dictionary must use
                    // consecutive keys starting at 1; a gap would throw KeyNotFoundException here.
                    LiveTankOverallConnection oConnection = dictTestLabels[iRow];
                    // Each row holds seven strings in a fixed order: Name, HV_HV1, HV2, LVR_M1,
                    // LVB_M2, M3, then the phase name.
                    row.Add(oConnection.Name);
                    row.Add(oConnection.HV_HV1);
                    row.Add(oConnection.HV2);
                    row.Add(oConnection.LVR_M1);
                    row.Add(oConnection.LVB_M2);
                    row.Add(oConnection.M3);
                    row.Add(name[iPhases]);
                    // Row ids run on across phases instead of restarting, so with a three-row
                    // layout phase A holds ids 1-3, phase B 4-6 and phase C 7-9.
                    dictRows.Add(iRowID, row);
                    ++iRowID;
                }
            }
            // Example: layout 7 in Single mode has five label rows, giving ids 1 to 15, with the
            // phase A name on 1 to 5, B on 6 to 10 and C on 11 to 15.
            return dictRows;
        }

        /// <summary>
        /// Get the number rows per phase
        /// </summary>
        /// <param name="iLayoutNumber"></param>
        /// <returns></returns>
        public int GetLabelRowCountPerPhase(int iLayoutNumber)
        {
            // Counts Dual rows only; for layouts where Single has more rows than Dual this is
            // smaller than the Single count.
            return GetSetupLabelsForOnePhase(iLayoutNumber, EHVMode.Dual).Count;
        }

        /// <summary>
        /// Returns a dictionary of Live Tank Overall Connection by row index
        /// </summary>
        /// <param name="iLayoutNumber"></param>
        /// <param name="eHVMode"></param>
        /// <returns></returns>
        public Dictionary<int, LiveTankOverallConnection> GetSetupLabelsForOnePhase(int iLayoutNumber, EHVMode eHVMode)
        {
            // Starts empty and is replaced by the table from one builder. Each builder makes a new
            // dictionary on every call, so a caller may change the result without affecting later
            // calls.
            Dictionary<int, LiveTankOverallConnection> dictLabels = new Dictionary<int, LiveTankOverallConnection>();
            // The layout number is zero-based while the helper methods are named from 1, so layout
            // 0 maps to Layout_1_Connections. A number outside 0..9 matches no case and the empty
            // dictionary is returned, so callers get zero rows rather than an exception.
            switch (iLayoutNumber + 1)
            {
                // Rows per phase by layout index: 0 has 3, 1 has 6, 2 has 9, 3 has 12, 4 has 15, 5
                // has 18, 6 has 2, 7 has 5, 8 has 6 and 9 has 9. BuildOverallTest and
                // OverallConnections multiply this count by three phases.
                case 1:
                    dictLabels = Layout_1_Connections(eHVMode);//"C1,{B};{0};A,{C};{0}" << layout is fixed, the HV will always be single			
                    break;
                case 2:
                    dictLabels = Layout_2_Connections(eHVMode); //"C1,{B};{D};A,{C};{E}"
                    break;
                case 3:
                    dictLabels = Layout_3_Connections(eHVMode);//"C1,{B};{D};A,{C};{E}"
                    break;
                case 4:
                    dictLabels = Layout_4_Connections(eHVMode);
                    break;
                case 5:
                    dictLabels = Layout_5_Connections(eHVMode);
                    break;
                case 6:
                    dictLabels = Layout_6_Connections(eHVMode);
                    break;
                case 7:
                    dictLabels = Layout_7_Connections(eHVMode);//"C1,{B};{0};A,{C};{0}"
                    break;
                case 8:
                    dictLabels = Layout_8_Connections(eHVMode);//"C1,{D};{-};A,{B};{0}"
                    break;
                case 9:
                    dictLabels = Layout_9_Connections(eHVMode);
                    break;
                case 10:
                    dictLabels = Layout_10_Connections(eHVMode);
                    break;
            }
            // Returns the labels for one phase keyed by row number from 1.
            return dictLabels;
        }

        #region Layout Connections

        // Layout 0
        private Dictionary<int, LiveTankOverallConnection> Layout_1_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            // Any EHVMode value other than the three listed falls through the switch and gives an
            // empty table.
            switch (eHVMode)
            {
                case EHVMode.Dual:
                case EHVMode.Single:
                case EHVMode.SinglePP:
                    // Layout 0 returns the same three rows for every mode, each using only the
                    // first high-voltage lead.
                    dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                    // Rows 1 to 3 share the same entries and differ only in name: C1, C2, then S1.
                    // This group of two C rows and one S row on common entries recurs through the
                    // next five builders.
                    dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                    dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                    break;
            }
            return dictList;
        }

        // Layout 1
        private Dictionary<int, LiveTankOverallConnection> Layout_2_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            // Any mode other than Dual or the two single modes leaves the dictionary empty.
            if (eHVMode != EHVMode.Dual)
            {
                // Within this branch the mode is never Dual, so this switch only gives Single and
                // SinglePP one shared table.
                switch (eHVMode)
                {
                    case EHVMode.Single:
                    case EHVMode.SinglePP:
                        dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        // The second group, C3, C4 and S2, puts D and E in the second and fourth
                        // arguments, where the first group has B and A. Both groups keep C in the
                        // fifth argument.
                        dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        break;
                }
            }
            else
            {
                // In Dual mode the second high-voltage lead and the M3 terminal are filled; the
                // single modes leave them empty.
                dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                // All six Dual rows use one set of five labels, B, D, A, C and E. In Dual the two
                // groups therefore differ only by row name.
                dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
            }
            return dictList;
        }

        // Layout 2
        private Dictionary<int, LiveTankOverallConnection> Layout_3_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            if (eHVMode != EHVMode.Dual)
            {
                switch (eHVMode)
                {
                    case EHVMode.Single:
                    case EHVMode.SinglePP:
                        dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        // The third group, C5, C6 and S3, uses F and E with G in the fifth
                        // argument. Rows 1 to 6 equal the Single table of Layout_2_Connections,
                        // and each later builder's Single table extends the previous one by
                        // exactly one such group.
                        dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C5, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C6, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        break;
                }
            }
            else
            {
                // Dual rows 1 to 6 equal the Dual table of Layout_2_Connections. The third group
                // has no partner group here, so it gets the reduced rows below.
                dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                // In Dual mode these three rows leave the second lead and the LVB_M2 terminal
                // empty.
                dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C5, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_G, string.Empty, LocalizedStrings.SR.LTL_E));
                dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C6, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_G, string.Empty, LocalizedStrings.SR.LTL_E));
                dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_G, string.Empty, LocalizedStrings.SR.LTL_E));
            }
            return dictList;
        }

        // Layout 3
        private Dictionary<int, LiveTankOverallConnection> Layout_4_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            if (eHVMode != EHVMode.Dual)
            {
                switch (eHVMode)
                {
                    case EHVMode.Single:
                    case EHVMode.SinglePP:
                        dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C5, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C6, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(10, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C7, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(11, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C8, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(12, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        break;
                }
            }
            else
            {
                dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C5, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C6, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(10, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C7, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(11, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C8, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(12, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
            }
            return dictList;
        }

        // Layout 4
        private Dictionary<int, LiveTankOverallConnection> Layout_5_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            if (eHVMode != EHVMode.Dual)
            {
                switch (eHVMode)
                {
                    case EHVMode.Single:
                    case EHVMode.SinglePP:
                        dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C5, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C6, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(10, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C7, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(11, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C8, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(12, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(13, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C9, LocalizedStrings.SR.LTL_J, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K, string.Empty));
                        dictList.Add(14, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C10, LocalizedStrings.SR.LTL_J, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K, string.Empty));
                        dictList.Add(15, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S5, LocalizedStrings.SR.LTL_J, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K, string.Empty));
                        break;
                }
            }
            else
            {
                // Rows 1 to 12 repeat the Dual table of Layout_4_Connections. The unpaired fifth
                // group follows, in the same way as the third group in Layout_3_Connections.
                dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C5, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C6, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(10, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C7, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(11, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C8, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(12, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                // In Dual mode these three rows leave the second lead and the LVR_M1 terminal
                // empty.
                dictList.Add(13, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C9, LocalizedStrings.SR.LTL_J, string.Empty, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K));
                dictList.Add(14, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C10, LocalizedStrings.SR.LTL_J, string.Empty, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K));
                dictList.Add(15, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S5, LocalizedStrings.SR.LTL_J, string.Empty, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K));
            }
            return dictList;
        }

        // Layout 5
        private Dictionary<int, LiveTankOverallConnection> Layout_6_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            if (eHVMode != EHVMode.Dual)
            {
                switch (eHVMode)
                {
                    case EHVMode.Single:
                    case EHVMode.SinglePP:
                        dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_C, string.Empty));
                        dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C5, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C6, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(10, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C7, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(11, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C8, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(12, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_H, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_G, string.Empty));
                        dictList.Add(13, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C9, LocalizedStrings.SR.LTL_J, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K, string.Empty));
                        dictList.Add(14, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C10, LocalizedStrings.SR.LTL_J, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K, string.Empty));
                        dictList.Add(15, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S5, LocalizedStrings.SR.LTL_J, string.Empty, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_K, string.Empty));
                        // The sixth group, C11, C12 and S6, uses L and M with K in the fifth
                        // argument, sharing K with the fifth group as the earlier pairs share
                        // theirs.
                        dictList.Add(16, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C11, LocalizedStrings.SR.LTL_L, string.Empty, LocalizedStrings.SR.LTL_M, LocalizedStrings.SR.LTL_K, string.Empty));
                        dictList.Add(17, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C12, LocalizedStrings.SR.LTL_L, string.Empty, LocalizedStrings.SR.LTL_M, LocalizedStrings.SR.LTL_K, string.Empty));
                        dictList.Add(18, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S6, LocalizedStrings.SR.LTL_L, string.Empty, LocalizedStrings.SR.LTL_M, LocalizedStrings.SR.LTL_K, string.Empty));
                        break;
                }
            }
            else
            {
                dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C4, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E));
                dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C5, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C6, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(10, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C7, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(11, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C8, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(12, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_H, LocalizedStrings.SR.LTL_G, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_E));
                dictList.Add(13, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C9, LocalizedStrings.SR.LTL_J, LocalizedStrings.SR.LTL_L, LocalizedStrings.SR.LTL_K, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_M));
                dictList.Add(14, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C10, LocalizedStrings.SR.LTL_J, LocalizedStrings.SR.LTL_L, LocalizedStrings.SR.LTL_K, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_M));
                dictList.Add(15, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S5, LocalizedStrings.SR.LTL_J, LocalizedStrings.SR.LTL_L, LocalizedStrings.SR.LTL_K, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_M));
                dictList.Add(16, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C11, LocalizedStrings.SR.LTL_J, LocalizedStrings.SR.LTL_L, LocalizedStrings.SR.LTL_K, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_M));
                dictList.Add(17, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C12, LocalizedStrings.SR.LTL_J, LocalizedStrings.SR.LTL_L, LocalizedStrings.SR.LTL_K, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_M));
                dictList.Add(18, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S6, LocalizedStrings.SR.LTL_J, LocalizedStrings.SR.LTL_L, LocalizedStrings.SR.LTL_K, LocalizedStrings.SR.LTL_I, LocalizedStrings.SR.LTL_M));
            }
            return dictList;
        }

        // Layout 6
        private Dictionary<int, LiveTankOverallConnection> Layout_7_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            // Layout 6 has two rows with identical contents in every handled mode.
            switch (eHVMode)
            {
                // There is no C2 row, so each phase has two rows and OverallConnections yields six
                // in all.
                case EHVMode.Single:
                case EHVMode.SinglePP:
                    dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                    dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                    break;
                case EHVMode.Dual:
                    dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                    dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_C, string.Empty));
                    break;
            }

            return dictList;
        }

        // Layout 7
        private Dictionary<int, LiveTankOverallConnection> Layout_8_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            if (eHVMode != EHVMode.Dual)
            {
                switch (eHVMode)
                {
                    case EHVMode.Single:
                    case EHVMode.SinglePP:
                        // Rows 1 to 3 are the same in all three modes, with D second and A and B
                        // in the fourth and fifth arguments. Only rows 4 and 5 depend on the mode.
                        dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                        dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                        dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                        // In the single modes these rows use the C and E labels as the only
                        // high-voltage lead; Dual supplies both C and E on every one of these two
                        // rows.
                        dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_C, string.Empty, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                        dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_E, string.Empty, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                        break;
                }
            }
            else
            {
                dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
            }
            return dictList;
        }

        // Layout 8
        private Dictionary<int, LiveTankOverallConnection> Layout_9_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            if (eHVMode != EHVMode.Dual)
            {
                switch (eHVMode)
                {
                    case EHVMode.Single:
                    case EHVMode.SinglePP:
                        // Rows 1 and 2 are the only C rows and are the same in every mode. Rows 3
                        // to 6 carry S1 to S4, and only those rows depend on the mode.
                        dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                        dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                        // In the single modes each row carries one high-voltage lead; Dual pairs A
                        // with B and C with E.
                        dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_A, string.Empty, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                        dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                        dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_C, string.Empty, LocalizedStrings.SR.LTL_A, string.Empty, string.Empty));
                        dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_E, string.Empty, LocalizedStrings.SR.LTL_B, string.Empty, string.Empty));
                        break;
                }
            }
            else
            {
                dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                // In Dual the S rows form two identical pairs: S1 and S2 on A and B with D, and S3
                // and S4 on C and E with A and B.
                dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
            }

            return dictList;
        }

        // Layout 9
        private Dictionary<int, LiveTankOverallConnection> Layout_10_Connections(EHVMode eHVMode)
        {
            Dictionary<int, LiveTankOverallConnection> dictList = new Dictionary<int, LiveTankOverallConnection>();
            // Layout 9 is the only layout with a separate SinglePP table; Single and SinglePP
            // differ only in the third row.
            switch (eHVMode)
            {
                case EHVMode.SinglePP:
                    dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                    dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                    // The LVB_M2 entry here is the D and E labels joined into one string.
                    dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_D + LocalizedStrings.SR.LTL_E, string.Empty));
                    // Rows 4 to 9 each use one lead and at most two further entries, and they
                    // match the Single rows exactly.
                    dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_A, string.Empty, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                    dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_F, string.Empty));
                    dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_B, string.Empty, string.Empty));
                    dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_C, string.Empty, LocalizedStrings.SR.LTL_A, string.Empty, string.Empty));
                    dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S5, LocalizedStrings.SR.LTL_E, string.Empty, LocalizedStrings.SR.LTL_B, string.Empty, string.Empty));
                    dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S6, LocalizedStrings.SR.LTL_G, string.Empty, LocalizedStrings.SR.LTL_F, string.Empty, string.Empty));
                    break;
                case EHVMode.Single:
                    dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                    dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_D, string.Empty, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                    // Single mode splits the terminals that SinglePP combines, putting E in LVB_M2
                    // and D in M3.
                    dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_F, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_D));
                    dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_A, string.Empty, LocalizedStrings.SR.LTL_D, string.Empty, string.Empty));
                    dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_F, string.Empty));
                    dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_B, string.Empty, string.Empty));
                    dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_C, string.Empty, LocalizedStrings.SR.LTL_A, string.Empty, string.Empty));
                    dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S5, LocalizedStrings.SR.LTL_E, string.Empty, LocalizedStrings.SR.LTL_B, string.Empty, string.Empty));
                    dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S6, LocalizedStrings.SR.LTL_G, string.Empty, LocalizedStrings.SR.LTL_F, string.Empty, string.Empty));
                    break;
                case EHVMode.Dual:
                    // In Dual, C3 joins C1 and C2 on the same D, B, A and F entries, whereas in
                    // the single modes C3 has its own. S1 and S2 leave the fourth argument empty.
                    dictList.Add(1, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C1, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_F, string.Empty));
                    dictList.Add(2, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C2, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_F, string.Empty));
                    dictList.Add(3, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_C3, LocalizedStrings.SR.LTL_D, LocalizedStrings.SR.LTL_B, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_F, string.Empty));
                    dictList.Add(4, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S1, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_F, string.Empty));
                    dictList.Add(5, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S2, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty, LocalizedStrings.SR.LTL_F, string.Empty));
                    // S3 swaps the places of B and F compared with S1 and S2. S4 and S5 form an
                    // identical pair on C and E with A and B.
                    dictList.Add(6, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S3, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_F, string.Empty, LocalizedStrings.SR.LTL_B, string.Empty));
                    dictList.Add(7, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S4, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                    dictList.Add(8, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S5, LocalizedStrings.SR.LTL_C, LocalizedStrings.SR.LTL_E, LocalizedStrings.SR.LTL_A, LocalizedStrings.SR.LTL_B, string.Empty));
                    // S6 is the same in all three modes, using G with F only.
                    dictList.Add(9, new LiveTankOverallConnection(LocalizedStrings.SR.LTL_S6, LocalizedStrings.SR.LTL_G, string.Empty, LocalizedStrings.SR.LTL_F, string.Empty, string.Empty));
                    break;
            }
            return dictList;
        }
        #endregion

        /// <summary>
        /// Create the dictionary of phase to Circuit Descriptions for current transformer
        /// </summary>
        private void InitCTCircuits()
        {
            // One description set is built per high-voltage mode so GetCTCircuitDescriptions can
            // pick one without rebuilding it.
            m_eM4100_CTCircuits = CircuitFactory.GetCurrentTransformerOverallCircuitDescriptions(EHVMode.SinglePP, true);
            // The SinglePP set is stored in m_eM4100_CTCircuits, Single in m_eSingleM7_CTCircuits
            // and Dual in m_eDualM7_CTCircuits. GetCTCircuitDescriptions maps the modes back the
            // same way.
            m_eSingleM7_CTCircuits = CircuitFactory.GetCurrentTransformerOverallCircuitDescriptions(EHVMode.Single, true);
            m_eDualM7_CTCircuits = CircuitFactory.GetCurrentTransformerOverallCircuitDescriptions(EHVMode.Dual, true);
        }

        /// <summary>
        /// Gets a circuit descriptions for overall current transformer tests the length of the rows in the control
        /// depends on the mode
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <returns></returns>
        public ECircuitDescription[] GetCTCircuitDescriptions(EHVMode eHVMode)
        {
            // Each call returns a fresh array from the stored set, so callers may change it
            // without altering the stored descriptions.
            switch (eHVMode)
            {
                // Each case reads an array filled once in the constructor. Every instance can
                // answer, including one created by XmlSerializer through the parameterless
                // constructor and the one Copy creates.
                case EHVMode.Dual:
                    return CircuitFactory.Replicate(m_eDualM7_CTCircuits, 1);
                case EHVMode.Single:
                    return CircuitFactory.Replicate(m_eSingleM7_CTCircuits, 1);
                case EHVMode.SinglePP:
                    return CircuitFactory.Replicate(m_eM4100_CTCircuits, 1);
            }
            // Any other mode gives null, which callers must handle.
            return null;
        }

        /// <summary>
        /// These arrays are filled only by InitCTCircuits. As private fields they are not written
        /// by XmlSerializer, and the constructor rebuilds them whenever a breaker is created,
        /// loaded or copied.
        /// </summary>
        private ECircuitDescription[] m_eM4100_CTCircuits;
        private ECircuitDescription[] m_eSingleM7_CTCircuits;
        private ECircuitDescription[] m_eDualM7_CTCircuits;
    }
}
