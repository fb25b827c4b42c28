/*
 * Holds one benchmark, percent and delta-benchmark triple read from XML and converts it into
 * either reactance or impedance result fields. The object does not record which quantity it holds:
 * the caller decides by choosing the conversion, and M4kLr3 and M4kLrSingleTest call each
 * conversion on the matching property. Each value is kept as a double, with a string property for
 * XML and a read-only XmlIgnore double accessor.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrPhaseCalc
    {
        #region Member Variables
        /// <summary>
        /// All three start at Double.MinValue, and both conversions copy them unchanged, so an
        /// element absent from the XML reaches the output as Double.MinValue.
        /// </summary>
        private double m_dBenchmark = Double.MinValue;
        private double m_dPercent = Double.MinValue;
        private double m_dDeltaBenchmark = Double.MinValue;

        #endregion

        #region Functions

        /// <summary>
        /// Benchmark, percent and delta benchmark map one-to-one onto the Bmp, Percent and DeltaBmp
        /// reactance fields; the impedance conversion below is the same mapping onto impedance
        /// fields.
        /// </summary>
        public LRReactanceFields ConvertToLRReactanceFields()
        {
            LRReactanceFields oLRReactanceFields = new LRReactanceFields();
            oLRReactanceFields.BmpReactance = m_dBenchmark;
            oLRReactanceFields.PercentReactance = m_dPercent;
            oLRReactanceFields.DeltaBmpReactance = m_dDeltaBenchmark;

            return oLRReactanceFields;
        }
        public LRImpedanceFields ConvertToLRImpedanceFields()
        {
            LRImpedanceFields oLRImpedanceFields = new LRImpedanceFields();
            oLRImpedanceFields.BmpImpedance =  m_dBenchmark;
            oLRImpedanceFields.PercentImpedance = m_dPercent;
            oLRImpedanceFields.DeltaBmpImpedance = m_dDeltaBenchmark;

            return oLRImpedanceFields;
        }
        #endregion

        #region Properties
        /// <summary>
        /// benchmark
        /// </summary>
        [
        XmlElement("benchmark")
        ]
        public string Benchmark
        {
            get
            {
                return m_dBenchmark.ToString();
            }
            set
            {
                // Parsed by M4kHelpers.StringToDouble; the d-prefixed accessor below returns the
                // same stored double without a string round trip.
                m_dBenchmark = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// dBenchmark
        /// </summary>
        [
        XmlIgnore
        ]
        public double dBenchmark
        {
            get
            {
                return m_dBenchmark;
            }
        }

        /// <summary>
        /// percent
        /// </summary>
        [
        XmlElement("percent")
        ]
        public string Percent
        {
            get
            {
                return m_dPercent.ToString();
            }
            set
            {
                m_dPercent = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// dPercent
        /// </summary>
        [
        XmlIgnore
        ]
        public double dPercent
        {
            get
            {
                return m_dPercent;
            }
        }

        /// <summary>
        /// deltaBenchmark
        /// </summary>
        [
        XmlElement("deltaBenchmark")
        ]
        public string DeltaBenchmark
        {
            get
            {
                return m_dDeltaBenchmark.ToString();
            }
            set
            {
                m_dDeltaBenchmark = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// dDeltaBenchmark
        /// </summary>
        [
        XmlIgnore
        ]
        public double dDeltaBenchmark
        {
            get
            {
                return m_dDeltaBenchmark;
            }
        }
        #endregion
    }
}
