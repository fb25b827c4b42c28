/*
 * Extends a phase reading with its own percent impedance and percent reactance results, for
 * per-phase tests where each phase carries its own figures instead of sharing one pair across the
 * test. Both start as empty M4kLrPhaseCalc objects, so a missing element still converts.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrPerPhaseData : M4kLrPhaseData
    {
        #region Member Variables
        private M4kLrPhaseCalc m_oLrPercentImpedance = new M4kLrPhaseCalc();
        private M4kLrPhaseCalc m_oLrPercentReactance = new M4kLrPhaseCalc();

        #endregion

        #region Properties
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
