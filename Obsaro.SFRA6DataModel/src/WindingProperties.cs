using System.Xml.Serialization;
using System.ComponentModel;
using BelreLio;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Winding temperature rise and conductor material; double.MinValue and Undefined mark unset
    /// values and are left out of the XML.
    /// </summary>
    public class WindingProperties
    {
        /// <summary>
        /// 55 or 65
        /// </summary>
        private double m_dTemperatureRise = double.MinValue;

        /// <summary>
        /// Aluminum, Copper, Unenamelled Copper
        /// </summary>
        private EConductor m_eWindingMaterial = EConductor.Undefined;

        /// <summary>
        /// Temperature rise of the winding
        /// </summary>
        [XmlAttribute("temperature-rise")]
        [DefaultValue(double.MinValue)]
        public double TemperatureRise
        {
            get { return m_dTemperatureRise; }
            set { m_dTemperatureRise = value; }
        }

        /// <summary>
        /// Conductor material of the winding
        /// </summary>
        [XmlAttribute("winding-material")]
        [DefaultValue(EConductor.Undefined)]
        public EConductor WindingMaterial
        {
            get { return m_eWindingMaterial; }
            set { m_eWindingMaterial = value; }
        }
    }
}
