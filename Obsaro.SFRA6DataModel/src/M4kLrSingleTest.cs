/*
 * Holds a single-phase LR test read from XML: a phase label, a designation, a benchmark, one phase
 * reading, and its percent impedance and reactance results. ConvertObject turns it into an
 * LRSinglePhase linked to the caller's nameplate id. It maps the phase label to a designation,
 * then converts the reading and both percent results into the record's test slot.
 */
using System;
using Obsaro.SFRA6DataModel;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrSingleTest
    {
        #region Member Variables
        private string m_sPhase = string.Empty;
        private string m_sDesignation = string.Empty;
        /// <summary>
        /// These are created up front so that when the XML omits these elements, ConvertObject
        /// still finds objects to convert.
        /// </summary>
        private M4kLrBenchmark m_oLrBenchmark = new M4kLrBenchmark();
        private M4kLrPhaseData m_oLrPhaseData = new M4kLrPhaseData();
        private M4kLrPhaseCalc m_oLrPercentImpedance = new M4kLrPhaseCalc();
        private M4kLrPhaseCalc m_oLrPercentReactance = new M4kLrPhaseCalc();

        #endregion

        #region Functions

        public LRSinglePhase ConvertObject(Guid oLRNameplateId)
        {
            LRSinglePhase oSingleTest = new LRSinglePhase();

            oSingleTest.LRNameplateId = oLRNameplateId;

            // Starts as Undefined, so a label other than exactly "A", "B" or "C", such as "a" or
            // an empty string, converts with PhaseDesignations.Undefined instead of failing.
            EPhaseDesignations ePhases = EPhaseDesignations.Undefined;
            switch (Phase)
            {
                case "A":
                    ePhases = EPhaseDesignations.PhaseA;
                    break;
                case "B":
                    ePhases = EPhaseDesignations.PhaseB;
                    break;
                case "C":
                    ePhases = EPhaseDesignations.PhaseC;
                    break;
            }

            // All results go into the LRTestA slot whatever the phase, and the phase shows only in
            // PhaseDesignations; for example, a "C" test lands in LRTestA tagged PhaseC.
            oSingleTest.LRTestA.LRResultsFields = PhaseData.ConvertObject(ePhases);
            // The percent results come from this test's own properties and not from PhaseData,
            // because M4kLrPhaseData does not carry them.
            oSingleTest.LRTestA.LRImpedanceFields = this.PercentImpedance.ConvertToLRImpedanceFields();
            oSingleTest.LRTestA.LRReactanceFields = this.PercentReactance.ConvertToLRReactanceFields();

            return oSingleTest;
        }
        #endregion

        #region Properties
        /// <summary>
        /// phase
        /// </summary>
        [
        XmlAttribute("phase")
        ]
        public string Phase
        {
            get
            {
                return m_sPhase;
            }
            set
            {
                m_sPhase = value;
            }
        }

        /// <summary>
        /// designation
        /// </summary>
        [
        XmlElement("designation")
        ]
        public string Designation
        {
            get
            {
                return m_sDesignation;
            }
            set
            {
                m_sDesignation = value;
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
        /// phaseData
        /// </summary>
        [
        XmlElement("phaseData")
        ]
        public M4kLrPhaseData PhaseData
        {
            get
            {
                return m_oLrPhaseData;
            }
            set
            {
                m_oLrPhaseData = value;
            }
        }

        /// <summary>
        /// percentImpedance
        /// </summary>
        [
        XmlElement("percentImpedance")
        ]
        public M4kLrPhaseCalc PercentImpedance
        {
            get
            {
                return m_oLrPercentImpedance;
            }
            set
            {
                m_oLrPercentImpedance = value;
            }
        }

        /// <summary>
        /// percentReactance
        /// </summary>
        [
        XmlElement("percentReactance")
        ]
        public M4kLrPhaseCalc PercentReactance
        {
            get
            {
                return m_oLrPercentReactance;
            }
            set
            {
                m_oLrPercentReactance = value;
            }
        }
        #endregion
    }
}
