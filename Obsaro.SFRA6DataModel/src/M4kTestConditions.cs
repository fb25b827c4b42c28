/*
 * Holds weather, air temperature, oil temperature and humidity read from XML and converts them
 * into a TestConditions. The numeric properties parse and write their own text with the invariant
 * culture, and an empty string maps to the same marker value the fields start with. Weather is
 * kept as a numeric code and mapped to EWeather only at conversion.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kTestConditions
    {
        #region Member Variables
        /// <summary>
        /// -1 marks a missing weather value, just as Double.MinValue does for the numeric fields
        /// when their text is empty.
        /// </summary>
        private int m_iWeather = -1;
        private double m_dAirTemperature = Double.MinValue;
        private double m_dOilTemperature = Double.MinValue;
        private double m_dHumidity = Double.MinValue;

        #endregion

        #region Functions
        public TestConditions ConvertObject()
        {
            // Oil temperature goes to InternalTemperature; the other values keep their names.
            TestConditions oTestConditions = new TestConditions()
            {
                Weather = WeatherFromInt(m_iWeather),
                AirTemperature = m_dAirTemperature,
                InternalTemperature = m_dOilTemperature,
                Humidity = m_dHumidity
            };

            return oTestConditions;
        }

        /// <summary>
        /// Codes 0 to 8 map to fixed EWeather values; for example, "3" read from XML becomes 3 and
        /// then Rain. -1 and any other number give Undefined, so an unknown code does not throw
        /// here.
        /// </summary>
        private EWeather WeatherFromInt(int iWeather)
        {
            switch (iWeather)
            {
                case 0:
                    return EWeather.Sunny;
                case 1:
                    return EWeather.PartlyCloudy;
                case 2:
                    return EWeather.Cloudy;
                case 3:
                    return EWeather.Rain;
                case 4:
                    return EWeather.Snow;
                case 5:
                    return EWeather.Fog;
                case 6:
                    return EWeather.Indoors;
                case 7:
                    return EWeather.Night;
                case 8:
                    return EWeather.Clear;
                case -1:
                    return EWeather.Undefined;
                default:
                    return EWeather.Undefined;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// weather
        /// </summary>
        [
        XmlElement("weather")
        ]
        public string Weather
        {
            get
            {
                return m_iWeather.ToString();
            }
            set
            {
                // An empty string gives -1, and any other text goes to Int32.Parse. Non-numeric
                // text therefore throws FormatException, while a number outside 0 to 8, such as
                // 12, is stored and later converts to Undefined.
                m_iWeather = value.Length > 0 ? Int32.Parse(value) : -1;
            }
        }

        /// <summary>
        /// airTemperature
        /// </summary>
        [
        XmlElement("airTemperature")
        ]
        public string AirTemperature
        {
            get
            {
                // The "R" format writes text that parses back to the same double, and the
                // invariant culture keeps the decimal separator a period. An unset value writes
                // Double.MinValue's text rather than an empty string.
                return m_dAirTemperature.ToString("R", NumberFormatInfo.InvariantInfo);
            }
            set
            {
                // Parsed with the invariant culture, so "21.5" reads the same on any machine
                // locale. An empty string gives Double.MinValue, and the getter writes with the
                // invariant culture.
                m_dAirTemperature = value.Length > 0 ? Double.Parse(value, NumberFormatInfo.InvariantInfo) : Double.MinValue;
            }
        }

        /// <summary>
        /// oilTemperature
        /// </summary>
        [
        XmlElement("oilTemperature")
        ]
        public string OilTemperature
        {
            get
            {
                return m_dOilTemperature.ToString("R", NumberFormatInfo.InvariantInfo);
            }
            set
            {
                // Same empty-to-Double.MinValue rule as AirTemperature; text that is not a number
                // throws from Double.Parse.
                m_dOilTemperature = value.Length > 0 ? Double.Parse(value, NumberFormatInfo.InvariantInfo) : Double.MinValue;
            }
        }

        /// <summary>
        /// humidity
        /// </summary>
        [
        XmlElement("humidity")
        ]
        public string Humidity
        {
            get
            {
                return m_dHumidity.ToString("R", NumberFormatInfo.InvariantInfo);
            }
            set
            {
                // Humidity follows the same rule, so an empty element reads in as Double.MinValue
                // and writes back out as that number's text.
                m_dHumidity = value.Length > 0 ? Double.Parse(value, NumberFormatInfo.InvariantInfo) : Double.MinValue;
            }
        }
        #endregion
    }
}
