/*
 * Holds the benchmark base voltage, base volt-amperes and nameplate percent impedance, read from
 * XML as text and stored as doubles. ConvertObject copies them into an LReactanceFields, and
 * M4kLrHelpers uses that result both as the lookup key and as the fields of a new nameplate.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrBenchmark
    {
        #region Member Variables
        /// <summary>
        /// Each value starts at Double.MinValue, which is what ConvertObject passes on for any
        /// element the XML never set.
        /// </summary>
        private double m_dBaseVoltAmperes = Double.MinValue;
        private double m_dBaseVolts = Double.MinValue;
        private double m_dNPPercentImpedance = Double.MinValue;

        #endregion

        #region Properties
        /// <summary>
        /// baseVoltAmperes
        /// </summary>
        [
        XmlElement("baseVoltAmperes")
        ]
        public string BaseVoltAmps
        {
            get
            {
                return m_dBaseVoltAmperes.ToString();
            }
            set
            {
                m_dBaseVoltAmperes = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// baseVolts
        /// </summary>
        [
        XmlElement("baseVolts")
        ]
        public string BaseVolts
        {
            get
            {
                return m_dBaseVolts.ToString();
            }
            set
            {
                m_dBaseVolts = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// npPercentImpedance
        /// </summary>
        [
        XmlElement("npPercentImpedance")
        ]
        public string NPPercentImpedance
        {
            get
            {
                return m_dNPPercentImpedance.ToString();
            }
            set
            {
                m_dNPPercentImpedance = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// Maps base volts to BasekV, base volt-amperes to BaseMVA and the percent impedance to
        /// Impedance with no unit scaling, so the numbers pass through exactly as stored.
        /// </summary>
        public LReactanceFields ConvertObject()
        {
            LReactanceFields oLReactanceFields = new LReactanceFields();

            oLReactanceFields.BasekV = this.m_dBaseVolts;
            oLReactanceFields.BaseMVA = this.m_dBaseVoltAmperes;
            oLReactanceFields.Impedance = this.m_dNPPercentImpedance;

            return oLReactanceFields;
        }
        #endregion
    }
}
