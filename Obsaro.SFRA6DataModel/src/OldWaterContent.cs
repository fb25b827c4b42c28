/*
 * Reads a legacy water-content reading from XML attributes and converts it into a
 * WaterContentTest. The setters parse the ppm, top-oil temperature and relative saturation to
 * doubles. ConvertObject copies them and converts the temperature to Celsius only when temp_units
 * says Fahrenheit.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldWaterContent : Convertible<WaterContentTest>
    {
        public override WaterContentTest ConvertObject()
        {
            WaterContentTest wcTest = new WaterContentTest();
            wcTest.H20PPm = m_dH20PPm;
            wcTest.RelSaturation = m_dRelSaturation;
            // The check is an exact, case-sensitive match on "F": "f", "°F", or an empty or
            // missing unit all leave the value as read. So 68 with units "F" is passed to
            // FahrenheitToCelsius, while 68 with units "f" is stored as 68.
            if (m_sTempUnits == "F")
            {
                wcTest.TopOilTemp = ConversionUtil.FahrenheitToCelsius(m_dTopOilTemp);
            }
            else
            {
                wcTest.TopOilTemp = m_dTopOilTemp;
            }
            return wcTest;
        }

        public override WaterContentTest ConvertObject(string sExeFolder)
        {
            return new WaterContentTest();
        }
        private double m_dH20PPm = double.MinValue;

        [XmlAttribute("h2o_ppm")]
        public string H20PPm
        {
            get
            {
                return Convert.ToString(m_dH20PPm);
            }
            set
            {
                m_dH20PPm = obsaro_data.ConvertToDouble(value);
            }
        }
        private double m_dTopOilTemp = double.MinValue;

        [XmlAttribute("top_oil_temp")]
        public string TopOilTemp
        {
            get
            {
                return Convert.ToString(m_dTopOilTemp);
            }
            set
            {
                m_dTopOilTemp = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Read only by ConvertObject to choose the temperature path; the unit text itself is not
        /// copied to the result.
        /// </summary>
        private string m_sTempUnits = string.Empty;

        [XmlAttribute("temp_units")]
        public string TempUnits
        {
            get
            {
                return m_sTempUnits;
            }
            set
            {
                m_sTempUnits = value;
            }
        }

        private double m_dRelSaturation = double.MinValue;

        [XmlAttribute("rel_saturation")]
        public string RelSaturation
        {
            get
            {
                return Convert.ToString(m_dRelSaturation);
            }
            set
            {
                m_dRelSaturation = obsaro_data.ConvertToDouble(value);
            }
        }
    }
}
