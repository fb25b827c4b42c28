/*
 * Holds one per-phase test section, the type M4kLr3 uses for both its high and low sections: the
 * per-phase readings plus impedance and reactance delta averages for the whole section. Each
 * average is exposed twice, as a string bound to an XML element and as a read-only double marked
 * XmlIgnore. The conversion copies the double form onto every phase entry.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrPerPhaseTest
    {
        #region Member Variables
        private List<M4kLrPerPhaseData> m_cLrPerPhaseData = new List<M4kLrPerPhaseData>();
        /// <summary>
        /// Double.MinValue until the matching element sets it, and that is the value the conversion
        /// then copies.
        /// </summary>
        private double m_dLrImpedanceDeltaAvg = double.MinValue;
        private double m_dLrReactanceDeltaAvg = double.MinValue;


        #endregion

        #region Properties
        /// <summary>
        /// perPhaseData
        /// </summary>
        [
        XmlElement("perPhaseData")
        ]
        public List<M4kLrPerPhaseData> PerPhaseData
        {
            get
            {
                return m_cLrPerPhaseData;
            }
            set
            {
                m_cLrPerPhaseData = value;
            }
        }

        /// <summary>
        /// impedanceDeltaAvg
        /// </summary>
        [
        XmlElement("impedanceDeltaAvg")
        ]
        public string ImpedanceDeltaAvg
        {
            // Setter text goes through M4kHelpers.StringToDouble, while the getter uses the
            // default double.ToString, which follows the current culture.
            get
            {
                return m_dLrImpedanceDeltaAvg.ToString();
            }
            set
            {
                m_dLrImpedanceDeltaAvg = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// reactanceDeltaAvg
        /// </summary>
        [
        XmlElement("reactanceDeltaAvg")
        ]
        public string ReactanceDeltaAvg
        {
            get
            {
                return m_dLrReactanceDeltaAvg.ToString();
            }
            set
            {
                m_dLrReactanceDeltaAvg = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// dImpedanceDeltaAvg
        /// </summary>
        [
        XmlIgnore
        ]
        public double dImpedanceDeltaAvg
        {
            // Get-only and XmlIgnore, so the serializer neither writes nor expects an element for
            // it; it returns the same stored value as the string property.
            get
            {
                return m_dLrImpedanceDeltaAvg;
            }
        }
        /// <summary>
        /// dReactanceDeltaAvg
        /// </summary>
        [
        XmlIgnore
        ]
        public double dReactanceDeltaAvg
        {
            get
            {
                return m_dLrReactanceDeltaAvg;
            }
        }

        #endregion
    }
}
