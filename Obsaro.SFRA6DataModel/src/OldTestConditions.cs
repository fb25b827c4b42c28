/*
 * Reads legacy test-condition attributes and converts them into TestConditions. Weather arrives as
 * a short text code, which WeatherFromString maps onto EWeather during ConvertObject. The
 * temperatures and humidity are parsed into doubles as the serializer sets them.
 */
using System;
using System.Xml.Serialization;
using CysaRo;

namespace Obsaro.SFRA6DataModel
{
    public class OldTestConditions : Convertible<TestConditions>
    {
        /// <summary>
        /// Unread numeric attributes reach TestConditions as double.MinValue. An absent weather
        /// attribute leaves an empty string, which maps to EWeather.Undefined.
        /// </summary>
        public override TestConditions ConvertObject()
        {
            TestConditions converted = new TestConditions();
            converted.Weather = WeatherFromString(m_sWeather);
            converted.AirTemperature = m_dAirTemperature;
            converted.InternalTemperature = m_dInternalTemperature;
            converted.Humidity = m_dHumidity;
            return converted;
        }

        /// <summary>
        /// Upper-cases the code before matching, so "ptcldy", "PtCldy" and "PTCLDY" all give
        /// EWeather.PartlyCloudy. Any code outside the nine listed, including an empty string,
        /// gives EWeather.Undefined rather than throwing.
        /// </summary>
        private EWeather WeatherFromString(string sWeather)
        {
            switch (sWeather.ToUpper())
            {
                case "SUNNY": return EWeather.Sunny;
                case "PTCLDY": return EWeather.PartlyCloudy;
                case "CLOUDY": return EWeather.Cloudy;
                case "RAIN": return EWeather.Rain;
                case "SNOW": return EWeather.Snow;
                case "FOG": return EWeather.Fog;
                case "INDRS": return EWeather.Indoors;
                case "NIGHT": return EWeather.Night;
                case "CLEAR": return EWeather.Clear;
                default: return EWeather.Undefined;
            }
        }

        public override TestConditions ConvertObject(string sExeFolder)
        {
            return new TestConditions();
        }

        [XmlAttribute("weather")]
        public string Weather
        {
            get { return m_sWeather; }
            set { m_sWeather = value; }
        }

        [XmlAttribute("air_temp")]
        public string AirTemperature
        {
            get { return Convert.ToString(m_dAirTemperature); }
            set { m_dAirTemperature = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("internal_temp")]
        public string InternalTemperature
        {
            get { return Convert.ToString(m_dInternalTemperature); }
            set { m_dInternalTemperature = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("humidity")]
        public string Humidity
        {
            get { return Convert.ToString(m_dHumidity); }
            set { m_dHumidity = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("diagram_id")]
        public string DiagramId
        {
            get { return m_sDiagramId; }
            set { m_sDiagramId = value; }
        }

        /// <summary>
        /// double.MinValue marks a value never read from the XML, which sets it apart from a
        /// recorded zero such as a temperature of 0.
        /// </summary>
        string m_sWeather = string.Empty;
        double m_dAirTemperature = double.MinValue;
        double m_dInternalTemperature = double.MinValue;
        double m_dHumidity = double.MinValue;
        string m_sDiagramId = string.Empty;
    }
}
