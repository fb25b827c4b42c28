/*
 * Holds one three-phase L-reactance test read from XML and turns it into output record types.
 * XmlSerializer fills the string properties with the tap positions, the test number, the
 * benchmark, the equivalent section and the high and low per-phase sections, and the conversion
 * methods read those fields back out. Each conversion copies the caller's nameplate id and turns
 * the stored LTC and DETC text into both the old and the recalculated tap positions through
 * OldTapChangerPosition. It then routes each phase entry by its "A", "B" or "C" label. The two
 * per-phase entry points share one private routine and differ only in which section they pass.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// All members of M4kLrHelpers are static, so this inheritance adds no instance state; it only
    /// makes GetLReactanceNameplate reachable through this type.
    /// </summary>
    public class M4kLr3 : SFRA6DataModel.M4kLrHelpers
    {
        #region Member Variables
        /// <summary>
        /// Stays -1 until the testNumber attribute is set, so TestNumber reads back as "-1" and
        /// that text is what both conversions write to LineId.
        /// </summary>
        private int m_iTestNumber = -1;
        /// <summary>
        /// Raw tap position text from the DETC and LTC attributes; both conversions pass them to
        /// OldTapChangerPosition in LTC, DETC order.
        /// </summary>
        private string m_sDETC = string.Empty;
        private string m_sLTC = string.Empty;
        private List<M4kLrDesignation> m_cLrDesignationType = new List<M4kLrDesignation>();
        /// <summary>
        /// These sections are created up front so that when the XML has no such element, the
        /// property holds an empty object rather than null and the conversions can still read it.
        /// </summary>
        private M4kLrBenchmark m_oLrBenchmark = new M4kLrBenchmark();
        private M4kLrEquivalentTest m_oLrEquivalentTest = new M4kLrEquivalentTest();
        private M4kLrPerPhaseTest m_oLrPerPhaseHighTest = new M4kLrPerPhaseTest();
        private M4kLrPerPhaseTest m_oLrPerPhaseLowTest = new M4kLrPerPhaseTest();

        #endregion

        #region Functions
        /// <summary>
        /// Builds an LR3PhaseEquiv for the equivalent section. The shared percent impedance and
        /// reactance are set once on the record, and each phaseData entry goes to the LREqTest slot
        /// for its label. Labels other than exactly "A", "B" or "C" are skipped, and case matters,
        /// so "a" is skipped. A phase with no entry is left unassigned here, and with a repeated
        /// label the later entry overwrites the earlier one.
        /// </summary>
        public LR3PhaseEquiv ConvertM4kLrEquivalentTest(Guid oLRNameplateId)
        {
            LR3PhaseEquiv oLr3PhaseEquivalent = new LR3PhaseEquiv();

            oLr3PhaseEquivalent.LRNameplateId = oLRNameplateId;
            oLr3PhaseEquivalent.LRIdFields.LineId = TestNumber;

            // need to translate positions for V6
            OldTapChangerPosition oPosition = new OldTapChangerPosition(m_sLTC, m_sDETC);
            // The V5 fields take the position strings as OldTapChangerPosition reports them before
            // RecalculateOLTCPosition runs. The fields set further down are read after that call,
            // so these two groups of reads must stay on either side of it.
            oLr3PhaseEquivalent.LRIdFields.V5DETCPosition = oPosition.ModifiedDETCPositionString;
            oLr3PhaseEquivalent.LRIdFields.V5LTCPosition = oPosition.ModifiedOLTCPositionString;

            // determine previous naming preference
            ETapNamingPreference ePreference = obsaro_data.DetermineOLTCNamingPreference(new List<OldTapChangerPosition>() { oPosition });

            // get the new naming preference
            oPosition.RecalculateOLTCPosition(ePreference);
            // Read only after RecalculateOLTCPosition has applied the preference worked out from
            // this single position.
            oLr3PhaseEquivalent.LRIdFields.DETCPosition = oPosition.DETCPosition;
            oLr3PhaseEquivalent.LRIdFields.LTCPosition = oPosition.OLTCPosition;

            // The equivalent test carries one percent impedance and one percent reactance for all
            // three phases, so they go on the record itself rather than on each phase. The same
            // M4kLrPhaseCalc type serves both, and the method called picks the target fields.
            oLr3PhaseEquivalent.LRImpFields = EquivalentTest.PercentImpedance.ConvertToLRImpedanceFields();
            oLr3PhaseEquivalent.LRReaFields = EquivalentTest.PercentReactance.ConvertToLRReactanceFields();
            // convert individual phase data
            foreach (M4kLrPhaseData oPhaseData in this.EquivalentTest.PhaseData)
            {
                switch (oPhaseData.Phase)
                {
                    case "A":
                        {
                            // ConvertObject stamps the designation passed here onto the results,
                            // so the slot and its PhaseDesignations value agree.
                            oLr3PhaseEquivalent.LREqTestA.LRResultsFields = oPhaseData.ConvertObject(EPhaseDesignations.PhaseA);
                            break;
                        }
                    case "B":
                        {
                            oLr3PhaseEquivalent.LREqTestB.LRResultsFields = oPhaseData.ConvertObject(EPhaseDesignations.PhaseB);
                            break;
                        }
                    case "C":
                        {
                            oLr3PhaseEquivalent.LREqTestC.LRResultsFields = oPhaseData.ConvertObject(EPhaseDesignations.PhaseC);
                            break;
                        }
                }
            }
            return oLr3PhaseEquivalent;
        }

        /// <summary>
        /// Both public per-phase conversions only choose which section, high or low, goes into
        /// ConvertM4kLrPerPhaseTest; the nameplate id and the tap positions come from the same
        /// fields for both.
        /// </summary>
        public LRPerPhase ConvertM4kLrPerPhaseHighTest(Guid oLRNameplateId)
        {
            return ConvertM4kLrPerPhaseTest(this.PerPhaseHighTest, oLRNameplateId);
        }

        public LRPerPhase ConvertM4kLrPerPhaseLowTest(Guid oLRNameplateId)
        {
            return ConvertM4kLrPerPhaseTest(this.PerPhaseLowTest, oLRNameplateId);
        }

        /// <summary>
        /// Builds an LRPerPhase from one per-phase section. The id fields and tap positions are
        /// filled exactly as in the equivalent conversion. Here, though, impedance and reactance
        /// live on each phase entry, so they are converted inside the phase switch. The same phase
        /// rules hold: only exact "A", "B" and "C" are used, and a repeated label overwrites.
        /// </summary>
        private LRPerPhase ConvertM4kLrPerPhaseTest(M4kLrPerPhaseTest oM4kLrPerPhaseTest, Guid oLRNameplateId)
        {
            LRPerPhase oPerPhaseTest = new LRPerPhase();

            oPerPhaseTest.LRNameplateId = oLRNameplateId;
            oPerPhaseTest.LRIdFields.LineId = TestNumber;
            // need to translate positions for V6
            OldTapChangerPosition oPosition = new OldTapChangerPosition(m_sLTC, m_sDETC);
            oPerPhaseTest.LRIdFields.V5DETCPosition = oPosition.ModifiedDETCPositionString;
            oPerPhaseTest.LRIdFields.V5LTCPosition = oPosition.ModifiedOLTCPositionString;

            // determine previous naming preference
            ETapNamingPreference ePreference = obsaro_data.DetermineOLTCNamingPreference(new List<OldTapChangerPosition>() { oPosition });

            // get the new naming preference
            oPosition.RecalculateOLTCPosition(ePreference);
            oPerPhaseTest.LRIdFields.DETCPosition = oPosition.DETCPosition;
            oPerPhaseTest.LRIdFields.LTCPosition = oPosition.OLTCPosition;
            
            // convert individual phase data
            foreach (M4kLrPerPhaseData oPhaseData in oM4kLrPerPhaseTest.PerPhaseData)
            {
                switch (oPhaseData.Phase)
                {
                    case "A":
                        {
                            oPerPhaseTest.LRTestA.LRResultsFields = oPhaseData.ConvertObject(EPhaseDesignations.PhaseA);
                            oPerPhaseTest.LRTestA.LRImpedanceFields = oPhaseData.PercentImpedance.ConvertToLRImpedanceFields();
                            oPerPhaseTest.LRTestA.LRReactanceFields = oPhaseData.PercentReactance.ConvertToLRReactanceFields();
                            // The section-level delta averages are copied unchanged onto every
                            // phase that appears, so A, B and C all carry the same two values.
                            oPerPhaseTest.LRTestA.DeltaAvgImp = oM4kLrPerPhaseTest.dImpedanceDeltaAvg;
                            oPerPhaseTest.LRTestA.DeltaAvgReac = oM4kLrPerPhaseTest.dReactanceDeltaAvg;
                            break;
                        }
                    case "B":
                        {
                            oPerPhaseTest.LRTestB.LRResultsFields = oPhaseData.ConvertObject(EPhaseDesignations.PhaseB);
                            oPerPhaseTest.LRTestB.LRImpedanceFields = oPhaseData.PercentImpedance.ConvertToLRImpedanceFields();
                            oPerPhaseTest.LRTestB.LRReactanceFields = oPhaseData.PercentReactance.ConvertToLRReactanceFields();
                            oPerPhaseTest.LRTestB.DeltaAvgImp = oM4kLrPerPhaseTest.dImpedanceDeltaAvg;
                            oPerPhaseTest.LRTestB.DeltaAvgReac = oM4kLrPerPhaseTest.dReactanceDeltaAvg;
                            break;
                        }
                    case "C":
                        {
                            oPerPhaseTest.LRTestC.LRResultsFields = oPhaseData.ConvertObject(EPhaseDesignations.PhaseC);
                            oPerPhaseTest.LRTestC.LRImpedanceFields = oPhaseData.PercentImpedance.ConvertToLRImpedanceFields();
                            oPerPhaseTest.LRTestC.LRReactanceFields = oPhaseData.PercentReactance.ConvertToLRReactanceFields();
                            oPerPhaseTest.LRTestC.DeltaAvgImp = oM4kLrPerPhaseTest.dImpedanceDeltaAvg;
                            oPerPhaseTest.LRTestC.DeltaAvgReac = oM4kLrPerPhaseTest.dReactanceDeltaAvg;
                            break;
                        }
                }
            }
            return oPerPhaseTest;
        }
        #endregion

        #region Properties
        /// <summary>
        /// testNumber
        /// </summary>
        [
        XmlAttribute("testNumber")
        ]
        public string TestNumber
        {
            // The value is stored as an int and written back with its default ToString text, so
            // the attribute round-trips through the integer rather than keeping the original text.
            get
            {
                return m_iTestNumber.ToString();
            }
            set
            {
                m_iTestNumber = M4kHelpers.StringToInt(value);
            }
        }

        /// <summary>
        /// DETC
        /// </summary>
        [
        XmlAttribute("DETC")
        ]
        public string DETC
        {
            get
            {
                return m_sDETC;
            }
            set
            {
                m_sDETC = value;
            }
        }

        /// <summary>
        /// LTC
        /// </summary>
        [
        XmlAttribute("LTC")
        ]
        public string LTC
        {
            get
            {
                return m_sLTC;
            }
            set
            {
                m_sLTC = value;
            }
        }

        /// <summary>
        /// designation
        /// </summary>
        [
        XmlElement("designation")
        ]
        public List<M4kLrDesignation> DesignationType
        {
            // With XmlElement on a list, each designation element sits directly under this element
            // with no wrapper, and every occurrence adds one entry.
            get
            {
                return m_cLrDesignationType;
            }
            set
            {
                m_cLrDesignationType = value;
            }
        }

        /// <summary>
        /// benchmark
        /// </summary>
        [
        XmlElement("benchmark")
        ]
        public M4kLrBenchmark Benchmark
        {
            get
            {
                return m_oLrBenchmark;
            }
            set
            {
                m_oLrBenchmark = value;
            }
        }

        /// <summary>
        /// testEquivalent
        /// </summary>
        [
        XmlElement("testEquivalent")
        ]
        public M4kLrEquivalentTest EquivalentTest
        {
            get
            {
                return m_oLrEquivalentTest;
            }
            set
            {
                m_oLrEquivalentTest = value;
            }
        }

        /// <summary>
        /// testPerPhaseHigh
        /// </summary>
        [
        XmlElement("testPerPhaseHigh")
        ]
        public M4kLrPerPhaseTest PerPhaseHighTest
        {
            get
            {
                return m_oLrPerPhaseHighTest;
            }
            set { m_oLrPerPhaseHighTest = value; }
        }

        /// <summary>
        /// testPerPhaseLow
        /// </summary>
        [
        XmlElement("testPerPhaseLow")
        ]
        public M4kLrPerPhaseTest PerPhaseLowTest
        {
            get
            {
                return m_oLrPerPhaseLowTest;
            }
            set
            {
                m_oLrPerPhaseLowTest = value;
            }
        }
        #endregion
    }
}
