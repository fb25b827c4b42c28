/*
 * Models a coupling capacitor apparatus that holds overall, alternate and supplemental overall
 * test lists along with ratio tests, cap windings and connections, all exposed as XML-serialized
 * properties. BuildOverallTest turns a chosen capacitor arrangement into one overall test per
 * entry of a shared static kV table, adds a single 10 kV alternate test, and adds two supplemental
 * tests for arrangements at or above FIG7_SEVEN. The twelve kV tables are static lists filled by
 * the first constructor call, so every instance reads the same data. Three connection methods
 * return four localized terminal labels per test row, indexed by ECapConnections. Their integer
 * keys match each test's position in its list. Copy builds a fresh instance and replaces each
 * collection with a copy made against the target model.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class for Coupling Capacitor apparatus.
    /// </summary>
    public class CouplingCapacitor : Apparatus, ICopyApparatus<CouplingCapacitor>
    {
        /// <summary>
        /// These limits equal the lengths of the insulation default arrays further down: seven
        /// overall defaults (the longest kV tables, for FIG6_SIX and FIG12_TWELVE, also have seven
        /// entries), one alternate default and two supplemental defaults. BuildOverallTest reads
        /// those arrays by row index.
        /// </summary>
        const int MAX_OVERALL_TESTROWCOUNT = 7;
        const int MAX_ALTERNATE_TESTROWCOUNT = 1;
        const int MAX_SUPPLEMENTAL_TESTROWCOUNT = 2;

        /// <summary>
        /// Field initializers give each instance empty, non-null collections and objects, so the
        /// properties can be read or serialized before any tests are built.
        /// </summary>
        private List<ObsaroRatioTest> m_cObsaroRatioTest = new List<ObsaroRatioTest>();
        private List<CouplingCapacitorOverallTest> m_cOverallTest = new List<CouplingCapacitorOverallTest>();
        private List<CouplingCapacitorOverallTest> m_cSuppOverallTest = new List<CouplingCapacitorOverallTest>();
        private List<CouplingCapacitorOverallTest> m_cAltOverallTest = new List<CouplingCapacitorOverallTest>();
        private ObsaroRatioCapWindings m_oCapWindings = new ObsaroRatioCapWindings();
        private ObsaroRatioConnections m_oDRConnections = new ObsaroRatioConnections();

        /// <summary>
        /// The turns-ratio members assigned below are not declared in this class, so they come from
        /// Apparatus. Creating them here gives each coupling capacitor empty turns-ratio data.
        /// InitArrangements then fills the shared kV tables. GetArrangement and BuildOverallTest
        /// are instance methods, so at least one constructor has run before either can read those
        /// tables.
        /// </summary>
        public CouplingCapacitor()
        {
            m_cTurnsRatioTests = new List<TurnsRatioTest>();
            m_oTurnsRatioConnections = new TurnsRatioConnections();
            m_oTurnsRatioNameplate = new TurnsRatioNameplate();

            InitArrangements();
        }

        /// <summary>
        /// Starts from a fresh instance whose constructor has already created empty collections,
        /// then replaces each collection with a copy made against oModel. bIncludeResults is passed
        /// to every copy call that takes it. DRConnections and TurnsRatioConnections are copied
        /// with the model alone.
        /// </summary>
        public CouplingCapacitor Copy(DataModel oModel, bool bIncludeResults)
        {
            CouplingCapacitor c = new CouplingCapacitor();

            // The collection assignments below run after this call, so for those properties the
            // values assigned here are what c ends with.
            CopyApparatus(c, oModel, bIncludeResults);

            // The overall, alternate and supplemental lists are copied as they stand rather than
            // rebuilt from an arrangement table, so edited kV values, LineIds and insulations
            // carry over.
            c.OverallTest = DataModel.CopyApparatusList(this.OverallTest, oModel, bIncludeResults);
            c.AlternateOverallTest = DataModel.CopyApparatusList(AlternateOverallTest, oModel, bIncludeResults);
            c.SupplementalOverallTest = DataModel.CopyApparatusList(SupplementalOverallTest, oModel, bIncludeResults);
            c.DRCapWindings = DRCapWindings.Copy(oModel, bIncludeResults);

            c.ObsaroRatioTest = DataModel.CopyApparatusList(this.ObsaroRatioTest, oModel, bIncludeResults);
            c.DRConnections = this.DRConnections.Copy(oModel);

            //Temporarily Added code to fix the case where some ratio tests exist without settings
            c.TurnsRatioConnections = this.TurnsRatioConnections.Copy(oModel);
            c.TurnsRatioNameplate = this.TurnsRatioNameplate.Copy(oModel, bIncludeResults);
            c.TurnsRatioTests = DataModel.CopyApparatusList(TurnsRatioTests, oModel, bIncludeResults);

            return c;
        }

        /// <summary>
        /// The setter replaces the list reference rather than its contents, so a list obtained
        /// earlier from the getter no longer belongs to this object after a set. Copy uses this
        /// setter, and the setters of the other collections, to install its copied lists.
        /// </summary>
        [System.Xml.Serialization.XmlArray("obsaro-ratio-test-set")]
        [System.Xml.Serialization.XmlArrayItem("obsaro-ratio-test")]
        public List<ObsaroRatioTest> ObsaroRatioTest
        {
            get { return m_cObsaroRatioTest; }
            set { m_cObsaroRatioTest = value; }
        }

        [System.Xml.Serialization.XmlElement("obsaro-ratio-cap-windings")]
        public ObsaroRatioCapWindings DRCapWindings
        {
            get { return m_oCapWindings; }
            set { m_oCapWindings = value; }
        }

        [System.Xml.Serialization.XmlElement("obsaro-ratio-connections")]
        public ObsaroRatioConnections DRConnections
        {
            get { return m_oDRConnections; }
            set { m_oDRConnections = value; }
        }

        /// <summary>
        /// BuildOverallTest clears and refills this same list object. Its order defines LineId ("1"
        /// for the first entry) and lines up with OverallConnections, where key 0 describes the
        /// first entry.
        /// </summary>
        [System.Xml.Serialization.XmlArray("overall-test-set")]
        [System.Xml.Serialization.XmlArrayItem("overall-test")]
        public List<CouplingCapacitorOverallTest> OverallTest
        {
            get { return m_cOverallTest; }
            set { m_cOverallTest = value; }
        }

        /// <summary>
        /// Empty unless the last build used an arrangement at or above FIG7_SEVEN. In that case it
        /// holds two entries, whose labels come from OverallSupplementalConnections.
        /// </summary>
        [System.Xml.Serialization.XmlArray("supplemental-overall-test-set")]
        [System.Xml.Serialization.XmlArrayItem("supplemental-overall-test")]
        public List<CouplingCapacitorOverallTest> SupplementalOverallTest
        {
            get { return m_cSuppOverallTest; }
            set { m_cSuppOverallTest = value; }
        }

        /// <summary>
        /// After a build that reaches the alternate step it holds one 10 kV test, described by the
        /// single row from OverallAlternateConnections.
        /// </summary>
        [System.Xml.Serialization.XmlArray("alternate-overall-test-set")]
        [System.Xml.Serialization.XmlArrayItem("alternate-overall-test")]
        public List<CouplingCapacitorOverallTest> AlternateOverallTest
        {
            get { return m_cAltOverallTest; }
            set { m_cAltOverallTest = value; }

        }


        /// <summary>
        /// Runs the base setup first, then builds the overall tests for FIG1_ONE whatever
        /// arrangement the nameplate names. Right after this call OverallTest holds two tests (2 kV
        /// and 10 kV), AlternateOverallTest one and SupplementalOverallTest none. BuildOverallTest
        /// must be called with the real arrangement for the lists to match it.
        /// </summary>
        public override void InitializeTestLists()
        {
            base.InitializeTestLists();

            BuildOverallTest();
        }

        /// <summary>
        ///  Builds the Overall test set to the default configuration
        /// </summary>
        public void BuildOverallTest()
        {
            // FIG1_ONE's table is [2, 10], giving overall tests with LineIds "1" and "2" and no
            // supplemental tests.
            BuildOverallTest(ECapArrangement.FIG1_ONE);
        }


        /// <summary>
        /// Builds the overall test based off the Cap Arrangement that has been selected.
        /// </summary>
        /// <param name="eArrangement">The selected cap arrangement</param>
        public void BuildOverallTest(ECapArrangement eArrangement)
        {
            // Rebuilds the three test lists from scratch. Example, FIG8_EIGHT: the table [5, 10,
            // 10] gives overall tests "1" at 5 kV with C2_CAR_POT, "2" at 10 kV with C1_1_B1_POT
            // and "3" at 10 kV with C1_2_B2_B1. It then adds one alternate test at 10 kV with
            // C2_SER_C1_1, and supplemental tests "1" at 2 kV with CAR_BUSH and "2" at 5 kV with
            // POT_BUSH.
            List<CapacitorArrangement> cCapArrange = null;
            CouplingCapacitorOverallTest oOvr = new CouplingCapacitorOverallTest();

            // Clearing first makes a rebuild replace earlier tests, including any data they held,
            // rather than append to them. If the try block then fails, the lists end empty or hold
            // only the rows added before the failure.
            OverallTest.Clear();
            AlternateOverallTest.Clear();
            SupplementalOverallTest.Clear();

            try
            {

                // The dictionary indexer throws KeyNotFoundException for an ECapArrangement value
                // that has no table. The catch below turns that into a log entry, with all three
                // lists left empty.
                cCapArrange = GetArrangement(eArrangement);

                if (cCapArrange != null)
                {
                    // x indexes both the kV table and CouplingCapacitorOverallInsulationDefs, so a
                    // table longer than the seven insulation defaults would throw
                    // IndexOutOfRangeException. The rows after it, the alternate test and the
                    // supplemental tests would then be skipped.
                    for (int x = 0; x < cCapArrange.Count; x++)
                    {
                        // Each row gets its own object. LineId is the 1-based text of x ("1" for x
                        // = 0, "7" for x = 6), while the connection dictionaries key the same row
                        // by the 0-based x.
                        oOvr = new CouplingCapacitorOverallTest();

                        // set the Test kV for the instrument
                        oOvr.RequestedTestkV = cCapArrange[x].TestkV;

                        //Set LineIds
                        oOvr.LineId = (x + 1).ToString();

                        //Set Insulation
                        oOvr.Insulation = CouplingCapacitorOverallInsulationDefs[x];

                        this.OverallTest.Add(oOvr);
                    }
                }

                //Build Alternate Test
                oOvr = new CouplingCapacitorOverallTest();
                // The alternate test does not depend on the arrangement table: it uses 10 kV,
                // LineId "1" and the sole alternate insulation default.
                oOvr.RequestedTestkV = 10;
                oOvr.LineId = (1).ToString();
                oOvr.Insulation = CouplingCapacitorAlternateInsulationDefs[0];
                AlternateOverallTest.Add(oOvr);

                // Relies on the enum's numeric order. OverallSupplementalConnections uses the
                // complementary check (below FIG7_SEVEN it returns nothing), so supplemental tests
                // and their connection rows appear for the same arrangements.
                if (eArrangement >= ECapArrangement.FIG7_SEVEN)
                {
                    //Build Supplemental 1
                    oOvr = new CouplingCapacitorOverallTest();
                    // Supplemental entries use fixed voltages, 2 kV then 5 kV, with insulation
                    // defaults 0 and 1 in that order. They pair with rows 0 and 1 of
                    // OverallSupplementalConnections.
                    oOvr.RequestedTestkV = 2;
                    oOvr.LineId = (1).ToString();
                    oOvr.Insulation = CouplingCapacitorSupplementalInsulationDefs[0];
                    SupplementalOverallTest.Add(oOvr);

                    //Build Supplemental 2
                    oOvr = new CouplingCapacitorOverallTest();
                    oOvr.RequestedTestkV = 5;
                    oOvr.LineId = (2).ToString();
                    oOvr.Insulation = CouplingCapacitorSupplementalInsulationDefs[1];
                    SupplementalOverallTest.Add(oOvr);
                }
            }
            catch (Exception oEx)
            {
                // The exception is not rethrown, so callers learn of a failure only through the
                // log and the emptied or partial lists. The same message text is logged for any
                // exception raised in the try block.
                DataModel.s_oLog.Error("CouplingCapacitor.BuildOverallTest: Unable to find arrangement: " + eArrangement.ToString() + " " + oEx.Message);
            }
        }

        /// <summary>
        /// Returns the shared static list itself, not a copy, so adding to or removing from it
        /// changes the table for every instance and for every later build. An arrangement without a
        /// table throws KeyNotFoundException here, which BuildOverallTest catches but direct
        /// callers must handle.
        /// </summary>
        public List<CapacitorArrangement> GetArrangement(ECapArrangement eArrangement)
        {
            return cAllArrangements[eArrangement];
        }

        /// <summary>
        /// This is the number of overall tests the arrangement yields: 2 for FIG1_ONE and
        /// FIG7_SEVEN, 7 for FIG6_SIX and FIG12_TWELVE. Like GetArrangement, it throws
        /// KeyNotFoundException for an arrangement without a table.
        /// </summary>
        public int GetArrangementCount(ECapArrangement eArrangement)
        {
            return cAllArrangements[eArrangement].Count;
        }

        /// <summary>
        /// List of tests that all use the 2kv and 10kv tests.
        /// </summary>
        private static List<CapacitorArrangement> cArrangement1 = new List<CapacitorArrangement>();
        /// <summary>
        /// All twelve tables are static, so one set is shared by every instance. They start empty
        /// and are filled by InitArrangements on the first construction.
        /// </summary>
        private static List<CapacitorArrangement> cArrangement2 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement3 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement4 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement5 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement6 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement7 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement8 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement9 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement10 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement11 = new List<CapacitorArrangement>();
        private static List<CapacitorArrangement> cArrangement12 = new List<CapacitorArrangement>();

        /// <summary>
        /// Static field initializers run in textual order, so the twelve lists above already exist
        /// when this dictionary is built, and it stores references to them. Filling the lists later
        /// through InitArrangements is therefore visible through the dictionary. Placing this
        /// declaration above the lists would store null values instead.
        /// </summary>
        private static Dictionary<ECapArrangement, List<CapacitorArrangement>> cAllArrangements = 
            new Dictionary<ECapArrangement, List<CapacitorArrangement>>
        {
            {ECapArrangement.FIG1_ONE, cArrangement1},
            {ECapArrangement.FIG2_TWO, cArrangement2},
            {ECapArrangement.FIG3_THREE, cArrangement3},
            {ECapArrangement.FIG4_FOUR, cArrangement4},
            {ECapArrangement.FIG5_FIVE, cArrangement5},
            {ECapArrangement.FIG6_SIX, cArrangement6},
            {ECapArrangement.FIG7_SEVEN, cArrangement7},
            {ECapArrangement.FIG8_EIGHT, cArrangement8},
            {ECapArrangement.FIG9_NINE, cArrangement9},
            {ECapArrangement.FIG10_TEN, cArrangement10},
            {ECapArrangement.FIG11_ELEVEN, cArrangement11},
            {ECapArrangement.FIG12_TWELVE, cArrangement12}
        };

        /// <summary>
        /// Default values for the insulation types
        /// </summary>
        public static EInsulation[] CouplingCapacitorOverallInsulationDefs = new EInsulation[] {
            EInsulation.C2_CAR_POT,
            EInsulation.C1_1_B1_POT,
            EInsulation.C1_2_B2_B1,
            EInsulation.C1_3_B3_B2,
            EInsulation.C1_4_B4_B3,
            EInsulation.C1_5_B5_B4,
            EInsulation.C1_6_B6_B5
        };

        /// <summary>
        /// The overall defaults above are read by row index: row 0 gets C2_CAR_POT, row 1
        /// C1_1_B1_POT, up to row 6 with C1_6_B6_B5. This alternate array is read only at index 0.
        /// All three defaults arrays are public static and mutable, so changing an element affects
        /// every later build on any instance.
        /// </summary>
        public static EInsulation[] CouplingCapacitorAlternateInsulationDefs = new EInsulation[] {
            EInsulation.C2_SER_C1_1
        };

        /// <summary>
        /// Index 0 goes to the 2 kV supplemental test and index 1 to the 5 kV one, the same order
        /// as the two rows of OverallSupplementalConnections.
        /// </summary>
        public static EInsulation[] CouplingCapacitorSupplementalInsulationDefs = new EInsulation[] {
            EInsulation.CAR_BUSH,
            EInsulation.POT_BUSH
        };

        /// <summary>
        /// Fills all twelve tables only while cArrangement1 is empty, using that one list as the
        /// marker for the whole set. Each InitArrangementN clears its list before adding, so a
        /// repeated run rebuilds the entries rather than duplicating them.
        /// </summary>
        private void InitArrangements()
        {
            if(cArrangement1.Count == 0)
            {
                InitArrangement1();
                InitArrangement2();
                InitArrangement3();
                InitArrangement4();
                InitArrangement5();
                InitArrangement6();
                InitArrangement7();
                InitArrangement8();
                InitArrangement9();
                InitArrangement10();
                InitArrangement11();
                InitArrangement12();
            }
        }

        /// <summary>
        /// FIG1_ONE to FIG6_SIX share one pattern: a first test at 2 kV followed by N tests at 10
        /// kV, with N running from 1 for FIG1_ONE to 6 for FIG6_SIX. Their tables therefore hold 2
        /// to 7 entries, one more than the figure's position in the series.
        /// </summary>
        private void InitArrangement1()
        {
            cArrangement1.Clear();
            cArrangement1.Add(new CapacitorArrangement(2d));
            cArrangement1.Add(new CapacitorArrangement(10d));
        }

        private void InitArrangement2()
        {
            cArrangement2.Clear();
            cArrangement2.Add(new CapacitorArrangement(2d));
            cArrangement2.Add(new CapacitorArrangement(10d));
            cArrangement2.Add(new CapacitorArrangement(10d));
        }

        private void InitArrangement3()
        {
            cArrangement3.Clear();
            cArrangement3.Add(new CapacitorArrangement(2d));
            cArrangement3.Add(new CapacitorArrangement(10d));
            cArrangement3.Add(new CapacitorArrangement(10d));
            cArrangement3.Add(new CapacitorArrangement(10d));
        }

        private void InitArrangement4()
        {
            cArrangement4.Clear();
            cArrangement4.Add(new CapacitorArrangement(2d));
            cArrangement4.Add(new CapacitorArrangement(10d));
            cArrangement4.Add(new CapacitorArrangement(10d));
            cArrangement4.Add(new CapacitorArrangement(10d));
            cArrangement4.Add(new CapacitorArrangement(10d));
        }

        private void InitArrangement5()
        {
            cArrangement5.Clear();
            cArrangement5.Add(new CapacitorArrangement(2d));
            cArrangement5.Add(new CapacitorArrangement(10d));
            cArrangement5.Add(new CapacitorArrangement(10d));
            cArrangement5.Add(new CapacitorArrangement(10d));
            cArrangement5.Add(new CapacitorArrangement(10d));
            cArrangement5.Add(new CapacitorArrangement(10d));
        }

        private void InitArrangement6()
        {
            cArrangement6.Clear();
            cArrangement6.Add(new CapacitorArrangement(2d));
            cArrangement6.Add(new CapacitorArrangement(10d));
            cArrangement6.Add(new CapacitorArrangement(10d));
            cArrangement6.Add(new CapacitorArrangement(10d));
            cArrangement6.Add(new CapacitorArrangement(10d));
            cArrangement6.Add(new CapacitorArrangement(10d));
            cArrangement6.Add(new CapacitorArrangement(10d));
        }

        /// <summary>
        /// FIG7_SEVEN to FIG12_TWELVE grow the same way but start at 5 kV. This table, [5, 5], is
        /// the only one with no 10 kV entry, so both overall tests for FIG7_SEVEN run at 5 kV.
        /// </summary>
        private void InitArrangement7()
        {
            cArrangement7.Clear();
            cArrangement7.Add(new CapacitorArrangement(5d));
            cArrangement7.Add(new CapacitorArrangement(5d));
        }

        private void InitArrangement8()
        {
            cArrangement8.Clear();
            cArrangement8.Add(new CapacitorArrangement(5d));
            cArrangement8.Add(new CapacitorArrangement(10d));
            cArrangement8.Add(new CapacitorArrangement(10d));
        }

        private void InitArrangement9()
        {
            cArrangement9.Clear();
            cArrangement9.Add(new CapacitorArrangement(5d));
            cArrangement9.Add(new CapacitorArrangement(10d));
            cArrangement9.Add(new CapacitorArrangement(10d));
            cArrangement9.Add(new CapacitorArrangement(10d));
        }

        private void InitArrangement10()
        {
            cArrangement10.Clear();
            cArrangement10.Add(new CapacitorArrangement(5d));
            cArrangement10.Add(new CapacitorArrangement(10d));
            cArrangement10.Add(new CapacitorArrangement(10d));
            cArrangement10.Add(new CapacitorArrangement(10d));
            cArrangement10.Add(new CapacitorArrangement(10d));
        }

        private void InitArrangement11()
        {
            cArrangement11.Clear();
            cArrangement11.Add(new CapacitorArrangement(5d));
            cArrangement11.Add(new CapacitorArrangement(10d));
            cArrangement11.Add(new CapacitorArrangement(10d));
            cArrangement11.Add(new CapacitorArrangement(10d));
            cArrangement11.Add(new CapacitorArrangement(10d));
            cArrangement11.Add(new CapacitorArrangement(10d));
        }

        /// <summary>
        /// The largest table in the second group: 5 kV then six 10 kV entries, seven in total. That
        /// matches the seven overall insulation defaults and the seven connection rows (keys 0 to
        /// 6) that OverallConnections builds for FIG12_TWELVE.
        /// </summary>
        private void InitArrangement12()
        {
            cArrangement12.Clear();
            cArrangement12.Add(new CapacitorArrangement(5d));
            cArrangement12.Add(new CapacitorArrangement(10d));
            cArrangement12.Add(new CapacitorArrangement(10d));
            cArrangement12.Add(new CapacitorArrangement(10d));
            cArrangement12.Add(new CapacitorArrangement(10d));
            cArrangement12.Add(new CapacitorArrangement(10d));
            cArrangement12.Add(new CapacitorArrangement(10d));
        }

        /// <summary>
        /// Returns the collection of cable connections based off the passed in nameplate and InstrumentType.
        /// 
        /// Key = LineID
        /// Value = String Array [HVL][GROUND][SMART SLEEVE][GUARD]
        /// </summary>
        /// <param name="oNP"></param>
        /// <returns></returns>
        public Dictionary<int, string[]> OverallConnections(CouplingCapacitorNameplate oNP, EHVMode oInstrumentType)
        {
            // Each case adds keys 0 to N-1, where N is the length of that arrangement's kV table,
            // so key k describes OverallTest row k (LineId k+1). An arrangement with no case
            // returns an empty dictionary. A null oNP throws NullReferenceException at the switch.
            string[] cConArray = null;
            Dictionary<int, string[]> cOverall = new Dictionary<int, string[]>();

            switch (oNP.CapArrangement)
            {
                case ECapArrangement.FIG1_ONE:
                    // Size 4 requires each ECapConnections value used as an index to cast to 0
                    // through 3. In every row of this method G is set to Unused.
                    cConArray = new string[4];
                    // For FIG1_ONE to FIG6_SIX, row 0 puts Car on CAPH with CAPL on Bottom and SS
                    // unused. From row 1 on, CAPL steps Bottom, Second, Third, Fourth and so on,
                    // one step per row.
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(0, cConArray);


                    // A new array is created for every row before Add. Reusing one array would
                    // leave every key pointing at the same object, showing the last row's labels
                    // for all of them.
                    cConArray = new string[4];
                    // CCOverall_Top is used as a composite format string with the terminal label
                    // as argument {0}. A placeholder above {0} in that resource would make
                    // string.Format throw FormatException.
                    cConArray[(int)ECapConnections.CAPH] = string.Format(LocalizedStrings.SR.CCOverall_Top, LocalizedStrings.SR.CCOverall_B1);
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;                    
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(1, cConArray);

                    break;

                case ECapArrangement.FIG2_TWO:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    // Only FIG1_ONE and FIG2_TWO wrap a terminal label in CCOverall_Top. From
                    // FIG3_THREE on, the SS slot holds the plain terminal label.
                    cConArray[(int)ECapConnections.SS] = string.Format(LocalizedStrings.SR.CCOverall_Top, LocalizedStrings.SR.CCOverall_B2);
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(1, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = string.Format(LocalizedStrings.SR.CCOverall_Top, LocalizedStrings.SR.CCOverall_B2);
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Second;

                    cOverall.Add(2, cConArray);

                    break;

                // In FIG3_THREE, row 1 has B1 on CAPH and B2 on SS. Rows 2 and 3 swap those two
                // terminals and differ from each other only in CAPL (Second, then Third).
                case ECapArrangement.FIG3_THREE:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(1, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Second;

                    cOverall.Add(2, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Third;

                    cOverall.Add(3, cConArray);

                    break;

                // From here on, rows come in pairs that share the same CAPH and SS terminals and
                // differ only in CAPL. For FIG4_FOUR: B1/B2 for rows 1 and 2, then B3/B2 for rows
                // 3 and 4.
                case ECapArrangement.FIG4_FOUR:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(1, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Second;

                    cOverall.Add(2, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Third;

                    cOverall.Add(3, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Fourth;

                    cOverall.Add(4, cConArray);
                    break;

                // For FIG5_FIVE, the CAPH/SS pairs are B1/B2 for rows 1 and 2, B3/B2 for row 3,
                // and B4/B3 for rows 4 and 5. CAPL runs from Bottom up to Fifth.
                case ECapArrangement.FIG5_FIVE:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(1, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Second;

                    cOverall.Add(2, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Third;

                    cOverall.Add(3, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Fourth;

                    cOverall.Add(4, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Fifth;

                    cOverall.Add(5, cConArray);
                    break;

                // For FIG6_SIX the pairs are B1/B2 for rows 1 and 2, B3/B2 for row 3, B3/B4 for
                // row 4, and B5/B4 for rows 5 and 6. That gives seven rows, keys 0 to 6, with CAPL
                // ending at Sixth.
                case ECapArrangement.FIG6_SIX:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;

                    cOverall.Add(1, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Second;

                    cOverall.Add(2, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Third;

                    cOverall.Add(3, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Fourth;

                    cOverall.Add(4, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B5;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Fifth;

                    cOverall.Add(5, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B5;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Sixth;

                    cOverall.Add(6, cConArray);
                    break;

                // For FIG7_SEVEN to FIG12_TWELVE, row 0 puts Pot on CAPH and Car on SS, and CAPL
                // is None on every row. OverallAlternateConnections uses the same None label for
                // these arrangements. Here both rows carry identical labels, so the two 5 kV tests
                // differ only in their position and insulation default.
                case ECapArrangement.FIG7_SEVEN:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(0, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(1, cConArray);

                    break;

                // For FIG8_EIGHT, rows 1 and 2 are identical, with B1 on CAPH and Pot on SS,
                // matching the two 10 kV entries of its table.
                case ECapArrangement.FIG8_EIGHT:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(1, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(2, cConArray);

                    break;

                // For FIG9_NINE, row 1 pairs B1 with Pot, row 2 has B1 on CAPH with B2 on SS, and
                // row 3 swaps them to B2 on CAPH with B1 on SS.
                case ECapArrangement.FIG9_NINE:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(1, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(2, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(3, cConArray);

                    break;

                // For FIG10_TEN, row 1 is B1/Pot and row 2 is B1/B2, then rows 3 and 4 both put B3
                // on CAPH and B2 on SS, giving five rows in all.
                case ECapArrangement.FIG10_TEN:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(1, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(2, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(3, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(4, cConArray);

                    break;

                // For FIG11_ELEVEN, the rows after row 0 are B1/Pot, B1/B2, B3/B2, then B4/B3
                // twice, six rows matching its six-entry kV table.
                case ECapArrangement.FIG11_ELEVEN:
                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(0, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(1, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(2, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(3, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(4, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(5, cConArray);

                    break;

                // For FIG12_TWELVE, the rows after row 0 are B1/Pot, B1/B2, B3/B2, B4/B3, then
                // B5/B4 twice, seven rows matching its seven-entry kV table.
                case ECapArrangement.FIG12_TWELVE:

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(0, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Pot;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(1, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(2, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B2;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(3, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B3;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(4, cConArray);


                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B5;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(5, cConArray);

                    cConArray = new string[4];
                    cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B5;
                    cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_B4;
                    cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
                    cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

                    cOverall.Add(6, cConArray);

                    break;
            }

            // Keys are inserted in ascending order with no gaps. A repeated key within one case
            // would make Dictionary.Add throw ArgumentException.
            return cOverall;
        }

        /// <summary>
        /// Returns one row under key 0 for the single alternate test: B1 on CAPH, Car on SS and G
        /// unused. CAPL is Bottom or None depending on FIG6_SIX in enum order, the same split that
        /// gives the FIG1_ONE to FIG6_SIX rows in OverallConnections a Bottom or numbered lead. It
        /// returns a row for any arrangement value. A null oNP throws NullReferenceException at the
        /// comparison.
        /// </summary>
        public Dictionary<int, string[]> OverallAlternateConnections(CouplingCapacitorNameplate oNP)
        {
            Dictionary<int, string[]> cOverall = new Dictionary<int, string[]>();

            string[] cConArray = new string[4];
            cConArray[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_B1;
            cConArray[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
            cConArray[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_Unused;
            if(oNP.CapArrangement <= ECapArrangement.FIG6_SIX)
            {
                cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_Bottom;
            }
            else
            {
                cConArray[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;
            }

            cOverall.Add(0, cConArray);

            return cOverall;
        }

        /// <summary>
        /// Returns an empty dictionary below FIG7_SEVEN, matching BuildOverallTest, which adds no
        /// supplemental tests there. Otherwise it returns two rows: key 0 for the 2 kV CAR_BUSH
        /// test and key 1 for the 5 kV POT_BUSH test.
        /// </summary>
        public Dictionary<int, string[]> OverallSupplementalConnections(CouplingCapacitorNameplate oNP)
        {
            Dictionary<int, string[]> cOverall = new Dictionary<int, string[]>();

            if(oNP.CapArrangement < ECapArrangement.FIG7_SEVEN)
            {
                return cOverall;
            }

            // The two rows swap Car and Pot between CAPH and SS. They are the only rows here that
            // put a terminal label, B1, on G rather than Unused.
            string[] cConArray1 = new string[4];
            cConArray1[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Car;
            cConArray1[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Pot;
            cConArray1[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_B1;
            cConArray1[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

            cOverall.Add(0, cConArray1);


            string[] cConArray2 = new string[4];
            cConArray2[(int)ECapConnections.CAPH] = LocalizedStrings.SR.CCOverall_Pot;
            cConArray2[(int)ECapConnections.SS] = LocalizedStrings.SR.CCOverall_Car;
            cConArray2[(int)ECapConnections.G] = LocalizedStrings.SR.CCOverall_B1;
            cConArray2[(int)ECapConnections.CAPL] = LocalizedStrings.SR.CCOverall_None;

            cOverall.Add(1, cConArray2);

            return cOverall;

        }
    }
}
