/*
 * Models a potential transformer's test data on top of InstrumentTransformer: an overall test
 * list, a supplemental row list and a gas space test, plus fixed row templates, per-row mode lists
 * and per-row connection labels. InitializeTestLists fills the rows by appending numbered entries.
 * The ENumSecondaries overload of the supplemental builder instead clears the list and rebuilds it
 * with 3, 4 or 5 rows. The connection tables use the same 1-based row numbers, and each has as
 * many keys as the six overall rows plus the supplemental row count for that number of
 * secondaries. Copy rebuilds a new instance and copies each owned test through the shared
 * DataModel helpers.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System;

using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Defines a potential transformer apparatus, which is a child of InstrumentTransformer.
    /// </summary>
    public class PotentialTransformer : InstrumentTransformer
    {
        #region Fields

        // (Maximum) number of rows present in overall test.
        public const int OverallTestCount = 6;

        // (Maximum) number of rows present in supplemental tests.
        public const int SupplementalTestCount = 5;

        // (Maximum) number of rows present in low voltage TTR tests.
        public const int LVTTRStaticTestCount = 2;

        // Holds all test object for overall tests, measures voltage, current, watts, etc.
        private List<PotentialTransformerOverallTest> m_cPTOverallTest =
            new List<PotentialTransformerOverallTest>();

        // Holds all supplemental rows, currently 4 for the 2-secondary transformer.
        private List<PotentialTransformerOverallTest> m_cSupplementalTestRows =
            new List<PotentialTransformerOverallTest>();

        // Holds the single gas space test performed on this potential transformer.
        private GasSpaceTest m_oGasSpaceTest = new GasSpaceTest();

        #endregion

        #region Properties

        /// <summary>
        /// Serialized as an overall-test-set of overall-test items; the getter hands out the live
        /// list, so BuildPotentialTransformerOverallList and any caller adding rows change this
        /// instance directly.
        /// </summary>
        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<PotentialTransformerOverallTest> PTOverallTests
        {
            get { return m_cPTOverallTest; }
            set { m_cPTOverallTest = value; }
        }

        /// <summary>
        /// Its row count depends on which builder ran last: the parameterless one appends
        /// SupplementalTestCount (5) rows, while the ENumSecondaries overload replaces the contents
        /// with 3, 4 or 5 rows.
        /// </summary>
        [XmlArray("supplemental-overall-test-set")]
        [XmlArrayItem("supplemental-overall-test")]
        public List<PotentialTransformerOverallTest> SupplementalTestRows
        {
            get { return m_cSupplementalTestRows; }
            set { m_cSupplementalTestRows = value; }
        }

        /// <summary>
        /// A single gas space element rather than a list; Copy calls its Copy directly, so it must
        /// not be null when an instance is copied.
        /// </summary>
        [XmlElement("gas-space")]
        public GasSpaceTest GasSpaceTest
        {
            get { return m_oGasSpaceTest; }
            set { m_oGasSpaceTest = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the PotentialTransformer class.
        /// </summary>
        public PotentialTransformer()
        {
            // Starts the inherited M7 bushing test list empty; no test rows are built here, only
            // by InitializeTestLists or the individual builders.
            m_cM7BushingTests = new List<M7BushingTestGroup>();
            // Circuit tables are loaded at construction, so every instance, including the blank
            // one Copy creates, has them before any row list is built.
            InitCircuits();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a separate transformer whose lists are element copies made through
        /// DataModel.CopyApparatusList, with bIncludeResults passed to each element copy.
        /// </summary>
        public PotentialTransformer Copy(DataModel oModel, bool bIncludeResults)
        {
            // The new instance already has its circuit tables from the constructor but empty row
            // lists, so the copied lists below become its rows rather than being added after
            // template rows.
            PotentialTransformer pt = new PotentialTransformer();
            // Inherited instrument-transformer state is copied first; the PT-specific properties
            // are then assigned one by one on the copy.
            this.CopyInstrumentTransformer(pt, oModel, bIncludeResults);
            pt.PTOverallTests = DataModel.CopyApparatusList<PotentialTransformerOverallTest>(this.PTOverallTests, oModel, bIncludeResults);
            pt.SupplementalTestRows = DataModel.CopyApparatusList<PotentialTransformerOverallTest>(this.SupplementalTestRows, oModel, bIncludeResults);
            // ManualTest and GasSpaceTest are single objects copied through their own Copy
            // methods; either being null throws a NullReferenceException here.
            pt.ManualTest = this.ManualTest.Copy(oModel, bIncludeResults);
            pt.M7BushingTests = DataModel.CopyApparatusList<M7BushingTestGroup>(this.M7BushingTests, oModel, bIncludeResults);
            pt.GasSpaceTest = this.GasSpaceTest.Copy(oModel, bIncludeResults);
            return pt;
        }

        /// <summary>
        /// InitializeTestLists - Builds PT-specific test lists.
        /// </summary>
        public override void InitializeTestLists()
        {
            // Base lists are built first, then the three builders append. On a fresh instance the
            // overall list ends with 6 rows and the supplemental list with 5, and the low voltage
            // TTR list gains 2. None of these builders clears first, so calling this again adds a
            // second set of rows to the same three lists.
            base.InitializeTestLists();
            this.BuildPotentialTransformerOverallList();
            this.BuildPotentialTransformerSupplementalList();
            this.BuildLVTTRList();
        }

        /// <summary>
        /// Constructs the overall test list, placing OverallTestCount instances in PTOverallTest.
        /// </summary>
        public void BuildPotentialTransformerOverallList()
        {
            // Row numbers run from 1 to OverallTestCount inclusive, so LineId takes the text "1"
            // through "6", the same numbers used as keys 1 to 6 in the OverallTestConnections
            // tables.
            for (int i = 1; i <= OverallTestCount; i++)
            {
                PotentialTransformerOverallTest oPTOverallTest = 
                    new PotentialTransformerOverallTest();
                oPTOverallTest.LineId = i.ToString();

                //2 KV requirement test
                if (i == 2)
                {
                    // Only the row with LineId "2" gets a requested test voltage of 2.0; the other
                    // five keep whatever default PotentialTransformerOverallTest gives them.
                    oPTOverallTest.RequestedTestkV = 2d;
                }
                
                // Rows are appended, not placed by LineId, so list index i-1 holds LineId i only
                // when the list started empty; PTOverallSuppressionModes returns its modes in that
                // same index order.
                this.PTOverallTests.Add(oPTOverallTest);
            }
        }

        /// <summary>
        /// Constructs the supplemental test list, placing SupplementalTestCount instances in SupplementalTestRows.
        /// </summary>
        public void BuildPotentialTransformerSupplementalList()
        {
            // Appends SupplementalTestCount (5) rows numbered "1" to "5" without clearing, which
            // equals GetSupplementalRowCount for three secondaries; the ENumSecondaries overload
            // gives 3 or 4 rows for one or two.
            for (int i = 1; i <= SupplementalTestCount; i++)
            {
                PotentialTransformerOverallTest oPotentialTransformerOverallTest = 
                    new PotentialTransformerOverallTest();
                oPotentialTransformerOverallTest.LineId = i.ToString();
                this.SupplementalTestRows.Add(oPotentialTransformerOverallTest);
            }
            
        }

        /// <summary>
        /// Sizes the supplemental list from the number of secondaries; for example
        /// ENumSecondaries.Two gives GetSupplementalRowCount 4, so the list is cleared and refilled
        /// with LineId "1" to "4".
        /// </summary>
        public void BuildPotentialTransformerSupplementalList(ENumSecondaries eSecondaries)
        {
            int iRowCount = GetSupplementalRowCount(eSecondaries);
            // Clearing first means repeated calls leave exactly the computed number of rows,
            // unlike the parameterless overload, and it discards the previous row objects together
            // with whatever data they held.
            this.SupplementalTestRows.Clear();
            for (int i = 1; i <= iRowCount; i++)
            {
                PotentialTransformerOverallTest oPotentialTransformerOverallTest =
                    new PotentialTransformerOverallTest();
                oPotentialTransformerOverallTest.LineId = i.ToString();
                this.SupplementalTestRows.Add(oPotentialTransformerOverallTest);
            }
        }

        /// <summary>
        /// Constructs the low voltage TTR test list, placing LVTTRStaticTestCount instances in LVTTRatioTest.
        /// </summary>
        public void BuildLVTTRList()
        {
            // The loop index is 0-based here, unlike the row builders, and picks the label by
            // position: index 0 gets the HX label and index 1 the HY label.
            for (int i = 0; i < LVTTRStaticTestCount; i++)
            {
                LV_TTRatioTest oLVTTRTest = new LV_TTRatioTest();
                // The switch has no default branch, so raising LVTTRStaticTestCount past 2 would
                // add rows that keep LV_TTRatioTest's default label.
                switch (i)
                {
                    case 0:
                        oLVTTRTest.Label = LocalizedStrings.SR.PT_NP_LVTTR_Label_HX;
                        break;
                    case 1:
                        oLVTTRTest.Label = LocalizedStrings.SR.PT_NP_LVTTR_Label_HY;
                        break;
                }
                // Appends to the inherited LVTTRatioTest list without clearing, so any rows
                // already there stay ahead of these two.
                this.LVTTRatioTest.Add(oLVTTRTest);
            }
        }

        /// <summary>
        /// On the overall panel, overall test rows 5 and 6 should have current and watts suppression.  Rows 1-4 are normal.
        /// </summary>
        /// <returns></returns>
        public List<EInstrumentTestMode> PTOverallSuppressionModes()
        {
            // Builds one mode per overall row in list index order: with OverallTestCount 6,
            // indices 0 to 3 (LineId "1" to "4") get Continuity, and indices 4 and 5 (LineId "5"
            // and "6") get Collection.
            List<EInstrumentTestMode> cSuppressionModes = new List<EInstrumentTestMode>();

            for (int i = 0; i < OverallTestCount; i++)
            {

                // The threshold 4 is a 0-based index, so it marks the fifth and sixth rows; it
                // does not move with OverallTestCount, and any rows beyond six would also get
                // Collection.
                if (i >= 4)
                {
                    cSuppressionModes.Add(EInstrumentTestMode.Collection);
                }
                else
                {
                    cSuppressionModes.Add(EInstrumentTestMode.Continuity);
                }
                
            }

            // A new list is created on each call, so callers can change the returned list without
            // affecting later calls.
            return cSuppressionModes;
        }

        /// <summary>
        /// On the overall panel, supplemental set never have anressted power/current
        /// </summary>
        /// <returns></returns>
        public List<EInstrumentTestMode> PTOverallSupplementalSuppressionModes()
        {
            // Always returns SupplementalTestCount (5) Continuity entries, whatever number of rows
            // the ENumSecondaries overload built, so with 3 or 4 rows this list is longer than the
            // row list.
            List<EInstrumentTestMode> cSuppressionModes = new List<EInstrumentTestMode>();

            for (int i = 0; i < SupplementalTestCount; i++)
            {
                cSuppressionModes.Add(EInstrumentTestMode.Continuity);
            }

            return cSuppressionModes;
        }

        private void InitCircuits()
        {
            // All three fields come from CircuitFactory for the InstrumentTransformer apparatus
            // and the Overall test, differing only in EHVMode: GroundSwitch for the M4100 rows,
            // Single and Dual for the two M7 variants.
            m_eM4100OverallTestRowCircuits =
                        CircuitFactory.GetCircuits(EApparatus.InstrumentTransformer,
                            ETest.Overall, EHVMode.GroundSwitch);



            m_eM7SingleOverallTestRowCircuits =
                CircuitFactory.GetCircuits(EApparatus.InstrumentTransformer, ETest.Overall,
                                           EHVMode.Single);

            m_eM7DualOverallTestRowCircuits =
                CircuitFactory.GetCircuits(EApparatus.InstrumentTransformer, ETest.Overall,
                                           EHVMode.Dual);
        }

        #region Utilities shared with M4000 Panel

        /// <summary>
        /// Static, so callers can size rows without an instance. It maps One to 3, Two to 4 and
        /// Three to 5. Any value outside those three, not only Undefined, keeps the starting 4.
        /// </summary>
        public static int GetSupplementalRowCount(ENumSecondaries eSecondaries)
        {
            //set default to 4 rows for Undefined, maintains backware compatability 
            int iRows = 4;

            switch (eSecondaries)
            {
                case ENumSecondaries.One:
                    iRows = 3;
                    break;
                case ENumSecondaries.Two:
                    iRows = 4;
                    break;
                case ENumSecondaries.Three:
                    iRows = 5;
                    break;
            }
            return iRows;
        }

        /// <summary>
        /// Picks the table builder by number of secondaries, and Undefined is routed to the
        /// two-secondary table, matching GetSupplementalRowCount's 4-row default. A value outside
        /// the four cases leaves d null, so callers then receive null rather than an empty
        /// dictionary.
        /// </summary>
        public Dictionary<int, string[]> OverallTestConnections(EHVMode eHVMode, ENumSecondaries eSecondaries)
        {
            Dictionary<int, string[]> d = null;

            switch(eSecondaries)
            {
                case ENumSecondaries.One:
                    d = OverallTestConnectionsOneSecondary(eHVMode);
                    break;
                case ENumSecondaries.Two:
                    d = OverallTestConnectionsTwoSecondaries(eHVMode);
                    break;
                case ENumSecondaries.Three:
                    d = OverallTestConnectionsThreeSecondaries(eHVMode);
                    break;
                case ENumSecondaries.Undefined:
                    d = OverallTestConnectionsTwoSecondaries(eHVMode);
                    break;
            }

            return d;
        }

        /// <summary>
        /// Returns 9 rows, keys 1 to 9, which is OverallTestCount 6 plus
        /// GetSupplementalRowCount(One) 3, each holding 3 labels; an EHVMode other than Dual,
        /// Single or GroundSwitch yields an empty dictionary, not null.
        /// </summary>
        public Dictionary<int, string[]> OverallTestConnectionsOneSecondary(EHVMode eHVMode)
        {
            Dictionary<int, string[]> d = new Dictionary<int, string[]>();

            string[] a = null;
            switch (eHVMode)
            {
                case EHVMode.Dual:
                    {
                        // Dual mode gives every row the same HV1, HV2, M1 labels; the two loops
                        // split keys 1 to 6 from 7 to 9 but fill identical values.
                        foreach (int i in new int[] { 1, 2, 3, 4, 5, 6 })
                        {
                            // A new array is made for each key, so rows never share an array and a
                            // caller editing one row's labels leaves the other rows unchanged.
                            a = new string[3];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            // Dictionary.Add throws on a repeated key, so each row number may
                            // appear in only one group within a branch.
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 7, 8, 9 })
                        {
                            a = new string[3];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            d.Add(i, a);
                        }
                        break;
                    }
                case EHVMode.Single:
                    {
                        // Single mode groups rows by pattern. Keys 1, 2 and 7 put HV1 in the first
                        // two columns. Keys 3, 5 and 8 put M1 second, and keys 4, 6 and 9 swap the
                        // first two so M1 leads. The last column is M2 for every row.
                        foreach (int i in new int[] { 1, 2, 7 })
                        {
                            a = new string[3];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 3, 5, 8 })
                        {
                            a = new string[3];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 4, 6, 9 })
                        {
                            a = new string[3];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1  ;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            d.Add(i, a);
                        }
                        break;
                    }

                case EHVMode.GroundSwitch:
                    {
                        // GroundSwitch repeats the Single pattern on the same key groups, with HV,
                        // Red and Blue in place of HV1, M1 and M2.
                        foreach (int i in new int[] { 1, 2, 7 })
                        {
                            a = new string[3];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 3, 5, 8 })
                        {
                            a = new string[3];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 4, 6, 9 })
                        {
                            a = new string[3];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            d.Add(i, a);
                        }
                        break;
                    }
            }
            // The dictionary is created up front and returned even when no case matched, so this
            // method never returns null.
            return d;
        }

        /// <summary>
        /// Same layout as the one-secondary table plus one column and one row: keys 1 to 10 (6 plus
        /// GetSupplementalRowCount(Two) 4) with 4 labels each; OverallTestConnections also uses
        /// this table for Undefined.
        /// </summary>
        public Dictionary<int, string[]> OverallTestConnectionsTwoSecondaries(EHVMode eHVMode)
        {
            Dictionary<int, string[]> d = new Dictionary<int, string[]>();

            string[] a = null;
            switch (eHVMode)
            {
                case EHVMode.Dual:
                    {
                        // Dual mode again fills every row identically, now with HV1, HV2, M1 and
                        // M2, across keys 1 to 6 and 7 to 10.
                        foreach (int i in new int[] { 1, 2, 3, 4, 5, 6 })
                        {
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 7, 8, 9, 10 })
                        {
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            d.Add(i, a);
                        }
                        break;
                    }
                case EHVMode.Single:
                    {
                        // Compared with the one-secondary Single table, key 8 joins the first
                        // group and the other two groups end at 9 and 10; every row finishes with
                        // M2, M3.
                        foreach (int i in new int[] { 1, 2, 7, 8 })
                        {
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 3, 5, 9 })
                        {
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 4, 6, 10 })
                        {
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            d.Add(i, a);
                        }
                        break;
                    }

                case EHVMode.GroundSwitch:
                    {
                        // GroundSwitch no longer mirrors Single here. Rows 1 to 6 use the HV/Red
                        // lead pairs and end with GND, GND. Rows 7 to 10 each get their own
                        // pattern in separate blocks.
                        foreach (int i in new int[] { 1, 2 })
                        {
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_GND;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_GND;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 3, 5 })
                        {
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_GND;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_GND;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 4, 6 })
                        {
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_GND;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_GND;
                            d.Add(i, a);
                        }
                        {
                            // Each of keys 7 to 10 sits in its own brace block because each
                            // declares its own local i, and repeated declarations in one scope
                            // would not compile; rows 7 and 8 put Red in the third or fourth
                            // column respectively, with GND in the other.
                            int i = 7;
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_GND;
                            d.Add(i, a);
                        }

                        {
                            int i = 8;
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_GND;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            d.Add(i, a);
                        }
                        {
                            // Rows 9 and 10 reuse the HV/Red and Red/HV leads of rows 3 and 4 but
                            // fill both remaining columns with Red.
                            int i = 9;
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            d.Add(i, a);
                        }
                        {
                            int i = 10;
                            a = new string[4];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            d.Add(i, a);
                        }
                        break;
                    }
            }
            return d;
        }

        /// <summary>
        /// Three secondaries give keys 1 to 11 (6 plus GetSupplementalRowCount(Three) 5) with 5
        /// labels per row; an unmatched EHVMode again gives an empty dictionary.
        /// </summary>
        public Dictionary<int, string[]> OverallTestConnectionsThreeSecondaries(EHVMode eHVMode)
        {
            Dictionary<int, string[]> d = new Dictionary<int, string[]>();

            string[] a = null;
            switch (eHVMode)
            {
                case EHVMode.Dual:
                    {
                        // Dual mode fills every row with HV1, HV2, M1, M2 and M3, across keys 1 to
                        // 6 and 7 to 11.
                        foreach (int i in new int[] { 1, 2, 3, 4, 5, 6 })
                        {
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 7, 8, 9, 10, 11 })
                        {
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV2;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            d.Add(i, a);
                        }
                        break;
                    }
                case EHVMode.Single:
                    {
                        // Keys 1, 2, 7, 8 and 9 get HV1, HV1, M1, M2, M3. Groups 3, 5, 10 and 4,
                        // 6, 11 keep the HV1/M1 lead pairs of the smaller tables and end M2, M3,
                        // M3.
                        foreach (int i in new int[] { 1, 2, 7, 8, 9 })
                        {
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 3, 5, 10 })
                        {
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            d.Add(i, a);
                        }
                        foreach (int i in new int[] { 4, 6, 11 })
                        {
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M1;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV1;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M2;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_M3;
                            d.Add(i, a);
                        }
                        break;
                    }

                case EHVMode.GroundSwitch:
                    {
                        // Rows 1, 2 and 7 to 9 start HV, HV and carry one Red among the last three
                        // columns: column three for 1, 2 and 7, column four for 8 and column five
                        // for 9, with Blue elsewhere.
                        foreach (int i in new int[] { 1, 2, 7 })
                        {
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            d.Add(i, a);
                        }
                        {
                            int i = 8;
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            d.Add(i, a);
                        }
                        {
                            int i = 9;
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            d.Add(i, a);
                        }

                        // Rows 3, 5, 10 and 4, 6, 11 keep the HV/Red and Red/HV leads and fill the
                        // last three columns with Blue.
                        foreach (int i in new int[] { 3, 5, 10 })
                        {
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            d.Add(i, a);
                        }

                        foreach (int i in new int[] { 4, 6, 11 })
                        {
                            a = new string[5];
                            a[0] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Red;
                            a[1] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_HV;
                            a[2] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            a[3] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            a[4] = Obsaro.SFRA6DataModel.LocalizedStrings.SR.Connection_Blue;
                            d.Add(i, a);
                        }
                        break;
                    }
            }
            return d;
        }

        #endregion
        #endregion
    }
}
