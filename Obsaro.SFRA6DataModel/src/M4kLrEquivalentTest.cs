/*
 * Holds the equivalent-test section: a list of per-phase readings plus one percent impedance and
 * one percent reactance result shared by the whole test. M4kLr3.ConvertM4kLrEquivalentTest reads
 * all three, routing list entries by their phase label and putting the two shared results on the
 * output record. The two results start as empty objects, so a section without them still converts.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrEquivalentTest
    {
        #region Member Variables
        /// <summary>
        /// Each phaseData element adds one entry. Duplicate phases are kept here and only resolved
        /// at conversion, where the later entry wins.
        /// </summary>
        private List<M4kLrPhaseData> m_cLrPhaseData = new List<M4kLrPhaseData>();
        private M4kLrPhaseCalc m_oLrPercentImpedance = new M4kLrPhaseCalc();
        private M4kLrPhaseCalc m_oLrPercentReactance = new M4kLrPhaseCalc();

        #endregion

        #region Properties
        /// <summary>
        /// phaseData
        /// </summary>
        [
        XmlElement("phaseData")
        ]
        public List<M4kLrPhaseData> PhaseData
        {
            get
            {
                return m_cLrPhaseData;
            }
            set
            {
                m_cLrPhaseData = value;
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
