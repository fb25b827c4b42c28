/*
 * Holds the weather, air temperature, oil temperature and humidity read from XML as strings, and
 * parses each into a typed field as its property is set. ConvertObject then copies those fields
 * into a TestConditions object. The numeric fields start at double.MinValue, which stands for a
 * value that was absent or empty, and ConvertObject passes that value to TestConditions unchanged.
 */
using System.Globalization;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kExtAndLrTestConditions
    {
        #region Private Attributes

        /// <summary>
        /// Set only through the Weather setter, so it keeps the enum's zero value if no weather
        /// element is read.
        /// </summary>
        private EWeather m_eWeather;
        /// <summary>
        /// MinValue marks a value never read, because a missing element leaves its setter uncalled.
        /// </summary>
        private double m_dAirTemperature = double.MinValue;
        private double m_dOilTemperature = double.MinValue;
        private double m_dHumidity = double.MinValue;

        #endregion Private Attributes

        #region Public Methods
        /// <summary>
        /// Oil temperature goes to InternalTemperature. There is no range check, so MinValue values
        /// are copied as they are.
        /// </summary>
        public TestConditions ConvertObject()
        {
            return new TestConditions
            {
                Weather = m_eWeather,
                AirTemperature = m_dAirTemperature,
                InternalTemperature = m_dOilTemperature,
                Humidity = m_dHumidity
            };
        }
        /// <summary>
        /// Matches only these exact lowercase tokens, so any other text, including "Sunny" or null,
        /// gives Undefined.
        /// </summary>
        private EWeather WeatherStringToEnum(string sWeather)
        {
            switch (sWeather)
            {
                case "sunny": return EWeather.Sunny;
                case "partly": return EWeather.PartlyCloudy;
                case "cloudy": return EWeather.Cloudy;
                case "rain": return EWeather.Rain;
                case "snow": return EWeather.Snow;
                case "fog": return EWeather.Fog;
                case "indoors": return EWeather.Indoors;
                case "night": return EWeather.Night;
                case "clear": return EWeather.Clear;
            }
            return EWeather.Undefined;
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// The getter returns the enum name, so "partly" read in comes back out as "PartlyCloudy".
        /// </summary>
        [XmlElement("weather")]
        public string Weather { get { return m_eWeather.ToString(); } set { m_eWeather = WeatherStringToEnum(value); } }
        /// <summary>
        /// An empty element gives MinValue. Non-numeric text throws inside the setter, so the whole
        /// file fails to deserialize. The getter formats in the invariant culture, like the parse.
        /// </summary>
        [XmlElement("airTemperature")]
        public string AirTemperature { get { return m_dAirTemperature.ToString("R", CultureInfo.InvariantCulture); } set { m_dAirTemperature = value.Length > 0 ? double.Parse(value, CultureInfo.InvariantCulture) : double.MinValue; } }
        [XmlElement("oilTemperature")]
        public string OilTemperature { get { return m_dOilTemperature.ToString("R", CultureInfo.InvariantCulture); } set { m_dOilTemperature = value.Length > 0 ? double.Parse(value, CultureInfo.InvariantCulture) : double.MinValue; } }
        [XmlElement("humidity")]
        public string Humidity { get { return m_dHumidity.ToString("R", CultureInfo.InvariantCulture); } set { m_dHumidity = value.Length > 0 ? double.Parse(value, CultureInfo.InvariantCulture) : double.MinValue; } }

        #endregion Public Properties
    }
}
