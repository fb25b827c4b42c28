/*
 * Holds three reactance values, each starting at double.MinValue as the unset marker and left out
 * of XML while unset through DefaultValue. Copy returns a blank instance unless results are
 * requested, in which case all three values are copied. The model argument is not read.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Represents a Leakage Reactance Reactance Fields
    /// </summary>
    public class LRReactanceFields
    {
        /// <summary>
        /// Because the marker is also the initial value, a copy made without results cannot be told
        /// apart from a newly created instance.
        /// </summary>
        private double m_dBmpReactance = double.MinValue;
        private double m_dPercentReactance = double.MinValue;
        private double m_dDeltaBmpRea= double.MinValue;
        

        [XmlAttribute("bmp-reactance")]
        [DefaultValue(double.MinValue)]
        public double BmpReactance
        {
            get { return m_dBmpReactance; }
            set { m_dBmpReactance = value; }
        }

        [XmlAttribute("percent-reactance")]
        [DefaultValue(double.MinValue)]
        public double PercentReactance
        {
            get 
            { 
                return m_dPercentReactance;
            }
            set { m_dPercentReactance = value; }
        }

        [XmlAttribute("delta-bmp-reactance")]
        [DefaultValue(double.MinValue)]
        public double DeltaBmpReactance
        {
            get { return m_dDeltaBmpRea; }
            set  { m_dDeltaBmpRea = value; }
        }

        public LRReactanceFields Copy(DataModel oModel, bool bIncludeResults)
        {
            LRReactanceFields oNewField = new LRReactanceFields();

            // All three values count as results, so nothing is copied when bIncludeResults is
            // false.
            if (bIncludeResults)
            {
                oNewField.m_dBmpReactance = m_dBmpReactance;
                oNewField.m_dDeltaBmpRea = m_dDeltaBmpRea;
                oNewField.m_dPercentReactance = m_dPercentReactance;
            }
            return oNewField;
        }
    }
}
