/*
 * Holds three impedance values, each starting at double.MinValue as the unset marker and left out
 * of XML while unset through DefaultValue. Copy returns a blank instance unless results are
 * requested, in which case all three values are copied. The model argument is not read.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Represents a Leakage Reactance Impedance Fields
    /// </summary>
    public class LRImpedanceFields
    {
        /// <summary>
        /// Because the marker is also the initial value, a copy made without results cannot be told
        /// apart from a newly created instance.
        /// </summary>
        private double m_dBmpImpedance = double.MinValue;
        private double m_dPercentImpedance = double.MinValue;
        private double m_dDeltaBmpImp= double.MinValue;
       

        [XmlAttribute("bmp-impedance")]
        [DefaultValue(double.MinValue)]
        public double BmpImpedance
        {
            get { return m_dBmpImpedance; }
            set { m_dBmpImpedance = value; }
        }

        [XmlAttribute("percent-impedance")]
        [DefaultValue(double.MinValue)]
        public double PercentImpedance
        {
            get 
            { 
                return m_dPercentImpedance;
            }
            set { m_dPercentImpedance = value; }
        }

        [XmlAttribute("delta-bmp-impedance")]
        [DefaultValue(double.MinValue)]
        public double DeltaBmpImpedance
        {
            get { return m_dDeltaBmpImp; }
            set 
            { m_dDeltaBmpImp = value; }
        }


        public LRImpedanceFields Copy(DataModel oModel, bool bIncludeResults)
        {
            LRImpedanceFields oNewField = new LRImpedanceFields();

            // All three values count as results, so nothing is copied when bIncludeResults is
            // false.
            if (bIncludeResults)
            {
                oNewField.m_dBmpImpedance = m_dBmpImpedance;
                oNewField.m_dDeltaBmpImp = m_dDeltaBmpImp;
                oNewField.m_dPercentImpedance = m_dPercentImpedance;
            }
            return oNewField;
        }
    }
}
