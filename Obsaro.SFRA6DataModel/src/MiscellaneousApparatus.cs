/*
 * Holds the collections of miscellaneous apparatus tests for the SFRA panel and maps each one to a
 * named XML array or element for serialization. The constructor starts several inherited
 * collections as fresh empty instances. Copy builds a new instance and lets the base CopyApparatus
 * copy common state. It then replaces each collection with a copy made by
 * DataModel.CopyApparatusList, passing bIncludeResults through to every element copy.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Defines misc apparatus elements for the SFRA panel.
    /// </summary>
    public class MiscellaneousApparatus : Apparatus, ICopyApparatus<MiscellaneousApparatus>
    {
        #region Fields

        // Holds the overall test group.
        private List<ConfigurablePowerFactorTest> m_cObsoleteOverallTest =
            new List<ConfigurablePowerFactorTest>();

        // Holds 3-phase equivalent leakage reactance test series (up to four).
        private List<LR3PhaseEquiv> m_cLR3PhaseEquiv = new List<LR3PhaseEquiv>();

        // Holds hi voltage leakage reactance test series (up to seven).
        private List<LRPerPhase> m_oLRPerPhaseHi = new List<LRPerPhase>();

        // Holds lo voltage leakage reactance test series (up to seven).
        private List<LRPerPhase> m_oLRPerPhaseLo = new List<LRPerPhase>();

        // Holds single phase leakage reactance tests.
        private List<LRSinglePhase> m_oLRSinglePhase = new List<LRSinglePhase>();

        // Holds external reference test.
        private ExtRefTest m_oExtRefTest = new ExtRefTest();

        // Holds low voltage TTR tests.
        private List<LV_TTRatioTest> m_cLVTTRatioTest = new List<LV_TTRatioTest>();

        #endregion

        #region Properties

        /// <summary>
        /// Each property returns the live backing list, so items added through a getter change this
        /// instance, while a setter replaces the list outright and will also accept null.
        /// </summary>
        [XmlArray("overall-test-set")]
        [XmlArrayItem("overall-test")]
        public List<ConfigurablePowerFactorTest> ObsoleteOverallTest
        {
            get { return m_cObsoleteOverallTest; }
            set { m_cObsoleteOverallTest = value; }
        }

        [XmlArray("leakage-reactance-3phase-test-set")]
        [XmlArrayItem("leakage-reactance-3phase-test")]
        public List<LR3PhaseEquiv> LR3PhaseEquiv
        {
            get { return m_cLR3PhaseEquiv; }
            set { m_cLR3PhaseEquiv = value; }
        }

        /// <summary>
        /// Item names are matched exactly when XML is read back, so the mixed hyphen and underscore
        /// spellings here and in LRPerPhaseLo must stay as written for earlier data to load into
        /// these lists.
        /// </summary>
        [XmlArray("leakage-reactance-per-phase-hi-test-set")]
        [XmlArrayItem("leakage-reactance-per-phase-hi_test")]
        public List<LRPerPhase> LRPerPhaseHi
        {
            get { return m_oLRPerPhaseHi; }
            set { m_oLRPerPhaseHi = value; }
        }

        [XmlArray("leakage-reactance-per-phase-lo-test-set")]
        [XmlArrayItem("leakage-reactance-per-phase_lo_test")]
        public List<LRPerPhase> LRPerPhaseLo
        {
            get { return m_oLRPerPhaseLo; }
            set { m_oLRPerPhaseLo = value; }
        }

        [XmlArray("leakage-reactance-single-phase-test-set")]
        [XmlArrayItem("leakage-reactance-singlephase")]
        public List<LRSinglePhase> LRSinglePhase
        {
            get { return m_oLRSinglePhase; }
            set { m_oLRSinglePhase = value; }
        }

        /// <summary>
        /// ExtRefTest is a single element rather than an array, so Copy duplicates it through its
        /// own Copy method instead of the list helper.
        /// </summary>
        [XmlElement("extref-test")]
        public ExtRefTest ExtRefTest
        {
            get { return m_oExtRefTest; }
            set { m_oExtRefTest = value; }
        }

        [XmlArray("lvttratio-test-set")]
        [XmlArrayItem("lvttratio-test")]
        public List<LV_TTRatioTest> LVTTRatioTest
        {
            get { return m_cLVTTRatioTest; }
            set { m_cLVTTRatioTest = value; }
        }        
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the MiscellaneousApparatus class.
        /// </summary>
        public MiscellaneousApparatus()
        {
            // These fields are inherited rather than declared here, and each gets a fresh empty
            // instance, so a new object starts with no bushings, tap changers or other inherited
            // tests.
            m_cM7BushingTests = new List<M7BushingTestGroup>();
            m_cBushingLists = new List<Bushing>();
            m_cHotCollarTests = new List<HotCollarTest>();
            m_cTapChangers = new List<TapChanger>();
            m_oDfrTestSet = new DfrTestSet();
            m_cFdsTest = new List<FdsTest>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The blank instance's own empty lists from its constructor are discarded as each copied
        /// list is assigned to it below.
        /// </summary>
        public MiscellaneousApparatus Copy(DataModel oModel, bool bIncludeResults)
        {
            MiscellaneousApparatus misc = new MiscellaneousApparatus();
            // Common apparatus state is copied first, before any list property on the copy is set.
            CopyApparatus(misc, oModel, bIncludeResults);

            misc.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
            misc.M7BushingTests = DataModel.CopyApparatusList<M7BushingTestGroup>(this.M7BushingTests, oModel, bIncludeResults);
            misc.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
            misc.ObsoleteOverallTest = DataModel.CopyApparatusList<ConfigurablePowerFactorTest>(this.ObsoleteOverallTest, oModel, bIncludeResults);
            misc.LR3PhaseEquiv = DataModel.CopyApparatusList<LR3PhaseEquiv>(this.LR3PhaseEquiv, oModel, bIncludeResults);
            misc.LRPerPhaseHi = DataModel.CopyApparatusList<LRPerPhase>(this.LRPerPhaseHi, oModel, bIncludeResults);
            misc.LRPerPhaseLo = DataModel.CopyApparatusList<LRPerPhase>(this.LRPerPhaseLo, oModel, bIncludeResults);
            misc.LRSinglePhase = DataModel.CopyApparatusList<LRSinglePhase>(this.LRSinglePhase, oModel, bIncludeResults);
            misc.LVTTRatioTest = DataModel.CopyApparatusList<LV_TTRatioTest>(this.LVTTRatioTest, oModel, bIncludeResults);
            // Throws a NullReferenceException if ExtRefTest was set to null, since its Copy is
            // called directly.
            misc.ExtRefTest = this.ExtRefTest.Copy(oModel, bIncludeResults);
            return misc;
        }
        #endregion
    }
}
