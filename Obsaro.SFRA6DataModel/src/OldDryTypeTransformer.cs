using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class represents the legacy dry type transformer.
    /// This class MUST remain unchanged or data loss will occur.
    /// It can only be added to, properties can NEVER be deleted.
    /// This class is STATIC in that no instances of it are created.
    /// It is used to convert previously saved data into the new transformer model class.
    /// </summary>
    public class OldDryTypeTransformer : Convertible<DryTypeTransformer>
    {
        #region methods
        /// <summary>
        /// This method converts this object into a "new" model object.
        /// </summary>
        /// <returns>A converted copy of this object.</returns>
        public override DryTypeTransformer ConvertObject()
        {
            // The new object is built completely here and never aliases this instance's lists;
            // every list member goes through ConvertList.
            DryTypeTransformer oNew = new DryTypeTransformer();

            // Each field starts as an empty instance, so an element missing from the saved XML
            // still converts to an empty section here instead of being skipped.
            oNew.AdminData = this.AdminData.ConvertObject();
            oNew.TestConditions = this.TestConditions.ConvertObject();
            oNew.Bushings = ConvertList<OldBushing, Bushing>(m_cBushingList);
            oNew.Arresters = ConvertList<OldArrester, Arrester>(m_cArresterList);
            // Both the overall and tip-up lists are stored with the same legacy row type,
            // OldDryTypeTipupTest, and converted to the same new row type, DryTypeOverallTest.
            // Only the element name ("ov_xd_test" or "tu_xd_test") tells them apart.
            oNew.DryTypeOverallTest = ConvertList<OldDryTypeTipupTest, DryTypeOverallTest>(m_cOverallTest);
            oNew.DryTypeTipUpTest = ConvertList<OldDryTypeTipupTest, DryTypeOverallTest>(m_cTipupTest);
            oNew.BushingTests = ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
            oNew.HotCollarTests = ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);
            oNew.ManualTest = ManualData.ConvertObject();
            oNew.ObsoleteDiagnosticTests = ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
            // The legacy "xf_aux" element becomes the transformer layout in the new model.
            oNew.TransformerLayout = XfAux.ConvertObject();
            oNew.SurgeArresterTests = ConvertList<OldSurgeArresterTest, SurgeArresterTest>(m_cSurgeArresterTest);
            oNew.ExcitingConnections = ExcitingConnections.ConvertObject();
            oNew.ExcitingTests = ConvertList<OldExcitingTest, ExcitingTest>(m_cExcitingTest);
            oNew.DRCapWindings = DRCapWindings.ConvertObject();
            oNew.DRConnections = DRConnections.ConvertObject();
            oNew.ObsaroRatioTest = ConvertList<OldObsaroRatioTest, ObsaroRatioTest>(m_cObsaroRatioTest);
            oNew.TurnsRatioNameplate = TurnsRatioNameplate.ConvertObject();
            oNew.TurnsRatioConnections = TurnsRatioConnections.ConvertObject();
            oNew.TurnsRatioTests = ConvertList<OldTurnsRatioTest, TurnsRatioTest>(m_cTurnsRatioTest);
            oNew.LR3PhaseEquiv = ConvertList<OldLR3PhaseEquiv, LR3PhaseEquiv>(m_cLR3PhaseEquiv);
            oNew.LRPerPhaseHi = ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseHi);
            oNew.LRPerPhaseLo = ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseLo);
            oNew.LRSinglePhase = ConvertList<OldLRSinglePhase, LRSinglePhase>(m_oLRSinglePhase);

            //  The next two calls are needed to add additional rows to populate the Overall and Tip-UP tables. 
            //  The original application kept these tables fully populated.
            PopulateOverallTest(oNew.DryTypeOverallTest, 2);
            // The padding must run after both lists are converted, because it works on the new row
            // type. New overall rows get a test kV of 2. New tip-up rows get double.MinValue, so
            // they are distinct from any real reading.
            PopulateOverallTest(oNew.DryTypeTipUpTest, double.MinValue);
            return oNew;
        }

        /// <summary>
        /// This method is obsolete, and merely returns a new DryTypeTransformer object.
        /// Do NOT use this method.  Use the method with no arguments instead.
        /// </summary>
        /// <param name="sExeFolder">The path to the folder where the application executable lives.</param>
        /// <returns>A new DryTypeTransformer object.</returns>
        public override DryTypeTransformer ConvertObject(string sExeFolder)
        {
            // The folder argument is ignored. The result carries none of this object's data.
            return new DryTypeTransformer();
        }

        /// <summary>
        /// Pads a converted table to exactly 26 rows (line ids 1 to 26) and assigns each row its
        /// insulation label by position. A saved table may hold at most 8 rows, and more than that
        /// aborts the conversion with an ApplicationException. Rows are assumed to be in ascending
        /// line id order. Gaps are filled first, then the tail is appended. For example, a saved
        /// table with ids 1, 2, 5 becomes 1 to 5 after gap filling, and 6 to 26 are then appended.
        /// An empty list gets all 26 rows, each with dNewRowTestkV.
        /// </summary>
        private void PopulateOverallTest(List<DryTypeOverallTest> cTestList, double dNewRowTestkV)
        {
            if (cTestList.Count > 8)
            {
                throw new ApplicationException("The Overall Test list contained an unexpected number of records, " + cTestList.Count.ToString() + ".");
            }

            // Gap filling has to come before the tail loop. The tail loop starts numbering at
            // Count + 1, so any gaps left in place would produce duplicate or shifted line ids.
            InsertMissingRows(cTestList, dNewRowTestkV);
            // The upper bound is inclusive. If the list already holds 26 or more rows, this loop
            // adds nothing.
            for (int i = cTestList.Count + 1; i <= 26; i++)
            {
                DryTypeOverallTest oTest = new DryTypeOverallTest();
                oTest.LineId = i.ToString();
                oTest.TestkV = dNewRowTestkV;
                cTestList.Add(oTest);
            }
            // Labels go by list position, not by LineId. This only lines up because the list now
            // runs 1..N in order, and DryTypeTranformerInsulationDefs needs an entry for every row
            // index.
            for (int i = 0; i < cTestList.Count; i++)
            {
                cTestList[i].Insulation = DryTypeTransformer.DryTypeTranformerInsulationDefs[i];
            }
        }

        /// <summary>
        /// Removes and returns the first row whose LineId parses to iLineId. If no row matches, it
        /// returns a fresh empty row and leaves the list unchanged. Because the method returns
        /// right after Remove, the foreach never continues over the modified list.
        /// </summary>
        private DryTypeOverallTest ExtractRow(ref List<DryTypeOverallTest> cTestList, int iLineId)
        {
            foreach (DryTypeOverallTest oTest in cTestList)
            {
                if (Convert.ToInt32(oTest.LineId) == iLineId)
                {
                    DryTypeOverallTest oReturn = oTest;
                    cTestList.Remove(oTest);
                    return oReturn;
                }
            }
            return new DryTypeOverallTest();
        }

        /// <summary>
        /// Inserts a placeholder before any row whose line id is greater than its one-based
        /// position. Count is re-read on every pass, so the list growth is followed. The shifted
        /// row is checked again on the next pass until it reaches its own position. For example,
        /// ids 1 and 4 produce inserts of "2" at index 1 and "3" at index 2, giving 1, 2, 3, 4. A
        /// gap after the last row is not filled here. A LineId that is not numeric makes
        /// Convert.ToInt32 throw, and a null LineId parses as 0 and is never treated as a gap.
        /// </summary>
        private void InsertMissingRows(List<DryTypeOverallTest> cTestList, double dTestkV)
        {
            for (int i = 0; i < cTestList.Count; i++)
            {
                int iLineId = Convert.ToInt32(cTestList[i].LineId);
                if ((iLineId - 1) > i)
                {
                    DryTypeOverallTest oTest = new DryTypeOverallTest();
                    oTest.LineId = (i + 1).ToString();
                    oTest.TestkV = dTestkV;
                    // Inserting at i pushes the current row to i + 1, where the next pass looks at
                    // it again.
                    cTestList.Insert(i, oTest);
                }
            }
        }
        #endregion methods

        #region properties
        /// <summary>
        /// The administrative data for the transformer test report.
        /// </summary>
        [XmlElement("admin_data")]
        public OldAdminData AdminData
        {
            get
            {
                return m_oAdminData;
            }
            set
            {
                m_oAdminData = value;
            }
        }

        /// <summary>
        /// The test conditions.
        /// </summary>
        [XmlElement("test_conditions")]
        public OldTestConditions TestConditions
        {
            get
            {
                return m_oTestConditions;
            }
            set
            {
                m_oTestConditions = value;
            }
        }

        /// <summary>
        /// A list of the nameplate bushing data.
        /// </summary>
        [XmlArray("bushings")]
        [XmlArrayItem("bushing")]
        public List<OldBushing> BushingList
        {
            get
            {
                return m_cBushingList;
            }
            set
            {
                m_cBushingList = value;
            }
        }

        /// <summary>
        /// A list of the nameplate arrester data.
        /// </summary>
        [XmlArray("arresters")]
        [XmlArrayItem("arrester")]
        public List<OldArrester> ArresterList
        {
            get
            {
                return m_cArresterList;
            }
            set
            {
                m_cArresterList = value;
            }
        }

        /// <summary>
        /// A list of the test data for the overall test.
        /// </summary>
        [XmlElement("ov_xd_test")]
        public List<OldDryTypeTipupTest> OverallTest
        {
            get
            {
                return m_cOverallTest;
            }
            set
            {
                m_cOverallTest = value;
            }
        }

        /// <summary>
        /// A list of the test data for the tip-up test.
        /// </summary>
        [XmlElement("tu_xd_test")]
        public List<OldDryTypeTipupTest> TipupTest
        {
            get
            {
                return m_cTipupTest;
            }
            set
            {
                m_cTipupTest = value;
            }
        }

        /// <summary>
        /// The list of data for the bushing tests.
        /// </summary>
        [XmlElement("bushing_test")]
        public List<OldBushingTest> BushingTest
        {
            get
            {
                return m_cBushingTest;
            }
            set
            {
                m_cBushingTest = value;
            }
        }

        /// <summary>
        /// The list of data for the hot collar tests.
        /// </summary>
        [XmlElement("hot_collar_test")]
        public List<OldHotCollarTest> HotCollarTest
        {
            get
            {
                return m_cHotCollarTest;
            }
            set
            {
                m_cHotCollarTest = value;
            }
        }

        /// <summary>
        /// The data for the manual spreadsheet.
        /// </summary>
        [XmlElement("mi_xd_test")]
        public OldManualData ManualData
        {
            get
            {
                return m_oMData;
            }
            set
            {
                m_oMData = value;
            }
        }

        /// <summary>
        /// The list of data from the diagnostic tests.
        /// </summary>
        [XmlElement("diagnostic_test")]
        public List<OldDiagnosticTest> DiagnosticTest
        {
            get
            {
                return m_cDiagnosticTest;
            }
            set
            {
                m_cDiagnosticTest = value;
            }
        }

        /// <summary>
        /// The auxiliary data for the transformer.
        /// </summary>
        [XmlElement("xf_aux")]
        public OldXfAux XfAux
        {
            get
            {
                return m_oXfAux;
            }
            set
            {
                m_oXfAux = value;
            }
        }

        /// <summary>
        /// The list of surge arrester test data.
        /// </summary>
        [XmlElement("sa_test")]
        public List<OldSurgeArresterTest> SurgeArresterTest
        {
            get
            {
                return m_cSurgeArresterTest;
            }
            set
            {
                m_cSurgeArresterTest = value;
            }
        }

        /// <summary>
        /// The list of tap changer nameplate data.
        /// </summary>
        [XmlElement("tap_changer_np")]
        public List<OldTapChangerNameplate> TapChangerNameplate
        {
            get
            {
                return m_cTapChangerNameplate;
            }
            set
            {
                m_cTapChangerNameplate = value;
            }
        }

        /// <summary>
        /// The exciting connections data.
        /// </summary>
        [XmlElement("exc_conns")]
        public OldExcitingConnections ExcitingConnections
        {
            get
            {
                return m_oExcitingConnections;
            }
            set
            {
                m_oExcitingConnections = value;
            }
        }

        /// <summary>
        /// A list of exciting test data.
        /// </summary>
        [XmlElement("exc_test")]
        public List<OldExcitingTest> ExcitingTest
        {
            get
            {
                return m_cExcitingTest;
            }
            set
            {
                m_cExcitingTest = value;
            }
        }

        /// <summary>
        /// The capacitance windings data.
        /// </summary>
        [XmlElement("dr_hl_cap_wdg")]
        public OldObsaroRatioCapWindings DRCapWindings
        {
            get
            {
                return m_oCapWindings;
            }
            set
            {
                m_oCapWindings = value;
            }
        }

        /// <summary>
        /// The connections data for ObsaroPREVIEW tests.
        /// </summary>
        [XmlElement("dr_hl_conns")]
        public OldObsaroRatioConnections DRConnections
        {
            get
            {
                return m_oDRConnections;
            }
            set
            {
                m_oDRConnections = value;
            }
        }

        /// <summary>
        /// The list of ObsaroPREVIEW test measurement data.
        /// </summary>
        [XmlElement("dr_hl_test")]
        public List<OldObsaroRatioTest> ObsaroRatioTest
        {
            get
            {
                return m_cObsaroRatioTest;
            }
            set
            {
                m_cObsaroRatioTest = value;
            }
        }

        /// <summary>
        /// The nameplate turns ratio data.
        /// </summary>
        [XmlElement("tr_hl_np")]
        public OldTurnsRatioNameplate TurnsRatioNameplate
        {
            get
            {
                return m_oTurnsRatioNameplate;
            }
            set
            {
                m_oTurnsRatioNameplate = value;
            }
        }

        /// <summary>
        /// The turns ratio connect data.
        /// </summary>
        [XmlElement("tr_hl_conns")]
        public OldTurnsRatioConnections TurnsRatioConnections
        {
            get
            {
                return m_oTurnsRatioConnections;
            }
            set
            {
                m_oTurnsRatioConnections = value;
            }
        }

        /// <summary>
        /// A list of turns ratio test data.
        /// </summary>
        [XmlElement("tr_hl_test")]
        public List<OldTurnsRatioTest> TurnsRatioTest
        {
            get
            {
                return m_cTurnsRatioTest;
            }
            set
            {
                m_cTurnsRatioTest = value;
            }
        }

        /// <summary>
        /// The list of leakage reactance 3 phase equivalent data.
        /// </summary>
        [XmlElement("lr_hl_3phase_equiv")]
        public List<OldLR3PhaseEquiv> LR3PhaseEquiv
        {
            get
            {
                return m_cLR3PhaseEquiv;
            }
            set
            {
                m_cLR3PhaseEquiv = value;
            }
        }

        /// <summary>
        /// The Hi data for the leakage reactance per phase tests.
        /// </summary>
        [XmlElement("lr_hl_per_phase_hi")]
        public List<OldLRPerPhase> LRPerPhaseHi
        {
            get
            {
                return m_oLRPerPhaseHi;
            }
            set
            {
                m_oLRPerPhaseHi = value;
            }
        }

        /// <summary>
        /// The Lo data for the leakage reactance per phase tests.
        /// </summary>
        [XmlElement("lr_hl_per_phase_lo")]
        public List<OldLRPerPhase> LRPerPhaseLo
        {
            get
            {
                return m_oLRPerPhaseLo;
            }
            set
            {
                m_oLRPerPhaseLo = value;
            }
        }

        /// <summary>
        /// The LR single phase test data.
        /// </summary>
        [XmlElement("lr_hl_single")]
        public List<OldLRSinglePhase> LRSinglePhase
        {
            get
            {
                return m_oLRSinglePhase;
            }
            set
            {
                m_oLRSinglePhase = value;
            }
        }

        #endregion properties

        #region fields
        /// <summary>
        /// These defaults matter to ConvertObject. It calls ConvertObject on the single-object
        /// members and passes the lists to ConvertList with no null checks, so these values cover
        /// elements that are absent from the saved file.
        /// </summary>
        private OldAdminData m_oAdminData = new OldAdminData();
        private OldTestConditions m_oTestConditions = new OldTestConditions();
        private List<OldBushing> m_cBushingList = new List<OldBushing>();
        private List<OldArrester> m_cArresterList = new List<OldArrester>();
        private List<OldDryTypeTipupTest> m_cOverallTest = new List<OldDryTypeTipupTest>();
        private List<OldDryTypeTipupTest> m_cTipupTest = new List<OldDryTypeTipupTest>();
        private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
        private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
        private OldManualData m_oMData = new OldManualData();
        private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
        private OldXfAux m_oXfAux = new OldXfAux();
        private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();
        /// <summary>
        /// Tap changer nameplate data is deserialized so that saved files still load, but
        /// ConvertObject does not carry it into the new model.
        /// </summary>
        private List<OldTapChangerNameplate> m_cTapChangerNameplate = new List<OldTapChangerNameplate>();
        private OldExcitingConnections m_oExcitingConnections = new OldExcitingConnections();
        private List<OldExcitingTest> m_cExcitingTest = new List<OldExcitingTest>();
        private OldObsaroRatioCapWindings m_oCapWindings = new OldObsaroRatioCapWindings();
        private OldObsaroRatioConnections m_oDRConnections = new OldObsaroRatioConnections();
        private List<OldObsaroRatioTest> m_cObsaroRatioTest = new List<OldObsaroRatioTest>();
        private OldTurnsRatioNameplate m_oTurnsRatioNameplate = new OldTurnsRatioNameplate();
        private OldTurnsRatioConnections m_oTurnsRatioConnections = new OldTurnsRatioConnections();
        private List<OldTurnsRatioTest> m_cTurnsRatioTest = new List<OldTurnsRatioTest>();
        private List<OldLR3PhaseEquiv> m_cLR3PhaseEquiv = new List<OldLR3PhaseEquiv>();
        private List<OldLRPerPhase> m_oLRPerPhaseHi = new List<OldLRPerPhase>();
        private List<OldLRPerPhase> m_oLRPerPhaseLo = new List<OldLRPerPhase>();
        private List<OldLRSinglePhase> m_oLRSinglePhase = new List<OldLRSinglePhase>();
        #endregion fields
    }
}
